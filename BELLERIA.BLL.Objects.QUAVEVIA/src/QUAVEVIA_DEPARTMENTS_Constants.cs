/*
 * Collects the department type name, field and filter names, the localized caption lookup and the
 * default journal columns for this row type. The filter names equal the raw field names, and the
 * default columns list the system columns followed by Name and Code with captions from the row
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	public static class QUAVEVIA_DEPARTMENTS_Constants
	{
		/// <summary>
		/// Must match the key under which the row registers its child collection and that
		/// PieceByKey compares against.
		/// </summary>
		public const string QUAVEVIA_DEPARTMENTS_TypeName="QUAVEVIA_DEPARTMENTS";

		#region Хранимые процедуры - Stored Proceduers

		#region XPath кэширования 
		#endregion
		#endregion

		#region Наименования - Captions
		#region Название типа документа из мет данных
		public static string QUAVEVIA_DEPARTMENTS_Caption(CultureInfo Culture)
	   {
	        // With a null culture the resource manager falls back to the current UI culture.
	        ResourceManager rm = Resources.Document.ResourceManager;
	        return rm.GetString("Caption", Culture);
	   }
		#endregion
		#endregion
		#region Строковые значения полей - Field String Values
		#endregion
		#region Названия полей - Field names
		#region Raw names

		// Наименование - Name
		public const string Name = "Name";
		// Код - Code
		public const string Code = "Code";
		#endregion
		#region Filter names

		// Наименование Filter name
 		public const string Name_Filter = "Name";

		// Код Filter name
 		public const string Code_Filter = "Code";

		#endregion
		#region Column sizes

		#endregion
		#endregion
	
		#region DefaultColumns
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		   {
			   IFDJournalParameterColumn currCol;
			   // System columns come first, then Name and Code in that order; both are string
			   // columns sorted as strings, and the culture name passed is null when no culture is
			   // given.
			   List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture,false,true); // Получаем системные колонки - Get default system columns
			   ResourceManager rm = Resources.QUAVEVIA_DEPARTMENTS.ResourceManager;

			// Наименование - Name
			currCol = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(currCol);

			// Код - Code
			currCol = new FDJournalParameterColumn("Code", rm.GetString("Code", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(currCol);

			return list;
		}
		#endregion

	}
}
