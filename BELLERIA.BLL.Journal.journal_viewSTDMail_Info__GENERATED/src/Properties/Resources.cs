/*
 * Gives typed, read-only access to the journal's embedded string resources through one lazily
 * created ResourceManager. Each static property looks up one key with the culture held in Culture,
 * which is null unless set, so the current UI culture applies. JournalManager reads its header
 * keys through ResourceManager directly rather than through these properties.
 */
namespace BELLERIA.BLL.Journal.journal_viewSTDMail_Info__GENERATED.Properties {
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
    public class Resources {
        /// <summary>
        /// Created on first access to ResourceManager and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default; GetString with a null culture falls back to the thread's current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this assembly,
                    // otherwise lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewSTDMail_Info__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// All members are static, so no instance is needed outside the assembly.
        /// </summary>
        internal Resources() {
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
            // Setting Culture changes the language of every property below, but not of lookups
            // that call ResourceManager.GetString without a culture argument.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Journal title key; JournalManager sets its journal name from a literal, not from this
        /// value.
        /// </summary>
        public static string JournalName {
            get {
                return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }

        /// <summary>
        /// Property names replace the dot of the key with an underscore; this one reads
        /// "journal_viewSTDMail_Info__GENERATED_TheFromName.HeaderText", the same key
        /// JournalManager uses for that column header. A missing key returns null.
        /// </summary>
        public static string journal_viewSTDMail_Info__GENERATED_TheFromName_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_TheFromName.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        /// Each column also has a header key prefixed with the view name instead of the journal
        /// code name; JournalManager looks up only the journal-prefixed form.
        /// </summary>
        public static string viewSTDMail_Info_TheFromName_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_TheFromName.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_SentDT_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_SentDT.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_SentDT_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_SentDT.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_TheBody_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_TheBody.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_TheBody_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_TheBody.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_Subject_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_Subject.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_Subject_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_Subject.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_Sended_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_Sended.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_Sended_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_Sended.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_IsDelete_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_IsDelete.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_IsDelete_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_IsDelete.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_CreatedDT_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_CreatedDT.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_CreatedDT_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_CreatedDT.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        /// Server column header key; when it resolves to null or whitespace, JournalManager falls
        /// back to its literal text.
        /// </summary>
        public static string journal_viewSTDMail_Info__GENERATED_SMTPServer_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_SMTPServer.HeaderText", resourceCulture);
            }
        }

        public static string viewSTDMail_Info_SMTPServer_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_SMTPServer.HeaderText", resourceCulture);
            }
        }

        public static string journal_viewSTDMail_Info__GENERATED_IsHTML_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_IsHTML.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        /// View-prefixed IsHTML header key, read with the same culture rule as the rest.
        /// </summary>
        public static string viewSTDMail_Info_IsHTML_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDMail_Info_IsHTML.HeaderText", resourceCulture);
            }
        }
    }
}
