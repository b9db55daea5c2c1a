/*
 * Static holders of constants for four parts of the workplace document. Each one gives the part's
 * type name, a localized caption and the columns a default view of that part shows. Captions and
 * column headers are read from the FDWorkPlace Document resources for the requested culture. Every
 * column list starts from the system columns RowViewHelper supplies. The filter-group and extender
 * parts add nothing to it, while the additional-documents and implementation parts append their
 * own columns, each headed by the resource string keyed with the column's name.
 */
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// Names, caption and default view columns of the part WP2_FILTERGROUP (Document and Document_Constants
    /// ask for them as for every part).
    /// </summary>
    public static class WP2_FILTERGROUP_Constants
    {
        public const string WP2_FILTERGROUP_TypeName = @"WP2_FILTERGROUP";

        /// <summary>
        /// Reads the "Caption" resource; ResourceManager.GetString uses the current UI culture when
        /// Culture is null and returns null when the key is missing. All four caption methods here
        /// read this same key.
        /// </summary>
        public static string WP2_FILTERGROUP_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Returns only the system columns, requested with the flags true and false.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            return RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
        }
    }

    /// <summary>
    /// Names, caption and default view columns of the part WP2_EXTENDERS (Document and Document_Constants
    /// ask for them as for every part).
    /// </summary>
    public static class WP2_EXTENDERS_Constants
    {
        public const string WP2_EXTENDERS_TypeName = @"WP2_EXTENDERS";

        public static string WP2_EXTENDERS_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            return RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
        }
    }

    /// <summary>
    /// Names, caption and default view columns of the part WP2_ADITIONAL_DOCS (Document and Document_Constants
    /// ask for them as for every part).
    /// </summary>
    public static class WP2_ADITIONAL_DOCS_Constants
    {
        public const string WP2_ADITIONAL_DOCS_TypeName = @"WP2_ADITIONAL_DOCS";
        /// <summary>
        /// These column names also serve as the resource keys for the column headers.
        /// </summary>
        public const string WPDTSequence = @"WPDTSequence";
        public const string WPDTDocumentTypeRef = @"WPDTDocumentTypeRef";
        public const string WPDTNotes = @"WPDTNotes";

        public static string WP2_ADITIONAL_DOCS_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Example: for culture "de-DE" the list holds the system columns, then WPDTSequence
        /// (ascending, Int64, FieldInt), WPDTDocumentTypeRef (String, GalbeTec) and WPDTNotes
        /// (String, FieldMemo). Each is headed by GetString(name, culture) and tagged "de-DE"; with
        /// a null culture the tag is null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Only the sequence column sorts, ascending; the other columns use
            // ColumnSortType.None.
            column = new FDJournalParameterColumn(WPDTSequence, resManager.GetString(WPDTSequence, culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            list.Add(column);
            column = new FDJournalParameterColumn(WPDTDocumentTypeRef, resManager.GetString(WPDTDocumentTypeRef, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(GalbeTec));
            // The custom attribute DocumentTypeName is set to "OBJECTTYPE" on the document-type
            // reference column.
            column.CustomAttributeSet("DocumentTypeName", @"OBJECTTYPE");
            list.Add(column);
            column = new FDJournalParameterColumn(WPDTNotes, resManager.GetString(WPDTNotes, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
            list.Add(column);
            return list;
        }
    }

    /// <summary>
    /// Names, caption and default view columns of the part WP2_2Implementation (Document and Document_Constants
    /// ask for them as for every part).
    /// </summary>
    public static class WP2_2Implementation_Constants
    {
        public const string WP2_2Implementation_TypeName = @"WP2_2Implementation";
        /// <summary>
        /// Column names that double as resource keys for their headers.
        /// </summary>
        public const string FieldSequence = @"FieldSequence";
        public const string Name = @"Name";
        public const string Caption = @"Caption";
        public const string ThePlatform = @"ThePlatform";
        public const string TheStyle = @"TheStyle";

        public static string WP2_2Implementation_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Appends five columns after the system ones: FieldSequence sorted ascending as Int64 with
        /// FieldInt, then Name, Caption, ThePlatform and TheStyle, unsorted, each as String with
        /// FieldString.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            column = new FDJournalParameterColumn(FieldSequence, resManager.GetString(FieldSequence, culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            list.Add(column);
            column = new FDJournalParameterColumn(Name, resManager.GetString(Name, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            list.Add(column);
            column = new FDJournalParameterColumn(Caption, resManager.GetString(Caption, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            list.Add(column);
            column = new FDJournalParameterColumn(ThePlatform, resManager.GetString(ThePlatform, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            list.Add(column);
            column = new FDJournalParameterColumn(TheStyle, resManager.GetString(TheStyle, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            list.Add(column);
            return list;
        }
    }
}
