namespace BELLERIA.BLL.Objects.STDAppSrvRef.Resources {
            /// <summary>
            ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public class STDAppSrvLIBType_DefView {

                        private static global::System.Resources.ResourceManager resourceMan;

                        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
                        internal STDAppSrvLIBType_DefView() {
                        }

                        /// <summary>
                        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
                        /// </summary>
                        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                        public static global::System.Resources.ResourceManager ResourceManager {
                                    get {
                                                if (object.ReferenceEquals(resourceMan, null)) {
                                                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAppSrvRef.Resources.STDAppSrvLIBType_DefView", typeof(STDAppSrvLIBType_DefView).Assembly);
                                                            resourceMan = temp;
                                                }
                                                return resourceMan;
                                    }
                        }
            }
}
