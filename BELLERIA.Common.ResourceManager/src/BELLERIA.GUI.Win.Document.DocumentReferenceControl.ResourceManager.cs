/*
 * Key constants for the document reference control and a lookup into its resource set; unlike most
 * classes here, it exposes no Instance property.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class DocumentReferenceControl_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string DOC_CAPTION = "DOC_CAPTION";

        public const string DOCUMENT_DESCRIPTION_CAPTION = "DOCUMENT_DESCRIPTION_CAPTION";

        public const string DOCUMENT_BRIEF_CAPTION = "DOCUMENT_BRIEF_CAPTION";

        /// <summary>
        /// From here on, the key strings are mixed or lower case and differ from their constant
        /// names, e.g. DOCUMENT_NAME maps to "Document_Name" and ARCHIVED to "archived". Lookups
        /// compare names case-sensitively while IgnoreCase stays false, so the resource entries
        /// must use exactly these spellings.
        /// </summary>
        public const string DOCUMENT_NAME = "Document_Name";
        public const string DOCUMENT_NAME_LOCALIZED = "Document_Name_Localized";
        public const string DOCUMENT_DESCRIPTION = "Document_Description";
        public const string DOCUMENT_DESCRIPTION_LOCALIZED = "Document_Description_Localized";
        public const string DOCUMENT_TYPENAME = "Document_TypeName";
        public const string LOCKUSERID = "LockUserID";
        public const string LOCKUSERNAME = "LockUserName";
        public const string LOCKSESSIONID = "LockSessionID";
        public const string CREATED = "Created";
        public const string CHANGED = "Changed";
        public const string OWNERDOCUMENTTYPE = "OwnerDocumentType";
        public const string OWNERDOCUMENTID = "OwnerDocumentID";
        public const string OWNERPARTNAME = "OwnerPartName";
        public const string OWNERROWID = "OwnerRowID";
        public const string STATUSID = "StatusID";
        public const string STATUSNAME = "StatusName";
        public const string STATUSNAME_LOCALIZED = "StatusName_Localized";
        public const string ARCHIVED = "archived";

       

        /// <summary>
        /// Returns CurrentUICulture text; an unknown key gives null, and an exception, such as one
        /// for a null key, gives the empty string.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.DocumentReferenceControl.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
