/*
 * Runs stored procedures on SQL Server for the data layer, over one SqlConnection opened by
 * Connect from site parameters. During connect, getDBVersion reads the database version, and a
 * version of 0 or below switches several requests to an older parameter layout. Callers pass a
 * procedure name, a session Guid and an FDParameterCollection: executeProc returns rows as a
 * DataView, while executeProcBool runs a non-query and can copy output values back into the
 * caller's collection. In both, a switch on the name picks a builder that turns the collection
 * into an SqlCommand, often naming the procedure from a type name, a suffix and an optional
 * language. Filters become an SQL condition string passed as FILTER, so Connect must succeed
 * before any execute call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using BELLERIA.BLL.ConfigurationProvider;
using static BELLERIA.FDEnum;
using BELLERIA.Common;
using System.Reflection;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;

namespace BELLERIA.DLL.DataProvider.SQL.Microsoft
{
	/// <summary>
	/// Summary description for DBProvider.
	/// </summary>
	public class DBProvider : IDataProvider, IDisposable 
	{
        /// <summary>
        /// Cache behind AttributesTemplate: null until the property is first read, then filled once
        /// and returned on every later read.
        /// </summary>
        protected Dictionary<string, ISiteDescriptionAttribute> attributesTemplate_ = null;
        #region NewWebDesigner2 methods auxiliars
        /// <summary>
        /// Optional logger: every use goes through the null-conditional operator, so a provider
        /// built with the parameterless constructor logs nothing. Dispose sets it back to null.
        /// </summary>
        private IFDLogger Logger = null;

        /// <summary>
        /// Database version read by getDBVersion. It is -1 before any connect, 0 when GetVersion
        /// could not be read, and otherwise the value GetVersion returns. A value of 0 or below
        /// makes FDGetLanguages return null, skips FDDocumentsByTypeName, switches
        /// FDRowCollectionLoad to its older parameter layout and turns checkParams into a no-op.
        /// </summary>
        private int version = -1;
        private int subversion = -1;
        /// <summary>
        /// Build number from the Build column of GetVersion, exposed through DBBuild; -1 until a
        /// connect reads it, 0 when the read fails.
        /// </summary>
        private int buid = -1;
        private string versionString = string.Empty;
        private string comment =  string.Empty;
        private string owner = string.Empty;

        /// <summary>
        /// The one connection shared by every command builder in this class; connect assigns it.
        /// The execute methods also lock on this object, so commands run one at a time per provider
        /// instance even when threads share it.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;

        // DEFINICION DEL NOMBRE DEL PROVIDER.
        private const string DBProviderName = "SQLOLEDB";
	
        // PArametro de sesion.
        private const string CURSESSION = "CURSESSION";
        /// <summary>
        /// Name of the FDParameter appended to the caller's collection for each ReturnValue
        /// parameter of a command; calling twice with the same collection appends a second entry
        /// under the same name.
        /// </summary>
        private const string RESULTNAME = "Result";

        // Nombre de funciones de versionado
        private const string GETVERSION_VERSION = "Version";
        /// <summary>
        /// These constants and GETVERSION_VERSION name the columns that getDBVersion reads from the
        /// first row returned by GetVersion; a missing column or one of another type sends
        /// getDBVersion into its catch.
        /// </summary>
        private const string GETVERSION_SUBVERSION = "Subversion";
        private const string GETVERSION_BUILD = "Build";
        private const string GETVERSION_VERSIONSTRING = "VersionString";
        private const string GETVERSION_COMMENT = "Comment";
        private const string GETVERSION_OWNER = "Owner";

        /// <summary>
        /// Starts at the application/user information level; EventLevel only stores and returns it.
        /// </summary>
        FDEventLevel eventLevel_ = FDEventLevel.EventLevel_ApplicationUserInfo;

        #region ERROR_CODE
        /// <summary>
        /// Provider-side codes. ERROR_EXECUTE_PROC_CODE is the one FDGetRowPath uses when a parent
        /// lookup comes back empty.
        /// </summary>
        protected long ERROR_CONNECT_CODE = 101;
        protected long ERROR_EXECUTE_PROC_CODE =102;
        protected long ERROR_EXECUTE_PROC_PARAM_CODE = 103;
        protected long ERROR_EXECUTE_PROC_PARAMS_EMPTY_CODE = 104;
        protected long ERROR_PARAMS_CODE = 105;
        
       // Tipos de error del WS
        protected long ERROR_SESSION_CLOSED_CODE = 1;
		/// <summary>
		/// Codes 1 to 8 are the numbers parseError finds before the first colon of a database error
		/// message, so their values must match what the stored procedures raise.
		/// </summary>
		protected long ERROR_NOT_DEFINED_SECURE_OBJECT_CODE = 2;
        protected long ERROR_INSUFFICIENT_PERMISSION_CODE = 3;
		protected long ERROR_NOT_DEFINED_SECURE_SUBJECT_CODE = 4;
		protected long ERROR_DOCUMENT_LOCKED_ANOTHER_USER_CODE = 5;
		protected long ERROR_ROW_LOCKED_ANOTHER_USER_CODE = 6;
		protected long ERROR_UNIQUE_CONSTRAINT_CODE = 7;
		protected long ERROR_DICTIONARY_PERSISTS_CODE = 8;

        /// <summary>
        /// Returned by FDGetRowPath when the caller's collection lacks DTN or RTN respectively.
        /// </summary>
        protected long ERROR_NOT_DEFINED_OBJECTTYPE_CODE = 106;
        protected long ERROR_NOT_DEFINED_ROWTYPE_CODE = 107;
        #endregion

        /// <summary>
        /// Lists the connection attributes a site needs for this provider. The keys are the same
        /// names Connect(FDParameterCollection) looks up, with initial text such as "sa" for
        /// SQLuser, "150" for Time and this assembly's name for NameProvider.
        /// </summary>
        public Dictionary<string, ISiteDescriptionAttribute> AttributesTemplate
        {
            get
            {
                // Lazy fill without a lock: two threads reading the property first at the same
                // time could each build a dictionary; every entry is identical, so either result
                // has the same content.
                if (attributesTemplate_ == null) 
                {
                    attributesTemplate_ = new Dictionary<string, ISiteDescriptionAttribute>();
                    attributesTemplate_.Add("NTsecurity", new SiteDescriptionAttribute(false, "false", true, "NTsecurity", false, SiteDescriptionAttributeType.type_boolean, true));
                    attributesTemplate_.Add("ARMsecurity", new SiteDescriptionAttribute(false, "false", true, "ARMsecurity", false, SiteDescriptionAttributeType.type_boolean, true));
                    attributesTemplate_.Add("NameDB", new SiteDescriptionAttribute(false, "", true, "NameDB", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("SQLpassword", new SiteDescriptionAttribute(false, "", true, "SQLpassword", false, SiteDescriptionAttributeType.type_string, false, true));
                    attributesTemplate_.Add("SQLuser", new SiteDescriptionAttribute(false, "sa", true, "SQLuser", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("ServerDB", new SiteDescriptionAttribute(false, "", true, "ServerDB", false, SiteDescriptionAttributeType.type_string, false));
                    attributesTemplate_.Add("Time", new SiteDescriptionAttribute(false, "150", true, "Time", false, SiteDescriptionAttributeType.type_integer, false));
                    attributesTemplate_.Add("NameProvider", new SiteDescriptionAttribute(false, "BELLERIA.DLL.DataProvider.SQL.Microsoft", true, "NameProvider", false, SiteDescriptionAttributeType.type_string, false));
                }
                return attributesTemplate_;
            }
        }

        public FDEventLevel EventLevel
		{
			get
			{
				return eventLevel_;
			}
			set
			{
				eventLevel_ = value;
			}
		}

        /// <summary>
        /// Fixed at 4000, whatever the connection or database version.
        /// </summary>
        public int ProviderPartialDataSize
        {
            get
            {
                return 4000; 
            }
        }

        /// <summary>
        /// Values written to the GETROW_RESULTTYPE column by FDGetRowPath: ROW for the starting row
        /// and for each intermediate parent row, DOCUMENT for the owning document that ends the
        /// walk.
        /// </summary>
        private const string GETROW_RESULTTYPE_ROW = "GETROW_RESULTTYPE_ROW";
        private const string GETROW_RESULTTYPE_DOCUMENT = "GETROW_RESULTTYPE_DOCUMENT";

        #endregion
        #region Inplementacion de metodos y propiedades de la interface IAuxProvider
        /// <summary>
        /// These DB* properties expose what the last getDBVersion stored: -1 (or empty text) before
        /// any connect, 0 values and "Non versioned." after a failed read.
        /// </summary>
        public int DBVersion
        {
            get
            {
                return version; 
            }
        }

        public int DBSubVersion
        {
           get
            {
                return subversion;
            }
        }

        public int DBBuild
        {
            get
            {
                return buid;
            }
        }

        public string DBVersionString
        {
            get
            {
                return versionString; 
            }
        }

        public string DBComment
        {
            get
            {
                return comment; 
            }
        }

        public string DBOwner
        {
            get
            {
                return owner; 
            }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Leaves Logger null, so nothing is logged by this instance.
        /// </summary>
        public DBProvider()
        {
        }

        /// <summary>
        /// Keeps the logger and logs the constructor run; a null logger is accepted and simply
        /// skips the call.
        /// </summary>
        public DBProvider(IFDLogger logger)
        {
            this.Logger = logger;
            Logger?.Information(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,MethodBase.GetCurrentMethod().Name, "INFO_CONSTRUCTOR_RUN"));
        }
        
        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IDisposable
        /// reference or a using block. It closes the connection through Disconnect and then drops
        /// the logger, logging before the logger is cleared.
        /// </summary>
        void IDisposable.Dispose()
        {
            Disconnect();
            Logger?.Information(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "INFO_DISPOSED"));
            Logger = null;
        }
        #endregion
        /// <summary>
        /// Closes the connection to the database
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                // Nothing to do when no connect has run or the connection is already closed; the
                // method then falls through to the final return of true.
                if (connection != null && connection.State != ConnectionState.Closed)
                {
                    if (connection.State != ConnectionState.Executing ||
                        connection.State != ConnectionState.Fetching)
                    {
                        connection.Close();
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// En colection_info se recogeran los parametros de conexion, como nombre de servidor, nombre de la base
        /// de datos, usuario y password
        /// </summary>
        public bool Connect(FDParameterCollection connection_info)
        {
            // Each of the seven entries read here needs a non-null Value, because ToString is
            // called on it and this overload has no try block; a missing entry therefore reaches
            // the caller as an exception instead of a false result.
            FDParameter parameter = connection_info.Find("NTsecurity");
            bool ntsecurity = false;

            // NTsecurity may be stored as a real bool or as text. Text goes through
            // Boolean.TryParse, which accepts "True"/"false" in any case; anything else, such as
            // "1" or "yes", leaves ntsecurity false and so selects SQL Server login with SQLuser
            // and SQLpassword.
            if (parameter.Value is Boolean)
                ntsecurity = (bool)parameter.Value;
            else
            {
                // The TryParse result is ignored on purpose: on failure the out value is false,
                // which is the same default as the line above.
                Boolean.TryParse(parameter.Value.ToString(), out ntsecurity);
            }

			// Arguments are passed in the order of the string overload: server, database, user,
			// password, timeout text, provider name, integrated flag.
			return Connect(
                connection_info.Find("ServerDB").Value.ToString(),    // server
                connection_info.Find("NameDB").Value.ToString(),      // dataBaseName
				connection_info.Find("SQLuser").Value.ToString(),	  // userName
				connection_info.Find("SQLpassword").Value.ToString(), // password
				connection_info.Find("Time").Value.ToString(),        // ConnectionTimeout
                connection_info.Find("NameProvider").Value.ToString(),// connection->proveedor
                ntsecurity);                                          // Autentificacion por NT
		}

        /// <summary>
        /// Builds a connection string, opens the connection and reads the database version. Any
        /// exception on the way, such as an unknown server, a failed login or timeout text the
        /// builder rejects, is logged and turned into a false return, so callers only see a bool.
        /// </summary>
        public bool Connect(String Server, String DataBaseName, String UserName, String Password, String LoginTimeOut, String Provider, bool Integrated)
        {
            try
            {
                // With Integrated true, the user name and password are left out of the connection
                // string entirely.
                var connectionStr = buildConnectionString(Server, DataBaseName, UserName, Password, LoginTimeOut, Provider, Integrated);

                // connect also runs getDBVersion, so on success version and the other DB* fields
                // describe this database.
                return connect(connectionStr);
            }
            catch (Exception error)
            {
                // The text for the debug output and the log repeats every argument except
                // Password, so the password never reaches either output.
                string sData = 
                    "Connect(Server=" + Server          + ", " +
                    "DataBaseName="   + DataBaseName    + ", " +
                    "UserName="       + UserName        + ", " +
                    "LoginTimeOut="   + LoginTimeOut    + ", " +
                    "Provider="       + Provider        + ", " +
                    "Integrated"      + Integrated.ToString() + ")." + Environment.NewLine +
                    "ERROR: "         + error.Message;

                System.Diagnostics.Debug.WriteLine(sData);

                // The exception object goes to the logger as well, so its stack trace is kept next
                // to the message.
                Logger?.Error(error, FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,MethodBase.GetCurrentMethod().Name, String.Format("ERROR_CONNECT", sData)));
                
            }

            // Reached only through the catch block above; a successful path returns from inside
            // the try.
            return false;
        }

        /// <summary>
        /// Determines if the connection to database was performed
        /// </summary>
        public bool Connected
        {
            get
            {
                // Only the Open state counts as connected; Closed, Connecting, Broken and the rest
                // all give false, as does a provider that has never connected.
                if (connection == null)
                    return false;
                else
                    return ((connection.State == ConnectionState.Open) ? true : false);
            }
        }
        /// <summary>
        /// determina si se pueden crear tablas, indices u otros objetos que necesitan esta propiedad.
        /// </summary>
        public Boolean AllowCreateTables
        {
            get
            {
                // Fixed false for this provider, whatever the connection or user.
                return false;
            }

        }
        // Ejecuta un Sql con sus parametros de entrada y sus espacios de recogida de parametros de salida.
        // El segundo parametro tiene que ser el nombre completo del SP a llamar.
        // El tercer parametro tiene que ser el nombre de cada parámetro y su siguiente valor!!!!
        public ExecutionResultDataView ExecuteProc(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            // A filter is built from the caller's parameters with FDParameters2Filter and then
            // handed to executeProc. The _Local variant below skips this step and uses the filter
            // the caller supplies.
            IFDFilter Filter = new FDFilter();
            // Hay que dejar que la version base se encargue de obtener los otros parametros de la funcion para hacer el loggin.
            Filter.FDParameters2Filter(ParametersCollection);
            return executeProc(SessionID,Name,ParametersCollection,Filter);
        }

        /// <summary>
        /// Same as ExecuteProc, but takes a filter the caller has already built instead of deriving
        /// one from the parameters.
        /// </summary>
        public ExecutionResultDataView ExecuteProc_Local(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            return executeProc(SessionID, Name, ParametersCollection, Filter);
        }

        // Esta para generar la funcion y poder hacer el debug....
        private ExecutionResultDataView executeProc(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            try
            {
                // cmd stays null when a builder finds a required parameter missing or a request is
                // skipped for old database versions; that case is handled right after the switch.
                SqlCommand cmd = null;
                System.Data.DataTable dt = new System.Data.DataTable();

                // Determina si se trata de un servidor nuevo:
                switch (Name)
                {
                    // The procedure name is "<ViewName>_info" and the filter goes in as FILTER;
                    // the caller's other parameters are not forwarded.
                    case "FDGetViewInfo":
                        cmd = FDGetViewnfo(SessionID, Name, ParametersCollection, Filter);
                        break;
                    // These names need no special handling: the default builder forwards the
                    // session and every caller parameter as they are.
                    case "FDGetRoleDocumentsPermissions":
                    case "FDGetRoleJournalsPermissions":
                        cmd = _executeProc_default_cmd(SessionID, Name, ParametersCollection);
                        break;
                    case "FDGetPartSettings":
                        cmd = FDGetPartSettings(SessionID, Name, ParametersCollection, Filter);
                        break;
                    // The switch compares names with case, so the upper-case and the mixed-case
                    // spellings each need their own case; both reach the same builder.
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
                    // Old databases (version 0 or below) get null back without any call. Newer
                    // ones run FDGetLanguages with no parameters at all, not even the session.
                    case "FDGetLanguages":
                        if (version <= 0)
                        {
                            // no llamar para versiones antiguas.
                            return null;
                        }
                        else
                        {
                            // The caller's parameters are not forwarded for FDGetLanguages, so the
                            // procedure is called with none.
                            cmd = connection.CreateCommand();
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = Name;
                        }
                        break;
                    case "FDGetRowData":
                        cmd = FDGetRowData(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDocumentsByTypeName":

                        // For version 0 or below cmd stays null, and executeProc returns null
                        // instead of a result object, so callers must handle null.
                        if (version > 0)
                        {
                            // THIS FUNCTION CAN´T BE CALLED FOR OLD VERSIONS.
                            cmd = FDDocumentsByTypeName(SessionID, Name, ParametersCollection);
                        }
                        break;
                    case "FDGetView":
                        cmd = FDGetView(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDDocumentCreate":
                        cmd = FDDocumentCreate(SessionID, Name, ParametersCollection);
                        break;
                    // FDGetRowPath builds its own result from several calls back into ExecuteProc
                    // and ExecuteProcParams. It returns here, skipping checkParams, the fill and
                    // the copy of output values below.
                    case "FDGetRowPath":
                        return FDGetRowPath(Name, SessionID, ParametersCollection);
                    // Loads the rows of a collection. Its parameter layout depends on the database
                    // version; see FDRowCollectionLoad.
                    case "FDRowCollectionLoad":
                        cmd = FDRowCollectionLoad(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "FDEnumValuesByName":
                        cmd = FDEnumValuesByName(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDocumentByID":
                        cmd = FDDocumentByID(SessionID, Name, ParametersCollection);
                        break;
                    // por compatibilidad Hacia atrás
                    case "FDGetRolesEx":
                    // FDGetRolesEx shares the builder, which adds WPID only when the name is
                    // FDGetRolesEx.
                    case "FDGetRoles":
                        cmd = FDGetRoles(SessionID, Name, ParametersCollection);
                        break;
                    // por compatibilidad Hacia atrás
                    case "FDGetRowsView":
                        // FDGetRowsView is served by FDGetRowViews, which names the procedure
                        // after ViewName and an optional language.
                        cmd = FDGetRowViews(SessionID, Name, ParametersCollection, Filter);
                        break;
                    case "ClearACL":
                        cmd = FDClearACL(SessionID, Name, ParametersCollection);
                        break;
                    // The stored procedure GetVersion is called with no parameters at all, not
                    // even the session.
                    case "GetVersion":
                        cmd = FDDBVERSION(SessionID, Name, ParametersCollection);
                        break;
                    default:
                        // Any other name is taken as the procedure name itself. CURSESSION comes
                        // first, then every caller parameter keeps its name, DbType, direction and
                        // value. Size is copied only for parameters marked Sizable, so for the
                        // rest SqlClient works the size out from the value.
                        cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = Name;
                        SqlParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = CURSESSION;
                        parameter.DbType = DbType.Guid;
                        parameter.Direction = ParameterDirection.Input;
                        parameter.Value = SessionID;
                        cmd.Parameters.Add(parameter);

                        // pasar de FDParameter a parametros del CMD.
                        foreach (FDParameter param in ParametersCollection)
			            {
				             parameter = cmd.CreateParameter();
                             parameter.ParameterName = param.ParameterName;
                             parameter.DbType = param.DBType;
                             parameter.Direction = param.ParameterDirection;
                             // Only Sizable parameters get an explicit size; for a variable-length
                             // Output parameter without one, SqlClient cannot size the returned
                             // value.
                             if (param.Sizable)
                             {
                                 parameter.Size = param.Size;
                             }
                             parameter.Value = param.Value;
                             cmd.Parameters.Add(parameter);

                             // Liberar el parametro.
                             parameter = null;
			            }

                        break;
                }
                
                // A null command means a builder found a required parameter missing (ViewName,
                // OBJECTID, PART or ROWID, for example) or the request does not apply to this
                // database version. Callers get null, not a failed ExecutionResultDataView.
                if (cmd == null)
                {
                    return null;
                }

                // Fix buf with session
                checkParams(cmd.Parameters);

                // Locking the shared connection keeps two threads of this provider from running
                // commands on it at once; the fill runs inside the lock so reading the results is
                // serialized too.
                lock (connection)
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = cmd;
                    // Fill runs the command and loads its first result set into dt. Because the
                    // connection is already open, the adapter leaves it open afterwards.
                    dataAdapter.Fill(dt);
                    dataAdapter.Dispose();
                    dataAdapter = null;
                }
                
                // Cargar los parametros de crgar.
                if (ParametersCollection != null)
                {
                    // Output values go back into the caller's own FDParameter objects, matched by
                    // name. A caller output whose name the builder did not put on the command
                    // makes the indexer throw, and the catch below turns that into a failed
                    // result.
                    foreach (FDParameter parameter in ParametersCollection)
                    {
                        if (parameter.ParameterDirection == ParameterDirection.InputOutput ||
                            parameter.ParameterDirection == ParameterDirection.Output ||
                            parameter.ParameterDirection == ParameterDirection.ReturnValue)
                        {
                            // The value can be DBNull.Value when the procedure left the output
                            // unset.
                            parameter.Value = cmd.Parameters[parameter.ParameterName].Value;
                        }
                    }

                    // Return values are appended as new "Result" entries instead of being matched
                    // by name, because the caller's collection need not hold a ReturnValue
                    // parameter.
                    foreach (SqlParameter parameter in cmd.Parameters)
                    {
                        if (parameter.Direction == ParameterDirection.ReturnValue)
                        {
                            ParametersCollection.Add(new FDParameter(RESULTNAME,parameter.Value)); 
                        }
                    }
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }

                // The view wraps dt; a procedure that returns no result set gives an empty view
                // with Success still true.
                return new ExecutionResultDataView(true, dt.DefaultView);

            }
            catch (Exception error)
            {
                // Every failure, whether from a builder, the database or the copy of output
                // values, ends here as a result with Success false and a null view, never as an
                // exception to the caller.
                ExecutionResultDataView executionResultDataView = new ExecutionResultDataView(false, null);
                ExecutionResult exec = new ExecutionResult(false);
                // parseError turns the database message into an error code and a message key;
                // messages without a recognised numeric prefix become ERROR_EXECUTE_PROC.
                parseError(error.Message, ref exec);

                executionResultDataView.ErrorCode = exec.ErrorCode;
                executionResultDataView.Message = exec.Message;
                executionResultDataView.Success = false;

                // Handle an execproc error in a differentt manner as it might becasuse the database does not exist and the webdesigner tries to launch it
                if (exec.Message == "ERROR_EXECUTE_PROC")
                {
                    // Unclassified failures are logged as errors with the exception. In debug mode
                    // the whole parameter collection is added as well, so the values sent can be
                    // seen.
                    if (Logger != null && Logger.IsDebug)
                    {
                        Logger?.Error(error,
                                  new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_EXECUTE_PROC")
                                  .AddParameter("ProcName", Name)
                                  .AddFDParameterCollection(ParametersCollection));
                    }
                    else
                    {
                        Logger?.Error(error,
                                  new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_EXECUTE_PROC")
                                  .AddParameter("ProcName", Name));
                    }

                }
                else if (exec.ErrorCode == ERROR_SESSION_CLOSED_CODE)
                {
                    // A closed session is logged as an error without the exception object, only
                    // the key and the procedure name.
                    Logger?.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_SESSION_CLOSED")
                                  .AddParameter("ProcName", Name));
                }
                else
                {
                    // Other classified database errors, such as permission or lock errors, are
                    // logged only as warnings with their message key.
                    Logger?.Warning(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, exec.Message)
                                  .AddParameter("ProcName", Name));
                }

                return executionResultDataView;
            }
        }

        /// <summary>
        /// Example: ViewName "Users" gives the procedure "Users_info". Without a ViewName entry the
        /// builder returns null, and executeProc returns null too.
        /// </summary>
        private SqlCommand FDGetViewnfo(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("ViewName");
            if (param == null)
            {
                return null;
            }
            cmd.CommandText = param.Value.ToString() + "_info";
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            // parametro Filter
            string filterStr = null;
            // FILTER is always added. It stays null when there is no filter or the filter is
            // empty, and SqlClient treats a null Value, unlike DBNull.Value, as a request for the
            // parameter's declared default.
            if (Filter != null && !Filter.IsEmpty)
                filterStr = parseFilters(Filter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FILTER";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = filterStr;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Builds the GetVersion call with no parameters; the session and the caller's collection
        /// are ignored.
        /// </summary>
        private SqlCommand FDDBVERSION(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = null;
            
            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetVersion";
            
            return cmd;
        }

        /// <summary>
        /// Same command as the default builder: the session plus every caller parameter, forwarded
        /// as given.
        /// </summary>
        private SqlCommand FDGetPartSettings(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// The procedure name is taken as is from FDDOCUMENTVIEW_VIEWNAME, without a suffix, and
        /// only the session and FILTER are sent.
        /// </summary>
        private SqlCommand FDDocumentView(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            
            FDParameter param = ParametersCollection.Find("FDDOCUMENTVIEW_VIEWNAME");
            // Any exception here, from a missing FDDOCUMENTVIEW_VIEWNAME entry or a null value,
            // happens inside executeProc's try, so it comes back as a failed result.
            cmd.CommandText = param.Value.ToString();
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            // parametro Filter
            string filterStr = null;
            if (Filter != null && !Filter.IsEmpty )
                filterStr = parseFilters(Filter);
                
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FILTER";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = filterStr;
            cmd.Parameters.Add(parameter);

            return cmd;

        }
        
        /// <summary>
        /// FDGetTypeList, FDSetRightsEx and FDClearACL below all use the default builder: the
        /// session first, then every caller parameter as given.
        /// </summary>
        private SqlCommand FDGetTypeList(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDSetRightsEx(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDClearACL(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProc_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Builds the row-view call from ViewName plus an optional Language suffix. Only the
        /// session and FILTER are sent; no other caller parameter is forwarded.
        /// </summary>
        private SqlCommand FDGetRowViews(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter pViewName = ParametersCollection.Find("ViewName");
            FDParameter pLanguage = ParametersCollection.Find("Language");

            if (pViewName == null)
            {
                return null;
            }

            // Example: ViewName "Users" with Language "EN" calls "Users_EN". A missing Language
            // entry or blank Language text calls "Users".
            string storedProcedureName = pViewName.Value.ToString();
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }

            cmd.CommandText = storedProcedureName;
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            // parametro Filter
            string filterStr = null;
            if (Filter != null && !Filter.IsEmpty)
                filterStr = parseFilters(Filter);
            
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FILTER";
            parameter.DbType = DbType.String;
            parameter.Value = filterStr;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            return cmd;
        }
                
        /// <summary>
        /// Reads the error convention of the stored procedures: the text before the first colon is
        /// a number, and the text after it is a detail. Example: "3:Customers" gives
        /// ERROR_INSUFFICIENT_PERMISSION_CODE and the message
        /// "ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION Customers".
        /// </summary>
        private void parseError(string error_message, ref ExecutionResult execResult)
        {
            // Splitting on every colon means only the text between the first and second colon
            // survives as the detail; anything after a second colon is dropped.
            string[] subStrings = error_message.Split(':');
            string errCode = subStrings[0];
            string errMessage = string.Empty;

            // A message with no colon is taken whole as the code, so a bare "1" still maps to a
            // closed session with no detail.
            if (subStrings.Length > 1)
            {
                errMessage = subStrings[1];
            }

            // The comparison is on exact text: " 3" or "03" fall to the default case.
            switch (errCode)
            {
                case "1":
                    execResult.ErrorCode = ERROR_SESSION_CLOSED_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_SESSION_CLOSED";
                    else
                        execResult.Message = string.Format("ERROR_SESSION_CLOSED_DESCRIPTION {0:s}", errMessage);

                    break;

                case "2":
                    execResult.ErrorCode = ERROR_NOT_DEFINED_SECURE_OBJECT_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_NOT_DEFINED_SECURE_OBJECT";
                    else
                        execResult.Message = string.Format("ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION {0:s}", errMessage);

                    break;

                case "3":
                    execResult.ErrorCode = ERROR_INSUFFICIENT_PERMISSION_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_INSUFFICIENT_PERMISSION";
                    else
                        execResult.Message = string.Format("ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION {0:s}", errMessage);

                    break;

                case "4":
                    execResult.ErrorCode = ERROR_NOT_DEFINED_SECURE_SUBJECT_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_NOT_DEFINED_SECURE_SUBJECT";
                    else
                        execResult.Message = string.Format("ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION {0:s}", errMessage);

                    break;

                case "5":
                    execResult.ErrorCode = ERROR_DOCUMENT_LOCKED_ANOTHER_USER_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_DOCUMENT_LOCKED_ANOTHER_USER";
                    else
                        execResult.Message = string.Format("ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION {0:s}", errMessage);

                    break;

                case "6":
                    execResult.ErrorCode = ERROR_ROW_LOCKED_ANOTHER_USER_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_ROW_LOCKED_ANOTHER_USER";
                    else
                        execResult.Message = string.Format("ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION {0:s}", errMessage);

                    break;

                case "7":
                    execResult.ErrorCode = ERROR_UNIQUE_CONSTRAINT_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_UNIQUE_CONSTRAINT";
                    else
                        execResult.Message = string.Format("ERROR_UNIQUE_CONSTRAINT_DESCRIPTION {0:s}", errMessage);

                    break;

                case "8":
                    execResult.ErrorCode = ERROR_DICTIONARY_PERSISTS_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_DICTIONARY_PERSISTS";
                    else
                        execResult.Message = string.Format("ERROR_DICTIONARY_PERSISTS_DESCRIPTION {0:s}", errMessage);

                    break;

                case "9":
                    execResult.ErrorCode = ERROR_DICTIONARY_PERSISTS_CODE;

                    if (string.IsNullOrWhiteSpace(errMessage))
                        execResult.Message = "ERROR_ACCOUNT_INSUFFICIENT_PERMISSION";
                    else
                        execResult.Message = string.Format("ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION {0:s}", errMessage);

                    break;
                
                // Native SQL Server messages such as "Could not find stored procedure ..." land
                // here. Only the message key is set, and ErrorCode keeps whatever the caller's
                // ExecutionResult already held.
                default:

                    execResult.Message = "ERROR_EXECUTE_PROC";

                    break;
            }
        }
        
        /// <summary>
        /// Sends only the session and OBJECTID to GetRights. Without an OBJECTID entry the builder
        /// returns null, and executeProc returns null.
        /// </summary>
        private SqlCommand FDGetRights(Guid SessionID, FDParameterCollection ParametersCollection)
		{
			SqlCommand cmd = connection.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			
			cmd.CommandText = "GetRights";
			
			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.
		
			FDParameter param = ParametersCollection.Find("OBJECTID");
			if (param == null)
			{
				return null;
			}

			parameter = null;
			parameter = cmd.CreateParameter();
			parameter.ParameterName = "OBJECTID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			// The cast needs a boxed Guid; a Guid given as text throws InvalidCastException, which
			// executeProc's catch turns into a failed result.
			parameter.Value = (Guid)param.Value;
			cmd.Parameters.Add(parameter);
			
			return cmd;
		}

        /// <summary>
        /// The procedure name is ViewName with no suffix or language; only the session and FILTER
        /// are sent. A missing ViewName yields null as in FDGetViewnfo.
        /// </summary>
        private SqlCommand FDGetView(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter) {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("ViewName");
            if (param == null)
            {
                return null;
            }
            cmd.CommandText = param.Value.ToString();
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            // parametro Filter
            string filterStr = null;
            if (Filter != null && !Filter.IsEmpty)
                filterStr = parseFilters(Filter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FILTER";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = filterStr;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Loads one row: both PART and ROWID are required, otherwise the builder returns null.
        /// Other caller parameters are not forwarded.
        /// </summary>
        private SqlCommand FDGetRowData(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter pPart = ParametersCollection.Find("PART");
            FDParameter pRowID = ParametersCollection.Find("ROWID");
            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");

            if (pPart == null || pRowID == null)
            {
                return null;
            }

            // Example: PART "Orders" with FDLNGSystemName "ES" calls "Orders_GetData_ES"; blank or
            // absent language calls "Orders_GetData".
            string storedProcedureName = pPart.Value.ToString() + "_GetData";
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }
            
            cmd.CommandText = storedProcedureName ;

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ROWID";
            parameter.DbType = DbType.Guid;
            // ROWID must hold a boxed Guid; text throws InvalidCastException, which executeProc
            // and executeProcBool turn into a failed result.
            parameter.Value = (Guid)pRowID.Value;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid.
            
            return cmd;
        }

        /// <summary>
        /// Creates an empty document row through "&lt;DocumentTypeName&gt;ID_Save" with a fixed
        /// parameter set. Changed is stamped with the local time of this process, owner and status
        /// fields are left null, and Archived is 0; no language suffix is applied.
        /// </summary>
        private SqlCommand FDDocumentCreate(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
        
            FDParameter param = ParametersCollection.Find("DocumentTypeName");
            if (param == null)
				{
					return null;
				}
				// Example: DocumentTypeName "Invoice" calls "InvoiceID_Save".
				cmd.CommandText = param.Value.ToString() + "ID_Save";
				SqlParameter parameter = cmd.CreateParameter();
				parameter.ParameterName = CURSESSION;
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = SessionID;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro de sesion.
				// parametro DocumentID
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "DocumentID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = ParametersCollection.Find("DocumentID").Value;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro DocumentID
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "Changed";
				parameter.DbType = DbType.DateTime;
				parameter.Direction = ParameterDirection.Input;
				// DateTime.Now is the local clock of the machine running this code, not the
				// server's.
				parameter.Value = System.DateTime.Now;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro changed
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "Name";
				parameter.DbType = DbType.String;
				// SqlClient cuts input text longer than Size to that length before sending it.
				parameter.Size = 255;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = ParametersCollection.Find("Name").Value;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro name
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "Description";
				parameter.DbType = DbType.String;
				parameter.Size = 1024;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = ParametersCollection.Find("Name").Value;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro Description
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "OwnerDocumentType";
				parameter.DbType = DbType.String;
				parameter.Size = 255;
				parameter.Direction = ParameterDirection.Input;
				// No value is set, so Value stays null and SqlClient asks for the parameter's
				// default.
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro OwnerDocumentType
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "OwnerDocumentID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				// With DbType Guid and a null Value this is sent the same way as the unset
				// parameters above; checkParams only rewrites empty text and Guid.Empty.
				parameter.Value = null;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro OwnerDocumentID
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "OwnerPartName";
				parameter.DbType = DbType.String;
				parameter.Size = 255;
				parameter.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro OwnerPartName
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "OwnerRowID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = null;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro OwnerRowID
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "StatusID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = null;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro StatusID
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "Archived";
				parameter.DbType = DbType.Int32;
				parameter.Direction = ParameterDirection.Input;
				// Archived is sent as the integer 0; FDDocumentSave and FDRowSave use -1 for true,
				// so 0 here means not archived.
				parameter.Value = 0;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro Archived
            
            return cmd;
        }

        /// <summary>
        /// Loads one document: "&lt;DocumentTypeName&gt;ID_GetData", plus "_&lt;language&gt;" when
        /// FDLNGSystemName holds text. DocumentID must be a boxed Guid for the cast to succeed.
        /// </summary>
        private SqlCommand FDDocumentByID(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("DocumentTypeName");
            FDParameter pLanguage  = ParametersCollection.Find("FDLNGSystemName");

            if (param == null)
            {
                return null;
            }

            // Example: DocumentTypeName "Invoice" with language "EN" gives "InvoiceID_GetData_EN".
            string storedProcedureName = param.Value.ToString() + "ID_GetData";
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }

            cmd.CommandText = storedProcedureName;
            
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.
            
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DocumentID";
            parameter.DbType = DbType.Guid;
            parameter.Value = (Guid)ParametersCollection.Find("DocumentID").Value;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de documentid

            return cmd;
        }

        /// <summary>
        /// Reads the values of a named enumeration. Both EnumName and Language must be present or
        /// the builder returns null, but Language may be blank.
        /// </summary>
        private SqlCommand FDEnumValuesByName(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("EnumName");
            if (param == null)
            {
                return null;
            }

            FDParameter pLanguage = ParametersCollection.Find("Language");
            if (pLanguage == null)
            {
                return null;
            }

            // Example: Language "FR" calls "GetEnumRows_FR"; blank Language calls "GetEnumRows".
            // The enum name travels as ENUMNAME, converted to text.
            string storedProcedureName = "GetEnumRows";
            string language = pLanguage.Value.ToString();
            if (!string.IsNullOrWhiteSpace(language))
            {
                storedProcedureName = storedProcedureName + "_" + language;
            }

            cmd.CommandText = storedProcedureName;

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.
                
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ENUMNAME";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = param.Value.ToString();
            cmd.Parameters.Add(parameter);
            
            return cmd;
        }

        /// <summary>
        /// Runs a non-query and always copies outputs back (LoadBackParams true). The returned
        /// object carries the same collection instance the caller passed, now holding the output
        /// values.
        /// </summary>
        public ExecutionResultFDParameterCollection ExecuteProcParams_Local(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {
            ExecutionResult result = executeProcBool(SessionID, Name, ParametersCollection, true, Filter);
            return new ExecutionResultFDParameterCollection(result.Success, ParametersCollection, result.ErrorCode, result.Message);
        }

        /// <summary>
        /// Like the _Local variant, but builds the filter from the parameters first;
        /// executeProcBool passes the filter on to none of its builders.
        /// </summary>
        public ExecutionResultFDParameterCollection ExecuteProcParams(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            IFDFilter Filter = new FDFilter();
            // Hay que dejar que la version base se encargue de obtener los otros parametros de la funcion para hacer el loggin.
            Filter.FDParameters2Filter(ParametersCollection);
            ExecutionResult result = executeProcBool(SessionID, Name, ParametersCollection, true, Filter);
            return new ExecutionResultFDParameterCollection(result.Success, ParametersCollection, result.ErrorCode, result.Message);
        }

        /// <summary>
        /// Non-query path shared by ExecuteProcParams and ExecuteProcNoData. It builds the command
        /// by name as executeProc does, runs ExecuteNonQuery under the connection lock, and then
        /// copies output values back when LoadBackParams is set. Some names, such as
        /// FDPartialDataSize_String, FDLogin and FDLoginByToken, get extra handling afterwards.
        /// </summary>
        public ExecutionResult executeProcBool(Guid SessionID, string Name, FDParameterCollection ParametersCollection, bool LoadBackParams, IFDFilter Filter)
        {
            // Starts as a failure, so every early return and every exception leaves Success false
            // unless the command completes.
            ExecutionResult executionResult = new ExecutionResult(false);
            string internalName = Name;
            SqlCommand cmd = null;

            try
            {
                switch (Name)
                {
                    case "FDDocumentCreate":
                        cmd = FDDocumentCreate(SessionID, Name, ParametersCollection);
                        break;
                    // Account procedures need no special layout and use the default builder: the
                    // session plus every caller parameter.
                    case "FDChangePassword":
                    case "FDGetCurrentAccount":
                    case "FDSetAccount":
                        cmd = _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
                        break;
                    // SessionTouch and the numbering, default-view and server-time names below
                    // also reach the default builder through thin wrappers.
                    case "SessionTouch":
                        cmd = FDSessionTouch(SessionID, Name, ParametersCollection);
                        break;
                    case "GetDefaultDocumentView":
                        cmd = FDGetDefaultDocumentView(SessionID, Name, ParametersCollection);
                        break;
                    case "GetServerDateTime":
                        cmd = FDGetServerTime(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDOCUMENTACLDELETE":
                        cmd = FDDocumentACLDelete(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDOCUMENTACLWRITE":
                        cmd = FDDocumentACLWrite(SessionID, Name, ParametersCollection);
                        break;
                    case "FDDOCUMENTACLCLEAR":
                        cmd = FDDocumentACLClear(SessionID, Name, ParametersCollection);                               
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
                    // Both login names share one builder. It sends no CURSESSION, since there is
                    // no session yet, and instead declares the_SESSION as an output.
                    case "FDLogin":
                    case "FDLoginByToken":
                        cmd = FDLogin(Name, ParametersCollection);
                        break;
                    case "FDPartialDataSave":
                        cmd = FDPartialDataSave(SessionID, Name, ParametersCollection);
                        break;
                    case "PartialDataClear":
                        cmd = FDPartialDataClear(SessionID, Name, ParametersCollection);
                        break;
                    case "FDPartialDataAdd":
                        cmd = FDPartialDataAdd(SessionID, Name, ParametersCollection);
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
                    // Any other name is the procedure name, with CURSESSION first and every caller
                    // parameter forwarded as in executeProc's default case.
                    default:
                        cmd = connection.CreateCommand();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = internalName;
                        SqlParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = CURSESSION;
                        parameter.DbType = DbType.Guid;
                        parameter.Direction = ParameterDirection.Input;
                        parameter.Value = SessionID;
                        cmd.Parameters.Add(parameter);

                        // pasar de FDParameter a parametros del CMD.
                        foreach (FDParameter param in ParametersCollection)
                        {
                            parameter = cmd.CreateParameter();
                            parameter.ParameterName = param.ParameterName;
                            parameter.DbType = param.DBType;
                            parameter.Direction = param.ParameterDirection;
                            if (param.Sizable)
                            {
                                parameter.Size = param.Size;
                            }
                            parameter.Value = param.Value;
                            cmd.Parameters.Add(parameter);

                            // Liberar el parametro.
                            parameter = null;
                        }
                        break;
                }

                // A null command returns the initial result (Success false, no message) and skips
                // the copy-back and login handling below.
                if (cmd == null)
                {
                    return executionResult;
                }
                
                // Fix buf with session
                checkParams(cmd.Parameters);

                // Example: with the template's Time of 150 the connection timeout is 150 seconds
                // and commands may run for 1500 seconds; a connection string without a timeout
                // gives SqlClient's 15 seconds, so 150 here.
                cmd.CommandTimeout = 10 * connection.ConnectionTimeout;
                // Same lock as in executeProc, so non-queries and fills on one provider never
                // overlap on the shared connection.
                lock (connection)
                {
                    cmd.ExecuteNonQuery();
                }

                executionResult.Success = true;
            }
            catch (Exception error)
            {
                // The same classification and logging as in executeProc. Execution then continues
                // below, so the post-processing also runs after a failure with whatever cmd holds.
                parseError(error.Message, ref executionResult);

                // Handle an execproc error in a differentt manner as it might becasuse the database does not exist and the webdesigner tries to launch it
                if (executionResult.Message == "ERROR_EXECUTE_PROC")
                {
                    if (Logger != null && Logger.IsDebug)
                    {
                        Logger?.Error(error,
                                  new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_EXECUTE_PROC")
                                  .AddParameter("ProcName", Name)
                                  .AddFDParameterCollection(ParametersCollection));
                    }
                    else
                    {
                        Logger?.Error(error,
                                  new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_EXECUTE_PROC")
                                  .AddParameter("ProcName", Name));
                    }

                }
                else if (executionResult.ErrorCode == ERROR_SESSION_CLOSED_CODE)
                {
                    Logger?.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, "ERROR_SESSION_CLOSED")
                                  .AddParameter("ProcName", Name));
                }
                else
                {
                    Logger?.Warning(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, executionResult.Message)
                                  .AddParameter("ProcName", Name));
                }
            }

            // For the text-based size request, SIZE is copied back whatever LoadBackParams says,
            // and halved. This branch takes the place of the general copy-back, so other outputs
            // are not returned for this name.
            if (Name == "FDPartialDataSize_String")
            {
                if (cmd.Parameters.Contains("SIZE") && ParametersCollection.Exists("SIZE"))
                {
                    // A DBNull or non-Int64 output leaves the caller's SIZE untouched.
                    if (cmd.Parameters["SIZE"].Value is Int64)
                    {
                        FDParameter param = ParametersCollection.Find("SIZE");
                        param.Value = cmd.Parameters["SIZE"].Value;

                        // Example: a reported 20 becomes 10; a value of 1 or 0 is kept as is, and
                        // odd values lose their remainder through integer division (21 becomes
                        // 10).
                        if ((Int64)param.Value > 1)
                            param.Value = (Int64)param.Value / 2;
                    }
                }
            }
            else if (LoadBackParams)
            {
                // Output, InputOutput and ReturnValue entries are copied back as in executeProc,
                // and every command return value is appended as a "Result" entry.
                if (cmd != null)
                {
                    // Cargar los parametros de crgar.
                    foreach (FDParameter parameter in ParametersCollection)
                    {
                        if (parameter.ParameterDirection == ParameterDirection.InputOutput ||
                            parameter.ParameterDirection == ParameterDirection.Output ||
                            parameter.ParameterDirection == ParameterDirection.ReturnValue)
                        {
                            parameter.Value = cmd.Parameters[parameter.ParameterName].Value;
                        }
                    }

                    foreach (SqlParameter parameter in cmd.Parameters)
                    {
                        if (parameter.Direction == ParameterDirection.ReturnValue)
                        {
                            ParametersCollection.Add(new FDParameter(RESULTNAME, parameter.Value));
                        }
                    }
                }
            }

            // Login hands the new session back to the caller as a CURSESSION entry appended to the
            // collection, holding the value of the_SESSION output.
            if ((Name == "FDLogin") || (Name == "FDLoginByToken"))
            {
                ParametersCollection.Add(new FDParameter(CURSESSION, DbType.Guid, cmd.Parameters["the_SESSION"].Value));
            }

            // The command is disposed only here, on the paths that reach the end.
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }

            return executionResult;
        }
 
        /// <summary>
        /// SessionTouch and the wrappers below that call _executeProcParams_default_cmd send the
        /// session and all caller parameters unchanged under the requested name.
        /// </summary>
        private SqlCommand FDSessionTouch(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDClearNumerators(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDReleaseNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDGetDefaultDocumentView(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDGetServerTime(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Reads a document's ACL with "&lt;type&gt;ID_GetRights". The type name is read from the
        /// PARAMS_FDDOCUMENTACLCLEAR_TYPENAME entry, so callers of FDDOCUMENTACLREAD must supply
        /// that key. OBJECTID is passed with its value as given.
        /// </summary>
        private SqlCommand FDDocumentACLRead(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTACLCLEAR_TYPENAME");
            // Type only holds a copy of the command text; nothing reads it.
            string Type = cmd.CommandText = param.Value.ToString() + "ID_GetRights";

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "OBJECTID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("OBJECTID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de OBJECTID

            return cmd;

        }

        /// <summary>
        /// Deletes one ACL entry of a document through "&lt;type&gt;ID_ACLDelete", sending the
        /// session, OBJECTID and ACLID. Values go through uncast, and checkParams later turns
        /// Guid.Empty into null on newer databases.
        /// </summary>
        private SqlCommand FDDocumentACLDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            
		    FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTACLDELETE_TYPENAME");
			// Example: type "Invoice" calls "InvoiceID_ACLDelete".
			cmd.CommandText = param.Value.ToString() + "ID_ACLDelete";

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
			parameter.ParameterName = "OBJECTID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("OBJECTID").Value;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de OBJECTID

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "ACLID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("ACLID").Value;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de Software security aspect id

			return cmd;
		}

        /// <summary>
        /// Clears a document's ACL through "&lt;type&gt;ID_ACLClear", sending only the session and
        /// OBJECTID. Other caller parameters are ignored.
        /// </summary>
        private SqlCommand FDDocumentACLClear(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            
            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTACLCLEAR_TYPENAME");
            string Type= cmd.CommandText = param.Value.ToString() + "ID_ACLClear";

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

		    parameter = cmd.CreateParameter();
            parameter.ParameterName = "OBJECTID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("OBJECTID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de OBJECTID

            return cmd;
        }
        
        private SqlCommand FDACLDeleteEntry(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }
        
        private SqlCommand FDRowGetDefaultView(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDTestNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDGetFreeNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        private SqlCommand FDGetNewNumber(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            return _executeProcParams_default_cmd(SessionID, Name, ParametersCollection);
        }

        /// <summary>
        /// Default non-query command: Name is the procedure, CURSESSION is added first, and each
        /// caller parameter follows with its name, DbType, direction, value and, for Sizable ones,
        /// size. _executeProc_default_cmd below builds the same command for the data-returning
        /// path.
        /// </summary>
        private SqlCommand _executeProcParams_default_cmd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // pasarle ya los parametros...
            cmd.CommandText = Name;
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // pasar de FDParameter a parametros del CMD.
            foreach (FDParameter param in ParametersCollection)
            {
                parameter = cmd.CreateParameter();
                parameter.ParameterName = param.ParameterName;
                parameter.DbType = param.DBType;
                parameter.Direction = param.ParameterDirection;
                if (param.Sizable)
                {
                    parameter.Size = param.Size;
                }
                parameter.Value = param.Value;
                cmd.Parameters.Add(parameter);

                // Liberar el parametro.
                parameter = null;
            }
            return cmd;
        }


        /// <summary>
        /// Built the same way as _executeProcParams_default_cmd; used by executeProc's named cases
        /// that need no special layout.
        /// </summary>
        private SqlCommand _executeProc_default_cmd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // pasarle ya los parametros...
            cmd.CommandText = Name;
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // pasar de FDParameter a parametros del CMD.
            foreach (FDParameter param in ParametersCollection)
            {
                parameter = cmd.CreateParameter();
                parameter.ParameterName = param.ParameterName;
                parameter.DbType = param.DBType;
                parameter.Direction = param.ParameterDirection;
                if (param.Sizable)
                {
                    parameter.Size = param.Size;
                }
                parameter.Value = param.Value;
                cmd.Parameters.Add(parameter);

                // Liberar el parametro.
                parameter = null;
            }
            return cmd;
        }

        /// <summary>
        /// Locks a document through "&lt;type&gt;ID_LOCK". The type name comes from the
        /// PARAMS_FDDOCUMENTISLOCKED_TYPENAME entry, the same key FDDocumentIsLocked uses.
        /// </summary>
        private SqlCommand FDDocumentLock(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
        
            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTISLOCKED_TYPENAME");

            string Type = cmd.CommandText = param.Value.ToString() + "ID_LOCK";

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DocumentID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de documentid
        
            parameter = cmd.CreateParameter();
            // LockMode goes through as given; its meaning is up to the stored procedure.
            parameter.ParameterName = "LockMode";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("LockMode").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de LockMode

            parameter = cmd.CreateParameter();
            // Output only: the value copied from the caller is not sent. The result comes back
            // into the caller's IsLocked entry when LoadBackParams is set and that entry is marked
            // as an output.
            parameter.ParameterName = "IsLocked";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Output;
            parameter.Value = ParametersCollection.Find("IsLocked").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de IsLocked
            return cmd;
        }

        /// <summary>
        /// Asks whether a document is locked through "&lt;type&gt;ID_ISLOCKED", with DocumentID in
        /// and IsLocked as an Int32 output.
        /// </summary>
        private SqlCommand FDDocumentIsLocked(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
        
            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTISLOCKED_TYPENAME");
            cmd.CommandText = param.Value.ToString() + "ID_ISLOCKED";
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DocumentID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de documentid
		
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "IsLocked";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Output;
            parameter.Value = ParametersCollection.Find("IsLocked").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de IsLocked

            return cmd;
        }
        
        /// <summary>
        /// Writes ACL entries through "&lt;type&gt;ID_SRE", type from
        /// PARAMS_FDDOCUMENTACLWRITE_TYPENAME. Every other caller parameter is forwarded, including
        /// any extras the procedure expects.
        /// </summary>
        private SqlCommand FDDocumentACLWrite(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTACLWRITE_TYPENAME");

            string Type = param.Value.ToString() + "ID_SRE";
		
            cmd.CommandText = Type;

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.
            // parametros especiales.
            // pasar de FDParameter a parametros del CMD.
            foreach (FDParameter param2 in ParametersCollection)
            {
                // The type-name entry only picks the procedure and must not be sent as a
                // parameter, since the procedure does not declare it.
                if (param2.ParameterName=="PARAMS_FDDOCUMENTACLWRITE_TYPENAME" ) continue;

                parameter = cmd.CreateParameter();
                parameter.ParameterName = param2.ParameterName;
                // Time values get SqlDbType.Time set directly, so the parameter is typed as a SQL
                // time instead of whatever SqlClient would map DbType.Time to.
                if (param2.DBType==DbType.Time) {
                    parameter.SqlDbType = SqlDbType.Time;
                }
                else {
                    parameter.DbType = param2.DBType;
                }
                parameter.Direction = param2.ParameterDirection;
                if (param2.Sizable)
                {
                    parameter.Size = param2.Size;
                }
                parameter.Value = param2.Value;
                cmd.Parameters.Add(parameter);
                // Liberar el parametro.
                parameter = null;
            }

            return cmd;
        }

        /// <summary>
        /// Checks a user's effective rights through "&lt;type&gt;ID_CheckRights", type from
        /// PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME. Every other caller parameter is forwarded, with
        /// the same Time handling as FDDocumentACLWrite.
        /// </summary>
        private SqlCommand FDDocumentACLEffective(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
        
            FDParameter param = ParametersCollection.Find("PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME");

            string Type = param.Value.ToString() + "ID_CheckRights";
		
            cmd.CommandText = Type;

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.
            // parametros especiales.
            // pasar de FDParameter a parametros del CMD.
            foreach (FDParameter param2 in ParametersCollection)
            {
                if (param2.ParameterName=="PARAMS_FDDOCUMENTACLEFFECTIVE_TYPENAME" ) continue;

                parameter = cmd.CreateParameter();
                parameter.ParameterName = param2.ParameterName;
                if (param2.DBType==DbType.Time) {
                    parameter.SqlDbType = SqlDbType.Time;
                }
                else
				{
                    parameter.DbType = param2.DBType;
                }
                parameter.Direction = param2.ParameterDirection;
                if (param2.Sizable)
                {
                    parameter.Size = param2.Size;
                }
                parameter.Value = param2.Value;
                cmd.Parameters.Add(parameter);
                // Liberar el parametro.
                parameter = null;
            }

            return cmd;
        }

        /// <summary>
        /// Saves one encoded text field through the fixed procedure EncodedDataSave_NVARCHAR. It
        /// sends the session and the named entries OBJECTTYPE, DocumentID, ROWID, TABLE, FIELD,
        /// DATA and ENCODED; every one of them must be present.
        /// </summary>
        private SqlCommand FDSaveEncodeField(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.CommandText = "EncodedDataSave_NVARCHAR";

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "OBJECTTYPE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("OBJECTTYPE").Value;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DocumentID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("DocumentID").Value;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ROWID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "TABLE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("TABLE").Value;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FIELD";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(parameter);

            FDParameter pdata = ParametersCollection.Find("DATA");
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DATA";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = pdata.Value;
            cmd.Parameters.Add(parameter);

            // ENCODED is sent as Int32 with the caller's value; the builder does not check the
            // value.
            FDParameter encodedParam = ParametersCollection.Find("ENCODED");
            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ENCODED";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = encodedParam.Value;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Ends a session by sending only CURSESSION to FDLogout; the caller's parameters are
        /// ignored.
        /// </summary>
        private SqlCommand FDLogOut(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "FDLogout";
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Unlocks a document through "&lt;TypeName&gt;ID_UNLOCK". Both DocumentID and TypeName
        /// must exist, otherwise the builder returns null and executeProcBool reports a failure
        /// with no message.
        /// </summary>
        private SqlCommand FDDocumentUnlock(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("DocumentID") || !ParametersCollection.Exists("TypeName"))
            {
                return null;
            }

            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("TypeName");
            if (param == null)
			{
				return null;
			}

			cmd.CommandText = param.Value.ToString() + "ID_UNLOCK";

			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.
			parameter = cmd.CreateParameter();
			parameter.ParameterName = "DocumentID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			// Going through ToString and new Guid accepts a boxed Guid or its text form; any other
			// text throws FormatException inside executeProcBool's try.
			parameter.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de documentid
			parameter = cmd.CreateParameter();
			parameter.ParameterName = "IsLocked";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Output;
			// An output parameter starting at 0; the procedure's value replaces it, and the caller
			// sees it only through LoadBackParams.
			parameter.Value = 0;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de IsLocked
            
            return cmd;
        }

        /// <summary>
        /// Clears a partially stored field through PartialDataClear. The language suffix is added
        /// to the TABLE value passed as data, not to the procedure name.
        /// </summary>
        private SqlCommand FDPartialDataClear(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.CommandText = "PartialDataClear";
            
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ROWID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid

            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            FDParameter pTable = ParametersCollection.Find("TABLE");

            // Example: TABLE "Orders" with FDLNGSystemName "EN" sends TABLE = "Orders_EN"; without
            // language text, "Orders".
            string table = pTable.Value.ToString();

            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    table = table + "_" + language;
                }
            }

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "TABLE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FIELD";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(parameter);

            return cmd;
        }
        
        /// <summary>
        /// Deletes a document through "&lt;DocumentTypeName&gt;ID_DELETE", sending the session and
        /// DocumentID. DocumentID is parsed from text as in FDDocumentUnlock.
        /// </summary>
        private SqlCommand FDDocumentDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("DocumentID") || !ParametersCollection.Exists("DocumentTypeName"))
            {
                return null;
            }

            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("DocumentTypeName");
            if (param == null)
			{
				return null;
            }

            cmd.CommandText = param.Value.ToString() + "ID_DELETE";

			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.
			parameter = cmd.CreateParameter();
			parameter.ParameterName = "DocumentID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de documentid

            return cmd;
        }

        /// <summary>
        /// Deletes a row through "&lt;RTN&gt;_DELETE". The caller's ID entry is sent as RowID, and
        /// DocumentID is optional in value: when it is null the parameter carries no value.
        /// </summary>
        private SqlCommand FDRowDelete(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            if (!ParametersCollection.Exists("RTN") || !ParametersCollection.Exists("ID"))
            {
                return null;
            }

            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("RTN");
            if (param == null)
				{
					return null;
				}

				cmd.CommandText = param.Value.ToString() + "_DELETE";

				SqlParameter parameter = cmd.CreateParameter();
				parameter.ParameterName = CURSESSION;
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				parameter.Value = SessionID;
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro de sesion.
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "DocumentID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				// A null DocumentID value leaves the parameter's Value null, so SqlClient asks for
				// its default instead of sending a Guid.
				if (ParametersCollection.Find("DocumentID").Value != null)
					parameter.Value = new Guid(ParametersCollection.Find("DocumentID").Value.ToString());
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro de documentid
				parameter = cmd.CreateParameter();
				parameter.ParameterName = "RowID";
				parameter.DbType = DbType.Guid;
				parameter.Direction = ParameterDirection.Input;
				// ID is parsed from its text form, so a boxed Guid and its string form both work.
				parameter.Value = new Guid(ParametersCollection.Find("ID").Value.ToString());
				cmd.Parameters.Add(parameter);
				// Fin f-  parametro de rowid
            
            return cmd;
        }

        /// <summary>
        /// Saves a row through "&lt;RTN&gt;_Save", plus "_&lt;language&gt;" when FDLNGSystemName
        /// holds text. Every caller parameter except DTN, RTN and FDLNGSystemName is forwarded. ID
        /// is renamed to RowID, Archived becomes -1 or 0, and an empty Description is added when
        /// the caller sent none.
        /// </summary>
        private SqlCommand FDRowSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            bool isUpdate = false;
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("RTN");
            if (param == null)
            {
                return null;
            }

            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            
            // Example: RTN "Lines" with language "DE" calls "Lines_Save_DE".
            string storedProcedureName = param.Value.ToString() + "_Save";
                
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }

            cmd.CommandText = storedProcedureName;
            
            SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.

			foreach (FDParameter param2 in ParametersCollection)
			{
				// These three entries only choose the procedure name; the save procedure does not
				// declare them, so they are not sent.
				if ((param2.ParameterName=="DTN")||(param2.ParameterName=="RTN")||(param2.ParameterName=="FDLNGSystemName"))
                    continue;
               
                parameter = cmd.CreateParameter();

                // The procedure takes the row key as RowID, while callers pass it as ID. Outputs
                // are copied back by the caller's name, so an ID entry marked as output would not
                // be found on the command.
                if (param2.ParameterName == "ID")
					parameter.ParameterName = "RowID"; 
				else
					parameter.ParameterName = param2.ParameterName;
                
                // The caller's Description is forwarded as given; isUpdate only records that one
                // was present, so the empty default below is not added a second time.
                if (param2.ParameterName == "Description")
                    isUpdate = true;

                // FIX, TIEMPOS.
                if (param2.DBType == DbType.Time)
                {
                    // Same handling of Time values as in FDDocumentACLWrite.
                    parameter.SqlDbType = SqlDbType.Time;
                }
                else
                {
                    parameter.DbType = param2.DBType;
                }
				parameter.Direction = param2.ParameterDirection;
				
				if (param2.Sizable)
				{
					parameter.Size = param2.Size;
				}
				
				// Archived must hold a boxed bool, or the cast throws inside executeProcBool's
				// try. true is sent as -1 and false as 0.
				if (parameter.ParameterName == "Archived")
				{
					if ((bool)param2.Value)
						parameter.Value = -1;
				else
						parameter.Value = 0;
				}
				else
					parameter.Value = param2.Value;
				cmd.Parameters.Add(parameter);
				
				// Liberar el parametro.
				parameter = null;
			}

            // Without this default the save procedure would receive no Description parameter; the
            // empty string is sent as a real value, not as a null.
            if (!isUpdate)
            {
                parameter = cmd.CreateParameter();
                parameter.ParameterName = "Description";
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = "";
                cmd.Parameters.Add(parameter);
            }
            
            return cmd;
        }

        /// <summary>
        /// Appends nothing and reads nothing: it stores one chunk of partial data. The DbType of
        /// DATA picks the variant, Binary for PartialDataSave and anything else for
        /// PartialDataSave_NTEXT with DATA sent as text. TABLE gets the language suffix as in
        /// FDPartialDataClear.
        /// </summary>
        private SqlCommand FDPartialDataSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd;
            bool ntextField = false;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            // Only DbType.Binary picks the binary procedure; every other type, even one that is
            // not text, goes to the NTEXT variant.
            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = "PartialDataSave";
            }
            else
            {
                ntextField = true;
                cmd.CommandText = "PartialDataSave_NTEXT";
            }

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ROWID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid

            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            FDParameter pTable = ParametersCollection.Find("TABLE");

            string table = pTable.Value.ToString();

            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    table = table + "_" + language;
                }
            }

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "TABLE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FIELD";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(parameter);

            FDParameter pdata = ParametersCollection.Find("DATA");

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DATA";
            if (ntextField) parameter.DbType = DbType.String;
            else parameter.DbType = DbType.Binary;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = pdata.Value;
            // The caller's Size is applied in both variants, so a DATA value longer than Size is
            // cut to it.
            parameter.Size = pdata.Size;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Reads a chunk of partial data: START and SIZE, both Int64, choose the range, and DATA
        /// comes back as an output. Binary DATA uses PartialDataRead_BINARY; any other type uses
        /// PartialDataRead_NTEXT.
        /// </summary>
        private SqlCommand FDPartialDataRead(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd;
            bool ntextField = false;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = "PartialDataRead_BINARY";
            }
            else
            {
                ntextField = true;
                cmd.CommandText = "PartialDataRead_NTEXT";
            }
			
			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "ROWID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("ROWID").Value;
			cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid

            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            FDParameter pTable = ParametersCollection.Find("TABLE");

            string table = pTable.Value.ToString();

            if (pLanguage != null) 
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language)) 
                {
                    table = table + "_" + language;
                }
            }

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "TABLE";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = table;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "FIELD";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("FIELD").Value;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "START";
			parameter.DbType = DbType.Int64;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("START").Value;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "SIZE";
			parameter.DbType = DbType.Int64;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("SIZE").Value;
			cmd.Parameters.Add(parameter);

			FDParameter pdata = ParametersCollection.Find("DATA");

			parameter = cmd.CreateParameter();
            parameter.ParameterName = "DATA";
            if (ntextField) parameter.DbType = DbType.String;
            else parameter.DbType = DbType.Binary;
			// DATA is output only, so the caller's value is not sent; the chunk comes back into
			// the caller's DATA entry only with LoadBackParams and an output direction on that
			// entry.
			parameter.Direction = ParameterDirection.Output;
			parameter.Value = pdata.Value;
			// A variable-length output needs an explicit Size in SqlClient, and this one also caps
			// the returned chunk, so callers must set DATA.Size to at least the requested SIZE.
			parameter.Size = pdata.Size;
			cmd.Parameters.Add(parameter);

			return cmd;
        }
        
        /// <summary>
        /// Asks for the stored length of a partial-data field; stringBased picks the NTEXT
        /// procedure. For FDPartialDataSize_String, executeProcBool halves the returned SIZE
        /// afterwards.
        /// </summary>
        private SqlCommand FDPartialDataSize(Guid SessionID, string Name, bool stringBased, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            
            cmd.CommandType = CommandType.StoredProcedure;

            if (stringBased)
            {
                cmd.CommandText = "PartialDataRead_GetSize_NTEXT";
            }
            else
            {
			    cmd.CommandText = "PartialDataRead_GetSize";
            }
                    
			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "ROWID";
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("ROWID").Value;
			cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid
            
            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            FDParameter pTable = ParametersCollection.Find("TABLE");

            string table = pTable.Value.ToString();
            
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    table = table + "_" + language;
                }
            }
            
			parameter = cmd.CreateParameter();
            parameter.ParameterName = "TABLE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table;
            cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "FIELD";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ParametersCollection.Find("FIELD").Value;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "SIZE";
			parameter.DbType = DbType.Int64;
			// Int64 output starting at 0; its returned value is copied into the caller's SIZE
			// entry only by the handling in executeProcBool.
			parameter.Direction = ParameterDirection.Output;
			parameter.Value = 0;
			cmd.Parameters.Add(parameter);
            
            return cmd;
        }

        /// <summary>
        /// Appends a chunk to partial data with the same layout as FDPartialDataSave:
        /// PartialDataAdd for Binary DATA, PartialDataAdd_NTEXT otherwise, with TABLE given the
        /// language suffix.
        /// </summary>
        private SqlCommand FDPartialDataAdd(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd;
            bool ntextField = false;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            if (ParametersCollection.Find("DATA").DBType == DbType.Binary)
            {
                cmd.CommandText = "PartialDataAdd";
            }
            else
            {
                ntextField = true;
                cmd.CommandText = "PartialDataAdd_NTEXT";
            }

            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "ROWID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("ROWID").Value;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de rowid
            
            FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");
            FDParameter pTable = ParametersCollection.Find("TABLE");

            string table = pTable.Value.ToString();

            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    table = table + "_" + language;
                }
            }

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "TABLE";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "FIELD";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("FIELD").Value;
            cmd.Parameters.Add(parameter);

            FDParameter pdata = ParametersCollection.Find("DATA");

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "DATA";
            if (ntextField) parameter.DbType = DbType.String;
            else parameter.DbType = DbType.Binary;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = pdata.Value;
            parameter.Size = pdata.Size;
            cmd.Parameters.Add(parameter);

            return cmd;
        }

        /// <summary>
        /// Builds FDLogin or FDLoginByToken from Name. It adds no CURSESSION; the_SESSION is
        /// declared as an output and every caller parameter is forwarded. executeProcBool later
        /// hands the_SESSION back to the caller as CURSESSION.
        /// </summary>
        private SqlCommand FDLogin(string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

			cmd.CommandText = Name;

            SqlParameter parameter = cmd.CreateParameter();
            // Declared without a value or size; a Guid output needs neither, and executeProcBool
            // reads it back by this name.
            parameter.ParameterName = "the_SESSION";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(parameter);
            // Fin f-  parametro de sesion.

			foreach (FDParameter param in ParametersCollection)
			{
                parameter = cmd.CreateParameter();
				parameter.ParameterName = param.ParameterName;
				parameter.DbType = param.DBType;
				// Any parameter named USERID, in any letter case, is made an output regardless of
				// the direction the caller set, so the login returns the user id.
				if (parameter.ParameterName.ToUpper() == "USERID")
					parameter.Direction = ParameterDirection.Output;
				else
					parameter.Direction = param.ParameterDirection;
				if (param.Sizable)
				{
					parameter.Size = param.Size;
				}
				parameter.Value = param.Value;
				cmd.Parameters.Add(parameter);

				// Liberar el parametro.
				parameter = null;
			}

            return cmd;
        }

        /// <summary>
        /// Runs a non-query without copying output or return values back (LoadBackParams false).
        /// The size halving for FDPartialDataSize_String and the session for the login names are
        /// still added.
        /// </summary>
        public ExecutionResult ExecuteProcNoData(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            IFDFilter Filter = new FDFilter();
            // Hay que dejar que la version base se encargue de obtener los otros parametros de la funcion para hacer el loggin.
            Filter.FDParameters2Filter(ParametersCollection);
            return executeProcBool(SessionID, Name, ParametersCollection, false, Filter);
        }

        /// <summary>
        /// Same as ExecuteProcNoData, with a filter built by the caller.
        /// </summary>
        public ExecutionResult ExecuteProcNoData_Local(Guid SessionID, string Name, FDParameterCollection ParametersCollection, IFDFilter Filter)
        {            
            return executeProcBool(SessionID, Name, ParametersCollection, false, Filter);
        }

        #region Cadenas de conversion entre Format y DB.
        /// <summary>
        /// Upper-case Guid text in braces, in the 8-4-4-4-12 layout, for embedding in filter text;
        /// safeGetFilterValue wraps it in quotes.
        /// </summary>
        public string GUID2String(Guid guid)
        {
			return "{" + guid.ToString().ToUpper() + "}";
        }

        /// <summary>
        /// Drops the time of day before formatting, so the value is midnight of the same date.
        /// DateTime.MinValue stands for no date and becomes the SQL literal NULL.
        /// </summary>
        public string MakeDate(DateTime date)
        {
            if (date == DateTime.MinValue)
                return "NULL";
            else
			    return "convert(datetime,'" + MakeODBCDate(new DateTime(date.Year, date.Month, date.Day)) + "',120)";
        }

        /// <summary>
        /// Keeps the time of day to the second. Style 120 in SQL Server's convert reads the ODBC
        /// canonical text "yyyy-mm-dd hh:mi:ss" that MakeODBCDate produces.
        /// </summary>
        public string MakeDateTime(DateTime datetime)
        {
            if (datetime == DateTime.MinValue)
                return "NULL";
            else
                return "convert(datetime,'" + MakeODBCDate(datetime) + "',120)";
        }

        /// <summary>
        /// The invariant culture and the fixed pattern make the text independent of the current
        /// culture, with a 24-hour clock; fractions of a second are dropped. MinValue gives "NULL"
        /// here too.
        /// </summary>
        public string MakeODBCDate(DateTime datetime)
        {
            if (datetime == DateTime.MinValue)
                return "NULL";
            else
                return string.Format(CultureInfo.InvariantCulture, "{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}",
                    datetime.Year, datetime.Month, datetime.Day, datetime.Hour, datetime.Minute,
                    datetime.Second);
        }
        #endregion

        /// <summary>
        /// Display name of this provider, fixed text.
        /// </summary>
        public string Name
        {
            get
            {
                return "Microsoft SQL Server Provider";
            }
        }

        /// <summary>
        /// Returns an unconnected SqlParameter; marked obsolete, so callers get a compiler warning.
        /// </summary>
        [Obsolete]
        public DbParameter NewParameter()
        {
            return new SqlParameter();
        }

        [Obsolete]
        public DbParameterCollection NewParameterCollection()
        {
            SqlCommand cmd = new SqlCommand();
            return cmd.Parameters;
        }

        /// <summary>
        /// Creates a new connection object from the string and opens it. Open throws on a bad
        /// server or login, and Connect's catch turns that into false.
        /// </summary>
        private bool connect(string ConnectionString)
        {
            connection = new System.Data.SqlClient.SqlConnection(ConnectionString);
            
            if (connection == null)
            {
                return false;
            }
            else
            {
                // Must come before getDBVersion, which does nothing unless the connection is open.
                connection.Open();
                // Reads the version right after connecting, because the builders branch on version
                // for every later call.
                getDBVersion();

                return ((connection.State == ConnectionState.Open) ? true : false);
            }
        }
        
        /// <summary>
        /// Fills version, subversion, buid, comment and owner from the first row GetVersion
        /// returns. Any failure, whether the procedure is missing, returns no rows or has columns
        /// of other types, leaves the database marked as non-versioned with every number set to 0.
        /// </summary>
        private void getDBVersion()
        {
            // Called only from connect after Open, but still returns at once if the connection is
            // not open, leaving the fields unchanged.
            if (connection.State != ConnectionState.Open) 
                return;

            System.Data.DataTable dt = new System.Data.DataTable();
            SqlCommand cmd = null;

            cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "GetVersion";

            try
            {
                lock (connection)
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = cmd;
                    dataAdapter.Fill(dt);
                    dataAdapter.Dispose();
                    dataAdapter = null;
                }

                // Set Values
                version = (int)dt.Rows[0][GETVERSION_VERSION];
                // The casts need exact int and string column types: a bigint or a NULL in any of
                // these columns throws and sends control to the catch.
                subversion = (int)dt.Rows[0][GETVERSION_SUBVERSION];
                buid = (int)dt.Rows[0][GETVERSION_BUILD];
                comment = (string)dt.Rows[0][GETVERSION_COMMENT];
                owner = (string)dt.Rows[0][GETVERSION_OWNER];

                if (cmd != null)
                {
                    cmd.Dispose();
                    cmd = null;
                }
            }
            catch (Exception error)
            {
                // The catch overwrites every field, so values read before the failure do not
                // survive. Example: version read as 3 but a NULL Comment gives version 0 and "Non
                // versioned.".
                Logger?.Error(error, FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,MethodBase.GetCurrentMethod().Name, error.Message));

                // Si esta excepción se produce es porque no está la función de Versionado.
                version = 0;
                subversion = 0;
                buid = 0;
                comment = "Non versioned.";
                owner = "BELLERIA";
            }
        }

        /// <summary>
        /// Builds the connection string with SqlConnectionStringBuilder, so values containing ';'
        /// or '=' are quoted by the builder instead of breaking the string. Null server or database
        /// names become empty text.
        /// </summary>
        private string buildConnectionString(String Server, String DataBaseName, String UserName, String Password, String LoginTimeOut, String Provider, bool Integrated)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = DataBaseName ?? string.Empty;
            builder.DataSource = Server ?? string.Empty;

            // Integrated security uses the process's Windows account; user name and password are
            // then left out.
            if (Integrated)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = UserName ?? string.Empty;
                builder.Password = Password ?? string.Empty;
            }

            // The builder checks the text: "150" becomes a 150-second timeout, while non-numeric
            // text throws, and Connect reports false. Blank text keeps SqlClient's default.
            if (!string.IsNullOrWhiteSpace(LoginTimeOut))
                builder["Connection Timeout"] = LoginTimeOut;

            return builder.ConnectionString;
        }

        /// <summary>
        /// Saves a document through "&lt;DocumentTypeName&gt;ID_Save", plus "_&lt;language&gt;"
        /// when FDLNGSystemName holds text. Every other caller parameter is forwarded under its own
        /// name; unlike FDRowSave, it neither renames ID nor adds a Description.
        /// </summary>
        private SqlCommand FDDocumentSave(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("DocumentTypeName");
            if (param == null)
			{
				return null;
			}

			FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");

            string storedProcedureName = param.Value.ToString() + "ID_Save";

            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language))
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }

            cmd.CommandText = storedProcedureName;
        
            SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.

			foreach (FDParameter param2 in ParametersCollection)
			{
				// These entries only choose the procedure name and are not declared by the save
				// procedure, so they are not sent.
				if ((param2.ParameterName == "DocumentTypeName") || (param2.ParameterName == "FDLNGSystemName"))
                {
                    continue;
                }

                parameter = cmd.CreateParameter();

				parameter.ParameterName = param2.ParameterName;
                parameter.DbType = param2.DBType;
				parameter.Direction = param2.ParameterDirection;
				if (param2.Sizable)
				{
					parameter.Size = param2.Size;
				}
				// Archived must be a boxed bool: true is sent as -1, false as 0, and another type
				// throws inside executeProcBool's try.
				if (parameter.ParameterName == "Archived")
				{
					if ((bool)param2.Value)
						parameter.Value = -1;
					else
						parameter.Value = 0;
				}
				else
					parameter.Value = param2.Value;
				cmd.Parameters.Add(parameter);

				// Liberar el parametro.
				parameter = null;
			}

            return cmd;
        }

        /// <summary>
        /// Walks from a row up its parent rows to the document that owns it and returns the chain
        /// as a table. The columns are sort, result type, type name and id, with the document
        /// first. Each step is a separate call back into ExecuteProc or ExecuteProcParams, so the
        /// session and connection must stay valid for the whole walk.
        /// </summary>
        private ExecutionResultDataView FDGetRowPath(string Name, Guid sessionID, FDParameterCollection ParametersCollection)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("sort", typeof(int));
            dt.Columns.Add("GETROW_RESULTTYPE", typeof(string));
            dt.Columns.Add("GETROW_TYPENAME", typeof(string));
            dt.Columns.Add("GETROW_ID", typeof(Guid));
            
            // DTN and RTN are required; missing ones give an explicit failure with codes 106 and
            // 107 rather than a null.
            if (!ParametersCollection.Exists("DTN"))
            {
                return new ExecutionResultDataView(false, null, ERROR_NOT_DEFINED_OBJECTTYPE_CODE, string.Format("ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION {0:s}", "FDGetRowPath"));
            }

            if (!ParametersCollection.Exists("RTN"))
            {
                return new ExecutionResultDataView(false, null, ERROR_NOT_DEFINED_ROWTYPE_CODE, string.Format("ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION {0:s}", "FDGetRowPath"));
            }
            
            string startTypeName;
            bool Continue = true;
            // Inicializar
            Guid ID = new Guid(ParametersCollection.Find("ID").Value.ToString());

          
            // Parameters for "<RTN>_GETDOC": RowID in; DocumentID and DocumentType out, the latter
            // with size 255 as a variable-length output needs.
            FDParameterCollection Row_p_DocumentID = new FDParameterCollection();
            FDParameter param = new FDParameter();

            param.ParameterName = "RowID";
            param.DBType = DbType.Guid;
            param.Value = ID;
            param.ParameterDirection = ParameterDirection.Input;
            Row_p_DocumentID.Add(param);

            param = new FDParameter();
            param.ParameterName = "DocumentID";
            param.DBType = DbType.Guid;
            param.ParameterDirection = ParameterDirection.Output;
            Row_p_DocumentID.Add(param);

            param = new FDParameter();
            param.ParameterName = "DocumentType";
            param.DBType = DbType.String;
            param.Size = 255;
            param.ParameterDirection = ParameterDirection.Output;
            Row_p_DocumentID.Add(param);
            

            // A nested ExecuteProc call. It goes through executeProc's default builder, which
            // copies the outputs back into Row_p_DocumentID, so DocumentType can be read right
            // after.
            ExecutionResultDataView result = ExecuteProc(sessionID, ParametersCollection.Find("RTN").Value.ToString() + "_GETDOC", Row_p_DocumentID);
            if (!result.Success)
            {
                return new ExecutionResultDataView(false, dt.DefaultView, result.ErrorCode, result.Message);
            }

            // The type reported by the database wins over the caller's DTN, so a row that belongs
            // to another document type still finds its real owner.
            string DocumentType = Row_p_DocumentID.Find("DocumentType").Value.ToString();
            startTypeName = ParametersCollection.Find("DTN").Value.ToString();

            // verificar posible cambio
            if (DocumentType != startTypeName)
                startTypeName = DocumentType;


            // Document tables are named "<type>ID", matching the "<type>ID_..." procedure names
            // used elsewhere. A parent table equal to this ends the walk.
            DocumentType = startTypeName+"ID";
            string TN = ParametersCollection.Find("RTN").Value.ToString();
            int sort = 0;
            System.Data.DataRow r = dt.NewRow();
            r["sort"] = sort;
            r["GETROW_RESULTTYPE"] = GETROW_RESULTTYPE_ROW;
            r["GETROW_TYPENAME"] = ParametersCollection.Find("RTN").Value.ToString();
            r["GETROW_ID"] = new Guid(ParametersCollection.Find("ID").Value.ToString());
            dt.Rows.Add(r);
            sort++;
			
            // Each pass asks "<TN>_PARENT" for the parent of the current row and moves up one
            // level. Example: a row in Lines whose parent is in Groups, whose parent is in
            // InvoiceID, gives rows sort 0 ROW Lines, sort 1 ROW Groups and sort 2 DOCUMENT
            // Invoice.
            while (Continue)
            {
                FDParameterCollection R_Parent_p = new FDParameterCollection();
                param = new FDParameter();

                param.ParameterName = "RowID";
                param.DBType = DbType.Guid;
                param.Value = ID;
                param.ParameterDirection = ParameterDirection.Input;
                R_Parent_p.Add(param);

                param = new FDParameter();
                param.ParameterName = "ParentID";
                param.DBType = DbType.Guid;
                param.ParameterDirection = ParameterDirection.Output;
                R_Parent_p.Add(param);

                param = new FDParameter();
                param.ParameterName = "ParentTable";
                param.DBType = DbType.String;
                param.ParameterDirection = ParameterDirection.Output;
                param.Size = 1024;
                R_Parent_p.Add(param);
                // ExecuteProcParams copies outputs back, which is how ParentID and ParentTable
                // reach R_Parent_p.
                ExecutionResultFDParameterCollection R_Parent_result = ExecuteProcParams(sessionID, TN+"_PARENT", R_Parent_p);
                if (!R_Parent_result.Success)
                {
                    dt.Clear();
                    return new ExecutionResultDataView(false, dt.DefaultView, R_Parent_result.ErrorCode, R_Parent_result.Message);
                }

                // A DBNull output turns into empty text through ToString, so a row without a
                // parent table ends the walk as a failure with an empty table.
                if (string.IsNullOrWhiteSpace(R_Parent_p.Find("ParentTable").Value.ToString()))
                {
                    dt.Clear();
                    return new ExecutionResultDataView(false, dt.DefaultView, ERROR_EXECUTE_PROC_CODE, "ERROR_EXECUTE_PROC");
                }

                if (string.IsNullOrWhiteSpace(R_Parent_p.Find("ParentID").Value.ToString()))
                {
                    dt.Clear();
                    return new ExecutionResultDataView(false, dt.DefaultView, ERROR_EXECUTE_PROC_CODE, "ERROR_EXECUTE_PROC");
                }

                // The parent table name is compared with exact case against "<type>ID".
                if (R_Parent_p.Find("ParentTable").Value.ToString() == DocumentType)
                {
                    // La tabla padre es el documento
                    r = dt.NewRow();
                    r["sort"] = sort;
                    r["GETROW_RESULTTYPE"] = GETROW_RESULTTYPE_DOCUMENT;
                    r["GETROW_TYPENAME"] = startTypeName;
                    r["GETROW_ID"] = new Guid(R_Parent_p.Find("ParentID").Value.ToString());
                    dt.Rows.Add(r);
                    Continue = false;
                }
                else
                {
                    // La tabla padre es JOURNAL.
                    r = dt.NewRow();
                    r["sort"] = sort;
                    r["GETROW_RESULTTYPE"] = GETROW_RESULTTYPE_ROW;
                    r["GETROW_TYPENAME"] = R_Parent_p.Find("ParentTable").Value.ToString();
                    r["GETROW_ID"] = new Guid(R_Parent_p.Find("ParentID").Value.ToString());
                    dt.Rows.Add(r);
                    // Actualizar para la siguiente vuelta.
                    ID = new Guid(R_Parent_p.Find("ParentID").Value.ToString());
                    // The next pass asks the parent table's own "_PARENT" procedure about the
                    // parent row.
                    TN = R_Parent_p.Find("ParentTable").Value.ToString();
                }
                
                sort++;
            }

            // Order ARRAY
            if (dt.Rows.Count > 1)
            {
                // Sorting by sort descending puts the document first and the starting row last in
                // the returned view.
                dt.DefaultView.Sort = "sort DESC";
                return new ExecutionResultDataView(true, dt.DefaultView); 
            }
            else
            {
                dt.Clear();
                return new ExecutionResultDataView(true, dt.DefaultView, ERROR_EXECUTE_PROC_CODE, "ERROR_EXECUTE_PROC"); 
            }
            
        }

        /// <summary>
        /// Loads the rows of a collection. On databases of version 0 or below it calls
        /// "&lt;RTN&gt;_GetRows" with hand-built parent parameters and no filter or language. On
        /// newer ones it calls "&lt;RTN&gt;_GetRows[_&lt;language&gt;]", forwarding the caller's
        /// parameters plus FILTER.
        /// </summary>
        private SqlCommand FDRowCollectionLoad(Guid SessionID, string Name, FDParameterCollection ParametersCollection,
            IFDFilter Filter)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
		
			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.
			
			if (version <= 0)
			{
                // Guid.Empty stands for no parent row; ParentRowID is sent only when it is set.
                Guid ParentRowID = Guid.Empty;
                Guid TreeParentID;
                Guid ParentTreeRowId = Guid.Empty;

                // Si lo es, hay un problema con el ParentRowID que necesita ser null en lugar de other cosa.
                if (ParametersCollection.Find("ParentRowID").Value != null)
                {
                    // The ParentRowID entry must exist, and when its value is not null it must be
                    // a boxed Guid for this cast.
                    ParentRowID = (Guid)ParametersCollection.Find("ParentRowID").Value;
                }

                // ParentTreeRowID is optional; a missing entry or null value leaves it as
                // Guid.Empty.
                if (ParametersCollection.Exists("ParentTreeRowID")) 
                {
                    if (ParametersCollection.Find("ParentTreeRowID").Value != null)
                        ParentTreeRowId = (Guid)ParametersCollection.Find("ParentTreeRowID").Value;
                }

				// DocumentID must hold a boxed Guid. It is sent as InstanceID for the structured
				// procedures below and as the fallback for the others.
				TreeParentID = (Guid)ParametersCollection.Find("DocumentID").Value;

            
                string procedure = ParametersCollection.Find("RTN").Value.ToString();
                bool tree = false;
				
				// Comprobar existencia del parametro
				if (ParametersCollection.Exists("Tree"))
				{
                    
                    // Tree must be a boxed bool when present; absent means false.
                    tree = (bool) ParametersCollection.Find("Tree").Value;
                 
				}

				// Name is reassigned here only to set CommandText; the caller's value is not used
				// again.
				Name = procedure + "_GetRows";

				cmd.CommandText = Name;

                // Inside this branch version is already 0 or below, so the test comes down to RTN
                // being PART, EntryPoints, RPTStruct, ROLES_ACT or Folder. Those procedures take
                // InstanceID with a PARENTSTRUCTID/PARENTID pair.
                if ( version <= 0  &&  ((procedure == "PART")||(procedure== "EntryPoints")||(procedure == "RPTStruct")||(procedure== "ROLES_ACT"))||(procedure == "Folder") )
				{
					parameter = new SqlParameter();
					parameter.ParameterName = "InstanceID";
					parameter.DbType = DbType.Guid;
					parameter.Value = TreeParentID;
					parameter.Direction = ParameterDirection.Input;
					cmd.Parameters.Add(parameter);
                    
                    // Tree loading sends PARENTSTRUCTID as SQL NULL, with PARENTID set to the tree
                    // row if one was given and to ParentRowID otherwise. Example: Tree true and no
                    // ParentTreeRowID sends PARENTID = ParentRowID, which may be Guid.Empty.
                    if (tree || (ParentTreeRowId != Guid.Empty))
                    {
                        parameter = new SqlParameter();
                        parameter.ParameterName = "PARENTSTRUCTID";
                        parameter.DbType = DbType.Guid;
                        parameter.Value = System.DBNull.Value;
                        parameter.Direction = ParameterDirection.Input;
                        cmd.Parameters.Add(parameter);

                        if (ParentTreeRowId != Guid.Empty)
                        {
                            parameter = new SqlParameter();
                            parameter.ParameterName = "PARENTID";
                            parameter.DbType = DbType.Guid;
                            parameter.Value = ParentTreeRowId;
                            parameter.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(parameter);
                        }
                        else
                        {
                            parameter = new SqlParameter();
                            parameter.ParameterName = "PARENTID";
                            parameter.DbType = DbType.Guid;
                            parameter.Value = ParentRowID;
                            parameter.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(parameter);
                        }
                    } 
                    else 
                    	{
                            // Without tree loading, the parent row goes in as PARENTSTRUCTID and
                            // PARENTID is explicitly SQL NULL; DBNull.Value sends NULL rather than
                            // asking for a default.
                            parameter = new SqlParameter();
                            parameter.ParameterName = "PARENTSTRUCTID";
                            parameter.DbType = DbType.Guid;
                            parameter.Value = ParentRowID;
                            parameter.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(parameter);

                            parameter = new SqlParameter();
                            parameter.ParameterName = "PARENTID";
                            parameter.DbType = DbType.Guid;
                            parameter.Value = System.DBNull.Value;
                            parameter.Direction = ParameterDirection.Input;
                            cmd.Parameters.Add(parameter);
                        
                    }
				}
				else
				{
					// Other procedures get PARENTID when a parent row is known, otherwise the
					// document id alone.
					if (ParentRowID != Guid.Empty)
					{
						parameter = new SqlParameter();
						parameter.ParameterName = "PARENTID";
						parameter.DbType = DbType.Guid;
						parameter.Value = ParentRowID;
						parameter.Direction = ParameterDirection.Input;
						cmd.Parameters.Add(parameter);
					}
					else
					{
						parameter = new SqlParameter();
						if (version <= 0) parameter.ParameterName = "InstanceID";
						else parameter.ParameterName = "DocumentID";
						parameter.DbType = DbType.Guid;
						parameter.Value = TreeParentID;
						parameter.Direction = ParameterDirection.Input;
						cmd.Parameters.Add(parameter);
					}
				}
			}
			else
			{
				// An empty filter leaves filterStr empty, and FILTER is then sent as null further
				// down.
				string filterStr = string.Empty;
				if (Filter != null && !Filter.IsEmpty)
				{
					// Parsear los filtros.
					filterStr = parseFilters(Filter);
				}

				// Example: RTN "Lines" with FDLNGSystemName "EN" calls "Lines_GetRows_EN".
				string procedure_name = ParametersCollection.Find("RTN").Value.ToString();
                FDParameter pLanguage = ParametersCollection.Find("FDLNGSystemName");

                string storedProcedureName = procedure_name + "_GetRows";

                if (pLanguage != null)
                {
                    string language = pLanguage.Value.ToString();
                    if (!string.IsNullOrWhiteSpace(language))
                    {
                        storedProcedureName = storedProcedureName + "_" + language;
                    }
                }

                cmd.CommandText = storedProcedureName;
            
                // recogera todos los parametros.
				foreach (FDParameter param in ParametersCollection)
				{
					// These four entries only steer the call and are not procedure parameters;
					// every other caller parameter is forwarded.
					if ((param.ParameterName != "DTN") &&
						(param.ParameterName != "RTN") &&
						(param.ParameterName != "FDLNGSystemName") &&
						(param.ParameterName != "FDRowCollectionLoad")
						)
					{
						parameter = new SqlParameter();
						parameter.ParameterName = param.ParameterName;
						parameter.DbType = param.DBType;
						parameter.Value = param.Value;
						parameter.Direction = param.ParameterDirection;
						// Size is copied for every parameter here, not only Sizable ones; a Size
						// of 0 lets SqlClient size input values itself.
						parameter.Size = param.Size;
						cmd.Parameters.Add(parameter);
					}
				}
				
				// FILTER carries the SQL condition text built by parseFilters; blank text becomes
				// a null Value, so the procedure's default applies.
				parameter = new SqlParameter();
				parameter.ParameterName = "FILTER";
				parameter.DbType = DbType.String;
				parameter.Direction = ParameterDirection.Input;
				if (!string.IsNullOrWhiteSpace(filterStr)) 
				{
					parameter.Value = filterStr;
				}
				else 
				{
					parameter.Value = null;
				}

				cmd.Parameters.Add(parameter);
			}
			
			return cmd;
        }
        
        /// <summary>
        /// Lists the documents of a type through "&lt;DocumentTypeName&gt;ID_GetRows", sending only
        /// the session. executeProc calls it only for version 1 and above.
        /// </summary>
        private SqlCommand FDDocumentsByTypeName(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            FDParameter param = ParametersCollection.Find("DocumentTypeName");
            if (param == null)
            {
                return null;
            }

			cmd.CommandText = param.Value.ToString() + "ID_GetRows";
			
			SqlParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = CURSESSION;
			parameter.DbType = DbType.Guid;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = SessionID;
			cmd.Parameters.Add(parameter);
			// Fin f-  parametro de sesion.

			return cmd;
        }

        /// <summary>
        /// On newer databases, Guid parameters holding Guid.Empty or empty text are cleared to a
        /// null Value, so SqlClient asks for the parameter's default instead of sending an all-zero
        /// Guid. Both execute paths call this inside their try, just before running the command.
        /// </summary>
        private void checkParams(SqlParameterCollection parameters)
        {
            // Databases of version 0 or below keep Guid.Empty as sent; FDRowCollectionLoad's old
            // layout relies on the values staying as set.
            if (version <= 0)
            {
                return;
            }

            foreach (SqlParameter parameter in parameters)
            {
                switch (parameter.DbType)
                {
                    case DbType.Guid:
                        // DBNull.Value also prints as empty text, so an explicit DBNull becomes a
                        // null Value too. Any other value that is not a boxed Guid makes the cast
                        // throw, and the caller's catch reports a failed result.
                        if (parameter.Value != null)
                        {
                            if (parameter.Value.ToString() == String.Empty)
                                parameter.Value = null;
                            else if ((Guid)parameter.Value == Guid.Empty)
                                parameter.Value = null;
                        }
                        break;
                    default:
                        break;
                }
            }
                
        }

        /// <summary>
        /// Reads a user's roles through Name plus an optional "_&lt;language&gt;" suffix. It sends
        /// the session and UserID, and WPID only for FDGetRolesEx; both values pass through uncast.
        /// </summary>
        private SqlCommand FDGetRoles(Guid SessionID, string Name, FDParameterCollection ParametersCollection)
        {
            SqlCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
                    
            FDParameter pLanguage = ParametersCollection.Find("Language");
            string storedProcedureName = Name;
            if (pLanguage != null)
            {
                string language = pLanguage.Value.ToString();
                if (!string.IsNullOrWhiteSpace(language)) 
                {
                    storedProcedureName = storedProcedureName + "_" + language;
                }
            }
            cmd.CommandText = storedProcedureName;
            
            SqlParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = CURSESSION;
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = SessionID;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.ParameterName = "UserID";
            parameter.DbType = DbType.Guid;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = ParametersCollection.Find("UserID").Value;
            cmd.Parameters.Add(parameter);

            // The exact-case name check decides the extra WPID parameter; FDGetRoles never gets
            // it.
            if (Name == "FDGetRolesEx")
            {
                parameter = cmd.CreateParameter();
                parameter.ParameterName = "WPID";
                parameter.DbType = DbType.Guid;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = ParametersCollection.Find("WPID").Value;
                cmd.Parameters.Add(parameter);
            }
            
            return cmd;
        }
        
        /**
        \brief Parsea una agrupacion de filtros creando la condicion SQL para ellos.


        \param group agrupación de filtros a parsear.
        \return el texto de las condiciones SQL que se han de istribuir por el WHERE.
        */
        private string parseFilterGroup(IFDFilterGroup group)
        {
            // Builds the condition text for one filter group, recursing into child groups. Its own
            // items are wrapped in parentheses and joined by the group's operand, and the children
            // go in a second parenthesised block. Example: items a=1 AND b=2 with one child
            // holding c=3 gives, spacing aside, "([a]=1 AND [b]=2) AND (([c]=3))".
            string tmp_filter = string.Empty;

            bool MustGroup = false;
            bool GroupffirstAdded = false;
            bool firstRun = true;

            // Items come first; a group with neither items nor children returns empty text, and
            // the caller then sends a null FILTER.
            if (group.Filters.Count > 0)
            {
                MustGroup = true;
                tmp_filter += " (";
                tmp_filter += parseFilterItems(group.Filters, group.Operand);
                tmp_filter += " ) ";
            }

            // The group's own operand links its item block to its child block; with no items, the
            // child block stands alone without a leading operator.
            if ((group.ChildGroups.Count > 0) && !string.IsNullOrWhiteSpace(tmp_filter))
            {
                tmp_filter += (" " + _FDFilterGroup_operand2string(group.Operand) + " ");
                tmp_filter += " (";
                GroupffirstAdded = true;
            }
            else if (group.ChildGroups.Count > 0)
            {
                tmp_filter += " (";
                GroupffirstAdded = true;
            }

            // Each child after the first is joined by that child's own operand, not the parent's.
            // Example: children X, then Y with OR_NOT, give "(X OR NOT Y)".
            foreach (BLL.Common.FDFilterGroup child_filterGroup in group.ChildGroups)
            {
                MustGroup = true;

                // firstRun keeps the first child from being preceded by an operator.
                if(!firstRun)
                {
                    tmp_filter += " " + _FDFilterGroup_operand2string(child_filterGroup.Operand) + " ";
                }
                else
                {
                    firstRun = false;
                }

                string tmp = parseFilterGroup(child_filterGroup);

                tmp_filter += tmp;
            }

            if (GroupffirstAdded)
            {
                tmp_filter += " )";
            }

            // MustGroup is set whenever items or children exist, so the built text is returned
            // only then.
            return MustGroup ? tmp_filter : string.Empty;
        }

        private String _parsefilter_operand2string(string field, BLL.FDFilter_operand operand, object value)
        {

            // Turns one field, operand and value into a condition. Field names are wrapped in
            // brackets, and values are rendered by safeGetFilterValue or safeGetFilterValues.
            // Example: field Name, equal, value O'Brien gives " [Name]='O''Brien' ".
            String op = "=";
            String part_filter = string.Empty;

            switch (operand)
            {
                case BLL.FDFilter_operand.equal: op = "="; break;
                case BLL.FDFilter_operand.greater: op = ">"; break;
                case BLL.FDFilter_operand.greater_or_equal: op = ">="; break;
                case BLL.FDFilter_operand.less: op = "<"; break;
                case BLL.FDFilter_operand.less_or_equal: op = "<="; break;
                case BLL.FDFilter_operand.not_equal: op = "<>"; break;
            }

            // Operands missing from this switch leave part_filter empty, so the condition adds
            // nothing.
            switch (operand)
            {
                case BLL.FDFilter_operand.not_contains:
                    // The value is placed between % signs with apostrophes doubled; % or _ inside
                    // the value keep their LIKE meaning.
                    part_filter = part_filter + " [" + field + "] NOT LIKE '%" + value.ToString().Replace("'", "''") + "%'";
                    break;
                case BLL.FDFilter_operand.contains:
                    part_filter = part_filter + " [" + field + "] like '%" + value.ToString().Replace("'", "''") + "%'";
                    break;
                case BLL.FDFilter_operand.equal:
                case BLL.FDFilter_operand.not_equal:
                case BLL.FDFilter_operand.less:
                case BLL.FDFilter_operand.greater:
                case BLL.FDFilter_operand.less_or_equal:
                case BLL.FDFilter_operand.greater_or_equal:
                    // A null value cannot be compared with an operator in SQL, so not_equal
                    // becomes NOT ... IS NULL and every other comparison, less and greater
                    // included, becomes IS NULL.
                    if (value != null)
                        part_filter = part_filter + " [" + field + "]" + op + safeGetFilterValue(value) + " ";
                    else
                        if (operand == BLL.FDFilter_operand.not_equal)
                            part_filter = part_filter + " NOT [" + field + "] IS NULL ";
                        else
                            part_filter = part_filter + " [" + field + "] IS NULL ";
                    break;
                case BLL.FDFilter_operand.equal_null:
                    part_filter = part_filter + " [" + field + "] IS NULL ";
                    break;
                case BLL.FDFilter_operand.not_null:
                    part_filter = part_filter + " NOT [" + field + "] IS NULL ";
                    break;
                // The field text itself is the whole condition, inserted unchanged and without
                // brackets.
                case BLL.FDFilter_operand.plain_string:

                    part_filter = part_filter + " " + field + " ";

                    break;
                // Lists become comma-joined values, a single value stands alone. Example: [1, 2,
                // 3] gives " [Id] IN (1,2,3) ".
                case BLL.FDFilter_operand.in_block:
                    part_filter = part_filter + " [" + field + "] IN (" + safeGetFilterValues(value) + ") ";
                    break;
                case BLL.FDFilter_operand.not_in_block:
                    part_filter = part_filter + " [" + field + "] NOT IN (" + safeGetFilterValues(value) + ") ";
                    break;
            }
            return part_filter;
        }

        /// <summary>
        /// Maps a group operand to its SQL keywords; any value not listed falls back to AND.
        /// </summary>
        private string _FDFilterGroup_operand2string(BLL.FDFilterGroup_operand operand)
        {
            switch (operand)
            {
                case BLL.FDFilterGroup_operand.AND: return "AND"; 
                case BLL.FDFilterGroup_operand.AND_NOT: return "AND NOT";
                case BLL.FDFilterGroup_operand.OR: return "OR";
                case BLL.FDFilterGroup_operand.OR_NOT: return "OR NOT";
                default:
                    return "AND";
            }
        }
        /**
        \brief Parsea las condiciones individuales de una lista de filtros.

        \param  items filtros a parsear.
        \param  operand operador que une las condiciones.
        \returns la expresion condición relativa a estos filtros.
        */
        private string parseFilterItems(List<IFDFilterItem> items, BLL.FDFilterGroup_operand operand)
        {
            // Joins a group's items with the group's operand. Items that carry Rigth_values become
            // subquery conditions: "<Left_value> IN (SELECT <SelectField> FROM <Part> WHERE
            // <condition>)". Example: Left CustomerID, SelectField ID, Part Customers, Field
            // Country equal "ES" gives "CustomerID IN (SELECT ID FROM Customers WHERE
            // [Country]='ES' )".
            bool firstrun = true;
            
            string tmp_filter = string.Empty;

            foreach (var filter in items) 
            {

                if (firstrun) 
                {
                    firstrun = false;
                }
                else
                {
                    tmp_filter += " " + _FDFilterGroup_operand2string(operand) + " ";
                }

                // Rewrites the item's own Operand: equal, less_or_equal, greater_or_equal and
                // anything unlisted become in_block, while not_equal, less and greater become
                // not_in_block. The change stays on the filter object, so parsing it again starts
                // from the rewritten operand.
                if ((filter.Rigth_values != null) &&
                    !(filter.Operand == BLL.FDFilter_operand.in_block) &&
                    !(filter.Operand == BLL.FDFilter_operand.not_in_block))
                {
                    switch (filter.Operand)
					{
						case BLL.FDFilter_operand.equal:
						case BLL.FDFilter_operand.less_or_equal:
						case BLL.FDFilter_operand.greater_or_equal:
							filter.Operand = BLL.FDFilter_operand.in_block;
							break;
						case BLL.FDFilter_operand.not_equal:
						case BLL.FDFilter_operand.less:
						case BLL.FDFilter_operand.greater:
							filter.Operand = BLL.FDFilter_operand.not_in_block;
							break;
						default:
							filter.Operand = BLL.FDFilter_operand.in_block;
							break;
					}
                }

                // The subquery form is used only when Rigth_values names a Part; otherwise the
                // item is treated as a plain comparison with Rigth_value.
                if ((filter.Rigth_values != null) && 
                    !string.IsNullOrWhiteSpace(filter.Rigth_values.Part))
                {
                    if ((filter.Operand == BLL.FDFilter_operand.in_block) ||
                        (filter.Operand == BLL.FDFilter_operand.not_in_block))
                    {
                        if (filter.Operand == BLL.FDFilter_operand.in_block)
                            tmp_filter = tmp_filter + filter.Left_value + " IN ";
                        else
                            tmp_filter = tmp_filter + filter.Left_value + " NOT IN ";
                        
                        // Left_value, SelectField and Part go into the text as given, without
                        // brackets, while the inner condition is built like any plain item.
                        tmp_filter = tmp_filter + "(SELECT " + filter.Rigth_values.SelectField + " FROM " + filter.Rigth_values.Part + " WHERE " +
                            _parsefilter_operand2string(filter.Rigth_values.Field, filter.Rigth_values.Operand, filter.Rigth_values.Value) +  
                            " ) ";
                    }
                }
                else
                {
                    // Plain items compare Left_value with Rigth_value using the item's own
                    // operand.
                    tmp_filter += _parsefilter_operand2string(filter.Left_value, filter.Operand, filter.Rigth_value);
                }
            }

            return tmp_filter;
        }
        /**
        \brief Parsea un filtro creando los terminos de la condicion SQL a partir de el.
        \param Filter filtro a parsear.
        \return el texto de la condicion SQL a aplicar.
        */
        private string parseFilters(IFDFilter Filter)
        {
            // The filter itself is the root group, so the whole condition comes from one
            // parseFilterGroup call.
            return parseFilterGroup(Filter);
        }
        
        /// <summary>
        /// Obtiene la forma que un objeto ha de ser reconocido como parámetro válido para la construccion del proceso almacenado en SqlServer
        /// Se tienen en cuenta las particularidedades del sistema de filtrado utilizado en este proyecto.
        /// </summary>
        /// <returns>cadena en SQL que representa el objeto valido para servir como valor del parámetro.</returns>
        private string safeGetFilterValue(object elem_value)
        {
            // Renders one value as SQL literal text. Strings are quoted with apostrophes doubled,
            // Guids become quoted brace text, and DateTime becomes a convert expression, or NULL
            // for MinValue. Other types use their plain ToString.
            string ret = string.Empty;
            
            if (elem_value is string)
			{
				ret = ret + "'" + elem_value.ToString().Replace("'", "''") + "'";
			}
			else
				if (elem_value is int || elem_value is long || elem_value is double || elem_value is decimal)
			{
				// The invariant culture keeps '.' as the decimal point: 1.5 gives "1.5" even under
				// a culture that writes "1,5".
				ret = ret + Convert.ToString(elem_value, CultureInfo.InvariantCulture);
			}
				else
					if (elem_value is Guid)
			{
				// Example: a Guid becomes '{...}' in upper case, the text SQL Server accepts for a
				// uniqueidentifier.
				ret = ret + "'" + GUID2String(((Guid)elem_value)) + "'";
			}
					else
						if (elem_value is DateTime)
			{
				// MakeDateTime already supplies the convert(...) wrapper or NULL, so no quotes are
				// added here.
				ret = ret + MakeDateTime((DateTime)elem_value);
			}
						else
			{
				// Types not listed, such as bool, float or short, use their own ToString unquoted:
				// true gives True, and float follows the current culture.
				ret = ret + elem_value.ToString();
			}
            return ret;
        }

        /// <summary>
        /// Renders one value or a list for IN blocks. A string counts as a single value even though
        /// it is enumerable; any other enumerable is rendered item by item.
        /// </summary>
        private string safeGetFilterValues(object elem_values)
        {
            if (elem_values is string || !(elem_values is System.Collections.IEnumerable))
                return safeGetFilterValue(elem_values);
            List<string> ret = new List<string>();
            foreach (object elem_value in (System.Collections.IEnumerable)elem_values)
                ret.Add(safeGetFilterValue(elem_value));
            // Example: ["a", "b"] gives 'a','b'; an empty list gives empty text.
            return string.Join(",", ret);
        }
	}
}
