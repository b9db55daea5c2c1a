/*
 * Creates missing journals for a PARTVIEW row as a toolbar row action. Init stores the managers
 * and the row, and RunAction reads that row later, so Init must run first. RunAction follows each
 * DOCSTATUS row of the part's document to its status document. For each FDSTATUS row there, it
 * asks a JournalHelper to create a journal unless one already persists. With no DOCSTATUS rows,
 * one journal with no status is checked and created instead.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.BLL.Objects.FDSTATUS;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using System;
using System.Drawing;

namespace BELLERIA.GUI.Win.Actions.ViewAddJournal
{
	public class ViewAddJournalAction : IGUIRowAction
	{
		private const string C_NAME = "Journal mandatonary Filter builder";
		private const string C_CAPTION = "Journal mandatonary Filter builder";
		protected IGUIManager guimanager_ = null;
		protected IDocumentManager manager_ = null;
		protected bool readonly_ = false;
		protected bool inited = false;
		protected String typeName_ = "FIELD";
		protected IRow row_ = null;
		protected Boolean row_self_getted = false;        
		protected Boolean dialogStyle_ = false;
		protected Boolean closeEvent_ = false;

        public virtual bool CloseEvent { get { return closeEvent_; } }

        public bool IsActivate(IRow row_in, IRowControl rowControl_in)
        {
            return true;
        }

        public IGUIManager GUIManager { get => guimanager_; }

		public IDocumentManager Manager { get => manager_; }

		public Boolean ReadOnly { get => readonly_; }

		public void Init(IGUIManager guiManager, IDocumentManager manager, IRow row)
		{
			Init(guiManager, manager, row, false);
		}

		/// <summary>
		/// Only a null manager or GUI manager raises OnCancel. A null row is still stored, and
		/// RunAction then does nothing.
		/// </summary>
		public void Init(IGUIManager guiManager, IDocumentManager manager, IRow row, bool ReadOnly)
		{
			row_ = row;
			if (row == null)
				row_self_getted = true;
			manager_ = manager;
			guimanager_ = guiManager;
			readonly_ = ReadOnly;

			if (manager_ == null ||
				guiManager == null
				)
			{
				if (OnCancel is object)
					OnCancel(this, new EventArgs());
			}
		}

		public void RunAction()
        {
			if (row_ is null)
				return;

            // Any row other than PARTVIEW ends the run silently, raising neither OnOK nor
            // OnCancel.
            if (row_.TypeName != "PARTVIEW")
                return;

            // The casts here and below assume the document and status references have these
            // concrete types. Any other type throws InvalidCastException.
            BELLERIA.BLL.Objects.OBJECTTYPE.Document docPart = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)row_.Document;

			JournalHelper journalHelper;

            if (docPart.DOCSTATUSCollection.Count > 0)
            {
				BELLERIA.BLL.Objects.FDSTATUS.Document docStatus = null;

				foreach (var item in docPart.DOCSTATUSCollection.Rows)
                {
					var deskStatus = (BELLERIA.BLL.Objects.OBJECTTYPE.DOCSTATUS)item;

					docStatus = (BELLERIA.BLL.Objects.FDSTATUS.Document)deskStatus.StatusRef;

					foreach (var itemFS in docStatus.FDSTATUSCollection.Rows)
					{
						var fsStatus = ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)itemFS);

						// Each FDSTATUS row gets its own helper, so a status document with three
						// FDSTATUS rows can yield up to three journals.
						journalHelper = new JournalHelper(row_.Document, (BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row_, fsStatus);

						// A status that already has a journal is skipped, and the run goes on
						// with the next one.
						if (journalHelper.IsJournalPersists() is object)
							continue;

						journalHelper.JournalCreate();
					}
				}
			}
			else
			{			
				// A null status makes the helper check and create the journal that is tied to no
				// status.
				journalHelper = new JournalHelper(row_.Document, (BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row_, null);

				// Unlike the status branch, an existing journal here returns before OnOK, so
				// listeners get no event.
				if (journalHelper.IsJournalPersists() is object)
					return;

				journalHelper.JournalCreate();
			}

			// In the status branch, OnOK fires even when every status already had a journal and
			// nothing was created.
			if (OnOK is object)
				OnOK(this, new EventArgs());
		}

		public void Close()
		{
		}

		public event System.EventHandler OnOK;

		public event System.EventHandler OnCancel;


		public Boolean Initialized { get => inited; }

		public Image GetIcon()
		{
			return IconExManager.Journal_MandatoryFilter;
		}

		public String Name { get { return C_NAME; } }

		public String Caption { get { return C_CAPTION; } }

		public bool DialogStyle { get => dialogStyle_; set => dialogStyle_ = value; }

		public bool SelfCreate { get { return false; } }

		public bool CancelEvent { get { return false; } }

		/// <summary>
		/// Adds an image-only button with Name as its text and Caption as its tooltip. No click
		/// handler is attached here.
		/// </summary>
		public System.Windows.Forms.ToolStripItem AddToolStripButton(System.Windows.Forms.ToolStrip menu)
		{
			System.Windows.Forms.ToolStripItem item = menu.Items.Add(Name, GetIcon());
			item.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			item.ToolTipText = Caption;
			return item;
		}

		/// <summary>
		/// The row control is ignored; only the other four arguments are passed on.
		/// </summary>
		public void Init(IGUIManager guiManager, IDocumentManager manager, IRow row, IRowControl row_control, bool ReadOnly)
		{
			Init(guiManager, manager, row, ReadOnly);
		}
	}
}
