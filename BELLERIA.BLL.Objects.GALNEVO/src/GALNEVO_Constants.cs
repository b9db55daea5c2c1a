/*
 * Exposes the type and field names of GALNEVO as constants and builds its localized caption and
 * default journal columns. GetDefaultViewColumns starts from the system's default row columns. It
 * then appends one column for the code field and one for the file field, taking each header from
 * the GALNEVO resources under the field name.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using BELLERIA.BLL.Objects.GALNEVO.Resources;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.GALNEVO
{
	/// <summary>
	/// Выгрузка в Модест - Общее
	/// </summary>	
    public static class GALNEVO_Constants
    {
		/// <summary>
		/// Matches the type name that the row and the collection set in their constructors.
		/// </summary>
		public const string GALNEVO_TypeName = "GALNEVO";
		
		#region MCode
		/// <summary>
		/// Код МИАЦ
		/// </summary>
		public const string MCode = "MCode";
		/// <summary>
		/// Filter names are identical to the field names.
		/// </summary>
		public const string MCode_Filter = "MCode";
		#endregion
		
		#region MFile
		/// <summary>
		/// Файл - шаблон выгрузки
		/// </summary>
		public const string MFile = "MFile";
		public const string MFile_Filter = "MFile";
		#endregion
		
        public static string GALNEVO_Caption(CultureInfo Culture)
        {
            ResourceManager manager = Resources.Document.ResourceManager;
            // Looks up the "Caption" entry of the Document resources for the given culture.
            return manager.GetString("Caption", Culture);
        }
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			System.Collections.Generic.List<IFDJournalParameterColumn> rslt = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Column headers come from this resource manager, keyed by field name; a null culture
            // passes a null culture name to each column.
            ResourceManager manager = Resources.GALNEVO.ResourceManager;
			
			// MCode
			column = new FDJournalParameterColumn(MCode, manager.GetString(MCode, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			rslt.Add(column);
			
			// MFile
			column = new FDJournalParameterColumn(MFile, manager.GetString(MFile, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Byte, typeof(FieldFile));
			rslt.Add(column);
			return rslt;
		}
	}
}
