/*
 * Reads the FieldGUIDDefaultValue table through an override of CommonResourceManager.GetString, so
 * code holding a CommonResourceManager can read this table without knowing the concrete class.
 */
namespace BELLERIA.Common.ResourceManager
{
    public class FieldGUIDDefaultValue_ResourceManager : CommonResourceManager
    {
        /// <summary>
        /// Builds a new object on each call; this class adds no fields.
        /// </summary>
        public static FieldGUIDDefaultValue_ResourceManager Instance()
        {
            return new FieldGUIDDefaultValue_ResourceManager();
        }

        // Методы ресурсов
        public override string GetString(string key)
        {
            string res = string.Empty;
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldGUIDDefaultValue.Resource.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
