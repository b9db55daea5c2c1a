/*
 * Returns a report cell, with or without a report code.
 */
namespace IXRIFEN.GUI.Helper
{
    public interface IRaldeVikCellChooser
    {
        IMEISelectedCell GetReportCell();
        
        IMEISelectedCell GetReportCell(string ReportCode);
    }
}
