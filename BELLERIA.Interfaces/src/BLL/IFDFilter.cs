/*
 * Declares the operands for combining filter groups and for single filter conditions.
 */
namespace BELLERIA.BLL
{
    public enum FDFilterGroup_operand
    {
        /// <summary>
        /// AND starts at 1, so no member has the value 0, which is the default of an unset field of
        /// this type; FDFilter_operand counts from equal 0 to not_contains 14.
        /// </summary>
        AND = 1,
        OR,
        AND_NOT,
        OR_NOT
    }
    public enum FDFilter_operand
    {
        equal,
        not_equal,
        less,
        greater,
        less_or_equal,
        greater_or_equal,
        contains,
        equal_null,
        not_null,
        plain_string,
        in_block,
        not_in_block,
        in_this_row,
        not_in_this_row,
        not_contains
    }
}
