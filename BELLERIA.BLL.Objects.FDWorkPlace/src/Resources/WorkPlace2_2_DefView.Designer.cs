namespace BELLERIA.BLL.Objects.FDWorkPlace.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы внести или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WorkPlace2_2_DefView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WorkPlace2_2_DefView() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDWorkPlace.Resources.WorkPlace2_2_DefView", typeof(WorkPlace2_2_DefView).Assembly);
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
        ///   Ищет локализованную строку, похожую на {BD852F2C-7361-4046-89C4-ED1E822C7A8D}.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {3688036C-5244-40ea-A48E-23680B5AB5DF}.
        /// </summary>
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {2AE171A8-C8DB-4a06-8C25-BC8329F775B5}.
        /// </summary>
        public static string AWPActionsRef {
            get {
                return ResourceManager.GetString("AWPActionsRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на a807d28f-4e17-4a39-b129-5e80f80394e7.
        /// </summary>
        public static string TheComment {
            get {
                return ResourceManager.GetString("TheComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {BDA50B86-1A87-4b21-A61E-6C11F7D5FF47}.
        /// </summary>
        public static string BaseNameSpace {
            get {
                return ResourceManager.GetString("BaseNameSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {B369C204-9851-44eb-9471-0518A6D14AFD}.
        /// </summary>
        public static string IsSystemApplication {
            get {
                return ResourceManager.GetString("IsSystemApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {086627B0-E2D5-4c23-975D-8B7093EC284D}.
        /// </summary>
        public static string VersionMajor {
            get {
                return ResourceManager.GetString("VersionMajor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {ACBD478E-EB09-434d-97E5-F4295B7CADAC}.
        /// </summary>
        public static string VersionMinor {
            get {
                return ResourceManager.GetString("VersionMinor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {8F474D86-39CA-481c-B7ED-E2F8E144B883}.
        /// </summary>
        public static string VersionBuild {
            get {
                return ResourceManager.GetString("VersionBuild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {C931F38A-4C7D-49e5-B1DC-860C038DFB7D}.
        /// </summary>
        public static string VersionRevision {
            get {
                return ResourceManager.GetString("VersionRevision", resourceCulture);
            }
        }
    }
}
