/*
 * Runs one parameterised SQL query against the test database over a new connection and returns the
 * first column of the first row, so tests can check what the program stored without going through
 * it.
 */
using System;
using Npgsql;

namespace BELLERIA.Core.Tests
{
    /// <summary>Reads the test database directly, to see what the program left there.</summary>
    static class Database
    {
        public static object Scalar(string sql, params (string name, object value)[] parameters)
        {
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={SiteFile.Database};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    foreach (var (name, value) in parameters)
                        command.Parameters.AddWithValue(name, value);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// count(*) comes back as a PostgreSQL bigint, which Npgsql returns as a long; a session
        /// counts as open while its closed column is NULL.
        /// </summary>
        public static long OpenSessions() => (long)Scalar("SELECT count(*) FROM fd_session WHERE closed IS NULL");
    }
}
