/*
 * Static lookups for the FDLocalization document type, keyed by part names or view names, that
 * return captions, column lists and view names, mostly by delegating to each part's own constants
 * class. Matching uses case-sensitive switch statements, and unknown keys return null. The caption
 * comes from the document's resources for the given culture.
 */
using System;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using System.Globalization;
using System.Linq.Expressions;
using System.Data;

namespace BELLERIA.BLL.Objects.FDLocalization
{
	// Некоторые константы контейнера типа Document
	public static class Document_Constants
	{
		// Возвращает наименование секци для заданного типа кода кода 
		public static string PartCaption(string part, CultureInfo culture)
		{
			// The match is exact, so "fdlocalizationinfo" in lower case falls through to default
			// and returns null.
			switch (part)
			{
				case "FDLocalizationInfo": return FDLocalizationInfo_Constants.FDLocalizationInfo_Caption(culture);
				case "LocalizeNameSpace": return LocalizeNameSpace_Constants.LocalizeNameSpace_Caption(culture);
				case "FDLocalizationRow": return FDLocalizationRow_Constants.FDLocalizationRow_Caption(culture);
				default: return null;
			}
		}

		// Возвращает заголовок для документа
		public static string Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager manager_ = Resources.Document.ResourceManager;
			// ResourceManager.GetString falls back through parent cultures and returns null if the
			// "Caption" key is absent.
			return manager_.GetString("Caption", Culture);
		}

		// Возвращает список статусов текущего вида документа
		public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
		{
			// The dictionary is returned with no entries added.
			Dictionary<Guid, string> statusNames = new Dictionary<Guid, string>();
			System.Resources.ResourceManager manager_ = Resources.Document.ResourceManager;

			return statusNames;
		}

		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case "FDLocalizationInfo": 
					return FDLocalizationInfo_Constants.GetDefaultViewColumns(culture);
				case "LocalizeNameSpace": 
					return LocalizeNameSpace_Constants.GetDefaultViewColumns(culture);
				case "FDLocalizationRow": 
					return FDLocalizationRow_Constants.GetDefaultViewColumns(culture);
			}
			// default of a list type is null, so an unknown part gives null rather than an empty
			// list.
			return default(List<IFDJournalParameterColumn>);
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewFDLocalizationInfo": 
					return FDLocalizationInfo_Constants.GetViewColumns_viewFDLocalizationInfo(culture);
			}
			// Only "viewFDLocalizationInfo" has columns here; any other view name yields null.
			return default(List<IFDJournalParameterColumn>);
		}

		public static string GetPartView(string part)
		{
			switch(part)
			{
				// Only FDLocalizationInfo has a view; the other two known parts return null, the
				// same as unknown parts.
				case "FDLocalizationInfo": 
					return "viewFDLocalizationInfo";
				case "LocalizeNameSpace": 
					return null;
				case "FDLocalizationRow": 
					return null;
			}
			return null;
		}


		public static string GetDocumentView()
		{
			// This is the same view name that GetPartView returns for FDLocalizationInfo.
			return "viewFDLocalizationInfo";
		}

	}
}
