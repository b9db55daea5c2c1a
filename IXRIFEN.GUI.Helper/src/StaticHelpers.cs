/*
 * Builds a report document from a template for one drarolio_info after the user chooses a period
 * in FormReportSettings. If the dialog is cancelled, or a report for that period already exists,
 * any supplied document is deleted and closed and null is returned. Otherwise it loads the
 * drarolio document and the first active rule document for the template. JSONReportBuilder then
 * fills the supplied document or creates a new one for the chosen year, quarter, month and date.
 */
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Constants;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN.Strings;
using IXRIFEN.ReportPartExtender;
using System;
using System.Data;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper
{
    public static class StaticHelpers
    {
        /// <summary>
        /// Asks for the report period and builds a report from template for drarolio_info.
        /// created_document_ may be null or an already created report document. That document is
        /// deleted and closed when the user cancels or the report already exists, and null is
        /// returned in both cases; otherwise it is filled.
        /// </summary>
        public static IDocument CreateReportGUI(BELLERIA.GUI.Win.IGUIManager GUIManager, IDocument created_document_, IDocumentInfo drarolio_info, BELLERIA.BLL.Objects.PRIVONEX.Document template)
        {
            // The settings come from the first PRIVONEX row of the template, and the template's
            // manager is used for every later lookup.
            PRIVONEX reportInfo = template.PRIVONEXCollection[0, true];
            IDocumentManager doc_manager = template.Manager;
            // These -1 and null defaults are replaced by the dialog's values only on OK.
            // isYearSummary is passed into the dialog as false and read back afterwards.
            int year_ = -1;
            int month_ = -1;
            int quarter_ = -1;
            DateTime? raw_dateOn = null;
            bool isYearSummary = false;
            FormReportSettings frm = new FormReportSettings();
            frm.guimanager_ = GUIManager;
            frm.manager_ = doc_manager;
            frm.rpt_info = reportInfo;
            frm.DRAROLIO_text = drarolio_info.Brief;
            frm.IsYearSummary = isYearSummary;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                if (created_document_ != null)
                {
                    doc_manager.DocumentDelete(created_document_);
                    doc_manager.DocumentClose(created_document_);
                }
                // This assignment changes only the local parameter; the caller's reference is not
                // affected.
                created_document_ = null;
                return null;
            }
            else
            {
                year_ = frm.Year;
                month_ = frm.Month;
                quarter_ = frm.Quarter;
                raw_dateOn = frm.DateOn;
                isYearSummary = frm.IsYearSummary;
                // Uses the period chosen in the dialog. A report that already exists for the same
                // template, drarolio_info and period is refused.
                if (IXRIFEN.Report.Helper.StaticHelpers.IsReportExists(doc_manager, reportInfo.TheIntervalStyle, drarolio_info.ID, template.DocumentID, year_, quarter_, month_, raw_dateOn, false, isYearSummary, false))
                {
                    // The error is shown to the user before the supplied document is removed.
                    MessageBox.Show(Resource.ERROR_REPORT_EXISTS, Resource.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (created_document_ != null)
                    {
                        doc_manager.DocumentDelete(created_document_);
                        doc_manager.DocumentClose(created_document_);
                    }
                    return null;
                }
                else
                {
                    // The cast requires the drarolio document to be a QUAVEVIA Document; any other
                    // type throws InvalidCastException.
                    BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio_doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)doc_manager.DocumentById(drarolio_info, true);
                    // The wait cursor covers the rule lookup and the build; the previous cursor is
                    // put back just before returning.
                    Cursor csr = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    // This selects BRARELOR rows whose ReportTemplate_ID equals the template's ID
                    // and whose IsActive_ID equals -1.
                    IFDFilter fl_rule = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("ReportTemplate_ID", BELLERIA.BLL.FDFilter_operand.equal, template.DocumentID);
                    fl_rule.AddFilter("IsActive_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
                    DataView dvRule = doc_manager.RowDefView("BRARELOR", fl_rule);
                    BELLERIA.BLL.Objects.BRARELOR.Document report_rule_doc = null;
                    // Only the first matching row is used. With no match, report_rule_doc stays
                    // null and the builder receives null.
                    if (dvRule.Count > 0)
                    {
                        IDocumentInfo rule_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(dvRule[0]);
                        report_rule_doc = (BELLERIA.BLL.Objects.BRARELOR.Document)doc_manager.DocumentById(rule_info, true);
                    }
                    IDocument created_doc = null;

                    // The builder gets the manager and the period chosen in the dialog before
                    // CreateReport is called.
                    JSONReportBuilder builder = new JSONReportBuilder();
                    builder.Manager = doc_manager;
                    builder.Year = year_;
                    builder.Quarter = quarter_;
                    builder.Month = month_;
                    builder.DateOn = raw_dateOn;

                    // A supplied document must be a RALDEVIK Document and is filled in place;
                    // without one, the builder creates the document itself.
                    if (created_document_ != null)
                        created_doc = builder.CreateReport(template, drarolio_doc, report_rule_doc, (BELLERIA.BLL.Objects.RALDEVIK.Document)created_document_);
                    else
                        created_doc = builder.CreateReport(template, drarolio_doc, report_rule_doc);

                    Cursor.Current = csr;
                    return created_doc;
                }
            }
        }
    }
}
