/*
 * Caption keys for the ARMJournalFilter action and a lookup into its resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_ARMJournalFilter_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string REBUILD_CAPTION = "REBUILD_CAPTION";
        public const string REMOVE_CAPTION = "REMOVE_CAPTION";


        public static string GetString(string key)
        {
            // Returned unchanged only when the lookup throws; an unknown key replaces it with null
            // instead.
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.ARMJournalFilter.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
