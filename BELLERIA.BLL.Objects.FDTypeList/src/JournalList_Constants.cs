/*
 * Static constants and helpers for the JournalList row type: its type name, field and filter
 * names, a localized caption, and the default columns of its journal view.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Objects.FDTypeList
 {
	/// <summary>
	/// Файл содержит коллекцию и её константы
	/// </summary>
	public static class JournalList_Constants
	{
		public const string JournalList_TypeName="JournalList";
	
		public const string Name = "Name";
		public const string Name_Filter="Name";	

		public const string Code = "Code";
		public const string Code_Filter="Code";	

	
		/// <summary>
		/// Локализация заголовка файла
		/// </summary>
		public static string JournalList_Caption(CultureInfo Culture)
		{
			// With a null culture, ResourceManager.GetString falls back to the current UI culture.
			ResourceManager rmResources = Resources.Document.ResourceManager;
			return rmResources.GetString("Caption", Culture);
		}

		/// <summary>
		/// Геттер типовых столбцов представления журнала
		/// </summary>	
		/// <returns>Типовые столбцы представления журнала</returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column=null;
			// The system columns come first, and Name and Code are appended after them in that
			// order.
			List<IFDJournalParameterColumn> result=RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.JournalList_DefView.ResourceManager;

				// The caption is read from the JournalList_DefView resources by field name, and
				// the culture name is passed as null when no culture is given.
				column=new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture!=null ? culture.Name: null, false, true, DbType.String, typeof(BLL.Fields.FieldString));			
				result.Add(column);		

				column=new FDJournalParameterColumn("Code", rm.GetString("Code", culture), ColumnSortType.AsString, culture!=null ? culture.Name: null, false, true, DbType.String, typeof(BLL.Fields.FieldString));			
				result.Add(column);		

			return result;
		}
	}

}
