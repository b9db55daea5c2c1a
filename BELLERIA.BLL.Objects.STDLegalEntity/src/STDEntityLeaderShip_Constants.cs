/*
 * Name constants and journal defaults for STDEntityLeaderShip rows. Each field has a name constant
 * and a filter constant. The filter name equals the field name except for the yes/no enum fields,
 * whose filters add an "_ID" suffix. STDEntityLeaderShip_Caption reads the localized type caption
 * from the document resources. GetDefaultViewColumns starts from the system columns and appends
 * one journal column per field, each with a localized header, sort order, database type and field
 * class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.STDLegalEntity.Resources;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
	/// <summary>
	/// Static holder, so the constants are compiled into callers as literal strings.
	/// </summary>
	public static class STDEntityLeaderShip_Constants
	{
		/// <summary>
		/// Type name of the row these constants describe.
		/// </summary>
		public const string STDEntityLeaderShip_TypeName = "STDEntityLeaderShip";
		public const string Sequence = "Sequence";
		/// <summary>
		/// For plain fields the filter name equals the field name.
		/// </summary>
		public const string Sequence_Filter = "Sequence";
		public const string PositionName = "PositionName";
		public const string PositionName_Filter = "PositionName";
		public const string FullName = "FullName";
		public const string FullName_Filter = "FullName";
		public const string ShortName = "ShortName";
		public const string ShortName_Filter = "ShortName";
		public const string IsActual = "IsActual";
		/// <summary>
		/// The four yes/no fields (IsActual, IsDefault, IsChief, IsAccount) filter on the "_ID"
		/// column rather than the field name.
		/// </summary>
		public const string IsActual_Filter = "IsActual_ID";
		public const string IsDefault = "IsDefault";
		public const string IsDefault_Filter = "IsDefault_ID";
		public const string ChiefLegal = "ChiefLegal";
		public const string ChiefLegal_Filter = "ChiefLegal";
		public const string IsChief = "IsChief";
		public const string IsChief_Filter = "IsChief_ID";
		public const string IsAccount = "IsAccount";
		public const string IsAccount_Filter = "IsAccount_ID";
		public const string DateStart = "DateStart";
		public const string DateStart_Filter = "DateStart";
		public const string DateEnd = "DateEnd";
		public const string DateEnd_Filter = "DateEnd";

		      /// <summary>
        /// Локализованный заголовок типа строки
        /// </summary>
        public static string STDEntityLeaderShip_Caption(CultureInfo Culture)
        {
           // Shares the "Caption" key of the document-level resource set; with a null culture
           // ResourceManager falls back to the current UI culture.
           System.Resources.ResourceManager Resource = BELLERIA.BLL.Objects.STDLegalEntity.Resources.Document.ResourceManager;
           return Resource.GetString("Caption",Culture);
        }

                /// <summary>
        /// Возвращает представление колонок, которые должны быть в журнале по умолчанию
        /// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
            // Reused for each column in turn; every instance is added to the list before the
            // variable is overwritten.
            IFDJournalParameterColumn column = null;
            // System columns come first, so the field columns follow them in the order added
            // below.
            List<IFDJournalParameterColumn> ret = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
        	// Headers come from the STDEntityLeaderShip_DefView resource set, keyed by field name.
        	System.Resources.ResourceManager DefResource = BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDEntityLeaderShip_DefView.ResourceManager;
			// Sequence sorts descending and is declared as Int64 over a FieldInt. A null culture
			// passes a null culture name, while GetString falls back to the current UI culture.
			column = new FDJournalParameterColumn("Sequence", DefResource.GetString("Sequence", culture), ColumnSortType.Desc, culture == null ? null: culture.Name, false, true, System.Data.DbType.Int64, typeof(FieldInt));
			ret.Add(column);
			column = new FDJournalParameterColumn("PositionName", DefResource.GetString("PositionName", culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			column = new FDJournalParameterColumn("FullName", DefResource.GetString("FullName", culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			column = new FDJournalParameterColumn("ShortName", DefResource.GetString("ShortName", culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			// Enum columns are declared as String and tagged with EnumName "YesNo" so the journal
			// knows which enumeration to display.
			column = new FDJournalParameterColumn(STDEntityLeaderShip_Constants.IsActual, DefResource.GetString(STDEntityLeaderShip_Constants.IsActual, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			ret.Add(column);
			column = new FDJournalParameterColumn(STDEntityLeaderShip_Constants.IsDefault, DefResource.GetString(STDEntityLeaderShip_Constants.IsDefault, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			ret.Add(column);
			// ChiefLegal is a localized string column like the name columns, not an enum.
			column = new FDJournalParameterColumn("ChiefLegal", DefResource.GetString("ChiefLegal", culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			ret.Add(column);
			column = new FDJournalParameterColumn(STDEntityLeaderShip_Constants.IsChief, DefResource.GetString(STDEntityLeaderShip_Constants.IsChief, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			ret.Add(column);
			column = new FDJournalParameterColumn(STDEntityLeaderShip_Constants.IsAccount, DefResource.GetString(STDEntityLeaderShip_Constants.IsAccount, culture), ColumnSortType.None, culture == null ? null: culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			ret.Add(column);
			// Both date columns sort ascending and map to DateTime over FieldDate.
			column = new FDJournalParameterColumn("DateStart", DefResource.GetString("DateStart", culture), ColumnSortType.Asc, culture == null ? null: culture.Name, false, true, System.Data.DbType.DateTime, typeof(FieldDate));
			ret.Add(column);
			column = new FDJournalParameterColumn("DateEnd", DefResource.GetString("DateEnd", culture), ColumnSortType.Asc, culture == null ? null: culture.Name, false, true, System.Data.DbType.DateTime, typeof(FieldDate));
			ret.Add(column);
			// The list holds the system columns followed by the eleven field columns.
			return ret;
		}
	}
}
