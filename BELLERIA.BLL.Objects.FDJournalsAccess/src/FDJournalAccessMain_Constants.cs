/*
 * Provides the FDJournalAccessMain type name, its journal-reference filter key, its caption and
 * its view columns, all read from the FDJournalsAccess resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
	#region Constants
	/// <summary>
	/// Names, caption and view columns of the FDJournalAccessMain part, which the document's view and caption
	/// switches ask for; written in the shape of FDJournalAccessData_Constants.
	/// </summary>
	public static class FDJournalAccessMain_Constants
	{
		public const string FDJournalAccessMain_TypeName = "FDJournalAccessMain";

		public const string JournalRef = "JournalRef";
		/// <summary>
		/// The filter key points at JournalRef_ID rather than at the column name JournalRef.
		/// </summary>
		public const string JournalRef_Filter = "JournalRef_ID";

		public static string FDJournalAccessMain_Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// After the system columns comes one JournalRef column. It is captioned by the
			// resource with the same key, sorted as a string, typed GalbeTec, and carries a
			// DocumentTypeName attribute of FDJournal.
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.FDJournalAccessMain_DefView.ResourceManager;
			IFDJournalParameterColumn column = new FDJournalParameterColumn(JournalRef, rm.GetString(JournalRef, culture), ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true, DbType.String, typeof(GalbeTec));
			column.CustomAttributeSet("DocumentTypeName", "FDJournal");
			columns.Add(column);
			return columns;
		}

		/// <summary>
		/// The named view returns the same columns as the default view, in a list built anew on
		/// each call.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewFDJournalAccessMain(CultureInfo culture)
		{
			return GetDefaultViewColumns(culture);
		}
	}
	#endregion
}
