/*
 * When a new RALDEVIK document is created in the journal, this extender fills it with a calculated
 * report. The user first picks a PRIVONEX source document whose IsActive_ID and IsCalculated_ID
 * both equal -1. The code then loads that document and checks that it has report rules, asks the
 * user for a period in FormReportSettings, and runs CalculateReportBuilder while
 * ReportCreateInformer shows progress. A missing pick, a missing document, missing rules or a
 * dialog that is not confirmed with OK cancels the event. The source document is locked to this
 * extender only while the period dialog and the build run.
 */
using System.Windows.Forms;
using BELLERIA;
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
using StaticHelpers = IXRIFEN.Report.Helper.StaticHelpers;

namespace IXRIFEN.Report.NewSummary
	{
	public class CalculateRepoortCreator : JournalExtenderBase
		{
		/// <summary>
		/// Set to the document from the latest event, then replaced by whatever BuildReport
		/// returns.
		/// </summary>
		protected Document new_report = null;

		public override void Init(IGUIManager guiManager, IDocumentManager manager, IJournal journal)
			{
			base.Init(guiManager, manager, journal);
			// If base.Init leaves no journal, the extender marks itself not initialised and
			// subscribes to nothing.
			if (journal_ == null)
				{
				inited_ = false;
				return;
				}
			journal_.OnAfterNewBeforeShowJournalRow += journal__OnAfterNewBeforeShowJournalRow;
			}

		private void journal__OnAfterNewBeforeShowJournalRow(object sender, DocumentCancelEventArgument e)
			{
			// Only RALDEVIK documents are handled; any other document passes through without
			// cancelling.
			if (!(e.Document is Document)) return;
			new_report = e.Document as Document;
			// Both conditions compare against -1, the value this filter expects in each flag
			// field.
			IFDFilter filtr = FilterHelper.CreateSimpleFilter("IsActive_ID", FDFilter_operand.equal, -1);
			filtr.AddFilter("IsCalculated_ID", FDFilter_operand.equal, -1);
			// A null result from the reference dialog means nothing was chosen, so the new row is
			// cancelled.
			IDocumentInfo docInfo = guiManager_.ShowDocumentReferenceDialog("PRIVONEX", filtr, "Отчётность");
			if (docInfo == null)
				{
				e.Cancel = true;
				return;
				}

			BELLERIA.BLL.Objects.PRIVONEX.Document srep = (BELLERIA.BLL.Objects.PRIVONEX.Document)manager_.DocumentById(docInfo, false);
			if (srep == null)
				{
				e.Cancel = true;
				return;
				}

			// The rules are looked up by the source's DocumentID and are only checked for null
			// here.
			BELLERIA.BLL.Objects.BRARELOR.Document rRules = StaticHelpers.GetReportRules(manager_, srep.DocumentID, false);
			if (rRules == null)
				{
				e.Cancel = true;
				return;
				}
			((BELLERIA.IFDDisposable)srep).Lock(this);
			PRIVONEX _rpt_info_ = srep.PRIVONEXCollection[0, true];
			int dbYear = -1, dbQuarter = -1, dbMonth = -1, dbWeek = -1;
			bool bStat = false;
			FormReportSettings frmymsel = new FormReportSettings();
			frmymsel.guimanager_ = guiManager_;
			frmymsel.manager_ = manager_;
			frmymsel.rpt_info = _rpt_info_;
			frmymsel.DRAROLIO_text = "Расчётная форма";
			frmymsel.AllowUncompleted = true;
			frmymsel.IsSummary = false;
			frmymsel.AllowUncompleted = false;
			frmymsel.IsYearSummary = bStat;
			frmymsel.WeekNumber = dbWeek;
			// Any result other than OK releases the lock and cancels the event.
			if (frmymsel.ShowDialog() != DialogResult.OK)
			{
				_rpt_info_ = null;
				((BELLERIA.IFDDisposable)srep).UnLock(this);
				srep = null;
				e.Cancel = true;
				return;
			}
			ReportPeriodInfo periodInfo = frmymsel.GetPeriodInfo();


			Cursor savedCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			CalculateReportBuilder rBuilder = new CalculateReportBuilder();
			// The informer subscribes to the builder's events in its constructor, so it must exist
			// before BuildReport runs. Progress then reaches the window while the build runs.
			ReportCreateInformer rCreateInformer = new ReportCreateInformer(rBuilder);
			// With details off, ticks update only the current-step box and the log stays empty.
			rCreateInformer.ShowDetails = false;
			rCreateInformer.Show();
			// The built document replaces the field; e.Document itself is not reassigned here.
			new_report = rBuilder.BuildReport(periodInfo, srep, new_report);
			rCreateInformer.Close();
			Cursor.Current = savedCursor;

			_rpt_info_ = null;
			((BELLERIA.IFDDisposable)srep).UnLock(this);
			srep = null;

			// Leaving the event uncancelled lets the filled document continue through the journal.
			e.Cancel = false;
			}
		}
	}
