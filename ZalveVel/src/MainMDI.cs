/*
 * Hosts the application's main window. Load restores the saved login settings and runs the login
 * dialog. After a successful login it builds the GUI manager. If the workplace needs an update, it
 * runs the update on a background worker and then ends the process. Shown initialises the
 * workplace, docks its navigator on the left and subscribes to connection-lost and
 * connection-restored events. ShowControl, ShowDocument and ShowJournal share two dictionaries
 * that map keys to windows: OpenedNavigatorForms holds docked windows and OpenedSelfForms holds
 * free-standing ones. A repeated request therefore activates the existing window, and the close
 * handlers remove entries by the form's Tag, which must equal the dictionary key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.BLL;
using System.ComponentModel;
using System.Drawing;
using BELLERIA.Common;
using System.Data;
using System.Globalization;
using System.Linq;
using BELLERIA.Resources.FD.GUI.AWP;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.GUI.Win.ConfigurationProviderXML;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common.WPUtils;

using BELLERIA.GUI.GUIEvents;
using System.Threading;

using BELLERIA.GUI.Win.Common;

namespace ZalveVel;

public partial class MainMDI : Form, IControlLocalizable, IFormsHost, IDebugableFormsHost
{
    /// <summary>
    /// Signature used to re-enter ShowReconnectDialog on the UI thread through Invoke.
    /// </summary>
    public delegate void ShowReconnectDialogHandler();
    /// <summary>
    /// Null until Load's login succeeds; it is then taken from the login provider, and every later
    /// call through Manager relies on that.
    /// </summary>
    private IDocumentManager manager_;
    public IDocumentManager Manager
    {
        get { return manager_; }
    }

    /// <summary>
    /// Built over manager_ right after login; ShowDocument asks it for the typed control or typed
    /// form that displays a document.
    /// </summary>
    private IGUIManager guimanager_;
    /// <summary>
    /// Login settings: loaded from the application settings, passed by ref to the login dialog, and
    /// saved back only after a successful login.
    /// </summary>
    private LoginParameters logPars;

    /// <summary>
    /// Runs the shutdown before Close so that close_proceed_ is already set when FormClosing fires,
    /// and the work is not repeated there.
    /// </summary>
    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {            
        close_Arm_action();
        Close();
    }

    /// <summary>
    /// Set by close_Arm_action once a manager exists; FormClosing checks it so the logout sequence
    /// runs only once per close.
    /// </summary>
    private bool close_proceed_;
    /// <summary>
    /// Free-standing windows, keyed by the same string stored in each window's Tag: "control" plus
    /// the menu guid for controls, document guid plus type name plus mode for documents, and the
    /// menu guid for external journals.
    /// </summary>
    public Dictionary<string, Form> OpenedSelfForms;
    /// <summary>
    /// Windows docked in dockPanelMain, keyed like OpenedSelfForms; Df_FormClosed and
    /// journal_FormClosed remove entries by Tag.
    /// </summary>
    public Dictionary<string, Form> OpenedNavigatorForms;
    /// <summary>
    /// Taken from the workplace after a successful Init; ShowJournal reads its JournalAllows map,
    /// keyed by journal guid.
    /// </summary>
    private IWorkPlace wpcontroller = null;
    /// <summary>
    /// Created by CreateWorkPlace in the Shown handler; ShowJournal hands each new journal to it.
    /// </summary>
    private IWorkPlaceExtender the_workplace_ = null;
    Guid fdRole_ID = Guid.Empty;
    /// <summary>
    /// Passed to WPUpdater both for the update check in Load and for the update itself on the
    /// worker thread.
    /// </summary>
    public Guid WORKPLACEID = Guid.Empty;
    //для иконок документов
    private Dictionary<string, Icon> iconsSummary;
    /// <summary>
    /// Closes the docked windows one at a time, each time taking the first entry. The loop stops
    /// when the dictionary is empty or when a pass leaves the count unchanged. Example: three
    /// windows that remove themselves on close give counts 3, 2, 1, 0. If the first window cancels
    /// its close, the count stays 3 and the second test ends the loop rather than spinning.
    /// </summary>
    private void close_Arm_action()
    {
        int c = -1;
        while (OpenedNavigatorForms.Count > 0 && c != OpenedNavigatorForms.Count)
        {
            c = OpenedNavigatorForms.Count;
            Form frm = OpenedNavigatorForms.First().Value;
            frm.Close();
            // Pumps messages so the window's close and its FormClosed handler run, removing the
            // entry before the count is compared again.
            Application.DoEvents();
        }
        // With no manager (login never succeeded) nothing else runs and close_proceed_ stays
        // false.
        if (manager_ != null)
        {
            if (guimanager_ != null)
            {
                guimanager_.CloseAllDocuments();
            }

            if (manager_.SessionInfo != null)
            { 
                Guid x = manager_.SessionInfo.SessionID;
                // Logs out only when a non-empty session id shows a live session.
                if (manager_.SessionInfo.SessionID != Guid.Empty)
                {
                    manager_.Logout();
                }
            }

            // Tells FormClosing that shutdown has already been done.
            close_proceed_ = true;
        }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
        AboutBox box = new AboutBox();
        box.ShowDialog();
    }

    /// <summary>
    /// The reconnect dialog while it is open; when it is non-null, ShowReconnectDialog returns at
    /// once, so only one dialog exists at a time.
    /// </summary>
    private FormConnetionLost frm_CLost = null;
    /// <summary>
    /// Created on connection loss. If it ticks before the connection is restored, the process
    /// exits; the restored handler stops and discards it.
    /// </summary>
    System.Windows.Forms.Timer time_lost_connect;

    /// <summary>
    /// Set while a call from a non-UI thread is showing the connection-lost message box; further
    /// calls return early meanwhile.
    /// </summary>
    bool InDisconnect = false;

    private DockContent navigatorForm;
    /// <summary>
    /// Lets NavigatorForm_Shown apply the saved navigator width only once.
    /// </summary>
    private bool firstTime = true;

    /// <summary>
    /// Order matters: the custom hook runs, then stored settings load, then the login. A failed
    /// login closes the form. On success the code sets the status text, stores the managers,
    /// persists the login settings, localises the menu and runs the after-load hook. After that it
    /// either performs the workplace update and exits, or registers the docking theme.
    /// </summary>
    private void MainMDI_Load(object sender, EventArgs e)
    {
        BeforeLoad_CustomCode();
        LoadParams();
        // These four dialog options are forced on after loading, whatever the saved settings held.
        this.logPars.ShowXMLConfigureDialog = true;
        this.logPars.ShowFileName = true;
        this.logPars.ShowSiteName = true;
        this.logPars.ShowLanguage = true;
            
        BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider login = new BELLERIA.GUI.Win.ConfigurationProviderXML.LoginProvider(manager_, this);
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMDI));

        // Login may change logPars through ref; SaveParams later persists exactly those values.
        if (!login.Login(ref logPars, new AboutBox()))
        {
            Close();
        }
        else
        {                
            // The status text is optional: a missing template or a formatting error leaves the
            // label as it is.
            try
            {
                // The template receives the site name as {0} and the login as {1}.
                string txt = WorkPlaceResourcesManager.GetString("toolStripStatusLabelInfoTemplate");
                if (!string.IsNullOrEmpty(txt))
                    this.toolStripStatusLabelInfo.Text = string.Format(txt, logPars.SiteName, logPars.Login);
            }
            catch { }
                
            SuspendLayout();
            // The document manager exists only after the login succeeds, so the GUI manager can be
            // built only here.
            manager_ = login.documentManager_;

            guimanager_ = new BELLERIA.GUI.Win.GUIManager(manager_);
            SaveParams();

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            AfterLoad_CustomCode();

            if (Properties.Settings.Default.NavigatorButtonsUp)
            {
                // Stored on the manager under the name "RowCollectionButtonsUp", and only when the
                // setting is true.
                Manager.CustomObjectAdd(Properties.Settings.Default.NavigatorButtonsUp, "RowCollectionButtonsUp");
            }
                
            var assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The four parts of the running assembly's version are passed to the updater together
            // with the workplace id.
            bool isWorkpaceNeedsUpdate = WPUpdater.IsNeedUpdate(WORKPLACEID, manager_, assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build, assemblyVersion.Revision);
            // Update path: shows a wait form, disables the menu and shows a wait cursor, then runs
            // the update on a worker thread. When the worker finishes, the process exits with code
            // 0, so the rest of Load and the Shown handler never run.
            if (isWorkpaceNeedsUpdate)
            {
                FormWaitLoad frm_wait = new FormWaitLoad();
                frm_wait.Show();
                ResumeLayout();
                var workerThread = new System.ComponentModel.BackgroundWorker();
                workerThread.DoWork += Updater__DoWork;
                workerThread.RunWorkerAsync();
                Text = Resource.WP_NEEDS_UPDATE;
                Cursor = Cursors.WaitCursor;
                menuStripMain.Enabled = false;
                // Pumping messages while the worker is busy keeps the wait form painting and
                // responsive.
                while (workerThread.IsBusy)
                {
                    Application.DoEvents();
                }
                SuspendLayout();
                Environment.Exit(0);
            }
            // Registered on the manager under the name "ThemeBase".
            manager_.CustomObjectAdd(new VS2005Theme(), "ThemeBase");
            ResumeLayout();
        }
    }
    /// <summary>
    /// Runs on the worker thread; the updater's return value is placed in e.Result.
    /// </summary>
    private void Updater__DoWork(object sender, DoWorkEventArgs e)
    {
        var assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        e.Result = WPUpdater.ExecuteUpdate(WORKPLACEID, manager_, assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build, assemblyVersion.Revision);
    }

    /// <summary>
    /// Runs after Load. The workplace receives both managers, this host, the menu strip and the
    /// icon dictionary. If Init fails, Application.Exit is called. The finally block restores the
    /// cursor and the ready text even if Init throws. Connection events are subscribed only after
    /// this setup, so earlier connection changes are not observed here.
    /// </summary>
    private void MainMDI_Shown(object sender, EventArgs e)
    {            
        System.Windows.Forms.Cursor curs = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMDI));
        this.labelInfo.Text = resources.GetString("INFO_LoadingText");
        SuspendLayout();
        try
        {
            
            /// Конфигурируем АРМ
            the_workplace_ = CreateWorkPlace();            
            bool workplaceInited = the_workplace_.Init(manager_, guimanager_, this, this.menuStripMain, this.iconsSummary);

            if (workplaceInited)
            {
                wpcontroller = the_workplace_.WorkPlaceController;                    
                navigatorForm = the_workplace_.WorkPlaceNavigatorForm as DockContent;
                // Docks the navigator only if the workplace supplied one as DockContent; otherwise
                // navigatorForm is null and nothing is docked.
                LoadNavigator();
            }
            else
            {
                Application.Exit();
            }
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = curs;
            this.labelInfo.Text = resources.GetString("INFO_ReadyText");
        }
            
        AfterMainFormShown_CustomCode();

        Manager.OnConnectionLost += new EventHandler(Manager_OnConnectionLost);
        Manager.OnConnectionRestored += new EventHandler(Manager_OnConnectionRestored);
        ResumeLayout();
    }

    /// <summary>
    /// Stops, unsubscribes and disposes the exit timer, then clears the field; the method does
    /// nothing when no timer exists.
    /// </summary>
    private void Manager_OnConnectionRestored(object sender, EventArgs e)
    {
        if (time_lost_connect != null)
        {
            time_lost_connect.Stop();
            time_lost_connect.Enabled = false;
            time_lost_connect.Tick -= new EventHandler(Time_lost_connect_Tick);
            time_lost_connect.Dispose();
            time_lost_connect = null;
        }
    }

    private void Manager_OnConnectionLost(object sender, EventArgs e)
    {            
        // Clears any timer left from an earlier loss, so repeated loss events never leave two
        // timers running.
        Manager_OnConnectionRestored(sender, e);
        time_lost_connect = new System.Windows.Forms.Timer();
        // 150000 ms is 150 seconds. If the connection is not restored within that time,
        // Time_lost_connect_Tick ends the process.
        time_lost_connect.Interval = 150000; //2.5 minutes
        time_lost_connect.Enabled = true;
        time_lost_connect.Tick += new EventHandler(Time_lost_connect_Tick);
        ShowReconnectDialog();
    }
      
    /// <summary>
    /// Disables the timer before exiting so no second tick can arrive; any exception from the exit
    /// call is ignored.
    /// </summary>
    private void Time_lost_connect_Tick(object sender, EventArgs e)
    {
        time_lost_connect.Enabled = false;
        try
        {
            Environment.Exit(0);
        }
        catch
        {
        }

    }
    /// <summary>
    /// Returns early if the dialog is already open or if a non-UI call is in progress. On a non-UI
    /// thread it shows the message box on that thread and then re-runs itself on the UI thread
    /// through Invoke. On the UI thread it shows FormConnetionLost modally, with the manager
    /// attached, and clears the state once the dialog closes.
    /// </summary>
    void ShowReconnectDialog()
    {            
        if (this.frm_CLost != null)
        {
            return;
        }

        if (InDisconnect)
        {
            return;
        }

        if (this.InvokeRequired)
        {
            lock (this)
            {
                InDisconnect = true;
            }

            System.Windows.Forms.MessageBox.Show(Resource.CONNECTION_LOST);
            ShowReconnectDialogHandler UpDelegat = new ShowReconnectDialogHandler(ShowReconnectDialog);
            // Cleared before Invoke; otherwise the InDisconnect check would turn away the re-run
            // on the UI thread.
            InDisconnect = false;
            this.Invoke(UpDelegat);
        }
        else
        {
            frm_CLost = new FormConnetionLost();
            this.frm_CLost.manager_ = this.manager_;
            // Blocks until the dialog closes; frm_CLost stays non-null for that whole time, so
            // repeated loss events return without opening a second dialog.
            this.frm_CLost.ShowDialog();

            this.frm_CLost = null;
            InDisconnect = false;
        }
    }

    private void LoadNavigator()
    {            
        // Docks left only when the panel does not already contain the navigator, so a second call
        // adds nothing.
        if (navigatorForm != null && !dockPanelMain.Contains(navigatorForm))
        {
            navigatorForm.Show(dockPanelMain, DockState.DockLeft);
            navigatorForm.Shown += new EventHandler(NavigatorForm_Shown);
        }
    }

    /// <summary>
    /// On the first Shown, applies the saved NavigatorWidth to both the form width and the panel's
    /// DockLeftPortion. FormClosing saves this width.
    /// </summary>
    void NavigatorForm_Shown(object sender, EventArgs e)
    {            
        if (firstTime)
        {
            this.SuspendLayout();
            (sender as Form).Width = Properties.Settings.Default.NavigatorWidth;
            dockPanelMain.DockLeftPortion = Properties.Settings.Default.NavigatorWidth;
            firstTime = false;
            this.ResumeLayout();
        }
    }
        
    /// <summary>
    /// Deserialises the stored settings string through an instance's Load. Any exception is logged
    /// to the debug output and falls back to fresh defaults, so logPars is never null afterwards.
    /// </summary>
    void LoadParams()
    {
        if (this.logPars == null) this.logPars = new LoginParameters();

        try
        {
            this.logPars = (LoginParameters)this.logPars.Load(Properties.Settings.Default.LoginProperties);
        }
        catch(Exception excp)
        {
            this.logPars = null;
            Debug.WriteLine("LoadParams: " + excp.Message);
        }

        if (this.logPars == null) this.logPars = new LoginParameters();
    }
    /// <summary>
    /// Serialises logPars into the settings and writes them, so the next LoadParams sees this
    /// login.
    /// </summary>
    void SaveParams()
    {            
        Properties.Settings.Default.LoginProperties = this.logPars.Save();
        Properties.Settings.Default.Save();
    }
        
    private void doc_form_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
        (this as IControlLocalizable).Localize(e.LocalizeParameters);
    }

    /// <summary>
    /// Removes the closed journal window from whichever dictionary holds its Tag key; the window's
    /// Tag must be set before it closes.
    /// </summary>
    void journal_FormClosed(object sender, FormClosedEventArgs e)
    {
        Form frm = (Form)sender;

        if (OpenedNavigatorForms.ContainsKey(frm.Tag.ToString()))
        {
            OpenedNavigatorForms.Remove(frm.Tag.ToString());
        }

        if (OpenedSelfForms.ContainsKey(frm.Tag.ToString()))
        {
            OpenedSelfForms.Remove(frm.Tag.ToString());
        }
    }          


    /// <summary>
    /// Runs the shutdown if the menu's Exit did not already do so, then saves the navigator width
    /// only when it is positive.
    /// </summary>
    private void MainMDI_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (!close_proceed_) close_Arm_action();

        if (navigatorForm != null && navigatorForm.Width > 0)
        {
            Properties.Settings.Default.NavigatorWidth = navigatorForm.Width;
            Properties.Settings.Default.Save();
        }            
    }

    private void CloseWP()
    {
        Close();
    }

    #region IControlLocalizable Members

    /// <summary>
    /// Reapplies the menu resources only when interface localisation is requested and the current
    /// culture differs from the culture last applied. The recorded culture starts as null, so the
    /// first such request always applies. A repeat request with the same culture does nothing
    /// between the two hooks.
    /// </summary>
    void IControlLocalizable.Localize(LocalizeParameters localizeParameters)
    {
        LocalizeBefore_CustomCode(localizeParameters);
        if (localizeParameters.LocalizeInterface && !System.Windows.Forms.Application.CurrentCulture.Equals((this as IControlLocalizable).CurrentInterfaceCulture))
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMDI));
            resources.ApplyResources(this.menuStripMain, "menuStripMain");
            currentInterfaceCulture_ = System.Windows.Forms.Application.CurrentCulture;
        }
        LocalizeAfter_CustomCode(localizeParameters);
    }

    private CultureInfo currentDataBaseCulture_ = null;

    CultureInfo IControlLocalizable.CurrentDataBaseCulture
    {
        get { return this.currentDataBaseCulture_; }
    }

    /// <summary>
    /// Set by Localize after it reapplies the menu resources, and compared against the current
    /// culture on the next call.
    /// </summary>
    private CultureInfo currentInterfaceCulture_ = null;

    CultureInfo IControlLocalizable.CurrentInterfaceCulture
    {
        get { return this.currentInterfaceCulture_; }
    }
    #endregion    

    private void journal_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
        (this as IControlLocalizable).Localize(e.LocalizeParameters);
    }
        
    /// <summary>
    /// Draws a text block near the lower-left corner of the given surface. The text is measured and
    /// placed at x 20 and y equal to the form height minus 300, and the rectangle is inflated by 10
    /// on each side. Example: a height of 800 and text measuring 300×90 give a rectangle from (10,
    /// 490) of size 320×110.
    /// </summary>
    private void SetDemoLogo(Graphics g)
    {
        int shift = 300;
        int x_shift = 20;
        Color fc = this.ForeColor;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Ограничения использования.");
        sb.AppendLine("*************************************************");
        sb.AppendLine("Данная версия программы является демострационной.");
        sb.AppendLine("Коммерческое использование запрещено.");
        sb.AppendLine("E-Mail: info@vendor.example ");
        sb.AppendLine("*************************************************");
        SizeF sz1 = g.MeasureString(sb.ToString(), this.Font);
        Rectangle r1 = new Rectangle(x_shift, this.Height - shift, (int)sz1.Width, (int)sz1.Height);
        r1.Inflate(10, 10);
        g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(r1,
            Color.LightYellow, Color.Transparent, System.Drawing.Drawing2D.LinearGradientMode.Vertical), r1);
        g.DrawRectangle(Pens.Brown, r1);
        g.DrawString(sb.ToString(), this.Font, Brushes.Blue, new PointF(x_shift, this.Height - shift));
    }

    /// <summary>
    /// Forwards a navigator request unchanged to ShowDocument.
    /// </summary>
    private void NavigatorForm_OnDocumentShowEventHandler(object sender, BELLERIA.GUI.Win.DocumentEventArgument e)
    {            
        this.ShowDocument(e.DocumentGuid, e.DocumentTypeName, e.DocumentMode, e.InForm, e.NewForm);
    }

    /// <summary>
    /// The key is "control" plus the menu guid. A non-dialog request whose key is already open in
    /// the target dictionary only activates that window. Otherwise the control is wrapped, filling
    /// a DocumentForm. A docked form is registered in OpenedNavigatorForms and removed by
    /// Df_FormClosed. An external form is registered in OpenedSelfForms and removed by a lambda. A
    /// dialog is shown modally and never registered.
    /// </summary>
    public void ShowControl(System.Windows.Forms.Control control, Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
    {
        System.Windows.Forms.Cursor curs = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        string Key = "control" + menuGuid.ToString();

        if (ExternalForm)
        {
            if (OpenedSelfForms.ContainsKey(Key)
            && !IsDialog
            )
            {
                Form frm = OpenedSelfForms[Key];
                frm.Activate();
                System.Windows.Forms.Cursor.Current = curs;
                return;
            }
        }
        else
        {
            if (OpenedNavigatorForms.ContainsKey(Key)
            && !IsDialog
            )
            {
                Form frm = OpenedNavigatorForms[Key];
                frm.Activate();
                System.Windows.Forms.Cursor.Current = curs;
                return;
            }
        }
        if (!ExternalForm)
        {
            DocumentForm DF = new DocumentForm();
            DF.Text = Caption;
            DF.Controls.Add(control);            
            DF.HostedDocument = null;
            control.Dock = DockStyle.Fill;
            DF.FormClosed += new FormClosedEventHandler(Df_FormClosed);
            DF.Show(this.dockPanelMain);
            if (!OpenedNavigatorForms.ContainsKey(Key))
            {
                OpenedNavigatorForms.Add(Key, DF);
            }                
            // Tag is set after Show, but it must be in place before the form closes, because
            // Df_FormClosed removes the entry by it.
            DF.Tag = Key;
        }
        else
        {
            DocumentForm DF = new DocumentForm();
            DF.Text = Caption;
            DF.Controls.Add(control);
            DF.HostedDocument = null;
            control.Dock = DockStyle.Fill;
            DF.Tag = Key;
            // Dialogs are never registered, so every dialog request creates a new form.
            if (IsDialog)
            {
                DF.ShowDialog();
            }
            else
            {
                if (!OpenedSelfForms.ContainsKey(Key))
                {
                    OpenedSelfForms.Add(Key, DF);
                }
                // The lambda captures this call's key, so removal does not depend on the Tag.
                DF.FormClosed += (s, ev) => OpenedSelfForms.Remove(Key);
                DF.Show();
            }
        }
        // The early-return paths above also restore the cursor before leaving.
        System.Windows.Forms.Cursor.Current = curs;
        ToolStripMenuItemAfterClick_CustomCode(this);
    }

    /// <summary>
    /// Unpacks the document into its id and type name; the document must be non-null.
    /// </summary>
    public IDocumentControl ShowDocument(IDocument document, string documentMode, bool ExternalForm, bool NewForm)
    {
        return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
    }        
    /// <summary>
    /// Выводит документ на форме или в маченике
    /// </summary>
    /// <param name="documentGuid">ID документа</param>
    /// <param name="documentTypeName">тип документа</param>
    /// <param name="InForm">На форме / в маченике</param>
    /// <param name="NewForm">Новый док\новая форма</param>
    public IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
    {
        // Stays null when an existing window is only activated, or when the GUI manager produces
        // no control or form; journals then receive null through ControlDocument.
        IDocumentControl doc_ctrl = null;

        ToolStripMenuItemBeforeClick_CustomCode(this);            
        System.Windows.Forms.Cursor curs = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        //проверим,нет ли уже такого открытого документа
        string key = documentGuid.ToString() + documentTypeName + documentMode;
        // Example key: guid g, type "Invoice", mode "View" give the text of g followed by
        // "InvoiceView". NewForm skips reuse in both branches, and the ! NewForm guards make an
        // open key reused otherwise.
        if (InForm)
        {
            if (OpenedSelfForms.ContainsKey(key) && !NewForm)
            {
                Form frm = OpenedSelfForms[key];
                frm.Activate();
                System.Windows.Forms.Cursor.Current = curs;
                return doc_ctrl;
            }
        }
        else
        {
            if (!NewForm)
            {
                if (OpenedNavigatorForms.ContainsKey(key) && !NewForm)
                {
                    Form frm = OpenedNavigatorForms[key];
                    (frm as WeifenLuo.WinFormsUI.Docking.DockContent).Activate();
                    System.Windows.Forms.Cursor.Current = curs;
                    return doc_ctrl;
                }
            }
        }
        IDocument doc = null;
        // An empty guid asks for a dictionary-style document of the type. If none exists and the
        // manager is connected and the type's list comes back non-null and empty, a new document
        // with a fresh id is created. Otherwise doc may remain null and is passed on as it is.
        if (documentGuid.Equals(Guid.Empty))
        {
            doc = Manager.DictionaryByTypeName(documentTypeName, false);
            if (doc == null && Manager.Connected)
            {
                System.Collections.Generic.List<IDocumentInfo> fullList = Manager.DocumentsList(documentTypeName);
                if (fullList != null && fullList.Count == 0)
                {
                    doc = Manager.DocumentNew(Guid.NewGuid(), documentTypeName, documentTypeName);
                }
            }
        }
        else
        {
            doc = Manager.DocumentById(documentTypeName, documentGuid, false);
        }
            
        if (!InForm)
        {
            IDocumentControl UC_doc = null;
            // A blank or whitespace mode uses the overload without a mode.
            if (string.IsNullOrWhiteSpace(documentMode))
            {
                UC_doc = guimanager_.DocumentTypedControl(doc, false, NewForm);
            }
            else
            {
                UC_doc = guimanager_.DocumentTypedControl(doc, documentMode, false, NewForm);
            }
            if (UC_doc != null)
            {
                doc_ctrl = UC_doc;                    
                DocumentForm DF = new DocumentForm();

                // поиск иконки 
                string key_icon = documentTypeName.ToLower().Trim();
                // The type icon is set first; a status-specific icon, when present, replaces it.
                // Example: type "Invoice " with status 2 looks up "invoice" and then "invoice2".
                if (iconsSummary.ContainsKey(key_icon))
                {
                    DF.Icon = iconsSummary[key_icon];
                }
                string key_icon_status = (key_icon + doc.StatusID.ToString()).ToLower();
                if (iconsSummary.ContainsKey(key_icon_status))
                {
                    DF.Icon = iconsSummary[key_icon_status];
                }

                DF.Text = doc.Summary;
                DF.Controls.Add(UC_doc as Control);
                DF.HostedDocument = UC_doc;
                (UC_doc as Control).Dock = DockStyle.Fill;

                UC_doc.OnClose += new DocumentEvent(DocumentUserControl_OnClose);
                UC_doc.OnDelete += new DocumentEvent(DocumentUserControl_OnDelete);
                // The control is given this form as its host.
                UC_doc.IFormHost = this;
                // Df_FormClosed removes the docked window's entry by its Tag once it closes.
                DF.FormClosed += new FormClosedEventHandler(Df_FormClosed);
                DF.Show(this.dockPanelMain);
                if (!OpenedNavigatorForms.ContainsKey(key))
                {
                    OpenedNavigatorForms.Add(key, DF);
                }                    
                (UC_doc as Control).Tag = key;
                // The control and its form carry the same key, which matches the
                // OpenedNavigatorForms entry.
                DF.Tag = key;
            }
        }
        else
        {
            // External branch: the typed form gets icons in the same order. It is registered
            // before Show, and Df_OnClose drops its entry when the document raises OnClose.
            BELLERIA.GUI.Win.IDocumentForm UC_doc = guimanager_.DocumentTypedForm(doc, false);
            if (UC_doc != null)
            {
                doc_ctrl = UC_doc;

                // поиск иконки 
                string txt1 = documentTypeName.ToLower().Trim();
                if (iconsSummary.ContainsKey(txt1))
                {
                    (UC_doc as Form).Icon = iconsSummary[txt1];
                }
                string txt2 = (txt1 + doc.StatusID.ToString()).ToLower();
                if (iconsSummary.ContainsKey(txt2))
                {
                    (UC_doc as Form).Icon = iconsSummary[txt2];
                }

                (UC_doc as Form).Text = doc.Summary;
                (UC_doc as Form).Tag = key;
                UC_doc.OnClose += new DocumentEvent(Df_OnClose);
                if (!OpenedSelfForms.ContainsKey(key))
                {
                    OpenedSelfForms.Add(key, (UC_doc as Form));
                }
                UC_doc.Show();

            }
        }
        System.Windows.Forms.Cursor.Current = curs;
        ToolStripMenuItemAfterClick_CustomCode(this);
        return doc_ctrl;
    }

    private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
    {
        try
        {
        }
        catch
        {
        }
    }

    /// <summary>
    /// Expects the sender to be the registered form. A sender that is not a Form, or has no Tag,
    /// throws inside the try, and the exception is ignored.
    /// </summary>
    private void Df_OnClose(object sender, DocumentArgs e)
    {
        try
        {
            string key = (sender as Form).Tag.ToString();
            if (OpenedSelfForms.ContainsKey(key))
            {
                OpenedSelfForms.Remove(key);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Used by docked document and control windows; the sender's Tag must be set.
    /// </summary>
    private void Df_FormClosed(object sender, FormClosedEventArgs e)
    {
        string key = (sender as Form).Tag.ToString();
        if (OpenedNavigatorForms.ContainsKey(key))
        {
            OpenedNavigatorForms.Remove(key);
        }            
    }

    private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
    {
    }

    private void F_OnJournalShowEventHandler(object sender, BELLERIA.GUI.Win.JournalEventArgument e)
    {
        ShowJournal(e.MenuGuid, e.JournalGuid, e.JournalAlias, e.JournalCaption, e.DocumentTypeName, e.InForm, e.NewForm);
    }

    /// <summary>
    /// The window key is the menu guid, or the journal guid when the menu guid is empty. An open
    /// window is reused unless NewForm is set. Otherwise the journal manager is created by
    /// reflection from the alias and given its permissions, and then either docked or shown as its
    /// own form. Exceptions raised while building the window are caught and their text kept in msg.
    /// </summary>
    public IJournalUserControl ShowJournal(Guid menuGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool InForm, bool NewForm)
    {
        IJournalUserControl uc = null;
        labelInfo.Text = string.Empty;
        ToolStripMenuItemBeforeClick_CustomCode(this);            
        string msg = string.Empty;

        Guid JournalGuid = journalGuid;
        Guid menu_Guid = menuGuid;
        // Example: an empty menu guid with journal guid J makes J's text the key for both the
        // lookup and the registration.
        if (menu_Guid.Equals(Guid.Empty)) menu_Guid = journalGuid;

        Guid JournalDocumentID = Guid.Empty;
        System.Windows.Forms.Cursor curs = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        try
        {
            string couplingErrorMessage = string.Empty;
            string ErrOnLoadDLL = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_DLL");

                
            #region проверка на наличие открытой формы журнала
            if (InForm)
            {
                if (!NewForm)
                {                        
                    if (OpenedSelfForms.ContainsKey(menu_Guid.ToString())
                        && !NewForm
                        )
                    {
                        Form frm = OpenedSelfForms[menu_Guid.ToString()];
                        frm.Activate();
                        System.Windows.Forms.Cursor.Current = curs;
                        return uc;
                    }
                }
            }
            else
            {
                if (!NewForm)
                {                        
                    if (OpenedNavigatorForms.ContainsKey(menu_Guid.ToString())
                        && !NewForm
                        )
                    {
                        Form frm = OpenedNavigatorForms[menu_Guid.ToString()];
                        (frm as WeifenLuo.WinFormsUI.Docking.DockContent).Activate();
                        System.Windows.Forms.Cursor.Current = curs;
                        return uc;
                    }
                }
            }
            #endregion
                
            // Путь к сборке - <Алиас> журнала
            string nameLibrary = "BELLERIA.GUI.Win.Journal." + journalAlias;

            object[] parameters = null;
            parameters = new object[] { manager_, this.guimanager_ };

            // Asks for a "JournalManager" from the library named after the alias (alias "Orders"
            // gives a name ending ".Journal.Orders"), passing both managers.
            object journalManager = BELLERIA.Common.SystemUtils.GetAssembly(nameLibrary, "JournalManager", parameters);

            // A non-null result that is not an IGUIJournalManager skips the permission setup but
            // still reaches the window creation below.
            if (journalManager != null && journalManager is IGUIJournalManager) // загрузка сборки прошла успеша
            {
                (journalManager as IGUIJournalManager).JournalParametersContainer.DocumentTypeName = DocumentTypeName;
                (journalManager as IGUIJournalManager).CallerID = menu_Guid.ToString("N");

                // A journal listed in the controller's map takes its listed permissions, with
                // AllowDrop following AllowAdd and refresh always allowed. A journal not listed
                // gets every permission.
                if (wpcontroller.JournalAllows.ContainsKey(JournalGuid))
                {
                    IFDJournalPermissions _JournalAllows = wpcontroller.JournalAllows[JournalGuid];
                    if (!_JournalAllows.AllowJournal)
                    {
                        // Returns null without a window; the finally block still restores the
                        // cursor, but the after-click hook is skipped.
                        return uc;
                    }
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowAdd = _JournalAllows.AllowAdd;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowOpen = _JournalAllows.AllowOpen;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowEdit = _JournalAllows.AllowEdit;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowDelete = _JournalAllows.AllowDelete;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowAction = _JournalAllows.AllowAction;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowFilter = _JournalAllows.AllowFilter;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowReport = _JournalAllows.AllowReport;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowSearch = _JournalAllows.AllowSearch;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowSettings = _JournalAllows.AllowSettings;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowDrop = _JournalAllows.AllowAdd;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowRefresh = true;
                }
                else
                {
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowAdd = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowOpen = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowEdit = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowDelete = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowAction = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowFilter = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowReport = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowSearch = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowSettings = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowDrop = true;
                    (journalManager as IGUIJournalManager).JournalParametersContainer.AllowRefresh = true;
                }

                // Receives the raw menuGuid, which may be empty, not the key fallback.
                this.the_workplace_.ProcessJornalAllows(menuGuid, journalManager as IGUIJournalManager);
            }
                
            try
            {
                if (journalManager != null)
                {
                    // Docked path: the JournalUserControl property is read by reflection and
                    // wrapped in a JournalForm. Three icon lookups run in turn, each one found
                    // replacing the previous: the navigator default, then the document type, then
                    // the alias. Open-row and new-row requests are routed to this form's handlers.
                    if (!InForm)
                    {
                        UserControl frm = (UserControl)journalManager.GetType().InvokeMember("JournalUserControl", BindingFlags.GetProperty, null, journalManager, null);
                        JournalForm f = new JournalForm();
                        uc = frm as IJournalUserControl;
                        Icon icon;

                        //загружаем иконку для загрузчика в список иконок                                
                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, "NavigatorJournal");
                        if (icon != null)
                        {
                            f.Icon = icon;
                        }

                        //Определяем иконку
                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, DocumentTypeName);
                        if (icon != null)
                        {
                            f.Icon = icon;
                        }

                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, journalAlias);
                        if (icon != null)
                        {
                            f.Icon = icon;
                        }

                        f.FormClosed += new FormClosedEventHandler(journal_FormClosed);
                        (frm as IJournalUserControl).IJournal.OpenExternalHandler = true;
                        (frm as IJournalUserControl).IJournal.DoOpenJournalRow +=new JournalRowEventHandler(MainMDI_DoOpenJournalRow);
                        (frm as IJournalUserControl).IJournal.NewExternalHandler = true;
                        (frm as IJournalUserControl).IJournal.DoNewJournalRow += new BELLERIA.GUI.GUIEvents.JournalRowEventHandler(IJournal_DoNewJournalRow);
                        f.AddJournalControl(frm);
                        this.the_workplace_.ProcessJornal(menuGuid, frm as IJournalUserControl);                            
                        
                        // With the SystemMdi style the journal becomes an MDI child of this form
                        // (IsMdiContainer is set); otherwise it is docked in the panel.
                        if (dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
                        {
                            f.MdiParent = this;
                            f.Show();
                        }
                        else
                        {

                            f.Show(dockPanelMain);
                        }
                        
                        f.SetHeaderText(journalCaption);
                        f.Tag = menu_Guid.ToString();
                        // Registered after Show under the same key as the Tag; journal_FormClosed
                        // removes it by that Tag.
                        OpenedNavigatorForms.Add(menu_Guid.ToString(), f);
                        // хак - обновляем журнал из маченика, чтобы развернулась плоская таблица
                        uc.IJournal.RefreshJournal();
                    }
                    else
                    {
                        // External path: the JournalForm property is read by reflection and given
                        // the same icon order. Its Parent is set to this host, the workplace
                        // processes it, and it is shown maximised. Frm_Shown then schedules an
                        // activation.
                        Form frm = null;
                        
                        frm = (Form)journalManager.GetType().InvokeMember("JournalForm", BindingFlags.GetProperty, null, journalManager, null);

                        Icon icon;

                        //загружаем иконку для загрузчика в список иконок                                
                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, "NavigatorJournal");
                        if (icon != null)
                        {
                            frm.Icon = icon;
                        }

                        //Определяем иконку
                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, DocumentTypeName);
                        if (icon != null)
                        {
                            frm.Icon = icon;
                        }

                        icon = WorkPlaceResourcesManager.FindIcon(iconsSummary, journalAlias);
                        if (icon != null)
                        {
                            frm.Icon = icon;
                        }

                        // An external journal form is always tagged, and registered only when no
                        // window is stored under the key yet.
                        frm.Tag = menu_Guid.ToString();
                        if (!OpenedSelfForms.ContainsKey(menu_Guid.ToString()))
                        {
                            OpenedSelfForms.Add(menu_Guid.ToString(), frm);
                        }

                        frm.FormClosed += new FormClosedEventHandler(journal_FormClosed);
                        frm.Name = menu_Guid.ToString();
                        (frm as IFormsHost).Parent = this;
                        uc = (frm as IJournalHost).IJournalUserControl;
                        string ReadOnlyText = string.Empty;
                        string ReadOnlyMessageText = string.Empty;
                        the_workplace_.ProcessJornal(menuGuid, (frm as IJournalHost).IJournalUserControl);
                        frm.WindowState = FormWindowState.Normal;
                        frm.FormClosed += new FormClosedEventHandler(journal_FormClosed);
                        frm.Text = journalCaption;
                        frm.WindowState = FormWindowState.Maximized;
                        frm.Shown += new EventHandler(Frm_Shown);
                        frm.Show();
                    }
                }
                else
                {
                    // A null journal manager shows no window and only records the not-found
                    // message.
                    msg = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ERROR_JOURNAL_DLL_LIBRARY_NOT_FOUND");
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = curs;
        }

        ToolStripMenuItemAfterClick_CustomCode(this);
        return uc;
    }

    /// <summary>
    /// Reuses the timer t1, storing the form in its Tag with a 10 ms interval, so Activate runs
    /// after Shown has returned.
    /// </summary>
    private void Frm_Shown(object sender, EventArgs e)
    {
        try
        {
            Form frm = sender as Form;
            t1.Tag = frm;
            t1.Interval = 10;
            t1.Tick += new EventHandler(T1_Tick);
            t1.Enabled = true;

        }
        catch
        {
        }

    }

    /// <summary>
    /// Activates the stored form and then disables the timer, so each enabling produces one
    /// activation; errors in either step are ignored.
    /// </summary>
    private void T1_Tick(object sender, EventArgs e)
    {
        try
        {
            (((sender as System.Windows.Forms.Timer).Tag as Form)).Activate();
        }
        catch
        {
        }
        try
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
        }
        catch
        {
        }

    }

    /// <summary>
    /// Reads the modifier keys when the request arrives: Ctrl opens the document in its own form
    /// and Shift forces a new window. A fresh document is created; if creation returns null,
    /// nothing else happens. The journal may cancel it, and the workplace may deny writing; either
    /// way the new document is deleted and nothing is shown. Otherwise it is shown with no mode and
    /// its control, possibly null, is handed to the journal.
    /// </summary>
    void IJournal_DoNewJournalRow(object sender, JournalRowEventArgument e)
    {
        bool ControlKeyPressed = false;
        bool ShiftKeyPressed = false;
        ControlKeyPressed = CONTROLPressed;
        ShiftKeyPressed = SHIFTPressed;

        IDocument newDoc = manager_.DocumentNew(Guid.NewGuid(), e.DocumentTypeName, e.DocumentTypeName);

        if (newDoc == null)
            return;

        IJournal journal = null;
        // The sender may be the journal control or the journal itself; for any other sender no
        // journal is notified.
        if (sender is IJournalUserControl)
        {
            journal = (sender as IJournalUserControl).IJournal;
        }
        else if (sender is IJournal)
        {
            journal = sender as IJournal;
        }

        if (journal != null)
        {
            DocumentCancelEventArgument cea = new DocumentCancelEventArgument(newDoc, false);
            journal.Rise_OnAfterNewBeforeShowJournalRow(journal, cea);
            if (cea.Cancel)
            {
                manager_.DocumentDelete(newDoc);
                newDoc = null;
                return;
            }
        }            
        if (guimanager_.WorkPlace != null)
        {
            if (!guimanager_.WorkPlace.GetDocumentAllows(newDoc).AllowWrite)
            {
                manager_.DocumentDelete(newDoc);
                return;
            }
        }
        IDocumentControl docCtrl = ShowDocument(newDoc, string.Empty, ControlKeyPressed, ShiftKeyPressed);

        if (journal != null)
        {
            journal.ControlDocument(docCtrl);
        }
    }

    /// <summary>
    /// Takes the mode from the journal's ForceMode when the sender is an IJournal; Ctrl and Shift
    /// pick an own form and a new window, as for new rows.
    /// </summary>
    void MainMDI_DoOpenJournalRow(object sender, JournalRowEventArgument e)
    {
        bool ControlKeyPressed = false;
        bool ShiftKeyPressed = false;
        ControlKeyPressed = CONTROLPressed;
        ShiftKeyPressed = SHIFTPressed;
        string docMode = string.Empty;
        if (sender is IJournal)
        {
            docMode = (sender as IJournal).JournalParameters.ForceMode;
        }
        IDocumentControl docCtrl =  ShowDocument(e.DocumentID, e.DocumentTypeName, docMode, ControlKeyPressed, ShiftKeyPressed);
        if (sender is IJournal)
        {
            (sender as IJournal).ControlDocument(docCtrl);
        }
    }

    /// <summary>
    /// Backing field for the IFormsHost Parent.
    /// </summary>
    private IFormsHost parentFormsHost;

    IFormsHost IFormsHost.Parent
    {
        get { return this.parentFormsHost; }
        set { this.parentFormsHost = value; }
    }

    /// <summary>
    /// Reads Control.ModifierKeys at the moment of access, not from a key event, so it reflects the
    /// keys held when the handler runs.
    /// </summary>
    bool SHIFTPressed
    {
        get
        {
            bool result = false;
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == Keys.Shift)
            {
                result = true;
            }
            return result;
        }
    }
    bool CONTROLPressed
    {
        get
        {
            bool result = false;
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Control) == Keys.Control)
            {
                result = true;
            }
            return result;
        }
    }
        
    /// <summary>
    /// Same check as the other two properties, for the Alt key.
    /// </summary>
    bool ALTPressed
    {
        get
        {
            bool result = false;
            if ((Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == Keys.Alt)
            {
                result = true;
            }
            return result;
        }

    }
    /// <summary>
    /// KeyPreview lets this form see F1 before the focused child control does. The code tries
    /// Help.doc, Help.pdf and Help.html in the startup folder, in that order, and opens the first
    /// one found through the shell; if none exists it shows the About box. Any failure is ignored.
    /// </summary>
    private void MainMDI_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode.ToString() == "F1")
        {
            try
            {
                if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.doc"))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.doc") { UseShellExecute = true });
                }
                else if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.pdf"))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.pdf") { UseShellExecute = true });
                }
                else if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Help.html"))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(Application.StartupPath + Path.DirectorySeparatorChar + "Help.html") { UseShellExecute = true });
                }
                else
                {
                    AboutBox box = new AboutBox();
                    box.ShowDialog();
                }

            }
            catch
            {
            }
        }
    }

    #region IDebugableFormsHost Members
        
    /// <summary>
    /// At most one log window exists at a time; this field holds it while it is open.
    /// </summary>
    private FormLogExceptions FormLogExceptionsInstance = null;
    /// <summary>
    /// Does nothing when the log window is already open; otherwise it creates one bound to the
    /// manager and docks it at the bottom.
    /// </summary>
    public void ShowDebug()
    {
        if (FormLogExceptionsInstance == null)
        {
            FormLogExceptionsInstance = new FormLogExceptions();
            FormLogExceptionsInstance.Manager = this.Manager;
            FormLogExceptionsInstance.Show(this.dockPanelMain, DockState.DockBottom);
        }
    }

    /// <summary>
    /// Clears the field after closing, so the next ShowDebug creates a fresh window.
    /// </summary>
    public void CloseDebug()
    {
        if (FormLogExceptionsInstance != null)
        {
            FormLogExceptionsInstance.Close();
            FormLogExceptionsInstance = null;
        }
    }
    #endregion

    #region Custom code

    /// <summary>
    /// Overridable hooks with empty base bodies. BeforeLoad runs first in Load, AfterLoad after
    /// localisation, and AfterMainFormShown after workplace setup. The click hooks surround
    /// ShowControl, ShowDocument and ShowJournal.
    /// </summary>
    protected virtual void AfterConstructor_CustomCode()
    {
    }

    protected virtual void BeforeLoad_CustomCode()
    {
    }

    protected virtual void AfterLoad_CustomCode()
    {
    }

    protected virtual void AfterMainFormShown_CustomCode()
    {
    }

    /// <summary>
    /// The workplace the Shown handler initialises; a host for another workplace returns its own.
    /// </summary>
    protected virtual IWorkPlaceExtender CreateWorkPlace()
    {
        // Called once from the Shown handler; the returned workplace must accept Init with both
        // managers, this host, the menu and the icon dictionary.
        return new WorkPlace();
    }

    protected virtual void ToolStripMenuItemBeforeClick_CustomCode(object sender)
    {
    }

    protected virtual void ToolStripMenuItemAfterClick_CustomCode(object sender)
    {
    }

    protected virtual void ToolStripMenuItemDictionaryBeforeClick_CustomCode(object sender)
    {
    }

    protected virtual void ToolStripMenuItemDictionaryAfterClick_CustomCode(object sender)
    {
    }

    protected virtual void ToolStripMenuItemJournalBeforeClick_CustomCode(object sender)
    {
    }

    protected virtual void ToolStripMenuItemJournalAfterClick_CustomCode(object sender)
    {
    }

    protected virtual void LocalizeBefore_CustomCode(LocalizeParameters localizeParameters)
    {
    }

    protected virtual void LocalizeAfter_CustomCode(LocalizeParameters localizeParameters)
    {
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Timer used by Frm_Shown and T1_Tick for the deferred activation of external journal forms.
    /// </summary>
    private System.Windows.Forms.Timer t1;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.MenuStrip menuStripMain;
    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.StatusStrip statusStripInfo;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
    private WeifenLuo.WinFormsUI.Docking.VS2005Theme vS2005Theme1;
    private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain;

    /// <summary>
    /// Disposes the component container only for an explicit dispose, then lets the base form
    /// release itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Controls are added with the fill panel first. WinForms docks in reverse z-order, so the bars
    /// added later claim their edges before dockPanelMain fills the remaining space. KeyPreview
    /// serves the F1 handler.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainMDI));
        this.vS2005Theme1 = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
        this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
        this.dockPanelMain.Dock = DockStyle.Fill;
        this.labelInfo = new System.Windows.Forms.Label();
        this.menuStripMain = new System.Windows.Forms.MenuStrip();
        this.menuStripMain.SuspendLayout();
        this.statusStripInfo = new System.Windows.Forms.StatusStrip();
        this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusStripInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStripMain
        // 
        resources.ApplyResources(this.menuStripMain, "menuStripMain");
        // 
        // labelInfo
        // 
        resources.ApplyResources(this.labelInfo, "labelInfo");
        this.labelInfo.BackColor = System.Drawing.Color.Transparent;
        this.labelInfo.Name = "labelInfo";
        this.labelInfo.Location = new System.Drawing.Point(12, 34);
        this.labelInfo.AutoSize = true;
        // 
        // statusStripInfo
        // 
        this.statusStripInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo});
        resources.ApplyResources(this.statusStripInfo, "statusStripInfo");
        this.statusStripInfo.Name = "statusStripInfo";
        // 
        // dockPanelMain
        // 
        resources.ApplyResources(this.dockPanelMain, "dockPanelMain");
        this.dockPanelMain.Name = "dockPanelMain";
        // 
        // toolStripStatusLabelInfo
        // 
        this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
        resources.ApplyResources(this.toolStripStatusLabelInfo, "toolStripStatusLabelInfo");
        // 
        // MainMDI
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dockPanelMain);
        this.Controls.Add(this.statusStripInfo);
        this.Controls.Add(this.labelInfo);
        this.Controls.Add(this.menuStripMain);
        this.IsMdiContainer = true;
        this.KeyPreview = true;
        this.Name = "MainMDI";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainMDI_FormClosing);
        this.Load += new System.EventHandler(this.MainMDI_Load);
        this.Shown += new System.EventHandler(this.MainMDI_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainMDI_KeyDown);
        this.menuStripMain.ResumeLayout(false);
        this.menuStripMain.PerformLayout();
        this.statusStripInfo.ResumeLayout(false);
        this.statusStripInfo.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
