/*
 * Reject action for a report in status StatusID_Utverzhdenie. Once before-close handlers allow it,
 * it asks for a comment and walks the approver rows looking for the current user's row. It stamps
 * that row and then either hands the report to the following approver or resets approvals and
 * moves the report to StatusID_Dorabotka. IsActivate decides from permissions, control mode and
 * status whether the button is offered. The reset goes through restApprovers. RunAction uses
 * document_, documentControl_, manager_ and guimanager_, which are supplied through Init in the
 * way ApproverYesSubReports does it.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Report.Approver
{
    public class ApproverNo : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        /// <summary>
        /// The icon and caption come from the project resources and are what the menu or toolbar
        /// shows for this action.
        /// </summary>
        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Report.Approver.Resource.StatusReject.ToBitmap();
        }
        /// <summary>
        ///  Имя кнопки в меню \ панели инструментов
        /// </summary>
        public override string Caption
        {
            get { return Resources.IXRIFEN.GUI.Report.Approver.Resource.CaptionNo; }
        }

        /// <summary>
        /// These status identifiers are compared with document_.StatusID and passed to
        /// ChangeStatus. Here StatusID_Utverzhdenie is the only status that lets RunAction act, and
        /// StatusID_Dorabotka is where a rejection sends the report. The same four values are
        /// declared in each action class of this document.
        /// </summary>
        protected Guid StatusID_CHERNOVIK = new Guid("5EE359A6-8CC4-496A-A2E3-8EB708260949");
        protected Guid StatusID_Utverzhdenie = new Guid("672F159B-8939-4247-99DB-BEC5F0AFA266");
        protected Guid StatusID_Dorabotka = new Guid("08012F12-E0CA-4CAF-A8BA-FD5D93902D17");
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");


        public override void RunAction()
        {
            Application.DoEvents();

            // Every action in this document starts the same way: pending window messages are
            // processed, then before-close handlers get a DocumentCancelArgs through which they
            // can veto the action.
            BELLERIA.BLL.Document.Events.DocumentCancelArgs documentCancelArgs = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            documentControl_.Rise_OnBeforeClose(documentCancelArgs);
            // A Cancel set by before-close handlers stops the action and keeps the document open.
            if (documentCancelArgs.Cancel)
            {
                CloseEvent_ = false;
                return;
            }

            // Only a report in StatusID_Utverzhdenie is handled. In any other status the method
            // ends without changing anything, and CloseEvent_ keeps its previous value.
            if (document_.StatusID == StatusID_Utverzhdenie)
            {
                Document document = document_ as Document;
                // A new comment row is added to RALDEVIK_COMMENTSCollection and edited in a row
                // form. If the dialog ends with anything but OK, the row is deleted, but the
                // rejection still goes on.
                var comments = document.RALDEVIK_COMMENTSCollection.NewRow();
                BELLERIA.GUI.Win.IRowForm signedForm = guimanager_.RowForm(comments, documentControl_, false, "Введите комментарий");
                if (signedForm.ShowDialogForm() != DialogResult.OK)
                {
                    comments.Delete();
                }
                // These are the flags for the walk below. findApp marks that the user's row was
                // found, so the next row becomes the approver. changed records that such a next
                // row existed. restApproves asks for an approval reset. falseToDorabotka asks for
                // a reset plus the move to StatusID_Dorabotka.
                bool restApproves = false;
                bool falseToDorabotka = false;
                bool findApp = false;
                bool changed = false;

                if (document.RALDEVIK_ApproverCollection.UnfilteredCount > 0)
                {
                    document.RALDEVIK_ApproverCollection.Sort = "Sequence";

                    // Example with rows of Sequence 1, 2 and 3 and the user on row 2 with no flags
                    // set: row 2 is stamped and sets findApp, then row 3 is written to
                    // RALDEVIK_INFO as approver and the loop stops, with the status unchanged. If
                    // the user is on row 3, the loop ends with findApp set and changed false,
                    // which leads below to a reset and StatusID_Dorabotka. If no row matches,
                    // nothing is saved and the status stays.
                    foreach (RALDEVIK_Approver row in document.RALDEVIK_ApproverCollection.UnfilteredRows)
                    {
                        if (findApp)
                        {
                            // Устанавливается следующий согласующий - стоящий после текущего
                            changed = true;
                            // This assumes RALDEVIK_INFOCollection has at least one row. The
                            // following approver is copied into its FIELD_ApproverRef and saved
                            // immediately.
                            RALDEVIK_INFO repInfo = (document_ as Document).RALDEVIK_INFOCollection[0]; //информация об отчете
                            repInfo.FIELD_ApproverRef.AssignValue(row.FIELD_ApproverRef.RowInfo);
                            repInfo.Save();
                            break;
                        }

                        // A row matches when its approver is the current account, or when it is
                        // the logged-in account and that row is not yet approved. The loop does
                        // not break on a match, so the next iteration sees findApp set.
                        // LastApprove is stamped and saved on the matching row before its flags
                        // are checked.
                        if (row.FIELD_ApproverRef.RowID == manager_.CurrentAccountRowInfo.ID || // Если согласующий есть текущий пользователь 
                            (row.FIELD_ApproverRef.RowID == manager_.CurrentLoggedAccountRowInfo.ID && row.IsApproved == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No))  // или если согласующий есть залогиненный пользователь и согласование текущего согласующего ещё не выполнено
                        {
                            // Устанавливается текущий согласующий
                            row.LastApprove = DateTime.Now;
                            row.Save();

                            // IsBackDRAROLIO ends the walk at once. No next approver is set, and the
                            // report goes to StatusID_Dorabotka with approvals reset.
                            if (row.IsBackDRAROLIO == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes)    // если нажали отправить в МСФО ТУ, то сбросить все согласования
                            {
                                restApproves = false;
                                falseToDorabotka = true;
                                findApp = false;
                                break;
                            }
                            if (row.IsResetApprover == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes)    // то, что пришли некорректные и требуется сброс всех согласований
                            {
                                restApproves = true;
                                findApp = false;
                            }
                            findApp = true;
                        }
                    }
                    // If findApp is still set after the loop, the user's row was the last one and
                    // no later approver was assigned. That case both resets approvals and returns
                    // the report to StatusID_Dorabotka.
                    if (findApp && !changed) // или если никошо больше не согласует, то сбросить все
                    {
                        falseToDorabotka = true;
                        restApproves = true;
                    }

                    if (restApproves)
                        restApprovers(document.RALDEVIK_ApproverCollection);
                    if (falseToDorabotka)
                    {
                        restApprovers(document.RALDEVIK_ApproverCollection);
                        document_.DocumentStatus.ChangeStatus(StatusID_Dorabotka);
                    }

                }
                else
                {
                    // With no approver rows at all, the report goes straight to StatusID_Dorabotka
                    // and no reset is made.
                    document_.DocumentStatus.ChangeStatus(StatusID_Dorabotka);
                }

                // необходимо вызвать часть для закрытия после обработки действия
                CloseEvent_ = true;

            }


        }

        /// <summary>
        /// Сброс всех согласований
        /// </summary>
        private void restApprovers(BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_ApproverCollection raldeVik_ApproverCollection)
        {
            // The reset is delegated to StaticHelpers.ResetApproversCollection, which receives the
            // whole approver collection.
            IXRIFEN.Report.Helper.StaticHelpers.ResetApproversCollection(raldeVik_ApproverCollection);
        }

        /// <summary>
        ///  Проверка состояния отображения в интерфейсе кнопки согласно текущему состоянию
        /// </summary>
        /// <param name="document_in">Текущий документ</param>
        /// <param name="documentControl_in">Контрол на форме, отображающий документ</param>
        public override bool IsActivate(BELLERIA.BLL.Document.IDocument document_in, BELLERIA.GUI.Win.IDocumentControl documentControl_in)
        {
            if (document_in == null)
                return false;

            // The button is never shown, whatever the control, if the document's permissions do
            // not allow a status change, explicitly deny it, or the document is read-only.
            if (!document_in.Permissions.StatusChange || document_in.Permissions.Deny_StatusChange || document_in.ReadOnly)
                return false;

            if (documentControl_in != null)
            {
                // A read-only control hides the button unless its Mode is EDIT.
                if (documentControl_in.ReadOnly && documentControl_in.Mode != "EDIT")
                    return false;

                if (documentControl_in.ReadOnly)
                    readonly_ = false;

                // Example: Mode APPROVE with StatusID_Utverzhdenie gives true, and Mode EDIT with
                // StatusID_Dorabotka gives false. Mode ADMIN or an empty Mode gives true in any
                // status. Any other Mode gives false.
                if (string.IsNullOrWhiteSpace(documentControl_in.Mode) || documentControl_in.Mode == "EDIT" || documentControl_in.Mode == "APPROVE" || documentControl_in.Mode == "ADMIN")
                {
                    if (document_in.StatusID == StatusID_Utverzhdenie)
                        return true;
                    else if (documentControl_in.Mode == "ADMIN" || string.IsNullOrWhiteSpace(documentControl_in.Mode))
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Without a control only the status counts, and the button shows just for
                // StatusID_Utverzhdenie.
                if (document_in.StatusID == StatusID_Utverzhdenie)
                    return true;
                else
                    return false;
            }

        }
    }
}
