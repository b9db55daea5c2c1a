/*
 * Checks the workplace and application documents by running MainMDI and driving their typed
 * controls. The journals are opened by their aliases and their bound grids are read. Documents are
 * opened through ShowDocument and given new captions, and their entry points receive filter
 * groups, filter items and extenders through row controls found by type name. OpenEntryPoint is
 * the shared way into ZalveVel's first entry point, so the entry point tests share one path.
 * Handlers are called directly with Ui.Call and pages are selected with Ui.SelectPage, in the
 * order a user's clicks would follow. Every change is checked in a new LogIn session, where
 * EntryPoints walks the workplace's single header row down to its entry points.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;
using FDApplication = BELLERIA.BLL.Objects.FDApplication;
using FDWorkPlace = BELLERIA.BLL.Objects.FDWorkPlace;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The workplace and application documents and the journals of applications and of their workplaces, as the workplace opens them.</summary>
    public class WorkPlaceControlTests
    {
        static readonly Guid ZalveVelWorkPlace = new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930"); // WorkPlace.MainMenu.cs WORKPLACEID

        /// <summary>
        /// A business-layer session used for setup and read-back; unlike the GUI run, it doesn't
        /// pass through the login dialog.
        /// </summary>
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>The values of a column in the rows of the grids shown that have the column <paramref name="have"/>.</summary>
        static string[] Column(string have, string column) =>
            Application.OpenForms.Cast<Form>().SelectMany(All).OfType<DataGridView>()
                .SelectMany(g => g.Rows.Cast<DataGridViewRow>()).Select(r => r.DataBoundItem).OfType<System.Data.DataRowView>()
                .Where(r => r.Row.Table.Columns.Contains(have)).Select(r => r[column].ToString()).Distinct().ToArray();

        /// <summary>
        /// In one run of the workplace: the journal of the applications and the journal of the
        /// applications' workplaces open by their aliases and list the seeded rows; the seeded
        /// application opens in its own control through ShowDocument, takes a new caption saved with
        /// the document's Save button, and is read back with it in a new session; so does ZalveVel's
        /// workplace in its control FDWorkPlaceObjectControlTab. Their pages, selected as a click
        /// selects them, show the application's row and the workplace's entry points.
        /// </summary>
        [Fact]
        public void TheApplicationJournalsListTheSeededRowsAndTheDocumentsTakeANewCaption()
        {
            // Six hex characters from a fresh Guid make each run's captions new, e.g. "IXRIFEN
            // 9c2e04".
            string caption = "IXRIFEN " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string wpCaption = "ZalveVel " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string wpControlType = null;
            var manager = LogIn();
            // Single asserts that exactly one application is seeded; its id is needed before the
            // GUI opens it.
            Guid appId = manager.DocumentsList("FDApplication").Single().ID;
            manager.Logout();

            string journalError = null, controlType = null;
            string[] applications = null, workplaces = null, appFields = null, entryPoints = null;
            int waits = 0;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false; // the workplace is up
                    // Journal failures are recorded as text instead of thrown inside the step, so
                    // they are reported by Assert.Null after the run.
                    try
                    {
                        Assert.NotNull(((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(), "journal_viewFDApplication__GENERATED", "FDApplication", "FDApplication", false, false));
                        Assert.NotNull(((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(), "journal_viewWP2_FDApplication", "WP2_FDApplication", "FDWorkPlace", false, false));
                    }
                    catch (Exception ex) { journalError = ex.ToString(); }
                    return true;
                },
                main =>
                {
                    applications = Column("ApplicationCaption", "Name");
                    workplaces = Column("FDApplicationRef", "Name");
                    // The step completes once the applications' grid has a row and the workplaces'
                    // grid more than one, once a journal has failed, or, since waits reaches 21 on
                    // the 21st call, after 21 calls.
                    return (applications.Length > 0 && workplaces.Length > 1) || journalError != null || ++waits > 20;
                },
                main =>
                {
                    // Both documents below are opened and saved in the same step.
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(appId, "FDApplication", string.Empty, true, false);
                    // The control is searched for among its own descendants as well, and the name
                    // is null when no FDApplicationObjectControlTab is found.
                    controlType = All((Control)control).FirstOrDefault(c => c.GetType().Name == "FDApplicationObjectControlTab")?.GetType().Name;
                    appFields = Ui.SelectPage((Control)control, "tabPageFDApplication").OfType<TextBox>().Select(t => t.Text).ToArray();
                    var app = (FDApplication.Document)control.Document;
                    var row = app.FDApplicationCollection.Rows.Cast<FDApplication.FDApplication>().Single();
                    // The new caption is written to the row and the row saved into the document
                    // before the document's Save button stores it.
                    row.ApplicationCaption = caption;
                    Assert.True(row.Save(), app.LastError?.Message);
                    All((Control)control).OfType<Button>().First(b => b.Text == "Сохранить").PerformClick();

                    control = ((ZalveVel.MainMDI)main).ShowDocument(ZalveVelWorkPlace, "FDWorkPlace", string.Empty, true, false);
                    wpControlType = All((Control)control).FirstOrDefault(c => c.GetType().Name == "FDWorkPlaceObjectControlTab")?.GetType().Name;
                    // The workplace page is selected before its entry points' page, the order a
                    // click on the tabs would follow.
                    Ui.SelectPage((Control)control, "tabPageWorkPlace2_2");
                    entryPoints = Ui.Cells(Ui.SelectPage((Control)control, "tabPageWP2_2EntryPoints"), "Name");
                    var wp = (FDWorkPlace.Document)control.Document;
                    var header = wp.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single();
                    header.Caption = wpCaption;
                    Assert.True(header.Save(), wp.LastError?.Message);
                    All((Control)control).OfType<Button>().First(b => b.Text == "Сохранить").PerformClick();
                    return true;
                },
                main => { main.Close(); return true; });
            Assert.Null(journalError);
            Assert.Contains("IXRIFEN", applications);
            // The names are sorted, so the test doesn't depend on the order in which the journal
            // lists them.
            Assert.Equal(new[] { "SoldeVo", "ZalveVel" }, workplaces.OrderBy(w => w)); // the workplaces of IXRIFEN
            Assert.Equal("FDApplicationObjectControlTab", controlType);
            Assert.Equal("FDWorkPlaceObjectControlTab", wpControlType);
            Assert.Contains("IXRIFEN", appFields);
            Assert.Equal(22, entryPoints.Distinct().Count()); // ZalveVel's seeded entry points: every item of its menu

            manager = LogIn();
            var back = (FDApplication.Document)manager.DocumentById("FDApplication", appId, false);
            Assert.Equal(caption, back.FDApplicationCollection.Rows.Cast<FDApplication.FDApplication>().Single().ApplicationCaption);
            manager.DocumentClose(back, true);
            var wpBack = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            Assert.Equal(wpCaption, wpBack.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single().Caption);
            manager.DocumentClose(wpBack, true);
            manager.Logout();
        }

        /// <summary>
        /// An entry point of ZalveVel's workplace, opened from the entry points' page, takes a filter
        /// group on its filter groups' tab (Add, a number typed, Save) and, on the group's filter items'
        /// tab, a filter item (Add, a value typed, «save and close»); both are read back in a new session.
        /// </summary>
        [Fact]
        public void AnEntryPointTakesAFilterGroupAndItsFilterItem()
        {
            // Next(100, 100000) gives a number from 100 to 99999, making the filter value e.g.
            // "Filter 4217".
            int number = new Random().Next(100, 100000);
            string value = "Filter " + number;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        Control entryPoint = OpenEntryPoint(main);
                        Ui.SelectPage(entryPoint, "tabPageWP2_FILTERGROUP");
                        // After selecting the page, its Enter handler is called as entering the
                        // page would; the list inside is looked up only after that.
                        Ui.Call(entryPoint, "tabPageWP2_FILTERGROUP_Enter");
                        Ui.Call(Ui.FindType(Ui.FindType("WP2_FILTERGROUPControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control group = Ui.FindType("WP2_FILTERGROUPRowControl");
                        Ui.Find<TextBox>(Ui.Find<Control>(group, "fieldControlSequence"), "textBoxValue").Text = number.ToString();
                        // Save, not «save and close», is used so that the group stays open and its
                        // filter items' tab can be reached from it next.
                        Ui.Call(group, "okButtons_Save_Click");
                        Control groupTab = Ui.FindType("WP2_FILTERGROUPControlTab");
                        Ui.SelectPage(groupTab, "tabPageWP2_FILTERITEM");
                        Ui.Call(groupTab, "tabPageWP2_FILTERITEM_Enter");
                        Ui.Call(Ui.FindType(Ui.FindType("WP2_FILTERITEMControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control item = Ui.FindType("WP2_FILTERITEMRowControl");
                        Ui.Find<TextBox>(Ui.Find<Control>(item, "fieldControlName"), "textBoxValue").Text = value;
                        // The item is saved and its editor closed in one call, and the run closes
                        // the rest while discarding changes.
                        Ui.Call(item, "okButtons1_SaveAndClose_Click");
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            var manager = LogIn();
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            // Exactly one group across all entry points must carry the random number; Single fails
            // on none or on a duplicate.
            var added = EntryPoints(wp).SelectMany(e => e.WP2_FILTERGROUPCollection.Rows.Cast<FDWorkPlace.WP2_FILTERGROUP>())
                .Single(g => (int)g.FIELD_sequence.Value == number);
            // Comparing with a one-element array requires the group to hold exactly one item,
            // whose TXTValue is the typed text.
            Assert.Equal(new[] { value }, added.WP2_FILTERITEMCollection.Rows.Cast<FDWorkPlace.WP2_FILTERITEM>().Select(i => i.TXTValue));
            manager.DocumentClose(wp, true);
            manager.Logout();
        }

        /// <summary>
        /// A new filter group's number box, cleared after a number was typed, brings the number back
        /// rather than 0, and the group is saved and read back with that number.
        /// </summary>
        [Fact]
        public void AFilterGroupsNumberBoxClearedKeepsTheNumber()
        {
            int number = new Random().Next(100, 100000);
            string shown = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        Control entryPoint = OpenEntryPoint(main);
                        Ui.SelectPage(entryPoint, "tabPageWP2_FILTERGROUP");
                        Ui.Call(entryPoint, "tabPageWP2_FILTERGROUP_Enter");
                        Ui.Call(Ui.FindType(Ui.FindType("WP2_FILTERGROUPControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control group = Ui.FindType("WP2_FILTERGROUPRowControl");
                        TextBox box = Ui.Find<TextBox>(Ui.Find<Control>(group, "fieldControlSequence"), "textBoxValue");
                        box.Text = number.ToString();
                        // The box is cleared right after the number is typed, and the text it then
                        // shows is read back into shown.
                        box.Text = string.Empty;
                        shown = box.Text;
                        Ui.Call(group, "okButtons_Save_Click");
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());
            // The box must show the typed number again and not be left empty or set to 0.
            Assert.Equal(number.ToString(), shown);

            var manager = LogIn();
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            // Assert.Single over every entry point's groups requires that exactly one saved group
            // carries the number.
            Assert.Single(EntryPoints(wp).SelectMany(e => e.WP2_FILTERGROUPCollection.Rows.Cast<FDWorkPlace.WP2_FILTERGROUP>()),
                g => (int)g.FIELD_sequence.Value == number);
            manager.DocumentClose(wp, true);
            manager.Logout();
        }

        /// <summary>
        /// An entry point of ZalveVel's workplace takes an extender on its extenders' tab (Add, a name
        /// typed, «save and close»): the list shows its name, and a new session reads it back.
        /// </summary>
        [Fact]
        public void AnEntryPointTakesAnExtender()
        {
            string name = "Extender" + new Random().Next(100, 100000);
            string[] listed = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        Control entryPoint = OpenEntryPoint(main);
                        Ui.SelectPage(entryPoint, "tabPageWP2_EXTENDERS");
                        Ui.Call(entryPoint, "tabPageWP2_EXTENDERS_Enter");
                        Ui.Call(Ui.FindType(Ui.FindType("WP2_EXTENDERSControlOnTab"), "RowCollectionControl"), "buttonAdd_Click");
                        return true;
                    },
                    main =>
                    {
                        Control extender = Ui.FindType("WP2_EXTENDERSRowControl");
                        Ui.Find<TextBox>(Ui.Find<Control>(extender, "fieldControlTheName"), "textBoxValue").Text = name;
                        Ui.Call(extender, "okButtons1_SaveAndClose_Click");
                        // The TheName column is read from the controls inside the extenders' list
                        // right after it is saved, before anything is reloaded.
                        listed = Ui.Cells(Ui.FindAll<Control>(Ui.FindType("WP2_EXTENDERSControlOnTab")), "TheName");
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());
            Assert.Contains(name, listed);

            var manager = LogIn();
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            // The extender must be stored exactly once across the entry points, with the typed
            // name.
            Assert.Single(EntryPoints(wp).SelectMany(e => e.WP2_EXTENDERSCollection.Rows.Cast<FDWorkPlace.WP2_EXTENDERS>()),
                x => (string)x.FIELD_TheName.Value == name);
            manager.DocumentClose(wp, true);
            manager.Logout();
        }

        /// <summary>
        /// ZalveVel's workplace page, given SoldeVo's workplace rows (ChangeRowCollection), shows
        /// SoldeVo's entry points on its entry points' page.
        /// </summary>
        [Fact]
        public void TheWorkplacePageGivenAnotherWorkplacesRowsShowsItsEntryPoints()
        {
            string[] shown = null, expected = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main => Ui.OpenForm("NavigatorForm") != null,
                    main =>
                    {
                        var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(ZalveVelWorkPlace, "FDWorkPlace", string.Empty, true, false);
                        Ui.SelectPage(control, "tabPageWorkPlace2_2");
                        // SoldeVo's workplace is loaded through the main window's own manager, so
                        // its rows come from the same session the page uses.
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        var soldeVo = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", SoldeVoWorkPlace, true);
                        expected = soldeVo.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single()
                            .WP2_2EntryPointsCollection.Rows.Cast<FDWorkPlace.WP2_2EntryPoints>().Select(e => e.Name).Distinct().OrderBy(n => n).ToArray();
                        ((BELLERIA.GUI.Win.RowCollectionControlBase)Ui.FindType(control, "WorkPlace2_2ControlTab")).ChangeRowCollection(soldeVo.WorkPlace2_2Collection);
                        shown = Ui.Cells(Ui.SelectPage(control, "tabPageWP2_2EntryPoints"), "Name").Distinct().OrderBy(n => n).ToArray();
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());
            // An empty expected list would make the equality check meaningless, so SoldeVo must
            // have entry points.
            Assert.NotEmpty(expected);
            Assert.Equal(expected, shown);
        }

        /// <summary>
        /// The document types' tab made with its constructor without arguments (the designer's),
        /// then given ZalveVel's document types and shown, holds one list of them.
        /// </summary>
        [Fact]
        public void TheDocumentTypesTabMadeWithoutArgumentsHoldsOneList()
        {
            var manager = LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            // The workplace typed control is shown first; the tab made by hand below is
            // initialized with that control as its document control.
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, true);
            var guiManager = new BELLERIA.GUI.Win.GUIManager(manager);
            var control = (Control)guiManager.DocumentTypedControl(wp, true, false);
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            // The tab's type is taken from the same assembly as the workplace control, and
            // Activator.CreateInstance uses its parameterless constructor.
            Type type = control.GetType().Assembly.GetType("BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2DocTypesControlTab");
            var tab = (BELLERIA.GUI.Win.RowCollectionControlBase)Activator.CreateInstance(type);
            form.Controls.Add(tab);
            // The tab is placed on the shown form before Init, and ShowData(true) is invoked by
            // reflection as its public method.
            tab.Init(guiManager, wp.WP2_2DocTypesCollection, (BELLERIA.GUI.Win.IDocumentControl)control, true, true);
            type.GetMethod("ShowData", new[] { typeof(bool) }).Invoke(tab, new object[] { true });
            // Only direct children of the tab are counted; exactly one list of that type must be
            // there.
            int lists = tab.Controls.Cast<Control>().Count(c => c.GetType().Name == "WP2_2DocTypesControlOnTab");
            form.Close();
            manager.DocumentClose(wp, true);
            manager.Logout();
            Assert.Equal(1, lists);
        }

        /// <summary>
        /// SoldeVo's workplace id, used only by the test that swaps its rows into ZalveVel's page.
        /// </summary>
        static readonly Guid SoldeVoWorkPlace = new Guid("5faf6e2a-9a79-419f-9545-b5df98a2ba22"); // SoldeVo's WorkPlace.cs WORKPLACEID

        /// <summary>Opens ZalveVel's workplace and its first entry point from the entry points' page with its Edit button.</summary>
        static Control OpenEntryPoint(Form main)
        {
            // The workplace page and then its entry points' page are selected before Edit is
            // pressed on the entry points' list, so the edit opens the entry point row then
            // current in the list.
            var control = (Control)((ZalveVel.MainMDI)main).ShowDocument(ZalveVelWorkPlace, "FDWorkPlace", string.Empty, true, false);
            Ui.SelectPage(control, "tabPageWorkPlace2_2");
            Ui.SelectPage(control, "tabPageWP2_2EntryPoints");
            Ui.Call(Ui.FindType(Ui.FindType("WP2_2EntryPointsControlOnTab"), "RowCollectionControl"), "buttonEdit_Click");
            // Returns the entry point's tab control, whose pages the callers select and enter
            // next.
            return Ui.FindType("WP2_2EntryPointsControlTab");
        }

        /// <summary>
        /// Walks the workplace's single header row to its entry points; Single throws if the header
        /// is missing or repeated.
        /// </summary>
        static System.Collections.Generic.IEnumerable<FDWorkPlace.WP2_2EntryPoints> EntryPoints(FDWorkPlace.Document wp) =>
            wp.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single().WP2_2EntryPointsCollection.Rows.Cast<FDWorkPlace.WP2_2EntryPoints>();

        /// <summary>
        /// Depth-first preorder of c and everything below it; unlike a descendants-only walk, c
        /// itself comes first.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));
    }
}
