/*
 * Parses and formats cell addresses written as semicolon-separated codes in braces, in four
 * shapes: row and header (2 parts); piece, table, row and header (4); report plus those (5); and a
 * leading shift before the report (6). IXRIFENCellItem holds the codes and flags. FromString fills
 * it from text, ToString writes it back using the remembered part count, and the static factories
 * set locality flags by comparing against a caller's report, piece and table. IXRIFENCellItemValue
 * adds a value slot, IXRIFENCellItemMap pairs a source address with a destination address, and
 * IXRIFENCellItemList keeps every map in order while indexing the first map for each source
 * address text.
 */
using BELLERIA.BLL.Objects.PRIVONEX;
using System;
using System.Collections.Generic;

namespace IXRIFEN.Report.Helper
{
    public class IXRIFENCellItemValue : IXRIFENCellItem
    {
        public static IXRIFENCellItemValue CreateIXRIFENCellItemValue(string unparsed_address)
        {
            IXRIFENCellItemValue cellItem = new IXRIFENCellItemValue();
            cellItem.FromString(unparsed_address);
            return cellItem;
        }
        /// <summary>
        /// Sets LocalReport when the parsed report code equals reportCode and there is no shift.
        /// For example, '{R;P;T;5;3}' with reportCode 'R' becomes local, but a six-part address
        /// with a nonzero shift never does. The check only ever sets the flag, so a four-part
        /// address keeps the true value FromString gave it.
        /// </summary>
        public static IXRIFENCellItemValue CreateIXRIFENCellItemValue(string unparsed_address, string reportCode)
        {
            IXRIFENCellItemValue _cellItem = CreateIXRIFENCellItemValue(unparsed_address);
            if (reportCode == _cellItem.ReportCode && _cellItem.ReportShift == 0) _cellItem.LocalReport = true;
            return _cellItem;
        }
        public object Value { get; set; } = null;
    }
    public class IXRIFENCellItem
    {
        public int ReportShift { get; set; } = 0;
        public string ReportCode { get; set; } = string.Empty;
        public string PieceCode { get; set; } = string.Empty;
        public string TableCode { get; set; } = string.Empty;
        public string RowCode { get; set; } = string.Empty;
        public string HeaderCode { get; set; } = string.Empty;
        /// <summary>
        /// Set only by FromString: true for 2, 4 and 5 parts, and for 6 parts when the first part
        /// is an integer. Items filled through properties, AddMapItem or the long map constructor
        /// stay false.
        /// </summary>
        public bool Valid { get; set; } = false;
        /// <summary>
        /// True for two-part addresses, which carry no piece or table, or when the four-argument
        /// factory finds that report, piece and table all match the caller's.
        /// </summary>
        public bool LocalTable { get; set; } = false;
        public bool LocalReport { get; set; } = false;
        /// <summary>
        /// Remembered address shape as a part count. FromString sets it even for unsupported counts
        /// such as 3, CopyTo copies it, and ToString infers it only while it is still zero.
        /// </summary>
        protected int adr_count_inParse = 0;

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Formats an address from loose codes with the same precedence as ToString, but returns an
        /// empty string instead of the type name when no shape fits. A nonzero shift wins even if
        /// other codes are blank; otherwise all five codes give five parts, piece to header give
        /// four, and row plus header give two. Example: shift 0 with codes '', 'P', 'T', '5', '3'
        /// gives '{P;T;5;3}'. Shift 2 with report 'R' and ignore_period false gives
        /// '{[тп2];R;P;T;5;3}'. With ignore_period true a shifted address is written as five parts,
        /// identical to the unshifted one.
        /// </summary>
        public static string ToStringAddress(bool ignore_period, int nReportShift, string nReportCode, string nPieceCode, string nTableCode, string nRowCode, string nHeaderCode)
        {
            int countCase = 0;
            if (nReportShift != 0) countCase = 6;
            else
            if (!string.IsNullOrWhiteSpace(nReportCode) && !string.IsNullOrWhiteSpace(nPieceCode) && !string.IsNullOrWhiteSpace(nTableCode) && !string.IsNullOrWhiteSpace(nRowCode) && !string.IsNullOrWhiteSpace(nHeaderCode)) countCase = 5;
            else
            if (!string.IsNullOrWhiteSpace(nPieceCode) && !string.IsNullOrWhiteSpace(nTableCode) && !string.IsNullOrWhiteSpace(nRowCode) && !string.IsNullOrWhiteSpace(nHeaderCode)) countCase = 4;
            else
            if (!string.IsNullOrWhiteSpace(nRowCode) && !string.IsNullOrWhiteSpace(nHeaderCode)) countCase = 2;

            switch (countCase)
            {
                default: return string.Empty;
                case 2:
                    return "{" + nRowCode + ";" + nHeaderCode + "}";
                case 4:
                    return "{" + nPieceCode + ";" + nTableCode + ";" + nRowCode + ";" + nHeaderCode + "}";
                case 5:
                    return "{" + nReportCode + ";" + nPieceCode + ";" + nTableCode + ";" + nRowCode + ";" + nHeaderCode + "}";
                case 6:
                    if (ignore_period)
                        return "{" + nReportCode + ";" + nPieceCode + ";" + nTableCode + ";" + nRowCode + ";" + nHeaderCode + "}";
                    else
                        return "{[тп" + nReportShift.ToString() + "];" + nReportCode + ";" + nPieceCode + ";" + nTableCode + ";" + nRowCode + ";" + nHeaderCode + "}";
            }
        }

