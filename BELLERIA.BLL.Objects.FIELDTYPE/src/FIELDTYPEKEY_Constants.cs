/*
 * Supplies the FIELDTYPEKEY type name, its localized caption and its default journal columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDTYPEKEY rows.
	/// </summary>
	public static class FIELDTYPEKEY_Constants
	{
		public const string FIELDTYPEKEY_TypeName = "FIELDTYPEKEY";

		/// <summary>
		/// Reads the "Caption" entry of the FIELDTYPE document resources, the same entry
		/// FIELDTYPE_Caption uses; a null culture falls back to the current UI culture.
		/// </summary>
		public static string FIELDTYPEKEY_Caption(CultureInfo Culture)
		{
			return BELLERIA.BLL.Objects.FIELDTYPE.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Returns only the standard system columns from RowViewHelper, with no columns of its own
		/// appended.
		/// </summary>
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FIELDTYPE.Resources.FIELDTYPEKEY_DefView.ResourceManager;
			return result;
		}
	}
}
