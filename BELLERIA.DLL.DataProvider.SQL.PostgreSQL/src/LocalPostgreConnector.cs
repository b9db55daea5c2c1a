using System;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.DLL.DataProvider.SQL.PostgreSQL
{
    /// <summary>
    /// Включатель локального SQL сервера Postgre
    /// </summary>
    public class LocalPostgreConnector
    {
        /// <summary>
        /// Событие, возникающее при возникновении исключительной ситуации при запуске процесса postgres
        /// </summary>
        public event EventHandler<string> OnError;

        /// <summary>
        /// Событие при отработке процесса postgres
        /// </summary>
        public event EventHandler<string> OnProcessOutput;

        /// <summary>
        /// Событие при отработке процесса postgres
        /// </summary>
        public event EventHandler<string> OnProcessOutputError;

        /// <summary>
        /// Каталог для запуска из состава установленного сервера
        /// </summary>
        const string PGDataDirectoryName = "data";

        /// <summary>
        /// Bin каталог для запуска из состава установленного сервера
        /// </summary>
        const string PGBinDirectoryName = "bin";

        /// <summary>
        /// Каталог в составе postgres локалей
        /// </summary>
        string PGBinLocaleName = @"share\locale";

        /// <summary>
        /// Последняя ошибка из перехватчика
        /// </summary>
        public string LastError { get; set; } = string.Empty;

        /// <summary>
        /// Режим отладки PostgreSQL подключения
        /// </summary>
        public bool IsDebug { get; set; } = false;

        /// <summary>
        /// Процесс PG_CTL
        /// </summary>
        public Process PGCTLProcess { get; set; } = null;

        /// <summary>
        /// Признак, что был произведен запуск pg_ctl
        /// </summary>
        bool IsPGCTLExecuted = false;

        /// <summary>
        /// Признак, что процесс запущен
        /// </summary>
        public bool IsRun
        {
            // True only after a StartServer call on this instance got as far as starting pg_ctl.
            get
            {
                if (IsPGCTLExecuted)
                {
                    if (PGCTLProcess != null)
                        return true;
                    
                }

                return false;
            }
        }

        /// <summary>
        /// Стиль запуска процесса cmd
        /// </summary>
        ProcessWindowStyle StartWindowsStyle { get; set; } = ProcessWindowStyle.Minimized;

        /// <summary>
        /// Каталог запуска локального сервера Postgres
        /// </summary>
        protected string pgBinDirectory = string.Empty;

        /// <summary>
        /// Каталог данных
        /// </summary>
        protected string pgDataDirectory = string.Empty;

        /// <summary>
        /// Каталог локалей
        /// </summary>
        protected string pgLocaleDirectory = string.Empty;

        /// <summary>
        /// Корневой каталог установки
        /// </summary>
        protected string pgDirectory = string.Empty;

        /// <summary>
        /// Файл регистрации запуска postgres
        /// </summary>
        protected string pgLogFile = string.Empty;

        /// <summary>
        /// Порт подключения
        /// </summary>
        protected string pgPort = string.Empty;

        /// <summary>
        /// Локаль по умолчанию
        /// </summary>
        public string DefaultLocale { get; set; } = "ru_RU";

        /// <summary>
        /// PATH value for the child processes, with the bin folder first; StartServer builds it,
        /// ForceStopServer does not.
        /// </summary>
        protected string pgPath = string.Empty;

        /// <summary>
        /// The locale folder is written with a backslash, so it is turned into the platform
        /// separator for non-Windows systems.
        /// </summary>
        public LocalPostgreConnector()
        {
            /// Подстановка разделителя каталога в каталог локалей
            PGBinLocaleName = PGBinLocaleName.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Запустить локальный экземпляр PostgreSQL на компьютере
        /// </summary>
        /// <param name="pgDirectoryIn">Каталог, в котором расположена установка PostgreSQL</param>
        /// <param name="port">Порт подключения к БД</param>
        /// <returns>Запуск выполнен успешно</returns>
        public bool StartServer(string pgDirectoryIn, int port)
        {
            return StartServer(pgDirectoryIn, port, false);
        }

        /// <summary>
        /// Запустить локальный экземпляр PostgreSQL на компьютере
        /// </summary>
        /// <param name="pgDirectoryIn">Каталог, в котором расположена установка PostgreSQL</param>
        /// <param name="port">Порт подключения к БД</param>
        /// <param name="InitDB">Инициализация каталога данных PostgreSQL</param>
        /// <returns>Запуск выполнен успешно</returns>
        public bool StartServer(string pgDirectoryIn, int port, bool InitDB)
        {
            bool StartResult = false;

            try
            {
                /// Каталог установки
                if (!Directory.Exists(pgDirectoryIn)) return StartResult;

                // A trailing separator is ensured so that the names below can be appended
                // directly.
                if (pgDirectoryIn.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    pgDirectory = pgDirectoryIn;
                else
                    pgDirectory = pgDirectoryIn + System.IO.Path.DirectorySeparatorChar.ToString();

                pgLogFile = pgDirectory + @"logfile";

                /// Bin каталог
                pgBinDirectory = pgDirectory + PGBinDirectoryName; // "bin";

                /// Каталог данных
                pgDataDirectory = pgDirectory + PGDataDirectoryName; // "data";

                /// Установки каталог локалей
                pgLocaleDirectory = pgDirectory + PGBinLocaleName.Replace('\\', System.IO.Path.DirectorySeparatorChar); // @"share\locale";

                /// Порт запуска
                pgPort = port.ToString();

                /// Информация о запуске процесса
                ProcessStartInfo processStartInfo = new ProcessStartInfo();

                /// Отключение оболочки, прямая загрузка файла
                processStartInfo.UseShellExecute = false;

                /// Добавление аргументов
                if (processStartInfo.EnvironmentVariables.ContainsKey("PATH"))
                    pgPath = pgBinDirectory +
                             System.IO.Path.PathSeparator.ToString() + processStartInfo.EnvironmentVariables["PATH"];
                else
                    pgPath = pgBinDirectory + System.IO.Path.PathSeparator.ToString();

                /// Инициализация каталогов и файла конфигурации Postgre
                if (InitDB)
                {
                    // initdb runs before pg_ctl start because the server cannot start on an empty
                    // data folder.
                    bool tmpBln = PGInitDataBase();
                    if (!tmpBln)
                        return StartResult;
                }

                /// Установка переменных окружения
                processStartInfo.EnvironmentVariables["PGDATA"] = pgDataDirectory;
                // ProcessStartInfo copies the parent environment, so the indexer replaces an
                // inherited PGDATA or similar variable.
                processStartInfo.EnvironmentVariables["PGDATABASE"] = "postgres";
                processStartInfo.EnvironmentVariables["PGUSER"] = "postgres";
                processStartInfo.EnvironmentVariables["PGPORT"] = pgPort;
                processStartInfo.EnvironmentVariables["PGLOCALEDIR"] = pgLocaleDirectory;
                if (processStartInfo.EnvironmentVariables.ContainsKey("PATH"))
                    processStartInfo.EnvironmentVariables["PATH"] = pgPath;
                else
                    processStartInfo.EnvironmentVariables.Add("PATH", pgPath);

                // The log file path is always quoted; the data path is quoted only when it
                // contains a space.
                if (pgDataDirectory.Contains(" "))
                    processStartInfo.Arguments = "-D \"" + pgDataDirectory + "\" -l \"" + pgLogFile + "\" start";
                else
                    processStartInfo.Arguments = "-D " + pgDataDirectory + " -l \"" + pgLogFile + "\" start";

                // No extension is given; on Windows the process start still resolves pg_ctl.exe.
                processStartInfo.FileName = pgBinDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "pg_ctl";

                /// Если включен режим отладдки, то включаем перехват выводимых процессом данных
                if (IsDebug)
                {
                    // With UseShellExecute off, output is redirected only in debug mode; otherwise
                    // the child writes to the inherited console.
                    processStartInfo.RedirectStandardError = true;
                    processStartInfo.RedirectStandardOutput = true;
                }

                processStartInfo.WindowStyle = StartWindowsStyle;

                Process process = new Process();
                process.StartInfo = processStartInfo;

                if (IsDebug)
                {
                    process.OutputDataReceived += PgInitDBProcess_OutputDataReceived;
                    process.ErrorDataReceived += PgInitDBProcess_ErrorDataReceived;
                }

                /// Запуск процесса
                process.Start();
                // pg_ctl start returns once the server is launched, so this waits for pg_ctl and
                // not for the server process.
                process.WaitForExit();

                /// Старт перехвата выводимых процессом данных
                if (IsDebug)
                {
                    // Reading begins only after the process has exited, so lines arrive after
                    // WaitForExit has returned.
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }

                if (process.ExitCode != 0)
                    return StartResult;

                /// Фиксация начала
                PGCTLProcess = process;

                IsPGCTLExecuted = true;
                StartResult = true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, ex.Message);
            }

            return StartResult;
        }

        /// <summary>
        /// Инициализация каталога данных PostgreSQL
        /// </summary>
        bool PGInitDataBase()
        {
            bool StartResult = false;

            try
            {
                /// Информация о запуске процесса
                ProcessStartInfo processStartInfo = new ProcessStartInfo();

                /// Отключение оболочки, прямая загрузка файла
                processStartInfo.UseShellExecute = false;

                /// Добавление аргументов
                /// Установка переменных окружения
                processStartInfo.EnvironmentVariables["PGDATA"] = pgDataDirectory;
                // Same environment as the pg_ctl start so that initdb targets the same data folder
                // and locale.
                processStartInfo.EnvironmentVariables["PGDATABASE"] = "postgres";
                processStartInfo.EnvironmentVariables["PGUSER"] = "postgres";
                processStartInfo.EnvironmentVariables["PGPORT"] = pgPort;
                processStartInfo.EnvironmentVariables["PGLOCALEDIR"] = pgLocaleDirectory;
                if (processStartInfo.EnvironmentVariables.ContainsKey("PATH"))
                    processStartInfo.EnvironmentVariables["PATH"] = pgPath;
                else
                    processStartInfo.EnvironmentVariables.Add("PATH", pgPath);

                /// initdb --locale=ru_RU -U postgres -A trust -E UTF8
                /// Инициализация совместимости таблиц
                processStartInfo.Arguments = "--locale=" + DefaultLocale + " -U postgres -A trust -E UTF8";

                /// initdb
                processStartInfo.FileName = pgBinDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "initdb";

                /// Если включен режим отладдки, то включаем перехват выводимых процессом данных
                if (IsDebug)
                {
                    processStartInfo.RedirectStandardError = true;
                    processStartInfo.RedirectStandardOutput = true;
                }

                Process process = new Process();
                process.StartInfo = processStartInfo;

                if (IsDebug)
                {
                    process.OutputDataReceived += PgInitDBProcess_OutputDataReceived;
                    process.ErrorDataReceived += PgInitDBProcess_ErrorDataReceived;
                }

                /// Запуск процесса
                process.Start();

                /// Старт перехвата выводимых процессом данных
                if (IsDebug)
                {
                    // Unlike in StartServer, reading starts before WaitForExit, so output is
                    // delivered while initdb runs.
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }

                process.WaitForExit();

                if (IsDebug)
                {
                    process.OutputDataReceived -= PgInitDBProcess_OutputDataReceived;
                    process.ErrorDataReceived -= PgInitDBProcess_ErrorDataReceived;
                }

                // The exit code is not checked, so a failed initdb, including on a data folder
                // that is already filled, still counts as success.
                StartResult = true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, ex.Message);
            }

            return StartResult;
        }

        private void PgInitDBProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data is null once the stream closes, so handlers can receive a null string.
            OnProcessOutputError?.Invoke(sender, e.Data);
        }

        private void PgInitDBProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            OnProcessOutput?.Invoke(sender, e.Data);
        }

        /// <summary>
        /// Форсированная остановка процесса
        /// </summary>
        /// <param name="pgDirectoryIn">Рабочей каталог сервера</param>
        public bool ForceStopServer(string pgDirectoryIn, int port)
        {
            if (!Directory.Exists(pgDirectoryIn))
            {
                return false;
            }
            else
            {
                if (pgDirectoryIn.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    pgDirectory = pgDirectoryIn;
                else
                    pgDirectory = pgDirectoryIn + System.IO.Path.DirectorySeparatorChar.ToString();

                // The same path layout is rebuilt as in StartServer, so a fresh instance can stop
                // a server it did not start.
                pgBinDirectory = pgDirectory + PGBinDirectoryName;

                pgDataDirectory = pgDirectory + PGDataDirectoryName;

                pgLocaleDirectory = pgDirectory + PGBinLocaleName.Replace('\\', System.IO.Path.DirectorySeparatorChar);

                pgPort = port.ToString();

                // Force skips the IsRun check, which is false on a fresh instance.
                return StopServer(true);
            }
        }

        /// <summary>
        /// Остановить локальный экземпляр PostgreSQL на компьютере
        /// </summary>
        public bool StopServer()
        {
            return StopServer(false);
        }

        /// <summary>
        /// Остановить локальный экземпляр PostgreSQL на компьютере
        /// </summary>
        public bool StopServer(bool Force)
        {
            bool StopResult = false;

            // Without Force, an instance that never started pg_ctl reports success and runs
            // nothing.
            if (!IsRun && !Force) return true;

            try
            {
                /// Удаление обработчиков получения сообщений процесса pg_ctl
                if (PGCTLProcess != null)
                    if (IsDebug)
                    {
                        PGCTLProcess.OutputDataReceived -= PgInitDBProcess_OutputDataReceived;
                        PGCTLProcess.ErrorDataReceived -= PgInitDBProcess_ErrorDataReceived;
                    }

                /// Информация о запуске процесса
                ProcessStartInfo processStartInfo = new ProcessStartInfo();

                /// Отключение оболочки, прямая загрузка файла
                processStartInfo.UseShellExecute = false;

                /// Добавление аргументов
                /// Установка переменных окружения
                processStartInfo.EnvironmentVariables["PGDATA"] = pgDataDirectory;
                processStartInfo.EnvironmentVariables["PGDATABASE"] = "postgres";
                processStartInfo.EnvironmentVariables["PGUSER"] = "postgres";
                processStartInfo.EnvironmentVariables["PGPORT"] = pgPort;
                processStartInfo.EnvironmentVariables["PGLOCALEDIR"] = pgLocaleDirectory;
                // pgPath stays empty on an instance that has not called StartServer, so after
                // ForceStopServer the child PATH is set to an empty string.
                if (processStartInfo.EnvironmentVariables.ContainsKey("PATH"))
                    processStartInfo.EnvironmentVariables["PATH"] = pgPath;
                else
                    processStartInfo.EnvironmentVariables.Add("PATH", pgPath);

                if (pgDataDirectory.Contains(" "))
                    processStartInfo.Arguments = "-D \"" + pgDataDirectory + "\" stop";
                else
                    processStartInfo.Arguments = "-D " + pgDataDirectory + " stop";

                // pg_ctl is called by its full path, so it is found even with an empty PATH.
                processStartInfo.FileName = pgBinDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "pg_ctl";

                /// Если включен режим отладдки, то включаем перехват выводимых процессом данных
                if (IsDebug)
                {
                    processStartInfo.RedirectStandardError = true;
                    processStartInfo.RedirectStandardOutput = true;
                }

                Process process = new Process();
                process.StartInfo = processStartInfo;

                if (IsDebug)
                {
                    process.OutputDataReceived += PgInitDBProcess_OutputDataReceived;
                    process.ErrorDataReceived += PgInitDBProcess_ErrorDataReceived;
                }

                /// Запуск процесса
                process.Start();

                /// Старт перехвата выводимых процессом данных
                if (IsDebug)
                {
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }

                // pg_ctl stop waits by default until the server has shut down.
                process.WaitForExit();

                if (IsDebug)
                {
                    process.OutputDataReceived -= PgInitDBProcess_OutputDataReceived;
                    process.ErrorDataReceived -= PgInitDBProcess_ErrorDataReceived;
                }

                // The exit code is not checked; a stop on a server that is not running still
                // returns true.
                IsPGCTLExecuted = false;
                StopResult = true;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, ex.Message);
            }

            return StopResult;
        }
    }
}
