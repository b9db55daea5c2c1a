/*
 * Reads strings from the BLL.EventableBase resource table and names the keys for its constructor,
 * destructor, event, message and error texts. Each key's value equals its name, and no APP_NAME
 * key is declared in this class. A read that throws gives an empty string, while a key absent from
 * the table gives null.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class EventableBase_ResourceManager
    {
        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.EventableBase.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
        // информация о ошибке
        public const string ERROR_EVENTUNKNOWN = "ERROR_EVENTUNKNOWN";
        public const string ERROR_EVENTUNKNOWN_DESCRIPTION = "ERROR_EVENTUNKNOWN_DESCRIPTION";
        public const string ERROR_EXCEPTION = "ERROR_EXCEPTION";
        public const string ERROR_EXCEPTION_DESCRIPTION = "ERROR_EXCEPTION_DESCRIPTION";
        /// <summary>
        /// ERROR_INIT has no _DESCRIPTION partner, so one lookup gives its whole text.
        /// </summary>
        public const string ERROR_INIT = "ERROR_INIT";
        public const string INFO_CONSTRUCTOR_RUN = "INFO_CONSTRUCTOR_RUN";
        public const string INFO_CONSTRUCTOR_RUN_DESCRIPTION = "INFO_CONSTRUCTOR_RUN_DESCRIPTION";
        public const string INFO_DESTRUCTOR_RUN = "INFO_DESTRUCTOR_RUN";
        public const string INFO_DESTRUCTOR_RUN_DESCRIPTION = "INFO_DESTRUCTOR_RUN_DESCRIPTION";
        public const string INFO_EVENTADD = "INFO_EVENTADD";
        public const string INFO_EVENTADD_DESCRIPTION = "INFO_EVENTADD_DESCRIPTION";
        public const string INFO_EVENTREMOVE = "INFO_EVENTREMOVE";
        public const string INFO_EVENTREMOVE_DESCRIPTION = "INFO_EVENTREMOVE_DESCRIPTION";
        public const string INFO_MESSAGE = "INFO_MESSAGE";
        public const string INFO_MESSAGE_DESCRIPTION = "INFO_MESSAGE_DESCRIPTION";
        /// <summary>
        /// The short file-not-found key ends in _MESSAGE while its partner is
        /// ERROR_FILE_NOT_FOUND_DESCRIPTION, so the pair cannot be formed by swapping one suffix
        /// for the other.
        /// </summary>
        public const string ERROR_FILE_NOT_FOUND_MESSAGE = "ERROR_FILE_NOT_FOUND_MESSAGE";
        public const string ERROR_FILE_NOT_FOUND_DESCRIPTION = "ERROR_FILE_NOT_FOUND_DESCRIPTION";
    }
}
