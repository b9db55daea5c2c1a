using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    ///  Набор ключей для ресурсных строк кнопок.
    /// </summary>
    public static class GUI_Win_Common_OkButtons
    {
        /// <summary>
        /// Ключ для приложения.
        /// </summary>
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Ключ для кнопки сохранить, поле текст.
        /// </summary>
        public const string buttonSave_Text = "buttonSave.Text";
        /// <summary>
        /// Ключ для кнопки сохранить, поле tooltip.
        /// </summary>
        public const string buttonSave_Tooltip = "buttonSave.Tooltip";

        /// <summary>
        /// Ключ для кнопки применить, поле текст.
        /// </summary>
        public const string buttonApply_Text = "buttonAppl.Text";
        /// <summary>
        /// Ключ для кнопки применить, поле tooltip.
        /// </summary>
        public const string buttonApply_Tooltip = "buttonApply.Tooltip";


        /// <summary>
        /// Ключ для кнопки отмена, поле текст.
        /// </summary>
        public const string buttonCancel_Text = "buttonCancel.Text";
        /// <summary>
        /// Ключ для кнопки отмена, поле tooltip.
        /// </summary>
        public const string buttonCancel_Tooltip = "buttonCancel.Tooltip";


        /// <summary>
        /// Key for the OK button's text.
        /// </summary>
        public const string buttonOK_Text = "buttonOK.Text";
        /// <summary>
        /// Ключ для кнопки OK, поле tooltip.
        /// </summary>
        public const string buttonOK_Tooltip = "buttonOK.Tooltip";

        /// <summary>
        /// Key for the Save and Close button's text.
        /// </summary>
        public const string buttonSaveAndClose_Text = "buttonSaveAndClose.Text";
        /// <summary>
        /// Ключ для кнопки сохранить и закрыть, поле tooltip.
        /// </summary>
        public const string buttonSaveAndClose_Tooltip = "buttonSaveAndClose.ToolTip";

        /// <summary>
        /// Gives callers the underlying resource manager so they can look up texts for another
        /// culture or read resources directly.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.OkButtons.Resources.ResourceManager;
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
                // Uses the current UI culture, because no culture is passed.
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.OkButtons.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
