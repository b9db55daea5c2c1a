/*
 * Gives PART_EXTENDER rows a default journal made of only the shared system columns. Nothing
 * type-specific is appended, so the result is exactly what RowViewHelper returns for the culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of PART_EXTENDER rows.
	/// </summary>
	public static class PART_EXTENDER_Constants
	{
		public const string PART_EXTENDER_TypeName = "PART_EXTENDER";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PART_EXTENDER_DefView.ResourceManager;
			return result;
		}
	}
}
