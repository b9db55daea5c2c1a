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
    /// The schedules' dictionaries (repeat periods, repeats, stops), the application server's
    /// dictionaries and tasks, and the schedules' journal: each document opens in its GUI control through
    /// the loaders MainMDI joins (DocumentManager, then GUIManager.DocumentTypedControl), takes an edit,
    /// saves, reopens with it in a new session, and a new document of its type is saved and deleted.
    /// </summary>
    public class ScheduleControlTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        static IRow First(IDocument document, string part) =>
            ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>().First();

        /// <summary>
        /// Opens the first (seeded) document of the type in its GUI control, hosted on a form as MainMDI
        /// hosts it, sets a field of its first row of the part, saves, and checks a new session reads it.
        /// </summary>
        static void OpenEditAndReopen(string typeName, string controlName, string part, string field, object value,
            Action<IRow> refuse = null)
        {
            var manager = LogIn();
            IDocumentInfo info = manager.DocumentsList(typeName).First();
            IDocument document = manager.DocumentById(typeName, info.ID, false);
            Assert.Equal("BELLERIA.BLL.Objects." + typeName + ".Document", document.GetType().FullName);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal(controlName, control.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();

            IRow row = First(document, part);
            Guid rowId = row.ID;
            row.FieldByName(field).FieldValue = value;
            Assert.True(row.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            refuse?.Invoke(row);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn();
            document = manager.DocumentById(typeName, info.ID, false);
            IRow reread = ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>().First(r => r.ID == rowId);
            Assert.Equal(value.ToString(), reread.FieldByName(field).FieldValue?.ToString());
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>A new document of the type with one row of the part is saved, then deleted.</summary>
        static void NewAndDelete(string typeName, string part, string field, object value)
        {
            var manager = LogIn();
            var document = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), typeName, typeName);
            IRow row = document.PieceByKey(part).NewRow();
            row.FieldByName(field).FieldValue = value;
            Assert.True(row.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            Guid id = document.DocumentID;
            Assert.Contains(manager.DocumentsList(typeName), d => d.ID == id);
            Assert.True(manager.DocumentDelete(document));
            Assert.DoesNotContain(manager.DocumentsList(typeName), d => d.ID == id);
            manager.Logout();
        }

        static string Stamp(string text) => text + " " + DateTime.Now.Ticks % 10000;

        static void Refused(IRow row, string field, object value)
        {
            string message = string.Empty;
            row.FieldByName(field).FieldValue = value;
            Assert.False(row.FieldByName(field).Validate(ref message));
        }

        /// <summary>
        /// The repeat periods open in their control and take a renamed period; a period without a name is
        /// refused (its field allows no null).
        /// </summary>
        [Fact]
        public void RepeatPeriodOpensTakesAnEditAndDeletes()
        {
            OpenEditAndReopen("STDScheduleRepeatPeriod", "STDScheduleRepeatPeriodObjectControlTab", "STDScheduleRepeatPeriodMain",
                "PeriodName", Stamp("Каждые 5 минут"), row => Refused(row, "PeriodName", ""));
            NewAndDelete("STDScheduleRepeatPeriod", "STDScheduleRepeatPeriodMain", "PeriodName", "Каждые 10 минут");
        }

        /// <summary>
        /// A delete, save or close of the repeat periods that a subscriber refuses without a reason stops there: the
        /// user is not asked to confirm the delete, and the save and the close are not reported.
        /// </summary>
        [Fact]
        public void RepeatPeriodStepsRefusedWithoutAReasonStop()
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById("STDScheduleRepeatPeriod", manager.DocumentsList("STDScheduleRepeatPeriod").First().ID, false);
            Ui.AssertStepsRefusedWithoutAReasonStop(manager, document, new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false));
        }

        /// <summary>The repeats open in their control and take a new number of seconds.</summary>
        [Fact]
        public void RepeatOpensTakesAnEditAndDeletes()
        {
            OpenEditAndReopen("STDScheduleRepeat", "STDScheduleRepeatObjectControlTab", "STDScheduleRepeatMain",
                "RepeatSeconds", 86400 + (int)(DateTime.Now.Ticks % 100));
            NewAndDelete("STDScheduleRepeat", "STDScheduleRepeatMain", "RepeatName", "Ежемесячно");
        }

        /// <summary>
        /// The stops open in their control and take a renamed stop; a stop's name is cut to 128 characters
        /// (its setter), and a stop without a name is refused.
        /// </summary>
        [Fact]
        public void StopOpensTakesAnEditCutsItsNameAndDeletes()
        {
            OpenEditAndReopen("STDScheduleStop", "STDScheduleStopObjectControlTab", "STDScheduleStopMain",
                "StopName", Stamp("Через час"), row =>
                {
                    var stopName = row.GetType().GetProperty("StopName");
                    stopName.SetValue(row, new string('ч', 200));
                    Assert.Equal(128, ((string)stopName.GetValue(row)).Length);
                    Refused(row, "StopName", "");
                });
            NewAndDelete("STDScheduleStop", "STDScheduleStopMain", "StopName", "Через неделю");
        }

        /// <summary>The application server's dictionaries open in their control and take a new task-type code.</summary>
        [Fact]
        public void AppServerDictionariesOpenTakeAnEditAndDelete()
        {
            OpenEditAndReopen("STDAppSrvRef", "STDAppSrvRefObjectControlTab", "STDAppSrvTaskType",
                "TheCode", "MAIL" + DateTime.Now.Ticks % 10000);
            NewAndDelete("STDAppSrvRef", "STDAppSrvTaskType", "TheCode", "SYNC");
        }

        /// <summary>
        /// The seeded task opens in its control with its schedule and task type, takes a new class name,
        /// and a log entry without an event name is refused (the log's name is required).
        /// </summary>
        [Fact]
        public void AppServerTaskOpensWithItsScheduleTakesAnEditAndDeletes()
        {
            OpenEditAndReopen("STDAppSrvTask", "STDAppSrvTaskObjectControlTab", "STDAppSrvTaskMain",
                "CLASSName", "BELLERIA.BLL.Common.Mail.MailHelper" + DateTime.Now.Ticks % 100, row =>
                {
                    Assert.Equal("Рассылка писем", row.FieldByName("ScheduleRef").ViewValue?.ToString());
                    Assert.StartsWith("Рассылка почты", row.FieldByName("TaskTypeRef").ViewValue?.ToString());
                    Refused(First(row.Document, "STDAppSrvTaskLOG"), "EventName", "");
                });
            NewAndDelete("STDAppSrvTask", "STDAppSrvTaskMain", "Name", "Очистка журнала");
        }

        /// <summary>
        /// The seeded schedule opens in its control with one row panel on its main tab, and a language change
        /// of that panel reaches the tab.
        /// </summary>
        [Fact]
        public void ScheduleTabHasOneRowPanelWhoseLanguageChangeReachesIt()
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById("STDSchedule", manager.DocumentsList("STDSchedule").First().ID, false);
            Ui.AssertOneRowPanelReachingItsTab(manager, document, "STDScheduleMainControlOnTab", "STDScheduleMainRowControl");
        }

        /// <summary>
        /// The schedule's main tab and the control on it, shown in the background as ShowData(false) does, set their
        /// row panel up on the window's thread: the panel's before-edit check runs there.
        /// </summary>
        [Theory]
        [InlineData("STDScheduleMainControlTab")]
        [InlineData("STDScheduleMainControlOnTab")]
        public void ScheduleTabShownInTheBackgroundSetsItsPanelUpOnTheWindowsThread(string tabType)
        {
            var manager = LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            IDocument document = manager.DocumentById("STDSchedule", manager.DocumentsList("STDSchedule").First().ID, false);
            int window = 0, edit = -1;
            Ui.ShowInTheBackground(manager, document, "BELLERIA.GUI.Win.Objects.STDSchedule." + tabType, "STDScheduleMain", (tab, thread) =>
            {
                window = thread;
                ((BELLERIA.GUI.Win.Common.PieceRowControlBase)Ui.FindType(tab, "STDScheduleMainRowControl")).OnBeforeEdit +=
                    (s, e) => edit = System.Threading.Thread.CurrentThread.ManagedThreadId;
            });
            Assert.Equal(window, edit);
        }

        /// <summary>
        /// The control on the schedule's (or the repeat periods') main tab, shown in the background in a session whose
        /// interface culture is not set yet (a login without the dialog): the failed load is shown in place of the
        /// loading text, and once the culture is set a new request loads it.
        /// </summary>
        [Theory]
        [InlineData("STDSchedule", "STDScheduleMainControlOnTab", "STDScheduleMain")]
        [InlineData("STDScheduleRepeatPeriod", "STDScheduleRepeatPeriodMainControlOnTab", "STDScheduleRepeatPeriodMain")]
        public void ScheduleControlWhoseBackgroundLoadFailedLoadsOnANewRequest(string typeName, string tabType, string part)
        {
            var manager = LogIn();
            IDocument document = manager.DocumentById(typeName, manager.DocumentsList(typeName).First().ID, false);
            RowCollectionControlBase tab = null;
            string loading = null, failed = null;
            bool loaded = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            Action show = () => tab.GetType().GetMethod("ShowData", new[] { typeof(bool) }).Invoke(tab, new object[] { false });
            Ui.Run(() => new Form(),
                form =>
                {
                    var guiManager = new BELLERIA.GUI.Win.GUIManager(manager);
                    var control = (DocumentControlBase)guiManager.DocumentTypedControl(document, false, false);
                    form.Controls.Add(control);
                    Type type = control.GetType().Assembly.GetType("BELLERIA.GUI.Win.Objects." + typeName + "." + tabType);
                    tab = (RowCollectionControlBase)Activator.CreateInstance(type, control.GUIObjectManager, control);
                    form.Controls.Add(tab);
                    tab.Init(guiManager, ((BELLERIA.BLL.Document.Document)document).PieceByKey(part), control, false, true);
                    loading = Ui.Find<Label>(tab, "labelProcessInfo").Text;
                    // Mono posts a worker's completion through a window context to the process's first window thread,
                    // which an earlier test may have ended; without a window context it comes on a pool thread.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                    show();
                    return true;
                },
                form =>
                {
                    failed = Ui.Find<Label>(tab, "labelProcessInfo").Text;
                    if (failed == loading && DateTime.Now < end) return false;
                    manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
                    show();
                    return true;
                },
                form =>
                {
                    loaded = (bool)tab.GetType().GetProperty("Loaded").GetValue(tab);
                    if (!loaded && DateTime.Now < end) return false;
                    form.Close();
                    return true;
                });
            manager.DocumentClose(document, true);
            manager.Logout();
            Assert.NotEqual(loading, failed);
            Assert.True(loaded);
        }

        static DataGridView Grid(Control control) =>
            control as DataGridView ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        /// <summary>The schedules' journal opens by its alias through the workplace and lists the seeded schedule.</summary>
        [Fact]
        public void ScheduleJournalOpensByItsAliasWithTheSeededSchedule()
        {
            string[] names = null;
            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    if (Ui.OpenForm("NavigatorForm") == null) return false;
                    IJournalUserControl journal = ((ZalveVel.MainMDI)main).ShowJournal(Guid.NewGuid(), Guid.NewGuid(),
                        "journal_viewSTDScheduleMain__GENERATED", "STDSchedule", "STDScheduleMain", false, false);
                    Assert.NotNull(journal);
                    DataGridView grid = Grid((Control)journal);
                    names = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)["ScheduleName"])).ToArray();
                    return true;
                },
                main => { main.Close(); return true; });

            Assert.Contains(names, n => n.StartsWith("Рассылка"));
        }
    }
}
