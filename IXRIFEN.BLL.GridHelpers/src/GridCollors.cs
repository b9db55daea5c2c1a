/*
 * Keeps per-cell colours for a report grid in two indexes that hold the same ColorTag objects. One
 * is keyed by piece, table, header and row joined with colons, and the other first by table and
 * then by header and row. Init fills both from the report's colour rows, SetCellColor adds or
 * updates a cell in both, and the GetCellColor overloads read from one index or the other.
 * CleanResources, which Dispose also runs, empties and nulls both dictionaries, so lookups need a
 * fresh Init after it.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.RALDEVIK;
using System.Drawing;

namespace IXRIFEN.BLL.GridHelpers
{
    public class GridCollor : IDisposable
    {
        /// <summary>
        /// Keyed as Piece:Table:Header:Row; for example, piece P1, table T2, header H3 and row R4
        /// give "P1:T2:H3:R4".
        /// </summary>
        private Dictionary<string, ColorTag> full_path_colors = new Dictionary<string, ColorTag>();
        /// <summary>
        /// Inner keys are Header:Row, so cells from different pieces with the same table, header
        /// and row share one entry, and the latest write wins.
        /// </summary>
        private Dictionary<string, Dictionary<string, ColorTag>> tables_colors = new Dictionary<string, Dictionary<string, ColorTag>>();

        public void Dispose()
        {
            CleanResources();
        }

        public virtual void CleanResources()
        {
            if (full_path_colors != null)
            {
                full_path_colors.Clear();
                full_path_colors = null;
            }
            if (tables_colors != null)
            {
                tables_colors.Clear();
                tables_colors = null;
            }
        }

        public Dictionary<string, ColorTag> FullPathColors
        {
            get
            {
                return full_path_colors;
            }
        }
        public Dictionary<string, Dictionary<string, ColorTag>> TableColors
        {
            get
            {
                return tables_colors;
            }
        }

        /// <summary>
        /// Returns the live inner dictionary, not a copy, or null when the table has no coloured
        /// cells.
        /// </summary>
        public Dictionary<string, ColorTag> GetTableCollors(string TableCode)
        {
            if (tables_colors.ContainsKey(TableCode))
            {
                return tables_colors[TableCode];
            }
            return null;
        }

        public Color? GetCellColor(String Piece, String Table, String Header, String Row)
        {
            if (full_path_colors.ContainsKey(Piece + ":" + Table + ":" + Header + ":" + Row))
            {
                return full_path_colors[Piece + ":" + Table + ":" + Header + ":" + Row].ColorValue;
            }
            return null;
        }

        public void SetCellColor(string Piece, string Table, string Header, string Row, Color NewCollor)
        {
            // An existing tag is updated in place, and the table index is then pointed at that
            // same tag, which replaces any tag another piece left under this table, header and
            // row.
            if (full_path_colors.ContainsKey(Piece + ":" + Table + ":" + Header + ":" + Row))
            {
                full_path_colors[Piece + ":" + Table + ":" + Header + ":" + Row].ColorValue = NewCollor;
                tables_colors[Table][Header + ":" + Row] = full_path_colors[Piece + ":" + Table + ":" + Header + ":" + Row];
            }
            else
            {
                ColorTag new_color = new ColorTag();
                new_color.ColorValue = NewCollor;
                new_color.PieceCode = Piece;
                new_color.TableCode = Table;
                new_color.HeaderCode = Header;
                new_color.RowCode = Row;

                full_path_colors.Add(new_color.PieceCode + ":" + new_color.TableCode + ":" + new_color.HeaderCode + ":" + new_color.RowCode, new_color);

                // A new table gets its inner dictionary on first use, and an existing Header:Row
                // entry from another piece is overwritten rather than added, so Add cannot throw
                // here.
                if (!tables_colors.ContainsKey(new_color.TableCode))
                {
                    tables_colors.Add(new_color.TableCode, new Dictionary<string, ColorTag>());
                }
                if (tables_colors[new_color.TableCode].ContainsKey(new_color.HeaderCode + ":" + new_color.RowCode))
                    tables_colors[new_color.TableCode][new_color.HeaderCode + ":" + new_color.RowCode] = new_color;
                else
                    tables_colors[new_color.TableCode].Add(new_color.HeaderCode + ":" + new_color.RowCode, new_color);



            }
        }

        /// <summary>
        /// Ignores the piece, so it returns the colour written last for this table, header and row
        /// by whichever piece wrote it.
        /// </summary>
        public Color? GetCellColor(String Table, String Header, String Row)
        {
            if (tables_colors.ContainsKey(Table))
            {
                if (tables_colors[Table].ContainsKey(Header + ":" + Row))
                    return tables_colors[Table][Header + ":" + Row].ColorValue;

            }
            return null;
        }

        /// <summary>
        /// Rebuilds both indexes from scratch, dropping colours set earlier by SetCellColor. Unlike
        /// SetCellColor, Add throws ArgumentException if the report holds two rows for the same
        /// cell.
        /// </summary>
        public void Init(Document report)
        {

            full_path_colors = new Dictionary<string, ColorTag>();
            tables_colors = new Dictionary<string, Dictionary<string, ColorTag>>();

            foreach (RALDEVIK_COLORS color_data in report.RALDEVIK_COLORSCollection.UnfilteredRows)
            {
                ColorTag tag = new ColorTag();
                tag.ColorFromXML(color_data.ColorCode);
                tag.PieceCode = color_data.PieceCode;
                tag.TableCode = color_data.TableCode;
                tag.HeaderCode = color_data.HeaderCode;
                tag.RowCode = color_data.RowCode;

                full_path_colors.Add(tag.PieceCode + ":" + tag.TableCode + ":" + tag.HeaderCode + ":" + tag.RowCode, tag);


                if (!tables_colors.ContainsKey(tag.TableCode))
                {
                    tables_colors.Add(tag.TableCode, new Dictionary<string, ColorTag>());
                }
                // Uses the indexer, not Add, so a second piece with the same table, header and row
                // replaces the earlier tag here while both tags stay in the full-path index.
                tables_colors[tag.TableCode][tag.HeaderCode + ":" + tag.RowCode] = tag;


            }


        }
    }

    public class ColorTag
    {
        public Color? ColorValue = null;
        public bool UseDefault = true;
        public string PieceCode = String.Empty;
        public string TableCode = String.Empty;
        public string HeaderCode = String.Empty;
        public string RowCode = String.Empty;

        public String Color4XML()
        {
            if (ColorValue != null)
            {
                // ToArgb packs alpha, red, green and blue into one Int32; for example, Color.Red
                // gives "-65536".
                return ((Color)ColorValue).ToArgb().ToString();
            }
            else
                return String.Empty;
        }


        /// <summary>
        /// Reverses Color4XML, so "-65536" becomes a colour with red's ARGB value. Text that does
        /// not parse as an Int32, such as null or "abc", falls back to Color.Black rather than
        /// leaving ColorValue null.
        /// </summary>
        public void ColorFromXML(String code)
        {
            Int32 _color = 0;
            if (Int32.TryParse(code, out _color))
            {
                ColorValue = Color.FromArgb(_color);
            }
            else
            {
                ColorValue = Color.Black;
            }
        }


    }


    public static class ColorHelper
    {
        /// <summary>
        /// Produces the same text as ColorTag.Color4XML does for a non-null colour, so ColorFromXML
        /// can read it back.
        /// </summary>
        public static String Color4XML(Color color)
        {
            return color.ToArgb().ToString();
        }
    }
}
