/*
 * Holds the manager's settings and logging state, builds the process-wide Serilog logger from
 * them, and loads document types from assemblies on disk. The constructor stores the DLL path and
 * calls attributesLoad. It then calls InitLogger, which turns the ATTR_LOG fields into a
 * LoggerConfiguration and replaces the static Log.Logger, so every manager in the process writes
 * through the last logger built. Structured log calls push per-message properties into Serilog's
 * LogContext under a shared lock and remove the temporary ones afterwards, while the string
 * overloads write straight to the static logger. Events caught by the manager's sink are relayed
 * through the static OnLogEventStatic to each subscribed manager's OnLogEvent, and Dispose unlocks
 * held system objects, closes sessions and flushes the logger.
 */
using Serilog;
using Serilog.Events;
using Serilog.Core;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Data;
using System.Threading;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Concurrent;

using BELLERIA.Common;


using BELLERIA.BLL.Document;


using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.BLL.Common;

using BELLERIA.Resources.FD.BLL.DocumentManager;
using FDParameter = BELLERIA.FDParameter;
using Serilog.Context;
using Serilog.Formatting.Compact;
using Serilog.Enrichers;

namespace BELLERIA.BLL {
    public partial class DocumentManager : IDocumentManager, IEventable, IFDCustomObjects, IFDLogger, IDisposable {
        /// <summary>
        /// Default lock for document objects loaded by document manager
        /// </summary>
        protected LockType default_LockType = LockType.NoLock;
        /// <summary>
        /// Default multilanguage support for document objects loaded by document manager
        /// </summary>
        protected string default_Language_notparsed = "";
        /// <summary>
        /// Default multilanguage support for document objects loaded by document manager
        /// </summary>
        private string default_Language_system = "";
        /// <summary>
        /// Default multilanguage support for document objects loaded by document manager
        /// </summary>

        protected bool default_MultiLanguage = false;
        /// <summary>
        /// Disable or enable forms designing on method GetDocumentAssemply
        /// </summary>

        protected bool default_AllowFormDesign = false;

        /// <summary>
        /// Switch on or off logger
        /// </summary>
        protected bool ATTR_default_LOGAllow = true;

        /// <summary>
        /// Switch on or off logger
        /// </summary>
        protected bool ATTR_LOGAllow = true;

        /// <summary>
        /// Debug Console Level
        /// </summary>
        protected FDLogEventLevel ATTR_default_LOGDebugConsoleLevel = FDLogEventLevel.Information;

        /// <summary>
        /// Debug Console Level
        /// </summary>
        protected FDLogEventLevel ATTR_LOGDebugConsoleLevel = FDLogEventLevel.Never;

        /// <summary>
        /// Debug Debug Write Console (true) or Write File (false)
        /// </summary>
        protected bool ATTR_default_LOGDebugWriteConsole = true;

        /// <summary>
        /// Debug Debug Write Console (true) or Write File (false)
        /// </summary>
        protected bool ATTR_LOGDebugWriteConsole = true;

        /// <summary>
        /// Debug Debug Write Console (false) or Write File (true)
        /// </summary>
        protected bool ATTR_default_LOGDebugWriteFile = false;

        /// <summary>
        /// Debug Debug Write Console (false) or Write File (true)
        /// </summary>
        protected bool ATTR_LOGDebugWriteFile = false;

        /// <summary>
        /// Debug File Level
        /// </summary>
        protected FDLogEventLevel ATTR_default_LOGDebugFileLevel = FDLogEventLevel.Information;

        /// <summary>
        /// Debug File Level
        /// </summary>
        protected FDLogEventLevel ATTR_LOGDebugFileLevel = FDLogEventLevel.Never;

        /// <summary>
        /// Debug Path to Log file 
        /// </summary>
        protected string ATTR_default_LOGPath = @"c:\temp";

        /// <summary>
        /// Debug Path to Log file 
        /// </summary>
        protected string ATTR_LOGPath = string.Empty;

        /// <summary>
        /// Debug Date from Log 
        /// </summary>
        private DateTime nowDate = DateTime.Now;
        /// <summary>
        /// Debug File name
        /// </summary>
        protected string ATTR_default_LOGFileName = string.Empty;

        /// <summary>
        /// Debug File name
        /// </summary>
        protected string ATTR_LOGFileName = string.Empty;
        /// <summary>
        /// Maximum file length for the log file (1 MB)
        /// </summary>
        protected int ATTR_default_LOGLogFileMaxLength = 1048576;
        /// <summary>
        /// Maximum file length for the log file (1 MB)
        /// </summary>
        protected int ATTR_LOGLogFileMaxLength = 1048576;

        /// <summary>
        /// Write to Sys log block value true or default is false
        /// only works on linux 
        /// </summary>
        protected bool ATTR_default_LOGDebugWriteSyslog = false;

        /// <summary>
        /// Write to Sys log block value true or default is false
        /// only works on linux 
        /// </summary>
        protected bool ATTR_LOGDebugWriteSyslog = false;
        /// <summary>
        /// Write to Sys log level for default is FDLogEventLevel.Information
        /// only works on linux 
        /// </summary>
        protected FDLogEventLevel ATTR_default_LOGDebugSyslogLevel = FDLogEventLevel.Information;

