/*
 * Loads the approved control value for each grid cell of one report check and tests entered values
 * against it. Init asks RaldeVikCheckDataHelper for the check of the given document and report
 * code and walks its pieces, tables and cells. It stores one GridNormItem per cell in two indexes
 * that share the same objects: one keyed Piece:Table:Header:Row and one keyed by table, then
 * Header:Row. Callers fetch an item with GetCellNorm and call its ValueIsNormal, which compares a
 * value with ApprovedValue under the cell's rounding type and records the outcome in LastTestIsOk.
 * CleanResources, which Dispose also runs, nulls both indexes until Init runs again.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using IXRIFEN.Report.Helper;
using BELLERIA.BLL.Objects.BRIVEVEL;

namespace IXRIFEN.BLL.GridHelpers
{
    public class GridNormColor : System.IDisposable
    {
        private Dictionary<string, GridNormItem> full_path_norms = new Dictionary<string, GridNormItem>();
        private Dictionary<string, Dictionary<string, GridNormItem>> tables_norms = new Dictionary<string, Dictionary<string, GridNormItem>>();

        public void Dispose()
        {
            CleanResources();
        }

        public virtual void CleanResources()
        {
            if (full_path_norms != null)
            {
                full_path_norms.Clear();
                full_path_norms = null;
            }
            if (tables_norms != null)
            {
                tables_norms.Clear();
                tables_norms = null;
            }
        }

        /// <summary>
        /// Set only at the end of a completed Init, including when the document is null or no
        /// matching check is found, so true does not mean any norms were loaded.
        /// </summary>
        private bool inited_ = false;

        public bool Initialized
        {
            get { return inited_; }
        }
        public Dictionary<string, GridNormItem> FullPathNorm
        {
            get
            {
                return full_path_norms;
            }
        }
        public Dictionary<string, Dictionary<string, GridNormItem>> TableColors
        {
            get
            {
                return tables_norms;
            }
        }

        public Dictionary<string, GridNormItem> GetTableNorms(string TableCode)
        {
            if (tables_norms.ContainsKey(TableCode))
            {
                return tables_norms[TableCode];
            }
            return null;
        }

        /// <summary>
        /// Returns the stored item itself, so calling ValueIsNormal on it changes the LastTestIsOk
        /// that every later lookup of that cell sees.
        /// </summary>
        public GridNormItem GetCellNorm(String Piece, String Table, String Header, String Row)
        {
            if (full_path_norms.ContainsKey(Piece + ":" + Table + ":" + Header + ":" + Row))
            {
                return full_path_norms[Piece + ":" + Table + ":" + Header + ":" + Row];
            }
            return null;
        }

        /// <summary>
        /// Ignores the piece, because the table index holds at most one item per table, header and
        /// row.
        /// </summary>
        public GridNormItem GetCellNorm(String Table, String Header, String Row)
        {
            if (tables_norms.ContainsKey(Table))
            {
                if (tables_norms[Table].ContainsKey(Header + ":" + Row))
                    return tables_norms[Table][Header + ":" + Row];

            }
            return null;
        }

        public void Init(BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio_document, string ReportCode)
        {

            // Both indexes are replaced before the null check, so earlier norms are dropped even
            // when there is no document.
            full_path_norms = new Dictionary<string, GridNormItem>();
            tables_norms = new Dictionary<string, Dictionary<string, GridNormItem>>();

            if (drarolio_document == null)
            {
                inited_ = true;
                return;
            }

            QUAVEVIA_RPTCHECK check = RaldeVikCheckDataHelper.GetReportCheckData(drarolio_document.DocumentID, ReportCode,
                drarolio_document.Manager, false, true);

            // The returned check is used only when its Code equals ReportCode; otherwise both
            // indexes stay empty.
            if (check != null)
            {
                if (check.Code == ReportCode)
                {
                    foreach (QUAVEVIA_RPTC_PIECE piece in check.QUAVEVIA_RPTC_PIECECollection.UnfilteredRows)
                    {
                        string piececode = piece.Code;
                        foreach (QUAVEVIA_RPTC_TABLE table in piece.QUAVEVIA_RPTC_TABLECollection.UnfilteredRows)
                        {
                            string tablecode = table.Code;
                            foreach (QUAVEVIA_RPTC_CELL cell in table.QUAVEVIA_RPTC_CELLCollection.UnfilteredRows)
                            {
                                string rowcode = cell.RowCode;
                                string headercode = cell.HeaderCode;


                                GridNormItem new_item = new GridNormItem();
                                new_item.PieceCode = piececode;
                                new_item.TableCode = tablecode;
                                new_item.RowCode = rowcode;
                                new_item.HeaderCode = headercode;
                                new_item.RoundType = cell.IXRIFENRound;
                                new_item.ApprovedValue = cell.ControlData;

                                // Add throws ArgumentException when the check repeats the same
                                // piece, table, header and row.
                                full_path_norms.Add(piececode + ":" + tablecode + ":" + headercode + ":" + rowcode, new_item);

                                if (!tables_norms.ContainsKey(new_item.TableCode))
                                {
                                    tables_norms.Add(new_item.TableCode, new Dictionary<string, GridNormItem>());
                                }
                                // This is also Add, so unlike GridCollor, two pieces that share a
                                // table, header and row make Init throw here, and inited_ then
                                // keeps its previous value.
                                tables_norms[new_item.TableCode].Add(new_item.HeaderCode + ":" + new_item.RowCode, new_item);

                            }
                        }

                    }
                }
            }

            inited_ = true;

        }
    }

    public class GridNormItem
    {
        /// <summary>
        /// The default accepts only an exact match, and ApprovedValue stays 0 until Init copies the
        /// cell's ControlData into it.
        /// </summary>
        public enumIXRIFEN_ROUND_TYPE RoundType = enumIXRIFEN_ROUND_TYPE.ixrifen_rt_total;
        public decimal ApprovedValue = 0;
        public string PieceCode = String.Empty;
        public string TableCode = String.Empty;
        public string HeaderCode = String.Empty;
        public string RowCode = String.Empty;

        /// <summary>
        /// True before any test. Each ValueIsNormal call first clears it and sets it again only
        /// when the value passes.
        /// </summary>
        public bool LastTestIsOk = true;

        /// <summary>
        /// An exact match always passes whatever the rounding type; ixrifen_rt_total and unknown
        /// types accept only that exact match.
        /// </summary>
        public bool ValueIsNormal(decimal value)
        {
            LastTestIsOk = false;
            if (ApprovedValue == value)
            {
                LastTestIsOk = true;
                return LastTestIsOk;
            }
            switch (RoundType)
            {
                default:
                    return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_total:
                    return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_to_2:
                    // Math.Round on decimal rounds half to even. With approved 1.234, the value
                    // 1.2349 also rounds to 1.23 and passes, while 1.235 rounds to 1.24 and fails.
                    if (Math.Round(value, 2) == Math.Round(ApprovedValue, 2))
                    {
                        LastTestIsOk = true;
                        return LastTestIsOk;
                    }
                    else
                        return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_to_1:
                    if (Math.Round(value, 1) == Math.Round(ApprovedValue, 1))
                    {
                        LastTestIsOk = true;
                        return LastTestIsOk;
                    }
                    else
                        return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_to_05:
                    // percentile_less holds the upper bound and percentile_more the lower, so
                    // approved 200 gives 190 to 210 with both ends inclusive. With a negative
                    // approved value the bounds come out reversed: -100 gives -105 and -95, so no
                    // value except the exact match passes.
                    decimal percentile_less = ApprovedValue + (ApprovedValue * (decimal)5 / 100);
                    decimal percentile_more = ApprovedValue - (ApprovedValue * (decimal)5 / 100);
                    if (percentile_more <= value && value <= percentile_less)
                    {
                        LastTestIsOk = true;
                        return LastTestIsOk;
                    }
                    else
                        return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_to_01:
                    // The same band at 10 percent, so approved 200 accepts 180 through 220.
                    decimal percentile_less2 = ApprovedValue + (ApprovedValue * (decimal)10 / 100);
                    decimal percentile_more2 = ApprovedValue - (ApprovedValue * (decimal)10 / 100);
                    if (percentile_more2 <= value && value <= percentile_less2)
                    {
                        LastTestIsOk = true;
                        return LastTestIsOk;
                    }
                    else
                        return false;
                case enumIXRIFEN_ROUND_TYPE.ixrifen_rt_0050:
                    // Rounds both to whole numbers, half to even. Approved 10.4 and value 9.6 both
                    // give 10, and 2.5 gives 2 while 3.5 gives 4.
                    if (Math.Round(value) == Math.Round(ApprovedValue))
                    {
                        LastTestIsOk = true;
                        return LastTestIsOk;
                    }
                    else
                        return false;
            }

        }
    }


}
