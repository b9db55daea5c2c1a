/*
 * Fills an Excel template with one finished report and saves it to a given path. The template
 * stored on the report structure is first written to that path, then reloaded as an NPOI workbook,
 * filled, and written back over the same file. Header values (a linked document's name, year,
 * quarter, month, date) go to page/row/column positions taken from the structure root, and each
 * piece and table is matched to the report's JSON data by code. A table either grows, with its
 * template row copied once per data row, optional numbering and formula rules, or is filled as a
 * fixed grid whose cells can be moved one by one. Every sheet, row and column position is 1-based,
 * and the helpers convert to NPOI's 0-based indexes.
 */
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Resources.IXRIFEN;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Выгрузка отчета в заполненный шаблон Excel
    /// </summary>
    public class ExcelDirectExport : IXRIFENInformerBase
    {
        #region Данные

        #region Среда

        /// <summary>
        /// Выгрузка отчета в заполненный шаблон Excel
        /// </summary>
        /// <param name="report">Готовый отчет</param>
        /// <param name="path">Путь до файла для сохранения</param>
        /// <returns>Результат операции</returns>
        public bool UnloadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, string path)
        {
            // Stays false on every early exit; it becomes true only after the filled workbook has
            // been written to the path.
            bool result = false;

            if ((null == report) || string.IsNullOrWhiteSpace(path))
                return result;

            // Получим структуру отчета
            BELLERIA.BLL.Objects.PRIVONEX.Document report_structure = report.RALDEVIK_INFOCollection[0, true].PrivoNexRef as BELLERIA.BLL.Objects.PRIVONEX.Document;
            // The layout (template file, cell positions, pieces, tables) comes from the PRIVONEX
            // document linked to the first info row. Without it there is nothing to fill, so the
            // method returns false.
            if (null == report_structure)
                return result;

            PRIVONEX struct_root = report_structure.PRIVONEXCollection[0, true];
            // The template is written to the target path before the data is checked. The workbook
            // is then loaded from this copy, so a later early exit leaves the unfilled template at
            // the path.
            struct_root.FIELD_ExcelFile.SaveFile(path, true);

            // Получим данные отчета
            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA report_data
                = report.RALDEVIK_DATACollection[0, true];

            if(null == report_data)
            {
                // A missing data row raises the cancel notification with the error text and ends
                // the export with false.
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_DATA_RALDEVIK_DATA);
                return result;
            }

            // Создадим workbook
            System.IO.Stream stream = null;
            // The format is chosen from the path's extension, and the template stream comes back
            // through the out parameter so it can be closed after the save. An unsupported
            // extension yields a null book.
            dynamic book = GetActialWB(path, out stream);

            // Получим JSON данные отчета
            dynamic report_json_root = BELLERIA.JSON.JSONHelper.ParseJSON(report_data.ReportJSONData,"Code");
            dynamic report_json_rules = report_data.FIELD_JSONRules.IsEmpty ? null : BELLERIA.JSON.JSONHelper.ParseJSON(report_data.JSONRules, "Code");

            // Получим мета данные 
            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO report_info = report.RALDEVIK_INFOCollection[0, true];

            // Обработаем мета данные отчета
            if (struct_root.ExcelPage
                > 0 && struct_root.ExcelRow > 0 && struct_root.ExcelCol > 0)
            {
                // Any failure while opening the linked document or writing its name is swallowed,
                // so the rest of the export still runs.
                try
                {
                    BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio_document
                        = report_info.Manager.DocumentById(report_info.FIELD_QUAVEVIA_Ref.DocumentInfo, true) as BELLERIA.BLL.Objects.QUAVEVIA.Document;

                    if (null != drarolio_document)
                    {
                        // Page numbers in the structure are 1-based, while GetSheetAt takes a
                        // 0-based index.
                        int page_index = struct_root.ExcelPage - 1;

                        if (page_index >= 0)
                        {
                            dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                            BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA drarolioRow = drarolio_document.QUAVEVIACollection[0, true];
                            // Only the Name of the first row of the linked document is written
                            // into the configured cell.
                            SetCellValue1Based(sheet, struct_root.ExcelRow, struct_root.ExcelCol, drarolioRow.Name);
                            drarolioRow = null;
                            // The document opened through the manager a few lines above is closed
                            // here, once its name has been copied.
                            report_info.Manager.DocumentClose(drarolio_document);
                            drarolio_document = null;
                        }

                    }

                }
                catch
                {
                }
                
            }

            // - Год
            if (struct_root.ExcelPageYear > 0 && 
                struct_root.ExcelRowYear > 0 && 
                struct_root.ExcelColYear > 0)
            {
                // The year cell is filled only when its page, row and column are all positive. The
                // quarter and month blocks below follow the same rule.
                int page_index = struct_root.ExcelPageYear - 1;

                if (page_index >= 0)
                {
                    dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                    SetCellValue1Based(sheet, struct_root.ExcelRowYear, struct_root.ExcelColYear, report_info.Year.ToString());
                }
            }

            // - Периуд
            if (struct_root.ExcelPageQarter > 0 && 
                struct_root.ExcelRowQuarter > 0 && 
                struct_root.ExcelColQarter > 0)
            {
                int page_index = struct_root.ExcelPageQarter - 1;

                if (page_index >= 0)
                {
                    dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                    SetCellValue1Based(sheet, struct_root.ExcelRowQuarter, struct_root.ExcelColQarter, report_info.Quarter_Summary);
                }
            }

            // - Месяц
            if (struct_root.ExcelPageMonth > 0 && 
                struct_root.ExcelRowMonth > 0 && 
                struct_root.ExcelColMonth > 0)
            {
                int page_index = struct_root.ExcelPageMonth - 1;

                if (page_index >= 0)
                {
                    dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                    SetCellValue1Based(sheet, struct_root.ExcelRowMonth, struct_root.ExcelColMonth, report_info.Month_Summary);
                }
            }

            // - Дата
            if (report_info.ReportType == BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval.Week)
            {
                // For week reports the date cell receives the week number.
                if (struct_root.ExcelPageDate > 0 && 
                    struct_root.ExcelRowDate > 0 && 
                    struct_root.ExcelColDate > 0)
                {
                    int page_index = struct_root.ExcelPageDate - 1;

                    if (page_index >= 0)
                    {
                        dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                        SetCellValue1Based(sheet, struct_root.ExcelRowDate, struct_root.ExcelColDate, report_info.WeekNumber);
                    }
                }
            }
            else
            if (!report_info.FIELD_DateOn.IsEmpty)
            {
                // For other report types the date cell is filled only when DateOn is set, and it
                // receives Month_Summary.
                if (struct_root.ExcelPageDate > 0 && 
                    struct_root.ExcelRowDate > 0 && 
                    struct_root.ExcelColDate > 0)
                {
                    int page_index = struct_root.ExcelPageDate - 1;

                    if (page_index >= 0)
                    {
                        dynamic sheet = book.GetSheetAt(page_index) as ISheet;
                        SetCellValue1Based(sheet, struct_root.ExcelRowDate, struct_root.ExcelColDate, report_info.Month_Summary);
                    }
                }
            }

            // Обработаем таблицы и заполним панели
            foreach (RALDEVIK_PIECE struct_piece in report_structure.RALDEVIK_PIECECollection.UnfilteredRows)
            {
                // Имеем структуру
                // Ищем данные
                BELLERIA.JSON.JsonableElement struct_data = null;
                // A structure piece is paired with the first JSON piece whose Code matches. Pieces
                // with no JSON data are skipped.
                foreach (dynamic jele_piece_data in report_json_root.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                {
                    if (jele_piece_data.PropertiesDictionary["Code"].Value.ToString() == struct_piece.Code)
                    {
                        struct_data = jele_piece_data;
                        break;
                    }
                }

                // Если данные не нашли
                if (null == struct_data)
                    continue;

                // ExcelSheet is 1-based. A value of 0 or less gives a negative index, and the
                // piece is skipped.
                int page_index = struct_piece.ExcelSheet - 1;
                // Declared once per piece rather than per table, so the running row number
                // continues across all growing tables of the same piece.
                int data_row_index = 0;

                // Если страница ниже нуля, пропускаем таблицу
                if (page_index < 0)
                    continue;

                // Every table of a piece is written to this one sheet.
                dynamic sheet = book.GetSheetAt(page_index) as ISheet;

                // Работаем с таблицей
                // Если нашли то крутимся и заполняем строки
                foreach (LORRANIA_REPORT_TABLE struct_table in struct_piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    // Ишем данные в JSON
                    BELLERIA.JSON.JsonableElement table_data = null;
                    foreach (dynamic jele_piece_data in struct_data.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        if (jele_piece_data.PropertiesDictionary["Code"].Value.ToString() == struct_table.DBCode)
                        {
                            table_data = jele_piece_data;
                            break;
                        }
                    }

                    // Если данные не нашли
                    if (null == table_data)
                        continue;

                    // Decides between the two layouts below: a growing table whose rows follow the
                    // data, or a fixed grid of cells.
                    bool generic_rows = false;
                    // Если таблица генерит строки, то крутимся
                    if (struct_table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount > 0)
                    {
                        // Only the first structure row decides the mode. A Repeated type (with or
                        // without sums) makes the table grow with its data. A single structure row
                        // of another type still grows the table when the data holds more than one row.
                        LORRANIA_REPORT_TABLE_ROW trow_one_row = struct_table.LORRANIA_REPORT_TABLE_ROWCollection[0, true];

                        // Any of the three Repeated types on the first structure row makes the
                        // table grow, whatever the data holds.
                        if ((trow_one_row.RowType == enumIXRIFEN_ROWTYPE.Repeated) ||
                            (trow_one_row.RowType == enumIXRIFEN_ROWTYPE.RepeatedWithSumm) ||
                            (trow_one_row.RowType == enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm)
                            )
                        {
                            generic_rows = true;
                        }
                        else  if(struct_table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount == 1)
                        {
                            // For example, one structure row of a plain type and three JSON data
                            // rows give a growing table, while one JSON data row keeps it fixed.
                            int used_rows = table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items.Count();

                            if(used_rows > 1)
                            {
                                generic_rows = true;
                            }

                        }
                    }

                    // Если таблица генерит строки
                    if (generic_rows)
                    {
                        // Maps each data-row Code to the 1-based Excel row it was written to. The
                        // formula rules use it to turn row codes into cell addresses.
                        BELLERIA.JSON.JsonableElement table_rules = null;
                        Dictionary<string, int> dicAssignedRows = new Dictionary<string, int>(); ;

                        // Работаем с ребром
                        foreach (LORRANIA_REPORT_TABLE_ROW trow_row in struct_table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                        {
                            // ExcelIndex is the 1-based row of the template row in the sheet, and
                            // the first data row is written there.
                            int row_index = trow_row.ExcelIndex;

                            int base_row_index = row_index;

                            // Смотрим сколько строк занимает таблица
                            foreach (dynamic jele_piece_data in table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                            {
                                // Если строка первая , то не трогаем
                                if (base_row_index != row_index)
                                {
                                    // For example, with ExcelIndex 5 and three data rows, the
                                    // first pass leaves row 5 as it is, and the template (0-based
                                    // 4) is copied to 0-based rows 5 and 6, which are Excel rows 6
                                    // and 7.
                                    dynamic inserted_row = sheet.CopyRow(trow_row.ExcelIndex - 1, base_row_index - 1);
                                }

                                base_row_index++;
                            }

                            // The second pass writes the values into the rows prepared above, in
                            // the same order as the JSON items.
                            foreach (dynamic jele_piece_data in table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                            {
                                // Each data-row Code must be unique within the table, because
                                // Dictionary.Add throws on a repeated key.
                                dicAssignedRows.Add(jele_piece_data.PropertiesDictionary["Code"].Value.ToString(), row_index);

                                data_row_index++;

                                dynamic value = null;


                                // first_header_idx counts Numeration headers, and
                                // first_header_column_idx keeps the column of the last one seen.
                                // Both are reset for each data row.
                                int column_index = 0;
                                int first_header_idx = 0;
                                int first_header_column_idx = 0;

                                foreach (LORRANIA_REPORT_TABLE_HEADER theader_col in struct_table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                                {
                                    // A numeration header takes no value from the data. Only its
                                    // column is recorded.
                                    if (theader_col.HeaderType == enumIXRIFEN_COLUMN_TYPE.Numeration)
                                    {
                                        first_header_column_idx = theader_col.ExcelIndex;
                                        first_header_idx++;
                                        continue;
                                    }

                                    // The running number is written only when exactly one
                                    // Numeration header has been seen, and only when a data header
                                    // follows it. Setting the counter to 100 stops a second write
                                    // for the same row.
                                    if (first_header_idx == 1
                                        && first_header_column_idx > 0)
                                    {
                                        // рассчитаем номер часовой строки
                                        SetCellValue1Based(sheet, row_index, first_header_column_idx, data_row_index);
                                        first_header_idx = 100;
                                    }

                                    value = null;
                                    try
                                    {
                                        // A data row without a property for this header leaves
                                        // value null, because the missing key is swallowed.
                                        value = jele_piece_data.PropertiesDictionary[theader_col.DBCode].Value;
                                    }
                                    catch
                                    { }

                                    // Values go to the header's own column on the current row.
                                    column_index = theader_col.ExcelIndex;

                                    if (null != value)
                                    {
                                        // Only text-like and numeric data types are written.
                                        // Headers of any other DataType leave the cell as the
                                        // template has it.
                                        switch (theader_col.DataType)
                                        {
                                            case enumIXRIFEN_RDATATYPE.String:
                                            case enumIXRIFEN_RDATATYPE.Date:
                                            case enumIXRIFEN_RDATATYPE.Time:
                                            case enumIXRIFEN_RDATATYPE.DateTime:

                                                SetCellValue1Based(sheet, row_index, column_index, value.ToString());

                                                break;
                                            case enumIXRIFEN_RDATATYPE.Decimal:
                                            case enumIXRIFEN_RDATATYPE.Integer:

                                                try
                                                {
                                                    if((value is string) && string.IsNullOrWhiteSpace(value.ToString()))
                                                        SetCellValue1Based(sheet, row_index, column_index, value.ToString());
                                                    else
                                                        SetCellValue1Based(sheet, row_index, column_index, Convert.ToDouble(value));
                                                }
                                                catch
                                                {
                                                    // A value that cannot be converted to a double is
                                                    // written as its text, so the row still gets a
                                                    // value.
                                                    SetCellValue1Based(sheet, row_index, column_index, value.ToString());
                                                }

                                                break;
                                        }
                                    }
                                }

                                // The next data item goes to the next Excel row, which the first
                                // pass has already filled with a copy of the template row.
                                row_index++;
                            } // table_row

                            // All data rows of the table are laid out from the first structure row.
                            break;
                        } // Row

                        // Теперь раскраска формулами

                        if (null != report_json_rules)
                        {
                            dynamic cellStyle = null;
                            // Rules are looked up by the Codes of the JSON piece and table, not by
                            // the structure objects.
                            table_rules = this.GetTableRulesCollection(report_json_rules, ((dynamic)struct_data).GetPropertyValue("Code").ToString(),
                                                                             ((dynamic)table_data).GetPropertyValue("Code").ToString());

                            List<ParsedCellFormula> lstParsedFormulas = new List<ParsedCellFormula>();

                            if (null != table_rules)
                            {
                                Dictionary<string, int> dicAssignedHeaders = new Dictionary<string, int>();
                                Dictionary<string, string> dicAssignedHeadersLetter = new Dictionary<string, string>();

                                foreach (LORRANIA_REPORT_TABLE_HEADER theader_col in struct_table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                                {
                                    // Each header DBCode must be unique within the table, or these
                                    // Add calls throw. The letter and the index are kept for each
                                    // code.
                                    dicAssignedHeadersLetter.Add(theader_col.DBCode, GetExcelColumnName(theader_col.ExcelIndex));
                                    dicAssignedHeaders.Add(theader_col.DBCode, theader_col.ExcelIndex);
                                }

                                // Each rule names a target data row (Row), a target header
                                // (Header) and a formula text (Rule). Row must be a data-row code
                                // of this table, or the dictionary lookup throws.
                                foreach (dynamic jele_rule_data in table_rules.CollectionsDictionary["BRARELOR"].Items)
                                {
                                    // Формируем стили для строки
                                    ParsedCellFormula parsedRule;

                                    string formula = jele_rule_data.PropertiesDictionary["Rule"].Value.ToString();
                                    string row = jele_rule_data.PropertiesDictionary["Row"].Value.ToString();
                                    parsedRule.Row = dicAssignedRows[row];
                                    parsedRule.Column = dicAssignedHeaders[jele_rule_data.PropertiesDictionary["Header"].Value.ToString()];

                                    string calc_executor = formula;
                                    // Every "{rowCode;headerCode}" placeholder becomes an A1
                                    // address. For example, header X in column 3 and row code A on
                                    // Excel row 7 turn "{A;X}" into "C7".
                                    foreach (var item_headers_cols in dicAssignedHeadersLetter)
                                    {
                                        foreach (KeyValuePair<string, int> item_rows in dicAssignedRows)
                                        {
                                            string column_name = "{" + item_rows.Key + ";" + item_headers_cols.Key + "}";

                                            if (calc_executor.Contains(column_name))
                                            {
                                                calc_executor = calc_executor.Replace(column_name, item_headers_cols.Value + item_rows.Value.ToString());
                                            }
                                        }
                                    }

                                    // The placeholders are replaced before this step, so only the
                                    // semicolons that remain, such as argument separators, become
                                    // commas. For example, "SUM(C5;C6)" becomes "SUM(C5,C6)".
                                    parsedRule.Formula = calc_executor.Replace(";", ",");



                                    // One style per table is cloned from the first rule's target
                                    // cell, then given fill color index 22 and a solid pattern.
                                    // Every formula cell of the table gets this same style.
                                    if (null == cellStyle)
                                    {
                                        cellStyle = book.CreateCellStyle();
                                        cellStyle.CloneStyleFrom(this.GetCellStyle(sheet, parsedRule.Row, parsedRule.Column)); ;

                                        cellStyle.FillForegroundColor = 22;
                                        cellStyle.FillPattern = FillPattern.SolidForeground;
                                    }

                                    // The formula replaces whatever value was written to that cell
                                    // earlier.
                                    this.SetCellFormula1Based(sheet, parsedRule.Row, parsedRule.Column, parsedRule.Formula, cellStyle);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Мы не генерим строки, значит нужно найти и 
                        // заполнить все строки на одном экселевском месте
                        Hashtable ht_extra_cells_set = new Hashtable();
                        // Only extra-cell entries that move a value, with a positive new column or
                        // row, are kept. Each is keyed by the header DBCode followed by the row
                        // DBCode, and Hashtable.Add throws on a repeated key.
                        foreach (IXRIFEN_RPORT_EXTRA_CELLS tbl_extra in struct_table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                        {
                            // Проверим надо заполнять или нет
                            if (tbl_extra.NewColumnIndex > 0 || tbl_extra.NewRowIndex > 0)
                            {
                                ht_extra_cells_set.Add(
                                    ((tbl_extra.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode
                                    + (tbl_extra.RowRef as LORRANIA_REPORT_TABLE_ROW).DBCode).ToString(),
                                    tbl_extra);
                            }
                        }

                        // Every header and structure row pair is one grid cell, and its value is
                        // looked up in the JSON by the row Code and the header DBCode.
                        foreach (LORRANIA_REPORT_TABLE_HEADER theader_col in struct_table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                        {
                            foreach (LORRANIA_REPORT_TABLE_ROW trow_row in struct_table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                            {
                                // Ишем данные в JSON
                                dynamic current_cell_value = null;
                                foreach (dynamic jele_piece_data in table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                                {
                                    // The first JSON row whose Code equals the structure row's
                                    // DBCode supplies the value. A missing property leaves the
                                    // value null, and the cell is skipped.
                                    if (jele_piece_data.Code == trow_row.DBCode)
                                    {
                                        try
                                        {
                                            current_cell_value = jele_piece_data.PropertiesDictionary[theader_col.DBCode].Value;
                                        }
                                        catch
                                        { }
                                        break;
                                    }
                                }

                                if (null != current_cell_value)
                                {
                                    // Ищем куда ее копировать в экселе
                                    string bond_name = theader_col.DBCode + trow_row.DBCode;
                                    // By default the cell sits where the header's column and the
                                    // row's Excel row meet.
                                    int column_index = theader_col.ExcelIndex;
                                    int row_index = trow_row.ExcelIndex;

                                    // A matching extra-cell entry overrides the column and the row
                                    // separately. For example, header column 4, row 10 and
                                    // NewRowIndex 12 with NewColumnIndex 0 give cell (12, 4).
                                    if (ht_extra_cells_set.ContainsKey(bond_name))
                                    {
                                        IXRIFEN_RPORT_EXTRA_CELLS bond = ht_extra_cells_set[bond_name] as IXRIFEN_RPORT_EXTRA_CELLS;

                                        if (bond.NewColumnIndex > 0)
                                        {
                                            column_index = bond.NewColumnIndex;
                                        }

                                        if (bond.NewRowIndex > 0)
                                        {
                                            row_index = bond.NewRowIndex;
                                        }
                                    }

                                    try
                                    {
                                        if (current_cell_value != null)
                                        {
                                            // A string value is written as text whatever the
                                            // header's DataType.
                                            if (current_cell_value is string)
                                            {
                                                SetCellValue1Based(sheet, row_index, column_index, current_cell_value.ToString());
                                            }
                                            else
                                            {
                                                // Non-string values follow the header's DataType:
                                                // text-like types as text, and numeric types as
                                                // doubles.
                                                switch (theader_col.DataType)
                                                {
                                                    case enumIXRIFEN_RDATATYPE.String:
                                                    case enumIXRIFEN_RDATATYPE.Date:
                                                    case enumIXRIFEN_RDATATYPE.Time:
                                                    case enumIXRIFEN_RDATATYPE.DateTime:

                                                        SetCellValue1Based(sheet, row_index, column_index, current_cell_value.ToString());

                                                        break;
                                                    case enumIXRIFEN_RDATATYPE.Decimal:
                                                    case enumIXRIFEN_RDATATYPE.Integer:
                                                        SetCellValue1Based(sheet, row_index, column_index, Convert.ToDouble(current_cell_value));
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            SetCellValue1Based(sheet, row_index, column_index, string.Empty);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed write is passed to the manager, when there is
                                        // one, and the loop goes on with the next cell.
                                        report.Manager?.RegisterException(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            try
            {
                // FileMode.Create overwrites the template copy at the path with the filled
                // workbook.
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
                book.Write(file);
                // Closes the memory stream that the workbook was read from.
                stream.Close();
                file.Close();
                result = true;
            }
            catch
            {
                // Any failure during the save makes the export return false.
                return false;
            }

            try
            {
                book = null;
            }
            catch { }

            return result;
        }

        #endregion

        #region Вспомогательные

        /// <summary>
        /// Converts a 1-based column number to its Excel letters in bijective base 26. For example,
        /// 28 gives modulo 1 ('B') and then 1 gives 'A', so the result is "AB". 26 gives "Z", and 0
        /// or less gives an empty string.
        /// </summary>
        public string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = string.Empty;
            int modulo;

            while (dividend > 0)
            {
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }

            return columnName;
        }

        /// <summary>
        /// Walks the rules JSON from piece to table and returns the table entry whose Codes match,
        /// or null when the root or the match is missing.
        /// </summary>
        public BELLERIA.JSON.JsonableElement GetTableRulesCollection(BELLERIA.JSON.JsonableElement rule_root, string struct_code, string table_code)
        {
            if (null != rule_root)
                foreach (dynamic jele_sturct_rule in rule_root.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                {
                    if (jele_sturct_rule.GetPropertyValue("Code").ToString() == struct_code)
                    {
                        foreach (dynamic jele_table_rule in jele_sturct_rule.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                        {
                            if (jele_table_rule.GetPropertyValue("Code").ToString() == table_code)
                            {
                                return jele_table_rule;
                            }
                        }

                        // Only the first piece with a matching Code is searched. If it lacks the
                        // table, the method returns null without looking at later pieces.
                        break;
                    }
                }

            return null;
        }

        #endregion

        #region Вспомгательные Excel

        /// <summary>
        /// Opens the workbook at the path by extension, compared in lower case: .xls as HSSF, .xlsx
        /// and .xlsm as XSSF, and anything else as null with a null stream.
        /// </summary>
        private dynamic GetActialWB(string path, out System.IO.Stream templateStream)
        {
            string extension = System.IO.Path.GetExtension(path);

            switch (extension.ToLower())
            {
                case ".xls"://
                    templateStream = new MemoryStream();

                    // The file is copied into a MemoryStream and closed at once, so the later save
                    // can recreate the same path while the workbook reads from the copy.
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        file.CopyTo(templateStream);
                        templateStream.Seek(0, SeekOrigin.Begin);
                        file.Close();
                    }

                    var workbook = new HSSFWorkbook(templateStream);
                    // Forcing recalculation makes the spreadsheet application recompute the
                    // formulas when the file is opened.
                    workbook.ForceFormulaRecalculation = true;
                    return workbook;
                case ".xlsx":
                case ".xlsm":
                    templateStream = new MemoryStream();
                    using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        file.CopyTo(templateStream);
                        templateStream.Seek(0, SeekOrigin.Begin);
                        file.Close();
                    }

                    var workbook_x = new XSSFWorkbook(templateStream);
                    workbook_x.SetForceFormulaRecalculation(true);
                    return workbook_x;
                default:
                    templateStream = null;
                    return null;

            }

        }

        /// <summary>
        /// Writes a number to a 1-based row and column, creating the row and the cell when they are
        /// absent. For example, (3, 2) targets row 2 and cell 1 in NPOI's 0-based indexes.
        /// </summary>
        private void SetCellValue1Based(ISheet sheet, int row_index, int column_index, double value)
        {
            row_index--;
            column_index--;

            var row = sheet.GetRow(row_index);
            if (row == null)
                row = sheet.CreateRow(row_index);

            // An existing cell inside a merged region is redirected to the region's top-left cell.
            // A newly created cell is used as it is.
            var cell = row.GetCell(column_index);
            if (cell == null)
                cell = row.CreateCell(column_index);
            else
                if (cell.IsMergedCell)
                    cell = this.GetFirstCellOfMergedCell(cell);



            cell.SetCellValue(value);
        }

        /// <summary>
        /// Scans the sheet's merged regions in order and returns the top-left cell of the first one
        /// that contains the given cell.
        /// </summary>
        private ICell GetFirstCellOfMergedCell(ICell cell)
        {
            ISheet sheet = cell.Sheet;
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                NPOI.SS.Util.CellRangeAddress merged = sheet.GetMergedRegion(i);
                if ((merged.FirstRow <= cell.RowIndex && cell.RowIndex <= merged.LastRow) &&
                    (merged.FirstColumn <= cell.ColumnIndex && cell.ColumnIndex <= merged.LastColumn))
                {
                    var FirstMergedCell = sheet.GetRow(merged.FirstRow).GetCell(merged.FirstColumn);
                    return FirstMergedCell;
                }
            }

            // A cell outside every merged region is returned unchanged.
            return cell;
        }


        /// <summary>
        /// Works like the numeric overload, but stores text.
        /// </summary>
        private void SetCellValue1Based(ISheet sheet, int row_index, int column_index, string value)
        {
            row_index--;
            column_index--;

            var row = sheet.GetRow(row_index);
            if (row == null)
                row = sheet.CreateRow(row_index);

            var cell = row.GetCell(column_index);
            if (cell == null)
                cell = row.CreateCell(column_index);
            else
            if (cell.IsMergedCell)
                cell = this.GetFirstCellOfMergedCell(cell);

            cell.SetCellValue(value);
        }

        /// <summary>
        /// Puts a formula and a style on a 1-based cell. The formula is set only when a style is
        /// given, while the style is assigned in both cases.
        /// </summary>
        private void SetCellFormula1Based(ISheet sheet, int row_index, int column_index, string formula,object style)
        {
            row_index--;
            column_index--;

            var row = sheet.GetRow(row_index);
            if (row == null)
                row = sheet.CreateRow(row_index);

            dynamic cell = row.GetCell(column_index);
            if (cell == null)
                cell = row.CreateCell(column_index);

            if (style != null)
                cell.SetCellFormula(formula);

            cell.CellStyle = style;
        }

        /// <summary>
        /// Returns the style of a 1-based cell. A missing row or cell is created first, so the call
        /// can add an empty cell to the sheet.
        /// </summary>
        private ICellStyle GetCellStyle(ISheet sheet, int row_index, int column_index)
        {
            row_index--;
            column_index--;

            var row = sheet.GetRow(row_index);
            if (row == null)
                row = sheet.CreateRow(row_index);

            var cell = row.GetCell(column_index);
            if (cell == null)
                cell = row.CreateCell(column_index);

            return cell.CellStyle;
        }

        /// <summary>
        /// Разобранная формула ячейки
        /// </summary>
        private struct ParsedCellFormula
        {
            /// <summary>
            /// Formula text with the placeholders already turned into A1 addresses. Column and Row
            /// are the 1-based target positions passed to SetCellFormula1Based.
            /// </summary>
            public string Formula;
            public int Column;
            public int Row;
        }
        #endregion

        #endregion
    }
}
