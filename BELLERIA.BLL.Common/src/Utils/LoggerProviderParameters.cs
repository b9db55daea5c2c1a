using System;

namespace BELLERIA.BLL.Common.Utils
{
  public class LoggerProviderParameters
  {
    #region Res
    /// <summary>
    /// Levels are compared by their numeric order, so new members must keep ascending severity.
    /// Messages below LoggerLevel are dropped.
    /// </summary>
    public enum LOG_Level
    {
      //Наивысший 	種 Сообщение будут отображены все.
      LOG_0LevelAboveLow = 0,
      //Низший 種 Сообщение с уровнем 1 и выше будут отображены.
      LOG_1LevelLow,
      //Ниже среднего 種 Сообщение с уровнем 2 и выше будут отображены.
      LOG_2LevelMiddle,
      //Высший 種 Сообщение с уровнем 3 и выше будут отображены.
      LOG_3LevelUpperMiddle,
      //Верхний уровень отображения сообщений
      LOG_4LevelHigh,
      //Высшее 種 Сообщения с уровнем 5 и выше будут отображени.
      LOG_5LevelUpperHigh
    }
    #endregion

    #region Fields
    //Признак разрешения логирования
    private bool logAllow_ = true;

    //Признак разрешения записи сообщений в System.Diagnostics.Debug
    private bool debugWriteLine_ = true;
    //Имя продукта
    private string productName_ = string.Empty;
    //Папка, из которой был запущен продукт
    private string startupPath_ = string.Empty;

    //Признак записи в файл
    private bool debugWriteFile_ = true;
    //Имя лог-файла
    private string logFileName_ = string.Empty;
    //максимальная длина лог-файла, байт
    private int logFileMaxLength_ = 1048576;

    //признак генерации события о новом сообщении
    private bool fireEvent_ = false;

    //формат даты в строке лога
    private string dateTimeFormat_ = "dd-MM-yyyy HH:mm:ss";
    //Префикс ошибки в строке лога
    private string ERROR_PREFIX_ = "ОШИБКА: ";

    //Минимальный уровень для вывода в лог, сообщения с более низким уровнем не выводятся.
    private LOG_Level LoggerLevel_ = LOG_Level.LOG_1LevelLow;
    #endregion

    #region Properties
    /// <summary>
    /// This is the only flag that can be changed after construction.
    /// </summary>
    public bool LogAllow
    {
      get
      {
        return logAllow_;
      }
      set
      {
        logAllow_ = value;
      }
    }
    public bool DebugWriteLine
    {
      get
      {
        return debugWriteLine_;
      }
    }
    public string ProductName
    {
      get
      {
        return productName_;
      }
    }
    public bool DebugWriteFile
    {
      get
      {
        return debugWriteFile_;
      }
    }
    public string LogFileName
    {
      get
      {
        return logFileName_;
      }
      // Setter exists so the provider can store a generated file name when none was given.
      set
      {
        logFileName_ = value;
      }
    }
    public bool FireEvent
    {
      get
      {
        return fireEvent_;
      }
    }
    public string DateTimeFormat
    {
      get
      {
        return dateTimeFormat_;
      }
    }
    public string StartupPath
    {
      get
      {
        return startupPath_;
      }
    }
    public int LogFileMaxLength
    {
      get
      {
        return logFileMaxLength_;
      }
    }
    public string ERROR_PREFIX
    {
      get
      {
        return ERROR_PREFIX_;
      }
    }
    public LOG_Level LoggerLevel
    {
      get
      {
        return LoggerLevel_;
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Keeps the field defaults: LoggerLevel LOG_1LevelLow, 1048576-byte limit, "dd-MM-yyyy
    /// HH:mm:ss" format.
    /// </summary>
    public LoggerProviderParameters()
    {
    }
    /// <summary>
    /// Invalid optional values keep the defaults instead of throwing. A maximum length of zero or
    /// less keeps 1048576 bytes (1 MiB). A blank date format or error prefix keeps the defaults.
    /// </summary>
    public LoggerProviderParameters(string productName, string startupPath, bool debugWriteLine, bool debugWriteFile, string logFileName, int logFileMaxLength, bool fireEvent, string dateTimeFormat, string errorPrefix, LOG_Level loggerLevel)
    {
      debugWriteLine_ = debugWriteLine;
      productName_ = productName;
      startupPath_ = startupPath;
      //если имя продукта не задано
      if (productName_ == string.Empty)
      {
        //пытаемся получить имя текущего процесса
        productName_ = AppDomain.CurrentDomain.FriendlyName;
      }
      debugWriteFile_ = debugWriteFile;
      logFileName_ = logFileName;
      if (logFileMaxLength > 0) logFileMaxLength_ = logFileMaxLength;
      fireEvent_ = fireEvent;
      if (!string.IsNullOrWhiteSpace(dateTimeFormat)) dateTimeFormat_ = dateTimeFormat;
      if (!string.IsNullOrWhiteSpace(errorPrefix)) ERROR_PREFIX_ = errorPrefix;
      LoggerLevel_ = loggerLevel;
    }
    #endregion
    }
}
