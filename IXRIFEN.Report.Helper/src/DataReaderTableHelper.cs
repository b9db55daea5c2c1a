/*
 * Resolves cell addresses relative to one table of a report. It reads that table's JSON element or
 * the shared in-memory report data, and passes every other lookup to a shared DataReadHelper. The
 * base report, piece and table codes come from the table element and its grandparent, or are given
 * explicitly. Those codes allow a two-part row;header address for the base table. GetCellValue
 * returns a value, GetCellJsonProperty a property and GetCell both, but a property comes back only
 * for rows read from memory. IsLockRecalculation is stored on the shared DataReadHelper, so every
 * table helper built over it sees the same flag.
 */
using BELLERIA.BLL.Document;
using BELLERIA.JSON;
using System;

namespace IXRIFEN.Report.Helper {
	public class DataReaderTableHelper : IDisposable {
		public bool IsLockRecalculation {
			get {
				return DataReadHelperCommon.IsLockRecalculation;
			}
			set {
				DataReadHelperCommon.IsLockRecalculation = value;
			}
		}

		/// <summary>
		/// Drops references only; the shared DataReadHelper is not disposed here.
		/// </summary>
		public void Dispose() {
			BaseTableData = null;
			DataReadHelperCommon = null;
		}

		public string BasePieceCode { get; set; } = string.Empty;

		public string BaseTableCode { get; set; } = string.Empty;

		public string BaseReportCode { get; set; } = string.Empty;

		public JsonableElement BaseTableData { get; set; } = null;
		public DataReadHelper DataReadHelperCommon { get; set; } = null;
		bool ChacheData { get; set; } = false;
		/// <summary>
		/// The table code is the element's "Code" and the piece code is the "Code" of its
		/// Parent.Parent element. With a null table_data both codes stay empty.
		/// </summary>
		public DataReaderTableHelper(DataReadHelper dataReadHelper, JsonableElement table_data, bool chacheData) {
			if (table_data != null) {
				BaseTableData = table_data;
				BaseTableCode = BaseTableData.PropertiesDictionary["Code"].Value.ToString();
				BasePieceCode = (BaseTableData.Parent.Parent as JsonableElement).PropertiesDictionary["Code"].Value.ToString();
			}
			BaseReportCode = dataReadHelper.BaseReportCode;
			DataReadHelperCommon = dataReadHelper;
			ChacheData = chacheData;
		}
		/// <summary>
		/// Takes piece and table codes as given and does not inspect table_data, which may be null.
		/// </summary>
		public DataReaderTableHelper(DataReadHelper dataReadHelper, JsonableElement table_data, bool chacheData, string pieceCode, string tableCode) {
			DataReadHelperCommon = dataReadHelper;
			BaseReportCode = dataReadHelper.BaseReportCode;
			BasePieceCode = pieceCode;
			BaseTableCode = tableCode;
			BaseTableData = table_data;
			ChacheData = chacheData;
		}
		public object GetCellValue(string unparsed_address) {
			return GetCellValue(unparsed_address, DataReadHelperCommon.ThisMCFID, DataReadHelperCommon.IsThisSummary, DataReadHelperCommon.IsThisCalculated);
		}

		public object GetCellValueTargeted(string unparsed_address, Guid Target_DRAROLIO_ID, bool? target_IsSummary, bool? target_IsCalculated) {
			return GetCellValue(unparsed_address, Target_DRAROLIO_ID, target_IsSummary, target_IsCalculated);
		}

		public object GetCellValue(string unparsed_address, Guid MCFID, bool? IsSummary, bool? IsCalculated) {
			if (unparsed_address[0] == '{')
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(1, unparsed_address.Length - 2);
				else
					unparsed_address = unparsed_address.Substring(1);
			else {
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(0, unparsed_address.Length - 1);
			}

