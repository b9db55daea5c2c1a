/*
 * Holds the field-name constants for the FDCodeSampleCode row type and builds the journal column
 * lists used to display it. Both column builders start from the system columns returned by
 * RowViewHelper.DefaultSystemRowViewColumns and append one column per field, with headers looked
 * up for the given culture. They differ in the resource set they read and in their columns: the
 * default view adds TheCode after Name, while the named view stops at Name. The caption comes from
 * the shared Document resource set.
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


    public static class FDCodeSampleCode_Constants
    {
            public const string FDCodeSampleCode_TypeName = "FDCodeSampleCode";
            public const string Sequence = "Sequence";
            /// <summary>
            /// Each _Filter constant holds the same text as its field name, so a filter key and a
            /// field key are interchangeable for this row type.
            /// </summary>
            public const string Sequence_Filter = "Sequence";
            public const string Name = "Name";
            public const string Name_Filter = "Name";
            public const string TheCode = "TheCode";
            public const string TheCode_Filter = "TheCode";
            /// <summary>
            /// GetString is given the culture as passed; a null culture makes ResourceManager fall
            /// back to the current UI culture.
            /// </summary>
            public static string FDCodeSampleCode_Caption(CultureInfo Culture)
            {
                ResourceManager rm = Resources.Document.ResourceManager;
                return rm.GetString("Caption", Culture);
            }
        
            public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
            {
                IFDJournalParameterColumn match = null;
                // Field columns are appended after the system columns, so the system columns
                // always come first in the resulting order.
                List<IFDJournalParameterColumn> defColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
                ResourceManager rm = Resources.FDCodeSampleCode_DefView.ResourceManager;
            
                // culture?.Name passes null instead of throwing when no culture is given; each
                // column pairs a DbType with the field class that renders it.
                match = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.Int64,typeof(FieldInt));   
                defColumns.Add(match);
                match = new FDJournalParameterColumn("Name", rm.GetString("Name", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldStringLocalized));   
                defColumns.Add(match);
                // TheCode uses the localized memo field class and appears only in the default
                // view, not in viewFDCodeSampleCode.
                match = new FDJournalParameterColumn("TheCode", rm.GetString("TheCode", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemoLocalized));   
                defColumns.Add(match);
                return defColumns;
            }                            
        
            public static List<IFDJournalParameterColumn> GetViewColumns_viewFDCodeSampleCode(CultureInfo culture)
            {
                IFDJournalParameterColumn match = null;
                List<IFDJournalParameterColumn> defColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
                // Headers here come from the viewFDCodeSampleCode resources, so the same field can
                // carry a different header than in the default view.
                ResourceManager rm = Resources.viewFDCodeSampleCode.ResourceManager;
            
                match = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.Int64,typeof(FieldInt));   
                defColumns.Add(match);
                match = new FDJournalParameterColumn("Name", rm.GetString("Name", culture),  ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldStringLocalized));   
                defColumns.Add(match);
                return defColumns;
            }                            
    }

}
