/*
 * Wraps one database connection for the document manager. The constructor finds the site, loads
 * the provider assembly the site names and connects with attributes merged by connectionInfoBuild.
 * Every public call builds a parameter collection and goes through one of three helpers: proc for
 * rows, procParams for output parameters and procNoData for neither. All three send SessionID,
 * return a not-connected result while no provider is loaded, and report a dropped link through
 * checkConnection. Login or LoginByToken must succeed before calls that need SessionID. Logout
 * ends the server session and disconnects, Reconnect restores the link after OnConnectionLost, and
 * Dispose releases the provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using BELLERIA.DLL;
using BELLERIA.Resources.FD.BLL.DocumentManager;

namespace BELLERIA.BLL
{
    /// <summary>
    /// One connection to the database of a site: loads the data provider the site names
    /// (PROVIDER), connects it with the site's attributes, opens and closes the login on the server
    /// and hands every call of the manager to the provider's stored procedures.
    /// </summary>
    public class Session : ISession, IDisposable
    {
        /// <summary>
        /// Suffix for the row views read by RowView; DocumentView uses
        /// DOCUMENTVIEW.DOCUMENT_DEFAULTVIEW_POSTFIX instead.
        /// </summary>
        private const string DEFVIEW_POSTFIX = "_DefView";
        /// <summary>
        /// Appended to the site's provider name to form the class loaded from the provider
        /// assembly: for a provider named P the class is P.DBProvider.
        /// </summary>
        private const string PROVIDER_CLASS = ".DBProvider";
        /// <summary>
        /// Name of the output parameter through which LoginByToken receives the new session ID.
        /// </summary>
        private const string LOGIN_OUT_SESSION = "the_SESSION";

        /// <summary>
        /// Codes carried by failed results: 1 to 3 come from the constructor and Reconnect, 4 means
        /// no provider is loaded, and 5 means the provider returned no result object.
        /// </summary>
        protected long ERROR_SITE_NOT_FOUND_CODE = 1;
        protected long ERROR_PROVIDER_NOT_LOADED_CODE = 2;
        protected long ERROR_CONNECT_CODE = 3;
        protected long ERROR_NOT_CONNECTED_CODE = 4;
        protected long ERROR_NO_RESULT_CODE = 5;

        /// <summary>
        /// Null when the site was not found, when the provider failed to load, or after Dispose;
        /// every call then returns the not-connected result.
        /// </summary>
        private IDataProvider dataProvider = null;
        /// <summary>
        /// Kept after the constructor so Reconnect can connect again with the same attributes.
        /// </summary>
        private FDParameterCollection connectionInfo = null;
        private ISiteDescription site = null;
        private IFDLogger logger = null;
        /// <summary>
        /// userLogged is set by a successful login and cleared by Logout. loggedOut keeps Connected
        /// false after Logout until the next login.
        /// </summary>
        private bool userLogged = false;
        private bool loggedOut = false;
        /// <summary>
        /// Set when OnConnectionLost is raised and cleared only by a successful Reconnect; while it
        /// is set, no further event is raised.
        /// </summary>
        private bool connectionLost = false;
        /// <summary>
        /// Cache for GetLanguages; while it is null, Languages and SystemLanguages load it on first
        /// access.
        /// </summary>
        private DataView languagesView = null;
        private List<string> languages = new List<string>();
        private Dictionary<string, string> systemLanguages = new Dictionary<string, string>();

        /// <summary>
        /// Finds the site in the configuration, loads its provider from the program's folder (or
        /// dllPath) and connects; logger (the manager) also receives the provider's messages.
        /// execResult tells why a session that is not Connected failed.
        /// </summary>
        public Session(IConfigurationProvider configurationProvider, string siteName, IDocumentManager manager, string key, string dllPath, IFDLogger logger, out ExecutionResult execResult)
        {
            // Every property gets a value before anything can fail, so a session that did not
            // connect still reports its site name and empty paths.
            this.logger = logger;
            Key = key;
            SiteName = siteName;
            Language = string.Empty;
            TempDirectory = string.Empty;
            XmlFile = configurationProvider?.FileName ?? string.Empty;

            // Every path assigns execResult, as an out parameter requires. An exception becomes a
            // failed result and does not escape the constructor.
            try
            {
                // Matches the site name exactly and case-sensitively; the first match wins, and a
                // configuration without sites leaves site null.
                if (configurationProvider != null && configurationProvider.AllSites != null)
                    site = configurationProvider.AllSites.Find(s => s.Name == siteName);

                if (site == null)
                {
                    execResult = new ExecutionResult(false, ERROR_SITE_NOT_FOUND_CODE, Resource.ERROR_CONFIGPROVIDER_DESC);
                    logger?.Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, execResult.Message).AddParameter("Site", siteName));
                    return;
                }

                TempDirectory = site.PathTemp ?? string.Empty;

                // GetAssembly receives dllPath, the assembly name, the class name and the logger
                // as the constructor argument. The as-cast turns an object that is not an
                // IDataProvider into null.
                dataProvider = SystemUtils.GetAssembly(dllPath, site.NameProvider, site.NameProvider + PROVIDER_CLASS, new object[] { logger }) as IDataProvider;
                if (dataProvider == null)
                {
                    execResult = new ExecutionResult(false, ERROR_PROVIDER_NOT_LOADED_CODE, string.Format(Resource.ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION, site.NameProvider));
                    logger?.Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, execResult.Message).AddParameter("Site", siteName));
                    return;
                }

                // Built only after the provider is loaded, because the provider's
                // AttributesTemplate supplies the names and defaults.
                connectionInfo = connectionInfoBuild();

                // A failed Connect leaves dataProvider set but not connected. Connected is then
                // false, calls still reach the provider, and Reconnect can retry.
                if (dataProvider.Connect(connectionInfo))
                {
                    execResult = new ExecutionResult(true);
                }
                else
                {
                    execResult = new ExecutionResult(false, ERROR_CONNECT_CODE, string.Format(BELLERIA.Resources.FD.DLL.DataPrivider.Resource.ERROR_CONNECT, siteName));
                    logger?.Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, execResult.Message).AddParameter("Site", siteName));
                }
            }
            catch (Exception ex)
            {
                execResult = ExecutionResult.FromException(ex);
                logger?.Error(ex);
            }
        }

        /// <summary>
        /// The provider's attributes with their defaults, overwritten by the site's values: the
        /// standard fields under the provider's names (ServerDB, NameDB, SQLuser, ...), then every
        /// extra attribute of the site (Port, PGSchema, DBPath, ...) under its own name.
        /// </summary>
        private FDParameterCollection connectionInfoBuild()
        {
            // The order of steps decides precedence: template defaults first, then the standard
            // site fields, then the extra attributes. An extra attribute named like a standard
            // one, such as ServerDB, therefore wins.
            FDParameterCollection info = new FDParameterCollection();

            // A template entry without a default gets an empty string rather than null.
            foreach (KeyValuePair<string, ISiteDescriptionAttribute> attribute in dataProvider.AttributesTemplate)
                info.Add(new FDParameter(attribute.Key, attribute.Value.Default ?? string.Empty));

            connectionInfoSet(info, "ServerDB", site.ServerDB);
            connectionInfoSet(info, "NameDB", site.NameDB);
            connectionInfoSet(info, "SQLuser", site.SQLuser);
            connectionInfoSet(info, "SQLpassword", site.SQLpassword);
            connectionInfoSet(info, "Time", site.Time);
            connectionInfoSet(info, "NameProvider", site.NameProvider);
            // The two security flags go through ToString; any non-blank text replaces the default.
            connectionInfoSet(info, "NTsecurity", site.NTsecurity.ToString());
            connectionInfoSet(info, "ARMsecurity", site.ARMsecurity.ToString());

            if (site.Attributes != null)
                foreach (ISiteDescriptionAttribute attribute in site.Attributes.Values)
                    connectionInfoSet(info, attribute.Name, attribute.Value);

            return info;
        }

        /// <summary>
        /// A blank value keeps the provider's default.
        /// </summary>
        private static void connectionInfoSet(FDParameterCollection info, string name, string value)
        {
            // A name the template lacks is appended. A known name has its value overwritten in
            // place, so this method never adds a second entry for a name already present.
            if (string.IsNullOrWhiteSpace(value)) return;

            FDParameter parameter = info.Find(name);
            if (parameter == null)
                info.Add(new FDParameter(name, value));
            else
                parameter.Value = value;
        }

        #region provider calls

        /// <summary>
        /// The failure that every call returns while no provider is loaded; procNoData and
        /// ExecuteRegisteredProc also return it as a plain ExecutionResult.
        /// </summary>
        private ExecutionResultDataView notConnected()
        {
            return new ExecutionResultDataView(false, null, ERROR_NOT_CONNECTED_CODE, Resource.ERROR_SESSION_IS_NULL);
        }

        /// <summary>
        /// A failed call on a connection that has gone raises OnConnectionLost once, until a
        /// Reconnect succeeds.
        /// </summary>
        private void checkConnection(ExecutionResult result)
        {
            // For example, a save fails because the link dropped, the provider reports Connected
            // as false and connectionLost is false: the flag is set and the event fires. A failure
            // on a live connection never raises it.
            if (result != null && result.Success) return;
            if (dataProvider == null || dataProvider.Connected || connectionLost) return;

            // The flag is set before the handlers run, so a handler that makes another failing
            // call does not raise the event again.
            connectionLost = true;
            OnConnectionLost?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Procedure that returns rows.
        /// </summary>
        private ExecutionResultDataView proc(string name, FDParameterCollection parameters, IFDFilter filter)
        {
            if (dataProvider == null) return notConnected();

            // A null parameter collection becomes an empty one, so callers can pass null for
            // procedures without inputs. SessionID goes with every call and is Guid.Empty before
            // login.
            ExecutionResultDataView result = dataProvider.ExecuteProc_Local(SessionID, name, parameters ?? new FDParameterCollection(), filter);
            // When the provider returns nothing, the result becomes a failure with code 5 and the
            // procedure name as its message, so callers of proc never see a null result.
            if (result == null)
                result = new ExecutionResultDataView(false, null, ERROR_NO_RESULT_CODE, name);
            checkConnection(result);
            return result;
        }

        /// <summary>
        /// Procedure whose output parameters are read back into the collection.
        /// </summary>
        private ExecutionResultFDParameterCollection procParams(string name, FDParameterCollection parameters)
        {
            // Without a provider, the caller's own parameters are handed back inside the failed
            // result.
            if (dataProvider == null)
                return new ExecutionResultFDParameterCollection(false, parameters, ERROR_NOT_CONNECTED_CODE, Resource.ERROR_SESSION_IS_NULL);

            // No filter is sent for procedures with output parameters.
            ExecutionResultFDParameterCollection result = dataProvider.ExecuteProcParams_Local(SessionID, name, parameters ?? new FDParameterCollection(), null);
            checkConnection(result);
            return result;
        }

        /// <summary>
        /// Procedure without output.
        /// </summary>
        private ExecutionResult procNoData(string name, FDParameterCollection parameters)
        {
            if (dataProvider == null) return notConnected();

            // No filter is sent; callers only check success and the error.
            ExecutionResult result = dataProvider.ExecuteProcNoData_Local(SessionID, name, parameters ?? new FDParameterCollection(), null);
            checkConnection(result);
            return result;
        }

        private static ExecutionResultBool toBool(ExecutionResult result)
        {
            // Value mirrors Success: a failed call reads as false and keeps its error code and
            // message.
            return new ExecutionResultBool(result.Success, result.Success, result.ErrorCode, result.Message);
        }

        private static FDParameterCollection parameters(params FDParameter[] items)
        {
            // Items are added in the order given.
            FDParameterCollection collection = new FDParameterCollection();
            collection.AddRange(items);
            return collection;
        }

        private static FDParameter input(string name, DbType type, object value)
        {
            return new FDParameter(name, type, value, ParameterDirection.Input);
        }

        private static FDParameter output(string name, DbType type)
        {
            // Output parameters start with a null value for the procedure to fill.
            return new FDParameter(name, type, null, ParameterDirection.Output);
        }

        private static object valueOf(FDParameterCollection collection, string name)
        {
            // A null collection gives null, and a database NULL (DBNull) becomes null too, so
            // callers only test for null or the expected type.
            object value = collection?.GetValue(name);
            return value == DBNull.Value ? null : value;
        }

        #endregion provider calls

        #region properties

        public override string ToString()
        {
            return SessionDescription;
        }

        /// <summary>
        /// False after a lost connection or a Logout.
        /// </summary>
        public bool Connected
        {
            // All three must hold: a provider is loaded, it reports a live link, and no Logout has
            // happened since the last login. A Reconnect after Logout still leaves this false
            // until the next login.
            get { return dataProvider != null && dataProvider.Connected && !loggedOut; }
        }

        public int ProviderPartialDataSize
        {
            // 0 when no provider is loaded.
            get { return dataProvider != null ? dataProvider.ProviderPartialDataSize : 0; }
        }

        public string Key { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// Culture names (FullName) of the database's languages.
        /// </summary>
        public List<string> Languages
        {
            // Loads lazily. If the load fails, the cache stays null, so each access tries again
            // and returns the lists as they were, which is empty on a fresh session.
            get
            {
                if (languagesView == null) GetLanguages(false);
                return languages;
            }
        }

        /// <summary>
        /// Culture name (FullName) to the database's system name of the language.
        /// </summary>
        public Dictionary<string, string> SystemLanguages
        {
            get
            {
                if (languagesView == null) GetLanguages(false);
                return systemLanguages;
            }
        }

        public string SessionDescription
        {
            get
            {
                // For example, site "Main" on server S with database D reads "Main (S/D)"; without
                // a site only the name is shown.
                if (site == null) return SiteName;
                return SiteName + " (" + site.ServerDB + "/" + site.NameDB + ")";
            }
        }

        public Guid SessionID { get; set; }

        public string SiteName { get; set; }

        public string TempDirectory { get; set; }

        public string ImagePath
        {
            // Empty when the site was not found or has no image path.
            get { return site?.PathImage ?? string.Empty; }
        }

        public string LayoutsPath
        {
            get { return site?.PathLayouts ?? string.Empty; }
        }

        public bool UserLogged
        {
            get { return userLogged; }
        }

        public Guid UserLoggedID { get; set; }

        public string UserLoggedName { get; set; }

        public string XmlFile { get; set; }

        public event EventHandler OnConnectionLost;

        #endregion properties

        #region connection and login

        /// <summary>
        /// Closes the connection; the login itself is ended by Logout.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose finds dataProvider null and does nothing. After Dispose, every call
            // returns the not-connected result.
            if (dataProvider != null)
            {
                // Disconnect runs before Dispose, and Dispose runs only if the provider implements
                // IDisposable.
                dataProvider.Disconnect();
                (dataProvider as IDisposable)?.Dispose();
                dataProvider = null;
            }
        }

        public ExecutionResultBool Login(string UserName, string Password)
        {
            return Login(UserName, Password, false);
        }

        /// <summary>
        /// The user name and password are sent as strings of up to 255 characters and Integrated as
        /// a flag; the user ID comes back as an output parameter.
        /// </summary>
        public ExecutionResultBool Login(string UserName, string Password, bool Integrated)
        {
            FDParameterCollection pc = parameters(
                new FDParameter(PROCEDURES.LOGIN_PARAMS_USER, DbType.String, UserName, ParameterDirection.Input, 255),
                new FDParameter(PROCEDURES.LOGIN_PARAMS_PASSWORD, DbType.String, Password, ParameterDirection.Input, 255),
                input(PROCEDURES.LOGIN_PARAMS_INTEGRATED, DbType.Boolean, Integrated),
                output(PROCEDURES.LOGIN_PARAMS_USERID, DbType.Guid));

            ExecutionResultFDParameterCollection result = procParams(PROCEDURES.LOGIN, pc);
            // The provider hands the new session back as CURSESSION.
            return loginDone(result, UserName, valueOf(pc, "CURSESSION"));
        }

        public ExecutionResultBool LoginByToken(string UserName, string Token)
        {
            // The token may be up to 2048 characters; both the user ID and the session ID come
            // back as outputs.
            FDParameterCollection pc = parameters(
                new FDParameter(PROCEDURES.LOGIN_PARAMS_USER, DbType.String, UserName, ParameterDirection.Input, 255),
                new FDParameter(PROCEDURES.LOGIN_PARAMS_TOKEN, DbType.String, Token, ParameterDirection.Input, 2048),
                output(PROCEDURES.LOGIN_PARAMS_USERID, DbType.Guid),
                output(LOGIN_OUT_SESSION, DbType.Guid));

            ExecutionResultFDParameterCollection result = procParams(PROCEDURES.LOGINBYTOKEN, pc);
            return loginDone(result, UserName, valueOf(pc, LOGIN_OUT_SESSION));
        }

        private ExecutionResultBool loginDone(ExecutionResultFDParameterCollection result, string UserName, object sessionID)
        {
            // A call that succeeded but gave no session ID, or gave Guid.Empty, is reported with
            // Success true and Value false. This lets the caller tell a refused login from a
            // failed call.
            if (!result.Success || !(sessionID is Guid) || (Guid)sessionID == Guid.Empty)
                return new ExecutionResultBool(result.Success, false, result.ErrorCode, result.Message);

            // The session ID is kept for all later calls, and the user ID becomes Guid.Empty when
            // it is not a Guid. Clearing loggedOut lets Connected become true again.
            SessionID = (Guid)sessionID;
            object userID = valueOf(result.Result, PROCEDURES.LOGIN_PARAMS_USERID);
            UserLoggedID = userID is Guid ? (Guid)userID : Guid.Empty;
            UserLoggedName = UserName;
            userLogged = true;
            loggedOut = false;
            return new ExecutionResultBool(true, true);
        }

        /// <summary>
        /// Closes the login on the server (its locks are released there), then its connection: a logged-out
        /// session is not used again (a new login opens a new session).
        /// </summary>
        public ExecutionResult Logout()
        {
            // Runs under the current SessionID. On failure nothing changes and the session stays
            // usable.
            ExecutionResult result = procNoData(PROCEDURES.LOGOUT, null);
            if (result.Success)
            {
                // dataProvider cannot be null inside this branch, because procNoData fails without
                // a provider. SessionID is cleared first, so any later call is sent with
                // Guid.Empty.
                userLogged = false;
                loggedOut = true;
                SessionID = Guid.Empty;
                dataProvider.Disconnect();
            }
            return result;
        }

        public bool SessionTouch()
        {
            // Reports success only; the error code and message are dropped.
            return procNoData(PROCEDURES.SESSIONTOUCH, null).Success;
        }

        /// <summary>
        /// Opens the connection again with the same attributes; the server session goes on.
        /// </summary>
        public ExecutionResult Reconnect()
        {
            if (dataProvider == null || connectionInfo == null) return notConnected();

            try
            {
                // The old link is closed before connecting again with the stored attributes.
                dataProvider.Disconnect();
                if (dataProvider.Connect(connectionInfo))
                {
                    // Only a successful Connect clears connectionLost and so arms OnConnectionLost
                    // again. A failed Connect leaves the flag set, so no new event fires.
                    connectionLost = false;
                    return new ExecutionResult(true);
                }
            }
            catch (Exception ex)
            {
                logger?.Error(ex);
                return ExecutionResult.FromException(ex);
            }
            // Reached when Connect returns false without throwing.
            return new ExecutionResult(false, ERROR_CONNECT_CODE, string.Format(BELLERIA.Resources.FD.DLL.DataPrivider.Resource.ERROR_CONNECT, SiteName));
        }

        public ExecutionResult ChangePassword(string OldPassword, string NewPassword)
        {
            // Both passwords are sent as strings of up to 255 characters.
            return procNoData(PROCEDURES.FDCHANGEPASSWORD, parameters(
                new FDParameter(PROCEDURES.FDCHANGEPASSWORD_OLDPASSWORD, DbType.String, OldPassword, ParameterDirection.Input, 255),
                new FDParameter(PROCEDURES.FDCHANGEPASSWORD_NEWPASSWORD, DbType.String, NewPassword, ParameterDirection.Input, 255)));
        }

        public ExecutionResult ActivateAccount(Guid AccountID)
        {
            return procNoData(PROCEDURES.FDSETACCOUNT, parameters(input(PROCEDURES.FDSETACCOUNT_PARAMS_ACCOUNTID, DbType.Guid, AccountID)));
        }

        public ExecutionResultGuid GetCurrentAccount()
        {
            FDParameterCollection pc = parameters(output(PROCEDURES.FDGETCURRENTACCOUNT_PARAMS_ACCOUNTID, DbType.Guid));
            ExecutionResultFDParameterCollection result = procParams(PROCEDURES.FDGETCURRENTACCOUNT, pc);
            object value = valueOf(pc, PROCEDURES.FDGETCURRENTACCOUNT_PARAMS_ACCOUNTID);
            // Success follows the call. The account is Guid.Empty whenever the output is missing
            // or not a Guid, even when the call succeeded.
            return new ExecutionResultGuid(result.Success, value is Guid ? (Guid)value : Guid.Empty, result.ErrorCode, result.Message);
        }

        /// <summary>
        /// The first row of GetVersion as parameters named after its columns.
        /// </summary>
        public ExecutionResultFDParameterCollection GetDBVersion()
        {
            ExecutionResultDataView result = proc(PROCEDURES.FDDBVERSION, null, null);
            // No rows also counts as a failure, carrying whatever code and message the call
            // returned.
            if (!result.Success || result.Result == null || result.Result.Count == 0)
                return new ExecutionResultFDParameterCollection(false, null, result.ErrorCode, result.Message);

            FDParameterCollection version = new FDParameterCollection();
            // For example, a first row with columns Major=3 and Minor=1 gives parameters Major and
            // Minor with those values; only row 0 is read.
            foreach (DataColumn column in result.Result.Table.Columns)
                version.Add(new FDParameter(column.ColumnName, result.Result[0][column.ColumnName]));
            return new ExecutionResultFDParameterCollection(true, version);
        }

        public ExecutionResultDateTime GetServerDateTime()
        {
            FDParameterCollection pc = parameters(output(PROCEDURES.GETSERVERDATETIME_PARAMS_RESULT, DbType.DateTime));
            ExecutionResultFDParameterCollection result = procParams(PROCEDURES.GETSERVERDATETIME, pc);
            object value = valueOf(pc, PROCEDURES.GETSERVERDATETIME_PARAMS_RESULT);
            // Fails both on a failed call and when the output is not a DateTime, for example when
            // it is a database NULL.
            if (!result.Success || !(value is DateTime))
                return new ExecutionResultDateTime(false, result.ErrorCode, result.Message);
            return new ExecutionResultDateTime(true, (DateTime)value);
        }

        #endregion connection and login

        #region languages and settings

        public ExecutionResultDataView GetLanguages()
        {
            return GetLanguages(false);
        }

        /// <summary>
        /// Read without a session (before the login too) and kept until Reload.
        /// </summary>
        public ExecutionResultDataView GetLanguages(bool Reload)
        {
            // The cached view is returned as a success without a database call unless Reload is
            // true.
            if (languagesView != null && !Reload)
                return new ExecutionResultDataView(true, languagesView);

            ExecutionResultDataView result = proc(PROCEDURES.FDGETLANGUAGES, null, null);
            // A failed reload keeps the previous view and lists.
            if (!result.Success || result.Result == null) return result;

            languagesView = result.Result;
            // The lists are replaced, not cleared, so a reference taken earlier from Languages
            // keeps its old contents.
            languages = new List<string>();
            systemLanguages = new Dictionary<string, string>();
            foreach (DataRowView row in languagesView)
            {
                // For example, rows (en-US, ENG), (en-US, ENG2) and ("", X) give one entry, en-US
                // to ENG: a blank culture is skipped and the first row of a duplicate wins.
                if (row["FullName"] == DBNull.Value || row["SystemName"] == DBNull.Value) continue;

                string culture = row["FullName"].ToString();
                if (string.IsNullOrWhiteSpace(culture) || systemLanguages.ContainsKey(culture)) continue;

                languages.Add(culture);
                systemLanguages.Add(culture, row["SystemName"].ToString());
            }
            return result;
        }

        public ExecutionResultDataView GetPartSettings()
        {
            return proc(PROCEDURES.FDGETPARTSETTINGS, null, null);
        }

        public ExecutionResultDataView GetRegisteredProcedures()
        {
            return proc(PROCEDURES.FDREGISTERED_PROCEDURES_LIST, null, null);
        }

        public ExecutionResultDataView TypeList()
        {
            return proc(PROCEDURES.GETTYPELIST, null, null);
        }

        public ExecutionResultDataView EnumValuesByName(FDParameterCollection Parameters)
        {
            return proc(PROCEDURES.FDENUMVALUESBYNAME, Parameters, null);
        }

        #endregion languages and settings

        #region documents

        public ExecutionResult DocumentCreate(FDParameterCollection parameters)
        {
            // The returned result keeps the output parameters, although the declared return type
            // is ExecutionResult.
            return procParams(PROCEDURES.FDDOCUMENTCREATE, parameters);
        }

        public ExecutionResult DocumentDelete(FDParameterCollection Parameters)
        {
            return procNoData(PROCEDURES.FDDOCUMENTDELETE, Parameters);
        }

        public ExecutionResult DocumentSave(FDParameterCollection parameters)
        {
            // As with DocumentCreate, the outputs travel inside the returned result.
            return procParams(PROCEDURES.FDDOCUMENTSAVE, parameters);
        }

        public ExecutionResultDataView DocumentView(string TypeName)
        {
            return DocumentView(TypeName, null);
        }

        /// <summary>
        /// The documents of a type through its view &lt;TypeName&gt;ID_DefView.
        /// </summary>
        public ExecutionResultDataView DocumentView(string TypeName, IFDFilter Filter)
        {
            // The view name is the type name plus DOCUMENT_DEFAULTVIEW_POSTFIX, sent as a string
            // of up to 255 characters, and the filter is passed to the provider.
            return proc(PROCEDURES.FDDOCUMENTVIEW, parameters(
                new FDParameter(PROCEDURES.PARAMS_FDDOCUMENTVIEW_VIEWNAME, DbType.String, TypeName + DOCUMENTVIEW.DOCUMENT_DEFAULTVIEW_POSTFIX, ParameterDirection.Input, 255)), Filter);
        }

        public ExecutionResultDataView DocumentByID(FDParameterCollection Parameters)
        {
            return proc(PROCEDURES.FDDOCUMENTBYID, Parameters, null);
        }

        public ExecutionResultLockResult DocumentLock(Guid Id, string TypeName, LockType lockType)
        {
            // lockType is sent as its integer value. IsLocked comes back as an integer, which
            // lockResult turns into a LockResult.
            FDParameterCollection pc = parameters(
                input(PROCEDURES.PARAMS_DOCUMENT_DOCUMENTID, DbType.Guid, Id),
                input(PROCEDURES.PARAMS_FDDOCUMENTISLOCKED_TYPENAME, DbType.String, TypeName),
                input(PROCEDURES.PARAMS_DOCUMENT_LOCKMODE, DbType.Int32, (int)lockType),
                output(PROCEDURES.PARAMS_DOCUMENT_ISLOCKED, DbType.Int32));
            return lockResult(procParams(PROCEDURES.FDDOCUMENTLOCK, pc));
        }

        public ExecutionResultLockResult DocumentIsLocked(Guid Id, string TypeName)
        {
            FDParameterCollection pc = parameters(
                input(PROCEDURES.PARAMS_DOCUMENT_DOCUMENTID, DbType.Guid, Id),
                input(PROCEDURES.PARAMS_FDDOCUMENTISLOCKED_TYPENAME, DbType.String, TypeName),
                output(PROCEDURES.PARAMS_DOCUMENT_ISLOCKED, DbType.Int32));
            return lockResult(procParams(PROCEDURES.FDDOCUMENTISLOCKED, pc));
        }

        public ExecutionResultLockResult DocumentUnLock(Guid Id, string TypeName)
        {
            // The unlock procedure uses its own parameter names for the ID and the type; the
            // IsLocked output is shared with lock and check.
            FDParameterCollection pc = parameters(
                input(PROCEDURES.PARAMS_FDDOCUMENTUNLOCK_DOCUMENTID, DbType.Guid, Id),
                input(PROCEDURES.PARAMS_FDDOCUMENTUNLOCK_TYPENAME, DbType.String, TypeName),
                output(PROCEDURES.PARAMS_DOCUMENT_ISLOCKED, DbType.Int32));
            return lockResult(procParams(PROCEDURES.FDDOCUMENTUNLOCK, pc));
        }

        /// <summary>
        /// IsLocked carries the LockResult value.
        /// </summary>
        private static ExecutionResultLockResult lockResult(ExecutionResultFDParameterCollection result)
        {
            // A failed call gives Lock_Unknown, not NoLock, so callers can tell a failed check
            // from a free document.
            if (!result.Success)
                return new ExecutionResultLockResult(false, LockResult.Lock_Unknown, result.ErrorCode, result.Message);

            object value = valueOf(result.Result, PROCEDURES.PARAMS_DOCUMENT_ISLOCKED);
            // An IsLocked of NULL counts as NoLock; any other value is converted to int and cast
            // directly to LockResult.
            LockResult lock_result = value == null ? LockResult.NoLock : (LockResult)Convert.ToInt32(value);
            return new ExecutionResultLockResult(true, lock_result);
        }

        #endregion documents

        #region rights

        /// <summary>
        /// Parameters of an effective-rights check: the object, the subject (given back) and the
        /// grant and deny flags.
        /// </summary>
        private static FDParameterCollection effectiveRightsParameters(Guid ObjectID, Guid UserID, Guid RoleID, DbType flagType)
        {
            FDParameterCollection pc = parameters(
                input(PROCEDURES.PARAMS_ACL_OBJECTID, DbType.Guid, ObjectID),
                new FDParameter(PROCEDURES.PARAMS_ACL_USERID, DbType.Guid, UserID, ParameterDirection.InputOutput),
                new FDParameter(PROCEDURES.PARAMS_ACL_ROLEID, DbType.Guid, RoleID, ParameterDirection.InputOutput));
            // Five grant flags and five deny flags are added as outputs of flagType: Byte for
            // CHECKRIGHTS and Boolean for the document procedure. flagSet reads both kinds.
            foreach (string flag in new string[] { PROCEDURES.PARAMS_ACL_WRITE, PROCEDURES.PARAMS_ACL_READ, PROCEDURES.PARAMS_ACL_DELETE,
                PROCEDURES.PARAMS_ACL_STATUSCHANGE, PROCEDURES.PARAMS_ACL_ACLCHANGE, PROCEDURES.PARAMS_ACL_DENYWRITE, PROCEDURES.PARAMS_ACL_DENYREAD,
                PROCEDURES.PARAMS_ACL_DENYDELETE, PROCEDURES.PARAMS_ACL_DENYSTATUSCHANGE, PROCEDURES.PARAMS_ACL_DENYACLCHANGE })
                pc.Add(output(flag, flagType));
            return pc;
        }

        public ExecutionResultFDParameterCollection ACLReadEffective(Guid ObjectID)
        {
            // Checks for the logged-in user with no role; UserLoggedID is Guid.Empty before login.
            return ACLReadEffective(ObjectID, UserLoggedID, Guid.Empty);
        }

        public ExecutionResultFDParameterCollection ACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID)
        {
            return effectiveRights(procParams(PROCEDURES.CHECKRIGHTS, effectiveRightsParameters(ObjectID, UserID, RoleID, DbType.Byte)));
        }

        /// <summary>
        /// A subject the server gives back as NULL is handed on as null, which the manager reads
        /// as Guid.Empty.
        /// </summary>
        private static ExecutionResultFDParameterCollection effectiveRights(ExecutionResultFDParameterCollection result)
        {
            // The result is left as it is when the call gave no parameters.
            if (result.Result != null)
                foreach (string id in new string[] { PROCEDURES.PARAMS_ACL_USERID, PROCEDURES.PARAMS_ACL_ROLEID })
                {
                    FDParameter parameter = result.Result.Find(id);
                    if (parameter != null && parameter.Value == DBNull.Value) parameter.Value = null;
                }
            return result;
        }

        public ExecutionResultFDParameterCollection DocumentACLReadEffective(Guid ObjectID, string TypeName)
        {
            return DocumentACLReadEffective(ObjectID, UserLoggedID, Guid.Empty, TypeName);
        }

        public ExecutionResultFDParameterCollection DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName)
        {
            FDParameterCollection pc = effectiveRightsParameters(ObjectID, UserID, RoleID, DbType.Boolean);
            // The type name is added after the flags, as the last parameter.
            pc.Add(input(PROCEDURES.PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME, DbType.String, TypeName));
            return effectiveRights(procParams(PROCEDURES.FDDOCUMENTACLEFFECTIVE, pc));
        }

        /// <summary>
        /// A flag of an effective-rights result: a grant is true when set and not denied.
        /// </summary>
        private static ExecutionResultBool allowed(ExecutionResultFDParameterCollection result, string grant, string deny)
        {
            if (!result.Success)
                return new ExecutionResultBool(false, false, result.ErrorCode, result.Message);
            // For example, READ=1 with DENYREAD=0 gives true, while READ=1 with DENYREAD=1 gives
            // false because a deny beats a grant. A missing or NULL flag counts as not set.
            return new ExecutionResultBool(true, flagSet(valueOf(result.Result, grant)) && !flagSet(valueOf(result.Result, deny)));
        }

        private static bool flagSet(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            // A numeric flag, such as a Byte output of CHECKRIGHTS, counts as set when it is
            // non-zero; a value Convert.ToInt64 cannot handle throws.
            return Convert.ToInt64(value) != 0;
        }

        public ExecutionResultBool AllowACL(Guid ObjectID)
        {
            // Each Allow method makes its own effective-rights call for the logged-in user, so
            // checking several rights costs one round trip each.
            return allowed(ACLReadEffective(ObjectID), PROCEDURES.PARAMS_ACL_ACLCHANGE, PROCEDURES.PARAMS_ACL_DENYACLCHANGE);
        }

        public ExecutionResultBool AllowDelete(Guid ObjectID)
        {
            return allowed(ACLReadEffective(ObjectID), PROCEDURES.PARAMS_ACL_DELETE, PROCEDURES.PARAMS_ACL_DENYDELETE);
        }

        public ExecutionResultBool AllowRead(Guid ObjectID)
        {
            return allowed(ACLReadEffective(ObjectID), PROCEDURES.PARAMS_ACL_READ, PROCEDURES.PARAMS_ACL_DENYREAD);
        }

        public ExecutionResultBool AllowWrite(Guid ObjectID)
        {
            return allowed(ACLReadEffective(ObjectID), PROCEDURES.PARAMS_ACL_WRITE, PROCEDURES.PARAMS_ACL_DENYWRITE);
        }

        public ExecutionResultBool DocumentAllowRead(string TypeName, Guid ID)
        {
            // The arguments arrive as type then ID and are passed on as ID then type; the document
            // procedure reads the rights for that document type.
            return allowed(DocumentACLReadEffective(ID, TypeName), PROCEDURES.PARAMS_ACL_READ, PROCEDURES.PARAMS_ACL_DENYREAD);
        }

        public ExecutionResultBool DocumentAllowDelete(string TypeName, Guid ID)
        {
            return allowed(DocumentACLReadEffective(ID, TypeName), PROCEDURES.PARAMS_ACL_DELETE, PROCEDURES.PARAMS_ACL_DENYDELETE);
        }

        public ExecutionResultBool ACLClear(Guid ObjectID)
        {
            // toBool keeps only success and the error; nothing else is read back.
            return toBool(procNoData(PROCEDURES.CLEARACL, parameters(input(PROCEDURES.PARAMS_ACL_OBJECTID, DbType.Guid, ObjectID))));
        }

        public ExecutionResultDataView ACLRead(Guid ObjectID)
        {
            return proc(PROCEDURES.FDGETRIGHTS, parameters(input(PROCEDURES.PARAMS_FDGETRIGHTS_OBJECTID, DbType.Guid, ObjectID)), null);
        }

        public ExecutionResultBool ACLWrite(Guid ObjectID, FDParameterCollection Permissions)
        {
            // Changes the caller's Permissions collection. The object ID is added only when the
            // caller did not supply one, so an ID already present takes precedence over ObjectID.
            if (!Permissions.Exists(PROCEDURES.PARAMS_ACL_OBJECTID))
                Permissions.Add(input(PROCEDURES.PARAMS_ACL_OBJECTID, DbType.Guid, ObjectID));
            return toBool(procParams(PROCEDURES.FDSETRIGHTSEX, Permissions));
        }

        public ExecutionResultBool ACLDelete(Guid ObjectID, Guid ACLID)
        {
            return toBool(procNoData(PROCEDURES.ACLDELETEENTRY, parameters(
                input(PROCEDURES.PARAMS_ACL_OBJECTID, DbType.Guid, ObjectID),
                input(PROCEDURES.PARAMS_ACL_ACLID, DbType.Guid, ACLID))));
        }

        public ExecutionResultBool DocumentACLClear(Guid ObjectID, string TypeName)
        {
            return toBool(procNoData(PROCEDURES.FDDOCUMENTACLCLEAR, parameters(
                input(PROCEDURES.PARAMS_FDDOCUMENTACLCLEAR_DOCUMENTID, DbType.Guid, ObjectID),
                input(PROCEDURES.PARAMS_FDDOCUMENTACLCLEAR_TYPENAME, DbType.String, TypeName))));
        }

        public ExecutionResultDataView DocumentACLRead(Guid ObjectID, string TypeName)
        {
            return proc(PROCEDURES.FDDOCUMENTACLREAD, parameters(
                input(PROCEDURES.PARAMS_FDDOCUMENTACLREAD_DOCUMENTID, DbType.Guid, ObjectID),
                input(PROCEDURES.PARAMS_FDDOCUMENTACLREAD_TYPENAME, DbType.String, TypeName)), null);
        }

        public ExecutionResultBool DocumentACLWrite(Guid ObjectID, string TypeName, FDParameterCollection Permissions)
        {
            if (!Permissions.Exists(PROCEDURES.PARAMS_ACL_OBJECTID))
                Permissions.Add(input(PROCEDURES.PARAMS_ACL_OBJECTID, DbType.Guid, ObjectID));
            // The type name is added on every call, whatever the collection already holds.
            Permissions.Add(input(PROCEDURES.PARAMS_FDDOCUMENTACLWRITE_TYPENAME, DbType.String, TypeName));
            return toBool(procParams(PROCEDURES.FDDOCUMENTACLWRITE, Permissions));
        }

        public ExecutionResultBool DocumentACLDelete(Guid ObjectID, string TypeName, Guid ACLID)
        {
            return toBool(procNoData(PROCEDURES.FDDOCUMENTACLDELETE, parameters(
                input(PROCEDURES.PARAMS_FDDOCUMENTACLDELETE_DOCUMENTID, DbType.Guid, ObjectID),
                input(PROCEDURES.PARAMS_FDDOCUMENTACLDELETE_ACLID, DbType.Guid, ACLID),
                input(PROCEDURES.PARAMS_FDDOCUMENTACLDELETE_TYPENAME, DbType.String, TypeName))));
        }

        #endregion rights

        #region rows and views

        public ExecutionResultDataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter? Filter)
        {
            // Runs any named procedure on the same row-returning path as the fixed procedures,
            // including the code 5 result when the provider returns nothing.
            return proc(Name, parameters, Filter);
        }

        public ExecutionResult ExecuteRegisteredProc(string Name, FDParameterCollection parameters, IFDFilter? Filter)
        {
            if (dataProvider == null) return notConnected();

            // Goes through the output-parameter path with the filter passed on; a null parameter
            // collection becomes an empty one.
            ExecutionResult result = dataProvider.ExecuteProcParams_Local(SessionID, Name, parameters ?? new FDParameterCollection(), Filter);
            checkConnection(result);
            return result;
        }

        public ExecutionResultDataView GetRowPath(FDParameterCollection parameters)
        {
            return proc(PROCEDURES.FDGETROWPATH, parameters, null);
        }

        public ExecutionResultDataView GetOneRow(FDParameterCollection parameters)
        {
            return proc(PROCEDURES.FDGETROWDATA, parameters, null);
        }

        public ExecutionResultDataView RowCollectionByDocument(FDParameterCollection parameters, IFDFilter? Filter)
        {
            return proc(PROCEDURES.FDROWCOLLECTIONLOAD, parameters, Filter);
        }

        public ExecutionResult RowDelete(FDParameterCollection parameters)
        {
            return procNoData(PROCEDURES.FDROWDELETE, parameters);
        }

        public ExecutionResult RowSave(FDParameterCollection parameters)
        {
            return procParams(PROCEDURES.FDROWSAVE, parameters);
        }

        public ExecutionResultDataView RowView(string RowsName)
        {
            // Overloads without a language use the session's Language property at the time of the
            // call.
            return RowView(Language, RowsName, null);
        }

        public ExecutionResultDataView RowView(string RowsName, IFDFilter? Filter)
        {
            return RowView(Language, RowsName, Filter);
        }

        public ExecutionResultDataView RowView(string language, string RowsName)
        {
            return RowView(language, RowsName, null);
        }

        /// <summary>
        /// The rows of a part through its view &lt;RowsName&gt;_DefView (with the language as a
        /// suffix when one is given).
        /// </summary>
        public ExecutionResultDataView RowView(string language, string RowsName, IFDFilter? Filter)
        {
            // A null language is sent as an empty string. For example, RowsName Orders gives the
            // view name Orders_DefView.
            return proc(PROCEDURES.FDGETROWSVIEW, parameters(
                new FDParameter(PROCEDURES.FDGETROWSVIEW_PARAMS_VIEWNAME, DbType.String, RowsName + DEFVIEW_POSTFIX, ParameterDirection.Input, 255),
                new FDParameter(PROCEDURES.FDGETROWSVIEW_PARAMS_LANGUAGE, DbType.String, language ?? string.Empty, ParameterDirection.Input, 255)), Filter);
        }

        public ExecutionResultDataView RowDefView(string RowsName)
        {
            return RowDefView(Language, RowsName, null);
        }

        public ExecutionResultDataView RowDefView(string RowsName, IFDFilter? Filter)
        {
            return RowDefView(Language, RowsName, Filter);
        }

        public ExecutionResultDataView RowDefView(string language, string RowsName)
        {
            return RowDefView(language, RowsName, null);
        }

        /// <summary>
        /// The part's default view, the same &lt;RowsName&gt;_DefView the row view reads.
        /// </summary>
        public ExecutionResultDataView RowDefView(string language, string RowsName, IFDFilter? Filter)
        {
            // Delegates to RowView, so both read the same view with the same parameters.
            return RowView(language, RowsName, Filter);
        }

        public ExecutionResultDataView GetView(string ViewName, BELLERIA.IFDFilter? Filter)
        {
            // The view name is sent exactly as given, with no suffix, unlike RowView and
            // DocumentView.
            return proc(PROCEDURES.GETVIEW, parameters(
                new FDParameter(PROCEDURES.PARAMS_GETVIEW_VIEWNAME, DbType.String, ViewName, ParameterDirection.Input, 255)), Filter);
        }

        public ExecutionResultDataView GetViewInfo(string ViewName, BELLERIA.IFDFilter? Filter)
        {
            return proc(PROCEDURES.GETVIEWINFO, parameters(
                new FDParameter(PROCEDURES.PARAMS_GETVIEWINFO_VIEWNAME, DbType.String, ViewName, ParameterDirection.Input, 255)), Filter);
        }

        #endregion rows and views

        #region partial data

        public ExecutionResult PartialDataClear(FDParameterCollection parameters)
        {
            return procNoData(PROCEDURES.FDPARTIALDATACLEAR, parameters);
        }

        public ExecutionResult PartialDataAdd(FDParameterCollection parameters)
        {
            return procNoData(PROCEDURES.FDPARTIALDATAADD, parameters);
        }

        public ExecutionResultFDParameterCollection PartialDataRead(FDParameterCollection parameters)
        {
            return procParams(PROCEDURES.FDPARTIALDATAREAD, parameters);
        }

        public ExecutionResult PartialDataSave(FDParameterCollection parameters)
        {
            return procNoData(PROCEDURES.FDPARTIALDATASAVE, parameters);
        }

        public ExecutionResultFDParameterCollection PartialDataSize(FDParameterCollection parameters)
        {
            return PartialDataSize(parameters, false);
        }

        public ExecutionResultFDParameterCollection PartialDataSize(FDParameterCollection parameters, bool string_based)
        {
            // string_based chooses the string variant of the size procedure; the same parameters
            // are sent to either one.
            return procParams(string_based ? PROCEDURES.FDPARTIALDATASIZESTRING : PROCEDURES.FDPARTIALDATASIZE, parameters);
        }

        public ExecutionResult EncodedFieldSave(FDParameterCollection parameters)
        {
            return procNoData(PROCEDURES.FDSAVEENCODE_FIELDS, parameters);
        }

        #endregion partial data

        #region numerators

        private static FDParameterCollection numeratorParameters(Guid NumeratorID, string ZoneTemplate, Guid OwnerID, string OwnerType)
        {
            // Shared by GetNewNumber and GetFreeNumber; the number comes back as an Int64 output.
            return parameters(
                input(PROCEDURES.NUMERATORS_PARAMS_NUMERATORID, DbType.Guid, NumeratorID),
                new FDParameter(PROCEDURES.NUMERATORS_PARAMS_ZONE, DbType.String, ZoneTemplate, ParameterDirection.Input, 255),
                input(PROCEDURES.NUMERATORS_PARAMS_OWNERID, DbType.Guid, OwnerID),
                new FDParameter(PROCEDURES.NUMERATORS_PARAMS_OWNERTYPE, DbType.String, OwnerType, ParameterDirection.Input, 255),
                output(PROCEDURES.NUMERATORS_PARAMS_NUMBER, DbType.Int64));
        }

        private static ExecutionResultLong number(ExecutionResultFDParameterCollection result)
        {
            object value = valueOf(result.Result, PROCEDURES.NUMERATORS_PARAMS_NUMBER);
            // A successful call that returns no number is still a failure, carrying the call's
            // code and message.
            if (!result.Success || value == null)
                return new ExecutionResultLong(false, result.ErrorCode, result.Message);
            return new ExecutionResultLong(true, Convert.ToInt64(value));
        }

        public ExecutionResultLong NumeratorGetNewNumber(Guid NumeratorID, string ZoneTemplate, Guid OwnerID, string OwnerType)
        {
            return number(procParams(PROCEDURES.NUMERATORS_GETNEWNUMBER, numeratorParameters(NumeratorID, ZoneTemplate, OwnerID, OwnerType)));
        }

        public ExecutionResultLong NumeratorGetFreeNumber(Guid NumeratorID, string ZoneTemplate, Guid OwnerID, string OwnerType)
        {
            return number(procParams(PROCEDURES.NUMERATORS_GETFREENUMBER, numeratorParameters(NumeratorID, ZoneTemplate, OwnerID, OwnerType)));
        }

        public ExecutionResultBool NumeratorReleaseNumber(Guid NumeratorID, Guid OwnerID, string OwnerType, long Number)
        {
            // No zone is sent here: a number is released by numerator, owner and owner type.
            return toBool(procNoData(PROCEDURES.NUMERATORS_RELEASENUMBER, parameters(
                input(PROCEDURES.NUMERATORS_PARAMS_NUMERATORID, DbType.Guid, NumeratorID),
                input(PROCEDURES.NUMERATORS_PARAMS_OWNERID, DbType.Guid, OwnerID),
                new FDParameter(PROCEDURES.NUMERATORS_PARAMS_OWNERTYPE, DbType.String, OwnerType, ParameterDirection.Input, 255),
                input(PROCEDURES.NUMERATORS_PARAMS_NUMBER, DbType.Int64, Number))));
        }

        public ExecutionResultBool NumeratorTestNumber(Guid NumeratorID, string ZoneTemplate, long Number)
        {
            FDParameterCollection pc = parameters(
                input(PROCEDURES.NUMERATORS_PARAMS_NUMERATORID, DbType.Guid, NumeratorID),
                new FDParameter(PROCEDURES.NUMERATORS_PARAMS_ZONE, DbType.String, ZoneTemplate, ParameterDirection.Input, 255),
                input(PROCEDURES.NUMERATORS_PARAMS_NUMBER, DbType.Int64, Number),
                output(PROCEDURES.NUMERATORS_PARAMS_TESTRESULT, DbType.Boolean));
            ExecutionResultFDParameterCollection result = procParams(PROCEDURES.NUMERATORS_TESTNUMBER, pc);
            if (!result.Success)
                return new ExecutionResultBool(false, false, result.ErrorCode, result.Message);
            // The test result is read from the passed collection and counts as true only when set;
            // NULL reads as false.
            return new ExecutionResultBool(true, flagSet(valueOf(pc, PROCEDURES.NUMERATORS_PARAMS_TESTRESULT)));
        }

        public ExecutionResult NumeratorClearAll()
        {
            // Sends no parameters beyond the session.
            return procNoData(PROCEDURES.NUMERATORS_CLEARNUMERATORS, null);
        }

        #endregion numerators

        #region roles

        private ExecutionResultDataView userRoles(string procedure, Guid UserID, Guid WorkPlaceID, string language)
        {
            FDParameterCollection pc = parameters(input(PROCEDURES.FDGETUSERROLES_PARAMS_USERID, DbType.Guid, UserID));
            // The workplace is sent only with the extended procedure, and the language only when
            // it is not blank, so the plain overloads send just the user ID.
            if (procedure == PROCEDURES.FDGETUSERROLESEX)
                pc.Add(input(PROCEDURES.FDGETUSERROLES_PARAMS_WORKPLACEID, DbType.Guid, WorkPlaceID));
            if (!string.IsNullOrWhiteSpace(language))
                pc.Add(new FDParameter(PROCEDURES.FDGETUSERROLES_PARAMS_LANGUAGE, DbType.String, language, ParameterDirection.Input, 255));
            return proc(procedure, pc, null);
        }

        public ExecutionResultDataView UserRoles(Guid UserID)
        {
            return userRoles(PROCEDURES.FDGETUSERROLES, UserID, Guid.Empty, null);
        }

        public ExecutionResultDataView UserRoles(Guid UserID, Guid WorkPlaceID)
        {
            return userRoles(PROCEDURES.FDGETUSERROLESEX, UserID, WorkPlaceID, null);
        }

        public ExecutionResultDataView UserRoles(Guid UserID, string language)
        {
            return userRoles(PROCEDURES.FDGETUSERROLES, UserID, Guid.Empty, language);
        }

        public ExecutionResultDataView UserRoles(Guid UserID, Guid WorkPlaceID, string language)
        {
            return userRoles(PROCEDURES.FDGETUSERROLESEX, UserID, WorkPlaceID, language);
        }

        public ExecutionResultDataView RoleDocumentsPermissions(Guid RoleID)
        {
            // Only the role ID is sent; the permissions come back as rows.
            return proc(PROCEDURES.FDGETROLEDOCUMENTSPERMISSIONS, parameters(
                input(PROCEDURES.FDGETROLEDOCUMENTSPERMISSIONS_PARAMS_ROLEID, DbType.Guid, RoleID)), null);
        }

        public ExecutionResultDataView RoleJournalsPermissions(Guid RoleID)
        {
            return proc(PROCEDURES.FDGETROLEJOURNALSPERMISSIONS, parameters(
                input(PROCEDURES.FDGETROLEJOURNALSPERMISSIONS_PARAMS_ROLEID, DbType.Guid, RoleID)), null);
        }

        public ExecutionResultDataView RoleEntryPointsPermissions(Guid RoleID, Guid WorkPlaceID)
        {
            // Sends the role and the workplace, both as Guids.
            return proc(PROCEDURES.FDGETROLEWORKPLACEPERMISSIONS, parameters(
                input(PROCEDURES.FDGETROLEWORKPLACEPERMISSIONS_PARAMS_ROLEID, DbType.Guid, RoleID),
                input(PROCEDURES.FDGETROLEWORKPLACEPERMISSIONS_PARAMS_WORKPLACEID, DbType.Guid, WorkPlaceID)), null);
        }

        #endregion roles
    }
}
