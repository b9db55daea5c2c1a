using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using BELLERIA.Resources.FD.DLL.DataPrivider;

using Npgsql;

using FDEventLevel = BELLERIA.FDEnum.FDEventLevel;

namespace BELLERIA.DLL.DataProvider.SQL.PostgreSQL
{
    /// <summary>
    /// Implements IDataProvider for PostgreSQL. An instance is stateful: one connection, one
    /// optional local server connector, a schema prefix and the database version, all set by
    /// Connect and read by every builder, so one instance serves one database at a time. Public
    /// execute methods return result objects instead of throwing for database failures. The
    /// collection overload of Connect and the follow-up steps after a write call can still throw.
    /// </summary>
    public class DBProvider : IDataProvider, IDisposable
    {
        /// <summary>
        /// Holds the local server connector that Connect creates when no remote server is given or
        /// a local database path is supplied. It stays null for remote connections.
        /// CloseLocalConnector stops the server, detaches the error handler and sets the field back
        /// to null.
        /// </summary>
        protected LocalPostgreConnector localPGConnector = null;
        /// <summary>
        /// Guards the execution step of every command. Commands are built outside the lock, but
        /// Fill and ExecuteNonQuery on the shared connection run one at a time, including the
        /// GetVersion query issued while connecting.
        /// </summary>
        private object thisLock = new object();
        /// <summary>
        /// The single connection used by every builder through CreateCommand. It is null until the
        /// first connect call and is replaced by a new object each time connect runs. Builders
        /// called before that throw a NullReferenceException, which the execute methods catch and
        /// report as a failed result.
        /// </summary>
        NpgsqlConnection connection;
        /// <summary>
        /// Optional logger. Every use goes through a null-conditional call or a null check, so an
        /// instance made with the parameterless constructor works and simply logs nothing.
        /// </summary>
        private IFDLogger Logger = null;

        /// <summary>
        /// Leaves Logger null, so the constructor and disposal messages are skipped.
        /// </summary>
        public DBProvider() { }

        /// <summary>
        /// Keeps the logger for all later error and warning entries and records that the
        /// constructor ran, naming the declaring type and method through reflection.
        /// </summary>
        public DBProvider(IFDLogger logger)
        {
            Logger = logger;
            Logger?.Information(
                FDLoggerMessage.CreateLoggerMessage(
                        MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name,
                        Resource.INFO_CONSTRUCTOR_RUN));
        }

        /// <summary>
        /// Runs Disconnect when the object is collected, so a local server started by Connect is
        /// stopped and the connection closed even when Dispose was never called.
        /// </summary>
        ~DBProvider()
        {
            Disconnect();
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit interface implementation, reachable only through an IDisposable reference such
        /// as a using statement. It closes the connection and any local server before writing the
        /// disposal message. It then drops the logger, so later calls on this instance log nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            Disconnect();
            Logger?.Information(FDLoggerMessage.CreateLoggerMessage(
                        MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name,
                        Resource.INFO_DISPOSED));
            Logger = null;
        }

        #endregion IDisposable Members

        #region IDataProvider Members

        /// <summary>
        /// Stops any local server first, then closes the connection unless it is busy. Returns true
        /// when there is no connection, when it is already closed, or after a close attempt, since
        /// exceptions from Close are swallowed. Returns false only when the state is Executing or
        /// Fetching. In that case the connection is left open, although the local server has
        /// already been stopped.
        /// </summary>
        public bool Disconnect()
        {
            CloseLocalConnector();
            if (connection != null)
                if (connection.State != System.Data.ConnectionState.Closed)
                    if (connection.State != System.Data.ConnectionState.Executing && connection.State != System.Data.ConnectionState.Fetching)
                    {
                        try
                        {
                            connection.Close();
                        }
                        catch { }
                        return true;
                    }
                    else
                        return false;
                else
                    return true;
            else
                return true;
        }

        /// <summary>
        /// Schema prefix put in front of every procedure name and every subquery table in filters.
        /// It is either empty or a schema name followed by a dot. Only the collection overload of
        /// Connect sets it, and it does so before the connection opens, so GetVersion is already
        /// looked up in that schema. A later Connect without PGSchema keeps the previous value.
        /// </summary>
        protected string SCHEMA = "";

        /// <summary>
        /// Reads connection settings from the collection and forwards them to the string overload.
        /// Find returns null for an absent key. ServerDB, NameDB, SQLuser, SQLpassword, Time and
        /// NameProvider are dereferenced without a check, so leaving any of them out throws a
        /// NullReferenceException out of this method, which has no try block of its own.
        /// </summary>
        public bool Connect(FDParameterCollection connection_info)
        {
            // Always false here, because the collection carries no key for it.
            bool integrated = false;
            string schema = string.Empty;
            string port = string.Empty;

            // A non-blank PGSchema becomes the prefix for every command: with PGSchema app, the
            // login procedure is later called as app.fdlogin. A blank value leaves SCHEMA
            // unchanged rather than clearing it.
            if (connection_info.Find("PGSchema") != null)
            {
                schema = connection_info.Find("PGSchema").Value.ToString();
                if (!String.IsNullOrWhiteSpace(schema))
                    SCHEMA = schema + ".";
            }

            // Port stays empty when the key is absent. An empty port becomes 5432 in the
            // connection string for a remote server, but it makes a local-server connect return
            // false.
            if (connection_info.Find("Port") != null)
            {
                port = connection_info.Find("Port").Value.ToString();
            }

            // The presence of DBPath selects the overload that takes a local database folder. A
            // non-blank path then forces the local-server branch even when ServerDB is filled in.
            if (connection_info.Find("DBPath") != null)
            {
                string LocalDBPath = connection_info.Find("DBPath").Value.ToString();

                return Connect(connection_info.Find("ServerDB").Value.ToString(),
                        connection_info.Find("NameDB").Value.ToString(),
                        connection_info.Find("SQLuser").Value.ToString(),
                        connection_info.Find("SQLpassword").Value.ToString(),
                        connection_info.Find("Time").Value.ToString(),
                        connection_info.Find("NameProvider").Value.ToString(),
                        integrated,
                        port,
                        LocalDBPath);
            }
            else
            {
                return Connect(connection_info.Find("ServerDB").Value.ToString(),
                        connection_info.Find("NameDB").Value.ToString(),
                        connection_info.Find("SQLuser").Value.ToString(),
                        connection_info.Find("SQLpassword").Value.ToString(),
                        connection_info.Find("Time").Value.ToString(),
                        connection_info.Find("NameProvider").Value.ToString(),
                        integrated,
                        port);
            }
        }

        /// <summary>
        /// Idempotent teardown of the local server. It stops the server only while it reports
        /// running and unhooks the error handler, so the connector no longer calls back into this
        /// instance, then clears the field. Disconnect and a failed StartServer both rely on it.
        /// </summary>
        protected void CloseLocalConnector()
        {
            if (localPGConnector != null)
            {

                if (localPGConnector.IsRun)
                    localPGConnector.StopServer();

                localPGConnector.OnError -= LocalPostgreConnector_OnError;
                localPGConnector = null;
            }
        }

        /// <summary>
        /// Folder name, joined to the executing assembly's directory, used as the local database
        /// directory when no explicit path is given.
        /// </summary>
        const string LOCAL_DB_FOLDER = "db";
        /// <summary>
        /// Host put into the connection string whenever the local-server branch is taken, replacing
        /// any Server value.
        /// </summary>
        const string LOCAL_DB_SERVER = "127.0.0.1";
        /// <summary>
        /// Prefix that checkParams adds to parameter names and that outParamName expects when
        /// reading outputs back, in both cases only when the database reports a version above zero.
        /// </summary>
        private const string PARAM_PREFIX = "param_";

        /// <summary>
        /// Remote-oriented overload. It passes an empty local path, so the local server is used
        /// only when Server itself is blank.
        /// </summary>
        public bool Connect(string Server, string DataBaseName, string UserName, string Password, string LoginTimeOut, string Provider, bool Integrated, string Port)
        {
            return Connect(Server, DataBaseName, UserName, Password, LoginTimeOut, Provider, Integrated, Port, String.Empty);
        }

        /// <summary>
        /// Reports whether the TCP port is taken on this machine. It checks listening endpoints
        /// first and then the local ports of active connections. Connect uses a true result to skip
        /// starting a server and to connect to whatever already listens there. For example, with a
        /// listener on 5432 the first loop returns true and the connection table is never read.
        /// </summary>
        protected bool IsPortInUse(int port)
        {
            bool inUse = false;

            IPGlobalProperties ipGlobal = IPGlobalProperties.GetIPGlobalProperties();
            var ipEndPoints = ipGlobal.GetActiveTcpListeners();
            foreach (var ep in ipEndPoints)
            {
                if (ep.Port == port)
                {
                    inUse = true;
                    break;
                }
            }

            if (!inUse)
            {
                var tcpConnInfoArray = ipGlobal.GetActiveTcpConnections();
                foreach (var tcpConn in tcpConnInfoArray)
                {
                    if (tcpConn.LocalEndPoint.Port == port)
                    {
                        inUse = true;
                        break;
                    }
                }
            }
            return inUse;
        }

        /// <summary>
        /// Main connect path. It chooses between a remote server and a local one, builds the
        /// connection string and opens it through connect, which also reads the database version.
        /// Any exception, including a failed Open, is logged and turned into false. The log message
        /// lists server, database, user, timeout and provider, but not the password.
        /// </summary>
        public bool Connect(string Server, string DataBaseName, string UserName, string Password, string LoginTimeOut, string Provider, bool Integrated, string Port, string LocalDBPath)
        {
            try
            {
                string server = Server;

                // The local-server branch runs when no server name is given or when a local
                // database path is supplied.
                if (String.IsNullOrWhiteSpace(Server) || !string.IsNullOrWhiteSpace(LocalDBPath))
                {
                    // A running connector means the earlier local connect is still in effect, so
                    // this returns true immediately without touching the existing connection. A
                    // stopped connector is dropped and a new one is created below.
                    if (localPGConnector != null)
                    {
                        if (localPGConnector.IsRun)
                            return true;
                        else
                            localPGConnector = null;
                    }

                    // The local branch needs an explicit numeric port. Blank or non-numeric text
                    // returns false here without logging, whereas the remote branch defaults to
                    // 5432.
                    if (String.IsNullOrWhiteSpace(Port))
                        return false;

                    int localdbport = -1;
                    if (!int.TryParse(Port, out localdbport))
                        return false;

                    // A server is started only when nothing uses the port yet. Otherwise the code
                    // assumes a server is already there and just connects to it.
                    if (!IsPortInUse(localdbport))
                    {
                        string folder = string.Empty;

                        // An explicit path wins. Without one, the folder is the assembly's
                        // directory joined with LOCAL_DB_FOLDER by the platform's directory
                        // separator.
                        if (!String.IsNullOrWhiteSpace(LocalDBPath))
                        {
                            folder = LocalDBPath;
                        }
                        else
                        {
                            folder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                                   + System.IO.Path.DirectorySeparatorChar.ToString()
                                   + LOCAL_DB_FOLDER;
                        }

                        // The handler is attached before StartServer so that errors raised while
                        // starting are logged. A failed start tears the connector down, but the
                        // code still goes on to connect to the loopback host on the same port.
                        // That connection succeeds only if some server answers there.
                        localPGConnector = new LocalPostgreConnector();
                        localPGConnector.OnError += LocalPostgreConnector_OnError;
                        if (!localPGConnector.StartServer(folder, localdbport))
                        {
                            CloseLocalConnector();
                        }
                    }
                    // Both the fresh-start path and the port-in-use path end here, so in the local
                    // branch the connection always targets this machine.
                    server = LOCAL_DB_SERVER;
                }

                // Provider and Integrated are passed along, but only server, port, database, user,
                // password and timeout appear in the resulting string.
                string connection_string = buildConnectionString(server, DataBaseName, UserName, Password, LoginTimeOut, Provider, Integrated, Port);

                // connect opens the connection and queries GetVersion; its exceptions land in the
                // catch below.
                return connect(connection_string);
            }
            catch (Exception e)
            {
                string message = "Connect(Server=" + Server +
                    ", DataBaseName=" + DataBaseName +
                    ", UserName=" + UserName +
                    ", LoginTimeOut=" + LoginTimeOut +
                    ", Provider=" + Provider +
                    ", Integrated" + Integrated.ToString() + ")." +
                    Environment.NewLine +
                    "ERROR: " + e.Message;
                Debug.WriteLine(message);
                Logger?.Error(e, FDLoggerMessage.CreateLoggerMessage(
                        MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_CONNECT, message)));
            }
            return false;
        }

        /// <summary>
        /// Forwards error text raised by the local connector to the logger. Connect subscribes this
        /// handler and CloseLocalConnector removes it.
        /// </summary>
        private void LocalPostgreConnector_OnError(object sender, string e)
        {
            Logger?.Error(e);
        }

        /// <summary>
        /// True only when a connection exists and reports Open. A null connection, or a Closed,
        /// Broken or any other state, gives false.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (connection == null)
                    return false;
                else
                    return connection.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Always false: this provider reports that it does not create tables.
        /// </summary>
        public bool AllowCreateTables
        {
            get
            {
                return false;
            }
        }

