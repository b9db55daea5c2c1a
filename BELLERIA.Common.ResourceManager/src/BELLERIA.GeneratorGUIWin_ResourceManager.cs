/*
 * Key constants for the generator windows and a lookup into the generator GUI resource set, which
 * sits outside the GUI.GUI tree most other classes here read.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Ресурс — ключи для окон генератора.
    /// </summary>
    public static class GeneratorGUIWin_ResourceManager
    {
        /// <summary>
        /// Ключ приложения.
        /// </summary>
        public const string APP_NAME = "APP_NAME";

        public const string DIALOG_TITLE = "DIALOG_TITLE";
        public const string DATACHANGED_ONCLOSING = "DATACHANGED_ONCLOSING";
        public const string ERROR_LABEL = "ERROR_LABEL";



        /// <summary>
        /// Returns UI-culture text; a missing key gives null, and any exception, such as one for a
        /// null key, gives the empty string.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.Generator.FD.Generator.GUI.Win.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }


    }
}
