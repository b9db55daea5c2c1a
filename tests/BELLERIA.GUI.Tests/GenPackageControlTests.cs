using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Npgsql;
using Xunit;
using GENPACKAGE = BELLERIA.BLL.Objects.GENPACKAGE;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The generation package GENPACKAGE in its GUI object, loaded as MainMDI.ShowDocument loads it: the
    /// seeded package through DocumentManager.DocumentById and GUIManager.DocumentTypedControl
    /// (BELLERIA.GUI.Win.Objects.GENPACKAGE.dll), shown on a form, edited, saved and reopened in a new session.
    /// </summary>
    public class GenPackageControlTests
    {
        static Guid Seeded()
        {
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = 'GENPACKAGE' ORDER BY created LIMIT 1", connection))
                    return (Guid)command.ExecuteScalar();
            }
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            return manager;
        }

        /// <summary>
        /// The package's targets on their tab, shown in the background as ShowData(false) does: their list is set up on
        /// the window's thread (no text or state of the tab's controls changes on another thread).
        /// </summary>
        [Fact]
        public void TargetsShownInTheBackgroundAreSetUpOnTheWindowsThread()
        {
            var manager = LogIn();
            Ui.AssertShownInTheBackgroundOnTheWindowsThread(manager, manager.DocumentById("GENPACKAGE", Seeded(), false),
                "BELLERIA.GUI.Win.Objects.GENPACKAGE.GENERATOR_TARGETControlOnTab", "GENERATOR_TARGET");
        }

        [Fact]
        public void PackageOpensTakesAnEditAndRefusesALongTargetName()
        {
            Guid id = Seeded();
            string queue = "queue " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            var package = (GENPACKAGE.Document)manager.DocumentById("GENPACKAGE", id, false);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(package, false, false);
            Assert.Equal("GENPACKAGEObjectControlTab", control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            var target = package.GENERATOR_TARGETCollection.Rows.Cast<GENPACKAGE.GENERATOR_TARGET>().Single();
            // A target's name takes 255 characters at most: a longer one is cut.
            string name = target.Name;
            target.Name = new string('x', 300);
            Assert.Equal(255, target.Name.Length);
            target.Name = name;
            target.QueueName = queue;
            Assert.True(target.Save(), package.LastError?.Message);
            Assert.True(manager.DocumentSave(package), package.LastError?.Message);
            form.Close();
            manager.DocumentClose(package, true);
            manager.Logout();

            manager = LogIn();
            package = (GENPACKAGE.Document)manager.DocumentById("GENPACKAGE", id, false);
            target = package.GENERATOR_TARGETCollection.Rows.Cast<GENPACKAGE.GENERATOR_TARGET>().Single();
            Assert.Equal(queue, target.QueueName);
            Assert.Equal(name, target.Name);
            manager.DocumentClose(package, true);
            manager.Logout();
        }
    }
}
