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

        static readonly Guid EntryPointsWorkPlace = new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930"); // WorkPlaceController.cs WORKPLACEID
        static readonly Guid HelpEntryPoint = new Guid("2701b838-4acb-4f9e-b510-5a5d40648e89"); // WorkPlace.MainMenu.cs, Help
        static readonly Guid AboutEntryPoint = new Guid("5fd75554-b904-4d23-af50-e844841e5ed0"); // WorkPlace.MainMenu.cs, About

        static FDRoles.FDRolesWorkPlaceActivity Help(FDRoles.Document role) =>
            role.FDRolesWorkPlaceCollection.Rows.Cast<FDRoles.FDRolesWorkPlace>().Single(w => w.FIELD_WorkPlaceRef.DocumentID == EntryPointsWorkPlace)
                .FDRolesWorkPlaceActivityCollection.Rows.Cast<FDRoles.FDRolesWorkPlaceActivity>().Single(a => a.FIELD_EntryPointRef.RowID == HelpEntryPoint);

        /// <summary>Selects the grid row of the given id among <paramref name="parent"/>'s grids, as a click on it does.</summary>
        static void Select(Control parent, Guid id)
        {
            DataGridViewRow row = Ui.FindAll<DataGridView>(parent).SelectMany(g => g.Rows.Cast<DataGridViewRow>()).First(r => id.Equals(r.Cells["ID"].Value));
            row.DataGridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            row.Selected = true;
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
        /// The workplace row the entry points are asked for, opened from its list, lists its allowed
        /// actions as «Да» with the entry points' names; one taken away in the list's row form is
        /// read back by the next login.
        /// </summary>
        [Fact]
        public void TheRolesActivityDocumentAndWorkplacePagesListTheirRows()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            manager.Logout();

            string[] names = null, documents = null, workplaces = null, allowed = null, entryPoints = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, false, true);
                    names = Ui.Cells(Ui.SelectPage(control, "tabPageFDRolesActivity"), "Name");
                    documents = Ui.Cells(Ui.SelectPage(control, "tabPageFDRoleDocuments"), "TheDocument");
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDRolesWorkPlace"), "WorkPlaceRef");
                    var role = (FDRoles.Document)((BELLERIA.GUI.Win.IDocumentControl)control).Document;
                    Guid row = role.FDRolesWorkPlaceCollection.Rows.Cast<FDRoles.FDRolesWorkPlace>().Single(w => w.FIELD_WorkPlaceRef.DocumentID == EntryPointsWorkPlace).ID;
                    Control list = Ui.FindType(control, "FDRolesWorkPlaceControlOnTab");
                    Select(list, row);
                    Ui.Call(Ui.FindType(list, "RowCollectionControl"), "buttonEdit_Click");
                    Control page = Ui.Find<TabPage>(control, "tabPageFDRolesWorkPlaceActivity");
                    Ui.SelectPage(control, "tabPageFDRolesWorkPlaceActivity");
                    Ui.Call(Ui.FindType(control, "FDRolesWorkPlaceControlTab"), "tabPageFDRolesWorkPlaceActivity_Enter");
                    allowed = Ui.Cells(Ui.FindAll<Control>(page), "Accessibility");
                    entryPoints = Ui.Cells(Ui.FindAll<Control>(page), "EntryPointRef");
                    Select(page, Help(role).ID);
                    var grid = Ui.FindType(page, "RowCollectionControl");
                    main.BeginInvoke(new Action(() => Ui.Call(grid, "buttonEdit_Click"))); // the row form is modal
                    return true;
                },
                main =>
                {
                    var rowForm = (BELLERIA.GUI.Win.RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return false;
                    ComboBox accessibility = Ui.FindAll<ComboBox>(Ui.FindType(rowForm, "FieldControlEnum")).First();
                    accessibility.SelectedIndex = accessibility.Items.Cast<System.Data.DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == "Нет");
                    Assert.True(rowForm.Save());
                    return true;
                },
                CloseOnceTheRowFormIsGone);
            Assert.Equal(new[] { "ZalveVel" }, names);
            Assert.Contains("RALDEVIK", documents);
            Assert.Contains("ZalveVel", workplaces);
            Assert.Equal(22, allowed.Length);
            Assert.All(allowed, a => Assert.Equal("Да", a));
            Assert.Contains("Помощь", entryPoints);

            manager = LogIn();
            var permissions = manager.RoleEntryPointsPermissions(roleId, EntryPointsWorkPlace).Cast<System.Data.DataRowView>();
            Assert.Equal(0, (int)permissions.Single(p => (Guid)p["EntryPointID"] == HelpEntryPoint)["AllowEntryPoint"]);
            var back = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            Assert.Equal(FDRoles.enumYesNo.No, Help(back).Accessibility);
            Help(back).Accessibility = FDRoles.enumYesNo.Yes;
            Assert.True(Help(back).Save() && manager.DocumentSave(back), back.LastError?.Message);
            manager.DocumentClose(back, true);
            manager.Logout();
        }

        /// <summary>The last step of a row form's edit: once the form is gone, the program's window is closed.</summary>
        static bool CloseOnceTheRowFormIsGone(Form main)
        {
            if (Ui.OpenForm("RowForm") != null) return false;
            main.Close();
            return true;
        }

        /// <summary>Selects the chooser's item shown as text.</summary>
        static void Choose(ComboBox box, string text) =>
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(i => box.GetItemText(i) == text);

        static readonly Guid Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266"); // RALDEVIK's Document.cs, Утверждение

        static FDRoles.FDRolesDocumentState InApproval(FDRoles.Document role) =>
            role.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>().Single(d => d.TheDocument_Summary == "RALDEVIK")
                .FDRolesDocumentStateCollection.Rows.Cast<FDRoles.FDRolesDocumentState>().Single(s => s.TheState_Summary == "Утверждение");

        /// <summary>Opens the role through ShowDocument, its RALDEVIK row from its documents' list, and that row's «Доступные состояния» page, as clicks do.</summary>
        static Control StatesPage(Form main, Guid roleId, Guid raldevik)
        {
            var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, false, true);
            Ui.SelectPage(control, "tabPageFDRoleDocuments");
            Control list = Ui.FindType(control, "FDRoleDocumentsControlOnTab");
            Select(list, raldevik);
            Ui.Call(Ui.FindType(list, "RowCollectionControl"), "buttonEdit_Click");
            Ui.SelectPage(control, "tabPageFDRolesDocumentState");
            Ui.Call(Ui.FindType(control, "FDRoleDocumentsControlTab"), "tabPageFDRolesDocumentState_Enter");
            return Ui.Find<TabPage>(control, "tabPageFDRolesDocumentState");
        }

        /// <summary>
        /// The seeded role's RALDEVIK row, opened from its documents' list, lists on its «Доступные
        /// состояния» page the report's states with their modes; Утверждение's mode set to ADMIN in the
        /// list's row form is the mode the next login opens a report in Утверждение in.
        /// </summary>
        [Fact]
        public void AStatesModeSetOnTheRolesPageIsReadAtTheNextLogin()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            var role = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            Guid raldevik = role.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>().Single(d => d.TheDocument_Summary == "RALDEVIK").ID;
            Guid state = InApproval(role).ID;
            var approve = (BELLERIA.BLL.Fields.FieldRow)InApproval(role).FIELD_TheMode.Copy();
            manager.DocumentClose(role, true);
            manager.Logout();

            string[] states = null, modes = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Control page = StatesPage(main, roleId, raldevik);
                    states = Ui.Cells(Ui.FindAll<Control>(page), "TheState");
                    modes = Ui.Cells(Ui.FindAll<Control>(page), "TheMode");
                    Select(page, state);
                    var grid = Ui.FindType(page, "RowCollectionControl");
                    main.BeginInvoke(new Action(() => Ui.Call(grid, "buttonEdit_Click"))); // the row form is modal
                    return true;
                },
                main =>
                {
                    var rowForm = (BELLERIA.GUI.Win.RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return false;
                    Control modeField = (Control)rowForm.GetFieldControl("TheMode");
                    Ui.Call(modeField, "comboBoxValue_Click"); // the chooser loads its list when clicked
                    ComboBox mode = Ui.FindAll<ComboBox>(modeField).Single();
                    Choose(mode, "ADMIN");
                    Assert.True(rowForm.Save());
                    return true;
                },
                CloseOnceTheRowFormIsGone);
            Assert.Equal(new[] { "Черновик EDIT", "Утверждение APPROVE", "Доработка EDIT", "Утверждён RO", "Отказ RO" }.OrderBy(s => s),
                states.Zip(modes, (s, m) => s + " " + m).OrderBy(s => s));

            manager = LogIn();
            var controller = new ZalveVel.WorkPlaceController();
            controller.Init(new BELLERIA.GUI.Win.GUIManager(manager), manager, roleId);
            var report = manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", "RALDEVIK");
            report.StatusID = Utverzhdenie;
            string readMode = controller.GetDocumentMode(report, out _);
            manager.DocumentClose(report, true);

            var back = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            InApproval(back).FIELD_TheMode.Assign(approve);
            Assert.True(InApproval(back).Save() && manager.DocumentSave(back), back.LastError?.Message);
            manager.DocumentClose(back, true);
            manager.Logout();
            Assert.Equal("ADMIN", readMode);
        }

        /// <summary>
        /// On the seeded role's RALDEVIK «Доступные состояния» page, Отказ deleted is offered again by
        /// the state chooser of a row added there, alone; added back with the mode RO in the row form,
        /// it is read by the next login.
        /// </summary>
        [Fact]
        public void AStateDeletedAndAddedOnTheRolesPageIsReadAtTheNextLogin()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            var role = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            var raldevik = role.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>().Single(d => d.TheDocument_Summary == "RALDEVIK");
            Guid rejected = raldevik.FDRolesDocumentStateCollection.Rows.Cast<FDRoles.FDRolesDocumentState>().Single(s => s.TheState_Summary == "Отказ").ID;
            Guid raldevikId = raldevik.ID;
            manager.DocumentClose(role, true);
            manager.Logout();

            Control grid = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Control page = StatesPage(main, roleId, raldevikId);
                    Select(page, rejected);
                    grid = Ui.FindType(page, "RowCollectionControl");
                    main.BeginInvoke(new Action(() => Ui.Call(grid, "buttonDelete_Click"))); // «Удалить строку?» is modal
                    return true;
                },
                main => Ui.Answer(DialogResult.Yes),
                main =>
                {
                    main.BeginInvoke(new Action(() => Ui.Call(grid, "buttonAdd_Click"))); // the row form is modal
                    return true;
                },
                main =>
                {
                    var rowForm = (BELLERIA.GUI.Win.RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return false;
                    Control stateField = (Control)rowForm.GetFieldControl("TheState"), modeField = (Control)rowForm.GetFieldControl("TheMode");
                    Ui.Call(stateField, "comboBoxValue_Click"); // the choosers load their lists when clicked
                    Ui.Call(modeField, "comboBoxValue_Click");
                    ComboBox state = Ui.FindAll<ComboBox>(stateField).Single(), mode = Ui.FindAll<ComboBox>(modeField).Single();
                    string[] offered = state.Items.Cast<object>().Select(i => state.GetItemText(i)).ToArray();
                    Assert.Equal(new[] { "Отказ" }, offered);
                    state.SelectedIndex = Array.IndexOf(offered, "Отказ");
                    Choose(mode, "RO");
                    Assert.True(rowForm.Save());
                    return true;
                },
                CloseOnceTheRowFormIsGone);

            manager = LogIn();
            var back = (FDRoles.Document)manager.DocumentById("FDRoles", roleId, false);
            var states = back.FDRoleDocumentsCollection.Rows.Cast<FDRoles.FDRoleDocuments>().Single(d => d.ID == raldevikId)
                .FDRolesDocumentStateCollection.Rows.Cast<FDRoles.FDRolesDocumentState>().ToList();
            var added = states.Single(s => s.TheState_Summary == "Отказ");
            Assert.NotEqual(rejected, added.ID);
            Assert.Equal("RO", added.TheMode_Summary);
            Assert.Equal(5, states.Count);
            added.AllowWrite = FDRoles.enumBoolean.No; // as seeded
            added.AllowDelete = FDRoles.enumBoolean.No;
            Assert.True(added.Save() && manager.DocumentSave(back), back.LastError?.Message);
            manager.DocumentClose(back, true);
            manager.Logout();
        }

        /// <summary>
        /// A new role of approver's with the ZalveVel workplace is given «О программе...» as «Нет» on
        /// its workplace row's page, through the row form's «Меню АРМ» chooser; when approver logs in
        /// and chooses the role, the menu item is hidden.
        /// </summary>
        [Fact]
        public void ARightAddedOnTheRolesPageIsReadAtTheNextLogin()
        {
            var manager = LogIn();
            var role = (FDRoles.Document)manager.DocumentNew(Guid.NewGuid(), "FDRoles", "FDRoles");
            role.Name = "AboutHidden";
            var member = role.FDRoleMembersCollection.NewRow();
            member.FIELD_TheUser.FieldValue = ((BELLERIA.BLL.Document.Document)manager.DictionaryByTypeName("STDAccount", false)).PieceByKey("STDAcc_Account")
                .Rows.Cast<BELLERIA.BLL.Document.IRow>().Single(r => (string)r.FieldByName("PersonSurname").FieldValue == "Согласующий");
            var workplace = role.FDRolesWorkPlaceCollection.NewRow();
            workplace.WorkPlaceRef = manager.DocumentById("FDWorkPlace", manager.DocumentsList("FDWorkPlace").Single(d => d.Brief == "ZalveVel").ID, false);
            Assert.True(member.Save() && workplace.Save() && manager.DocumentSave(role), role.LastError?.Message);
            Guid roleId = role.DocumentID, row = workplace.ID;
            manager.DocumentClose(role, true);

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, false, true);
                    Ui.SelectPage(control, "tabPageFDRolesWorkPlace");
                    Control list = Ui.FindType(control, "FDRolesWorkPlaceControlOnTab");
                    Select(list, row);
                    Ui.Call(Ui.FindType(list, "RowCollectionControl"), "buttonEdit_Click");
                    Control page = Ui.Find<TabPage>(control, "tabPageFDRolesWorkPlaceActivity");
                    Ui.SelectPage(control, "tabPageFDRolesWorkPlaceActivity");
                    Ui.Call(Ui.FindType(control, "FDRolesWorkPlaceControlTab"), "tabPageFDRolesWorkPlaceActivity_Enter");
                    var grid = Ui.FindType(page, "RowCollectionControl");
                    main.BeginInvoke(new Action(() => Ui.Call(grid, "buttonAdd_Click"))); // the row form is modal
                    return true;
                },
                main =>
                {
                    var rowForm = (BELLERIA.GUI.Win.RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return false;
                    Control menuField = Ui.FindType(rowForm, "FieldControlRow");
                    Ui.Call(menuField, "comboBoxValue_Click"); // the chooser loads its list when clicked
                    ComboBox menu = Ui.FindAll<ComboBox>(menuField).Single();
                    Choose(menu, "О программе...");
                    Assert.True(rowForm.Save());
                    return true;
                },
                CloseOnceTheRowFormIsGone);

            bool? aboutShown = ApproverSees(() => new ZalveVel.MainMDI(), roleId, AboutEntryPoint);
            Assert.True(manager.DocumentDelete("FDRoles", roleId));
            manager.Logout();
            Assert.False(aboutShown);
        }

        /// <summary>
        /// A new role of approver's with SoldeVo's workplace, whose «О программе...» is «Нет» on that
        /// workplace's row: when approver starts SoldeVo and chooses the role, the menu item is hidden.
        /// </summary>
        [Fact]
        public void ARightOnSoldeVosWorkplaceIsReadBySoldeVo()
        {
            Guid soldeVo = new Guid("5faf6e2a-9a79-419f-9545-b5df98a2ba22"), about = new Guid("e387c297-9ade-4c08-b64e-933d50cd6dbb"); // SoldeVo's WorkPlace.cs WORKPLACEID, About
            var manager = LogIn();
            var role = (FDRoles.Document)manager.DocumentNew(Guid.NewGuid(), "FDRoles", "FDRoles");
            role.Name = "SoldeVoAboutHidden";
            var member = role.FDRoleMembersCollection.NewRow();
            member.FIELD_TheUser.FieldValue = ((BELLERIA.BLL.Document.Document)manager.DictionaryByTypeName("STDAccount", false)).PieceByKey("STDAcc_Account")
                .Rows.Cast<BELLERIA.BLL.Document.IRow>().Single(r => (string)r.FieldByName("PersonSurname").FieldValue == "Согласующий");
            var workplace = role.FDRolesWorkPlaceCollection.NewRow();
            var wp = (BELLERIA.BLL.Objects.FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", soldeVo, false);
            workplace.WorkPlaceRef = wp;
            var right = workplace.FDRolesWorkPlaceActivityCollection.NewRow();
            right.EntryPointRef = wp.WorkPlace2_2Collection.Rows.Cast<BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2>().Single()
                .WP2_2EntryPointsCollection.Rows.Cast<BELLERIA.BLL.Objects.FDWorkPlace.WP2_2EntryPoints>().Single(e => e.ID == about);
            right.Accessibility = FDRoles.enumYesNo.No;
            Assert.True(member.Save() && workplace.Save() && right.Save() && manager.DocumentSave(role), role.LastError?.Message);
            manager.DocumentClose(role, true);

            bool? aboutShown = ApproverSees(() => new SoldeVo.MainMDI(), role.DocumentID, about);
            Assert.True(manager.DocumentDelete("FDRoles", role.DocumentID));
            manager.Logout();
            Assert.False(aboutShown);
        }

        /// <summary>Starts the program as approver with the role chosen, and tells whether the menu item of the entry point is shown.</summary>
        static bool? ApproverSees(Func<Form> program, Guid roleId, Guid entryPoint)
        {
            bool? shown = null;
            Ui.Run(program,
                main => Ui.LogIn("approver", "approver"),
                main =>
                {
                    var choose = (ZalveVel.RoleChoose)Ui.OpenForm("RoleChoose");
                    if (choose == null) return false;
                    Ui.FindAll<ListBox>(choose).Single().SelectedItem = choose.List.Single(r => r.ID == roleId);
                    Ui.Call(choose, "buttonOK_Click");
                    return true;
                },
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    shown = Ui.FindAll<MenuStrip>(main).SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).SelectMany(i => i.DropDownItems.Cast<ToolStripItem>())
                        .Single(i => entryPoint.Equals(i.Tag)).Available;
                    main.Close();
                    return true;
                });
            return shown;
        }

        /// <summary>
        /// The seeded role, opened through ShowDocument, names on its workplace page the workplace of
        /// the batch loading, which SoldeVo's Пакетная загрузка asks the account's roles for.
        /// </summary>
        [Fact]
        public void TheRolesWorkplacePageNamesTheBatchLoadingsWorkplace()
        {
            var manager = LogIn();
            Guid roleId = manager.UserRoles().Single(r => r.Key == "ZalveVel").Value;
            manager.Logout();

            string[] workplaces = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(roleId, "FDRoles", string.Empty, false, true);
                    workplaces = Ui.Cells(Ui.SelectPage(control, "tabPageFDRolesWorkPlace"), "WorkPlaceRef");
                    main.Close();
                    return true;
                });
            Assert.Contains("Пакетная загрузка", workplaces);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));
    }
}
