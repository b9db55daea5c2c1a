// Stand-in for Excel's window (Microsoft.Office.Interop.Excel): Excel is a host program and is not on this machine.
// This is a stand-in, not Excel: a name box showing the selection on the active sheet of the active workbook, where the
// user selects cells by typing an address (A3 or A3:B7) and pressing Enter, as in Excel's Name Box.
using System;
using System.Windows.Forms;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    internal class ExcelWindow : Form
    {
        private readonly Application application;
        private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Top };

        internal ExcelWindow(Application application)
        {
            this.application = application;
            Worksheet sheet = application.ActiveWorkbook.ActiveSheet;
            Text = application.ActiveWorkbook.Name + " [" + sheet.Name + "] - Excel";
            ClientSize = new System.Drawing.Size(360, nameBox.PreferredHeight);
            Controls.Add(nameBox);
            ShowSelection();
            nameBox.KeyDown += NameBox_KeyDown;
        }

        private void ShowSelection()
        {
            nameBox.Text = application.ActiveWorkbook.ActiveSheet.Selection.get_Address(false, false);
        }

        private void NameBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            Worksheet sheet = application.ActiveWorkbook.ActiveSheet;
            CellRangeAddress cells;
            try
            {
                cells = CellRangeAddress.ValueOf(nameBox.Text.Trim().Replace("$", "").ToUpperInvariant());
            }
            catch (ArgumentException)
            {
                cells = null;
            }
            // Text that names no cell of the sheet leaves the selection as it is.
            if (cells != null && cells.FirstRow >= 0 && cells.FirstColumn >= 0 && cells.LastRow < sheet.MaxRow && cells.LastColumn < sheet.MaxColumn)
                new Range(sheet, cells.FirstRow + 1, cells.FirstColumn + 1, cells.LastRow + 1, cells.LastColumn + 1).Select();
            ShowSelection();
        }
    }
}
