using System.Collections.Generic;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// A summary rule still to be added to a table of a summary report: the table's rules, the
    /// summary row code, the rows it adds up and the headers that can be summed.
    /// </summary>
    public class TableRuleSummStab
    {
        public string Key = string.Empty;
        public bool NeedBuildSummary = false;
        public BELLERIA.JSON.JsonableElement TableRule = null;
        public string RowSummaryCode = string.Empty;
        public List<string> RowCodes = new List<string>();
        public List<string> SummarizebleHeaders = new List<string>();
    }
}
