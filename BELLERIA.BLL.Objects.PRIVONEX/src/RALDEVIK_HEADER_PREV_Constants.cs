/*
 * Gives the names used to address RALDEVIK_HEADER_PREV and its fields from outside the row class,
 * plus two display helpers: a localized caption and a default list of journal columns. Each field
 * has a plain name and a _Filter name. For the row references and the enum field the _Filter name
 * ends in _ID, while for the string and date fields it matches the plain name.
 * GetDefaultViewColumns starts from the system columns and looks up each column title in the row's
 * own resource set, keyed by the same field name constant.
 */
namespace BELLERIA.BLL.Objects.PRIVONEX
{
/// <summary>
	/// Константы строки.
	/// </summary>
	public static class RALDEVIK_HEADER_PREV_Constants
	{
		#region Константы
        /// <summary>
        /// Тип строки
        /// </summary>
		public const string RALDEVIK_HEADER_PREV_TypeName = "RALDEVIK_HEADER_PREV";
		#region Поля
		/// <summary>
		/// Текущий аккаунт
		/// </summary>
		public const string CreatedByRef = "CreatedByRef";
		/// <summary>
		/// Текущий аккаунт
		/// </summary>
		public const string CreatedByRef_Filter = "CreatedByRef_ID";
		/// <summary>
		/// Дата создания
		/// </summary>
		public const string CreatedDT = "CreatedDT";
		/// <summary>
		/// Дата создания
		/// </summary>
		public const string CreatedDT_Filter = "CreatedDT";
		/// <summary>
		/// Текущая шапка
		/// </summary>
		public const string CurrentHeader = "CurrentHeader";
		/// <summary>
		/// Текущая шапка
		/// </summary>
		public const string CurrentHeader_Filter = "CurrentHeader_ID";
		/// <summary>
		/// Новый код контрола (если изменялся)
		/// </summary>
		public const string NewControleCode = "NewControleCode";
		/// <summary>
		/// Новый код контрола (если изменялся)
		/// </summary>
		public const string NewControleCode_Filter = "NewControleCode";
		/// <summary>
		/// Старый код контрола
		/// </summary>
		public const string OldControleCode = "OldControleCode";
		/// <summary>
		/// Старый код контрола
		/// </summary>
		public const string OldControleCode_Filter = "OldControleCode";
		/// <summary>
		/// Новый системный код
		/// </summary>
		public const string NewCode = "NewCode";
		/// <summary>
		/// Новый системный код
		/// </summary>
		public const string NewCode_Filter = "NewCode";
		/// <summary>
		/// Старый системный код
		/// </summary>
		public const string OldCode = "OldCode";
		/// <summary>
		/// Старый системный код
		/// </summary>
		public const string OldCode_Filter = "OldCode";
		/// <summary>
		/// Графа удаленна ползователем
		/// </summary>
		public const string IsPrevDeleted = "IsPrevDeleted";
		/// <summary>
		/// Графа удаленна ползователем
		/// </summary>
		public const string IsPrevDeleted_Filter = "IsPrevDeleted_ID";
		/// <summary>
		/// Предыдущий графа
		/// </summary>
		public const string OldHeader = "OldHeader";
		/// <summary>
		/// Предыдущий графа
		/// </summary>
		public const string OldHeader_Filter = "OldHeader_ID";
		#endregion
		#endregion
		#region Методы
		/// <summary>
		///  Возвращает заголовок строки.
		/// </summary>
		/// <param name="Culture">Ингормация о культуре</param>
		/// <returns>Заголовок строки</returns>		
        public static string RALDEVIK_HEADER_PREV_Caption(System.Globalization.CultureInfo Culture)
		{
			// The caption comes from the Document resource set, not the RALDEVIK_HEADER_PREV set
			// that GetDefaultViewColumns uses.
			System.Resources.ResourceManager FObjResourceManager = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
			// With a null culture, ResourceManager uses the current UI culture; a missing
			// "Caption" entry yields null.
			return FObjResourceManager.GetString("Caption", Culture);
		}

        /// <summary>
        /// Starts from the system columns and then adds one column per data field, in the same
        /// order as initRow. Every added column passes false and then true in the same two flag
        /// slots; CreatedDT sorts as a date and the others as text.
        /// </summary>
        public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // System columns come first; the data columns below are appended after them.
            System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // A single variable is reused for each column; every instance is added to the list
            // before the next one is made.
            BELLERIA.BLL.IFDJournalParameterColumn column = null;

            // Column titles are looked up by field name in this resource set, so a missing entry
            // gives a column with a null title.
            var resourceManager = BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_HEADER_PREV.ResourceManager;

            // Row reference columns use DbType.String even though the field holds a row reference,
            // and the culture name is null when no culture is given.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.CreatedByRef,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.CreatedByRef, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldRow)
            );
            // These attributes name the same document and row type that initRow gives the
            // CreatedByRef field.
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            columns.Add(column);

            // Its data type is DateTime rather than String, so it sorts as a date.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.CreatedDT,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.CreatedDT, culture),
                BELLERIA.BLL.ColumnSortType.AsDate,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.DateTime,
                typeof(BELLERIA.BLL.Fields.FieldDateTime)
            );
            // Adds no custom attributes, unlike the row reference and enum columns.
            columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.CurrentHeader,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.CurrentHeader, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldRow)
            );
            // These attributes match the target that initRow gives the CurrentHeader field.
            column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
            columns.Add(column);

            // String columns carry no custom attributes; only the data type and field type
            // separate them from the reference columns.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.NewControleCode,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.NewControleCode, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
            );
            columns.Add(column);

            // No column here reflects the 250-character limit; that limit is applied only by the
            // row's setter and MaxLength.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.OldControleCode,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.OldControleCode, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
            );
            columns.Add(column);

            // Added in the same place in the order as NewCode_ in initRow.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.NewCode,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.NewCode, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
            );
            columns.Add(column);

            // Same layout as NewCode; only the name and resource key differ.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.OldCode,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.OldCode, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
            );
            columns.Add(column);

            // The enum column sorts as text and uses DbType.String, although the field holds an
            // int.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.IsPrevDeleted,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.IsPrevDeleted, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldEnum)
            );
            // Names the same "Boolean" enumerator that initRow loads into the field's lookup
            // table.
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                RALDEVIK_HEADER_PREV_Constants.OldHeader,
                resourceManager.GetString(RALDEVIK_HEADER_PREV_Constants.OldHeader, culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture != null ? culture.Name : null,
                false,
                true,
                System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldRow)
            );
            // Same target as the CurrentHeader column, matching the OldHeader field built in
            // initRow.
            column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
            columns.Add(column);

            // The list holds the system columns followed by nine data columns, one for each field
            // that initRow registers.
            return columns;
        }
		#endregion
	}
}
