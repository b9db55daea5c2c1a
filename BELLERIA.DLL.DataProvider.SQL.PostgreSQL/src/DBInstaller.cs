using Npgsql;
using System;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.DLL.DataProvider.SQL.PostgreSQL
{
    /// <summary>
    /// Инсталятор БД
    /// </summary>
    public static class DBInstaller
    {
        /// <summary>
        /// Создание БД и выполнение SQL скрипта
        /// </summary>
        /// <param name="Server">Ip адрес сервера</param>
        /// <param name="Port">Порт доступа</param>
        /// <param name="DB_Name">Имя БД</param>
        /// <param name="PostgrePassword">Пароль суперпользователя</param>
        /// <param name="DBInstallScriptFile">файл скрипта для выполнения</param>
        /// <returns>Операция выполнена</returns>
        public static bool CreateDBExecuteScript(String Server, String Port, String DB_Name, String PostgrePassword, String DBInstallScriptFile)
        {
            bool ReturnResult = true;

            try
            {
                // A blank or whitespace port falls back to PostgreSQL's standard port 5432.
                string Port2 = string.IsNullOrWhiteSpace(Port) ? "5432" : Port;

                // No Database key is set, because this connection only checks for and creates the
                // target database.
                string DataPath = "Server=" + Server + ";Port=" + Port2 + ";User Id=postgres;Password=" + PostgrePassword + ";";
                NpgsqlConnection conn = new NpgsqlConnection(DataPath);
                conn.Open();

                bool exists = false;

                string sqlCheckDB = "SELECT 1 FROM pg_database WHERE datname=@dbname";
                using (NpgsqlCommand cmd = new NpgsqlCommand(sqlCheckDB, conn))
                {
                    // A null name is sent as DBNull, so the query matches no row and the code goes
                    // on to create the database.
                    cmd.Parameters.AddWithValue("dbname", (object)DB_Name ?? DBNull.Value);
                    // ExecuteScalar returns null when pg_database has no matching row.
                    exists = (cmd.ExecuteScalar() != null);
                }

                NpgsqlCommand cm1 = null;
                if (!exists)
                {
                    // The name is quoted as an identifier by doubling embedded quotes. For
                    // example, my"db becomes "my""db". Because it is quoted, the name keeps its
                    // exact case.
                    string quotedName = "\"" + DB_Name.Replace("\"", "\"\"") + "\"";
                    cm1 = new NpgsqlCommand("CREATE DATABASE " + quotedName + " WITH OWNER = postgres ENCODING = 'UTF8' CONNECTION LIMIT = -1;", conn);
                    cm1.ExecuteNonQuery();
                    cm1.Dispose();
                    cm1 = null;
                }

                // The first connection is closed because the script has to run inside the new
                // database, which needs a connection string that names it.
                conn.Close();
                conn.Dispose();
                conn = null;

                // The longer connection and command timeouts (150 and 350 seconds) allow for a
                // large install script.
                DataPath = "Server=" + Server + ";Port=" + Port2 + ";User Id=postgres;Password=" + PostgrePassword + ";Database=" + DB_Name + ";Timeout=150;CommandTimeout=350;";
                conn = new NpgsqlConnection(DataPath);
                conn.Open();

                // The whole file is sent as a single command, so its statements run in one round
                // trip.
                string SQL_Script = File.ReadAllText(DBInstallScriptFile);
                cm1 = new NpgsqlCommand(SQL_Script, conn);
                cm1.ExecuteNonQuery();
                cm1.Dispose();
                cm1 = null;

                conn.Close();
                conn.Dispose();
                conn = null;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing script file, yields false, and the message goes
                // only to debug output.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }

            return ReturnResult;
        }

        /// <summary>
        /// Запустить локальный сервер PostgreSQL с иницализацией каталога БД
        /// </summary>
        /// <param name="Path">Путь к каталогу локальной установки postgres</param>
        /// <param name="Port">Порт доступа</param>
        /// <returns>Операция выполнена успешно</returns>
        public static bool StartLocalPostgreServerInit(string Path, string Port)
        {
            return StartLocalPostgreServer(Path, Port, true);
        }

        /// <summary>
        /// Запустить локальный сервер PostgreSQL
        /// </summary>
        /// <param name="Path">Путь к каталогу локальной установки postgres</param>
        /// <param name="Port">Порт доступа</param>
        /// <param name="Init">Инициализация каталога данных файлами в случае, если каталог данных не пуст</param>
        /// <returns>Операация выполнена успешно</returns>
        public static bool StartLocalPostgreServer(string Path, string Port, bool Init)
        {
            int port = -1;
            // A port that is not an integer returns false before any process is started.
            if (!int.TryParse(Port, out port))
                return false;
            else
            {
                LocalPostgreConnector postgreConnector = new LocalPostgreConnector();
                // initdb is always requested here, whatever Init is. The result of StartServer is
                // not checked, so the return value depends only on parsing the port.
                postgreConnector.StartServer(Path, port, true);

                if (Init)
                {
                    try
                    {
                        string Passwd = string.Empty;

                        // The password is empty because StartServer ran initdb with trust
                        // authentication.
                        String DataPath = "Server=127.0.0.1;Port=" + port.ToString() + ";User Id=postgres;Password=" + Passwd + ";";
                        NpgsqlConnection conn = new NpgsqlConnection(DataPath);
                        conn.Open();

                        // ALTER SYSTEM stores the value in the server's auto configuration, and
                        // max_locks_per_transaction takes effect only after a restart.
                        NpgsqlCommand cmd = cmd = new NpgsqlCommand("ALTER SYSTEM SET max_locks_per_transaction TO 1000;", conn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;

                        conn.Close();
                        conn = null;
                    }
                    catch (Exception ex)
                    {
                        // A failure here is only written to debug output, and the method still
                        // returns true.
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                    }
                }

                postgreConnector = null;
                return true;
            }
        }

        /// <summary>
        /// Остановить локальный сервер PostgreSQL
        /// </summary>
        /// <param name="Path">Путь к каталогу локальной установки postgres</param>
        /// <param name="Port">Порт доступа</param>
        /// <returns>Операция выполнена успешно</returns>
        public static bool StopLocalPostgreServer(string Path, string Port)
        {
            int port = -1;
            if (!int.TryParse(Port, out port))
                return false;
            else
            {
                LocalPostgreConnector postgreConnector = new LocalPostgreConnector();
                // ForceStopServer rebuilds the paths from Path and runs pg_ctl stop even though
                // this new connector never started the server. Its result is not checked.
                postgreConnector.ForceStopServer(Path, port);
                postgreConnector = null;

                return true;
            }
        }
    }
}
