/*
 * Key constants for the RoleArm action, read in the current UI culture from its own resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_RoleArm_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_NAME = "ACTION_NAME";
        public const string ACTION_CAPTION = "ACTION_CAPTION";
        public const string FORM_NAME = "FORM_NAME";





        /// <summary>
        /// An absent key yields null and any exception yields the empty string, so callers should
        /// check for both before showing the result.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.RoleArm.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