        /// <summary>
        /// Always writes four parts whatever the shape, so blank codes leave empty slots; for
        /// example, an empty PieceCode gives '{;T;5;3}'.
        /// </summary>
        public string To4String()
        {
            return "{" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
        }

        /// <summary>
        /// Writes the address in the shape held in adr_count_inParse. A parsed two-part address
        /// therefore stays two parts even if report, piece or table codes are assigned later.
        /// </summary>
        public string ToString(bool ignore_period)
        {
            // The shape is inferred from the filled fields only while it is unknown, checking
            // shift, then five, four and two parts. The result is stored, so later field changes
            // do not alter the shape.
            if (adr_count_inParse == 0)
            {
                if (ReportShift != 0) adr_count_inParse = 6;
                else
                if (!string.IsNullOrWhiteSpace(ReportCode) && !string.IsNullOrWhiteSpace(PieceCode) && !string.IsNullOrWhiteSpace(TableCode) && !string.IsNullOrWhiteSpace(RowCode) && !string.IsNullOrWhiteSpace(HeaderCode)) adr_count_inParse = 5;
                else
                if (!string.IsNullOrWhiteSpace(PieceCode) && !string.IsNullOrWhiteSpace(TableCode) && !string.IsNullOrWhiteSpace(RowCode) && !string.IsNullOrWhiteSpace(HeaderCode)) adr_count_inParse = 4;
                else
                if (!string.IsNullOrWhiteSpace(RowCode) && !string.IsNullOrWhiteSpace(HeaderCode)) adr_count_inParse = 2;
            }

            switch (adr_count_inParse)
            {
                // Unsupported or uninferable shapes fall back to object.ToString, which yields the
                // type's full name rather than an address.
                default: return base.ToString();
                case 2:
                    return "{" + RowCode + ";" + HeaderCode + "}";
                case 4:
                    return "{" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                case 5:
                    return "{" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                case 6:
                    if (ignore_period)
                        return "{" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                    else
                        return "{[тп" + ReportShift.ToString() + "];" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
            }
        }

