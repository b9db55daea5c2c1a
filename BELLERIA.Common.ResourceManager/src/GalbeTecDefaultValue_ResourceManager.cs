/*
 * Reads the GalbeTecDefaultValue table through an override of GetString, so it can stand wherever
 * a CommonResourceManager is expected; like the other default-value wrappers, it swallows
 * exceptions and returns an empty string.
 */
namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Instance-based wrapper over the GalbeTecDefaultValue table, used through
    /// CommonResourceManager.
    /// </summary>
    public class GalbeTecDefaultValue_ResourceManager : CommonResourceManager
    {
        /// <summary>
        /// Builds a fresh object per call; no fields are added here.
        /// </summary>
        public static GalbeTecDefaultValue_ResourceManager Instance()
        {
            return new GalbeTecDefaultValue_ResourceManager();
        }

        // Методы ресурсов
        public override string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.GalbeTecDefaultValue.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
