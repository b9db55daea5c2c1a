/*
 * Hooks into a journal so that each new report row gets a report built for it after creation and
 * before display, and keeps the row only if that succeeds. Init subscribes the handler. The
 * handler stores the event's document in document_, calls RunAction and copies IsCancel into
 * e.Cancel. RunAction picks an organisational unit linked to the current account, then a template
 * among PRIVONEX rows whose IsActive_ID equals -1. It passes both, with the new document, to
 * CreateReportGUI. Every early exit leaves IsCancel true, so the row is dropped.
 */
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;

namespace IXRIFEN.GUI.NewReport
{
    /// <summary>
    /// Journal extender that, when a new report row is created, picks the organisational unit (DRAROLIO)
    /// and an active template, builds the report, and cancels the new row if any step fails.
    /// </summary>
    public class NewReportJornalDialog : BELLERIA.GUI.Win.Journal.ExtenderBase.JournalExtenderBase
    {
        /// <summary>
        /// Document of the event being handled; RunAction reads it and sets it to null after
        /// deleting it on a failure path.
        /// </summary>
        private IDocument document_ = null;
        /// <summary>
        /// Result of the last RunAction, read by the handler right after the call; true means the
        /// new row is cancelled.
        /// </summary>
        private bool IsCancel = true;

        public NewReportJornalDialog():base()
        {
        }
		
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IJournal journal)
        {
            base.Init(guiManager, manager, journal);
            // Hooking this event lets the cancel decision be made before the new row is shown.
            journal.OnAfterNewBeforeShowJournalRow += new DocumentCancelEventHandler(journal_OnAfterNewBeforeShowJournalRow);
        }

        void journal_OnAfterNewBeforeShowJournalRow(object sender, DocumentCancelEventArgument e)
        {            
            document_ = e.Document;
            RunAction();
            // RunAction sets IsCancel on every path, so this reflects the current call and not an
            // earlier one.
            e.Cancel = IsCancel;
        }

        public void RunAction()
        {
            // Reset first so that every early return, including the null document check, cancels
            // the row.
            IsCancel = true;

            // With no document nothing is deleted or shown, and the row is still cancelled.
            if (document_ == null) return;

            IDocumentInfo DRAROLIO_Info = null;

            //если в базе нет ни одного МЦФ принадлежащего 
            //данной базе тогда ругаемся
            System.Data.DataView DRAROLIO_List = manager_.RowDefView("QUAVEVIA_Accounts", FilterHelper.CreateSimpleFilter("AccountRef_ID", FDFilter_operand.equal, manager_.CurrentAccountRowInfo.ID));
            // With no DRAROLIO linked to the current account the new document is deleted and the row
            // cancelled, since a report cannot exist without a unit.
            if (DRAROLIO_List.Count == 0)
            {
                MessageBox.Show(IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_NO_DRAROLIO, IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                manager_.DocumentDelete(document_);
                document_ = null;
                return;
            }
            else
            {
                //если всего 1 МЦФ, тогда ставим
                if (DRAROLIO_List.Count == 1)
                {
                    // Exactly one linked unit is taken without asking the user.
                    DRAROLIO_Info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(DRAROLIO_List[0]);
                }
                else //есть несколько МЦФ и их следует выбрать
                {
                    // Several units: the user chooses, limited to those linked to the current
                    // account; closing the dialog leaves DRAROLIO_Info null and cancels below.
                    IRowInfo rowInfo = guiManager_.ShowRowReferenceDialog(
                            "QUAVEVIA",
                            "QUAVEVIA_Accounts",
                            FilterHelper.CreateSimpleFilter(
                            "AccountRef_ID",
                            FDFilter_operand.equal,
                            manager_.CurrentAccountRowInfo.ID)
                            );
                    if (rowInfo != null)
                        DRAROLIO_Info = new BELLERIA.BLL.DocumentInfo(
                            rowInfo.DocumentID,
                            rowInfo.DocumentTypeName,
                            rowInfo.DocumentBrief);
                }
            }

			
			// The user closed the unit dialog; unlike the no-unit branch, the document is also
			// closed after deletion.
			if (DRAROLIO_Info == null)
            {
                manager_.DocumentDelete(document_);
                manager_.DocumentClose(document_);

                document_ = null;
                IsCancel = true;
                return;
            }
			
            // A null view is handled the same as an empty one.
            System.Data.DataView Template_List = manager_.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));
            if (Template_List == null || Template_List.Count == 0)
            {
                MessageBox.Show(IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_NO_TEMPLATES, IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                manager_.DocumentDelete(document_);
                manager_.DocumentClose(document_);

                document_ = null;
                IsCancel = true;
                return;
            }

            
            IDocumentInfo template_Info = null;
            // One active template is used directly; with two or more the user picks under the same
            // filter, and closing the dialog yields null.
            if (Template_List.Count == 1)
                template_Info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(Template_List[0]);
            else
                template_Info = guiManager_.ShowDocumentReferenceDialog(
                    "PRIVONEX",
                    FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));

            if (template_Info == null)
            {
                manager_.DocumentDelete(document_);
                manager_.DocumentClose(document_);

                document_ = null;
                IsCancel = true;
                // The message is shown only after the document is deleted and closed.
                MessageBox.Show(IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_TEMPLATE_HAVE_TO_BE_SELECTED, IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return;
            }

            // The template is locked with this object as owner for the span of CreateReportGUI and
            // unlocked right after.
            BELLERIA.BLL.Objects.PRIVONEX.Document template_document = (BELLERIA.BLL.Objects.PRIVONEX.Document)manager_.DocumentById(template_Info, true);
            ((BELLERIA.IFDDisposable)template_document).Lock(this);
            IDocument document;
            document = IXRIFEN.GUI.Helper.StaticHelpers.CreateReportGUI(GUIManager, document_, DRAROLIO_Info, template_document);
            ((BELLERIA.IFDDisposable)template_document).UnLock(this);

            // Only a non-null result from CreateReportGUI keeps the row; for example a null result
            // gives IsCancel true and the journal cancels it.
            if (document == null)
                IsCancel = true;
            else
                IsCancel = false;
        }
    }
}
