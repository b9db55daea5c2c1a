/*
 * Key constants for the generator's general messages and one lookup that reads them from the
 * GeneratorGeneral resource set in the current UI culture. The keys fall into error titles, many
 * with a matching _DESCRIPTION key, FILEPROPCESS_ keys, MESSAGE_GENERATOR keys, PARAMETER_ keys
 * and a closing group of error keys. Callers pass a constant to GetString rather than a literal,
 * so changing a key string here changes which resource entry every caller reads. Each value equals
 * its constant name except ERROR_FILE_SYSTEM_IO_FAILED.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class GeneratorGeneral_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";

        /// <summary>
        /// Titles and descriptions are separate keys, e.g. ERROR_CREATE_DIR and
        /// ERROR_CREATE_DIR_DESCRIPTION, so showing both takes two GetString calls, and either can
        /// return null on its own if its entry is missing.
        /// </summary>
        public const string ERROR_CREATE_DIR = "ERROR_CREATE_DIR";
        public const string ERROR_CREATE_DIR_DESCRIPTION = "ERROR_CREATE_DIR_DESCRIPTION";
        /// <summary>
        /// ERROR_CREATEDIR differs from ERROR_CREATE_DIR only by an underscore, yet they are
        /// distinct resource names read independently.
        /// </summary>
        public const string ERROR_CREATEDIR = "ERROR_CREATEDIR";
        public const string ERROR_DELETEDIR = "ERROR_DELETEDIR";
        public const string ERROR_DIR = "ERROR_DIR";
        public const string ERROR_DIRECTORY_NOT_FOUND = "ERROR_DIRECTORY_NOT_FOUND";
        public const string ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION = "ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION";
        public const string ERROR_DOCUMENTS_NOT_SET = "ERROR_DOCUMENTS_NOT_SET";
        public const string ERROR_DOCUMENTS_NOT_SET_DESCRIPTION = "ERROR_DOCUMENTS_NOT_SET_DESCRIPTION";
        public const string ERROR_FILE_NOT_FOUND = "ERROR_FILE_NOT_FOUND";
        public const string ERROR_FILES_NOT_SET = "ERROR_FILES_NOT_SET";
        public const string ERROR_FILES_NOT_SET_DESCRIPTION = "ERROR_FILES_NOT_SET_DESCRIPTION";
        /// <summary>
        /// Likewise, ERROR_FILESNOTSET and ERROR_FILES_NOT_SET are two separate entries.
        /// </summary>
        public const string ERROR_FILESNOTSET = "ERROR_FILESNOTSET";
        public const string ERROR_LOADTEMPLATEFILES = "ERROR_LOADTEMPLATEFILES";
        public const string ERROR_OUTDIR_NOT_SET = "ERROR_OUTDIR_NOT_SET";
        public const string ERROR_OUTDIR_NOT_SET_DESCRIPTION = "ERROR_OUTDIR_NOT_SET_DESCRIPTION";
        public const string ERROR_PARAMETER = "ERROR_PARAMETER";
        public const string ERROR_SOURCENOT_IPIECECOLLECTION = "ERROR_SOURCENOT_IPIECECOLLECTION";
        public const string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET = "ERROR_TEMPLATE_ATRRIBUTE_NOT_SET";
        public const string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION = "ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION";
        public const string ERROR_TEMPLATE_ATTRIBUTE = "ERROR_TEMPLATE_ATTRIBUTE";
        public const string ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION = "ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION";
        public const string ERROR_TEMPLATE_DIR = "ERROR_TEMPLATE_DIR";
        public const string ERROR_TEMPLATE_DIR_DESCRIPTION = "ERROR_TEMPLATE_DIR_DESCRIPTION";
        public const string ERROR_TEMPLATE_FILE = "ERROR_TEMPLATE_FILE";
        public const string ERROR_TEMPLATE_FILE_DESCRIPTION = "ERROR_TEMPLATE_FILE_DESCRIPTION";
        public const string ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION = "ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION";
        public const string ERROR_UNKNOWN = "ERROR_UNKNOWN";
        public const string ERROR_UNKNOWN_DESCRIPTION = "ERROR_UNKNOWN_DESCRIPTION";
        /// <summary>
        /// Key matching is exact, so FILE_DUPLACATEATTRIBUTE and the FILEPROPCESS_ keys below must
        /// keep this spelling in the resources too.
        /// </summary>
        public const string FILE_DUPLACATEATTRIBUTE = "FILE_DUPLACATEATTRIBUTE";
        public const string FILEPROPCESS_ATT_GEN = "FILEPROPCESS_ATT_GEN";
        public const string FILEPROPCESS_FILE_PARAMS = "FILEPROPCESS_FILE_PARAMS";
        public const string FILEPROPCESS_REPEAT_PARAMS = "FILEPROPCESS_REPEAT_PARAMS";
        public const string FILEPROPCESS_REPEAT_SOURCE = "FILEPROPCESS_REPEAT_SOURCE";
        public const string FILEPROPCESS_SOURCE = "FILEPROPCESS_SOURCE";
        public const string FILEPROPCESS_BLOCK = "FILEPROPCESS_BLOCK";
        public const string FILEPROPCESS_WHILE = "FILEPROPCESS_WHILE";
        public const string FILEPROPCESS_START_ATT = "FILEPROPCESS_START_ATT";
        public const string FILEPROPCESS_START_COND = "FILEPROPCESS_START_COND";
        public const string FILEPROPCESS_START_FILE = "FILEPROPCESS_START_FILE";
        public const string FILEPROPCESS_START_REPEAT = "FILEPROPCESS_START_REPEAT";
        public const string GENERATOR_DEFAULTNAME = "GENERATOR_DEFAULTNAME";
        /// <summary>
        /// Each MESSAGE_GENERATOR key is an independent entry, so adding another means adding both
        /// a constant here and a resource entry with the same name.
        /// </summary>
        public const string MESSAGE_GENERATORENDDELETEDIR = "MESSAGE_GENERATORENDDELETEDIR";
        public const string MESSAGE_GENERATORGETDOCUMENTCOLLECTION = "MESSAGE_GENERATORGETDOCUMENTCOLLECTION";
        public const string MESSAGE_GENERATORGETDOCUMENTTYPENAME = "MESSAGE_GENERATORGETDOCUMENTTYPENAME";
        public const string MESSAGE_GENERATORSTART = "MESSAGE_GENERATORSTART";
        public const string MESSAGE_GENERATORSTARTCREATEDIR = "MESSAGE_GENERATORSTARTCREATEDIR";
        public const string MESSAGE_GENERATORSTARTCREATEFILE = "MESSAGE_GENERATORSTARTCREATEFILE";
        public const string MESSAGE_GENERATORSTARTCREATEFILEEND = "MESSAGE_GENERATORSTARTCREATEFILEEND";
        public const string MESSAGE_GENERATORSTARTDELETEDIR = "MESSAGE_GENERATORSTARTDELETEDIR";
        public const string MESSAGE_GENERATORSTARTDOCUMENTTYPENAME = "MESSAGE_GENERATORSTARTDOCUMENTTYPENAME";
        public const string MESSAGE_GENERATORSTARTPREPAREFILE = "MESSAGE_GENERATORSTARTPREPAREFILE";
        public const string MESSAGE_GENERATORSTOP = "MESSAGE_GENERATORSTOP";
        /// <summary>
        /// PARAMETER_ keys name resource entries, not parameter values;
        /// GetString(PARAMETER_OUT_DIR) returns the localized text stored under
        /// "PARAMETER_OUT_DIR".
        /// </summary>
        public const string PARAMETER_DLLS = "PARAMETER_DLLS";
        public const string PARAMETER_OUT_DIR = "PARAMETER_OUT_DIR";
        public const string PARAMETER_TEMPLATE_DIR = "PARAMETER_TEMPLATE_DIR";
        /// <summary>
        /// These differ from ERROR_TEMPLATE_ATRRIBUTE_NOT_SET by prefix and are separate entries.
        /// </summary>
        public const string TEMPLATE_ATRRIBUTE_NOTFOUND = "TEMPLATE_ATRRIBUTE_NOTFOUND";
        public const string TEMPLATE_ATRRIBUTES_WRONG = "TEMPLATE_ATRRIBUTES_WRONG";
        public const string MESSAGE_PIECENAMENOTSET = "MESSAGE_PIECENAMENOTSET";

        public const string ERROR_SETTINGS_COLLECTION_NOENTRY = "ERROR_SETTINGS_COLLECTION_NOENTRY";

        /// <summary>
        /// The key string lacks the underscore between SYSTEM and IO, so this constant reads the
        /// entry named "ERROR_FILE_SYSTEMIO_FAILED".
        /// </summary>
        public const string ERROR_FILE_SYSTEM_IO_FAILED = "ERROR_FILE_SYSTEMIO_FAILED";
        public const string ERROR_NOTEXIST_BACKUP_FILE = "ERROR_NOTEXIST_BACKUP_FILE";
        public const string ERROR_SQL_CONNECT_FAILED = "ERROR_SQL_CONNECT_FAILED";
        public const string ERROR_SQL_DROP_DB = "ERROR_SQL_DROP_DB";
        public const string ERROR_SQL_RESTORE_DB = "ERROR_SQL_RESTORE_DB";
        public const string ERROR_FD_LOGIN_FAILED = "ERROR_FD_LOGIN_FAILED";
        public const string ERROR_COMPILE_FAILED = "ERROR_COMPILE_FAILED";

        
        /// <summary>
        /// The lookup uses CurrentUICulture and the manager's fallback to neutral resources; a key
        /// found in no culture returns null, and any exception, such as ArgumentNullException for a
        /// null key, is swallowed.
        /// </summary>
        public static string GetString(string key)
        {
            // Returned only when the lookup throws, so callers must treat both null and the empty
            // string as no text.
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.Generator.FD.GeneratorGeneral.Resources.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }

    }
}
