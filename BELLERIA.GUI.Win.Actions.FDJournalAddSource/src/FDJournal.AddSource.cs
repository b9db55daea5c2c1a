/*
 * Lets the user pick a document, then one of its parts, then a view of that part, and passes that
 * view with the manager and the bound journal document to JournalHelper.AppendJournalSource. Init
 * stores the managers and document that RunAction reads, so it has to run first.
 * AddToolStripButton adds an image-only button and keeps the toolbar's form, which RunAction uses
 * for the wait cursor. OnOK reports success, and Init raises OnCancel when a manager is missing.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
namespace BELLERIA.GUI.Win.Actions.FDFDJournalAddSource
{
	public class FDJournalAddSource : IGUIDocumentAction
	{
		public bool IsActivate(IDocument document,IDocumentControl documentControl)
		{
			return true;
		}

		public event EventHandler OnCancel;

		public bool CloseEvent 
		{
			get { return CloseEvent_; }
		}

		public ToolStripItem AddToolStripButton(ToolStrip menu)
		{
			ToolStripItem mi = menu.Items.Add(Name, GetIcon());
			mi.DisplayStyle = ToolStripItemDisplayStyle.Image;
			mi.ToolTipText = Caption;
			// form_ comes only from here. If no button is added, form_ stays null and RunAction
			// skips the wait cursor.
			form_ = menu.FindForm();
			return mi;
		}

		public bool CancelEvent 
		{
			get { return false; }
		} 

		public string	Caption 
		{
			get { return BELLERIA.Common.ResourceManager.Actions_FDJournalAddSource_ResourceManager.GetString("ACTION_CAPTION"); }
		}
		public void Close()
		{
		}

        protected bool dialogStyle_ = false;
		public bool DialogStyle
		{
			get { return dialogStyle_; }
			set{ dialogStyle_ = value; }
		}
        IDocument document_ = null;
		protected IGUIManager	guimanager_ =null;
		public IGUIManager GUIManager 
		{
			get { return guimanager_; }
		}
        public System.Drawing.Image GetIcon()
        {
            return BELLERIA.Common.IconExManager.Add_Image;
        }
		public void Init(IGUIManager guiManager, BLL.IDocumentManager manager,IDocument document,IDocumentControl documentControl,bool ReadOnly)
		{
			document_ = document;
			manager_ = manager;
			guimanager_ = guiManager;
			readonly_ = ReadOnly;
			// Init still stores the null values. OnCancel reaches only handlers that were
			// subscribed before Init is called.
			if ((manager_ == null)||(guiManager == null) )
				if (OnCancel != null) OnCancel(this,new EventArgs());

		}
		protected bool inited = false;
		public bool Initialized
		{
			get { return inited; }
		}

		protected BLL.IDocumentManager	manager_ = null;
		public BLL.IDocumentManager Manager 
		{
			get { return manager_; }
		}

		public string	Name 
		{
			get { return BELLERIA.Common.ResourceManager.Actions_FDJournalAddSource_ResourceManager.GetString("ACTION_NAME"); }
		}

		public event EventHandler OnOK;

		protected bool readonly_ = false;
		public bool ReadOnly 
		{
			get { return readonly_; }
			set 
			{ 
				readonly_ = value;
			}
		}

		public void RunAction()
		{

			try{

				/// choose object
				IDocumentInfo document = guimanager_.ShowDocumentReferenceDialog("OBJECTTYPE");
				if (document == null) return;
				// The filter keeps rows whose DocumentID equals the chosen document's ID, so only
				// parts of that document are offered.
				IRowInfo row = (IRowInfo)guimanager_.ShowRowReferenceDialog("OBJECTTYPE","PART",BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID",BLL.FDFilter_operand.equal ,document.ID));
				if(row == null) return;
                // The picked row is reloaded through the manager and cast to PART. A failed cast
                // throws, and the catch below reports it.
                BLL.Objects.OBJECTTYPE.PART part = (BLL.Objects.OBJECTTYPE.PART)manager_.GetRow(row.ID, row.TypeName);
                BLL.Objects.OBJECTTYPE.PARTVIEW partView = null;
                // With more than one view the user picks one; cancelling that dialog aborts
                // the action without appending.
                if (part.PARTVIEWCollection.UnfilteredCount > 1)
                {
                    // Rows are filtered by Row_ParentRowID equal to the part's ID, so only views
                    // belonging to the chosen part are listed.
                    IRowInfo partViewRow = guimanager_.ShowRowReferenceDialog("OBJECTTYPE", "PARTVIEW", BLL.Common.FilterHelper.CreateSimpleFilter("Row_ParentRowID", BLL.FDFilter_operand.equal, part.ID));
                    if (partViewRow == null) return;
                    partView = (BLL.Objects.OBJECTTYPE.PARTVIEW)manager_.GetRow(partViewRow.ID, partViewRow.TypeName);
                }
                else partView = part.PARTVIEWCollection[0, true];
				// The wait cursor is cleared on success, and by the catch if the append throws.
				if (form_ != null) 	form_.UseWaitCursor = true;
                // document_ is the document given to Init and is cast to the journal document type
                // here.
                BLL.Common.JournalHelper.AppendJournalSource(manager_, (BLL.Objects.FDJournal.Document)document_, partView, null);
				if (form_ != null) 	form_.UseWaitCursor = false;
			}
			catch (Exception ex)
			{
				if (form_ != null) 	form_.UseWaitCursor = false;
				// The exception message is shown with the action caption as title, and the return
				// skips OnOK.
				MessageBox.Show(ex.Message, Caption);
				return;
			}
			// OnOK fires only on success; it does not fire after an exception or when the user
			// cancels a dialog, since those returns skip it.
			if (OnOK != null) OnOK(this,new EventArgs());

		}
		public bool SelfCreate
		{
			get { return false; }
		}
		protected System.Windows.Forms.Form form_ = null;
		/// <summary>
		/// CloseEvent reads this field, which starts as true and is never changed by this class.
		/// </summary>
		protected bool CloseEvent_ = true;
	}
}
