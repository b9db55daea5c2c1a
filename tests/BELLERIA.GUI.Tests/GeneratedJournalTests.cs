/*
 * Tests of journal views and the agenda calendar. Three tests drive the main MDI window through
 * Ui.Run in steps: log in, wait for the navigator form, open a journal by its alias with
 * ShowJournal, then read its grid or filter. The values read are stored in locals and checked
 * after Ui.Run returns. Two tests build an AgendaJournal directly, with no login, and find its
 * Calendar by walking the control tree with All.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class GeneratedJournalTests
    {
        /// <summary>
        /// Depth-first search that returns the control itself if it is a DataGridView, otherwise
        /// the first grid found among its children in order, or null if there is none. For a
        /// journal holding a filter panel and then a grid panel, the filter panel is searched
        /// first.
        /// </summary>
        static DataGridView Grid(Control control) =>
            control as DataGridView ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        /// <summary>
        /// Pre-order walk that yields the control itself first, then every descendant at any depth.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control control) =>
            new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));

        /// <summary>
        /// A journal of a document type this code base does not hold opens by its alias through the
        /// workplace's journal loader, with its columns over its (empty) source.
        /// </summary>
        [Fact]
        public void AJournalOfATypeWithoutCodeOpensByItsAliasWithItsColumns()
        {
            string[] headers = null;
            // Starts at -1 so that, if the step never reaches the grid, the zero-row assertion
            // fails instead of passing.
            int rows = -1;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    // Returns false and opens no journal until the navigator form has been found.
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    IJournalUserControl journal = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewSoftTaskMain_Vipolnena_GENERATED", "SoftTask", "SoftTaskMain", false, false);
                    Assert.NotNull(journal);
                    DataGridView grid = Grid((Control)journal);
                    // Only visible columns are collected, so a column that is present but hidden
                    // does not count as a shown header.
                    headers = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                    rows = grid.Rows.Count;
                    return true;
                },
                main => { main.Close(); return true; });

            Assert.Contains("Кратко", headers);
            Assert.Contains("Исполнитель", headers);
            Assert.Equal(0, rows);
        }

        /// <summary>
        /// The same visible-column filter applies here, so a password or auth id column passes the
        /// test while it stays hidden.
        /// </summary>
        [Fact]
        public void TheUsersJournalShowsNoPasswordsOrAuthIds()
        {
            string[] headers = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    IJournalUserControl journal = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewD_User__GENERATED", "User", "D_User", false, false);
                    Assert.NotNull(journal);
                    headers = Grid((Control)journal).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                    return true;
                },
                main => { main.Close(); return true; });

            Assert.Contains("Email", headers);
            Assert.DoesNotContain("Password", headers);
            Assert.DoesNotContain("Google Auth ID", headers);
            Assert.DoesNotContain("Linkedin Auth ID", headers);
        }

        /// <summary>
        /// The report type field of the summary reports' filter lists the report types when its list is opened.
        /// </summary>
        [Fact]
        public void TheSummaryReportsFilterListsTheReportTypes()
        {
            string[] items = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    IJournalUserControl journal = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewRALDEVIK_INFO_SUMMARY", "Сводные отчёты", "RALDEVIK", false, false);
                    Assert.NotNull(journal);
                    var filter = (Control)journal.JournalParametersContainer.FilterForm.DirectFilterForm;
                    Control field = Ui.Find<Control>(filter, "fieldControlReportTypeRef");
                    // The drop-down handler is invoked by name, and the items are read only after
                    // it has run.
                    Ui.Call(field, "comboBoxValue_Click");
                    ComboBox list = Ui.Find<ComboBox>(field, "comboBoxValue");
                    // GetItemText yields each item's displayed text, so the check compares what
                    // the user sees and not the item objects.
                    items = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                    return true;
                },
                main => { main.Close(); return true; });

            Assert.Contains("Квартальный", items);
        }

        /// <summary>
        /// The journal's calendar view skips a row without an end date and still shows the rows after it.
        /// </summary>
        [Fact]
        public void TheCalendarViewSkipsARowWithoutAnEndDate()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("DocumentID", typeof(Guid));
            table.Columns.Add("Document_TypeName", typeof(string));
            table.Columns.Add("Document_Description", typeof(string));
            table.Columns.Add("Row_Description", typeof(string));
            table.Columns.Add("StartDate", typeof(DateTime));
            table.Columns.Add("EndDate", typeof(DateTime));
            DateTime today = DateTime.Now.Date;
            // This row has a start but a DBNull end, so the calendar must skip it. The next row,
            // which has both dates, must still appear.
            table.Rows.Add(Guid.NewGuid(), "SoftTaskMain", "open", "open", today.AddHours(9), DBNull.Value);
            table.Rows.Add(Guid.NewGuid(), "SoftTaskMain", "done", "done", today.AddHours(10), today.AddHours(11));

            using (var agenda = new BELLERIA.GUI.Win.Journal.AgendaJournal())
            {
                // Init runs before the date-field settings and the data source are assigned.
                // RefreshData then builds the calendar items from them.
                agenda.Init(null);
                agenda.AgendaSettings.StartDateField = "StartDate";
                agenda.AgendaSettings.EndDateField = "EndDate";
                agenda.DataSource = table.DefaultView;
                agenda.RefreshData();
                // Single also asserts that the agenda holds exactly one Calendar.
                var calendar = All(agenda).OfType<BELLERIA.GUI.Win.Common.Agenda.Calendar>().Single();
                Assert.Equal(new[] { "done" }, calendar.Items.Cast<BELLERIA.GUI.Win.Common.Agenda.CalendarItem>().Select(i => i.Text).ToArray());
            }
        }

        /// <summary>
        /// Each time step of the calendar view's context menu, the 15-minute one too, sets the calendar's time scale.
        /// </summary>
        [Fact]
        public void TheCalendarViewsTimeStepsSetItsTimeScale()
        {
            using (var agenda = new BELLERIA.GUI.Win.Journal.AgendaJournal())
            {
                agenda.Init(null);
                var calendar = All(agenda).OfType<BELLERIA.GUI.Win.Common.Agenda.Calendar>().Single();
                // The context menu must have exactly one top-level menu item. Its drop-down
                // entries are taken as the time steps, in menu order.
                var steps = calendar.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single().DropDownItems.Cast<ToolStripItem>();
                // Each step is clicked and the resulting TimeScale is read before the next click.
                // ToArray runs these in menu order, so the first entry must give 5 and the last
                // 60.
                var scales = steps.Select(step => { step.PerformClick(); return (int)calendar.TimeScale; }).ToArray();
                Assert.Equal(new[] { 5, 10, 15, 30, 60 }, scales);
            }
        }
    }
}
