/*
 * Supplies the type name, the localized caption and the default journal column list for
 * FDApplicationObjectTypes rows. The caption comes from the shared document resource under the key
 * Caption. The default column list holds only the system columns from RowViewHelper, requested
 * with both flags false.
 */
#pragma warning disable 108
#pragma warning disable 114

using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using System.Globalization;


namespace BELLERIA.BLL.Objects.FDApplication
{
    public static class FDApplicationObjectTypes_Constants 
    {
		public const string FDApplicationObjectTypes_TypeName = "FDApplicationObjectTypes";
		
        
        /// <summary>
        /// Returns what the resource manager finds for Caption in the given culture, using
        /// ResourceManager's usual fallback to parent and neutral cultures.
        /// </summary>
        public static string FDApplicationObjectTypes_Caption(System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager resMan = BELLERIA.BLL.Objects.FDApplication.Resources.Document.ResourceManager;
            return resMan.GetString("Caption", Culture);
        }
		
		//бизнес-метод получения колонок для вида по умолчанию
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{

			 //колонки объекта *** начало
			 IFDJournalParameterColumn viewColumn = null;

			 //создаем список колонок
			 var columnsList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			 global::System.Resources.ResourceManager resCol = BELLERIA.BLL.Objects.FDApplication.Resources.FDApplicationObjectTypes_DefView.ResourceManager;
						
			 // No object columns are added, so the result is exactly the system column list.
			 return columnsList;


		}
	}
}
