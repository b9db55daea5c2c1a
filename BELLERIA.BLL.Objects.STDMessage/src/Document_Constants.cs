/*
 * Offers static, culture-aware versions of the part-caption, status and view lookups in Document,
 * so they can be used without constructing a Document. Part captions and column lists are
 * delegated to each part's _Constants class. The document caption and status names are read from
 * the Document resource set for the requested culture. Part names are matched case-sensitively
 * against literals equal to Document's mixed-case keys, and an unknown name gives null instead of
 * a base fallback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL;

namespace BELLERIA.BLL.Objects.STDMessage
{
    public static class Document_Constants
    {

        public static string PartCaption(string part, CultureInfo culture)
        {
            // Matching is exact: "stdmessagemain" or any other spelling that differs in case
            // returns null.
            switch(part)
            {
                        case "STDMessageMain":
                    return STDMessageMain_Constants.STDMessageMain_Caption(culture);
                        case "STDMessageDocs":
                    return STDMessageDocs_Constants.STDMessageDocs_Caption(culture);
                        case "STDMessageFiles":
                    return STDMessageFiles_Constants.STDMessageFiles_Caption(culture);
                        case "STDMessageAccRec":
                    return STDMessageAccRec_Constants.STDMessageAccRec_Caption(culture);
                        case "STDMessageDivisionRec":
                    return STDMessageDivisionRec_Constants.STDMessageDivisionRec_Caption(culture);
                default:
                    return null;
            }
        }

        public static string Caption(CultureInfo Culture)
        {
            // Follows the usual ResourceManager rules: a culture with no entry falls back to the
            // neutral resources, and a null Culture means the current UI culture.
            ResourceManager rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
		
		public static Dictionary<Guid,string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid,string> statuses_ = new Dictionary<Guid,string>();
            ResourceManager rm = Resources.Document.ResourceManager;
			// Uses the same two StatusIDs as Document. Each resource name is the letter S followed
			// by the GUID without hyphens, and a new dictionary is built on each call.
			statuses_.Add(new Guid("9ccd6b9b-519a-4152-b4c4-cc5f54e20bf4"), rm.GetString("S9ccd6b9b519a4152b4c4cc5f54e20bf4", Culture));
			statuses_.Add(new Guid("bf2bb4a2-2a86-4a3b-ad43-2a243a9b0dfe"), rm.GetString("Sbf2bb4a22a864a3bad432a243a9b0dfe", Culture));
		
		    return statuses_;
		 }

        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            // Lists the same parts as Document.GetDefaultRowViewColumns, but an unknown part
            // returns null rather than a base result.
            switch (part)
            {
                case "STDMessageMain":
                    return STDMessageMain_Constants.GetDefaultViewColumns(culture);
                case "STDMessageDocs":
                    return STDMessageDocs_Constants.GetDefaultViewColumns(culture);
                case "STDMessageFiles":
                    return STDMessageFiles_Constants.GetDefaultViewColumns(culture);
                case "STDMessageAccRec":
                    return STDMessageAccRec_Constants.GetDefaultViewColumns(culture);
                case "STDMessageDivisionRec":
                    return STDMessageDivisionRec_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }

        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewSTDMessageMain":
                    return STDMessageMain_Constants.GetViewColumns_viewSTDMessageMain(culture);
                default:
                    return null;
            }
        }

        public static string GetPartView(string part)
        {
            // Every part except STDMessageMain returns null, which is also what the default case
            // returns.
            switch (part)
            {
                case "STDMessageMain":
                    return "viewSTDMessageMain";
                case "STDMessageDocs":
                    return null;
                case "STDMessageFiles":
                    return null;
                case "STDMessageAccRec":
                    return null;
                case "STDMessageDivisionRec":
                    return null;
                default:
                    return null;
            }
        }

        public static string GetDocumentView()
        {
            // Returns the same view name as Document.GetDocumentView and the Main part's view.
            return "viewSTDMessageMain";
        }

    }
}
