using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Globalization;
using BELLERIA.BLL.Objects.GENPACKAGE.Resources;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
    /// <summary>
	/// Константы документа
	/// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Maps a part key to its caption from that part's constants class. The match is
        /// case-sensitive, and an unknown or null part gives null.
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                
                case @"GENERATOR_TARGET": return GENERATOR_TARGET_Constants.GENERATOR_TARGET_Caption(culture);
            
                case @"GENREFERENCE": return GENREFERENCE_Constants.GENREFERENCE_Caption(culture);
            
                case @"GENCONTROLS": return GENCONTROLS_Constants.GENCONTROLS_Caption(culture);
            
                case @"GENMANUALCODE": return GENMANUALCODE_Constants.GENMANUALCODE_Caption(culture);
            
                case @"GENPACKAGE": return GENPACKAGE_Constants.GENPACKAGE_Caption(culture);
} return null; }

        public static string Caption(CultureInfo Culture)
        {
		    ResourceManager manager = Resources.Document.ResourceManager;
            // Looks up the "Caption" resource for the given culture. A null culture uses the
            // current UI culture, with the usual resource fallback.
            return manager.GetString("Caption", Culture);
        }
        /// <summary>
        /// This always returns an empty dictionary; the resource manager is fetched but unused.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid, string> stat_list = new Dictionary<Guid, string>();
            ResourceManager manager = Resources.Document.ResourceManager;
            return stat_list;
        }

        /// <summary>
        /// The same mapping as Document.GetDefaultRowViewColumns, except that unknown parts give
        /// null here instead of a base-class fallback.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                
                case @"GENERATOR_TARGET": 
					//Блок колонок по умолчанию для Таблицы коллекции "GENERATOR_TARGET"
                    return GENERATOR_TARGET_Constants.GetDefaultViewColumns(culture);
                
                case @"GENREFERENCE": 
					//Блок колонок по умолчанию для Таблицы коллекции "GENREFERENCE"
                    return GENREFERENCE_Constants.GetDefaultViewColumns(culture);
                
                case @"GENCONTROLS": 
					//Блок колонок по умолчанию для Таблицы коллекции "GENCONTROLS"
                    return GENCONTROLS_Constants.GetDefaultViewColumns(culture);
                
                case @"GENMANUALCODE": 
					//Блок колонок по умолчанию для Таблицы коллекции "GENMANUALCODE"
                    return GENMANUALCODE_Constants.GetDefaultViewColumns(culture);
                
                case @"GENPACKAGE": 
					//Блок колонок по умолчанию для Таблицы коллекции "GENPACKAGE"
                    return GENPACKAGE_Constants.GetDefaultViewColumns(culture);
                
                default: return null;
            }
        }
        /// <summary>
        /// There are no named views, so this always returns null for any name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            return null;
        }
        /// <summary>
        /// It returns null for every part, known or unknown.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {

                case @"GENERATOR_TARGET": 
					//Настроенное представление по умолчанию для "GENERATOR_TARGET"
                    return null;
                case @"GENREFERENCE": 
					//Настроенное представление по умолчанию для "GENREFERENCE"
                    return null;
                case @"GENCONTROLS": 
					//Настроенное представление по умолчанию для "GENCONTROLS"
                    return null;
                case @"GENMANUALCODE": 
					//Настроенное представление по умолчанию для "GENMANUALCODE"
                    return null;
                case @"GENPACKAGE": 
					//Настроенное представление по умолчанию для "GENPACKAGE"
                    return null;
                default: return null;
            }
        }
    }

}
