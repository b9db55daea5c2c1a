/*
 * Token classification for Excel formulas: ten token types, covering operands, functions,
 * subexpressions, arguments, prefix, infix and postfix operators, and whitespace, plus twelve
 * subtypes for start and stop, literal kinds, ranges and operator kinds.
 */
using System;

namespace IXRIFEN.Report.Helper.RulesProcessor
{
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
    };

    public enum ExcelFormulaTokenSubtype
    {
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
    };
}