        private const string DBProviderName = "SQLOLEDB";
        /// <summary>
        /// Name of the session argument. Builders put SessionID under this name, and FDLogin skips
        /// a caller parameter with this name. After a successful FDLogin, the new session id is
        /// added to the caller's collection under it.
        /// </summary>
        private const string CURSESSION = "CURSESSION";
        /// <summary>
        /// Name under which the value of any ReturnValue parameter is appended to the caller's
        /// collection after execution.
        /// </summary>
        private const string RESULTNAME = "Result";
        /// <summary>
        /// Column names that getDBVersion reads from the first row of GetVersion's result.
        /// </summary>
        private const string GETVERSION_VERSION = "Version";
        private const string GETVERSION_SUBVERSION = "Subversion";
        private const string GETVERSION_BUILD = "Build";
        private const string GETVERSION_VERSIONSTRING = "VersionString";
        private const string GETVERSION_COMMENT = "Comment";
        private const string GETVERSION_OWNER = "Owner";

        /// <summary>
        /// Read entry point for callers that pass only parameters. A new FDFilter is filled from
        /// the same collection through FDParameters2Filter and handed to executeProc, so the
        /// collection serves both as procedure arguments and as the source of the filter.
        /// </summary>
        public ExecutionResultDataView ExecuteProc(Guid SessionID, string Name,
                                                    FDParameterCollection ParametersCollection)
        {

            IFDFilter Filter = new FDFilter();
            Filter.FDParameters2Filter(ParametersCollection);

            return executeProc(SessionID, Name, ParametersCollection, Filter);
        }

        /// <summary>
        /// Same as ExecuteProc but takes a ready filter, which builders with a FILTER argument
        /// render to SQL.
        /// </summary>
        public ExecutionResultDataView ExecuteProc_Local(Guid SessionID, string Name,
                                                          FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            return executeProc(SessionID, Name, ParametersCollection, Filter);
        }

