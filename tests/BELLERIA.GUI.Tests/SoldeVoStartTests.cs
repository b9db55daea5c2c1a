using System;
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
            long openBefore = Ui.OpenSessions();
            string[] menu = null;
            bool navigator = false;

            Ui.Run(() => new SoldeVo.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    menu = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Select(i => i.Text).ToArray();
                    navigator = Ui.OpenForm("NavigatorForm") != null;
                    return menu.Contains("Помощь") && navigator;
                },
                main => { Assert.Equal(openBefore + 1, Ui.OpenSessions()); main.Close(); return true; });

            Assert.Contains("Справочники", menu);
            Assert.Contains("Описание форм отчётности", menu);
            Assert.Equal(openBefore, Ui.OpenSessions());
        }

        /// <summary>
        /// A row added to a new form definition (its PRIVONEX list is edited in a row form), whose row form
        /// is closed with «No» to saving, is taken out of the form again, and SoldeVo goes on running.
        /// </summary>
        [Fact]
        public void CancelledNewFormRowLeavesTheFormUnchangedAndSoldeVoRunning()
        {
            Exception failure = null;
            BELLERIA.BLL.Document.IDocument form = null;
            int rows = -1;
            bool running = false;

            Ui.Run(() => new SoldeVo.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        var mdi = (ZalveVel.MainMDI)main;
                        if (mdi.Manager == null || !mdi.Manager.Connected) return false;
                        form = mdi.Manager.DocumentNew(Guid.NewGuid(), "PRIVONEX", "PRIVONEX");
                        mdi.ShowDocument(form, null, false, false);
                        return true;
                    },
                    main =>
                    {
                        // The list's add button: its row form opens modally, so the click is queued.
                        Control list = Ui.FindType("PRIVONEXControlOnTab");
                        Control grid = list == null ? null : Ui.FindType(list, "RowCollectionControl");
                        if (grid == null) return false;
                        MethodInfo add = grid.GetType().GetMethod("buttonAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                        main.BeginInvoke(new Action(() =>
                        {
                            try { add.Invoke(grid, new object[] { grid, EventArgs.Empty }); }
                            catch (TargetInvocationException ex) { failure = ex.InnerException; }
                        }));
                        return true;
                    },
                    main =>
                    {
                        Form rowForm = Ui.OpenForm("RowForm");
                        if (rowForm == null) return false;
                        rowForm.BeginInvoke(new Action(rowForm.Close));
                        return true;
                    },
                    main => Ui.AnswerNo(),
                    main =>
                    {
                        if (Ui.OpenForm("RowForm") != null) return false;
                        rows = ((BELLERIA.BLL.Objects.PRIVONEX.Document)form).PRIVONEXCollection.Count;
                        running = main.Visible && failure == null;
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            Assert.Null(failure);
            Assert.Equal(0, rows);
            Assert.True(running);
        }
    }
}
