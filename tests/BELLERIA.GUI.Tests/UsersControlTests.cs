using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>FDUsers' collection control (BELLERIA.GUI.Win.Objects.FDUsers.dll).</summary>
    public class UsersControlTests
    {
        /// <summary>
        /// Loaded by its class name from the program's folder, the users' control opens on a form with its list and its
        /// tab page holding the user's row editor.
        /// </summary>
        [Fact]
        public void UsersControlOpensWithItsTabs()
        {
            var control = (Control)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Objects.FDUsers", "UsersControlTab");
            Assert.NotNull(control);
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            try
            {
                var tabs = control.Controls.Find("tabControlMain", false).OfType<TabControl>().Single();
                TabPage page = tabs.TabPages.Cast<TabPage>().Single();
                Assert.Equal("tabPageUsersControl", page.Name);
                Assert.Equal("UsersRowControl", page.Controls.Cast<Control>().Single().GetType().Name);
                Assert.Equal("UsersControlOnTab", control.Controls.Find("UsersControl", false).Single().GetType().Name);
            }
            finally
            {
                form.Close();
            }
        }

        static DocumentManager LogIn(string login, string password)
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", login, password, false, out ExecutionResult result));
            return manager;
        }

        static IRow Approver(IDocument document) =>
            ((BELLERIA.BLL.Document.Document)document).PieceByKey("Users").Rows.Cast<IRow>()
                .First(r => (string)r.FieldByName("Login").FieldValue == "approver");

        /// <summary>
        /// The seeded users' document opens through the loaders MainMDI joins (DocumentManager, then
        /// GUIManager.DocumentTypedControl with the workplace of the role) in its control, listing its logins, and a login's row takes a
        /// new domain name that a new session reads back; its password is left as it was.
        /// </summary>
        [Fact]
        public void UsersDocumentOpensAndALoginTakesAnEdit()
        {
            var manager = LogIn("admin", "admin");
            IDocument document = manager.DocumentById("FDUsers", manager.DocumentsList("FDUsers").First().ID, false);
            var guiManager = new BELLERIA.GUI.Win.GUIManager(manager);
            new ZalveVel.WorkPlaceController().Init(guiManager, manager, manager.UserRoles().Single(r => r.Key == "ZalveVel").Value);
            var control = guiManager.DocumentTypedControl(document, false, false);
            Assert.Equal("FDUsersObjectControlTab", control.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            var list = ((Control)control).Controls.Find("dataGridViewMain", true).OfType<DataGridView>().Single();
            Assert.Equal(((BELLERIA.BLL.Document.Document)document).PieceByKey("Users").Rows.Cast<IRow>().Count(), list.Rows.Count);
            IRow approver = Approver(document);
            string domain = "zalvevel" + DateTime.Now.Ticks % 10000;
            approver.FieldByName("DomainName").FieldValue = domain;
            Assert.True(approver.Save(), document.LastError?.Message);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn("admin", "admin");
            document = manager.DocumentById("FDUsers", document.DocumentID, false);
            Assert.Equal(domain, Approver(document).FieldByName("DomainName").FieldValue);
            manager.DocumentClose(document, true);
            manager.Logout();
            LogIn("approver", "approver").Logout();
        }
    }
}
