/*
 * Holds the name strings for the row's fields and their filters, the default caption lookup, and
 * the default journal columns for this row type. The field names match the F_N_ keys of the row
 * class, so columns and filters built from them refer to the same fields. GetDefaultViewColumns
 * starts from the system columns and appends one string-sorted column per field, in field order,
 * with labels taken from a culture-specific resource.
 */
using System;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Источник данных для поля типа 'объект'
	/// </summary>
 	public static class FIELDSRCDEF_Constants
	{
		//	Признак принадлежности к родителю ('FIELDSRCDEF')
		public const string FIELDSRCDEF_TypeName = "FIELDSRCDEF"; 

		//	Имена полей
		/// <summary> Поставщик (тип, используемый механизмом доступа) </summary>
		public const string	Provider                              = "Provider";
			/// <summary> Поставщик (тип, используемый механизмом доступа) </summary>
			public const string	Provider_Filter                              = "Provider";
			
		/// <summary> Строка соединения с источником </summary>
		public const string	ConnectionString                      = "ConnectionString";
			/// <summary> Строка соединения с источником </summary>
			public const string	ConnectionString_Filter                      = "ConnectionString";
			
		/// <summary> Источник данных </summary>
		public const string	DataSource                            = "DataSource";
			/// <summary> Источник данных </summary>
			public const string	DataSource_Filter                            = "DataSource";
			
		/// <summary> ID </summary>
		public const string	IDField                               = "IDField";
			/// <summary> ID </summary>
			public const string	IDField_Filter                               = "IDField";
			
		/// <summary> Строковое представление </summary>
		public const string	BriefString                           = "BriefString";
			/// <summary> Строковое представление </summary>
			public const string	BriefString_Filter                           = "BriefString";
			
		/// <summary> Фильтр источника данных </summary>
		public const string	FilterString                          = "FilterString";
			/// <summary> Фильтр источника данных </summary>
			public const string	FilterString_Filter                          = "FilterString";
			
		/// <summary> Сортировка источника данных </summary>
		public const string	SortField                             = "SortField";
			/// <summary> Сортировка источника данных </summary>
			public const string	SortField_Filter                             = "SortField";
			
		/// <summary> Примечания </summary>
		public const string	DescriptionString                     = "DescriptionString";
			/// <summary> Примечания </summary>
			public const string	DescriptionString_Filter                     = "DescriptionString";
			
		/// <summary> Не показывать форму выбора </summary>
		public const string	DontShowDialog                        = "DontShowDialog";
			/// <summary> Не показывать форму выбора </summary>
			public const string	DontShowDialog_Filter                        = "DontShowDialog_ID";
			 

		/// <summary> Заголовок по умолчанию </summary>
		public static string FIELDSRCDEF_Caption(System.Globalization.CultureInfo Culture)
        {
		    // The caption is read from the document's resources under the key Caption; with a null
		    // Culture, ResourceManager uses the current UI culture.
		    System.Resources.ResourceManager result = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return result.GetString(@"Caption",Culture);
		}

	
		/// <summary> Возвращает перечень колонок содержащих реквизиты объекта заданные по-умолчанию.</summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
			// The system columns come first, so the field columns follow them in the returned
			// list.
			System.Collections.Generic.List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			// Column labels come from a separate resource set, keyed by the same field names used
			// as column names.
			System.Resources.ResourceManager resource = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDSRCDEF_DefView.ResourceManager;
			// Every field column is built with the same settings: string sort, DbType.String, the
			// culture name or null, and the two flags false and true, varying only in name, label
			// and field class.
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"Provider",resource.GetString(@"Provider",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"ConnectionString",resource.GetString(@"ConnectionString",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"DataSource",resource.GetString(@"DataSource",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"IDField",resource.GetString(@"IDField",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"BriefString",resource.GetString(@"BriefString",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"FilterString",resource.GetString(@"FilterString",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"SortField",resource.GetString(@"SortField",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			result.Add(column);
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(@"DescriptionString",resource.GetString(@"DescriptionString",culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(column);
			// This column is keyed by the DontShowDialog constant, not by its _Filter name, which
			// has an _ID suffix unlike the other filter names.
			column						= new BELLERIA.BLL.Common.FDJournalParameterColumn(DontShowDialog,resource.GetString(DontShowDialog,culture),ColumnSortType.AsString,culture?.Name,false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
			  // The EnumName attribute names YesNo, the same enumerator the row's flag field loads
			  // its lookup table from.
			  column.CustomAttributeSet(@"EnumName", @"YesNo");
			result.Add(column);
			// A new list is built on every call, so callers can change it without affecting later
			// calls.
			return result;
		}

	}
}
