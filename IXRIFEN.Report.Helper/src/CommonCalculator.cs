/*
 * Evaluates report formulas in which each {...} placeholder names a cell: the placeholder is
 * replaced by the cell's numeric value, and the resulting text is evaluated with
 * DataTable.Compute. Before evaluation, SUM, ROUND and MOD calls are rewritten into plain
 * arithmetic by walking the tokens of an ExcelFormula. Other function calls are copied into
 * Compute syntax, with IF renamed to IIF. Control runs CalculateUnparsed →
 * CalculateUnparsedInternal → CalculateDataWithFormulas → processFunctions, which recurses through
 * the handlers for nested calls, → CalculateSimple. The ConverNullTo0 flag is passed down through
 * these calls and decides whether a missing or failed result comes back as null or as 0.
 */
#region Using

using System;
using System.Data;
using System.Globalization;
using IXRIFEN.Report.Helper.RulesProcessor;
#endregion

namespace IXRIFEN.Report.Helper
{
    public class CommonCalculator
    {
        /// <summary>
        /// Uses ConverNullTo0 = true. The Guid here is never null, so a non-null table helper is
        /// always queried with the targeted lookup, even for Guid.Empty.
        /// </summary>
        public static decimal? CalculateUnparsed(string UnparsedFormula,
            DataReadHelper dataReadHelper, DataReaderTableHelper dataReaderTableHelper, Guid TargetDRAROLIO)
        {
            return CalculateUnparsedInternal(UnparsedFormula, dataReadHelper, dataReaderTableHelper, TargetDRAROLIO, true);
        }

        /// <summary>
        /// Returns null when the table helper is null, even though nulls otherwise become 0 here.
        /// Otherwise it reads from the helper's DataReadHelperCommon with untargeted lookups.
        /// </summary>
        public static decimal? CalculateUnparsed(string UnparsedFormula, DataReaderTableHelper dataReaderTableHelper)
        {
            if (dataReaderTableHelper == null) return null;
            else return CalculateUnparsedInternal(UnparsedFormula, dataReaderTableHelper.DataReadHelperCommon, dataReaderTableHelper, null, true);

        }

        /// <summary>
        /// Same as the first overload, but the caller chooses whether null results become 0.
        /// </summary>
        public static decimal? CalculateUnparsed(string UnparsedFormula,
            DataReadHelper dataReadHelper, DataReaderTableHelper dataReaderTableHelper, Guid TargetDRAROLIO, bool ConverNullTo0)
        {
            return CalculateUnparsedInternal(UnparsedFormula, dataReadHelper, dataReaderTableHelper,TargetDRAROLIO, ConverNullTo0);
        }


