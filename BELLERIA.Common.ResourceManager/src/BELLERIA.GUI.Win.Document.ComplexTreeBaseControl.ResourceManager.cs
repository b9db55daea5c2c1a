/*
 * Holds only the APP_NAME key for the complex tree control, exposing its resource manager directly
 * and through a lookup that swallows exceptions.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class ComplexTreeBaseControl_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Gives callers the manager itself for culture-specific or non-string lookups, and
        /// exceptions from those calls are not caught here.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.ComplexTreeBaseControl.Resource.ResourceManager;
            }

        }

        /// <summary>
        /// Returns UI-culture text, null for an unknown key, or the empty string if the lookup
        /// throws.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.ComplexTreeBaseControl.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
