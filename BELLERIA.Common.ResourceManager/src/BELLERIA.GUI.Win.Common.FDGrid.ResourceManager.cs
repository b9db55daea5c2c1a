using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Набор ключей для ресурсных строк грида.
    /// </summary>
    public static class GUI_Win_Common_FDGrid
    {
        /// <summary>
        /// Ключ для приложения.
        /// </summary>
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Ключ для пунта меню настройки.
        /// </summary>
        public const string MENU_SETTINGS = "MENU_SETTINGS";

        /// <summary>
        /// Ключ для пункта меню обновить.
        /// </summary>
        public const string MENU_REFRESH = "MENU_REFRESH";


        /// <summary>
        /// Key for the menu item that saves the grid's layout.
        /// </summary>
        public const string MENU_SAVELAYOUT = "MENU_SAVELAYOUT";


        /// <summary>
        /// Exposes the grid's resource manager for direct or culture-specific lookups.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.FDGrid.Resources.ResourceManager;
            }

        }

        /// <summary>
        /// Returns the text for the key. Exceptions give empty text; a key that is not found gives
        /// null.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.FDGrid.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
