/*
 * Static lookups for the document's five parts that need no document instance: part captions, the
 * document caption, the status list, default row columns and part views. The part switches compare
 * names exactly and hand off to each part's _Constants class. Unknown names give null instead of
 * falling back to a base class.
 */
namespace BELLERIA.BLL.Objects.FDUserSettings
{
	using System;
	using System.Globalization;
    using System.Collections.Generic;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.FDUserSettings.Resources;

    public static class Document_Constants
    {
        /// <summary>
        /// Returns the culture-specific caption of a part, or null for a name that is not one of
        /// the five.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                
                case "FDUserSettings":
                    return FDUserSettings_Constants.FDUserSettings_Caption(culture);
                    
                case "FDUSWorkplace":
                    return FDUSWorkplace_Constants.FDUSWorkplace_Caption(culture);
                    
                case "FDUSWPSettings":
                    return FDUSWPSettings_Constants.FDUSWPSettings_Caption(culture);
                    
                case "FDUSWPCustomWorkSpace":
                    return FDUSWPCustomWorkSpace_Constants.FDUSWPCustomWorkSpace_Caption(culture);
                    
                case "FDUSWPNavigatorEntry":
                    return FDUSWPNavigatorEntry_Constants.FDUSWPNavigatorEntry_Caption(culture);
                    
                default: return null;
                
            }
        }
        
        
        /// <summary>
        /// Reads the "Caption" entry from the document's resource set for the given culture. The
        /// result follows the ResourceManager lookup and fallback rules.
        /// </summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
          return global::BELLERIA.BLL.Objects.FDUserSettings.Resources.Document.ResourceManager.GetString("Caption",Culture);

        }
        /// <summary>
        /// No statuses exist, so a new empty dictionary is returned on each call.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
          Dictionary<Guid, string> result = new Dictionary<Guid, string>();
          
          
          return result;
        }
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch(part)
            {
                
                // A case label must be a compile-time constant, so FDUserSettings_TypeName is a
                // const. The other parts are matched by literal names.
                case FDUserSettings_Constants.FDUserSettings_TypeName:
                    return FDUserSettings_Constants.GetDefaultViewColumns(culture);
                    
                case "FDUSWorkplace":
                    return FDUSWorkplace_Constants.GetDefaultViewColumns(culture);
                    
                case "FDUSWPSettings":
                    return FDUSWPSettings_Constants.GetDefaultViewColumns(culture);
                    
                case "FDUSWPCustomWorkSpace":
                    return FDUSWPCustomWorkSpace_Constants.GetDefaultViewColumns(culture);
                    
                case "FDUSWPNavigatorEntry":
                    return FDUSWPNavigatorEntry_Constants.GetDefaultViewColumns(culture);
                    
                default: return null;
            }        
        }
        
        /// <summary>
        /// No named views are defined, so this always returns null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        
        /// <summary>
        /// Every known part and every other name yield null here.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch(part)
            {
                
                case FDUserSettings_Constants.FDUserSettings_TypeName:
                    return null;
                    
                case "FDUSWorkplace":
                    return null;
                    
                case "FDUSWPSettings":
                    return null;
                    
                case "FDUSWPCustomWorkSpace":
                    return null;
                    
                case "FDUSWPNavigatorEntry":
                    return null;
                    
                default: return null;
            }        
        }
        
    }

}
