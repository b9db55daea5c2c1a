/*
 * Holds the type name, a per-culture caption, the field name keys and the default journal view
 * columns for FDUserSettings rows. GetDefaultViewColumns starts from the shared system columns and
 * adds one column for the FDLoginRef reference, tagged with the same document and row type names
 * that the row class passes to its FieldRow.
 */
namespace BELLERIA.BLL.Objects.FDUserSettings
{
	using System;
	using System.Globalization;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects.FDUserSettings.Resources;
    using System.Collections.Generic;

    /// <summary>
    /// «Настройки пользователя»
    /// </summary>
    public static class FDUserSettings_Constants
    {
        #region FDUserSettings
        public const string FDUserSettings_TypeName = "FDUserSettings";
        public static string FDUserSettings_Caption(System.Globalization.CultureInfo Culture)
        {
          // The caption is read under the key "Caption"; with a null culture, ResourceManager uses
          // the current UI culture.
          return global::BELLERIA.BLL.Objects.FDUserSettings.Resources.Document.ResourceManager.GetString("Caption", Culture);
        }
        #endregion FDUserSettings

        #region Константы для работы с полями
        
        public const string FDLoginRef = "FDLoginRef";
        public const string FDLoginRef_Filter = "FDLoginRef_ID";
        
        #endregion Константы для работы с полями

        #region GetDefViewList
        /// <summary>
        /// Starts from the default system columns and adds the login reference column. Its header
        /// text comes from FDUserSettings_DefView resources under the field name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;

            // The login column is appended after these system columns, so it always comes last in
            // the returned list.
            List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false,false);

            var defviews = global::BELLERIA.BLL.Objects.FDUserSettings.Resources.FDUserSettings_DefView.ResourceManager;

            
            
            // The reference column sorts as a string and is typed DbType.String. When no culture
            // is given, the culture name is passed as null.
            column = new FDJournalParameterColumn(
                       FDLoginRef,
                       defviews.GetString(FDLoginRef, culture),
                       ColumnSortType.AsString,
                       culture != null ? culture.Name : null,
                       false, false ,
                       System.Data.DbType.String,
                       typeof(FieldRow));        
            
            // These attributes name the referenced document type and row type, matching the
            // FieldRow arguments in initRow.
            column.CustomAttributeSet("DocumentTypeName", "FDUsers"); 
            column.CustomAttributeSet("RowTypeName", "Users"); 
            result.Add(column);         
            
            
            
            return result;
        }
        #endregion GetDefViewList
    }

}
