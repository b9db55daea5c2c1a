/*
 * Holds the column name constants of a document view and a helper that builds per-language column
 * names. Every primary name except DOCUMENT_ID carries a "Document_" prefix. ROWVIEW repeats many
 * of the same values, so the two classes resolve to the same columns.
 */
namespace BELLERIA
{
    static public class DOCUMENTVIEW
    {
        // primary fields

        public const string DOCUMENT_ID = "DocumentID";
        public const string DOCUMENT_DESCRIPTION = "Document_Description";
        public const string DOCUMENT_TYPENAME = "Document_TypeName";
        public const string DOCUMENT_NAME = "Document_Name";
        public const string DOCUMENT_OWNER_DTN = "Document_OwnerDocumentType";
        public const string DOCUMENT_OWNER_DOCUMENTID = "Document_OwnerDocumentID";
        public const string DOCUMENT_OWNER_PART = "Document_OwnerPartName";
        public const string DOCUMENT_OWNER_ROWID = "Document_OwnerRowID";
        public const string DOCUMENT_LOCKUSERID = "Document_LockUserID";
        public const string DOCUMENT_LOCKUSERNAME = "Document_LockUserName";
        public const string DOCUMENT_LOCKSESSIONID = "Document_LockSessionID";
        public const string DOCUMENT_CREATED = "Document_Created";
        public const string DOCUMENT_CHANGED = "Document_Changed";
        public const string DOCUMENT_STATUSID = "Document_StatusID";
        public const string DOCUMENT_STATUS = "Document_StatusName";
        public const string DOCUMENT_ARCHIVED = "Document_Archived";

        public const string DOCUMENT_LNG_FIX = "_";
        /// <summary>
        /// This suffix is appended as written. The class adds no separator in front of it.
        /// </summary>
        public const string DOCUMENT_DEFAULTVIEW_POSTFIX = "ID_DefView";

        public const string TYPELIST_TYPENAME = "Name";

        /// <summary>
        /// Joins the two parts with a literal underscore, so LocalizedField("Document_Name", "en")
        /// gives "Document_Name_en". It does not read DOCUMENT_LNG_FIX, which holds the same "_",
        /// so changing that constant leaves this result unchanged.
        /// </summary>
        static public string LocalizedField(string Name, string system_language)
        {
            return Name + "_" + system_language;
        }
    }
}
