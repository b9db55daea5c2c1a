/*
 * Opens seeded OBJECTTYPE, FIELDTYPE and FDPartJournal documents in their generated GUI controls
 * and checks that rows added or edited there are stored. Most tests drive ZalveVel's main window
 * with Ui.Run steps. Clicks that open a modal RowForm are queued, and a following step fills and
 * saves it. Some tests first prepare data or read results back through a separate DocumentManager
 * session from LogIn. That session is closed before the UI run starts, and a new one is opened
 * afterwards, so read-backs come from storage rather than from memory. Section, Code, Piece and
 * Group walk the piece tree of rows, and Rows counts a tab's grid rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class TypeDesignerFormTests
    {
        /// <summary>
        /// The seeded field type and part journal (99_z21_objecttype.sql) open through the program's own
        /// ShowDocument in their GUI objects, each piece on its tab page with its rows in the grid.
        /// </summary>
        [Fact]
        public void AFieldTypeAndAPartJournalOpenInTheirControls()
        {
            // Both controls start null, so the type-name assertions fail with a null name if the
            // show step never ran.
            Control fieldType = null, partJournal = null;
            int fieldTypeRows = -1, partJournalRows = -1;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    // Documents are shown only after the navigator is up.
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    var mdi = (ZalveVel.MainMDI)main;
                    // The seeded IDs are opened by type name through the main window's
                    // ShowDocument. The result is cast to Control for the tab lookups.
                    fieldType = (Control)mdi.ShowDocument(new Guid("3897a307-dedf-4018-8538-c90a9686f7f9"), "FIELDTYPE", null, false, false);
                    partJournal = (Control)mdi.ShowDocument(new Guid("87f1603f-d05c-4cd5-8b4a-bf65e69b3114"), "FDPartJournal", null, false, false);
                    return true;
                },
                main =>
                {
                    // Rows gives -1 until the tab's grid exists. The step waits until both grids
                    // show at least one row.
                    fieldTypeRows = Rows(fieldType, "tabPageFIELDTYPE");
                    partJournalRows = Rows(partJournal, "tabPageFDPartJournal");
                    if (fieldTypeRows < 1 || partJournalRows < 1) return false;
                    main.Close();
                    return true;
                });

            Assert.Equal("BELLERIA.GUI.Win.Objects.FIELDTYPE.FIELDTYPEObjectControlTab", fieldType?.GetType().FullName);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDPartJournal.FDPartJournalObjectControlTab", partJournal?.GetType().FullName);
            // Each seeded document has exactly one row in its own piece.
            Assert.Equal(1, fieldTypeRows);
            Assert.Equal(1, partJournalRows);
        }

        /// <summary>
        /// The field type String's row, opened from its list, comes up in the tab's own row editor; an edit typed there
        /// and saved with «save and close» returns to the list and is read back in a new session.
        /// </summary>
        [Fact]
        public void AFieldTypeRowIsEditedInItsRowEditorAndReadBack()
        {
            // A fresh sample such as "S" followed by 8 hex digits makes the read-back prove this
            // run's save, not an earlier one.
            string sample = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var fieldTypeId = new Guid("3897a307-dedf-4018-8538-c90a9686f7f9");
            // This session is used without the main window: the control is built directly from the
            // document.
            var manager = LogIn();
            IDocument type = manager.DocumentById("FIELDTYPE", fieldTypeId, false);
            var form = new Form();
            try
            {
                // GUIManager builds the typed control for the document. It is hosted in a plain
                // form that is shown so its child controls become visible.
                var control = (Control)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                // Edit on the FIELDTYPE list opens the selected row in the tab's row editor.
                Ui.Find<Button>(Ui.Find<Control>(control, "rowCollectionControlFIELDTYPE"), "buttonEdit").PerformClick();
                Control editor = Ui.Find<Control>(control, "FIELDTYPERowControl_onTab");
                Assert.True(editor.Visible);
                Ui.Find<TextBox>(Ui.Find<Control>(editor, "fieldControlSampleValue"), "textBoxValue").Text = sample;
                // «Save and close» must store the row and hide the editor again.
                Ui.Find<Button>(editor, "buttonSaveAndClose").PerformClick();
                Assert.False(editor.Visible);
            }
            finally
            {
                // Form, document and session are released even when an assertion above fails.
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            // A new session reads the value from storage rather than from the edited document.
            manager = LogIn();
            type = manager.DocumentById("FIELDTYPE", fieldTypeId, false);
            // The first row of the FIELDTYPE piece holds SampleValue.
            Assert.Equal(sample, ((IPieceCollection)type).PieceByKey("FIELDTYPE")[0].FieldByName("SampleValue").FieldValue);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A filter item of a new group of the seeded part journal is added in the row form that the group's items
        /// list opens (the list has no row editor of its own), then edited there; a new session reads the one item back
        /// with the edit.
        /// </summary>
        [Fact]
        public void APartJournalFilterItemIsAddedAndEditedInItsRowFormAndReadBack()
        {
            var journalId = new Guid("87f1603f-d05c-4cd5-8b4a-bf65e69b3114");
            var manager = LogIn();
            IDocument journal = manager.DocumentById("FDPartJournal", journalId, false);
            // A new filter group with a fresh ID is saved through the manager first, so the UI run
            // has a group with no items.
            IRow group = ((IPieceCollection)journal).PieceByKey("FDPJFilterGroup").NewRow(Guid.NewGuid());
            group.FieldByName("GroupConcat").FieldValue = 1;
            Assert.True(group.Save() && manager.DocumentSave(journal), journal.LastError?.Message);
            // The group's ID is kept to find it again in the UI session and in the read-back
            // session.
            Guid groupId = group.ID;
            manager.DocumentClose(journal, true);
            // This session ends before the UI run, which logs in on its own.
            manager.Logout();

            // items is set by the show step. The click steps read it only when their queued call
            // runs.
            Control items = null;
            // click queues the list handler, since Add and Edit open the modal RowForm that a
            // later step fills.
            Func<string, Func<Form, bool>> click = name => main =>
            {
                main.BeginInvoke(new Action(() => Ui.Call(items, name)));
                return true;
            };
            // fill waits for the RowForm, picks the condition by value in the single ComboBox of
            // the Condition field, types into the TextBox tagged TXTValue, and presses Save.
            Func<string, int, Func<Form, bool>> fill = (value, condition) => main =>
            {
                var form = (RowForm)Ui.OpenForm("RowForm");
                if (form == null) return false;
                Ui.FindAll<ComboBox>((Control)form.GetFieldControl("Condition")).Single().SelectedValue = condition;
                Ui.FindAll<TextBox>(form).Single(t => "TXTValue".Equals(t.Tag)).Text = value;
                Ui.Find<Button>(form, "buttonSave").PerformClick();
                return true;
            };
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    // The journal is shown in the main window. The group row is then found in the
                    // shown document, not in the earlier session's copy.
                    var shown = (IDocumentControl)((ZalveVel.MainMDI)main).ShowDocument(journalId, "FDPartJournal", null, false, false);
                    Control groups = Ui.FindType("FDPJFilterGroupControlTab");
                    var list = (RowCollectionControl)Ui.Find<Control>(groups, "rowCollectionControlFDPJFilterGroup");
                    // Selecting the group and raising Edit opens it in the group tab's editor.
                    list.ChangeRow(Group(shown.Document, groupId));
                    Ui.Call(list, "buttonEdit_Click");
                    // Entering the items page lets its list be found.
                    Ui.Call(groups, "tabPageFDPJFilterItem_Enter");
                    // Add fills "added" with condition 0, then Edit fills "edited" with condition
                    // 1. Each is followed by a wait until the RowForm has closed.
                    items = Ui.Find<Control>(groups, "rowCollectionControlFDPJFilterItem");
                    return true;
                },
                click("buttonAdd_Click"), fill("added", 0),
                main => Ui.OpenForm("RowForm") == null,
                click("buttonEdit_Click"), fill("edited", 1),
                main => Ui.OpenForm("RowForm") == null,
            }.Concat(Ui.CloseDiscarding()).ToArray());

            manager = LogIn();
            journal = manager.DocumentById("FDPartJournal", journalId, false);
            // Single requires exactly one item, so the edit must have changed the added item
            // rather than adding another.
            IRow item = ((IPieceCollection)Group(journal, groupId)).PieceByKey("FDPJFilterItem").Rows.Cast<IRow>().Single();
            Assert.Equal("edited", item.FieldByName("TXTValue").FieldValue);
            Assert.Equal(1, item.FieldByName("Condition").FieldValue);
            manager.DocumentClose(journal, true);
            manager.Logout();
        }

        /// <summary>
        /// In the seeded type's form, its section opened in the section's editor and the section's field «Code» in the
        /// field's, the section's «Методы раздела» and «Расширения раздела» pages and the field's «Описание источника
        /// данных» page (lists with no row editor of their own) open the row form on Add; the row saved there is read
        /// back in a new session.
        /// </summary>
        [Fact]
        public void ASectionMethodAndAFieldSourceAreAddedInTheirRowFormsAndReadBack()
        {
            // A fresh value lets the read-back find rows saved by this run only.
            string value = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var typeId = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            IDocument shown = null;
            Control part = null, list = null;
            // A row opens in a tab's editor as its list's Edit (a double-click on the section's node) raises it.
            Action<Control, string, IRow> edit = (tab, handler, row) => tab.GetType()
                .GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { tab, new GUIEvents.RowEventArgument(row) });
            // add queues the current list's Add, since it opens a modal RowForm.
            Func<Form, bool> add = main =>
            {
                main.BeginInvoke(new Action(() => Ui.Call(list, "buttonAdd_Click")));
                return true;
            };
            // tagged finds the one TextBox in the form whose Tag equals the field name.
            Func<RowForm, string, TextBox> tagged = (form, field) => Ui.FindAll<TextBox>(form).Single(t => field.Equals(t.Tag));
            // save waits for the RowForm, types the value into the box chosen by box, and asserts
            // that the form's Save succeeds.
            Func<Func<RowForm, TextBox>, Func<Form, bool>> save = box => main =>
            {
                var form = (RowForm)Ui.OpenForm("RowForm");
                if (form == null) return false;
                box(form).Text = value;
                Assert.True(form.Save());
                return true;
            };
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    // The document that the shown control holds is kept, so Section can read rows
                    // from it.
                    shown = ((IDocumentControl)((ZalveVel.MainMDI)main).ShowDocument(typeId, "OBJECTTYPE", null, false, false)).Document;
                    part = Ui.FindType("PARTControlTab");
                    // The section is opened in its editor before its pages are entered.
                    edit(part, "PARTControl_OnExternalStartEdit", Section(shown));
                    Ui.Call(part, "tabPagePARTCOLLMENU_Enter");
                    // The methods list is the first target of add.
                    list = Ui.Find<Control>(part, "PARTCOLLMENUControl_onTab");
                    return true;
                },
                add, save(form => Ui.Find<TextBox>((Control)form.GetFieldControl("Name"), "textBoxValue")),
                main =>
                {
                    // Waits for the methods form to close, then moves to the extenders page.
                    if (Ui.OpenForm("RowForm") != null) return false;
                    Ui.Call(part, "tabPagePART_EXTENDER_Enter");
                    list = Ui.Find<Control>(part, "PART_EXTENDERControl_onTab");
                    return true;
                },
                add, save(form => { tagged(form, "Name").Text = tagged(form, "AssemblyName").Text = value; return tagged(form, "ClassName"); }),
                main =>
                {
                    if (Ui.OpenForm("RowForm") != null) return false;
                    // The field page is entered, and the section's Code field is opened in the
                    // field editor.
                    Ui.Call(part, "tabPageFIELD_Enter");
                    Control field = Ui.Find<Control>(part, "FIELDControl_onTab");
                    edit(field, "FIELDControl_OnExternalStartEdit", Code(Section(shown)));
                    Ui.Call(field, "tabPageFIELDSRCDEF_Enter");
                    // The sources list becomes the last target of add.
                    list = Ui.Find<Control>(field, "FIELDSRCDEFControl_onTab");
                    return true;
                },
                add, save(form => tagged(form, "DataSource")),
                main => Ui.OpenForm("RowForm") == null,
            }.Concat(Ui.CloseDiscarding()).ToArray());

            // A new session reads the three saved rows from storage.
            var manager = LogIn();
            IDocument type = manager.DocumentById("OBJECTTYPE", typeId, false);
            Assert.Contains(Piece(Section(type), "PARTCOLLMENU"), r => value.Equals(r.FieldByName("Name").FieldValue));
            // FieldByName is null-checked for each of the three fields before comparing.
            Assert.Contains(Piece(Section(type), "PART_EXTENDER"), r => new[] { "Name", "AssemblyName", "ClassName" }.All(f => value.Equals(r.FieldByName(f)?.FieldValue)));
            Assert.Contains(Piece(Code(Section(type)), "FIELDSRCDEF"), r => value.Equals(r.FieldByName("DataSource").FieldValue));
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A new method of the seeded type's section, whose row form (it has no cancel button) is closed with its
        /// close box and «Нет» to saving, is gone from the section, and the program goes on running.
        /// </summary>
        [Fact]
        public void ANewSectionMethodClosedWithNoLeavesTheSectionUnchanged()
        {
            Exception failure = null;
            IDocument shown = null;
            Control list = null;
            // The different sentinels make Assert.Equal(before, after) fail if either count step
            // never ran.
            int before = -1, after = -2;
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    shown = ((IDocumentControl)((ZalveVel.MainMDI)main).ShowDocument(new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), "OBJECTTYPE", null, false, false)).Document;
                    Control part = Ui.FindType("PARTControlTab");
                    part.GetType().GetMethod("PARTControl_OnExternalStartEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(part, new object[] { part, new GUIEvents.RowEventArgument(Section(shown)) });
                    Ui.Call(part, "tabPagePARTCOLLMENU_Enter");
                    list = Ui.Find<Control>(part, "PARTCOLLMENUControl_onTab");
                    // The method count is taken before the add, from the shown document.
                    before = Piece(Section(shown), "PARTCOLLMENU").Count();
                    // The add is queued and its exceptions are captured, because the modal RowForm
                    // would otherwise block this step.
                    main.BeginInvoke(new Action(() =>
                    {
                        try { Ui.Call(list, "buttonAdd_Click"); }
                        catch (TargetInvocationException ex) { failure = ex.InnerException; }
                    }));
                    return true;
                },
                main =>
                {
                    Form form = Ui.OpenForm("RowForm");
                    if (form == null) return false;
                    // The close is queued on the form, as its close box would do. The next step
                    // answers «Нет» to saving.
                    form.BeginInvoke(new Action(form.Close));
                    return true;
                },
                main => Ui.AnswerNo(),
                main =>
                {
                    if (Ui.OpenForm("RowForm") != null) return false;
                    // The count is read only after the RowForm has gone; the step also waits until
                    // the main window is visible.
                    after = Piece(Section(shown), "PARTCOLLMENU").Count();
                    return main.Visible;
                },
            }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Null(failure);
            Assert.Equal(before, after);
        }

        /// <summary>
        /// The methods of a new part of the type list's first type, on their tab loading in the background as
        /// ShowData(false) does, are shown with ShowData(true), as the part's page does, while that load holds the tab:
        /// they load without hanging the window.
        /// </summary>
        [Fact]
        public void PartMethodsShownWhileLoadingInTheBackgroundLoad()
        {
            var manager = LogIn();
            // The first listed FDTypeList document is loaded.
            IDocument types = manager.DocumentById("FDTypeList", manager.DocumentsList("FDTypeList").First().ID, false);
            // A new, unsaved part is added under the first type's PartList. Its PartMethods piece
            // starts empty.
            IRow part = ((IPieceCollection)((IPieceCollection)types).PieceByKey("TypeList").Rows.Cast<IRow>().First()).PieceByKey("PartList").NewRow(Guid.NewGuid());
            bool hung = false, loaded = false;
            // Ui.ShowInTheBackground receives the tab's full type name and a function giving the
            // part's PartMethods piece. Its callback runs Ui.ShowWhileLoading on the tab's methods
            // control and stores the hung and loaded flags.
            Ui.ShowInTheBackground(manager, types, "BELLERIA.GUI.Win.Objects.FDTypeList.PartMethodsControlTab", () => ((IPieceCollection)part).PieceByKey("PartMethods"),
                (tab, thread) => Ui.ShowWhileLoading(tab, "PartMethodsControlOnTab", (h, l) => { hung = h; loaded = l; }));
            Assert.False(hung);
            Assert.True(loaded);
        }

        /// <summary>
        /// Single requires the type to have exactly one PART row and throws otherwise.
        /// </summary>
        static IRow Section(IDocument type) => ((IPieceCollection)type).PieceByKey("PART").Rows.Cast<IRow>().Single();

        /// <summary>
        /// The field whose Name is "Code" among the section's FIELD rows. Single throws if there is
        /// none or more than one.
        /// </summary>
        static IRow Code(IRow section) => Piece(section, "FIELD").Single(f => "Code".Equals(f.FieldByName("Name").FieldValue));

        static System.Collections.Generic.IEnumerable<IRow> Piece(IRow row, string key) =>
            ((IPieceCollection)row).PieceByKey(key).Rows.Cast<IRow>();

        /// <summary>
        /// The group is picked by ID among all FDPJFilterGroup rows.
        /// </summary>
        static IRow Group(IDocument journal, Guid id) =>
            ((IPieceCollection)journal).PieceByKey("FDPJFilterGroup").Rows.Cast<IRow>().Single(g => g.ID == id);

        /// <summary>
        /// Connects with the MITEBEXSites.xml configuration and logs in. Both steps are asserted,
        /// so the test stops at once if either fails.
        /// </summary>
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            // The interface culture follows the test thread's culture.
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            return manager;
        }

        /// <summary>The rows of the grid on a piece's tab page (-1 while there is none).</summary>
        static int Rows(Control control, string page)
        {
            // -1 is returned when the page or its grid is missing.
            TabPage tab = Ui.Find<TabPage>(control, page);
            DataGridView grid = tab == null ? null : Descendants(tab).OfType<DataGridView>().FirstOrDefault();
            // The grid's new-row placeholder is not counted.
            return grid == null ? -1 : grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        }

        /// <summary>
        /// Returns every control under c, each parent before its own children, recursing through
        /// all levels.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
    }
}
