/*
 * Shows a list of role-document rows and, when the list asks for an external editor to add, edit
 * or view a row, hides the list and shows a tab control with an editor page and a document-state
 * page for that row. Setup is lazy and staged. FDInitializeComponents builds the child controls
 * once. ShowData runs InitFDControls to set up the list, on the calling thread or on a
 * BackgroundWorker. The editor page is set up on the first external start, and the state page when
 * its tab is entered. Flags record which stages have run, and last_row, is_new and is_edit carry
 * the open row from the start handlers to the save, close and state-tab handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;


namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <exclude/>
    public class FDRoleDocumentsControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Passes a null manager, so the main constructor only builds the designer layout.
        /// </summary>
        public FDRoleDocumentsControlTab()
            : this(null, null)
        {
        }

        #region Private members

        /// <summary>
        /// Created on the first unsynchronized ShowData; the null check keeps later calls from
        /// starting a second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        
        /// <summary>
        /// Once true, the start handlers rebind the existing editor through ChangeTabControls
        /// instead of running InitTabControls again.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row from the last add, edit or view; the state tab reads its document-state collection,
        /// and closing the editor clears it.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Lets FDInitializeComponents build the children only once, although the constructor,
        /// InitFDControls and InitTabControls all call it.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
        /// children exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Together with the child's Initialized flag, decides between InitFDRolesDocumentStateTab
        /// and ChangeFDRolesDocumentStateTab.
        /// </summary>
        private bool FDRolesDocumentStateTabInited = false;

        /// <summary>
        /// Cached after the first successful lookup; it stays null when there is no document
        /// control or no matching entry, so the lookup is retried on the next call.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Chooses FinishAdd over FinishEdit after a save; is_edit is set and cleared but not read
        /// here.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        #endregion

        /// <summary>
        /// In design mode or without a manager, only the designer layout is built; otherwise
        /// children are also localized and their language events are wired.
        /// </summary>
        public FDRoleDocumentsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
            if (!base.DesignMode && this.GUIObjectManager_ != null)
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
                System.Diagnostics.Debug.WriteLine("FDRoleDocumentsControlTab - controls created");
                InitializeComponent();
                // A localization requested before the children existed is applied now.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // A language change in any of the three children is re-raised from this control.
                this.FDRoleDocumentsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDRoleDocumentsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDRolesDocumentStateControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set last, after the children are built and wired.
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private bool loaded_ = false;

        /// <summary>
        /// True once OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        #region - ShowData

        public void ShowData()
        {
           ShowData(true);
        }

        /// <summary>
        /// If not yet loaded, synchronized runs InitFDControls directly; otherwise loading runs on
        /// the worker. If already loaded, it only switches back to the list view, hiding any open
        /// editor.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (!loaded_)
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
            else
            {
                FDRoleDocumentsControl.Visible = true;
                tabControlMain.Visible = false;
            }
        }

        #endregion

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture, so culture-dependent resources
            // resolved during InitFDControls match the UI thread.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        #region Invoked OnEnd_Loading

        public delegate void OnEndHandler();

        /// <summary>
        /// When called from the worker thread, it re-enters itself on the UI thread through Invoke.
        /// It then marks the control loaded and raises item selection only if this control has
        /// focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d);
            }
            else
            {
                FDRoleDocumentsRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        #endregion

        #region Init tab controls

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Runs before Init so a missing edit permission has already turned readOnly_ on when
            // it is passed to the list.
            checkAllows();

            // Example: PathLayouts "L" with Mode M gives
            // "L\FDRoles.FDRoleDocumentsTabControl_M_.xml"; if PathLayouts already ends in a
            // backslash, no second one is added.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDRoles." + "FDRoleDocumentsTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDRoles." + "FDRoleDocumentsTabControl_" + documentControl_.Mode + "_.xml");

            this.FDRoleDocumentsControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FDRoleDocumentsControlTab));
            FDRoleDocumentsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)FDRoleDocumentsControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // These events make the list hand add, edit and view to this control's editor tab
            // instead of its own editor.
            FDRoleDocumentsControl.OnExternalStartAdd += new RowEventHandler(FDRoleDocumentsControl_OnExternalStartAdd);
            FDRoleDocumentsControl.OnExternalStartEdit += new RowEventHandler(FDRoleDocumentsControl_OnExternalStartEdit);
            FDRoleDocumentsControl.OnExternalStartView += new RowEventHandler(FDRoleDocumentsControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            FDRoleDocumentsControl.ShowData();

            // Serializes with any other code that locks on this instance; OnEnd_Loading may block
            // in Invoke while the lock is held.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first external start only. It binds the editor to the row, wires its save,
        /// close, selection and language events, localizes, and calls OnEnd_Loading again.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            FDRoleDocumentsRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDRoleDocumentsControlTab));
            FDRoleDocumentsRowControl_onTab.ParentRowCollectionControl = this;
            FDRoleDocumentsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)FDRoleDocumentsRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FDRoleDocumentsRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDRoleDocumentsRowControl_onTab_OnLanguageChanged);
            FDRoleDocumentsRowControl_onTab.OnClose += new EventHandler(FDRoleDocumentsRowControl_onTab_OnClose);
            FDRoleDocumentsRowControl_onTab.OnAfterSave += new RowEventHandler(FDRoleDocumentsRowControl_onTab_OnAfterSave);


            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();

        }


        private void InitFDRolesDocumentStateTab(IRow row)
        {
            // Same path rule as the list's settings file, with the FDRolesDocumentStateOnTab_
            // prefix.
            FDRolesDocumentStateControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDRoles." + "FDRolesDocumentStateOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDRoles." + "FDRolesDocumentStateOnTab_" + documentControl_.Mode + "_.xml");

            this.FDRolesDocumentStateControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDRolesDocumentStateControlTab));

            FDRolesDocumentStateControl_onTab.TypeName = "FDRolesDocumentState";
            // The cast requires the row to be an FDRoleDocuments; the tab edits that row's
            // document-state collection.
            FDRolesDocumentStateControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)row).FDRolesDocumentStateCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)FDRolesDocumentStateControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The state page stays disabled for an unsaved row. For a new synthetic row, the
            // decision uses whether the row returned by GetLocalized is new.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tmpLocalized = row.GetLocalized(string.Empty);
                this.tabPageFDRolesDocumentState.Enabled = !(tmpLocalized.IsNew);
            }
            else this.tabPageFDRolesDocumentState.Enabled = !(row.IsNew);
            FDRolesDocumentStateTabInited = true;
        }

        private void ChangeFDRolesDocumentStateTab(IRow row)
        {
            // Later visits only swap the collection, and they apply the same enabling rule as the
            // first visit.
            FDRolesDocumentStateControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDRoles.FDRoleDocuments)row).FDRolesDocumentStateCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tmpLocalized = row.GetLocalized(string.Empty);
                this.tabPageFDRolesDocumentState.Enabled = !(tmpLocalized.IsNew);
            }
            else this.tabPageFDRolesDocumentState.Enabled = !(row.IsNew);
        }

        private void ChangeTabControls(IRow row)
        {
            FDRoleDocumentsRowControl_onTab.ChangeRow(row, this.ReadOnly);
            // Each new start opens on the editor page, even if the state page was last selected.
            tabControlMain.SelectedTab = tabPageFDRoleDocumentsControl;
        }

        /// <summary>
        /// Returns whether permissions were found. readOnly_ can only be tightened: if it is false
        /// and AllowEdit is false it becomes true, but a true value is never cleared.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // Selection in any child is reported as selection of this control.
            Rise_OnItemSelect(e);
        }


        #endregion

        #region Localize

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            // Before the children exist, the parameters are only stored; FDInitializeComponents
            // applies them later.
            if (components_created)  laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Children localize themselves; only the two tab page captions come from this
            // control's resources.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRoleDocumentsControlTab));
            FDRoleDocumentsControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDRoleDocumentsControl, "tabPageFDRoleDocumentsControl");
            FDRoleDocumentsRowControl_onTab.Localize(localizeParameters_in);
            FDRolesDocumentStateControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDRolesDocumentState, "tabPageFDRolesDocumentState");
           
        }


        #endregion

        #region Event handlers

        private void FDRoleDocumentsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Remembers the row and enters add mode, so the next save finishes with FinishAdd.
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            // The list and the tab control fill the same area, so exactly one of them is made
            // visible.
            FDRoleDocumentsControl.Visible = false;
            tabControlMain.Visible = true;

            FDRoleDocumentsRowControl_onTab.Focus();
        }

        private void FDRoleDocumentsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FDRoleDocumentsControl.Visible = false;
            tabControlMain.Visible = true;

            FDRoleDocumentsRowControl_onTab.Focus();
        }

        private void FDRoleDocumentsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // View sets the same flags as edit, so a save after a view finishes with FinishEdit.
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FDRoleDocumentsControl.Visible = false;
            tabControlMain.Visible = true;

            FDRoleDocumentsRowControl_onTab.Focus();
        }

        private void FDRoleDocumentsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // A saved new row now exists, so the state page is enabled. is_new is cleared so that
            // saving the same row again calls FinishEdit, not a second FinishAdd.
            if (is_new)
            {
                tabPageFDRolesDocumentState.Enabled = true;
                FDRoleDocumentsControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else FDRoleDocumentsControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void FDRoleDocumentsRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {   
            // Clears the open-row state and returns to the list.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDRoleDocumentsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDRolesDocumentState_Enter(object sender, System.EventArgs e)
        {
            // The state page is set up on the first visit, or again if the child reports it is not
            // initialized; otherwise it just switches to last_row's collection. The page is then
            // shown with synchronized loading.
            if (FDRolesDocumentStateTabInited && FDRolesDocumentStateControl_onTab.Initialized)
                ChangeFDRolesDocumentStateTab(last_row);
            else InitFDRolesDocumentStateTab(last_row);
            FDRolesDocumentStateControl_onTab.ShowData(true);
            FDRolesDocumentStateControl_onTab.Focus();
        }

        private void tabPageFDRoleDocumentsControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading completes, leaving the editor page is never blocked.
            if (!loaded_)
                return;
            // Focus stays on the editor page while the row control's CanChangeRow returns false.
            if (!FDRoleDocumentsRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the tab control while the state page is selected runs the same setup as
            // entering it.
            if (tabControlMain.SelectedTab.Equals(tabPageFDRolesDocumentState))
            {
                tabPageFDRolesDocumentState_Enter(sender, e);
            }
        }

        #endregion

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // A new collection is passed to the list, and the view returns to the list, leaving
            // any open editor hidden.
            base.ChangeRowCollection(rowCollection);

            FDRoleDocumentsControl.ChangeRowCollection(rowCollection);

            FDRoleDocumentsControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            // Changing the row always returns to the list view.
            FDRoleDocumentsControl.Visible = true;
            tabControlMain.Visible = false;

        }


        private void FDRoleDocumentsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Component Designer generated code

        /// <summary>
        /// The list is visible while no row is open; tabControlMain replaces it while a row is
        /// being added, edited or viewed.
        /// </summary>
        private FDRoleDocumentsControlOnTab FDRoleDocumentsControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDRoleDocumentsControl;
        private FDRoleDocumentsRowControl FDRoleDocumentsRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDRolesDocumentState;
        private FDRolesDocumentStateControlTab FDRolesDocumentStateControl_onTab;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from a finalizer.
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
        /// Builds the layout: the list and the tab control both fill the control, with the list
        /// visible and the tab control hidden. The list's ExternalRowEditor is on, so row actions
        /// arrive as the external start events. The children get GUIObjectManager and
        /// DocumentControl, which the main constructor sets before calling this.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRoleDocumentsControlTab));
            this.FDRoleDocumentsControl = new FDRoleDocumentsControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDRoleDocumentsControl = new System.Windows.Forms.TabPage();
            this.tabPageFDRoleDocumentsControl.SuspendLayout();
            this.tabPageFDRolesDocumentState = new System.Windows.Forms.TabPage();
            this.tabPageFDRolesDocumentState.SuspendLayout();
            this.FDRolesDocumentStateControl_onTab = new FDRolesDocumentStateControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDRoleDocumentsRowControl_onTab = new FDRoleDocumentsRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDRoleDocumentsControl
            // 
            this.FDRoleDocumentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRoleDocumentsControl.Location = new System.Drawing.Point(0, 0);
            this.FDRoleDocumentsControl.Name = "FDRoleDocumentsControl";
            this.FDRoleDocumentsControl.Visible = true;
            this.FDRoleDocumentsControl.Size = new System.Drawing.Size(518, 258);
            this.FDRoleDocumentsControl.TabIndex = 0;
            this.FDRoleDocumentsControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDRoleDocumentsControl);
            this.tabControlMain.Controls.Add(this.tabPageFDRolesDocumentState);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDRoleDocumentsControl
            // 
            this.tabPageFDRoleDocumentsControl.Controls.Add(this.FDRoleDocumentsRowControl_onTab);
            this.tabPageFDRoleDocumentsControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDRoleDocumentsControl.Name = "tabPageFDRoleDocumentsControl";
            this.tabPageFDRoleDocumentsControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDRoleDocumentsControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDRoleDocumentsControl.TabIndex = 0;
            this.tabPageFDRoleDocumentsControl.Text = "tabPageFDRoleDocumentsControl";
            this.tabPageFDRoleDocumentsControl.UseVisualStyleBackColor = true;
            this.tabPageFDRoleDocumentsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDRoleDocumentsControl_Validating);
            // 
            // tabPageFDRolesDocumentState
            // 
            this.tabPageFDRolesDocumentState.Controls.Add(this.FDRolesDocumentStateControl_onTab);
            this.tabPageFDRolesDocumentState.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDRolesDocumentState.Name = "tabPageFDRolesDocumentState";
            this.tabPageFDRolesDocumentState.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDRolesDocumentState.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDRolesDocumentState.TabIndex = 1;
            this.tabPageFDRolesDocumentState.Text = "tabPageFDRolesDocumentState";
            this.tabPageFDRolesDocumentState.UseVisualStyleBackColor = true;
            this.tabPageFDRolesDocumentState.Enter += new System.EventHandler(this.tabPageFDRolesDocumentState_Enter);
            // 
            // FDRoleDocumentsRowControl_onTab
            // 
            this.FDRoleDocumentsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRoleDocumentsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDRoleDocumentsRowControl_onTab.Name = "FDRoleDocumentsRowControl_onTab";
            this.FDRoleDocumentsRowControl_onTab.ShowClose = true;
            this.FDRoleDocumentsRowControl_onTab.ShowSave = true;
            this.FDRoleDocumentsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDRoleDocumentsRowControl_onTab.TabIndex = 0;
            // 
            // FDRolesDocumentStateControl_onTab
            // 
            this.FDRolesDocumentStateControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesDocumentStateControl_onTab.ExternalRowEditor = false; // no row editor on this tab: the grid's row form edits
            this.FDRolesDocumentStateControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDRolesDocumentStateControl_onTab.Name = "FDRolesDocumentStateControl_onTab";
            this.FDRolesDocumentStateControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDRolesDocumentStateControl_onTab.TabIndex = 0;
            // 
            // FDRoleDocumentsControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDRoleDocumentsControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDRoleDocumentsControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDRoleDocumentsControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDRoleDocumentsControl.ResumeLayout(false);
            this.tabPageFDRolesDocumentState.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