        /// <summary>
        /// Parses an address into this instance, replacing all previous codes and flags. The input
        /// must be a non-empty string, since its first character is read directly.
        /// </summary>
        public void FromString(string unparsed_address)
        {
            ReportShift = 0;
            ReportCode = string.Empty;
            PieceCode = string.Empty;
            TableCode = string.Empty;
            RowCode = string.Empty;
            HeaderCode = string.Empty;
            Valid = false;
            LocalTable = false;
            LocalReport = false;

            // Strips an opening and a closing brace independently, so '{5;3}', '{5;3' and '5;3}'
            // all reduce to '5;3'.
            if (unparsed_address[0] == '{') if (unparsed_address[unparsed_address.Length - 1] == '}') unparsed_address = unparsed_address.Substring(1, unparsed_address.Length - 2); else unparsed_address = unparsed_address.Substring(1);
            else if (unparsed_address[unparsed_address.Length - 1] == '}') unparsed_address = unparsed_address.Substring(0, unparsed_address.Length - 1);

            string[] sizes = unparsed_address.Split(';');
            // Any other part count, such as 3 or 7, matches no case below. Every code stays empty
            // and Valid stays false, but the count is still stored, so ToString then returns the
            // type name.
            adr_count_inParse = sizes.Length;
            switch (sizes.Length)
            {
                case 2:
                    // Row, Header
                    RowCode = sizes[0];
                    HeaderCode = sizes[1];
                    Valid = true;
                    LocalTable = true;
                    break;
                // A four-part address carries no report code, so it is taken as belonging to the
                // current report.
                case 4:
                    //Piece, Table, Row, Header
                    PieceCode = sizes[0];
                    TableCode = sizes[1];
                    RowCode = sizes[2];
                    HeaderCode = sizes[3];
                    Valid = true;
                    LocalTable = false;
                    LocalReport = true;
                    break;
                case 5:
                    // Report, Piece, Table, Row, Header
                    ReportCode = sizes[0];
                    PieceCode = sizes[1];
                    TableCode = sizes[2];
                    RowCode = sizes[3];
                    HeaderCode = sizes[4];
                    Valid = true;
                    LocalTable = false;
                    LocalReport = false;
                    break;
                // The first part must parse as an integer to become ReportShift. If it does not,
                // the other codes are still filled but Valid is false and the shift stays 0. The
                // stored count of 6 still makes ToString write a six-part address.
                case 6:
                    // Shift, Report, Piece, Table, Row, Header
                    ReportCode = sizes[1];
                    PieceCode = sizes[2];
                    TableCode = sizes[3];
                    RowCode = sizes[4];
                    HeaderCode = sizes[5];
                    Valid = true;
                    LocalTable = false;
                    LocalReport = false;
                    int s = 0;
                    if (int.TryParse(sizes[0], out s))
                    {
                        ReportShift = s;
                        Valid = true;
                    }
                    else
                    {
                        Valid = false;
                    }
                    break;
            }
        }

        public static IXRIFENCellItem CreateIXRIFENCellItem(string unparsed_address)
        {
            IXRIFENCellItem cellItem = new IXRIFENCellItem();
            cellItem.FromString(unparsed_address);
            return cellItem;
        }
        public static IXRIFENCellItem CreateIXRIFENCellItem(string unparsed_address, string reportCode)
        {
            IXRIFENCellItem _cellItem = CreateIXRIFENCellItem(unparsed_address);
            if (reportCode == _cellItem.ReportCode && _cellItem.ReportShift == 0) _cellItem.LocalReport = true;
            return _cellItem;
        }
        /// <summary>
        /// Sets LocalTable only when report, piece and table all equal the caller's and there is no
        /// shift; LocalReport is left as parsed. Example: '{R;P;T;5;3}' with 'R', 'P', 'T' becomes
        /// table-local. A four-part '{P;T;5;3}' only matches when reportCode is an empty string.
        /// </summary>
        public static IXRIFENCellItem CreateIXRIFENCellItem(string unparsed_address, string reportCode, string pieceCode, string tableCode)
        {
            IXRIFENCellItem _cellItem = CreateIXRIFENCellItem(unparsed_address);
            if ((reportCode == _cellItem.ReportCode && _cellItem.ReportShift == 0) && (pieceCode == _cellItem.PieceCode && tableCode == _cellItem.TableCode))
            {
                _cellItem.LocalTable = true;
            }
            return _cellItem;
        }

        public IXRIFENCellItem Copy()
        {
            IXRIFENCellItem copy = new IXRIFENCellItem();
            CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Copies only the base address fields, including the remembered shape, so the target
        /// formats exactly like this item. Subclass data such as Value or the Map codes is not
        /// touched, and the map constructors rely on this to take over a source address.
        /// </summary>
        public void CopyTo(IXRIFENCellItem copy)
        {
            copy.HeaderCode = HeaderCode;
            copy.LocalReport = LocalReport;
            copy.LocalTable = LocalTable;
            copy.PieceCode = PieceCode;
            copy.ReportCode = ReportCode;
            copy.ReportShift = ReportShift;
            copy.RowCode = RowCode;
            copy.TableCode = TableCode;
            copy.Valid = Valid;
            copy.adr_count_inParse = adr_count_inParse;
        }
    }

