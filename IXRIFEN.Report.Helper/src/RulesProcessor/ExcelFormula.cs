/*
 * Tokenizes a spreadsheet formula into an ordered list of ExcelFormulaToken. The constructor
 * stores the text and parses it at once. Parse makes one left-to-right pass: ordinary characters
 * collect in a buffer, which is flushed as an operand whenever a quote, operator, whitespace,
 * comma or parenthesis begins a new token. A stack pairs each '(' with its ')'. SetSubtypes then
 * makes a second pass that classifies operands and marks unary signs. HasFormulas and callers read
 * the finished list.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IXRIFEN.Report.Helper.RulesProcessor
{
    /// <summary>
    /// One token of a spreadsheet formula. PosStart is the index in ExcelFormula.Formula where the
    /// token starts; the Stop token of a function or subexpression carries the PosStart of its
    /// Start token, so the two can be paired.
    /// </summary>
    public class ExcelFormulaToken
    {
        /// <summary>
        /// Raw text of the token; text literals keep their quotes and any doubled quotes.
        /// </summary>
        public string Value { get; private set; }
        /// <summary>
        /// Type and Subtype are settable within the assembly, so SetSubtypes can reclassify tokens
        /// after Parse has created them.
        /// </summary>
        public ExcelFormulaTokenType Type { get; internal set; }
        public ExcelFormulaTokenSubtype Subtype { get; internal set; }
        public int PosStart { get; private set; }

        internal ExcelFormulaToken(string value, ExcelFormulaTokenType type, ExcelFormulaTokenSubtype subtype, int posStart)
        {
            Value = value;
            Type = type;
            Subtype = subtype;
            PosStart = posStart;
        }
    }

    /// <summary>
    /// Splits a spreadsheet formula ("=SUM(A1,2)*3") into operands, functions, subexpressions,
    /// arguments and operators. Text that does not start with '=' is one Text operand.
    /// </summary>
    public class ExcelFormula : List<ExcelFormulaToken>
    {
        /// <summary>
        /// Never null: a null argument becomes an empty string.
        /// </summary>
        public string Formula { get; private set; }

        /// <summary>
        /// Parsing happens once, here; the list is not rebuilt later.
        /// </summary>
        public ExcelFormula(string formula)
        {
            Formula = formula ?? string.Empty;
            Parse();
        }

        /// <summary>
        /// True when the formula calls at least one function.
        /// </summary>
        public bool HasFormulas
        {
            // Stop tokens also carry the Function type, so each call is matched twice, which does
            // not change the result.
            get { return Exists(t => t.Type == ExcelFormulaTokenType.Function); }
        }

        private void Parse()
        {
            string f = Formula;
            // Example: "", "=" or "5+3" each yield a single Text operand holding the whole string.
            if (f.Length < 2 || f[0] != '=')
            {
                Add(new ExcelFormulaToken(f, ExcelFormulaTokenType.Operand, ExcelFormulaTokenSubtype.Text, 0));
                return;
            }

            Stack<ExcelFormulaToken> open = new Stack<ExcelFormulaToken>();
            StringBuilder value = new StringBuilder();
            // Index 0 holds '=', so scanning starts at 1; valueStart records where the current
            // buffer began.
            int valueStart = 1;
            int i = 1;

            // Emits the buffer as an operand with subtype Nothing, to be classified later; an
            // empty buffer emits nothing.
            Action flush = () =>
            {
                if (value.Length > 0)
                {
                    Add(new ExcelFormulaToken(value.ToString(), ExcelFormulaTokenType.Operand, ExcelFormulaTokenSubtype.Nothing, valueStart));
                    value.Length = 0;
                }
            };

            while (i < f.Length)
            {
                char c = f[i];
                // Set only while the buffer is empty, so it ends up pointing at the first buffered
                // character.
                if (value.Length == 0)
                    valueStart = i;

                if (c == '"')
                {
                    // A text literal runs to the closing quote; a doubled quote stands for one.
                    flush();
                    // Example: "a""b" becomes one token with value "a""b": the doubled quote is
                    // kept as two characters and the last quote ends the literal. An unclosed
                    // literal runs to the end of the formula.
                    int start = i++;
                    StringBuilder text = new StringBuilder("\"");
                    while (i < f.Length)
                    {
                        if (f[i] == '"' && i + 1 < f.Length && f[i + 1] == '"') { text.Append("\"\""); i += 2; continue; }
                        text.Append(f[i]);
                        if (f[i++] == '"') break;
                    }
                    Add(new ExcelFormulaToken(text.ToString(), ExcelFormulaTokenType.Operand, ExcelFormulaTokenSubtype.Text, start));
                    continue;
                }
                // Nothing is flushed, so in 'My Sheet'!A1 the quoted name, '!' and A1 form one
                // operand; an unclosed quote or bracket takes the rest of the formula.
                if (c == '\'' || c == '[')
                {
                    // A quoted sheet name or a bracketed part belongs to the operand being read.
                    char close = c == '[' ? ']' : '\'';
                    value.Append(c);
                    i++;
                    while (i < f.Length)
                    {
                        value.Append(f[i]);
                        if (f[i++] == close) break;
                    }
                    continue;
                }
                if (c == '#')
                {
                    // An error literal such as #DIV/0! or #N/A.
                    flush();
                    int start = i;
                    while (i < f.Length && !IsDelimiter(f[i]) || i == start) i++;
                    Add(new ExcelFormulaToken(f.Substring(start, i - start), ExcelFormulaTokenType.Operand, ExcelFormulaTokenSubtype.Error, start));
                    continue;
                }
                // Example: in "=1.5E+3", at '+' the buffer is "1.5E" and "1.5" parses, so '+'
                // joins the number; in "=SE+1", "S" does not parse, so '+' becomes an operator.
                if ((c == '+' || c == '-') && value.Length > 1 && char.ToUpperInvariant(value[value.Length - 1]) == 'E' && IsNumber(value.ToString(0, value.Length - 1)))
                {
                    // The sign of an exponent (1.5E+3) is part of the number.
                    value.Append(c);
                    i++;
                    continue;
                }
                // A run of whitespace becomes one token; SetSubtypes skips these, so spaces do not
                // affect sign detection.
                if (c == ' ' || c == '\n' || c == '\r' || c == '\t')
                {
                    flush();
                    int start = i;
                    while (i < f.Length && char.IsWhiteSpace(f[i])) i++;
                    Add(new ExcelFormulaToken(f.Substring(start, i - start), ExcelFormulaTokenType.Whitespace, ExcelFormulaTokenSubtype.Nothing, start));
                    continue;
                }
                // Two-character comparisons are tested before single characters; otherwise ">="
                // would split into '>' and '='.
                if (i + 1 < f.Length && (f.Substring(i, 2) == ">=" || f.Substring(i, 2) == "<=" || f.Substring(i, 2) == "<>"))
                {
                    flush();
                    Add(new ExcelFormulaToken(f.Substring(i, 2), ExcelFormulaTokenType.OperatorInfix, ExcelFormulaTokenSubtype.Logical, i));
                    i += 2;
                    continue;
                }
                // '+' and '-' are always infix here; SetSubtypes may turn them into prefix
                // operators.
                if ("+-*/^&=><".IndexOf(c) >= 0)
                {
                    flush();
                    ExcelFormulaTokenSubtype subtype = c == '&' ? ExcelFormulaTokenSubtype.Concatenation
                        : "=><".IndexOf(c) >= 0 ? ExcelFormulaTokenSubtype.Logical : ExcelFormulaTokenSubtype.Math;
                    Add(new ExcelFormulaToken(c.ToString(), ExcelFormulaTokenType.OperatorInfix, subtype, i));
                    i++;
                    continue;
                }
                if (c == '%')
                {
                    flush();
                    Add(new ExcelFormulaToken("%", ExcelFormulaTokenType.OperatorPostfix, ExcelFormulaTokenSubtype.Nothing, i));
                    i++;
                    continue;
                }
                if (c == '(')
                {
                    // A name right before '(' is a function; a bare '(' opens a subexpression.
                    ExcelFormulaToken start;
                    // Example: "SUM(" gives a Function Start token with value SUM, positioned at
                    // 'S'; a '(' after an operator gives a Subexpression Start token.
                    if (value.Length > 0)
                    {
                        start = new ExcelFormulaToken(value.ToString(), ExcelFormulaTokenType.Function, ExcelFormulaTokenSubtype.Start, valueStart);
                        value.Length = 0;
                    }
                    else
                        start = new ExcelFormulaToken(string.Empty, ExcelFormulaTokenType.Subexpression, ExcelFormulaTokenSubtype.Start, i);
                    Add(start);
                    open.Push(start);
                    i++;
                    continue;
                }
                // Only a comma directly inside a function's parentheses separates arguments;
                // elsewhere it falls through to the union operator below.
                if (c == ',' && open.Count > 0 && open.Peek().Type == ExcelFormulaTokenType.Function)
                {
                    flush();
                    Add(new ExcelFormulaToken(",", ExcelFormulaTokenType.Argument, ExcelFormulaTokenSubtype.Nothing, i));
                    i++;
                    continue;
                }
                if (c == ',')
                {
                    flush();
                    Add(new ExcelFormulaToken(",", ExcelFormulaTokenType.OperatorInfix, ExcelFormulaTokenSubtype.Union, i));
                    i++;
                    continue;
                }
                if (c == ')')
                {
                    flush();
                    if (open.Count > 0)
                    {
                        ExcelFormulaToken start = open.Pop();
                        // The Stop token copies the Start token's type and PosStart, which is how
                        // the two are paired. A ')' with nothing open becomes Unknown, and a '('
                        // never closed has no Stop token.
                        Add(new ExcelFormulaToken(")", start.Type, ExcelFormulaTokenSubtype.Stop, start.PosStart));
                    }
                    else
                        Add(new ExcelFormulaToken(")", ExcelFormulaTokenType.Unknown, ExcelFormulaTokenSubtype.Nothing, i));
                    i++;
                    continue;
                }

                value.Append(c);
                i++;
            }
            // Emits an operand that runs to the end of the formula.
            flush();
            // Must run after the whole list exists, because sign detection looks back at the
            // previous token.
            SetSubtypes();
        }

        /// <summary>
        /// Operands become numbers, logicals or ranges, and a '+' or '-' with no operand before it
        /// becomes a prefix operator.
        /// </summary>
        private void SetSubtypes()
        {
            ExcelFormulaToken previous = null;
            foreach (ExcelFormulaToken token in this)
            {
                if (token.Type == ExcelFormulaTokenType.Whitespace)
                    continue;
                if (token.Type == ExcelFormulaTokenType.Operand && token.Subtype == ExcelFormulaTokenSubtype.Nothing)
                {
                    // Example: "2.5" is a Number, "true" a Logical, and "A1", "B2:C3" or a defined
                    // name a Range.
                    if (IsNumber(token.Value))
                        token.Subtype = ExcelFormulaTokenSubtype.Number;
                    else if (token.Value.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || token.Value.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                        token.Subtype = ExcelFormulaTokenSubtype.Logical;
                    else
                        token.Subtype = ExcelFormulaTokenSubtype.Range;
                }
                if (token.Type == ExcelFormulaTokenType.OperatorInfix && (token.Value == "+" || token.Value == "-"))
                {
                    // Example: in "=-A1*-2" both signs become prefix, the first with no previous
                    // token and the second after '*'; in "=(A1)-2" the sign follows a Stop token
                    // and stays infix.
                    bool afterOperand = previous != null &&
                        (previous.Type == ExcelFormulaTokenType.Operand || previous.Type == ExcelFormulaTokenType.OperatorPostfix ||
                        (previous.Subtype == ExcelFormulaTokenSubtype.Stop));
                    if (!afterOperand)
                        token.Type = ExcelFormulaTokenType.OperatorPrefix;
                }
                previous = token;
            }
        }

        private static bool IsDelimiter(char c)
        {
            // Used only to end error literals; ';' appears here though it is not a token of its
            // own.
            return " ,)+-*/^&=><%;".IndexOf(c) >= 0;
        }

        private static bool IsNumber(string s)
        {
            double d;
            // Float allows a sign, a decimal point and an exponent; the invariant culture makes
            // '.' the decimal separator on any locale.
            return double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }
    }
}
