/*
 * Manages documents for a session-based business layer. It reads the lock mode, language,
 * form-design and logging settings from a fixed XML attributes file, using a per-type parsing rule
 * with a default for each missing key. It runs named server procedures through the connected
 * session and caches the session's allow-list of procedures. It keeps a keyed store of arbitrary
 * objects and forwards document information events to its subscribers. It builds document objects
 * from a data view: it finds a document assembly, applies the effective access rights, loads the
 * data, caches the document per session and reopens it writable when the rights allow it.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.Resources.FD.BLL.DocumentManager;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Reflection;

namespace BELLERIA.BLL
{
    public partial class DocumentManager : IDocumentManager, IEventable, IFDCustomObjects, IFDLogger, IDisposable
    {
        /// <summary>
        /// Attribute keys looked up in the file named by GetCustomAttributesFileName;
        /// attributesLoad reads every one of these keys, and the LOG keys feed the logger settings.
        /// </summary>
        protected const string ATTRIBUTES_LOCKTYPE = "LockType";
        protected const string ATTRIBUTES_DEFAULTLANGUAGE = "DefaultLanguage";
        protected const string ATTRIBUTES_MULTILANGUAGE = "MultiLanguage";
        protected const string ATTRIBUTES_ALLOWFORMDESIGN = "AllowFormDesign";
        protected const string ATTRIBUTES_LOGAllow = "LOGAllow";
        protected const string ATTRIBUTES_LOGDebugConsoleLevel = "LOGDebugConsoleLevel";
        protected const string ATTRIBUTES_LOGDebugWriteConsole = "LOGDebugWriteConsole";
        protected const string ATTRIBUTES_LOGDebugWriteFile = "LOGDebugWriteFile";
        protected const string ATTRIBUTES_LOGDebugFileLevel = "LOGDebugFileLevel";
        protected const string ATTRIBUTES_LOGPath = "LOGPath";
        protected const string ATTRIBUTES_LOGFileName = "LOGFileName";
        protected const string ATTRIBUTES_LOGLogFileMaxLength = "LOGLogFileMaxLength";
        protected const string ATTRIBUTES_LOGDebugWriteSyslog = "LOGDebugWriteSyslog";
        protected const string ATTRIBUTES_LOGDebugSyslogLevel = "LOGDebugSyslogLevel";
        protected const string ATTRIBUTES_LOGDebugSubscribeLevel = "LOGDebugSubscribeLevel";
        protected const string ATTRIBUTES_LOGProductName = "LOGProductName";
        protected const string ATTRIBUTES_LOGDebugExtraData = "LOGDebugExtraData";
        protected const string DBSETTINGS_DICTIONARY_NAME = "FDDBSettings";
        protected const string DBSETTINGS_COLL_NAME = "DBSettings";
        protected const string DBSETTINGS_DEFLANGUAGE_FIELD = "DefLanguageRef";
        protected const string DBSETTINGS_LOCKTYPE_FIELD = "LockType";
        
        private const string FDLOGKEY = "FDLOG";
        private const string DEFAULT_XML_FILENAME = "FDSites.xml";
        protected const string DEFVIEW_POSTFIX = "_DefView";
        private const int SESSIONTOUCH_INTERVAL = 10000;
        private const int SESSIONTOUCH_RECONNECT_INTERVAL = 5000;

        #region IDocumentManager Members

        /// <summary>
        /// Reads and writes default_Language_system, which is a separate field from
        /// default_DB_Language_system, the language that _documentLoad gives to new documents.
        /// </summary>
        string IDocumentManager.Default_Language_System
        {
            get
            {
                return  default_Language_system;
            }
            set
            {
                default_Language_system=value;
            }
        }

        /// <summary>
        /// Holds the value that attributesLoad last parsed from the MultiLanguage attribute; it
        /// stays false unless that attribute is present, not blank and not "0".
        /// </summary>
        bool IDocumentManager.MultiLanguage_System
        {
            get
            {
                return default_MultiLanguage;
            }
        }

        /// <summary>
        /// Holds the value that attributesLoad last parsed from AllowFormDesign, using the same
        /// rule as MultiLanguage: only a missing, blank or "0" value turns it off.
        /// </summary>
        bool IDocumentManager.AllowFormDesign
        {
            get
            {
                return default_AllowFormDesign;
            }
        }

        /// <summary>
        /// One resource set per manager instance, created with the object and exposed read-only
        /// through the interface.
        /// </summary>
        readonly DocumentManagerResources resources_ = new DocumentManagerResources();

        DocumentManagerResources IDocumentManager.Resources
        {
            get
            {
                return resources_;
            }
        }

        /// <summary>
        /// Builds a new provider over the attributes file on each call, so calling this again picks
        /// up edits to the file; every setting below is overwritten, with nothing merged from
        /// earlier values.
        /// </summary>
        private void attributesLoad()
        {
           
            CustomAttributesProvider custom_atributes_provider = new CustomAttributesProvider(GetCustomAttributesFileName());
            //Read lock type attribute

            string tmp = custom_atributes_provider.AttributeByName(ATTRIBUTES_LOCKTYPE)?.Value ?? String.Empty;
            // The match ignores case, so "User", "USER" and "user" all select user locking; a
            // missing attribute becomes an empty string and, like any unknown text, falls to
            // NoLock.
            switch (tmp.ToLower())
            {
                case "user":
                    {
                        default_LockType = LockType.User;
                        break;
                    }
                case "session":
                    {
                        default_LockType = LockType.Session;
                        break;
                    }
                default:
                    {
                        default_LockType = LockType.NoLock;
                        break;
                    }
            }
            
            // Any present, non-blank value other than "0" counts as on; for example "1" or "yes"
            // both enable multi-language mode.
            string attribute = custom_atributes_provider.AttributeByName(ATTRIBUTES_MULTILANGUAGE)?.Value;
            if (String.IsNullOrWhiteSpace(attribute) || attribute == "0")
            {
                default_MultiLanguage = false;
            }
            else
            {
                default_MultiLanguage = true;
            }
                

            // The language is kept as raw text here; a blank or missing attribute is normalised to
            // an empty string so later code never sees null.
            string single_language_attribute= custom_atributes_provider.AttributeByName(ATTRIBUTES_DEFAULTLANGUAGE)?.Value;
            if (String.IsNullOrWhiteSpace(single_language_attribute))
            {
                default_Language_notparsed = String.Empty;
            }
            else
            {
                default_Language_notparsed = single_language_attribute;
            }            
            attribute = custom_atributes_provider.AttributeByName(ATTRIBUTES_ALLOWFORMDESIGN)?.Value;
            if (String.IsNullOrWhiteSpace(attribute) || attribute == "0")
            {
                default_AllowFormDesign = false;
            }
            else
            {
                default_AllowFormDesign = true;
            }
            // Each logging setting falls back to its ATTR_default_ value only when the attribute
            // is absent; see the helper methods for what a present but blank or unparsable value
            // yields.
            ATTR_LOGAllow = ReadAttributeBool(custom_atributes_provider, ATTRIBUTES_LOGAllow, ATTR_default_LOGAllow);
            ATTR_LOGDebugWriteConsole = ReadAttributeBool(custom_atributes_provider, ATTRIBUTES_LOGDebugWriteConsole, ATTR_default_LOGDebugWriteConsole);
            ATTR_LOGDebugConsoleLevel = ReadAttributeLogLevel(custom_atributes_provider, ATTRIBUTES_LOGDebugConsoleLevel, ATTR_default_LOGDebugConsoleLevel);
            ATTR_LOGDebugWriteFile = ReadAttributeBool(custom_atributes_provider, ATTRIBUTES_LOGDebugWriteFile, ATTR_default_LOGDebugWriteFile);
            // The logger's active level follows the file level and is assigned right after it is
            // read, so the console and syslog levels do not change it.
            ATTR_LOGDebugFileLevel = ReadAttributeLogLevel(custom_atributes_provider, ATTRIBUTES_LOGDebugFileLevel, ATTR_default_LOGDebugFileLevel);
            ((IFDLogger)this).LogLevel = ATTR_LOGDebugFileLevel;
            ATTR_LOGPath = ReadAttributeString(custom_atributes_provider, ATTRIBUTES_LOGPath, ATTR_default_LOGPath);
            ATTR_LOGFileName = ReadAttributeString(custom_atributes_provider, ATTRIBUTES_LOGFileName, ATTR_default_LOGFileName);
            ATTR_LOGLogFileMaxLength = ReadAttributeInt(custom_atributes_provider, ATTRIBUTES_LOGLogFileMaxLength, ATTR_default_LOGLogFileMaxLength);
            ATTR_LOGDebugWriteSyslog = ReadAttributeBool(custom_atributes_provider, ATTRIBUTES_LOGDebugWriteSyslog, ATTR_default_LOGDebugWriteSyslog);
            ATTR_LOGDebugSyslogLevel = ReadAttributeLogLevel(custom_atributes_provider, ATTRIBUTES_LOGDebugSyslogLevel, ATTR_default_LOGDebugSyslogLevel);
            ATTR_LOGDebugSubscribeLevel = ReadAttributeLogLevel(custom_atributes_provider, ATTRIBUTES_LOGDebugSubscribeLevel, ATTR_default_LOGDebugSubscribeLevel);
            ATTR_LOGDebugExtraData = ReadAttributeBool(custom_atributes_provider, ATTRIBUTES_LOGDebugExtraData, ATTR_default_LOGDebugExtraData);
            ATTR_LOGProductName = ReadAttributeString(custom_atributes_provider, ATTRIBUTES_LOGProductName, ATTR_default_LOGProductName);
        }

        /// <summary>
        /// Three outcomes: attribute missing returns the default; present with a valid integer
        /// returns that integer; present but not an integer (for example "12a") returns the
        /// default; present but blank leaves ret at its initial 0.
        /// </summary>
        private int ReadAttributeInt(CustomAttributesProvider att_provider,string AttributeName,int AttributeDefaultValue)
        {
            int ret = 0;
            ICustomAttribute cat = att_provider.AttributeByName(AttributeName);
            if (cat != null)
            {
                if (!string.IsNullOrWhiteSpace(cat.Value))
                {
                    int l = 0;
                    if (int.TryParse(cat.Value, out l))
                    {
                        ret= l;
                    }
                    else
                    {
                        ret = AttributeDefaultValue;
                    }
                }
            }
            else
            {
                ret = AttributeDefaultValue;
            }
            return ret;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "Debug" maps to Debug, but "debug", a blank value
        /// or any other text maps to Never, so the default applies only when the attribute is
        /// missing.
        /// </summary>
        private FDLogEventLevel ReadAttributeLogLevel(CustomAttributesProvider att_provider, string AttributeName, FDLogEventLevel AttributeDefaultValue)
        {
            FDLogEventLevel ret = FDLogEventLevel.Never;
            ICustomAttribute cat = att_provider.AttributeByName(AttributeName);
            if (cat != null)
            {                
                switch (cat.Value)
                {
                    case "Verbose":
                        ret = FDLogEventLevel.Verbose;
                        break;
                    case "Debug":
                        ret = FDLogEventLevel.Debug;
                        break;
                    case "Information":
                        ret = FDLogEventLevel.Information;
                        break;
                    case "Warning":
                        ret = FDLogEventLevel.Warning;
                        break;
                    case "Error":
                        ret = FDLogEventLevel.Error;
                        break;
                    case "Fatal":
                        ret = FDLogEventLevel.Fatal;
                        break;
                    default:
                        ret = FDLogEventLevel.Never;
                        break;
                }                
            }
            else
            {
                ret = AttributeDefaultValue;
            }
            return ret;
        }

        /// <summary>
        /// A missing attribute returns the default, while a present but blank attribute returns
        /// String.Empty rather than the default.
        /// </summary>
        private string ReadAttributeString(CustomAttributesProvider att_provider, string AttributeName, string AttributeDefaultValue)
        {
            string ret = String.Empty;
            ICustomAttribute cat = att_provider.AttributeByName(AttributeName);
            if (cat != null)
            {
                if (!string.IsNullOrWhiteSpace(cat.Value))
                {
                    ret =(cat.Value);
                }
              
            }
            else
            {
                ret = AttributeDefaultValue;
            }
            return ret;
        }

        /// <summary>
        /// Only a blank value or the literal "0" means false; any other present value, such as "1"
        /// or "true", means true; the default is used only when the attribute is absent.
        /// </summary>
        private bool ReadAttributeBool(CustomAttributesProvider att_provider, string AttributeName, bool AttributeDefaultValue)
        {
            ICustomAttribute cat = att_provider.AttributeByName(AttributeName);
            if (cat != null)
            {
                if (String.IsNullOrWhiteSpace(cat.Value) || cat.Value == "0")
                {
                   return false;                  
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return AttributeDefaultValue;
            }
        }

        /// <summary>
        /// Exposes the same fixed name that attributesLoad opens.
        /// </summary>
        string IDocumentManager.CustomAttributesFileName
        {
            get
            {
                return GetCustomAttributesFileName();
            }
        }

        #endregion

        /// <summary>
        /// Returns a bare file name with no directory, so the provider resolves it against whatever
        /// base path it uses.
        /// </summary>
        public string GetCustomAttributesFileName()
        {
            string xml_file_name = "FD.DocumentManager.xml";
            return xml_file_name;
        }

        /// <summary>
        /// Built lazily on first access and kept afterwards, so later changes on the server are not
        /// seen. The two seeded entries are allowed before any server data arrives.
        /// </summary>
        protected Dictionary<string, bool> RegisteredProcedures
        {
            get
            {
                if (registeredProcedures_ == null)
                {
                    registeredProcedures_ = new Dictionary<string, bool>();
                    registeredProcedures_.Add("FDSetAccount", true);
                    registeredProcedures_.Add("FDGetRegisteredProcs", true);
                    // Needs activeSession to be set on first access. If this call fails, the list
                    // holds only the two seeded procedures.
                    ExecutionResultDataView execRes = activeSession.GetRegisteredProcedures();
                    if (((ExecutionResult)execRes).Success)
                    {
                        foreach (DataRowView r in execRes.Result)
                        {
                            string procname = String.Empty;
                            int allow = 0;
                            procname = r["Name"].ToString();
                            // The IsAllowed column must hold a boxed Int32 for this unboxing cast
                            // to succeed; any non-zero value means allowed.
                            allow = (int)r["IsAllowed"];
                            // A server row can overwrite a seeded entry or an earlier row with the
                            // same name; the last row for a given name wins.
                            if (!registeredProcedures_.ContainsKey(procname))
                            {
                                registeredProcedures_.Add(procname, (allow == 0 ? false : true));
                            }
                            else
                            {
                                registeredProcedures_[procname] = (allow == 0 ? false : true);
                            }
                        }
                    }
                }
                return registeredProcedures_;
            }
        }

        /// <summary>
        /// Reading the property triggers the lazy build, so the backing field is filled by the time
        /// it is indexed; a name that is not listed returns false.
        /// </summary>
        protected bool RegisteredProceduresIsAllow(string name)
        {
            if (RegisteredProcedures.ContainsKey(name))
            {
                return registeredProcedures_[name];
            }
            return false;
        }

        /// <summary>
        /// Convenience overload that discards the detailed execution result; callers see only the
        /// view, or null on failure.
        /// </summary>
        public DataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter Filter)
        {
            ExecutionResult er;
            return ExecuteRegisteredProcData(Name,parameters,Filter,out er);
        }

        /// <summary>
        /// Convenience overload that returns only the success flag.
        /// </summary>
        public bool ExecuteRegisteredProc(string Name, FDParameterCollection parameters,IFDFilter Filter)
        {
            ExecutionResult er;
            return ExecuteRegisteredProc(Name,parameters, Filter, out er);
        }

        /// <summary>
        /// Checks run in order: session connectivity first, then the procedure name, and only then
        /// is the filter prepared and the call sent. A blank name fails without a log entry, unlike
        /// the data-returning variant.
        /// </summary>
        public bool ExecuteRegisteredProc(string Name, FDParameterCollection parameters, IFDFilter Filter, out ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                // The parameter values go into the log only when extra debug data is enabled in
                // the attributes file.
                if (ATTR_LOGDebugExtraData)
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL_DESCRIPTION).AddParameter("Procedure", Name).AddFDParameterCollection(parameters));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL_DESCRIPTION).AddParameter("Procedure", Name));
                }
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(Name))
            {
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION,"Name==null"));
                return false;
            }
            else
            {
                // The filter is prepared in place before the session call, so the caller's filter
                // object may be changed by this method.
                prepareFilter(Filter);
                execResult = session.ExecuteRegisteredProc(Name, parameters, Filter);
                return  execResult.Success;
            }
        }

        /// <summary>
        /// Returns the result view on success and null on every failure, with the reason in
        /// execResult, so callers must check execResult rather than test only for null.
        /// </summary>
        public DataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter Filter, out ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                if (ATTR_LOGDebugExtraData) {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL_DESCRIPTION).AddParameter("Procedure", Name).AddFDParameterCollection(parameters));
                } else {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL_DESCRIPTION).AddParameter("Procedure", Name));                   
                }
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return null;
            }
            else if (String.IsNullOrWhiteSpace(Name))
            {
                if (ATTR_LOGDebugExtraData) {
                    // With extra data on, the logged message text is the blank name itself and the
                    // parameter collection is attached; without it, a formatted missing-parameter
                    // message is logged.
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Name).AddFDParameterCollection(parameters));
                } else {
                    Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Name==null")));
                }
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Name==null"));
                return null;
            }
            else 
            {
                
                prepareFilter(Filter);
                ExecutionResultDataView resultdata = session.ExecuteRegisteredProcData(Name, parameters, Filter);
                if (!resultdata.Success)
                {
                    // The session's failure code and message are copied into a plain
                    // ExecutionResult so that the caller receives the server's reason.
                    execResult = ExecutionResult.FromExecutionResult(resultdata);
                    return null;
                }
                else
                {
                    execResult = new ExecutionResult(true);
                    return resultdata.Result;
                }                    
            }
        }
       
        #region ICustomObjects Members

        /// <summary>
        /// Returns null both for a missing key and for a key stored with a null value, so the two
        /// cases cannot be told apart here.
        /// </summary>
        public object CustomObject(string key)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }

            object tmp = null;

            if (customObjects.Contains(key))
            {
                tmp = customObjects[key];
            }

            return tmp;
        }

        /// <summary>
        /// Adding without replace leaves any existing object in place and returns false.
        /// </summary>
        public bool CustomObjectAdd(object value, string key)
        {
            return _customObjectAdd(value,key,false);
        }

        public bool CustomObjectAdd(object value, string key, bool replace)
        {
            return _customObjectAdd(value,key,replace);
        }

        /// <summary>
        /// Returns true only when the object was stored. With allowReplace set, an existing entry
        /// under the key is removed first and the new object takes its place; without it, a
        /// duplicate key is refused.
        /// </summary>
        private bool _customObjectAdd(object customObject, string key, bool allowReplace)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }

            bool result = false;

            bool can_add = true;
            if (customObjects.ContainsKey(key))
            {
                if (allowReplace)
                {
                    customObjects.Remove(key);
                    can_add = true;
                }
                else
                {
                    can_add = false;
                }
            }

            if (can_add)
            {
                customObjects.Add(key, customObject);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Deleting a key that is not present does nothing.
        /// </summary>
        public void CustomObjectDelete(string key)
        {
            if (customObjects.ContainsKey(key))
            {
                customObjects.Remove(key);
            }
        }

        /// <summary>
        /// Tolerates a collection that was never created, which lets clean-up code call this at any
        /// point in the object's life.
        /// </summary>
        public void CustomObjectsClear()
        {
            if (customObjects!=null)
            customObjects.Clear();
        }

        #endregion

        #region Events management
        public event InfoEventManager OnDocumentInformation;

        /// <summary>
        /// Repackages the document's info event with the document attached and raises it with this
        /// manager as sender; with no subscribers, no argument object is built.
        /// </summary>
        protected void Rise_OnDocumentInformation_DocumentInformation(InfoEventArg event_info,IDocument document)
        {
            if (OnDocumentInformation != null)
            {
                InfoEventManagerArg toLocalEvent = new InfoEventManagerArg(event_info.Information, event_info.Code, event_info.InfoType,document);
                OnDocumentInformation(this, toLocalEvent);
            }
        }

        #endregion

        /// <summary>
        /// Loads a writable, not-new document with access rights read from the document's ACL.
        /// </summary>
        private IDocument _documentLoad(string typeName, DataView view, out ExecutionResult execResult)
        {
            return _documentLoad(typeName, view, false,false, out execResult);
        }


        /// <summary>
        /// Takes the document ID from the first row of the view; an empty view or an unparsable ID
        /// fails here before any ACL lookup.
        /// </summary>
        private  IDocument _documentLoad(string document_TypeName, DataView document_view,bool readOnly, bool markAsNew, out ExecutionResult execResult)
        {
            Guid DocumentID;
            IACLItem acl;

            if (document_view == null || document_view.Count == 0 || !Guid.TryParse(document_view[0]["DocumentID"].ToString(), out DocumentID))
            {     
            Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION).AddParameter("document_TypeName", document_TypeName));
            execResult = new ExecutionResult(false, ERROR_BAD_DOCUMENTVIEW_CODE, String.Format(Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION, document_TypeName));
            return null;
            }

            // Reads the effective rights for this document before loading; the full overload is
            // then called with reopening allowed, the DB system language and rights enforced.
            acl = DocumentACLReadEffective(DocumentID, document_TypeName);
            return _documentLoad(document_TypeName, document_view, readOnly, markAsNew, false, acl, default_DB_Language_system, out execResult,false);
        }

        /// <summary>
        /// Flow: create the document object, set its session context, check read rights, load the
        /// view, pick the read-only state, cache it, and reopen it writable when the cached copy is
        /// read-only but writing is both allowed and requested.
        /// </summary>
        private IDocument _documentLoad(string document_TypeName, DataView document_view, bool readOnly, bool markAsNew, bool donotreopen, IACLItem perm, string loaded_system_language, out ExecutionResult execResult, bool ignore_rights)
        {

            if (IsDebug)
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }

            IDocument new_document = null;

            // An empty view leaves new_document null, so execution falls to the end and reports
            // ERROR_MANAGER_UNKNOWN rather than a view error.
            if (document_view == null || document_view.Count == 0)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_DATAVIEW_IS_EMPTY).AddParameter("document_TypeName",document_TypeName));
            }
            else
            {

                new_document = createDocumentObject(document_TypeName, false, readOnly, markAsNew);
                if (new_document == null)
                {
                    Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, String.Format(Resource.ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION, document_TypeName)));
                    execResult = new ExecutionResult(false,ERROR_UNABLECRATE_ASSEMBLY_CODE, String.Format(Resource.ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION, document_TypeName));
                    return new_document;
                }

                // Events, language and session key are set before Load so that the load runs with
                // the session context already in place.
                new_document.EventsEnabled = true;
                new_document.Language = loaded_system_language;
                new_document.SessionKey = activeSession.Key;

                Guid DocumentID;
                // The ID is parsed again because callers can reach this overload directly without
                // the check in the shorter overload.
                if (!Guid.TryParse(document_view[0]["DocumentID"].ToString(), out DocumentID))
                {
                    (new_document as IDisposable).Dispose();
                    Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, String.Format(Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION, document_TypeName)));
                    execResult = new ExecutionResult(false, ERROR_BAD_DOCUMENTVIEW_CODE, String.Format(Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION, document_TypeName));
                    return null;
                }


                // The non-short-circuit operator evaluates both sides, so perm must be non-null
                // even when ignore_rights is set.
                if ((perm.Read && !perm.Deny_Read) | ignore_rights)
                {
                    new_document.SetPermissions(perm);

                    if (new_document.Load(document_view))
                    {
                        // When rights are bypassed, a document the user could not read is forced
                        // to read-only; if the user can read it, ReadOnly stays at the value set
                        // when the object was created.
                        if (ignore_rights)
                        {
                            if (!perm.Read || perm.Deny_Read)
                            {
                                readOnly = true;
                                new_document.ReadOnly = readOnly;
                            }
                        }
                        else
                        {
                            // Writable only when the ACL grants write and the caller did not
                            // request read-only; for example Write=true with readOnly=true gives a
                            // read-only document.
                            if (perm.Write && !readOnly)
                                new_document.ReadOnly = readOnly;
                            else
                                new_document.ReadOnly = true;
                        }

                        // The document is cached under the current session's site and key before
                        // any reopen, and the reopen test below reads ReadOnly from the cached
                        // entry's document.
                        DocumentCache cachedDoc = _documentAddToChache(session.SiteName,session.Key, new_document);

                        // donotreopen stops the recursion that would follow, since reopenDocument
                        // loads the document again through documentByID.
                        if (perm.Write && !readOnly && cachedDoc.Doc.ReadOnly && !donotreopen)
                        {
                            IDocument new_full_document = reopenDocument(new_document, out execResult);
                            if (new_full_document != null)
                            {
                                new_document = new_full_document;
                                // The reopened writable document is cached too, and it becomes the
                                // one returned.
                                cachedDoc = _documentAddToChache(session.SiteName,session.Key, new_document);
                                System.Diagnostics.Debug.WriteLine(cachedDoc.ID.ToString());
                            }
                            else
                            {
                                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, String.Format(Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION, document_TypeName)));
                                execResult = new ExecutionResult(false, ERROR_BAD_DOCUMENTVIEW_CODE, String.Format(Resource.ERROR_BAD_DOCUMENTVIEW_DESCRIPTION, document_TypeName));
                                // If the reopen fails, the read-only document is still returned,
                                // but execResult reports failure, so callers must check execResult
                                // and not only the returned object.
                                return new_document;
                            }
                        }
                    }
                    else
                    {
                        // When Load fails, the new object is disposed and null is returned
                        // with the failure result.
                        execResult = new ExecutionResult(false, ERROR_OBJECT_LOAD_CODE, string.Format(Resource.MESSAGE_OBJECT_LOAD, document_TypeName));
                        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.MESSAGE_OBJECT_LOAD, document_TypeName)).AddParameter("document_TypeName", document_TypeName));                        
                        (new_document as IDisposable).Dispose();
                        return null;
                    }
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_INSUFFICIENT_PERMISSION).AddParameter("document_TypeName", document_TypeName));
                    execResult = new ExecutionResult(false, ERROR_INSUFFICIENT_PERMISSION_CODE, Resource.ERROR_INSUFFICIENT_PERMISSION);
                    return null;
                }
            }

            // On the success path execResult is set to success here, replacing any result that
            // reopenDocument produced.
            if (new_document != null)
            {
                execResult = new ExecutionResult(true);
            }
            else
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));
                execResult = new ExecutionResult(false,ERROR_MANAGER_UNKNOWN_CODE, Resource.ERROR_MANAGER_UNKNOWN);
            }
            return new_document;
        }


        private bool CheckDocumentRowsVersion(BELLERIA.BLL.Document.IRowCollection Rows, ref ArrayList checkedRows)
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Производит установку ссылки на сборку
        /// </summary>
        /// <param name="typeName">Наименование объекта</param>
        /// <param name="Universal">Тип сборки</param>
        private IDocument createDocumentObject(string typeName, bool Universal, bool markAsReadOnly, bool markAsNew)
        {
            // A blank type name returns null before any assembly lookup.
            if (String.IsNullOrWhiteSpace(typeName)) return  null;

            IDocument localDocument = null;
            if (Universal)
            {
                localDocument = getDocumentAssemblyUni(typeName,  String.Empty, String.Empty);

            }
            else
            {

                // Library paths are searched from the last entry to the first, so a later path
                // wins when two paths hold the same type.
                if (LibraryPath != null && LibraryPath.Count > 0)
                {
                    for (int i = LibraryPath.Count - 1; i >= 0; i--)
                    {
                    localDocument = GetDocumentAssembly(typeName, LibraryPath[i], false, markAsReadOnly, markAsNew);
                    if (localDocument != null)
                    {
                       break;                        
                    }
                    }
                }
                // The fallback order is dllPath_, then this assembly's own folder, and finally the
                // universal form in that same folder.
                if (localDocument == null)
                    localDocument = GetDocumentAssembly(typeName, dllPath_, false, markAsReadOnly, markAsNew);
                if (localDocument == null)
                    localDocument = GetDocumentAssembly(typeName, System.IO.Path.GetDirectoryName(GetType().Assembly.Location),false,markAsReadOnly,markAsNew);
                // A type with no BLL assembly of its own is served by the universal document.
                if (localDocument == null)
                    localDocument = GetDocumentAssembly(typeName, System.IO.Path.GetDirectoryName(GetType().Assembly.Location), true, markAsReadOnly, markAsNew);

            }

            return localDocument;
        }

        /// <summary>
        /// Перезагружает в цифровой документ с полными правами записи из ридонли документа
        /// </summary>
        private IDocument reopenDocument(IDocument read_only_document,out ExecutionResult execResult)
        {
            
            
            // Reloads the same type and ID in the read-only document's system language; the result
            // is passed back unchanged, including null on failure.
            IDocument  new_full_document = documentByID(read_only_document.TypeName, read_only_document.DocumentID, false, true, false, read_only_document.SystemLanguage, out execResult);

            return new_full_document;
        }

        private IDocument loadDocumentFromCache(string typeName, out ExecutionResult execResult)
        {
            // Searches the active session's cache and accepts a read-only document.
            return loadDocumentFromCache(activeSession.Key,typeName,true, out execResult);
        }

        /// <summary>
        /// Finds the first cached open instance of the given type for the session. When a writable
        /// copy is requested and the cached one is read-only, it reopens the document and updates
        /// the cache entry in place.
        /// </summary>
        private IDocument loadDocumentFromCache(string sessionKey, string typeName, bool readOnly, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }

            IDocument returner = null;

            execResult =new ExecutionResult(true);
                        
            // An unknown session key is an error; a known session with no matching type returns
            // null while execResult still reports success.
            if (!session_cache.ContainsKey(sessionKey))
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_INCORRECT_SESSION_KEY_DESCRIPTION, sessionKey)));
                execResult = new ExecutionResult(false,ERROR_INCORRECT_SESSION_KEY_CODE, string.Format(Resource.ERROR_INCORRECT_SESSION_KEY_DESCRIPTION, sessionKey));
                return null;
            }
                       

            // The type name match is an exact, case-sensitive string comparison, and entries whose
            // document is null are skipped.
            foreach (DocumentCache doc in session_cache[sessionKey].OpenInstances.Values)
            {
                if (doc.Doc != null)
                {
                    if (doc.TypeName == typeName)
                    {
                        if (!readOnly && doc.Doc.ReadOnly)
                        {
                            IDocument doc_new = reopenDocument(doc.Doc, out execResult);
                            if (execResult.Success && doc_new != null)
                            {
                                doc.Doc = doc_new;
                                // Counts as locked unless the result is Locked_Session or NoLock;
                                // for example, a lock held by another session or user sets Locked
                                // to true.
                                doc.Locked = (doc_new.Locked != LockResult.Locked_Session && doc_new.Locked != LockResult.NoLock) ? true : false;
                                doc.LockResult = doc_new.Locked;

                                if (doc.Locked)
                                {
                                    // A non-empty locking session ID means a session lock;
                                    // otherwise the lock is taken to be a user lock.
                                    doc.LockType = (doc_new.LockBySessionID != Guid.Empty) ? (LockType.Session) : (LockType.User);
                                }
                                else
                                {
                                    doc.LockType = (LockType.NoLock);
                                }
                            }
                        }
                        // If the reopen failed, the old read-only document is still returned, with
                        // the failure left in execResult.
                        returner = doc.Doc;
                        break;
                    }
                }
            }

            return returner;
        }

        /// <summary>
        /// Looks up by document ID in the active session's cache and accepts a read-only document.
        /// </summary>
        private IDocument loadDocumentFromCache(Guid ID, out ExecutionResult execResult)
        {
            return loadDocumentFromCache(activeSession.Key, ID,true, out execResult);
        }

    }
}
