using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;
using FDRoles = BELLERIA.BLL.Objects.FDRoles;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The role document as the workplace opens it, and what the workplace reads of it at the next login.</summary>
    public class WorkplaceRoleTests
    {
        static readonly Guid DraftsJournal = new Guid("b1052c3b-4614-443f-8a04-3edbe73f2b2c"); // WorkPlace.MainMenu.cs, RALDEVIK_INFO Черновик

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        static FDRoles.FDRoleJournals Drafts(FDRoles.Document role) =>
            role.FDRoleJournalsCollection.Rows.Cast<FDRoles.FDRoleJournals>().Single(r => r.FIELD_JournalRef.DocumentID == DraftsJournal);

        /// <summary>
        /// In one run of the workplace (Mono keeps one main window's message loop per process): the
        /// journal of what the roles may do opens by its alias and lists the seeded role; the seeded
        /// role opens in its own control through ShowDocument, and the drafts journal taken from it
        /// there and saved with the document's Save button is closed to the workplace's controller
        /// at the next login.
        /// </summary>
        [Fact]
        public void AJournalTakenFromTheRoleInItsDocumentIsClosedAtTheNextLogin()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            var controller = new ZalveVel.WorkPlaceController();
            controller.Init(new BELLERIA.GUI.Win.GUIManager(manager), manager, roleId);
            Assert.True(controller.JournalAllows[DraftsJournal].AllowJournal);
            manager.Logout();

            string controlType = null;
            string[] names = null;
            string journalError = null;
            bool journalShown = false;
            int waits = 0;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false; // the workplace is up
                    try { journalShown = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(), "journal_viewFDRolesActivity__GENERATED", "FDRolesActivity", "FDRoles", false, false) != null; }
                    catch (Exception ex) { journalError = ex.ToString(); }
                    return true;
                },
                main =>
                {
                    names = Application.OpenForms.Cast<Form>().SelectMany(All).OfType<DataGridView>()
                        .SelectMany(g => g.Rows.Cast<DataGridViewRow>()).Select(r => r.DataBoundItem).OfType<System.Data.DataRowView>()
                        .Where(r => r.Row.Table.Columns.Contains("Name")).Select(r => r["Name"].ToString()).ToArray();
                    return names.Length > 0 || journalError != null || ++waits > 20;
                },
                main =>
                {
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, true, false);
                    controlType = All((Control)control).FirstOrDefault(c => c.GetType().Name == "FDRolesObjectControlTab")?.GetType().Name;
                    var role = (FDRoles.Document)control.Document;
                    Drafts(role).AllowJournal = FDRoles.enumBoolean.No;
                    Assert.True(Drafts(role).Save(), role.LastError?.Message);
                    Button save = All((Control)control).OfType<Button>().First(b => b.Text == "Сохранить");
                    save.PerformClick();
                    return true;
                },
                main => { main.Close(); return true; });
            Assert.Null(journalError);
            Assert.True(journalShown);
            Assert.Contains("ZalveVel", names);
            Assert.Equal("FDRolesObjectControlTab", controlType);

            manager = LogIn();
            controller = new ZalveVel.WorkPlaceController();
            controller.Init(new BELLERIA.GUI.Win.GUIManager(manager), manager, roleId);
            Assert.False(controller.JournalAllows[DraftsJournal].AllowJournal);

            var back = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            Drafts(back).AllowJournal = FDRoles.enumBoolean.Yes;
            Assert.True(Drafts(back).Save() && manager.DocumentSave(back), back.LastError?.Message);
            manager.DocumentClose(back, true);
            manager.Logout();
        }

        /// <summary>
        /// The seeded user's settings open in their own control through ShowDocument, and its pages,
        /// selected as a click selects them, list the login and its workplaces.
        /// </summary>
        [Fact]
        public void TheSeededUsersSettingsOpenInTheirOwnControlAndListTheirWorkplaces()
        {
            var manager = LogIn();
            Guid id = manager.DocumentsList("FDUserSettings").Single().ID;
            manager.Logout();

            string controlType = null;
            string[] logins = null, workplaces = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(id, "FDUserSettings", string.Empty, false, true);
                    controlType = control?.GetType().Name;
                    logins = Ui.Cells(Ui.SelectPage(control, "tabPageFDUserSettings"), "FDLoginRef");
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDUSWorkplace"), "ApplicationCode");
                    main.Close();
                    return true;
                });
            Assert.Equal("FDUserSettingsObjectControlTab", controlType);
            Assert.Equal(new[] { "admin" }, logins);
            Assert.Equal(new[] { "SoldeVo", "ZalveVel" }, workplaces.OrderBy(w => w));
        }

        /// <summary>
        /// The seeded role opens in its own control through ShowDocument, and its pages of what it
        /// may do, its documents and its workplaces, selected as a click selects them, list their rows.
        /// </summary>
        [Fact]
        public void TheRolesActivityDocumentAndWorkplacePagesListTheirRows()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            manager.Logout();

            string[] names = null, documents = null, workplaces = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, false, true);
                    names = Ui.Cells(Ui.SelectPage(control, "tabPageFDRolesActivity"), "Name");
                    documents = Ui.Cells(Ui.SelectPage(control, "tabPageFDRoleDocuments"), "TheDocument");
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDRolesWorkPlace"), "WorkPlaceRef");
                    main.Close();
                    return true;
                });
            Assert.Equal(new[] { "ZalveVel" }, names);
            Assert.Contains("RALDEVIK", documents);
            Assert.Contains("ZalveVel", workplaces);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));
    }
}
