/*
 * Holds the type and field name strings for LocalizeNameSpace and builds culture-specific captions
 * and default journal columns from resources. GetDefaultViewColumns starts with the system columns
 * and appends a Name column that sorts as a string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
namespace BELLERIA.BLL.Objects.FDLocalization
{
    public static class LocalizeNameSpace_Constants
    {
        public const string LocalizeNameSpace_TypeName = @"LocalizeNameSpace";
        
        
        public const string Name = @"Name";
        

        public const string Name_Filter = @"Name";
        

        
        public static string LocalizeNameSpace_Caption(CultureInfo Culture)
        {
            ResourceManager rm = Resources.Document.ResourceManager;
            // With a null culture, ResourceManager.GetString uses the current UI culture.
            return rm.GetString(@"Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn jp_column = null;

            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            #region Норм контроль Имя
            ResourceManager rm_Name = Objects.FDLocalization.Resources.LocalizeNameSpace_DefView.ResourceManager;
            // culture?.Name passes null as the column's culture name when no culture is given,
            // while the header text still resolves through the current UI culture.
            jp_column = new FDJournalParameterColumn(@"Name", rm_Name.GetString(@"Name", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(jp_column);
            #endregion

            return columns;
        }
    }
}