        /// <summary>
        /// Write to Sys log level for default is FDLogEventLevel.Information
        /// only works on linux 
        /// </summary>
        protected FDLogEventLevel ATTR_LOGDebugSyslogLevel = FDLogEventLevel.Never;

        /// <summary>
        /// Write to Subscribe event for default is FDLogEventLevel.Information
        /// </summary>
        protected FDLogEventLevel ATTR_default_LOGDebugSubscribeLevel = FDLogEventLevel.Information;

        /// <summary>
        /// Write to Subscribe event for default is FDLogEventLevel.Information
        /// </summary>
        protected FDLogEventLevel ATTR_LOGDebugSubscribeLevel = FDLogEventLevel.Never;
        /// <summary>
        /// Application name used as Product name in the enterprise applications
        /// </summary>
        protected string ATTR_default_LOGProductName = @"Sample Platform";
        /// <summary>
        /// Application name used as Product name in the enterprise applications
        /// </summary>
        protected string ATTR_LOGProductName = string.Empty;
        /// <summary>
        /// Switch on or off extra logger data used in the development stage
        /// </summary>
        protected bool ATTR_default_LOGDebugExtraData = false;
        /// <summary>
        /// Switch on or off logger extra data used in the development stage
        /// </summary>
        protected bool ATTR_LOGDebugExtraData = false;
        /// <summary>
        /// data model validators
        /// </summary>
        protected Dictionary<string, bool> registeredProcedures_ = null;

        private Hashtable customObjects2 = new Hashtable();
        private ConcurrentDictionary<string, StatusesCache> objecttypeStatuses = new ConcurrentDictionary<string, StatusesCache>();
        private DataView type_list_dv = null;
        private Dictionary<string, ObjectTypeSettings> type_list_ex = null;
        private List<string> LibraryPath = null;
        /// <summary>
        /// dynamic enums
        /// </summary>
        HybridDictionary enumDictionary = null;
        /// <summary>
        /// Set only from the constructor argument; the parameterless constructor leaves it empty.
        /// </summary>
        private string dllPath_ = string.Empty;
        /// <summary>
        /// Numeric codes that go into ExecutionResult objects, for example
        /// ERROR_configurationProvider_CODE in dataSourceConnect. Codes 1 to 26 are distinct, and
        /// because these are protected fields rather than constants, a subclass can change them.
        /// </summary>
        protected long ERROR_DOCVERSION_CODE = 1;
        protected long ERROR_PIECE_VERSION_CODE = 2;
        protected long ERROR_configurationProvider_CODE = 3;
        protected long ERROR_SESSION_IS_NULL_CODE = 4;
        protected long MESSAGE_OBJECT_NOT_FOUND_IN_CASHE_CODE = 5;
        protected long ERROR_DICTIONARY_LOAD_CODE = 6;
        protected long ERROR_DATAVIEW_IS_EMPTY_CODE = 7;
        protected long MESSAGE_OBJECT_LOADED_CODE = 8;
        protected long ERROR_OBJECT_LOAD_CODE = 9;
        protected long MESSAGE_DOC_ASSEMBLY_FAIL_CODE = 10;
        protected long MESSAGE_CUSTOM_OBJECT_FOUND_CODE = 11;
        protected long MESSAGE_CUSTOM_OBJECT_NOTFOUND_CODE = 12;
        protected long MESSAGE_SESSION_NOTFOUND_CODE = 13;
        protected long MESSAGE_SESSION_CANNOT_LOGOUT_CODE = 14;
        protected long ERROR_PARAMETR_MISSING_CODE = 15;
        protected long ERROR_MANAGER_UNKNOWN_CODE = 16;
        protected long ERROR_CANCELED_BY_LOGIC_CODE = 17;
        protected long ERROR_UNABLECRATE_ASSEMBLY_CODE = 18;
        protected long ERROR_INSUFFICIENT_PERMISSION_CODE = 19;
        protected long ERROR_DUBLICATE_SESSION_KEY_CODE = 20;
        protected long ERROR_BAD_DOCUMENTVIEW_CODE = 21;
        protected long ERROR_INCORRECT_SESSION_KEY_CODE = 22;
        protected long ERROR_CACHE_OPERATION_FAILED_CODE = 23;
        protected long ERROR_ROW_DOES_NOT_PERSISTS_CODE = 24;
        protected long ERROR_ROW_DISPOSED_CODE = 25;
        protected long ERROR_DOCUMENT_READONLY_CODE = 26;
        private string language = string.Empty;
        protected string language_system = string.Empty;
        private DataView languages_inbd = null;
        private Dictionary<string, string> language_system_map = null;
        protected string default_DB_Language_system = string.Empty;
        private CultureInfo interfaceCultureInfo_ = null;
        /// <summary>
        /// Has logger been configured
        /// </summary>
        protected bool loggerConfigured_ = false;
        /// <summary>
        /// Application name for the Logger
        /// </summary>
        protected string applicationName_ = string.Empty;
        /// <summary>
        /// Extra logger propertes
        /// </summary>
        protected Dictionary<string, FDLoggerProperty> LoggerProperties = null;
        /// <summary>
        /// Constant string
        /// </summary>
        protected readonly string LOGGER_ATTRIBUTE_APPLICATION_NAME = "Application";
        /// <summary>
        /// Locking mechanism
        /// </summary>
        protected object LockLogerObject = new object();
        /// <summary>
        /// Logger attribute Class
        /// </summary>
        protected readonly string LOGGER_ATTRIBUTE_CLASS = "Class";
        /// <summary>
        /// Logger attribute Function
        /// </summary>
        protected readonly string LOGGER_ATTRIBUTE_FUNCTION = "Function";
        /// <summary>
        /// Logger attribute Line
        /// </summary>
        protected readonly string LOGGER_ATTRIBUTE_LINE = "Line";

