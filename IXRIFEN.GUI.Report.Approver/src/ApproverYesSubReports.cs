/*
 * Approve action for sub-reports linked to a report. It opens FormApprovedTree in approve mode. If
 * the form asks to close, it may also approve the main report by running an ApproverYes on the
 * same document, but only at one fixed workplace and after the user confirms. IsActivate uses the
 * same SubReport-link rule as ApproverNoSubReports.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Report.Approver
{
    public class ApproverYesSubReports : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Report.Approver.Resource.StatusApproveSubReports.ToBitmap();
        }
        /// <summary>
        ///  Имя кнопки в меню \ панели инструментов
        /// </summary>
        public override string Caption
        {
            get { return Resources.IXRIFEN.GUI.Report.Approver.Resource.CaptionYesSub; }
        }

        protected Guid StatusID_CHERNOVIK = new Guid("5EE359A6-8CC4-496A-A2E3-8EB708260949");
        protected Guid StatusID_Utverzhdenie = new Guid("672F159B-8939-4247-99DB-BEC5F0AFA266");
        protected Guid StatusID_Dorabotka = new Guid("08012F12-E0CA-4CAF-A8BA-FD5D93902D17");
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        protected Guid StatusID_Otkaz = new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e");


        public override void RunAction()
        {
            // CloseEvent_ is cleared first, so every early exit leaves the document open.
            CloseEvent_ = false;
            Application.DoEvents();

            BELLERIA.BLL.Document.Events.DocumentCancelArgs documentCancelArgs = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            documentControl_.Rise_OnBeforeClose(documentCancelArgs);
            if (documentCancelArgs.Cancel)
                return;

            FormApprovedTree frm = new FormApprovedTree();
            // Approve is set before Init. This is what distinguishes this form from the one
            // ApproverNoSubReports opens.
            frm.Approve = true;
            frm.Init(document_ as Document);
            if (frm.HasReports)
            {
                frm.ShowDialog();

                if (frm.NeedClose)
                {
                    // Пытаемся подтверждать сразу и главный отчет
                    try
                    {
                        // WORKPLACEID is read through dynamic binding, and a null WorkPlace yields
                        // null. Any binder or cast error is caught by the empty catch below, and
                        // the main-report step is then skipped. Only a Guid equal to the fixed
                        // workplace value goes on to the question.
                        dynamic myWorkplaceID = ((dynamic)guimanager_.WorkPlace)?.WORKPLACEID;
                        if (myWorkplaceID != null && myWorkplaceID is Guid && ((Guid)myWorkplaceID).Equals(new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930")))
                        {
                            if (MessageBox.Show(Resources.IXRIFEN.Strings.Resource.QUESTION_APPROVE_MAIN_REPORT, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The nested ApproverYes receives the same managers, document,
                                // control and read-only flag through Init. It then runs its whole
                                // RunAction, including its own before-close event, NIT
                                // recalculation and status change.
                                ApproverYes approver = new ApproverYes();
                                approver.Init(guimanager_, manager_, document_, documentControl_, readonly_);
                                approver.RunAction();
                            }
                        }
                    }
                    catch { }

                    // CloseEvent_ becomes true whenever the form asked to close, whether the main
                    // report was approved, declined or the step failed.
                    CloseEvent_ = true;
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

            if (!document_in.Permissions.StatusChange || document_in.Permissions.Deny_StatusChange || document_in.ReadOnly)
                return false;

            // The button is shown only when at least one linked row is a SubReport. No mode
            // or status check applies.
            bool find = false;
            // This follows the same rule as ApproverNoSubReports: the cast requires a RALDEVIK
            // Document, and the first SubReport link found ends the search.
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
