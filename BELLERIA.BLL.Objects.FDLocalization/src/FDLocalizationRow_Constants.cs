/*
 * Names the FDLocalizationRow type, its four fields and their filter keys, and builds the default
 * journal columns for them. Column captions come from culture-specific resource managers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDLocalization
{
    public static class FDLocalizationRow_Constants
    {
        public const string FDLocalizationRow_TypeName = "FDLocalizationRow";
                        
        public const string ResourceType = "ResourceType";                   
        /// <summary>
        /// Only ResourceType filters on an "_ID"-suffixed key; the other three filter on their
        /// field names.
        /// </summary>
        public const string ResourceType_Filter = "ResourceType_ID";
                        
        public const string RowKey = "RowKey";                   
        public const string RowKey_Filter = "RowKey";
                        
        public const string RowValue = "RowValue";                   
        public const string RowValue_Filter = "RowValue";
                        
        public const string TheImage = "TheImage";                   
        public const string TheImage_Filter = "TheImage";
        
        
         /// <summary>
         /// Reads the same "Caption" entry of the Document resources as FDLocalizationInfo_Caption,
         /// so both return the same text for a culture.
         /// </summary>
         public static string FDLocalizationRow_Caption(CultureInfo Culture)
        {
            ResourceManager RM = Objects.FDLocalization.Resources.Document.ResourceManager;
            
            return RM.GetString("Caption",Culture);
        }
        
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) 
        {
            IFDJournalParameterColumn column = null;
            
            // Passes true as the first flag to DefaultSystemRowViewColumns, where the
            // FDLocalizationInfo column methods pass false.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			
			ResourceManager resourceManager_ = Objects.FDLocalization.Resources.FDLocalizationRow_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn(ResourceType, resourceManager_.GetString(ResourceType,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldEnum));
			// The EnumName tag "ReourceType" matches the CodeName the row gives its ResourceType
			// field.
			column.CustomAttributeSet("EnumName","ReourceType"); 
			columns.Add(column);
                        
			column = new FDJournalParameterColumn(RowKey, resourceManager_.GetString(RowKey,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldString));
			columns.Add(column);
                        
			column = new FDJournalParameterColumn(RowValue, resourceManager_.GetString(RowValue,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldMemoLocalized));
			columns.Add(column);
                        
			// TheImage declares DbType.Byte while the other three declare DbType.String; all four
			// sort as strings.
			column = new FDJournalParameterColumn(TheImage, resourceManager_.GetString(TheImage,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.Byte, typeof(FieldImageLocalized));
			columns.Add(column);
                        
			return columns;
        }
    }
}
