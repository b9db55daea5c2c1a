/*
 * Takes a snapshot at construction of the running Excel Application objects, optionally keeping
 * only those with a given workbook open. Enumeration then walks that fixed list.
 */
using System.Collections;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    /// <summary>
    /// The Excel instances running, oldest first; with a workbook name, only the instances that have
    /// that workbook open.
    /// </summary>
    public class ExcelAppCollection : IEnumerable
    {
        private readonly List<Excel.Application> instances = new List<Excel.Application>();

        /// <summary>
        /// With a null workbookName, every running instance is kept.
        /// </summary>
        public ExcelAppCollection(string workbookName = null)
        {
            foreach (Excel.Application app in Excel.Application.Running)
            {
                if (workbookName == null || hasWorkbook(app, workbookName))
                    instances.Add(app);
            }
        }

        private static bool hasWorkbook(Excel.Application app, string workbookName)
        {
            try
            {
                // An ArgumentException from the lookup counts as not open; any other exception
                // leaves the constructor.
                return app.Workbooks[workbookName] != null;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Yields only the instances found in the constructor; Excel instances started later
            // are not included.
            return instances.GetEnumerator();
        }
    }
}
