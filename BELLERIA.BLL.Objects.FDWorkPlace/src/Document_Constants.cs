/*
 * Resolves document part names to localized captions and default journal columns by handing off to
 * a per-part constants class, and resolves part names to view names and view names to column
 * lists. Every lookup is a case-sensitive string switch with no default branch, so an unknown or
 * null name falls through to a null result. Only WorkPlace2_2 and WP2_FDApplication have a view,
 * and GetViewColumns knows exactly those two views. So GetViewColumns(GetPartView(part), culture)
 * gives columns for those two parts and null for the other ten.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.BLL.Objects.FDWorkPlace.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Resources;
using System.Text;
using System.Xml.XPath;
using BELLERIA.BLL;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
	/// <summary>
	/// All members are static and keep no state; each call repeats its switch or resource lookup.
	/// </summary>
	public static class Document_Constants
	{
				/// <summary>
				/// Covers the twelve part names; for example "WP2_FILTERITEM" goes to
				/// WP2_FILTERITEM_Constants.WP2_FILTERITEM_Caption(culture), and culture is passed
				/// on unchanged.
				/// </summary>
				public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
				case "WorkPlace2_2":
					return BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2_Constants.WorkPlace2_2_Caption(culture);
				case "WP2_2EntryPoints":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints_Constants.WP2_2EntryPoints_Caption(culture);
				case "WP2_FILTERGROUP":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERGROUP_Constants.WP2_FILTERGROUP_Caption(culture);
				case "WP2_FILTERITEM":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERITEM_Constants.WP2_FILTERITEM_Caption(culture);
				case "WP2_EXTENDERS":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_EXTENDERS_Constants.WP2_EXTENDERS_Caption(culture);
				case "WP2_2DocTypes":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes_Constants.WP2_2DocTypes_Caption(culture);
				case "WP2_2DTImplementation":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DTImplementation_Constants.WP2_2DTImplementation_Caption(culture);
				case "WP2_ADITIONAL_DOCS":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS_Constants.WP2_ADITIONAL_DOCS_Caption(culture);
				case "WP2_FDApplication":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FDApplication_Constants.WP2_FDApplication_Caption(culture);
				case "WP2_2Implementation":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation_Constants.WP2_2Implementation_Caption(culture);
				case "WP2_2ImplementationValues":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues_Constants.WP2_2ImplementationValues_Caption(culture);
				case "WP2_2Libs":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs_Constants.WP2_2Libs_Caption(culture);
			}
			// Reached for any name outside the twelve cases, including null, since a switch on a
			// null string matches no case.
			return null;
		}

		/// <summary>
		/// Reads the "Caption" entry of the Document resource set. ResourceManager.GetString uses
		/// the current UI culture when Culture is null, falls back through parent cultures, and
		/// returns null if the entry is missing.
		/// </summary>
		public static string Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager manager = Resources.Document.ResourceManager;
			return manager.GetString("Caption", Culture);
		}

				/// <summary>
				/// Builds a new dictionary keyed by status Guid and adds no entries, so every
				/// culture gets an empty map.
				/// </summary>
				public static Dictionary<System.Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
		{
			Dictionary<System.Guid, string> statusesList = new Dictionary<System.Guid, string>();
			System.Resources.ResourceManager manager = Resources.Document.ResourceManager;
			return statusesList;
		}

						/// <summary>
						/// Uses the same twelve-way dispatch as PartCaption and returns whatever
						/// default column list the matching part's constants class builds.
						/// </summary>
						public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
				case "WorkPlace2_2":
					return BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2_Constants.GetDefaultViewColumns(culture);
				case "WP2_2EntryPoints":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints_Constants.GetDefaultViewColumns(culture);
				case "WP2_FILTERGROUP":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERGROUP_Constants.GetDefaultViewColumns(culture);
				case "WP2_FILTERITEM":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FILTERITEM_Constants.GetDefaultViewColumns(culture);
				case "WP2_EXTENDERS":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_EXTENDERS_Constants.GetDefaultViewColumns(culture);
				case "WP2_2DocTypes":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes_Constants.GetDefaultViewColumns(culture);
				case "WP2_2DTImplementation":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DTImplementation_Constants.GetDefaultViewColumns(culture);
				case "WP2_ADITIONAL_DOCS":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS_Constants.GetDefaultViewColumns(culture);
				case "WP2_FDApplication":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FDApplication_Constants.GetDefaultViewColumns(culture);
				case "WP2_2Implementation":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation_Constants.GetDefaultViewColumns(culture);
				case "WP2_2ImplementationValues":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2ImplementationValues_Constants.GetDefaultViewColumns(culture);
				case "WP2_2Libs":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}

								/// <summary>
								/// Takes a view name, not a part name. Only "viewWorkPlace2_2" and
								/// "viewWP2_FDApplication" are recognised, each answered by the
								/// owning part's GetViewColumns_ method.
								/// </summary>
								public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewWorkPlace2_2":
					return BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2_Constants.GetViewColumns_viewWorkPlace2_2(culture);
				case "viewWP2_FDApplication":
					return BELLERIA.BLL.Objects.FDWorkPlace.WP2_FDApplication_Constants.GetViewColumns_viewWP2_FDApplication(culture);
			}
			return null;
		}

										/// <summary>
										/// Ten of the twelve parts are listed with an explicit
										/// null, which gives the same result as the fall-through
										/// for an unknown name.
										/// </summary>
										public static string GetPartView(string part)
		{
			switch(part)
			{
				case "WorkPlace2_2":
					return "viewWorkPlace2_2";
				case "WP2_2EntryPoints":
					return null;
				case "WP2_FILTERGROUP":
					return null;
				case "WP2_FILTERITEM":
					return null;
				case "WP2_EXTENDERS":
					return null;
				case "WP2_2DocTypes":
					return null;
				case "WP2_2DTImplementation":
					return null;
				case "WP2_ADITIONAL_DOCS":
					return null;
				case "WP2_FDApplication":
					return "viewWP2_FDApplication";
				case "WP2_2Implementation":
					return null;
				case "WP2_2ImplementationValues":
					return null;
				case "WP2_2Libs":
					return null;
			}
			return null;
		}


		//Internal class constants. Generated.
		public static string GetDocumentView()
		{
			// The document view is the main part's view, the same string GetPartView returns for
			// "WorkPlace2_2".
			return "viewWorkPlace2_2";
		}

	}
}
