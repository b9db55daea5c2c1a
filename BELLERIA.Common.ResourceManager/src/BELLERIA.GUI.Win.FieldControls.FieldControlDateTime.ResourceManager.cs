/*
 * Key constants for the date-time field control, resolved from its resource set directly or
 * through an exception-swallowing lookup.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class FieldControlDateTime_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// The constant name differs from its key: GetString(VALUE_NOTCORRECT) looks up the
        /// resource named "DATEFORMAT".
        /// </summary>
        public const string VALUE_NOTCORRECT = "DATEFORMAT";
        

        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlDateTime.Resource.ResourceManager;
            }

        }

        /// <summary>
        /// Returns null when the name is absent and the empty string when the lookup throws.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlDateTime.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
