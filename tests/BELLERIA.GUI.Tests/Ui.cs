using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Npgsql;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// Runs a form of the program on its own UI thread and drives it step by step from a timer, as a
    /// user would: each step returns true once it is done, and the next one starts.
    /// </summary>
    static class Ui
    {
        public static void Run(Func<Form> create, params Func<Form, bool>[] steps)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                Form main = create();
                var queue = new Queue<Func<Form, bool>>(steps);
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    if (queue.Count == 0) return;
                    try
                    {
                        if (queue.Peek()(main)) queue.Dequeue();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        timer.Stop();
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
                        Application.ExitThread();
                    }
                };
                timer.Start();
                Application.Run(main);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Xunit.Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the program did not finish");
            if (failure != null) throw new Exception("step failed", failure);
        }

        public static Form OpenForm(string typeName) =>
            Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);

        public static T Find<T>(Control parent, string name) where T : Control =>
            parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();

        /// <summary>The first control of the named type in the open windows (a plug-in's class, known by name).</summary>
        public static Control FindType(string typeName) =>
            Application.OpenForms.Cast<Form>().ToList().Select(f => FindType(f, typeName)).FirstOrDefault(c => c != null);

        /// <summary>Selects every tab page that holds the first control of the named type (built when its tab is shown).</summary>
        public static bool ShowTabOf(string typeName)
        {
            Control control = FindType(typeName);
            if (control == null) return false;
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            return true;
        }

        public static Control FindType(Control parent, string typeName) =>
            parent.GetType().Name == typeName ? parent
                : parent.Controls.Cast<Control>().Select(c => FindType(c, typeName)).FirstOrDefault(c => c != null);

        public static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(FindAll<T>(c)));

        /// <summary>Shows the document's control in a form: its tab of type tabType holds one row panel of type panelType,
        /// and a language change of that panel reaches the tab. Closes the document and logs out.</summary>
        public static void AssertOneRowPanelReachingItsTab(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, string tabType, string panelType)
        {
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            var tab = (BELLERIA.GUI.Win.RowCollectionControlBase)FindType((Control)control, tabType);
            var panels = tab.Controls.Cast<Control>().Where(c => c.GetType().Name == panelType).ToList();
            Xunit.Assert.Single(panels);
            int changed = 0;
            tab.OnLanguageChanged += (s, e) => changed++;
            ((BELLERIA.GUI.Win.IControlLocalizator)panels[0]).Rise_OnLanguageChanged(panels[0], new BELLERIA.GUI.GUIEvents.LanguageChangedArgument(null));
            Xunit.Assert.Equal(1, changed);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>Shows the document's control in a form on a window thread of its own, puts a new tab of the named class
        /// (of the control's assembly) for the document's part beside it, lets watch subscribe to the tab (given the window
        /// thread's id), shows the tab in the background as ShowData(false) does and waits until it has loaded. Closes the
        /// document and logs out.</summary>
        public static void ShowInTheBackground(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, string tabType, string part, Action<Control, int> watch) =>
            ShowInTheBackground(manager, document, tabType, () => ((BELLERIA.BLL.Document.Document)document).PieceByKey(part), watch);

        /// <summary>As above, for the tab of the part whose rows gives (such as a part nested in a row of the document).</summary>
        public static void ShowInTheBackground(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, string tabType, Func<BELLERIA.BLL.Document.IRowCollection> rows, Action<Control, int> watch)
        {
            BELLERIA.GUI.Win.RowCollectionControlBase tab = null;
            Run(() => new Form(),
                form =>
                {
                    var guiManager = new BELLERIA.GUI.Win.GUIManager(manager);
                    var control = (BELLERIA.GUI.Win.DocumentControlBase)guiManager.DocumentTypedControl(document, false, false);
                    form.Controls.Add(control);
                    Type type = control.GetType().Assembly.GetType(tabType);
                    tab = (BELLERIA.GUI.Win.RowCollectionControlBase)Activator.CreateInstance(type, control.GUIObjectManager, control);
                    form.Controls.Add(tab);
                    watch(tab, Thread.CurrentThread.ManagedThreadId);
                    tab.Init(guiManager, rows(), control, false, true);
                    type.GetMethod("ShowData", new[] { typeof(bool) }).Invoke(tab, new object[] { false });
                    return true;
                },
                form =>
                {
                    if (!(bool)tab.GetType().GetProperty("Loaded").GetValue(tab)) return false;
                    form.Close();
                    return true;
                });
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        /// <summary>Before the tab's ShowData(false): once that load shows the list of the tab's inner control onTab (its last
        /// step on the window's thread), shows the tab with ShowData(true), as its page's Enter does, while the load holds
        /// the tab; then done gets whether that call hung (a hang is broken after 20 s) and whether the tab has loaded.</summary>
        public static void ShowWhileLoading(Control tab, string onTab, Action<bool, bool> done)
        {
            bool shown = false;
            Func<bool> isLoaded = () => (bool)tab.GetType().GetProperty("Loaded").GetValue(tab);
            FindType(FindType(tab, onTab), "RowCollectionControl").VisibleChanged += (s, e) => tab.BeginInvoke(new Action(() =>
            {
                if (shown) return;
                for (DateTime end = DateTime.Now.AddSeconds(5); !isLoaded() && DateTime.Now < end && Monitor.TryEnter(tab); Thread.Sleep(10))
                    Monitor.Exit(tab);
                bool hung = false;
                var window = Thread.CurrentThread;
                using (new System.Threading.Timer(_ => window.Interrupt(), null, 20000, Timeout.Infinite))
                    try { tab.GetType().GetMethod("ShowData", new[] { typeof(bool) }).Invoke(tab, new object[] { true }); }
                    catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException is ThreadInterruptedException) { hung = true; }
                shown = true;
                done(hung, isLoaded());
            }));
        }

        /// <summary>As ShowInTheBackground: the tab is set up on the window's thread (no text or state of its controls
        /// changes on another thread).</summary>
        public static void AssertShownInTheBackgroundOnTheWindowsThread(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, string tabType, string part) =>
            AssertShownInTheBackgroundOnTheWindowsThread(manager, document, tabType, () => ((BELLERIA.BLL.Document.Document)document).PieceByKey(part));

        /// <summary>As above, for the tab of the part whose rows gives.</summary>
        public static void AssertShownInTheBackgroundOnTheWindowsThread(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, string tabType, Func<BELLERIA.BLL.Document.IRowCollection> rows)
        {
            bool elsewhere = false;
            ShowInTheBackground(manager, document, tabType, rows, (tab, window) =>
            {
                foreach (Control c in FindAll<Control>(tab))
                {
                    c.TextChanged += (s, e) => elsewhere |= Thread.CurrentThread.ManagedThreadId != window;
                    c.EnabledChanged += (s, e) => elsewhere |= Thread.CurrentThread.ManagedThreadId != window;
                }
            });
            Xunit.Assert.False(elsewhere);
        }

        /// <summary>Shows the document's control in a form and refuses its delete, save and close without a reason, as a
        /// subscriber would: the user is not asked to confirm the delete, and the save and the close are not reported.
        /// Closes the document and logs out.</summary>
        public static void AssertStepsRefusedWithoutAReasonStop(BELLERIA.BLL.DocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.GUI.Win.IDocumentControl control)
        {
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Application.DoEvents();
            bool refuse = true, asked = false, reported = false;
            control.OnBeforeDelete += (sender, e) => e.Cancel = refuse;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) => asked |= AnswerNo();
            timer.Start();
            Call((Control)control, "toolStripButtonDelete_Click");
            timer.Stop();
            control.OnBeforeSave += (sender, e) => e.Cancel = refuse;
            control.OnSave += (sender, e) => reported = true;
            control.GetType().GetMethod("documentControlMain_OnSave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { control, new System.ComponentModel.CancelEventArgs() });
            control.OnBeforeClose += (sender, e) => e.Cancel = refuse;
            control.OnClose += (sender, e) => reported = true;
            Call((Control)control, "toolStripButtonClose_Click");
            bool stopped = !reported;
            refuse = false;
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            Xunit.Assert.False(asked);
            Xunit.Assert.True(stopped);
        }

        /// <summary>Calls a control's (or its base class's) event handler, as its button or tab does.</summary>
        public static void Call(Control control, string method)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
            Type type = control.GetType();
            while (type.GetMethod(method, flags) == null) type = type.BaseType;
            type.GetMethod(method, flags).Invoke(control, new object[] { control, EventArgs.Empty });
        }

        /// <summary>Selects the named tab page inside <paramref name="parent"/>, as a click on its tab does, and gives the controls on it.</summary>
        public static Control[] SelectPage(Control parent, string name)
        {
            TabPage page = Find<TabPage>(parent, name);
            ((TabControl)page.Parent).SelectedTab = page;
            return FindAll<Control>(page).ToArray();
        }

        /// <summary>The values shown in the named column of the grids among <paramref name="controls"/>.</summary>
        public static string[] Cells(IEnumerable<Control> controls, string column) =>
            controls.OfType<DataGridView>().Where(g => g.Columns.Contains(column)).SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                .Where(r => !r.IsNewRow).Select(r => r.Cells[column].FormattedValue?.ToString()).ToArray();

        /// <summary>Answers «No» to an open message box; false while none is open.</summary>
        public static bool AnswerNo() => Answer(DialogResult.No);

        /// <summary>Gives an open message box its answer; false while none is open.</summary>
        public static bool Answer(DialogResult answer)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box == null) return false;
            box.DialogResult = answer;
            return true;
        }

        /// <summary>Closes the program's window, answering «No» to what it asks on the way (the steps run until it is gone).</summary>
        public static Func<Form, bool>[] CloseDiscarding() => new Func<Form, bool>[]
        {
            main => { main.BeginInvoke(new Action(main.Close)); return true; },
            main => { AnswerNo(); return false; }
        };

        /// <summary>Fills the login dialog and presses OK; false while the dialog isn't there yet.</summary>
        public static bool LogIn(string login, string password)
        {
            Form dialog = OpenForm("loginForm");
            if (dialog == null) return false;
            Find<TextBox>(dialog, "textBoxLogin").Text = login;
            Find<TextBox>(dialog, "textBoxPassword").Text = password;
            Find<Button>(dialog, "buttonOK").PerformClick();
            return true;
        }

        public static long OpenSessions()
        {
            using (var connection = new NpgsqlConnection("Server=localhost;Port=5432;Database=zalvevel;User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT count(*) FROM fd_session WHERE closed IS NULL", connection))
                    return (long)command.ExecuteScalar();
            }
        }
    }
}
