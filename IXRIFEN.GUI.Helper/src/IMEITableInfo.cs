/*
 * Gives string summaries of a cell, found by row and column codes or by the full code path.
 */
using System;

namespace IXRIFEN.GUI.Helper
{
    public interface IMEITableInfo
    {
        Tuple<string, string> GetCellSummary(string RowCode, string HeaderCode);

        Tuple<string, string, string, string> GetCellSummary(string ReportCode, string PieceCode, string TableCode, string RowCode, string HeaderCode);

    }
}
