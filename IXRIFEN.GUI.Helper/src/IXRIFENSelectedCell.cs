/*
 * Holds the codes that place one selected report cell: report, piece, table, row and header, each
 * starting as an empty string instead of null.
 */
namespace IXRIFEN.GUI.Helper
{

    public class IXRIFENSelectedCell : IMEISelectedCell
    {
        public string ReportCode { get; set; } = string.Empty;

        public string PieceCode { get; set; } = string.Empty;

        public string TableCode { get; set; } = string.Empty;

        public string RowCode { get; set; } = string.Empty;

        public string HeaderCode { get; set; } = string.Empty;

        public IXRIFENSelectedCell()
        {
        }
    }
}
