/*
 * Static lookups for this document type that need no instance: part and document captions from
 * resources, an empty status list, and the same view mappings that the Document overrides give.
 * Unknown parts or views return null here instead of being passed to a base class.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDSMTPServer
{
	public static class Document_Constants
	{
		public static string PartCaption(string part, System.Globalization.CultureInfo culture) 
		{
			switch(part)
			{
				// Matches "STD_SMTPServerMain" case-sensitively; any other part returns null.
				case "STD_SMTPServerMain" : return STD_SMTPServerMain_Constants.STD_SMTPServerMain_Caption(culture);
				default: return null;
			}
		}
		public static string Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDSMTPServer.Resources.Document.ResourceManager;
			// ResourceManager.GetString applies the culture's fallback chain and returns null if
			// no Caption entry is found.
			return rm.GetString("Caption", Culture);
		}

		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			// Returns a new empty dictionary on each call.
			Dictionary<Guid, string> res=new Dictionary<Guid,string>();

System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDSMTPServer.Resources.Document.ResourceManager;
			return res;
		}
		
#region QP

		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case "STD_SMTPServerMain" : return STD_SMTPServerMain_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSTD_SMTPServerMain": return STD_SMTPServerMain_Constants.GetViewColumns_viewSTD_SMTPServerMain(culture);
			}
			return null;
		}

		public static string GetPartView(string part)
		{
			switch (part)
			{
				case "STD_SMTPServerMain" : return "viewSTD_SMTPServerMain";

			}
			return null;
		}

		public static string GetDocumentView()
		{
			return "viewSTD_SMTPServerMain";
		}
#endregion QP
	}
}
