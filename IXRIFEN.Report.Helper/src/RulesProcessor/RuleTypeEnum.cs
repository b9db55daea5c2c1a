/*
 * Two rule kinds: norm has value 0, and rule has value 1.
 */
namespace IXRIFEN.Report.Helper.RulesProcessor
{
    public enum RuleTypeEnum
    {
        norm,
        rule
    }
}
