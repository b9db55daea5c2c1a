/*
 * Creates a SQL Server database through an sa login to master when no database of that name exists
 * yet, then runs a script file on the same connection. CreateDBExecuteScript opens the connection,
 * looks the name up in master.sys.databases, issues CREATE DATABASE if needed, reads the file and
 * passes its text to DBInstall_executeScript_with_GO. That method cuts the text into batches at
 * lines holding only GO and hands each non-blank batch to DBInstall_executeScript. Exceptions in
 * the outer method are written to debug output and returned as false.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.DLL.DataProvider.SQL.Microsoft
{
    public static class DBInstaller
    {
        /// <summary>
        /// DBが存在しない場合に新規作成＋スクリプト実行を行います。
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="Port"></param>
        /// <param name="DB_Name"></param>
        /// <param name="saPassword"></param>
        /// <param name="DBInstallScriptFile">GOを区切りにした空行を作らないと意図しないエラーが発生する可能性があります</param>
        /// <returns></returns>
        public static bool CreateDBExecuteScript(string Server, string Port, string DB_Name, string saPassword, string DBInstallScriptFile)
        {
            bool status = true;
            #region [DBをinstall]
            try
            {
                //ポートが指定されない場合はデフォルトポート
                string dbPort = (string.IsNullOrWhiteSpace(Port)) ? "5432" : Port;
                SqlConnectionStringBuilder s = new();
                // With a port, SQL Server's "server,port" form is built, e.g. Server "db01" and
                // Port "1433" give "db01,1433"; with a blank port the server name is used alone.
                s.DataSource = (string.IsNullOrWhiteSpace(Port)) ? Server : Server + "," + dbPort;
                s.UserID = "sa";
                s.Password = saPassword;
                // The login targets master because the requested database may not exist yet.
                s.InitialCatalog = "master";
                s.PersistSecurityInfo = true;
                string connectionString = s.ConnectionString;

                SqlConnection conn = new(connectionString);
                conn.Open();

                if (conn.State != System.Data.ConnectionState.Open)
                    return false;

                {
                    bool isDbExist = false;

                    // ExecuteScalar returns null when no row matches, so a missing database leaves
                    // isDbExist false.
                    SqlCommand cmd = new("SELECT name FROM master.sys.databases WHERE name = @name", conn);
                    cmd.Parameters.AddWithValue("@name", DB_Name);
                    object result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        //result値が string型のとき
                        if (result is string)
                        {
                            // The comparison ignores case, so an existing "Sales" matches a
                            // requested "sales".
                            if (result.ToString()!.ToLower() == DB_Name.ToLower())
                            {
                                isDbExist = true;
                            }
                        }
                    }
                    cmd.Dispose();
                    cmd = null;
                    #region [DBがまだ存在しなければ作成する]
                    if (!isDbExist)
                    {
                        cmd = new SqlCommand("USE [master]", conn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                        // Doubling each ] keeps the name inside one bracketed identifier, e.g. a]b
                        // becomes [a]]b].
                        cmd = new SqlCommand("CREATE DATABASE [" + DB_Name.Replace("]", "]]") + "]", conn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }
                    #endregion

                    // ディレクトリパスは絶対パスで指定する必要がある
                    string script = System.IO.File.ReadAllText(DBInstallScriptFile);

                    // The connection is still on master here, so the script runs there unless it
                    // switches database itself; with riseError false a failing batch is only
                    // logged and later batches still run.
                    DBInstall_executeScript_with_GO(conn, script, false);

                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }
            catch (Exception ex)
            {
                // A failed connection, a SQL error or a missing or unreadable script file all end
                // here as false.
                Debug.WriteLine(ex.Message);
                return false;
            }
            #endregion
            return status;
        }

        /// <summary>
        /// SQLのクエリ種類が複数ある場合、GO を行頭に記述し改行する
        /// GOを行頭に記述し改行するのは空行を区切りとして認識させるためです。
        /// GO行頭改行を行わない場合はエラーとなる場合があります。
        /// </summary>
        /// <param name="sql_connection"></param>
        /// <param name="script"></param>
        /// <param name="riseError">エラー時にfalseを返しメソッドを終了する場合はture</param>
        /// <returns></returns>
        private static bool DBInstall_executeScript_with_GO(SqlConnection sql_connection, string script, bool riseError)
        {
            // Lines collect in section until a separator line flushes them as one batch; e.g.
            // "CREATE TABLE t(a int)", "go", "INSERT t VALUES(1)" yields two batches, the second
            // run after the loop.
            try
            {
                StringReader sr = new(script);
                string? str = null;

                string section = string.Empty;
                str = sr.ReadLine();
                while (str != null)
                {
                    // Only a line that is GO alone, in any case and with surrounding spaces,
                    // separates batches; "GO 5" stays inside the batch text.
                    if (str.Trim().ToLower() != "go")
                        section += str + Environment.NewLine;
                    else
                    {
                        //sectionにGO以外でなにか文字列が含まれている場合
                        if (!String.IsNullOrWhiteSpace(section))
                            if (!DBInstall_executeScript(sql_connection, section, riseError))
                                if (riseError)
                                    return false;
                        //初期化
                        section = string.Empty;
                    }
                    str = sr.ReadLine();
                }
                //最後のGO以降に残った部分を実行する
                if (!String.IsNullOrWhiteSpace(section))
                    if (!DBInstall_executeScript(sql_connection, section, riseError))
                        if (riseError)
                            return false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// SQL Serverに対して、指定したスクリプト実行する。
        /// </summary>
        /// <param name="sql_connection"></param>
        /// <param name="script"></param>
        /// <param name="riseError"></param>
        /// <returns></returns>
        private static bool DBInstall_executeScript(SqlConnection sql_connection, string script, bool riseError)
        {
            try
            {
                // Each batch gets its own command on the shared open connection; errors are logged
                // and turned into false rather than thrown.
                SqlCommand cmd = new SqlCommand(script, sql_connection);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return false;
            }
            return true;
        }
    }
}
