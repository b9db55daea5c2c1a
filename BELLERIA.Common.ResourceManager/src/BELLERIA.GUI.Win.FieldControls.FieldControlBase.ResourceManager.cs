using System.Resources;


namespace BELLERIA.Common.ResourceManager
{
    /// <summary>
    /// Набор ключей для ресурсных строк. Контрола отображения поля документа.
    /// </summary>
    public static class FieldControlBase_ResourceManager
    {

        /// <summary>
        /// Ресурсный - ключ имя приложения.
        /// </summary>
        public const string APP_NAME = "APP_NAME";


        /// <summary>
        /// Ключ сообщения о невозможности установки null значения
        /// для некоторых полей документов.
        /// </summary>
        public const string VALUE_NOTBENULL = "VALUE_NOTBENULL";

        /// <summary>
        /// Ресурсный ключ сообщения об удалении прежнего значения
        /// при установке значения по умолчанию.
        /// </summary>
        public const string DEFAULTVALUE_DELETEOLD = "DEFAULTVALUE_DELETEOLD";

        /// <summary>
        /// Ключ для контрола 'Описание поля' 'наименования поля документа'.
        /// </summary>
        public const string FIELD_CAPTION = "FIELD_CAPTION";

        /// <summary>
        /// Ключ для ресурсных строк контрола отображения поля документа,
        /// действие чистить поле.
        /// </summary>
        public const string ACTION_CLEAR_CAPTION = "ACTION_CLEAR_CAPTION";


        /// <summary>
        /// Exposes the base field editor's resource manager for direct or culture-specific lookups.
        /// </summary>
        public static System.Resources.ResourceManager Instance
        {
            get
            {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlBase.Resource.ResourceManager;
            }

        }

        /// <summary>
        /// Returns the text for the key in the current UI culture. Any exception gives empty text.
        /// A key that is not found gives null, so callers showing the result in a message must
        /// allow for null.
        /// </summary>
        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlBase.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }





     
}
