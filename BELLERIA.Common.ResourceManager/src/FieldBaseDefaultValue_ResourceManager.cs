/*
 * Holds keys for default-value captions and fields and reads them by reflection from a resource
 * manager object the caller passes in, so one method serves any object with a one-argument
 * GetString.
 */
namespace BELLERIA.Common.ResourceManager
{
    using System.Reflection;

    public static class FieldBaseDefaultValue_ResourceManager
    {
        // Константы
        public const string DEFAULTVALUE_CAPTION = "DEFAULTVALUE_CAPTION";
        public const string DEFAULTVALUE_VALUE = "DEFAULTVALUE_VALUE";
        public const string DEFAULTVALUE_NEEDCONTROL = "DEFAULTVALUE_NEEDCONTROL";
        public const string DEFAULTVALUE_FIELDTYPE = "DEFAULTVALUE_FIELDTYPE";
        
        // Методы ресурсов
        public static string GetString(object ResourceManager, string key)
        {
            string res = string.Empty;
            try
            {
                // A null manager skips the call and returns the empty string.
                if (ResourceManager != null)
                {
                    // If the call returns null, as for a missing key on a ResourceManager,
                    // ToString throws and the catch leaves the empty string.
                    res = ResourceManager.GetType().InvokeMember("GetString",
                        BindingFlags.InvokeMethod,
                        null,
                        ResourceManager,
                        new object[] { key }).ToString();
                }
            }
            catch
            {
            }
            return res;
        }
    }
}
