namespace BELLERIA.Common.ResourceManager.BLL.FD.BLL.Fields.FieldDateTimeDefaultValue {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и и тому подобного.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Common.ResourceManager.BLL.FD.BLL.Fields.FieldDateTimeDefaultValue.Resource" +
                            "", typeof(Resource).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DEFAULTVALUE_CAPTION1 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_CAPTION1", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_CAPTION2 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_CAPTION2", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_CAPTION3 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_CAPTION3", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_NEEDCONTROL1 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_NEEDCONTROL1", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_NEEDCONTROL2 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_NEEDCONTROL2", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_NEEDCONTROL3 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_NEEDCONTROL3", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_VALUE1 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_VALUE1", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_VALUE2 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_VALUE2", resourceCulture);
            }
        }
        
        internal static string DEFAULTVALUE_VALUE3 {
            get {
                return ResourceManager.GetString("DEFAULTVALUE_VALUE3", resourceCulture);
            }
        }
    }
}
