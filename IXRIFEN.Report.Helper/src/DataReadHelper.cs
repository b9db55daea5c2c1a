/*
 * Reads cell values and table rows for reports stored as JSON trees. It reads either from the
 * current report's loaded data or, through the document manager, from other reports and periods. A
 * DataReadHelper is bound to one report and holds its code, DRAROLIO id, period and summary,
 * sub-summary and calculated flags. It is stored on the Document under "DataReadHelper", so later
 * callers share one instance. Address strings lose their braces, are split on ';' and are routed
 * by part count to the positional GetCellValue. Shifted periods, single rows and whole tables are
 * cached in three dictionaries with '&&'-joined keys until ClearCache or Dispose.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.JSON;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;

namespace IXRIFEN.Report.Helper {
	public class DataReadHelper : IDisposable {
		/// <summary>
		/// Empties the caches, clearing each cached row list before the table map itself, then
		/// releases the manager and report data; afterwards the cache fields are null.
		/// </summary>
		public virtual void Dispose() {
			Period = null;
			if (periodsChache != null) {
				periodsChache.Clear();
				periodsChache = null;
			}
			if (FullyLoadedTables != null) {
				foreach (KeyValuePair<string, List<JsonableElement>> kvp in FullyLoadedTables) {
					kvp.Value.Clear();
				}
				FullyLoadedTables.Clear();
				FullyLoadedTables = null;
			}
			if (RowChache != null) {
				RowChache.Clear();
				RowChache = null;
			}
			Manager = null;
			BaseReportData = null;
			GC.Collect();
		}
		/// <summary>
		/// The finalizer only writes a debug trace; all cleanup is in Dispose.
		/// </summary>
		~DataReadHelper() {
			Debug.WriteLine("~DataReadHelper");
		}

		public static DataReadHelper GetOrCreateDataReadHelper(Document report) {
			return GetOrCreateDataReadHelper(report, true);
		}
		/// <summary>
		/// Returns the helper already attached to the report, so chacheData only matters when a new
		/// helper is created. A new helper takes the report's "JSON_Data" object when present, else
		/// leaves loading to the constructor; the first RALDEVIK_INFO entry supplies code, period
		/// and flags.
		/// </summary>
		public static DataReadHelper GetOrCreateDataReadHelper(Document report, bool chacheData) {
			DataReadHelper ret = report.CustomObject("DataReadHelper") as DataReadHelper;
			if (ret == null) {
				var data_root = report.CustomObject("JSON_Data") as JsonableElement;
				if (data_root != null)
					ret = new DataReadHelper(report.Manager, report.RALDEVIK_INFOCollection[0], data_root, chacheData);
				else
					ret = new DataReadHelper(report.Manager, report.RALDEVIK_INFOCollection[0], chacheData);
				report.CustomObjectAdd(ret, "DataReadHelper");
			}
			return ret;
		}

		/// <summary>
		/// Chains with a null data_root, so the main constructor finds or parses the report data
		/// itself.
		/// </summary>
		public DataReadHelper(BELLERIA.BLL.IDocumentManager manager, RALDEVIK_INFO report_info, bool chacheData) : this(manager, report_info, null, chacheData) {
		}


		public BELLERIA.BLL.IDocumentManager Manager { get; set; } = null;
		/// <summary>
		/// Maps a GetPeriodComboKey key to the period that the shift resolves to. GetTableRows and
		/// GetCellValue share it, so each shift and report code pair is resolved once.
		/// </summary>
		Dictionary<string, ReportPeriodInfo> periodsChache = new Dictionary<string, ReportPeriodInfo>();
		/// <summary>
		/// Rows from other reports or periods, keyed by GetFullComboKey. GetCellValue fills it when
		/// ChacheData is set, and GetTableRows fills it when its cache_result argument is true.
		/// </summary>
		public Dictionary<string, JsonableElement> RowChache = null;
		/// <summary>
		/// Whole tables from other reports, keyed by GetTableComboKey. The stored list may be null,
		/// because the load result is added before its null check.
		/// </summary>
		public Dictionary<string, List<JsonableElement>> FullyLoadedTables = null;
		public JsonableElement BaseReportData { get; set; } = null;
		public string BaseReportCode { get; set; } = string.Empty;
		public ReportPeriodInfo Period { get; set; } = null;
		/// <summary>
		/// Governs row caching in GetCellValue only; GetTableRows uses its own cache_result
		/// argument instead.
		/// </summary>
		bool ChacheData { get; set; } = false;
		public Guid ThisMCFID = Guid.Empty;
		public bool IsThisSummary = false;
		public bool IsThisCalculated = false;
		public bool IsThisSubSummary = false;
		public bool IsLockRecalculation = false;
		public DataReadHelper(BELLERIA.BLL.IDocumentManager manager, RALDEVIK_INFO report_info, JsonableElement data_root, bool chacheData) {
			ThisMCFID = report_info.FIELD_QUAVEVIA_Ref.DocumentID;
			BaseReportCode = report_info.Code;
			ChacheData = chacheData;
			BaseReportData = data_root;
			Period = StaticHelpers.GetPeriodInfoFromReport(report_info);
			// A flag is true only when the stored value is exactly -1; any other value, 1
			// included, reads as false.
			IsThisSummary = (int)report_info.IsSummary == -1;
			IsThisSubSummary = (int)report_info.IsSubSummary == -1;
			IsThisCalculated = (int)report_info.IsCalculated == -1;
			// Without data_root, the data comes from the Document's "JSON_Data" object or else is
			// parsed from the first RALDEVIK_DATA entry's ReportJSONData.
			if (data_root == null) {
				data_root = report_info.Document.CustomObject("JSON_Data") as JsonableElement;
				if (data_root == null) {
					BaseReportData = BELLERIA.JSON.JSONHelper.ParseJSON((report_info.Document as Document).RALDEVIK_DATACollection[0].ReportJSONData, "Code") as JsonableElement;
				}
				else {
					BaseReportData = data_root;
				}
			}
			Manager = manager;
			RowChache = new Dictionary<string, JsonableElement>();
			FullyLoadedTables = new Dictionary<string, List<JsonableElement>>();
		}
		/// <summary>
		/// Builds a helper from values already at hand rather than a RALDEVIK_INFO. The report code
		/// is read from the "Code" property of data_root, so with a null data_root BaseReportCode
		/// stays empty.
		/// </summary>
		public DataReadHelper(BELLERIA.BLL.IDocumentManager manager, ReportPeriodInfo MainPeriod, JsonableElement data_root, bool isSummary, bool isCalcualted, bool isSubSummary, bool chacheData, Guid drarolio_id) {
			ThisMCFID = drarolio_id;
			IsThisSubSummary = isSubSummary;
			IsThisSummary = isSummary;
			IsThisCalculated = isCalcualted;
			ChacheData = chacheData;
			BaseReportData = data_root;
			Period = MainPeriod;
			if (BaseReportData != null) {
				BaseReportCode = BaseReportData.PropertiesDictionary["Code"].Value.ToString();
			}
			Manager = manager;
			RowChache = new Dictionary<string, JsonableElement>();
			FullyLoadedTables = new Dictionary<string, List<JsonableElement>>();
		}

		/// <summary>
		/// Empties all three caches but keeps the dictionaries, so the helper stays usable and the
		/// next lookups load again.
		/// </summary>
		public void ClearCache() {
			RowChache.Clear();
			foreach (var kvp in FullyLoadedTables) {
				kvp.Value.Clear();
			}
			FullyLoadedTables.Clear();
			periodsChache.Clear();
		}
		/// <summary>
		/// Returns the rows of one table, or null when the piece, the table or the target report is
		/// not found. For the own-data case a new list is built on each call. For other reports a
		/// cached list is returned as the same shared instance.
		/// </summary>
		public List<JsonableElement> GetTableRows(int periodShift, string reportCode, string pieceCode, string tableCode, Guid Target_MCFID, bool IsSummary, bool IsCalculated, bool cache_result) {
			List<JsonableElement> ret = null;
			// Rows of this report for the same DRAROLIO at no period shift come from memory, and
			// are not cached.
			if (reportCode == BaseReportCode && periodShift == 0 && Target_MCFID == ThisMCFID) {//looking in the datarowa already readed
				var pieceElement = StaticHelpers.GetPieceJSON(BaseReportData, pieceCode);
				if (pieceElement == null) return null;
				var tableElement = StaticHelpers.GetTableJSON(pieceElement, tableCode);
				if (tableElement == null) return null;
				ret = new List<JsonableElement>();
				// Rows are the items of the table element's "LORRANIA_REPORT_TABLE_ROW"
				// collection, copied into the new list.
				foreach (JsonableElement ch in tableElement.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items) {
					ret.Add(ch);
				}
			}
			else {
				//else loading them from other reports
				string cr = GetTableComboKey(periodShift, reportCode, pieceCode, tableCode, Target_MCFID, IsSummary, IsCalculated);
				if (FullyLoadedTables.ContainsKey(cr)) return FullyLoadedTables[cr];
				ReportPeriodInfo thiper = null;
				string checkCombo = GetPeriodComboKey(periodShift, reportCode);
				if (periodsChache.ContainsKey(checkCombo)) {
					thiper = periodsChache[checkCombo];
				}
				else {
					// The resolved period is stored under the same key form that GetCellValue
					// uses, so either method can reuse it.
					thiper = StaticHelpers.GetShiftedPeriod4Code(Manager, Period, periodShift, reportCode);
					periodsChache.Add(checkCombo, thiper);
				}
				// Looks for the target DRAROLIO's report in that period with the requested flags.
				// When none exists, ret stays null and nothing is cached, so the next call
				// searches again.
				BELLERIA.BLL.Document.IDocumentInfo drarolioTarget = StaticHelpers.GetExistsReportByPeriod(Manager, Target_MCFID, thiper, IsSummary, IsCalculated);
				if (drarolioTarget != null) {
					ret = StaticHelpers.GetReportJSONTableDirect(Manager, drarolioTarget.ID, pieceCode, tableCode);
					// Besides the table itself, each row is added to RowChache under a full key
					// built from the row's "Code" property.
					if (cache_result) {
						FullyLoadedTables.Add(cr, ret);
						if (ret != null) {
							foreach (var row in ret) {
								string fullCombo = GetFullComboKey(periodShift, reportCode, pieceCode, tableCode, row.PropertiesDictionary["Code"].ToString(), Target_MCFID, IsCalculated, IsSummary);
								RowChache.Add(fullCombo, row);
							}
						}
					}
				}
			}

			return ret;
		}
		/// <summary>
		/// Reads with this report's own DRAROLIO id and flags.
		/// </summary>
		public object GetCellValue(string unparsed_address) {
			return GetCellValue(unparsed_address, ThisMCFID, IsThisSummary, IsThisCalculated);
		}

		public object GetCellValueTargeted(string unparsed_address, Guid Target_DRAROLIO_ID, bool? target_IsSummary, bool? target_IsCalculated) {
			return GetCellValue(unparsed_address, Target_DRAROLIO_ID, target_IsSummary, target_IsCalculated);
		}

		public object GetCellValue(string unparsed_address, Guid MCFID, bool? IsSummary, bool? IsCalculated) {
			// One leading '{' and one trailing '}' are removed independently, so "{a;b}", "{a;b"
			// and "a;b}" all become "a;b". An empty address throws on the first character check.
			if (unparsed_address[0] == '{')
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(1, unparsed_address.Length - 2);
				else
					unparsed_address = unparsed_address.Substring(1);
			else {
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(0, unparsed_address.Length - 1);
			}

			// Part counts select the form: 4 is piece;table;row;header in this report, 5 puts a
			// report code in front, and 6 puts a period shift before that. For example,
			// "-1;R1;P1;T1;ROW1;H1" reads header H1 of row ROW1 with shift -1.
			string[] ad = unparsed_address.Split(';');
			switch (ad.Length) {
				case 2:
					return null;
				//this is somehow old format
				case 4:
					//this is same report different piece
					return GetCellValue(0, BaseReportCode, ad[0], ad[1], ad[2], ad[3], MCFID, IsSummary, IsCalculated);
				case 5:
					return GetCellValue(0, ad[0], ad[1], ad[2], ad[3], ad[4], MCFID, IsSummary, IsCalculated);
				case 6:
					int shift = 0;
					// A shift that fails to parse stays 0, which reads the unshifted period.
					int.TryParse(ad[0], out shift);
					return GetCellValue(shift, ad[1], ad[2], ad[3], ad[4], ad[5], MCFID, IsSummary, IsCalculated);
				default:
					return null;
			}
		}
		/// <summary>
		/// Returns the header's property value from the found row, or null when the period, the
		/// target report, the row or the header is missing.
		/// </summary>
		public object GetCellValue(int periodShift, string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Guid Target_MCFID, bool? isSummary, bool? isCalculated) {
			JsonableElement rowElement = null;
			// Only the same report, no shift and the same DRAROLIO read the loaded data; anything else
			// goes through period lookup and loading.
			if (reportCode == BaseReportCode && periodShift == 0 && Target_MCFID == ThisMCFID) {//looking in the datarow alrey readed
				rowElement = StaticHelpers.GetRowJSON(BaseReportData, pieceCode, tableCode, rowCode);
			}
			else {
				//else loading them from database
				ReportPeriodInfo thiper = null;
				string checkCombo = GetPeriodComboKey(periodShift, reportCode);
				if (periodsChache.ContainsKey(checkCombo)) {
					thiper = periodsChache[checkCombo];
				}
				else {
					thiper = StaticHelpers.GetShiftedPeriod4Code(Manager, Period, periodShift, reportCode);
					// An unresolved period returns null at once and is not cached, so it is
					// resolved again on the next call.
					if (thiper == null) return null;
					periodsChache.Add(checkCombo, thiper);
				}
				string fullCombo = GetFullComboKey(periodShift, reportCode, pieceCode, tableCode, rowCode, Target_MCFID, isSummary, isCalculated);
				if (RowChache.ContainsKey(fullCombo))
					rowElement = RowChache[fullCombo];
				else {
					BELLERIA.BLL.Document.IDocumentInfo drarolioTarget = StaticHelpers.GetExistsReportByPeriod(Manager, Target_MCFID, thiper, isSummary, isCalculated);
					if (drarolioTarget != null) {
						rowElement = StaticHelpers.GetReportJSONRowDirect(Manager, drarolioTarget.ID, pieceCode, tableCode, rowCode);
						// With ChacheData set, a null row result is stored too, so a missing row
						// is not fetched again.
						if (ChacheData) RowChache.Add(fullCombo, rowElement);
					}
				}
			}
			if (rowElement != null && rowElement.PropertiesDictionary.ContainsKey(headerCode)) {
				return rowElement.PropertiesDictionary[headerCode].Value;
			}
			else
				return null;
		}
		/// <summary>
		/// For example, shift -1 and report "R1" give "-1&amp;&amp;R1".
		/// </summary>
		string GetPeriodComboKey(int periodShift, string reportCode) {
			return periodShift.ToString() + "&&" + reportCode;
		}
		public IXRIFENCellItemValue GetCellValueEx(string unparsed_address) {
			return GetCellValueEx(unparsed_address, ThisMCFID, IsThisSummary, IsThisCalculated);
		}
		/// <summary>
		/// Parsing is done by IXRIFENCellItemValue. Invalid addresses and those marked LocalTable
		/// give null, as this helper holds no current table. A local-report address with a blank
		/// report code takes BaseReportCode before the value is stored in ret.Value.
		/// </summary>
		public IXRIFENCellItemValue GetCellValueEx(string unparsed_address, Guid MCFID, bool? IsSummary, bool? IsCalculated) {
			IXRIFENCellItemValue ret = null;
			ret = IXRIFENCellItemValue.CreateIXRIFENCellItemValue(unparsed_address, BaseReportCode);
			if (!ret.Valid)
				return null;
			else if (ret.LocalTable)
				return null;
			else {
				if (ret.LocalReport && string.IsNullOrWhiteSpace(ret.ReportCode)) ret.ReportCode = BaseReportCode;
				ret.Value = GetCellValue(ret.ReportShift, ret.ReportCode, ret.PieceCode, ret.TableCode, ret.RowCode, ret.HeaderCode, MCFID, IsSummary, IsCalculated);
				return ret;
			}
		}

		/// <summary>
		/// The key holds the shift, report, piece, table and row codes and the DRAROLIO, so rows of
		/// different reports get separate entries. Null flags become "NONOE", keeping them apart
		/// from false.
		/// </summary>
		public string GetFullComboKey(int periodShift, string reportCode, string pieceCode, string tableCode, string rowCode, Guid drarolioID, bool? isCalulated, bool? isSummary) {
			string s1 = isCalulated.HasValue ? isCalulated.ToString() : "NONOE";
			string s2 = isSummary.HasValue ? isSummary.ToString() : "NONOE";
			// For example, shift 0, codes R1, P1, T1 and ROW1, a null first flag and a true second
			// flag give "0&&R1&&P1&&T1&&ROW1&&<guid>&&NONOE&&True".
			return periodShift.ToString() + "&&" + reportCode + "&&" + pieceCode + "&&" + tableCode + "&&" + rowCode + "&&" + drarolioID.ToString() + "&&" + s1 + "&&" + s2;
		}
		/// <summary>
		/// Has the same layout as the full key without the row code, so table keys have one part
		/// fewer than row keys.
		/// </summary>
		public string GetTableComboKey(int periodShift, string reportCode, string pieceCode, string tableCode, Guid drarolioID, bool? isCalulated, bool? isSummary) {
			string s1 = isCalulated.HasValue ? isCalulated.ToString() : "NONOE";
			string s2 = isSummary.HasValue ? isSummary.ToString() : "NONOE";
			return periodShift.ToString() + "&&" + reportCode + "&&" + pieceCode + "&&" + tableCode + "&&" + drarolioID.ToString() + "&&" + s1 + "&&" + s2;
		}
	}
}
