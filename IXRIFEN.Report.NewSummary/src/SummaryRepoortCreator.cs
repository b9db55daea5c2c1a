/*
 * When a new RALDEVIK document is created in the journal, this extender fills it as a summary
 * report. ReportSummaryChooser collects the template, the reports to include and the period.
 * SummaryReportBuilder.CreateReport then builds the content while ReportCreateInformer shows
 * progress. If the chooser is declined or the builder returns null, the event is cancelled. Unlike
 * the calculated-report path, no source document is locked here.
 */
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Journal.ExtenderBase;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using IXRIFEN.GUI.Helper;
using IXRIFEN.GUI.NewReport;
using IXRIFEN.Report.Helper;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;
using ReportSummaryChooser = IXRIFEN.GUI.NewReport.ReportSummaryChooser;


namespace IXRIFEN.Report.NewSummary
{ 
	public class SummaryRepoortCreator : JournalExtenderBase
    {
		/// <summary>
		/// Set to the event's document and then replaced by the builder's result, which may be
		/// null.
		/// </summary>
		protected Document new_report = null;

        public override void Init(IGUIManager guiManager, IDocumentManager manager, IJournal journal)
        {
            base.Init(guiManager,manager, journal);
            // If base.Init leaves no journal, the extender marks itself not initialised and skips
            // the subscription.
            if (journal_ == null)
            {
                inited_ = false;
                return;
            }
            journal_.OnAfterNewBeforeShowJournalRow += journal__OnAfterNewBeforeShowJournalRow;
        }

        private void journal__OnAfterNewBeforeShowJournalRow(object sender, DocumentCancelEventArgument e)
        {
			// Documents of other types pass through without cancelling.
			if (!(e.Document is Document)) return;
            new_report = e.Document as Document;
			ReportSummaryChooser report = new ReportSummaryChooser(guiManager_, manager_);
			// A false result from ChooseReport cancels the new row before any building starts.
			if (!report.ChooseReport(new_report))
			{
				e.Cancel = true;
				return;
			}

            Cursor savedCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

			SummaryReportBuilder reportBuilder = new SummaryReportBuilder(manager_);
			// The informer is created before the build so that its constructor can subscribe to
			// the builder's progress events.
			ReportCreateInformer rCreateInformer = new ReportCreateInformer(reportBuilder);
			rCreateInformer.Show();
			// The selection has to be assigned before CreateReport, which receives every other
			// chooser value as an argument.
			reportBuilder.SelectedReports = report.SelectedReports;
			new_report = reportBuilder.CreateReport(new_report, report.Template,
			                                        true, report.Year, report.Quarter, report.Month, report.DateOn,
			                                        report.WeekNumber, report.IsYearSummary, report.AllowUncompleted);
			rCreateInformer.Close();
			// A null result cancels the event, and the cursor is restored before returning.
			if (new_report == null)
			{
				e.Cancel = true;
				Cursor.Current = savedCursor;
				return;
			}
			// On success the event is left as it was, so the filled document continues through the
			// journal.
			Cursor.Current = savedCursor;
		}
    }
}
