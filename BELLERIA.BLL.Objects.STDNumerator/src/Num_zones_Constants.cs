using System;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    public static class Num_zones_Constants
  	{
		/// <summary>
		/// Константа: Num_zones_TypeName = 'Num_zones'.
		/// </summary>
		public const string Num_zones_TypeName = "Num_zones";
		/// <summary>
		/// Константа: ZoneMask = 'ZoneMask'.
		/// </summary>
		public const string ZoneMask = "ZoneMask";
		/// <summary>
		/// Константа: ZoneMask_Filter = 'ZoneMask'.
		/// </summary>
		public const string ZoneMask_Filter = "ZoneMask";

		#region Константы локализации и работы с ресурсами
		/// <summary>
		/// Процедура получения имени представления
		/// </summary>
		public static string Num_zones_Caption(CultureInfo Culture)
		{
        			// The caption comes from the Document resources under the key "Caption", in
        			// the given culture.
        			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		/// <summary>
        /// Метод получения дефолтного представления строк Num_zones .
		/// </summary>
        /// <param name="culture">Информация о культуре</param>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn viewCol;
			// The ZoneMask column is added after the default system columns, so it is always the
			// last column.
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture);
			ResourceManager rm = Resources.Num_zones_DefView.ResourceManager;
			// The column header comes from Num_zones_DefView under the key ZoneMask. A null
			// culture gives a null culture name and the default resource lookup.
			viewCol = new FDJournalParameterColumn( ZoneMask, rm.GetString(ZoneMask, culture), default(ColumnSortType), culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			cols.Add(viewCol);
			return cols;
		}
		#endregion
  	}
}
