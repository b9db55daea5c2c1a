/*
 * Same pattern for the comment row type: one field-name constant with its filter alias, a caption
 * from the Document resources, and a default view built from the system columns plus a single
 * CodeComment column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Globalization; 
using System.Resources; 

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Objects.FDCodeSample
{       


    public static class FDCodeSampleCodeComment_Constants
    {
            public const string FDCodeSampleCodeComment_TypeName = "FDCodeSampleCodeComment";
            public const string CodeComment = "CodeComment";
            public const string CodeComment_Filter = "CodeComment";
            public static string FDCodeSampleCodeComment_Caption(CultureInfo Culture)
            {
                ResourceManager rm = Resources.Document.ResourceManager;
                return rm.GetString("Caption", Culture);
            }
        
            public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
            {
                IFDJournalParameterColumn match = null;
                List<IFDJournalParameterColumn> defColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
                // Headers come from the FDCodeSampleCodeComment_DefView resources; a missing key
                // yields a null header rather than an exception.
                ResourceManager rm = Resources.FDCodeSampleCodeComment_DefView.ResourceManager;
            
                // CodeComment is typed as a localized memo, matching the field class
                // FDCodeSampleCodeComment creates for it.
                match = new FDJournalParameterColumn("CodeComment", rm.GetString("CodeComment", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemoLocalized));   
                defColumns.Add(match);
                return defColumns;
            }                            
    }

}
