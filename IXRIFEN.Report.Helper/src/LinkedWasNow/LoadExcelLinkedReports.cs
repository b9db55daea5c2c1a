/*
 * Reads an Excel workbook of change instructions and records, in the current report, how its
 * tables, rows and headers map onto those of the previous report. Each sheet row from row 2 down
 * gives an action word, the old table code, the new table code, a header or row code, a new code,
 * an optional position in the code (order) and a note, and the first blank action cell ends the
 * sheet. LoadLinkedReportsExcel turns each row into a LELRLoadedAction and finds or creates link
 * records through GetOrCreatePrevTableInfo, GetOrCreatePrevRowInfo and GetOrCreatePrevHeaderInfo,
 * which look tables, rows and headers up by control code through the report's Manager. When a
 * position is given, ShiftRows or ShiftHeaders walk the following siblings in the old table and
 * link each to its code with the part at that position moved by one, using
 * CompareControleCodeIsInsert for the direction and SplitBack for the new code. Progress, errors
 * and completion are reported through the Rise_ calls.
 */
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper.Excel;
using IXRIFEN.Resources.IXRIFEN.Strings;
using System;
using System.Linq;

namespace IXRIFEN.Report.Helper.LinkedWasNow
{
    /// <summary>
    /// Класс обработывает загрузку изменений из файла
    /// </summary>
    public class LoadExcelLinkedReports : IXRIFENInformerBase
    {
        /// <summary>
        /// The kind of change a sheet row asks for, chosen from the action word and from which code
        /// cells are filled; none means the cells fit no combination for that action word.
        /// </summary>
        public enum LELRLoadedAction 
        { 
            none,
            add_row,
            add_header,
            renumber_row,
            renumber_header,
            renumber_table,
            delete_row,
            delete_header,
            delete_table
        }

