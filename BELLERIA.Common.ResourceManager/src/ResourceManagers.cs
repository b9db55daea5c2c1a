/*
 * Wraps generated strongly typed resource classes behind static classes that pair string key
 * constants with a GetString lookup. A caller passes one of the constants, or any key, to
 * GetString, which reads the generated class's ResourceManager and returns its string for the
 * thread's current UI culture. Any exception from that lookup is swallowed and string.Empty is
 * returned instead, so UI code does not have to guard a resource read. Most wrappers also expose
 * the underlying ResourceManager through Instance. CommonResourceManager is a separate,
 * overridable base whose lookup returns an empty string.
 */
namespace BELLERIA.Common.ResourceManager {
    using System;

    /// <summary>
    /// Each key constant holds the literal resource name. APP_NAME has the same text in every
    /// wrapper, but each wrapper looks it up in its own resource set, so the same key can yield a
    /// different string per wrapper.
    /// </summary>
    public static class FieldControlGuid_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Returns the ResourceManager object itself rather than strings read from it, so callers
        /// can also use overloads such as GetString(key, culture) or GetObject.
        /// </summary>
        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlGuid.Resource.ResourceManager;
            }
        }

        /// <summary>
        /// Uses the one-argument ResourceManager.GetString, so the lookup follows the thread's
        /// CurrentUICulture. A null key (ArgumentNullException) or an unloadable resource set
        /// (MissingManifestResourceException) is caught and yields string.Empty. A key that simply
        /// does not exist makes ResourceManager return null, so callers can receive either empty or
        /// null.
        /// </summary>
        public static string GetString(string key) {
            // Preset so that an exception caught below leaves an empty string as the result, not
            // null.
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlGuid.Resource.ResourceManager.GetString(key);
            } catch {
            }
            // Both paths reach this return: a failed lookup leaves the preset empty string, and a
            // successful one leaves whatever ResourceManager returned.
            return result;
        }
    }

    /// <summary>
    /// Same pattern as the Guid wrapper; only the resource class that is queried differs.
    /// </summary>
    public static class FieldControlImage_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlImage.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlImage.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlInterval_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlInterval.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlInterval.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlInt_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlInt.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlInt.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlMemo_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// TOOLTIP_MULTILANG has the same text as the key in the String wrapper, but here it is
        /// resolved against the Memo resource set.
        /// </summary>
        public const string TOOLTIP_MULTILANG = "TOOLTIP_MULTILANG";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlMemo.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlMemo.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlMoney_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlMoney.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlMoney.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlRow_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlRow.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlRow.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class FieldControlString_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// The constant's name differs from the key it holds, so GetString(VALUE_NOTCORRECT) asks
        /// the resource set for "VALUE_NOTBENULL".
        /// </summary>
        public const string VALUE_NOTCORRECT = "VALUE_NOTBENULL";
        public const string TOOLTIP_MULTILANG = "TOOLTIP_MULTILANG";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlString.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.FieldControls.FieldControlString.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class GUIManager_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// These keys contain a dot, for example "RowForm.Text", and are passed whole to
        /// ResourceManager without being split.
        /// </summary>
        public const string RowForm_Text = "RowForm.Text";
        public const string DocumentControlForm_Text = "DocumentControlForm.Text";
        public const string RowReferenceFDGrid_Text = "RowReferenceFDGrid.Text";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.GUIManager.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.GUIManager.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// Has no Instance property, so this resource set is reachable here only through GetString.
    /// </summary>
    public static class JournalControl_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        public const string RECORD_COUNT_LABEL = "RECORD_COUNT_LABEL";

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.JournalControl.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// Separate from the JournalControl wrapper: RECORD_COUNT_LABEL has the same key text but
    /// resolves against the Journal resource set.
    /// </summary>
    public static class GUI_Win_Journal_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        public const string RECORD_COUNT_LABEL = "RECORD_COUNT_LABEL";
        public const string ERROR_INSUFFICIENT_PERMISSION = "ERROR_INSUFFICIENT_PERMISSION";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Journal.Resource.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Journal.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// Most keys here match property names of the generated Object Resources class, for example
    /// BUTTON_CLOSE. While Resources.Culture is null, GetString(BUTTON_CLOSE) reads the same entry
    /// with the same culture as Resources.BUTTON_CLOSE.
    /// </summary>
    public static class GUI_Win_Object_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        public const string MESSAGE_DELETE = "MESSAGE_DELETE";
        public const string MESSAGE_LOADING = "MESSAGE_LOADING";
        public const string CAPTION_DELETE = "CAPTION_DELETE";
        public const string BUTTON_DELETE = "BUTTON_DELETE";
        public const string BUTTON_CLOSE = "BUTTON_CLOSE";
        public const string BUTTON_PROPERTIES = "BUTTON_PROPERTIES";
        public const string BUTTON_RIGHTS = "BUTTON_RIGHTS";
        public const string BUTTON_XML = "BUTTON_XML";
        public const string BUTTON_WORD = "BUTTON_WORD";
        public const string BUTTON_REPORT = "BUTTON_REPORT";
        public const string BUTTON_EXCEL = "BUTTON_EXCEL";
        public const string DOCUMENT_CAPTION = "DOCUMENT_CAPTION";
        public const string CAPTION_XML_FILES = "CAPTION_XML_FILES";
        public const string CAPTION_EXCEL_FILES = "CAPTION_EXCEL_FILES";
        public const string CAPTION_WORD_FILES = "CAPTION_WORD_FILES";
        public const string MESSAGE_SAVEDATA = "MESSAGE_SAVEDATA";
        public const string MESSAGE_CORRECTFIELDS = "MESSAGE_CORRECTFIELDS";
        public const string CAPTION_LANGUAGE_LABEL = "CAPTION_LANGUAGE_LABEL";
        public const string DIALOG_XML = "DIALOG_XML";

        public static global::System.Resources.ResourceManager Instance {
            get {
                // The generated class is internal, so this public property gives code outside the
                // assembly its ResourceManager. That instance is created on the first read and
                // then kept in a static field.
                return global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Object.Resources.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                // Unlike the generated properties, this lookup does not pass Resources.Culture. A
                // culture set there affects Resources.BUTTON_CLOSE and its siblings, but not this
                // wrapper.
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Object.Resources.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    public static class RowReferenceControl_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        /// <summary>
        /// The key text differs from the constant names, for example BRIEF_HEDERTEXT holds
        /// "_Brief.HeaderText". The value, not the name, has to match the resource entry.
        /// </summary>
        public const string DOCUMENT_DESCRIPTION_HEADERTEXT = "Document_Description.HeaderText";
        public const string BRIEF_HEDERTEXT = "_Brief.HeaderText";
        public const string DOCUMENT_NAME_HEADERTEXT = "DOCUMENT_NAME_HEADERTEXT";
        public const string DOCUMENT_STATUS_HEADERTEXT = "DOCUMENT_STATUS_HEADERTEXT";

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.RowReferenceControl.Resource.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// Like the JournalControl and RowReferenceControl wrappers, this one exposes only GetString
    /// and no Instance.
    /// </summary>
    public static class GUI_Win_WorkPlace_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        public const string ABOUTBOXTEXT = "ABOUTBOXTEXT";
        public const string ROLECHOOSETEXT = "ROLECHOOSETEXT";

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.WorkPlace.Resources.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// Unlike the static wrappers, this class is instantiable and not sealed, so an instance can be
    /// passed around and a subclass can supply real lookups.
    /// </summary>
    public class CommonResourceManager {
        /// <summary>
        /// The base version ignores its key, including null, reads no resource set, and always
        /// returns string.Empty; an override replaces this behaviour.
        /// </summary>
        public virtual string GetString(string key) {
            return string.Empty;
        }

        public CommonResourceManager() {
        }
    }

    /// <summary>
    /// The generated FDXMLLoader class exposes only APP_NAME, which matches the single constant
    /// here.
    /// </summary>
    public static class WinApps_FDXMLLoader_ResourceManager {
        public const string APP_NAME = "APP_NAME";

        public static global::System.Resources.ResourceManager Instance {
            get {
                // Forwards the generated class's cached instance, which is created on the first
                // read of its ResourceManager property.
                return global::BELLERIA.Common.ResourceManager.WinApps.FDXMLLoader.Resources.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                result = global::BELLERIA.Common.ResourceManager.WinApps.FDXMLLoader.Resources.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }

    /// <summary>
    /// These constants match the four generated FDXMLSaver properties, so both routes read the same
    /// entries. This wrapper uses CurrentUICulture rather than Resources.Culture.
    /// </summary>
    public static class WinApps_FDXMLSaver_ResourceManager {
        public const string APP_NAME = "APP_NAME";
        public const string PROCESSINGOBJECTTYPE_MESSAGE = "PROCESSINGOBJECTTYPE_MESSAGE";
        public const string DOCUMENT_ID_MESSAGE = "DOCUMENT_ID_MESSAGE";
        public const string DONE_MESSAGE = "DONE_MESSAGE";

        public static global::System.Resources.ResourceManager Instance {
            get {
                return global::BELLERIA.Common.ResourceManager.WinApps.FDXMLSaver.Resources.ResourceManager;
            }
        }

        public static string GetString(string key) {
            string result = string.Empty;
            try {
                // As in the other wrappers, an exception here leaves string.Empty, while an
                // unknown key returns null.
                result = global::BELLERIA.Common.ResourceManager.WinApps.FDXMLSaver.Resources.ResourceManager.GetString(key);
            } catch {
            }
            return result;
        }
    }
}
