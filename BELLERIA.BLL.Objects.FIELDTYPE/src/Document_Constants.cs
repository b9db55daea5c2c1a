/*
 * Resolves part keys and view names of the FIELDTYPE document to captions, column lists and view
 * names. It hands column and caption work to the per-part constants classes and reads the document
 * caption from resources. Every switch compares the exact string, so "fieldtype" in lower case
 * matches nothing.
 */
using BELLERIA.BLL.Objects.FIELDTYPE.Resources;
using System.Globalization;
using BELLERIA;
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.FIELDTYPE {
	/// <summary>
	/// Static counterparts of the Document members, usable without a document instance; unknown
	/// keys give null here rather than a base-class result.
	/// </summary>
	public static class Document_Constants
	{
		static public string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
			case Document.FIELDTYPEKey: return FIELDTYPE_Constants.FIELDTYPE_Caption(culture);
			case Document.ENUMITEMKey: return ENUMITEM_Constants.ENUMITEM_Caption(culture);
			case Document.FIELDTYPEKEYKey: return FIELDTYPEKEY_Constants.FIELDTYPEKEY_Caption(culture);
			};
			return null;
		}
		static public string Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager stringManager = BELLERIA.BLL.Objects.FIELDTYPE.Resources.Document.ResourceManager;
			// When the culture is null, ResourceManager falls back to the current UI culture. A
			// missing "Caption" entry gives null.
			return stringManager.GetString("Caption", Culture);
		}
		/// <summary>
		/// No statuses are defined, so an empty dictionary is returned; the ResourceManager lookup
		/// has no effect.
		/// </summary>
		static public Dictionary<System.Guid, string> GetStatusesList(CultureInfo Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			System.Resources.ResourceManager stringManager = BELLERIA.BLL.Objects.FIELDTYPE.Resources.Document.ResourceManager;
			return result ;
		}
	static public List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
	{
		switch (part)
		{
		case "FIELDTYPE": return FIELDTYPE_Constants.GetDefaultViewColumns(culture);
		case "ENUMITEM": return ENUMITEM_Constants.GetDefaultViewColumns(culture);
		case "FIELDTYPEKEY": return FIELDTYPEKEY_Constants.GetDefaultViewColumns(culture);
		}
		return null;
	}
	static public List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
	{
		switch (view_name)
		{
		// Only the FIELDTYPE and ENUMITEM parts have named views. A FIELDTYPEKEY view name
		// therefore falls through to null.
		case "viewFIELDTYPE": return FIELDTYPE_Constants.GetViewColumns_viewFIELDTYPE(culture);
		case "viewENUMITEM": return ENUMITEM_Constants.GetViewColumns_viewENUMITEM(culture);
		}
		return null;
	}
	static public string GetPartView(string part)
	{
		switch (part)
		{
		case "FIELDTYPE": return "viewFIELDTYPE";
		case "ENUMITEM": return "viewENUMITEM";
		// Listing FIELDTYPEKEY separately gives the same null as the fall-through below. It keeps
		// all three part keys visible in one switch.
		case "FIELDTYPEKEY": return null;
		}
		return null;
	}
	static public string GetDocumentView()
	{
		// This is the same view name that GetPartView returns for the FIELDTYPE part, so the
		// document view and that part's view coincide.
		return "viewFIELDTYPE";
	}

	}
}
