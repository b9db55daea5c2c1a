/*
 * Builds the default journal column list for FIELDUIEVENTS rows. It starts from the shared system
 * columns returned by RowViewHelper, then appends six type-specific columns in a fixed order. Each
 * caption is looked up in the FIELDUIEVENTS_DefView resources under the same string that names the
 * column, so renaming a constant changes both the column identity and its caption key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDUIEVENTS rows.
	/// </summary>
	public static class FIELDUIEVENTS_Constants
	{
		public const string FIELDUIEVENTS_TypeName = "FIELDUIEVENTS";
		public const string UIEvent = "UIEvent";
		public const string UIEvent_Filter = "UIEvent_ID";
		public const string Target = "Target";
		public const string Target_Filter = "Target_ID";
		public const string EventCode = "EventCode";
		public const string AssemblyName = "AssemblyName";
		public const string ClassName = "ClassName";
		public const string ClassConfig = "ClassConfig";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			// Only the culture name is passed to each column, and a null culture gives a null
			// name. ResourceManager.GetString with a null culture falls back to the current UI
			// culture.
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDUIEVENTS_DefView.ResourceManager;
			// Stored as Int32 and sorted numerically, because the value is an enum member. The
			// EnumName attribute set next names the enum it is drawn from.
			column = new FDJournalParameterColumn(UIEvent, rm.GetString(UIEvent, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "GUIFieldControlEvents");
			result.Add(column);
			// This row reference stores a string key. The two attributes that follow name the
			// document type and row type it points into.
			column = new FDJournalParameterColumn(Target, rm.GetString(Target, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
			column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
			result.Add(column);
			// EventCode and ClassConfig are memo fields, while AssemblyName and ClassName are
			// plain strings. All four are stored as DbType.String and sort as text.
			column = new FDJournalParameterColumn(EventCode, rm.GetString(EventCode, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			column = new FDJournalParameterColumn(AssemblyName, rm.GetString(AssemblyName, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(ClassName, rm.GetString(ClassName, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(ClassConfig, rm.GetString(ClassConfig, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			// The order of the Add calls is the on-screen order after the system columns.
			return result;
		}
	}
}