        /// <summary>
        /// Needs the current report to point at a previous report; without one it cancels and
        /// returns false before any data is touched. With CleanAll every table link of the report
        /// is deleted first, so the workbook rebuilds the links; with false, sheet rows reuse or
        /// add to links already stored. Returns true once all sheets are read, even when single
        /// rows were skipped or reported errors; false only when the previous report, the file or
        /// its sheets are missing.
        /// </summary>
        public bool LoadLinkedReportsExcel(string File, Document Report,bool CleanAll = true)
        {
            bool result = false;


            // Получить старый отчёт из нынешнего, должен быть заполнен обязательно
            var old_report = GetPreviouseReport(Report);
            if (old_report == null)
            {
                // Only cancel is raised on this path; the done event is not.
                Rise_OnCancel(Resource.ERROR_NO_PREVIOUSE_REPORT);
                return false;
            }

            // Выполнить чистку привязанных таблиц
            if (CleanAll)
                RemoveAllPreviouseLinkedData(Report);

            // Cleaning runs before the file is opened, so with CleanAll a file that then fails to
            // open still leaves the report without table links.
            ExcelNPOIWorker worker = new ExcelNPOIWorker();
            // Попробовать открыть эксель файл
            if (!worker.OpenDocument(File, false, false, false))
            {
                // A file that cannot be opened is reported as a counter message, then cancel and
                // done are raised before returning false.
                Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
                Rise_OnCancel(Resource.ERROR_CANNOT_OPEN_EXCEL);
                Rise_OnDone();
                return result;
            }

            // Проверить количество страниц
            var sheet_count = worker.GetSheetsCount();
            // если меньше одной страницы в гигеккеле, то ошибка открытия
            if (sheet_count <= 0)
            {
                // A workbook with no sheets raises a counter message and done, but not cancel.
                Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
                Rise_OnDone();
                return result;
            }

            // цикл перебора страниц
            for(int sindex = 1;sindex <= sheet_count; sindex++)
            {
                // Каждая строка на странице обрабатывается отдельно
                int current_row = 2;

                // Sheets are addressed from 1 and data rows from 2, so row 1 is never read. Column
                // 1 holds the action; the next action cell is read at the end of each pass and the
                // first blank one ends the sheet, so a gap in column 1 hides every row below it.
                string action_str = worker.GetCellValueString(sindex, 1, current_row);
                while (string.IsNullOrWhiteSpace(action_str) == false)
                {
                    LELRLoadedAction action = LELRLoadedAction.none;

                    // Columns 2 to 6 hold dotted codes; commas become dots so a cell such as "2,4"
                    // is handled as "2.4", and a null cell stays null through the ?. call. Column
                    // 2 is the old table code; column 3, kept in codepiece, is passed on as the
                    // new table code for row and header actions.
                    string codetable        = worker.GetCellValueString(sindex, 2, current_row)?.Replace(',','.');
                    string codepiece        = worker.GetCellValueString(sindex, 3, current_row)?.Replace(',', '.');

                    string codeheader       = worker.GetCellValueString(sindex, 4, current_row)?.Replace(',', '.');
                    string coderow          = worker.GetCellValueString(sindex, 5, current_row)?.Replace(',', '.');
                    string codenew          = worker.GetCellValueString(sindex, 6, current_row)?.Replace(',', '.');

                    // Order and note are read without the comma replacement; the note is only
                    // logged.
                    string str_order        = worker.GetCellValueString(sindex, 7, current_row);

                    string note             = worker.GetCellValueString(sindex, 8, current_row);

                    // Each row is written to the info log before it is classified, so rows that
                    // are skipped later still appear in the log.
                    var summary = action_str + ",\ttable w: " + codetable + ",\ttable n: " + codepiece + ",\t\thw: " + codeheader + ",\trw: " + coderow + ",\tnn: " + codenew +
                        ",\to: " + str_order + ",\t" + note + "\t";
                    Rise_OnExtraInfo(summary);

                    // Если цифра не пустая, то парсинг
                    int order = -1;
                    // order stays -1 when the cell is blank or not an integer, and -1 means no
                    // shift is made below. A value of 0 is real and selects the first part of a
                    // code.
                    if (string.IsNullOrWhiteSpace(str_order) == false)
                    {
                        if (int.TryParse(str_order.Trim(),out order) == false)
                            order = -1;
                    }

                    // The word is trimmed and lower-cased, so "Delete " and "DELETE" match too; an
                    // unknown word leaves action at none.
                    switch (action_str.Trim().ToLower())
                    {
                        // The checks run in order, so a row that fills both the row and the header
                        // code is taken as renumber_row. Each branch trims only the codes it uses;
                        // the others stay as read.
                        case "ренумерация":
                        case "renumber":
                            {
                                // Если задана только таблица
                                if (string.IsNullOrWhiteSpace(coderow) && string.IsNullOrWhiteSpace(codeheader) && string.IsNullOrWhiteSpace(codetable) == false
                                                                       && string.IsNullOrWhiteSpace(codenew) == false)
                                {
                                    action = LELRLoadedAction.renumber_table;
                                    codetable = codetable.Trim();
                                    codenew = codenew.Trim();
                                }
                                
                                else if (string.IsNullOrWhiteSpace(codetable) == false && string.IsNullOrWhiteSpace(coderow) == false
                                                                                       && string.IsNullOrWhiteSpace(codenew) == false)
                                {
                                    action = LELRLoadedAction.renumber_row;
                                    codetable = codetable.Trim();
                                    coderow = coderow.Trim();
                                    codenew = codenew.Trim();
                                }

                                else if (string.IsNullOrWhiteSpace(codetable) == false && string.IsNullOrWhiteSpace(codeheader) == false
                                                                                       && string.IsNullOrWhiteSpace(codenew) == false)
                                {
                                    action = LELRLoadedAction.renumber_header;
                                    codetable = codetable.Trim();
                                    codeheader = codeheader.Trim();
                                    codenew = codenew.Trim();
                                }

                            }
                            break;

                        // Delete needs no new code. The table-only case is tried first, and when
                        // both a row and a header code are filled the row wins.
                        case "удаление":
                        case "delete":
                        case "del":
                            {
                                // Если задана только таблица
                                if (string.IsNullOrWhiteSpace(coderow) && string.IsNullOrWhiteSpace(codeheader) && string.IsNullOrWhiteSpace(codetable) == false)
                                {
                                    action = LELRLoadedAction.delete_table;
                                    codetable = codetable.Trim();
                                }
                                // если заданы строка и таблица
                                else if (string.IsNullOrWhiteSpace(codetable) == false && string.IsNullOrWhiteSpace(coderow) == false)
                                {
                                    action = LELRLoadedAction.delete_row;
                                    codetable = codetable.Trim();
                                    coderow = coderow.Trim();
                                }
                                // Если задана таблица и шапка
                                else if (string.IsNullOrWhiteSpace(codetable) == false && string.IsNullOrWhiteSpace(codeheader) == false)
                                {
                                    action = LELRLoadedAction.delete_header;
                                    codetable = codetable.Trim();
                                    codeheader = codeheader.Trim();
                                }
                            }
                            break;
                        // add_row needs table, row and new code; add_header needs table, header
                        // and new code; anything less leaves action at none.
                        case "добавление":
                        case "вставка":
                        case "insert":
                        case "add":
                            {
                                // Если заданы строка и таблица
                                if (string.IsNullOrWhiteSpace(codetable) == false && string.IsNullOrWhiteSpace(coderow) == false 
                                                                                  && string.IsNullOrWhiteSpace(codenew) == false)
                                {
                                    action = LELRLoadedAction.add_row;
                                    codetable = codetable.Trim();
                                    coderow = coderow.Trim();
                                    codenew = codenew.Trim();
                                }

                                // Если заданы шапка, подшапка и таблица
                                else if (string.IsNullOrWhiteSpace(codetable) == false &&
                                         string.IsNullOrWhiteSpace(codeheader) == false &&
                                         string.IsNullOrWhiteSpace(codenew) == false)
                                {
                                    action = LELRLoadedAction.add_header;
                                    codetable = codetable.Trim();
                                    codeheader = codeheader.Trim();
                                    codenew = codenew.Trim();
                                }
                            }
                            break;

                    }

                    BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV previouse_table = null;
                    // Each case writes link records through the report's Manager; an action with
                    // no case here is only logged as skipped.
                    switch (action)
                    {
                        // Only the table link is found or created, matched on the old code from
                        // column 2 and the new code from column 6. A null result means one of the
                        // codes matched no table; it is reported and the next row is read.
                        case LELRLoadedAction.renumber_table:
                            {
                                // Создать\Получить объект привязанных данных
                                previouse_table = GetOrCreatePrevTableInfo(Report, old_report, codetable, codenew);

                                if(previouse_table == null)
                                {
                                    Rise_OnCounterTick(0, Resource.ERROR_TABLE_NOT_FOUND);
                                }
                            }
                            previouse_table = null;
                            break;
                        // Deleted tables are listed in the report's PRIVONEX_DTABLES collection by
                        // old table code, and a code already listed is not added a second time.
                        case LELRLoadedAction.delete_table:
                            {
                                // На нынешнем отчёте есть ли дельт
                                bool is_active = false;
                                foreach (PRIVONEX_DTABLES otables in Report.PRIVONEX_DTABLESCollection.UnfilteredRows)
                                {
                                    // The string compare is exact, so case and spaces must match;
                                    // codetable was trimmed in the classification above.
                                    if (otables.ControleCode == codetable)
                                    {
                                        is_active = true;
                                        break;
                                    }
                                }

                                if(is_active == false)
                                {
                                    LORRANIA_REPORT_TABLE real_current_table = null;
                                    if (old_report != null)
                                    {
                                        // The old table is searched under the previous report's
                                        // DocumentID, with the query going through the current
                                        // report's Manager.
                                        var filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, old_report.DocumentID);
                                        filter.AddFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, codetable);
                                        var ttable = Report.Manager.RowDefView("LORRANIA_REPORT_TABLE", filter);
                                        if (ttable != null && ttable.Count > 0)
                                        {
                                            // When several tables share the code, the first one in
                                            // the view is used.
                                            real_current_table = Report.Manager.GetRow((Guid)ttable[0]["RowID"], "LORRANIA_REPORT_TABLE") as LORRANIA_REPORT_TABLE;
                                        }
                                        ttable?.Dispose();
                                        ttable = null;
                                    }
                                    // The entry is saved even when no old table was found; it then
                                    // carries only the code, without PreviouseTable or
                                    // OldPieceCode.
                                    var dtable = Report.PRIVONEX_DTABLESCollection.NewRow();
                                    if(real_current_table != null)
                                    {
                                        dtable.PreviouseTable = real_current_table;
                                        // The old table's parent row is read as a RALDEVIK_PIECE,
                                        // whose Code becomes the old piece code.
                                        dtable.OldPieceCode = (real_current_table.ParentRow as RALDEVIK_PIECE).Code;
                                    }                                  
                                    dtable.ControleCode = codetable;
                                    dtable.Save();
                                }
                            }
                            break;
                        case LELRLoadedAction.delete_header:
                            {
                                if (old_report == null)
                                    break;

                                // Создать\Получить объект привязанных данных
                                RALDEVIK_HEADER_PREV load_header = null;

                                // Column 3 goes in as the new table code and column 6 as the new
                                // header code, which may be blank; a blank new code leaves a newly
                                // made link without a current header.
                                load_header = GetOrCreatePrevHeaderInfo(Report, old_report, codetable, codepiece, codeheader, 
                                    codenew);

                                // An existing link for the same old header is returned and reused,
                                // so a repeated sheet row updates the same record rather than
                                // adding one.
                                if (load_header != null)
                                {
                                    // Записать информацию
                                    load_header.OldControleCode = codeheader;
                                    // Yes marks the old header as removed; renumber writes No to
                                    // the same field, so the last sheet row naming a header
                                    // decides its state.
                                    load_header.IsPrevDeleted = enumBoolean.Yes;
                                    load_header.Save();

                                    // A deletion always shifts with insert false, so the following
                                    // siblings lose one at the given position. For example
                                    // deleting header "3.2" with order 1 links old "3.3" to "3.2"
                                    // and old "3.4" to "3.3".
                                    if (order != -1)
                                    {
                                        ShiftHeaders(Report, old_report, load_header, order, false, action);
                                    }
                                }

                            }
                            break;
                        // Same steps as for a deleted header, applied to the table's rows and the
                        // row links.
                        case LELRLoadedAction.delete_row:
                            {
                                if (old_report == null)
                                    break;

                                // Создать\Получить объект привязанных данных
                                RALDEVIK_ROW_PREV load_row = null;

                                load_row = GetOrCreatePrevRowInfo(Report, old_report, codetable, codepiece, coderow,
                                    codenew);

                                if (load_row != null)
                                {
                                    // Записать информацию
                                    load_row.OldControleCode = coderow;
                                    load_row.IsPrevDeleted = enumBoolean.Yes;
                                    load_row.Save();
                                                                   
                                    if (order != -1)
                                    {
                                        ShiftRows(Report, old_report,load_row, order, false, action);
                                    }
                                }
                            }
                            break;
                        // The header stays, so IsPrevDeleted is set to No, which also clears a
                        // mark left by an earlier delete row for the same code.
                        case LELRLoadedAction.renumber_header:
                            {
                                // Создать\Получить объект привязанных данных
                                RALDEVIK_HEADER_PREV load_header = null;

                                load_header = GetOrCreatePrevHeaderInfo(Report, old_report, codetable, codepiece, codeheader,
                                    codenew);

                                if (load_header != null)
                                {
                                    // Записать информацию
                                    load_header.IsPrevDeleted = enumBoolean.No;
                                    load_header.Save();

                                    if(order != -1)
                                    {
                                        // Сравним шапки
                                        var cmp_res = CompareControleCodeIsInsert(codeheader, codenew);
                                        // The direction comes from comparing old and new codes;
                                        // when the compare gives null, as for equal codes or a
                                        // non-numeric part, nothing is shifted even though order
                                        // is set.
                                        if (cmp_res.HasValue && cmp_res.HasValue)
                                            ShiftHeaders(Report,old_report,load_header, order,cmp_res.Value, action);
                                    }
                                }
                                else
                                {
                                    // A header link that could not be found or made is reported;
                                    // the row is otherwise skipped.
                                    Rise_OnCounterTick(0, Resource.ERROR_TABLE_NOT_FOUND);
                                }
                            }
                            break;
                        case LELRLoadedAction.renumber_row:
                            {
                                // Создать\Получить объект привязанных данных
                                RALDEVIK_ROW_PREV load_row = null;

                                load_row = GetOrCreatePrevRowInfo(Report, old_report, codetable, codepiece, coderow, 
                                    codenew);

                                // Reported the same way as for headers, for example when the old
                                // or new table code matches no table.
                                if(load_row == null)
                                {
                                    Rise_OnCounterTick(0, Resource.ERROR_TABLE_NOT_FOUND);
                                }

                                if(load_row != null)
                                {
                                    // Записать информацию
                                    load_row.IsPrevDeleted = enumBoolean.No;
                                    load_row.Save();

                                    if (order != -1)
                                    {
                                        // The shift direction for rows comes from the same
                                        // comparison. For example, "2.4" renumbered to "2.5"
                                        // shifts the following rows up.
                                        var cmp_res = CompareControleCodeIsInsert(coderow, codenew);
                                        if (cmp_res.HasValue && cmp_res.HasValue)
                                            ShiftRows(Report, old_report, load_row, order, cmp_res.Value, action);
                                    }
                                }
                                        
                            }
                            break;
                        default:
                            Rise_OnExtraInfo("\t\t\t Пропускается...");
                            break;
                    }

                    // Rows advance one at a time; the next action cell decides whether this sheet
                    // goes on.
                    current_row++;
                    action_str = worker.GetCellValueString(sindex, 1, current_row);
                }  // while строки не закончились

            } // for по страницам

