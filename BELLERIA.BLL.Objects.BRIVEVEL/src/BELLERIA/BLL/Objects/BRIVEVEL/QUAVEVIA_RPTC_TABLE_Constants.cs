/*
 * Collects the type name, field name constants and default list columns for QUAVEVIA_RPTC_TABLE.
 * The filter name for TableRef, TableRef_ID, differs from its column name, while Code uses the
 * same name for both. GetDefaultViewColumns starts from the system columns and appends TableRef
 * and Code with captions from a resource manager.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
    public static class QUAVEVIA_RPTC_TABLE_Constants
	{

		public const string QUAVEVIA_RPTC_TABLE_TypeName = @"QUAVEVIA_RPTC_TABLE";

		/// <summary>
		/// Reads the Caption key from the Document resources; a null culture makes ResourceManager
		/// use the current UI culture.
		/// </summary>
		public static string QUAVEVIA_RPTC_TABLE_Caption(System.Globalization.CultureInfo Culture)
		{
			var resmanager = BELLERIA.BLL.Objects.BRIVEVEL.Resources.Document.ResourceManager;
			return resmanager.GetString("Caption", Culture);
		}


		/// <summary>
		/// Ссылка на таблицу
		/// </summary>
		public const string TableRef_Filter = "TableRef_ID";
		/// <summary>
		/// Ссылка на таблицу
		/// </summary>
		public const string TableRef = "TableRef";
		/// <summary>
		/// Код
		/// </summary>
		public const string Code_Filter = "Code";
		/// <summary>
		/// Код
		/// </summary>
		public const string Code = "Code";


		/// <summary>
		/// A null culture leaves each column's culture name null. The TableRef column is tagged
		/// with the same document type and row type that the row class passes when it builds the
		/// field, and both columns use DbType.String.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn currentViewParameterColumn = null;
            List<IFDJournalParameterColumn> List = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			var resmanager = BELLERIA.BLL.Objects.BRIVEVEL.Resources.IXRIFEN_DRAROLIO_RPTC_TABLE.ResourceManager;

			currentViewParameterColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("TableRef", resmanager.GetString("TableRef", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			currentViewParameterColumn.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			currentViewParameterColumn.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE");

			List.Add(currentViewParameterColumn);
			currentViewParameterColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("Code", resmanager.GetString("Code", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			List.Add(currentViewParameterColumn);
		
			return List;
		}


	}
}
