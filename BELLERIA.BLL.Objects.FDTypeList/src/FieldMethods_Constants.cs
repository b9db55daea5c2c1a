/*
 * Holds the FieldMethods type and field names as constants, with each filter name equal to its
 * field name, and builds a culture-aware caption and the default journal columns from the
 * FDTypeList resource managers.
 */
#pragma warning disable 1591

namespace  BELLERIA.BLL.Objects.FDTypeList
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;

	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Fields;


    public static class FieldMethods_Constants
    {
		public const string FieldMethods_TypeName = "FieldMethods";
		public const string Caption = "Caption";
		public const string Caption_Filter = "Caption";
		public const string Code = "Code";
		public const string Code_Filter = "Code";
		
		public static string FieldMethods_Caption(CultureInfo Culture)
		{
			// A null Culture makes ResourceManager use the current UI culture; a missing key gives
			// null.
			var resource = Objects.FDTypeList.Resources.Document.ResourceManager;
			return resource.GetString("Caption", Culture);
		}
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			// The system columns come first, and Caption then Code are appended after them in that
			// order.
			List<BELLERIA.BLL.IFDJournalParameterColumn> views = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false	);
			var localization = Objects.FDTypeList.Resources.FieldMethods_DefView.ResourceManager;
			// Both columns sort as strings and use DbType.String; the field type passed last tells
			// the localized Caption apart from the plain Code. culture.Name is passed only when a
			// culture is given.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Caption, localization.GetString(Caption, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			views.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code, localization.GetString(Code, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			views.Add(column);
			return views;
        }
	}
}
