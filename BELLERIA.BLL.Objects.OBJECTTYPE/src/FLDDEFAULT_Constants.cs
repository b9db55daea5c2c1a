/*
 * Names, filter keys and default journal columns for the FLDDEFAULT row type.
 * GetDefaultViewColumns starts from RowViewHelper's system columns and appends one column per
 * field, with captions read from the FLDDEFAULT_DefView resources for the given culture.
 */
using System;
using System.Collections.Generic;

using System.Globalization;

using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects.OBJECTTYPE.Resources;

using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public static class FLDDEFAULT_Constants
    {
        public const String FLDDEFAULT_TypeName = "FLDDEFAULT";
        

        public const String Target = "Target";
        /// <summary>
        /// The reference filters by its ID column, Target_ID, while the memo filters by its own
        /// field name.
        /// </summary>
        public const String Target_Filter = "Target_ID";
        public const String EventCode = "EventCode";
        public const String EventCode_Filter = "EventCode";
        

        /// <summary>
        /// Reads the Caption entry from the Document resources; a null culture makes
        /// ResourceManager use the current UI culture.
        /// </summary>
        public static String FLDDEFAULT_Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager rm =  BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return rm.GetString(@"Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {

            IFDJournalParameterColumn column;
            List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            System.Resources.ResourceManager rm =  BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FLDDEFAULT_DefView.ResourceManager;

            // The reference column carries its document and row type names as custom attributes,
            // matching the FieldRow set up in the row. A null culture gives a null culture name.
            column = new FDJournalParameterColumn(Target, rm.GetString(Target, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
            column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
            list.Add(column);
            
            // The memo column needs no custom attributes.
            column = new FDJournalParameterColumn("EventCode", rm.GetString("EventCode", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemo));
            list.Add(column);
    
            return list;
        }
    }       
}
