/*
 * A Windows Forms dialog that reads table data from Excel. The button handler attaches to a
 * running Excel instance or starts a new one, shows it, and then enables the buttons that need it.
 * GetCellValue reads the text of one cell on the active sheet. When that cell is empty and sits
 * inside a merged range, it uses the value of the merged range's first cell. That handler must
 * succeed before any cell is read, because GetCellValue uses excelApp without a null check.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using Microsoft.Office.Interop.Excel;
using TelleMex;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        public const string H_DELIMETER = "{\\}";
        private const string new_4replcae_delimeter = "/";

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxHCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLastY;
        private System.Windows.Forms.Button buttonExcelGraphs;
        private System.Windows.Forms.Button buttonStartExcel;

        public IRow row = null;

        /// <summary>
        /// Null until button1_Click attaches to or creates an Excel instance, and shared with
        /// GetCellValue.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application excelApp = null;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.CheckBox checkBoxDeleteHeaders;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxExtraRow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxLastRow;
        private System.Windows.Forms.Button buttonDoRows;
        private System.Windows.Forms.CheckBox checkBoxDeleteRows;
        private System.Windows.Forms.NumericUpDown numericUpDownFirstColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonReadTable;
        private System.Windows.Forms.TextBox textBoxRowStart;
        private System.Windows.Forms.TextBox textBoxCollumnStart;
        private System.Windows.Forms.TextBox textBoxRowEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxColumnEnd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonGetHeaderFromExcel;
        private System.Windows.Forms.Button buttonGetRowFromExcel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxFirstHWithData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxFirtsRow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxAddRows4Mask;
        private System.Windows.Forms.CheckBox checkBoxBuildTrees;
        private System.Windows.Forms.CheckBox checkBoxLoadRows;
        private System.Windows.Forms.CheckBox checkBoxAutoAddOneRow;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;

        public TableReader()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, EventArgs e)
        {


            try
            {
                // If attaching fails, the exception is swallowed and excelApp stays null, so the
                // next step starts a new Excel instance instead.
                excelApp = (Microsoft.Office.Interop.Excel.Application)ExcelStaticGetter.GetActiveExcel(false);
            }
            catch (Exception) { }
            try
            {
                if (excelApp == null)
                    excelApp = new ApplicationClass();
                excelApp.Visible = true;
                // These buttons are enabled only after Excel is visible; if any earlier step
                // throws, they keep their current state.
                buttonDoRows.Enabled = true;
                buttonExcelGraphs.Enabled = true;
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// X is the column and Y is the row, since Cells takes row first, so GetCellValue(3, 2)
        /// reads cell C2.
        /// </summary>
        private string GetCellValue(int X, int Y)
        {
            string s = null;
            try
            {
                var r = excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range;
                // An empty cell has a null Value, so ToString throws and the catch reads the value
                // again, leaving s null.
                s = r.Value.ToString();
            }
            catch (Exception ex)
            {
                object o = (excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Value;
                if (o != null) s = o.ToString();
            }
            // In a merged range only the first cell holds the value, so a null from any other cell
            // of the range is retried on MergeArea[1].
            if (s == null)
            {
                if (excelApp.ActiveSheet.Cells[Y, X].MergeArea.Count > 1)
                {
                    try
                    {
                        // The string cast fails for non-text values such as numbers, so the catch
                        // falls back to ToString.
                        s = (string)(excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Value;
                    }
                    catch (Exception)
                    {
                        object o = (excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Value;
                        if (o != null) s = o.ToString();
                    }
                }
            }
            // Null when neither the cell nor its merged range holds a value.
            return s;
        }
    }
}
