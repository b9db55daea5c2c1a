/*
 * Builds each message as the product name plus text and drops it if logging is off or its level is
 * below the threshold. It then sends the message to Debug output, a log file and the LogOccured
 * event. The constructor settles the file name once, so later calls all write to that path.
 * LogError and the short overloads only add a prefix or a default level before calling LogMessage.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace BELLERIA.BLL.Common.Utils
{
  public class LoggerProvider
  {
    #region Fields
    /// <summary>
    /// Never null after construction; the constructor writes a generated LogFileName back into this
    /// shared parameters object.
    /// </summary>
    LoggerProviderParameters parameters_ = null;
    #endregion

    #region Events
    public delegate void LoggerProviderEventLog(object sender, LoggerProviderArgs eventArgs);
    public event LoggerProviderEventLog LogOccured;
    #endregion

    #region Properties
    public LoggerProviderParameters LoggerProviderParameters
    {
      get
      {
        return parameters_;
      }
    }
    #endregion

    #region Methods
    public LoggerProvider(LoggerProviderParameters parameters)
    {
      if (parameters != null)
      {
        parameters_ = parameters;
        if (parameters_.DebugWriteFile)
        {
          //если имя файла лога не задано
          if (String.IsNullOrWhiteSpace(parameters_.LogFileName))
          {
            //генерируем
            Guid g = Guid.NewGuid();
            // The name is StartupPath, a separator, ProductName, "_", the first 8 hex characters
            // of a GUID and "_log.txt", for example Shop_1a2b3c4d_log.txt.
            parameters_.LogFileName = parameters_.StartupPath + Path.DirectorySeparatorChar + parameters_.ProductName + "_" + g.ToString().Substring(0, 8) + "_log.txt";
            //если файл существует, генерируем другое имя, пока не получим уникальное
            while (File.Exists(parameters_.LogFileName))
            {
              // A fresh GUID is tried until the path does not exist yet.
              g = Guid.NewGuid();
              parameters_.LogFileName = parameters_.StartupPath + Path.DirectorySeparatorChar + parameters_.ProductName + "_" + g.ToString().Substring(0, 8) + "_log.txt";
            }
          }
        }
      }
      else
      {
        // The -1 maximum length is ignored by the parameters constructor, which then keeps its
        // 1048576-byte default; no file name is generated on this branch.
        parameters_ = new LoggerProviderParameters("LOGGER PROVIDER", String.Empty, true, true, String.Empty, -1, true, String.Empty, "ERROR: ", LoggerProviderParameters.LOG_Level.LOG_2LevelMiddle);
      }
    }

    public void LogError(string message)
    {
      // Errors default to the highest level, so they pass any threshold.
      LogError(message, LoggerProviderParameters.LOG_Level.LOG_5LevelUpperHigh);
    }
    public void LogError(string message, LoggerProviderParameters.LOG_Level messageLogLevel)
    {
      LogMessage(parameters_.ERROR_PREFIX + message, messageLogLevel);
    }
    public void LogMessage(string message)
    {
      LogMessage(message, LoggerProviderParameters.LOG_Level.LOG_2LevelMiddle);
    }
    public void LogMessage(string message, LoggerProviderParameters.LOG_Level messageLogLevel)
    {
      if (!parameters_.LogAllow) return;
      // The enum values compare as numbers: with threshold LOG_2LevelMiddle, level 1 is dropped
      // while 2 through 5 pass.
      if (messageLogLevel < parameters_.LoggerLevel) return;
      //пдготовка строки сообщения
      string sMessage = String.Empty;
      //сначала - имя продукта или приложения
      sMessage = parameters_.ProductName;
      
      //добавляем детальный текст текущего сообщения
      sMessage += ": " + message;

      //Debug
      if (parameters_.DebugWriteLine)
      {
        Debug.WriteLine(sMessage);
      }

      //Лог-файл
      if (parameters_.DebugWriteFile)
      {
        //файл лога
        //дата-строка для лога
        string sData = makeDateStamp + " " + sMessage;

        //если файл существует - проверяем размер
        if (File.Exists(parameters_.LogFileName))
        {
          //пробуем получить размер файла
          FileInfo fi = new FileInfo(parameters_.LogFileName);
          //если файл больше - удаляем, вместо сжатия
          if (fi.Length > parameters_.LogFileMaxLength)
          {
            // The size is checked before writing, so the file can exceed the limit by one line
            // before it is deleted and restarted.
            File.Delete(parameters_.LogFileName);
          }
        }

        if (File.Exists(parameters_.LogFileName))
        {
          // Write exceptions are swallowed here; the Exists and FileInfo calls above are not
          // guarded.
          try
          {
            File.AppendAllText(parameters_.LogFileName, sData + Environment.NewLine);
          }
          catch
          {
          }
        }
        else
        {
          try
          {
            File.WriteAllText(parameters_.LogFileName, sData + Environment.NewLine);
          }
          catch
          {
          }
        }
      }
      //Event
      if (LogOccured != null) LogOccured(this, new LoggerProviderArgs(sMessage));
    }

    private string makeDateStamp
    {
      get
      {
        // The invariant culture keeps the stamp's layout the same on every locale.
        return DateTime.Now.ToString(parameters_.DateTimeFormat, CultureInfo.InvariantCulture);
      }
    }
    #endregion
  }
}
