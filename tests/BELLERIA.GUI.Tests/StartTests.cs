/*
 * Starts the ZalveVel main window through scripted Ui.Run steps and checks the login dialog, the
 * menu, logout on Exit, remembered passwords, reopening a control's own window, and percent entry
 * in a report grid. Steps return false while what they wait for is missing. Results land in
 * captured locals that are asserted after the run. StartAndLogIn performs a full start, login and
 * close, and the password test chains three such starts, each reading what the one before left
 * behind. The percent test builds and saves a RALDEVIK report from the seeded МЭО-1 definition
 * through the manager before showing it.
 */
using System;
using System.Globalization;
using System.Linq;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using System.Windows.Forms;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Searches each top-level item and its direct drop-down items, in menu order, for the
        /// first exact text match. It returns null if none matches.
        /// </summary>
        static ToolStripMenuItem MenuItem(Form main, string text) =>
            main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>())
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .FirstOrDefault(i => i.Text == text);

        /// <summary>
        /// The start in one run of the program (Mono ends its message loops for good on the Exit that
        /// the menu calls): an empty login can't be sent, the seeded login opens the workplace with its
        /// menu and navigator, and Exit logs out.
        /// </summary>
        [Fact]
        public void SeededLoginOpensTheWorkplaceAndExitLogsOut()
        {
            // The session count before the run is the baseline for both session assertions.
            long openBefore = Ui.OpenSessions();
            // okWithEmptyLogin starts true, so Assert.False fails if the dialog step never ran.
            // navigator starts false for the same reason.
            bool okWithEmptyLogin = true, navigator = false;
            string[] menu = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main =>
                {
                    // Waits for the login dialog before touching its fields.
                    Form dialog = Ui.OpenForm("loginForm");
                    if (dialog == null) return false;
                    // Clearing the login is expected to disable OK; the state is read right after.
                    Ui.Find<TextBox>(dialog, "textBoxLogin").Text = "";
                    // Only the button's Enabled state is recorded; the dialog is not submitted
                    // with the empty login.
                    okWithEmptyLogin = Ui.Find<Button>(dialog, "buttonOK").Enabled;
                    return true;
                },
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    // Top-level item texts are captured. The wait ends once "Помощь" is present
                    // and the navigator is open.
                    menu = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Select(i => i.Text).ToArray();
                    navigator = Ui.OpenForm("NavigatorForm") != null;
                    return menu.Contains("Помощь") && navigator;
                },
                main => { Assert.Equal(openBefore + 1, Ui.OpenSessions()); MenuItem(main, "Выход").PerformClick(); return true; });

            Assert.False(okWithEmptyLogin);
            // The exact set and order of top-level items is checked.
            Assert.Equal(new[] { "Файл", "Отчёты", "Помощь" }, menu);
            // Exit must have closed the session opened by the login.
            Assert.Equal(openBefore, Ui.OpenSessions());
        }

        /// <summary>Starts the program, notes the password its login dialog shows, and logs in with «Сохранить пароль» as given.</summary>
        static string StartAndLogIn(bool savePassword)
        {
            // shown holds whatever the password box contains when the dialog opens, before this
            // start's login.
            string shown = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main =>
                {
                    Form dialog = Ui.OpenForm("loginForm");
                    if (dialog == null) return false;
                    // This reads the password that the previous start left behind.
                    shown = Ui.Find<TextBox>(dialog, "textBoxPassword").Text;
                    // The checkbox is set before logging in, so the login applies this start's
                    // choice.
                    Ui.Find<CheckBox>(dialog, "checkBoxSavePassword").Checked = savePassword;
                    return Ui.LogIn("admin", "admin");
                },
                main => ((ZalveVel.MainMDI)main).Manager?.Connected == true,
                main => { main.Close(); return true; });
            // The returned text reflects the previous start's choice, not this one's.
            return shown;
        }

        /// <summary>
        /// A login with «Сохранить пароль» left unticked leaves no password for the next start; a login with
        /// it ticked leaves the password there.
        /// </summary>
        [Fact]
        public void PasswordIsKeptForTheNextStartOnlyWhenSavePasswordIsTicked()
        {
            // The first start only sets the state: unticked, so the second start must show "". The
            // second start ticks the box, so the third must show "admin".
            StartAndLogIn(false);
            Assert.Equal("", StartAndLogIn(true));
            Assert.Equal("admin", StartAndLogIn(false));
        }

        /// <summary>
        /// A control that a journal opens in a window of its own closes without an error, and opens
        /// again in a new window after it was closed.
        /// </summary>
        [Fact]
        public void AControlInItsOwnWindowClosesAndOpensAgain()
        {
            // A fresh Guid serves as the menu key and makes the caption unique, so the lookup
            // cannot match another window.
            Guid menu = Guid.NewGuid();
            string caption = "control " + menu.ToString("N");
            Form first = null, second = null;
            // window returns the first visible open form whose title equals the caption, or null.
            Func<Form> window = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption && f.Visible);

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => ((ZalveVel.MainMDI)main).Manager?.Connected == true,
                main =>
                {
                    ((ZalveVel.MainMDI)main).ShowControl(new Panel(), menu, caption, true, true, false);
                    // The window opened for the control is found by its caption and closed right
                    // away.
                    first = window();
                    first.Close();
                    return true;
                },
                main =>
                {
                    ((ZalveVel.MainMDI)main).ShowControl(new Panel(), menu, caption, true, true, false);
                    // After the first window was closed, showing the same control key must open a
                    // window again.
                    second = window();
                    main.Close();
                    return true;
                });

            Assert.NotNull(first);
            Assert.NotNull(second);
            // The second window must be a new instance, not the closed one.
            Assert.NotSame(first, second);
        }

        /// <summary>
        /// A percent typed into the report grid of a report of the seeded form МЭО-1 (opened as the journal
        /// opens it) is kept in the report's data as its fraction: 45,5 % as 0.455.
        /// </summary>
        [Fact]
        public void TypedPercentIsKeptAsItsFraction()
        {
            // data receives the report's JSON after the edit.
            string data = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                new Func<Form, bool>[]
                {
                    main => Ui.LogIn("admin", "admin"),
                    main =>
                    {
                        // The manager comes from the main window. The step waits until it exists
                        // and is connected.
                        var manager = ((ZalveVel.MainMDI)main).Manager;
                        if (manager == null || !manager.Connected) return false;
                        // Each listed PRIVONEX document is loaded to find the one named МЭО-1.
                        var template = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX").First(d => manager.DocumentById("PRIVONEX", d.ID).Name == "МЭО-1").ID);
                        // A new RALDEVIK report is created under the template's name.
                        var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
                        // The info row binds the report to the template and to March 2024.
                        var info = report.RALDEVIK_INFOCollection.NewRow();
                        info.PrivoNexRef = template;
                        // The code is taken from the template's first row.
                        info.Code = template.PRIVONEXCollection[0, true].ObjectTypeName;
                        info.Year = 2024;
                        // March here matches Month = 3 given to the builder below.
                        info.Month = RALDEVIK.enumMonths.March;
                        Assert.True(info.Save());
                        // The builder produces the structure and data JSON for the template's
                        // first row in that period. Both are stored in a data row.
                        new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                            .CreateReportJSONs(template, template.PRIVONEXCollection[0, true], out JsonableElement structure, out JsonableElement json);
                        var dataRow = report.RALDEVIK_DATACollection.NewRow();
                        dataRow.ReportJSONData = json.GetJSON();
                        dataRow.JSONStruct = structure.GetJSON();
                        Assert.True(dataRow.Save());
                        // The report is saved before it is shown; a failure reports LastError's
                        // message.
                        Assert.True(manager.DocumentSave(report), report.LastError?.Message);
                        ((ZalveVel.MainMDI)main).ShowDocument(report.DocumentID, "RALDEVIK", null, false, false);
                        return true;
                    },
                    main => Ui.ShowTabOf("RaldeVikGrid"),
                    main =>
                    {
                        // Reached once the report's grid tab was shown by the previous step.
                        Control grid = Ui.FindType("RaldeVikGrid");
                        // Searches every grid inside the report grid for the first editable cell
                        // tagged with a JCellTag whose value type is Percent. dynamic reads the
                        // tag's properties without referencing its type.
                        DataGridViewCell cell = Ui.FindAll<DataGridView>(grid).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                            .SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                            .FirstOrDefault(c => !c.ReadOnly && c.Tag != null && c.Tag.GetType().Name == "JCellTag"
                                && ((dynamic)c.Tag).CellValueType.ToString() == "Percent");
                        // Waits until such a cell is drawn.
                        if (cell == null) return false;
                        DataGridView view = cell.DataGridView;
                        view.CurrentCell = cell;
                        view.BeginEdit(true);
                        // The decimal separator comes from the current culture, so the text parses
                        // as 45.5 whether the culture writes "45,5" or "45.5".
                        view.EditingControl.Text = "45" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
                        view.EndEdit();
                        // JSON_Data is a public field read by reflection, and its GetJSON gives
                        // the text being checked.
                        data = ((dynamic)grid.GetType().GetField("JSON_Data").GetValue(grid)).GetJSON();
                        return true;
                    }
                }.Concat(Ui.CloseDiscarding()).ToArray());

            // 45.5 % is stored as 45.5 / 100 = 0.455, written with a dot in the JSON.
            Assert.Contains("0.455", data);
        }
    }
}
