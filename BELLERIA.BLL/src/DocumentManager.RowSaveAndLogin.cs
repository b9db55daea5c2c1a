/*
 * Handles saving, deleting and partially loading document rows, plus opening, logging into and out
 * of sessions and reading the cached current user, account and deputies. RowSave and RowDelete
 * both check the active session and the row, build an FDParameterCollection, let the row add its
 * own values through ParametersFill, and hand the collection to the active session. Login
 * overloads all go through the private login method, which connects the data source,
 * authenticates, and then initialises session touching, partial data size, languages and database
 * settings. Sessions live in the shared session_cache keyed by session key, with one of them held
 * in activeSession. The user, account and deputy getters fill cache fields lazily and read one
 * another's fields, so the order in which they are first read matters.
 */
namespace BELLERIA.BLL {

	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.ConfigurationProvider;
	using BELLERIA.BLL.Document;
	using BELLERIA.Common;
	using BELLERIA.Resources.FD.BLL.DocumentManager;
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Data;
	using System.Reflection;

	/// <summary>
	/// Třída zajišťující práci s dokumentem
	/// </summary>
	public partial class DocumentManager : IDocumentManager
	{

		#region row methods

		/// <summary>
		/// Uložení řádku dokumentu
		/// </summary>
		public bool RowSave(IRow row, string Lang, bool Default, out ExecutionResult execResult)
		{
			// result stays false unless both the session save and the special-field save succeed.
			bool result = false;
			execResult = null;

			// The checks run in a fixed order: session, null row, disposed row, then document
			// permissions. Each one logs, puts its own error code into execResult and returns
			// false before any parameter is built.
			if (session == null || !session.Connected)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
				execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
				return false;
			}

