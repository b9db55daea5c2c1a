/*
 * Approve action for a report. Once before-close handlers allow it, it recalculates NIT data,
 * saves any new JSON, and only then changes the status. IsActivate offers the button for the three
 * statuses that RunAction handles, filtered by permissions and control mode in the same way as
 * ApproverNo. ApproverYesSubReports creates and runs this class directly after a sub-report
 * approval to move the main report as well.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Report.Approver
{
    /// <summary>
    /// Approve action. StatusID_CHERNOVIK and StatusID_Dorabotka move to StatusID_Utverzhdenie.
    /// StatusID_Utverzhdenie moves to StatusID_Utverzhdyon, and the status action then mails the
    /// owner. Any other status does nothing.
    /// </summary>
    public class ApproverYes : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Report.Approver.Resource.StatusConfirm.ToBitmap();
        }
        /// <summary>
        ///  Имя кнопки в меню \ панели инструментов
        /// </summary>
        public override string Caption
        {
            get { return Resources.IXRIFEN.GUI.Report.Approver.Resource.CaptionYes; }
        }

        /// <summary>
        /// StatusID_Utverzhdyon is only ever a target here. A report already in it is not handled
        /// by RunAction, and the button shows for it only when the Mode is ADMIN or empty.
        /// </summary>
        protected Guid StatusID_CHERNOVIK = new Guid("5EE359A6-8CC4-496A-A2E3-8EB708260949");
        protected Guid StatusID_Utverzhdenie = new Guid("672F159B-8939-4247-99DB-BEC5F0AFA266");
        protected Guid StatusID_Dorabotka = new Guid("08012F12-E0CA-4CAF-A8BA-FD5D93902D17");
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");


        public override void RunAction()
        {
            Application.DoEvents();

            BELLERIA.BLL.Document.Events.DocumentCancelArgs documentCancelArgs = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            documentControl_.Rise_OnBeforeClose(documentCancelArgs);

            // A cancelled close clears CloseEvent_ and skips every status branch. The approval
            // branches leave CloseEvent_ untouched.
            if (documentCancelArgs.Cancel)
            {
                CloseEvent_ = false;
            }
            else if (document_.StatusID == StatusID_CHERNOVIK)
            {
                // NIT is recalculated before every status change, so the saved JSON is already in
                // place when ChangeStatus runs.
                CalculateNITAndSaveIF_NIT_Was();
                document_.DocumentStatus.ChangeStatus(StatusID_Utverzhdenie);
            }
            else if (document_.StatusID == StatusID_Utverzhdenie)
            {
                CalculateNITAndSaveIF_NIT_Was();

                // The lock brackets the status change. The status action mails the organisation
                // once the change goes through.
                document_.FDDisposable.Lock(this);  // Установка признака блокировки

                // The status moves to StatusID_Utverzhdyon while document_ is held by Lock and
                // UnLock with this action as the owner.
                document_.DocumentStatus.ChangeStatus(StatusID_Utverzhdyon);

                document_.FDDisposable.UnLock(this); // Снятие признака блокировки
            }
            else if (document_.StatusID == StatusID_Dorabotka)
            {
                CalculateNITAndSaveIF_NIT_Was();
                document_.DocumentStatus.ChangeStatus(StatusID_Utverzhdenie);
            }
        }

        /// <summary>
        /// высчитывает НИТ и сохраняет
        /// </summary>
        private void CalculateNITAndSaveIF_NIT_Was()
        {
            BELLERIA.JSON.JsonableElement jsonResult = null;
            // RecalculateNIT returns whether a recalculation happened and passes the result out
            // through jsonResult. Only a true result with a non-null element is written: its JSON
            // text replaces ReportJSONData of the first RALDEVIK_DATA row, which must exist, and
            // that row is saved. When nothing was recalculated, the stored data stays as it was.
            bool reCalc = Helper.Actions.NIT.GUINITUpdate.RecalculateNIT(document_ as Document, out jsonResult);
            if (reCalc)
                if (jsonResult != null)
                {
                    (document_ as Document).RALDEVIK_DATACollection[0].ReportJSONData = jsonResult.GetJSON();
                    (document_ as Document).RALDEVIK_DATACollection[0].Save();
                }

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

            // A missing permission, an explicit deny or a read-only document hides the button
            // before the mode is looked at.
            if (!document_in.Permissions.StatusChange || document_in.Permissions.Deny_StatusChange || document_in.ReadOnly)
                return false;

            if (documentControl_in != null)
            {
                if (documentControl_in.ReadOnly && documentControl_in.Mode != "EDIT")
                    return false;

                if (documentControl_in.ReadOnly)
                    readonly_ = false;

                if (string.IsNullOrWhiteSpace(documentControl_in.Mode) || documentControl_in.Mode == "EDIT" || documentControl_in.Mode == "APPROVE" || documentControl_in.Mode == "ADMIN")
                {
                    // Example: Mode EDIT with StatusID_CHERNOVIK gives true, and Mode APPROVE with
                    // StatusID_Utverzhdyon gives false. Mode ADMIN or an empty Mode gives true for
                    // any status.
                    if (document_in.StatusID == StatusID_CHERNOVIK || document_in.StatusID == StatusID_Utverzhdenie || document_in.StatusID == StatusID_Dorabotka)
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
                // Without a control the button follows the status alone: it shows for
                // StatusID_CHERNOVIK, StatusID_Utverzhdenie and StatusID_Dorabotka.
                if (document_in.StatusID == StatusID_CHERNOVIK || document_in.StatusID == StatusID_Utverzhdenie || document_in.StatusID == StatusID_Dorabotka)
                    return true;
                else
                    return false;
            }

        }
    }
}