    public class IXRIFENCellItemMap : IXRIFENCellItem
    {
        public int MapReportShift { get; set; } = 0;
        public string MapReportCode { get; set; } = string.Empty;
        public string MapPieceCode { get; set; } = string.Empty;
        public string MapTableCode { get; set; } = string.Empty;
        public string MapRowCode { get; set; } = string.Empty;
        public string MapHeaderCode { get; set; } = string.Empty;
        /// <summary>
        /// Keyed by row code; AddMapItem uses Dictionary.Add, so a second item with the same row
        /// code throws ArgumentException.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, IXRIFENCellItem> Map2ManyRows { get; set; } = new Dictionary<string, IXRIFENCellItem>();

        public string DestinationToStringAddress(bool ignorePeriod)
        {
            return IXRIFENCellItem.ToStringAddress(ignorePeriod, MapReportShift, MapReportCode, MapPieceCode, MapTableCode, MapRowCode, MapHeaderCode);
        }
        public string SourceHashKey(bool ignorePeriod)
        {
            return ToString(ignorePeriod);
        }

        /// <summary>
        /// Builds an item from loose codes without parsing, so Valid and both local flags stay
        /// false and its shape is inferred on its first ToString.
        /// </summary>
        public IXRIFENCellItem AddMapItem(int nReportShift, string nReportCode, string nPieceCode, string nTableCode, string nRowCode, string nHeaderCode)
        {
            IXRIFENCellItem _cellItem = new IXRIFENCellItem();
            _cellItem.ReportShift = nReportShift;
            _cellItem.ReportCode = nReportCode;
            _cellItem.PieceCode = nPieceCode;
            _cellItem.TableCode = nTableCode;
            _cellItem.RowCode = nRowCode;
            _cellItem.HeaderCode = nHeaderCode;
            Map2ManyRows.Add(_cellItem.RowCode, _cellItem);
            return _cellItem;
        }

        public IXRIFENCellItemMap(IXRIFENCellItem source, IXRIFENCellItem mapTo)
        {
            source.CopyTo(this);
            MapHeaderCode = mapTo.HeaderCode;
            MapPieceCode = mapTo.PieceCode;
            MapReportCode = mapTo.ReportCode;
            MapReportShift = mapTo.ReportShift;
            MapRowCode = mapTo.RowCode;
            MapTableCode = mapTo.TableCode;
        }

        public IXRIFENCellItemMap(IXRIFENCellItem source, int mapReportShift, string mapReportCode, string mapPieceCode, string mapTableCode, string mapRowCode, string mapHeaderCode)
        {
            source.CopyTo(this);
            MapHeaderCode = mapHeaderCode;
            MapPieceCode = mapPieceCode;
            MapReportCode = mapReportCode;
            MapReportShift = mapReportShift;
            MapRowCode = mapRowCode;
            MapTableCode = mapTableCode;
        }

        /// <summary>
        /// Sets the source codes directly rather than through CopyTo, so the remembered shape stays
        /// zero and ToString infers it from which codes are filled.
        /// </summary>
        public IXRIFENCellItemMap(int sReportShift, string sReportCode, string sPieceCode, string sTableCode, string sRowCode, string sHeaderCode, int mapReportShift, string mapReportCode, string mapPieceCode, string mapTableCode, string mapRowCode, string mapHeaderCode)
        {
            HeaderCode = sHeaderCode;
            PieceCode = sPieceCode;
            ReportCode = sReportCode;
            ReportShift = sReportShift;
            RowCode = sRowCode;
            TableCode = sTableCode;
            MapHeaderCode = mapHeaderCode;
            MapPieceCode = mapPieceCode;
            MapReportCode = mapReportCode;
            MapReportShift = mapReportShift;
            MapRowCode = mapRowCode;
            MapTableCode = mapTableCode;
        }

    }

    /// <summary>
    /// Enumerates the maps in insertion order from IXRIFENCellItems, duplicates included, while
    /// IXRIFENCellItemsMap gives lookup by source address text.
    /// </summary>
    public class IXRIFENCellItemList : System.Collections.Generic.IEnumerable<IXRIFENCellItemMap>
    {
        public System.Collections.Generic.List<IXRIFENCellItemMap> IXRIFENCellItems { get; set; } = new System.Collections.Generic.List<IXRIFENCellItemMap>();
        /// <summary>
        /// False makes every key drop the shift prefix, so a shifted source and the same unshifted
        /// five-part source share one key; true keeps them apart.
        /// </summary>
        public bool WithReportsShift { get; set; } = false;
        public System.Collections.Generic.IEnumerator<IXRIFENCellItemMap> GetEnumerator()
        {
            return IXRIFENCellItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return IXRIFENCellItems.GetEnumerator();
        }
        public System.Collections.Generic.Dictionary<string, IXRIFENCellItemMap> IXRIFENCellItemsMap { get; set; } = new Dictionary<string, IXRIFENCellItemMap>();


