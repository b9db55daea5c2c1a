/*
 * Column names of a default view, with document columns prefixed Document_ and row parent columns
 * prefixed Row_.
 */
namespace BELLERIA
{
    public static class VIEWS
    {
        /// <summary>
        /// DocumentID, ID and Description match the ROW texts, so these columns share names with
        /// row data.
        /// </summary>
        public const string DEFAULT_DOCUMENTID = "DocumentID";
        public const string DEFAULT_DOCUMENTTYPENAME = "Document_TypeName";
        public const string DEFAULT_DOCUMENT_SUMMARY = "Document_Description";
        public const string DEFAULT_DOCUMENT_STATUSID = "Document_SatusID";
        public const string DEFAULT_DOCUMENT_STATUSNAME = "Document_SatusName";
        public const string DEFAULT_DOCUMENT_NAME = "Document_Name";
        public const string DEFAULT_ROWID = "ID";
        public const string DEFAULT_ROWTYPENAME = "Row_TypeName";
        public const string DEFAULT_ROW_SUMMARY = "Description";
        /// <summary>
        /// These parent columns carry the Row_ prefix, so they do not match ROW.ROW_PARENTROW_ID or
        /// ROW.ROW_PARENTTREEROW_ID.
        /// </summary>
        public const string DEFAULT_ROW_PARENTROWID = "Row_ParentRowID";
        public const string DEFAULT_ROW_PARENTTREEROWID = "Row_ParentTreeRowID";

    }
}