            // Reached after every sheet is read, whatever happened to single rows.
            result = true;
            Rise_OnDone();
            return result;
        }

        /// <summary>
        /// Удалить привязки таблиц
        /// </summary>
        /// <param name="report"></param>
        public static void RemoveAllPreviouseLinkedData(BELLERIA.BLL.Objects.PRIVONEX.Document report)
        {
            // Finds every RALDEVIK_TABLE_PREV whose DocumentID is the report's, loads each one by
            // RowID and deletes it; a null or empty view deletes nothing.
            var filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
            var view = report.Manager.RowDefView("RALDEVIK_TABLE_PREV", filter);
            if(view != null && view.Count > 0)
            {
                foreach(System.Data.DataRowView rv in view)
                {
                    // The cast result is used at once, so each RowID in the view has to load as a
                    // RALDEVIK_TABLE_PREV.
                    RALDEVIK_TABLE_PREV prev = report.Manager.GetRow((Guid)rv["RowID"], "RALDEVIK_TABLE_PREV") as RALDEVIK_TABLE_PREV;
                    prev.Delete();
                }
            }

        }

        #region Nested functions
        /// <summary>
        /// Сравнение через строку индексов, находим индекс где не совпадают
        /// И выдаём true если вставка и false если удаление
        /// </summary>
        /// <param name="code_was"></param>
        /// <param name="code_new"></param>
        /// <returns></returns>
        private bool? CompareControleCodeIsInsert(string code_was, string code_new)
        {
            // The codes are split on dots, as the shifts split them. A part that is not a number
            // returns null, which means no shift is made. The numeric parts are compared, left to
            // right, and the first unequal pair decides. For example, "2.4" against "2.5" gives
            // true (insert), "2.5" against "2.4" gives false (delete), and "2.4" against "2.4"
            // gives null.
            var split_was = code_was.Split('.');
            var split_new = code_new.Split('.');

            // Only as many parts as the shorter code has are compared. When one code is a prefix
            // of the other, for example "2" against "2.1", the result is null.
            for (int index = 0; index < split_was.Length; index++)
            {
                // выход за пределы
                if (split_new.Length <= index)
                    break;

                // Each pair is parsed before it is compared, so every part up to the first unequal
                // one must be an integer. int.TryParse accepts surrounding spaces and a sign, so "
                // 4" counts as 4, while an empty part, as in "2..4", returns null.
                int oldindex = -1;
                int newindex = -1;
                if (int.TryParse(split_was[index], out oldindex) == false) return null;
                if (int.TryParse(split_new[index], out newindex) == false) return null;

                if (oldindex < newindex)
                {
                    return true;
                }

                if (oldindex > newindex)
                {
                    return false;
                }


                // else если равны, то следуюём дальше
            }

            return null;
        }
        /// <summary>
        /// Сдвиг всех строк
        /// </summary>
        /// <param name="report"></param>
        /// <param name="previouseReport"></param>
        /// <param name="prev_row_inf"></param>
        /// <param name="order"></param>
        /// <param name="insert"></param>
        /// <param name="action"></param>
        private void ShiftRows(Document report, Document previouseReport, RALDEVIK_ROW_PREV prev_row_inf, int order, bool insert, LELRLoadedAction action)
        {
            // Walks the rows of the old table that holds the link's old row. Rows before that row
            // are passed over; after it, each row whose code shares the parts before position
            // order is linked to its code with the part at order moved by one, and the walk stops
            // at the first row that differs or is too short. For example, anchor "2.4" with order
            // 1 and insert true links "2.5" to "2.6" and "2.6" to "2.7", and "3.1" ends the walk.
            if (previouseReport != null)
            {
                // The link must have an OldRow, and that row a parent table, since both are used
                // without a null check.
                var old_row = prev_row_inf.OldRow as LORRANIA_REPORT_TABLE_ROW;
                var old_code = prev_row_inf.OldCode;
  
                var old_parent = old_row.ParentRow as LORRANIA_REPORT_TABLE;
                // получаем все колонки данного родителя
                old_parent.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";

                bool start = false;
                bool was_array = true; 
                string old_array = string.Empty;

                string[] prevorder_codes = null;

                // Rows are taken in the order UnfilteredRows yields them, and "after the anchor"
                // means after it in that order.
                foreach(LORRANIA_REPORT_TABLE_ROW child in old_parent.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                {
                    string new_code = string.Empty;
                    // Пока не найдём сами себя
                    if (!start)
                    {
                        // The anchor row itself gets no new link here; it only supplies the
                        // prefix.
                        if(child.ID == old_row.ID)
                        {
                            start = true;

                            // When the anchor code has no part at index order, for example "5"
                            // with order 1, the break below ends the whole walk and no row is
                            // shifted.
                            string[] splitcode = child.ControlCodeLocal.Split('.');

                            start = true;

                            // Попробуем захватить ()
                            if (order > (splitcode.Count() - 1))
                                break;
                            // Parts 0 to order of the anchor are kept, for example ["2","4"] for
                            // "2.4" with order 1; only the parts before order are compared later.
                            prevorder_codes = new string[order + 1];
                            for(int index = 0;index <= order; index++)
                            {
                                prevorder_codes[index] = splitcode[index];
                            }
                        }
                    }

                    // новый код разделения
                    else
                    {
                        // Выйдем если не нужно переделывать
                        string[] splitcode = child.ControlCodeLocal.Split('.');
                        // Выход за пределы индекса длины кода
                        if (order > (splitcode.Count() - 1))
                            break;

                        // With order 0 there is no prefix to match and every split code has a part
                        // 0, so every following row in the table is shifted.
                        if (order == 0)
                        {
                            new_code = SplitBack(splitcode, order, insert);
                        }
                        else
                        {
                            bool was_dif = false;
                            // Сравним цифры порядка предыдущие
                            for (int index = 0; index <= (order - 1); index++)
                            {
                                // The first following row whose leading parts differ from the
                                // anchor's ends the walk, so only the unbroken block that shares
                                // the prefix is shifted; a matching row further down is not
                                // reached.
                                if (prevorder_codes[index] != splitcode[index])
                                {
                                    was_dif = true;
                                    break;
                                }
                            }

                            if (was_dif)
                                break;

                            new_code = SplitBack(splitcode, order, insert);

                        }
                        
                        // The anchor's table link and the child row are passed in, so the callee
                        // skips both the table search and the old-row search. If a link already
                        // exists for the child's old code it comes back unchanged, and the shifted
                        // code is not written to it.
                        var load_row = GetOrCreatePrevRowInfo(report, previouseReport, 
                               (prev_row_inf.ParentRow as RALDEVIK_TABLE_PREV).OldControleCode,
                               (prev_row_inf.ParentRow as RALDEVIK_TABLE_PREV).NewControleCode,
                               child.ControlCodeLocal, new_code, prev_row_inf.ParentRow as RALDEVIK_TABLE_PREV, child);
                        // The link is saved and then deleted when either DBCode is blank, which is
                        // the case when the shifted code matches no row of the current table or
                        // the old row has no DBCode.
                        load_row.Save();

                        // Если новый код или старый отсутствуют, то меняется или структура, или
                        // код, что недопустимо
                        if(string.IsNullOrWhiteSpace(load_row.OldCode) ||  string.IsNullOrWhiteSpace(load_row.NewCode))
                        {
                            load_row.Delete();
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Сдвиг всех компонентов шапок измененной таблицы
        /// </summary>
        /// <param name="report"></param>
        /// <param name="previouseReport"></param>
        /// <param name="prev_header_inf"></param>
        /// <param name="order"></param>
        /// <param name="insert"></param>
        /// <param name="action"></param>
        private void ShiftHeaders(Document report, Document previouseReport, RALDEVIK_HEADER_PREV prev_header_inf, int order, bool insert, LELRLoadedAction action)
        {
            // Same walk as ShiftRows, applied to the headers of the old table. The same
            // precondition holds: the link must point at an old header. When its code has fewer
            // than order+1 parts, nothing is shifted.
            if (previouseReport != null)
            {
                var old_row = prev_header_inf.OldHeader as LORRANIA_REPORT_TABLE_HEADER;
                var old_code = prev_header_inf.OldCode;


                var old_parent = old_row.ParentRow as LORRANIA_REPORT_TABLE;
                // получаем все колонки данного родителя
                old_parent.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";

                bool start = false;
                bool was_array = true;
                string old_array = string.Empty;

                string[] prevorder_codes = null;

                foreach (LORRANIA_REPORT_TABLE_HEADER child in old_parent.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    string new_code = string.Empty;
                    // Пока не найдём сами себя
                    if (!start)
                    {
                        if (child.ID == old_row.ID)
                        {
                            string[] splitcode = child.ControlCodeLocal.Split('.');

                            start = true;

                            // Попробуем захватить ()
                            if (order > (splitcode.Count() - 1))
                                break;
                            // The anchor's parts 0 to order are kept, and the parts before order
                            // form the prefix that following headers must share.
                            prevorder_codes = new string[order + 1];
                            for (int index = 0; index <= order; index++)
                            {
                                prevorder_codes[index] = splitcode[index];
                            }
                        }
                    }

                    // новый код разделения
                    else
                    {
                        // Выйдем если не нужно переделывать
                        string[] splitcode = child.ControlCodeLocal.Split('.');
                        // Выход за пределы индекса длины кода
                        if (order > (splitcode.Count() - 1))
                            break;

                        // Every split code has a part 0, so with order 0 all following headers are
                        // renumbered.
                        if (order == 0)
                        {
                            new_code = SplitBack(splitcode, order, insert);
                        }
                        else
                        {
                            bool was_dif = false;
                            // Сравним цифры порядка предыдущие
                            for (int index = 0; index <= (order - 1); index++)
                            {
                                // The first header whose leading parts differ ends the walk, so
                                // headers of another group are left alone.
                                if (prevorder_codes[index] != splitcode[index])
                                {
                                    was_dif = true;
                                    break;
                                }
                            }

                            if (was_dif)
                                break;

                            new_code = SplitBack(splitcode, order, insert);

                        }

                        // An existing link for the child header's old code is returned as it is,
                        // so a header already named by an earlier sheet row keeps what that row
                        // set.
                        var load_row = GetOrCreatePrevHeaderInfo(report, previouseReport,
                                                                   (prev_header_inf.ParentRow as RALDEVIK_TABLE_PREV).OldControleCode,
                                                                   (prev_header_inf.ParentRow as RALDEVIK_TABLE_PREV).NewControleCode,
                                                                   child.ControlCodeLocal, new_code, prev_header_inf.ParentRow as RALDEVIK_TABLE_PREV, child);
                        
                        load_row.Save();

                        // Если новый код или старый отсутствуют, то меняется или структура, или
                        // код, что недопустимо
                        if (string.IsNullOrWhiteSpace(load_row.OldCode) || string.IsNullOrWhiteSpace(load_row.NewCode))
                        {
                            // Links whose shifted code matches no header of the current table are
                            // removed again right after the save.
                            load_row.Delete();
                        }

                    }
                }

            }
        }
        /// <summary>
        /// раскладывает строку на массив, изменяет поря9док в зависимости от параметров
        /// и склеивает новую строку
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="order"></param>
        /// <param name="insert"></param>
        /// <returns></returns>
        private string SplitBack(string[] codes, int order, bool insert)
        {
            // Rebuilds a dotted code from its parts, moving only the part at index order by one,
            // up for insert and down otherwise. For example ["2","5"] with order 1 and insert
            // false gives "2.4". A part that is not an integer is kept as it is, and nothing stops
            // at zero, so "0" becomes "-1".
            string result = string.Empty;
            for(int i = 0;i < codes.Length; i++)
            {
                string code = codes[i];
                // Порядок найден нужно будет переделать
                if (order == i)
                {
                    int num = -1;
                    if (int.TryParse(code,out num))
                    {
                        if (insert)
                            num++;
                        else
                            num--;
                        code = num.ToString();
                    }
                }

                // сборка строки
                if (string.IsNullOrWhiteSpace(result) == false)
                {
                    // A dot is added only after a non-blank result, so blank leading parts are
                    // dropped: ["", "5"] gives "5" rather than ".5".
                    result = result + "." + code;
                }
                else
                {
                    result = code;
                }
            }

            return result;
        }

        /// <summary>
        /// Найти информацию по строкам если нет то создать новую запись
        /// </summary>
        /// <param name="previouseReport"></param>
        /// <param name="table_was"></param>
        /// <param name="table_new"></param>
        /// <param name="row_was"></param>
        /// <param name="row_new"></param>
        /// <returns></returns>
        private RALDEVIK_ROW_PREV GetOrCreatePrevRowInfo(Document report, Document previouseReport, string table_was, string table_new, string row_was, string row_new)
        {
            // Used when no table link or old row is at hand, so the callee looks both up by code.
            return GetOrCreatePrevRowInfo(report, previouseReport, table_was, table_new, row_was, row_new,null, null);
        }

        /// <summary>
        /// Найти информацию по строкам если нет то создать новую запись
        /// </summary>
        /// <param name="previouseReport"></param>
        /// <param name="table_was"></param>
        /// <param name="table_new"></param>
        /// <param name="row_was"></param>
        /// <param name="row_new"></param>
        /// <returns></returns>
        private RALDEVIK_ROW_PREV GetOrCreatePrevRowInfo(Document report,Document previouseReport,string table_was, string table_new, string row_was, string row_new, RALDEVIK_TABLE_PREV in_prev_table, LORRANIA_REPORT_TABLE_ROW in_row_old)
        {
            // Returns the existing row link of the table link whose OldControleCode equals
            // row_was, unchanged; otherwise a new row link filled from the current and old tables.
            // The new link is not saved here, and every caller in this class calls Save on the
            // result. Null comes back only when no table link can be found or made.
            RALDEVIK_TABLE_PREV prev_table = null;
            if (in_prev_table != null)
                prev_table = in_prev_table;
            else
                prev_table = GetOrCreatePrevTableInfo(report, previouseReport, table_was, table_new);

            if (prev_table != null)
            {
                foreach(RALDEVIK_ROW_PREV rprev in prev_table.RALDEVIK_ROW_PREVCollection.UnfilteredRows)
                {
                    // An exact string compare, so "2.4" and "2.4 " count as different rows.
                    if(rprev.OldControleCode == row_was)
                    {
                        return rprev;
                    }
                }

                // Создать новую информацию по строке и добавить ей строку на замену если она определена
                RALDEVIK_ROW_PREV new_prev = prev_table.RALDEVIK_ROW_PREVCollection.NewRow();

                // Попробелуем загрузить строку нового отчёта
                LORRANIA_REPORT_TABLE_ROW current_row = null;
                // The new code is searched among rows whose parent is the row owning the table
                // link, which for links made by CreateAndFillPrevTableData is the current report's
                // table. A blank new code leaves CurrentRow null and NewCode unset.
                if(string.IsNullOrWhiteSpace(row_new) == false)
                    current_row = GetRowByControleCode(report.Manager, prev_table.ParentRowID, row_new);

                new_prev.CurrentRow = current_row;

                if(current_row != null)
                {
                    new_prev.NewCode = current_row.DBCode;
                    new_prev.NewControleCode = current_row.ControlCodeLocal;
                }
                // The old control code is written even when no old row is found, and it is the key
                // the loop above matches on.
                new_prev.OldControleCode = row_was;               

                // Если есть определения предыдущего отчёта
                if (previouseReport != null)
                {
                    LORRANIA_REPORT_TABLE_ROW old_row = null;
                    // Попробуем создать привязку к старой таблице
                    if (in_row_old != null)
                       old_row = in_row_old;  
                    else
                       old_row = GetRowByControleCode(report.Manager, prev_table.FIELD_PreviouseTable.RowID, row_was);

                    new_prev.OldRow = old_row;
                    new_prev.OldCode = old_row?.DBCode;
                }


                return new_prev;
            }

            return null;
        }
        /// <summary>
        /// вытаскивает предыдущий отчёт из нынешнего
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        private BELLERIA.BLL.Objects.PRIVONEX.Document GetPreviouseReport(BELLERIA.BLL.Objects.PRIVONEX.Document report)
        {
            // Returns null for a null report, for a report without a main record, or when the
            // previous-report field is empty; otherwise the referenced record cast to Document,
            // which is null if it is of another type.
            if (report == null)
                return null;
            // Должен быть задействован так ли иначе
            var main_info = report.PRIVONEXCollection[0, true];
            if (main_info == null)
                return null;

            if (main_info.FIELD_PreviouseStatReport.IsEmpty)
                return null;

            var p_report = main_info.PreviouseStatReport as BELLERIA.BLL.Objects.PRIVONEX.Document;
            main_info = null;

            return p_report;
        }
        /// <summary>
        /// Одно и тоже но для шапок
        /// 
        /// Найти информацию по шапкам если нет то создать новую запись
        /// </summary>
        /// <param name="report"></param>
        /// <param name="PreviouseReport"></param>
        /// <param name="table_was"></param>
        /// <param name="table_new"></param>
        /// <param name="header_was"></param>
        /// <param name="header_new"></param>
        /// <returns></returns>
        private RALDEVIK_HEADER_PREV GetOrCreatePrevHeaderInfo(Document report, Document PreviouseReport, string table_was, string table_new, string header_was, string header_new)
        {
            // Used when no table link or old header is at hand, so the callee looks both up by
            // code.
            return GetOrCreatePrevHeaderInfo(report, PreviouseReport, table_was, table_new, header_was, header_new, null, null);
        }
        /// <summary>
        ///  Одно и тоже но для шапок
        /// 
        /// Найти информацию по шапкам если нет то создать новую запись
        /// </summary>
        /// <param name="report"></param>
        /// <param name="PreviouseReport"></param>
        /// <param name="table_was"></param>
        /// <param name="table_new"></param>
        /// <param name="header_was"></param>
        /// <param name="header_new"></param>
        /// <param name="in_prev_table"></param>
        /// <param name="in_header_old"></param>
        /// <returns></returns>
        private RALDEVIK_HEADER_PREV GetOrCreatePrevHeaderInfo(Document report, Document PreviouseReport, string table_was, string table_new, string header_was, string header_new, RALDEVIK_TABLE_PREV in_prev_table, LORRANIA_REPORT_TABLE_HEADER in_header_old)
        {
            // Works like the row version field for field: an existing header link with the same
            // OldControleCode is returned unchanged, otherwise a new unsaved link is filled from
            // the current header found by header_new and the old header found by header_was.
            RALDEVIK_TABLE_PREV prev_table = null;
            if (in_prev_table != null)
                prev_table = in_prev_table;
            else
                prev_table = GetOrCreatePrevTableInfo(report, PreviouseReport, table_was, table_new);

            if (prev_table != null)
            {
                foreach (RALDEVIK_HEADER_PREV rprev in prev_table.RALDEVIK_HEADER_PREVCollection.UnfilteredRows)
                {
                    if (rprev.OldControleCode == header_was)
                    {
                        return rprev;
                    }
                }

                // Создать новую информацию по строке и добавить ей строку на замену если она определена
                RALDEVIK_HEADER_PREV new_prev = prev_table.RALDEVIK_HEADER_PREVCollection.NewRow();

                // Попробелуем загрузить строку нового отчёта
                Guid current_header_id = Guid.Empty;
                LORRANIA_REPORT_TABLE_HEADER current_row = null;
                // The current header is searched under the table link's parent row; a blank
                // header_new leaves CurrentHeader null and NewCode unset, and ShiftHeaders drops a
                // link it made in that state.
                if (string.IsNullOrWhiteSpace(header_new) == false)
                    current_row = GetHeaderByControleCode(report.Manager, prev_table.ParentRowID, header_new);

                new_prev.CurrentHeader = current_row;

                if(current_row != null)
                {
                    new_prev.NewCode = current_row.DBCode;
                    new_prev.NewControleCode = current_row.ControlCodeLocal;
                }

                new_prev.OldControleCode = header_was;

                // Если есть определения предыдущего отчёта
                if (PreviouseReport != null)
                {
                    LORRANIA_REPORT_TABLE_HEADER old_row = null;
                    // Попробуем создать привязку к старой таблице
                    if (in_header_old != null)
                        old_row = in_header_old;  
                    else
                        old_row = GetHeaderByControleCode(report.Manager, prev_table.FIELD_PreviouseTable.RowID, header_was);

                    new_prev.OldHeader = old_row;
                    new_prev.OldCode = old_row?.DBCode;
                }


                return new_prev;
            }

            return null;
        }
        /// <summary>
        /// Получить загловок по его контрольному коду
        /// </summary>
        /// <param name="Manager"></param>
        /// <param name="TableID"></param>
        /// <param name="header_code"></param>
        /// <returns></returns>
        private LORRANIA_REPORT_TABLE_HEADER GetHeaderByControleCode(BELLERIA.BLL.IDocumentManager Manager, Guid TableID, string header_code)
        {
            // Looks for a header whose parent row is TableID and whose ControlCodeLocal equals
            // header_code; the first match is loaded by RowID, and null is returned when nothing
            // matches.
            var filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Row_ParentRowID", BELLERIA.BLL.FDFilter_operand.equal, TableID);
            filter.AddFilter("ControlCodeLocal", BELLERIA.BLL.FDFilter_operand.equal, header_code);

            var view = Manager.RowDefView("LORRANIA_REPORT_TABLE_HEADER", filter);
            if(view != null && view.Count > 0)
            {
                LORRANIA_REPORT_TABLE_HEADER header = Manager.GetRow((Guid)view[0]["RowID"], "LORRANIA_REPORT_TABLE_HEADER") as LORRANIA_REPORT_TABLE_HEADER;
                view.Dispose();
                return header;
            }

            return null;
        }

        /// <summary>
        /// Вытаскивает строку по его контрольному коду
        /// </summary>
        /// <param name="Manager"></param>
        /// <param name="TableID"></param>
        /// <param name="row_code"></param>
        /// <returns></returns>
        private LORRANIA_REPORT_TABLE_ROW GetRowByControleCode(BELLERIA.BLL.IDocumentManager Manager, Guid TableID, string row_code)
        {
            // Same lookup as for headers, over the row table; the first row whose parent is
            // TableID and whose ControlCodeLocal equals row_code is loaded, or null when none
            // matches.
            var filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Row_ParentRowID", BELLERIA.BLL.FDFilter_operand.equal, TableID);
            filter.AddFilter("ControlCodeLocal", BELLERIA.BLL.FDFilter_operand.equal, row_code);

            var view = Manager.RowDefView("LORRANIA_REPORT_TABLE_ROW", filter);
            if (view != null && view.Count > 0)
            {
                LORRANIA_REPORT_TABLE_ROW header = Manager.GetRow((Guid)view[0]["RowID"], "LORRANIA_REPORT_TABLE_ROW") as LORRANIA_REPORT_TABLE_ROW;
                return header;
            }

            return null;
        }

        /// <summary>
        /// Получить информацию из базы по слинкованным таблицам
        /// </summary>
        /// <param name="report"></param>
        /// <param name="PreviouseReport"></param>
        /// <param name="table_was"></param>
        /// <param name="table_new"></param>
        /// <returns></returns>
        private RALDEVIK_TABLE_PREV GetOrCreatePrevTableInfo(Document report, Document PreviouseReport, string table_was, string table_new)
        {
            // Resolves the table link in two stages: first an existing RALDEVIK_TABLE_PREV of the
            // current report, then, if there is none, one made from the tables found by code. With
            // a previous report both the current and the old table must be found or null is
            // returned; without one, only the current report is searched, by new code first and
            // old code second.
            BELLERIA.IFDFilter filter = null;

            // Сначала попросим получим запись link_table_info может уже такая табличка есть где-то
            if (PreviouseReport != null)
            {
                filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
                // Both codes are trimmed for this match but not for the table lookups below, and
                // neither may be null since Trim is called on them.
                filter.AddFilter("OldControleCode", BELLERIA.BLL.FDFilter_operand.equal, table_was.Trim());
                filter.AddFilter("NewControleCode", BELLERIA.BLL.FDFilter_operand.equal, table_new.Trim());

                var view = report.Manager.RowDefView("RALDEVIK_TABLE_PREV", filter);

                if (view != null && view.Count > 0)
                {
                    RALDEVIK_TABLE_PREV rez = report.Manager.GetRow((Guid)view[0]["RowID"], "RALDEVIK_TABLE_PREV") as RALDEVIK_TABLE_PREV;
                    return rez;
                }

            }else
            {
                filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
                // Without a previous report, an existing link is matched on NewCodeTable alone.
                filter.AddFilter("NewCodeTable", BELLERIA.BLL.FDFilter_operand.equal, table_new.Trim());

                var view = report.Manager.RowDefView("RALDEVIK_TABLE_PREV", filter);
                if (view != null && view.Count > 0)
                {
                    RALDEVIK_TABLE_PREV rez = report.Manager.GetRow((Guid)view[0]["RowID"], "RALDEVIK_TABLE_PREV") as RALDEVIK_TABLE_PREV;
                    return rez;
                }
            }

            if (PreviouseReport != null)
            {
                LORRANIA_REPORT_TABLE currentTable = null;
                LORRANIA_REPORT_TABLE previouseTable = null;

                // Получить таблицы если попробуем загрузить удалённую таблицу добавленную предыдущим
                filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
                // The current table is searched by ControlCode in the current report, and the old
                // table is looked up only when this one is found.
                filter.AddFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, table_new);
                var view = report.Manager.RowDefView("LORRANIA_REPORT_TABLE", filter);
                if (view != null && view.Count > 0)
                {
                    currentTable = report.Manager.GetRow((Guid)view[0]["RowID"], "LORRANIA_REPORT_TABLE") as LORRANIA_REPORT_TABLE;
                }
                view?.Dispose();
                view = null;

                if (currentTable != null)
                {
                    filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, PreviouseReport.DocumentID);
                    // The old code is searched among the previous report's tables, again through
                    // the current report's Manager.
                    filter.AddFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, table_was);

                    view = report.Manager.RowDefView("LORRANIA_REPORT_TABLE", filter);
                    if (view != null && view.Count > 0)
                    {
                        previouseTable = report.Manager.GetRow((Guid)view[0]["RowID"], "LORRANIA_REPORT_TABLE") as LORRANIA_REPORT_TABLE;
                    }
                }
                view?.Dispose();
                view = null;


                if (currentTable != null && previouseTable != null)
                {
                    // A new link is created as a child of the current table, filled from both
                    // tables and saved.
                    return CreateAndFillPrevTableData(currentTable, previouseTable);
                }
            }
            else
            {
                // Получить таблицы если попробуем загрузить удалённую таблицу добавленную предыдущим
                filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
                filter.AddFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, table_new);
                var view = report.Manager.RowDefView("LORRANIA_REPORT_TABLE", filter);

                LORRANIA_REPORT_TABLE found_table = null;
                if (view != null && view.Count > 0)
                {
                    found_table = report.Manager.GetRow((Guid)view[0]["RowID"], "LORRANIA_REPORT_TABLE") as LORRANIA_REPORT_TABLE;
                    if (found_table == null)
                        return null;

                    // A table that already owns a link returns its first one; otherwise a link
                    // holding only the new side is made and saved.
                    if (found_table.RALDEVIK_TABLE_PREVCollection.UnfilteredCount > 0)
                        return found_table.RALDEVIK_TABLE_PREVCollection[0, true];
                    else
                        return CreateAndFillPrevTableData(found_table, null);
                }
                view?.Dispose();
                view = null;

                filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, report.DocumentID);
                // Next the old code is searched, still in the current report, since no previous
                // report is given.
                filter.AddFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, table_was);
                var view2 = report.Manager.RowDefView("LORRANIA_REPORT_TABLE", filter);
                if (view2 == null)
                    return null;

                if (view2.Count > 0)
                {
                    LORRANIA_REPORT_TABLE previouseTable = report.Manager.GetRow((Guid)view2[0]["RowID"], "LORRANIA_REPORT_TABLE") as LORRANIA_REPORT_TABLE;
                    if (previouseTable == null)
                        return null;

                    if (previouseTable.RALDEVIK_TABLE_PREVCollection.UnfilteredCount > 0)
                        return previouseTable.RALDEVIK_TABLE_PREVCollection[0, true];
                    else
                    {
                        // This link is created under the table found by the old code and returned
                        // neither filled nor saved.
                        return previouseTable.RALDEVIK_TABLE_PREVCollection.NewRow();
                    }
                }
                else
                {
                    return null;
                }


            }

            return null;
        }

        /// <summary>
        /// Создаёт заглушку
        /// </summary>
        /// <param name="table_from_currentreport"></param>
        /// <param name="table_from_previousereport"></param>
        /// <returns></returns>
        private RALDEVIK_TABLE_PREV CreateAndFillPrevTableData(LORRANIA_REPORT_TABLE table_from_currentreport, LORRANIA_REPORT_TABLE table_from_previousereport)
        {
            // Makes a new link as a child of the current table, then fills and saves it in one
            // step; a null current table gives null, and a null previous table leaves the old side
            // empty.
            if (table_from_currentreport == null)
                return null;

            RALDEVIK_TABLE_PREV prev_data = table_from_currentreport.RALDEVIK_TABLE_PREVCollection.NewRow();
            FillAndCheckPrevTableData(prev_data, table_from_currentreport, table_from_previousereport, true);
            return prev_data;
        }

        /// <summary>
        /// Fills a table link from the current and previous tables. With IsNew every field is
        /// written and saved; otherwise only blank old-side fields are filled, and the new side is
        /// rewritten and saved only when one of them was blank. The parent row of each table passed
        /// in is read as a RALDEVIK_PIECE, and its Code is used directly.
        /// </summary>
        private void FillAndCheckPrevTableData(RALDEVIK_TABLE_PREV prev_data, LORRANIA_REPORT_TABLE table_from_currentreport, LORRANIA_REPORT_TABLE table_from_previousereport, bool IsNew)
        {
            if (IsNew)
            {              
                if (table_from_previousereport != null)
                {
                    // The old side takes the previous table's ControlCode, DBCode and piece Code;
                    // PreviouseTable is what the row and header lookups later use to find old rows
                    // and headers.
                    prev_data.OldControleCode = table_from_previousereport.ControlCode;
                    prev_data.OldTableCode = table_from_previousereport.DBCode;
                    prev_data.OldPieceCode = (table_from_previousereport.ParentRow as RALDEVIK_PIECE).Code;

                    prev_data.NewCodeTable = table_from_currentreport.DBCode;
                    prev_data.NewControleCode = table_from_currentreport.ControlCode;
                    prev_data.NewPieceCode = (table_from_currentreport.ParentRow as RALDEVIK_PIECE).Code;
                    prev_data.PreviouseTable = table_from_previousereport;
                    prev_data.Save();
                }
                else
                {
                    // Without a previous table only the new side is written, so PreviouseTable
                    // stays empty and later old-row lookups have no table to search.
                    prev_data.NewCodeTable = table_from_currentreport.DBCode;
                    prev_data.NewControleCode = table_from_currentreport.ControlCode;
                    prev_data.NewPieceCode = (table_from_currentreport.ParentRow as RALDEVIK_PIECE).Code;
                    prev_data.Save();
                }
            }
            else
            {
                // Если добавлен неустановленный предыдущий отчёт, то изменить привязку
                if (table_from_previousereport != null)
                {
                    bool need_save = false;
                    // Each old-side field is filled only when it is blank, so values already
                    // stored are kept.
                    if (string.IsNullOrWhiteSpace(prev_data.OldControleCode))
                    {
                        need_save = true;
                        prev_data.OldControleCode = table_from_previousereport.ControlCode;
                    }
                    if (string.IsNullOrWhiteSpace(prev_data.OldTableCode))
                    {
                        need_save = true;
                        prev_data.OldTableCode = table_from_previousereport.ControlCode;
                    }
                    if (string.IsNullOrWhiteSpace(prev_data.OldPieceCode))
                    {
                        need_save = true;
                        prev_data.OldPieceCode = (table_from_previousereport.ParentRow as RALDEVIK_PIECE).Code;
                    }
                    if (prev_data.FIELD_PreviouseTable.IsEmpty)
                    {
                        need_save = true;
                        prev_data.PreviouseTable = table_from_previousereport;
                    }

                    // need_save is true when at least one old-side field was blank; only then are
                    // the new-side fields rewritten and the link saved.
                    if (need_save)
                    {
                        prev_data.NewCodeTable = table_from_currentreport.DBCode;
                        prev_data.NewControleCode = table_from_currentreport.ControlCode;
                        prev_data.NewPieceCode = (table_from_currentreport.ParentRow as RALDEVIK_PIECE).Code;
                        prev_data.Save();
                    }
                }
            }
        }
        #endregion
    }
}
