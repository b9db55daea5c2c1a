using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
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
            string folder = Path.Combine(Path.GetTempPath(), "fdxml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "settings.xml");

            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            var settings = (BELLERIA.BLL.Document.Document)manager.DictionaryByTypeName("FDDBSettings", true);
            settings.LoadAll();
            Assert.True(settings.SaveXML(file));
            manager.Logout();

            string name = "Loaded " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var xml = new XmlDocument();
            xml.Load(file);
            xml.DocumentElement.SetAttribute("Name", name);
            xml.Save(file);

            var loader = Process.Start(new ProcessStartInfo("mono", $"FDXMLLoader.exe MITEBEXSites.xml zalvevel admin admin \"{folder}\"") { UseShellExecute = false });
            Assert.True(loader.WaitForExit(120000));
            Assert.Equal(0, loader.ExitCode);

            using (var connection = new NpgsqlConnection("Server=localhost;Port=5432;Database=zalvevel;User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT name FROM fd_document WHERE typename = 'FDDBSettings'", connection))
                    Assert.Equal(name, command.ExecuteScalar());
            }
        }

        /// <summary>
        /// The extended-language load of FDXMLLoader, for a row whose language is not the source language,
        /// saves the row's localized copy: the localized value given in it is what the database holds.
        /// </summary>
        [Fact]
        public void ExtendedLanguageLoadSavesTheLocalizedRow()
        {
            string file = Path.Combine(Path.GetTempPath(), "fdxml-" + Guid.NewGuid().ToString("N") + ".xml");
            string db = XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            string sample = "Sample " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            Guid id = new Guid("3897a307-dedf-4018-8538-c90a9686f7f9"); // the FIELDTYPE String (99_z21_objecttype.sql)
            Assert.True(manager.DocumentById("FIELDTYPE", id, true).SaveXML(file));

            IDocument document = manager.GetDocumentAssembly("FIELDTYPE");
            Assert.True(document.LoadXML(file));
            IRowCollection rows = ((IPieceCollection)document).PieceByKey("FIELDTYPE");
            IRow row = rows[0];
            row.GetLocalized("ru_ru", true, true).FieldByName("SampleValue").AssignValue(sample);

            var loader = FormatterServices.GetUninitializedObject(typeof(FDXMLLoader.FDXMLLoader));
            try
            {
                Assert.True((bool)typeof(FDXMLLoader.FDXMLLoader).GetMethod("rowcollection_save_from_xml_to_db", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loader, new object[] { manager, rows, "ru_ru", string.Empty, false }));
                using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
                {
                    connection.Open();
                    using (var command = new NpgsqlCommand("SELECT samplevalue FROM fieldtype WHERE documentid = '" + id + "'", connection))
                        Assert.Equal(sample, command.ExecuteScalar());
                }
            }
            finally
            {
                Assert.True(manager.RowSave(row, out result));
                manager.Logout();
            }
        }
    }
}
