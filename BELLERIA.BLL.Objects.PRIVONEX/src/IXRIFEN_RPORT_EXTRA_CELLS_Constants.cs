namespace BELLERIA.BLL.Objects.PRIVONEX {
#region
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Resources;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects.PRIVONEX.Resources;
#endregion


    /// <summary>
    ///     Константы класса
    /// </summary>
    public static class IXRIFEN_RPORT_EXTRA_CELLS_Constants {
        /// <summary>
        /// Type name used to register and look up this row type; it must match the type name string
        /// set in the row class, or lookups by name will miss.
        /// </summary>
        public const string IXRIFEN_RPORT_EXTRA_CELLS_TypeName = "IXRIFEN_RPORT_EXTRA_CELLS"; // Имя типа строки

        // Имена полей

        #region Известные поля документа
        /// <summary>
        ///     Заголовок отчета
        /// </summary>
        public const string HeaderRef = "HeaderRef";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string HeaderRef_Filter = "HeaderRef_ID";
        /// <summary>
        ///     Строка таблицы
        /// </summary>
        public const string RowRef = "RowRef";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string RowRef_Filter = "RowRef_ID";
        /// <summary>
        ///     Учитывать при сохранении
        /// </summary>
        public const string IsActive = "IsActive";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string IsActive_Filter = "IsActive_ID";
        /// <summary>
        ///     Тип данных
        /// </summary>
        public const string DataType = "DataType";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string DataType_Filter = "DataType_ID";
        /// <summary>
        ///     Excel маска
        /// </summary>
        public const string ExcelMask = "ExcelMask";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string ExcelMask_Filter = "ExcelMask";
        /// <summary>
        ///     Предустановленное значение
        /// </summary>
        public const string PresetValue = "PresetValue";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string PresetValue_Filter = "PresetValue";
        /// <summary>
        ///     Из справочника преустановка
        /// </summary>
        public const string PresetDRAROLIOData = "PresetDRAROLIOData";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string PresetDRAROLIOData_Filter = "PresetDRAROLIOData_ID";
        /// <summary>
        ///     № строки начиная с нуля, куда писать параметр
        /// </summary>
        public const string NewRowIndex = "NewRowIndex";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string NewRowIndex_Filter = "NewRowIndex";
        /// <summary>
        ///     № колонки грида начиная с нуля, куда писать параметр
        /// </summary>
        public const string NewColumnIndex = "NewColumnIndex";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string NewColumnIndex_Filter = "NewColumnIndex";
        /// <summary>
        ///     Системные параметры
        /// </summary>
        public const string JSystemSettings = "JSystemSettings";
        /// <summary>
        ///     Код поля фильтра
        /// </summary>
        public const string JSystemSettings_Filter = "JSystemSettings";
        #endregion

		/// <summary>
		///     Возвращает локализованное имя строки
		/// </summary>
		/// <param name="Culture">
		///     Объект для определения региональных стандартов
		/// </param>
		/// <returns>
		///     Локализованное имя
		/// </returns>
		public static string IXRIFEN_RPORT_EXTRA_CELLS_Caption(CultureInfo Culture) {
			// The caption is read from this row type's own resource set under the key "Caption".
			ResourceManager resks = Resources.IXRIFEN_RPORT_EXTRA_CELLS.ResourceManager;
			string str = resks.GetString("Caption", Culture);
			return str;
		}

        /// <summary>
        ///     Возвращает набор настраимваемых параметров для колонок журналов
        /// </summary>
        /// <param name="culture">
        ///     Объект для определения региональных стандартов
        /// </param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) {
            // Параметры колонок
            IFDJournalParameterColumn column = null;

            // Загружаем стандартные настраимваемые параметры
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // Column captions come from this row type's resource set, keyed by the field name
            // constant; a renamed constant without a matching resource key yields a null caption.
            ResourceManager resks = Resources.IXRIFEN_RPORT_EXTRA_CELLS.ResourceManager;

            // Заголовок отчета
            column = new FDJournalParameterColumn(
                HeaderRef,
                resks.GetString(HeaderRef, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldRow)
            );
            // The document and row type attributes tell the journal which row type a reference
            // field points to; both must name an existing type or the lookup column cannot resolve
            // values.
            column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
            columns.Add(column);
            // Строка таблицы
            column = new FDJournalParameterColumn(
                RowRef,
                resks.GetString(RowRef, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldRow)
            );
            // Same reference setup as the header column, but pointing at the table row type.
            column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
            columns.Add(column);
            // Учитывать при сохранении
            column = new FDJournalParameterColumn(
                IsActive,
                resks.GetString(IsActive, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldEnum)
            );
            // The boolean flag is shown as an enumeration named "Boolean" rather than a check box,
            // so its values come from that enumeration.
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);
            // Тип данных
            column = new FDJournalParameterColumn(
                DataType,
                resks.GetString(DataType, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldEnum)
            );
            // The enumeration name must match the one the row's DataType field loads its values
            // from, so the journal and the row show the same list.
            column.CustomAttributeSet("EnumName", "IXRIFEN_RDATATYPE");
            columns.Add(column);
            // Excel маска
            column = new FDJournalParameterColumn(
                ExcelMask,
                resks.GetString(ExcelMask, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldString)
            );
            columns.Add(column);
            // Предустановленное значение
            column = new FDJournalParameterColumn(
                PresetValue,
                resks.GetString(PresetValue, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldString)
            );
            columns.Add(column);
            // Из справочника преустановка
            column = new FDJournalParameterColumn(
                PresetDRAROLIOData,
                resks.GetString(PresetDRAROLIOData, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldEnum)
            );
            // The preset source is an enumeration; the attribute names which enumeration supplies
            // its choices.
            column.CustomAttributeSet("EnumName", "IXRIFEN_PRESET_DRAROLIO_DATA");
            columns.Add(column);
            // № строки начиная с нуля, куда писать параметр
            column = new FDJournalParameterColumn(
                NewRowIndex,
                resks.GetString(NewRowIndex, culture),
                ColumnSortType.AsNumeric,
                culture?.Name,
                false,
                true,
                DbType.Int64,
                typeof(FieldInt)
            );
            // Numeric sort is added so row indexes order as numbers (2 before 10) rather than as
            // text ("10" before "2").
            columns.Add(column);
            // № колонки грида начиная с нуля, куда писать параметр
            column = new FDJournalParameterColumn(
                NewColumnIndex,
                resks.GetString(NewColumnIndex, culture),
                ColumnSortType.AsNumeric,
                culture?.Name,
                false,
                true,
                DbType.Int64,
                typeof(FieldInt)
            );
            // Numeric sort for the same reason as the row index, since column indexes are stored
            // as Int64 too.
            columns.Add(column);
            // Системные параметры
            column = new FDJournalParameterColumn(
                JSystemSettings,
                resks.GetString(JSystemSettings, culture),
                ColumnSortType.AsString,
                culture?.Name,
                false,
                true,
                DbType.String,
                typeof(FieldMemo)
            );
            columns.Add(column);
            // Возвращаем список колонок
            return columns;
        }
    }
}