        /// <summary>
        /// Placeholders are substituted one after another until no '{' remains, and only then is
        /// the text evaluated. If the formula has no placeholder at all, or every placeholder
        /// resolves to null, the result is null (0 with ConverNullTo0) and the text is never
        /// evaluated.
        /// </summary>
        protected static decimal? CalculateUnparsedInternal(string UnparsedFormula,
            DataReadHelper dataReadHelper, DataReaderTableHelper dataReaderTableHelper, Guid? TargetDRAROLIO, bool ConverNullTo0)
        {
            decimal? rtnValue = null;
            // Stays true until at least one placeholder yields a non-null value, and decides at
            // the end whether evaluation happens.
            bool hasNull = true;
            int i = 0, j = 0;
            string str = string.Empty;
            str = UnparsedFormula;
            // i is the position of the next '{'. j stays 0, so the closing brace used is the first
            // '}' in the current text.
            i =UnparsedFormula.IndexOf('{');
            string st;
            int fIndex;
            string val;
            object obj;
            if (i >= 0)
                while (i >= 0)
                {
                    st = string.Empty;
                    if (ConverNullTo0) st = "0";
                    // With no '}' left, the method returns null, or 0 with ConverNullTo0.
                    fIndex = str.IndexOf('}', j);
                    if (fIndex < 0)
                    {
                        if (ConverNullTo0)
                        {
                            rtnValue = 0;
                        }
                        return rtnValue;
                    }
                    // The text between the braces is the cell key; for "{X}*2" the key is "X".
                    val = str.Substring(i + 1, fIndex - i - 1);
                    obj = null;
                    // The table helper takes precedence when both helpers are given. A target
                    // selects GetCellValueTargeted with two null extra arguments.
                    if (dataReaderTableHelper != null)
                    {
                        if (TargetDRAROLIO != null)
                            obj = dataReaderTableHelper.GetCellValueTargeted(val, TargetDRAROLIO.Value, null, null);
                        else obj = dataReaderTableHelper.GetCellValue(val);
                    }
                    else
                    {
                        // For the plain read helper, Guid.Empty counts as no target.
                        if (TargetDRAROLIO != null && !Guid.Empty.Equals(TargetDRAROLIO))
                            obj = dataReadHelper.GetCellValueTargeted(val, TargetDRAROLIO.Value, null, null);
                        else obj = dataReadHelper.GetCellValue(val);
                    }
                    if (obj != null)
                    {
                        // n starts at 0, so text that does not parse as a number is substituted as
                        // 0 but still counts as a present value.
                        decimal? n = 0;
                        if (obj is decimal) n = (decimal)obj;
                        else if (obj is double || obj is float || obj is int || obj is long)
                        {
                            n = Convert.ToDecimal(obj);
                        }
                        else
                        {
                            decimal fres = 0;
                            // Commas are turned into points and the text is parsed with the
                            // invariant culture, so a value like "1,5" reads as 1.5 in any culture.
                            if (decimal.TryParse(obj.ToString().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out fres))
                            {
                                n = fres;
                            }
                        }

                        // Any non-null cell value marks the formula as having data. The decimal is
                        // formatted in the current culture and its commas turned into points, so
                        // 1,5 becomes "1.5" for the evaluator.
                        hasNull = false;
                        if (n != null)
                            st = n.ToString().Replace(',', '.');
                        else
                        {
                            st = "0";
                        }
                    }
                    else
                    {
                        // A null cell stands as 0 in the expression; only hasNull decides whether
                        // all-null input skips evaluation.
                        st = "0";
                    }
                    // Every occurrence of the same placeholder is replaced at once, so "{X}+{X}"
                    // looks X up once. The next search starts again from the beginning of the
                    // rewritten text.
                    str = str.Replace("{" + val + "}", st);
                    j = 0;
                    i = str.IndexOf('{');
                }
            // Reached both when the formula had no '{' and when every placeholder was null.
            if (hasNull)
                if (!ConverNullTo0)
                    return null;
                else return 0;
            else
            {
                // Any exception thrown during evaluation maps to null, or to 0 with ConverNullTo0.
                try
                {
                    rtnValue = CommonCalculator.CalculateDataWithFormulas(str, ConverNullTo0);
                }
                catch
                {
                    if (!ConverNullTo0) return null;
                    return 0;
                }
                return rtnValue;
            }
        }

        /// <summary>
        /// Evaluates text that contains no placeholders. ';' becomes '=' before tokenizing
        /// (processSUM treats '=' as an argument separator), and a leading "=" is added so the text
        /// is tokenized as a formula. Any exception inside the try, such as a zero MOD divisor or
        /// an out-of-range ROUND digit count, gives null, and then 0 if ConverNullTo0 is set.
        /// </summary>
        public static decimal? CalculateDataWithFormulas(string formula, bool ConverNullTo0)
        {
            decimal? res = null;
            // The tokenizer runs before the try block, so its exceptions reach the caller;
            // CalculateUnparsedInternal catches them.
            ExcelFormula ef = new ExcelFormula("=" + formula.Replace(';', '='));
            try
            {
                // Without function tokens, the original text, with ';' left unchanged, goes
                // straight to the evaluator.
                if (ef.HasFormulas)
                {
                    string newF = processFunctions(ef, 0, ef.Count - 1, ConverNullTo0);

                    res = CalculateSimple(newF, ConverNullTo0);
                }
                else res = CalculateSimple(formula, ConverNullTo0);
            }
            catch { res = null; }
            if (ConverNullTo0 && res == null)
            {
                decimal n = 0;
                res = n;
            }
            return res;
        }

