/*
 * Three Excel kinds, old, xml and unknown, numbered 0 to 2.
 */
namespace IXRIFEN.Report.Helper.Excel
{
    public enum ExcelType
    {
        old, xml, unknown
    }
}
