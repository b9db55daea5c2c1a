/*
 * Supplies the keys used by the custom attributes provider and a GetString that reads them from
 * that provider's resource table, returning an empty string if the read throws.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class CustomAttributesProvider_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string ERROR_FILE_NOT_FOUND = "ERROR_FILE_NOT_FOUND";
        public const string ERROR_KEY_EMPTY = "ERROR_KEY_EMPTY";
        public const string ERROR_KEY_A1 = "ERROR_KEY_A1";
        public const string ERROR_KEY_STARTS = "ERROR_KEY_STARTS";
        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                // A null key throws inside this call and so yields empty, while an unknown key
                // yields null.
                res = BELLERIA.Common.ResourceManager.Common.FD.Common.CustomAttributesProvider.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
