using System.Runtime.InteropServices;

namespace IXRIFEN.Excel.Helper
{
    /// <summary>
    /// Finds the Excel instance to work with: the running one when the system knows of one, otherwise a new one
    /// when create is true, else null. The instance returned is made visible.
    /// </summary>
    public static class ExcelStaticGetter
    {
        public static object GetActiveExcel(bool create)
        {
            dynamic excel = null;
            try
            {
                excel = Marshal.GetActiveObject("Excel.Application");
            }
            catch
            {
                // No running instance is registered, or the system keeps no table of running objects.
            }

            if (excel == null && create)
                excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            if (excel != null)
                excel.Visible = true;
            return excel;
        }
    }
}
