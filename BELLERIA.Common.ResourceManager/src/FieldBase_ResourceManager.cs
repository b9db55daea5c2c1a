/*
 * Reads FieldBase resource strings and names its keys, including a null-value key and a
 * regular-expression error key; a read that throws gives an empty string.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class FieldBase_ResourceManager
    {
        // Константы
        public const string APP_NAME = "APP_NAME";
        public const string VALUE_NOTBENULL = "VALUE_NOTBENULL";

        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldBase.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
        /// <summary>
        /// A key like those above; its position after GetString has no effect.
        /// </summary>
        public const string ERROR_VALUE_REGEXP = "ERROR_VALUE_REGEXP";
    }
}
