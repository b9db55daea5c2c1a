using System;
using System.Data;
using System.Linq.Expressions;

using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.BRARELOR
{
	#region Document constants

	/// <summary>
	/// Класс хранит константы документа "BRARELOR"
	/// </summary>
	public static class BRARELOR_Constants
    {            
		/// <summary>
        /// Возвращает системное имя документа "BRARELOR"
        /// </summary>
		public const string BRARELOR_TypeName = "BRARELOR";

        /// <summary>
        /// Возвращает имя поля документа "ReportTemplate"
        /// </summary>
		public const string ReportTemplate = "ReportTemplate";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "ReportTemplate"
	   	/// </summary>
		public const string ReportTemplate_Filter = ReportTemplate + "_ID";
		/// <summary>
        /// Возвращает имя поля документа "IsActive"
        /// </summary>
		public const string IsActive = "IsActive";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "IsActive"
	   	/// </summary>
		public const string IsActive_Filter = IsActive + "_ID";
		/// <summary>
        /// Возвращает имя поля документа "CreatedByAcc"
        /// </summary>
		public const string CreatedByAcc = "CreatedByAcc";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "CreatedByAcc"
	   	/// </summary>
		public const string CreatedByAcc_Filter = CreatedByAcc + "_ID";
		/// <summary>
        /// Возвращает имя поля документа "PreparedJSONMethodics"
        /// </summary>
		public const string PreparedJSONMethodics = "PreparedJSONMethodics";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "PreparedJSONMethodics"
	   	/// </summary>
		public const string PreparedJSONMethodics_Filter = "PreparedJSONMethodics";
		/// <summary>
        /// Возвращает имя поля документа "PreparedJSONControles"
        /// </summary>
		public const string PreparedJSONControles = "PreparedJSONControles";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "PreparedJSONControles"
	   	/// </summary>
		public const string PreparedJSONControles_Filter = "PreparedJSONControles";
		/// <summary>
        /// Возвращает имя поля документа "PreparedJSONRule"
        /// </summary>
		public const string PreparedJSONRule = "PreparedJSONRule";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "PreparedJSONRule"
	   	/// </summary>
		public const string PreparedJSONRule_Filter = "PreparedJSONRule";
		/// <summary>
        /// Возвращает имя поля документа "PreparedDT"
        /// </summary>
		public const string PreparedDT = "PreparedDT";
       
	   	/// <summary>
	   	/// Возвращает имя поля документа, по которому выполняется фильтрация "PreparedDT"
	   	/// </summary>
		public const string PreparedDT_Filter = "PreparedDT";

		/// <summary>
		/// В зависимости от значения параметра Culture, возвращает 
		/// локализованный заголовок документа "BRARELOR"
		/// </summary>
        /// <param name="Culture">Настройки текущей культуры (региональные установки)</param>
        /// <returns>Возвращает значение - локализованный заголовок документа</returns>
		public static string BRARELOR_Caption(System.Globalization.CultureInfo Culture)
        {
		    // Caption comes from the document-level resource set, not the per-field resources used
		    // for journal columns; a missing "Caption" key for the culture yields whatever
		    // ResourceManager falls back to, possibly null.
		    System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.BRARELOR.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }

		
        /// <summary>
        /// Возвращает стандартные колонки журнала по умолчанию
        /// </summary>
		/// <param name="culture">Настройки текущей культуры (региональные установки)</param>
        /// <returns>Стандартные колонки журнала</returns>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{            
            IFDJournalParameterColumn tmpColumn = null;                        
            // The system columns come first, so the document fields are always appended after them
            // in the order listed below.
            List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);            
            // Column captions are looked up by the field-name constant, so each constant must have
            // a matching key in this resource set.
            System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.BRARELOR.Resources.BRARELOR.ResourceManager;

            	// A null culture is passed through as a null culture name rather than failing, and
            	// the resource lookup then uses the current UI culture.
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.ReportTemplate, manager.GetString(BRARELOR_Constants.ReportTemplate, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                // Reference column: the attribute names the document type the stored value points
                // to, and it must stay in step with that document's system name.
                tmpColumn.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.IsActive, manager.GetString(BRARELOR_Constants.IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                // IsActive is shown as an enum column bound to the "Boolean" enumeration, even
                // though its DbType is String.
                tmpColumn.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.CreatedByAcc, manager.GetString(BRARELOR_Constants.CreatedByAcc, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                // Row reference needs both the owning document type and the row type, so the
                // journal can resolve the user row.
                tmpColumn.CustomAttributeSet("DocumentTypeName", "FDUsers");
                tmpColumn.CustomAttributeSet("RowTypeName", "Users");
				columns.Add(tmpColumn);
            	// The three prepared JSON fields are memo columns; their filter names carry no
            	// "_ID" suffix, unlike the reference fields.
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.PreparedJSONMethodics, manager.GetString(BRARELOR_Constants.PreparedJSONMethodics, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.PreparedJSONControles, manager.GetString(BRARELOR_Constants.PreparedJSONControles, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.PreparedJSONRule, manager.GetString(BRARELOR_Constants.PreparedJSONRule, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
				columns.Add(tmpColumn);
            	// PreparedDT sorts as a date.
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.PreparedDT, manager.GetString(BRARELOR_Constants.PreparedDT, culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
				columns.Add(tmpColumn);

            return columns;
		}
		/// <summary>
		/// Column set for the named view; it uses its own resource set and only the three
		/// reference-style fields, in a different order than the default set.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewBRARELOR(System.Globalization.CultureInfo culture)
		{
            IFDJournalParameterColumn tmpColumn = null;                        
            List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);            
            // Captions here come from the view's resources, so a field renamed in one resource set
            // must be renamed in the other too.
            System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.BRARELOR.Resources.viewBRARELOR.ResourceManager;
			
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.CreatedByAcc, manager.GetString(BRARELOR_Constants.CreatedByAcc, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                tmpColumn.CustomAttributeSet("DocumentTypeName", "FDUsers");
                tmpColumn.CustomAttributeSet("RowTypeName", "Users");
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.IsActive, manager.GetString(BRARELOR_Constants.IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                tmpColumn.CustomAttributeSet("EnumName", "Boolean");
				columns.Add(tmpColumn);
            	tmpColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(BRARELOR_Constants.ReportTemplate, manager.GetString(BRARELOR_Constants.ReportTemplate, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                tmpColumn.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
				columns.Add(tmpColumn);
            return columns;
		}
		#endregion
    }
}
