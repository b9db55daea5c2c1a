// DEVPARTNER: {"deploy":false}
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDAppSrvRef.Resources;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	//auto-generated
    public static class STDAppSrvTaskLOGType_Constants
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string STDAppSrvTaskLOGType_TypeName = "STDAppSrvTaskLOGType";
		/// <summary>
		/// Имя
		/// </summary>
		public static string STDAppSrvTaskLOGType_Caption(CultureInfo Culture)
		{
			// Reads the same "Caption" key from the same shared Document resources as
			// STDAppSrvLIBType_Caption, so both return the same text.
			var mnr = Resources.Document.ResourceManager;
			return mnr.GetString("Caption", Culture);
		}

		#region collums
		/// <summary>
		/// Each filter name equals its column name, which also matches the row's F_N_ field names.
		/// </summary>
		public const string LOGCode = "LOGCode";
		public const string LOGCode_Filter = "LOGCode";
		public const string TheNote = "TheNote";
		public const string TheNote_Filter = "TheNote";
		#endregion
		#region FDJournal

		/// <summary>
		/// Возвращает базовую колекцию колонок для View объекта
		/// </summary>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
            
			// The list starts with RowViewHelper's system columns, with both flags false. The
			// LOGCode and TheNote columns are then appended in that order.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false,false);

            ResourceManager rmanager = STDAppSrvTaskLOGType_DefView.ResourceManager;

			// Captions come from STDAppSrvTaskLOGType_DefView using the column name as the key.
			// culture?.Name passes null when no culture is given.
			column = new FDJournalParameterColumn(LOGCode, rmanager.GetString(LOGCode, culture),
				ColumnSortType.AsString, culture?.Name, false,true, DbType.String, typeof(FieldString));
			result.Add(column);
			// TheNote sorts as a string but is declared with FieldMemoLocalized, the same field
			// type the row uses.
			column = new FDJournalParameterColumn(TheNote, rmanager.GetString(TheNote, culture),
				ColumnSortType.AsString, culture?.Name, false,true, DbType.String, typeof(FieldMemoLocalized));
			result.Add(column);
			return result;
		}
		#endregion

	}
}
