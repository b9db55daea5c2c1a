/*
 * Names the session's error and message keys and reads their text from the Session resource table.
 * Most keys pair a short text with a _DESCRIPTION text, each read as a separate lookup, while
 * SESSION_DESCRIPTION, SITE_NOT_SET and ERROR_XML_FILE_NOT_FOUND stand alone. A read that throws
 * returns an empty string.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class Session_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string ERROR_DATAPROVIDER_ISNULL = "ERROR_DATAPROVIDER_ISNULL";
        public const string ERROR_DATAPROVIDER_ISNULL_DESCRIPTION = "ERROR_DATAPROVIDER_ISNULL_DESCRIPTION";
        public const string ERROR_PROCEDURE = "ERROR_PROCEDURE";
        public const string ERROR_PROCEDURE_DESCRIPTION = "ERROR_PROCEDURE_DESCRIPTION";
        public const string ERROR_SERVER_LOGIN = "ERROR_SERVER_LOGIN";
        public const string ERROR_SERVER_LOGIN_DESCRIPTION = "ERROR_SERVER_LOGIN_DESCRIPTION";
        public const string ERROR_SITE_NOT_FOUND = "ERROR_SITE_NOT_FOUND";
        public const string ERROR_SITE_NOT_FOUND_DESCRIPTION = "ERROR_SITE_NOT_FOUND_DESCRIPTION";
        public const string MESSAGE_CONNETIONSTRING = "MESSAGE_CONNETIONSTRING";
        public const string MESSAGE_CONNETIONSTRING_DESCRIPTION = "MESSAGE_CONNETIONSTRING_DESCRIPTION";
        /// <summary>
        /// Despite its suffix, this is a key on its own and not the partner of another SESSION key.
        /// </summary>
        public const string SESSION_DESCRIPTION = "SESSION_DESCRIPTION";
        public const string SITE_NOT_SET = "SITE_NOT_SET";
        public const string ERROR_XML_FILE_NOT_FOUND = "ERROR_XML_FILE_NOT_FOUND";
        public const string ERROR_NO_ROWVIEW = "ERROR_NO_ROWVIEW";
        public const string ERROR_NO_ROWVIEW_DESCRIPTION = "ERROR_NO_ROWVIEW_DESCRIPTION";
        /// <summary>
        /// This is the same string as the permission key in DocumentManager_ResourceManager, but it
        /// is looked up in the Session table, so the text returned can differ.
        /// </summary>
        public const string ERROR_INSUFFICIENT_PERMISSION = "ERROR_INSUFFICIENT_PERMISSION";
        public const string ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION = "ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION";
        public const string ERROR_DOCUMENTTYPE_UNDEFINED = "ERROR_DOCUMENTTYPE_UNDEFINED";
        public const string ERROR_DOCUMENTTYPE_UNDEFINED_DESCRIPTION = "ERROR_DOCUMENTTYPE_UNDEFINED_DESCRIPTION";
        public const string ERROR_NO_DOCUMENTVIEW = "ERROR_NO_DOCUMENTVIEW";
        public const string ERROR_NO_DOCUMENTVIEW_DESCRIPTION = "ERROR_NO_DOCUMENTVIEW_DESCRIPTION";
        /// <summary>
        /// The description key is declared first here; declaration order has no effect on lookup.
        /// </summary>
        public const string ERROR_DATACONNECTION_FAILED_DESCRIPTION = "ERROR_DATACONNECTION_FAILED_DESCRIPTION";
        public const string ERROR_DATACONNECTION_FAILED = "ERROR_DATACONNECTION_FAILED";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                // A key absent from the table comes back as null rather than empty.
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Session.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
