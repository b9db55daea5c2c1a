/*
 * Marks single cells of a report table as locked, preset or re-formatted, using what it reads from
 * the matching Excel sheet. The caller assigns Table before showing the form. On the button click
 * the form finds or starts Excel, selects the sheet named by the table's page and runs up to four
 * passes over the table's columns, chosen by the check boxes. Every pass walks Excel rows RowExcel
 * through RowLastExcel, gets the per-cell record through getExtraCell and saves it, so a later
 * pass overwrites what an earlier pass wrote to the same cell. Progress goes to the log box,
 * newest line first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRARELOR;
using IXRIFEN.Resources;

namespace TelleMex
{
    public partial class FormExtraCellLoader : Form
    {
        /// <summary>
        /// Таблица для чтения
        /// </summary>
        public LORRANIA_REPORT_TABLE Table = null;
        /// <summary>
        /// Cached across clicks. It is set by checkExcel and stays null if Excel could neither be
        /// found nor started, which buttonDo_Click reports as an error.
        /// </summary>
        Excel.Application excelApp = null;
        public FormExtraCellLoader()
        {
            InitializeComponent();
            // The icon comes from the resource assembly and is set only outside design mode.
            if (!DesignMode)
            {
                this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTLoadDefinitionExcel;
            }
        }
        /// <summary>
        /// Looks for a running Excel first and starts a new one only if none was found. Exceptions
        /// from either step are swallowed, so the only sign of failure is excelApp staying null.
        /// The instance found or started is made visible.
        /// </summary>
        private void checkExcel()
        {
            try
            {
                excelApp = (Excel.Application)ExcelStaticGetter.GetActiveExcel(false);
            }
            catch
            {
            }
            try
            {
                if (excelApp == null) excelApp = new Excel.ApplicationClass();
                excelApp.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes at once when no table was assigned, so the form cannot be used without one.
        /// </summary>
        private void FormExtraCellLoader_Load(object sender, EventArgs e)
        {
            if (Table == null)
            {
                Close();
            }
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            if (Table == null)
            {
                LogMessage("ERROR: No data table!");
                return;
            }

            // Excel is looked up only on the first click, or again after an earlier lookup failed.
            if (excelApp == null) checkExcel();
            if (excelApp == null)
            {
                LogMessage("ERROR: Excel!");
                return;
            }
            // Reads from the active workbook of that Excel instance, so the report workbook must
            // be open and active. The sheet comes from the table's parent page, which must be a
            // RALDEVIK_PIECE.
            Excel.Worksheet source = (Excel.Worksheet)excelApp.ActiveWorkbook.Sheets[(Table.ParentRow as RALDEVIK_PIECE).ExcelSheet];
            source.Select(Type.Missing);
            // The button stays disabled for the whole run because LogMessage calls DoEvents, which
            // would otherwise let a second click start another run in the middle of this one.
            buttonDo.Enabled = false;
            // The options are copied once, so toggling a box while DoEvents runs does not change
            // the passes already in progress.
            bool del_all = checkBoxDeleteAll.Checked;
            bool check_colored_disable = checkBoxColoredDisable.Checked;
            bool chech_preset = checkBoxCheckPreSetCellsVIAHeader.Checked;
            bool check_preset_non_digit = checkBoxVIANonDigit.Checked;
            bool check_mask = checkBoxCheckMask.Checked;
            bool lock_filled = checkBoxLockFilled.Checked;
            if (del_all)
            {
                // Without this, getExtraCell returns the existing records. The passes then
                // overwrite only the fields they set, and cells no pass touches keep their old
                // records.
                Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.RemoveAll();
            }
            // Headers are loaded before any pass reads their HeaderType, ExcelIndex, ExcelMask and
            // DataType.
            Table.LORRANIA_REPORT_TABLE_HEADERCollection.Load(true);
            // Only data (Normal) columns are scanned for filled cells.
            if (lock_filled)
            {
                foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER TableHeader in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    if (TableHeader.HeaderType == enumIXRIFEN_COLUMN_TYPE.Normal)
                    {
                        readColumnLockFilled(source, TableHeader, Table, false);
                    }
                }
            }
            // Runs on every column except Calculated ones, Normal columns included, and stores
            // non-numeric text as a String preset.
            if (check_preset_non_digit)
            {
                foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER TableHeader in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    if (TableHeader.HeaderType == enumIXRIFEN_COLUMN_TYPE.Calculated) continue;
                    readColumn4presetData(source, TableHeader, Table, true, false, false);
                }
            }

            // Same reading as the non-digit pass, but only on Predefined columns.
            if (chech_preset)
            {
                foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER TableHeader in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    if (TableHeader.HeaderType == enumIXRIFEN_COLUMN_TYPE.Predefined)
                    {
                        readColumn4presetData(source, TableHeader, Table, true, false, false);
                    }
                }
            }

            // Covers the remaining columns, those neither Predefined nor Calculated. The mask
            // check is passed only into this call. So checkBoxCheckMask has an effect only when
            // colored-cell locking is also checked, and then only for cells whose color is null or
            // 16777215.
            if (check_colored_disable)
            {
                foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER TableHeader in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    if (TableHeader.HeaderType == enumIXRIFEN_COLUMN_TYPE.Predefined) continue;
                    if (TableHeader.HeaderType == enumIXRIFEN_COLUMN_TYPE.Calculated) continue;
                    readColumn4presetData(source, TableHeader, Table, false, check_mask, check_colored_disable);
                }
            }
            buttonDo.Enabled = true;
        }
        /// <summary>
        /// Чтение колонки для блокировки заполненных ячеек
        /// </summary>
        /// <param name="sheet">страница Excel</param>
        /// <param name="table">таблица данных</param>
        /// <param name="header">описание графы</param>
        private void readColumnLockFilled(Excel.Worksheet sheet, LORRANIA_REPORT_TABLE_HEADER header, LORRANIA_REPORT_TABLE table, bool v)
        {
            // A cell is locked if its value, turned into a string, is not blank. Numbers and
            // formula results count, since this pass does not look at the formula. The cell gets
            // type 999 and an empty preset, the same marking the colored pass uses.
            for (int row = table.RowExcel; row <= table.RowLastExcel; row++)
            {
                object CellData = ExcelInteropHelper.GetCellValueObject(sheet, header.ExcelIndex, row);
                if (CellData != null && !string.IsNullOrWhiteSpace(CellData.ToString()))
                {
                    // getExtraCell returns null when no table row has this Excel row index, and
                    // such cells are skipped without a log line.
                    IXRIFEN_RPORT_EXTRA_CELLS cell = getExtraCell(table, header, row);
                    if (cell != null)
                    {
                        LogMessage("Lock cell X: " + header.ExcelIndex.ToString() + " Y: " + row.ToString());
                        cell.DataType = (enumIXRIFEN_RDATATYPE)999;
                        cell.PresetValue = string.Empty;
                        cell.Save();
                    }
                }
            }
        }
        /// <summary>
        /// Чтение колонки на предмет данных для автоподстановки
        /// </summary>
        /// <param name="sheet">страница Excel</param>
        /// <param name="table">таблица данных</param>
        /// <param name="header">описание графы</param>
        private void readColumn4presetData(Excel.Worksheet sheet, LORRANIA_REPORT_TABLE_HEADER header, LORRANIA_REPORT_TABLE table, bool checkAsHPredefinedData, bool checkMask, bool checkColor)
        {
            // For each row the value, formula, fill color and number format are read first. Only
            // cells with no formula are handled, so computed cells are never preset, locked or
            // re-masked here.
            for (int row = table.RowExcel; row <= table.RowLastExcel; row++)
            {
                object CellData = ExcelInteropHelper.GetCellValueObject(sheet, header.ExcelIndex, row);
                string Formula = ExcelInteropHelper.GetCellFormula(sheet, header.ExcelIndex, row);
                object color = ExcelInteropHelper.GetCellColor(sheet, header.ExcelIndex, row);
                object format = ExcelInteropHelper.GetCellFormat(sheet, header.ExcelIndex, row);
                if (string.IsNullOrWhiteSpace(Formula))
                {
                    // The three branches exclude each other: the preset branch when
                    // checkAsHPredefinedData is set, otherwise locking for colored cells,
                    // otherwise the mask check.
                    if (checkAsHPredefinedData)
                    {
                        if (CellData != null && CellData.ToString().Length > 0)
                        {
                            // Numbers are left alone, and only text gets a preset. For example, a
                            // cell holding "  North   side " is saved as the String preset "North
                            // side" after fixstring.
                            if (!IsDigtalData(CellData))
                            {
                                LogMessage("Add preset data \"" + CellData.ToString() + "\" for " + row.ToString());
                                IXRIFEN_RPORT_EXTRA_CELLS cell = getExtraCell(table, header, row);
                                if (cell != null)
                                {
                                    cell.DataType = enumIXRIFEN_RDATATYPE.String;
                                    cell.PresetValue = fixstring(CellData.ToString());
                                    cell.Save();
                                }
                            }
                        }
                    }
                    else if (color != null && !((double)color == 16777215) && checkColor)
                    {
                        // The empty and filled cases differ only in the log text; both are locked.
                        if (CellData == null || string.IsNullOrWhiteSpace(CellData.ToString()))
                        {
                            LogMessage("Lock cell X: " + header.ExcelIndex.ToString() + " Y: " + row.ToString());
                        }
                        else
                        {
                            LogMessage("Lock cell X (" + CellData?.ToString() + "): " + header.ExcelIndex.ToString() + " Y: " + row.ToString());
                        }
                        IXRIFEN_RPORT_EXTRA_CELLS cell = getExtraCell(table, header, row);
                        if (cell != null)
                        {
                            cell.DataType = (enumIXRIFEN_RDATATYPE)999;
                            cell.PresetValue = string.Empty;
                            cell.Save();
                        }
                        else
                        {
                            LogMessage("Lock cell Unabled: " + header.ExcelIndex.ToString() + " Y: " + row.ToString());
                        }
                    }
                    else if (checkMask)
                    {
                        // CheckedDataType starts as Integer but is always reassigned when format
                        // is non-null. When format is null, nothing is written for the cell.
                        IXRIFEN_RPORT_EXTRA_CELLS cell = null;
                        enumIXRIFEN_RDATATYPE CheckedDataType = enumIXRIFEN_RDATATYPE.Integer;
                        string CellMask = string.Empty;
                        if (format != null)
                        {
                            CellMask = format.ToString();
                            // The checks run in order and the first match wins, as in the table
                            // readers that set the column's type. "0.00%" is Percent, "dd.mm.yyyy" is
                            // Date because "dd" is tested before "mm", and "hh:mm" is Time. "#,##0" is
                            // Integer. A format matching none of them is String and keeps the format
                            // as its mask.
                            if (CellMask.Contains('%')) CheckedDataType = enumIXRIFEN_RDATATYPE.Percent;
                            else if (CellMask.Contains("[$-F800]") || CellMask.Contains("[$-809]") || CellMask.Contains("ДД") || CellMask.Contains("dd")) CheckedDataType = enumIXRIFEN_RDATATYPE.Date;
                            else if (CellMask.Contains("[$-F400]") || CellMask.Contains("[$-409]") || CellMask.Contains("мм") || CellMask.Contains("mm")) CheckedDataType = enumIXRIFEN_RDATATYPE.Time;
                            else if (CellMask.Contains('0')) CheckedDataType = enumIXRIFEN_RDATATYPE.Integer;
                            else if (CellMask == "General" || CellMask == "Основной")
                            {
                                // The general format, in English or Russian, means no mask, so it
                                // is compared as an empty mask. A String column with an empty mask
                                // then gets no override for such a cell.
                                CheckedDataType = enumIXRIFEN_RDATATYPE.String;
                                CellMask = string.Empty;
                            }
                            else CheckedDataType = enumIXRIFEN_RDATATYPE.String;

                            // A per-cell override is written only when the cell's mask or derived
                            // type differs from its column's. For example, a column with mask "0"
                            // and type Integer and a cell formatted "0.00%" give Percent, so the
                            // cell gets type Percent and mask "0.00%".
                            if (header.ExcelMask.Trim() != CellMask.ToString().Trim() || CheckedDataType != header.DataType)
                            {
                                LogMessage("Change mask and/or fromat for cell X: " + header.ExcelIndex.ToString() + " Y: " + row.ToString());
                                cell = getExtraCell(table, header, row);
                                if (cell != null)
                                {
                                    cell.DataType = CheckedDataType;
                                    cell.ExcelMask = CellMask;
                                    cell.PresetValue = string.Empty;
                                    cell.Save();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Проверка соответствия типу (цифровое)
        /// </summary>
        /// <param name="value">проверяемое значение</param>
        /// <returns>истина - да</returns>
        private bool IsDigtalData(object value)
        {
            // Only these boxed numeric types count as numbers. Any other value, including a string
            // of digits or a DateTime, is non-numeric and becomes a String preset.
            if (value is decimal) return true;
            else if (value is double) return true;
            else if (value is float) return true;
            else if (value is int) return true;
            else if (value is short) return true;
            else if (value is long) return true;
            else return false;
        }
        /// <summary>
        /// Поиск ячейки по графе и строке для вставки новых данных внутрь таблицы
        /// </summary>
        /// <param name="table">редактируемая таблица</param>
        /// <param name="header">графа</param>
        /// <param name="index_y">строка</param>
        /// <returns></returns>
        private IXRIFEN_RPORT_EXTRA_CELLS getExtraCell(LORRANIA_REPORT_TABLE table, LORRANIA_REPORT_TABLE_HEADER header, int index_y)
        {
            // Both lookups are linear scans, so each call walks the rows once and the extra cells
            // once.
            LORRANIA_REPORT_TABLE_ROW row = null;
            foreach (LORRANIA_REPORT_TABLE_ROW r in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
            {
                if (r.ExcelIndex == index_y)
                {
                    row = r;
                    break;
                }
            }
            // Null tells the caller that this Excel row has no table row.
            if (row == null) return null;
            // An existing record with the same header ID and row ID is reused, which is how later
            // passes overwrite earlier ones.
            foreach (IXRIFEN_RPORT_EXTRA_CELLS cell in table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
            {
                if (cell.FIELD_HeaderRef.RowID == header.ID && cell.FIELD_RowRef.RowID == row.ID)
                {
                    return cell;
                }
            }
            // A new record gets only its header and row references here; the caller fills the data
            // fields and calls Save.
            IXRIFEN_RPORT_EXTRA_CELLS retCell = table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
            retCell.HeaderRef = header;
            retCell.RowRef = row;
            return retCell;
        }

        private void LogMessage(string message)
        {
            // The newest message goes on top. DoEvents lets the form repaint during long scans.
            textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
            textBoxLog.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }

        private string fixstring(string message)
        {
            if (message == null) return message;
            message = message.Trim();
            // Collapses runs of spaces by halving them until no double space is left: "a    b"
            // becomes "a  b" and then "a b". After Trim a double space cannot start at index 0, so
            // the > 0 test finds every one that remains.
            for( ; message.IndexOf("  ") > 0; message = message.Replace("  ", " "))
            {
            }
            return message;
        }

        private void checkBoxLockFilled_CheckedChanged(object sender, EventArgs e)
        {
            // Lock-filled and the non-digit preset pass conflict. The preset pass runs later and
            // would turn locked text cells into String presets.
            if (checkBoxLockFilled.Checked)
            {
                // Only the non-digit option is cleared. It can be checked again afterwards, and
                // both passes will then run.
                checkBoxVIANonDigit.Checked = false;
            }
        }
    }
}
