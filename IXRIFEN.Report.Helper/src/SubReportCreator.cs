/*
 * Makes sure the root report has a linked sub-report for each document in MCFs, creating only the
 * missing ones. For each document it scans the root's link rows for an existing sub-report; if
 * none is found, it builds a copy through ReportCreatorHelper.MakeSubReportCopy, links it to the
 * root as a SubReport, saves the link and writes a log row. The repeat-rows flag read from the
 * root's JSON is computed once and passed to every copy. If anything was added, the root's info is
 * marked IsSubSummary.
 */
using System.Collections.Generic;
using BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Создает подчиненные отчеты
    /// </summary>
    public class SubReportCreator
    {

        /// <summary>
        /// Создает доп. отчеты
        /// </summary>
        /// <param name="RootReport"></param>
        /// <param name="RootDRAROLIO"></param>
        /// <param name="MCFs"></param>
        public System.Collections.Generic.List<BELLERIA.BLL.Objects.RALDEVIK.Document> CreateSubReport(Document RootReport, BELLERIA.BLL.Objects.QUAVEVIA.Document RootDRAROLIO, System.Collections.Generic.List<BELLERIA.BLL.Objects.QUAVEVIA.Document> MCFs)
        {
            var modified = false;
            List<BELLERIA.BLL.Objects.RALDEVIK.Document> new_reports = new List<Document>();

            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO RALDEVIKINFO = RootReport.RALDEVIK_INFOCollection[0, true];
            BELLERIA.JSON.JsonableElement jel_report = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(RootReport.RALDEVIK_DATACollection[0, true].JSONStruct,
                "Code");

            bool has_repeted_rows = false;
            // Either flag being true is enough; a missing key counts as false, and HasThRepeatRows
            // is checked only when HasRepeatRows is absent or false.
            if (jel_report.PropertiesDictionary.ContainsKey("HasRepeatRows") && (bool)jel_report.PropertiesDictionary["HasRepeatRows"].Value)
            {
                has_repeted_rows = true;
            }
            else if (jel_report.PropertiesDictionary.ContainsKey("HasThRepeatRows") && (bool)jel_report.PropertiesDictionary["HasThRepeatRows"].Value)
            {
                has_repeted_rows = true;//так как th может содержать повторяющиеся строки - проверяем их тоже
            }

            foreach (var drarolio_sub_report in MCFs)
            {
                bool sub_report_found = false;
                // A match needs both the same linked document ID and a linked report whose Code
                // equals the root's Code, so a link to the same document from a report with
                // another Code does not count.
                foreach (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED link_row in RootReport.RALDEVIK_LINKEDCollection.UnfilteredRows)
                {
                    if (link_row.FIELD_DRAROLIORef.DocumentID == drarolio_sub_report.DocumentID)
                    {
                        BELLERIA.BLL.Objects.RALDEVIK.Document exists_report_template = (BELLERIA.BLL.Objects.RALDEVIK.Document)link_row.ReportRef;

                        if (exists_report_template.RALDEVIK_INFOCollection[0, true].Code == RALDEVIKINFO.Code)
                        {
                            sub_report_found = true;     //есть уже такой отчет на основе указанного DRAROLIO
                            break;
                        }
                    }
                }

                if (!sub_report_found)//если не найден
                {
                    modified = true;

                    //создаем доп. отчет
                    var instance_sub_report = ReportCreatorHelper.MakeSubReportCopy(RootReport, drarolio_sub_report, RootDRAROLIO, has_repeted_rows);
                    // Each link row is saved inside the loop, so every new sub-report is stored as
                    // soon as it is created rather than at the end.
                    BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED newLink = RootReport.RALDEVIK_LINKEDCollection.NewRow();
                    newLink.ReportRef = instance_sub_report;
                    newLink.IXRIFENSubType = BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport;
                    newLink.DRAROLIORef = drarolio_sub_report;
                    newLink.Save();

                    new_reports.Add(instance_sub_report);

                    BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_MLOG RALDEVIKMLOG = RootReport.RALDEVIK_MLOGCollection.NewRow();
                    RALDEVIKMLOG.Log = string.Format(IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.SRC_ADD_SUBREPORT, drarolio_sub_report.Name);
                    RALDEVIKMLOG.Save();
                }

            }


            // The flag is written only when something was added and it is not already Yes, so a
            // call that adds nothing saves nothing.
            if (modified && !(RALDEVIKINFO.IsSubSummary == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes))
            {
                RALDEVIKINFO.IsSubSummary = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
                RALDEVIKINFO.Save();
            }

            RALDEVIKINFO = null;

            // Holds only the reports created in this call; it is empty when MCFs is empty or every
            // document already had a sub-report.
            return new_reports;
        }
    }
}
