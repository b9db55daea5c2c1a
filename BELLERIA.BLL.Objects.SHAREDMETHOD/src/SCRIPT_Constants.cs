/*
 * Holds the SCRIPT type name, the field and filter names, and the culture-specific captions and
 * journal columns used to show SCRIPT rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SHAREDMETHOD;
using System.Data;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using System.Globalization;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
    public static class SCRIPT_Constants
    {

        public const string SCRIPT_TypeName = "SCRIPT";
        public const string Target = @"Target";
        /// <summary>
        /// The Target filter uses the Target_ID name; the Code filter uses the field name
        /// unchanged.
        /// </summary>
        public const string Target_Filter = @"Target_ID";
        public const string Code = @"Code";
        public const string Code_Filter = @"Code";

        public static string SCRIPT_Caption(CultureInfo Culture)
        {
            var resourceManager = SHAREDMETHOD.Resources.Document.ResourceManager;
            // Looks up the "Caption" resource for the given culture through ResourceManager, which
            // gives null when the key is missing.
            return resourceManager.GetString("Caption", Culture);
        }

            /// <summary>
            /// Starts from the default system columns and appends Target and Code. The Target
            /// column carries the GENPACKAGE and GENERATOR_TARGET attributes that match SCRIPT's
            /// FieldRow, and a null culture passes a null culture name.
            /// </summary>
            public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
        
        IFDJournalParameterColumn column;
        
        List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);
        var resourcesManager = SHAREDMETHOD.Resources.SCRIPT_DefView.ResourceManager;
        column = new FDJournalParameterColumn(SCRIPT_Constants.Target, resourcesManager.GetString("Target", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow)) { }; ;
        column.CustomAttributeSet("DocumentTypeName","GENPACKAGE");
        column.CustomAttributeSet("RowTypeName","GENERATOR_TARGET");
        columns.Add(column);
        column = new FDJournalParameterColumn(SCRIPT_Constants.Code, resourcesManager.GetString("Code", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo)) { }; ;
        columns.Add(column);
        return columns;
    }
    }
}
