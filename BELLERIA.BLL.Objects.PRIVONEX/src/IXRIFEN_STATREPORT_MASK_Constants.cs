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
    public static class IXRIFEN_STATREPORT_MASK_Constants {
        /// <summary>
        /// Type name of the mask row; it must match the name the row class assigns itself and asks
        /// for as its template.
        /// </summary>
        public const string IXRIFEN_STATREPORT_MASK_TypeName = "IXRIFEN_STATREPORT_MASK"; // Имя типа строки

        // Имена полей

        #region Известные поля документа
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
		public static string IXRIFEN_STATREPORT_MASK_Caption(CultureInfo Culture) {
			// Reads the "Caption" key from the mask row's own resources, so the text is
			// specific to the mask row type.
			ResourceManager resks = Resources.IXRIFEN_STATREPORT_MASK.ResourceManager;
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
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            ResourceManager resks = Resources.IXRIFEN_STATREPORT_MASK.ResourceManager;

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
            // Same enumeration name as the row's DataType field, so the journal lists the same
            // values.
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
            // Возвращаем список колонок
            return columns;
        }
    }
}
