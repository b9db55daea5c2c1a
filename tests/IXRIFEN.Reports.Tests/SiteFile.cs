using System;
using System.IO;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>Writes a site file of the program's format into a temporary folder, and logs in through it.</summary>
    static class SiteFile
    {
        public static string Database => Environment.GetEnvironmentVariable("ZALVEVEL_TEST_DB") ?? "zalvevel_test";

        public static string Write()
        {
            string path = Path.Combine(Path.GetTempPath(), "sites-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path,
                "<root platform=\"BELLERIA\" version=\"1.0\">" +
                $"<SITE Name=\"local\" Crypted=\"False\" Server=\"localhost\" DB=\"{Database}\" USER=\"zalvevel\" PASSWORD=\"zalvevel\" " +
                "TIMEOUT=\"30\" PROVIDER=\"BELLERIA.DLL.DataProvider.SQL.PostgreSQL\" INTEGRATED=\"False\" INTEGRATEDARM=\"False\" IMAGES=\"\" LAYOUTS=\"\" TEMP=\"\" Port=\"5432\" />" +
                "</root>");
            return path;
        }

        /// <summary>Logs admin in to the test database, as the program's login does.</summary>
        public static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect(Write()));
            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }
    }
}
