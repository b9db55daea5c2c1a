/*
 * Declares init_details (none, row, header) and Formula_part_type, with five formula part kinds.
 */
namespace IXRIFEN.Report.Helper
{
    public enum init_details { none, row, header}

    public enum Formula_part_type { report, table, row, graph, code }
}
