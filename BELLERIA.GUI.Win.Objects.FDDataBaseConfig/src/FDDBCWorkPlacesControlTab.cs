/*
 * A Windows Forms control that shows a collection of work-place rows as a list and, when the list
 * asks for an external add, edit or view, swaps it for a two-page tab control holding a single-row
 * editor and a grid of that row's hosted types. Child controls are built lazily by
 * FDInitializeComponents, and ShowData builds the rest either at once or through a
 * BackgroundWorker that marshals the work back to the UI thread with Invoke. The fields last_row,
 * is_new and is_edit carry one add/edit session from the start handlers to the save, close and
 * hosted-types handlers. Localization requests are stored and replayed once the child controls
 * exist.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDDataBaseConfig;

namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
    /// <summary>
    /// Every handler that switches views sets exactly one of FDDBCWorkPlacesControl and
    /// tabControlMain visible, and the list is the default view.
    /// </summary>
    public class FDDBCWorkPlacesControlTab: RowCollectionControlBase
    {
        /// <summary>
        /// With a null manager the constructor below takes its layout-only branch, which is what
        /// the designer needs.
        /// </summary>
        public FDDBCWorkPlacesControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData and never reset, so later asynchronous calls
        /// made before loading finishes start nothing new.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set once InitTabControls has wired the row editor, so that later rows go through
        /// ChangeTabControls without subscribing the editor's events again.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row of the current add, edit or view session; the hosted-types page binds to it on entry
        /// and closing the editor clears it.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so that it builds the controls and subscribes the language
        /// events only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so that a request arriving before the controls
        /// exist can be applied by laterDoLocalize afterwards.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set after the hosted-types grid is first initialized; later entries only rebind its
        /// collection.
        /// </summary>
        private bool FDDBCHostedTypesTabInited = false;

        public FDDBCWorkPlacesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Outside design mode with a manager, the controls are built, localized and wired;
            // otherwise only the layout is created.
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
                Debug.WriteLine("FDDBCWorkPlacesControlTab - controls created");
                InitializeComponent();

                // Replays any localization that doLocalize received before the child controls
                // existed.
                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in the three child controls are forwarded to this control's own
                // listeners.
                FDDBCWorkPlacesControl.OnLanguageChanged += Control_OnLanguageChanged;
                FDDBCWorkPlacesRowControl_onTab.OnLanguageChanged +=Control_OnLanguageChanged;
                FDDBCHostedTypesControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

                components_created = true;
            }
        }
        
        
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true only in OnEnd_Loading, after either InitFDControls or InitTabControls
        /// finishes.
        /// </summary>
        bool loaded_ = false;
        /// <summary>
        /// Loaded
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        
        /// <summary>
        /// Отобразить данные
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Отобразить данные
        /// </summary>
        /// <param name="synchronized">Синхронный режим</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData does nothing more than return to the list view.
            if (loaded_)
            {
                FDDBCWorkPlacesControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                // The synchronous path builds everything on the calling thread and returns without
                // a worker.
                if (synchronized)
                {
                    InitFDControls();
                    return;
                }

                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture. The controls are built and localized
            // on the UI thread, which owns them, once the control has a window handle.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Invoke blocks the worker thread until InitFDControls has finished on the UI thread.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread, so the visibility
        /// change and loaded_ are set by the thread that owns the controls.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                FDDBCWorkPlacesRowControl_onTab.Visible = true;

                loaded_ = true;
                this.Refresh();
                // The item-select event is raised only when this control has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// checkAllows runs before Init so that a document that forbids editing has already made
        /// readOnly_ true when it is passed to the list.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            
            checkAllows();

            // The layout file name depends on the document mode; with PathLayouts "D:\Layouts" and
            // mode M it is "D:\Layouts\FDDataBaseConfig.FDDBCWorkPlacesTabControl_M_.xml", and the
            // EndsWith test keeps a trailing backslash from being doubled.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                               manager_.SessionInfo.PathLayouts + "FDDataBaseConfig.FDDBCWorkPlacesTabControl_" + documentControl_.Mode + "_.xml" :
                               manager_.SessionInfo.PathLayouts + "\\FDDataBaseConfig.FDDBCWorkPlacesTabControl_" + documentControl_.Mode + "_.xml";

            FDDBCWorkPlacesControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FDDBCWorkPlacesControlTab));
            FDDBCWorkPlacesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FDDBCWorkPlacesControl.OnItemSelect += Piece_OnItemSelect;

            // The list has ExternalRowEditor set in InitializeComponent, so adding, editing and
            // viewing come here through these three events.
            FDDBCWorkPlacesControl.OnExternalStartAdd += new RowEventHandler(FDDBCWorkPlacesControl_OnExternalStartAdd);
            FDDBCWorkPlacesControl.OnExternalStartEdit += new RowEventHandler(FDDBCWorkPlacesControl_OnExternalStartEdit);
            FDDBCWorkPlacesControl.OnExternalStartView += new RowEventHandler(FDDBCWorkPlacesControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));

            FDDBCWorkPlacesControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs when the first row is opened; it binds the row editor and subscribes its save,
        /// close and language events once.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            FDDBCWorkPlacesRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDDBCWorkPlacesControlTab));
            FDDBCWorkPlacesRowControl_onTab.ParentRowCollectionControl = this;
            FDDBCWorkPlacesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDDBCWorkPlacesRowControl_onTab.OnItemSelect += Piece_OnItemSelect;

            FDDBCWorkPlacesRowControl_onTab.OnLanguageChanged += FDDBCWorkPlacesRowControl_onTab_OnLanguageChanged;
            FDDBCWorkPlacesRowControl_onTab.OnClose += FDDBCWorkPlacesRowControl_onTab_OnClose;
            FDDBCWorkPlacesRowControl_onTab.OnAfterSave += FDDBCWorkPlacesRowControl_onTab_OnAfterSave;

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void InitFDDBCHostedTypesTab(IRow row)
        {
            FDDBCHostedTypesControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                                   manager_.SessionInfo.PathLayouts + "FDDataBaseConfig.FDDBCHostedTypesOnTab_" + documentControl_.Mode + "_.xml" :
                                   manager_.SessionInfo.PathLayouts + "\\FDDataBaseConfig.FDDBCHostedTypesOnTab_" + documentControl_.Mode + "_.xml";

            FDDBCHostedTypesControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDDBCHostedTypesControlTab));
            FDDBCHostedTypesControl_onTab.TypeName = "FDDBCHostedTypes";
            FDDBCHostedTypesControl_onTab.Init(guiManager_, ((FDDBCWorkPlaces)row).FDDBCHostedTypesCollection, documentControl_, readOnly_, immediatelySave_);
            FDDBCHostedTypesControl_onTab.OnItemSelect += Piece_OnItemSelect;

            // A new row's hosted-types page stays disabled until the row is saved. A new synthetic
            // row is checked through its localized row for the empty culture key: if that row is
            // not new, the page is enabled.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizeData = row.GetLocalized(String.Empty);
                tabPageFDDBCHostedTypes.Enabled = !localizeData.IsNew;

            }
            else
                tabPageFDDBCHostedTypes.Enabled = !row.IsNew;

            FDDBCHostedTypesTabInited = true;
        }

        /// <summary>
        /// Rebinds the already-initialized grid to the selected row's hosted types and applies the
        /// same enabling rule as InitFDDBCHostedTypesTab.
        /// </summary>
        private void ChangeFDDBCHostedTypesTab(IRow row)
        {
            FDDBCHostedTypesControl_onTab.ChangeRowCollection(((FDDBCWorkPlaces)row).FDDBCHostedTypesCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizeData = row.GetLocalized(String.Empty);
                tabPageFDDBCHostedTypes.Enabled = !localizeData.IsNew;
            }
            else
                tabPageFDDBCHostedTypes.Enabled = !row.IsNew;
        }

        private void ChangeTabControls(IRow row)
        {
            FDDBCWorkPlacesRowControl_onTab.ChangeRow(row, ReadOnly);
            
            // Each opened row starts on the editor page, not the hosted-types page.
            tabControlMain.SelectedTab = tabPageFDDBCWorkPlacesControl;
        }

        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Caches the document's access rights for this collection on the first successful lookup.
        /// It can only turn readOnly_ from false to true, never back. Returns whether any rights
        /// were found.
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
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                    return true;
            return false;
        }

        private bool is_new = false;
        private bool is_edit = false;

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        
        /// <summary>
        /// Stores the parameters, and applies them at once only when the child controls already
        /// exist.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDDBCWorkPlacesControlTab));

            FDDBCWorkPlacesControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageFDDBCWorkPlacesControl, "tabPageFDDBCWorkPlacesControl");
            
            FDDBCWorkPlacesRowControl_onTab.Localize(localizeParameters_in);

            FDDBCHostedTypesControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageFDDBCHostedTypes, "tabPageFDDBCHostedTypes");
        }

        private void FDDBCWorkPlacesControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // is_new makes the next save finish as an add in the list rather than an edit.
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
             
            FDDBCWorkPlacesControl.Visible = false;
            tabControlMain.Visible = true;

            FDDBCWorkPlacesRowControl_onTab.Focus();
        }

        private void FDDBCWorkPlacesControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
           
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            
            FDDBCWorkPlacesControl.Visible = false;
            tabControlMain.Visible = true;

            FDDBCWorkPlacesRowControl_onTab.Focus();
        }

        private void FDDBCWorkPlacesControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FDDBCWorkPlacesControl.Visible = false;
            tabControlMain.Visible = true;

            FDDBCWorkPlacesRowControl_onTab.Focus();
        }

        private void FDDBCWorkPlacesRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // After the first save of a new row, the hosted-types page is enabled and the list
            // finishes the add. Clearing is_new makes any further save in the same session finish
            // as an edit.
            if (is_new)
            {
                tabPageFDDBCHostedTypes.Enabled = true;
                FDDBCWorkPlacesControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FDDBCWorkPlacesControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Ends the session and returns to the list; an unsaved new row is not finished here.
        /// </summary>
        private void FDDBCWorkPlacesRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            FDDBCWorkPlacesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDDBCHostedTypes_Enter(object sender, EventArgs e)
        {
            // The grid's own Initialized flag is checked as well, so a grid that reports it is not
            // initialized gets a full Init again.
            if (FDDBCHostedTypesTabInited && FDDBCHostedTypesControl_onTab.Initialized)
                ChangeFDDBCHostedTypesTab(last_row);
            else
                InitFDDBCHostedTypesTab(last_row);
            FDDBCHostedTypesControl_onTab.ShowData(true);

            FDDBCHostedTypesControl_onTab.Focus();
        }

        private void tabPageFDDBCWorkPlacesControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading has finished, leaving the editor page is never blocked.
            if (!loaded_) return;

            // Moving focus off the editor page is cancelled while the row editor does not allow a
            // row change.
            if (!FDDBCWorkPlacesRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the tab strip while the hosted-types page is selected runs the Enter logic
            // again, rebinding and showing the grid for last_row.
            if (tabControlMain.SelectedTab.Equals(tabPageFDDBCHostedTypes))
            {
                tabPageFDDBCHostedTypes_Enter(sender, e);
            }
        }

        /// <summary>
        /// Rebinds the list to the new collection and returns to the list view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            FDDBCWorkPlacesControl.ChangeRowCollection(rowCollection);

            FDDBCWorkPlacesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Switching to another row also returns to the list view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            FDDBCWorkPlacesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FDDBCWorkPlacesRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private FDDBCWorkPlacesControlOnTab FDDBCWorkPlacesControl;
        private TabControl tabControlMain;
        private TabPage tabPageFDDBCWorkPlacesControl;
        private FDDBCWorkPlacesRowControl FDDBCWorkPlacesRowControl_onTab;
        private TabPage tabPageFDDBCHostedTypes;
        private FDDBCHostedTypesControlTab FDDBCHostedTypesControl_onTab;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the list and the hosted tab control over the same area; the list starts visible
        /// and the tab control hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDDBCWorkPlacesControlTab));
            this.FDDBCWorkPlacesControl = new FDDBCWorkPlacesControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new TabControl();
            this.tabPageFDDBCWorkPlacesControl = new TabPage();
            this.tabPageFDDBCWorkPlacesControl.SuspendLayout();
            this.tabPageFDDBCHostedTypes = new TabPage();
            this.tabPageFDDBCHostedTypes.SuspendLayout();
            this.FDDBCHostedTypesControl_onTab = new FDDBCHostedTypesControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDDBCWorkPlacesRowControl_onTab = new FDDBCWorkPlacesRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDDBCWorkPlacesControl
            // 
            this.FDDBCWorkPlacesControl.Dock = DockStyle.Fill;
            this.FDDBCWorkPlacesControl.Location = new Point(0, 0);
            this.FDDBCWorkPlacesControl.Name = "FDDBCWorkPlacesControl";
            this.FDDBCWorkPlacesControl.Visible = true;
            this.FDDBCWorkPlacesControl.Size = new Size(518, 258);
            this.FDDBCWorkPlacesControl.TabIndex = 0;
            this.FDDBCWorkPlacesControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDDBCWorkPlacesControl);
            this.tabControlMain.Controls.Add(this.tabPageFDDBCHostedTypes);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDDBCWorkPlacesControl
            // 
            this.tabPageFDDBCWorkPlacesControl.Controls.Add(this.FDDBCWorkPlacesRowControl_onTab);
            this.tabPageFDDBCWorkPlacesControl.Location = new Point(4, 22);
            this.tabPageFDDBCWorkPlacesControl.Name = "tabPageFDDBCWorkPlacesControl";
            this.tabPageFDDBCWorkPlacesControl.Padding = new Padding(3);
            this.tabPageFDDBCWorkPlacesControl.Size = new Size(510, 232);
            this.tabPageFDDBCWorkPlacesControl.TabIndex = 0;
            this.tabPageFDDBCWorkPlacesControl.Text = "tabPageFDDBCWorkPlacesControl";
            this.tabPageFDDBCWorkPlacesControl.UseVisualStyleBackColor = true;
            this.tabPageFDDBCWorkPlacesControl.Validating += new CancelEventHandler(this.tabPageFDDBCWorkPlacesControl_Validating);
            // 
            // tabPageFDDBCHostedTypes
            // 
            this.tabPageFDDBCHostedTypes.Controls.Add(this.FDDBCHostedTypesControl_onTab);
            this.tabPageFDDBCHostedTypes.Location = new Point(4, 22);
            this.tabPageFDDBCHostedTypes.Name = "tabPageFDDBCHostedTypes";
            this.tabPageFDDBCHostedTypes.Padding = new Padding(3);
            this.tabPageFDDBCHostedTypes.Size = new Size(510, 232);
            this.tabPageFDDBCHostedTypes.TabIndex = 1;
            this.tabPageFDDBCHostedTypes.Text = "tabPageFDDBCHostedTypes";
            this.tabPageFDDBCHostedTypes.UseVisualStyleBackColor = true;
            this.tabPageFDDBCHostedTypes.Enter += new EventHandler(this.tabPageFDDBCHostedTypes_Enter);
            // 
            // FDDBCWorkPlacesRowControl_onTab
            // 
            this.FDDBCWorkPlacesRowControl_onTab.Dock = DockStyle.Fill;
            this.FDDBCWorkPlacesRowControl_onTab.Location = new Point(3, 3);
            this.FDDBCWorkPlacesRowControl_onTab.Name = "FDDBCWorkPlacesRowControl_onTab";
            this.FDDBCWorkPlacesRowControl_onTab.ShowClose = true;
            this.FDDBCWorkPlacesRowControl_onTab.ShowSave = true;
            this.FDDBCWorkPlacesRowControl_onTab.Size = new Size(504, 226);
            this.FDDBCWorkPlacesRowControl_onTab.TabIndex = 0;
            // 
            // FDDBCHostedTypesControl_onTab
            // 
            this.FDDBCHostedTypesControl_onTab.Dock = DockStyle.Fill;
            this.FDDBCHostedTypesControl_onTab.ExternalRowEditor = true;
            this.FDDBCHostedTypesControl_onTab.Location = new Point(3, 3);
            this.FDDBCHostedTypesControl_onTab.Name = "FDDBCHostedTypesControl_onTab";
            this.FDDBCHostedTypesControl_onTab.Size = new Size(504, 226);
            this.FDDBCHostedTypesControl_onTab.TabIndex = 0;
            // 
            // FDDBCWorkPlacesControlTab
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.FDDBCWorkPlacesControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDDBCWorkPlacesControlTab";
            this.Size = new Size(518, 258);
            this.FDDBCWorkPlacesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDDBCWorkPlacesControl.ResumeLayout(false);
            this.tabPageFDDBCHostedTypes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
