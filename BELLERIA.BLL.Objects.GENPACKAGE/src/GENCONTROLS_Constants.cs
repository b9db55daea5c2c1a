/*
 * Gives the GENCONTROLS type and column names as constants and builds localized captions and
 * default list-view columns from resources. Each filter name is the same as its column name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BELLERIA.BLL.Objects.GENPACKAGE.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
   public static class GENCONTROLS_Constants
   {
      #region Type name constants

      public const string GENCONTROLS_TypeName = "GENCONTROLS";

      #endregion Type name constants

      #region Column name constants

      public const string ControlProgID = "ControlProgID";

      public const string ControlProgID_Filter = "ControlProgID";

      public const string ControlClassID = "ControlClassID";

      public const string ControlClassID_Filter = "ControlClassID";

      public const string VersionMajor = "VersionMajor";

      public const string VersionMajor_Filter = "VersionMajor";

      public const string VersionMinor = "VersionMinor";

      public const string VersionMinor_Filter = "VersionMinor";

      public static string GENCONTROLS_Caption(CultureInfo Culture)
      {
          System.Resources.ResourceManager res = global::BELLERIA.BLL.Objects.GENPACKAGE.Resources.Document.ResourceManager;
          // ResourceManager.GetString returns null when the "Caption" key is missing for that
          // culture and its fallbacks.
          return res.GetString("Caption", Culture); 
         
      }

      public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
      {
         IFDJournalParameterColumn column = null;
         // The system columns come first, and the four GENCONTROLS columns are appended after them
         // in field order.
         List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

         global::System.Resources.ResourceManager res = global::BELLERIA.BLL.Objects.GENPACKAGE.Resources.GENCONTROLS_DefView.ResourceManager;
         // Both string columns are left unsorted; a null culture passes a null culture name and
         // lets the resource lookup use the current UI culture.
         column = new FDJournalParameterColumn("ControlProgID", res.GetString("ControlProgID", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(FieldString));
         columns.Add(column);

         column = new FDJournalParameterColumn("ControlClassID", res.GetString("ControlClassID", culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(FieldString));
         columns.Add(column);

         // The integer columns sort ascending and are declared as Int64 even though their field
         // type is FieldInt.
         column = new FDJournalParameterColumn("VersionMajor", res.GetString("VersionMajor", culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, System.Data.DbType.Int64, typeof(FieldInt));
         columns.Add(column);

         column = new FDJournalParameterColumn("VersionMinor", res.GetString("VersionMinor", culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, System.Data.DbType.Int64, typeof(FieldInt));
         columns.Add(column);



         return columns;
      }
      #endregion Column name constants
   }
}
