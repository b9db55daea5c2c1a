/*
 * Reads FieldString resource strings and names APP_NAME and VALUE_NOTCORRECT as keys; a read that
 * throws gives an empty string, and a key absent from the table gives null.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class FieldString_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string VALUE_NOTCORRECT = "VALUE_NOTCORRECT";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldString.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
