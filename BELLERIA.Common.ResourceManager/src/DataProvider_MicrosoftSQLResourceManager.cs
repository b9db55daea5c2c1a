/*
 * Lists the message keys of the Microsoft SQL data provider and reads their text from that
 * provider's resource table. Each constant's value is its own name, so code passes the constant to
 * GetString to get the text. Each ERROR_ key has a matching _DESCRIPTION key, while APP_NAME
 * stands alone. GetString never throws: an exception during the read gives an empty string.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class DataProvider_MicrosoftSQLResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        // Ошибки
        public const string ERROR_CONNECT = "ERROR_CONNECT";
        /// <summary>
        /// A pair is read separately, so GetString(ERROR_CONNECT) and
        /// GetString(ERROR_CONNECT_DESCRIPTION) are two independent reads, and either one may come
        /// back empty or null without the other doing so.
        /// </summary>
        public const string ERROR_CONNECT_DESCRIPTION = "ERROR_CONNECT_DESCRIPTION";
        public const string ERROR_EXECUTE_PROC = "ERROR_EXECUTE_PROC";
        public const string ERROR_EXECUTE_PROC_DESCRIPTION = "ERROR_EXECUTE_PROC_DESCRIPTION";
        public const string ERROR_EXECUTE_PROC_PARAM = "ERROR_EXECUTE_PROC_PARAM";
        public const string ERROR_EXECUTE_PROC_PARAM_DESCRIPTION = "ERROR_EXECUTE_PROC_PARAM_DESCRIPTION";
        /// <summary>
        /// ERROR_EXECUTE_PROC_PARAMS_EMPTY and ERROR_PARAMS below are different strings and select
        /// different entries, even though their names overlap.
        /// </summary>
        public const string ERROR_EXECUTE_PROC_PARAMS_EMPTY = "ERROR_EXECUTE_PROC_PARAMS_EMPTY";
        public const string ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION = "ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION";
        public const string ERROR_PARAMS = "ERROR_PARAMS";
        public const string ERROR_PARAMS_DESCRIPTION = "ERROR_PARAMS_DESCRIPTION";
        public const string ERROR_SESSION_CLOSED = "ERROR_SESSION_CLOSED";
        public const string ERROR_SESSION_CLOSED_DESCRIPTION = "ERROR_SESSION_CLOSED_DESCRIPTION";
        public const string ERROR_NOT_DEFINED_SECURE_OBJECT = "ERROR_NOT_DEFINED_SECURE_OBJECT";
        public const string ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION = "ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION";
        public const string ERROR_INSUFFICIENT_PERMISSION = "ERROR_INSUFFICIENT_PERMISSION";
        public const string ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION = "ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION";
        public const string ERROR_NOT_DEFINED_SECURE_SUBJECT = "ERROR_NOT_DEFINED_SECURE_SUBJECT";
        public const string ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION = "ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION";
        public const string ERROR_DOCUMENT_LOCKED_ANOTHER_USER = "ERROR_DOCUMENT_LOCKED_ANOTHER_USER";
        public const string ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION = "ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION";
        public const string ERROR_ROW_LOCKED_ANOTHER_USER = "ERROR_ROW_LOCKED_ANOTHER_USER";
        public const string ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION = "ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION";
        public const string ERROR_UNIQUE_CONSTRAINT = "ERROR_UNIQUE_CONSTRAINT";
        public const string ERROR_UNIQUE_CONSTRAINT_DESCRIPTION = "ERROR_UNIQUE_CONSTRAINT_DESCRIPTION";
        public const string ERROR_NOT_DEFINED_OBJECTTYPE = "ERROR_NOT_DEFINED_OBJECTTYPE";
        public const string ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION = "ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION";
        public const string ERROR_NOT_DEFINED_ROWTYPE = "ERROR_NOT_DEFINED_ROWTYPE";
        public const string ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION = "ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION";
        /// <summary>
        /// Here the description key is declared before its short key; declaration order has no
        /// effect, since each constant is only a string matched by value.
        /// </summary>
        public const string ERROR_DICTIONARY_PERSISTS_DESCRIPTION = "ERROR_DICTIONARY_PERSISTS_DESCRIPTION";
        public const string ERROR_DICTIONARY_PERSISTS = "ERROR_DICTIONARY_PERSISTS";

        /// <summary>
        /// These account-level keys are distinct strings from ERROR_INSUFFICIENT_PERMISSION above,
        /// so they select different entries of the table.
        /// </summary>
        public const string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION = "ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION";
        public const string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION = "ERROR_ACCOUNT_INSUFFICIENT_PERMISSION";
        public const string ERROR_ACCOUNT_PRERM_FAILED = "ERROR_ACCOUNT_PRERM_FAILED";
        public const string ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION = "ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION";
        public const string ERROR_DOCUMENT_DOES_NOT_EXISTS = "ERROR_DOCUMENT_DOES_NOT_EXISTS";
        public const string ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION = "ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION";
        //Методы ресурсов
        public static string GetString(string key)
        {
            // Starts empty so that a read that throws still hands callers a non-null string to
            // format or concatenate.
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.DLL.FD.DLL.DataPrivider.MicrosoftSQL.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            // When the table loads but has no entry for the key, ResourceManager.GetString returns
            // null, and that null is passed on here unchanged.
            return res;
        }
    }
}
