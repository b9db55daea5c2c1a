/*
 * Key constants for the file field control, including FILE_BUSY, resolved from its resource set
 * directly or through a lookup that swallows exceptions.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class FieldControlFile_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string FILE_BUSY = "FILE_BUSY";


        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlFile.Resource.ResourceManager;
            }

        }

        /// <summary>
        /// Returns UI-culture text, null if an entry such as FILE_BUSY is missing from the
        /// resources, or the empty string when the lookup throws.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlFile.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
