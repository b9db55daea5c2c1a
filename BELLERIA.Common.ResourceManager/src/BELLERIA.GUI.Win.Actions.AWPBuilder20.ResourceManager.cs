/*
 * Same key names as the AWPBuilder action, but GetString reads the separate AWPBuilder20 resource
 * set, so equal keys can map to different text.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_AWPBuilder20_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_NAME = "ACTION_NAME";
        public const string ACTION_CAPTION = "ACTION_CAPTION";
        public const string FORM_NAME = "FORM_NAME";


        /// <summary>
        /// Returns the UI-culture text, null for an unknown key, or the empty string when the
        /// lookup throws.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.AWPBuilder20.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
