/*
 * Key constants for the document collection control, including a form-choice caption, served from
 * its resource set both as a manager and through an exception-swallowing lookup.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class DocumentCollectionControl_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";
        public const string CAPTION_FORM_CHOOSE = "CAPTION_FORM_CHOOSE";


        /// <summary>
        /// The same manager GetString reads; calls made on it directly pass their exceptions to the
        /// caller.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.DocumentCollectionControl.Resource.ResourceManager;
            }

        }

        /// <summary>
        /// Resolves key in CurrentUICulture; null means the key was not found, and the empty string
        /// means the lookup threw.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.DocumentCollectionControl.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }


    }
}
