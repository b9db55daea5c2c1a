/*
 * Gives the row type's name, field names and filter names as constants, and builds its localized
 * caption and default journal columns from resource managers. GetDefaultViewColumns starts from
 * the standard system columns and adds one string column for Part and one for Field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.FDPartJournal;

namespace BELLERIA.BLL.Objects.FDPartJournal 
{
    /// <summary>
    /// Константы 
    /// </summary>
    public static class FDPJBackRef_Constants
    {
		/// <summary>
		/// Наименование типа документа
		/// </summary>
        public const string FDPJBackRef_TypeName = "FDPJBackRef";
        /// <summary>
        /// The field and filter names equal the field keys FDPJBackRef registers, F_N_Part and
        /// F_N_Field.
        /// </summary>
        public const string Part = "Part";
        public const string Part_Filter = "Part";
        public const string Field = "Field";
        public const string Field_Filter = "Field";

		/// <summary>
		/// Наименование типа для интерфейса
		/// </summary>
        public static string FDPJBackRef_Caption(CultureInfo Culture)
        {
            // Reads the "Caption" entry for the given culture from the document resources.
            ResourceManager rm = BELLERIA.BLL.Objects.FDPartJournal.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        
        /// <summary>
        /// Получить список видимых колонок по умолчанию
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            // The system columns come first, so Part and Field follow them in the returned list.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager rm = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPJBackRef_DefView.ResourceManager;
            // Each column takes its header from the view resources keyed by the field name, sorts
            // as a string, and records the culture name, or null when no culture is given.
            c = new FDJournalParameterColumn(FDPJBackRef_Constants.Part, rm.GetString(FDPJBackRef_Constants.Part, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(c);
            c = new FDJournalParameterColumn(FDPJBackRef_Constants.Field, rm.GetString(FDPJBackRef_Constants.Field, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(c);
            return columns;
        }
	}
}
