/*
 * Publishes string names for the DOCUIEVENTS row type and its six fields, a localized caption
 * lookup, and the default journal column set. Each field has a name constant that equals the row's
 * F_N_ constant, plus a filter name. The reference and enum fields filter on a name with an "_ID"
 * suffix, while the text fields filter on the plain name. GetDefaultViewColumns starts from the
 * system columns and appends one column per field in declaration order. Column captions are read
 * from a resource manager keyed by the field name.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public static class DOCUIEVENTS_Constants
    {
        public const string DOCUIEVENTS_TypeName = "DOCUIEVENTS";
        
    	
    	public const string Target = "Target";
    	
    	/// <summary>
    	/// Reference field filters by the referenced row's ID column rather than by display text.
    	/// </summary>
    	public const string Target_Filter = "Target_ID";

    	
    	
    	public const string UIEvent = "UIEvent";
    	
    	/// <summary>
    	/// Enum field filters by its numeric ID column, like Target.
    	/// </summary>
    	public const string UIEvent_Filter = "UIEvent_ID";

    	
    	
    	public const string EventCode = "EventCode";
    	
    	/// <summary>
    	/// Text fields filter on the field name itself, with no suffix.
    	/// </summary>
    	public const string EventCode_Filter = "EventCode";

    	
    	
    	public const string AssemblyName = "AssemblyName";
    	
    	public const string AssemblyName_Filter = "AssemblyName";

    	
    	
    	public const string ClassName = "ClassName";
    	
    	public const string ClassName_Filter = "ClassName";

    	
    	
    	public const string ClassConfig = "ClassConfig";
    	
    	public const string ClassConfig_Filter = "ClassConfig";

        

        /// <summary>
        /// Подпись строки в единственном числе для текущей культуры
        /// </summary>
        /// <param name="Culture"></param>
        /// <returns></returns>
        public static string DOCUIEVENTS_Caption(System.Globalization.CultureInfo Culture)
        {
            // Looks up the "Caption" resource; with ResourceManager, a null culture means the
            // current UI culture, and a missing key yields null.
            System.Resources.ResourceManager resManager =
            BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return resManager.GetString("Caption", Culture);
        }


        
        /// <summary>
        ///  Default view columns of Обьекты UI Дукумента
        /// </summary>
	    /// <param name="culture">Culture for columns</param>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            #region Столбцы
			
			IFDJournalParameterColumn column = null;
			
			// The returned list starts with the system columns, and the field columns below are
			// appended after them.
			System.Collections.Generic.List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			
			// Captions are read from this manager using the field name constants as keys.
			System.Resources.ResourceManager resMgr = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.DOCUIEVENTS_DefView.ResourceManager;


            
            // Every field column is sorted as a string and typed as DbType.String, including the
            // reference and enum fields; only the declared field type differs between them.
            column = new FDJournalParameterColumn(
            	Target,
                resMgr.GetString(Target, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldRow));
            
            // These two attributes repeat the row and document type names that initRow passes to
            // the Target FieldRow.
            column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
        	column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
            
            result.Add(column);
            
            column = new FDJournalParameterColumn(
            	UIEvent,
                resMgr.GetString(UIEvent, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
            
            // Matches the enumerator name that initRow loads into the UIEvent field.
            column.CustomAttributeSet("EnumName", "GUIDocumentEvents");
        	
            
            result.Add(column);
            
            column = new FDJournalParameterColumn(
            	EventCode,
                resMgr.GetString(EventCode, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldMemo));
            
            
            
            // Memo and plain string columns carry no custom attributes.
            result.Add(column);
            
            column = new FDJournalParameterColumn(
            	AssemblyName,
                resMgr.GetString(AssemblyName, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
            
            
            
            result.Add(column);
            
            column = new FDJournalParameterColumn(
            	ClassName,
                resMgr.GetString(ClassName, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
            
            
            
            result.Add(column);
            
            column = new FDJournalParameterColumn(
            	ClassConfig,
                resMgr.GetString(ClassConfig, culture),
                ColumnSortType.AsString, culture != null ? culture.Name : null,
                false, true, System.Data.DbType.String, typeof (BELLERIA.BLL.Fields.FieldMemo));
            
            
            
            result.Add(column);

			#endregion Столбцы

            // Order is the system columns first, then Target, UIEvent, EventCode, AssemblyName,
            // ClassName and ClassConfig.
            return result;
            
        }
        
    }
}
