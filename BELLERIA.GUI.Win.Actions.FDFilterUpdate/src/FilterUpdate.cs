/*
 * Provides a toolbar action that updates an FDFilter document from the journal attached to its
 * first filter. Init must run first: it casts the incoming document to the FDFilter document type
 * and stores it with the managers and read-only flag, which RunAction and the properties then
 * read. RunAction reports its outcome only through the OnOK or OnCancel events. AddToolStripButton
 * exposes the action as an image-only toolbar button.
 */
using System;
using System.Data;

using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDFilter;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Actions.FDFilterUpdate
{
	public class FilterUpdate : IGUIDocumentAction
	{
		
		
		#region local variables
			/// <summary>
			/// Set only by Init, and RunAction reads its filters, so Init must be called before
			/// RunAction.
			/// </summary>
			private BELLERIA.BLL.Objects.FDFilter.Document filter_document = null;
		protected IGUIManager guimanager_ = null;
		protected BELLERIA.BLL.IDocumentManager manager_ = null;	
		protected bool readonly_ = false;
			protected bool inited=false;
			protected bool dialogStyle_ = false;
			/// <summary>
			/// Nothing in this class changes this field, so CloseEvent always reports true.
			/// </summary>
			protected bool CloseEvent_ = true;
		#endregion
	
		public bool IsActivate(BELLERIA.BLL.Document.IDocument document, IDocumentControl documentControl)
		{
			return true;
		}

		public bool CloseEvent
		{
			get
			{
				return CloseEvent_;
			}
		}

		public event System.EventHandler OnCancel;

		public event System.EventHandler OnOK;

		public System.Windows.Forms.ToolStripItem AddToolStripButton(System.Windows.Forms.ToolStrip menu)
		{	
			// The button text comes from the ACTION_NAME resource, but the DisplayStyle set below
			// hides it, so only the refresh icon shows and the caption appears as the tooltip.
			ToolStripItem button = menu.Items.Add(this.Name, GetIcon());
			button.DisplayStyle = ToolStripItemDisplayStyle.Image;
			button.ToolTipText = Caption;
			return button;
		}

		public bool CancelEvent
        {
            get
            {
				return false;
			}
        }

		public string Caption
		{
            get
            {
                return BELLERIA.Common.ResourceManager.Actions_FDFilterUpdate_ResourceManager.GetString("ACTION_CAPTION");
            }
        }

		public void Close()
		{
		}

		public bool DialogStyle
		{
            get
            {
                return dialogStyle_;
            }
            set
            {
                dialogStyle_=value;
            }
        }

		public IGUIManager GUIManager
		{
            get
            {
                return guimanager_;
            }
        }

		public System.Drawing.Image GetIcon()
		{
            return BELLERIA.Common.IconExManager.Refresh_Image;
		
		}

		public void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IDocumentControl documentControl, bool ReadOnly)
		{
			// A non-null document of another type makes this direct cast throw
			// InvalidCastException.
			filter_document=(BELLERIA.BLL.Objects.FDFilter.Document)document;
			manager_ = manager;
			guimanager_ = guiManager;
            readonly_ = ReadOnly;
			// Missing managers do not stop initialisation: the fields stay assigned and the caller
			// learns of the problem only through OnCancel.
			if (manager_ == null || guiManager==null)
			{
				if (OnCancel != null)
					OnCancel(this, new System.EventArgs());
			}
			
		}

		public bool Initialized
		{
            get
            {
                return inited;
            }
		}

		public BELLERIA.BLL.IDocumentManager Manager
		{
            get
            {
                return manager_;
            }
        }

		public string Name
		{
            get
            {
                return BELLERIA.Common.ResourceManager.Actions_FDFilterUpdate_ResourceManager.GetString("ACTION_NAME");
            }
        }

		public bool ReadOnly
        {
            get
            {
                return readonly_;
            }
            set
            {
                readonly_ = value;
            }
        }
		
		public void RunAction()
		{
            // Only the first filter's journal is used; with no filters, or no journal on the first
            // filter, the action raises OnCancel instead.
            if (filter_document.FiltersCollection.Count > 0)
				if (filter_document.FiltersCollection[0].Journal != null)
				{
    				BELLERIA.BLL.Common.JournalHelper.StaticUpdateFilter(filter_document, (BELLERIA.BLL.Objects.FDJournal.Document)filter_document.FiltersCollection[0].Journal);
                    if (OnOK != null)
						OnOK(this, new System.EventArgs());
					// Returning here keeps OnCancel from also firing after a successful update.
					return;
				}
            if (OnCancel != null)
				OnCancel(this, new System.EventArgs());
		}		

		public bool SelfCreate
		{
            get
            {
                return false;
            }
        }
	
	}
}
