/*
 * Drives SoldeVo's main window through scripted UI steps and checks login and logout, the
 * form-definition editor and the DRAVOBEX list's row panel. Each test hands Ui.Run a factory for
 * SoldeVo.MainMDI and an ordered array of steps. Each step returns false while what it waits for
 * (a form, a grid, a message box) is not there yet, and true once it has acted. Values the steps
 * observe are written to locals captured by the lambdas and asserted only after Ui.Run returns.
 * Clicks that open modal forms or message boxes are queued with BeginInvoke, so the step returns
 * and a later step can answer. Handler exceptions are unwrapped into a local so they are asserted
 * at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class SoldeVoStartTests
    {
        /// <summary>
        /// SoldeVo's host logs in and builds SoldeVo's own menu and navigator; closing its window logs out
        /// (through the window's FormClosing, so the process's message loops stay usable for the other start).
        /// </summary>
        [Fact]
        public void SoldeVoLogsInAndBuildsItsMenuAndNavigator()
        {
            // The session count is read before starting, so the assertions compare against it
            // rather than against an absolute number. The check then holds even when other
            // sessions are already open.
            long openBefore = Ui.OpenSessions();
            string[] menu = null;
            bool navigator = false;

            // The steps are: log in, wait until the menu and the navigator are up, then check that
            // exactly one session was added and close the main window.
            Ui.Run(() => new SoldeVo.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    // Only the top-level menu item texts are collected. The step runs until
                    // "Помощь" is among them, so the asserted items are read from a fully built
                    // menu.
                    menu = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Select(i => i.Text).ToArray();
                    navigator = Ui.OpenForm("NavigatorForm") != null;
                    return menu.Contains("Помощь") && navigator;
                },
                main => { Assert.Equal(openBefore + 1, Ui.OpenSessions()); main.Close(); return true; });

            // These two top-level items are checked after the run from the last array the wait
            // step captured.
            Assert.Contains("Справочники", menu);
            Assert.Contains("Описание форм отчётности", menu);
            // After the main window's close, the count must be back to its starting value, which
            // shows the close logged the session out.
            Assert.Equal(openBefore, Ui.OpenSessions());
        }

        /// <summary>
        /// A row added to a new form definition (its PRIVONEX list is edited in a row form), whose row form
        /// is closed with «No» to saving, is taken out of the form again, and SoldeVo goes on running.
        /// </summary>
        [Fact]
        public void CancelledNewFormRowLeavesTheFormUnchangedAndSoldeVoRunning()
        {
            // failure stays null unless the queued add handler throws.
            Exception failure = null;
            BELLERIA.BLL.Document.IDocument form = null;
            // rows starts at -1, so Assert.Equal(0, rows) fails if the final step never read the
            // collection.
            int rows = -1;
            bool running = false;

            Ui.Run(() => new SoldeVo.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        // The cast relies on SoldeVo's main window being a ZalveVel.MainMDI, whose
                        // Manager and ShowDocument the step uses.
                        var mdi = (ZalveVel.MainMDI)main;
                        // Until the login has produced a connected manager, the step reports false
                        // and does nothing.
                        if (mdi.Manager == null || !mdi.Manager.Connected) return false;
                        // A new, unsaved PRIVONEX document with a fresh Guid is created, so no
                        // stored definition is touched.
                        form = mdi.Manager.DocumentNew(Guid.NewGuid(), "PRIVONEX", "PRIVONEX");
                        mdi.ShowDocument(form, null, false, false);
                        return true;
                    },
                    main =>
                    {
                        // The list's add button: its row form opens modally, so the click is queued.
                        Control list = Ui.FindType("PRIVONEXControlOnTab");
                        // The grid is looked up only inside the list control; while either is
                        // missing, the step waits.
                        Control grid = list == null ? null : Ui.FindType(list, "RowCollectionControl");
                        if (grid == null) return false;
                        // buttonAdd_Click is a private instance handler, so it is fetched by
                        // reflection and later called with the grid as sender.
                        MethodInfo add = grid.GetType().GetMethod("buttonAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                        main.BeginInvoke(new Action(() =>
                        {
                            // MethodInfo.Invoke wraps a handler's exception in
                            // TargetInvocationException. The inner exception is kept so
                            // Assert.Null(failure) reports it after the run.
                            try { add.Invoke(grid, new object[] { grid, EventArgs.Empty }); }
                            catch (TargetInvocationException ex) { failure = ex.InnerException; }
                        }));
                        return true;
                    },
                    main =>
                    {
                        // Waits for the modal row form that the queued add opened.
                        Form rowForm = Ui.OpenForm("RowForm");
                        if (rowForm == null) return false;
                        // The close is queued on the row form itself, so this step returns before
                        // the save question appears. The next step, Ui.AnswerNo, answers that
                        // question.
                        rowForm.BeginInvoke(new Action(rowForm.Close));
                        return true;
                    },
                    main => Ui.AnswerNo(),
                    main =>
                    {
                        // The row form must be gone before the collection is counted. Otherwise
                        // the new row could still be pending.
                        if (Ui.OpenForm("RowForm") != null) return false;
                        // The document created in the second step is read directly. With «No» the
                        // added row must have been removed, so the count is 0.
                        rows = ((BELLERIA.BLL.Objects.PRIVONEX.Document)form).PRIVONEXCollection.Count;
                        // The window counts as still running only if it is visible and the add
                        // handler threw nothing.
                        running = main.Visible && failure == null;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Null(failure);
            Assert.Equal(0, rows);
            Assert.True(running);
        }

        /// <summary>
        /// A form definition (МЭО-1) whose closing a handler vetoes without giving a reason stays open: its Close
        /// button raises no close.
        /// </summary>
        [Fact]
        public void FormDefinitionStaysOpenWhenItsCloseIsVetoedWithoutAReason()
        {
            // control is set by the second step, which also subscribes the veto and close
            // counters.
            BELLERIA.GUI.Win.IDocumentControl control = null;
            // The OnBeforeClose handler reads veto at each close attempt. It is set to false right
            // after the button click so the closing steps at the end are not blocked.
            bool veto = true;
            // The -1 start makes Assert.Equal(0, closed) fail if the subscribing step never ran.
            int closed = -1;

            Ui.Run(() => new SoldeVo.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        var mdi = (ZalveVel.MainMDI)main;
                        if (mdi.Manager == null || !mdi.Manager.Connected) return false;
                        // Each listed PRIVONEX document is loaded by ID until one named МЭО-1 is
                        // found. First throws if the seeded definition is absent.
                        Guid meo1 = mdi.Manager.DocumentsList("PRIVONEX").First(d => mdi.Manager.DocumentById("PRIVONEX", d.ID).Name == "МЭО-1").ID;
                        control = mdi.ShowDocument(meo1, "PRIVONEX", null, false, false);
                        // The handler cancels without supplying any message, which is the "no
                        // reason" case being tested.
                        control.OnBeforeClose += (s, e) => e.Cancel = veto;
                        // The counter is set to 0 just before the OnClose handler is attached.
                        closed = 0;
                        control.OnClose += (s, e) => closed++;
                        return true;
                    },
                    main =>
                    {
                        // Ui.Call invokes the form's own Close-button handler. With veto still
                        // true, the close must be refused and OnClose not raised.
                        Ui.Call((Control)control, "toolStripButtonClose_Click");
                        // From here on, closes are allowed again.
                        veto = false;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            // closed counts every OnClose during the whole run, including the closing steps that
            // follow the click.
            Assert.Equal(0, closed);
        }

        /// <summary>Logs in to SoldeVo as admin and opens «Тип структурного подразделения МО» (DRAVOBEX) through its menu item.</summary>
        static readonly Func<Form, bool>[] OpenDravobex =
        {
            main => Ui.LogIn("admin", "admin"),
            main =>
            {
                // Only second-level items are searched: the drop-down entries of each top-level
                // menu item. A top-level item with this text would not match.
                ToolStripMenuItem item = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .FirstOrDefault(i => i.Text == "Тип структурного подразделения МО");
                // The click runs only when the item exists; the step returns false otherwise and
                // opens nothing.
                item?.PerformClick();
                return item != null;
            }
        };

        /// <summary>
        /// «Тип структурного подразделения МО» (DRAVOBEX): a row edited in the panel beside the list and left
        /// unsaved, a click on a row below it and «Да» store the edit (the saved row moves to the end of the
        /// list, sorted by Changed); SoldeVo goes on with the clicked row in the panel.
        /// </summary>
        [Fact]
        public void YesToTheRowPanelsSaveQuestionSavesAndShowsTheClickedRow()
        {
            // failure collects an exception thrown by the simulated mouse-downs.
            Exception failure = null;
            DataGridView grid = null;
            BELLERIA.GUI.Win.RowControl panel = null;
            Guid edited = Guid.Empty, clicked = Guid.Empty, shown = Guid.Empty;
            object name = null, saved = null, selected = null;
            // click simulates a left mouse-down on a row of the grid. It lets the grid's own
            // row-change handling run, including the panel's save question.
            Action<int> click = row =>
            {
                // The point targets the first visible column's cell of the given row, 5 pixels
                // inside its top-left corner. For a cell at X=40, Y=60, the press lands at (45,
                // 65).
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                // OnMouseDown is protected, so it is reached through reflection on Control. Being
                // virtual, the call runs DataGridView's override.
                try { typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) }); }
                catch (TargetInvocationException ex) { failure = ex.InnerException; }
            };

            Ui.Run(() => new SoldeVo.MainMDI(),
                OpenDravobex.Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        // The first visible RowCollectionControl is taken as the DRAVOBEX list
                        // opened by the menu step.
                        var list = Ui.FindAll<BELLERIA.GUI.Win.RowCollectionControl>(main).FirstOrDefault(l => l.Visible);
                        grid = list == null ? null : Ui.Find<DataGridView>(list, "dataGridViewMain");
                        // At least three rows are needed because rows 1 and 2 are used as the
                        // edited and clicked rows.
                        if (grid == null || !grid.Visible || grid.Rows.Count < 3) return false;
                        // Single asserts that the list holds exactly one row panel.
                        panel = Ui.FindAll<BELLERIA.GUI.Win.RowControl>(list).Single();
                        // Both IDs are captured now, before the save moves the edited row to the
                        // end. Later lookups go by ID, not by index.
                        edited = (Guid)grid.Rows[1].Cells["ID"].Value;
                        clicked = (Guid)grid.Rows[2].Cells["ID"].Value;
                        // Clicking row 1 loads it into the panel for editing.
                        click(1);
                        return true;
                    },
                    main =>
                    {
                        // The name field is the panel TextBox whose Tag is "Name". The step waits
                        // until the panel shows it.
                        TextBox box = Ui.FindAll<TextBox>(panel).SingleOrDefault(b => "Name".Equals(b.Tag));
                        if (box == null) return false;
                        // A trailing "+" is toggled so each run changes the stored value: "Abc"
                        // becomes "Abc+", and "Abc+" becomes "Abc". TrimEnd strips every trailing
                        // plus, so "Abc++" becomes "Abc".
                        name = box.Text = box.Text.EndsWith("+") ? box.Text.TrimEnd('+') : box.Text + "+";
                        // The click on row 2 is queued because it raises the modal save question
                        // that the next step answers «Да».
                        main.BeginInvoke(new Action(() => click(2)));
                        return true;
                    },
                    main => Ui.Answer(DialogResult.Yes),
                    main =>
                    {
                        // Waits until the message box is gone and the panel has a row loaded
                        // again.
                        if (Ui.OpenForm("MessageBoxForm") != null || panel.RowOriginal == null) return false;
                        shown = panel.RowOriginal.ID;
                        // Single asserts that exactly one row is selected after the save.
                        selected = grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["ID"].Value;
                        // The edited row is found by its ID, since the save re-sorts it by Changed
                        // to the end of the list.
                        saved = grid.Rows.Cast<DataGridViewRow>().Single(r => edited.Equals(r.Cells["ID"].Value)).Cells["Name"].Value;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Null(failure);
            // The panel must show the clicked row, not the one just saved.
            Assert.Equal(clicked, shown);
            Assert.Equal(clicked, selected);
            // The stored name must equal the text typed before the click.
            Assert.Equal(name, saved);
        }

        /// <summary>
        /// The same list: an unsaved edit in the panel, then the Down key asks once (under Mono the grid selects the
        /// next row twice for one key), and «Да» stores the edit and shows the next row.
        /// </summary>
        [Fact]
        public void DownWithAnUnsavedPanelEditAsksOnceAndYesSavesIt()
        {
            DataGridView grid = null;
            BELLERIA.GUI.Win.RowControl panel = null;
            Guid edited = Guid.Empty, next = Guid.Empty, shown = Guid.Empty;
            object name = null, saved = null;
            // asked starts at 1 for the question answered «Да». Any further question the last step
            // meets is answered «Нет» and raises it.
            int asked = 1;

            Ui.Run(() => new SoldeVo.MainMDI(),
                OpenDravobex.Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        var list = Ui.FindAll<BELLERIA.GUI.Win.RowCollectionControl>(main).FirstOrDefault(l => l.Visible);
                        grid = list == null ? null : Ui.Find<DataGridView>(list, "dataGridViewMain");
                        if (grid == null || !grid.Visible || grid.Rows.Count < 3) return false;
                        panel = Ui.FindAll<BELLERIA.GUI.Win.RowControl>(list).Single();
                        // Setting CurrentCell moves the selection to row 1, which loads that row
                        // into the panel.
                        grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        edited = (Guid)grid.Rows[1].Cells["ID"].Value;
                        next = (Guid)grid.Rows[2].Cells["ID"].Value;
                        return true;
                    },
                    main =>
                    {
                        TextBox box = Ui.FindAll<TextBox>(panel).SingleOrDefault(b => "Name".Equals(b.Tag));
                        // The step waits until the panel has actually loaded row 1, compared by
                        // ID, before typing.
                        if (box == null || panel.RowOriginal?.ID != edited) return false;
                        // Same toggle as in the mouse test: a trailing "+" is added or stripped so
                        // the value always changes.
                        name = box.Text = box.Text.EndsWith("+") ? box.Text.TrimEnd('+') : box.Text + "+";
                        // DataGridView.OnKeyDown is protected, so a single Down key is delivered
                        // through reflection. It is queued because it raises the modal save
                        // question.
                        main.BeginInvoke(new Action(() => typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) })));
                        return true;
                    },
                    main => Ui.Answer(DialogResult.Yes),
                    main =>
                    {
                        // A second question would come from the grid moving twice for one key.
                        // Answering it «Нет» keeps the run going while the count records it.
                        if (Ui.AnswerNo()) asked++;
                        if (Ui.OpenForm("MessageBoxForm") != null || panel.RowOriginal == null) return false;
                        shown = panel.RowOriginal.ID;
                        saved = grid.Rows.Cast<DataGridViewRow>().Single(r => edited.Equals(r.Cells["ID"].Value)).Cells["Name"].Value;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            // Exactly one save question for one Down key.
            Assert.Equal(1, asked);
            Assert.Equal(next, shown);
            Assert.Equal(name, saved);
        }

        /// <summary>
        /// The same list: a row added in the panel, another row chosen and «Нет» to saving drop the new row, as
        /// the generated row controls do: the header counts the drawn rows only, and the chosen row is shown.
        /// </summary>
        [Fact]
        public void NoToTheRowPanelsSaveQuestionDropsTheNewRow()
        {
            BELLERIA.GUI.Win.RowCollectionControl list = null;
            DataGridView grid = null;
            BELLERIA.GUI.Win.RowControl panel = null;
            Guid chosen = Guid.Empty, shown = Guid.Empty;
            // Both counts start at the same -1, so Assert.Equal(drawn, counted) alone cannot catch
            // a skipped step. The header assertion then expects "(записей: -1)".
            int drawn = -1, counted = -1;
            string header = null;

            Ui.Run(() => new SoldeVo.MainMDI(),
                OpenDravobex.Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        list = Ui.FindAll<BELLERIA.GUI.Win.RowCollectionControl>(main).FirstOrDefault(l => l.Visible);
                        grid = list == null ? null : Ui.Find<DataGridView>(list, "dataGridViewMain");
                        // Two rows are needed because row 1 is chosen after the add.
                        if (grid == null || !grid.Visible || grid.Rows.Count < 2) return false;
                        // The add handler is called directly here, not queued, and puts a new row
                        // into the panel.
                        Ui.Call(list, "buttonAdd_Click");
                        panel = Ui.FindAll<BELLERIA.GUI.Win.RowControl>(list).Single();
                        chosen = (Guid)grid.Rows[1].Cells["ID"].Value;
                        // Moving the current cell to row 1 leaves the unsaved new row. The next
                        // step answers «Нет» to saving it.
                        grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        return true;
                    },
                    main => Ui.AnswerNo(),
                    main =>
                    {
                        if (Ui.OpenForm("MessageBoxForm") != null || panel.RowOriginal == null) return false;
                        shown = panel.RowOriginal.ID;
                        drawn = grid.Rows.Count;
                        // The collection's count must match the drawn rows, showing the dropped
                        // row is gone from the collection too.
                        counted = list.RowCollection.Count;
                        header = Ui.Find<Label>(list, "labelPieceName").Text;
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Equal(chosen, shown);
            Assert.Equal(drawn, counted);
            // With 7 drawn rows, the header must end with "(записей: 7)".
            Assert.EndsWith("(записей: " + drawn + ")", header);
        }

        /// <summary>
        /// «Тип структурного подразделения МО» (DRAVOBEX), a list bound to its collection's view: a row added
        /// and saved in the panel beside it is drawn in the list at once, selected, and is deleted from it.
        /// </summary>
        [Fact]
        public void NewRowSavedInTheRowPanelIsDrawnSelectedAndDeleted()
        {
            Control list = null;
            DataGridView grid = null;
            BELLERIA.GUI.Win.RowControl panel = null;
            Guid added = Guid.Empty;
            int before = -1;
            bool gone = false;

            Ui.Run(() => new SoldeVo.MainMDI(),
                OpenDravobex.Concat(new Func<Form, bool>[]
                {
                    main =>
                    {
                        list = Ui.FindAll<BELLERIA.GUI.Win.RowCollectionControl>(main).FirstOrDefault(l => l.Visible);
                        grid = list == null ? null : Ui.Find<DataGridView>(list, "dataGridViewMain");
                        // Any existing row is enough; before records how many rows were drawn.
                        if (grid == null || !grid.Visible || grid.Rows.Count == 0) return false;
                        before = grid.Rows.Count;
                        Ui.Call(list, "buttonAdd_Click");
                        panel = Ui.FindAll<BELLERIA.GUI.Win.RowControl>(list).Single();
                        return true;
                    },
                    main =>
                    {
                        // Single requires exactly one TextBox tagged "Name" in the panel.
                        Ui.FindAll<TextBox>(panel).Single(b => "Name".Equals(b.Tag)).Text = "Новый тип";
                        Ui.Call(panel, "buttonSave_Click");
                        // The ID is read after saving, from the row the panel now holds.
                        added = panel.RowOriginal.ID;
                        // Delete takes the selected row: it must be the new one.
                        Assert.Equal(before + 1, grid.Rows.Count);
                        Assert.Equal(added, grid.SelectedRows.Cast<DataGridViewRow>().SingleOrDefault()?.Cells["ID"].Value);
                        // Delete is queued because it opens a modal confirmation, which the next
                        // step answers «Да».
                        main.BeginInvoke(new Action(() => Ui.Call(list, "buttonDelete_Click")));
                        return true;
                    },
                    main => Ui.Answer(DialogResult.Yes),
                    main =>
                    {
                        if (Ui.OpenForm("MessageBoxForm") != null) return false;
                        // The row must be gone both by count (back to before) and by its ID.
                        gone = grid.Rows.Count == before && !grid.Rows.Cast<DataGridViewRow>().Any(r => added.Equals(r.Cells["ID"].Value));
                        return true;
                    }
                }).Concat(Ui.CloseDiscarding()).ToArray());

            Assert.True(gone);
        }
    }
}