			// For example, "{ROW1;H1}" becomes ["ROW1","H1"] and reads the base table, while
			// "P2;T2;ROW1;H1" reads another table of this report.
			string[] ad = unparsed_address.Split(';');
			switch (ad.Length) {
				case 2:
					// The two-part form reads this piece and table of the current report.
					return GetCellValue(0, BaseReportCode, BasePieceCode, BaseTableCode, ad[0], ad[1], MCFID, IsSummary, IsCalculated);
				case 4:
					//this is same report different piece
					return GetCellValue(0, BaseReportCode, ad[0], ad[1], ad[2], ad[3], MCFID, IsSummary, IsCalculated);
				case 5:
					return GetCellValue(0, ad[0], ad[1], ad[2], ad[3], ad[4], MCFID, IsSummary, IsCalculated);
				case 6:
					int shift = 0;
					int.TryParse(ad[0], out shift);
					return GetCellValue(shift, ad[1], ad[2], ad[3], ad[4], ad[5], MCFID, IsSummary, IsCalculated);
				default:

					return null;
			}
		}
		/// <summary>
		/// A blank piece with no shift reads BaseTableData, whatever reportCode and tableCode say.
		/// A named piece with this report's code reads the shared report data. Everything else goes
		/// to DataReadHelper, which decides between memory and loading.
		/// </summary>
		public object GetCellValue(int periodShift, string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Guid MCFID, bool? IsSummary, bool? IsCalculated) {
			JsonableElement rowElement = null;
			if (string.IsNullOrWhiteSpace(pieceCode) && periodShift == 0) {
				rowElement = StaticHelpers.GetRowJSON(BaseTableData, rowCode);
			}
			else if (!string.IsNullOrWhiteSpace(pieceCode) && reportCode == BaseReportCode) {
				rowElement = StaticHelpers.GetRowJSON(DataReadHelperCommon.BaseReportData, pieceCode, tableCode, rowCode);
			}
			else {
				// A blank piece with a shift is rewritten to the base report, piece and table, so
				// the same table is read in the shifted period.
				if (string.IsNullOrWhiteSpace(pieceCode) && periodShift != 0) {
					return DataReadHelperCommon.GetCellValue(periodShift, BaseReportCode, BasePieceCode, BaseTableCode, rowCode, headerCode, MCFID, IsSummary, IsCalculated);
				}
				return DataReadHelperCommon.GetCellValue(periodShift, reportCode, pieceCode, tableCode, rowCode, headerCode, MCFID, IsSummary, IsCalculated);
			}
			if (rowElement != null && rowElement.PropertiesDictionary.ContainsKey(headerCode)) {
				return rowElement.PropertiesDictionary[headerCode].Value;
			}
			else
				return null;
		}
		/// <summary>
		/// Reaches in-memory rows only: a blank piece reads BaseTableData, a named piece in this
		/// report reads the shared report data, and anything else returns null. No period shift or
		/// target report is taken.
		/// </summary>
		public JsonableProperty GetCellJsonProperty(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode) {

			JsonableElement rowElement = null;
			if (string.IsNullOrWhiteSpace(pieceCode)) {
				rowElement = StaticHelpers.GetRowJSON(BaseTableData, rowCode);
			}
			else if (reportCode == BaseReportCode) {
				rowElement = StaticHelpers.GetRowJSON(DataReadHelperCommon.BaseReportData, pieceCode, tableCode, rowCode);
			}
			else
				return null;
			if (rowElement != null && rowElement.PropertiesDictionary.ContainsKey(headerCode)) {
				return rowElement.PropertiesDictionary[headerCode] as JsonableProperty;
			}
			else
				return null;
		}

		public Tuple<object,JsonableProperty> GetCell(string unparsed_address) {
			return GetCell(unparsed_address, DataReadHelperCommon.ThisMCFID, DataReadHelperCommon.IsThisSummary, DataReadHelperCommon.IsThisCalculated);

		}
		/// <summary>
		/// Parses like GetCellValue, but an unknown part count gives a tuple of two nulls rather
		/// than null.
		/// </summary>
		public Tuple<object, JsonableProperty> GetCell(string unparsed_address, Guid MCFID, bool IsSummary, bool IsCalculated) {
			if (unparsed_address[0] == '{')
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(1, unparsed_address.Length - 2);
				else
					unparsed_address = unparsed_address.Substring(1);
			else {
				if (unparsed_address[unparsed_address.Length - 1] == '}')
					unparsed_address = unparsed_address.Substring(0, unparsed_address.Length - 1);
			}

			string[] ad = unparsed_address.Split(';');
			switch (ad.Length) {
				case 2:
					return GetCell(0, BaseReportCode, BasePieceCode, BaseTableCode, ad[0], ad[1], MCFID, IsSummary, IsCalculated);
				case 4:
					//this is same report different piece
					return GetCell(0, BaseReportCode, ad[0], ad[1], ad[2], ad[3], MCFID, IsSummary, IsCalculated);
				case 5:
					return GetCell(0, ad[0], ad[1], ad[2], ad[3], ad[4], MCFID, IsSummary, IsCalculated);
				case 6:
					int shift = 0;
					int.TryParse(ad[0], out shift);
					return GetCell(shift, ad[1], ad[2], ad[3], ad[4], ad[5], MCFID, IsSummary, IsCalculated);
				default:
					return new Tuple<object, JsonableProperty>(null, null);
			}
		}
		/// <summary>
		/// BaseTableData is used for a blank piece, or for an address whose table and report codes
		/// match the base ones, in both cases only at no shift. Values fetched through
		/// DataReadHelper come with a null property. A found path whose row or header is missing
		/// returns null itself, not a tuple.
		/// </summary>
		public Tuple<object, JsonableProperty> GetCell(int periodShift, string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Guid MCFID, bool IsSummary, bool IsCalculated) {
			JsonableElement rowElement = null;
			if ((string.IsNullOrWhiteSpace(pieceCode) && periodShift == 0) ||
					(tableCode == BaseTableCode && reportCode == BaseReportCode && periodShift == 0)) {
				rowElement = StaticHelpers.GetRowJSON(BaseTableData, rowCode);
			}
			else if (!string.IsNullOrWhiteSpace(pieceCode) && reportCode == BaseReportCode && periodShift == 0) {
				rowElement = StaticHelpers.GetRowJSON(DataReadHelperCommon.BaseReportData, pieceCode, tableCode, rowCode);
			}
			else {
				if (string.IsNullOrWhiteSpace(pieceCode) && periodShift != 0) {
					return new Tuple<object, JsonableProperty>(DataReadHelperCommon.GetCellValue(periodShift, BaseReportCode, BasePieceCode, BaseTableCode, rowCode, headerCode, MCFID, IsSummary, IsCalculated), null);
				}
				return new Tuple<object, JsonableProperty>(DataReadHelperCommon.GetCellValue(periodShift, reportCode, pieceCode, tableCode, rowCode, headerCode, MCFID, IsSummary, IsCalculated), null);
			}
			if (rowElement != null && rowElement.PropertiesDictionary.ContainsKey(headerCode)) {
				return new Tuple<object, JsonableProperty>(rowElement.PropertiesDictionary[headerCode].Value, rowElement.PropertiesDictionary[headerCode] as JsonableProperty);
			}
			else
				return null;
		}
	}
}
