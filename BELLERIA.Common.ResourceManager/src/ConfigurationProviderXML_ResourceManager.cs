/*
 * Holds key names for the ConfigurationProviderXML resource table and a GetString that reads them
 * without throwing; each constant's value equals its own name, so it is passed straight to
 * GetString.
 */
namespace BELLERIA.Common.ResourceManager
{
    using System.Resources;

    public static class ConfigurationProviderXML_ResourceManager
    {
        // Константы - System info
        public const string APP_NAME = "APP_NAME";

        // Свойства
        public static ResourceManager Instance
        {
            get
            {
                return BELLERIA.Common.ResourceManager.BLL.FD.BLL.ConfigurationProvider.ConfigurationProviderXML.Resources.ResourceManager;
            }
        }

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                // Reads the table directly instead of through Instance; both reach the same
                // ResourceManager, so pointing Instance elsewhere would not change what GetString
                // reads.
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.ConfigurationProvider.ConfigurationProviderXML.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }

        // Константы - Сообщения ошибки
        public const string ERROR_FILE_NOT_FOUND = "ERROR_FILE_NOT_FOUND";
        public const string ERROR_FILE_NOT_FOUND_DESCRIPTION = "ERROR_FILE_NOT_FOUND_DESCRIPTION";

        // Константы - Сообщения диалога
        public const string MESSAGE_DELETE_RECORD = "MESSAGE_DELETE_RECORD";
        public const string MESSAGE_QUESTION_CAPTION = "MESSAGE_QUESTION_CAPTION";
        public const string MESSAGE_RECORD_SAVED = "MESSAGE_RECORD_SAVED";
    }
}
