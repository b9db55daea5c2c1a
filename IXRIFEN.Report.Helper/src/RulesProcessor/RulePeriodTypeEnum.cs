/*
 * Five rule period kinds; HalfYear is declared after Free, giving it value 4.
 */
namespace IXRIFEN.Report.Helper.RulesProcessor
{
    public enum RulePeriodTypeEnum
    {
        Year,
        Quarter,
        Month,
        Free,
        HalfYear
    }
}
