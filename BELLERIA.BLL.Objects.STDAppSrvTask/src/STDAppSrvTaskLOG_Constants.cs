/*
 * Gathers the names used to refer to STDAppSrvTaskLOG fields from outside the row and builds its
 * default list view. Each field has a name constant and a filter constant, which match except for
 * the reference, filtered on its ID column. GetDefaultViewColumns starts from the system default
 * columns and appends one column per field, with captions looked up for the given culture.
 */
using System.Data;
using System.Globalization;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDAppSrvTask 
{
   public static class STDAppSrvTaskLOG_Constants
   { 
      /// <summary>
      /// Must equal the type name that the row and its collection set.
      /// </summary>
      public  const string  STDAppSrvTaskLOG_TypeName                     = "STDAppSrvTaskLOG";
      
      public  const string  StartDT =                    "StartDT";
      public  const string  StartDT_Filter =             "StartDT";
      public  const string  EventDT =                    "EventDT";
      public  const string  EventDT_Filter =             "EventDT";
      public  const string  EventName =                  "EventName";
      public  const string  EventName_Filter =           "EventName";
      public  const string  EventContent =               "EventContent";
      public  const string  EventContent_Filter =        "EventContent";
      public  const string  LOGTaskTypeRef =             "LOGTaskTypeRef";
      /// <summary>
      /// The reference is filtered by its stored ID column rather than by the field name.
      /// </summary>
      public  const string  LOGTaskTypeRef_Filter =      "LOGTaskTypeRef_ID";

      /// <summary>
      /// Reads the "Caption" entry of the document-level resources; a null culture makes
      /// ResourceManager use the current UI culture.
      /// </summary>
      public static string STDAppSrvTaskLOG_Caption(CultureInfo Culture)
      {
         System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document.ResourceManager;
         return manager.GetString("Caption", Culture);
      }

      public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
      {
         IFDJournalParameterColumn col = null;

         // The system columns come first, and the five field columns are appended after them in
         // field order.
         var prms = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

         System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.STDAppSrvTask.Resources.STDAppSrvTaskLOG_DefView.ResourceManager;

               // Both timestamps sort descending by default so the latest entries come first; the
               // other three columns are unsorted. Each column also carries culture.Name, or null
               // when no culture is given.
               col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskLOG_Constants.StartDT, 
                  manager.GetString(STDAppSrvTaskLOG_Constants.StartDT, culture), 
                  ColumnSortType.Desc, 
                  culture == null ? (string)null : culture.Name,
                  false,
                  true, 
                  DbType.DateTime, 
                  typeof(FieldDateTime));
               prms.Add(col);
               col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskLOG_Constants.EventDT, 
                  manager.GetString(STDAppSrvTaskLOG_Constants.EventDT, culture), 
                  ColumnSortType.Desc, 
                  culture == null ? (string)null : culture.Name,
                  false,
                  true, 
                  DbType.DateTime, 
                  typeof(FieldDateTime));
               prms.Add(col);
               col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskLOG_Constants.EventName, 
                  manager.GetString(STDAppSrvTaskLOG_Constants.EventName, culture), 
                  ColumnSortType.None, 
                  culture == null ? (string)null : culture.Name,
                  false,
                  true, 
                  DbType.String, 
                  typeof(FieldStringLocalized));
               prms.Add(col);
               col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskLOG_Constants.EventContent, 
                  manager.GetString(STDAppSrvTaskLOG_Constants.EventContent, culture), 
                  ColumnSortType.None, 
                  culture == null ? (string)null : culture.Name,
                  false,
                  true, 
                  DbType.String, 
                  typeof(FieldStringLocalized));
               prms.Add(col);
               // The reference column is declared as a string column of FieldRow, with custom
               // attributes naming the same document and row type that the row's FieldRow points
               // at.
               col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskLOG_Constants.LOGTaskTypeRef, 
                  manager.GetString(STDAppSrvTaskLOG_Constants.LOGTaskTypeRef, culture), 
                  ColumnSortType.None, 
                  culture == null ? (string)null : culture.Name,
                  false,
                  true, 
                  DbType.String, 
                  typeof(FieldRow));
               col.CustomAttributeSet("DocumentTypeName", "STDAppSrvRef");

               col.CustomAttributeSet("RowTypeName", "STDAppSrvTaskLOGType");
               prms.Add(col);


         // Returns the list from DefaultSystemRowViewColumns, now extended with the field columns.
         return prms;
      }
   }
}
