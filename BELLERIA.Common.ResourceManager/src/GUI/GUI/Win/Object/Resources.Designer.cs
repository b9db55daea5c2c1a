namespace BELLERIA.Common.ResourceManager.GUI.GUI.Win.Object {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически с помощью последующего класса StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        ///<summary>
        ///  Получает кэшированный экземпляр ResourceManager, используемый этим классом.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.Common.ResourceManager.GUI.GUI.Win.Object.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        ///<summary>
        ///  Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///  обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        ///</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New_ForeignKeySelect.
        /// </summary>
        internal static string APP_NAME
        {
            get
            {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть.
        /// </summary>
        internal static string BUTTON_CLOSE {
            get {
                return ResourceManager.GetString("BUTTON_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить.
        /// </summary>
        internal static string BUTTON_DELETE
        {
            get
            {
                return ResourceManager.GetString("BUTTON_DELETE", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Excel...
        /// </summary>
        internal static string BUTTON_EXCEL {
            get {
                return ResourceManager.GetString("BUTTON_EXCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Свойства...
        /// </summary>
        internal static string BUTTON_PROPERTIES
        {
            get
            {
                return ResourceManager.GetString("BUTTON_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Печать...
        /// </summary>
        internal static string BUTTON_REPORT {
            get {
                return ResourceManager.GetString("BUTTON_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Права доступа....
        /// </summary>
        internal static string BUTTON_RIGHTS {
            get {
                return ResourceManager.GetString("BUTTON_RIGHTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Word...
        /// </summary>
        internal static string BUTTON_WORD {
            get {
                return ResourceManager.GetString("BUTTON_WORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML...
        /// </summary>
        internal static string BUTTON_XML
        {
            get
            {
                return ResourceManager.GetString("BUTTON_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание.
        /// </summary>
        internal static string CAPTION_DELETE {
            get {
                return ResourceManager.GetString("CAPTION_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы Excel (*.xlsx)|*.xlsx.
        /// </summary>
        internal static string CAPTION_EXCEL_FILES
        {
            get
            {
                return ResourceManager.GetString("CAPTION_EXCEL_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Язык:.
        /// </summary>
        internal static string CAPTION_LANGUAGE_LABEL {
            get {
                return ResourceManager.GetString("CAPTION_LANGUAGE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы XML (*.xml)|*.xml.
        /// </summary>
        internal static string CAPTION_XML_FILES
        {
            get
            {
                return ResourceManager.GetString("CAPTION_XML_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        internal static string DIALOG_XML {
            get {
                return ResourceManager.GetString("DIALOG_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        internal static string DOCUMENT_CAPTION {
            get {
                return ResourceManager.GetString("DOCUMENT_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;&lt;.
        /// </summary>
        internal static string INFO_SEPARATOR_BEGIN {
            get {
                return ResourceManager.GetString("INFO_SEPARATOR_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt;&gt;.
        /// </summary>
        internal static string INFO_SEPARATOR_END {
            get {
                return ResourceManager.GetString("INFO_SEPARATOR_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заполните выделенные поля!.
        /// </summary>
        internal static string MESSAGE_CORRECTFIELDS {
            get {
                return ResourceManager.GetString("MESSAGE_CORRECTFIELDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы действительно желаете отметить к удалению выбранные объекты?.
        /// </summary>
        internal static string MESSAGE_DELETE
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет загрузка...
        /// </summary>
        internal static string MESSAGE_LOADING
        {
            get
            {
                return ResourceManager.GetString("MESSAGE_LOADING", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить данные перед продолжением?.
        /// </summary>
        internal static string MESSAGE_SAVEDATA {
            get {
                return ResourceManager.GetString("MESSAGE_SAVEDATA", resourceCulture);
            }
        }
    }
}
