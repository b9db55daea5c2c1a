using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Collections.Concurrent;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA;
using BELLERIA.Resources.FD.BLL.DocumentManager;

using Serilog;
using Serilog.Formatting.Compact;
using Serilog.Sinks.File;
using Serilog.Enrichers;
using Serilog.Events;

namespace BELLERIA.BLL
{
  /// <summary>
  /// Класс - "Менеджер Документов"  
  /// Вспомогательный класс "Бинарная логика")
  /// <para>     Основная задача: создание </para> 
  /// нескольких сессий (нескольких баз)
  /// </summary>
  public partial class DocumentManager : IDocumentManager
  {
    /// <summary>
    /// Closes one session by key and returns true only when every cached item closed and the server
    /// logout succeeded. When either fails, the session stays in the cache with its keep-alive
    /// thread already stopped and its opened documents already dropped.
    /// </summary>
    public bool SessionClose(string key)
    {
      bool res = false;
      // An unknown key is not an exception; it is logged and the method returns false.
      if (session_cache.ContainsKey(key))
      {
        Session session = (Session)session_cache[key].Session;
        // Opened documents are dropped and the keep-alive thread stopped before logout, so the
        // background touch does not run against a session that is logging out.
        dropOpenedDocuments(session.Key);
        _sessionTouchStop(session.Key);
        // Logout is evaluated only when CloseAll succeeds, because of the short-circuit.
        if (session_cache[key].CloseAll() && session.Logout().Success)
        {
          // Subscribers get the session before Dispose, so they can still read its state.
          if (onSessionClosed != null)
            onSessionClosed(session, new EventArgs());
          session.Dispose();
          session = null;
          SessionCache imemoryCache = null;
          // The entry leaves the cache only after a successful logout, and the session is disposed
          // before that.
          session_cache.TryRemove(key, out imemoryCache);
          res = true;
        }
        else
          Error(
              FDLoggerMessage.CreateLoggerMessage(
                  MethodBase.GetCurrentMethod().DeclaringType.FullName,
                  MethodBase.GetCurrentMethod().Name,
                  Resource.MESSAGE_SESSION_CANNOT_LOGOUT
              ).AddParameter(
                  "Key",
                  key
              )
          );
      }
      else
        Error(
            FDLoggerMessage.CreateLoggerMessage(
                MethodBase.GetCurrentMethod().DeclaringType.FullName,
                MethodBase.GetCurrentMethod().Name,
                Resource.MESSAGE_SESSION_NOTFOUND
            ).AddParameter(
                "Key",
                key
            )
        );

      return res;
    }

    /// <summary>
    /// Closes every cached session unconditionally: CloseAll(true) and Logout results are ignored,
    /// so a failing session is still disposed and removed.
    /// </summary>
    public void SessionsClose()
    {
      List<string> sessions = new List<string>();

      //Деактивируются сессии
      foreach (SessionCache cache in session_cache.Values)
      {
        // The per-session order is the same as in SessionClose: close items, drop documents, stop
        // the keep-alive, log out, notify, then dispose.
        Session session = (Session)cache.Session;
        //закрытие всех элементов, редактируемых данной сессией
        cache.CloseAll(true);
        dropOpenedDocuments(session.Key);

        _sessionTouchStop(session.Key);
        // Logout is called only for a logged-in user, so sessions that never logged in are only
        // disposed.
        if (session.UserLogged)
          session.Logout();
        if (onSessionClosed != null)
          onSessionClosed(session, new EventArgs());
        session.Dispose();
        session = null;
        sessions.Add(cache.SessionKey);
      }

      // The cache is cleared once, after the loop; removing entries while enumerating Values would
      // not be needed then.
      session_cache.Clear();

    }

    public int SessionsCount
    {
      get { return session_cache.Count; }
    }

    protected bool valFromDB2Bool(object value)
    {
      return valFromDB2Bool(value, false);
    }

    /// <summary>
    /// Converts a database value to bool. Integer types give true for any nonzero value, for
    /// example byte 2 becomes true. DBNull, null and unlisted types such as string or decimal
    /// return def_value.
    /// </summary>
    protected bool valFromDB2Bool(object value, bool def_value)
    {
      if (value is bool)
        return (bool)value;
      else
      if (DBNull.Value.Equals(value) || value == null)
        return def_value;
      else
        if (value is byte)
        return (((byte)value) == 0 ? 0 : 1) == 1;
      else
        if (value is short)
        return (((short)value) == 0 ? 0 : 1) == 1;
      else
        if (value is int)
        return (((int)value) == 0 ? 0 : 1) == 1;
      else
        if (value is long)
        return (((long)value) == 0 ? 0 : 1) == 1;
      else
        return def_value;

    }

