/*
 * Holds the column name constants of a row view: the row's own columns, the columns of its owner
 * document, name suffixes and a localized-name helper. The owner document names hold the same
 * values as their DOCUMENTVIEW counterparts, so both classes resolve to the same columns.
 */
namespace BELLERIA
{
    static public class ROWVIEW
    {
        // primary fields

        public const string ROW_ID_PRIMARY = "RowID";
        public const string ROW_BRIEF_PRIMARY = "Row_Description";
        public const string ROW_TYPENAME_PRIMARY = "Row_TypeName";
        public const string ROW_PARENTROW_ID_PRIMARY = "Row_ParentRowID";
        public const string ROW_PARENTTREEROW_ID_PRIMARY = "Row_ParentTreeRowID";
        /// <summary>
        /// Unlike most row names here, the values "Created" and "Changed" carry no "Row_" prefix.
        /// </summary>
        public const string ROW_CREATED = "Created";
        public const string ROW_CHANGED = "Changed";

        //owner document
        public const string DOCUMENT_ID = "DocumentID";
        public const string DOCUMENT_TYPENAME = "Document_TypeName";
        public const string DOCUMENT_NAME = "Document_Name";
        public const string DOCUMENT_DESCRIPTION = "Document_Description";
        /// <summary>
        /// DOCUMENT_STATUS_NAME and DOCUMENT_STATUS both hold "Document_StatusName".
        /// </summary>
        public const string DOCUMENT_STATUS_NAME = "Document_StatusName";
        public const string DOCUMENT_LOCKUSERID = "Document_LockUserID";
        public const string DOCUMENT_LOCKUSERNAME = "Document_LockUserName";
        public const string DOCUMENT_LOCKSESSIONID = "Document_LockSessionID";
        public const string DOCUMENT_CREATED = "Document_Created";
        public const string DOCUMENT_CHANGED = "Document_Changed";
        public const string DOCUMENT_STATUSID = "Document_StatusID";
        public const string DOCUMENT_STATUS = "Document_StatusName";
        public const string DOCUMENT_ARCHIVED = "Document_Archived";

        public const string ROW_LNG_FIX = "_";
        /// <summary>
        /// Appending a suffix to a name X gives "X_ID", or "X_Brief" with BRIEF_POSTFIX. The
        /// underscore is part of each suffix.
        /// </summary>
        public const string ROWID_POSTFIX = "_ID";
        public const string BRIEF_POSTFIX = "_Brief";

        /// <summary>
        /// Returns the same result as DOCUMENTVIEW.LocalizedField, so ("Row_Description", "de")
        /// gives "Row_Description_de". It does not read ROW_LNG_FIX.
        /// </summary>
        static public string LocalizedField(string Name, string system_language)
        {
            return Name + "_" + system_language;
        }

    }
}
