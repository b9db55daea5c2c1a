/*
 * Supplies the Journal type's field-name constants, its localized caption and two column lists for
 * row views. Both list builders start from the system columns returned by
 * RowViewHelper.DefaultSystemRowViewColumns and then append one FDJournalParameterColumn per
 * journal field, each captioned from a view-specific resource set for the given culture. The two
 * lists carry the same five fields with the same field classes and custom attributes; only their
 * order and caption resources differ. Culture may be null: each column then gets a null culture
 * name, and ResourceManager looks captions up in the current UI culture.
 */
using BELLERIA.BLL.Common;
using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDJournal.Resources;
using BELLERIA.BLL.Document;
using Resources = BELLERIA.BLL.Objects.FDJournal.Resources;
using System.Linq.Expressions;



namespace BELLERIA.BLL.Objects.FDJournal
{
    /// <summary>
    /// Field names used in views and filters. Reference and enum fields filter on their "_ID"
    /// column, not the field name.
    /// </summary>
    public static class Journal_Constants
    {
        public const string Journal_TypeName = "Journal";
        /// <summary>
        /// Name, the_Alias and TheComment are text fields, so their filter name is the same as the
        /// field name.
        /// </summary>
        public const string Name = "Name";
        public const string Name_Filter = "Name";

        public const string the_Alias = "the_Alias";
        public const string the_Alias_Filter = "the_Alias";

        public const string TheComment = "TheComment";
        public const string TheComment_Filter = "TheComment";

        /// <summary>
        /// DefaultFilter is the reference column and TheType the enum column in the view lists
        /// below, which is why only these two filter names end in _ID.
        /// </summary>
        public const string DefaultFilter = "DefaultFilter";
        public const string DefaultFilter_Filter = "DefaultFilter_ID";

        public const string TheType = "TheType";
        public const string TheType_Filter = "TheType_ID";

       /// <summary>
       /// Localized caption for the journal type; ResourceManager falls back to the neutral
       /// resources when the culture has no entry.
       /// </summary>
       public static string Journal_Caption(System.Globalization.CultureInfo Culture)
        {
               // The caption comes from the Document resource set, which is separate from the view
               // resource sets used for column captions.
               System.Resources.ResourceManager ResMan = BELLERIA.BLL.Objects.FDJournal.Resources.Document.ResourceManager;
               // ResourceManager returns null when neither the culture nor the neutral resources
               // hold a "Caption" entry.
               return ResMan.GetString("Caption", Culture);
        }


		/// <summary>
		/// Builds the default view columns: first the standard system columns, then the five
		/// journal fields in declaration order.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // drParam is reused for every column; each column is added to the list before the
            // variable is reassigned.
            IFDJournalParameterColumn drParam = null;
            // The two false flags pass through to the shared helper; each view adds its own field
            // columns after its result.
            List<IFDJournalParameterColumn> resultList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            // Captions are looked up by field name in the Journal_DefView resources, so a renamed
            // field needs its resource key renamed too, or its caption comes back null.
            System.Resources.ResourceManager ResMan = BELLERIA.BLL.Objects.FDJournal.Resources.Journal_DefView.ResourceManager;


            // Arguments in order: field name, caption, sort type, culture name (null when no
            // culture is given), two flags, DbType and field class; every column here sorts as a
            // string and declares DbType.String.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("Name",
                ResMan.GetString("Name", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
                );
            resultList.Add(drParam);


            // the_Alias uses the plain FieldString class, unlike Name, which uses the localized
            // string field.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("the_Alias",
                ResMan.GetString("the_Alias", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
                );
            resultList.Add(drParam);


            // TheComment uses the localized memo field class.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheComment",
                ResMan.GetString("TheComment", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldMemoLocalized)
                );
            resultList.Add(drParam);


            // This reference column also sorts as a string and declares DbType.String, like the
            // text columns.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("DefaultFilter",
                ResMan.GetString("DefaultFilter", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.GalbeTec)
                );
            // Tells the column which document type the reference points to; it must match the
            // FDFilter type used in Journal.initRow.
            drParam.CustomAttributeSet("DocumentTypeName","FDFilter");
            resultList.Add(drParam);


            // TheType is the only column built with the FieldEnum class.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheType",
                ResMan.GetString("TheType", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldEnum)
                );
            // Enum name for value lookup; it must match the enumerator loaded in Journal.initRow.
            drParam.CustomAttributeSet("EnumName","FDJournalType");
            resultList.Add(drParam);



            // The result holds the system columns followed by exactly five field columns.
            return resultList;
        }

        /// <summary>
        /// Same columns as the default view but in a different order, with captions from the
        /// viewJournal resources.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewJournal(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn drParam = null;
            // The same flags as the default view, so both views begin with the same system
            // columns.
            List<IFDJournalParameterColumn> resultList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            // Captions come from the viewJournal resources, so a field's caption here can differ
            // from its default-view caption.
            System.Resources.ResourceManager ResMan = BELLERIA.BLL.Objects.FDJournal.Resources.viewJournal.ResourceManager;


            // Here the fields are added as TheComment, the_Alias, TheType, Name, DefaultFilter,
            // which differs from the default view's order.
            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheComment",
                ResMan.GetString("TheComment", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldMemoLocalized)
                );
            resultList.Add(drParam);


            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("the_Alias",
                ResMan.GetString("the_Alias", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldString)
                );
            resultList.Add(drParam);


            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheType",
                ResMan.GetString("TheType", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldEnum)
                );
            // This enum name must stay the same as the one set on TheType in the default view.
            drParam.CustomAttributeSet("EnumName","FDJournalType");
            resultList.Add(drParam);


            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("Name",
                ResMan.GetString("Name", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
                );
            resultList.Add(drParam);


            drParam = new BELLERIA.BLL.Common.FDJournalParameterColumn("DefaultFilter",
                ResMan.GetString("DefaultFilter", culture),
                BELLERIA.BLL.ColumnSortType.AsString,
                culture == null ? null : culture.Name,
                 false, true, System.Data.DbType.String,
                typeof(BELLERIA.BLL.Fields.GalbeTec)
                );
            // This document type name must stay the same as the one set on DefaultFilter in the
            // default view.
            drParam.CustomAttributeSet("DocumentTypeName","FDFilter");
            resultList.Add(drParam);



            // Like the default view, the result holds the system columns followed by five field
            // columns.
            return resultList;
        }
    }
}
