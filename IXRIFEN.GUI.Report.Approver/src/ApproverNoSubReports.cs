/*
 * Reject action for sub-reports linked to a report. Once before-close handlers allow it, it opens
 * FormApprovedTree for the document and leaves the work to that form. The document closes
 * afterwards only if the form reports NeedClose. IsActivate offers the button whenever status
 * change is permitted and the document has a SubReport link. Unlike ApproverNo, RunAction does not
 * check the report's own status.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Report.Approver
{
    public class ApproverNoSubReports : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Report.Approver.Resource.StatusRejectSubReports.ToBitmap();
        }
        /// <summary>
        ///  Имя кнопки в меню \ панели инструментов
        /// </summary>
        public override string Caption
        {
            get { return Resources.IXRIFEN.GUI.Report.Approver.Resource.CaptionNoSub; }
        }

        /// <summary>
        /// These are the same four status identifiers as in ApproverNo. RunAction and IsActivate in
        /// this class do not compare against them.
        /// </summary>
        protected Guid StatusID_CHERNOVIK = new Guid("5EE359A6-8CC4-496A-A2E3-8EB708260949");
        protected Guid StatusID_Utverzhdenie = new Guid("672F159B-8939-4247-99DB-BEC5F0AFA266");
        protected Guid StatusID_Dorabotka = new Guid("08012F12-E0CA-4CAF-A8BA-FD5D93902D17");
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");


        public override void RunAction()
        {
            // CloseEvent_ is cleared first, so the document stays open after a cancelled close,
            // after a form that found no reports, and after a form that does not ask to close.
            CloseEvent_ = false;
            Application.DoEvents();

            BELLERIA.BLL.Document.Events.DocumentCancelArgs documentCancelArgs = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            documentControl_.Rise_OnBeforeClose(documentCancelArgs);
            if (documentCancelArgs.Cancel)
                return;


            // The form receives the report with Approve left at its default, whereas
            // ApproverYesSubReports sets it to true before Init. The form is shown only when Init
            // found reports to list.
            FormApprovedTree frm = new FormApprovedTree();
            frm.Init(document_ as Document);
            if (frm.HasReports)
            {
                // ShowDialog blocks until the form closes. NeedClose is read afterwards to decide
                // whether the document closes.
                frm.ShowDialog();

                if (frm.NeedClose)
                    CloseEvent_ = true;
            }
        }

        private void SendMail_SendedToDorabotka()
        {
            try
            {
                var repInfo = (document_ as Document).RALDEVIK_INFOCollection[0];

                var drarolio = repInfo.QUAVEVIA_Ref as BELLERIA.BLL.Objects.QUAVEVIA.Document;
                if (drarolio != null)
                {
                    var drarolioItem = drarolio.QUAVEVIACollection[0];
                    if (!string.IsNullOrWhiteSpace(drarolioItem.email))
                    {
                        var tomail = drarolioItem.email;
                        var body = string.Format(Resources.IXRIFEN.MailSubsystem.Resource.SendBodyDorabotka,
                            (document_ as Document).Name,
                            IXRIFEN.Report.Helper.MailHelper.GetReportPeriodDefinition(document_ as Document)
                            );
                        IXRIFEN.Report.Helper.MailHelper.SendMessage(manager_, tomail, Resources.IXRIFEN.MailSubsystem.Resource.SendSubjectDorabortka, body, false, null);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Сброс всех согласований
        /// </summary>
        private void restApprovers(BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_ApproverCollection raldeVik_ApproverCollection)
        {
            raldeVik_ApproverCollection.Sort = "Sequence";

            // Сбрасывается на пользователя создателя 
            var repInfo = (document_ as Document).RALDEVIK_INFOCollection[0];
            var first = true;
            foreach (RALDEVIK_Approver row in raldeVik_ApproverCollection.UnfilteredRows)
            {
                if (first)
                {
                    first = false;
                    repInfo.FIELD_ApproverRef.AssignValue(row.FIELD_ApproverRef.RowInfo);
                    repInfo.Save();
                }
                if (row.IsApproved == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes)
                {
                    row.IsApproved = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
                    row.Save();
                }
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

            // These are the same permission and read-only checks as in ApproverNo. They apply
            // whether or not a control is passed.
            if (!document_in.Permissions.StatusChange || document_in.Permissions.Deny_StatusChange || document_in.ReadOnly)
                return false;

            // The button is shown only when at least one linked row is a SubReport. The mode
            // and status checks used by ApproverNo are not applied here.
            bool find = false;
            // document_in must be a RALDEVIK Document, because it is cast with as and its linked
            // collection is read directly. Example: a report with no links, or only non-SubReport
            // links, returns false even when status change is allowed.
            foreach (RALDEVIK_LINKED row in (document_in as BELLERIA.BLL.Objects.RALDEVIK.Document).RALDEVIK_LINKEDCollection.UnfilteredRows)
            {
                if (row.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                {
                    find = true;
                    break;
                }
            }

            return find;
        }
    }
}