        /// <summary>
        /// Builds a command for the named operation, runs it through a data adapter and returns the
        /// rows as a DataView. Most names go to a builder; unknown names are called as SCHEMA plus
        /// Name with the session and every caller parameter. It returns null, not a failed result,
        /// when a builder rejects its input or a version-gated name meets an unversioned database.
        /// FDGetRowPath returns its own result and skips the adapter. Exceptions become a failed
        /// result whose code and message come from parseError.
        /// </summary>
        private ExecutionResultDataView executeProc(Guid SessionID, string Name,
                                                    FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            try
            {
                DataTable result_table = new DataTable();

                NpgsqlCommand cmd = null;

                switch (Name)
                {
                    case "FDGetViewInfo":
                        // Returns null when no ViewName is given.
                        cmd = cmd = FDGetViewInfo(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDGetRoleDocumentsPermissions":
                    case "FDGetRoleJournalsPermissions":
                        cmd = _executeProc_default_cmd(SessionID, Name, ParametersCollection);
                        break;
                    case "FDGetPartSettings":
                        cmd = FDGetPartSettings(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDDOCUMENTVIEW":
                        cmd = FDDocumentView(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "GetTypeList":
                        cmd = FDGetTypeList(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDOCUMENTACLREAD":
                        cmd = FDDocumentACLRead(SessionID, Name, ParametersCollection);
                        break;
                    case "SetRightsEx":
                        cmd = FDSetRightsEx(SessionID, Name, ParametersCollection);
                        break;
                    case "GetRights":
                        cmd = FDGetRights(SessionID, ParametersCollection);
                        break;
                    case "FDDocumentView":
                        cmd = FDDocumentView(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDGetLanguages":
                        // Available only on versioned databases. On others the method returns null
                        // before any command is built. The call carries no session argument.
                        if (version <= 0) return null;
                        cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = SCHEMA + Name;
                        break;
                    case "FDGetRowData":
                        cmd = FDGetRowData(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDocumentsByTypeName":
                        // On unversioned databases cmd stays null, and the method returns null
                        // below.
                        if (version > 0)
                        {
                            cmd = FDDocumentsByTypeName(SessionID, Name, ParametersCollection);
                        }
                        break;
                    case "FDGetView":
                        cmd = FDGetView(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDDocumentCreate":
                        cmd = FDDocumentCreate(SessionID, Name, ParametersCollection);
                        break;
                    case "FDGetRowPath":
                        // Walks the parent chain with nested ExecuteProcParams calls and returns
                        // directly, so none of the adapter or output-copy steps below run.
                        return FDGetRowPath(Name, SessionID, ParametersCollection);
                    case "FDRowCollectionLoad":
                        cmd = FDRowCollectionLoad(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDEnumValuesByName":
                        cmd = FDEnumValuesByName(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDocumentByID":
                        cmd = FDDocumentByID(SessionID, Name, ParametersCollection);
                        break;
                    case "FDGetRolesEx":
                    case "FDGetRoles":
                        cmd = FDGetRoles(SessionID, Name, ParametersCollection);
                        break;
                    case "FDGetRowsView":
                        cmd = FDGetRowViews(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "ClearACL":
                        cmd = FDClearACL(SessionID, Name, ParametersCollection);
                        break;
                    case "GetVersion":
                        cmd = FDDBVERSION(SessionID, Name, ParametersCollection);
                        break;
                    default:
                        // Fallback: procedure and parameter names are used exactly as given,
                        // without the lowercasing or type mapping that some builders apply, and
                        // checkParams may still rename them below. Iterating a null collection
                        // throws here, and the catch reports that as a failed result.
                        cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = SCHEMA + Name;
                        NpgsqlParameter param = cmd.CreateParameter();
                        param.ParameterName = CURSESSION;
                        param.DbType = DbType.Guid;
                        param.Direction = ParameterDirection.Input;
                        param.Value = SessionID;
                        cmd.Parameters.Add(param);
                        foreach (FDParameter item in ParametersCollection)
                        {
                            param = cmd.CreateParameter();
                            param.ParameterName = item.ParameterName;
                            param.DbType = item.DBType;
                            param.Direction = item.ParameterDirection;
                            if (item.Sizable)
                            {
                                param.Size = item.Size;
                            }
                            param.Value = item.Value;
                            cmd.Parameters.Add(param);
                            param = null;
                        }
                        break;
                }
                // Builders return null for missing required parameters, and that reaches the
                // caller as null rather than as a failed result.
                if (cmd == null) return null;

                // Must run before execution and before outputs are read back. On versioned
                // databases it renames every parameter to param_ plus the lowercase name and
                // replaces empty GUIDs and nulls with DBNull, and outParamName relies on that
                // naming.
                checkParams(cmd.Parameters);

                lock (thisLock)
                {
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    // Fill executes the stored procedure and loads its result set into
                    // result_table. Output parameters are populated on cmd once Fill completes.
                    da.Fill(result_table);
                    da.Dispose();
                    da = null;
                }

                // Copies output values back into the caller's items by translated name. A caller
                // item IsLocked is read from param_islocked on a versioned database and from
                // IsLocked otherwise. An output item without a matching command parameter makes
                // the indexer throw, and the whole call is then reported as failed even though the
                // query ran.
                if (ParametersCollection != null)
                {

                    foreach (FDParameter item in ParametersCollection)
                    {
                        if (item.ParameterDirection == ParameterDirection.InputOutput || item.ParameterDirection == ParameterDirection.Output || item.ParameterDirection == ParameterDirection.ReturnValue)
                        {
                            item.Value = cmd.Parameters[outParamName(item.ParameterName)].Value;
                        }
                    }

                    // Each ReturnValue parameter is appended as a new Result entry, so a
                    // collection reused across calls gains one more entry per call.
                    foreach (NpgsqlParameter param in cmd.Parameters)
                    {
                        if (param.Direction == ParameterDirection.ReturnValue)
                        {
                            ParametersCollection.Add(new FDParameter(RESULTNAME, param.Value));
                        }
                    }
                }

                if (cmd != null) { cmd.Dispose();  cmd = null; }
                
                // Returns the table's default view with no in-memory sort or filter. Filtering
                // happens in the database through the FILTER argument.
                return new ExecutionResultDataView(true, result_table.DefaultView);
            }
            catch (Exception e)
            {
                // Starts from a failed result and takes ErrorCode and Message from parseError.
                // parseError recognises codes 1 to 10 embedded in the exception text and otherwise
                // sets the generic ERROR_EXECUTE_PROC message.
                ExecutionResultDataView execResult = new ExecutionResultDataView(false, null);
                ExecutionResult parseErrorExecResult = new ExecutionResult(false);

                parseError(e.Message, ref parseErrorExecResult);

                execResult.ErrorCode = parseErrorExecResult.ErrorCode;
                execResult.Message = parseErrorExecResult.Message;
                execResult.Success = false;

                string USERID = "NULL";
                if (!(SessionID.Equals(Guid.Empty)))
                {
                    USERID = SessionID.ToString();
                }

                // The logging level follows the parsed error. Unrecognised errors are logged as
                // errors with the exception, and the full parameter collection is attached only in
                // debug mode. A closed session is logged as an error without the exception. Any
                // other recognised code is only a warning carrying the parsed message.
                if (parseErrorExecResult.Message == Resource.ERROR_EXECUTE_PROC)
                {
                    if (Logger != null && Logger.IsDebug)
                    {
                        Logger?.Error(e, new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_EXECUTE_PROC)
                              .AddParameter("ProcName", Name)
                              .AddFDParameterCollection(ParametersCollection));
                    }
                    else
                    {
                        Logger?.Error(e, new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_EXECUTE_PROC)
                              .AddParameter("ProcName", Name));
                    }
                }
                else if (parseErrorExecResult.ErrorCode == ERROR_SESSION_CLOSED_CODE)
                {
                    Logger?.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_CLOSED)
                              .AddParameter("ProcName", Name));
                }
                else
                {
                    Logger?.Warning(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, parseErrorExecResult.Message)
                              .AddParameter("ProcName", Name));
                }

                return execResult;
            }
        }

        /// <summary>
        /// Builds the call for a view's info procedure: the lowercased ViewName plus _info, with
        /// lowercase cursession and filter arguments. For ViewName Orders and SCHEMA app., the call
        /// is app.orders_info. An absent filter is sent as DBNull, and the builder returns null
        /// when ViewName is absent.
        /// </summary>
        private NpgsqlCommand FDGetViewInfo(Guid sessionID, string name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter viewNameParameter = ParametersCollection.Find("ViewName");
            if (viewNameParameter == null) return null;

            cmd.CommandText = SCHEMA + viewNameParameter.Value.ToString().ToLower() + "_info";
            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION.ToLower();
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = sessionID;
            cmd.Parameters.Add(param);

            // A null or empty filter leaves filter null. parseFilters can also return an empty
            // string, which is then sent as is.
            string filter = null;
            if (Filter != null)
                if (!Filter.IsEmpty)
                    filter = parseFilters(Filter);

            param = cmd.CreateParameter();
            param.ParameterName = "FILTER".ToLower();
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            if (filter == null)
                param.Value = DBNull.Value;
            else
                param.Value = filter;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Calls GetVersion with no arguments. executeProc returns the result set to the caller,
        /// while getDBVersion runs the same procedure to set the version fields.
        /// </summary>
        private NpgsqlCommand FDDBVERSION(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = null;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + "GetVersion";

            return cmd;
        }

        /// <summary>
        /// Delegates to the generic read builder; the filter is not passed to the database for this
        /// operation.
        /// </summary>
        private NpgsqlCommand FDGetPartSettings(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// The procedure name is taken verbatim from FDDOCUMENTVIEW_VIEWNAME, with no case change.
        /// Without that key, par is null and the dereference throws inside executeProc, which
        /// reports a failed result. A null filter is set as a plain null value, and checkParams
        /// turns it into DBNull only on versioned databases.
        /// </summary>
        private NpgsqlCommand FDDocumentView(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter par = ParametersCollection.Find("FDDOCUMENTVIEW_VIEWNAME");
            cmd.CommandText = SCHEMA + par.Value.ToString();

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            string filter = null;
            if (Filter != null)
                if (!Filter.IsEmpty)
                    filter = parseFilters(Filter);
            param = cmd.CreateParameter();
            param.ParameterName = "FILTER";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// FDGetTypeList, FDSetRightsEx and FDClearACL all forward to the generic read builder: the
        /// session plus every caller parameter, with names unchanged.
        /// </summary>
        private NpgsqlCommand FDGetTypeList(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDSetRightsEx(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDClearACL(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }
        /// <summary>
        /// Calls a view procedure named after ViewName with an optional language suffix. For
        /// example, Clients with Language en becomes Clients_en, and a blank language leaves the
        /// plain name. Returns null without ViewName. Unlike FDGetView, names are not lowercased,
        /// and an absent filter is sent as null rather than DBNull.
        /// </summary>
        private NpgsqlCommand FDGetRowViews(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter viewNameParameter = ParametersCollection.Find("ViewName");
            FDParameter languageParameter = ParametersCollection.Find("Language");
            if (viewNameParameter == null) return null;

            string ViewName = viewNameParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    ViewName += "_" + language;
                }
            }

            cmd.CommandText = SCHEMA + ViewName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            string filter = null;
            if (Filter != null)
                if (!Filter.IsEmpty)
                    filter = parseFilters(Filter);

            param = cmd.CreateParameter();
            param.ParameterName = "FILTER";
            param.DbType = DbType.String;
            param.Value = filter;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Turns a database error message into an ErrorCode and Message by splitting on colons. The
        /// second piece is the description and the third, trimmed, is the code. For example, A:
        /// Session expired: 1 splits into A, Session expired with its leading space, and 1, which
        /// gives ERROR_SESSION_CLOSED_CODE and the formatted description. Further pieces are
        /// ignored, so a colon inside the description shifts the code position. Fewer than three
        /// pieces, or a code outside 1 to 10, leaves ErrorCode unchanged and sets the generic
        /// execute message.
        /// </summary>
        private void parseError(string error_message, ref ExecutionResult execResult)
        {
            string[] errMessage = error_message.Split(':');
            string errCode = string.Empty;
            string errDesc = string.Empty;

            if (errMessage.Length > 1)
            {
                errDesc = errMessage[1];
            }
            if (errMessage.Length > 2)
            {
                errCode = errMessage[2];
            }
            // Each recognised code picks its constant. The message is the plain resource text when
            // the description is blank, or otherwise the description resource formatted with the
            // untrimmed description.
            switch (errCode.Trim())
            {
                case "1":
                    execResult.ErrorCode = ERROR_SESSION_CLOSED_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_SESSION_CLOSED;
                    else
                        execResult.Message = string.Format(Resource.ERROR_SESSION_CLOSED_DESCRIPTION, errDesc);
                    break;
                case "2":
                    execResult.ErrorCode = ERROR_NOT_DEFINED_SECURE_OBJECT_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_NOT_DEFINED_SECURE_OBJECT;
                    else
                        execResult.Message = string.Format(Resource.ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION, errDesc);
                    break;
                case "3":
                    execResult.ErrorCode = ERROR_INSUFFICIENT_PERMISSION_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_INSUFFICIENT_PERMISSION;
                    else
                        execResult.Message = string.Format(Resource.ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION, errDesc);
                    break;
                case "4":
                    execResult.ErrorCode = ERROR_NOT_DEFINED_SECURE_SUBJECT_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_NOT_DEFINED_SECURE_SUBJECT;
                    else
                        execResult.Message = string.Format(Resource.ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION, errDesc);
                    break;
                case "5":
                    execResult.ErrorCode = ERROR_DOCUMENT_LOCKED_ANOTHER_USER_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_DOCUMENT_LOCKED_ANOTHER_USER;
                    else
                        execResult.Message = string.Format(Resource.ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION, errDesc);
                    break;
                case "6":
                    execResult.ErrorCode = ERROR_ROW_LOCKED_ANOTHER_USER_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_ROW_LOCKED_ANOTHER_USER;
                    else
                        execResult.Message = string.Format(Resource.ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION, errDesc);
                    break;
                case "7":
                    execResult.ErrorCode = ERROR_UNIQUE_CONSTRAINT_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_UNIQUE_CONSTRAINT;
                    else
                        execResult.Message = string.Format(Resource.ERROR_UNIQUE_CONSTRAINT_DESCRIPTION, errDesc);
                    break;
                case "8":
                    execResult.ErrorCode = ERROR_DICTIONARY_PERSISTS_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_DICTIONARY_PERSISTS;
                    else
                        execResult.Message = string.Format(Resource.ERROR_DICTIONARY_PERSISTS_DESCRIPTION, errDesc);
                    break;
                case "9":
                    execResult.ErrorCode = ERROR_ACCOUNT_PRERM_FAILED_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_ACCOUNT_PRERM_FAILED;
                    else
                        execResult.Message = string.Format(Resource.ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION, errDesc);
                    break;
                case "10":
                    execResult.ErrorCode = ERROR_DOCUMENT_DOES_NOT_EXISTS_CODE;
                    if (string.IsNullOrWhiteSpace(errDesc))
                        execResult.Message = Resource.ERROR_DOCUMENT_DOES_NOT_EXISTS;
                    else
                        execResult.Message = string.Format(Resource.ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION, errDesc);
                    break;
                // ErrorCode is not touched here, so callers see whatever code the result object
                // already held.
                default:
                    execResult.Message = Resource.ERROR_EXECUTE_PROC;
                    break;
            }
        }

        /// <summary>
        /// Calls GetRights for one object. The session argument is added before the OBJECTID check,
        /// and a missing OBJECTID still returns null. The value is unboxed as a Guid, so a string
        /// or any other type throws InvalidCastException, which the caller's catch reports as a
        /// failed result.
        /// </summary>
        private NpgsqlCommand FDGetRights(Guid SessionID, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + "GetRights";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            FDParameter objectIDParam = ParametersCollection.Find("OBJECTID");
            if (objectIDParam == null) return null;

            param = null;
            param = cmd.CreateParameter();
            param.ParameterName = "OBJECTID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = (Guid)objectIDParam.Value;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Lowercased counterpart of FDGetRowViews without a language suffix. ViewName Orders
        /// becomes orders, the arguments are cursession and filter, and an absent filter is sent as
        /// DBNull.
        /// </summary>
        private NpgsqlCommand FDGetView(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter viewNameParameter = ParametersCollection.Find("ViewName");
            if (viewNameParameter == null) return null;

            cmd.CommandText = SCHEMA + viewNameParameter.Value.ToString().ToLower();
            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION.ToLower();
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            string filter = null;
            if (Filter != null)
                if (!Filter.IsEmpty)
                    filter = parseFilters(Filter);
            param = cmd.CreateParameter();
            param.ParameterName = "FILTER".ToLower();
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            if (filter == null)
                param.Value = DBNull.Value;
            else
                param.Value = filter;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Calls the row data procedure of a part: PART plus _GetData plus an optional language
        /// suffix, so PART Items with FDLNGSystemName de becomes Items_GetData_de. Both PART and
        /// ROWID are required. ROWID must hold a boxed Guid because it is unboxed directly.
        /// </summary>
        private NpgsqlCommand FDGetRowData(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter partParameter = ParametersCollection.Find("PART");
            FDParameter rowIDParameter = ParametersCollection.Find("ROWID");
            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            if (partParameter == null || rowIDParameter == null) return null;

            string part = partParameter.Value.ToString() + "_GetData";

            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    part += "_" + language;
                }
            }

            cmd.CommandText = SCHEMA + part;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);



            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Value = (Guid)rowIDParameter.Value;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Builds the save call that creates a document record: DocumentTypeName plus ID_Save, with
        /// a fixed argument list rather than the caller's items. DocumentID and Name must be
        /// present. Created and Changed share one local timestamp, Description receives the same
        /// value as Name, and Archived and SAVEACTION are 0. The owner and status arguments are
        /// null or left unset. Both dispatchers route FDDocumentCreate here.
        /// </summary>
        private NpgsqlCommand FDDocumentCreate(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter docTypeParameter = ParametersCollection.Find("DocumentTypeName");
            if (docTypeParameter == null) return null;

            cmd.CommandText = SCHEMA + docTypeParameter.Value.ToString() + "ID_Save";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(param);

            // A single DateTime.Now read keeps Created and Changed identical.
            DateTime date = DateTime.Now;

            param = cmd.CreateParameter();
            param.ParameterName = "Created";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = date;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "Changed";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = date;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "Name";
            param.DbType = DbType.String;
            param.Size = 255;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("Name").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "Description";
            param.DbType = DbType.String;
            param.Size = 1024;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("Name").Value;
            cmd.Parameters.Add(param);

            // OwnerDocumentType and OwnerPartName get no value, and on versioned databases
            // checkParams turns their null into DBNull.
            param = cmd.CreateParameter();
            param.ParameterName = "OwnerDocumentType";
            param.DbType = DbType.String;
            param.Size = 255;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "OwnerDocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = null;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "OwnerPartName";
            param.DbType = DbType.String;
            param.Size = 255;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "OwnerRowID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = null;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "StatusID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = null;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "StatusName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = null;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "Archived";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = 0;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "LOG_NOTE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = null;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "SAVEACTION";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = 0;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Loads one document by id: DocumentTypeName plus ID_GetData with an optional language
        /// suffix, so Invoice with ru gives InvoiceID_GetData_ru. DocumentID must be present and
        /// hold a boxed Guid; only DocumentTypeName is checked for absence.
        /// </summary>
        private NpgsqlCommand FDDocumentByID(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter docTypeParameter = ParametersCollection.Find("DocumentTypeName");
            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            if (docTypeParameter == null) return null;

            string ViewName = docTypeParameter.Value.ToString() + "ID_GetData";
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    ViewName += "_" + language;
                }
            }
            cmd.CommandText = SCHEMA + ViewName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Value = (Guid)ParametersCollection.Find("DocumentID").Value;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Reads enumeration rows from GetEnumRows, with a Language suffix when Language is not
        /// blank. Both EnumName and Language must be present, but Language may be blank, in which
        /// case the plain GetEnumRows is called. The enum name goes out as text under ENUMNAME.
        /// </summary>
        private NpgsqlCommand FDEnumValuesByName(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter nameParameter = ParametersCollection.Find("EnumName");
            if (nameParameter == null) return null;

            FDParameter langParameter = ParametersCollection.Find("Language");
            if (langParameter == null) return null;

            string ViewName = "GetEnumRows";
            string lang = langParameter.Value.ToString();
            if (!String.IsNullOrWhiteSpace(lang))
            {
                ViewName += "_" + lang;
            }
            cmd.CommandText = SCHEMA + ViewName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ENUMNAME";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = nameParameter.Value.ToString();
            cmd.Parameters.Add(param);

            return cmd;
        }

        //////////////// Begin ExecuteProcParams

        public ExecutionResultFDParameterCollection ExecuteProcParams_Local(Guid SessionID, string Name,
                                                             FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            // Write counterpart of ExecuteProc_Local. It runs the call with output copy-back
            // enabled and returns the caller's own collection, now holding the output values,
            // together with success, code and message.
            ExecutionResult execResult = executeProcBool(SessionID, Name, ParametersCollection, true, Filter);
            return new ExecutionResultFDParameterCollection(execResult.Success, ParametersCollection, execResult.ErrorCode, execResult.Message);
        }

        /// <summary>
        /// Derives the filter from the collection through FDParameters2Filter and runs the call
        /// with LoadBackParams true. It returns the same collection with outputs filled.
        /// FDGetRowPath uses this method for its nested calls.
        /// </summary>
        public ExecutionResultFDParameterCollection ExecuteProcParams(Guid SessionID, string Name,
                                                             FDParameterCollection ParametersCollection)
        {
            IFDFilter Filter = new FDFilter();
            Filter.FDParameters2Filter(ParametersCollection);

            ExecutionResult execResult = executeProcBool(SessionID, Name, ParametersCollection, true, Filter);
            return new ExecutionResultFDParameterCollection(execResult.Success, ParametersCollection, execResult.ErrorCode, execResult.Message);
        }

        /// <summary>
        /// Dispatches the named operation to a builder, runs it with ExecuteNonQuery and then, on
        /// success, copies outputs back and performs per-operation follow-up steps. Failures inside
        /// the try are parsed and logged and leave Success false. The follow-up block after the try
        /// has no exception handling, so exceptions there reach the caller.
        /// </summary>
        public ExecutionResult executeProcBool(Guid SessionID, string Name,
                                                FDParameterCollection ParametersCollection, bool LoadBackParams, IFDFilter Filter)
        {

            // Success stays false unless ExecuteNonQuery returns. A null command therefore yields
            // a failure with no code or message set here.
            ExecutionResult  execResult = new ExecutionResult(false);

            string procName = Name;
            NpgsqlCommand cmd = null;

            try {
            switch (Name)
            {
                case "FDDocumentCreate":
                    cmd = FDDocumentCreate(SessionID, Name, ParametersCollection);
                    break;
                case "FDGetCurrentAccount":
                case "FDChangePassword":
                case "FDSetAccount":
                    cmd = _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
                    break;
                case "SessionTouch":
                    cmd = FDSessionTouch(SessionID, Name, ParametersCollection);
                    break;
                case "GetDefaultDocumentView":
                    cmd = FDGetDefaultDocumentView(SessionID, Name, ParametersCollection);
                    break;
                case "GetServerDateTime":
                    cmd =  FDGetServerTime(SessionID, Name, ParametersCollection);
                    break;
                case "FDDOCUMENTACLDELETE":
                    cmd =    FDDocumentACLDelete(SessionID, Name, ParametersCollection);
                    break;
                case "FDDOCUMENTACLWRITE":
                    cmd =    FDDocumentACLWrite(SessionID, Name, ParametersCollection);
                    break;
                case "FDDOCUMENTACLCLEAR":
                    cmd =    FDDocumentACLClear(SessionID, Name, ParametersCollection);
                    break;
                case "DeleteRightsEntry":
                    cmd = FDACLDeleteEntry(SessionID, Name, ParametersCollection);
                    break;
                case "GetDefaultView":
                    cmd = FDRowGetDefaultView(SessionID, Name, ParametersCollection);
                    break;
                case "ClearNumerators":
                    cmd = FDClearNumerators(SessionID, Name, ParametersCollection);
                    break;
                case "ReleaseNumber":
                    cmd = FDReleaseNumber(SessionID, Name, ParametersCollection);
                    break;
                case "TestNumber":
                    cmd = FDTestNumber(SessionID, Name, ParametersCollection);
                    break;
                case "GetFreeNumber":
                    cmd = FDGetFreeNumber(SessionID, Name, ParametersCollection);
                    break;
                case "GetNewNumber":
                    cmd = FDGetNewNumber(SessionID, Name, ParametersCollection);
                    break;
                case "FDDOCUMENTLOCK":
                    cmd = FDDocumentLock(SessionID, Name, ParametersCollection);
                    break;
                case "FDDOCUMENTISLOCKED":
                    cmd = FDDocumentIsLocked(SessionID, Name, ParametersCollection);
                    break;
                case "FDDocumentACLEffective":
                    cmd = FDDocumentACLEffective(SessionID, Name, ParametersCollection);
                    break;
                case "FDDocumentSave":
                    cmd = FDDocumentSave(SessionID, Name, ParametersCollection);
                    break;
                case "FDRowDelete":
                    cmd = FDRowDelete(SessionID, Name, ParametersCollection);
                    break;
                case "FDPartialDataSize":
                    cmd = FDPartialDataSize(SessionID, Name, false, ParametersCollection);
                    break;
                case "FDPartialDataSize_String":
                    cmd = FDPartialDataSize(SessionID, Name, true, ParametersCollection);
                    break;
                case "FDPartialDataRead":
                    cmd = FDPartialDataRead(SessionID, Name, ParametersCollection);
                    break;
                case "FDLogin":
                    cmd = FDLogin(Name, ParametersCollection);
                    break;
                case "FDPartialDataSave":
                    cmd = FDPartialDataSave(SessionID, Name, ParametersCollection);
                    break;
                case "FDPartialDataAdd":
                    cmd = FDPartialDataAdd(SessionID, Name, ParametersCollection);
                    break;
                case "PartialDataClear":
                    cmd = FDPartialDataClear(SessionID, Name, ParametersCollection);
                    break;
                case "FDRowSave":
                    cmd = FDRowSave(SessionID, Name, ParametersCollection);
                    break;
                case "FDDocumentDelete":
                    cmd = FDDocumentDelete(SessionID, Name, ParametersCollection);
                    break;
                case "FDDocumentUnlock":
                    cmd = FDDocumentUnlock(SessionID, Name, ParametersCollection);
                    break;
                case "FDLogout":
                    cmd = FDLogOut(SessionID, Name, ParametersCollection);
                    break;
                case "FDSaveEncodedField":
                    cmd = FDSaveEncodeField(SessionID, Name, ParametersCollection);
                    break;
                // Fallback with the same shape as the read path's default: the session plus every
                // caller parameter, with names and types unchanged.
                default:
                    cmd = connection.CreateCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = SCHEMA + procName;
                    NpgsqlParameter param = cmd.CreateParameter();
                    param.ParameterName = CURSESSION;
                    param.DbType = DbType.Guid;
                    param.Direction = ParameterDirection.Input;
                    param.Value = SessionID;
                    cmd.Parameters.Add(param);
                    foreach (FDParameter item in ParametersCollection)
                    {
                        param = cmd.CreateParameter();
                        param.ParameterName = item.ParameterName;
                        param.DbType = item.DBType;
                        param.Direction = item.ParameterDirection;
                        if (item.Sizable)
                        {
                            param.Size = item.Size;
                        }
                        param.Value = item.Value;
                        cmd.Parameters.Add(param);
                        param = null;
                    }
                    break;
            }
                // A builder that rejects its input ends the call here without any log entry.
                if (cmd == null) return execResult;

                checkParams(cmd.Parameters);

                // The command timeout is ten times the connection's login timeout. With the
                // default Time of 150 seconds from the attributes template, commands may run for
                // 1500 seconds.
                cmd.CommandTimeout = 10* connection.ConnectionTimeout;

                lock (thisLock)
                {
                    // After ExecuteNonQuery, the output parameters on cmd hold the values the
                    // procedure returned. They are read below only if execution succeeded.
                    cmd.ExecuteNonQuery();
                }
                
                execResult.Success = true;
            }
            catch (Exception e)
            {
                
                // Follows the same parsing and logging rules as executeProc's catch. The command,
                // if built, stays assigned and is disposed at the end of the method.
                parseError(e.Message, ref execResult);

                if (execResult.Message == Resource.ERROR_EXECUTE_PROC)
                {
                    if (Logger != null && Logger.IsDebug)
                    {
                        Logger?.Error(e, new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_EXECUTE_PROC)
                              .AddParameter("ProcName", Name)
                              .AddFDParameterCollection(ParametersCollection));
                    }
                    else
                    {
                        Logger?.Error(e, new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_EXECUTE_PROC)
                              .AddParameter("ProcName", Name));
                    }
                }
                else if (execResult.ErrorCode == ERROR_SESSION_CLOSED_CODE)
                {
                    Logger?.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_CLOSED)
                              .AddParameter("ProcName", Name));
                }
                else
                {
                    Logger?.Warning(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, execResult.Message)
                              .AddParameter("ProcName", Name));
                }
                string USERID = "NULL";
                if (!(SessionID.Equals(Guid.Empty)))
                {
                    USERID = SessionID.ToString();
                }
                
            }
            // Follow-up steps run only after a successful execution and outside the try block.
            if (execResult.Success)
            {
                // For the string-based size query, only the SIZE value is copied back, and
                // LoadBackParams is ignored. A long result above 1 is halved with integer
                // division: 2048 becomes 1024, 2049 becomes 1024, and 1 stays 1. A non-long value
                // is copied unchanged.
                if (Name == "FDPartialDataSize_String")
                {
                    // The output is looked up under its translated name, and the caller must
                    // already hold a SIZE item; otherwise nothing is copied.
                    if (cmd.Parameters.Contains(outParamName("SIZE")))
                    {
                        if (ParametersCollection.Exists("SIZE"))
                        {
                            if (cmd.Parameters[outParamName("SIZE")].Value is long)
                            {
                                FDParameter sizeParam = ParametersCollection.Find("SIZE");
                                sizeParam.Value = cmd.Parameters[outParamName("SIZE")].Value;
                                if ((long)sizeParam.Value > 1)
                                    sizeParam.Value = (long)sizeParam.Value / 2;
                            }
                            else
                            {
                                FDParameter sizeParam = ParametersCollection.Find("SIZE");
                                sizeParam.Value = cmd.Parameters[outParamName("SIZE")].Value;
                            }
                        }
                    }
                }
                else
                {
                    // Output copy-back uses the same name translation as executeProc, and
                    // ReturnValue parameters are appended as Result entries. ExecuteProcNoData
                    // passes false here, so its outputs stay on the command.
                    if (LoadBackParams)
                    {
                        if (cmd != null)
                        {
                            foreach (FDParameter item in ParametersCollection)
                            {
                                if (item.ParameterDirection == ParameterDirection.InputOutput
                                    || item.ParameterDirection == ParameterDirection.Output
                                    || item.ParameterDirection == ParameterDirection.ReturnValue)
                                {
                                    if (cmd != null)
                                        item.Value = cmd.Parameters[outParamName(item.ParameterName)].Value;
                                }
                            }

                            foreach (NpgsqlParameter param in cmd.Parameters)
                            {
                                if (param.Direction == ParameterDirection.ReturnValue)
                                {

                                    ParametersCollection.Add(new FDParameter(RESULTNAME, param.Value));
                                }
                            }
                        }
                    }
                }

                // Runs for FDLogin whatever LoadBackParams says. The session id returned in
                // the_SESSION, read as param_the_session on versioned databases, is appended to
                // the caller's collection under CURSESSION.
                if (Name == "FDLogin")
                {
                    ParametersCollection.Add(new FDParameter(CURSESSION, DbType.Guid, cmd.Parameters[outParamName("the_SESSION")].Value));
                }

                // After the final chunk of a JSON field has been written to its _TEXT column, a
                // second call asks the database to finish the field. For FIELD Payload and a last
                // chunk, PartialDataSaveFinishJSON receives FIELD Payload_TEXT and FIELDTO
                // Payload. The nested call goes through the default branch, does not copy outputs,
                // and its result is not checked.
                switch (Name)
                {
                    case "FDPartialDataSave":
                    case "FDPartialDataAdd":
                        FDParameter lastPartParameter = ParametersCollection.Find("PARAM_FDPARTIALDATA_LASTPART");
                        if (lastPartParameter != null)
                        {
                            // PARAM_FDPARTIALDATA_LASTPART must hold a boxed bool. Any other type
                            // throws here, outside the try, and the exception propagates to the
                            // caller.
                            bool lastPart = (bool)lastPartParameter.Value;
                            if (lastPart)
                            {
                                FDParameter fieldTypeNameParameter = ParametersCollection.Find("FIELD_TYPE_NAME");
                                if (fieldTypeNameParameter != null
                                    && fieldTypeNameParameter.Value.ToString() == "JSON")
                                {

                                    // ROWID must be a boxed Guid, and TABLE and FIELD must be
                                    // present for the finishing call. TABLE is passed without the
                                    // language suffix that the save builders add.
                                    FDParameter rowIDParameter = ParametersCollection.Find("ROWID");
                                    FDParameter tableParameter = ParametersCollection.Find("TABLE");
                                    FDParameter fieldParameter = ParametersCollection.Find("FIELD");

                                    FDParameterCollection fieldTextParams = new FDParameterCollection();
                                    fieldTextParams.Add(new FDParameter("ROWID", DbType.Guid, (Guid)rowIDParameter.Value, System.Data.ParameterDirection.Input));
                                    fieldTextParams.Add(new FDParameter("TABLE", DbType.String, tableParameter.Value.ToString(), System.Data.ParameterDirection.Input, 255));
                                    fieldTextParams.Add(new FDParameter("FIELD", DbType.String, fieldParameter.Value.ToString() + "_TEXT", System.Data.ParameterDirection.Input, 255));
                                    fieldTextParams.Add(new FDParameter("FIELDTO", DbType.String, fieldParameter.Value.ToString(), System.Data.ParameterDirection.Input, 255));

                                    this.executeProcBool(SessionID, "PartialDataSaveFinishJSON", fieldTextParams, false, null);
                                }
                            }
                        }
                        break;
                }

            }
            // Disposed on every path that reaches here, whether execution succeeded or failed.
            if (cmd != null) { cmd.Dispose(); cmd = null; }

            return execResult;

        }

        /// <summary>
        /// SessionTouch and ClearNumerators use the lowercasing write builder with no changes of
        /// their own.
        /// </summary>
        private NpgsqlCommand FDSessionTouch(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDClearNumerators(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Generic write call with type narrowing: DateTime2 is sent as DateTime and Int64 as
        /// Int32, so an Int64 item holding 42 goes out as an Int32 argument. Unlike
        /// _executeProcParams_default_cmd, the procedure and session names keep their original
        /// case.
        /// </summary>
        private NpgsqlCommand FDReleaseNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + Name;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {
                param = cmd.CreateParameter();
                param.ParameterName = item.ParameterName;
                if (item.DBType == DbType.DateTime2)
                    param.DbType = DbType.DateTime;
                else if (item.DBType == DbType.Int64)
                    param.DbType = DbType.Int32;
                else
                    param.DbType = item.DBType;
                param.Direction = item.ParameterDirection;
                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }
            return cmd;
        }

        /// <summary>
        /// GetDefaultDocumentView and GetServerDateTime go through the lowercasing write builder
        /// unchanged.
        /// </summary>
        private NpgsqlCommand FDGetDefaultDocumentView(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDGetServerTime(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Reads a document's access list: the type name from the
        /// PARAMS_FDDOCUMENTACLCLEAR_TYPENAME key plus ID_GetRights. Only the session and OBJECTID
        /// are sent, so the type name key itself never reaches the database. Both keys must be
        /// present, or the dereference throws inside the caller's try.
        /// </summary>
        private NpgsqlCommand FDDocumentACLRead(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTACLCLEAR_TYPENAME");

            cmd.CommandText = SCHEMA + type.Value.ToString() + "ID_GetRights";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "OBJECTID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("OBJECTID").Value;
            cmd.Parameters.Add(param);
            return cmd;
        }

        /// <summary>
        /// Deletes one access entry: the type name plus ID_ACLDelete, with OBJECTID and ACLID. All
        /// three keys must be present.
        /// </summary>
        private NpgsqlCommand FDDocumentACLDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTACLDELETE_TYPENAME");

            cmd.CommandText = SCHEMA + type.Value.ToString() + "ID_ACLDelete";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "OBJECTID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("OBJECTID").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ACLID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ACLID").Value;
            cmd.Parameters.Add(param);
            return cmd;
        }

        /// <summary>
        /// Clears an object's access list: the type name plus ID_ACLClear, with OBJECTID only.
        /// </summary>
        private NpgsqlCommand FDDocumentACLClear(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTACLCLEAR_TYPENAME");

            cmd.CommandText = SCHEMA + type.Value.ToString() + "ID_ACLClear";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "OBJECTID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("OBJECTID").Value;
            cmd.Parameters.Add(param);
            return cmd;
        }

        /// <summary>
        /// DeleteRightsEntry, GetDefaultView, TestNumber, GetFreeNumber and GetNewNumber all use
        /// the lowercasing write builder as is.
        /// </summary>
        private NpgsqlCommand FDACLDeleteEntry(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDRowGetDefaultView(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDTestNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDGetFreeNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private NpgsqlCommand FDGetNewNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Generic write builder. The procedure name and session name are lowercased, so
        /// SessionTouch under SCHEMA app. becomes app.sessiontouch, while caller parameter names
        /// keep their case until checkParams runs. DateTime2 values are sent as DateTime. Every
        /// other type, and the size, direction and value, are copied from the caller's item.
        /// </summary>
        private NpgsqlCommand _executeProcParams_default_cmd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + Name.ToLower();

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION.ToLower();
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {

                param = cmd.CreateParameter();
                param.ParameterName = item.ParameterName;
                if (item.DBType == DbType.DateTime2)
                    param.DbType = DbType.DateTime;
                else
                    param.DbType = item.DBType;
                param.Direction = item.ParameterDirection;
                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Generic read builder. It is like the write builder but has no lowercasing and no type
        /// mapping, so the procedure is called by its name exactly as given.
        /// </summary>
        private NpgsqlCommand _executeProc_default_cmd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + Name;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {

                param = cmd.CreateParameter();
                param.ParameterName = item.ParameterName;
                param.DbType = item.DBType;
                param.Direction = item.ParameterDirection;
                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Locks a document: the type name from PARAMS_FDDOCUMENTISLOCKED_TYPENAME plus ID_LOCK,
        /// with DocumentID, LockMode and an IsLocked output seeded from the caller's value. All
        /// four keys must be present. The caller sees the lock state only if its own IsLocked item
        /// is marked as an output and copy-back is on.
        /// </summary>
        private NpgsqlCommand FDDocumentLock(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTISLOCKED_TYPENAME");

            cmd.CommandText = SCHEMA + type.Value.ToString() + "ID_LOCK";
            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "LockMode";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("LockMode").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "IsLocked";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Output;
            param.Value = ParametersCollection.Find("IsLocked").Value;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Queries a document's lock. It uses the same type-name key as FDDocumentLock with
        /// ID_ISLOCKED, sends DocumentID, and returns IsLocked as an Int32 output.
        /// </summary>
        private NpgsqlCommand FDDocumentIsLocked(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTISLOCKED_TYPENAME");

            cmd.CommandText = SCHEMA + type.Value.ToString() + "ID_ISLOCKED";
            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "IsLocked";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Output;
            param.Value = ParametersCollection.Find("IsLocked").Value;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Writes access entries: the type name plus ID_SRE, followed by every caller item except
        /// the type-name key. Each item's type, direction, size and value are copied unchanged.
        /// </summary>
        private NpgsqlCommand FDDocumentACLWrite(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTACLWRITE_TYPENAME");
            string fullTypeName = type.Value.ToString() + "ID_SRE";

            cmd.CommandText = SCHEMA + fullTypeName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);


            foreach (FDParameter item in ParametersCollection)
            {
                if (item.ParameterName == "PARAMS_FDDOCUMENTACLWRITE_TYPENAME")
                {
                    continue;
                }
                param = cmd.CreateParameter();

                param.ParameterName = item.ParameterName;

                if (item.DBType == DbType.Time)
                {
                    param.DbType = DbType.Time;
                }
                else
                {
                    param.DbType = item.DBType;
                }

                param.Direction = item.ParameterDirection;

                if (item.Sizable)
                {
                    param.Size = item.Size;
                }

                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Checks rights: the type name plus ID_CheckRights, forwarding every caller item except
        /// the type-name key. Any outputs the caller declares come back through copy-back.
        /// </summary>
        private NpgsqlCommand FDDocumentACLEffective(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            FDParameter type = ParametersCollection.Find("PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME");

            string fullTypeName = type.Value.ToString() + "ID_CheckRights";

            cmd.CommandText = SCHEMA + fullTypeName;
            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {
                if (item.ParameterName == "PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME")
                {
                    continue;
                }
                param = cmd.CreateParameter();

                param.ParameterName = item.ParameterName;

                if (item.DBType == DbType.Time)
                {
                    param.DbType = DbType.Time;
                }
                else
                {
                    param.DbType = item.DBType;
                }

                param.Direction = item.ParameterDirection;

                if (item.Sizable)
                {
                    param.Size = item.Size;
                }

                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Saves a text value with an ENCODED flag through the fixed EncodedDataSave_NVARCHAR
        /// procedure. DocumentID, OBJECTTYPE, ROWID, TABLE, FIELD, DATA and ENCODED must all be
        /// present. Their values are passed as given, with no language suffix on TABLE.
        /// </summary>
        private NpgsqlCommand FDSaveEncodeField(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + "EncodedDataSave_NVARCHAR";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "OBJECTTYPE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("OBJECTTYPE").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("TABLE").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);
            FDParameter datafield = ParametersCollection.Find("DATA");

            param = cmd.CreateParameter();
            param.ParameterName = "DATA";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = datafield.Value;
            cmd.Parameters.Add(param);

            FDParameter encodedfield = ParametersCollection.Find("ENCODED");

            param = cmd.CreateParameter();
            param.ParameterName = "ENCODED";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = encodedfield.Value;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Ends the session: FDLogout receives only the session id, and any caller parameters are
        /// ignored.
        /// </summary>
        private NpgsqlCommand FDLogOut(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.CommandText = SCHEMA + "FDLogout";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Unlocks a document: TypeName plus ID_UNLOCK. Both DocumentID and TypeName must exist, or
        /// null is returned. DocumentID is rebuilt from its string form, so either a Guid or a GUID
        /// string works, while anything unparsable throws a FormatException inside the caller's
        /// try. IsLocked is an output seeded with 0.
        /// </summary>
        private NpgsqlCommand FDDocumentUnlock(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("DocumentID") || !ParametersCollection.Exists("TypeName")) return null;

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter typeNameParameter = ParametersCollection.Find("TypeName");
            if (typeNameParameter == null) return null;

            cmd.CommandText = SCHEMA + typeNameParameter.Value.ToString() + "ID_UNLOCK";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "IsLocked";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Output;
            param.Value = 0;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Clears the partial data of one field. PARTIALDATA_TYPE_ISSTRING, which must be a boxed
        /// bool, selects PartialDataClear_NTEXT or PartialDataClear. The TABLE argument gets the
        /// language suffix, so Notes with fr becomes Notes_fr. ROWID and FIELD are passed as given.
        /// </summary>
        private NpgsqlCommand FDPartialDataClear(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            bool isString = (bool)ParametersCollection.Find("PARTIALDATA_TYPE_ISSTRING").Value;
            if (isString)
            {
                cmd.CommandText = SCHEMA + "PartialDataClear_NTEXT";
            }
            else
            {
                cmd.CommandText = SCHEMA + "PartialDataClear";
            }

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            FDParameter tableParameter = ParametersCollection.Find("TABLE");
            string partName = tableParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    partName += "_" + language;
                }
            }

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = partName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Deletes a document: DocumentTypeName plus ID_DELETE, with DocumentID parsed from its
        /// string form. Returns null when either key is absent.
        /// </summary>
        private NpgsqlCommand FDDocumentDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("DocumentID") || !ParametersCollection.Exists("DocumentTypeName")) return null;

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter DocumentTypeNameParameter = ParametersCollection.Find("DocumentTypeName");
            if (DocumentTypeNameParameter == null) return null;

            cmd.CommandText = SCHEMA + DocumentTypeNameParameter.Value.ToString() + "ID_DELETE";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Deletes a row: RTN plus _DELETE, with the row id taken from ID and sent as RowID. RTN
        /// and ID must exist, or null is returned. The DocumentID key must also exist, but its
        /// value may be null. In that case the argument carries no value and becomes DBNull on
        /// versioned databases.
        /// </summary>
        private NpgsqlCommand FDRowDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("RTN") || !ParametersCollection.Exists("ID")) return null;

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter rtnParameter = ParametersCollection.Find("RTN");
            if (rtnParameter == null) return null;

            cmd.CommandText = SCHEMA + rtnParameter.Value.ToString() + "_DELETE";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "DocumentID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            if (ParametersCollection.Find("DocumentID").Value != null)
                param.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "RowID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = new Guid(ParametersCollection.Find("ID").Value.ToString());
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Saves a row: RTN plus _Save with an optional language suffix, forwarding every caller
        /// item except DTN, RTN and FDLNGSystemName. ID is renamed RowID and DateTime2 is sent as
        /// DateTime. Archived must be a boxed bool, which becomes -1 for true and 0 for false. When
        /// the caller supplies no Description, an empty one is added at the end so the procedure
        /// always receives it.
        /// </summary>
        private NpgsqlCommand FDRowSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            bool isDescription = false;
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter rtnParameter = ParametersCollection.Find("RTN");
            if (rtnParameter == null) return null;

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            string part = rtnParameter.Value.ToString() + "_Save";
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    part += "_" + language;
                }
            }

            cmd.CommandText = SCHEMA + part;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {
                // These three keys only choose the procedure name and are not procedure arguments.
                if (item.ParameterName == "DTN" || item.ParameterName == "RTN" || item.ParameterName == "FDLNGSystemName") continue;

                param = cmd.CreateParameter();
                if (item.ParameterName == "ID")
                    param.ParameterName = "RowID";
                else
                    param.ParameterName = item.ParameterName;

                if (item.ParameterName == "Description") isDescription = true;

                if (item.DBType == DbType.Time)
                {
                    param.DbType = DbType.Time;
                }
                else if (item.DBType == DbType.DateTime2)
                {
                    param.DbType = DbType.DateTime;
                }
                else
                {
                    param.DbType = item.DBType;
                }

                param.Direction = item.ParameterDirection;

                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                // The check uses the outgoing name. A non-bool value here throws
                // InvalidCastException inside the caller's try.
                if (param.ParameterName == "Archived")
                {
                    if ((bool)item.Value == true)
                    {
                        param.Value = -1;
                    }
                    else
                    {
                        param.Value = 0;
                    }
                }
                else
                {
                    param.Value = item.Value;
                }
                cmd.Parameters.Add(param);
                param = null;
            }

            if (!isDescription)
            {
                param = cmd.CreateParameter();
                param.ParameterName = "Description";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = "";
                cmd.Parameters.Add(param);
            }

            return cmd;
        }

        /// <summary>
        /// Writes one chunk of field data. The DbType of the DATA item picks PartialDataSave for
        /// Binary or PartialDataSave_NTEXT for anything else, and the outgoing DATA type follows
        /// the same choice. TABLE gets the language suffix. For a JSON field the chunk goes to
        /// FIELD plus _TEXT, and executeProcBool later runs the finishing call once the last chunk
        /// is written.
        /// </summary>
        private NpgsqlCommand FDPartialDataSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd;
            bool isString = false;
            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter FieldTypeNameParameter = ParametersCollection.Find("FIELD_TYPE_NAME");

            // DATA must exist. Its declared DbType, not the runtime type of its value, picks the
            // procedure.
            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = SCHEMA + "PartialDataSave";
            }
            else
            {
                isString = true;
                cmd.CommandText = SCHEMA + "PartialDataSave_NTEXT";
            }

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            FDParameter tableParameter = ParametersCollection.Find("TABLE");
            string partName = tableParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    partName += "_" + language;
                }
            }

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = partName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // With FIELD Payload the argument becomes Payload_TEXT; a null field value yields just
            // _TEXT.
            if (FieldTypeNameParameter != null && FieldTypeNameParameter.Value.ToString() == "JSON")
                param.Value = ParametersCollection.Find("FIELD").Value?.ToString() + "_TEXT";
            else
                param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);

            FDParameter datafield = ParametersCollection.Find("DATA");
            param = cmd.CreateParameter();
            param.ParameterName = "DATA";
            if (isString)
                param.DbType = DbType.String;
            else param.DbType = DbType.Binary;
            param.Direction = ParameterDirection.Input;
            param.Value = datafield.Value;
            // The size comes from the caller's DATA item, whatever the actual length of its value.
            param.Size = datafield.Size;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Reads one chunk. START as Int64 and SIZE as Int32 are passed from the caller, and DATA
        /// is an output of the same kind as the caller's DATA item. The chunk reaches the caller
        /// only through copy-back, so DATA must be marked Output or InputOutput in the caller's
        /// collection, and the call must come through ExecuteProcParams.
        /// </summary>
        private NpgsqlCommand FDPartialDataRead(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd;
            bool isString = false;
            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = SCHEMA + "PartialDataRead_BINARY";
            }
            else
            {
                isString = true;
                cmd.CommandText = SCHEMA + "PartialDataRead_NTEXT";
            }

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            FDParameter tableParameter = ParametersCollection.Find("TABLE");
            string partName = tableParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    partName += "_" + language;
                }
            }

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = partName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "START";
            param.DbType = DbType.Int64;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("START").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "SIZE";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("SIZE").Value;
            cmd.Parameters.Add(param);

            FDParameter datafield = ParametersCollection.Find("DATA");
            param = cmd.CreateParameter();
            param.ParameterName = "DATA";
            if (isString)
                param.DbType = DbType.String;
            else param.DbType = DbType.Binary;
            param.Direction = ParameterDirection.Output;
            param.Value = datafield.Value;
            param.Size = datafield.Size;
            cmd.Parameters.Add(param);
            return cmd;
        }

        /// <summary>
        /// Asks for the stored size of a field: the _NTEXT procedure for string data and the plain
        /// one otherwise, with SIZE returned as an Int64 output seeded with 0. For the string
        /// variant, executeProcBool halves the returned value before storing it in the caller's
        /// SIZE item.
        /// </summary>
        private NpgsqlCommand FDPartialDataSize(Guid SessionID, string Name, bool stringBased, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            if (stringBased)
            {
                cmd.CommandText = SCHEMA + "PartialDataRead_GetSize_NTEXT";
            }
            else
            {
                cmd.CommandText = SCHEMA + "PartialDataRead_GetSize";
            }

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            FDParameter tableParameter = ParametersCollection.Find("TABLE");
            string partName = tableParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    partName += "_" + language;
                }
            }

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = partName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "SIZE";
            param.DbType = DbType.Int64;
            param.Direction = ParameterDirection.Output;
            param.Value = 0;
            cmd.Parameters.Add(param);
            return cmd;
        }

        /// <summary>
        /// Same shape as FDPartialDataSave, including the JSON _TEXT redirection, but calls
        /// PartialDataAdd or PartialDataAdd_NTEXT.
        /// </summary>
        private NpgsqlCommand FDPartialDataAdd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd;
            bool isString = false;
            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter FieldTypeNameParameter = ParametersCollection.Find("FIELD_TYPE_NAME");

            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = SCHEMA + "PartialDataAdd";
            }
            else
            {
                isString = true;
                cmd.CommandText = SCHEMA + "PartialDataAdd_NTEXT";
            }

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "ROWID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(param);

            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            FDParameter tableParameter = ParametersCollection.Find("TABLE");
            string partName = tableParameter.Value.ToString();
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    partName += "_" + language;
                }
            }

            param = cmd.CreateParameter();
            param.ParameterName = "TABLE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = partName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "FIELD";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            if (FieldTypeNameParameter != null && FieldTypeNameParameter.Value.ToString() == "JSON")
                param.Value = ParametersCollection.Find("FIELD").Value?.ToString() + "_TEXT";
            else
                param.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(param);

            FDParameter datafield = ParametersCollection.Find("DATA");
            param = cmd.CreateParameter();
            param.ParameterName = "DATA";
            if (isString)
                param.DbType = DbType.String;
            else param.DbType = DbType.Binary;
            param.Direction = ParameterDirection.Input;
            param.Value = datafield.Value;
            param.Size = datafield.Size;
            cmd.Parameters.Add(param);

            return cmd;
        }

        /// <summary>
        /// Builds the login call. The procedure name is lowercased, no session argument is sent,
        /// and a Guid output named the_SESSION receives the new session. Every caller item except
        /// CURSESSION follows with a lowercased name. An item named USERID in any case is forced to
        /// be an output, whatever direction the caller gave. On versioned databases, checkParams
        /// turns the empty seed of the_SESSION into DBNull before the call.
        /// </summary>
        private NpgsqlCommand FDLogin(string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + Name.ToLower();

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = "the_SESSION";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Output;
            param.Value = Guid.Empty;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {
                // A collection reused after a previous login holds CURSESSION, and this keeps it
                // from being sent as an argument.
                if (item.ParameterName == CURSESSION)
                    continue;

                param = cmd.CreateParameter();
                param.ParameterName = item.ParameterName.ToLower();
                param.DbType = item.DBType;
                if (param.ParameterName.ToUpper() == "USERID")
                    param.Direction = ParameterDirection.Output;
                else
                    param.Direction = item.ParameterDirection;
                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                param.Value = item.Value;
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Runs a write call without output copy-back. Only the FDLogin session and the string size
        /// adjustment still update the caller's collection.
        /// </summary>
        public ExecutionResult ExecuteProcNoData(Guid SessionID, string Name,
                                                            FDParameterCollection ParametersCollection)
        {
            IFDFilter Filter = new FDFilter();
            Filter.FDParameters2Filter(ParametersCollection);

            return executeProcBool(SessionID, Name, ParametersCollection, false, Filter);
        }

        /// <summary>
        /// Same as ExecuteProcNoData, but with a filter supplied by the caller.
        /// </summary>
        public ExecutionResult ExecuteProcNoData_Local(Guid SessionID, string Name,
                                                            FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            return executeProcBool(SessionID, Name, ParametersCollection, false, Filter);
        }


        #endregion IDataProvider Members

        #region Запросы к СУБД



        /// <summary>
        /// Formats a GUID with uppercase letters inside braces, so a value printed as 1f2e...c9
        /// becomes {1F2E...C9}.
        /// </summary>
        public string GUID2String(Guid guid)
        {
            return ("{" + guid.ToString().ToUpper() + "}");
        }

        /// <summary>
        /// Renders only the date part inside convert(datetime,'...',120). DateTime.MinValue becomes
        /// the literal NULL.
        /// </summary>
        public string MakeDate(DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return "NULL";
            }

            return "convert(datetime,'" + MakeODBCDate(new DateTime(date.Year, date.Month, date.Day)) + "',120)";
        }

        /// <summary>
        /// Renders a quoted timestamp literal cast with ::timestamp; safeGetFilterValue uses this
        /// form for DateTime values in filter text. DateTime.MinValue becomes NULL without quotes.
        /// </summary>
        public string MakeDateTime(DateTime datetime)
        {
            if (datetime == DateTime.MinValue)
            {
                return "NULL";
            }
            return "'" + MakeODBCDate(datetime) + "'::timestamp ";
        }

        /// <summary>
        /// Formats as year-month-day hour:minute:second. The ,4 and ,00 parts are alignment widths,
        /// not zero padding, so year 987 gets a leading space and a month of 3 prints as 3.
        /// DateTime.MinValue becomes NULL.
        /// </summary>
        public string MakeODBCDate(DateTime datetime)
        {
            if (datetime == DateTime.MinValue)
            {
                return "NULL";
            }
            return String.Format("{0,4}-{1,00}-{2,00} {3,00}:{4,00}:{5,00}", datetime.Year, datetime.Month, datetime.Day,
                datetime.Hour, datetime.Minute, datetime.Second);
        }

        ///ADO Methods

        public string Name
        {
            // Name of the DB Provider
            get
            {
                return "Microsoft SQL Server Provider";
            }
        }

        /// <summary>
        /// Returns a fresh parameter that is not attached to any command.
        /// </summary>
        [Obsolete]
        public DbParameter NewParameter()
        {
            return new NpgsqlParameter();
        }

        /// <summary>
        /// Returns the empty parameter collection of a new, unconnected command.
        /// </summary>
        [Obsolete]
        public DbParameterCollection NewParameterCollection()
        {
            NpgsqlCommand cmd = new NpgsqlCommand();
            return cmd.Parameters;
        }

        /// <summary>
        /// Opens a new connection, replacing the field, and reads the database version. If the
        /// connection is found closed after getDBVersion, a second connection is opened and the
        /// version is read again, so version reflects the connection finally kept. Exceptions from
        /// Open propagate to Connect's catch.
        /// </summary>
        private bool connect(string ConnectionString)
        {
            connection = new NpgsqlConnection(ConnectionString);

            if (connection == null) return false;

            connection.Open();

            IsFirstGetVersion = true;
            getDBVersion();
            if (connection.State == ConnectionState.Closed)
            {
                connection = new NpgsqlConnection(ConnectionString);
                connection.Open();
                IsFirstGetVersion = false;
                getDBVersion();
            }
            return connection.State == ConnectionState.Open;
        }

        /// <summary>
        /// Version values as read by getDBVersion: -1 before any connect, 0 when GetVersion could
        /// not be read, and otherwise the values from the database.
        /// </summary>
        public int DBVersion { get { return version; } }
        public int DBSubVersion { get { return subversion; } }
        public int DBBuild { get { return buid; } }
        public string DBVersionString { get { return versionString; } }
        public string DBComment { get { return comment; } }
        public string DBOwner { get { return owner; } }

        /// <summary>
        /// A version above zero marks a versioned database. checkParams and outParamName then use
        /// the param_ prefix, FDRowCollectionLoad uses its filtered form, and FDGetLanguages and
        /// FDDocumentsByTypeName become available.
        /// </summary>
        private int version = -1;
        private int subversion = -1;
        private int buid = -1;
        private string versionString = string.Empty;
        private string comment = string.Empty;
        private string owner = string.Empty;

        /// <summary>
        /// Runs SCHEMA plus GetVersion and takes Version, Subversion, Build, Comment and Owner from
        /// the first row. Any failure, such as a missing procedure, an empty result, a DBNull or a
        /// column of another type, lands in the catch. The catch sets all numbers to 0 with fixed
        /// comment and owner text, so the database is treated as unversioned. Nothing happens if
        /// the connection is not open.
        /// </summary>
        private void getDBVersion()
        {
            if (connection.State != ConnectionState.Open) return;

            DataTable result_table = new DataTable();

            NpgsqlCommand cmd = null;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = SCHEMA + "GetVersion";

            try
            {
                lock (thisLock)
                {
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(result_table);
                    da.Dispose();
                    da = null;
                }

                // The unboxing casts require the columns to be int and text, so a bigint Version
                // would throw and mark the database unversioned.
                version = (int)result_table.Rows[0][GETVERSION_VERSION];
                subversion = (int)result_table.Rows[0][GETVERSION_SUBVERSION];
                buid = (int)result_table.Rows[0][GETVERSION_BUILD];
                comment = (string)result_table.Rows[0][GETVERSION_COMMENT];
                owner = (string)result_table.Rows[0][GETVERSION_OWNER];

                if (cmd != null) { cmd.Dispose(); cmd = null; }
            }
            catch (Exception e)
            {
                Debug.WriteLine("DataBase does not contains GetVersion. " + e.Message);
                version = 0;
                subversion = 0;
                buid = 0;
                comment = "Non versioned.";
                owner = "FD";
            }
            return;
        }

        /// <summary>
        /// Builds a semicolon-separated connection string from server, port, database, user,
        /// password and timeout. A blank port becomes 5432, so for server db1, database main and a
        /// blank port the string starts Server=db1;Port=5432; Database=main.
        /// </summary>
        private string buildConnectionString(string Server, string DataBaseName, string UserName, string Password,
                                              string LoginTimeOut, string Provider, bool Integrated, string Port)
        {
            string port = "5432";
            if (!String.IsNullOrWhiteSpace(Port))
            {
                port = Port;
            }
            return "Server=" + Server + ";Port=" + port + "; Database=" + DataBaseName + ";User Id=" + UserName + ";Password=" + Password + ";Timeout=" + LoginTimeOut + ";";
        }

        /// <summary>
        /// Saves a document: DocumentTypeName plus ID_Save with an optional language suffix,
        /// forwarding every other caller item. Archived must be a boxed bool and becomes -1 or 0 as
        /// in FDRowSave. Here, however, ID is not renamed, DateTime2 is not mapped and no
        /// Description is added.
        /// </summary>
        private NpgsqlCommand FDDocumentSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {

            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter DocumentTypeNameParameter = ParametersCollection.Find("DocumentTypeName");
            if (DocumentTypeNameParameter == null) return null;

            string ViewName = DocumentTypeNameParameter.Value.ToString() + "ID_Save";
            FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    ViewName += "_" + language;
                }
            }
            cmd.CommandText = SCHEMA + ViewName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            foreach (FDParameter item in ParametersCollection)
            {
                if (item.ParameterName == "DocumentTypeName" || item.ParameterName == "FDLNGSystemName") continue;

                param = cmd.CreateParameter();
                param.ParameterName = item.ParameterName;
                param.DbType = item.DBType;
                param.Direction = item.ParameterDirection;
                if (item.Sizable)
                {
                    param.Size = item.Size;
                }
                if (param.ParameterName == "Archived")
                {
                    if ((bool)item.Value == true)
                    {
                        param.Value = -1;
                    }
                    else
                    {
                        param.Value = 0;
                    }
                }
                else
                {
                    param.Value = item.Value;
                }
                cmd.Parameters.Add(param);
                param = null;
            }

            return cmd;
        }

        /// <summary>
        /// Builds the path from a row up to its document as a table of typed ids. It first asks RTN
        /// plus _GETDOC for the document type. It then repeatedly asks the current table's _PARENT
        /// procedure for ParentID and ParentTable, following parents until ParentTable equals the
        /// document type plus ID. Each step adds a row numbered by sort, and the view is sorted
        /// descending so the document comes first. DTN, RTN and ID are required.
        /// </summary>
        private ExecutionResultDataView FDGetRowPath(string Name, Guid sessionID, FDParameterCollection ParametersCollection)
        {
            DataTable table = new DataTable();
            table.Columns.Add("sort", typeof(int));
            table.Columns.Add("GETROW_RESULTTYPE", typeof(String));
            table.Columns.Add("GETROW_TYPENAME", typeof(String));
            table.Columns.Add("GETROW_ID", typeof(Guid));

            if (!ParametersCollection.Exists("DTN"))
            {
                return new ExecutionResultDataView(false, null, ERROR_NOT_DEFINED_OBJECTTYPE_CODE, String.Format(Resource.ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION, "FDGetRowPath"));
            }

            if (!ParametersCollection.Exists("RTN"))
            {
                return new ExecutionResultDataView(false, null, ERROR_NOT_DEFINED_ROWTYPE_CODE, String.Format(Resource.ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION, "FDGetRowPath"));
            }

            bool process = true;

            string DTN;

            // ID must be present and parse as a GUID. A bad value throws here, inside
            // executeProc's try, and becomes a failed result there.
            Guid id = new Guid(ParametersCollection.Find("ID").Value.ToString());
            FDParameterCollection parameters = new FDParameterCollection();
            FDParameter parameter = new FDParameter();
            parameter.ParameterName = "RowID";
            parameter.DBType = DbType.Guid;
            parameter.Value = id;
            parameter.ParameterDirection = ParameterDirection.Input;
            parameters.Add(parameter);

            parameter = new FDParameter();
            parameter.ParameterName = "DocumentID";
            parameter.DBType = DbType.Guid;
            parameter.ParameterDirection = ParameterDirection.Output;
            parameters.Add(parameter);

            parameter = new FDParameter();
            parameter.ParameterName = "DocumentType";
            parameter.DBType = DbType.String;
            parameter.Size = 255;
            parameter.ParameterDirection = ParameterDirection.Output;
            parameters.Add(parameter);

            // The nested call uses ExecuteProcParams, so a filter is derived from this small
            // collection, and the outputs DocumentID and DocumentType are copied back into
            // parameters.
            ExecutionResultFDParameterCollection doctyperesult =
                ExecuteProcParams(sessionID, ParametersCollection.Find("RTN").Value.ToString() + "_GETDOC", parameters);

            if (!(doctyperesult.Success))
            {
                return new ExecutionResultDataView(false, table.DefaultView, doctyperesult.ErrorCode, doctyperesult.Message);
            }

            string DOCTYPE = parameters.Find("DocumentType").Value.ToString();

            // The database's document type replaces the caller's DTN whenever they differ, so the
            // document row is labelled with the type the database reports.
            DTN = ParametersCollection.Find("DTN").Value.ToString();
            if (DOCTYPE != DTN)
                DTN = DOCTYPE;

            // Parent tables are compared against the document type plus ID, so for document type
            // Order the walk stops at the parent table OrderID.
            DOCTYPE += "ID";
            string RTN = ParametersCollection.Find("RTN").Value.ToString();

            // Row 0 is the starting row itself, labelled with RTN and ID.
            int i = 0;
            DataRow row = table.NewRow();
            row["sort"] = i;
            row["GETROW_RESULTTYPE"] = "GETROW_RESULTTYPE_ROW";
            row["GETROW_TYPENAME"] = ParametersCollection.Find("RTN").Value.ToString();
            row["GETROW_ID"] = new Guid(ParametersCollection.Find("ID").Value.ToString());
            table.Rows.Add(row);
            i++;

            // Example walk: starting at a Line row whose parent is a Section row, whose own parent
            // table is OrderID, gives rows 0 Line, 1 Section and 2 the document Order. The
            // descending sort then returns Order, Section, Line. Each pass moves id and RTN to the
            // parent, so the next _PARENT call is made for the parent's table.
            while (process)
            {

                FDParameterCollection Parameters = new FDParameterCollection();
                FDParameter param = new FDParameter();
                param.ParameterName = "RowID";
                param.DBType = DbType.Guid;
                param.Value = id;
                param.ParameterDirection = ParameterDirection.Input;
                Parameters.Add(param);

                param = new FDParameter();
                param.ParameterName = "ParentID";
                param.DBType = DbType.Guid;
                param.ParameterDirection = ParameterDirection.Output;
                Parameters.Add(param);

                param = new FDParameter();
                param.ParameterName = "ParentTable";
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Output;
                param.Size = 1024;
                Parameters.Add(param);

                ExecutionResultFDParameterCollection ProcResult = ExecuteProcParams(sessionID, RTN + "_PARENT", Parameters);
                if (!(ProcResult.Success))
                {
                    table.Clear();
                    return new ExecutionResultDataView(false, table.DefaultView, ProcResult.ErrorCode, ProcResult.Message);
                }
                // A blank ParentTable or ParentID means the chain ended before reaching the
                // document. That is reported as a failure with the generic execute code, after the
                // table is cleared.
                if (String.IsNullOrWhiteSpace(Parameters.Find("ParentTable").Value.ToString()))
                {
                    table.Clear();
                    return new ExecutionResultDataView(false, table.DefaultView, ERROR_EXECUTE_PROC_CODE, Resource.ERROR_EXECUTE_PROC);
                }

                if (String.IsNullOrWhiteSpace(Parameters.Find("ParentID").Value.ToString()))
                {
                    table.Clear();
                    return new ExecutionResultDataView(false, table.DefaultView, ERROR_EXECUTE_PROC_CODE, Resource.ERROR_EXECUTE_PROC);
                }

                if (Parameters.Find("ParentTable").Value.ToString() == DOCTYPE)
                {
                    row = table.NewRow();
                    row["sort"] = i;
                    row["GETROW_RESULTTYPE"] = "GETROW_RESULTTYPE_DOCUMENT";
                    row["GETROW_TYPENAME"] = DTN;
                    row["GETROW_ID"] = new Guid(Parameters.Find("ParentID").Value.ToString());
                    table.Rows.Add(row);
                    process = false;
                }
                else
                {
                    row = table.NewRow();
                    row["sort"] = i;
                    row["GETROW_RESULTTYPE"] = "GETROW_RESULTTYPE_ROW";
                    row["GETROW_TYPENAME"] = Parameters.Find("ParentTable").Value.ToString();
                    row["GETROW_ID"] = new Guid(Parameters.Find("ParentID").Value.ToString());
                    table.Rows.Add(row);
                    id = new Guid(Parameters.Find("ParentID").Value.ToString());
                    RTN = Parameters.Find("ParentTable").Value.ToString();
                }

                i++;

            }
            // The loop only ends after adding the document row, so a normal exit has at least two
            // rows and returns the path with the highest sort value first.
            if (table.Rows.Count > 1)
            {
                table.DefaultView.Sort = "sort DESC";
                return new ExecutionResultDataView(true, table.DefaultView);
            }
            else
            {
                table.Clear();
                return new ExecutionResultDataView(true, table.DefaultView, ERROR_EXECUTE_PROC_CODE, Resource.ERROR_EXECUTE_PROC);
            }
        }

        /// <summary>
        /// Builds the row list call for a table in one of two shapes chosen by version. Unversioned
        /// databases get RTN plus _GetRows with parent arguments worked out below and no filter.
        /// Versioned databases get the language-suffixed name, every caller item except the routing
        /// keys, and a FILTER argument. In both shapes the session argument comes first.
        /// </summary>
        private NpgsqlCommand FDRowCollectionLoad(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            if (version <= 0)
            {
                Guid parentID = Guid.Empty;
                Guid parentTreeID;

                Guid parentTreeRowID = Guid.Empty;

                // ParentRowID and DocumentID must exist. A null ParentRowID means no parent and
                // leaves Guid.Empty, while DocumentID must be a boxed Guid.
                if (ParametersCollection.Find("ParentRowID").Value != null)
                    parentID = (Guid)ParametersCollection.Find("ParentRowID").Value;

                if (ParametersCollection.Exists("ParentTreeRowID"))
                    if (ParametersCollection.Find("ParentTreeRowID").Value != null)
                        parentTreeRowID = (Guid)ParametersCollection.Find("ParentTreeRowID").Value;

                parentTreeID = (Guid)ParametersCollection.Find("DocumentID").Value;

                string RTN = ParametersCollection.Find("RTN").Value.ToString();
                bool Tree = false;

                if (ParametersCollection.Exists("Tree"))
                {
                    Tree = (bool)ParametersCollection.Find("Tree").Value;
                }

                Name = RTN + "_GetRows";
                cmd.CommandText = SCHEMA + Name;

                // For the structure tables listed here, the call carries InstanceID plus
                // PARENTSTRUCTID and PARENTID. With Tree true or a tree parent set, PARENTSTRUCTID
                // is DBNull and PARENTID is the tree parent if set, or else the row parent.
                // Otherwise PARENTSTRUCTID is the row parent and PARENTID is DBNull. For example,
                // Tree true, no tree parent and ParentRowID X sends PARENTSTRUCTID DBNull and
                // PARENTID X.
                if (version <= 0 && (RTN == "PART" || RTN == "EntryPoints" || RTN == "RPTStruct" || RTN == "ROLES_ACT" || RTN == "Folder"))
                {
                    param = new NpgsqlParameter();
                    param.ParameterName = "InstanceID";
                    param.DbType = DbType.Guid;
                    param.Value = parentTreeID;
                    param.Direction = ParameterDirection.Input;
                    cmd.Parameters.Add(param);

                    if (Tree || parentTreeRowID != Guid.Empty)
                    {
                        param = new NpgsqlParameter();
                        param.ParameterName = "PARENTSTRUCTID";
                        param.DbType = DbType.Guid;
                        param.Value = DBNull.Value;
                        param.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(param);

                        if (parentTreeRowID != Guid.Empty)
                        {
                            param = new NpgsqlParameter();
                            param.ParameterName = "PARENTID";
                            param.DbType = DbType.Guid;
                            param.Value = parentTreeRowID;
                            param.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(param);
                        }
                        else
                        {
                            param = new NpgsqlParameter();
                            param.ParameterName = "PARENTID";
                            param.DbType = DbType.Guid;
                            param.Value = parentID;
                            param.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(param);
                        }
                    }
                    else
                    {
                        param = new NpgsqlParameter();
                        param.ParameterName = "PARENTSTRUCTID";
                        param.DbType = DbType.Guid;
                        param.Value = parentID;
                        param.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(param);

                        param = new NpgsqlParameter();
                        param.ParameterName = "PARENTID";
                        param.DbType = DbType.Guid;
                        param.Value = DBNull.Value;
                        param.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(param);
                    }
                }
                else
                {
                    // Other tables receive either PARENTID, when a parent row is known, or the
                    // document id under InstanceID.
                    if (parentID != Guid.Empty)
                    {
                        param = new NpgsqlParameter();
                        param.ParameterName = "PARENTID";
                        param.DbType = DbType.Guid;
                        param.Value = parentID;
                        param.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(param);
                    }
                    else
                    {
                        param = new NpgsqlParameter();
                        if (version <= 0)
                            param.ParameterName = "InstanceID";
                        else
                            param.ParameterName = "DocumentID";
                        param.DbType = DbType.Guid;
                        param.Value = parentTreeID;
                        param.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(param);
                    }
                }
            }
            else
            {
                // An empty or absent filter leaves the FILTER argument null, and checkParams turns
                // it into DBNull.
                string filter = string.Empty;
                if (Filter != null)
                    if (!Filter.IsEmpty)
                    {
                        filter = parseFilters(Filter);
                    }

                string RTN = ParametersCollection.Find("RTN").Value.ToString();
                FDParameter languageParameter = ParametersCollection.Find("FDLNGSystemName");
                string ViewName = RTN + "_GetRows";
                if (languageParameter != null)
                {
                    string language = languageParameter.Value.ToString();
                    if (!String.IsNullOrWhiteSpace(language))
                    {
                        ViewName += "_" + language;
                    }
                }
                cmd.CommandText = SCHEMA + ViewName;

                // Unlike the generic builders, this copies every forwarded item's Size regardless
                // of Sizable.
                foreach (FDParameter item in ParametersCollection)
                {
                    if (item.ParameterName == "DTN" || item.ParameterName == "RTN" || item.ParameterName == "FDLNGSystemName" || item.ParameterName == "FDRowCollectionLoad")
                        continue;
                    param = new NpgsqlParameter();
                    param.ParameterName = item.ParameterName;
                    param.DbType = item.DBType;
                    param.Value = item.Value;
                    param.Direction = item.ParameterDirection;
                    param.Size = item.Size;
                    cmd.Parameters.Add(param);
                }

                param = new NpgsqlParameter();
                param.ParameterName = "FILTER";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                if (!String.IsNullOrWhiteSpace(filter))
                {
                    param.Value = filter;
                }
                else
                {
                    param.Value = null;
                }
                cmd.Parameters.Add(param);


            }
            return cmd;
        }

        /// <summary>
        /// Lists documents of one type: DocumentTypeName plus ID_GetRows, with only the session
        /// argument. Returns null without the type name.
        /// </summary>
        private NpgsqlCommand FDDocumentsByTypeName(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter DocumentTypeNameParameter = ParametersCollection.Find("DocumentTypeName");
            if (DocumentTypeNameParameter == null) return null;

            cmd.CommandText = SCHEMA + DocumentTypeNameParameter.Value.ToString() + "ID_GetRows";

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            return cmd;

        }

        /// <summary>
        /// Normalises parameters for versioned databases and does nothing otherwise. Each name gets
        /// the param_ prefix unless it already starts with it, and is then lowercased. So
        /// DocumentID becomes param_documentid, param_X becomes param_x, and PARAM_X, whose prefix
        /// differs in case, becomes param_param_x. Guid parameters holding an empty string or
        /// Guid.Empty become null, and every null becomes DBNull. A Guid parameter holding a
        /// non-empty, non-Guid value makes the unboxing cast throw.
        /// </summary>
        private void checkParams(NpgsqlParameterCollection parameters)
        {
            if (version <= 0) return;
            foreach (NpgsqlParameter item in parameters)
            {
                if (!item.ParameterName.StartsWith(PARAM_PREFIX))
                    item.ParameterName = PARAM_PREFIX + item.ParameterName;
                item.ParameterName = item.ParameterName.ToLower();
                switch (item.DbType)
                {
                    case System.Data.DbType.Guid:
                        if (item.Value != null)
                        {
                            if (item.Value.ToString() == string.Empty)
                                item.Value = null;
                            else
                                if ((Guid)item.Value == Guid.Empty)
                                item.Value = null;
                        }
                        break;
                }
                if (item.Value == null)
                    item.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Mirrors the renaming in checkParams for reading outputs. On versioned databases IsLocked
        /// maps to param_islocked; otherwise the name is returned unchanged.
        /// </summary>
        private string outParamName(string name)
        {
            if (version <= 0) return name;
            return PARAM_PREFIX + name.ToLower();
        }

        /// <summary>
        /// Reads the roles of a user: the operation name with an optional Language suffix, UserID
        /// always, and WPID only for FDGetRolesEx. Those keys must be present.
        /// </summary>
        private NpgsqlCommand FDGetRoles(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            NpgsqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter languageParameter = ParametersCollection.Find("Language");
            string procName = Name;
            if (languageParameter != null)
            {
                string language = languageParameter.Value.ToString();
                if (!String.IsNullOrWhiteSpace(language))
                {
                    procName += "_" + language;
                }
            }
            cmd.CommandText = SCHEMA + procName;

            NpgsqlParameter param = cmd.CreateParameter();
            param.ParameterName = CURSESSION;
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "UserID";
            param.DbType = DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = ParametersCollection.Find("UserID").Value;
            cmd.Parameters.Add(param);

            if (Name == "FDGetRolesEx")
            {
                param = cmd.CreateParameter();
                param.ParameterName = "WPID";
                param.DbType = DbType.Guid;
                param.Direction = ParameterDirection.Input;
                param.Value = ParametersCollection.Find("WPID").Value;
                cmd.Parameters.Add(param);
            }

            return cmd;
        }

        /// <summary>
        /// Renders a filter group recursively. The group's own items go in parentheses, joined by
        /// the group operand. Child groups follow, joined to the items by the group operand and
        /// wrapped together in one more pair of parentheses; each child after the first is preceded
        /// by its own operand. With spaces collapsed, an AND group holding a=1 and b=2 plus one
        /// child with c=3 gives (a=1 AND b=2) AND ((c=3)). A group with neither items nor children
        /// yields an empty string.
        /// </summary>
        private string parseFilterGroup(IFDFilterGroup group)
        {
            string result = String.Empty;
            bool result_exists = false;
            bool complex = false;
            bool first = true;

            if (group.Filters.Count > 0)
            {
                result_exists = true;
                result += " (";
                result += parseFilterItems(group.Filters, group.Operand);
                result += " ) ";
            }

            if (group.ChildGroups.Count > 0 && !string.IsNullOrWhiteSpace(result))
            {
                result += " " + _FDFilterGroup_operand2string(group.Operand) + " ";
                result += " (";
                complex = true;
            }
            else if (group.ChildGroups.Count > 0)
            {
                result += " (";
                complex = true;
            }

            // Children are cast to the concrete FDFilterGroup while iterating, so a child of
            // another IFDFilterGroup type throws InvalidCastException.
            foreach (FDFilterGroup item in group.ChildGroups)
            {
                result_exists = true;
                if (!first)
                {
                    result += " " + _FDFilterGroup_operand2string(item.Operand) + " ";
                }
                first = false;
                string new_res = parseFilterGroup(item);

                result += new_res;
            }
            if (complex)
            {
                result += " )";
            }
            if (!result_exists) return String.Empty;
            return result;
        }

        /// <summary>
        /// Renders one comparison. Ordered comparisons use the symbol chosen above and a literal
        /// from safeGetFilterValue, and a null value turns them into IS NULL, or NOT field IS NULL
        /// for not_equal. contains and not_contains wrap the text in % and double single quotes, so
        /// field Name with value O'Neil gives Name like '%O''Neil%'. plain_string emits the field
        /// text alone, in_block and not_in_block list values, and any other operand yields an empty
        /// string.
        /// </summary>
        private string _parsefilter_operand2string(string field, FDFilter_operand operand, object value)
        {
            // Defaults to =, and only the ordered comparison cases below read it.
            string _cmp = "=";
            string _first = String.Empty;
            switch (operand)
            {
                case FDFilter_operand.equal:
                    _cmp = "=";
                    break;
                case FDFilter_operand.greater:
                    _cmp = ">";
                    break;
                case FDFilter_operand.greater_or_equal:
                    _cmp = ">=";
                    break;
                case FDFilter_operand.less:
                    _cmp = "<";
                    break;
                case FDFilter_operand.less_or_equal:
                    _cmp = "<=";
                    break;
                case FDFilter_operand.not_equal:
                    _cmp = "<>";
                    break;
            }

            switch (operand)
            {
                case FDFilter_operand.not_contains:
                    _first += " " + field + " NOT LIKE '%" + value.ToString().Replace("'", "''") + "%'";
                    break;
                case FDFilter_operand.contains:
                    _first += " " + field + " like '%" + value.ToString().Replace("'", "''") + "%'";
                    break;
                case FDFilter_operand.equal:
                case FDFilter_operand.not_equal:
                case FDFilter_operand.less:
                case FDFilter_operand.greater:
                case FDFilter_operand.less_or_equal:
                case FDFilter_operand.greater_or_equal:
                    if (value != null)
                        _first += " " + field + _cmp + safeGetFilterValue(value) + " ";
                    else
                        if (operand == FDFilter_operand.not_equal)
                        _first += " NOT " + field + " IS NULL ";
                    else
                            _first += " " + field + " IS NULL ";
                    break;
                case FDFilter_operand.equal_null:
                    _first += " " + field + " IS NULL ";
                    break;
                case FDFilter_operand.not_null:
                    _first += " NOT " + field + " IS NULL ";
                    break;
                case FDFilter_operand.plain_string:
                    _first += " " + field + " ";
                    break;
                case FDFilter_operand.in_block:
                    _first += " " + field + " IN (" + safeGetFilterValues(value) + ") ";
                    break;
                case FDFilter_operand.not_in_block:
                    _first += " " + field + " NOT IN (" + safeGetFilterValues(value) + ") ";
                    break;
            }
            return _first;
        }

        /// <summary>
        /// Maps a group operand to SQL text; any value not listed falls back to AND.
        /// </summary>
        private string _FDFilterGroup_operand2string(FDFilterGroup_operand operand)
        {
            switch (operand)
            {
                case FDFilterGroup_operand.AND:
                    return "AND";
                case FDFilterGroup_operand.AND_NOT:
                    return "AND NOT";
                case FDFilterGroup_operand.OR:
                    return "OR";
                case FDFilterGroup_operand.OR_NOT:
                    return "OR NOT";
            }
            return "AND";
        }

        /// <summary>
        /// Joins a group's items with the group operand. An item with Rigth_values set is rewritten
        /// in place to in_block or not_in_block, which changes the caller's filter object for later
        /// renders. equal, less_or_equal and greater_or_equal become in_block; not_equal, less and
        /// greater become not_in_block; anything else becomes in_block. A non-blank Part then
        /// renders a subquery, and otherwise the item is rendered from Left_value, Operand and
        /// Rigth_value.
        /// </summary>
        private string parseFilterItems(List<IFDFilterItem> items, FDFilterGroup_operand operand)
        {
            bool first = true;
            string result = String.Empty;
            foreach (IFDFilterItem item in items)
            {
                string new_res = String.Empty;
                if (first)
                {
                    first = false;
                }
                else
                {
                    result += " " + _FDFilterGroup_operand2string(operand) + " ";
                }
                // Items with Rigth_values that already use in_block or not_in_block keep their
                // operand.
                if (item.Rigth_values != null
                    && item.Operand != FDFilter_operand.in_block
                    && item.Operand != FDFilter_operand.not_in_block)
                {
                    switch (item.Operand)
                    {
                        case FDFilter_operand.equal:
                        case FDFilter_operand.less_or_equal:
                        case FDFilter_operand.greater_or_equal:
                            item.Operand = FDFilter_operand.in_block;
                            break;
                        case FDFilter_operand.not_equal:
                        case FDFilter_operand.less:
                        case FDFilter_operand.greater:
                            item.Operand = FDFilter_operand.not_in_block;
                            break;
                        default:
                            item.Operand = FDFilter_operand.in_block;
                            break;
                    }
                }
                // Rigth_values with a blank Part fall through to the plain branch, which renders
                // Rigth_value with the rewritten in_block or not_in_block operand.
                if (item.Rigth_values != null && !String.IsNullOrWhiteSpace(item.Rigth_values.Part))
                {
                    if (item.Operand == FDFilter_operand.in_block || item.Operand == FDFilter_operand.not_in_block)
                    {
                        if (item.Operand == FDFilter_operand.in_block)
                            result += (item.Left_value) + " IN ";
                        else
                            result += (item.Left_value) + " NOT IN ";

                        // Example: Left_value OwnerID, with Rigth_values selecting ID from Users
                        // where Active equals 1, under SCHEMA app., renders OwnerID IN (SELECT ID
                        // FROM app.Users WHERE Active=1 ). The left value, select field and part
                        // name are inserted as given.
                        result += "(SELECT " + item.Rigth_values.SelectField + " FROM " + SCHEMA + item.Rigth_values.Part
                        + " WHERE " + _parsefilter_operand2string(item.Rigth_values.Field, item.Rigth_values.Operand, item.Rigth_values.Value) + " ) ";

                    }
                }
                else
                {
                    new_res = _parsefilter_operand2string(item.Left_value, item.Operand, item.Rigth_value);

                    result += new_res;
                }
            }
            return result;
        }


        /// <summary>
        /// The filter object itself is the root group.
        /// </summary>
        private string parseFilters(IFDFilter Filter)
        {
            return parseFilterGroup(Filter);
        }


        /// <summary>
        /// Turns one value into SQL literal text. Strings are quoted with single quotes doubled.
        /// Int32, Int64, Double and Decimal use invariant culture, so 1.5 stays 1.5 under any
        /// locale. GUIDs become quoted, uppercase, braced text through GUID2String, and DateTime
        /// goes through MakeDateTime. Anything else uses ToString, so a bool prints True, and a
        /// null value throws NullReferenceException at that last step.
        /// </summary>
        private string safeGetFilterValue(object elem_value)
        {
            string _result = string.Empty;

            if (elem_value is System.String)
            {
                _result += "'" + elem_value.ToString().Replace("'", "''") + "'";
            }
            else if ((elem_value is System.Int32) || (elem_value is System.Int64) || (elem_value is System.Double) || (elem_value is System.Decimal))
            {
                _result += Convert.ToString(elem_value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (elem_value is System.Guid)
            {
                _result += "'" + GUID2String((System.Guid)elem_value) + "'";
            }
            else if (elem_value is System.DateTime)
            {
                _result += MakeDateTime((System.DateTime)elem_value);
            }
            else
            {
                _result += elem_value.ToString();
            }
            return _result;
        }

        /// <summary>
        /// Renders a list for IN. A string, or any non-enumerable value, is a single literal. Other
        /// enumerables are rendered item by item and joined with commas, so an int array 1, 2, 3
        /// gives 1,2,3 and a list of a and b gives 'a','b'.
        /// </summary>
        private string safeGetFilterValues(object elem_values)
        {
            if (elem_values is System.String || !(elem_values is System.Collections.IEnumerable))
                return safeGetFilterValue(elem_values);
            List<string> _result = new List<string>();
            foreach (object elem_value in (System.Collections.IEnumerable)elem_values)
                _result.Add(safeGetFilterValue(elem_value));
            return String.Join(",", _result);
        }

        #endregion Запросы к СУБД

        public FDEventLevel EventLevel { get { return eventLevel_; } set { eventLevel_ = value; } }
        private FDEventLevel eventLevel_ = FDEventLevel.EventLevel_ApplicationSysInfo;

        /// <summary>
        /// Reports a fixed 100000 to callers through the interface.
        /// </summary>
        public int ProviderPartialDataSize { get { return 100000; } }

        protected bool IsFirstGetVersion = false;

        #region ActiveX
        #endregion ActiveX

        #region ERROR CODES

        /// <summary>
        /// Codes 101 to 107 are assigned by this provider itself; for example, FDGetRowPath uses
        /// ERROR_EXECUTE_PROC_CODE.
        /// </summary>
        protected long ERROR_CONNECT_CODE = 101;
        protected long ERROR_EXECUTE_PROC_CODE = 102;
        protected long ERROR_EXECUTE_PROC_PARAM_CODE = 103;
        protected long ERROR_EXECUTE_PROC_PARAMS_EMPTY_CODE = 104;
        protected long ERROR_PARAMS_CODE = 105;

        /// <summary>
        /// Codes 1 to 10 correspond one to one to the numeric codes that parseError finds in
        /// database error text. They are protected instance fields rather than constants, and the
        /// logging branches compare against ERROR_SESSION_CLOSED_CODE.
        /// </summary>
        protected long ERROR_SESSION_CLOSED_CODE = 1;
        protected long ERROR_NOT_DEFINED_SECURE_OBJECT_CODE = 2;
        protected long ERROR_INSUFFICIENT_PERMISSION_CODE = 3;
        protected long ERROR_NOT_DEFINED_SECURE_SUBJECT_CODE = 4;
        protected long ERROR_DOCUMENT_LOCKED_ANOTHER_USER_CODE = 5;
        protected long ERROR_ROW_LOCKED_ANOTHER_USER_CODE = 6;
        protected long ERROR_UNIQUE_CONSTRAINT_CODE = 7;
        protected long ERROR_DICTIONARY_PERSISTS_CODE = 8;
        protected long ERROR_ACCOUNT_PRERM_FAILED_CODE = 9;
        protected long ERROR_DOCUMENT_DOES_NOT_EXISTS_CODE = 10;
        protected long ERROR_NOT_DEFINED_OBJECTTYPE_CODE = 106;
        protected long ERROR_NOT_DEFINED_ROWTYPE_CODE = 107;
        #endregion ERROR CODES

        /// <summary>
        /// Created on the first read of AttributesTemplate and reused afterwards.
        /// </summary>
        protected Dictionary<string, ISiteDescriptionAttribute> attributesTemplate_ = null;
        /// <summary>
        /// Describes the settings a site configuration supplies for this provider. NameDB,
        /// SQLpassword, SQLuser, ServerDB, Time, Port and NameProvider are the keys the collection
        /// overload of Connect reads, with defaults such as user postgres, Time 150 and Port 5432.
        /// PGSchema and DBPath, which Connect also reads, are not in the template.
        /// </summary>
        public Dictionary<string, ISiteDescriptionAttribute> AttributesTemplate
        {
            get
            {
                if (attributesTemplate_ == null)
                {
                    attributesTemplate_ = new Dictionary<string, ISiteDescriptionAttribute>();
                    attributesTemplate_.Add("NTsecurity", new SiteDescriptionAttribute(false, "false", true, "NTsecurity", false, SiteDescriptionAttributeType.type_boolean, true));
                    attributesTemplate_.Add("ARMsecurity", new SiteDescriptionAttribute(false, "false", true, "ARMsecurity", false, SiteDescriptionAttributeType.type_boolean, true));
                    attributesTemplate_.Add("NameDB", new SiteDescriptionAttribute(false, "", true, "NameDB", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("SQLpassword", new SiteDescriptionAttribute(false, "", true, "SQLpassword", false, SiteDescriptionAttributeType.type_string, false, true));
                    attributesTemplate_.Add("SQLuser", new SiteDescriptionAttribute(false, "postgres", true, "SQLuser", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("ServerDB", new SiteDescriptionAttribute(false, "", true, "ServerDB", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("Time", new SiteDescriptionAttribute(false, "150", true, "Time", false, SiteDescriptionAttributeType.type_integer, false));
                    attributesTemplate_.Add("Port", new SiteDescriptionAttribute(false, "5432", true, "Port", false, SiteDescriptionAttributeType.type_integer, false));
                    attributesTemplate_.Add("NameProvider", new SiteDescriptionAttribute(false, "BELLERIA.DLL.DataProvider.SQL.PostgreSQL", true, "NameProvider", false, SiteDescriptionAttributeType.type_string, false));
                }
                return attributesTemplate_;
            }
        }
    }
}
