/*
 * Gives localized caption and description strings for the STDAccountGroup document and its
 * STDAccountGroupItems part, with one static class for each. Every property getter asks its
 * class's ResourceManager for a fixed key and passes that class's Culture value. While Culture is
 * null, lookups follow the current thread's CurrentUICulture. The two classes keep separate
 * managers, separate culture settings and separate resource files, so a key used in both, such as
 * FIELD_Note_Caption, can resolve to different text in each. No setup call is needed, because the
 * first property read creates the manager.
 */
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;

namespace BELLERIA.BLL.Objects.STDAccountGroup.Resources {
    #region STDAccountGroup

    /// <summary>
    /// Resources for STDAccountGroup
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class STDAccountGroup
    {
        /// <summary>
        /// Cached manager, null until the first read of ResourceManager; only the properties of
        /// this class use it, and STDAccountGroupItems has its own.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup in this class. It stays null by default, which makes
        /// GetString use the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor is internal and empty because every member is static; the attribute
        /// silences the analyzer warning that it is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDAccountGroup()
        {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Builds the manager on the first read only, and later reads return the same
                // instance, so resource sets it has already loaded are reused.
                if ((resourceMan == null))
                {
                    // The base name must match the embedded resource name in this type's assembly.
                    // If no matching resources exist, lookups throw
                    // MissingManifestResourceException instead of returning text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAccountGroup.Resources.STDAccountGroup", typeof(STDAccountGroup).Assembly);
                    resourceMan = temp;
                }
                // Every string property below goes through this getter, so the first property read
                // triggers the construction above.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Returns null until a caller sets a culture.
                return resourceCulture;
            }
            set
            {
                // The value applies only to this class's properties; for example, setting fr-FR
                // here leaves STDAccountGroupItems lookups on the thread's CurrentUICulture.
                // Setting null again restores the thread-culture behaviour.
                resourceCulture = value;
            }
        }

        // Document
        /// <summary>
        /// Resource for Document.Caption.
        /// </summary>
        public static string STDAccountGroup_Caption
        {
            get 
            { 
                // GetString searches the chosen culture and then its parents down to the neutral
                // resources, for example de-AT, then de, then invariant. It returns null if none
                // of them holds the key.
                return ResourceManager.GetString("STDAccountGroup_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Document.Description.
        /// </summary>
        public static string STDAccountGroup_Description
        {
            get 
            { 
                return ResourceManager.GetString("STDAccountGroup_Description", resourceCulture); 
            }
        }

        #region Fields


        // Name
        /// <summary>
        /// Resource for Field Name.Caption.
        /// </summary>
        public static string FIELD_Name_Caption
        {
            get 
            { 
                // The key text must match the entry name in the resource file exactly; a misspelt
                // key yields null rather than an exception.
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field Name.Description.
        /// </summary>
        public static string FIELD_Name_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture); 
            }
        }

        // GroupCode
        /// <summary>
        /// Resource for Field GroupCode.Caption.
        /// </summary>
        public static string FIELD_GroupCode_Caption
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_GroupCode_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field GroupCode.Description.
        /// </summary>
        public static string FIELD_GroupCode_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_GroupCode_Description", resourceCulture); 
            }
        }

        // STDAccountRef
        /// <summary>
        /// Resource for Field STDAccountRef.Caption.
        /// </summary>
        public static string FIELD_STDAccountRef_Caption
        {
            get 
            { 
                // Uses the same key as STDAccountGroupItems.FIELD_STDAccountRef_Caption but reads
                // this class's resource file, so the two captions can differ.
                return ResourceManager.GetString("FIELD_STDAccountRef_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field STDAccountRef.Description.
        /// </summary>
        public static string FIELD_STDAccountRef_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_STDAccountRef_Description", resourceCulture); 
            }
        }

        // Note
        /// <summary>
        /// Resource for Field Note.Caption.
        /// </summary>
        public static string FIELD_Note_Caption
        {
            get 
            { 
                // Resolved with resourceCulture at the moment of the call, so changing Culture
                // later affects later reads but not strings already returned.
                return ResourceManager.GetString("FIELD_Note_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field Note.Description.
        /// </summary>
        public static string FIELD_Note_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_Note_Description", resourceCulture); 
            }
        }

        #endregion
    }
    #endregion

    #region STDAccountGroupItems

    /// <summary>
    /// Resources for STDAccountGroupItems
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class STDAccountGroupItems
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDAccountGroupItems()
        {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Works like the lazy creation in STDAccountGroup, but fills this class's own
                // field, so each class loads its resources separately.
                if ((resourceMan == null))
                {
                    // The base name differs from the STDAccountGroup class only in its last
                    // segment, so it points to a separate embedded resource file in the same
                    // assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAccountGroup.Resources.STDAccountGroupItems", typeof(STDAccountGroupItems).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // Independent of STDAccountGroup.Culture; code that wants both classes in one
                // language must set both properties.
                resourceCulture = value;
            }
        }

        // Document
        /// <summary>
        /// Resource for Document.Caption.
        /// </summary>
        public static string STDAccountGroupItems_Caption
        {
            get 
            { 
                // Follows the same fallback as the other getters: the requested culture, then its
                // parents, then the neutral resources, returning null if the key is absent.
                return ResourceManager.GetString("STDAccountGroupItems_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Document.Description.
        /// </summary>
        public static string STDAccountGroupItems_Description
        {
            get 
            { 
                return ResourceManager.GetString("STDAccountGroupItems_Description", resourceCulture); 
            }
        }

        #region Fields


        // STDAccountRef
        /// <summary>
        /// Resource for Field STDAccountRef.Caption.
        /// </summary>
        public static string FIELD_STDAccountRef_Caption
        {
            get 
            { 
                // This key also exists in STDAccountGroup, but this getter reads it from the
                // STDAccountGroupItems resources only.
                return ResourceManager.GetString("FIELD_STDAccountRef_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field STDAccountRef.Description.
        /// </summary>
        public static string FIELD_STDAccountRef_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_STDAccountRef_Description", resourceCulture); 
            }
        }

        // IsActive
        /// <summary>
        /// Resource for Field IsActive.Caption.
        /// </summary>
        public static string FIELD_IsActive_Caption
        {
            get 
            { 
                // Caption for the IsActive field, which appears only in this class and has no
                // counterpart in STDAccountGroup.
                return ResourceManager.GetString("FIELD_IsActive_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field IsActive.Description.
        /// </summary>
        public static string FIELD_IsActive_Description
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_IsActive_Description", resourceCulture); 
            }
        }

        // Note
        /// <summary>
        /// Resource for Field Note.Caption.
        /// </summary>
        public static string FIELD_Note_Caption
        {
            get 
            { 
                return ResourceManager.GetString("FIELD_Note_Caption", resourceCulture); 
            }
        }

        /// <summary>
        /// Resource for Field Note.Description.
        /// </summary>
        public static string FIELD_Note_Description
        {
            get 
            { 
                // Like every getter here, this one calls ResourceManager each time, so a changed
                // Culture affects the next read.
                return ResourceManager.GetString("FIELD_Note_Description", resourceCulture); 
            }
        }

        #endregion
    }
    #endregion
}
