/*
 * Locates a responsive Excel instance by reusing the cached one, else scanning running instances,
 * else optionally starting one, and shows an error and returns false if none is found.
 */
using Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Windows.Forms;

using IXRIFEN.GUI.Helper;
using IXRIFEN.Resources.IXRIFEN.Strings;


using Form = System.Windows.Forms.Form;
using Point = System.Drawing.Point;

namespace TelleMex
{
	public partial class TableReaderWizard : Form
    {
        private bool getExcellApp(bool create = false)
		{
			try
			{
				bool cachedValid = false;
				try
				{
					// Reading Selection probes the cached COM object; if it throws, the empty
					// catch leaves cachedValid false.
					cachedValid = excelApp != null && excelApp.Selection != null;
				}
				catch
				{
				}
				if (!cachedValid)
				{
					excelApp = null;
					ExcelAppCollection excelAppAllCollection = new ExcelAppCollection();
					// There is no break, so the last responsive instance in the collection wins.
					foreach (dynamic excelAppTemp in excelAppAllCollection)
					{
						try
						{
							if (excelAppTemp != null && excelAppTemp.Selection != null)
							{
								excelApp = excelAppTemp;
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
			try
			{
				// A new instance starts only when no running instance answered.
				if (excelApp == null && create)
					excelApp = new ApplicationClass();

				if (excelApp != null)
				{
					excelApp.Visible = true;
				}

			}
			catch
			{
			}

			if (excelApp != null)
			{
				return true;
			}
			else
			{
				MessageBox.Show(Resource.ExcellError, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
    }
}
