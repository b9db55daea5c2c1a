// Stand-in for Microsoft.Office.Interop.Excel (workbooks and sheets): Excel is a host program and is not on this machine.
// This is a stand-in, not Excel; NPOI reads and writes the workbook files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A workbook file read into memory by NPOI (.xls or .xlsx).</summary>
    public class Workbook
    {
        private readonly string path;
        private readonly bool readOnly;
        internal readonly IWorkbook Book;

        internal Workbook(string path, bool readOnly)
        {
            this.path = path;
            this.readOnly = readOnly;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Book = WorkbookFactory.Create(stream, readOnly);
            Sheets = new Sheets(this);
        }

        internal string Name => Path.GetFileName(path);

        public Sheets Sheets { get; }

        internal Worksheet ActiveSheet => Sheets[Book.ActiveSheetIndex + 1];

        /// <summary>Writes the workbook back to the file it was opened from.</summary>
        public void Save()
        {
            if (readOnly)
                throw new IOException("The workbook " + path + " was opened read-only.");
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                Book.Write(stream, false);
        }
    }

    /// <summary>The sheets of a workbook, numbered from 1.</summary>
    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            for (int i = 0; i < workbook.Book.NumberOfSheets; i++)
                sheets.Add(new Worksheet(workbook, workbook.Book.GetSheetAt(i)));
        }

        public int Count => sheets.Count;

        /// <summary>A sheet by its number (from 1) or its name.</summary>
        public dynamic this[object index]
        {
            get
            {
                if (index is string name)
                    return sheets.Find(s => s.Name == name) ?? throw new ArgumentException("No sheet is named " + name + ".");
                return sheets[Convert.ToInt32(index) - 1];
            }
        }

        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    /// <summary>One sheet of a workbook.</summary>
    public class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;
        private Range selection;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
        }

        internal int MaxRow => Workbook.Book.SpreadsheetVersion.MaxRows;

        internal int MaxColumn => Workbook.Book.SpreadsheetVersion.MaxColumns;

        /// <summary>All cells of the sheet; Cells[row, column] is one cell, both numbered from 1.</summary>
        public Range Cells => new Range(this, 1, 1, MaxRow, MaxColumn);

        /// <summary>The sheet's number in its workbook, from 1.</summary>
        public int Index => Workbook.Book.GetSheetIndex(Sheet) + 1;

        public string Name
        {
            get => Sheet.SheetName;
            set => Workbook.Book.SetSheetName(Index - 1, value);
        }

        /// <summary>Makes this the active sheet of its workbook; the argument is not used.</summary>
        public void Select(object replace = null)
        {
            Workbook.Book.SetActiveSheet(Index - 1);
        }

        /// <summary>The active cell saved with the sheet, else A1.</summary>
        internal Range ActiveCell
        {
            get
            {
                CellAddress address = Sheet.ActiveCell;
                int row = address == null ? 1 : address.Row + 1;
                int column = address == null ? 1 : address.Column + 1;
                return new Range(this, row, column, row, column);
            }
        }

        /// <summary>The range last selected, else the selection saved with the sheet (an .xlsx keeps it), else the active cell.</summary>
        internal Range Selection
        {
            get => selection ?? SavedSelection() ?? ActiveCell;
            set => selection = value;
        }

        /// <summary>The first block of the saved selection of the sheet view's active pane; null when none is saved.</summary>
        private Range SavedSelection()
        {
            CT_SheetViews views = (Sheet as XSSFSheet)?.GetCTWorksheet().sheetViews;
            if (views == null || views.sizeOfSheetViewArray() == 0)
                return null;
            CT_SheetView view = views.GetSheetViewArray(0);
            CT_Selection saved = view.selection?.Find(s => !view.IsSetPane() || s.pane == view.pane.activePane);
            if (string.IsNullOrEmpty(saved?.sqref))
                return null;
            CellRangeAddress cells = CellRangeAddress.ValueOf(saved.sqref.Split(' ')[0]);
            return new Range(this, cells.FirstRow + 1, cells.FirstColumn + 1, cells.LastRow + 1, cells.LastColumn + 1);
        }
    }
}
