/*
 * Names the event manager's message keys, including captions for each event level, and reads their
 * text from that manager's resource table, returning an empty string if the read throws.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class EventManager_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string ERROR_FILE_NOT_FOUND = "ERROR_FILE_NOT_FOUND";
        public const string MESSAGE_TEMPLATE = "MESSAGE_TEMPLATE";
        /// <summary>
        /// ResourceManager compares names case-sensitively by default, so these mixed-case keys
        /// must match the table's spelling exactly, for example EVENTLEVEL_ExceptionCaption and not
        /// an all-capitals form.
        /// </summary>
        public const string EVENTLEVEL_ApplicationErrorCaption = "EVENTLEVEL_ApplicationErrorCaption";
        public const string EVENTLEVEL_ApplicationSysInfoCaption = "EVENTLEVEL_ApplicationSysInfoCaption";
        public const string EVENTLEVEL_ApplicationUserInfoCaption = "EVENTLEVEL_ApplicationUserInfoCaption";
        public const string EVENTLEVEL_ApplicationWarningCaption = "EVENTLEVEL_ApplicationWarningCaption";
        public const string EVENTLEVEL_ExceptionCaption = "EVENTLEVEL_ExceptionCaption";
        /// <summary>
        /// The last two keys have no description partner.
        /// </summary>
        public const string ERROR_CREATEINSTANCE = "ERROR_CREATEINSTANCE";
        public const string ERROR_SOURCENAME_UNDEFINED = "ERROR_SOURCENAME_UNDEFINED";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.Common.FD.Common.EventManager.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
