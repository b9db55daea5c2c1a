/*
 * Lists the message keys of the document manager and reads their text from its resource table.
 * Each constant's value equals its own name, so callers pass the constant to GetString. Most
 * errors and messages come as a short key plus a _DESCRIPTION key, but several keys stand alone
 * and one uses a shorter suffix, so the matching key must be named explicitly rather than derived
 * from the short one. GetString returns an empty string when the read throws.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class DocumentManager_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string ERROR_CONFIGPROVIDER = "ERROR_CONFIGPROVIDER";
        /// <summary>
        /// Its detail key ends in _DESC rather than _DESCRIPTION; lookup is by exact name, so the
        /// shorter suffix must be used as written.
        /// </summary>
        public const string ERROR_CONFIGPROVIDER_DESC = "ERROR_CONFIGPROVIDER_DESC";
        public const string ERROR_DATAVIEW_IS_EMPTY = "ERROR_DATAVIEW_IS_EMPTY";
        public const string ERROR_DATAVIEW_IS_EMPTY_DESCRIPTION = "ERROR_DATAVIEW_IS_EMPTY_DESCRIPTION";
        public const string ERROR_DICTIONARY_LOAD = "ERROR_DICTIONARY_LOAD";
        public const string ERROR_DICTIONARY_LOAD_DESCRIPTION = "ERROR_DICTIONARY_LOAD_DESCRIPTION";
        public const string ERROR_DOCVERSION = "ERROR_DOCVERSION";
        public const string ERROR_DOCVERSION_DESCRIPTION = "ERROR_DOCVERSION_DESCRIPTION";
        /// <summary>
        /// ERROR_ENUMWRONGFORMAT and ERROR_ERRORSOURCENUMBERDUPLICATE have no _DESCRIPTION partner,
        /// like the start and stop messages and the last two keys, so each of them is a single
        /// lookup.
        /// </summary>
        public const string ERROR_ENUMWRONGFORMAT = "ERROR_ENUMWRONGFORMAT";
        public const string ERROR_ERRORSOURCENUMBERDUPLICATE = "ERROR_ERRORSOURCENUMBERDUPLICATE";
        public const string ERROR_PIECE_VERSION = "ERROR_PIECE_VERSION";
        public const string ERROR_PIECE_VERSION_DESCRIPTION = "ERROR_PIECE_VERSION_DESCRIPTION";
        public const string ERROR_SESSION_IS_NULL = "ERROR_SESSION_IS_NULL";
        public const string ERROR_SESSION_IS_NULL_DESCRIPTION = "ERROR_SESSION_IS_NULL_DESCRIPTION";
        public const string ERROR_UNKNOWN = "ERROR_UNKNOWN";
        public const string ERROR_UNKNOWN_DESCRIPTION = "ERROR_UNKNOWN_DESCRIPTION";
        /// <summary>
        /// Found and not-found messages use separate keys, each with its own description, so four
        /// lookups cover both outcomes.
        /// </summary>
        public const string MESSAGE_CUSTOM_OBJECT_FOUND = "MESSAGE_CUSTOM_OBJECT_FOUND";
        public const string MESSAGE_CUSTOM_OBJECT_FOUND_DESCRIPTION = "MESSAGE_CUSTOM_OBJECT_FOUND_DESCRIPTION";
        public const string MESSAGE_CUSTOM_OBJECT_NOTFOUND = "MESSAGE_CUSTOM_OBJECT_NOTFOUND";
        public const string MESSAGE_CUSTOM_OBJECT_NOTFOUND_DESCRIPTION = "MESSAGE_CUSTOM_OBJECT_NOTFOUND_DESCRIPTION";
        public const string MESSAGE_DOC_ASSEMBLY_FAIL = "MESSAGE_DOC_ASSEMBLY_FAIL";
        public const string MESSAGE_DOC_ASSEMBLY_FAIL_DESCRIPTION = "MESSAGE_DOC_ASSEMBLY_FAIL_DESCRIPTION";
        public const string MESSAGE_DOCUMENTMANAGERSTART = "MESSAGE_DOCUMENTMANAGERSTART";
        public const string MESSAGE_DOCUMENTMANAGERSTOP = "MESSAGE_DOCUMENTMANAGERSTOP";
        public const string MESSAGE_OBJECT_LOAD = "MESSAGE_OBJECT_LOAD";
        public const string MESSAGE_OBJECT_LOAD_DESCRIPTION = "MESSAGE_OBJECT_LOAD_DESCRIPTION";
        public const string MESSAGE_OBJECT_LOADED = "MESSAGE_OBJECT_LOADED";
        public const string MESSAGE_OBJECT_LOADED_DESCRIPTION = "MESSAGE_OBJECT_LOADED_DESCRIPTION";
        public const string MESSAGE_OBJECT_NOT_FOUND_IN_CASHE = "MESSAGE_OBJECT_NOT_FOUND_IN_CASHE";
        public const string MESSAGE_OBJECT_NOT_FOUND_IN_CASHE_DESCRIPTION = "MESSAGE_OBJECT_NOT_FOUND_IN_CASHE_DESCRIPTION";
        public const string MESSAGE_SESSION_CANNOT_LOGOUT = "MESSAGE_SESSION_CANNOT_LOGOUT";
        public const string MESSAGE_SESSION_CANNOT_LOGOUT_DESCRIPTION = "MESSAGE_SESSION_CANNOT_LOGOUT_DESCRIPTION";
        public const string MESSAGE_SESSION_NOTFOUND = "MESSAGE_SESSION_NOTFOUND";
        public const string MESSAGE_SESSION_NOTFOUND_DESCRIPTION = "MESSAGE_SESSION_NOTFOUND_DESCRIPTION";

        public const string ERROR_PARAMETR_MISSING = "ERROR_PARAMETR_MISSING";
        public const string ERROR_PARAMETR_MISSING_DESCRIPTION = "ERROR_PARAMETR_MISSING_DESCRIPTION";
        public const string ERROR_MANAGER_UNKNOWN = "ERROR_MANAGER_UNKNOWN";
        public const string ERROR_MANAGER_UNKNOWN_DESCRIPTION = "ERROR_MANAGER_UNKNOWN_DESCRIPTION";
        public const string ERROR_CANCELED_BY_LOGIC = "ERROR_CANCELED_BY_LOGIC";
        public const string ERROR_CANCELED_BY_LOGIC_DESCRIPTION = "ERROR_CANCELED_BY_LOGIC_DESCRIPTION";
        public const string ERROR_UNABLECRATE_ASSEMBLY = "ERROR_UNABLECRATE_ASSEMBLY";
        public const string ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION = "ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION";
        /// <summary>
        /// The same key string also appears in the Session and Microsoft SQL provider classes, but
        /// each class reads its own table, so the text returned can differ from class to class.
        /// </summary>
        public const string ERROR_INSUFFICIENT_PERMISSION = "ERROR_INSUFFICIENT_PERMISSION";
        public const string ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION = "ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION";
        /// <summary>
        /// Here the description key is declared before its short key, as with BAD_DOCUMENTVIEW and
        /// CACHE_OPERATION_FAILED below; order has no effect, since only the string values are
        /// used.
        /// </summary>
        public const string ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION = "ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION";
        public const string ERROR_DUBLICATE_SESSION_KEY = "ERROR_DUBLICATE_SESSION_KEY";
        public const string ERROR_BAD_DOCUMENTVIEW_DESCRIPTION = "ERROR_BAD_DOCUMENTVIEW_DESCRIPTION";
        public const string ERROR_BAD_DOCUMENTVIEW = "ERROR_BAD_DOCUMENTVIEW";
        public const string ERROR_INCORRECT_SESSION_KEY = "ERROR_INCORRECT_SESSION_KEY";
        public const string ERROR_INCORRECT_SESSION_KEY_DESCRIPTION = "ERROR_INCORRECT_SESSION_KEY_DESCRIPTION";
        public const string ERROR_CACHE_OPERATION_FAILED_DESCRIPTION = "ERROR_CACHE_OPERATION_FAILED_DESCRIPTION";
        public const string ERROR_CACHE_OPERATION_FAILED = "ERROR_CACHE_OPERATION_FAILED";
        public const string ERROR_ROW_DOES_NOT_PERSISTS = "ERROR_ROW_DOES_NOT_PERSISTS";
        public const string ERROR_ROW_DOES_NOT_PERSISTS_DESCRIPTION = "ERROR_ROW_DOES_NOT_PERSISTS_DESCRIPTION";
        /// <summary>
        /// These last two keys have no description partner.
        /// </summary>
        public const string ERROR_ROW_DISPOSED = "ERROR_ROW_DISPOSED";
        public const string ERROR_DOCUMENT_READONLY = "ERROR_DOCUMENT_READONLY";

        // Методы ресурсов
        public static string GetString(string key)
        {
            // Starts empty, so a read that throws still gives callers a non-null string to format.
            string res = string.Empty;
            try
            {
                // The global:: prefix makes the path start from the root namespace, so the nested
                // BELLERIA namespace is not picked up first.
                res = global::BELLERIA.Common.ResourceManager.BLL.FD.BLL.DocumentManager.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            // When the table loads but lacks the key, ResourceManager.GetString returns null, and
            // that null is returned unchanged.
            return res;
        }
    }
}
