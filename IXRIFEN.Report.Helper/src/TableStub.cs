using System;
using System.Collections.Generic;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Таблица
    /// </summary>
    public class TableStub : IDisposable
    {
        /// <summary>
        /// Словарь кодов строк
        /// </summary>
        public Dictionary<string, KeyValuePair<string, string>> RowCodes = new Dictionary<string, KeyValuePair<string, string>>();
        /// <summary>
        /// Словарь кодов граф
        /// </summary>
        public Dictionary<string, string> HeaderCodes = new Dictionary<string, string>();
        /// <summary>
        /// Словарь кодов граф для продолжений
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> ExtraHeaderCodes = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Ссылка на объект таблицы.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE Table = null;
        /// <summary>
        /// Ссылка на первый объект таблицы для получения ссылки на произвольную строку по значению строки из шаблона коротких имён.
        /// </summary>
        private Dictionary<string, BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW> row_code_map2_realRowRef = new Dictionary<string, BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW>();
        /// <summary>
        /// Ссылка на первый объект таблицы для получения ссылки на произвольную графу по значению строки из шаблона коротких имён.
        /// </summary>
        private Dictionary<string, BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER> header_code_map2_realRowRef = new Dictionary<string, BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>();
        /// <summary>
        /// Словарь списка уже выведенных на лист кодов
        /// </summary>
        public Dictionary<string, string> GettedRowCodes = new Dictionary<string, string>();
        /// <summary>
        /// Код таблицы
        /// </summary>
        public string ControlCode = string.Empty;
        /// <summary>
        /// Код таблицы из таблицы idv_Parametr
        /// </summary>
        public string TableCode = string.Empty;
        /// <summary>
        /// Код таблицы из таблицы idv_Parametr (последний полученный код)
        /// </summary>
        public string LastReplaceCode = string.Empty;
        /// <summary>
        /// Последняя полученная строка
        /// </summary>
        public string LastRowNumber = "1";
        /// <remarks>
        /// Для мониторинга. Если true то будем использовать не положение строки в листе этой таблице при формировании кода строки, 
        /// а содержимое определённой колонки этой строки, если это число. Т.е. если \? является числом то его напрямуб берем и делаем код
        /// </remarks>
        public bool TryUseRowsNames = false;
        /// <remarks>
        /// Для мониторинга. Признак региональной контрольной филколы
        /// </remarks>
        public bool IsRegionalControle = false;
        /// <remarks>
        /// Для мониторинга. В какой из колонок строк таблицы искать сквозную нумерацию
        /// </remarks>
        public int RowNumberBackColumnIndex = -1;

        /// <summary>
        /// Ссылка на ReportStub
        /// </summary>
        internal ReportStub ParentReportStub = null;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="table">Objects\PRIVONEX\LORRANIA_REPORT_TABLE</param>
        /// <param name="isRegionalControle">Признак рег. контрольной филки (Для мониторинга)</param>
        /// <param name="parentReportStub">ReportStub</param>
        public TableStub(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table, bool isRegionalControle, ReportStub parentReportStub)
        {
            IsRegionalControle = isRegionalControle;
            Table = table;
            ParentReportStub = parentReportStub;

            ControlCode = table.ControlCode;
            // Rows are sorted by Sequence before the loop, so the insertion order of RowCodes
            // follows Sequence, and FillRowsDiapasone depends on that order.
            table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
            int row_index = 0;
            for (int indx = 0; indx < table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount; indx++)
            {
                int reset_indx = row_index;
                BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[indx, true] as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW;


                // TryUseRowsNames is false while the constructor runs, because ReportStub sets it
                // only after construction, so this block never runs from here.
                if (TryUseRowsNames && RowNumberBackColumnIndex >= 0)
                {
                    var rnames = row.Name.Split('/');
                    int tmp_ind = -1;
                    // The check lets Length equal the index through, so a name with exactly
                    // RowNumberBackColumnIndex parts throws IndexOutOfRangeException.
                    if (!(rnames.Length < RowNumberBackColumnIndex))
                    {
                        tmp_ind = IsNumericRowCell(rnames[RowNumberBackColumnIndex]);
                    }
                    if (tmp_ind > -1)
                    {
                        reset_indx = tmp_ind;
                    }
                }

                // Each row is keyed by the local code for regional control, by the control code
                // otherwise, or by its Sequence as a fallback. A duplicate code, or a duplicate
                // DBCode in GettedRowCodes, makes Add throw and stops the constructor.
                if (IsRegionalControle && !string.IsNullOrWhiteSpace(row.ControlCodeLocal))
                {
                    RowCodes.Add(row.ControlCodeLocal, new KeyValuePair<string, string>(row.DBCode, string.Empty));
                    GettedRowCodes.Add(row.DBCode, row.ControlCodeLocal);
                    row_code_map2_realRowRef.Add(row.ControlCodeLocal, row);
                }
                else if (!IsRegionalControle && !string.IsNullOrWhiteSpace(row.ControlCode))
                {
                    RowCodes.Add(row.ControlCode, new KeyValuePair<string, string>(row.DBCode, string.Empty));
                    GettedRowCodes.Add(row.DBCode, row.ControlCode);
                    row_code_map2_realRowRef.Add(row.ControlCode, row);
                }
                else// Если для мониторинга строки не указаны то используем сквозную нумерацию.
                {
                    // In the fallback branch the other mode's code is still preferred over
                    // Sequence. For example, a non-regional row that has only ControlCodeLocal is
                    // keyed by that local code.
                    string code = row.Sequence.ToString();
                    if (!string.IsNullOrWhiteSpace(row.ControlCodeLocal)) code = row.ControlCodeLocal;
                    else if (!string.IsNullOrWhiteSpace(row.ControlCode)) code = row.ControlCode;

                    RowCodes.Add(code, new KeyValuePair<string, string>(row.DBCode, string.Empty));
                    GettedRowCodes.Add(row.DBCode, code);
                    row_code_map2_realRowRef.Add(code, row);
                }
                row_index++;
            }
            // Continuation rows are numbered on from the count of first-part rows. With 10 rows
            // here, unnamed continuation rows get the codes "11", "12" and so on.
            appendRows(Table.NextTablePart as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE, ref RowCodes, row_index);

            table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
            for (int indx = 0; indx < table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount; indx++)
            {
                BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER header = table.LORRANIA_REPORT_TABLE_HEADERCollection[indx, true] as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER;
                if (IsRegionalControle && !string.IsNullOrWhiteSpace(header.ControlCodeLocal))
                {
                    header_code_map2_realRowRef.Add(header.ControlCodeLocal, header);
                    HeaderCodes.Add(header.ControlCodeLocal, header.DBCode);
                }
                else if (!IsRegionalControle && !string.IsNullOrWhiteSpace(header.ControlCode))
                {
                    header_code_map2_realRowRef.Add(header.ControlCode, header);
                    HeaderCodes.Add(header.ControlCode, header.DBCode);
                }
                else// Если для мониторинга строки не указаны то используем сквозную нумерацию.
                {
                    header_code_map2_realRowRef.Add(header.Sequence.ToString(), header);
                    HeaderCodes.Add(header.Sequence.ToString(), header.DBCode);
                }
            }

            // TableCode is still empty at this point, so this call computes the path and also
            // stores it in TableCode.
            TableCode = GetTablePathCode();
        }

        /// <summary>
        /// Возвращает строку таблицы по её коду или null.
        /// </summary>
        /// <param name="code">Код строки</param>
        /// <returns>Строка таблицы</returns>
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW GetRowRefByCode(string code)
        {
            if (row_code_map2_realRowRef.ContainsKey(code))
                return row_code_map2_realRowRef[code];
            return null;
        }

        /// <summary>
        /// Возвращает графу таблицы по её коду или null.
        /// </summary>
        /// <param name="code">Код графы</param>
        /// <returns>Графа таблицы</returns>
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER GetHeaderRefByCode(string code)
        {
            if (header_code_map2_realRowRef.ContainsKey(code))
                return header_code_map2_realRowRef[code];
            return null;
        }

        /// <summary>
        /// Если tst_string является числом, то возвращает его, если не удалось, то -1.
        /// </summary>
        /// <param name="tst_string">tst_string</param>
        /// <returns>Если tst_string является числом, то возвращает его.</returns>
        private int IsNumericRowCell(string tst_string)
        {
            // Dots and commas are removed before parsing, so "1.2" reads as 12 and "1,0" as 10.
            string test_row = tst_string.Replace(".", "").Replace(",", "").Trim();
            int row_index = -1;

            if (int.TryParse(test_row, out row_index))
            {
                return row_index;
            }
            return -1;
        }

        /// <summary>
        /// Добавляет строки следующей части таблицы. Процесс идёт рекурсивно.
        /// </summary>
        /// <param name="next_table">Сл. часть таблицы</param>
        /// <param name="rowCodes">Словарь адресов для доступа к значению строки по коду строки</param>
        /// <param name="start_index">Начальный номер для строки вновь добавленных строк</param>
        private void appendRows(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE next_table, ref Dictionary<string, KeyValuePair<string, string>> rowCodes, int start_index)
        {
            if (next_table != null)
            {
                next_table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
                for (int indx_row = 0; indx_row < next_table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount; indx_row++)
                {
                    // The path code is the same for every row of a part; it tells a continuation
                    // row apart from a first-part row, whose path is empty.
                    string path_code = GetTablePathCode(next_table);
                    int reset_indx = start_index;
                    BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row = next_table.LORRANIA_REPORT_TABLE_ROWCollection[indx_row, true] as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW;

                    if (TryUseRowsNames && RowNumberBackColumnIndex >= 0)
                    {
                        var rnames = row.Name.Split('/');
                        int tmp_ind = -1;
                        if (!(rnames.Length < RowNumberBackColumnIndex))
                        {
                            tmp_ind = IsNumericRowCell(rnames[RowNumberBackColumnIndex]);
                        }
                        if (tmp_ind > -1)
                        {
                            reset_indx = tmp_ind;
                        }
                    }
                    if (IsRegionalControle && !string.IsNullOrWhiteSpace(row.ControlCodeLocal))
                    {
                        RowCodes.Add(row.ControlCodeLocal, new KeyValuePair<string, string>(row.DBCode, path_code));
                        GettedRowCodes.Add(row.DBCode, row.ControlCodeLocal);
                        row_code_map2_realRowRef.Add(row.ControlCodeLocal, row);
                    }
                    else if (!IsRegionalControle && !string.IsNullOrWhiteSpace(row.ControlCode))
                    {
                        RowCodes.Add(row.ControlCode, new KeyValuePair<string, string>(row.DBCode, path_code));
                        GettedRowCodes.Add(row.DBCode, row.ControlCode);
                        row_code_map2_realRowRef.Add(row.ControlCode, row);
                    }
                    else
                    {
                        // Unnamed continuation rows are keyed by position plus one, unlike
                        // first-part rows, which use Sequence. A clash with an existing code
                        // throws.
                        RowCodes.Add((reset_indx + 1).ToString(), new KeyValuePair<string, string>(row.DBCode, path_code));
                        GettedRowCodes.Add(row.DBCode, (reset_indx + 1).ToString());
                        row_code_map2_realRowRef.Add((reset_indx + 1).ToString(), row);
                    }
                    var header_dict = new Dictionary<string, string>();
                    next_table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
                    // Graph codes for the part are rebuilt for every row, but only the first set
                    // is stored, because of the ContainsKey check below.
                    for (int indx_header = 0; indx_header < next_table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount; indx_header++)
                    {
                        BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER header = next_table.LORRANIA_REPORT_TABLE_HEADERCollection[indx_header, true] as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER;
                        if (IsRegionalControle && !string.IsNullOrWhiteSpace(header.ControlCodeLocal))
                        {
                            header_dict.Add(header.ControlCodeLocal, header.DBCode);
                        }
                        else if (!IsRegionalControle && !string.IsNullOrWhiteSpace(header.ControlCode))
                        {
                            header_dict.Add(header.ControlCode, header.DBCode);
                        }
                        else
                        {
                            header_dict.Add(header.Sequence.ToString(), header.DBCode);
                        }
                    }

                    if (!ExtraHeaderCodes.ContainsKey(path_code)) ExtraHeaderCodes.Add(path_code, header_dict);
                    start_index++;
                }
                // The recursion follows NextTablePart until it is null; a cycle in the parts would
                // recurse without end.
                appendRows(next_table.NextTablePart as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE, ref rowCodes, start_index);
            }
        }

        /// <summary>
        /// Возвращает полный путь к данным по таблице (с кодом отчёта)
        /// </summary>
        /// <returns>Строка-путь</returns>
        public string GetTableFullPathCode()
        {
            // ParentReportStub must not be null, which also means this cannot be called after
            // Dispose.
            return ParentReportStub.Code + ";" + GetTablePathCode();
        }

        /// <summary>
        /// Вычисление пути к данным по таблице
        /// </summary>
        /// <returns>Строка-путь</returns>
        private string GetTablePathCode()
        {
            if (string.IsNullOrWhiteSpace(TableCode))
            {
                TableCode = GetTablePathCode(this.Table);
            }
            return TableCode;
        }

        /// <summary>
        /// Вычисление пути к данным по таблице
        /// </summary>
        /// <param name="table_in">
        /// Текущая таблица
        /// </param>
        /// <returns>Строка-путь</returns>
        private string GetTablePathCode(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table_in)
        {
            // The parent row must be a RALDEVIK_PIECE; otherwise parent is null and a
            // NullReferenceException follows.
            BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE parent = table_in.ParentRow as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE;
            return parent.Code + ";" + table_in.DBCode;
        }

        /// <summary>
        /// Метод возвращает код ячейки для строки rowNumber (которая может принадлежать и продолжению этой таблицы).
        /// В таблицу попадает, если имя строки является целым числом.
        /// </summary>
        /// <param name="rowNumber">Номер строки</param>
        /// <param name="replace_tableCode">Путь к данным из таблицы idv_Parametr</param>
        /// <param name="replace_table_stub">TableStub</param>
        /// <returns></returns>
        public string GetRowCode(string rowNumber, out string replace_tableCode, out TableStub replace_table_stub)
        {
            // The last row number and replace code are stored so that GetHeaderCode can work out
            // the graph when called with "-1" or an empty row.
            LastReplaceCode = string.Empty;
            replace_table_stub = null;
            replace_tableCode = string.Empty;
            LastRowNumber = rowNumber;
            if (RowCodes.ContainsKey(rowNumber))
            {
                // The Value is the continuation path, and it is empty for first-part rows;
                // LastReplaceCode is set only for continuations.
                replace_tableCode = RowCodes[rowNumber].Value;
                if (!string.IsNullOrWhiteSpace(replace_tableCode))
                {
                    LastReplaceCode = replace_tableCode;
                }
                return RowCodes[rowNumber].Key;
            }
            else
            {
                if (ParentReportStub.StubController != null)
                {
                    // The controller gets a chance to resolve a row this table does not have; only
                    // if it returns blank does the call throw.
                    string c = ParentReportStub.StubController.GetRowCode(this, rowNumber, out replace_tableCode, out replace_table_stub);
                    if (!string.IsNullOrWhiteSpace(c))
                    {
                        return c;
                    }
                }
                string er = "Не найдена строка: " + rowNumber + ", проверьте продолжения таблиц.  (Код таблицы " + Table.ControlCode + ")" + Environment.NewLine + Table.Document.Summary;
                throw new Exception(er);
            }
        }

        /// <summary>
        /// Метод возвращает код ячейки, для строки forRowNumber, и её графы, чей паттерн кода HeaderPreCode.
        /// </summary>
        /// <param name="HeaderPreCode">Поттерн кода графы</param>
        /// <param name="forRowNumber">Номер строки для диапазона</param>
        /// <param name="replace_table_stub">TableStub</param>
        /// <returns>Возвращает код графы</returns>
        public string GetHeaderCode(string HeaderPreCode, string forRowNumber, out TableStub replace_table_stub)
        {
            replace_table_stub = null;
            // "007" becomes "7", so graph codes must be stored without leading zeros; a code of
            // all zeros becomes "".
            HeaderPreCode = RemoeLeadingZerro(HeaderPreCode);

            string tab_path_key = string.Empty;
            // With no row given, the graph is looked up against the last row that GetRowCode
            // resolved.
            if (forRowNumber == "-1" || string.IsNullOrWhiteSpace(forRowNumber))
            {
                tab_path_key = LastReplaceCode;
                forRowNumber = LastRowNumber.ToString();
            }
            else if (RowCodes.ContainsKey(forRowNumber))
            {
                tab_path_key = RowCodes[forRowNumber].Value;
            }

            if (!RowCodes.ContainsKey(forRowNumber))
            {
                string ret = string.Empty;
                if (ParentReportStub != null && ParentReportStub.StubController != null)
                {
                    var res = ParentReportStub.StubController.GetHeaderCode(this, HeaderPreCode, forRowNumber, out replace_table_stub);
                    if (!string.IsNullOrWhiteSpace(res)) return res;
                }
                // ret is never assigned, so this branch always throws when the controller returns
                // blank.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    string er_m = "Не найдена строка: " + forRowNumber.ToString() + ", проверьте продолжения таблиц. (Код таблицы " + Table.ControlCode + ")" + Environment.NewLine + Table.Document.Summary;
                    throw new Exception(er_m);
                }
            }
            // An empty path means the row belongs to the first part, so its own graph codes apply.
            // A continuation path picks that part's graph dictionary instead.
            if (string.IsNullOrWhiteSpace(tab_path_key))//Заголовки в первой части таблицы
            {
                if (!HeaderCodes.ContainsKey(HeaderPreCode))
                {
                    string erm2 = "Не найдена графа: " + HeaderPreCode + " (Код таблицы " + Table.ControlCode + ")" + Environment.NewLine + Table.Document.Summary;
                    throw new Exception(erm2);
                }
                return HeaderCodes[HeaderPreCode];
            }
            else//Заголовки в продолжении таблиц
            {
                if (!ExtraHeaderCodes.ContainsKey(tab_path_key))
                {
                    string erm2 = "Не найдена графа (продолжение таблицы): " + HeaderPreCode.ToString() + "  (Код таблицы " + Table.ControlCode + ")" + Environment.NewLine + this.Table.Document.Summary;
                    throw new Exception(erm2);
                }
                var HeaderCodes2 = ExtraHeaderCodes[tab_path_key];
                if (!HeaderCodes2.ContainsKey(HeaderPreCode))
                {
                    string erm2 = "Не найдена графа: " + HeaderPreCode + " (Код таблицы " + Table.ControlCode + ")" + Environment.NewLine + Table.Document.Summary;
                    throw new Exception(erm2);
                }
                return HeaderCodes2[HeaderPreCode];
            }
        }

        /// <summary>
        /// Удалить ведущие нули.
        /// </summary>
        /// <param name="headerPreCode"></param>
        /// <returns></returns>
        private string RemoeLeadingZerro(string headerPreCode)
        {
            if (!headerPreCode.StartsWith("0"))
                return headerPreCode;
            // Only leading zeros are stripped; inner and trailing zeros stay, so "010" becomes
            // "10".
            while (headerPreCode.StartsWith("0"))
            {
                headerPreCode = headerPreCode.Substring(1);
            }
            return headerPreCode;
        }

        /// <summary>
        /// ClearResources
        /// </summary>
        private void ClearResources()
        {
            // After this every dictionary is null, and any further lookup on the stub throws
            // NullReferenceException.
            if (this.RowCodes != null)
            {
                this.RowCodes.Clear();
                this.RowCodes = null;
            }
            if (this.HeaderCodes != null)
            {
                this.HeaderCodes.Clear();
                this.HeaderCodes = null;
            }
            if (this.ExtraHeaderCodes != null)
            {
                this.ExtraHeaderCodes.Clear();
                this.ExtraHeaderCodes = null;
            }
            if (this.row_code_map2_realRowRef != null)
            {
                this.row_code_map2_realRowRef.Clear();
                this.row_code_map2_realRowRef = null;
            }
            if (this.header_code_map2_realRowRef != null)
            {
                this.header_code_map2_realRowRef.Clear();
                this.header_code_map2_realRowRef = null;
            }

            this.ParentReportStub = null;
            this.Table = null;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            ClearResources();
        }

        /// <summary>
        /// Keys strictly between start and end are added in RowCodes insertion order (the Sequence
        /// order), with both ends left out. If start is not found nothing is added; if end is never
        /// reached, every key to the end of the dictionary is added.
        /// </summary>
        internal void FillRowsDiapasone(string start_index_of_row, string end_index_of_row, ref List<string> rows_numers)
        {
            bool isStarted = false;
            start_index_of_row = RemoeLeadingZerro(start_index_of_row);
            end_index_of_row = RemoeLeadingZerro(end_index_of_row);
            foreach (var item in RowCodes)
            {
                if (!isStarted)
                {
                    if (item.Key == start_index_of_row)
                    {
                        isStarted = true;
                    }
                }
                else
                {
                    if (item.Key == end_index_of_row)//end of diapasone detected
                    {
                        return;
                    }
                    else
                    {
                        rows_numers.Add(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// This works the same as the row range over HeaderCodes: both ends are left out, and the
        /// order is Sequence order from the constructor.
        /// </summary>
        internal void FillHeadersDiapasone(string start_index_of_heder, string end_index_of_heder, ref List<string> header_numers)
        {
            bool isStarted = false;
            start_index_of_heder = RemoeLeadingZerro(start_index_of_heder);
            end_index_of_heder = RemoeLeadingZerro(end_index_of_heder);
            foreach (var item in HeaderCodes)
            {
                if (!isStarted)
                {
                    if (item.Key == start_index_of_heder)
                    {
                        isStarted = true;
                    }
                }
                else
                {
                    if (item.Key == end_index_of_heder)//end of diapasone detected
                    {
                        return;
                    }
                    else
                    {
                        header_numers.Add(item.Key);
                    }
                }
            }
        }

    }
}
