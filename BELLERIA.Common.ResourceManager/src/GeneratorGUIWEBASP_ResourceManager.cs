/*
 * Names the keys of the Generator.GUI.WEB.ASP generator, such as DIALOG_TITLE and ERROR_LABEL, and
 * reads them from that resource table, returning an empty string if the read throws.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class GeneratorGUIWEBASP_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string DATACHANGED_ONCLOSING = "DATACHANGED_ONCLOSING";
        public const string DIALOG_TITLE = "DIALOG_TITLE";
        public const string ERROR_LABEL = "ERROR_LABEL";
        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.Generator.GUI.WEB.ASP.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