        /// <summary>
        /// Compute errors are swallowed and leave strRes empty. Compute's result is turned to text
        /// and parsed back, both in the current culture. Non-numeric results, such as True from a
        /// comparison, do not parse and become null, or 0 with ConverNullTo0.
        /// </summary>
        public static decimal? CalculateSimple(string formula, bool ConverNullTo0)
        {
            decimal? res = null;

            var strRes = string.Empty;
            try
            {
                strRes = new DataTable().Compute(formula, "").ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrWhiteSpace(strRes))
            {
                decimal dRes = 0;
                if (decimal.TryParse(strRes, out dRes))
                {
                    res = dRes;
                }
            }

            if (ConverNullTo0 && res==null)
            {
                decimal n = 0;
                res = n;
            }         
            return res;
        }

        /// <summary>
        /// Rewrites tokens indexSTART..indexEND into expression text. The scan locks onto the first
        /// function Start it meets; further Starts before that function's Stop only set hasSubFN. A
        /// Stop is paired with its Start by equal PosStart. The formula text before each function
        /// is copied verbatim, followed by the function's rewritten result, and the text after the
        /// last function is appended at the end. Handlers call this recursively with narrower
        /// ranges for nested calls.
        /// </summary>
        public  static string processFunctions(ExcelFormula excelFormula, int indexSTART, int indexEND, bool ConverNullTo0)
        {
            string str = string.Empty;
            string subResult = string.Empty;
            int startIndex = -1, stopIndex = -1, curIndex = indexSTART;
            bool hasSubFN = false;

            for (int i = indexSTART; i <= indexEND; i++)
            {
                if (excelFormula[i].Type == ExcelFormulaTokenType.Function 
                    && excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Start)
                {
                    if (startIndex != -1) hasSubFN = true;
                    else startIndex = i;
                }
                if (excelFormula[i].Type == ExcelFormulaTokenType.Function 
                    && excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Stop
                    && startIndex != -1 && excelFormula[i].PosStart == excelFormula[startIndex].PosStart)
                {
                    stopIndex = i;
                    subResult = string.Empty;
                    // Names are matched case-insensitively; every name other than SUM, ROUND and
                    // MOD goes to function2String.
                    switch (excelFormula[startIndex].Value.ToUpper())
                    {
                        case "SUM":
                            subResult = processSUM(excelFormula, startIndex, stopIndex, hasSubFN, ConverNullTo0);
                            break;
                        case "ROUND":
                            subResult = processRound(excelFormula, startIndex, stopIndex, hasSubFN, ConverNullTo0);
                            break;
                        case "MOD":
                            subResult = processMOD(excelFormula, startIndex, stopIndex, hasSubFN, ConverNullTo0);
                            break;
                        default:
                            subResult = function2String(excelFormula, startIndex, stopIndex, hasSubFN, ConverNullTo0);
                            break;
                    }
                    // dDefaultStyle is the text offset where the untouched text before this
                    // function begins. It is the curIndex token's start, or, when curIndex is the
                    // previous function's Stop, the start of the token after it, so that Stop's
                    // text is not copied twice.
                    int dDefaultStyle = excelFormula[curIndex].PosStart;

                    if (excelFormula[curIndex].Subtype == ExcelFormulaTokenSubtype.Stop)
                        if (curIndex < excelFormula.Count)
                            dDefaultStyle = excelFormula[curIndex + 1].PosStart;
                        else dDefaultStyle = excelFormula[curIndex - 1].PosStart + 1;

                    str += excelFormula.Formula.Substring(dDefaultStyle, excelFormula[startIndex].PosStart - dDefaultStyle);          
                    str += subResult;

                    // Moving curIndex to this Stop makes the next copied gap and the tail start
                    // after it. Resetting startIndex lets the next function at the outer level be
                    // found.
                    curIndex = stopIndex;
                    startIndex = -1;
                    stopIndex = -1;
                    hasSubFN = false;
                }
            }
            // Copies from the token after the last handled Stop to the end of the indexEND token's
            // text. When the last function ends at indexEND, nothing is added.
            if(curIndex < indexEND)
            {
                str += excelFormula.Formula.Substring(excelFormula[curIndex + 1].PosStart,
                    excelFormula[indexEND].PosStart + excelFormula[indexEND].Value.Length - excelFormula[curIndex + 1].PosStart);
            }
            return str;
        }

