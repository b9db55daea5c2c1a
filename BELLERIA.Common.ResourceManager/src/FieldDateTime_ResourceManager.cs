/*
 * Reads FieldDateTime resource strings by key, declares only APP_NAME, and returns an empty string
 * whenever the read throws, for instance on a null key.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class FieldDateTime_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldDateTime.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
