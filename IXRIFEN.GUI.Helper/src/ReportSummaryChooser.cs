/*
 * Lets the user pick an active report template and the period settings for a summary report, then
 * stores the choices in public fields for the caller to read. ChooseReport queries the active
 * templates, takes the only one automatically or asks the user through a reference dialog when
 * there are several, loads it and shows FormReportSettings seeded with its first row. On a missing
 * template or a cancel, it closes and deletes the passed document, sets CancelEvent_ and returns
 * false. Only on OK are Template, Year, Month, Quarter, IsYearSummary, AllowUncompleted and
 * SelectedReports updated.
 */
using System.Collections.Generic;
using BELLERIA.GUI.Win;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using IXRIFEN.Resources.IXRIFEN.Strings;

namespace IXRIFEN.GUI.Helper
{
    public class ReportSummaryChooser
    {
        /// <summary>
        /// Both managers come from the constructor and are handed on to the settings form, so
        /// ChooseReport needs them to be non-null.
        /// </summary>
        protected IGUIManager guimanager_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        public BELLERIA.BLL.Objects.PRIVONEX.Document Template = null;
        public BELLERIA.BLL.Objects.BRARELOR.Document Rules = null;

        /// <summary>
        /// These are output fields: they keep their defaults until a ChooseReport call ends with
        /// OK, so after a false return they still hold their earlier values.
        /// </summary>
        public int Year = -1;
        public int Month = -1;
        public int Quarter = 1;
        public bool IsYearSummary = false;
        public bool AllowUncompleted = false;

        public List<BELLERIA.BLL.Document.IRowInfo> SelectedReports = null;

        /// <summary>
        /// Every failing path of ChooseReport sets this to true so the caller can abandon its
        /// pending action; nothing here resets it to false.
        /// </summary>
        public bool CancelEvent_ = false;

        //===============================================
        public ReportSummaryChooser(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager)
        {
            guimanager_ = guiManager;
            manager_ = manager;
        }
        //==========================
        public bool ChooseReport(BELLERIA.BLL.Objects.RALDEVIK.Document document_)
        {
            bool result = false;

            // Templates whose IsActive_ID equals -1 count as active, and the same filter is reused
            // for the choice dialog below.
            System.Data.DataView dv = manager_.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));
            // With no active template, the new document is closed and deleted before the error is
            // shown, so no half-made report stays open.
            if (dv == null || dv.Count == 0)
            {
                this.guimanager_.DocumentClose(document_);
                this.manager_.DocumentDelete(document_);
                document_ = null;

                System.Windows.Forms.MessageBox.Show(Resource.ERROR_NO_TEMPLATES, Resource.ERROR_CAPTION,
                                System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.CancelEvent_ = true;
                return false;
            }
            else
            {
                IDocumentInfo rptDocInfo = null;
                // A single match is taken without asking; with two or more the user chooses, and
                // closing that dialog without a choice gives null.
                if (dv.Count == 1)
                    rptDocInfo = PropertiesHelper.DocumentInfoFromRowView(dv[0]);
                else
                    rptDocInfo = this.guimanager_.ShowDocumentReferenceDialog("PRIVONEX", FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));
                if (rptDocInfo == null)
                {
                    this.guimanager_.DocumentClose(document_);
                    this.manager_.DocumentDelete(document_);
                    document_ = null;

                    System.Windows.Forms.MessageBox.Show(Resource.ERROR_TEMPLATE_HAVE_TO_BE_SELECTED, Resource.ERROR_CAPTION,
                                    System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.CancelEvent_ = true;
                    return false;
                }
                //Template
                BELLERIA.BLL.Objects.PRIVONEX.Document templateDocument = this.manager_.DocumentById(rptDocInfo, false) as BELLERIA.BLL.Objects.PRIVONEX.Document;
                // The settings form works from the template's first row.
                BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX rpt_info_ = templateDocument.PRIVONEXCollection[0];

                int year_ = -1;
                int month_ = -1;
                int quart_ = -1;
                bool isyearsummary_ = false;

                FormReportSettings frm = new FormReportSettings();
                frm.guimanager_ = this.guimanager_;
                frm.manager_ = this.manager_;

                frm.rpt_info = rpt_info_;
                frm.DRAROLIO_text = "Сводный";
                frm.AllowUncompleted = true;
                frm.IsSummary = true;
                frm.AllowUncompleted = this.AllowUncompleted;
                frm.IsYearSummary = isyearsummary_;

                // On cancel, the loaded template is closed as well as the new document.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    this.guimanager_.DocumentClose(document_);
                    this.manager_.DocumentClose(templateDocument);
                    this.manager_.DocumentDelete(document_);
                    document_ = null;

                    this.CancelEvent_ = true;
                    return false;
                }
                // The form's values are copied into the fields only after OK, which is why the
                // failing paths leave the fields untouched.
                this.SelectedReports = frm.SelectedRows;
                year_ = frm.Year;
                month_ = frm.Month;
                quart_ = frm.Quarter;
                this.AllowUncompleted = frm.AllowUncompleted;
                isyearsummary_ = frm.IsYearSummary;

                result = true;
                Template = templateDocument;
                Month = month_;
                Year = year_;
                Quarter = quart_;
                IsYearSummary = isyearsummary_;

                return result;
            }
        }
    }
}
