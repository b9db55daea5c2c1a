/*
 * Key constants for the DefaultValue action, plus two ways into its resource set: the manager
 * itself and a string lookup that swallows exceptions.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_DefaultValue_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string APP_TITLE = "APP_TITLE";

        public const string ACTION_CAPTION = "ACTION_CAPTION";

        public const string TARGET_PLATFORM = "TARGET_PLATFORM";


        /// <summary>
        /// The same manager GetString uses, so callers can pass a culture or call GetObject, but
        /// exceptions from such calls are not caught.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.DefaultValue.Resources.ResourceManager;
            }

        }

        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                // Culture is CurrentUICulture; an unknown key assigns null, and a thrown exception
                // keeps the empty string.
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.DefaultValue.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
