/*
 * Key constants for the form designer, looked up in the OkButtons resource set, the same one
 * GUI_Win_Common_OkButtons reads.
 */
using System.Resources;


namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Набор ключей для ресурс-строк конструктора форм.
    /// </summary>
    public static class GUI_Win_Common_FormDesigner
    {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// The key string is lowercase "text"; lookups match case exactly unless IgnoreCase is set
        /// on the shared manager.
        /// </summary>
        public const string TEXT = "text";

        /// <summary>
        /// Returns the shared OkButtons manager, so any change to those resources changes what this
        /// class resolves.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.OkButtons.Resources.ResourceManager;
            }

        }

        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.OkButtons.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
