using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    ///  Набор ключей для ресурсных строк кнопок.
    /// </summary>
    public  static class GUI_Win_Common_CommonButtons
    {
        /// <summary>
        /// Ключ для приложения.
        /// </summary>
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Ключ для кнопки OK, поле Text.
        /// </summary>
        public const string buttonOK_Text = "buttonOK.Text";


        /// <summary>
        /// Ключ для кнопки сохранить, поле Text.
        /// </summary>
        public const string buttonSave_Text = "buttonSave.Text";

        /// <summary>
        /// Ключ для кнопки сохранить , поле tooltip.
        /// </summary>
        public const string buttonSave_ToolTip = "buttonSave.ToolTip";

        /// <summary>
        /// Ключ для кнопки сохранить и закрыть, поле текст.
        /// </summary>
        public const string buttonSaveAndClose_Text = "buttonSaveAndClose.Text";
        /// <summary>
        /// Ключ для кнопки сохранить и закрыть, поле tooltip.
        /// </summary>
        public const string buttonSaveAndClose_ToolTip = "buttonSaveAndClose.ToolTip";

        /// <summary>
        /// Ключ для кнопки применить, поле текст.
        /// </summary>
        public const string buttonApply_Text = "buttonApply.Text";
        /// <summary>
        /// Ключ для кнопки применить, поле tooltip.
        /// </summary>
        public const string buttonApply_ToolTip = "buttonApply.ToolTip";


        /// <summary>
        /// Ключ для кнопки отмена, поле текст.
        /// </summary>
        public const string buttonCancel_Text = "buttonCancel.Text";
        /// <summary>
        /// Ключ для кнопки отмена, поле tooltip.
        /// </summary>
        public const string buttonCancel_ToolTip = "buttonCancel.ToolTip";



        /// <summary>
        /// Ключ для кнопки OK, поле tooltip.
        /// </summary>
        public const string buttonOK_ToolTip = "buttonOK.ToolTip";


        /// <summary>
        /// Ключ для кнопки редактировать, поле Text.
        /// </summary>
        public const string buttonEdit_Text = "buttonEdit.Text";


        /// <summary>
        /// Ключ для кнопки просмотр, поле Text.
        /// </summary>
        public const string buttonView_Text = "buttonView.Text";


        /// <summary>
        /// Ключ для кнопки редактировать, поле tooltip.
        /// </summary>
        public const string buttonEdit_ToolTip = "buttonEdit.ToolTip";


        /// <summary>
        /// Ключ для кнопки просмотр, поле tooltip.
        /// </summary>
        public const string buttonView_ToolTip = "buttonView.ToolTip";


        /// <summary>
        /// Ключ для кнопки добавить, поле Text.
        /// </summary>
        public const string buttonAdd_Text = "buttonAdd.Text";


        /// <summary>
        /// Ключ для кнопки добавить, поле tooltip.
        /// </summary>
        public const string buttonAdd_ToolTip = "buttonAdd.ToolTip";


        /// <summary>
        /// Ключ для кнопки скопировать, поле tooltip.
        /// </summary>
        public const string buttonCopy_ToolTip = "buttonCopy.ToolTip";


        /// <summary>
        /// Ключ для кнопки скопировать, поле Text.
        /// </summary>
        public const string buttonCopy_Text = "buttonCopy.Text";

        
        /// <summary>
        /// Ключ для кнопки вставить, поле tooltip.
        /// </summary>
        public const string buttonPaste_ToolTip = "buttonPaste.ToolTip";


        /// <summary>
        /// Ключ для кнопки вставить, поле Text.
        /// </summary>
        public const string buttonPaste_Text = "buttonPaste.Text";


        /// <summary>
        /// Ключ для кнопки удалить, поле tooltip.
        /// </summary>
        public const string buttonDelete_ToolTip = "buttonDelete.ToolTip";


        /// <summary>
        /// Ключ для кнопки удалить, поле Text
        /// </summary>
        public const string buttonDelete_Text = "buttonDelete.Text";


        /// <summary>
        /// Ключ для кнопки обновить, поле tooltip
        /// </summary>
        public const string buttonRefresh_ToolTip = "buttonRefresh.ToolTip";


        /// <summary>
        /// Ключ для кнопки обновить, поле Text
        /// </summary>
        public const string buttonRefresh_Text = "buttonRefresh.Text";

        /// <summary>
        /// Key for the multiple selection text.
        /// </summary>
        public const string MULTISELECT = "MULTISELECT";


        /// <summary>
        /// Key for the demo label's text.
        /// </summary>
        public const string labelDemo_Text = "labelDemo.Text";


        /// <summary>
        /// Exposes the common buttons' resource manager for direct or culture-specific lookups.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.CommonButtons.Resources.ResourceManager;
            }

        }

        /// <summary>
        /// Returns the text for the key in the current UI culture. Any exception gives empty text.
        /// A key that is not found gives null, so callers assigning the result to a control's text
        /// must accept null.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Common.CommonButtons.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
