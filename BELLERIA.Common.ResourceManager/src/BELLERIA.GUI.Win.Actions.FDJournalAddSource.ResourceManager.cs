/*
 * Key constants for the FDJournalAddSource action and an exception-swallowing lookup into its
 * resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_FDJournalAddSource_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_NAME = "ACTION_NAME";
        public const string ACTION_CAPTION = "ACTION_CAPTION";
        public const string FORM_NAME = "FORM_NAME";




        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                // Uses CurrentUICulture with the manager's fallback to neutral resources; a key
                // found in no culture returns null rather than the empty string.
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.FDJournalAddSource.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
