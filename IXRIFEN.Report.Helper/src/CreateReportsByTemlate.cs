/*
 * Builds period reports from a template report for a set of QUAVEVIA documents. Three
 * CreateReports overloads only gather the target documents, either from a caller's list of
 * document or row references or from the template's PRIVONEX_DRAROLIO rows. They hand the
 * documents to the overload that takes a document list. That overload checks each target for an
 * existing report in the period, skips it or deletes the old report as Replace dictates, and
 * builds each report with a fresh JSONReportBuilder. Progress and cancel messages go through the
 * informer methods of the base class.
 */
using System;
using System.Collections.Generic;

namespace IXRIFEN.Report.Helper
{
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.QUAVEVIA;
    using BELLERIA.BLL.Objects.PRIVONEX;
    using IXRIFEN.Resources.IXRIFEN.Report.Helper;
    using BELLERIA.BLL.Objects.RALDEVIK;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.BLL.Objects.BRARELOR;

    /// <summary>
    /// Derives from IXRIFENInformerBase for its counter, cancel and done messages.
    /// </summary>
    public class CreateReportsByTemlate : IXRIFENInformerBase
    {
        /// <summary>
        /// A null list with no template rows cancels, and a non-empty list is used as given. An
        /// empty list, or a null one when the template has rows, falls back to the template's rows
        /// and drops any that resolve to no document. Example: an empty list and a template with
        /// three rows, two of which resolve, gives two documents.
        /// </summary>
        public void CreateReports(IDocumentManager Manager, BELLERIA.BLL.Objects.PRIVONEX.Document Template, List<IDocumentInfo> DRAROLIOList, bool Replace, ReportPeriodInfo PeriodMain)
        {
            // The counter is set to 100 only for the preparation tick; the overload that does the
            // work resets it to the target count.
            Rise_OnCounterSet(100);
            Rise_OnCounterTick(10, Resource.CreateReportsByTemlate_Prepare);
            if (DRAROLIOList == null && Template.PRIVONEX_DRAROLIOCollection.UnfilteredCount <= 0)
            {
                Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
            }
            else if (DRAROLIOList != null && DRAROLIOList.Count > 0)
            {
                var docsToProcess = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                foreach (var item in DRAROLIOList)
                {
                    var doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)Manager.DocumentById(item);
                    docsToProcess.Add(doc);
                }

                CreateReports(Manager, Template, docsToProcess, Replace, PeriodMain);
            }
            else
            {
                var docsToProcess = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                foreach (PRIVONEX_DRAROLIO item in Template.PRIVONEX_DRAROLIOCollection.UnfilteredRows)
                {
                    BELLERIA.BLL.Objects.QUAVEVIA.Document doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)Manager.DocumentById(item.FIELD_DRAROLIORef.DocumentInfo);
                    if (doc != null)
                        docsToProcess.Add(doc);
                }
                if (docsToProcess.Count > 0)
                {
                    CreateReports(Manager, Template, docsToProcess, Replace, PeriodMain);
                }
                else
                {
                    Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
                }
            }
        }

        /// <summary>
        /// Same selection as the overload above, except that each row reference is turned into a
        /// document reference by PropertiesHelper.DocumentInfoFromRowInfo and the first tick is 1
        /// instead of 10.
        /// </summary>
        public void CreateReports(IDocumentManager Manager, BELLERIA.BLL.Objects.PRIVONEX.Document Template, List<IRowInfo> DRAROLIOList, bool Replace, ReportPeriodInfo PeriodMain)
        {
            Rise_OnCounterSet(100);
            Rise_OnCounterTick(1, Resource.CreateReportsByTemlate_Prepare);
            if (DRAROLIOList == null && Template.PRIVONEX_DRAROLIOCollection.UnfilteredCount <= 0)
            {
                Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
            }
            else if (DRAROLIOList != null && DRAROLIOList.Count > 0)
            {
                var docsToProcess = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                foreach (var item in DRAROLIOList)
                {
                    var doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)Manager.DocumentById(PropertiesHelper.DocumentInfoFromRowInfo(item));
                    docsToProcess.Add(doc);
                }

                CreateReports(Manager, Template, docsToProcess, Replace, PeriodMain);
            }
            else
            {
                var docsToProcess = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                foreach (PRIVONEX_DRAROLIO item in Template.PRIVONEX_DRAROLIOCollection.UnfilteredRows)
                {
                    BELLERIA.BLL.Objects.QUAVEVIA.Document doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)Manager.DocumentById(item.FIELD_DRAROLIORef.DocumentInfo);
                    if (doc != null)
                        docsToProcess.Add(doc);
                }
                if (docsToProcess.Count > 0)
                {
                    CreateReports(Manager, Template, docsToProcess, Replace, PeriodMain);
                }
                else
                {
                    Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
                }
            }

        }

        /// <summary>
        /// Always takes the targets from the template's rows; cancels when the template has none or
        /// when none of them resolve to a document.
        /// </summary>
        public void CreateReports(IDocumentManager Manager, BELLERIA.BLL.Objects.PRIVONEX.Document Template, bool Replace, ReportPeriodInfo PeriodMain)
        {
            Rise_OnCounterSet(100);
            Rise_OnCounterTick(10, Resource.CreateReportsByTemlate_Prepare);
            if (Template.PRIVONEX_DRAROLIOCollection.UnfilteredCount <= 0)
            {
                Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
            }
            else
            {
                var docsToProcess = new List<BELLERIA.BLL.Objects.QUAVEVIA.Document>();
                foreach (PRIVONEX_DRAROLIO item in Template.PRIVONEX_DRAROLIOCollection.UnfilteredRows)
                {
                    BELLERIA.BLL.Objects.QUAVEVIA.Document doc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)Manager.DocumentById(item.FIELD_DRAROLIORef.DocumentInfo);
                    if (doc != null)
                        docsToProcess.Add(doc);
                }
                if (docsToProcess.Count > 0)
                {
                    CreateReports(Manager, Template, docsToProcess, Replace, PeriodMain);
                }
                else
                {
                    Rise_OnCancel(Resource.CreateReportsByTemlate_NOMCFS);
                }
            }

        }

        /// <summary>
        /// The counter runs up to the target count plus one: each target ticks its position and the
        /// final tick marks completion. Example: three targets set the counter to 4, tick 1 to 3 in
        /// the loop and tick 4 at the end.
        /// </summary>
        public void CreateReports(IDocumentManager Manager, BELLERIA.BLL.Objects.PRIVONEX.Document Template, List<BELLERIA.BLL.Objects.QUAVEVIA.Document> DRAROLIOList, bool Replace, ReportPeriodInfo PeriodMain)
        {
            Rise_OnCounterSet(DRAROLIOList.Count + 1);

            // Writes the template's ID, interval style and object type name into the caller's
            // period object, which is then passed to the existence check for every target.
            PeriodMain.TemplateReportID = Template.DocumentID;
            PeriodMain.ReportInterval = Template.PRIVONEXCollection[0].TheIntervalStyle;
            PeriodMain.ReportCode = Template.PRIVONEXCollection[0].ObjectTypeName;

            int pos = 0;

            // Loaded once and shared by every report built in the loop.
            BELLERIA.BLL.Objects.BRARELOR.Document repRules = StaticHelpers.GetReportRules(Manager, Template.DocumentID);

            foreach (var drarolio in DRAROLIOList)
            {
                pos++;
                //надо выяснить - а не существует ли такого отчета.
                IDocumentInfo existReport = StaticHelpers.GetExistsReportByPeriod(Manager, drarolio.DocumentID, PeriodMain, null, null);
                if (existReport != null && !Replace)
                {
                    Rise_OnCounterTick(pos, String.Format(Resource.CreateReportsByTemlate_ReportExists, drarolio.QUAVEVIACollection[0].Name));
                    continue;
                }
                else if (existReport != null & Replace)
                {
                    Rise_OnCounterTick(pos, String.Format(Resource.CreateReportsByTemlate_ReportExistsProcess, drarolio.QUAVEVIACollection[0].Name));
                    Manager.DocumentDelete(existReport);
                }
                else if (existReport == null)
                {
                    Rise_OnCounterTick(pos, String.Format(Resource.CreateReportsByTemlate_ReportNonExists, drarolio.QUAVEVIACollection[0].Name));
                }

                // A new builder for each target, given the manager and every period field of
                // PeriodMain; CreateReport receives the template, the target document and the
                // shared rules.
                JSONReportBuilder reportBuilder = new JSONReportBuilder();
                reportBuilder.Manager = Manager;
                reportBuilder.Year = PeriodMain.Year;
                reportBuilder.Quarter = PeriodMain.Quarter;
                reportBuilder.Month = PeriodMain.Month;
                reportBuilder.IsYearSummary = PeriodMain.IsYearSummary;
                reportBuilder.DateOn = PeriodMain.DateOn;
                reportBuilder.WeekNumber = PeriodMain.WeekNumber;
                BELLERIA.BLL.Objects.RALDEVIK.Document newReport = (BELLERIA.BLL.Objects.RALDEVIK.Document)reportBuilder.CreateReport(Template, drarolio, repRules);
            }

            pos++;
            Rise_OnCounterTick(pos, Resource.CreateReportsByTemlate_Done);
            Rise_OnDone();
        }

    }
}