        /// <summary>
        /// Builds the key with ToStringAddress using the same ignore_period rule as UniqueAdd, so
        /// lookups match how maps were stored. Codes that fit no shape give an empty key, which
        /// never matches because stored keys come from ToString and are never empty; a miss returns
        /// null.
        /// </summary>
        public IXRIFENCellItemMap UniqueGet(int nReportShift, string nReportCode, string nPieceCode, string nTableCode, string nRowCode, string nHeaderCode)
        {
            string _hash = IXRIFENCellItem.ToStringAddress(!WithReportsShift, nReportShift, nReportCode, nPieceCode, nTableCode, nRowCode, nHeaderCode);
            if (IXRIFENCellItemsMap.ContainsKey(_hash))
            {
                return IXRIFENCellItemsMap[_hash];
            }
            else return null;
        }
        public IXRIFENCellItemMap UniqueGet(string nRowCode, string nHeaderCode)
        {
            return UniqueGet(0, string.Empty, string.Empty, string.Empty, nRowCode, nHeaderCode);
        }
        public IXRIFENCellItemMap UniqueGet(string nReportCode, string nPieceCode, string nTableCode, string nRowCode, string nHeaderCode)
        {
            return UniqueGet(0, nReportCode, nPieceCode, nTableCode, nRowCode, nHeaderCode);
        }
        /// <summary>
        /// Uses the item's own ToString, so its remembered shape decides the key. An item parsed
        /// from '{P;T;5;3}' is looked up as four parts even if a report code was set afterwards.
        /// </summary>
        public IXRIFENCellItemMap UniqueGet(IXRIFENCellItem cellItemSource)
        {
            string _hash = cellItemSource.ToString(!WithReportsShift);
            if (IXRIFENCellItemsMap.ContainsKey(_hash))
            {
                return IXRIFENCellItemsMap[_hash];
            }
            else return null;
        }

        /// <summary>
        /// Always appends the new map to the list, but indexes it only if no map has that source
        /// key yet. Lookups therefore return the first map added for a source, while enumeration
        /// sees every one.
        /// </summary>
        public IXRIFENCellItemMap UniqueAdd(IXRIFENCellItem cellItemSource, IXRIFENCellItem cellItemDestination)
        {
            IXRIFENCellItemMap cellItemMap = new IXRIFENCellItemMap(cellItemSource, cellItemDestination);
            IXRIFENCellItems.Add(cellItemMap);
            string _hash = cellItemMap.SourceHashKey(!WithReportsShift);
            if (!IXRIFENCellItemsMap.ContainsKey(_hash))
            {
                IXRIFENCellItemsMap.Add(_hash, cellItemMap);
            }
            return cellItemMap;
        }
        /// <summary>
        /// Maps a source to itself with only the row replaced. For example, '{R;P;T;5;3}' with row
        /// '7' gets destination report R, piece P, table T, row 7 and header 3; the same first-wins
        /// indexing applies.
        /// </summary>
        public IXRIFENCellItemMap UniqueAdd(IXRIFENCellItem cellItemSource, string NewRowCode)
        {
            IXRIFENCellItemMap cellItemMap = new IXRIFENCellItemMap(cellItemSource, cellItemSource.ReportShift, cellItemSource.ReportCode, cellItemSource.PieceCode, cellItemSource.TableCode, NewRowCode, cellItemSource.HeaderCode);
            IXRIFENCellItems.Add(cellItemMap);
            string _hash = cellItemMap.SourceHashKey(!WithReportsShift);
            if (!IXRIFENCellItemsMap.ContainsKey(_hash))
            {
                IXRIFENCellItemsMap.Add(_hash, cellItemMap);
            }
            return cellItemMap;
        }


        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>> RowCodesMap { get; set; } = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>>();

        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> HeadersList = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
    }
}
