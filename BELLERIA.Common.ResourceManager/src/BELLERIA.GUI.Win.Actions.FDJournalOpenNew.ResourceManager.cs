/*
 * Keys for the FDJournalOpenNew action, including a question and an object-part choice caption,
 * resolved against that action's resource set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class Actions_FDJournalOpenNew_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        public const string ACTION_NAME = "ACTION_NAME";
        public const string ACTION_CAPTION = "ACTION_CAPTION";
        public const string FORM_NAME = "FORM_NAME";


        public const string CHOOSE_OBJECT_PART = "CHOOSE_OBJECT_PART";

        public const string DO_JOURNAL_QUESTION = "DO_JOURNAL_QUESTION";


        /// <summary>
        /// Returns UI-culture text, null if the key is not found, or the empty string if the lookup
        /// throws, for example on a null key.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.FDJournalOpenNew.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
