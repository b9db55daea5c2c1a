/*
 * Resolves table, row and header codes for a report stub against another report (form) that the
 * user picks. Each public method goes through GetReportStubByCode, which shows a reference dialog
 * of reports with the same ControlCode but a different DocumentID. The lookup is then handed to
 * the chosen ReportStub or one of its TableStubs. Chosen reports are cached in ExtraRepotsStubs by
 * document ID and reused on later requests. A cancelled dialog or a failed lookup sets ForceStop
 * on CurrentStubInformer and returns null. CurrentStubInformer, GUIManager and Manager must
 * therefore be assigned before any call.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using System;
using System.Collections.Generic;
using static BELLERIA.BLL.Common.FilterHelper;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Util class for generating full codes for cell's headers and rows of tables in stubs
	/// </summary>
	public class StubController
	{
		public StubInformer CurrentStubInformer { get; set; } = null;
		public Dictionary<Guid, ReportStub> ExtraRepotsStubs { get; set; } = new Dictionary<Guid, ReportStub>();
		public List<ReportStub> RepotsStubs { get; set; } = null;
		public IGUIManager GUIManager { get; set; } = null;
		public BELLERIA.BLL.IDocumentManager Manager { get; set; } = null;
		/// <summary>
		/// Shows the selection dialog, using help text from CurrentStubInformer for ExtraCodeHelp.
		/// Cancelling returns null and sets ForceStop.
		/// </summary>
		private ReportStub GetReportStubByCode(ReportStub source, string CodeControleIn, string ExtraCodeHelp = null)
		{
			BELLERIA.IFDFilter filter = null;
			filter = CreateSimpleFilter(nameof(ReportStub.ControlCode), FDFilter_operand.equal, source.ControlCode);
			// Excludes the source's own report from the choices.
			filter.AddFilter(nameof(source.ReportTemplate.DocumentID), FDFilter_operand.not_equal, source.ReportTemplate.DocumentID);
			string messageHead = "Код \"" + source.ControlCode + "\" Выберите соответствующий отчёт (форму).";
			Tuple<string, int> helpString = CurrentStubInformer.GetActualHelpString(ExtraCodeHelp);
			IRowInfo row_out = GUIManager.ShowRowReferenceDialog("PRIVONEX", "PRIVONEX", filter, messageHead, helpString.Item1, helpString.Item2);
			if (row_out != null)
			{
				ReportStub out_stub = null;
				// A report already chosen is reused instead of being loaded and wrapped again.
				if (ExtraRepotsStubs.ContainsKey(row_out.DocumentID))
				{
					out_stub = ExtraRepotsStubs[row_out.DocumentID];
				}
				else
				{
					BELLERIA.BLL.Objects.PRIVONEX.Document IXRIFEN_StatRep = (BELLERIA.BLL.Objects.PRIVONEX.Document)Manager.DocumentById(row_out.DocumentTypeName, row_out.DocumentID);
					// The new stub inherits AutoProposedObjects, IsRegionalControles and the
					// informer from the source stub.
					out_stub = new ReportStub(IXRIFEN_StatRep, Manager, GUIManager, true, source.AutoProposedObjects, source.IsRegionalControles, source.CurrentStubInformer);
					ExtraRepotsStubs.Add(row_out.DocumentID, out_stub);
				}
				return out_stub;
			}
			CurrentStubInformer.ForceStop = true;
			return null;
		}
		/// <summary>
		/// proposed_text serves both as the dialog help and as the search text for the chosen
		/// report. When no report is chosen, the outputs stay -1, null and empty.
		/// </summary>
		public string GetTableCode(ReportStub source, string proposed_text, out int code_length, out TableStub current_tableIn, out string replace_pretable_cdoe)
		{
			code_length = -1;
			current_tableIn = null;
			replace_pretable_cdoe = string.Empty;
			ReportStub sourceReportStub = GetReportStubByCode(source, source.ControlCode, proposed_text);
			if (sourceReportStub != null)
			{
				return sourceReportStub.GetTableCode(proposed_text, out code_length, out current_tableIn, out replace_pretable_cdoe);
			}
			else
			{
				CurrentStubInformer.ForceStop = true;
				return null;
			}
		}
		public string GetRowCode(TableStub source, string rowNumber, out string replace_tableCode, out TableStub replace_table_stub)
		{
			replace_table_stub = null;
			replace_tableCode = string.Empty;
			// The table's search code comes from its own ControlCode, so the matching table can be
			// found in the chosen report.
			string tableSearchCode = ReportStub.GetTableSearchCodeFromControlCode(source.ControlCode);
			ReportStub sourceReportStub = GetReportStubByCode(source.ParentReportStub, source.ParentReportStub.ControlCode, rowNumber);
			if (sourceReportStub != null)
			{
				int l = -1;
				string replace_pretable_cdoe = string.Empty;
				string autoTableCode = sourceReportStub.GetTableCode(tableSearchCode, out l, out replace_table_stub, out replace_pretable_cdoe);
				if (!string.IsNullOrWhiteSpace(autoTableCode))
				{
					TableStub autoTableReplace = null;
					// replace_table_stub is the table found in the chosen report. It is swapped
					// for a further table when the nested lookup reports one.
					var autoRowCode = replace_table_stub.GetRowCode(rowNumber, out replace_tableCode, out autoTableReplace);
					// A stop raised in the nested report's informer ends the call with null and
					// leaves this controller's informer untouched.
					if (replace_table_stub.ParentReportStub.CurrentStubInformer.ForceStop)
					{
						return null;
					}
					if (!string.IsNullOrWhiteSpace(autoRowCode))
					{
						if (autoTableReplace != null)
							replace_table_stub = autoTableReplace;
						return autoRowCode;
					}
				}
				// Reached when the chosen report has no matching table or the table yields no row
				// code.
				CurrentStubInformer.ForceStop = true;
				return null;
			}
			else
			{
				CurrentStubInformer.ForceStop = true;
				return null;
			}
		}
		/// <summary>
		/// Follows the same path as GetRowCode but asks for a header code, passing forRowNumber.
		/// This path does not check the nested informer's ForceStop.
		/// </summary>
		public string GetHeaderCode(TableStub source, string HeaderPreCode, string forRowNumber, out TableStub replace_table_stub)
		{
			replace_table_stub = null;
			string tableSearchCode = ReportStub.GetTableSearchCodeFromControlCode(source.ControlCode);
			ReportStub sourceReportStub = GetReportStubByCode(source.ParentReportStub, source.ParentReportStub.ControlCode, HeaderPreCode);
			if (sourceReportStub != null)
			{
				int l = -1;
				string replace_pretable_cdoe = string.Empty;
				string autoTableCode = sourceReportStub.GetTableCode(tableSearchCode, out l, out replace_table_stub,
					out replace_pretable_cdoe);
				if (!string.IsNullOrWhiteSpace(autoTableCode))
				{
					TableStub autoTableReplace = null;
					var headerResult = replace_table_stub.GetHeaderCode(HeaderPreCode, forRowNumber, out autoTableReplace);
					if (!string.IsNullOrWhiteSpace(headerResult))
					{
						if (autoTableReplace != null)
							replace_table_stub = autoTableReplace;
						return headerResult;
					}
				}
				// Reached when no matching table is found or the header lookup returns nothing.
				CurrentStubInformer.ForceStop = true;
				return null;
			}
			else
			{
				CurrentStubInformer.ForceStop = true;
				return null;
			}
		}
	}
}
