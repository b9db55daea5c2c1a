/*
 * Converts between document objects, the lightweight DocumentInfo and RowInfo records, and rows of
 * a DataView, and offers getters that take an untyped object and read a parent, ID, document or
 * field from it. Each getter tests the object against the document interfaces in a fixed order,
 * and the first matching branch decides the result, so an object implementing several interfaces
 * is treated as the one checked first. When no branch applies, Guid getters give Guid.Empty and
 * the others give null, and a null source returns that default at once. For row collections, field
 * and row-ID lookups read the collection's first row.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using System.Data;

namespace BELLERIA.BLL.Common.Utils
{
    public static class PropertiesHelper
    {
        /// <summary>
        /// 从某个父类获得一个DocumentInfo
        /// </summary>
        public static IDocumentInfo DocumentInfoFromDocument(IDocument document)
        {
            // Only the ID, type name and summary are copied, and the document must not be null
            // because its members are read directly.
            return new DocumentInfo(document.DocumentID, document.TypeName, document.Summary);
        }

        /// <summary>
        /// 从一个DocumentInfo获得Document
        /// </summary>
        public static IDocument DocumentFromDocumentInfo(IDocumentManager manager,IDocumentInfo documentInfo, bool readOnly)
        {
            // The info's type name and ID are handed to the manager, which performs the actual
            // lookup, with readOnly passed through unchanged.
            return manager.DocumentById(documentInfo.TypeName, documentInfo.ID, readOnly);
        }

        /// <summary>
        /// 从DataView转换为DocumentInfo的List
        /// </summary>
        public static List<IDocumentInfo> DocumentInfoListFromDataView(DataView dv)
        {
            List<IDocumentInfo> list = new List<IDocumentInfo>();

            // Enumerating a DataView yields its visible rows in its current sort order, so the
            // list reflects the view's filter and sort, and an empty view gives an empty list.
            foreach (DataRowView drv in dv)
            {
                list.Add(DocumentInfoFromRowView(drv));
            }

            return list;
        }

        /// <summary>
        /// 从RowInfo得到DocumentInfo
        /// </summary>
        public static IDocumentInfo DocumentInfoFromRowInfo(IRowInfo ir)
        {
            // Only the document-level part of the row info is kept, and the row's own ID and type
            // are dropped.
            DocumentInfo di = new DocumentInfo(ir.DocumentID, ir.DocumentTypeName, ir.DocumentBrief);
            return di;
        }

        /// <summary>
        /// 从DataRowView转换为DocumentInfo
        /// </summary>
        public static IDocumentInfo DocumentInfoFromDocumentView(DataRowView drv)
        {
            // Reads the same three columns as DocumentInfoFromRowView. DocumentID must hold a
            // Guid, since a DBNull there fails the cast, while a DBNull in the text columns
            // becomes an empty string through ToString.
            DocumentInfo di = new DocumentInfo((Guid)drv["DocumentID"],
                                               drv["Document_TypeName"].ToString(),
                                               drv["Document_Description"].ToString());
            return di;
        }

        /// <summary>
        /// 从DataRowView转换为DocumentInfo
        /// </summary>
        public static IDocumentInfo DocumentInfoFromRowView(DataRowView drv)
        {
            DocumentInfo di = new DocumentInfo((Guid)drv["DocumentID"],
                                               drv["Document_TypeName"].ToString(),
                                               drv["Document_Description"].ToString());
            return di;
        }

        /// <summary>
        /// 从DataView转换为RowInfo的List
        /// </summary>
        public static List<IRowInfo> RowInfoListFromDataView(DataView dv)
        {
            List<IRowInfo> list = new List<IRowInfo>();

            foreach (DataRowView drv in dv)
            {
                list.Add(RowInfoFromRowView(drv));
            }

            return list;
        }

        /// <summary>
        /// 从DataRowView转换为RowInfo
        /// </summary>
        public static IRowInfo RowInfoFromRowView(DataRowView drv)
        {
            // Columns map in constructor order: row ID, row type and row description, then
            // document ID, document type and document description, and both ID columns must hold
            // Guids.
            RowInfo ri = new RowInfo((Guid)drv["RowID"],
                                    drv["Row_TypeName"].ToString(),
                                    drv["Row_Description"].ToString(),
                                    (Guid)drv["DocumentID"],
                                    drv["Document_TypeName"].ToString(),
                                    drv["Document_Description"].ToString());
            return ri;
        }

        /// <summary>
        /// 统一的ParentRowID获取
        /// </summary>
        public static Guid GetParentRowID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            if (source is IRow)
            {
                // For a row, its own ParentRowID is returned as it is, and that value may itself
                // be Guid.Empty.
                return ((IRow) source).ParentRowID;
            }

            if (source is IRowCollection)
            {
                // A collection without a parent row falls through to Guid.Empty, and fields are
                // not handled here, so they also yield Guid.Empty.
                if (((IRowCollection) source).ParentRow != null)
                    return ((IRowCollection) source).ParentRow.ID;
            }

            return retval;
        }

        /// <summary>
        /// 统一的ParentTreeRowID获取
        /// </summary>
        public static Guid GetParentTreeRowID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow) source).ParentTreeRowID;
            }

            if (source is IRowCollection)
            {
                // Mirrors GetParentRowID, but reads the tree parent instead of the parent row.
                if (((IRowCollection) source).ParentTreeRow != null)
                    return ((IRowCollection) source).ParentTreeRow.ID;
            }

            return retval;
        }

        /// <summary>
        /// 统一的ParentRow获取
        /// </summary>
        public static IRow GetParentRow(object source)
        {
            IRow retval = null;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow) source).ParentRow;
            }

            if (source is IRowCollection)
            {
                return ((IRowCollection) source).ParentRow;
            }

            // Unlike GetParentTreeRow, this getter also accepts a field and returns the row that
            // owns it.
            if (source is IField)
            {
                return ((IField)source).ParentRow;
            }

            return retval;
        }

        /// <summary>
        /// 统一的ParentTreeRow获取
        /// </summary>
        public static IRow GetParentTreeRow(object source)
        {
            IRow retval = null;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow)source).ParentTreeRow;
            }

            if (source is IRowCollection)
            {
                return ((IRowCollection)source).ParentTreeRow;
            }

            return retval;
        }

        /// <summary>
        /// 获取单据
        /// </summary>
        public static IDocument GetDocument(object source)
        {
            IDocument retval = null;

            if (source == null) return retval;

            if (source is IRow)
                return ((IRow) source).Document;

            if (source is IRowCollection)
                return ((IRowCollection) source).Document;

            // A field without a parent row falls through the remaining checks and ends with null.
            if (source is IField)
            {
                if (((IField) source).ParentRow != null)
                    return ((IField) source).ParentRow.Document;
            }

            // A document is checked last and returned unchanged.
            if (source is IDocument)
            {
                return (IDocument) source;
            }

            return retval;
        }

        /// <summary>
        /// 获取Piece的RowCollection
        /// </summary>
        public static IRowCollection GetRowCollection(object source,string name)
        {
            IRowCollection retval = null;

            if (source == null) return retval;

            if (source is IPieceCollection)
            {
                // Only piece collections are handled, with name used as the key passed to
                // PieceByKey, and any other source gives null.
                return ((IPieceCollection)source).PieceByKey(name);
            }

            return retval;
        }

        /// <summary>
        /// 获取Piece下的第一个Row
        /// </summary>
        public static IRow GetRowCollectionFirstRow(object source, string name)
        {
            IRow retval = null;

            if (source == null) return retval;

            if (source is IPieceCollection)
            {
                IRowCollection rc = ((IPieceCollection) source).PieceByKey(name);

                // The guard uses UnfilteredCount, and a missing piece or one with no rows gives
                // null.
                if (rc != null && rc.UnfilteredCount > 0)
                    return rc[0];
            }

            return retval;
        }

        /// <summary>
        /// 获取Row的FieldValue
        /// </summary>
        public static object GetFieldValue(object source, string FieldName)
        {
            object retval = null;

            if (source == null) return retval;

            if (source is IRow)
            {
                IField field = ((IRow) source).FieldByName(FieldName);
                // Returns TypedValue rather than the raw FieldValue. A row lacking the field falls
                // through to the final null, so to the caller a missing field looks the same as a
                // null source.
                if (field != null) return field.TypedValue;
            }

            if (source is IRowCollection)
            {
                // For a collection the lookup recurses on the first row, so a collection of three
                // rows returns the value from row 0 only, and an empty collection gives null.
                if (((IRowCollection) source).UnfilteredCount > 0)
                    return GetFieldValue(((IRowCollection) source)[0], FieldName);
            }


            return retval;
        }

        /// <summary>
        /// 获取Row的Field
        /// </summary>
        public static IField GetField(object source, string FieldName)
        {
            IField retval = null;

            if (source == null) return retval;

            if (source is IRow)
            {
                IField field = ((IRow) source).FieldByName(FieldName);
                if (field != null) return field;
            }

            if (source is IRowCollection)
            {
                // Follows the same first-row rule as GetFieldValue, but returns the field object
                // itself.
                if (((IRowCollection) source).UnfilteredCount > 0)
                    return GetField(((IRowCollection) source)[0], FieldName);
            }

            return retval;
        }

        /// <summary>
        /// 统一的RowID获取
        /// </summary>
        public static Guid GetRowID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow) source).ID;
            }

            if (source is IRowCollection)
            {
                // A collection reports its first row's ID, and a field reports its owning row's
                // ID, or Guid.Empty if it has none.
                if (((IRowCollection) source).UnfilteredCount > 0)
                    return GetRowID(((IRowCollection) source)[0]);
            }

            if (source is IField)
            {
                if (((IField)source).ParentRow != null) return (((IField) source).ParentRow.ID);
            }

            return retval;
        }

        /// <summary>
        /// 统一的ID获取
        /// </summary>
        public static Guid GetID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow) source).ID;
            }

            if (source is IRowCollection)
            {
                // For a collection the ID of its owner is chosen, in the priority order tree
                // parent, then parent row, then document. For example, a collection with no tree
                // parent whose parent row has ID R returns R, and one with neither returns its
                // document's ID.
                if (((IRowCollection)source).ParentTreeRow != null) return GetParentTreeRowID(source);
                if (((IRowCollection) source).ParentRow != null) return GetParentRowID(source);
                return GetDocumentID(source);
            }

            if (source is IDocument)
            {
                return ((IDocument) source).DocumentID;
            }

            if (source is IField)
            {
                // A field resolves to its owning row's ID through GetRowID.
                return GetRowID(source);
            }

            return retval;
        }

        /// <summary>
        /// 统一的ReferenceID获取
        /// </summary>
        public static Guid GetReferenceID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            // Only a non-empty field is read, and its FieldValue is unboxed to Guid, so a field
            // holding any other type throws InvalidCastException.
            if (source is IField && !((IField)source).IsEmpty)
            {
                return (Guid)((IField) source).FieldValue;
            }

            return retval;
        }

        /// <summary>
        /// 统一的DocumentID获取
        /// </summary>
        public static Guid GetDocumentID(object source)
        {
            Guid retval = Guid.Empty;

            if (source == null) return retval;

            if (source is IRow)
            {
                return ((IRow) source).DocumentID;
            }

            if (source is IRowCollection)
            {
                // The collection's Document is dereferenced directly, so it must be set when a
                // collection is passed in.
                return ((IRowCollection) source).Document.DocumentID;
            }

            if (source is IField)
            {
                if (((IField) source).ParentRow != null) return (((IField) source).ParentRow.DocumentID);
            }

            if (source is IDocument)
            {
                return ((IDocument) source).DocumentID;
            }

            return retval;
        }

        /// <summary>
        /// 统一的DocumentTypeName获取
        /// </summary>
        public static string GetDocumentTypeName(object source)
        {
            string retval = null;

            if (source == null) return retval;

            if (source is IRow)
            {
                // Uses the same branch order as GetDocumentID, a collection again needs its
                // Document set, and no match gives null rather than an empty string.
                return ((IRow) source).DocumentTypeName;
            }

            if (source is IRowCollection)
            {
                return ((IRowCollection) source).Document.TypeName;
            }

            if (source is IField)
            {
                if (((IField) source).ParentRow != null) return (((IField) source).ParentRow.DocumentTypeName);
            }

            if (source is IDocument)
            {
                return ((IDocument) source).TypeName;
            }

            return retval;
        }
    }
}