        /// <summary>
        /// Hack method for logger to use only shared memory in the SUBSCRIBE method
        /// </summary>
        protected bool UseManagerFastSink = true;


        private Hashtable openedInstances = new Hashtable();
        private Hashtable customObjects = new Hashtable();
        private string actualSite = "";
        private string xmlFile = "";
        private bool _xmlFileConnected = false;
        /// <summary>
        /// Stays null until ConfigurationFileConnect runs, either from a direct call or lazily from
        /// dataSourceConnect using XmlFile. ConfigurationFileDisconnect sets it back to null.
        /// </summary>
        private IConfigurationProvider configurationProvider = null;
        private Dictionary<string, List<IModeInfo>> document_modes_ = null;
        private IDocument type_list_ = null;
        private long DEFAULT_NUMBER_ERROR = -1;
        /// <summary>
        /// Header Only metod
        /// </summary>
        protected long PARTIALDATA_SIZE = 4000;
        private Dictionary<string, RowType_Info> rowtype_info = null;
        private string language_for_synthetic_rows_ = string.Empty;
        private ISession activeSession = null;
        private ConcurrentDictionary<string, SessionCache> session_cache = new ConcurrentDictionary<string, SessionCache>();
        private IRowInfo currentuser_rowinfo = null;
        private IRow currentuser = null;
        private IRow currentaccount = null;
        private IRowInfo currentaccount_rowinfo = null;
        private IRow currentloggedaccount = null;
        private IRowInfo currentloggedaccount_rowinfo = null;
        private List<IRowInfo> deputyList = null;
        private IDocument fdusers = null;
        private SessionInfo client_session_info = null;
        private IDBVersion db_version = null;
        protected DBVersion DBVersion4ViewInfo = new DBVersion(7, 3, 2, "", "", "");
        private Dictionary<string, SessionThreadInfo> session_touch_threads = new Dictionary<string, SessionThreadInfo>();
        public bool ConnectionLost = false;
        
        /// <summary>
        /// Records or updates one named enrichment property in LoggerProperties and, once the
        /// logger exists, pushes it onto Serilog's LogContext so later events carry it. It returns
        /// the stored dictionary entry rather than a copy, so the caller's list and the dictionary
        /// share the same object, and CleanLoggerTemporaryProperties relies on that.
        /// </summary>
        private FDLoggerProperty AddLoggerProperty(string name, string value, bool preserve){
            if(LoggerProperties == null)
                LoggerProperties = new Dictionary<string, FDLoggerProperty>();
            // For an existing name the value is replaced in place, and the entry keeps its
            // identity in the dictionary.
            if(LoggerProperties.ContainsKey(name)){
                LoggerProperties[name].Value = value;
                // Preserve can only be raised, never lowered. An entry stored with Preserve true
                // stays true when a later message passes false. An entry stored false becomes true
                // when a caller passes true.
                if(!LoggerProperties[name].Preserve & preserve)
                    LoggerProperties[name].Preserve = preserve;
                // Each update while the logger is configured pushes the new value again, so events
                // logged afterwards see the latest value.
                if(loggerConfigured_)
                    LoggerProperties[name].Disposable = LogContext.PushProperty(name, value);

            }
            else{
                FDLoggerProperty loggerProperty = new FDLoggerProperty();
                loggerProperty.Value = value;
                loggerProperty.Name = name;
                loggerProperty.Preserve = preserve;
                // Before InitLogger sets loggerConfigured_, the property is only recorded and
                // Disposable stays null, so nothing needs disposing for it later.
                if(loggerConfigured_){
                    
                    loggerProperty.Disposable = LogContext.PushProperty(name, value);
                }
                LoggerProperties.Add(loggerProperty.Name, loggerProperty);
            }
            return LoggerProperties[name];
        }

        /// <summary>
        /// Gates extra tracing, such as the Verbose method-call message in GetDocumentAssembly. It
        /// reflects only ATTR_LOGDebugExtraData.
        /// </summary>
        public bool IsDebug{
            get{
                return ATTR_LOGDebugExtraData;
            }
        }

        public DocumentManager() : this("") {

        }

