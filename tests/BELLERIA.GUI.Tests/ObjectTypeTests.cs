using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Objects.OBJECTTYPE;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The type designer: the seeded object type (OBJECTTYPE) in its GUI object and a row action of its rows.</summary>
    public class ObjectTypeTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            // The login form gives the manager the interface culture that the row controls switch the thread to.
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            return manager;
        }

        static OBJECTMODE Mode(BELLERIA.BLL.Objects.OBJECTTYPE.Document type, string name) =>
            type.OBJECTMODECollection.Rows.Cast<OBJECTMODE>().SingleOrDefault(m => m.Name == name);

        /// <summary>
        /// The seeded object type opens in its GUI object through the GUI manager, as MainMDI shows a document. A mode
        /// row of it, once its row control is the active item, puts the mode builder on the document's toolbar; the
        /// builder, confirmed, gives the mode one section restriction per part of the type, with the part's fields
        /// and all rights granted, and the document saves them: a new session reads them back.
        /// </summary>
        [Fact]
        public void ModeBuilderGivesAModeOfTheSeededTypeARestrictionPerPart()
        {
            string name = "Mode" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            var gui = new GUIManager(manager);
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            var form = new Form();
            try
            {
                var control = (OBJECTTYPEObjectControlTab)gui.DocumentTypedControl(type, false, false);
                Assert.NotNull(control);
                form.Controls.Add(control);
                form.Show();
                Assert.True(type.PARTCollection.Count > 0);

                OBJECTMODE mode = type.OBJECTMODECollection.NewRow();
                mode.Name = name;
                Assert.True(mode.Save(), type.LastError?.Message);
                IRowControl rowControl = control.GetPieceRowControl("OBJECTMODE");
                rowControl.Init(gui, mode, type.OBJECTMODECollection, control, false);
                typeof(OBJECTTYPEObjectControlTab).GetMethod("Common_OnItemSelect", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { rowControl, new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, rowControl) });
                ToolStripItem modeBuilder = control.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>()
                    .Single(i => i.Tag?.GetType().FullName == "BELLERIA.GUI.Win.Actions.ModeBuilder.GUIRowAction");

                // The builder's dialog is modal: a timer on the same thread presses its OK once it is up.
                var confirm = new Timer { Interval = 200 };
                confirm.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ModeBuilderForm" && f.Visible);
                    if (dialog == null) return;
                    confirm.Stop();
                    dialog.Controls.Find("buttonOK", true).OfType<Button>().Single().PerformClick();
                };
                confirm.Start();
                modeBuilder.PerformClick();
                confirm.Dispose();

                foreach (PART part in type.PARTCollection.Rows.Cast<PART>())
                {
                    STRUCTRESTRICTION restriction = mode.STRUCTRESTRICTIONCollection.Rows.Cast<STRUCTRESTRICTION>().Single(r => r.Struct.ID.Equals(part.ID));
                    Assert.Equal(enumBoolean.True, restriction.AllowRead);
                    Assert.Equal(enumBoolean.True, restriction.AllowEdit);
                    Assert.Equal(part.FIELDCollection.Count, restriction.FIELDRESTRICTIONCollection.Count);
                }
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            manager = LogIn();
            type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            try
            {
                OBJECTMODE saved = Mode(type, name);
                Assert.Equal(type.PARTCollection.Count, saved.STRUCTRESTRICTIONCollection.Count);
                Assert.True(((Row)saved).Delete(), type.LastError?.Message);
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// A mode row added from the «Режим работы» list opens in its row editor, and its action, the mode builder, is then
        /// on the document's toolbar, as the document registers it for OBJECTMODE rows.
        /// </summary>
        [Fact]
        public void ModeBuilderIsOnTheToolbarForAModeRowOpenedFromItsList()
        {
            var manager = LogIn();
            var type = manager.DocumentById("OBJECTTYPE", new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), false);
            var form = new Form();
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                var page = control.Controls.Find("tabPageOBJECTMODE", true).OfType<TabPage>().Single();
                ((TabControl)page.Parent).SelectedTab = page;
                Application.DoEvents();
                control.Controls.Find("rowCollectionControlOBJECTMODE", true).Single().Controls.Find("buttonAdd", true).OfType<Button>().Single().PerformClick();
                for (int i = 0; i < 10; i++) Application.DoEvents();
                Assert.Contains(control.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>(),
                    i => i.Tag?.GetType().FullName == "BELLERIA.GUI.Win.Actions.ModeBuilder.GUIRowAction" && i.Available);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The section of the seeded type opens in its editor as a double-click on its node of the «Раздел» tab opens it
        /// (the section tree raises the external edit that PARTControlTab answers with the section's row control and
        /// its tabs), takes an edit of its comment that the document saves, the window closes, and a new session reads it back.
        /// </summary>
        [Fact]
        public void TheSectionOfTheSeededTypeOpensInItsEditorAndTakesAnEdit()
        {
            string comment = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            var gui = new GUIManager(manager);
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            var form = new Form();
            try
            {
                var control = (OBJECTTYPEObjectControlTab)gui.DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                var tabs = control.Controls.Find("tabControlOBJECTTYPE", true).OfType<TabControl>().Single();
                // The user clicks the tab's header, then the section's node (the focus entering the tab loads it again).
                tabs.SelectedTab = tabs.TabPages["tabPagePART"];
                typeof(OBJECTTYPEObjectControlTab).GetMethod("tabControlOBJECTTYPE_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { tabs, EventArgs.Empty });

                TreeView tree = Ui.FindType(tabs.SelectedTab, "PARTControlOnTab").Controls.Find("treeViewCollection", true).OfType<TreeView>().Single();
                tree.Focus();
                Application.DoEvents();
                tree.ExpandAll();
                tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Tag is PART);
                Control treeBase = tree.Parent;
                while (treeBase.GetType().Name != "TreeCollectionControlBase") treeBase = treeBase.Parent;
                treeBase.GetType().GetMethod("treeViewCollection_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(treeBase, new object[] { tree, EventArgs.Empty });
                Application.DoEvents();

                var editor = (PARTRowControl)tabs.SelectedTab.Controls.Find("PARTRowControl_onTab", true).Single();
                Assert.True(editor.Visible);
                Assert.Same(tree.SelectedNode.Tag, editor.RowOriginal);
                editor.Controls.Find("fieldControlthe_Comment", true).Single().Controls.Find("textBoxValue", true).OfType<TextBox>().Single().Text = comment;
                // A refused save shows a message box: it is answered, so that the test fails instead of waiting.
                var answer = new Timer { Interval = 500 };
                answer.Tick += (s, e) => Ui.AnswerNo();
                answer.Start();
                Assert.True(editor.Save(), type.LastError?.Message);
                answer.Dispose();
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                // Disposed, as GUIManager.DocumentClose disposes a type's own window (Close swallows an exception).
                form.Dispose();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            manager = LogIn();
            type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            Assert.Contains(type.PARTCollection.Rows.Cast<PART>(), p => p.the_Comment == comment);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A field of the seeded type opens in the row editor that the section's «Поле» list shows for it (the document
        /// control's FIELD row control); its «Скрытое», seeded «Нет», shows «Нет», takes «Да», and the editor saves it:
        /// a new session reads it back as «Да».
        /// </summary>
        [Fact]
        public void AFieldOfTheSeededTypeIsSavedHiddenFromItsRowForm()
        {
            var manager = LogIn();
            var gui = new GUIManager(manager);
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            var form = new Form();
            try
            {
                var control = (OBJECTTYPEObjectControlTab)gui.DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                FIELD field = type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).Single(f => f.Name == "Code");
                var editor = (RowControl)control.GetPieceRowControl("FIELD");
                editor.Init(gui, field, field.Parent, control, false);
                form.Controls.Add(editor);
                editor.BringToFront();
                Application.DoEvents();
                ComboBox Flag(string name) => ((Control)editor.GetFieldControl(name)).Controls.Find("comboBoxValue", true).OfType<ComboBox>().Single();
                Assert.Equal("Нет", Flag("IsHidden").Text);
                Flag("IsHidden").SelectedIndex = Flag("IsHidden").FindStringExact("Да");
                var answer = new Timer { Interval = 500 };
                answer.Tick += (s, e) => Ui.AnswerNo();
                answer.Start();
                Assert.True(editor.Save(), type.LastError?.Message);
                answer.Dispose();
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            manager = LogIn();
            type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            try
            {
                FIELD saved = type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).Single(f => f.Name == "Code");
                Assert.Equal(enumBoolean.True, saved.IsHidden);
                Assert.Equal(-1, saved.FIELD_IsHidden.FieldValue);
                // The flag is left «Нет» again, as the seed has it.
                saved.FIELD_IsHidden.FieldValue = 0;
                Assert.True(saved.Save(), type.LastError?.Message);
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The seeded type opened through MainMDI.ShowDocument takes a comment on its «Тип объекта» page; the document's
        /// «Закрыть», answered «Yes» to «Сохранить изменения?», saves it, and a new session reads it back.
        /// </summary>
        [Fact]
        public void ACommentTypedOnTheTypePageIsSavedWhenTheDocumentIsClosed()
        {
            string comment = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            Ui.Run(() => new ZalveVel.MainMDI(), new Func<Form, bool>[]
            {
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    Assert.NotNull(((ZalveVel.MainMDI)main).ShowDocument(seeded, "OBJECTTYPE", "", false, true));
                    return true;
                },
                main =>
                {
                    Form window = Ui.OpenForm("DocumentForm");
                    Control editor = window == null ? null : Ui.FindType(window, "OBJECTTYPERowControl");
                    if (editor == null || !editor.Visible) return false;
                    Ui.Find<Control>(editor, "fieldControlTheComment").Controls.Find("textBoxValue", true).Single().Text = comment;
                    ToolStripItem close = Ui.Find<ToolStrip>(window, "toolStrip1").Items[0];
                    main.BeginInvoke(new Action(close.PerformClick));
                    return true;
                },
                main =>
                {
                    Form box = Ui.OpenForm("MessageBoxForm");
                    if (box != null) box.DialogResult = DialogResult.Yes;
                    return box != null;
                },
                main => !Ui.AnswerNo() && Ui.OpenForm("DocumentForm") == null
            }.Concat(Ui.CloseDiscarding()).ToArray());

            var manager = LogIn();
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            Assert.Equal(comment, type.OBJECTTYPECollection.Rows.Cast<BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTTYPE>().Single().TheComment);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A «Состояния документа» row of RALDEVIK's type, added from its list, takes its required state from the
        /// «Состояния» chooser, which lists the seeded set of states (FDSTATUS); the row saves and a new session reads
        /// it back.
        /// </summary>
        [Fact]
        public void AStatusRowTakesItsStateFromItsChooserAndIsReadBack()
        {
            Guid raldevik = new Guid("252ba076-85ff-485f-8a73-67867ed18905"); // RALDEVIK described (99_z22_journal_definitions.sql)
            var manager = LogIn();
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", raldevik, false);
            var form = new Form();
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                Ui.SelectPage(control, "tabPageDOCSTATUS");
                Application.DoEvents();
                Ui.Find<Button>(Ui.Find<Control>(control, "rowCollectionControlDOCSTATUS"), "buttonAdd").PerformClick();
                var editor = Ui.Find<DOCSTATUSRowControl>(control, "DOCSTATUSRowControl_onTab");
                // The chooser is modal: a timer on the same thread chooses its first document once it is up (and
                // cancels it when there is none).
                var choose = new Timer { Interval = 200 };
                choose.Tick += (s, e) =>
                {
                    Form dialog = Ui.OpenForm("DocumentReference");
                    if (dialog == null) return;
                    choose.Stop();
                    Ui.Call(Ui.Find<Control>(dialog, "documentReferenceControl"), "cmdChoose_Click");
                    if (dialog.Visible) dialog.DialogResult = DialogResult.Cancel;
                };
                choose.Start();
                Control state = (Control)editor.GetFieldControl("StatusRef");
                Ui.Call(state, "menuSelect_Click");
                choose.Dispose();
                Assert.Equal("RALDEVIK", Ui.Find<TextBox>(state, "textBoxValue").Text);
                ComboBox startUp = ((Control)editor.GetFieldControl("IsStartUp")).Controls.Find("comboBoxValue", true).OfType<ComboBox>().Single();
                startUp.SelectedIndex = startUp.FindStringExact("Да");
                Assert.True(editor.Save(), type.LastError?.Message);
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            manager = LogIn();
            type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", raldevik, false);
            try
            {
                DOCSTATUS saved = type.DOCSTATUSCollection.Rows.Cast<DOCSTATUS>().Single();
                Assert.Equal("RALDEVIK", saved.StatusRef_Summary);
                Assert.Equal("FDSTATUS", saved.FIELD_StatusRef.DocumentTypename);
                // The row is taken away again, as the seed has none.
                Assert.True(((Row)saved).Delete(), type.LastError?.Message);
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The seeded set of states (FDSTATUS), which the «Состояния» chooser opens, shows in its GUI object with its
        /// states and their next states; a state renamed there is read back by a new session.
        /// </summary>
        [Fact]
        public void TheSeededSetOfStatesOpensInItsGuiObjectAndKeepsARenamedState()
        {
            Guid seeded = new Guid("a3c1e7d2-5b84-4f0e-9d36-2e7f1c9b0a54"); // RALDEVIK's states (99_z21a_status.sql)
            Guid rework = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17"); // «Доработка»
            string name = "Доработка " + Guid.NewGuid().ToString("N").Substring(0, 4);
            var manager = LogIn();
            var states = (BELLERIA.BLL.Objects.FDSTATUS.Document)manager.DocumentById("FDSTATUS", seeded, false);
            var form = new Form();
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(states, false, false);
                Assert.Equal("FDSTATUSObjectControlTab", control?.GetType().Name);
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                Assert.Equal(5, states.FDSTATUSCollection.Count);
                var state = states.FDSTATUSCollection[rework];
                Assert.Equal("Утверждение", state.FDSTATUS_STEPCollection[0].NextStatus_Summary);
                state.StatusName = name;
                Assert.True(state.Save(), states.LastError?.Message);
                Assert.True(manager.DocumentSave(states), states.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(states, true);
                manager.Logout();
            }

            manager = LogIn();
            states = (BELLERIA.BLL.Objects.FDSTATUS.Document)manager.DocumentById("FDSTATUS", seeded, true);
            Assert.Equal(name, states.FDSTATUSCollection[rework].StatusName);
            manager.DocumentClose(states, true);
            manager.Logout();
        }

        /// <summary>
        /// Add on a state's «Переходы» page of the seeded set of states opens the transition's row form; the next state
        /// chosen there and saved is read back by a new session.
        /// </summary>
        [Fact]
        public void ATransitionAddedOnAStatesPageIsReadBack()
        {
            Guid seeded = new Guid("a3c1e7d2-5b84-4f0e-9d36-2e7f1c9b0a54"); // RALDEVIK's states (99_z21a_status.sql)
            Guid refusal = new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"); // «Отказ», with no next state
            var manager = LogIn();
            var states = (BELLERIA.BLL.Objects.FDSTATUS.Document)manager.DocumentById("FDSTATUS", seeded, false);
            var form = new Form();
            bool filled = false;
            try
            {
                var control = (Control)new GUIManager(manager).DocumentTypedControl(states, false, false);
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                Control tab = Ui.FindType(control, "FDSTATUSControlTab");
                var list = Ui.FindAll<RowCollectionControl>(Ui.Find<Control>(tab, "FDSTATUSControl")).First();
                list.ChangeRow(states.FDSTATUSCollection[refusal]);
                Ui.Call(list, "buttonEdit_Click");
                Ui.Call(tab, "tabPageFDSTATUS_STEP_Enter");

                // The row form is modal: a timer on the same thread fills it once it is up.
                var fill = new Timer { Interval = 300 };
                fill.Tick += (s, e) =>
                {
                    var rowForm = (RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return;
                    fill.Stop();
                    var next = (Control)rowForm.GetFieldControl("NextStatus");
                    Ui.Call(next, "comboBoxValue_Click"); // the chooser reads its list when clicked
                    ComboBox box = Ui.FindAll<ComboBox>(next).Single();
                    box.SelectedIndex = box.FindStringExact("Черновик");
                    Ui.Find<Button>(rowForm, "buttonSave").PerformClick();
                    filled = true;
                };
                fill.Start();
                Add(Ui.Find<Control>(tab, "FDSTATUS_STEPControl_onTab"));
                fill.Dispose();
                Assert.True(filled, "Add opened no row form");
                Assert.True(manager.DocumentSave(states), states.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(states, true);
                manager.Logout();
            }

            manager = LogIn();
            states = (BELLERIA.BLL.Objects.FDSTATUS.Document)manager.DocumentById("FDSTATUS", seeded, false);
            try
            {
                var steps = states.FDSTATUSCollection[refusal].FDSTATUS_STEPCollection;
                Assert.Equal(1, steps.Count);
                Assert.Equal("Черновик", steps[0].NextStatus_Summary);
                // The transition is taken away again, as the seed has none.
                Assert.True(((Row)steps[0]).Delete(), states.LastError?.Message);
                Assert.True(manager.DocumentSave(states), states.LastError?.Message);
            }
            finally
            {
                manager.DocumentClose(states, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// A field, a view and a state added on the seeded type (as the lists' Add makes them) open their validators',
        /// links' and transitions' pages, which list no rows; the pages' grids locked on the view of rows that a new row
        /// never reads, and ended the program.
        /// </summary>
        [Fact]
        public void ThePagesUnderANewFieldViewAndStateOpenEmpty()
        {
            var manager = LogIn();
            var type = manager.DocumentById("OBJECTTYPE", new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), false);
            var form = new Form();
            // What the editors ask on the way out is answered «No».
            var answer = new Timer { Interval = 500 };
            answer.Tick += (s, e) => Ui.AnswerNo();
            answer.Start();
            try
            {
                var control = (OBJECTTYPEObjectControlTab)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                Control part = EditPart(control);
                Ui.Call(part, "tabPageFIELD_Enter");
                Control fields = Ui.FindType(part, "FIELDControlTab");
                Add(Ui.Find<Control>(fields, "FIELDControl"));
                Ui.Call(fields, "tabPageFIELDVALIDATOR_Enter");
                Ui.Call(part, "tabPagePARTVIEW_Enter");
                Control views = Ui.FindType(part, "PARTVIEWControlTab");
                Add(Ui.Find<Control>(views, "PARTVIEWControl"));
                Ui.Call(views, "tabPagePARTVIEW_LNK_Enter");
                var tabs = Ui.Find<TabControl>(control, "tabControlOBJECTTYPE");
                tabs.SelectedTab = tabs.TabPages["tabPageDOCSTATUS"];
                Ui.Call(control, "tabControlOBJECTTYPE_Click");
                Control states = Ui.FindType(tabs.SelectedTab, "DOCSTATUSControlTab");
                Add(Ui.Find<Control>(states, "DOCSTATUSControl"));
                Ui.Call(states, "tabPageDSSTEPOUT_Enter");

                foreach (Control page in new[] { Ui.Find<Control>(fields, "FIELDVALIDATORControl_onTab"),
                    Ui.Find<Control>(views, "PARTVIEW_LNKControl_onTab"), Ui.Find<Control>(states, "DSSTEPOUTControl_onTab") })
                    Assert.Equal(0, Ui.FindAll<DataGridView>(page).Single().Rows.Count);
            }
            finally
            {
                form.Close();
                answer.Dispose();
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// The seeded type given again to its GUI object moves every tab to the type's pieces, the tabs not opened yet
        /// too (their lists had no collection yet); the states' tab, opened then, lists the type's states.
        /// </summary>
        [Fact]
        public void TheSeededTypeGivenAgainToItsControlMovesTheTabsNotOpenedYet()
        {
            var manager = LogIn();
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), false);
            var form = new Form();
            try
            {
                var control = (OBJECTTYPEObjectControlTab)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                control.Document = type;
                var tabs = Ui.Find<TabControl>(control, "tabControlOBJECTTYPE");
                tabs.SelectedTab = tabs.TabPages["tabPageDOCSTATUS"];
                Ui.Call(control, "tabControlOBJECTTYPE_Click");
                Control states = Ui.FindType(tabs.SelectedTab, "DOCSTATUSControlTab");
                Assert.Equal(type.DOCSTATUSCollection.Count, Ui.FindAll<DataGridView>(Ui.Find<Control>(states, "DOCSTATUSControl")).First().Rows.Count);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>
        /// Add on the validators' page of a seeded field opens the validator's row form, whose «Платформа» offers the
        /// seeded generator target «Клиент Windows» (generator_target_defview); chosen there with a script and saved,
        /// the validator is read back when the type is opened again.
        /// </summary>
        [Fact]
        public void AValidatorAddedOnAFieldsPageTakesItsPlatformAndIsReadBack()
        {
            string code = "return " + Guid.NewGuid().ToString("N").Substring(0, 8) + ";";
            Guid seeded = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"); // SOLMERA described (99_z21_objecttype.sql)
            var manager = LogIn();
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            var form = new Form();
            string[] platforms = null;
            try
            {
                var control = (OBJECTTYPEObjectControlTab)new GUIManager(manager).DocumentTypedControl(type, false, false);
                form.Controls.Add(control);
                form.Show();
                Control part = EditPart(control);
                Ui.Call(part, "tabPageFIELD_Enter");
                Control fields = Ui.FindType(part, "FIELDControlTab");
                var list = Ui.FindAll<RowCollectionControl>(Ui.Find<Control>(fields, "FIELDControl")).First();
                list.ChangeRow(type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).Single(f => f.Name == "Code"));
                Ui.Call(list, "buttonEdit_Click");
                Ui.Call(fields, "tabPageFIELDVALIDATOR_Enter");

                // The row form is modal: a timer on the same thread fills it once it is up.
                var fill = new Timer { Interval = 300 };
                fill.Tick += (s, e) =>
                {
                    var rowForm = (RowForm)Ui.OpenForm("RowForm");
                    if (rowForm == null) return;
                    fill.Stop();
                    var target = (Control)rowForm.GetFieldControl("Target");
                    Ui.Call(target, "comboBoxValue_Click"); // the chooser reads its list when clicked
                    ComboBox platform = Ui.FindAll<ComboBox>(target).Single();
                    platforms = platform.Items.Cast<object>().Select(platform.GetItemText).ToArray();
                    platform.SelectedIndex = Array.IndexOf(platforms, "Клиент Windows");
                    Ui.FindAll<TextBox>((Control)rowForm.GetFieldControl("Code")).First().Text = code;
                    Ui.Find<Button>(rowForm, "buttonSave").PerformClick();
                };
                fill.Start();
                Ui.Call(Ui.Find<Control>(fields, "FIELDVALIDATORControl_onTab"), "buttonAdd_Click");
                fill.Dispose();
                Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            }
            finally
            {
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }

            Assert.True(platforms != null, "Add opened no row form");
            Assert.Contains("Клиент Windows", platforms);
            manager = LogIn();
            type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", seeded, false);
            IRow validator = ((IPieceCollection)type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>())
                .Single(f => f.Name == "Code")).PieceByKey("FIELDVALIDATOR").Rows.Cast<IRow>().Single(v => code.Equals(v.FieldByName("Code").FieldValue));
            Assert.Equal("Клиент Windows", validator.FieldByName("Target").ViewValue);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// A field's events tab and the type's UI events tab, shown in the background (ShowData(false)) while they have
        /// no document control, fail to load; given it, they load in the background: the failed load's worker was kept,
        /// and every later background load was refused.
        /// </summary>
        [Theory]
        [InlineData(typeof(FIELDEVENTSControlOnTab))]
        [InlineData(typeof(DOCUIEVENTSControlTab))]
        public void ATabWhoseBackgroundLoadFailedLoadsInTheBackgroundNextTime(Type tabType)
        {
            var manager = LogIn();
            var type = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)manager.DocumentById("OBJECTTYPE", new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1"), false);
            var gui = new GUIManager(manager);
            var form = new Form();
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                var control = (OBJECTTYPEObjectControlTab)gui.DocumentTypedControl(type, false, false);
                IRowCollection rows = tabType == typeof(DOCUIEVENTSControlTab) ? (IRowCollection)type.DOCUIEVENTSCollection
                    : type.PARTCollection.Rows.Cast<PART>().SelectMany(p => p.FIELDCollection.Rows.Cast<FIELD>()).First().FIELDEVENTSCollection;
                var tab = (RowCollectionControlBase)Activator.CreateInstance(tabType, control.GUIObjectManager, control);
                form.Controls.Add(tab);
                form.Show();
                MethodInfo showData = tabType.GetMethod("ShowData", new[] { typeof(bool) });
                tab.Init(gui, rows);
                // Mono posts a worker's completion through a window context to the process's first window thread, which an
                // earlier test may have ended; without a window context it comes on a pool thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                showData.Invoke(tab, new object[] { false });
                var worker = (System.ComponentModel.BackgroundWorker)tabType.GetField("init_worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
                for (int i = 0; i < 100 && worker.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.False(worker.IsBusy);

                tab.Init(gui, rows, control, false, false);
                for (int i = 0; i < 100 && !(bool)tabType.GetProperty("Loaded").GetValue(tab); i++)
                {
                    showData.Invoke(tab, new object[] { false });
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True((bool)tabType.GetProperty("Loaded").GetValue(tab));
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                form.Close();
                manager.DocumentClose(type, true);
                manager.Logout();
            }
        }

        /// <summary>The seeded type's section opened in its editor, as the «Раздел» tab's Edit opens it.</summary>
        static Control EditPart(OBJECTTYPEObjectControlTab control)
        {
            var tabs = Ui.Find<TabControl>(control, "tabControlOBJECTTYPE");
            tabs.SelectedTab = tabs.TabPages["tabPagePART"];
            Ui.Call(control, "tabControlOBJECTTYPE_Click");
            TreeView tree = Ui.Find<TreeView>(Ui.FindType(tabs.SelectedTab, "PARTControlOnTab"), "treeViewCollection");
            tree.Focus();
            Application.DoEvents();
            tree.ExpandAll();
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Tag is PART);
            Control treeBase = tree.Parent;
            while (treeBase.GetType().Name != "TreeCollectionControlBase") treeBase = treeBase.Parent;
            Ui.Call(treeBase, "buttonEdit_Click");
            return Ui.FindType(tabs.SelectedTab, "PARTControlTab");
        }

        /// <summary>Presses Add of the row list in <paramref name="list"/>.</summary>
        static void Add(Control list) => Ui.Call(Ui.FindAll<RowCollectionControl>(list).First(), "buttonAdd_Click");

        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>The object types' journal, loaded by its alias as MainMDI loads a journal, shown in the form.</summary>
        static UserControl ShowJournal(DocumentManager manager, ZalveVel.JournalForm form)
        {
            var journalManager = (IGUIJournalManager)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE", "JournalManager", new object[] { manager, new GUIManager(manager) });
            Assert.NotNull(journalManager);
            journalManager.JournalParametersContainer.DocumentTypeName = "OBJECTTYPE";
            journalManager.CallerID = Guid.NewGuid().ToString("N");
            var journal = (UserControl)journalManager.GetType().InvokeMember("JournalUserControl", BindingFlags.GetProperty, null, journalManager, null);
            form.AddJournalControl(journal);
            form.Show();
            return journal;
        }

        /// <summary>
        /// The object types' journal, loaded by its alias and read as MainMDI shows a journal, lists the seeded type.
        /// </summary>
        [Fact]
        public void TheJournalOpenedByItsAliasListsTheSeededType()
        {
            var manager = LogIn();
            var form = new ZalveVel.JournalForm();
            try
            {
                UserControl journal = ShowJournal(manager, form);
                ((IJournalUserControl)journal).IJournal.RefreshJournal();
                DataGridView grid = null;
                for (int i = 0; i < 100 && (grid == null || grid.Rows.Count == 0); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    grid = All(journal).OfType<DataGridView>().FirstOrDefault(g => g.Rows.Count > 0);
                }
                Assert.NotNull(grid);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => "SOLMERA".Equals(c.Value)));
            }
            finally
            {
                form.Close();
                manager.Logout();
            }
        }

        /// <summary>
        /// In the object types' journal, refreshed again (its system columns still hidden), «Search Next» on a pattern
        /// that every row matches moves from the first row to the second.
        /// </summary>
        [Fact]
        public void SearchNextInTheJournalMovesOnToTheNextMatch()
        {
            var manager = LogIn();
            // A language of its own, as the login form's language list gives it.
            manager.InterfaceCultureInfo = new System.Globalization.CultureInfo("ru-RU");
            var form = new ZalveVel.JournalForm();
            try
            {
                var control = (BELLERIA.GUI.Win.Journal.JournalControl)((IJournalUserControl)ShowJournal(manager, form)).IJournal;
                Assert.True(control.RefreshJournal());
                Assert.True(control.RefreshJournal());
                Application.DoEvents();
                DataGridView grid = All(control).OfType<DataGridView>().First(g => g.Columns.Contains("Document_TypeName"));
                Assert.True(grid.Rows.Count > 1);
                // The second refresh binds a new view: its columns are localised again, the system ones hidden.
                Assert.False(grid.Columns["DocumentID"].Visible);
                ((ToolStripTextBox)typeof(BELLERIA.GUI.Win.Journal.JournalControl).GetField("toolStripTextBoxSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Text = "OBJECTTYPE";
                ((ToolStripComboBox)typeof(BELLERIA.GUI.Win.Journal.JournalControl).GetField("toolStripComboBoxColumns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Text = grid.Columns["Document_TypeName"].HeaderText;
                var found = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    Ui.Call(control, "toolStripButtonSearchNext_Click");
                    found[i] = grid.CurrentCell.RowIndex;
                }
                Assert.Equal(new[] { 0, 1 }, found);
            }
            finally
            {
                form.Close();
                manager.Logout();
            }
        }
    }
}
