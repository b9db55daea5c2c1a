// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program and is not on this machine. This is a stand-in,
// not Excel. It holds only the members the program calls; NPOI reads and writes the workbook files. What the user does
// in Excel's window is done in the stand-in's plain one: an instance shown with no workbook open asks for a workbook
// file (opening it in Excel), and its window is a name box where the user selects cells by address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>An Excel instance: the workbooks it has open and its active workbook, sheet, cell and selection.</summary>
    public class Application
    {
        private static readonly List<Application> running = new List<Application>();

        public Application()
        {
            Workbooks = new Workbooks();
            lock (running)
                running.Add(this);
        }

        /// <summary>
        /// The Excel instances running, oldest first. Office finds them through the running object table; here they
        /// are the instances created in this process and not yet quit. When none runs, the user is asked for the
        /// workbook they would have open in Excel, and an instance shown with it runs; none runs if they cancel.
        /// </summary>
        public static IList<Application> Running
        {
            get
            {
                lock (running)
                    if (running.Count > 0)
                        return running.ToArray();
                Application started = new Application();
                started.Visible = true;
                if (started.ActiveWorkbook == null)
                    started.Quit();
                lock (running)
                    return running.ToArray();
            }
        }

        public Workbooks Workbooks { get; }

        /// <summary>
        /// Showing an instance that has no workbook open asks for a workbook file to open (a plain OpenFileDialog);
        /// with a workbook open, the instance's window shows.
        /// </summary>
        public bool Visible
        {
            get => window != null && window.Visible;
            set
            {
                if (!value)
                {
                    window?.Dispose();
                    window = null;
                    return;
                }
                if (ActiveWorkbook == null)
                {
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Excel|*.xlsx;*.xlsm;*.xls|*.*|*.*" })
                        if (dialog.ShowDialog() == DialogResult.OK)
                            Workbooks.Open(dialog.FileName);
                }
                if (ActiveWorkbook != null)
                {
                    // Shown anew each time: Mono disables every window already open while the program shows a dialog,
                    // but Excel's window belongs to another program and stays usable beside the program's dialogs.
                    window?.Dispose();
                    window = new ExcelWindow(this);
                    window.FormClosed += (sender, e) => { if (window == sender) window = null; };
                    window.Show();
                }
            }
        }

        private ExcelWindow window;

        /// <summary>The stand-in shows no prompts; the setting is kept.</summary>
        public bool DisplayAlerts { get; set; }

        /// <summary>Number display settings; cell values are read and written as values, so they are only kept.</summary>
        public bool UseSystemSeparators { get; set; } = true;

        public string DecimalSeparator { get; set; }

        public string ThousandsSeparator { get; set; }

        /// <summary>The workbook opened last, or null when none is open.</summary>
        public Workbook ActiveWorkbook => Workbooks.Active;

        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;

        public Sheets Worksheets => ActiveWorkbook?.Sheets;

        public Range ActiveCell => ActiveWorkbook?.ActiveSheet.ActiveCell;

        /// <summary>The range last selected on the active sheet, else its active cell.</summary>
        public dynamic Selection => ActiveWorkbook?.ActiveSheet.Selection;

        /// <summary>Closes the open workbooks without saving them and ends the instance.</summary>
        public void Quit()
        {
            Visible = false;
            Workbooks.Close();
            lock (running)
                running.Remove(this);
        }
    }

    /// <summary>The class a program creates for a new Excel instance.</summary>
    [ProgId("Excel.Application")]
    public class ApplicationClass : Application
    {
    }

    /// <summary>The workbooks open in one instance, numbered from 1.</summary>
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbook Active => open.Count > 0 ? open[open.Count - 1] : null;

        public int Count => open.Count;

        /// <summary>A workbook by its number (from 1) or its file name.</summary>
        public Workbook this[object index]
        {
            get
            {
                if (index is string name)
                    return open.Find(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new ArgumentException("No open workbook is named " + name + ".");
                return open[Convert.ToInt32(index) - 1];
            }
        }

        /// <summary>Opens the workbook file at path; readOnly true keeps Save from writing to it. Other options are not used.</summary>
        public Workbook Open(string path, object updateLinks = null, object readOnly = null, params object[] options)
        {
            Workbook workbook = new Workbook(path, readOnly is bool ro && ro);
            open.Add(workbook);
            return workbook;
        }

        /// <summary>Closes every open workbook without saving it.</summary>
        public void Close()
        {
            foreach (Workbook workbook in open)
                workbook.Book.Close();
            open.Clear();
        }
    }
}
