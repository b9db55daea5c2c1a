/*
 * Asks the user for a template and the period settings of a summary report, and stores the choices
 * in public fields for the caller. ChooseReport finds PRIVONEX rows whose IsActive_ID equals -1,
 * and takes the single one or lets the user pick. It then opens FormReportSettings in summary
 * mode. On OK it copies the form's selected rows, period and dates into the fields. On each
 * failure path it closes and deletes the passed document, sets CancelEvent_ and returns false,
 * leaving the result fields unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common;
using IXRIFEN.Report.Helper;
using IXRIFEN.GUI.Helper;


namespace IXRIFEN.GUI.NewReport
{
    public class ReportSummaryChooser
    {
        protected BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// Filled from the form's GetPeriodInfo only when ChooseReport succeeds.
        /// </summary>
        public IXRIFEN.Report.Helper.ReportPeriodInfo Period = null;
        public List<BELLERIA.BLL.Document.IRowInfo> SelectedReports = null;
        public BELLERIA.BLL.Objects.PRIVONEX.Document Template = null;
        public BELLERIA.BLL.Objects.BRARELOR.Document Rules = null;
        /// <summary>
        /// Year, Month, Quarter and IsYearSummary keep these defaults unless ChooseReport returns
        /// true.
        /// </summary>
        public int Year = -1;
        public int Month = -1;
        public int Quarter = 1;
        public bool IsYearSummary = false;
        public bool AllowUncompleted = false;
        public DateTime? DateOn = null;
        public int WeekNumber = -1;
        /// <summary>
        /// Set to true on each failure path of ChooseReport; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool CancelEvent_ = false;

        /// <summary>
        /// Both managers are used without null checks in ChooseReport, so they must be set.
        /// </summary>
        public ReportSummaryChooser(IGUIManager guiManager, IDocumentManager manager)
        {
            guimanager_ = guiManager;
            manager_ = manager;
        }

		
        public bool ChooseReport(BELLERIA.BLL.Objects.RALDEVIK.Document document_)
        {
            bool ret = false;

            System.Data.DataView Template_List = manager_.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));
            if (Template_List == null || Template_List.Count == 0)
            {
                guimanager_.DocumentClose(document_);
                manager_.DocumentDelete(document_);

                document_ = null;
                MessageBox.Show(IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_NO_TEMPLATES, IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CancelEvent_ = true;
                return false;
            }

            IDocumentInfo template_Info = null;
            // One active template is used directly; with several the user picks under the same
            // filter, and closing that dialog gives null.
            if (Template_List.Count == 1)
                template_Info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(Template_List[0]);
            else
                template_Info = guimanager_.ShowDocumentReferenceDialog(
                    "PRIVONEX",
                    FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1));

            if (template_Info == null)
            {
                guimanager_.DocumentClose(document_);
                manager_.DocumentDelete(document_);

                document_ = null;
                MessageBox.Show(IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_TEMPLATE_HAVE_TO_BE_SELECTED, IXRIFEN.GUI.NewReport.Properties.Resources.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CancelEvent_ = true;
                return false;
            }

            BELLERIA.BLL.Objects.PRIVONEX.Document template_document
                = (BELLERIA.BLL.Objects.PRIVONEX.Document)manager_.DocumentById(template_Info, false);
            // The template is loaded with false as the second argument, and its first collection
            // entry is handed to the form.
            var rpt_info = template_document.PRIVONEXCollection[0, true];

            //выделяем память для переменных хранящих параметры периода
            int year = -1;
            int report_period = -1;
            int month = -1;
            bool isYearSummary = false;

            FormReportSettings form = new FormReportSettings();
            form.guimanager_ = guimanager_;
            form.manager_ = manager_;
            form.rpt_info = rpt_info;
            form.DRAROLIO_text = "Сводный";
            form.AllowUncompleted = true;
            form.IsSummary = true;
            // This overrides the true set a few lines above, so the form starts with the caller's
            // AllowUncompleted value.
            form.AllowUncompleted = AllowUncompleted;
            // isYearSummary is still false here, so the form always opens with year summary off.
            form.IsYearSummary = isYearSummary;
            form.DateOn = DateOn;

            // Any result other than OK cancels; this path also closes the loaded template, which
            // the earlier failure paths never loaded.
            if (form.ShowDialog() != DialogResult.OK)
            {
                guimanager_.DocumentClose(document_);
                manager_.DocumentClose(template_document);
                manager_.DocumentDelete(document_);

                document_ = null;
                CancelEvent_ = true;
                return false;
            }
            

            // The form's values go into locals first and are then copied to the fields below.
            SelectedReports = form.SelectedRows;
            year = form.Year;
            month = form.Month;
            report_period = form.Quarter;
            AllowUncompleted = form.AllowUncompleted;
            isYearSummary = form.IsYearSummary;
            Period = form.GetPeriodInfo();
            DateOn = form.DateOn;
            WeekNumber = form.WeekNumber;

            ret = true;
            // On success the template document stays open and is exposed through Template.
            Template = template_document;
            Month = month;
            Year = year;
            Quarter = report_period;
            IsYearSummary = isYearSummary;

            return ret;
        }
    }
}
