using System;
using System.IO;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.Core.Tests
{
    /// <summary>Writes a site file of the program's format into a temporary folder, and logs in through it.</summary>
    static class SiteFile
    {
        public static string Database => Environment.GetEnvironmentVariable("ZALVEVEL_TEST_DB") ?? "zalvevel_test";

        public static string Write(string provider = "BELLERIA.DLL.DataProvider.SQL.PostgreSQL", string platform = "BELLERIA")
        {
            string path = Path.Combine(Path.GetTempPath(), "sites-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path,
                $"<root platform=\"{platform}\" version=\"1.0\">" +
                $"<SITE Name=\"local\" Crypted=\"False\" Server=\"localhost\" DB=\"{Database}\" USER=\"zalvevel\" PASSWORD=\"zalvevel\" " +
                $"TIMEOUT=\"30\" PROVIDER=\"{provider}\" INTEGRATED=\"False\" INTEGRATEDARM=\"False\" IMAGES=\"\" LAYOUTS=\"\" TEMP=\"\" Port=\"5432\" />" +
                "</root>");
            return path;
        }

        /// <summary>Logs a user in to the test database, as the program's login does.</summary>
        public static DocumentManager LogIn(string user = "admin", string password = "admin")
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect(Write()));
            Assert.Equal(LoginResult.Success, manager.Login("local", user, password, false, out ExecutionResult result));
            return manager;
        }
    }
}
