/*
 * Names the keys used by the document base for its log and error texts and reads them from its
 * resource table, giving an empty string if the read throws.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class DocumentBase_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string SAVE_ERROR_EVENT = "SAVE_ERROR_EVENT";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Document.DocumentBase.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }

        // Константы исключений
        public const string ERROR_ROWCOLLECTION_NULL_DESCRIPTION = "ERROR_ROWCOLLECTION_NULL_DESCRIPTION";
        public const string ERROR_ROWCOLLECTION_NULL = "ERROR_ROWCOLLECTION_NULL";

        /// <summary>
        /// The change, new-data and log keys have no _DESCRIPTION partner, so each is a single
        /// lookup.
        /// </summary>
        public const string FIELD_CHANGE_DATA = "FIELD_CHANGE_DATA";
        public const string ROW_CHANGE_DATA = "ROW_CHANGE_DATA";
        public const string DOCUMENT_CHANGE_DATA = "DOCUMENT_CHANGE_DATA";
        public const string DOCUMENT_CHANGE_DATA_WITH_STATUS = "DOCUMENT_CHANGE_DATA_WITH_STATUS";
        public const string ROW_NEW_DATA = "ROW_NEW_DATA";
        public const string FIELD_NEW_DATA = "FIELD_NEW_DATA";
        public const string LOG_CONSTRUCTOR = "LOG_CONSTRUCTOR";
        public const string LOG_DESTRUCTOR = "LOG_DESTRUCTOR";
    }
}
