/*
 * Holds the name constants for FldExtenders rows, its caption, and its default journal columns.
 * The caption comes from the shared Document resources. The column captions come from
 * FldExtenders_DefView, and the four columns are appended after the system columns from
 * RowViewHelper.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Linq;
using Microsoft.Win32;
using System.Linq.Expressions;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public static class FldExtenders_Constants
    {
        public const string FldExtenders_TypeName = "FldExtenders";
        public const string TheName = "TheName";
        /// <summary>
        /// Unlike TargetPlatform, the name, object and config filters use the plain column name
        /// with no "_ID" suffix.
        /// </summary>
        public const string TheName_Filter = "TheName";

        public const string TargetPlatform = "TargetPlatform";
        public const string TargetPlatform_Filter = "TargetPlatform_ID";
        public const string TheObject = "TheObject";
        public const string TheObject_Filter = "TheObject";
        public const string TheConfig = "TheConfig";
        public const string TheConfig_Filter = "TheConfig";

        /// <summary>
        /// Reads the "Caption" key from the Document resource set, not from FldExtenders_DefView.
        /// GetString returns null if that key is absent for every fallback culture.
        /// </summary>
        public static string FldExtenders_Caption(CultureInfo Culture)
        {
                    // Get Resource from Resource File
                    System.Resources.ResourceManager objResourceManager = Resources.Document.ResourceManager;
                    return objResourceManager.GetString("Caption", Culture);
        }
    
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn col = null;
            
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            
            // TheName, TheObject and TheConfig are built from string literals that equal their
            // constants. A renamed constant must also be changed in these literals and in the
            // resource keys, or captions and filters will stop matching.
            col = new FDJournalParameterColumn("TheName", Resources.FldExtenders_DefView.ResourceManager.GetString("TheName", culture), ColumnSortType.AsString, culture!=null? culture.Name: null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            
            result.Add(col);
            
            // This reference column carries the same GENPACKAGE and GENERATOR_TARGET attributes as
            // the Target column of FIELDUIEVENTS, so both point at the same kind of row.
            col = new FDJournalParameterColumn(TargetPlatform, Resources.FldExtenders_DefView.ResourceManager.GetString("TargetPlatform", culture), ColumnSortType.AsString, culture!=null? culture.Name: null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
            col.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
            
            result.Add(col);
            
            col = new FDJournalParameterColumn("TheObject", Resources.FldExtenders_DefView.ResourceManager.GetString("TheObject", culture), ColumnSortType.AsString, culture!=null? culture.Name: null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            
            result.Add(col);
            
            // TheConfig is a plain FieldString here, not a memo, so it lists and sorts as ordinary
            // text.
            col = new FDJournalParameterColumn("TheConfig", Resources.FldExtenders_DefView.ResourceManager.GetString("TheConfig", culture), ColumnSortType.AsString, culture!=null? culture.Name: null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            
            result.Add(col);

            return result;
        }
    }
}
