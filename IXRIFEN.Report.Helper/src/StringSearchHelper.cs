using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Static text helpers; wildcard templates are matched case-insensitively and always anchored
    /// at the start of the text by WildcardToRegex.
    /// </summary>
    public static class StringSearchHelper
    {
        /// <summary>
        /// Есть ли в начале строки text2searchin подстрока, к-я маскируеться под 
        /// шаблоном search_template. В качестве подстановочных знаков в шаблоне 
        /// можно использовать "*" и "?".
        /// </summary>
        /// <param name="search_template">Искомый шаблон</param>
        /// <param name="text2searchin">Где искать</param>
        /// <returns>true если найдено, false - нет.</returns>
        public static bool isNextIsPattern(string search_template, string text2searchin, out int length)
        {
            length = 0;
            bool result = false;//предполагаем необходимость поиска с начнла строки text2searchin

            //экранируем спец. символы для case insensive search в строке и возвращаем символы * и ? на место
            string code_regexp = WildcardToRegex(search_template);

            //используем поиск по шаблону (регулярному выражению) (в данном случае если шаблон маскирует подстроку - 
            //то функция поиска вернет результат поиска)
            System.Text.RegularExpressions.MatchCollection matches = 
                System.Text.RegularExpressions.Regex.Matches(
                    text2searchin,
                    code_regexp, 
                    RegexOptions.IgnoreCase
                );
            // Only the first match matters; with the leading "^" it can only sit at index 0, so
            // the index check is a second guard for prepared patterns without an anchor.
            if (matches.Count > 0)//если вдруг вернулось больше 0
            {
                if (matches[0].Index == 0)//а индекс подстроки 0, т.е. начало строки
                {
                    result = true;//помечаем что результат положительный
                    // Callers use length to cut the matched prefix off text2searchin; for template
                    // "AB*" on "abc def" the match is the whole string, so length is 7.
                    length = matches[0].Length;//определяем длину найденной подстроки - используется в дальнейшем для удаления найденной подстроки
                }
            }

            return result;//возвращаем результат
        }
        /// <summary>
        /// With prepared_regexp true the template is used as a raw regex, so without its own "^" a
        /// match later in the text is found first and the method returns false.
        /// </summary>
        public static bool isNextIsPattern(string search_template, string text2searchin, out int length, bool prepared_regexp)
        {
            length = 0;
            bool result = false;//предполагаем необходимость поиска с начнла строки text2searchin
            // A prepared regex is passed through unchanged; any regex syntax error surfaces here
            // as an exception from Regex.
            string code_regexp = prepared_regexp? search_template: WildcardToRegex(search_template);

            System.Text.RegularExpressions.MatchCollection matches =
                System.Text.RegularExpressions.Regex.Matches(
                    text2searchin,
                    code_regexp,
                    RegexOptions.IgnoreCase
                );
            if (matches.Count > 0)//если вдруг вернулось больше 0
            {
                if (matches[0].Index == 0)//а индекс подстроки 0, т.е. начало строки
                {
                    result = true;//помечаем что результат положительный
                    length = matches[0].Length;//определяем длину найденной подстроки - используется в дальнейшем для удаления найденной подстроки
                }
            }

            return result;//возвращаем результат
        }
        /// <summary>
        /// Tests the whole template as a wildcard from the start of the text; no length is
        /// reported.
        /// </summary>
        public static bool isNextIsPattern(string search_template, string text2searchin)
        {
            return isNextIsPattern(search_template, text2searchin, false);
        }
        public static bool isNextIsPattern(string search_template, string text2searchin, bool prepared_regexp)
        {
            bool result = false;//предполагаем необходимость поиска с начнла строки text2searchin
            // IsMatch does not check the index, so a prepared regex without "^" matches anywhere
            // in the text.
            string code_regexp = prepared_regexp? search_template: WildcardToRegex(search_template);

            result = System.Text.RegularExpressions.Regex.IsMatch(
                    text2searchin,
                    code_regexp,
                    RegexOptions.IgnoreCase
                );
            return result;//возвращаем результат
        }
        /// <summary>
        /// Преобразует просто шаблон с символами * и ? в шаблон регулярного выражения
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string WildcardToRegex(string pattern)
        {
            // Escape turns "*" into "\*" and "?" into "\?"; only those two are turned back into
            // ".*" and ".". For "A?C*" the result is "^A.C.*". There is no "$", so only a prefix
            // has to match.
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".");
        }

        /// <summary>
        /// Поиск подстроки в строке на основе уникального словаря, где ключи - шаблоны (регулярные выражения) 
        /// для проверки начала строки.
        /// </summary>
        /// <param name="text2searchin">отсюда определяется код</param>
        /// <param name="dict">словарь кодов</param>
        /// <param name="code_length">выходной параметр - длина найденного кода</param>
        /// <returns></returns>
        public static object GetUniMaskCode(string text2searchin, Dictionary<string, object> dict, out int code_length)
        {
            code_length = 0;
            object mti = null;

            // Dictionary order decides which pattern wins when several keys match the same prefix;
            // the first one matching in enumeration order is returned.
            foreach (var kvp in dict)//цикл по всем кодам в словаре
            {
                if (isNextIsPattern(kvp.Key, text2searchin, out code_length))//если найден код по регулярному выражению
                {
                    mti = kvp.Value;//берем его значение
                    break;//прерываем цикл
                }
            }
            // The out value from the last failed check is cleared so no length is reported without
            // a value; a key whose value is null also ends with length 0 and, having no value,
            // does not stop the loop.
            if (mti == null) code_length = 0;

            return mti;
        }

        /// <summary>
        /// Поиск подстроки в строке на основе словаря, где ключи - сами коды, а словарь может содержать "похожие"
        /// коды (с одинаковой начальной подстрокой).
        /// </summary>
        /// <param name="key">отсюда определяется код</param>
        /// <param name="dict">словарь кодов</param>
        /// <param name="code_length">выходной параметр - длина найденного кода</param>
        /// <returns></returns>
        public static object GetStrongMaskCode(string key, Dictionary<string, object> dict, out int code_length)
        {
            object mti = null;
            code_length = 0;
            foreach (var kvp in dict)
            {
                // Whole-key comparison, not prefix: the key must equal the dictionary key ignoring
                // case, so code_length is just the matched key length.
                if (kvp.Key.ToLower() == key.ToLower())//значения словаря и ключа приводим к нижнему регистру и сравниваем
                {
                    code_length = kvp.Key.Length;
                    mti = kvp.Value;
                    break;
                }
            }
            if (mti == null) code_length = 0;

            return mti;
        }

        /// <summary>
        /// Читает только цифры
        /// </summary>
        /// <param name="text"></param>
        /// <param name="digit_length"></param>
        /// <returns></returns>
        public static string readDigitSimple(string text, out int digit_length)
        {
            // text must be non-empty: text[0] is read before any length check.
            string result = String.Empty;

            int str_length = text.Length;
            digit_length = 0;
            char current = text[digit_length];

            // Reads the run of leading digits; for "123ab" it returns "123" with digit_length 3,
            // for "ab" it returns empty with 0.
            while (Char.IsDigit(current))
            {
                result += current.ToString();
                digit_length++;
                if (digit_length >= str_length)
                {
                    //закончились символы в строке
                    break;
                }
                else
                {
                    current = text[digit_length];
                }
            }
            if (String.IsNullOrWhiteSpace(result)) digit_length = 0;

            return result;
        }


        /// <summary>
        /// Читает только цифры с подстрокой : для форматов времени
        /// </summary>
        /// <param name="text"></param>
        /// <param name="digit_length"></param>
        /// <returns></returns>
        public static string readDigitWithPoint(string text, out int digit_length)
        {
            string result = String.Empty;

            int str_length = text.Length;
            digit_length = 0;
            char current = text[digit_length];
            // next is the lookahead character; at the end of the text it is set to '.' so a
            // trailing '.' is not taken.
            char next = ':';
            if (digit_length + 1 >= str_length) next = '.'; else next = text[digit_length + 1];

            // A '.' is taken only when the following character is not also '.'; "12.30..x" gives
            // "12.30" and stops at the double dot.
            while (
                Char.IsDigit(current) ||
                (current == '.' && next != '.')
            )
            {
                result += current.ToString();
                digit_length++;
                if (digit_length >= str_length)
                {
                    //закончились символы в строке
                    break;
                }
                else
                {
                    current = text[digit_length];
                    if (digit_length + 1 >= str_length) next = '.'; else next = text[digit_length + 1];
                }
            }
            if (String.IsNullOrWhiteSpace(result)) digit_length = 0;

            return result;
        }

        /// <summary>
        /// Cтроки начинаются с необходимого шаблона. Сделаны для ускорения парсинга fst файлов. 
        /// Копирует строку до указанного символа (выполняет брейк на указанном символе).
        /// </summary>
        /// <param name="text"></param>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static string GetDataUpToSymbol(string text, char cr, bool ignore_leading_whitespaces)
        {
            int text_length = text.Length;

            int i = 0;
            // Despite its name the flag becomes true after the first character is processed, so
            // whitespace handling applies from the second character on.
            bool is_first_iteration = false;

            string result_text = String.Empty;

            while (i < text_length)
            {
                char ch = text[i];
                // With ignore_leading_whitespaces false, whitespace after the first character is
                // copied and never compared with cr, so a whitespace cr stops only at position 0.
                if (is_first_iteration && !ignore_leading_whitespaces)
                {
                    if (String.IsNullOrWhiteSpace(ch.ToString()))
                    {
                        result_text += ch.ToString();
                        i++;
                        continue;
                    }
                }
                is_first_iteration = true;

                // The delimiter itself is not included in the result; if it never appears the
                // whole text is returned.
                if (ch == cr)
                {
                    break;
                }

                result_text += ch.ToString();
                i++;
            }
            return result_text;
        }


        /// <summary>
        /// Cтроки начинаются с необходимого шаблона. Сделаны для ускорения парсинга fst файлов. 
        /// Копирует строку до указанного символа (выполняет брейк на указанном символе).
        /// </summary>
        /// <param name="text"></param>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static string GetDataUpToSymbol(string text, char cr, bool ignore_leading_whitespaces, out int index)
        {
            int text_length = text.Length;

            // On return index points at the delimiter, or equals the text length when none was
            // found.
            index = 0;
            bool is_first_iteration = false;

            string result_text = String.Empty;

            while (index < text_length)
            {
                char ch = text[index];
                if (is_first_iteration && !ignore_leading_whitespaces)
                {
                    if (String.IsNullOrWhiteSpace(ch.ToString()))
                    {
                        result_text += ch.ToString();
                        index++;
                        continue;
                    }
                }
                is_first_iteration = true;

                if (ch == cr)
                {
                    break;
                }

                result_text += ch.ToString();
                index++;
            }
            return result_text;
        }


        /// <summary>
        /// Считает сколько раз встречалась определенная буква в строке.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static int CountOfSymbol(string source, char symbol)
        {
            int counter = 0;

            foreach (var item in source)
            {
                if (item == symbol)
                    counter++;
            }

            return counter;
        }

        /// <summary>
        /// Заменяет последние вхождения - например когда после слова ломаются кавычки.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ends_with"></param>
        /// <param name="replace_with"></param>
        /// <returns></returns>
        public static string ReplaceEndOfString(string data, string ends_with, string replace_with)
        {
            // Only one trailing occurrence is replaced; for "word\"\"" with ends_with "\"" the
            // result ends after the first quote plus replace_with.
            if (data.EndsWith(ends_with))//при такой кавычке
            {
                var ss = data.Substring(0, data.Length - ends_with.Length);
                ss += replace_with;
                return ss;
            }
            else return data;
        }
    }
}
