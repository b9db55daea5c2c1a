using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class XmlSaverTests
    {
        /// <summary>
        /// FDXMLSaver's own form: the login dialog it shows while it starts is answered, then the
        /// all-types export to a new folder is started with its Save button; the seeded database
        /// settings land in a file named by their type and document ID, with their fields.
        /// </summary>
        [Fact]
        public void FDXMLSaverExportsEveryTypeToAFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fdxmlsaver-" + Guid.NewGuid().ToString("N"));
            string db = XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            string log = null;

            Ui.Run(SaverLoggingIn,
                main =>
                {
                    Ui.Find<BELLERIA.GUI.Win.PathSelect>(main, "pathSelectXMLSave").Path = folder;
                    Ui.Find<CheckBox>(main, "checkBoxAll").Checked = true;
                    Ui.Find<Button>(main, "buttonSave").PerformClick();
                    log = Ui.Find<TextBox>(main, "textLog").Text;
                    main.Close();
                    return true;
                });

            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid, name, dbversion, sessionsstore, locktype FROM fd_document JOIN dbsettings USING (documentid) WHERE typename = 'FDDBSettings'", connection))
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    string file = Path.Combine(folder, "FDDBSettings_" + reader.GetGuid(0) + ".xml");
                    Assert.True(File.Exists(file), log);
                    XElement root = XDocument.Load(file).Root, row = root.Element("DBSettings_rows").Element("DBSettings");
                    Assert.Equal(reader.GetString(1), (string)root.Attribute("Name"));
                    Assert.Equal(reader.GetString(2), (string)row.Attribute("DBVersion"));
                    Assert.Equal(reader.GetInt32(3), (int)row.Attribute("SessionsStore"));
                    Assert.Equal(reader.GetInt32(4), (int)row.Attribute("LockType"));
                }
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A document whose export fails (its file's name is taken by a folder) in the all-types JSON export on two
        /// threads: the run logs the failure, goes on with the other documents and ends with the Save button enabled
        /// again, and its pooled managers are logged out.
        /// </summary>
        [Fact]
        public void FDXMLSaverGoesOnPastADocumentThatFailsToSave()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fdxmlsaver-" + Guid.NewGuid().ToString("N"));
            string db = XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            string connectionString = $"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel";
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = 'FDDBSettings'", connection))
                    Directory.CreateDirectory(Path.Combine(folder, "FDDBSettings_" + (Guid)command.ExecuteScalar() + ".json"));
            }
            Func<long> openSessions = () =>
            {
                using (var connection = new NpgsqlConnection(connectionString))
                {
                    connection.Open();
                    using (var command = new NpgsqlCommand("SELECT count(*) FROM fd_session WHERE closed IS NULL", connection))
                        return (long)command.ExecuteScalar();
                }
            };
            long sessionsBefore = 0, sessionsAfter = -1;
            bool enabledAfterParallel = false;
            int written = 0;

            Ui.Run(SaverLoggingIn,
                main =>
                {
                    Ui.Find<BELLERIA.GUI.Win.PathSelect>(main, "pathSelectXMLSave").Path = folder;
                    Ui.Find<CheckBox>(main, "checkBoxAll").Checked = true;
                    Ui.Find<CheckBox>(main, "checkBoxJSON").Checked = true;
                    Ui.Find<CheckBox>(main, "checkBoxMT").Checked = true;
                    Ui.Find<NumericUpDown>(main, "numericUpDownMaxThreads").Value = 2;
                    sessionsBefore = openSessions();
                    Ui.Find<Button>(main, "buttonSave").PerformClick();
                    sessionsAfter = openSessions();
                    enabledAfterParallel = Ui.Find<Button>(main, "buttonSave").Enabled;
                    written = Directory.GetFiles(folder, "FDLanguages_*.json").Length;
                    main.Close();
                    return true;
                });

            Directory.Delete(folder, true);
            Assert.True(enabledAfterParallel);
            Assert.Equal(sessionsBefore, sessionsAfter);
            Assert.Equal(1, written);
        }

        /// <summary>FDXMLSaver as its program makes it, its login dialog answered admin/admin.</summary>
        static Form SaverLoggingIn()
        {
            var login = new Timer { Interval = 300 };
            login.Tick += (s, e) => { if (Ui.LogIn("admin", "admin")) login.Stop(); };
            login.Start();
            return new FDXMLSaver.FDXMLSaver();
        }

        /// <summary>
        /// A login dialog closed without logging in stops FDXMLSaver's start: its settings are not saved and the
        /// form is left disposed, so the program does not show it.
        /// </summary>
        [Fact]
        public void FDXMLSaverStopsWhenItsLoginIsCancelled()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FDXMLSaver.FDXMLSaver).Assembly
                .GetType("BELLERIA.Utility.FDXMLSaver.Properties.Settings").GetProperty("Default").GetValue(null);
            bool saved = false;
            System.Configuration.SettingsSavingEventHandler saving = (s, e) => { saved = true; e.Cancel = true; };
            settings.SettingsSaving += saving;
            FDXMLSaver.FDXMLSaver saver = null;
            Exception failure = null;
            var thread = new System.Threading.Thread(() =>
            {
                var cancel = new Timer { Interval = 300 };
                cancel.Tick += (s, e) =>
                {
                    Form dialog = Ui.OpenForm("loginForm");
                    if (dialog == null) return;
                    cancel.Stop();
                    dialog.Close();
                };
                cancel.Start();
                try { saver = new FDXMLSaver.FDXMLSaver(); }
                catch (Exception ex) { failure = ex; }
                cancel.Stop();
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            bool finished = thread.Join(TimeSpan.FromMinutes(1));
            settings.SettingsSaving -= saving;

            Assert.True(finished, "the program did not finish");
            Assert.Null(failure);
            Assert.False(saved);
            Assert.True(saver.IsDisposed);
        }
    }
}
