/*
 * Provides static, culture-aware lookups for the same four parts without needing a document
 * instance. Each lookup matches the part or view name exactly and delegates to that part's
 * _Constants class. Unknown names give null, because there is no base class to fall back to. The
 * caption is read from the Resources.Document resource manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Globalization;
using System.Resources;

using BELLERIA.Common;



using BELLERIA.BLL.Document;
using BELLERIA.Constants;


namespace BELLERIA.BLL.Objects.FDApplication
{
    public static class Document_Constants
    {
        public static string PartCaption(string part, CultureInfo culture)
        {
             switch (part)
            {
                
				case "FDApplication": return FDApplication_Constants.FDApplication_Caption (culture);
				case "FDApplicationVersion": return FDApplicationVersion_Constants.FDApplicationVersion_Caption (culture);
				case "FDApplicationObjectTypes": return FDApplicationObjectTypes_Constants.FDApplicationObjectTypes_Caption (culture);
				case "FDApplicationWorkplaces": return FDApplicationWorkplaces_Constants.FDApplicationWorkplaces_Caption (culture);
                default: return null;
            }
        }


         /// <summary>
         /// ResourceManager.GetString falls back through parent cultures to the neutral resources
         /// and returns null if the "Caption" key is found nowhere.
         /// </summary>
         public static string Caption(CultureInfo Culture)
        {
            ResourceManager resourceManager= BELLERIA.BLL.Objects.FDApplication.Resources.Document.ResourceManager;
            string result = resourceManager.GetString("Caption",Culture);
		    return result;
        }
        /// <summary>
        /// Returns a new empty dictionary for every culture, which matches
        /// Document.GetStatusesList.
        /// </summary>
        public static Dictionary<Guid,string> GetStatusesList(CultureInfo Culture)
        {
        Dictionary<Guid,string> result = new Dictionary<Guid,string>();
        ResourceManager resourceManager= BELLERIA.BLL.Objects.FDApplication.Resources.Document.ResourceManager;
        return result ;
        }
        /// <summary>
        /// Unlike Document.GetDefaultRowViewColumns, an unknown part gives null here instead of a
        /// base-class default.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                
				case "FDApplication": return FDApplication_Constants.GetDefaultViewColumns(culture);
				case "FDApplicationVersion": return FDApplicationVersion_Constants.GetDefaultViewColumns(culture);
				case "FDApplicationObjectTypes": return FDApplicationObjectTypes_Constants.GetDefaultViewColumns(culture);
				case "FDApplicationWorkplaces": return FDApplicationWorkplaces_Constants.GetDefaultViewColumns(culture);

                default: return null;
            }
        }
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                
				case "viewFDApplication": return FDApplication_Constants.GetViewColumns_viewFDApplication(culture);

                default: return null;
            }
        }

        /// <summary>
        /// Only "FDApplication" has a view; the other three parts and any unknown name all give
        /// null.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                
				case "FDApplication": return "viewFDApplication";
				case "FDApplicationVersion": return null;
				case "FDApplicationObjectTypes": return null;
				case "FDApplicationWorkplaces": return null;

                default: return null;
            }
        }
        public static string GetDocumentView()
        {
            return "viewFDApplication";
        }
    }
}
