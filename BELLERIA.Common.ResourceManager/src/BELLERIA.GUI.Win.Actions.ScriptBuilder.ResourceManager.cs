/*
 * Key constants for the ScriptBuilder action, which has no FORM_NAME key, and a lookup into its
 * resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_ScriptBuilder_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_NAME = "ACTION_NAME";
        public const string ACTION_CAPTION = "ACTION_CAPTION";





        /// <summary>
        /// Returns UI-culture text, null for an unknown key, or the empty string when the lookup
        /// throws.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.ScriptBuilder.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
