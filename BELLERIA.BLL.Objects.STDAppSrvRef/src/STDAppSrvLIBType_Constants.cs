// DEVPARTNER: {"deploy":false}
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDAppSrvRef.Resources;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	//auto-generated

	public static class STDAppSrvLIBType_Constants
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string STDAppSrvLIBType_TypeName = "STDAppSrvLIBType";

		/// <summary>
		/// Имя
		/// </summary>
		public static string STDAppSrvLIBType_Caption(CultureInfo Culture)
		{
			// The caption comes from the shared Document resources under the key "Caption", in the
			// requested culture.
			var mnr = Resources.Document.ResourceManager;
			return mnr.GetString("Caption", Culture);
		}

		#region collums

		/// <summary>
		/// Each filter name is the same string as its column name.
		/// </summary>
		public const string Code = "Code";
		public const string Code_Filter = "Code";

		public const string Name = "Name";
		public const string Name_Filter = "Name";

		#endregion

		#region FDJournal

		/// <summary>
		/// Возвращает базовую колекцию колонок для View объекта
		/// </summary>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;

			// The list starts with the system columns from RowViewHelper, with both flags false.
			// The Code and Name columns are then appended in that order.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			ResourceManager rmanager = STDAppSrvLIBType_DefView.ResourceManager;

			// Column captions are looked up in the STDAppSrvLIBType_DefView resources using the
			// column name as the key. culture?.Name passes null when no culture is given.
			column = new FDJournalParameterColumn(Code, rmanager.GetString(Code, culture),
				ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);


			// Name sorts as a string but is declared with FieldStringLocalized, while Code uses
			// FieldString.
			column = new FDJournalParameterColumn(Name, rmanager.GetString(Name, culture),
				ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			
			return result;
		}

		#endregion

	}
}
