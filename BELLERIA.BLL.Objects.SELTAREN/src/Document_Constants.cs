using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.SELTAREN
{
	/// <summary>
	/// Static counterpart of the document's lookups, called by name (RowViewHelper) without an
	/// instance. Unknown parts give null.
	/// </summary>
	public static class Document_Constants
	{
		public static string PartCaption(string part, CultureInfo culture)
		{
			switch (part)
			{
				case Document.SELTARENKey: return SELTAREN_Constants.SELTAREN_Caption(culture);
				case Document.SELTAREN_LISTKey: return SELTAREN_LIST_Constants.SELTAREN_LIST_Caption(culture);
				default: return null;
			}
		}

		public static string Caption(CultureInfo Culture)
		{
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// The type defines no statuses, so the list is always empty.
		/// </summary>
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			return new Dictionary<Guid, string>();
		}

		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case Document.SELTARENKey: return SELTAREN_Constants.GetDefaultViewColumns(culture);
				case Document.SELTAREN_LISTKey: return SELTAREN_LIST_Constants.GetDefaultViewColumns(culture);
				default: return null;
			}
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSELTAREN": return SELTAREN_Constants.GetViewColumns_viewSELTAREN(culture);
				default: return null;
			}
		}

		/// <summary>
		/// Must give the same result as Document.GetPartView.
		/// </summary>
		public static string GetPartView(string part)
		{
			switch (part)
			{
				case Document.SELTARENKey: return "viewSELTAREN";
				default: return null;
			}
		}

		public static string GetDocumentView() { return "viewSELTAREN"; }
	}
}
