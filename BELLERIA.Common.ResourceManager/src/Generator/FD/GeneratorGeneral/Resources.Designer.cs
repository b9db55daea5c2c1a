#pragma warning disable
namespace BELLERIA.Common.ResourceManager.Generator.FD.GeneratorGeneral {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Common.ResourceManager.Generator.FD.GeneratorGeneral.Resources", 
                            typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string ERROR_COMPILE_FAILED {
            get {
                return ResourceManager.GetString("ERROR_COMPILE_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_CREATE_DIR {
            get {
                return ResourceManager.GetString("ERROR_CREATE_DIR", resourceCulture);
            }
        }
        
        internal static string ERROR_CREATE_DIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CREATE_DIR_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_CREATEDIR {
            get {
                return ResourceManager.GetString("ERROR_CREATEDIR", resourceCulture);
            }
        }
        
        internal static string ERROR_DELETEDIR {
            get {
                return ResourceManager.GetString("ERROR_DELETEDIR", resourceCulture);
            }
        }
        
        internal static string ERROR_DIR {
            get {
                return ResourceManager.GetString("ERROR_DIR", resourceCulture);
            }
        }
        
        internal static string ERROR_DIRECTORY_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_DIRECTORY_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENTS_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENTS_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENTS_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENTS_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_FD_LOGIN_FAILED {
            get {
                return ResourceManager.GetString("ERROR_FD_LOGIN_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string ERROR_FILE_SYSTEM_IO_FAILED {
            get {
                return ResourceManager.GetString("ERROR_FILE_SYSTEM_IO_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_FILES_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_FILES_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ERROR_FILES_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_FILES_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_FILESNOTSET {
            get {
                return ResourceManager.GetString("ERROR_FILESNOTSET", resourceCulture);
            }
        }
        
        internal static string ERROR_LOADTEMPLATEFILES {
            get {
                return ResourceManager.GetString("ERROR_LOADTEMPLATEFILES", resourceCulture);
            }
        }
        
        internal static string ERROR_NOTEXIST_BACKUP_FILE {
            get {
                return ResourceManager.GetString("ERROR_NOTEXIST_BACKUP_FILE", resourceCulture);
            }
        }
        
        internal static string ERROR_OUTDIR_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_OUTDIR_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ERROR_OUTDIR_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_OUTDIR_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_PARAMETER {
            get {
                return ResourceManager.GetString("ERROR_PARAMETER", resourceCulture);
            }
        }
        
        internal static string ERROR_SETTINGS_COLLECTION_NOENTRY {
            get {
                return ResourceManager.GetString("ERROR_SETTINGS_COLLECTION_NOENTRY", resourceCulture);
            }
        }
        
        internal static string ERROR_SOURCENOT_IPIECECOLLECTION {
            get {
                return ResourceManager.GetString("ERROR_SOURCENOT_IPIECECOLLECTION", resourceCulture);
            }
        }
        
        internal static string ERROR_SQL_CONNECT_FAILED {
            get {
                return ResourceManager.GetString("ERROR_SQL_CONNECT_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_SQL_DROP_DB {
            get {
                return ResourceManager.GetString("ERROR_SQL_DROP_DB", resourceCulture);
            }
        }
        
        internal static string ERROR_SQL_RESTORE_DB {
            get {
                return ResourceManager.GetString("ERROR_SQL_RESTORE_DB", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATRRIBUTE_NOT_SET", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_ATTRIBUTE {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_DIR {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_DIR", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_DIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_DIR_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_FILE {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILE", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_FILE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string FILE_DUPLACATEATTRIBUTE {
            get {
                return ResourceManager.GetString("FILE_DUPLACATEATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_ATT_GEN {
            get {
                return ResourceManager.GetString("FILEPROPCESS_ATT_GEN", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_BLOCK {
            get {
                return ResourceManager.GetString("FILEPROPCESS_BLOCK", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_FILE_PARAMS {
            get {
                return ResourceManager.GetString("FILEPROPCESS_FILE_PARAMS", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_REPEAT_PARAMS {
            get {
                return ResourceManager.GetString("FILEPROPCESS_REPEAT_PARAMS", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_REPEAT_SOURCE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_REPEAT_SOURCE", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_SOURCE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_SOURCE", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_START_ATT {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_ATT", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_START_COND {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_COND", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_START_FILE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_FILE", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_START_REPEAT {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_REPEAT", resourceCulture);
            }
        }
        
        internal static string FILEPROPCESS_WHILE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_WHILE", resourceCulture);
            }
        }
        
        internal static string GENERATOR_DEFAULTNAME {
            get {
                return ResourceManager.GetString("GENERATOR_DEFAULTNAME", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORENDDELETEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORENDDELETEDIR", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORGETDOCUMENTCOLLECTION {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORGETDOCUMENTCOLLECTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORGETDOCUMENTTYPENAME {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORGETDOCUMENTTYPENAME", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTART {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTART", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTCREATEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEDIR", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTCREATEFILE {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEFILE", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTCREATEFILEEND {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEFILEEND", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTDELETEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTDELETEDIR", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTDOCUMENTTYPENAME {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTDOCUMENTTYPENAME", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTARTPREPAREFILE {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTPREPAREFILE", resourceCulture);
            }
        }
        
        internal static string MESSAGE_GENERATORSTOP {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTOP", resourceCulture);
            }
        }
        
        internal static string MESSAGE_PIECENAMENOTSET {
            get {
                return ResourceManager.GetString("MESSAGE_PIECENAMENOTSET", resourceCulture);
            }
        }
        
        internal static string PARAMETER_DLLS {
            get {
                return ResourceManager.GetString("PARAMETER_DLLS", resourceCulture);
            }
        }
        
        internal static string PARAMETER_OUT_DIR {
            get {
                return ResourceManager.GetString("PARAMETER_OUT_DIR", resourceCulture);
            }
        }
        
        internal static string PARAMETER_TEMPLATE_DIR {
            get {
                return ResourceManager.GetString("PARAMETER_TEMPLATE_DIR", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_ATRRIBUTE_NOTFOUND {
            get {
                return ResourceManager.GetString("TEMPLATE_ATRRIBUTE_NOTFOUND", resourceCulture);
            }
        }
        
        internal static string TEMPLATE_ATRRIBUTES_WRONG {
            get {
                return ResourceManager.GetString("TEMPLATE_ATRRIBUTES_WRONG", resourceCulture);
            }
        }
    }
}
