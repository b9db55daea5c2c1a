/*
 * Key constants for the RoleJournalPermissions action and a string lookup into its resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_RoleJournalPermissions_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_CAPTION = "ACTION_CAPTION";


        public static string GetString(string key)
        {
            string ret = string.Empty;
            // Exceptions such as ArgumentNullException for a null key are swallowed, and the empty
            // string is returned in their place.
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.RoleJournalPermissions.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
