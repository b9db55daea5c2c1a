using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.ConfigurationProvider;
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
            string db = XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;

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

            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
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

        /// <summary>
        /// A multithreaded load of a folder in one-type mode with «all languages» ticked: the workers note each language
        /// they save in through the log, which shows it when the run ends, and change no text of the window from their
        /// own threads.
        /// </summary>
        [Fact]
        public void MultithreadedOneTypeLoadWithAllLanguagesLeavesTheWindowToItsThread()
        {
            var manager = LogIn();
            string folder = SavedPersons(manager);
            bool elsewhere = false;
            string log = null;
            Ui.Run(() => Loader(manager),
                main =>
                {
                    int window = Thread.CurrentThread.ManagedThreadId;
                    Ui.Find<TextBox>(main, "ebInfo").TextChanged += (s, e) => elsewhere |= Thread.CurrentThread.ManagedThreadId != window;
                    Load(main, folder);
                    log = Ui.Find<TextBox>(main, "ebInfo").Text;
                    main.Close();
                    return true;
                });
            Assert.False(elsewhere);
            Assert.Contains(manager.Languages().First(), log.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>A new folder with the seeded persons (two documents of one type) written out as XML.</summary>
        static string SavedPersons(DocumentManager manager)
        {
            string folder = Path.Combine(Path.GetTempPath(), "fdxml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (IDocumentInfo info in manager.DocumentsList("STDPerson"))
            {
                IDocument document = manager.DocumentById(info.TypeName, info.ID);
                Assert.True(document.SaveXML(Path.Combine(folder, "STDPerson_" + info.ID + ".xml")));
                manager.DocumentClose(document, true);
            }
            Assert.Equal(2, Directory.GetFiles(folder).Length);
            return folder;
        }

        /// <summary>
        /// FDXMLLoader's form as its constructor builds it, with the given manager logged in and the pooled logins'
        /// parameters (the site file's site, admin/admin): its constructor would log in with the
        /// command line, which here is the test runner's.
        /// </summary>
        static FDXMLLoader.FDXMLLoader Loader(DocumentManager manager)
        {
            var loader = (FDXMLLoader.FDXMLLoader)FormatterServices.GetUninitializedObject(typeof(FDXMLLoader.FDXMLLoader));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(loader, null);
            var logPars = new LoginParameters { FileName = Path.GetFullPath("MITEBEXSites.xml"), SiteName = "zalvevel", Login = "admin", Password = "admin" };
            var fields = new Dictionary<string, object>
            {
                ["logPars"] = logPars, ["documentManager"] = manager, ["Site"] = string.Empty, ["loaded_docs_object"] = new object(),
                ["Languages"] = new List<string>(), ["full_log_"] = string.Empty, ["full_log_lock"] = new object(),
                ["Config_file"] = string.Empty, ["Site_name"] = string.Empty, ["User_name"] = string.Empty, ["User_password"] = string.Empty, ["XML_Path_in"] = string.Empty,
            };
            foreach (var field in fields)
                typeof(FDXMLLoader.FDXMLLoader).GetField(field.Key, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(loader, field.Value);
            typeof(FDXMLLoader.FDXMLLoader).GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loader, null);
            return loader;
        }

        /// <summary>Loads the folder's STDPerson files with all languages, multithreaded (two threads), by the Load button.</summary>
        static void Load(Form main, string folder)
        {
            Ui.Find<CheckBox>(main, "checkBoxDirectory").Checked = true;
            Ui.Find<BELLERIA.GUI.Win.PathSelect>(main, "pathSelectGeneratorTemplate").Path = folder;
            Ui.Find<CheckBox>(main, "checkBoxOneType").Checked = true;
            Ui.Find<ComboBox>(main, "comboBoxType").Text = "STDPerson";
            Ui.Find<CheckBox>(main, "checkBoxExtendAllLanguages").Checked = true;
            Ui.Find<CheckBox>(main, "checkBoxMT").Checked = true;
            Ui.Find<NumericUpDown>(main, "numericUpDownMaxThreads").Value = 2;
            Ui.Find<Button>(main, "buttonLoadXML").PerformClick();
        }
    }
}
