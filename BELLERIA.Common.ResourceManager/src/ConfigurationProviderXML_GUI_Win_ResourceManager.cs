/*
 * Exposes the ConfigurationProviderXML.GUI.Win resource table through Instance and reads single
 * strings from it with GetString, which swallows every exception and returns an empty string in
 * that case.
 */
namespace BELLERIA.Common.ResourceManager
{
    using System.Resources;

    public static class ConfigurationProviderXML_GUI_Win_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";

        // Свойства
        public static ResourceManager Instance
        {
            get
            {
                return BELLERIA.Common.ResourceManager.BLL.FD.BLL.ConfigurationProvider.ConfigurationProviderXML.GUI.Win.Resources.ResourceManager;
            }
        }

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                // A key missing from the table comes back as null, not empty.
                res = Instance.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
