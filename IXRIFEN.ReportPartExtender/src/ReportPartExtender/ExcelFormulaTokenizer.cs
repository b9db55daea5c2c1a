/*
 * Two enums that classify spreadsheet formula tokens: the type gives a token's role, and the
 * subtype refines it.
 */
namespace IXRIFEN.ReportPartExtender
{


    public enum ExcelFormulaTokenSubtype
    {
        /// <summary>
        /// Value 0, the default for an unset field, as is Noop below.
        /// </summary>
        Nothing,
        Start,
        Stop,
        Text,
        Number,
        Logical,
        Error,
        Range,
        Math,
        Concatenation,
        Intersection,
        Union
    }

    public enum ExcelFormulaTokenType
    {
        Noop,
        Operand,
        Function,
        Subexpression,
        Argument,
        OperatorPrefix,
        OperatorInfix,
        OperatorPostfix,
        Whitespace,
        Unknown

    }
}
