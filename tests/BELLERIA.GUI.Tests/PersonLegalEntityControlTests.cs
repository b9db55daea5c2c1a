using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// Persons, legal entities and divisions as the program opens them: the journals by their
    /// aliases through MainMDI.ShowJournal, listing the seeded rows, and a seeded document in its
    /// GUI object through GUIManager.DocumentTypedControl (BELLERIA.GUI.Win.Objects.&lt;Type&gt;.dll).
    /// </summary>
    public class PersonLegalEntityControlTests
    {
        static DataGridView Grid(Control control) =>
            control as DataGridView ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        static string[] JournalCells(string alias, string caption, string typeName, string column)
        {
            string[] cells = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    IJournalUserControl journal = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        alias, caption, typeName, false, false);
                    Assert.NotNull(journal);
                    DataGridView grid = Grid((Control)journal);
                    int index = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == column || c.Name == column).Index;
                    cells = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();
                    return true;
                },
                main => { main.Close(); return true; });
            return cells;
        }

        [Fact]
        public void PersonsJournalListsTheSeededPersons()
        {
            var surnames = JournalCells("journal_viewSTDPersonMain__GENERATED", "STDPerson", "STDPerson", "Surname");
            Assert.Contains("Иванов", surnames);
            Assert.Contains("Петрова", surnames);
        }

        [Fact]
        public void LegalEntitiesJournalListsTheSeededEntity()
        {
            var names = JournalCells("journal_viewSTDLegalEntityMain__GENERATED", "STDLegalEntity", "STDLegalEntity", "EntityShortName");
            Assert.Contains("ООО \"Ромашка\"", names);
        }

        static void OpensInItsGuiObject(string typeName, string controlName)
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var ids = manager.DocumentsList(typeName);
            var document = manager.DocumentById(typeName, ids.First().ID, true);
            Assert.NotNull(document);

            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, true, false);
            Assert.Equal(controlName, control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void APersonOpensInItsGuiObject() => OpensInItsGuiObject("STDPerson", "STDPersonObjectControlTab");

        /// <summary>
        /// A person's documents on their tab, shown in the background as ShowData(false) does: their list is set up on
        /// the window's thread (no text or state of the tab's controls changes on another thread).
        /// </summary>
        [Fact]
        public void APersonsDocumentsShownInTheBackgroundAreSetUpOnTheWindowsThread()
        {
            var manager = LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            Ui.AssertShownInTheBackgroundOnTheWindowsThread(manager, manager.DocumentById("STDPerson", manager.DocumentsList("STDPerson").First().ID, false),
                "BELLERIA.GUI.Win.Objects.STDPerson.STDPersonDocumentsControlOnTab", "STDPersonDocuments");
        }

        /// <summary>
        /// The images of a person's document on their tab, shown in the background as ShowData(false) does: their list
        /// is set up on the window's thread.
        /// </summary>
        [Fact]
        public void APersonsDocumentImagesShownInTheBackgroundAreSetUpOnTheWindowsThread()
        {
            var manager = LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var document = (BELLERIA.BLL.Document.Document)manager.DocumentById("STDPerson", manager.DocumentsList("STDPerson").First().ID, false);
            Ui.AssertShownInTheBackgroundOnTheWindowsThread(manager, document, "BELLERIA.GUI.Win.Objects.STDPerson.STDPersonDocumentImagesControlOnTab",
                () => ((Row)document.PieceByKey("STDPersonDocuments").NewRow()).PieceByKey("STDPersonDocumentImages"));
        }

        [Fact]
        public void ALegalEntityOpensInItsGuiObject() => OpensInItsGuiObject("STDLegalEntity", "STDLegalEntityObjectControlTab");

        [Fact]
        public void DivisionsOpenInTheirGuiObject() => OpensInItsGuiObject("STDDivisions", "STDDivisionsObjectControlTab");

        /// <summary>
        /// The legal entity's main page (its address, chief and accountant in memo editors the row control
        /// loads by type name), opened as MainMDI.ShowDocument opens it, takes a new INN in its row control,
        /// which saves it; a new session reads it back.
        /// </summary>
        [Fact]
        public void ALegalEntitysMainPageSavesFromItsRowControl()
        {
            string inn = "77" + new Random().Next(10000000, 99999999);
            Guid id = Guid.Empty;
            bool saved = false;
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Assert.NotNull(((ZalveVel.MainMDI)main).ShowDocument(Guid.Empty, "STDLegalEntity", "", false, true));
                    return true;
                },
                main =>
                {
                    // the tab holds a second, unused instance of the row control: the page is the one given the row
                    Form window = Ui.OpenForm("DocumentForm");
                    var page = window == null ? null : Ui.FindAll<BELLERIA.GUI.Win.Common.PieceRowControlBase>(window)
                        .FirstOrDefault(c => c.GetType().Name == "STDLegalEntityMainRowControl" && c.Row != null);
                    if (page == null) return false;
                    id = page.Row.DocumentID;
                    page.Row.FieldByName("EntityINN").FieldValue = inn;
                    saved = page.Save() && page.Row.Document.Manager.DocumentSave(page.Row.Document);
                    return true;
                }
            }.Concat(Ui.CloseDiscarding()).ToArray());
            Assert.True(saved);

            var manager = LogIn();
            var document = manager.DocumentById("STDLegalEntity", id, true);
            Assert.Equal(inn, ((BELLERIA.BLL.Document.Document)document).PieceByKey("STDLegalEntityMain").Rows.Cast<IRow>().Single().FieldByName("EntityINN").FieldValue);
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>
        /// A legal entity saved with three leadership rows, reopened as MainMDI.ShowDocument opens it, lists all
        /// three on its «Руководство» tab: the main page's memo editors read that part through a filter of their own.
        /// </summary>
        [Fact]
        public void ALegalEntitysThreeLeadersAreListedAfterReopening()
        {
            var manager = LogIn();
            var entity = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "STDLegalEntity", "STDLegalEntity");
            IRow head = entity.PieceByKey("STDLegalEntityMain").NewRow();
            head.FieldByName("EntityShortName").FieldValue = "ООО \"Три руководителя\"";
            Assert.True(head.Save(), entity.LastError?.Message);
            foreach (string name in new[] { "Иванов", "Петров", "Сидоров" })
            {
                IRow leader = entity.PieceByKey("STDEntityLeaderShip").NewRow();
                leader.FieldByName("PositionName").FieldValue = "Директор";
                leader.FieldByName("FullName").FieldValue = name;
                Assert.True(leader.Save(), entity.LastError?.Message);
            }
            Assert.True(manager.DocumentSave(entity), entity.LastError?.Message);
            Guid id = entity.DocumentID;
            manager.DocumentClose(entity, true);

            int listed = -1;
            Control list = null;
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Assert.NotNull(((ZalveVel.MainMDI)main).ShowDocument(id, "STDLegalEntity", "", false, true));
                    return true;
                },
                main =>
                {
                    list = Ui.FindType("STDEntityLeaderShipControlOnTab");
                    if (list == null) return false;
                    Control page = list;
                    while (!(page is TabPage)) page = page.Parent;
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                    return true;
                },
                main =>
                {
                    if (!Ui.FindAll<RowCollectionControl>(list).Single().Visible) return false;
                    listed = Ui.FindAll<DataGridView>(list).Sum(g => g.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    return true;
                }
            }.Concat(Ui.CloseDiscarding()).ToArray());
            Assert.True(manager.DocumentDelete("STDLegalEntity", id));
            manager.Logout();
            Assert.Equal(3, listed);
        }

        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        static IRow DivisionMain(IDocument divisions) =>
            ((IPieceCollection)divisions).PieceByKey("STDivisionMain").Rows.Cast<IRow>().Single();

        /// <summary>
        /// A division's name (a localized string) is written in the row editor that the divisions' grid opens
        /// (GUIManager.RowForm: STDivisionMain has no row control of its own, so the default one), saved, and
        /// read back in a new session.
        /// </summary>
        [Fact]
        public void ADivisionsNameWrittenInItsRowEditorReopens()
        {
            string name = "Отдел " + new Random().Next(1000, 9999);
            var manager = LogIn();
            Guid id = manager.DocumentsList("STDDivisions").First().ID;
            var divisions = manager.DocumentById("STDDivisions", id, false);
            var gui = new BELLERIA.GUI.Win.GUIManager(manager);
            var editor = gui.RowForm(DivisionMain(divisions), gui.DocumentTypedControl(divisions, false, false), false, string.Empty);
            editor.GetWindowsForm().Show();
            Ui.FindAll<TextBox>((Control)editor.GetFieldControl("DivisionName")).Single().Text = name;
            Assert.True(editor.Save(), divisions.LastError?.Message);
            editor.Close();
            manager.DocumentClose(divisions, true);
            manager.Logout();

            manager = LogIn();
            divisions = manager.DocumentById("STDDivisions", id, true);
            Assert.Equal(name, DivisionMain(divisions).FieldByName("DivisionName").ViewValue);
            manager.DocumentClose(divisions, true);
            manager.Logout();
        }
    }
}
