/*
 * A toolbar action that refreshes an FD journal document. Init stores the managers, document and
 * read-only flag. AddToolStripButton adds an image-only button and remembers the form that hosts
 * the toolbar. RunAction shows a wait cursor on that form while the journal is updated and a
 * default filter is created if needed, swallows any failure, and then raises OnOK.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.Common;
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Actions.FDJournalUpdate
{
    using Document = BELLERIA.BLL.Objects.FDJournal.Document;
    public class JournalUpdate : IGUIDocumentAction
    {
        /// <summary>
        /// Set by Init and cast in RunAction to the FD journal Document; any other document type
        /// throws an InvalidCastException there, which the empty catch swallows.
        /// </summary>
        private IDocument document_ = null;
        protected IGUIManager guimanager_ = null;
		protected IDocumentManager manager_ = null;
        protected Boolean readonly_ = false;
        protected bool inited = false;
        protected Boolean dialogStyle_ = false;
		protected Form form_ = null;
        protected Boolean CloseEvent_ = true;

        public Boolean IsActivate(IDocument document, IDocumentControl documentControl)
        {
            // The action is offered for every document and control, without checking either.
            return true;
        }

        public Boolean CloseEvent { get { return CloseEvent_; } }

        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            var item = menu.Items.Add(Name, GetIcon());
            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item.ToolTipText = Caption;

			// FindForm returns null when the toolbar is not placed on a form; RunAction then skips
			// the wait cursor.
			form_ = menu.FindForm();

            return item;
        }

        public Boolean CancelEvent { get { return false; } }

        public String Caption
        {
            get { return BELLERIA.Common.ResourceManager.Actions_FDJournalUpdate_ResourceManager.GetString("ACTION_CAPTION"); }
        }

        public void Close()
        { }

        public Boolean DialogStyle
        {
            get
            {
                return dialogStyle_;
            }
            set
            {
                dialogStyle_ = value;
            }
        }

        public IGUIManager GUIManager { get { return guimanager_; } }

        public System.Drawing.Image GetIcon()
        {
            return IconExManager.Refresh_Image;
        }

        public void Init(IGUIManager guiManager, IDocumentManager manager, IDocument document, IDocumentControl documentControl, Boolean ReadOnly)
        {
            document_ = document;
			manager_ = manager;
			guimanager_ = guiManager;
			readonly_ = ReadOnly;

            // The fields are still stored before this check, and OnCancel fires only if a handler
            // is already attached when Init runs.
            if (manager_ == null || guiManager == null)
            {
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        public Boolean Initialized
        {
            get
            {
                return inited;
            }
        }

        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }

        public string Name
        {
            get { return BELLERIA.Common.ResourceManager.Actions_FDJournalUpdate_ResourceManager.GetString("ACTION_NAME"); }
        }

        public event EventHandler OnCancel;
        public event EventHandler OnOK;

        public Boolean ReadOnly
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
            try
            {
                if (form_ != null) form_.UseWaitCursor = true;
                Document document = (Document) document_;
                if (document != null)
                {   
                    JournalHelper.UpdateJournal((Document)document_);
                    // Index 0 expects at least one journal; an empty collection throws here, and
                    // the exception is swallowed like an update failure.
                    if (document.JournalCollection[0].DefaultFilter == null)
                    {
                        JournalHelper.StaticCreateFilter(document);
                    }
                }
            }
            catch
            { }
            finally
            {
                // Runs even when the update throws, so the wait cursor is never left on.
                if (form_ != null) form_.UseWaitCursor = false;
            }
            // Raised after every run, whether the update succeeded, failed or was skipped for a
            // null document.
            if (OnOK != null) OnOK(this, new EventArgs());
        }

        public Boolean SelfCreate
        {
            get
            {
                return false;
            }
        }

    }
}
