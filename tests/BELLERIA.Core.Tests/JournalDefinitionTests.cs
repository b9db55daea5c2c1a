/*
 * Opens the seeded journal-definition documents through GUIManager.DocumentTypedControl and checks
 * which control class shows each. It then edits one row field, saves, and reads the edit back in a
 * new session. Other tests look at the row editors inside the journal access tabs, and run the
 * journal update action loaded by name, comparing its new default filter with the journal's
 * columns in the database. One adds a column whose references come from the chooser lists, and one
 * checks that an empty journal source view fails validation.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using FDFilter = BELLERIA.BLL.Objects.FDFilter;
using FDJournal = BELLERIA.BLL.Objects.FDJournal;
using FDJournalsAccess = BELLERIA.BLL.Objects.FDJournalsAccess;
using FDTypeList = BELLERIA.BLL.Objects.FDTypeList;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// The documents that define journals (type list, journal, filter, journal access): each seeded one opens
    /// in its document control through the program's loader (GUIManager as the program's window joins it), takes
    /// an edit, saves, and shows the edit in a new session.
    /// </summary>
    [Collection("database")]
    public class JournalDefinitionTests
    {
        /// <summary>
        /// Fixed id of the journal that several tests open and change; the seed must contain it.
        /// </summary>
        static readonly Guid RaldevikAllJournal = new Guid("618731c0-0185-4024-8e3c-80c3e0b49ba0");

        /// <summary>
        /// Picks the earliest created document of a type; if there is none, Scalar returns null and
        /// the cast to Guid throws.
        /// </summary>
        static Guid Seeded(string typeName) =>
            (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", ("t", typeName));

        /// <summary>Opens the document as the program does and checks that its document control shows it.</summary>
        static IDocument Open(DocumentManager manager, string typeName, Guid id, string controlName)
        {
            IDocument document = manager.DocumentById(typeName, id, false);
            Assert.NotNull(document);
            // GUIManager builds the document's control as the program does; the control's class is
            // then compared by its name.
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, true);
            Assert.NotNull(control);
            Assert.Equal(controlName, control.GetType().Name);
            // Disposal only happens when the control is IDisposable.
            Assert.True(control.Initialized);
            (control as IDisposable)?.Dispose();
            return document;
        }

        static string NewText() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// row is called once in each session, so it must find the same row through something
        /// stored, such as a name or position; values are compared through ToString, so strings and
        /// Guids both work.
        /// </summary>
        static void EditSaveAndReadBack(string typeName, Guid id, string controlName, Func<IDocument, IRow> row, string field, object value)
        {
            var manager = SiteFile.LogIn();
            IDocument document = Open(manager, typeName, id, controlName);
            IRow edited = row(document);
            edited.FieldByName(field).FieldValue = value;
            // The row is saved before the document, and both document and session are closed so
            // the second session reads what was stored.
            Assert.True(edited.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            document = Open(manager, typeName, id, controlName);
            Assert.Equal(value.ToString(), row(document).FieldByName(field).FieldValue?.ToString());
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void TypeListOpensTakesAnEditAndReadsItBack() =>
            EditSaveAndReadBack("FDTypeList", Seeded("FDTypeList"), "FDTypeListObjectControlTab",
                d => ((FDTypeList.Document)d).TypeListCollection.Rows.Cast<IRow>().First(r => Equals(r.FieldByName("Name").FieldValue, "FDJournal")),
                "DefView", NewText());

        [Fact]
        public void JournalDefinitionOpensTakesAnEditAndReadsItBack() =>
            EditSaveAndReadBack("FDJournal", RaldevikAllJournal, "FDJournalObjectControlTab",
                d => ((FDJournal.Document)d).JournalColumnCollection.Rows.Cast<IRow>().First(r => Equals(r.FieldByName("Name").FieldValue, "Year")),
                "Caption", NewText());

        [Fact]
        public void FilterOpensTakesAnEditAndReadsItBack() =>
            EditSaveAndReadBack("FDFilter", Seeded("FDFilter"), "FDFilterObjectControlTab",
                d => ((FDFilter.Document)d).FiltersCollection[0], "Name", NewText());

        /// <summary>
        /// The access row field takes a new Guid, which the read-back compares by its string form.
        /// </summary>
        [Fact]
        public void JournalAccessOpensTakesAnEditAndReadsItBack() =>
            EditSaveAndReadBack("FDJournalsAccess", Seeded("FDJournalsAccess"), "FDJournalsAccessObjectControlTab",
                d => ((FDJournalsAccess.Document)d).FDJournalAccessDataCollection[0], "AccessRowID", Guid.NewGuid());

        /// <summary>
        /// Lists a control and all its descendants, depth first, with the control itself first.
        /// </summary>
        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control control) =>
            new[] { control }.Concat(control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(All));

        /// <summary>
        /// Each list tab of the journal access document holds one row editor, the one it shows and whose
        /// language changes it passes on.
        /// </summary>
        [Fact]
        public void JournalAccessListTabsHoldTheOneRowEditorTheyShow()
        {
            var manager = SiteFile.LogIn();
            IDocument document = manager.DocumentById("FDJournalsAccess", Seeded("FDJournalsAccess"), false);
            var control = (System.Windows.Forms.Control)new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, true);
            // Both tab kinds are searched for anywhere in the tree, and exactly two must exist.
            var tabs = All(control).Where(c => c is BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainControlOnTab
                                            || c is BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataControlOnTab).ToList();
            Assert.Equal(2, tabs.Count);
            // Only a tab's direct children are counted, and exactly one of them may be a row
            // editor of either kind.
            foreach (var tab in tabs)
                Assert.Single(tab.Controls.Cast<System.Windows.Forms.Control>(),
                    c => c is BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessMainRowControl
                      || c is BELLERIA.GUI.Win.Objects.FDJournalsAccess.FDJournalAccessDataRowControl);
            control.Dispose();
            manager.DocumentClose(document, true);
            manager.Logout();
        }
    

        /// <summary>
        /// The journal's update button (the action the FDJournal document control loads by name) gives a journal
        /// without a default filter one, with a filter field for each of its columns.
        /// </summary>
        [Fact]
        public void UpdateActionGivesTheJournalADefaultFilterWithAFieldPerColumn()
        {
            var manager = SiteFile.LogIn();
            var journal = (FDJournal.Document)manager.DocumentById("FDJournal", RaldevikAllJournal, false);
            // Clearing and saving the default filter leaves the action a journal that has none,
            // which it must then create.
            journal.JournalCollection[0].DefaultFilter = null;
            Assert.True(journal.JournalCollection[0].Save(), journal.LastError?.Message);
            Assert.True(manager.DocumentSave(journal), journal.LastError?.Message);

            var guiManager = new BELLERIA.GUI.Win.GUIManager(manager);
            var control = guiManager.DocumentTypedControl(journal, false, true);
            // The action is loaded through SystemUtils.GetAssembly by name; the cast fails if the
            // loaded object is not an IGUIDocumentAction.
            var action = (BELLERIA.GUI.Win.IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.FDJournalUpdate", "JournalUpdate");
            Assert.NotNull(action);
            action.Init(guiManager, manager, journal, control, false);
            action.RunAction();
            (control as IDisposable)?.Dispose();
            manager.DocumentClose(journal, true);
            manager.Logout();

            // Read after logout: the journal row must now reference a filter document by Guid.
            // Both counts below are longs, so the boxed values compare equal when the filter has
            // one field per journal column.
            object filter = Database.Scalar("SELECT defaultfilter FROM journal WHERE documentid = @j", ("j", RaldevikAllJournal));
            Assert.IsType<Guid>(filter);
            Assert.Equal(Database.Scalar("SELECT count(*) FROM journalcolumn WHERE documentid = @j", ("j", RaldevikAllJournal)),
                         Database.Scalar("SELECT count(*) FROM filterfield WHERE documentid = @f", ("f", filter)));
        }

        /// <summary>
        /// A column added to the menu's all-reports journal takes its required «Представление» (the journal's source)
        /// and its view field from the lists their choosers read, saves, and is read back with them in a new session.
        /// </summary>
        [Fact]
        public void ColumnIsAddedWithTheSourceAndFieldItsListsOffer()
        {
            // A fresh name lets the saved column be found with Single in the next session.
            string name = NewText();
            var manager = SiteFile.LogIn();
            var journal = (FDJournal.Document)Open(manager, "FDJournal", RaldevikAllJournal, "FDJournalObjectControlTab");
            var column = journal.JournalColumnCollection.NewRow();
            column.FieldByName("Name").FieldValue = name;
            column.FieldByName("Caption").FieldValue = name;
            foreach (string field in new[] { "ColumnAlignment", "ColSort", "GroupAggregation" })
                column.FieldByName(field).FieldValue = 0;
            // Each reference field takes its row from the same list its chooser reads, RowView
            // over the field's referenced type and filter, matched by Row_Description.
            foreach (var (field, brief) in new[] { ("SrcPartView", "viewRALDEVIK_INFO"), ("ViewField", "Year") })
            {
                var reference = (BELLERIA.BLL.Fields.FieldRow)column.FieldByName(field);
                var item = manager.RowView(reference.RefTypeName, (IFDFilter)reference.Filter).Cast<System.Data.DataRowView>()
                    .Single(r => brief.Equals(r["Row_Description"]));
                // The RowInfo is built from that list row's columns, so the field points at the
                // same row and document the chooser would have picked.
                reference.AssignValue(new BELLERIA.BLL.RowInfo { ID = (Guid)item["RowID"], TypeName = reference.RefTypeName, Brief = brief,
                    DocumentID = (Guid)item["DocumentID"], DocumentTypeName = (string)item["Document_TypeName"] });
            }
            Assert.True(column.Save(), journal.LastError?.Message);
            Assert.True(manager.DocumentSave(journal), journal.LastError?.Message);
            manager.DocumentClose(journal, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            journal = (FDJournal.Document)Open(manager, "FDJournal", RaldevikAllJournal, "FDJournalObjectControlTab");
            IRow saved = journal.JournalColumnCollection.Rows.Cast<IRow>().Single(r => Equals(r.FieldByName("Name").FieldValue, name));
            // SrcPartView must point at the journal's first source row.
            Assert.Equal(journal.JournalSrcCollection[0].ID, saved.FieldByName("SrcPartView").FieldValue);
            // Deletes the added column and saves, leaving the journal's columns as they were
            // before the test.
            Assert.True(((Row)saved).Delete(), journal.LastError?.Message);
            Assert.True(manager.DocumentSave(journal), journal.LastError?.Message);
            manager.DocumentClose(journal, true);
            manager.Logout();
        }

        /// <summary>A journal source must name the view it reads: an empty one is refused with the field's message.</summary>
        [Fact]
        public void JournalSourceWithoutAViewIsRefused()
        {
            var manager = SiteFile.LogIn();
            var journal = (FDJournal.Document)manager.DocumentNew(Guid.NewGuid(), "FDJournal", "refusal test");
            var source = journal.JournalSrcCollection.NewRow();
            string message = string.Empty;
            // A new source row has no PartView, so Validate must fail; the expected message must
            // itself be non-empty for the comparison to mean anything.
            Assert.False(source.FIELD_PartView.Validate(ref message));
            string expected = BELLERIA.Common.ResourceManager.FieldBase_ResourceManager.GetString(BELLERIA.Common.ResourceManager.FieldBase_ResourceManager.VALUE_NOTBENULL);
            Assert.False(string.IsNullOrWhiteSpace(expected));
            Assert.Equal(expected, message);
            manager.DocumentClose(journal, true);
            manager.Logout();
        }
    }
}
