/*
 * Builds the contents of an FDJournal document from a part that the user picks, as a toolbar
 * action. Init must run first; it stores the document, the managers and the read-only flag that
 * RunAction and FillJournal use later. RunAction fills the journal only when the journal looks
 * empty. FillJournal asks for confirmation, clears the journal, lets the user choose a PART and,
 * optionally, one of its views. It then has JournalHelper fill the journal under an alias not yet
 * in use, and raises OnOK.
 */
using System;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using System.Drawing;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Actions.FDJournalOpenNew
{
    public class FDJournalOpenNew : IGUIDocumentAction
    {
        private BELLERIA.BLL.Document.IDocument document_ = null;
        protected IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected bool dialogStyle_ = false;
        protected bool CloseEvent_ = true;

        #region IGUIDocumentAction Members

        /// <summary>
        /// Returns true regardless of the document, so the action is offered for every document it
        /// is attached to.
        /// </summary>
        public bool IsActivate(IDocument document, IDocumentControl documentControl)
        {
            return true;
        }

        public bool CloseEvent
        {
            get { return CloseEvent_; }
        }

        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            // The button shows the Name text, and Caption appears only as its tooltip.
            ToolStripItem tsb = menu.Items.Add(Name, GetIcon());
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsb.ToolTipText = Caption;
            return tsb;
        }

        public bool CancelEvent
        {
            get { return false; }
        }

        public string Caption
        {
            get { return BELLERIA.Common.ResourceManager.Actions_FDJournalOpenNew_ResourceManager.GetString("ACTION_CAPTION"); }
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
                dialogStyle_ = value;
            }
        }

        public IGUIManager GUIManager
        {
            get { return guimanager_; }
        }

        public Image GetIcon()
        {
            return IconExManager.AddApplication;
        }

        public void Init(IGUIManager guiManager, IDocumentManager manager, IDocument document, IDocumentControl documentControl, bool ReadOnly)
        {
            document_ = document;

            manager_ = manager;
            guimanager_ = guiManager;

            readonly_ = ReadOnly;
            // OnCancel is raised when either manager is null, but the passed values are still
            // kept.
            if (manager_ == null || guiManager == null)
                OnCancel?.Invoke(this, new EventArgs());
        }

        public bool Initialized
        {
            get { return inited; }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public string Name
        {
            get { return BELLERIA.Common.ResourceManager.Actions_FDJournalOpenNew_ResourceManager.GetString("ACTION_NAME"); }
        }

        public event EventHandler OnCancel;
        public event EventHandler OnOK;

        public bool ReadOnly
        {
            get { return readonly_; }
            set { readonly_ = value; }
        }

        #endregion
        public void FillJournal(BELLERIA.BLL.Objects.FDJournal.Document journal)
        {
            // Any answer other than Yes leaves the journal untouched and raises no event.
            if (MessageBox.Show(BELLERIA.Common.ResourceManager.Actions_FDJournalOpenNew_ResourceManager.GetString("DO_JOURNAL_QUESTION"), BELLERIA.Common.ResourceManager.Actions_FDJournalOpenNew_ResourceManager.GetString("ACTION_NAME"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The columns and sources are cleared before the part is chosen. If the part dialog is
            // cancelled or the part cannot be loaded, the journal stays emptied and OnOK is not
            // raised.
            journal.JournalColumnCollection.RemoveAll();
            journal.JournalSrcCollection.RemoveAll();
            IRowInfo part_ri = GUIManager.ShowRowReferenceDialog("OBJECTTYPE", "PART", null, "CHOOSE_OBJECT_PART");
            if (part_ri == null) return;
            BELLERIA.BLL.Objects.OBJECTTYPE.PART part = (BELLERIA.BLL.Objects.OBJECTTYPE.PART)Manager.GetRow(part_ri.ID, part_ri.TypeName, false);
            if (part == null) return;

            BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW view = null;
            // The view question is asked only when the part has more than one view. The filter
            // limits the dialog to views whose Row_ParentRowID equals the chosen part's ID.
            if (part.PARTVIEWCollection.UnfilteredCount > 1)
            {
                if (MessageBox.Show(BELLERIA.Resources.FD.GUI.Win.Actions.FDJournalOpenNew.Resource.QUESTION_IS_CHOOSE_VIEW, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    IFDFilter filter = FilterHelper.CreateSimpleFilter("Row_ParentRowID", BLL.FDFilter_operand.equal, part.ID);
                    IRowInfo ri = GUIManager.ShowRowReferenceDialog("OBJECTTYPE", "PARTVIEW", filter, "View");
                    if (ri != null)
                    {
                        view = (BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)part.PARTVIEWCollection[ri.ID, true];
                    }
                }
            }
            // This branch covers a part with at most one view, a No answer and a cancelled view
            // dialog.
            if (view == null)
            {
                view = ViewBuildHelper.GetOrCreateView(part);
            }

            JournalHelper jh = new JournalHelper(part.Document, view, (BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)null);
            string alias = jh.JournalAlias;
            // If the base alias already names a stored journal, suffixes 0 through 9999 are tried
            // in order. For example, with "A" and "A0" both taken, the alias becomes "A1". If
            // every suffix is taken, the loop ends with the base alias unchanged.
            IDocumentInfo di = jh.IsJournalPersists();
            if (di != null)
            {

                for (int i = 0; i < 10000; i++)
                {
                    IDocumentInfo da =
                    jh.IsJournalPersists(alias + i.ToString());
                    if (da == null)
                    {
                        alias += i.ToString();
                        break;
                    }
                }

            }
            jh.FillJournal(journal, alias);
            OnOK?.Invoke(this, new EventArgs());
        }

        public void RunAction()
        {
            // The cast expects the document from Init to be an FDJournal Document.
            // JournalCollection[0, true] reads its first journal row.
            BELLERIA.BLL.Objects.FDJournal.Document doc = (BELLERIA.BLL.Objects.FDJournal.Document)document_;
            bool fillJournal = false;
            // A blank alias or zero source rows each trigger a fill, so a journal with both an
            // alias and sources is left as it is.
            if (string.IsNullOrWhiteSpace(doc.JournalCollection[0, true].the_Alias))
                fillJournal = true;
            if (doc.JournalSrcCollection.UnfilteredCount <= 0)
                fillJournal = true;
            if (fillJournal)
                FillJournal(doc);
        }

        public bool SelfCreate
        {
            get { return false; }
        }
    }
}
