using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// How one report table is summed in a summary report; its SUMMARY_TYPE system setting holds
    /// the SummaryTypeInTable as an int.
    /// </summary>
    public class TableInDG
    {
        public enum SummaryTypeInTable
        {
            /// <summary>
            /// The cells of the reports are added up.
            /// </summary>
            SUMMARY = 0,
            /// <summary>
            /// The rows of the reports are appended one after another.
            /// </summary>
            ROWWISE = 1
        }

        public LORRANIA_REPORT_TABLE Table = null;
        public SummaryTypeInTable SummaryType = SummaryTypeInTable.SUMMARY;
        /// <summary>
        /// Whether the user may change SummaryType.
        /// </summary>
        public bool CanBeChanged = false;
    }
}
