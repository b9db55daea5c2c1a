/*
 * A user control that shows a grid of a collection's rows and, when the grid asks to add, edit or
 * view a row, swaps the grid for a tab that holds a single-row editor. ShowData loads the control
 * either on the calling thread or on a BackgroundWorker. Both paths run InitFDControls, which
 * creates components once, resolves access rights, builds the layout settings path and initializes
 * the grid, then ends in OnEnd_Loading, which marks the control loaded on the UI thread. The row
 * editor is initialized on the first add, edit or view request and only switched to the new row
 * afterwards. The fields is_new, is_edit and last_row track the open row: a save is passed back to
 * the grid as FinishAdd or FinishEdit, and closing the editor brings the grid back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using System.Threading;

using System.ComponentModel;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public class RALDEVIK_COLORSControlTab_ADMIN : RowCollectionControlBase
    {
        /// <summary>
        /// Grid listing the collection's rows. It is visible while no row is open and is hidden
        /// while the editor tab is shown.
        /// </summary>
        private RALDEVIK_COLORSControlOnTab RALDEVIK_COLORSControl;
        /// <summary>
        /// Fills the same area as the grid and holds the row editor. Which of the two the user sees
        /// is decided only by toggling their Visible flags.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_COLORSControl;
        private RALDEVIK_COLORSRowControl_ADMIN RALDEVIK_COLORSRowControl_onTab;

        /// <summary>
        /// Created at most once, by ShowData(false). A later unsynchronized call finds it non-null
        /// and starts nothing.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls, so later row requests go through ChangeTabControls and do not
        /// subscribe the editor's events a second time.
        /// </summary>
        bool tabControlsInited_ = false;
        IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the language-change
        /// subscriptions run only once.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Holds the last parameters given to doLocalize so they can be applied once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        bool loaded_ = false;

        /// <summary>
        /// Stays null when the document control is missing or has no entry for this collection, so
        /// checkAllows looks it up again on each call.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Chooses FinishAdd over FinishEdit when the editor reports a save.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes nulls, so the constructor below takes its else branch and calls
        /// InitializeComponent directly.
        /// </summary>
        public RALDEVIK_COLORSControlTab_ADMIN()
            : this(null, null)
        {

        }

        /// <summary>
        /// With a manager and outside design mode, components are created through
        /// FDInitializeComponents, which sets components_created. On the other branch the flag
        /// stays false.
        /// </summary>
        public RALDEVIK_COLORSControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Stored localization is applied first, then the current culture. Language changes from
        /// both child controls are then forwarded to this control's listeners.
        /// </summary>
        private void FDInitializeComponents()
        {
            // Это отрабатывает только один раз. 
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_COLORSControlTab_ADMIN - controls created");
                InitializeComponent();
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                RALDEVIK_COLORSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_COLORSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// If the control is already loaded, this only returns to the grid view. Otherwise it
        /// initializes on the calling thread or on a background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_COLORSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the worker thread's culture to the interface culture, so resource lookups made by
        /// InitFDControls on this thread use it rather than the thread's default.
        /// </summary>
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// When called from the worker, this queues itself to run again on the UI thread through
        /// BeginInvoke, and the control is marked loaded there.
        /// </summary>
        void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler onEnd = new OnEndHandler(OnEnd_Loading);
                BeginInvoke(onEnd, new object[] { });
            }
            else
            {
                RALDEVIK_COLORSRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // Once the control is loaded, and only if it has focus, the owner is told that
                // this collection control is the active item.
                if (Focused) Rise_OnItemSelect(
                    new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        /// <summary>
        /// checkAllows must run before the grid's Init, because it may switch readOnly_ to true and
        /// that value is passed to the grid.
        /// </summary>
        void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // A separator is added only when missing. For example, "Layouts" and "Layouts\" both
            // give "Layouts\RALDEVIK.RALDEVIK_COLORSTabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                 manager_.SessionInfo.PathLayouts + "RALDEVIK" + ".RALDEVIK_COLORSTabControl_"
                    + documentControl_.Mode + "_.xml"

                    : manager_.SessionInfo.PathLayouts + @"\" + "RALDEVIK" + ".RALDEVIK_COLORSTabControl_"
                    + documentControl_.Mode + "_.xml";


            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)RALDEVIK_COLORSControl).InterfaceResourceSet
                = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
            // Init receives the grid control, the collection, the document control and the
            // read-only flag as adjusted by checkAllows.
            RALDEVIK_COLORSControl.Init(
                guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_COLORSControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_COLORSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartAdd);
            RALDEVIK_COLORSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartEdit);
            RALDEVIK_COLORSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            RALDEVIK_COLORSControl.ShowData();

            // OnEnd_Loading runs under a lock on this instance. When called from the worker it
            // only queues itself through BeginInvoke and returns.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view request. It gives the editor its row and subscribes
        /// to its selection, language, close and save events, then calls OnEnd_Loading, which makes
        /// the editor visible.
        /// </summary>
        void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            RALDEVIK_COLORSRowControl_onTab.InterfaceResourceSet
                = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
            RALDEVIK_COLORSRowControl_onTab.ParentRowCollectionControl = this;

            RALDEVIK_COLORSRowControl_onTab.Init(
                guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)RALDEVIK_COLORSRowControl_onTab).OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            RALDEVIK_COLORSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_COLORSRowControl_onTab_OnLanguageChanged);
            RALDEVIK_COLORSRowControl_onTab.OnClose += new EventHandler(RALDEVIK_COLORSRowControl_onTab_OnClose);
            RALDEVIK_COLORSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor for the new row and brings its tab page to the
        /// front.
        /// </summary>
        void ChangeTabControls(IRow row)
        {
            RALDEVIK_COLORSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_COLORSControl;
        }


        /// <summary>
        /// Checks for an entry under typeName_ and reads it under rowCollection_.TypeName. Rights
        /// can only tighten read-only: a writable control becomes read-only when AllowEdit is
        /// false, and a read-only one stays read-only. Returns true once rights are cached.
        /// </summary>
        bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;
            return false;
        }

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        /// <summary>
        /// If the components do not exist yet, the parameters are only stored.
        /// FDInitializeComponents applies them after InitializeComponent.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Applies the stored parameters to the grid and the editor, and reloads the tab page's
        /// resources.
        /// </summary>
        void laterDoLocalize()
        {
            ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)RALDEVIK_COLORSControl).Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_COLORSControl, "tabPageRALDEVIK_COLORSControl");
            RALDEVIK_COLORSRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks the row as new, so the next save reaches the grid as FinishAdd.
        /// </summary>
        void RALDEVIK_COLORSControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_COLORSControl.Visible = false;   // Скрываем грид дял выбора строк.
            tabControlMain.Visible = true;              // Выводим табы.
            RALDEVIK_COLORSRowControl_onTab.Focus();   // Без Focus() таб не выводится, хотя эффект есть.
        }

        /// <summary>
        /// Marks the row as an edit, so a save reaches the grid as FinishEdit.
        /// </summary>
        void RALDEVIK_COLORSControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_COLORSControl.Visible = false;   // Скрываем грид дял выбора строк.
            tabControlMain.Visible = true;              // Выводим табы.
            RALDEVIK_COLORSRowControl_onTab.Focus();   // Без Focus() таб не выводится, хотя эффект есть.
        }

        /// <summary>
        /// Sets the same flags as an edit, so a save made after a view request also reaches the
        /// grid as FinishEdit.
        /// </summary>
        void RALDEVIK_COLORSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_COLORSControl.Visible = false;   // Скрываем грид дял выбора строк.
            tabControlMain.Visible = true;              // Выводим табы.
            RALDEVIK_COLORSRowControl_onTab.Focus();   // Без Focus() таб не выводится, хотя эффект есть.
        }

        /// <summary>
        /// is_new is cleared after the first FinishAdd. A second save of that row, with the editor
        /// still open, is then reported as FinishEdit.
        /// </summary>
        void RALDEVIK_COLORSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_COLORSControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
            {
                RALDEVIK_COLORSControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
            }
        }

        /// <summary>
        /// Ends the editing session and returns to the grid.
        /// </summary>
        void RALDEVIK_COLORSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_COLORSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading completes, leaving the tab page is always allowed. After that, it is
        /// cancelled whenever the editor refuses to change its row.
        /// </summary>
        private void tabPageRALDEVIK_COLORSControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!RALDEVIK_COLORSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }


        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Hands the new collection to the grid and always returns to the grid view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_COLORSControl.ChangeRowCollection(rowCollection);
            RALDEVIK_COLORSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only switches back to the grid view. The editor is not given this row here.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_COLORSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        void RALDEVIK_COLORSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid and the tab control are both docked to fill and added to the same surface, and
        /// the tab control starts hidden. The grid is created with ExternalRowEditor set, and
        /// InitFDControls subscribes to its OnExternalStart events. Both children receive the
        /// current GUIObjectManager, which is null on the parameterless path.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab_ADMIN));
            this.RALDEVIK_COLORSControl = new RALDEVIK_COLORSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_COLORSControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_COLORSControl.SuspendLayout();
            this.RALDEVIK_COLORSRowControl_onTab = new RALDEVIK_COLORSRowControl_ADMIN(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_COLORSControl
            // 
            this.RALDEVIK_COLORSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_COLORSControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_COLORSControl.Name = "RALDEVIK_COLORSControl";
            this.RALDEVIK_COLORSControl.Visible = true;
            this.RALDEVIK_COLORSControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_COLORSControl.TabIndex = 0;
            this.RALDEVIK_COLORSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_COLORSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_COLORSControl
            // 
            this.tabPageRALDEVIK_COLORSControl.Controls.Add(this.RALDEVIK_COLORSRowControl_onTab);
            this.tabPageRALDEVIK_COLORSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_COLORSControl.Name = "tabPageRALDEVIK_COLORSControl";
            this.tabPageRALDEVIK_COLORSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_COLORSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_COLORSControl.TabIndex = 0;
            this.tabPageRALDEVIK_COLORSControl.Text = "tabPageRALDEVIK_COLORSControl";
            this.tabPageRALDEVIK_COLORSControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_COLORSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_COLORSControl_Validating);
            // 
            // RALDEVIK_COLORSRowControl_onTab
            // 
            this.RALDEVIK_COLORSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_COLORSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_COLORSRowControl_onTab.Name = "RALDEVIK_COLORSRowControl_onTab";
            this.RALDEVIK_COLORSRowControl_onTab.ShowClose = true;
            this.RALDEVIK_COLORSRowControl_onTab.ShowSave = true;
            this.RALDEVIK_COLORSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_COLORSRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_COLORSControlTab_ADMIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_COLORSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_COLORSControlTab_ADMIN";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_COLORSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_COLORSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
