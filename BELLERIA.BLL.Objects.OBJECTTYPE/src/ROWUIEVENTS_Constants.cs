/*
 * Collects the string names for ROWUIEVENTS and its fields, the caption lookup and the default
 * journal columns used to view these rows. GetDefaultViewColumns starts from the system columns
 * and appends one column per field in field order. Each column's header text is taken from the
 * ROWUIEVENTS_DefView resources, keyed by field name.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;



namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// Константы строки документа "ROWUIEVENTS",
	/// включающие в себя имя строки и 
	/// имена полей и модулей строки документа
public static class ROWUIEVENTS_Constants
{

	// Тепизация строки документа
	public const string ROWUIEVENTS_TypeName = "ROWUIEVENTS";



		// Целевой планшет
		public const string Target = "Target";
		/// <summary>
		/// Target and UIEvent filter by an _ID-suffixed name, while the text fields filter by the
		/// field name itself.
		/// </summary>
		public const string Target_Filter = "Target_ID";

		// Событие UI
		public const string UIEvent = "UIEvent";
		public const string UIEvent_Filter = "UIEvent_ID";

		// Код
		public const string EventCode = "EventCode";
		public const string EventCode_Filter = "EventCode";

		// Библиотека
		public const string AssemblyName = "AssemblyName";
		public const string AssemblyName_Filter = "AssemblyName";

		// Имя класса
		public const string ClassName = "ClassName";
		public const string ClassName_Filter = "ClassName";

		// Конфиг класса
		public const string ClassConfig = "ClassConfig";
		public const string ClassConfig_Filter = "ClassConfig";

	




	/// <summary>
	/// Заголовок строки документа
	/// </summary>
	public static string ROWUIEVENTS_Caption(CultureInfo Culture)
	{
		// The caption comes from the shared Document resource set, under the key Caption, for the
		// given culture.
		ResourceManager rm = Resources.Document.ResourceManager;
		return rm.GetString("Caption", Culture);
	}
	




		/// <summary>
		/// Получить стандартный набор колонок представления документа
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;

			// The system columns come first, so the field columns always follow them in the
			// returned list.
			List<IFDJournalParameterColumn> ret =  RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			ResourceManager rm = Resources.ROWUIEVENTS_DefView.ResourceManager;
		 
			// A null culture passes a null culture name to each column. The Target column is
			// tagged with the same referenced document and row type names that ROWUIEVENTS passes
			// to its FieldRow.
			column = new FDJournalParameterColumn(Target, rm.GetString(Target,culture), ColumnSortType.AsString, culture?.Name, false, true,DbType.String,typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
			column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
			ret.Add(column);
			
			column = new FDJournalParameterColumn(UIEvent, rm.GetString(UIEvent, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			// This enumeration name matches the CodeName set on the UIEvent field in ROWUIEVENTS.
			column.CustomAttributeSet("EnumName", "GUIRowControlEvents");
			ret.Add(column);
			
			column = new FDJournalParameterColumn("EventCode", rm.GetString("EventCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			ret.Add(column);
			
			column = new FDJournalParameterColumn("AssemblyName", rm.GetString("AssemblyName", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			ret.Add(column);
			
			column = new FDJournalParameterColumn("ClassName", rm.GetString("ClassName", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			ret.Add(column);
			
			column = new FDJournalParameterColumn("ClassConfig", rm.GetString("ClassConfig", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			ret.Add(column);
			

			return ret;
		}

}}