        /// <summary>
        /// Computes a MOD call spanning the Start token at index to the Stop at endIndex, and
        /// returns the remainder as text to splice into the formula.
        /// </summary>
        public static string processMOD(ExcelFormula excelFormula, int index, int endIndex, bool hasSubFN, bool ConverNullTo0)
        {
            string str = string.Empty;

            decimal iRes = 0;
            // The last argument before the Stop token is the divisor. It is parsed with the
            // invariant culture, since the formula text uses '.' as the decimal separator. If the
            // divisor does not parse, the whole MOD call is dropped from the formula.
            if (!decimal.TryParse(excelFormula[endIndex - 1].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out iRes)) return string.Empty;

            // For MOD(7,3) the tokens are Start, 7, separator, 3, Stop. The token at endIndex-2 is
            // the separator, so the dividend is the formula text from "7" up to the separator.
            // When the token at endIndex-2 is a function token, the dividend ends one token
            // earlier. Nested calls in the dividend are rewritten through processFunctions;
            // otherwise the raw text is used.
            if (excelFormula[endIndex - 2].Type == ExcelFormulaTokenType.Function)
                if (hasSubFN) str = processFunctions(excelFormula, index + 1, endIndex - 3, ConverNullTo0);
                else str = excelFormula.Formula.Substring(excelFormula[index + 1].PosStart, excelFormula[endIndex - 3].PosStart - excelFormula[index + 1].PosStart);
            else
                if (hasSubFN) str = processFunctions(excelFormula, index + 1, endIndex - 2, ConverNullTo0);
            else str = excelFormula.Formula.Substring(excelFormula[index + 1].PosStart, excelFormula[endIndex - 2].PosStart - excelFormula[index + 1].PosStart);

            decimal? iRes2 = CalculateSimple(str, ConverNullTo0);
            // In the example, CalculateSimple gives 7 and the result is "1". A zero divisor throws
            // here, and CalculateDataWithFormulas catches it.
            if (iRes2 != null) str = (iRes2 % iRes).ToString();
            else
            {
                if (ConverNullTo0) str = "0";
                else str = "";
            }
            return str.Replace(',', '.');
        }

        /// <summary>
        /// Copies a function call into Compute syntax. Only the exact name "IF" is renamed to IIF:
        /// this match is case-sensitive, unlike the dispatch. Tokens are copied by their Value, so
        /// separators keep their own text.
        /// </summary>
        private static string function2String(ExcelFormula excelFormula, int index, int endIndex, bool hasSubFN, bool ConverNullTo0)
        {
            string returnStr = string.Empty;

            switch (excelFormula[index].Value)
            {
                case "IF":
                    returnStr = "IIF(";
                    break;
                default:
                    returnStr = excelFormula[index].Value + "(";
                    break;
            }

            int i = index + 1;
            int startfSub = 0;
            while (i < endIndex)
            {
                if (excelFormula[i].Type == ExcelFormulaTokenType.Function &&
                    excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Start)
                {
                    startfSub = i;
                    // Advances to the Stop whose PosStart matches the nested Start; that whole
                    // span is then rewritten through processFunctions.
                    while (excelFormula[i].Type != ExcelFormulaTokenType.Function ||
                        excelFormula[i].Subtype != ExcelFormulaTokenSubtype.Stop ||
                        excelFormula[i].PosStart != excelFormula[startfSub].PosStart)
                    {
                        i++;
                        if (i >= endIndex) break;
                    }
                    // If no matching Stop is found before endIndex, the remaining arguments are
                    // dropped and the call is closed with only ")".
                    if (i >= endIndex) break;
                    returnStr += processFunctions(excelFormula, startfSub, i, ConverNullTo0);
                }
                else returnStr += excelFormula[i].Value;
                i++;
            }
            returnStr += ")";
            return returnStr;
        }

