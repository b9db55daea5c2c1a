/*
 * Looks up metadata for a document type: its status list, captions and view column lists. It does
 * this by calling named static methods on a Document_Constants type whose names are built from the
 * document type string. GetDocumentView and GetPartView first ask for a custom view name, then
 * either fetch that view's columns or fall back to default columns. The document fallback is built
 * here, while the part fallback comes from the document type itself. Built-in system column lists
 * all come from one private factory, which fills captions from resources, hides each column and
 * numbers it by its position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BELLERIA.Common;
using BELLERIA.Resources.FD.BLL.Common.DefaultRowView;

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Holds no state; each method builds its result anew from its arguments.
    /// </summary>
    public static class RowViewHelper
    {
        /// <summary>
        /// Returns status ids mapped to display names for one document type; the culture is the
        /// only argument passed to the looked-up method.
        /// </summary>
        public static Dictionary<Guid, string> GetDocumentStatusesList(string documenttype, System.Globalization.CultureInfo culture)
        {
            // The method is resolved by name at run time from the type Document_Constants in the
            // assembly BELLERIA.BLL.Objects plus the document type, so a wrong document type fails
            // only at run time. The cast throws if the result has another type.
            var g = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetStatusesList", new object[] { culture });
            // A null result casts to a null dictionary without error, so callers can receive null
            // here.
            var result = (Dictionary<Guid, string>)g;
            return result;
        }

        public static string GetDocumentCaption(string documenttype, System.Globalization.CultureInfo culture)
        {
            // For a document type "Order" the two names passed are "BELLERIA.BLL.Objects.Order"
            // and "BELLERIA.BLL.Objects.Order.Document_Constants"; every lookup in this class
            // builds them the same way.
            var g = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "Caption", new object[] { culture });
            // A non-string result makes this cast throw, while null passes through and is replaced
            // by the fallback below.
            var result = (string)g;
            // An empty caption falls back to the document type name.
            if (string.IsNullOrWhiteSpace(result)) result = documenttype;
            return result;
        }

        /// <summary>
        /// The row type is passed before the culture, so the looked-up method must accept them in
        /// that order.
        /// </summary>
        public static string GetPartCaption(string documenttype, string rowtype, System.Globalization.CultureInfo culture)
        {
            var g = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "PartCaption", new object[] { rowtype, culture });
            var result = (string)g;
            // The fallback here is the document type name, not the row type.
            if (string.IsNullOrWhiteSpace(result)) result = documenttype;
            return result;
        }

        /// <summary>
        /// Returns the custom view name together with its columns; the name is empty when the
        /// system fallback is used.
        /// </summary>
        public static (string, List<BELLERIA.BLL.IFDJournalParameterColumn>) GetDocumentView(string documenttype, System.Globalization.CultureInfo culture)
        {
            var preresult = GetDocumentCustomView(documenttype);
            // Without a custom view, the built-in system columns are used and the returned view
            // name is empty.
            if (string.IsNullOrWhiteSpace(preresult))
                return (string.Empty, DefaultSystemDocumentViewColumns(culture));
            // The view name and culture are handed on so the document type builds the columns of
            // that named view.
            var g = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetViewColumns", new object[] { preresult, culture });
            // The as cast yields null if the returned value is not this list type.
            var result = g as List<BELLERIA.BLL.IFDJournalParameterColumn>;
            // The name can be non-empty while the column list is null, when the looked-up method
            // returns another type.
            return (preresult, result);
        }

        /// <summary>
        /// Returns the raw view name, which may be null or blank when the document type has no
        /// custom view.
        /// </summary>
        public static string GetDocumentCustomView(string documenttype)
        {
            // No arguments are supplied, and the direct cast throws if the result is not a string.
            var result = (string)BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetDocumentView", null);
            return result;
        }

        /// <summary>
        /// Unlike GetDocumentView, the fallback here is the document type's own default row
        /// columns, not DefaultSystemRowViewColumns.
        /// </summary>
        public static (string, List<BELLERIA.BLL.IFDJournalParameterColumn>) GetPartView(string documenttype, string rowtype, System.Globalization.CultureInfo culture)
        {
            // This repeats the lookup made by GetPartCustomView.
            var preresult = (string)BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetPartView", new object[] { rowtype });
            if (string.IsNullOrWhiteSpace(preresult))
            {
                // The row type and culture are both passed, and a result of another type becomes
                // null through the as cast.
                var result_ = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetDefaultRowViewColumns", new object[] { rowtype, culture }) as List<BELLERIA.BLL.IFDJournalParameterColumn>;
                return (string.Empty, result_);
            }
            var result = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetViewColumns", new object[] { preresult, culture }) as List<BELLERIA.BLL.IFDJournalParameterColumn>;
            // The view name found above is not returned; the first value is always empty here.
            return (string.Empty, result);
        }

        /// <summary>
        /// Returns the raw part view name for one row type, with no fallback when it is blank.
        /// </summary>
        public static string GetPartCustomView(string documenttype, string rowtype)
        {
            var result = (string)BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetPartView", new object[] { rowtype });
            return result;
        }

        /// <summary>
        /// Returns the document type's default row columns directly, or null when the result is not
        /// this list type.
        /// </summary>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> DefaultRowViewColumns(string documenttype, string rowtype, System.Globalization.CultureInfo culture)
        {
            var result_ = BELLERIA.Common.SystemUtils.ExecuteStaticMethod("BELLERIA.BLL.Objects." + documenttype, "BELLERIA.BLL.Objects." + documenttype + ".Document_Constants", "GetDefaultRowViewColumns", new object[] { rowtype, culture }) as List<BELLERIA.BLL.IFDJournalParameterColumn>;
            return result_;
        }

        /// <summary>
        /// Builds 21 fixed columns with sequences 0 to 20. With hasparent alone, row_parentrowid
        /// gets sequence 21. With istree alone, row_parenttreerowid gets 21. With both, they get 21
        /// and 22.
        /// </summary>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> DefaultSystemRowViewColumns(System.Globalization.CultureInfo culture, bool hasparent = false, bool istree = false)
        {
            // A new list is built on each call, so callers may change it freely.
            List<BELLERIA.BLL.IFDJournalParameterColumn> columns = new List<BELLERIA.BLL.IFDJournalParameterColumn>();
            // The counter is post-incremented, so the first column gets sequence 0.
            int i = 0;
            // Sequence numbers follow the order in which columns are added, starting from 0, so
            // inserting a column shifts every later sequence.
            columns.Add(GetDefaultViewColumnByName("documentid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_name", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_description", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_typename", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_statusid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_statusname", culture, DbType.String, ColumnSortType.AsString, i++));

            // Column names here must match the resource keys and the field names the views expect,
            // because nothing checks them.
            columns.Add(GetDefaultViewColumnByName("document_created", culture, DbType.DateTime, ColumnSortType.AsDate, i++));
            columns.Add(GetDefaultViewColumnByName("document_changed", culture, DbType.DateTime, ColumnSortType.AsDate, i++));
            columns.Add(GetDefaultViewColumnByName("document_lockuserid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_lockusername", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_locksessionid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerdocumenttype", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerdocumentid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerpartname", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerrowid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            // The archived flag sorts as a number while the creation and change dates sort as
            // dates.
            columns.Add(GetDefaultViewColumnByName("document_archived", culture, DbType.Int64, ColumnSortType.AsNumeric, i++));

            // The row columns follow the sixteen document columns and take sequences 16 to 20. The
            // row's own created and changed columns differ from the document_created and
            // document_changed columns above.
            columns.Add(GetDefaultViewColumnByName("row_description", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("rowid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("row_typename", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("created", culture, DbType.DateTime, ColumnSortType.AsDate, i++));
            columns.Add(GetDefaultViewColumnByName("changed", culture, DbType.DateTime, ColumnSortType.AsDate, i++));

            // The optional parent columns are always last, so their sequence depends on which of
            // them are present.
            if (hasparent)
                columns.Add(GetDefaultViewColumnByName("row_parentrowid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            if (istree)
                columns.Add(GetDefaultViewColumnByName("row_parenttreerowid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            return columns;
        }

        /// <summary>
        /// Gives the same sixteen document columns in the same order and with the same sequences 0
        /// to 15 as the start of DefaultSystemRowViewColumns, with no row columns.
        /// </summary>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> DefaultSystemDocumentViewColumns(System.Globalization.CultureInfo culture)
        {
            List<BELLERIA.BLL.IFDJournalParameterColumn> columns = new List<BELLERIA.BLL.IFDJournalParameterColumn>();
            int i = 0;
            columns.Add(GetDefaultViewColumnByName("documentid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_name", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_description", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_typename", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_statusid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_statusname", culture, DbType.String, ColumnSortType.AsString, i++));

            columns.Add(GetDefaultViewColumnByName("document_created", culture, DbType.DateTime, ColumnSortType.AsDate, i++));
            columns.Add(GetDefaultViewColumnByName("document_changed", culture, DbType.DateTime, ColumnSortType.AsDate, i++));
            columns.Add(GetDefaultViewColumnByName("document_lockuserid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_lockusername", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_locksessionid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerdocumenttype", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerdocumentid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerpartname", culture, DbType.String, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_ownerrowid", culture, DbType.Guid, ColumnSortType.AsString, i++));
            columns.Add(GetDefaultViewColumnByName("document_archived", culture, DbType.Int64, ColumnSortType.AsNumeric, i++));

            // The list always holds exactly sixteen columns.
            return columns;
        }

        /// <summary>
        /// Every built-in column is created here, so all of them are marked as system columns and
        /// carry the requested type, sort mode and sequence.
        /// </summary>
        private static BELLERIA.BLL.IFDJournalParameterColumn GetDefaultViewColumnByName(string column, System.Globalization.CultureInfo culture, DbType viewDBType, ColumnSortType st, int sequence)
        {
            FDJournalParameterColumn result = new FDJournalParameterColumn();
            result.Name = column;
            result.System = true;
            result.ViewDbType = viewDBType;
            // A null culture leaves Language null, and the resource lookup then uses the current
            // UI culture.
            result.Language = culture?.Name;
            // Captions come from resources keyed "FIELD_" plus the column name; a missing key
            // leaves the caption null.
            result.Caption = Resource.ResourceManager.GetString("FIELD_" + column, culture);
            // The default caption is set to the same looked-up value, so it is also null when the
            // resource key is missing.
            result.DefaultCaption = result.Caption;
            result.SortType = st;
            // All system columns start out hidden.
            result.Visible = false;
            // The sequence comes straight from the caller's counter and is not checked for
            // duplicates.
            result.Sequence = sequence;
            return result;
        }

    }
}