    /// <summary>
    /// Converts a database value to Guid. DBNull, null and text that does not parse all give
    /// Guid.Empty, so an empty Guid cannot be told apart from a missing one.
    /// </summary>
    protected Guid valFromDB2Guid(object value)
    {
      if (value is Guid)
        return (Guid)value;
      else
        if (DBNull.Value.Equals(value) || value == null)
        return Guid.Empty;
      else
        if (value is String)
      {
        Guid uid = Guid.Empty;
        Guid.TryParse((string)value, out uid);
        return uid;

      }
      else
      {
        Guid uid = Guid.Empty;
        Guid.TryParse(value.ToString(), out uid);
        return uid;
      }
    }

    /// <summary>
    /// DBNull and null become string.Empty rather than null.
    /// </summary>
    protected string valFromDB2String(object value)
    {
      if (value is String)
        return (String)value;
      else
        if (DBNull.Value.Equals(value) || value == null)
        return string.Empty;
      else
        return value.ToString();
    }
    #region Вспомогательные структуры

    struct RowType_Info
    {
      public string TypeName { get; set; }
      public string DefView { get; set; }
      public RowStyle RowStyle { get; set; }
      public string ObjectTypeName { get; set; }
    }
    #endregion

    #region Работа с сессией

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    /// <param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br>
    /// заменяя service_ в имени таблицы на service/</param>
    /// return Полученное представление
    public DataView RowView(string RowsName)
    {
      ExecutionResult ExecRes_ = null;
      return RowView(string.Empty, RowsName, null, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    ///<param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br> 
    /// заменяя service_ в имени таблицы на service/</param>
    /// <param name="Filter">Функция возвращает только те строки, которые удовлетворяют заданному фильтру</param>
    /// return Полученное представление
    public DataView RowView(string RowsName, IFDFilter Filter)
    {
      ExecutionResult ExecRes_ = null;
      return RowView(string.Empty, RowsName, Filter, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    /// <param name="language">язык представления, если string.Empty, то берем язык по умолчанию</param>
    /// <param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br>
    /// заменяя service_ в имени таблицы на service/</param>
    /// return Полученное представление
    public DataView RowView(string language, string RowsName)
    {
      ExecutionResult ExecRes_ = null;
      return RowView(language, RowsName, null, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    /// <param name="language">язык представления, если string.Empty, то берем язык по умолчанию</param>
    ///<param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br> 
    /// заменяя service_ в имени таблицы на service/</param>
    /// <param name="Filter">Функция возвращает только те строки, которые удовлетворяют заданному фильтру</param>
    /// return Полученное представление
    public DataView RowView(string language, string RowsName, IFDFilter Filter)
    {
      ExecutionResult ExecRes_ = null;
      return RowView(language, RowsName, Filter, out ExecRes_);
    }

    public DataView RowDefView(string RowsName)
    {
      ExecutionResult ExecRes_ = null;
      return rowDefView(string.Empty, RowsName, null, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    ///<param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br> 
    /// заменяя service_ в имени таблицы на service/</param>
    /// <param name="Filter">Функция возвращает только те строки, которые удовлетворяют заданному фильтру</param>
    /// return Полученное представление
    public DataView RowDefView(string RowsName, IFDFilter Filter)
    {
      ExecutionResult ExecRes_ = null;
      return rowDefView(string.Empty, RowsName, Filter, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    /// <param name="language">язык представления, если string.Empty, то берем язык по умолчанию</param>
    /// <param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br>
    /// заменяя service_ в имени таблицы на service/</param>
    /// return Полученное представление
    public DataView RowDefView(string language, string RowsName)
    {
      ExecutionResult ExecRes_ = null;
      return rowDefView(language, RowsName, null, out ExecRes_);
    }

    /// <summary>
    /// функция выдает таблицу в представление "по умолчанию"
    /// </summary>
    /// <param name="language">язык представления, если string.Empty, то берем язык по умолчанию</param>
    ///<param name="RowsName">имя строки (для строк справочников имена строк совпадают с именем таблицы, </br> 
    /// заменяя service_ в имени таблицы на service/</param>
    /// <param name="Filter">Функция возвращает только те строки, которые удовлетворяют заданному фильтру</param>
    /// return Полученное представление
    public DataView RowDefView(string language, string RowsName, IFDFilter Filter)
    {
      ExecutionResult ExecRes_ = null;
      return rowDefView(language, RowsName, Filter, out ExecRes_);
    }

    /// <summary>
    /// Default-view counterpart of RowView. Unlike RowView, it replaces a null language with
    /// string.Empty before the server call, and it returns null explicitly on failure.
    /// </summary>
    private DataView rowDefView(string language_in, string RowsName, IFDFilter Filter, out ExecutionResult execResult)
    {

      DataView result = null;

      // A missing or disconnected session is reported through execResult and the log; no exception
      // is thrown.
      if (session == null || !session.Connected)
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
        execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
        return null;
      }
      // A whitespace-only name is rejected the same way as null or empty.
      if (string.IsNullOrWhiteSpace(RowsName))
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
          MethodBase.GetCurrentMethod().Name,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null")));
        execResult = new ExecutionResult(false,
          ERROR_PARAMETR_MISSING_CODE,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null"));
        return null;
      }
      prepareFilter(Filter);

      if (language_in == null)
        language_in = string.Empty;
      
      ExecutionResultDataView _result = session.RowDefView(language_in, RowsName, Filter);
      // A null server result counts as success: execResult is true and the view is null, so
      // callers must check the view as well as Success.
      if (_result != null && !_result.Success)
      {
        //Произошла ошибка
        execResult = ExecutionResult.FromExecutionResult(_result);
        return null;
      }
      else
      {
        //Все Ок
        execResult = new ExecutionResult(true);
        if (_result != null)
        {
          result = _result.Result;
        }

        return result;
      }
    }

    /// <summary>
    /// получение представления для подсказок
    /// </summary>
    /// <param name="ViewName">название представления</param>
    /// <param name="Filter">фильтр (null - пустой фильтр)</param>
    /// <returns>возвращаемое представление</returns>
    public DataView GetView(string ViewName, IFDFilter Filter)
    {
      ExecutionResult ExecRes_ = null;
      return GetView(ViewName, Filter, out ExecRes_);
    }

    public DataView RowView(string RowsName, out ExecutionResult execResult)
    {

      return RowView(string.Empty, RowsName, null, out execResult);
    }

    public DataView RowView(string language, string RowsName, out ExecutionResult execResult)
    {

      return RowView(language, RowsName, null, out execResult);
    }

    public DataView RowView(string RowsName, IFDFilter Filter, out ExecutionResult execResult)
    {

      return RowView(string.Empty, RowsName, Filter, out execResult);
    }

    /// <param name="language_in">язык представления, если string.Empty, то берем язык по умолчанию</param>
    public DataView RowView(string language_in, string RowsName, IFDFilter Filter, out ExecutionResult execResult)
    {

      DataView result = null;

      if (session == null || !session.Connected)
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
        execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
        return null;
      }
      if (string.IsNullOrWhiteSpace(RowsName))
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
          MethodBase.GetCurrentMethod().Name,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null")));
        execResult = new ExecutionResult(false,
          ERROR_PARAMETR_MISSING_CODE,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "RowsName==null"));
        return null;
      }

      prepareFilter(Filter);

      ExecutionResultDataView _result = session.RowView(language_in, RowsName, Filter);
      // On failure, result stays null and is returned at the end.
      if (_result != null && !_result.Success)
      {
        //Произошла ошибка
        execResult = ExecutionResult.FromExecutionResult(_result);
      }
      else
      {
        //Все Ок
        execResult = new ExecutionResult(true);
        if (_result != null)
        {
          result = _result.Result;
        }

      }
      return result;
    }

    /// <summary>
    /// получение представления для подсказок
    /// </summary>
    /// <param name="ViewName">название представления</param>
    /// <param name="Filter">фильтр (null - пустой фильтр)</param>
    /// <param name="execResult">статус выполнения команды (если неудачно)</param>
    /// <returns>возвращаемое представление</returns>
    public DataView GetView(string ViewName, IFDFilter Filter, out ExecutionResult execResult)
    {

      DataView result = null;
      execResult = null;

      if (session == null || !session.Connected)
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
        execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
        return null;
      }

      if (string.IsNullOrWhiteSpace(ViewName))
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
          MethodBase.GetCurrentMethod().Name,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ViewName==null")));
        execResult = new ExecutionResult(false,
          ERROR_PARAMETR_MISSING_CODE,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ViewName==null"));
        return null;
      }

      prepareFilter(Filter);

      ExecutionResultDataView _result = session.GetView(ViewName, Filter);
      if (_result != null)
      {
        if (!_result.Success)
        {
          //Произошла ошибка
          execResult = ExecutionResult.FromExecutionResult(_result);
        }
        else
        {
          //Все Ок
          execResult = new ExecutionResult(true);
          result = _result.Result;
        }
      }
      return result;
    }

    /// <summary>
    /// Status stays NOT_IMPLEMENTER when the database version is below DBVersion4ViewInfo.
    /// Otherwise it becomes NOT_SUPPORTED, and STATUS_CHANGED only when the server returns at least
    /// one row. Errors are logged but not returned.
    /// </summary>
    public IViewStatusInfo GetViewInfo(string ViewName, IFDFilter Filter)
    {
      ViewStatusInfo viewStatusInfo = new ViewStatusInfo { Name = ViewName, StatusInfo = ViewStatusInfo_enum.unsupported };
      if (this.DBVersion.CompareTo(DBVersion4ViewInfo) < 0)
        return viewStatusInfo;
      viewStatusInfo.StatusInfo = ViewStatusInfo_enum.failed;

      ExecutionResultDataView _result = null;
      if (session == null || !session.Connected)
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
        // The result built here is discarded; the caller only sees NOT_SUPPORTED.
        _result = new ExecutionResultDataView(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
        return viewStatusInfo;
      }

      if (string.IsNullOrWhiteSpace(ViewName))
      {
        Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
          MethodBase.GetCurrentMethod().Name,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ViewName==null")));
        _result = new ExecutionResultDataView(false,
          ERROR_PARAMETR_MISSING_CODE,
          string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ViewName==null"));
        return viewStatusInfo;
      }

      prepareFilter(Filter);

      // The server result is dereferenced without a null check, unlike the other view calls.
      _result = session.GetViewInfo(ViewName, Filter);

      if (_result.Success && (_result.Result != null) && (_result.Result.Count > 0))
      {
        // Only the first row is read. Changed is cast straight to DateTime and fails on any other
        // type.
        if (!(_result.Result[0]["Changed"] == DBNull.Value))
          viewStatusInfo.Changed = (DateTime)_result.Result[0]["Changed"];
        // Count accepts Int64 or Int32, for example 42 as Int32 becomes 42L. Any other type gives
        // 0, and DBNull keeps the previous value.
        if (!(_result.Result[0]["Count"] == DBNull.Value))
          if (_result.Result[0]["Count"] is Int64)
            viewStatusInfo.Count = (Int64)_result.Result[0]["Count"];
          else
            if (_result.Result[0]["Count"] is Int32)
            viewStatusInfo.Count = (Int64)(Int32)_result.Result[0]["Count"];
          else
            viewStatusInfo.Count = 0;
        viewStatusInfo.StatusInfo = ViewStatusInfo_enum.succed;
      }
      return viewStatusInfo;
    }
    #endregion
    #region Мониторинг подключения к серверу БД
    public event EventHandler OnConnectionLost;
    public event EventHandler OnConnectionRestored;
    /// <summary>
    /// The flag is set before subscribers run, so Connected already reads false inside their
    /// handlers.
    /// </summary>
    protected void Rise_OnConnectionLost()
    {
      ConnectionLost = true;
      if (OnConnectionLost != null) OnConnectionLost(this, new EventArgs());
    }
    protected void Rise_OnConnectionRestored()
    {
      ConnectionLost = false;
      if (OnConnectionRestored != null) OnConnectionRestored(this, new EventArgs());
    }
    /// <summary>
    /// Both the session's own state and the keep-alive flag must report a live link.
    /// </summary>
    public bool Connected
    {
      get
      {
        return session.Connected && !ConnectionLost;
      }
    }

    #region SessionTouch
    /// <summary>
    /// The keep-alive starts only for a logged-in user. The thread waits on a mutex that this
    /// thread owns from creation; _sessionTouchStop releases it when it can and sets Stopped,
    /// which ends the loop.
    /// </summary>
    private void _sessionTouchStart(ISession session_touch)
    {
      if (session_touch.UserLogged)
      {
        SessionThreadInfo threadInfo = new SessionThreadInfo();
        threadInfo.Session = session_touch;
        session_touch.OnConnectionLost += Session_touch_OnConnectionLost;
        threadInfo.Mutex = new Mutex(true);
        threadInfo.MainThread = new Thread(new ParameterizedThreadStart(_sessionTouch_thread));
        threadInfo.MainThread.Name = "_sessionTouch :" + session_touch.Key;
        threadInfo.ReconnectMutex = null;
        // Any earlier keep-alive under the same key is stopped before the new one is registered,
        // so Add does not hit a duplicate key.
        _sessionTouchStop(session_touch.Key);
        threadInfo.MainThread.Start(threadInfo);
        session_touch_threads.Add(session_touch.Key, threadInfo);
      }
    }
    /// <summary>
    /// Raised on a new thread so the session's own notifying thread is not blocked by subscribers.
    /// </summary>
    void Session_touch_OnConnectionLost(object sender, EventArgs e)
    {
      Thread Rise_OnConnectionLost_thread = new Thread(Rise_OnConnectionLost);
      Rise_OnConnectionLost_thread.Name = "Rise_OnConnectionLost Thread";
      Rise_OnConnectionLost_thread.Start();
    }
    /// <summary>
    /// ReleaseMutex throws unless called on the thread that created the mutex; that exception is
    /// swallowed, Stopped is set so the touch thread still ends, and the entry is removed.
    /// </summary>
    private void _sessionTouchStop(string SiteKey)
    {
      if (session_touch_threads.ContainsKey(SiteKey))
      {
        SessionThreadInfo threadInfo = session_touch_threads[SiteKey];
        try
        {
          threadInfo.Mutex.ReleaseMutex();
        }
        catch
        {
        }
        threadInfo.Stopped = true;
        session_touch_threads.Remove(SiteKey);
      }
    }
    /// <summary>
    /// A fresh enumerator is taken on each pass because _sessionTouchStop removes the key, which
    /// would invalidate a running enumeration.
    /// </summary>
    private void _sessionTouchStopAll()
    {
      while (session_touch_threads.Count > 0)
      {
        var enumerator = session_touch_threads.Keys.GetEnumerator();
        enumerator.MoveNext();
        _sessionTouchStop(enumerator.Current);
      }
    }
    /// <summary>
    /// Loops every SESSIONTOUCH_INTERVAL until the stop mutex can be acquired or Stopped is set. While the link is up
    /// it touches the session. On the first failed touch it raises the loss on another thread and
    /// starts a single reconnect thread, then polls Connected until it can raise the restore.
    /// </summary>
    private void _sessionTouch_thread(object session)
    {
      SessionThreadInfo session_info = (SessionThreadInfo)session;
      bool is_connection_lost = false;
      Thread session_touch_reconnect_thread = null;
      try
      {
        while (!session_info.Mutex.WaitOne(SESSIONTOUCH_INTERVAL) && !session_info.Stopped)
        {
          if (is_connection_lost)
          {
            if (session_info.Session.Connected)
            {
              Rise_OnConnectionRestored();
              is_connection_lost = false;
              // The reconnect mutex is disposed once the link is back, so the reconnect thread is
              // no longer waiting on it here.
              session_info.ReconnectMutex.Dispose();
              session_info.ReconnectMutex = null;
              session_touch_reconnect_thread = null;
            }
          }

          if (!is_connection_lost)
          {
            if (!session_info.Session.SessionTouch())
            {
              Thread Rise_OnConnectionLost_thread = new Thread(Rise_OnConnectionLost);
              Rise_OnConnectionLost_thread.Name = "Rise_OnConnectionLost Thread";
              Rise_OnConnectionLost_thread.Start();

              session_touch_reconnect_thread = new Thread(new ParameterizedThreadStart(_sessionTouch_recconect_thread));
              session_touch_reconnect_thread.Name = "_sessionTouch_recconect_ :" + session_info.Session.Key;
              // The reconnect mutex is created owned by this thread, so only this thread can
              // release it on exit at line 615.
              session_info.ReconnectMutex = new Mutex(true);
              session_touch_reconnect_thread.Start(session_info);
              is_connection_lost = true;
            }
            else
            {
              this.Verbose("Session touched");
            }
          }
        }
        // On stop while reconnecting, the owned reconnect mutex is released. Exceptions from the
        // loop are logged and end the thread.
        if (session_info.ReconnectMutex != null)
        {
          session_info.ReconnectMutex.ReleaseMutex();
        }
        if (session_touch_reconnect_thread != null)
          session_touch_reconnect_thread.Join();
        session_info.Mutex.Dispose();
      }
      catch (Exception e)
      {
        this.Error(e);
      }
    }
    /// <summary>
    /// Tries Reconnect every SESSIONTOUCH_RECONNECT_INTERVAL until it succeeds, the session reports
    /// Connected, the session's stop mutex is acquired, or Stopped is set.
    /// </summary>
    private void _sessionTouch_recconect_thread(Object session)
    {
      SessionThreadInfo session_info = (SessionThreadInfo)session;
      try
      {
        do
        {
          if (session_info.Session.Connected)
          {
            Verbose("Session reconnected");
            // This thread does not own the reconnect mutex, so this release throws and is caught
            // by the handler below.
            session_info.ReconnectMutex.ReleaseMutex();
            break;
          }

          if (session_info.Session.Reconnect().Success)
          {
            break;
          }
        } while (!session_info.Mutex.WaitOne(SESSIONTOUCH_RECONNECT_INTERVAL) && !session_info.Stopped); ;
      }
      catch (Exception e)
      {
        this.Error(e);
      }
    }
    #endregion
    #endregion
  }
  /// <summary>
  /// Per-session keep-alive state: the touch thread, its session, the stop mutex owned by the touch
  /// thread, the stop flag, and the reconnect mutex, which is set only while a reconnect is running.
  /// </summary>
  internal class SessionThreadInfo
  {
    public Thread MainThread { get; set; }
    public ISession Session { get; set; }
    public Mutex Mutex { get; set; }
    public Mutex ReconnectMutex { get; set; }
    public bool Stopped { get; set; }
  }
  /// <summary>
  /// Информация о режимах загрузке
  /// </summary>
  internal class ModeInfo : IModeInfo
  {
    #region Свойства данных
    /// <summary>
    /// Словарь доступных методов
    /// </summary>
    public Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get { return AvailableMethodsDictionary_; }
      set { AvailableMethodsDictionary_ = value; } }
    /// <summary>
    /// Словарь доступных структур
    /// </summary>
    public Dictionary<string, IModeStructInfo> AvailableStructDictionary { get { return AvailableStructDictionary_; }
      set { AvailableStructDictionary_ = value; } }

    public bool AllowExcel { get { return AllowExcel_; } set { AllowExcel_ = value; } }

    public bool AllowReport { get { return AllowReport_; } set { AllowReport_ = value; } }

    public bool AllowWord { get { return AllowWord_; } set { AllowWord_ = value; } }

    public bool AllowXML { get { return AllowXML_; } set { AllowXML_ = value; } }

    public List<IModeMethodInfo> AvailableMethods { get { return AvailableMethods_; } set { AvailableMethods_ = value; } }

    public List<IModeStructInfo> AvailableStruct { get { return AvailableStruct_; } set { AvailableStruct_ = value; } }

    public string DefaultCaption { get { return DefaultCaption_; } set { DefaultCaption_ = value; } }

    public bool DefaultMode { get { return DefaultMode_; } set { DefaultMode_ = value; } }

    public string Mode { get { return Mode_; } set { Mode_ = value; } }

    #endregion
    #region Поля данных
    /// <summary>
    /// Море - доступные методы (словарь)
    /// </summary>
    private Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary_ = null;
    /// <summary>
    /// Море - доступные структуры (словарь)
    /// </summary>
    private Dictionary<string, IModeStructInfo> AvailableStructDictionary_ = null;
    /// <summary>
    /// Режим - печать excel
    /// </summary>
    private bool AllowExcel_ = true;

    /// <summary>
    /// Режим - печать report
    /// </summary>
    private bool AllowReport_ = true;

    /// <summary>
    /// Режим - печать word
    /// </summary>
    private bool AllowWord_ = true;

    /// <summary>
    /// Режим - печать XML
    /// </summary>
    private bool AllowXML_ = true;

    /// <summary>
    /// Море - доступные методы (список)
    /// </summary>
    private List<IModeMethodInfo> AvailableMethods_ = null;

    /// <summary>
    /// Море - доступные структуры (список)
    /// </summary>
    private List<IModeStructInfo> AvailableStruct_ = null;

    /// <summary>
    /// подпись на панель по умолчанию
    /// </summary>
    private string DefaultCaption_ = string.Empty;

    /// <summary>
    /// Флаг 'режим по умолчанию'
    /// </summary>
    private bool DefaultMode_ = true;

    /// <summary>
    /// имя режима
    /// </summary>
    private string Mode_ = string.Empty;
    #endregion
    #region Methods

    #region New

    /// <summary>
    /// Every collection starts empty rather than null, and all permission flags default to allowed.
    /// </summary>
    public ModeInfo()
    {
      AvailableStruct_ = new List<IModeStructInfo>();
      AvailableMethods_ = new List<IModeMethodInfo>();
      AvailableStructDictionary_ = new Dictionary<string, IModeStructInfo>();
      AvailableMethodsDictionary_ = new Dictionary<string, IModeMethodInfo>();
    }

    #endregion

    #endregion
  }
  /// <summary>
  /// информация о режиме, содержащая список разрешенных вызовов для структуры таблицы
  /// </summary>
  internal class ModeStructInfo : IModeStructInfo, IComparer, IComparable
  {
    public Dictionary<string, IModeStructFieldInfo> AvailableFieldsDictionary { get { return AvailableFieldsDictionary_; }
      set { AvailableFieldsDictionary_ = value; } }

    public Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get { return AvailableMethodsDictionary_; }
      set { AvailableMethodsDictionary_ = value; } }

    public bool AllowAdd { get { return AllowAdd_; } set { AllowAdd_ = value; } }
    public bool AllowDelete
    {
      get
      {
        return AllowDelete_;
      }
      set
      {
        AllowDelete_ = value;
      }
    }
    public bool AllowEdit
    {
      get
      {
        return AllowEdit_;
      }
      set
      {
        AllowEdit_ = value;
      }
    }
    public bool AllowRead
    {
      get
      {
        return AllowRead_;
      }
      set
      {
        AllowRead_ = value;
      }
    }
    public List<IModeMethodInfo> AvailableMethods { get { return AvailableMethods_; } set { AvailableMethods_ = value; } }
    public List<IModeStructFieldInfo> AvailableFields { get { return AvailableFields_; } set { AvailableFields_ = value; } }
    public string Part { get { return Part_; } set { Part_ = value; } }
    public int Sequence { get { return Sequence_; } set { Sequence_ = value; } }
    #region Fields
    /// <summary>
    /// Море - доступные поля (словарь)
    /// </summary>
    private Dictionary<string, IModeStructFieldInfo> AvailableFieldsDictionary_ = null;

    /// <summary>
    /// Море - доступные методы (словарь)
    /// </summary>
    private Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary_ = null;

    /// <summary>
    /// Режим - добавление
    /// </summary>
    private bool AllowAdd_ = true;

    /// <summary>
    /// Режим - удаление
    /// </summary>
    private bool AllowDelete_ = true;

    /// <summary>
    /// Режим - редактирование
    /// </summary>
    private bool AllowEdit_ = true;

    /// <summary>
    /// Режим - чтение
    /// </summary>
    private bool AllowRead_ = true;

    /// <summary>
    /// Море - доступные поля (список)
    /// </summary>
    private List<IModeStructFieldInfo> AvailableFields_ = null;

    /// <summary>
    /// Море - доступные методы (список)
    /// </summary>
    private List<IModeMethodInfo> AvailableMethods_ = null;

    /// <summary>
    /// Часть для которой разрешены вызовы
    /// </summary>
    private string Part_ = string.Empty;

    /// <summary>
    /// для какой структуры документа
    /// </summary>
    private int Sequence_ = 0;

    #endregion
    #region Methodss

    #region New
    /// <summary>
    /// Collections start empty and every Allow flag defaults to true.
    /// </summary>
    public ModeStructInfo()
    {
      AvailableFields_ = new List<IModeStructFieldInfo>();
      AvailableMethods_ = new List<IModeMethodInfo>();
      AvailableMethodsDictionary_ = new Dictionary<string, IModeMethodInfo>();
      AvailableFieldsDictionary_ = new Dictionary<string, IModeStructFieldInfo>();
    }

    #endregion
    #region Compare
    /// <summary>
    /// Orders by Sequence only. An argument that is null or of another type makes the as-cast yield
    /// null and throws NullReferenceException.
    /// </summary>
    public int Compare(object x, object y)
    {
      return (x as ModeStructInfo).Sequence.CompareTo((y as ModeStructInfo).Sequence);
    }

    public int CompareTo(object obj)
    {
      return Sequence.CompareTo((obj as ModeStructInfo).Sequence);
    }

    #endregion

    #endregion
  }
  /// <summary>
  /// информация о режиме, содержащая список разрешенных вызовов для поля структуры таблицы
  /// </summary>
  internal class ModeStructFieldInfo : IModeStructFieldInfo, IComparer, IComparable
  {
    public Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get { return AvailableMethodsDictionary_; }
      set { AvailableMethodsDictionary_ = value; }
    }

    public bool AllowModify
    {
      get
      {
        return AllowModify_;
      }
      set
      {
        AllowModify_ = value;
      }
    }
    public bool AllowRead
    {
      get
      {
        return AllowRead_;
      }
      set
      {
        AllowRead_ = value;
      }
    }
    public List<IModeMethodInfo> AvailableMethods { get { return AvailableMethods_; } set { AvailableMethods_ = value; } }
    public string Name { get { return Name_; } set { Name_ = value; } }
    public string Caption { get { return Caption_; } set { Caption_ = value; } }
    public int Sequence { get { return Sequence_; } set { Sequence_ = value; } }
    #region Fields
    /// <summary>
    /// Море - доступные методы (словарь)
    /// </summary>
    private Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary_ = null;

    /// <summary>
    /// Режим - изменение
    /// </summary>
    private bool AllowModify_ = true;

    /// <summary>
    /// Режим - чтение
    /// </summary>
    private bool AllowRead_ = true;

    /// <summary>
    /// Море - доступные методы (список)
    /// </summary>
    private List<IModeMethodInfo> AvailableMethods_ = null;

    /// <summary>
    /// Имя поля, для которого действует разрешение
    /// </summary>
    private string Name_ = string.Empty;

    /// <summary>
    /// Заголовок поля, для которого действует разрешение
    /// </summary>
    private string Caption_ = string.Empty;

    /// <summary>
    /// последовательность сортировки
    /// </summary>
    private int Sequence_ = 0;

    #endregion
    #region Methods
    #region New

    /// <summary>
    /// Collections start empty; Name and Caption default to string.Empty.
    /// </summary>
    public ModeStructFieldInfo()
    {
      AvailableMethods_ = new List<IModeMethodInfo>();
      AvailableMethodsDictionary_ = new Dictionary<string, IModeMethodInfo>();
    }

    #endregion
    #region Compare
    /// <summary>
    /// Same Sequence-only ordering and null behaviour as ModeStructInfo.
    /// </summary>
    public int Compare(object x, object y)
    {
      return (x as ModeStructFieldInfo).Sequence.CompareTo((y as ModeStructFieldInfo).Sequence);
    }

    public int CompareTo(object obj)
    {
      return Sequence.CompareTo((obj as ModeStructFieldInfo).Sequence);
    }

    #endregion

    #endregion
  }
  /// <summary>
  /// Информация о методе, к которому нужно предоставить доступ
  /// </summary>
  internal class ModeMethodInfo : IModeMethodInfo, IComparer, IComparable
  {
    #region Свойства данных

    public bool Allow { get { return Allow_; } set { Allow_ = value; } }

    public string Name { get { return Name_; } set { Name_ = value; } }

    public string Caption { get { return Caption_; } set { Caption_ = value; } }

    public int Sequence { get { return Sequence_; } set { Sequence_ = value; } }

    #endregion
    #region Поля данных

    /// <summary>
    /// Разрешение доступа к методу
    /// </summary>
    private bool Allow_ = true;

    /// <summary>
    /// Название метода, к которому предоставляется доступ
    /// </summary>
    private string Name_ = string.Empty;

    /// <summary>
    /// заголовок
    /// </summary>
    private string Caption_ = string.Empty;

    /// <summary>
    /// последовательность сортировки
    /// </summary>
    private int Sequence_ = 0;
    #endregion
    #region New

    public ModeMethodInfo()
    {
    }

    #endregion
    #region Compare
    /// <summary>
    /// Sorting by Sequence alone leaves methods with equal Sequence in no guaranteed order.
    /// </summary>
    public int Compare(object x, object y)
    {
      return (x as ModeMethodInfo).Sequence.CompareTo((y as ModeMethodInfo).Sequence);
    }

    public int CompareTo(object obj)
    {
      return Sequence.CompareTo((obj as ModeMethodInfo).Sequence);
    }

    #endregion
  }
  /// <summary>
  /// Реализация типа-Информация о сессии
  /// </summary>
  internal class SessionInfo : ISessionInfo
  {
    #region ctor
    public SessionInfo(Guid sessionID,
                       string userLogin,
                       string sessionKey,
                       string description,
                       string pathImage,
                       string pathLayouts,
                       string pathTemp
                       )
    {
      _sessionID = sessionID;
      _userLogin = userLogin;
      _description = description;
      _pathImage = pathImage;
      _pathLayouts = pathLayouts;
      _pathTemp = pathTemp;
      _sessionKey = sessionKey;
    }
    #endregion

    #region BELLERIA.ISessionInfo Members

    /// <summary>
    /// Ключ сессии
    /// </summary>
    public string SessionKey
    {
      get { return _sessionKey; }
      set
      {
        _sessionKey = value;
      }
    }

    /// <summary>
    /// имя пользователя (для отображения)
    /// </summary>
    public string UserLogin
    {
      get { return _userLogin; }
    }

    /// <summary>
    /// Описание сессии
    /// </summary>
    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }

    /// <summary>
    /// Путь к картинкам
    /// </summary>
    public string PathImage
    {
      get { return _pathImage; }
      set { _pathImage = value; }
    }

    /// <summary>
    /// Путь к макетам отчетов
    /// </summary>
    public string PathLayouts
    {
      get { return _pathLayouts; }
      set { _pathLayouts = value; }
    }

    /// <summary>
    /// Путь к временным файлам
    /// </summary>
    public string PathTemp
    {
      get { return _pathTemp; }
      set { _pathTemp = value; }
    }

    public Guid SessionID
    {
      get { return _sessionID; }
      set { _sessionID = value; }
    }

    #endregion
    #region BELLERIA.ISessionInfo Members

    /// <summary>
    /// The explicit interface members forward to the public properties, so both views stay in sync.
    /// </summary>
    string ISessionInfo.Description
    {
      get { return this.Description; }
    }

    string ISessionInfo.PathImage
    {
      get { return this.PathImage; }
    }

    string ISessionInfo.PathLayouts
    {
      get { return this.PathLayouts; }
    }

    string ISessionInfo.PathTemp
    {
      get { return this.PathTemp; }
    }

    Guid ISessionInfo.SessionID
    {
      get { return this.SessionID; }
    }
    #endregion

    #region Закрытые поля
    private string _description;
    private string _pathImage;
    private string _pathLayouts;
    private string _pathTemp;
    private string _sessionKey;
    private string _userLogin;
    private Guid _sessionID;
    #endregion
  }
}