			if (row == null)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));
				execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
				return false;
			}

			// A disposed row is refused before any of its data properties are read for parameters.
			if ((row as BELLERIA.IFDDisposable).IsDisposed)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_ROW_DISPOSED));
				execResult = new ExecutionResult(false, ERROR_ROW_DISPOSED_CODE, Resource.ERROR_ROW_DISPOSED);
				return false;
			}

			// Permission and read-only checks apply only when the row belongs to a document. Write
			// is refused when the Write grant is missing or Deny_Write is set, so an explicit deny
			// wins over a grant.
			if (row.Document != null)
			{
				if (!row.Document.Permissions.Write || row.Document.Permissions.Deny_Write)
				{
					Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_INSUFFICIENT_PERMISSION).AddParameter("Row", row.Summary));
					execResult = new ExecutionResult(false, ERROR_INSUFFICIENT_PERMISSION_CODE, Resource.ERROR_INSUFFICIENT_PERMISSION);
					return false;
				}

				if (row.Document.ReadOnly)
				{
					Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_DOCUMENT_READONLY).AddParameter("Row", row.Summary));
					execResult = new ExecutionResult(false, ERROR_DOCUMENT_READONLY_CODE, Resource.ERROR_DOCUMENT_READONLY);
					return false;
				}
			}

			// The fixed parameters identify the row by document type name, row type name, document
			// ID and row ID, and carry its two timestamps.
			FDParameterCollection pc = new FDParameterCollection();
			pc.Add(new FDParameter("DTN", DbType.String, row.DocumentTypeName, ParameterDirection.Input, 128));
			pc.Add(new FDParameter("RTN", DbType.String, row.TypeName, ParameterDirection.Input, 128));
			pc.Add(new FDParameter("DocumentID", DbType.Guid, row.DocumentID, ParameterDirection.Input));
			pc.Add(new FDParameter("RowID", DbType.Guid, row.ID, ParameterDirection.Input));
			pc.Add(new FDParameter("Created", DbType.DateTime2, row.Created, ParameterDirection.Input));
			pc.Add(new FDParameter("Changed", DbType.DateTime2, row.Changed, ParameterDirection.Input));

			// Summary is cut to fit the 512-character parameter. A 600-character summary is sent
			// as its first 512 characters.
			if (row.Summary.Length > 512)
				pc.Add(new FDParameter("Description", DbType.String, row.Summary.Substring(0, 512), ParameterDirection.Input, 512));
			else
				pc.Add(new FDParameter("Description", DbType.String, row.Summary, ParameterDirection.Input, 512));

			// FDLNGSystemName and SaveDefault are sent only when Lang has non-whitespace text.
			// Default becomes 1 or 0 and is ignored without a language.
			if (!string.IsNullOrWhiteSpace(Lang))
			{
				pc.Add(new FDParameter("FDLNGSystemName", DbType.String, Lang, ParameterDirection.Input, 255));

				if (Default)
					pc.Add(new FDParameter("SaveDefault", DbType.Int32, 1, ParameterDirection.Input));
				else
					pc.Add(new FDParameter("SaveDefault", DbType.Int32, 0, ParameterDirection.Input));
			}

			// Which parent-link parameters are sent depends on the row data type. Types not listed
			// add none here.
			switch (row.RowDataType)
			{
				case RowDataType.Row:
				case RowDataType.Collection:
				case RowDataType.Extender:
				case RowDataType.ExtenderData:
					{
						// Any ParentRowID already in the collection is removed so at most one is
						// sent. A Guid.Empty parent means no parent, and the parameter is then
						// left out.
						FDParameter parentParam = pc.Find("ParentRowID");
						if (parentParam != null) pc.Remove(parentParam);

						if (!row.ParentRowID.Equals(Guid.Empty))
						{
							pc.Add(new FDParameter("ParentRowID", DbType.Guid, row.ParentRowID, ParameterDirection.Input));
						}
					}
					break;
				case RowDataType.Tree:
					{
						FDParameter parentParam = pc.Find("ParentRowID");
						if (parentParam != null) pc.Remove(parentParam);

						// For tree rows ParentTreeRowID is always present, sent as a null value
						// when the tree parent is Guid.Empty. ParentRowID is still omitted when it
						// is empty.
						FDParameter parentTreeParam = pc.Find("ParentTreeRowID");
						if (parentTreeParam != null) pc.Remove(parentTreeParam);

						if (!row.ParentTreeRowID.Equals(Guid.Empty))
						{
							pc.Add(new FDParameter("ParentTreeRowID", DbType.Guid, row.ParentTreeRowID, ParameterDirection.Input));
						}
						else
						{
							pc.Add(new FDParameter("ParentTreeRowID", DbType.Guid, null, ParameterDirection.Input));
						}

						if (!row.ParentRowID.Equals(Guid.Empty))
						{
							pc.Add(new FDParameter("ParentRowID", DbType.Guid, row.ParentRowID, ParameterDirection.Input));
						}
					}
					break;
			}

			// The row adds its own field parameters to the same collection after the fixed ones.
			// RowDelete makes the same call with the same false argument.
			row.ParametersFill(pc, false);

			string logNote = row.LogNote;
			// The log note is cut to 3000 characters, and a null note is passed through unchanged.
			if (logNote != null && logNote.Length > 3000) logNote = logNote.Substring(0, 3000);
			pc.Add(new FDParameter("LOG_NOTE", DbType.String, logNote, ParameterDirection.Input, 3000));

			// SaveActionType has no insert value: every row is sent as Normal, and the database
			// tells a new row from a stored one by its RowID.
			SaveActionType saveAction = SaveActionType.Normal;
			pc.Add(new FDParameter("SAVEACTION", DbType.Int32, (int)saveAction, ParameterDirection.Input));
			pc.Add(new FDParameter("SAVE_PARTCAPTION", DbType.String, row.Caption, ParameterDirection.Input));

			// The session's save result replaces execResult. Special fields are saved only after a
			// successful row save, and their result then overwrites execResult, so the return
			// value reflects that later step.
			execResult = session.RowSave(pc);

			if (execResult.Success)
			{
				saveSpecialFields(row, Default, Lang, out execResult);
			}

			result = execResult.Success;
			return result;
		}

		/// <summary>
		/// Načtení speciálních položek řádku, které se mají načítat vždy
		/// </summary>
		public bool LoadSpecialFields(IRow row, out ExecutionResult execResult)
		{
			// This makes the same session and null-row checks as RowSave, but without the disposed
			// or permission checks.
			if (session == null || !session.Connected)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
				execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
				return false;
			}

			if (row == null)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));
				execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
				return false;
			}

			// Every field key is visited, but a field is loaded only if it is special, its partial
			// type is Byte or UnicodeString, and AllwaysLoad is set. Fields are loaded one at a
			// time through loadPartialField.
			foreach (string fieldKey in row.FieldKeys)
			{
				IField field = row.FieldByName(fieldKey);

				if (field.SpecialField && (field.PartialType == PartialTypeEnum.Byte || field.PartialType == PartialTypeEnum.UnicodeString))
				{
					if (field.AllwaysLoad)
					{
						loadPartialField(row, field, out execResult, false);

						// The first failed load stops the loop and returns that field's
						// execResult. Fields loaded before it stay loaded.
						if (!execResult.Success)
						{
							return false;
						}
					}
				}
			}

			// This is also reached when no field qualifies, so a row without such fields reports
			// success.
			execResult = new ExecutionResult(true);
			return true;
		}

		/// <summary>
		/// Načtení částečně načítané položky řádku
		/// </summary>
		public bool LoadPartialField(IRow row, IField field, out ExecutionResult execResult)
		{
			// Delegates with the same false flag that LoadSpecialFields passes for always-loaded
			// fields.
			return loadPartialField(row, field, out execResult, false);
		}

		/// <summary>
		/// Smazání řádku dokumentu
		/// </summary>
		public bool RowDelete(IRow row, out ExecutionResult execResult)
		{
			if (session == null || !session.Connected)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
				execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
				return false;
			}

			if (row == null)
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null")));
				execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "row==null"));
				return false;
			}

			FDParameterCollection pc = new FDParameterCollection();
			// Unlike RowSave, the document type name and ID come from row.Document, so the row
			// must belong to a document here. The row ID is sent under the name "ID", and the
			// GUIDs are given a size of 38.
			pc.Add(new FDParameter("DTN", DbType.String, row.Document.TypeName, ParameterDirection.Input, 128));
			pc.Add(new FDParameter("DocumentID", DbType.Guid, row.Document.DocumentID, ParameterDirection.Input, 38));
			pc.Add(new FDParameter("RTN", DbType.String, row.TypeName, ParameterDirection.Input, 128));

			Guid rowID = row.ID;
			pc.Add(new FDParameter("ID", DbType.Guid, rowID, ParameterDirection.Input, 38));

			row.ParametersFill(pc, false);

			// The session's result is returned as is, and no follow-up step runs after a delete.
			execResult = session.RowDelete(pc);
			return execResult.Success;
		}

		/// <summary>
		/// Styl řádků daného typu
		/// </summary>
		public RowStyle RowStyle(string RowsName)
		{
			ExecutionResult execResult = null;
			// This overload drops the execution result, so a load failure and an unknown name both
			// come back as RowStyle.Unknown.
			return this.RowStyle(RowsName, out execResult);
		}

		/// <summary>
		/// Styl řádků daného typu
		/// </summary>
		public RowStyle RowStyle(string RowsName, out ExecutionResult execResult)
		{
			// rowstypeInfo_load is called on every lookup and must succeed before rowtype_info is
			// read. On failure, Unknown is returned and execResult holds the error.
			rowstypeInfo_load(out execResult);

			if (!execResult.Success) return BELLERIA.BLL.RowStyle.Unknown;

			// A row type name missing from rowtype_info also yields Unknown, with execResult still
			// reporting success.
			if (rowtype_info.ContainsKey(RowsName))
			{
				return rowtype_info[RowsName].RowStyle;
			}

			return BELLERIA.BLL.RowStyle.Unknown;
		}

		#endregion row methods

		#region properties

		/// <summary>
		/// Aktivní session
		/// </summary>
		private ISession session {
			get {
				// Every method in this class works on whichever session was last stored in
				// activeSession, by sessionOpen_ or SessionActivate.
				return activeSession;
			}
		}

		private bool sessionOpen_(string key, bool allowDuplicate, out ExecutionResult execResult)
		{
			bool result = false;
			// An empty or whitespace key is refused with a missing-parameter error, and false is
			// returned.
			if (!string.IsNullOrWhiteSpace(key))
			{
				try
				{
					bool appendSession = false;
					string newKey = string.Empty;

					// A free key is used as given. A taken key, when duplicates are allowed, gets
					// the first free numeric suffix: with "main" and "main1" taken, newKey becomes
					// "main2". A taken key without allowDuplicate is reported as a duplicate.
					if (session_cache.ContainsKey(key))
					{
						if (allowDuplicate)
						{
							int cnt = 1;
							newKey = key + cnt.ToString();

							while (session_cache.ContainsKey(newKey))
							{
								cnt++;
								newKey = key + cnt.ToString();
							}
							appendSession = true;

						}
						else
						{
							appendSession = false;
						}
					}
					else
					{
						newKey = key;
						appendSession = true;
					}

					if (appendSession)
					{
						{
							// The Session is given both the requested key and the possibly
							// suffixed newKey.
							Session new_session = new Session(configurationProvider, key, this, newKey, ((IDocumentManager)this).DLLPath, this, out execResult);

							// A session that failed or is not connected clears activeSession, so a
							// failed open leaves no active session even if one was active before.
							if (!new_session.Connected || !execResult.Success)
							{
								new_session = null;
								activeSession = null;
								result = false;
							}
							else
							{
								SessionCache session_cache_item = new SessionCache();
								session_cache_item.SessionID = new_session.SessionID;
								session_cache_item.Description = new_session.SessionDescription;
								session_cache_item.PathImage = new_session.ImagePath;
								session_cache_item.PathLayouts = new_session.LayoutsPath;
								session_cache_item.PathTemp = new_session.TempDirectory;
                                session_cache_item.Session = (ISession)new_session;
								session_cache_item.SessionKey = newKey;
                                session_cache_item.Manager = (IDocumentManager)this;

								// GetOrAdd returns whatever entry is stored under newKey by then.
								// The session taken from that entry, not necessarily the one just
								// built, becomes active.
								session_cache_item = session_cache.GetOrAdd(newKey, session_cache_item);

                                new_session = (Session)(object)session_cache_item.Session;

								activeSession = new_session;

								// Only the private onSessionOpened event is raised here. The
								// public SessionOpened is raised by login.
								if (onSessionOpened != null) onSessionOpened(activeSession, new EventArgs());

								result = true;
							}
						}
					}
					else
					{
						Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION, key)));
						execResult = new ExecutionResult(false, ERROR_DUBLICATE_SESSION_KEY_CODE, string.Format(Resource.ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION, key));
					}

				}
				catch (Exception ex)
				{
					// Any exception is turned into execResult and logged, and result stays false.
					execResult = ExecutionResult.FromException(ex);
					Error(ex);
				}
			}
			else
			{
				Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "sessionOpen_, key")));
				execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "sessionOpen_, key"));
			}

			return result;
		}


		/// <summary>
		/// Interní implementace metody uvolnění objektu u session
		/// </summary>
		private bool dropOpenedDocuments(string sessionKey)
		{

			bool result = true;

			// A session key with no cache entry counts as success, because there is nothing to
			// release.
			if (!session_cache.ContainsKey(sessionKey)) return result;

			try
			{
				// Locked documents are unlocked in a first pass. A second pass then removes each
				// entry and force-disposes its document.
				foreach (DocumentCache dc in session_cache[sessionKey].OpenInstances.Values)
				{
					if (dc.Locked)
					{
						((IDocumentManager)this).DocumentUnlock(dc.Doc);
					}
				}

				foreach (Guid instanceKey in session_cache[sessionKey].OpenInstances.Keys)
				{
					DocumentCache dcc = default;
					// Each entry is taken out with TryRemove, and an entry that yields null is
					// skipped.
					session_cache[sessionKey].OpenInstances.TryRemove(instanceKey, out dcc);

					if (dcc != null)
					{
						if (dcc.Doc != null)
						{
                            BELLERIA.IFDDisposable disposable = (BELLERIA.IFDDisposable)dcc.Doc;
							disposable.ForceDispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception is logged and reported as false. Documents released before it stay
				// released.
				Error(ex);

				result = false;
			}
			return result;
		}

		#endregion properties
		#region methods
		private LoginResult login(string XMLFile, string Site, string UserName, string Password, bool Integrated, string Token, out ExecutionResult execResult)
		{
			// The XML file path is stored before connecting, whatever the outcome.
			xmlFile = XMLFile;

			// Both a failed connect and a connect that leaves no usable session return
			// DataSource_Error.
			if (dataSourceConnect(Site, out execResult))
			{
				if (session != null && execResult.Success)
				{
					ExecutionResultBool loginResult;
					// A non-empty token selects token login, and the password is not used.
					// Otherwise a password or integrated login is made.
					if (!string.IsNullOrWhiteSpace(Token))
					{
						loginResult = session.LoginByToken(UserName, Token);
					}
					else
					{
						loginResult = session.Login(UserName, Password, Integrated);
					}
					// The login result is copied into execResult, so errors and warnings reach the
					// caller even on success.
					execResult = ExecutionResult.FromExecutionResult(loginResult); // preserve error/warning

					// Login counts only when the call succeeded and its Result is true. Anything
					// else returns Login_Error.
					if (loginResult.Success == true && loginResult.Result == true)
					{
						{
							// After login, session touching starts and the provider's partial data
							// size is read. Languages and database settings are then initialised
							// before SessionOpened is raised and the user and site are added to
							// the logger.
							_sessionTouchStart(session);

							PARTIALDATA_SIZE = session.ProviderPartialDataSize;

							languages_Init();
							dbSettingsInit();

							if (SessionOpened != null) SessionOpened(this, new EventArgs());

							AddLoggerProperty("User", UserName, true);
							AddLoggerProperty("Site", Site, true);
							Information(string.Format(Resource.MESSAGE_USER_LOGGEDIN, UserName, Site));

							return LoginResult.Success;
						}
					}
					else
					{
						return LoginResult.Login_Error;
					}
				}
				else
				{
					return LoginResult.DataSource_Error;
				}
			}
			else
			{
				return LoginResult.DataSource_Error;
			}
		}


		/// <summary>
		/// Metoda pro změnu hesla
		/// </summary>
		public bool ChangePassword(string OldPassword, string NewPassword)
		{
			// Only the Success flag is passed back, and any error detail from the session is
			// dropped.
			ExecutionResult bres = session.ChangePassword(OldPassword, NewPassword);
			bool result = bres.Success;
			bres = null;
			return result;
		}

		public IDBVersion DBVersion
		{
			get
			{
				// The version is read from the session once and then cached. If the read fails, an
				// empty DBVersion is cached and later reads do not ask again.
				if (db_version != null) return db_version;

				ExecutionResultFDParameterCollection pc_result = session.GetDBVersion();
				DBVersion dbv = new DBVersion();

				if (pc_result.Success)
				{
					// Each named output parameter is cast straight to its type.
					dbv.Version = (int)pc_result.Result.Find("Version").Value;
					dbv.Subversion = (int)pc_result.Result.Find("Subversion").Value;
					dbv.Build = (int)pc_result.Result.Find("Build").Value;
					dbv.VersionString = pc_result.Result.Find("VersionString").Value.ToString();
					dbv.Comment = pc_result.Result.Find("Comment").Value.ToString();
					dbv.Owner = pc_result.Result.Find("Owner").Value.ToString();
					dbv.MultiLanguage = (bool)pc_result.Result.Find("MLF").Value;
				}
				db_version = dbv;
				return db_version;
			}
		}
		#endregion methods
		#region events

		/// <summary>
		/// SessionClosed and SessionOpened are raised by Logout and login. The private
		/// onSessionOpened is raised by sessionOpen_.
		/// </summary>
		public event EventHandler SessionClosed;
		public event EventHandler SessionOpened;
		private event EventHandler onSessionClosed;
		private event EventHandler onSessionOpened;
		#endregion events

		#region DocumentManager specific methods

		/// <summary>
		/// Otevřít session
		/// </summary>
		public LoginResult Login(string Site, string UserName, string Password, out ExecutionResult execResult)
		{
			// Every Login overload passes through login with the XmlFile property as the XML file.
			return login(XmlFile, Site, UserName, Password, false, string.Empty, out execResult);
		}
		/// <summary>
		/// Otevři session
		/// </summary>
		public LoginResult Login(string Site, string UserName, string Password, bool Integrated, out ExecutionResult execResult)
		{
			return login(XmlFile, Site, UserName, Password, Integrated, string.Empty, out execResult);
		}

		public LoginResult Login(string Site, string UserName, string Password, string Token, out ExecutionResult execResult)
		{
			// The token overload that returns execResult sends an empty password along with the
			// token.
			return login(XmlFile, Site, UserName, string.Empty, false, Token, out execResult);
		}

		/// <summary>
		/// Zavření session
		/// </summary>
		public LogouResult Logout()
		{
			// The empty site matters only when there is no active session, because Site is then
			// used as the session key for dropping documents.
			return Logout(string.Empty);
		}

		public bool Logged(string Site)
		{
			if (session == null) return false;
			return session.UserLogged;  // Nebudu dal kontrolovat na právě připojený server. Kdo se zablokuje na login na control a otevře "NoLogin" kontrol může se připojit na jiný server než je původně otevřený
		}
		public bool Logged()
		{
			if (session == null) return false;
			return session.UserLogged;
		}

		/// <summary>
		/// Zavření session
		/// </summary>
		public LogouResult Logout(string Site)
		{
			if (session != null)
			{
				// The key is read first. Touching is stopped and the session's open documents are
				// released before the session itself logs out.
				string key = session.Key;
				_sessionTouchStop(session.Key);

				dropOpenedDocuments(key);

				if (session.Logout().Success)
				{
					// SessionClosed is raised only after a successful logout.
					if (SessionClosed != null) SessionClosed(this, new EventArgs());
					return LogouResult.Success;
				}
				else
				{
					return LogouResult.DataSource_Error;
				}

			}
			else
			{
				// With no active session, Site is used as a session key to release documents, and
				// Other_Error is returned in every case.
				dropOpenedDocuments(Site);
				return LogouResult.Other_Error;
			}
		}

		/// <summary>
		/// Otevřít session
		/// </summary>
		public LoginResult Login(string Site, string UserName, string Password)
		{
			return login(XmlFile, Site, UserName, Password, false, string.Empty, out ExecutionResult ex);
		}
		/// <summary>
		/// Otevři session
		/// </summary>
		public LoginResult Login(string Site, string UserName, string Password, bool Integrated)
		{
			return login(XmlFile, Site, UserName, Password, Integrated, string.Empty, out ExecutionResult ex);
		}

		public LoginResult Login(string Site, string UserName, string Password, string Token)
		{
			// Passing Password here makes no difference, because login ignores it when Token has
			// text.
			return login(XmlFile, Site, UserName, Password, false, Token, out ExecutionResult ex);
		}
		#endregion

		#region user, account, deputy

		public IRowInfo CurrentUserRowInfo {
			get {
				// The row info is fetched by the logged-in user's ID. A null result is not kept,
				// so the next read tries again.
				if (currentuser_rowinfo == null)
				{
					currentuser_rowinfo = GetRowInfo(session.UserLoggedID, "Users");
				}
				return currentuser_rowinfo;
			}
		}


		public IRow CurrentUser {
			get {
				IRow result = currentuser;

				if (result == null)
				{
					// bres starts as success when fdusers is already loaded, which skips loading
					// it. Otherwise the result of dictionaryByTypeName decides whether the row is
					// fetched.
					ExecutionResult bres = new ExecutionResult(fdusers != null);
					if (fdusers == null)
					{
						fdusers = dictionaryByTypeName("FDUsers", true, out bres, true);
					}

					if (bres.Success)
					{
						result = GetRow(session.UserLoggedID, "Users", fdusers.DocumentID, "FDUsers", false);
					}

					// The user row is locked with this manager as the owner.
					if (result != null) result.FDDisposable.Lock(this);
				}

				// Even a null result is stored, so a later read retries the lookup.
				currentuser = result;

				return result;
			}
		}


		public IRowInfo CurrentLoggedAccountRowInfo
		{
			get
			{
				// Returns null below database version 6. The CurrentUserRowInfo check also fills
				// currentuser_rowinfo, which the filter below reads.
				if (DBVersion.Version < 6) return null;
				if (CurrentUserRowInfo == null) return null;
				IRowInfo result = currentloggedaccount_rowinfo;

				if (result == null)
				{
					ExecutionResult bres = new ExecutionResult(false);
					// Accounts are looked up in the default account view by Login_ID equal to the
					// current user's row ID.
					DataView dv = GetView("STDAcc_Account_DefView", FilterHelper.CreateSimpleFilter("Login_ID", FDFilter_operand.equal, currentuser_rowinfo.ID), out bres);
					if (dv != null && dv.Count > 0)
					{
						// The account the server already reports as current is used. Only when it
						// is Guid.Empty is the first view row's RowID taken and activated on the
						// server.
						Guid accountID = session.GetCurrentAccount().Result;

						if (accountID == System.Guid.Empty)
						{
							accountID = (Guid)dv[0]["RowID"];

							session.ActivateAccount(accountID);
						}

						// The cached info pairs accountID with the type and description columns of
						// the first view row.
						currentloggedaccount_rowinfo = new RowInfo(accountID, dv[0]["Row_TypeName"].ToString(), dv[0]["Row_Description"].ToString(), (Guid)dv[0]["DocumentID"], dv[0]["Document_TypeName"].ToString(), dv[0]["Document_Description"].ToString());
					}
				}
				result = currentloggedaccount_rowinfo;

				return result;
			}
		}

		public IRow CurrentLoggedAccount
		{
			get
			{

				// The CurrentAccountRowInfo check is what fills currentloggedaccount_rowinfo on
				// first use, and the GetRow call below reads that field.
				if (CurrentUserRowInfo == null) return null;
				if (CurrentAccountRowInfo == null) return null;

				IRow result = currentloggedaccount;

				if (result == null)
				{
					result = GetRow(currentloggedaccount_rowinfo.ID, currentloggedaccount_rowinfo.TypeName, currentloggedaccount_rowinfo.DocumentID, currentloggedaccount_rowinfo.DocumentTypeName, true);

					if (result != null) result.FDDisposable.Lock(this);
				}

				currentloggedaccount = result;

				return result;
			}
		}

		public IRow CurrentAccount
		{
			get
			{
				// Once loaded, the account row is returned from cache. ActivateDeputyByID clears
				// it to force a reload.
				if (currentaccount != null) return currentaccount;
				if (CurrentLoggedAccount == null) return null;

				// currentaccount_rowinfo is set either to the logged account or, after a deputy
				// switch, to the deputy.
				if (currentaccount_rowinfo != null)
				{
					currentaccount = GetRow(currentaccount_rowinfo.ID, currentaccount_rowinfo.TypeName, currentaccount_rowinfo.DocumentID, currentaccount_rowinfo.DocumentTypeName, true);

					// Jako uzamykajici objekt je uváděna instance DocumentManageru, nikoliv instance dotazovaného objektu.
					// Podobný přístup by měl být aplikován pro uzamykání (locki)
					// ve všech instancích tříd s rozhraními IFDDisposable a ILockableObject
					if (currentaccount != null) currentaccount.FDDisposable.Lock(this);
				}

				// If no row could be loaded for currentaccount_rowinfo, the logged-in account is
				// used.
				if (currentaccount == null) currentaccount = CurrentLoggedAccount;
				
				return currentaccount;
			}
		}

		public IRowInfo CurrentAccountRowInfo
		{
			get
			{
				// The first read copies the logged account info. After that the field changes only
				// through ActivateDeputyByID.
				if (currentaccount_rowinfo != null) return currentaccount_rowinfo;

				IRowInfo result = null;

				currentaccount_rowinfo = CurrentLoggedAccountRowInfo;

				result = currentaccount_rowinfo;

				return result;
			}
		}

		public List<IRowInfo> DeputyList
		{
			get
			{
				// The list is cached once built, even when empty. Without a current account, a
				// fresh empty list is returned and nothing is cached.
				if (deputyList != null) return deputyList;
				if (CurrentAccountRowInfo == null) return new List<IRowInfo>();

				deputyList = new List<IRowInfo>();

				ExecutionResult bRes = new ExecutionResult(false);

				IFDFilter deputyFilter = FilterHelper.CreateSimpleFilter("AccRef_ID", FDFilter_operand.equal, currentaccount_rowinfo.ID);
				// A deputy record counts when StartAt <= now < EndsAt in local time. Because the
				// list is cached, this is checked only when it is built.
				deputyFilter.AddFilter("StartAt", FDFilter_operand.less_or_equal, DateTime.Now);
				deputyFilter.AddFilter("EndsAt", FDFilter_operand.greater, DateTime.Now);

				DataView dwDep = RowView("STDAccDeputy", deputyFilter, out bRes);

				if (dwDep != null && dwDep.Count > 0)
				{
					List<Guid> accountList = new List<Guid>();

					foreach (DataRowView rw in dwDep)
					{
						// Row_ParentRowID of each deputy record is the account ID that is looked
						// up next.
						accountList.Add((Guid)rw["Row_ParentRowID"]);
					}

					// An OR group with one RowID condition per account fetches all those accounts
					// in one view query.
					IFDFilter rowFilter = new FDFilter(FDFilterGroup_operand.OR);

					foreach (Guid oneGuid in accountList)
					{
						rowFilter.AddFilter("RowID", FDFilter_operand.equal, oneGuid);
					}

					DataView dwDepAccounts = RowView("STDAcc_Account", rowFilter, out bRes);

					if (dwDepAccounts != null && dwDepAccounts.Count > 0)
					{
						foreach (DataRowView rw in dwDepAccounts)
						{
							IRowInfo ri = new RowInfo((Guid)rw["RowID"], rw["Row_TypeName"].ToString(), rw["Row_Description"].ToString(), (Guid)rw["DocumentID"], rw["Document_TypeName"].ToString(), rw["Document_Description"].ToString());

							deputyList.Add(ri);
						}
					}
				}
				return deputyList;
			}
		}

		public bool ActivateDeputy(IRowInfo deputyAccount)
		{
			return ActivateDeputyByID(deputyAccount.ID);
		}

		public bool ActivateDeputyByID(Guid deputyAccountID)
		{
			bool result = true;

			// This check runs first because reading CurrentAccountRowInfo fills
			// currentaccount_rowinfo, which is read just below.
			if (CurrentAccountRowInfo == null) return false;

			// Asking for the account that is already current returns true without calling the
			// server.
			if (currentaccount_rowinfo.ID == deputyAccountID) return true;

			// Reading DeputyList builds and caches deputyList, which the loop then reads directly.
			// An ID not in the list leaves result true without switching.
			if (result && DeputyList.Count > 0)
			{
				foreach (IRowInfo ri in deputyList)
				{
					if (ri.ID == deputyAccountID)
					{
						ExecutionResult bRes = session.ActivateAccount(deputyAccountID);

						if (bRes.Success)
						{
							// On success the cached account row is cleared, so the next
							// CurrentAccount read loads the deputy's row.
							currentaccount = null;
							currentaccount_rowinfo = ri;
							result = true;
						}
						else
							result = false;

						break;
					}
				}
			}
			return result;
		}

		public IDocument Users {
			get {
				if (fdusers == null)
				{
					// This shares the fdusers cache with CurrentUser, whichever of them loads it
					// first.
					fdusers = ((IDocumentManager)this).DictionaryByTypeName("FDUsers");
				}
				return fdusers;
			}
		}
		#endregion user, account, deputy

		public ISessionInfo SessionInfo
		{
			get
			{
				if (client_session_info == null)
				{
					// Built once from the active session and then cached. Later switches through
					// SessionActivate do not rebuild it.
					client_session_info = new SessionInfo(session.SessionID, session.UserLoggedName, activeSession.Key, activeSession.SessionDescription, activeSession.ImagePath, activeSession.LayoutsPath, activeSession.TempDirectory);
				}

				return client_session_info;
			}
		}

		public bool SessionActivate(string key)
		{
			bool result = false;

			// Only a key already in session_cache changes the active session. An unknown key
			// leaves activeSession as it was.
			if (session_cache.ContainsKey(key))
			{
				activeSession = (Session)(session_cache[key].Session);
			}

			return result;
		}
	}
}
