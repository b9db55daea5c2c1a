using System;
using System.IO;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>Writes a site file of the program's format into a temporary folder.</summary>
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
    }
}
