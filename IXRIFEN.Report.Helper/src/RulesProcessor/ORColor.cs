/*
 * Seven values: five graded levels from extra_low_value to extra_high_value, then unknown and
 * formula_collor.
 */
namespace IXRIFEN.Report.Helper.RulesProcessor
{
    public enum ORColor
    {
        extra_low_value, low_value, norm, high_value, extra_high_value, unknown, formula_collor
    }
}
