/*
 * Reads strings from the data provider resource table; APP_NAME is the only key declared here, and
 * any exception during the read leaves the empty default as the result.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class DataProvider_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.DLL.FD.DLL.DataProvider.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
