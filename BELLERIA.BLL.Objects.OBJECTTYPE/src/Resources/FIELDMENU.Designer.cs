#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.OBJECTTYPE.Resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените свой файл ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FIELDMENU {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDMENU() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDMENU", typeof(FIELDMENU).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на ЭЛЕМЕНТЫ МЕНЮ.
        /// </summary>
        public static string FIELDMENU_Caption {
            get {
                return ResourceManager.GetString("FIELDMENU_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЭЛЕМЕНТЫ МЕНЮ.
        /// </summary>
        public static string FIELDMENU_Description {
            get {
                return ResourceManager.GetString("FIELDMENU_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование элемента в меню.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Caption {
            get {
                return ResourceManager.GetString("FIELD_Caption_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отображаемый заголовок элемента на экране.
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Всплывающая подсказка.
        /// </summary>
        public static string FIELD_ToolTip_Caption {
            get {
                return ResourceManager.GetString("FIELD_ToolTip_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текст всплывающей подсказки при наведении курсора мыши на данный элемент интерфейса.
        /// </summary>
        public static string FIELD_ToolTip_Description {
            get {
                return ResourceManager.GetString("FIELD_ToolTip_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Элемент меню.
        /// </summary>
        public static string FIELD_IsMenuItem_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsMenuItem_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак того, что данный элемент отображается в главном меню системы.
        /// </summary>
        public static string FIELD_IsMenuItem_Description {
            get {
                return ResourceManager.GetString("FIELD_IsMenuItem_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кнопка панели инструментов.
        /// </summary>
        public static string FIELD_IsToolBarButton_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsToolBarButton_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак того, что данный элемент отображается на панели инструментов главного окна системы.
        /// </summary>
        public static string FIELD_IsToolBarButton_Description {
            get {
                return ResourceManager.GetString("FIELD_IsToolBarButton_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Горячая клавиша.
        /// </summary>
        public static string FIELD_HotKey_Caption {
            get {
                return ResourceManager.GetString("FIELD_HotKey_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Клавиша/клаиши присваемые данному элементу меню как &quot;горячие&quot;.
        /// </summary>
        public static string FIELD_HotKey_Description {
            get {
                return ResourceManager.GetString("FIELD_HotKey_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сборка.
        /// </summary>
        public static string FIELD_AssemblyName_Caption {
            get {
                return ResourceManager.GetString("FIELD_AssemblyName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование сборки, где находится класс в котором реализуется кнопка панели инструментов или пункт главного меню.
        /// </summary>
        public static string FIELD_AssemblyName_Description {
            get {
                return ResourceManager.GetString("FIELD_AssemblyName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Класс.
        /// </summary>
        public static string FIELD_ClassName_Caption {
            get {
                return ResourceManager.GetString("FIELD_ClassName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Класс в котором реализуется кнопка панели инструментов или пункт главного меню.
        /// </summary>
        public static string FIELD_ClassName_Description {
            get {
                return ResourceManager.GetString("FIELD_ClassName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конфигурация.
        /// </summary>
        public static string FIELD_ClassConfig_Caption {
            get {
                return ResourceManager.GetString("FIELD_ClassConfig_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на J-String конфигурация объекта выбранного пункта меню.
        /// </summary>
        public static string FIELD_ClassConfig_Description {
            get {
                return ResourceManager.GetString("FIELD_ClassConfig_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        public static string FIELD_Code_Caption {
            get {
                return ResourceManager.GetString("FIELD_Code_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код выбранного элемента меню.
        /// </summary>
        public static string FIELD_Code_Description {
            get {
                return ResourceManager.GetString("FIELD_Code_Description", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
