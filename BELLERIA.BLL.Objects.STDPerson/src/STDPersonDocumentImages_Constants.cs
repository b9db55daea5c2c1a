/*
 * Gathers the name strings for this row type and builds the culture-dependent pieces a journal
 * view uses for it. Each field gets a name constant and a filter constant with the same text. Both
 * match the names the row registers its fields under. Captions are read from resource managers for
 * the requested culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using System.Resources;
namespace BELLERIA.BLL.Objects.STDPerson
{
	public static class STDPersonDocumentImages_Constants
	{

		public const string STDPersonDocumentImages_TypeName = "STDPersonDocumentImages";

		/// <summary>
		/// Same text as the row's F_N_Sequence key, so lookups by name and by filter agree.
		/// </summary>
		public const string Sequence = "Sequence";

		public const string Sequence_Filter = "Sequence";

		public const string DocumentImage = "DocumentImage";

		public const string DocumentImage_Filter = "DocumentImage";

		public const string Note = "Note";

		public const string Note_Filter = "Note";

		#region Custom methods

		/// <summary>
		/// Caption of the owning document, taken from its resources for the given culture.
		/// </summary>
		public static string STDPersonDocumentImages_Caption(CultureInfo Culture)
		{
			ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager;
			// With a null culture, ResourceManager uses the current UI culture; a missing key
			// returns null.
			return manager.GetString("Caption", Culture);
		}

		/// <summary>
		/// System columns come first, followed by the three row columns in field order.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column;

			List<IFDJournalParameterColumn> FDJournalParameterColumnCollection = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			// Column captions come from a separate resource set, looked up by each column's field
			// name.
			ResourceManager resources = BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonDocumentImages_DefView.ResourceManager;

			// Sequence is the only column sorted by default, ascending.
			column = new FDJournalParameterColumn(@"Sequence",
				resources.GetString("Sequence", culture),
				ColumnSortType.Asc,
				culture == null ? null : culture.Name, false, true, System.Data.DbType.Int64, typeof(FieldInt)); 

			FDJournalParameterColumnCollection.Add(column);

			// As with Sequence, each column stores the culture's name, or null when culture is
			// null, so a null culture does not throw here.
			column = new FDJournalParameterColumn(@"DocumentImage",
				resources.GetString("DocumentImage", culture),
				ColumnSortType.None,
				culture == null ? null : culture.Name, false, true, System.Data.DbType.Byte, typeof(FieldImage)); 

			FDJournalParameterColumnCollection.Add(column);

			column = new FDJournalParameterColumn(@"Note",
				resources.GetString("Note", culture),
				ColumnSortType.None,
				culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemoLocalized)); 

			FDJournalParameterColumnCollection.Add(column);

			return FDJournalParameterColumnCollection;
		}
		#endregion
	}
}
