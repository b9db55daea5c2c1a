using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using System.Resources;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	/// <summary>
	/// Row GENPACKAGE, Schema GENPACKAGE
	/// </summary>
    	public static class GENPACKAGE_Constants
	{
		public const string GENPACKAGE_TypeName			= "GENPACKAGE";

		public static string GENPACKAGE_Caption(System.Globalization.CultureInfo Culture)
		{
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// The header row has no fields of its own: its view shows the system columns only.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			return RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
		}
	}
}
