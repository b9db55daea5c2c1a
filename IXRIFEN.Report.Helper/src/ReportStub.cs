/*
 * Maps table codes found in control formula text to TableStub objects built from the report
 * template. The constructor fills Tables from every template table that already has a control
 * code, keyed as "таблиц? " plus that code, then reads the report code and control code from the
 * template's first record and prepares a StubController. GetTableCode first matches the text
 * against those keys with a case-insensitive mask in which '?' stands for any one character. On a
 * miss it lets the user pick a table (or takes a single match), stores the control code on it,
 * adds a stub and searches again. It then falls back to the StubController and throws if that
 * finds nothing. Dispose only empties the dictionary and drops the template reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Отчёт
    /// </summary>
    public class ReportStub : IDisposable
    {
        /// <summary>
        /// Префикс кода таблицы
        /// </summary>
        private static readonly string code_table_ = "таблиц";
        /// <summary>
        /// Код отчёта
        /// </summary>
        public string Code = string.Empty;
        /// <summary>
        /// Шаблон отчёта
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document ReportTemplate = null;
        /// <summary>
        /// Словарь кодов таблиц
        /// </summary>
        public Dictionary<string, object> Tables = new Dictionary<string, object>();
        /// <summary>
        /// Признак работы с пользователем. Если false - запрет показывать блокирующие окна.
        /// </summary>
        public bool Interact = true;
        /// <summary>
        /// IDocumentManager
        /// </summary>
        public BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// IGUIManager
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        /// <summary>
        /// Признак автоподставок таблиц
        /// </summary>
        public bool AutoProposedObjects = false;
        /// <summary>
        /// Использовать имена строк для формирования кодов строк
        /// </summary>
        public bool TryUseRowsNames = false;
        /// <summary>
        /// Признак рег. контрол. формулы
        /// </summary>
        public bool IsRegionalControles = false;
        /// <summary>
        /// Признак наличия одинаковых кодов
        /// </summary>
        public bool IsHasEqualCodes { get; set; } = false;
        /// <summary>
        /// StubController
        /// </summary>
        public StubController StubController { get; set; } = null;
        /// <summary>
        /// StubInformer
        /// </summary>
        public StubInformer CurrentStubInformer { get; set; } = null;
        /// <summary>
        /// Контрольный код отчёта
        /// </summary>
        public string ControlCode { get; set; } = string.Empty;
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="reportTemplate">Шаблон отчёта</param>
        /// <param name="manager">IDocumentManager</param>
        /// <param name="guiManager">IGUIManager</param>
        /// <param name="interact">Признак работы с пользователем. Если false - запрет показывать блокирующие окна.</param>
        /// <param name="autoProposetables">Признак автоподставок таблиц</param>
        /// <param name="isRegionalControles">Признак рег. контрол. формулы</param>
        /// <param name="currentStubInformer">StubInformer</param>
        public ReportStub(BELLERIA.BLL.Objects.PRIVONEX.Document reportTemplate, BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager,
            bool interact, bool autoProposetables, bool isRegionalControles, StubInformer currentStubInformer)
        {
            // IsRegionalControles and ReportTemplate must be set before initTables, which reads
            // both when building each TableStub.
            IsRegionalControles = isRegionalControles;
            AutoProposedObjects = autoProposetables;
            ReportTemplate = reportTemplate;
            manager_ = manager;
            guiManager_ = guiManager;
            Interact = interact;
            // TryUseRowsNames is not set by this constructor, so stubs created here always get
            // false.
            initTables();

            // Code becomes the first part of the path returned by TableStub.GetTableFullPathCode.
            Code = ReportTemplate.PRIVONEXCollection[0, true].ObjectTypeName;
            ControlCode = ReportTemplate.PRIVONEXCollection[0, true].ControlCode;

            // The controller shares this stub's managers and informer and is the fallback used by
            // GetTableCode here and by TableStub row and header lookups.
            this.StubController = new StubController();
            this.StubController.GUIManager = guiManager;
            this.StubController.Manager = manager;
            this.CurrentStubInformer = currentStubInformer;
            this.StubController.CurrentStubInformer = this.CurrentStubInformer;
        }

        /// <summary>
        /// Для кода 
        /// Таблиц Код "+proposed_text.Substring(0, 19) и имя таблицы просто proposed_text
        /// и для кода 
        /// "Таблиц Код, имя таблицы" и давало необходимую таблицу без запроса.
        /// </summary>
        /// <param name="proposed_text">Шаблон кода</param>
        /// <param name="code_length">длинна найденненного кода таблицы</param>
        /// <param name="current_tableIn">В этом случае код - ссылка на объект </param>
        /// <param name="replace_report_code">Если не null - используем этот код</param>
        /// <returns>Код таблицы</returns>
        public string GetTableCode(string proposed_text, out int code_length, out TableStub current_tableIn, out string replace_report_code)
        {
            string retcode = string.Empty;
            current_tableIn = null;
            replace_report_code = string.Empty;
            code_length = 0;
            string tablename = string.Empty;
            string controlcode = string.Empty;
            string table_proposedText = string.Empty;

            // Each value in Tables is a boxed KeyValuePair<string, TableStub>, unboxed at 272;
            // code_length receives the matched key's length.
            object some_object = GetTableCodeByUniMask(proposed_text, Tables, out code_length);
            if (some_object == null)
            {
                // The proposed text is split with StringSearchHelper into a leading table word and
                // a control code, using space and comma as the separators.
                tablename = StringSearchHelper.GetDataUpToSymbol(proposed_text, ' ', true);
                controlcode = StringSearchHelper.GetDataUpToSymbol(proposed_text.Substring(tablename.Length), ',', true);
                tablename = tablename.Trim();
                controlcode = controlcode.Trim();
                // Any word starting with "таблиц" (ignoring case) is rewritten to "таблиц?", so
                // the key built next has the same shape as keys from
                // GetTableSearchCodeFromControlCode, for example "таблиц? 5".
                if (tablename.StartsWith(code_table_, StringComparison.InvariantCultureIgnoreCase))
                {
                    tablename = code_table_ + "?";
                }
                table_proposedText = tablename + " " + controlcode;

                BELLERIA.BLL.Document.IRowInfo selected_table_row_info = null;
                // The candidates are tables of this template whose Name contains the control code.
                BELLERIA.IFDFilter filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, ReportTemplate.DocumentID);
                filter.AddFilter("Name", BELLERIA.BLL.FDFilter_operand.contains, controlcode);
                var dw_table = manager_.RowDefView("LORRANIA_REPORT_TABLE", filter);
                // A lone candidate is confirmed with a Yes/No box only when the user may be asked
                // and auto-proposal is off; otherwise it is taken silently. Zero or several
                // candidates fall through to the selection dialog.
                if (dw_table.Count == 1)
                {
                    if (Interact && !AutoProposedObjects)
                    {
                        string mbm = @"Код """ + table_proposedText + @""" cоответствует таблице:" + Environment.NewLine + dw_table[0]["Name"] + Environment.NewLine + @"?";
                        if (MessageBox.Show(mbm, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            selected_table_row_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.RowInfoFromRowView(dw_table[0]);
                        }
                    }
                    else
                    {
                        selected_table_row_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.RowInfoFromRowView(dw_table[0]);
                    }
                }
                // Without interaction no dialog is shown, so an unresolved table ends in the
                // controller fallback or the exception below.
                if (selected_table_row_info == null && Interact)
                {
                    // The dialog filter is only by document, so any table of the template can be
                    // chosen, not just those whose name contains the code.
                    filter = null;
                    filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, ReportTemplate.DocumentID);
                    //Запрашиваем необходимую таблицу.
                    string title = @"Код """ + table_proposedText + @""" Выберите соответствующую таблицу.";
                    selected_table_row_info = guiManager_.ShowRowReferenceDialog(
                        "PRIVONEX",
                        "LORRANIA_REPORT_TABLE",
                        filter,
                        title);
                }

                if (selected_table_row_info != null)
                {
                    // The chosen row is reloaded by ID, given the control code and saved, so a
                    // later ReportStub built on this template picks it up in initTables.
                    BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE selected_table = manager_.GetRow(selected_table_row_info.ID, "LORRANIA_REPORT_TABLE", false) as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE;
                    if (selected_table != null)
                    {
                        selected_table.ControlCode = controlcode;

                        selected_table.Save();

                        TableStub new_stub_obj = new TableStub(selected_table, IsRegionalControles, this);
                        new_stub_obj.TryUseRowsNames = TryUseRowsNames;
                        string tab_code_key = new_stub_obj.TableCode;
                        KeyValuePair<string, TableStub> item = new KeyValuePair<string, TableStub>(tab_code_key, new_stub_obj);
                        // The new entry is keyed by the normalised text, not by TableCode;
                        // Dictionary.Add throws if that key is already present.
                        Tables.Add(table_proposedText, item);

                        //Ещё раз.
                        some_object = StringSearchHelper.GetUniMaskCode(proposed_text, Tables, out code_length);
                    }
                }
            }

            if (some_object != null)
            {
                // Key is the stub's TableCode (piece code ";" table DBCode), which is what callers
                // receive as the table code.
                KeyValuePair<string, TableStub> _Tables = (KeyValuePair<string, TableStub>)some_object;
                retcode = _Tables.Key;
                current_tableIn = _Tables.Value;
            }
            else
            {
                // A non-blank controller result is returned as is, together with the out values
                // the controller set.
                if (this.StubController != null)
                {
                    var res = this.StubController.GetTableCode(this, proposed_text, out code_length, out current_tableIn, out replace_report_code);
                    if (!string.IsNullOrWhiteSpace(res)) return res;
                }

                // table_proposedText is only whitespace when both parsed parts were empty (" "),
                // in which case up to 15 characters of the raw text are shown instead.
                string error_message = table_proposedText;
                if (string.IsNullOrWhiteSpace(error_message))
                {
                    if (proposed_text.Length > 15)
                        error_message = proposed_text.Substring(0, 15);
                    else
                        error_message = proposed_text;
                }
                error_message = "Не найденна таблица: " + error_message;
                throw new Exception(error_message);
            }
            return retcode;
        }

        /// <summary>
        /// Поиск кода таблицы.
        /// </summary>
        /// <param name="text2searchin">Хранилище кодов таблиц.</param>
        /// <param name="dict">Словарь кодов таблиц</param>
        /// <param name="code_length">длинна найденненного кода таблицы</param>
        /// <returns>Код таблицы</returns>
        private object GetTableCodeByUniMask(string text2searchin, Dictionary<string, object> dict, out int code_length)
        {
            // The first pass is a plain case-insensitive equality and returns at once, leaving
            // code_length at 0.
            code_length = 0;
            object retval = null;
            foreach (var item in dict)
            {
                if (item.Key.ToLower() == text2searchin.ToLower()) return item.Value;
            }
            // The second pass tries each key in enumeration order and stops at the first mask
            // match; keys longer than the text cannot match and are skipped.
            foreach (var item in dict)
            {
                int mask_index = 0;
                bool is_matches = false;
                code_length = item.Key.Length;
                if (item.Key.Length > text2searchin.Length)
                    continue;
                // Both sides are lowercased, so letter case never affects the match.
                text2searchin = text2searchin.ToLower();
                var key = item.Key.ToLower();
                // Example: key "таблиц? 5" against "таблица 5, стр 3" matches "таблиц", lets '?'
                // take 'а', matches " 5", then sees ',' right after the key and succeeds with
                // code_length 9. Against "таблица 50" the character after the key is '0', which is
                // not a delimiter, so it fails.
                foreach (var _char in text2searchin)
                {
                    // Once the whole key is consumed, only a space, comma, semicolon or colon may
                    // follow; if the text ends exactly at the key end, the loop finishes with
                    // is_matches still true from the last matched character.
                    if (mask_index == key.Length)
                    {
                        switch (_char)
                        {
                            case ' ':
                            case ',':
                            case ';':
                            case ':':
                                is_matches = true;//Конец вычисления кода (дальше разделители или новый код)
                                break;
                            default:
                                is_matches = false;//Должен выбить выключатель.
                                break;
                        }
                        break;
                    }
                    char mask_char = key[mask_index];

                    // A '?' in the key consumes one text character without changing is_matches.
                    if (mask_char == '?')
                    {
                        mask_index++;
                    }
                    else if (_char == mask_char)
                    {
                        is_matches = true;
                        mask_index++;
                    }
                    else
                    {
                        is_matches = false;//Должен выбить выключатель.
                        break;
                    }
                }
                if (is_matches)
                {
                    retval = item.Value;
                    break;
                }
            }
            // code_length is reset so a failed search never reports the length of the last key
            // tried.
            if (retval == null) code_length = 0;
            return retval;
        }

        /// <summary>
        /// Заполнение словаря таблиц, у которых указан контрольный код.
        /// </summary>
        private void initTables()
        {
            // All pieces and tables are read through UnfilteredRows, and tables with a blank
            // control code are left out; two tables with the same control code make Add throw.
            foreach (BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE piece in ReportTemplate.RALDEVIK_PIECECollection.UnfilteredRows)
            {
                foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    if (!string.IsNullOrWhiteSpace(table.ControlCode))
                    {
                        TableStub new_stub_obj = new TableStub(table, IsRegionalControles, this);
                        new_stub_obj.TryUseRowsNames = TryUseRowsNames;
                        string tab_code_key = new_stub_obj.TableCode;
                        KeyValuePair<string, TableStub> item = new KeyValuePair<string, TableStub>(tab_code_key, new_stub_obj);
                        Tables.Add(GetTableSearchCodeFromControlCode(table.ControlCode), item);
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает код таблицы по её имени из коллекции Tables.
        /// </summary>
        /// <param name="control_code"></param>
        /// <returns></returns>
        public static string GetTableSearchCodeFromControlCode(string control_code)
        {
            // For control code "5" this gives "таблиц? 5", which the mask search matches against
            // text such as "Таблица 5".
            return code_table_ + "? " + control_code;
        }

        /// <summary>
        /// ClearResources
        /// </summary>
        private void ClearResources()
        {
            // Only the dictionary and the template reference are released here; the TableStub
            // objects in Tables are not disposed by this method.
            Tables.Clear();  
            Tables = null;
            ReportTemplate = null;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose does nothing beyond ClearResources.
            ClearResources();
        }
    }
}
