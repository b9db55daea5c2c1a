/*
 * Hosts a tree of rows and a one-page tab holding a single-row editor in one panel, and switches
 * between them by setting Visible. FDInitializeComponents builds the child controls once.
 * InitFDControls then sets up the tree, either on the caller's thread or on a background worker,
 * and finishes through OnEnd_Loading, which moves back to the UI thread and sets loaded_. The
 * tree's external add, edit and view events record the row and mode, then build the editor on
 * first use or just swap its row. The editor's save and close events report back to the tree, and
 * localization requests that arrive before the children exist are stored and replayed later.
 */
namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{

    /// <summary>
    /// Panel that shows the record tree and, for add, edit or view, swaps in a single-row editor on
    /// a tab. Only one of QUAVEVIA_TREEControl and tabControlMain is visible at a time.
    /// </summary>
    public class QUAVEVIA_TREEControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless delegate used so OnEnd_Loading can re-invoke itself on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// With a null manager, the constructor below calls InitializeComponent directly instead of
        /// FDInitializeComponents.
        /// </summary>
        public QUAVEVIA_TREEControlTab_EDIT()
            : this(null, null)
        { }

        /// <summary>
        /// Set while a background load is pending or finished; only the worker's error path clears
        /// it.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// False until the editor tab has been initialized once; after that, add, edit and view
        /// only swap the row through ChangeTabControls.
        /// </summary>
        bool tabControlsInited_ = false;
        /// <summary>
        /// Row most recently handed over by the tree's add, edit or view event; cleared when the
        /// editor closes.
        /// </summary>
        BELLERIA.BLL.Document.IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        public QUAVEVIA_TREEControlTab_EDIT(IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In design mode or without a manager, only InitializeComponent runs: there is no
            // replayed localization and no language-change wiring.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }

        }


        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("QUAVEVIA_TREEControlTab_EDIT - controls created");
                InitializeComponent();
                // A localization that arrived through doLocalize before the controls existed is
                // applied now that they do.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from either child are passed on to this control's own
                // listeners.
                QUAVEVIA_TREEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                QUAVEVIA_TREERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set last, so an exception above leaves it false and the next call tries again.
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private bool loaded_ = false;

        /// <summary>
        /// True once OnEnd_Loading has run; ShowData then only shows the tree instead of loading
        /// again.
        /// </summary>
        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Example: after a load, ShowData(false) starts no worker and just hides the editor
            // tab behind the tree.
            if (loaded_)
            {
                QUAVEVIA_TREEControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // At most one worker runs at a time. Later unsynchronized calls do nothing while
                // the field is set, and completion is signalled through OnEnd_Loading. A failed
                // load clears the field so that a later call can start again.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Success needs nothing here, because InitFDControls already called OnEnd_Loading from the
        /// worker.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                // Application.OnThreadException raises the application's ThreadException event
                // with the worker's error.
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread has its own culture settings, so they are set to the interface
            // culture before any control is initialized or localized on it.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Marks the panel loaded and shows the editor control, and if the panel has focus
        /// announces it as the active item; may be called from any thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                // Invoke blocks the calling worker until the UI thread has run this same method.
                Invoke(d);
            }
            else
            {
                QUAVEVIA_TREERowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Sets up the tree. It creates controls if needed, points the tree at a layout file per
        /// document mode, binds it to the row collection, and wires its selection and
        /// external-editor events before showing the data.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // Example: PathLayouts "C:\L" and Mode "Edit" give
            // "C:\L\QUAVEVIA.QUAVEVIA_TREETabControl_Edit_.xml". A trailing backslash on PathLayouts
            // is not doubled.
            QUAVEVIA_TREEControl.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml";
            // Resource strings come from QUAVEVIA_TREEControlTab's resource set, not from this
            // class.
            QUAVEVIA_TREEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
            // Init takes readOnly_ as it stands now; checkAllows may later set it to true when the
            // editor is first built.
            QUAVEVIA_TREEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_);
            QUAVEVIA_TREEControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_TREEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartAdd);
            QUAVEVIA_TREEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartEdit);
            QUAVEVIA_TREEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            QUAVEVIA_TREEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            };
        }

        /// <summary>
        /// Builds the editor on the first add, edit or view: it resolves access rights, binds the
        /// editor to the row and collection, and wires its save and close events.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            // Runs before Init below because it may turn readOnly_ on; its return value is
            // ignored.
            checkAllows();

            QUAVEVIA_TREERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
            QUAVEVIA_TREERowControl_onTab.ParentRowCollectionControl = this;
            QUAVEVIA_TREERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            QUAVEVIA_TREERowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_TREERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(QUAVEVIA_TREERowControl_onTab_OnLanguageChanged);

            QUAVEVIA_TREERowControl_onTab.OnClose += new System.EventHandler(QUAVEVIA_TREERowControl_onTab_OnClose);
            QUAVEVIA_TREERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREERowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading so that later add, edit or view calls reuse this editor.
            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the built editor for another row with the current ReadOnly value and brings its
        /// page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            QUAVEVIA_TREERowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageQUAVEVIA_TREEControl;
        }

        /// <summary>
        /// Access entry for this collection taken from the document; kept after the first
        /// successful lookup.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new decides whether a save finishes an add or an edit in the tree.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;


        /// <summary>
        /// Returns true once an access entry is stored. With no documentControl_, or a collection
        /// missing from AllowedCollections, it stays null and the lookup runs again on the next
        /// call.
        /// </summary>
        private bool checkAllows()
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
                            // Access can only tighten the flag. Example: readOnly_ false with
                            // AllowEdit false gives true, but readOnly_ true stays true even if
                            // AllowEdit is true.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null) return true;
            else return false;
        }

        void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters and applies them now only if the children exist; otherwise
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // The tab caption comes from QUAVEVIA_TREEControlTab's resources, the same set given
            // to both children.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));

            QUAVEVIA_TREEControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageQUAVEVIA_TREEControl, "tabPageQUAVEVIA_TREEControl");

            QUAVEVIA_TREERowControl_onTab.Localize(localizeParameters_in);
        }


        /// <summary>
        /// Start of an add: remember the row, mark it new, prepare the editor, then hide the tree
        /// and show the editor tab.
        /// </summary>
        void QUAVEVIA_TREEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        void QUAVEVIA_TREEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made while viewing finishes as an edit in
        /// the tree.
        /// </summary>
        void QUAVEVIA_TREEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            
            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// Reports the saved row back to the tree. After the first save of a new row, is_new is
        /// cleared, so later saves in the same session finish as edits.
        /// </summary>
        void QUAVEVIA_TREERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                QUAVEVIA_TREEControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else QUAVEVIA_TREEControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Closing resets the mode and returns to the tree without calling FinishAdd or FinishEdit.
        /// </summary>
        void QUAVEVIA_TREERowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading, leaving the page is always allowed; after it, a false CanChangeRow from
        /// the editor cancels Validating and keeps focus on the page.
        /// </summary>
        private void tabPageQUAVEVIA_TREEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!QUAVEVIA_TREERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Hands the new collection to both the base class and the tree, then shows the tree and
        /// hides the editor tab.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            QUAVEVIA_TREEControl.ChangeRowCollection(rowCollection);
            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class receives the row; the panel goes back to the tree view.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        void QUAVEVIA_TREERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Child controls are created by InitializeComponent and are null until it runs.
        /// </summary>
        private QUAVEVIA_TREEControlOnTab QUAVEVIA_TREEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_TREEControl;
        private QUAVEVIA_TREERowControl_EDIT QUAVEVIA_TREERowControl_onTab;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only components is disposed here; the child controls sit in Controls, which the base
        /// Control.Dispose releases.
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
        /// Builds the tree and the tab with the editor, both docked to fill the same area. The tab
        /// starts hidden and the tree is set to use an external row editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab_EDIT));
            this.QUAVEVIA_TREEControl = new QUAVEVIA_TREEControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageQUAVEVIA_TREEControl = new System.Windows.Forms.TabPage();
            this.tabPageQUAVEVIA_TREEControl.SuspendLayout();
            this.QUAVEVIA_TREERowControl_onTab = new QUAVEVIA_TREERowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIA_TREEControl
            // 
            this.QUAVEVIA_TREEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREEControl.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIA_TREEControl.Name = "QUAVEVIA_TREEControl";
            this.QUAVEVIA_TREEControl.Visible = true;
            this.QUAVEVIA_TREEControl.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.TabIndex = 0;
            this.QUAVEVIA_TREEControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_TREEControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageQUAVEVIA_TREEControl
            // 
            this.tabPageQUAVEVIA_TREEControl.Controls.Add(this.QUAVEVIA_TREERowControl_onTab);
            this.tabPageQUAVEVIA_TREEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageQUAVEVIA_TREEControl.Name = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_TREEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageQUAVEVIA_TREEControl.TabIndex = 0;
            this.tabPageQUAVEVIA_TREEControl.Text = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.UseVisualStyleBackColor = true;
            this.tabPageQUAVEVIA_TREEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageQUAVEVIA_TREEControl_Validating);
            // 
            // QUAVEVIA_TREERowControl_onTab
            // 
            this.QUAVEVIA_TREERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.QUAVEVIA_TREERowControl_onTab.Name = "QUAVEVIA_TREERowControl_onTab";
            this.QUAVEVIA_TREERowControl_onTab.ShowClose = true;
            this.QUAVEVIA_TREERowControl_onTab.ShowSave = true;
            this.QUAVEVIA_TREERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.QUAVEVIA_TREERowControl_onTab.TabIndex = 0;
            // 
            // QUAVEVIA_TREEControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIA_TREEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "QUAVEVIA_TREEControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageQUAVEVIA_TREEControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
