/*
 * Reads FieldRow resource strings and names INVALID_REFERENCE, which is declared after the method;
 * a read that throws gives an empty string, while a key absent from the table gives null.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class FieldRow_ResourceManager
    {
        // Методы ресурсов
        public static string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldRow.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
        public const string INVALID_REFERENCE = "INVALID_REFERENCE";
    }
}
