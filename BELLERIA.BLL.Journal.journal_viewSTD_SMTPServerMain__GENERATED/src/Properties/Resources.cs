/*
 * Gives typed, read-only access to the string resources embedded in this journal's assembly. One
 * ResourceManager is created on first use and cached, and every property fetches its key through
 * it using the Culture set here. The header keys come in two forms: one prefixed with the journal
 * code name, which JournalManager looks up by the same string, and one prefixed with the view
 * name.
 */
namespace BELLERIA.BLL.Journal.journal_viewSTD_SMTPServerMain__GENERATED.Properties
{


[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class Resources
    {

    /// <summary>
    /// Null until ResourceManager is first read, then reused by every lookup.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// While this is null, ResourceManager.GetString uses the current UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// The internal constructor keeps other assemblies from creating instances; all members are
    /// static.
    /// </summary>
    internal Resources()
        {
        }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
        {
        get
            {
            // The name passed must match the embedded resource's full name, or each GetString call
            // fails with MissingManifestResourceException.
            if (Resources.resourceMan == null)
                {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewSTD_SMTPServerMain__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = temp;
                }
            return resourceMan;
            }
        }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture
        {
        get
            {
            return resourceCulture;
            }
        set
            {
            resourceCulture = value;
            }
        }

    /// <summary>
    /// GetString returns null when the key is in neither the chosen culture nor the neutral
    /// resources.
    /// </summary>
    public static string JournalName
        {
        get
            {
            return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }


/// <summary>
/// The key has a dot before HeaderText and matches the key JournalManager passes for this header;
/// the property name uses an underscore there because a dot is not allowed in identifiers.
/// </summary>
public static string journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerMailFrom_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerMailFrom.HeaderText", resourceCulture);
                }
            }


/// <summary>
/// The view-prefixed form of the same header; the JournalManager shown reads only the
/// journal-prefixed keys.
/// </summary>
public static string viewSTD_SMTPServerMain_SMTPServerMailFrom_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_SMTPServerMailFrom.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerPassword_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerPassword.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_SMTPServerPassword_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_SMTPServerPassword.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_SMTPPort_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPPort.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_SMTPPort_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_SMTPPort.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_EMail_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_EMail.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_EMail_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_EMail.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_SMTPServer_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServer.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_SMTPServer_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_SMTPServer.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerLogin_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerLogin.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_SMTPServerLogin_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_SMTPServerLogin.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_IsActive_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_IsActive.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_IsActive_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_IsActive.HeaderText", resourceCulture);
                }
            }


public static string journal_viewSTD_SMTPServerMain__GENERATED_IsSSL_HeaderText
            {
            get
                {
                return ResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_IsSSL.HeaderText", resourceCulture);
                }
            }


public static string viewSTD_SMTPServerMain_IsSSL_HeaderText
            {
            get
                {
                return ResourceManager.GetString("viewSTD_SMTPServerMain_IsSSL.HeaderText", resourceCulture);
                }
            }



    }
}