        /// <summary>
        /// The order matters. InitLogger reads the ATTR_LOG fields, so attributesLoad runs before
        /// it. The start message is written only after Log.Logger has been replaced, so it goes to
        /// the configured sinks.
        /// </summary>
        public DocumentManager(string DLLPath) {
            dllPath_ = DLLPath;
            attributesLoad();
            InitLogger();
            Information(Resource.MESSAGE_DOCUMENTMANAGERSTART);
        }
        
        public FDLogEventLevel LogLevel { get; set; }
        public void Debug(IFDLoggerMessage loggerMessage)
        {
            // Every structured overload takes this lock because LoggerProperties is a plain
            // Dictionary shared by all calls. The property setup, the write and the cleanup must
            // not interleave between threads.
            lock (LockLogerObject)
            {
                // Tags events from the structured overloads with the FDLOGKEY property, holding an
                // empty value. The string overloads never carry it. The false argument means the
                // value is not destructured.
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Debug(loggerMessage.Message);
                // Temporary properties are removed before the FDLOGKEY scope is disposed. Their
                // pushes happened after it, so disposal runs in reverse push order.
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        //
        // Summary:
        //     log debug logs for debugging your application.
        public void Debug(string Message){
            // Unlike the IFDLoggerMessage overloads, the string overloads take no lock and add no
            // context properties. Only properties already left on the LogContext, such as
            // preserved ones, reach these events.
            Log.Debug(Message);
        }

        /// <summary>
        /// Same push, add, write, clean and dispose sequence as the structured Debug overload, at
        /// Error level.
        /// </summary>
        public void Error(IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Error(loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        /// <summary>
        /// Passing ex as the first argument attaches it as the event's exception. The compact JSON
        /// formatter then writes it in its own field instead of inside the message text.
        /// </summary>
        public void Error(Exception ex, IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Error(ex, loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }

        public void Fatal(Exception ex, IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Fatal(ex, loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        //
        // Summary:
        //     Logg error logs for critical errors in your applications.
        public void Error(string Message){
            Log.Error(Message);
        }
        public void Error(Exception ex){
            // Without caller text, the event message is the ERROR_UNKNOWN resource string and the
            // exception carries the details.
            Log.Error(ex, Resource.ERROR_UNKNOWN);
        }
        //
        // Summary:
        //     Logg error logs for critical errors in your applications.
        public void Error(Exception ex, string Message){
            Log.Error(ex, Message);
        }

        public void Fatal(IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Fatal(loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        //
        // Summary:
        //     Logg fatal logs for critical errors in which your application will abort.
        public void Fatal(string Message){
            Log.Fatal(Message);
        }
        public void Fatal(Exception ex){
            Log.Fatal(ex, Resource.ERROR_UNKNOWN);
        }
        public void Fatal(Exception ex, string Message){
            Log.Fatal(ex, Message);
        }

        public void Information(IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Information(loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }

        /// <summary>
        /// Collects the properties to add for one message, in push order, so
        /// CleanLoggerTemporaryProperties can undo them. Blank or whitespace-only ClassName and
        /// Function values add nothing. A message with no class, function or parameters returns an
        /// empty list.
        /// </summary>
        private List<FDLoggerProperty> AddLoggerProperties(IFDLoggerMessage loggerMessage){
            List<FDLoggerProperty> prop_used = new List<FDLoggerProperty>();
            if(!string.IsNullOrWhiteSpace(loggerMessage.ClassName)){
                prop_used.Add(AddLoggerProperty(LOGGER_ATTRIBUTE_CLASS, loggerMessage.ClassName, false));
            }
            if(!string.IsNullOrWhiteSpace(loggerMessage.Function)){
                prop_used.Add(AddLoggerProperty(LOGGER_ATTRIBUTE_FUNCTION, loggerMessage.Function, false));
                // Line is added only together with Function. A message with a Line but a blank
                // Function gets no Line property.
                prop_used.Add(AddLoggerProperty(LOGGER_ATTRIBUTE_LINE, loggerMessage.Line.ToString(), false));
            }
            // Each parameter becomes a non-preserved property. A key equal to "Class" or
            // "Function" updates the entry already added for that name instead of creating a
            // second one.
            if(loggerMessage.Parameters != null){
                foreach(KeyValuePair<string, string> kvp in loggerMessage.Parameters){
                    prop_used.Add(AddLoggerProperty(kvp.Key, kvp.Value, false));
                }
            }
            return prop_used;
        }

        /// <summary>
        /// Walks the list backwards so disposal runs in the reverse order of the LogContext pushes.
        /// Each non-preserved property is removed from LoggerProperties and its pushed scope is
        /// closed.
        /// </summary>
        private void CleanLoggerTemporaryProperties(List<FDLoggerProperty> prop_used){
            for(int xc = prop_used.Count - 1; xc >= 0; xc--){
                FDLoggerProperty p = prop_used[xc];
                // Preserved entries keep both their dictionary slot and their pushed scope, so
                // their values go on enriching later events, including those from the string
                // overloads.
                if(!p.Preserve){
                    LoggerProperties.Remove(p.Name);
                    if(p.Disposable != null){
                        p.Disposable.Dispose();
                        p.Disposable = null;
                    }
                }
            }        
        }
        //
        // Summary:
        //     Logg informative logs about normal operation of your application.
        public void Information(string Message){
            Log.Information(Message);
        }

        public void Verbose(IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Verbose(loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        //
        // Summary:
        //     Logg verbose logs for detailed logg of your application.
        public void Verbose(string Message){
           Log.Verbose(Message);
        }

        public void Warning(IFDLoggerMessage loggerMessage)
        {
            lock (LockLogerObject)
            {
                IDisposable logcontext = LogContext.PushProperty(FDLOGKEY, string.Empty, false);
                List<FDLoggerProperty> prop_used = AddLoggerProperties(loggerMessage);
                Log.Warning(loggerMessage.Message);
                CleanLoggerTemporaryProperties(prop_used);
                logcontext.Dispose();
            }
        }
        //
        // Summary:
        //     Logg warning logs for strange or wrong events which are not critical to oeration.
        public void Warning(string Message){
            Log.Warning(Message);
        }
        /// <summary>
        /// Initializes Logger object with log settings
        /// </summary>
        private void InitLogger()
        {
            // Closes and flushes whatever logger was installed before, which may belong to another
            // manager, because Log.Logger is process-wide.
            Log.CloseAndFlush();
            // GetPreparedLoggerConfiguration is public and returns object, so the result is cast
            // back to LoggerConfiguration here.
            LoggerConfiguration loggerConfiguration = (LoggerConfiguration)GetPreparedLoggerConfiguration();
            Log.Logger = loggerConfiguration.CreateLogger();
            // From here on, AddLoggerProperty pushes values onto the LogContext instead of only
            // storing them.
            loggerConfigured_ = true;
        }

        /// <summary>
        /// Turns the current ATTR_LOG fields into sink switches and levels, then calls
        /// PrepareLoggerConfiguration. FDLogEventLevel values are cast to Serilog's LogEventLevel
        /// by numeric value. A level of Never means "off": the related sink is disabled and its
        /// level falls back to Error or Fatal. With the field initialisers as declared, every
        /// ATTR_LOG level is Never, so only the manager sink is active and the minimum level is
        /// Fatal.
        /// </summary>
        public object GetPreparedLoggerConfiguration(){
            bool toFile = ATTR_LOGDebugWriteFile;
            string file = string.Empty;
            Serilog.Events.LogEventLevel file_log_level = Serilog.Events.LogEventLevel.Error;

            // A file is written only when ATTR_LOGDebugWriteFile is true and the file level is not
            // Never.
            if ((ATTR_LOGDebugFileLevel != FDLogEventLevel.Never)
                && (toFile))
            {
                file_log_level = (Serilog.Events.LogEventLevel)ATTR_LOGDebugFileLevel;
                // toFile is reset here and turned back on only once the log directory is confirmed
                // to exist.
                toFile = false;

                // "%current%" stands for this assembly's directory. For example, an assembly in
                // /app with ATTR_LOGPath "%current%logs" gives "/app/logs/", and the directory is
                // created if it is missing.
                if (ATTR_LOGPath.StartsWith("%current%"))
                {
                    string current_dir = Assembly.GetExecutingAssembly().Location;
                    current_dir = (Path.GetDirectoryName(current_dir));
                    if (!current_dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        current_dir += Path.DirectorySeparatorChar.ToString();
                    ATTR_LOGPath = current_dir + ATTR_LOGPath.Replace("%current%", string.Empty);
                    if (!ATTR_LOGPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        ATTR_LOGPath += Path.DirectorySeparatorChar.ToString();
                    if (!Directory.Exists(ATTR_LOGPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(ATTR_LOGPath);
                        }
                        catch
                        {
                            // If the directory cannot be created, the failure is swallowed and the
                            // file sink stays off. Logging continues on the other sinks.
                            toFile = false;
                        }
                    }
                }
                
                // The directory check runs for every path, not only "%current%" ones. A path
                // without the token is joined to ATTR_LOGFileName exactly as written, with no
                // separator added.
                if (Directory.Exists(ATTR_LOGPath))
                {
                    file = ATTR_LOGPath + ATTR_LOGFileName;
                    toFile = true;
                }
            }
            else
                toFile = false;
            Serilog.Events.LogEventLevel console_log_level = Serilog.Events.LogEventLevel.Error;
            // The console sink needs both the write switch and a level other than Never. Otherwise
            // it stays off, and its Error default is never used.
            bool toConsole = (ATTR_LOGDebugWriteConsole && (ATTR_LOGDebugConsoleLevel != FDLogEventLevel.Never));
            if (toConsole)
                console_log_level = (Serilog.Events.LogEventLevel)ATTR_LOGDebugConsoleLevel;

            // Uses the Serilog EventLog sink, under the same rule: a switch plus a level other
            // than Never.
            bool toLogEvent = (ATTR_LOGDebugWriteSyslog && (ATTR_LOGDebugSyslogLevel != FDLogEventLevel.Never));
            Serilog.Events.LogEventLevel logEvent_log_level = Serilog.Events.LogEventLevel.Fatal;
            if (toLogEvent)
                logEvent_log_level = (Serilog.Events.LogEventLevel)ATTR_LOGDebugSyslogLevel;

            Serilog.Events.LogEventLevel event_log_level = Serilog.Events.LogEventLevel.Fatal;
            // The subscribe level becomes the logger's global minimum. No sink gets events below
            // it. For example, a console level of Information with a subscribe level of Never
            // yields a Fatal minimum, so the console shows only Fatal events.
            if (ATTR_LOGDebugSubscribeLevel != FDLogEventLevel.Never)
                event_log_level = (Serilog.Events.LogEventLevel)ATTR_LOGDebugSubscribeLevel;

            // The two true arguments turn on LogContext enrichment and the thread-id enricher.
            return PrepareLoggerConfiguration(
            toFile,
            file_log_level,
            file,
            toConsole,
            console_log_level,
            toLogEvent,
            logEvent_log_level,
            true,
            true,
            event_log_level
            );
        }
        
        /// <summary>
        /// Builds a fresh LoggerConfiguration each call. common_log_level sets the global minimum,
        /// and each optional sink adds its own restrictedToMinimumLevel, which can only narrow that
        /// minimum further. Every call also wires a new ManagerFastSink when UseManagerFastSink is
        /// set.
        /// </summary>
        private LoggerConfiguration PrepareLoggerConfiguration(bool toFile, Serilog.Events.LogEventLevel file_log_level, string filename, bool toConsole, Serilog.Events.LogEventLevel console_log_level, bool toLogEvent, Serilog.Events.LogEventLevel logevent_log_level, bool FromLogContext, bool withThreadID, Serilog.Events.LogEventLevel common_log_level){
            LoggerConfiguration loggerConfiguration = new LoggerConfiguration();
            // Needed for the properties pushed by AddLoggerProperty and the FDLOGKEY scope to
            // appear on events. It is added whatever the FromLogContext argument says.
            loggerConfiguration.Enrich.FromLogContext();
            // Covers all six Serilog levels. A cast value outside them matches no case, and
            // Serilog's default minimum of Information applies.
            switch (common_log_level){
                case Serilog.Events.LogEventLevel.Debug:
                    loggerConfiguration.MinimumLevel.Debug();
                    break;
                case Serilog.Events.LogEventLevel.Error:
                    loggerConfiguration.MinimumLevel.Error();
                    break;
                case Serilog.Events.LogEventLevel.Fatal:
                    loggerConfiguration.MinimumLevel.Fatal();
                    break;
                case Serilog.Events.LogEventLevel.Information:
                    loggerConfiguration.MinimumLevel.Information();
                    break;
                case Serilog.Events.LogEventLevel.Verbose:
                    loggerConfiguration.MinimumLevel.Verbose();
                    break;
                case Serilog.Events.LogEventLevel.Warning:
                    loggerConfiguration.MinimumLevel.Warning();
                    break;
            }
            if (withThreadID){
                loggerConfiguration.Enrich.WithThreadId();
            }
            if (toFile){
                // The file sink writes compact JSON, starts a new file each day and also when a
                // file reaches ATTR_LOGLogFileMaxLength bytes. It flushes to disk every second.
                loggerConfiguration.WriteTo.File(new CompactJsonFormatter(), filename,
                                                restrictedToMinimumLevel: file_log_level,
                                                rollingInterval: RollingInterval.Day,
                                                rollOnFileSizeLimit: true,
                                                fileSizeLimitBytes: ATTR_LOGLogFileMaxLength,
                                                flushToDiskInterval: TimeSpan.FromSeconds(1));
            }

            if (toConsole){
                loggerConfiguration.WriteTo.Console(new CompactJsonFormatter(), restrictedToMinimumLevel: console_log_level);
            }
            if (toLogEvent){
                // The event source is ApplicationName when set, otherwise ATTR_LOGProductName.
                // With manageEventSource false the sink does not create the source, so the source
                // has to exist already.
                if (string.IsNullOrWhiteSpace(ApplicationName))
                    loggerConfiguration.WriteTo.EventLog(source: ATTR_LOGProductName, manageEventSource: false, outputTemplate: "{Message}{NewLine}{Exception}", restrictedToMinimumLevel: logevent_log_level);
                else
                    loggerConfiguration.WriteTo.EventLog(source: ApplicationName, manageEventSource: false, outputTemplate: "{Message}{NewLine}{Exception}", restrictedToMinimumLevel: logevent_log_level);
            }
            if(UseManagerFastSink){
                // Routes every event that passes the global minimum through ManagerFastSink. Its
                // OnEvent goes to Logger_Manager_sink_OnEvent, which raises the static
                // OnLogEventStatic. Each subscribed manager then re-raises the event on its own
                // OnLogEvent.
                ManagerFastSink managerFastSink = new ManagerFastSink(new CompactJsonFormatter());
                // The handler is added once per manager, however often a configuration is prepared.
                DocumentManager.OnLogEventStatic -= Logger_DocumentManager_OnLogEventStatic;
                DocumentManager.OnLogEventStatic += Logger_DocumentManager_OnLogEventStatic;
                managerFastSink.OnEvent += Logger_Manager_sink_OnEvent;
                // Verbose is the lowest level, so this sink adds no filtering beyond the global
                // minimum.
                loggerConfiguration.WriteTo.Sink(managerFastSink, LogEventLevel.Verbose);
            }
            
            return loggerConfiguration;
        }



        /// <summary>
        /// The per-manager end of the relay. It re-raises the shared static event as this manager's
        /// OnLogEvent, with this manager as sender.
        /// </summary>
        private void Logger_DocumentManager_OnLogEventStatic(object sender, LoggerSubscribeEventArgs e)
        {
            OnLogEvent?.Invoke(this, e);
        }

        /// <summary>
        /// The sink's events enter the static event with this manager as sender. Every manager
        /// still subscribed to OnLogEventStatic receives them, not only the one whose sink caught
        /// the event.
        /// </summary>
        private void Logger_Manager_sink_OnEvent(object sender, LoggerSubscribeEventArgs e)
        {
            OnLogEventStatic?.Invoke(this, e);
        }



        private void ProcessXmlName() {
        }

        /// <summary>
        /// get document assembly
        /// </summary>
        /// <param name="BaseName"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        private IDocument getDocumentAssemblyUni(string BaseName, string TypeName, string root) {
            // Loads the universal document type from "<BaseName>.dll" next to this assembly and
            // builds "BELLERIA.BLL.UniObject.Document". The constructor arguments are the manager,
            // its session and the type name. The result is null when the file cannot be loaded.
            BELLERIA.BLL.Document.IDocument result = null;
            Assembly t_assemply = null;
            string dll_library = Path.GetDirectoryName(this.GetType().Assembly.Location) + Path.DirectorySeparatorChar + BaseName + ".dll";
            try {
                t_assemply = Assembly.LoadFrom(dll_library);
            } catch {; }
            if (t_assemply != null) {
                object[] ConObjects = new object[] {
                    this, this.session, TypeName
                };
                // The type name is matched case-insensitively. Assembly.CreateInstance returns
                // null when the type is not found, and throws when no constructor fits the three
                // arguments.
                result = (BELLERIA.BLL.Document.IDocument)t_assemply.CreateInstance("BELLERIA.BLL.UniObject.Document", true, BindingFlags.CreateInstance, null, ConObjects, Thread.CurrentThread.CurrentCulture, null);
            }
            return result;
        }

        /// <summary>
        /// get document assembly
        /// </summary>
        /// <param name="BaseName"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        private IDocument getDocumentAssembly(string BaseName, string name, string root_path, bool markAsReadOnly, bool markAsNew) {
            // Returns null without logging when the DLL file is absent. When the file exists but
            // fails to load, it logs the exception and returns null.
            BELLERIA.BLL.Document.IDocument result = null;
            Assembly t_assemply = null;
            string dll_library = "";

            // Builds the path "<root>/<BaseName><name>.dll". For example, "BELLERIA.BLL.Objects."
            // with "Invoice" gives BELLERIA.BLL.Objects.Invoice.dll.
            if (root_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                dll_library = root_path + BaseName + name + ".dll";
            else
                dll_library = root_path + Path.DirectorySeparatorChar + BaseName + name + ".dll";
            // A missing DLL is an expected case here: the method returns before any load attempt
            // or log entry.
            if (!File.Exists(dll_library))
                return null;

            try {
                t_assemply = Assembly.LoadFrom(dll_library);
            } catch (Exception ex) {
                // Load errors are logged with the generic ERROR_UNKNOWN message. t_assemply stays
                // null, so the method returns null.
                Error(ex);
            }
            if (t_assemply != null) {
                // An empty name creates the universal document from the session object itself. Any
                // other name creates "<BaseName><name>.Document", for example
                // BELLERIA.BLL.Objects.Invoice.Document, with five constructor arguments in this
                // exact order.
                if (name == string.Empty) {
                    // The universal branch passes the session object itself. The named branch
                    // passes only session.Key.
                    object[] ConObjects = new object[] {
                        this, this.session
                    };
                    result = (BELLERIA.BLL.Document.IDocument)t_assemply.CreateInstance("BELLERIA.BLL.UniObject.Document", true, BindingFlags.CreateInstance, null, ConObjects, Thread.CurrentThread.CurrentCulture, null);
                } else {
                    object[] ConObjects = new object[] {
                        this, this.session.Key, name, markAsReadOnly, markAsNew
                    };
                    result = (BELLERIA.BLL.Document.IDocument)t_assemply.CreateInstance(BaseName + name + ".Document", true, BindingFlags.CreateInstance, null, ConObjects, Thread.CurrentThread.CurrentCulture, null);
                }
            }
            return result;
        }

        /// <summary>
        /// open connection to host data base 
        /// </summary>
        /// <param name="execResult">
        /// if the function completed with success the return Success equals true
        /// els if Success is false so if has happend errors and you can get code and desription
        /// with Code and Description parameters 
        /// </param>
        /// <returns></returns>
        private bool dataSourceConnect(string siteKey, out ExecutionResult execResult) {
            // Ensures a configuration provider, then makes the session for siteKey current,
            // opening one if it cannot be activated. On success ActualSite is set from
            // session.Key. The out result is a plain success in that case; otherwise it holds the
            // failure set here or by sessionOpen_.
            bool result = false;
            if (configurationProvider == null) {
                // The provider is created lazily from XmlFile, so a manager that never connected a
                // file tries the current XmlFile value, which may be empty.
                ConfigurationFileConnect(XmlFile);
            }
            if (configurationProvider == null) {
                execResult = new ExecutionResult(false, ERROR_configurationProvider_CODE, Resource.ERROR_CONFIGPROVIDER_DESC);
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,System.Reflection.MethodBase.GetCurrentMethod().Name, Resource.ERROR_CONFIGPROVIDER_DESC));
                return result;
            }
            // An existing session is tried first. Only when activation fails is a new one opened,
            // with the true flag.
            if (!SessionActivate(siteKey)) {
                if (sessionOpen_(siteKey,true,out execResult)) {
                    actualSite = session.Key;
                    result = true;
                } else if (session != null) {
                    actualSite = session.Key;
                    result = true;
                }
                if (result)
                    execResult = new ExecutionResult(true);
            } else {
                actualSite = session.Key;
                result = true;
                execResult = new ExecutionResult(true);
            }
            return result;
        }

        /// <summary>
        /// The order matters. System objects are unlocked and sessions closed while the logger
        /// still works. The stop message is logged next, then the static relay is unsubscribed and
        /// the logger flushed last. Because Log.Logger is process-wide, the flush also closes the
        /// logger other managers use.
        /// </summary>
        public void Dispose() {
            releaseSystemDocuments();
            SessionsClose();
            Information(Resource.MESSAGE_DOCUMENTMANAGERSTOP);
            DocumentManager.OnLogEventStatic -= Logger_DocumentManager_OnLogEventStatic;
            Log.CloseAndFlush();
        }

        /// <summary>
        /// Releases the locks this manager holds on the type list document and the current user and
        /// account rows, passing itself as lock owner. Objects that were never loaded are skipped.
        /// </summary>
        private void releaseSystemDocuments() {
            if (type_list_ != null)
                type_list_.FDDisposable.UnLock(this);
            if (currentuser != null)
                currentuser.FDDisposable.UnLock(this);
            if (currentaccount != null)
                currentaccount.FDDisposable.UnLock(this);
            if (currentloggedaccount != null)
                currentloggedaccount.FDDisposable.UnLock(this);
        }

        public string ActualSite {
            get { return actualSite; }
        }

        public string XmlFile {
            get { return xmlFile; }
        }

        public bool XmlFileConnected {
            get { return _xmlFileConnected; }
        }

        /// <summary>
        /// Always replaces the provider, even when the file check fails. The provider then stays
        /// non-null, so dataSourceConnect will not retry the connection. The connected flag is
        /// cleared first, so it reads false until FileCheck succeeds.
        /// </summary>
        public bool ConfigurationFileConnect(string filePath) {
            xmlFile = filePath;
            _xmlFileConnected = false;
            configurationProvider = new ConfigurationProviderXML(filePath);
            _xmlFileConnected = configurationProvider.FileCheck(filePath);
            return _xmlFileConnected;
        }

        /// <summary>
        /// Clears the file path, provider and flag together. A later dataSourceConnect therefore
        /// builds a provider from an empty path.
        /// </summary>
        public void ConfigurationFileDisconnect() {
            xmlFile = string.Empty;
            configurationProvider = null;
            _xmlFileConnected = false;
        }

        public IDocument GetDocumentAssembly(string name) {
            // Uses the directory of this assembly and the named, non-universal path. The document
            // is marked read-only and not new.
            return GetDocumentAssembly(name, Path.GetDirectoryName(this.GetType().Assembly.Location), false, true, false);
        }

        public IDocument GetDocumentAssembly(string name, string root_path, bool universal, bool markAsReadOnly, bool markAsNew) {
            // The trace only runs when IsDebug is true, and the logger's minimum level must allow
            // Verbose for it to appear.
            if (IsDebug) {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }
            // The universal path loads BELLERIA.BLL.UniObject.dll. Otherwise the prefix
            // "BELLERIA.BLL.Objects." is joined with the name.
            if (universal)
                return getDocumentAssemblyUni("BELLERIA.BLL.UniObject", name, root_path);
            else
                return getDocumentAssembly("BELLERIA.BLL.Objects.", name, root_path, markAsReadOnly, markAsNew);
        }

        public IConfigurationProvider ConfigurationProvider {
            get { return configurationProvider; }
        }

        public bool ConfigurationFileConnected {
            get { return _xmlFileConnected; }
        }

        #region Cache
        public event System.EventHandler<Exception> OnRegisteredException;
        
        /// <summary>
        /// Hands the exception to subscribers only; it is not logged here. With no subscribers the
        /// call does nothing.
        /// </summary>
        public void RegisterException(Exception ex){
            if(OnRegisteredException != null){
                OnRegisteredException(this, ex);
            }
        }
        #endregion
    }
}
