/*
 * Drives the FDXMLSaver form end to end inside Ui.Run: a Windows Forms timer answers the login
 * dialog shown while the form starts, and then the form's controls are set and its Save button is
 * clicked. The exported file for the FDDBSettings document is then compared, field by field, with
 * the values read directly from the site's database.
 */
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
            // The database name comes from the DB attribute of the first SITE element in the site
            // file, so the query below reads the same database the saver used.
            string db = XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            string log = null;

            Ui.Run(() =>
                {
                    // The timer ticks on the UI thread every 300 ms while the dialog's message
                    // loop runs, and it stops at the first tick on which Ui.LogIn reports success.
                    var login = new Timer { Interval = 300 };
                    login.Tick += (s, e) => { if (Ui.LogIn("admin", "admin")) login.Stop(); };
                    login.Start();
                    return new FDXMLSaver.FDXMLSaver();
                },
                main =>
                {
                    // The folder is not created here, so the File.Exists check below needs the
                    // export itself to have made it.
                    Ui.Find<BELLERIA.GUI.Win.PathSelect>(main, "pathSelectXMLSave").Path = folder;
                    Ui.Find<CheckBox>(main, "checkBoxAll").Checked = true;
                    Ui.Find<Button>(main, "buttonSave").PerformClick();
                    // The log text is kept as the failure message in case the expected file is
                    // missing.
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
                    // The file name joins the type name and the document ID, in the default
                    // hyphenated GUID format.
                    string file = Path.Combine(folder, "FDDBSettings_" + reader.GetGuid(0) + ".xml");
                    Assert.True(File.Exists(file), log);
                    XElement root = XDocument.Load(file).Root, row = root.Element("DBSettings_rows").Element("DBSettings");
                    Assert.Equal(reader.GetString(1), (string)root.Attribute("Name"));
                    Assert.Equal(reader.GetString(2), (string)row.Attribute("DBVersion"));
                    Assert.Equal(reader.GetInt32(3), (int)row.Attribute("SessionsStore"));
                    Assert.Equal(reader.GetInt32(4), (int)row.Attribute("LockType"));
                }
            }
            // The folder is removed only when every assertion has passed.
            Directory.Delete(folder, true);
        }
    }
}
