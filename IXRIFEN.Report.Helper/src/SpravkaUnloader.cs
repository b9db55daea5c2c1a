/*
 * Builds an Excel workbook that lists organisations in rows and report values in columns, with one
 * block of columns per requested period and SUM formulas for districts, for organisations with
 * sub-departments, and for a grand total. UnloadReports is the only public entry point. It stores
 * the option flags in fields, lays out the title and column headers, then writes organisation rows
 * through doOutDRAROLIO and putDRAROLIOData. Those helpers advance a shared row cursor and record
 * every data row in drarolio_list. Formulas are then written over the row lists the helpers
 * collected, and a final pass reads each organisation's report for each period to fill the cells.
 * The sheet, styles and row lists live in fields, so the helpers work only after UnloadReports has
 * set them up.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.JSON;
using IXRIFEN.Resources.IXRIFEN.Report.Helper;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using IRow = BELLERIA.BLL.Document.IRow;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Progress and status are reported through Rise_OnCounterSet, Rise_OnCounterTick,
    /// Rise_OnExtraInfo and Rise_OnDone, inherited from IXRIFENInformerBase.
    /// </summary>
    public class SpravkaUnloader : IXRIFENInformerBase
    {
        /// <summary>
        /// Выгрузка всех отчётов 
        /// </summary>
        /// <param name="main_info">Общая информация для всех выгружаемых отчётов</param>
        /// <param name="data">Информация о выгружаемых отчётах</param>
        public void UnloadReports(IDocumentManager Manager,SpravkaExPeriod main_info,List<SpravkaExPeriod> data,string filename,BELLERIA.BLL.Objects.SELTAREN.Document prepared_drarolio, bool PrintDRAROLIOCode, bool WithDepartments, bool SumSubRegions, bool SumSubDepartments,bool SetZerro)
        {
            // The flags are copied into fields because doOutDRAROLIO and the formula passes read
            // them from there instead of taking them as arguments.
            printDRAROLIOCode = PrintDRAROLIOCode;
            withDepartments = WithDepartments;
            sumSubRegions = SumSubRegions;
            sumSubDepartments = SumSubDepartments;
            setZerro = SetZerro;
            int iter_count = 1;
            int real_count = prepared_drarolio.SELTAREN_LISTCollection.UnfilteredCount;
            // The progress total is one step per listed organisation per period, plus one per
            // period, plus two. For example, 10 organisations in the list and 2 periods give 10*2
            // + 2 + 2 = 24.
            iter_count = (real_count * data.Count) + (data.Count) + 2; //2 это на заголовок таблицы + на итоговую строку

            Rise_OnCounterSet(iter_count);

            int counter = 0;
            // Progress starts at zero. The counter is only incremented later in the fill pass,
            // once per period and once per organisation row per period.
            Rise_OnCounterTick(counter, Resource.SPR_PREPARE_FILE);

            // The workbook is obtained from the helper for filename and saved back under the same
            // name at the end. Every cell call afterwards uses 1-based row and column numbers.
            dynamic workbook = NPOIExcelXLSXHelper.GetWorkBook(filename);
            sheet = NPOIExcelXLSXHelper.GetNewWorkSheet(workbook);
            sheet.PrintSetup.PaperSize = 9;
            sheet.FitToPage = false;

            // Five styles are built once and kept in fields, so the row-writing helpers reuse them
            // instead of creating new ones per cell.
            style_empty = NPOIExcelXLSXHelper.CreateCellStyle(workbook, false, false, false);
            style_bold_italic = NPOIExcelXLSXHelper.CreateCellStyle(workbook, true, true, false);
            style_bold_italic_border = NPOIExcelXLSXHelper.CreateCellStyle(workbook, true, true, true);
            style_bold_italic_border.WrapText = true;
            style_bold_italic_border.VerticalAlignment = VerticalAlignment.Center;

            style_bold_italic_border_all_center = NPOIExcelXLSXHelper.CreateCellStyle(workbook, true, true, true, true);
            style_bold_italic_border_all_center.WrapText = true;
            style_bold_italic_border_all_center.VerticalAlignment = VerticalAlignment.Center;
            style_bold_italic_border_all_center.Alignment = HorizontalAlignment.Center;

            style_border = NPOIExcelXLSXHelper.CreateCellStyle(workbook, false, false, true);

            // The prepared settings of main_info supply the report, table, row and header names
            // for the title lines.
            SpravkaExPeriodPrepared preparedSettings = main_info.GetPreparedPeriod();

            string two_row_string = string.Format(Resource.SPR_TEMPLATE_YEARS, main_info.Period.Year.ToString());

            // Title block: row 1 holds a single space, row 2 the year, and rows 3 to 5 the report,
            // table and list names. Row 6 stays empty.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 1," ", style_empty);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 2, 1, two_row_string, style_bold_italic);
            string two_row_string_ = string.Format(Resource.SEP_TEMPLATE_REPORT, preparedSettings.ReportName);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 3, 1, two_row_string_, style_bold_italic);
            string two_row_string__ = string.Format(Resource.SEP_TEMPLATE_TABLE, preparedSettings.TableName);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 4, 1, two_row_string__, style_bold_italic);

            // Only the first SELTARENCollection entry is named, so prepared_drarolio must hold at
            // least one.
            string two_row_string___ = string.Format(Resource.SEP_TEMPLATE_SET, prepared_drarolio.SELTARENCollection[0].Name);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 5, 1, two_row_string___);

            // Row 7 shows the row name when DetailsType is init_details.header, and the header
            // name otherwise.
            if (main_info.DetailsType == init_details.header)
            {
                string two_row_string1 = string.Format(Resource.SPR_TEMPLATE_ROW, preparedSettings.RowName);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 7, 1, two_row_string1, style_bold_italic);
            }
            else
            {
                string two_row_string1 = string.Format(Resource.SPR_TEMPLATE_HEADER, preparedSettings.HeaderName);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 7, 1, two_row_string1, style_bold_italic);
            }

            // isCombo becomes true only when there are several periods and at least one differs
            // from main_info.Period. In that case the header takes two rows, with periods above
            // and detail names below. A single entry, or several entries with equal periods, keeps
            // a one-row header.
            bool isCombo = false;
            if (data.Count != 1)
            {
                foreach (SpravkaExPeriod peri in data)
                {
                    if (!main_info.Period.IsEqual(peri.Period))
                    {
                        isCombo = true;
                        break;
                    }
                }
            }
            
            // Row 8 is the first header row. The caption cell spans columns 1 and 2 when codes are
            // printed (code plus name), and spans rows 8 and 9 in combo mode.
            int row_first_data = 8;
            if (printDRAROLIOCode)
            {
                if (isCombo)
                {
                    NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, 1, row_first_data, 2, row_first_data+1, style_bold_italic_border_all_center);
                }
                else
                {
                    NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, 1, row_first_data, 2, row_first_data, style_bold_italic_border_all_center);
                }

                // The name column is widened to three times its current width: column 2 when codes
                // are printed, column 1 otherwise.
                int columnWidth = NPOIExcelXLSXHelper.GetColumn1BasedWidth(sheet, 2);
                NPOIExcelXLSXHelper.SetColumn1BasedWidth(sheet, 2, columnWidth * 3);


            }
            else
            {
                if (isCombo)
                {
                    NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, 1, row_first_data, 1, row_first_data + 1, style_bold_italic_border_all_center);
                }
                else
                {
                    NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, 1, row_first_data,1, row_first_data, style_bold_italic_border_all_center);
                }

                int columnWidth = NPOIExcelXLSXHelper.GetColumn1BasedWidth(sheet, 1);
                NPOIExcelXLSXHelper.SetColumn1BasedWidth(sheet, 1, columnWidth * 3);
            }

            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, row_first_data, 1, "Субьект", style_bold_italic_border_all_center);

            // The first data column is 3 when codes take column 1 and names take column 2;
            // otherwise it is 2.
            int last_column_num = printDRAROLIOCode ? 3 : 2;

            // Detail names go on row 9 in combo mode and on row 8 otherwise. Organisation rows
            // start on the row after that, so on row 10 or row 9.
            int first_row_index = isCombo ? (row_first_data + 1) : row_first_data;
            int first_row_data_index = first_row_index + 1;

            
            

            if (isCombo)
            {
                // In combo mode the helper scales the height of row 8 by a factor of 4, giving
                // room for wrapped period captions.
                NPOIExcelXLSXHelper.RowHeghtMulti1Based(sheet, row_first_data, 4);
            }

            // Each period gets Details.Count adjacent columns. For example, with codes printed and
            // periods of 2 and 3 details, the blocks are columns 3-4 and then 5-7, and
            // last_column_num ends the loop at 8.
            foreach (SpravkaExPeriod period in data)
            {
                // LoadDetails must run before Details and DetailsLoaded are read below.
                period.LoadDetails();
                if (isCombo)
                {
                    if (period.Details.Count > 1)
                    {
                        // A period caption is merged across all its detail columns; with a single
                        // detail no merge is made.
                        NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, last_column_num, row_first_data, last_column_num + period.Details.Count - 1, row_first_data, style_bold_italic_border_all_center);
                    }
                    // Periods built on main_info's report template show only the period. Others
                    // show the period object's own text, after GetPreparedPeriod has been called
                    // on it.
                    if (period.ReportTemplate.DocumentID.Equals(main_info.ReportTemplate.DocumentID))
                    {
                        NPOIExcelXLSXHelper.SetCellValue1Based(sheet, row_first_data, last_column_num, period.Period.ToString(), style_bold_italic_border_all_center);
                    }
                    else
                    {
                        period.GetPreparedPeriod();
                        NPOIExcelXLSXHelper.SetCellValue1Based(sheet, row_first_data, last_column_num, period.ToString(), style_bold_italic_border_all_center);
                    }

                }

                // A null Name leaves the header cell blank, but the column is still counted and
                // widened, so later columns stay aligned with the fill pass.
                foreach (IRow detail in period.DetailsLoaded)
                {
                    object detail_name_object = detail.FieldByName("Name").ViewValue;
                    if (detail_name_object!=null)
                        NPOIExcelXLSXHelper.SetCellValue1Based(sheet, first_row_index, last_column_num, detail_name_object.ToString(), style_bold_italic_border_all_center);
                    int columnWidth = NPOIExcelXLSXHelper.GetColumn1BasedWidth(sheet, last_column_num);
                    NPOIExcelXLSXHelper.SetColumn1BasedWidth(sheet, last_column_num, columnWidth * 3);
                    last_column_num++;
                }
            }

            // After the loop last_column_num points one past the last data column, so it is
            // stepped back to make the range inclusive.
            last_column_num--;
            this.last_column_with_data = last_column_num;
            this.first_column_with_data = printDRAROLIOCode ? 3 : 2;

            // This row cursor is shared with doOutDRAROLIO; every organisation row written
            // advances it.
            this.real_excel_drarolio_row = first_row_data_index;

            // The per-run lists and the organisation count are reset here, so rows from an earlier
            // call on the same instance are not carried over.
            formulas_region = new List<suFormulaRegion>();

            full_summ_rows_indexes = new List<int>();
            drarolio_full_count = 0;
            drarolio_list.Clear();
            // With sumSubRegions, organisations are grouped by their default district. Each group
            // gets a heading row carrying its own SUM formulas, and the grand total then adds only
            // those heading rows.
            if (sumSubRegions)
            {
                List<suDistrictSet> datasets = new List<suDistrictSet>();
                Dictionary<Guid, suDistrictSet> drarolio_in_district = new Dictionary<Guid, suDistrictSet>();
                foreach (SELTAREN_LIST prepared in prepared_drarolio.SELTAREN_LISTCollection.UnfilteredRows)
                {
                    // Each list entry is resolved to its organisation document, and only the first
                    // QUAVEVIA row of that document is used.
                    QUAVEVIA.Document drarolio_document = (QUAVEVIA.Document)Manager.DocumentById(prepared.FIELD_DRAROLIORef.DocumentInfo, true);
                    QUAVEVIA.QUAVEVIA drarolio_data = drarolio_document.QUAVEVIACollection[0];
                    BELLERIA.BLL.Document.IRow distict = drarolio_data.FIELD_DefaultDistrict.Value;

                    // Organisations without a default district fall into one group keyed by
                    // Guid.Empty and shown as "-".
                    Guid district_id = Guid.Empty;
                    string district_name = string.Empty; 
                    if (distict == null)
                    {
                        district_name = "-";
                    }
                    else
                    {
                        district_id = distict.ID;
                        district_name = Convert.ToString(distict.FieldByName("Name").TypedValue);
                    }

                    // The first organisation of a district creates its set and later ones are
                    // appended, so every set holds at least one organisation.
                    if (drarolio_in_district.ContainsKey(district_id))
                    {
                        drarolio_in_district[district_id].MCFs.Add(drarolio_data);
                    }
                    else
                    {
                        suDistrictSet set = new suDistrictSet();

                        set.ID = district_id;
                        set.Name = district_name;
                        set.MCFs.Add(drarolio_data);
                        drarolio_in_district.Add(set.ID, set);
                    }
                }
                datasets.AddRange(drarolio_in_district.Values);
                // Districts are ordered by suDistrictSet's own comparison before any rows are
                // written.
                datasets.Sort();

                List<int> rows_for_total_region = new List<int>();
                foreach (suDistrictSet set in datasets)
                {
                    // The district heading row is also the district total row: the name goes in
                    // column 1 (merged with column 2 when codes are printed) and the formulas go
                    // in the data columns.
                    int start_region_row = real_excel_drarolio_row;
                    int full_drarolio_row = real_excel_drarolio_row;
                    if (printDRAROLIOCode)
                    {
                        NPOIExcelXLSXHelper.CreateMergedCells1Based(sheet, 1, real_excel_drarolio_row, 2, real_excel_drarolio_row, style_bold_italic_border);
                        NPOIExcelXLSXHelper.SetCellValue1Based(sheet, real_excel_drarolio_row, 1, set.Name, style_bold_italic_border);
                    }
                    else
                    {
                        NPOIExcelXLSXHelper.SetCellValue1Based(sheet, real_excel_drarolio_row, 1, set.Name, style_bold_italic_border);
                    }
                    real_excel_drarolio_row++;
                    // doOutDRAROLIO appends the rows to be summed into full_summ_rows_indexes,
                    // which at this point holds only this district's rows.
                    foreach (QUAVEVIA.QUAVEVIA drarolio_info in set.MCFs)
                    {
                        Rise_OnCounterTick(counter, String.Format(Resource.SPR_DRAROLIO_ADD, drarolio_info.Name));

                        doOutDRAROLIO(Manager, drarolio_info);
                    }

                    // For example, organisations written on rows 11, 12 and 13 under heading row
                    // 10 produce, in each data column of row 10, a SUM over those three cells.
                    for (int column_index = first_column_with_data; column_index <= last_column_with_data; column_index++)
                    {
                        string formula = GetFormulaForColumn(full_summ_rows_indexes, column_index);
                        NPOIExcelXLSXHelper.SetCellFormula1Based(sheet, full_drarolio_row, column_index, formula, style_bold_italic_border);
                    }
                    rows_for_total_region.Add(full_drarolio_row);
                    // Clearing the list after each district keeps the next district's formula from
                    // including earlier rows.
                    full_summ_rows_indexes.Clear();
                }

                // The list is replaced by the heading rows, so the grand total adds district
                // totals rather than every organisation a second time.
                full_summ_rows_indexes.Clear();
                full_summ_rows_indexes.AddRange(rows_for_total_region);
            }
            else
            {
                // Without districts, organisations follow in list order, and
                // full_summ_rows_indexes collects every row that the grand total must add.
                foreach (SELTAREN_LIST prepared in prepared_drarolio.SELTAREN_LISTCollection.UnfilteredRows)
                {

                    QUAVEVIA.Document drarolio_document = (QUAVEVIA.Document)Manager.DocumentById(prepared.FIELD_DRAROLIORef.DocumentInfo, true);
                    QUAVEVIA.QUAVEVIA drarolio_info = drarolio_document.QUAVEVIACollection[0];
                    Rise_OnCounterTick(counter, String.Format(Resource.SPR_DRAROLIO_ADD, drarolio_info.Name));

                    doOutDRAROLIO(Manager, drarolio_info);
                }
            }


            // The total row follows the last organisation row. The line below it reports
            // drarolio_full_count, which includes sub-departments.
            int total_row = real_excel_drarolio_row;
            int good_region_and_drarolio_row = real_excel_drarolio_row - 1;

            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, total_row, 1, Resource.SPR_FOOTER_ITOGO, style_bold_italic);
            string summDRAROLIO = String.Format(Resource.SPR_FOOTER_MCFCOUNT, drarolio_full_count.ToString());
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, total_row + 1, 1, summDRAROLIO, style_bold_italic);
            // Each data column of the total row sums the rows collected above. With sumSubRegions
            // these are district rows; otherwise they are organisation rows, plus sub-department
            // rows when sumSubDepartments is off.
            for (int column_index = first_column_with_data; column_index <= last_column_with_data; column_index++)
            {
                string formula = GetFormulaForColumn(full_summ_rows_indexes, column_index);
                NPOIExcelXLSXHelper.SetCellFormula1Based(sheet, total_row, column_index, formula, style_bold_italic);
            }

            //формулы во второстепенные регионы
            if (sumSubDepartments)
            {
                // For each region and data column, rows StartRow to EndRow are listed one by one
                // and summed into the cell at reg.Row. For example, StartRow 11 and EndRow 14 give
                // a SUM over four cells of that column.
                foreach (suFormulaRegion reg in this.formulas_region)
                {
                    for(int col = reg.StartColumn; col <= reg.EndColumn; col++)
                    {
                        List<int> reg_rows = new List<int>();
                        for (int row = reg.StartRow; row <= reg.EndRow; row++)
                        {
                            reg_rows.Add(row);
                        }

                        string formula_ = GetFormulaForColumn(reg_rows, col);
                        reg_rows.Clear();
                        reg_rows = null;

                        NPOIExcelXLSXHelper.SetCellFormula1Based(sheet, reg.Row, col, formula_, style_border);
                    }
                }
            }

            // Fill pass: one outer step per period and one inner step per entry in drarolio_list,
            // which includes sub-department rows.
            int column_shift = first_column_with_data;
            int print_period_index = 0;
            foreach (SpravkaExPeriod period in data)
            {
                SpravkaExPeriodPrepared period_prepared_info = period.GetPreparedPeriod();
                counter++;
                Rise_OnCounterTick(counter, string.Format(Resource.SPR_PROCESS_PERIOD, period.ToString()));

                foreach (Tuple<QUAVEVIA.QUAVEVIA,int> drarolio in drarolio_list)
                {
                    // column_shift restarts for each organisation at the first column of the
                    // current period's block, so a missing or unreadable report cannot shift the
                    // columns of later organisations.
                    column_shift = first_column_with_data + print_period_index;

                    counter++;
                    // A null result means no report exists for this organisation and period.
                    IDocumentInfo report_info = StaticHelpers.GetExistsReportByPeriod(Manager, drarolio.Item1.DocumentID, period.Period, false, false);

                    RALDEVIK.Document report_document;

                    JsonableElement report_json;


                    if (report_info==null)
                    {
                        Rise_OnCounterTick(counter, string.Format(Resource.SPR_REPORT_NOT_EXISTS, period.ToString(), drarolio.Item1.Name));
                        // When no report exists, each detail column gets 0 if setZerro is on and
                        // null otherwise, in both cases with the border style.
                        foreach (Tuple<string,string> item in period_prepared_info.DetailCodes)
                        {
                            if (setZerro)
                            {
                                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, 0, style_border);
                            }
                            else
                            {
                                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, null, style_border);
                            }
                            
                            column_shift++;
                        }
                    }
                    else
                    {
                        // The report document is loaded only when an entry exists, and its data
                        // JSON is then read through StaticHelpers.GetDataJSON.
                        report_document = (RALDEVIK.Document)Manager.DocumentById(report_info, true);
                        Rise_OnCounterTick(counter, string.Format(Resource.SPR_REPORT_PROCESS,period.ToString(),drarolio.Item1.Name));

                        report_json = StaticHelpers.GetDataJSON(report_document);

                        // A report whose JSON comes back null is announced through
                        // Rise_OnExtraInfo, and its cells in this block are left unwritten.
                        if (report_json == null)
                        {
                            string message = "ВНИМАНИЕ битый отчёт " + report_document.Description + " ";
                            Rise_OnExtraInfo(message);
                        }
                        else
                        {
                            // For this detail type, values are read from a single table row of the
                            // report JSON, keyed by the second element of each DetailCodes pair.
                            if (period.DetailsType == init_details.header)
                            {
                                JsonableElement row_element = StaticHelpers.GetRowJSON(report_json, period_prepared_info.PieceCode, period_prepared_info.TableCode, period_prepared_info.RowCode);

                                foreach (Tuple<string, string> item in period_prepared_info.DetailCodes)
                                {
                                    // A code missing from the row leaves its cell unwritten, but
                                    // column_shift still advances, so the next code stays in its
                                    // own column.
                                    if (row_element.PropertiesDictionary.ContainsKey(item.Item2))
                                    {
                                        object val = row_element.PropertiesDictionary[item.Item2].Value;
                                        // Null values become 0 only when setZerro is on; otherwise
                                        // the null is written as it is.
                                        if(setZerro && val == null)
                                            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, 0, style_border);
                                        else
                                            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, val, style_border);
                                    }
                                    column_shift++;
                                }
                            }
                            else
                            {
                                // Otherwise, values come from a dictionary of the table's header
                                // data, with the same missing-key and setZerro rules as the row
                                // case.
                                Dictionary<string,object> header_data = StaticHelpers.GetHeaderData(report_json, period_prepared_info.PieceCode, period_prepared_info.TableCode, period_prepared_info.HeaderCode);

                                foreach (Tuple<string, string> item in period_prepared_info.DetailCodes)
                                {
                                    if (header_data.ContainsKey(item.Item2))
                                    {
                                        object val = header_data[item.Item2];
                                        if (setZerro && val == null)
                                            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, 0, style_border);
                                        else
                                            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, drarolio.Item2, column_shift, val, style_border);
                                    }
                                    column_shift++;
                                }
                            }
                        }

   
                    }
                }

                // The next period's block starts after this period's Details.Count columns,
                // matching the header layout. This relies on DetailCodes having as many entries as
                // Details, in the same order.
                print_period_index += period.Details.Count;
            }

            // The workbook is written back to filename only after all cells and formulas are set,
            // and Rise_OnDone follows.
            NPOIExcelXLSXHelper.SaveWorkBook(workbook, filename);

            Rise_OnDone();
        }

        #region Разное
        /// <summary>
        /// These options are copied from the UnloadReports arguments; doOutDRAROLIO and the formula
        /// passes read them from here.
        /// </summary>
        private bool printDRAROLIOCode = false;
        private bool withDepartments = false;
        private bool sumSubRegions = false;
        private bool sumSubDepartments = false;
        private bool setZerro = false;
        /// <summary>
        /// Next free 1-based sheet row for organisation output.
        /// </summary>
        private int real_excel_drarolio_row = 0;
        /// <summary>
        /// Sub-department blocks whose total rows receive SUM formulas once all rows are written.
        /// </summary>
        private List<suFormulaRegion> formulas_region = new List<suFormulaRegion>();
        /// <summary>
        /// Rows the next SUM must add: per district while districts are being written, then the
        /// rows behind the grand total.
        /// </summary>
        private List<int> full_summ_rows_indexes = new List<int>();
        /// <summary>
        /// Number of organisation rows written; parents and sub-departments each count once.
        /// </summary>
        private int drarolio_full_count = 0;

        /// <summary>
        /// The sheet and styles are dynamic NPOI objects created in UnloadReports and used by every
        /// writing helper.
        /// </summary>
        private dynamic sheet = null;
        private dynamic style_empty =null;
        private dynamic style_bold_italic =null;
        private dynamic style_bold_italic_border =null;
        private dynamic style_border = null;
        private dynamic style_bold_italic_border_all_center = null;

        /// <summary>
        /// Inclusive range of data columns, set once the header has been laid out.
        /// </summary>
        int last_column_with_data = 0;
        int first_column_with_data = 0;
        /// <summary>
        /// Each organisation written, paired with its sheet row; the fill pass iterates this list
        /// to place report values.
        /// </summary>
        List<Tuple<QUAVEVIA.QUAVEVIA, int>> drarolio_list = new List<Tuple<QUAVEVIA.QUAVEVIA, int>>();

        /// <summary>
        /// Builds a formula that adds the cell in column_index on each listed row. References are
        /// grouped into SUM(...) calls joined by +. Once a group holds 26 references a new group
        /// starts, unless only the last reference remains, which then joins the current group. For
        /// example, 27 rows give one SUM of 27, and 28 rows give a SUM of 26 plus a SUM of 2. The
        /// parameter shadows the field of the same name, so any list can be passed in.
        /// </summary>
        private string GetFormulaForColumn(List<int> full_summ_rows_indexes, int column_index)
        {
            string returnValue = string.Empty;

            int count = 0;
            int reg_count = full_summ_rows_indexes.Count;

            returnValue = "SUM(";
            bool first = true;
            foreach (int reg_row in full_summ_rows_indexes)
            {
                reg_count--;
                // reg_count has already been decremented, so it is the number of rows after the
                // current one.
                if (count > 25 && (reg_count != 0))
                {
                    returnValue += ") + SUM(";
                    count = 0;
                    first = true;
                }
                if (!first)
                {
                    returnValue += ",";
                }
                first = false;
                count++;
                // The helper supplies the cell address for the 1-based row and column.
                returnValue += NPOIExcelXLSXHelper.GetExcelABAdres1Based(reg_row, column_index);
            }
            returnValue += ")";
            return returnValue;
        }
        /// <summary>
        /// Writes one organisation and, when departments are enabled and present, its
        /// sub-department rows. It advances real_excel_drarolio_row past every row it writes. Each data
        /// row is recorded in drarolio_list with its sheet row so that report values can be filled in
        /// later. drarolio_full_count counts the organisation plus each of its sub-departments.
        /// </summary>
        private void doOutDRAROLIO(IDocumentManager Manager, QUAVEVIA.QUAVEVIA drarolio_info)
        {
            // Sub-department rows come from the organisation document's QUAVEVIA_TREE collection.
            // Without withDepartments, or with an empty collection, only the single row in the
            // else branch is written.
            QUAVEVIA.Document doc_drarolio_info = (QUAVEVIA.Document)drarolio_info.Document;
            if (withDepartments && doc_drarolio_info.QUAVEVIA_TREECollection.UnfilteredCount > 0)
            {
                // With sumSubDepartments, the block is a total row R labelled through the ITOGO
                // format, the organisation's own row at R+1, and sub-departments from R+2 onward.
                // Only R goes into full_summ_rows_indexes, so a district or grand total does not
                // count the block twice.
                if (sumSubDepartments)
                {
                    full_summ_rows_indexes.Add(real_excel_drarolio_row);
                    this.putDRAROLIOData(this.sheet, this.real_excel_drarolio_row, drarolio_info, this.printDRAROLIOCode, this.style_bold_italic_border, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.SpravkaUnloader_DRAROLIO_ITOGO);
                    // The region is built from R, R+1 and R+1+n for n sub-departments, plus the
                    // data column range. With R = 10 and n = 3 these are 10, 11 and 14, a span
                    // that covers the organisation row and its three sub-department rows.
                    suFormulaRegion reg = new suFormulaRegion(this.real_excel_drarolio_row, this.real_excel_drarolio_row + 1, this.real_excel_drarolio_row + doc_drarolio_info.QUAVEVIA_TREECollection.UnfilteredCount + 1, this.first_column_with_data, this.last_column_with_data);
                    this.formulas_region.Add(reg);
                    real_excel_drarolio_row++;
                    this.putDRAROLIOData(this.sheet, this.real_excel_drarolio_row, drarolio_info, this.printDRAROLIOCode, this.style_border);
                    drarolio_list.Add(new Tuple<QUAVEVIA.QUAVEVIA, int>(drarolio_info, this.real_excel_drarolio_row));
                    real_excel_drarolio_row++;
                    drarolio_full_count++;
                }
                else
                {
                    // Without sumSubDepartments, the organisation row and each sub-department row
                    // are added to full_summ_rows_indexes separately, so the enclosing total sums
                    // all of them.
                    this.full_summ_rows_indexes.Add(this.real_excel_drarolio_row);
                    this.putDRAROLIOData(this.sheet, this.real_excel_drarolio_row, drarolio_info, this.printDRAROLIOCode, this.style_bold_italic_border);
                    drarolio_list.Add(new Tuple<QUAVEVIA.QUAVEVIA, int>(drarolio_info, this.real_excel_drarolio_row));
                    real_excel_drarolio_row++;
                    drarolio_full_count++;
                }
                foreach (QUAVEVIA.QUAVEVIA_TREE drarolio_tree in doc_drarolio_info.QUAVEVIA_TREECollection.UnfilteredRows)
                {
                    // Each tree entry points to another organisation document; its first QUAVEVIA
                    // row is what gets written and later filled with report values.
                    QUAVEVIA.Document drarolio_document = (QUAVEVIA.Document)Manager.DocumentById(drarolio_tree.FIELD_DRAROLIORef.DocumentInfo, true);
                    QUAVEVIA.QUAVEVIA drarolio_data = drarolio_document.QUAVEVIACollection[0];
                    drarolio_full_count++;
                    if (!sumSubDepartments)
                    {
                        full_summ_rows_indexes.Add(real_excel_drarolio_row);
                    }
                    this.putDRAROLIOData(this.sheet, this.real_excel_drarolio_row, drarolio_data, this.printDRAROLIOCode, this.style_border);
                    drarolio_list.Add(new Tuple<QUAVEVIA.QUAVEVIA, int>(drarolio_data, this.real_excel_drarolio_row));
                    real_excel_drarolio_row++;
                }
            }
            else
            {
                // Plain case: one bold, bordered row, added to the enclosing total and counted
                // once.
                this.full_summ_rows_indexes.Add(this.real_excel_drarolio_row);
                this.putDRAROLIOData(this.sheet, real_excel_drarolio_row, drarolio_info, this.printDRAROLIOCode, this.style_bold_italic_border);
                drarolio_list.Add(new Tuple<QUAVEVIA.QUAVEVIA, int>(drarolio_info, this.real_excel_drarolio_row));
                real_excel_drarolio_row++;
                drarolio_full_count++;
            }

        }

        /// <summary>
        /// Overload without a label format, so the name is written as it is.
        /// </summary>
        private void putDRAROLIOData(dynamic sheet, int real_excel_row, QUAVEVIA.QUAVEVIA drarolio_info, bool printCodes, dynamic style)
        {
            this.putDRAROLIOData(sheet, real_excel_row, drarolio_info, printCodes, style, string.Empty);
        }

        /// <summary>
        /// Writes the organisation name, passed through formatString when that is not blank. With
        /// printCodes, the code goes into column 1 and the name into column 2; otherwise the name
        /// goes into column 1. Data columns are filled elsewhere.
        /// </summary>
        private void putDRAROLIOData(dynamic sheet, int real_excel_row, QUAVEVIA.QUAVEVIA drarolio_info, bool printCodes, dynamic style, string formatString)
        {
            string value = drarolio_info.Name;
            if (!string.IsNullOrWhiteSpace(formatString))
            {
                value = String.Format(formatString, value);
            }

            if (printCodes)
            {
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, real_excel_row, 1, drarolio_info.Code, style);

                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, real_excel_row, 2, value, style);
            }
            else
            {
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, real_excel_row, 1, value, style);
            }
        }
        #endregion
    }
}