        /// <summary>
        /// Rewrites a SUM call as a parenthesized addition of its arguments.
        /// </summary>
        public static string processSUM(ExcelFormula excelFormula, int index, int endIndex, bool hasSubFN, bool ConverNullTo0)
        {
            string str = string.Empty;
            // With nested functions, only top-level Operand tokens and whole nested calls become
            // summands; top-level operators are not copied. SUM(1,ROUND(2.55,1)) gives "(1+2.6)":
            // the 1 starts "(1", and the ROUND Stop appends "+" and the "2.6" returned by
            // processFunctions over the ROUND span.
            if (hasSubFN)
            {
                int numOfFindFn = 0;
                int subfUnStart = 0;
                for (int i = index + 1; i < endIndex; i++)
                {
                    if (excelFormula[i].Type == ExcelFormulaTokenType.Operand && numOfFindFn == 0)
                    {
                        if (str.Length != 0) str += '+';
                        else str += "(";
                        str += excelFormula[i].Value;
                    }
                    // numOfFindFn counts open nested functions; a Stop while it is 1 closes a call
                    // directly inside the SUM.
                    if (excelFormula[i].Type == ExcelFormulaTokenType.Function &&
                        excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Start)
                    {
                        if (numOfFindFn == 0) subfUnStart = i;
                        numOfFindFn++;
                    }
                    if (excelFormula[i].Type == ExcelFormulaTokenType.Function &&
                        excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Stop)
                    {
                        if (numOfFindFn == 1)
                        {
                            if (str.Length != 0) str += '+';
                            else str += "(";
                            str += processFunctions(excelFormula, subfUnStart, i, ConverNullTo0);
                        }
                        if (numOfFindFn > 0) numOfFindFn--;
                    }
                }
            }
            else
            {
                // Without nested functions, the argument tokens are copied as they are and the
                // argument separators become '+'. For example, SUM(5-2,3) becomes (5-2+3). An '='
                // separates arguments too: it stands for ';' and joins the cells of a range.
                for (int i = index + 1; i < endIndex; i++)
                {
                    if (str.Length == 0) str += "(";
                    if (excelFormula[i].Type == ExcelFormulaTokenType.Argument
                        || (excelFormula[i].Type == ExcelFormulaTokenType.OperatorInfix && excelFormula[i].Value == "=")) str += '+';
                    else if (excelFormula[i].Type == ExcelFormulaTokenType.Subexpression)
                        str += excelFormula[i].Subtype == ExcelFormulaTokenSubtype.Start ? "(" : ")";
                    else str += excelFormula[i].Value;
                }
            }
            str += ')';
            // Commas left in copied operands or nested results become decimal points.
            return str.Replace(',', '.');
        }

        /// <summary>
        /// Returns the rounded value of a ROUND call as text. The digit count, taken from the last
        /// argument, is parsed as an int in the current culture; if it does not parse, the call is
        /// dropped as empty text. The first argument is extracted as in processMOD.
        /// </summary>
        public static string processRound(ExcelFormula excelFormula, int index, int endIndex, bool hasSubFN, bool ConverNullTo0)
        {
            string str = string.Empty;

            int iRes = 0;
            if (!int.TryParse(excelFormula[endIndex - 1].Value, out iRes)) return string.Empty;

            if (excelFormula[endIndex - 2].Type == ExcelFormulaTokenType.Function)
                if (hasSubFN) str = processFunctions(excelFormula, index + 1, endIndex - 3, ConverNullTo0);
                else str = excelFormula.Formula.Substring(excelFormula[index + 1].PosStart, excelFormula[endIndex - 3].PosStart - excelFormula[index + 1].PosStart);
            else
                if (hasSubFN) str = processFunctions(excelFormula, index + 1, endIndex - 2, ConverNullTo0);
            else str = excelFormula.Formula.Substring(excelFormula[index + 1].PosStart, excelFormula[endIndex - 2].PosStart - excelFormula[index + 1].PosStart);

            // ROUND(2.345,2) evaluates 2.345 and rounds to 2.35. A digit count outside the range
            // Math.Round accepts throws, and CalculateDataWithFormulas catches it.
            decimal? iRes2 = CalculateSimple(str, ConverNullTo0);
            // Midpoints are rounded away from zero, so ROUND(2.5,0) gives 3 as in a spreadsheet.
            if (iRes2 != null) str = Math.Round(iRes2.Value, iRes, MidpointRounding.AwayFromZero).ToString();
            else
            {
                if (ConverNullTo0) str = "0";
                else str = "";
            }
            return str.Replace(',', '.');
        }
    }
}
