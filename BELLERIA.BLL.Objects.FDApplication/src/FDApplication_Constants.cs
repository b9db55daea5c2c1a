/*
 * Holds the names, caption and journal column layouts for FDApplication rows. The field name
 * constants match the keys FDApplication uses for its fields, and each filter name equals its
 * field name. Each column builder starts from the system columns for the culture and appends Name
 * and then ApplicationCaption, taking their headers from a view-specific resource.
 */
#pragma warning disable 108
#pragma warning disable 114

using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using System.Globalization;


namespace BELLERIA.BLL.Objects.FDApplication
{
    public static class FDApplication_Constants 
    {
		public const string FDApplication_TypeName = "FDApplication";
		
		/// <summary>
		/// Наименование
		/// </summary>
		public const string Name = "Name";
		
		/// <summary>
		/// Фильтр по Наименование
		/// </summary>
		public const string Name_Filter = "Name";
		
		/// <summary>
		/// Заголовок
		/// </summary>
		public const string ApplicationCaption = "ApplicationCaption";
		
		/// <summary>
		/// Фильтр по Заголовок
		/// </summary>
		public const string ApplicationCaption_Filter = "ApplicationCaption";
		
		
        
        /// <summary>
        /// Reads Caption from the same document resource and key as FDApplicationObjectTypes, so
        /// both types get the same caption text.
        /// </summary>
        public static string FDApplication_Caption(System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager resMan = BELLERIA.BLL.Objects.FDApplication.Resources.Document.ResourceManager;
            return resMan.GetString("Caption", Culture);
        }
		
		//бизнес-метод получения колонок для вида по умолчанию
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{

			 //колонки объекта
			 IFDJournalParameterColumn viewColumn = null;

			 //создаем список колонок
			 var columnsList = RowViewHelper.DefaultSystemRowViewColumns(culture);

			 // Column headers for this view come from the default-view resource.
			 global::System.Resources.ResourceManager resCol = BELLERIA.BLL.Objects.FDApplication.Resources.FDApplication_DefView.ResourceManager;
			 // A null culture gives the column a null culture name. Both columns sort as strings
			 // and record their field class: FieldString for Name, FieldStringLocalized for
			 // ApplicationCaption.
			 viewColumn = new FDJournalParameterColumn("Name", resCol.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString)); //Наименование 
			 columnsList.Add(viewColumn);
			 viewColumn = new FDJournalParameterColumn("ApplicationCaption", resCol.GetString("ApplicationCaption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized)); //Заголовок 
			 columnsList.Add(viewColumn);
						
			 // The result is the system columns followed by Name, then ApplicationCaption.
			 return columnsList;


		}			
		        
		//бизнес-метод получения колонок для вида viewFDApplication
		public static List<IFDJournalParameterColumn> GetViewColumns_viewFDApplication(System.Globalization.CultureInfo culture)
		{


		      //колонки объекта *** начало
			 IFDJournalParameterColumn viewColumn = null;

			 //создаем список колонок
			 var columnsList = RowViewHelper.DefaultSystemRowViewColumns(culture);

			 // Builds the same two columns as the default view, but reads their headers from the
			 // viewFDApplication resource, so only the header texts can differ.
			 global::System.Resources.ResourceManager resCol = BELLERIA.BLL.Objects.FDApplication.Resources.viewFDApplication.ResourceManager;
			 viewColumn = new FDJournalParameterColumn("Name", resCol.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString)); //Наименование 
			 columnsList.Add(viewColumn);
			 viewColumn = new FDJournalParameterColumn("ApplicationCaption", resCol.GetString("ApplicationCaption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized)); //Заголовок 
			 columnsList.Add(viewColumn);
						 
			 // Returns the system columns followed by Name and ApplicationCaption, in that order.
			 return columnsList;


		}
		
	}
}
