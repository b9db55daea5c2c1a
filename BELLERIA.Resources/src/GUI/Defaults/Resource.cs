namespace BELLERIA.Resources.FD.GUI.Defaults {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        /// <summary>
        /// This cache belongs to this class alone. Each resource class has its own static manager
        /// tied to its own base name.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means the thread's CurrentUICulture decides which satellite resources are used for
        /// the icons below.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check is not synchronized, so a race on first access may build an extra
                // manager. That is harmless because both instances read the same embedded
                // resource.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource
                    // "FD.Resources.FD.GUI.Defaults.Resource" exactly. If it does not, every icon
                    // getter finds nothing.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.GUI.Defaults.Resource", typeof(Resource).Assembly);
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
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon FDUsers_ico {
            get {
                // The lookup is by the file-style name including ".ico". Renaming the property
                // does not change the key, but renaming the resource entry does.
                object obj = ResourceManager.GetObject("FDUsers.ico", resourceCulture);
                // A missing entry gives null, but an entry of a non-Icon type throws on this cast.
                // Each access returns whatever object the manager supplies for the key.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon STDAccount_ico {
            get {
                object obj = ResourceManager.GetObject("STDAccount.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon STDAccountGroup_ico {
            get {
                object obj = ResourceManager.GetObject("STDAccountGroup.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon STDPerson_ico {
            get {
                object obj = ResourceManager.GetObject("STDPerson.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon STDPosition_ico {
            get {
                object obj = ResourceManager.GetObject("STDPosition.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon STDDivisions_ico {
            get {
                object obj = ResourceManager.GetObject("STDDivisions.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon FDRoles_ico {
            get {
                object obj = ResourceManager.GetObject("FDRoles.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
