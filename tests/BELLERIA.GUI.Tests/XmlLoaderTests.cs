/*
 * Exports the seeded FDDBSettings document to XML through a logged-in DocumentManager, changes the
 * root Name attribute in that file, then runs FDXMLLoader under mono over the folder and reads the
 * stored name straight from the database. The manager session ends before the loader starts, so
 * the folder on disk is the only link between the two halves.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using BELLERIA.BLL;
using BELLERIA.Common;
using Npgsql;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class XmlLoaderTests
    {
        /// <summary>
        /// A document written out as XML by the document itself, with a changed name, is loaded back by
        /// FDXMLLoader started with its own command line (site file, site, user, password, folder).
        /// </summary>
        [Fact]
        public void FDXMLLoaderLoadsAFolderOfDocumentXml()
        {
            // A fresh GUID-named folder keeps the loader from picking up XML left by another run.
            string folder = Path.Combine(Path.GetTempPath(), "fdxml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "settings.xml");

            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            var settings = (BELLERIA.BLL.Document.Document)manager.DictionaryByTypeName("FDDBSettings", true);
            // LoadAll runs before SaveXML so that the document's data is loaded when it is written
            // out.
            settings.LoadAll();
            Assert.True(settings.SaveXML(file));
            manager.Logout();

            // Eight hex characters of a new GUID make the name unique, so a name stored by an
            // earlier run cannot satisfy the final check.
            string name = "Loaded " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var xml = new XmlDocument();
            xml.Load(file);
            xml.DocumentElement.SetAttribute("Name", name);
            xml.Save(file);

            var loader = Process.Start(new ProcessStartInfo("mono", $"FDXMLLoader.exe MITEBEXSites.xml zalvevel admin admin \"{folder}\"") { UseShellExecute = false });
            // WaitForExit returns false after 120000 ms, which is two minutes, so a hung loader
            // fails the test instead of blocking it.
            Assert.True(loader.WaitForExit(120000));
            Assert.Equal(0, loader.ExitCode);

            using (var connection = new NpgsqlConnection("Server=localhost;Port=5432;Database=zalvevel;User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                // ExecuteScalar gives only the first row's name, so the check assumes there is one
                // FDDBSettings document.
                using (var command = new NpgsqlCommand("SELECT name FROM fd_document WHERE typename = 'FDDBSettings'", connection))
                    Assert.Equal(name, command.ExecuteScalar());
            }
        }
    }
}
