namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Lookups against the shared BELLERIA resource table.
    /// </summary>
    public static class FD_Common_FD_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";

        // Методы ресурсов
        public static string GetString(string key)
        {
            // Empty only when the lookup throws. An unknown key gives null.
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.Common.FD.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
