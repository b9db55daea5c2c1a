/*
 * A user control that shows a list of account group rows and, on request, swaps that list for a
 * two-page tab editor for one row. The list and the tab control fill the same area, and each path
 * that changes views shows one and hides the other. ShowData loads the list once, either on the
 * calling thread or on a BackgroundWorker, and OnEnd_Loading marks the load as finished. Add, edit
 * and view events from the list set up the row editor lazily and remember the row. Save and close
 * events from the editor report back to the list or return to it. The items page is built the
 * first time it is entered and is then pointed at the remembered row's items.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;

using BELLERIA.Common;

using BELLERIA.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.STDAccountGroup;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    /// <summary>
    /// List view and tab editor are both children of this control, and only one of them is visible
    /// at a time.
    /// </summary>
    public class STDAccountGroupControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Used by OnEnd_Loading to re-invoke itself on the UI thread when the worker thread calls
        /// it.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The row list, shown whenever no single row is being edited.
        /// </summary>
        private STDAccountGroupControlOnTab STDAccountGroupControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDAccountGroupControl;
        private STDAccountGroupRowControl STDAccountGroupRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTDAccountGroupItems;
        private STDAccountGroupItemsControlTab STDAccountGroupItemsControl_onTab;

        /// <summary>
        /// The default constructor for this control.
        /// </summary>
        public STDAccountGroupControlTab() : this(null, null)
        {
        }

        /// <summary>
        /// Stays non-null after a successful run, so later unsynchronized ShowData calls start no
        /// new worker.
        /// </summary>
        BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has run; after that, add, edit and view reuse the editor
        /// through ChangeTabControls instead of initializing it again.
        /// </summary>
        bool tabControlsInited_ = false;
        /// <summary>
        /// Row from the latest add, edit or view event; the items page reads its collection from
        /// here, and OnClose clears it.
        /// </summary>
        IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so that the child controls are built and subscribed to
        /// only once.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Latest parameters given to doLocalize, kept so that a request made before the children
        /// exist can be applied when they are created.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        bool STDAccountGroupItemsTabInited = false;

        /// <summary>
        /// True after OnEnd_Loading, so that ShowData then only toggles visibility instead of
        /// loading again.
        /// </summary>
        bool loaded_ = false;

        /// <summary>
        /// Access rights found for this collection, cached by the first successful checkAllows
        /// call.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Tells the save handler whether to call FinishAdd or FinishEdit on the list.
        /// </summary>
        private bool is_new = false;

        private bool is_edit = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The standard constructor for this control.
        /// </summary>
        public STDAccountGroupControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both are stored before either build path runs, so they are in place while the
            // children are created.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // The design-time path, and the path taken by the parameterless constructor, builds
            // the controls directly without setting components_created.
            if (!DesignMode && (guiObjectManager != null))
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
                System.Diagnostics.Debug.WriteLine("STDAccountGroupControlTab - controls created");

                InitializeComponent();
                // Applies localization that doLocalize received before the children existed.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from the list, the row editor and the items control are all
                // raised again as this control's own event.
                STDAccountGroupControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                STDAccountGroupRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                STDAccountGroupItemsControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Return the state of loads ended
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Defaults to loading on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Method for show the data
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, only the list view is brought back; nothing is reloaded.
            if (loaded_)
            {
                STDAccountGroupControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only one worker runs at a time. Further unsynchronized calls made while it is
                // still loading do nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A successful run leaves init_worker in place. A failed run clears the field, so a later
        /// unsynchronized ShowData can try again, and hands the exception to the application's
        /// thread exception handler.
        /// </summary>
        void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread starts with its own culture settings, so the interface culture is
            // set before InitFDControls loads resources on this thread.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// OnEnd_Loading may be reached from the worker thread, so it marshals itself to the UI
        /// thread before touching controls. The item-select event is raised only when this control
        /// has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading));
                return;
            }

            STDAccountGroupRowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();
            if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Method for initialization controls
        /// </summary>
        private void InitFDControls()
        {
            // The order matters here. checkAllows may switch readOnly_ on, and readOnly_ is then
            // passed to the list's Init. ShowData on the list comes after its Init and event
            // wiring.
            FDInitializeComponents();

            checkAllows();

            // Only adds a backslash when PathLayouts lacks one. For example, "C:\L" with a Mode of
            // M gives "C:\L\STDAccountGroup.STDAccountGroupTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDAccountGroup.STDAccountGroupTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDAccountGroup.STDAccountGroupTabControl_" + documentControl_.Mode + "_.xml";
            STDAccountGroupControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlTab));

            STDAccountGroupControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDAccountGroupControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDAccountGroupControl.OnExternalStartAdd += STDAccountGroupControl_OnExternalStartAdd;
            STDAccountGroupControl.OnExternalStartEdit += STDAccountGroupControl_OnExternalStartEdit;
            STDAccountGroupControl.OnExternalStartView += STDAccountGroupControl_OnExternalStartView;

            // Localize
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            STDAccountGroupControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Method for initialization tab controls
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Runs only for the first row opened, because later rows go through ChangeTabControls.
            // The event handlers below are therefore attached once.
            FDInitializeComponents();

            checkAllows();

            // row control
            STDAccountGroupRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlTab));
            STDAccountGroupRowControl_onTab.ParentRowCollectionControl = this;
            STDAccountGroupRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            STDAccountGroupRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDAccountGroupRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDAccountGroupRowControl_onTab_OnLanguageChanged);
            STDAccountGroupRowControl_onTab.OnClose += new EventHandler(STDAccountGroupRowControl_onTab_OnClose);
            STDAccountGroupRowControl_onTab.OnAfterSave += new RowEventHandler(STDAccountGroupRowControl_onTab_OnAfterSave);


            // Localize
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading so that the next add, edit or view takes the
            // ChangeTabControls path.
            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Method for initialization on tab STDAccountGroupItems
        /// </summary>
        private void InitSTDAccountGroupItemsTab(IRow row)
        {
            // name for save control size
            STDAccountGroupItemsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDAccountGroup.STDAccountGroupItemsOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDAccountGroup.STDAccountGroupItemsOnTab_" + documentControl_.Mode + "_.xml";
            STDAccountGroupItemsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlTab));
            STDAccountGroupItemsControl_onTab.TypeName = "STDAccountGroupItems";
            // The row is cast to the account group type to reach its items collection, so a row of
            // any other type makes this throw.
            STDAccountGroupItemsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)row).STDAccountGroupItemsCollection, documentControl_, readOnly_, immediatelySave_);
            STDAccountGroupItemsControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // The items page is enabled only for a row that is not new. For a new synthetic row,
            // the IsNew test is made on the row returned by GetLocalized instead of on the row
            // itself.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tmpRowForTest = row.GetLocalized(String.Empty);
                tabPageSTDAccountGroupItems.Enabled = !tmpRowForTest.IsNew;
            }
            else
                tabPageSTDAccountGroupItems.Enabled = !row.IsNew;

            STDAccountGroupItemsTabInited = true;
        }

        /// <summary>
        /// Method for change row collection on tab STDAccountGroupItems
        /// </summary>
        private void ChangeSTDAccountGroupItemsTab(IRow row)
        {
            // Reuses the already initialized items control and only swaps in the new row's items;
            // the enabled rule is the same as in InitSTDAccountGroupItemsTab.
            STDAccountGroupItemsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)row).STDAccountGroupItemsCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tmpRowForTest = row.GetLocalized(String.Empty);
                tabPageSTDAccountGroupItems.Enabled = !tmpRowForTest.IsNew;
            }
            else
                tabPageSTDAccountGroupItems.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Method for change row on tab controls
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            // Also returns to the first page, so a new row never opens on the items page left over
            // from the previous row.
            STDAccountGroupRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDAccountGroupControl;
        }

        /// <summary>
        /// Method for check allows.
        /// </summary>
        private bool checkAllows()
        {
            // Looks up the rights only while none are cached. readOnly_ can only be switched on
            // here, never off: if it is false and AllowEdit is false, it becomes true, but if it
            // is already true it stays true. The method returns whether rights are cached, and the
            // callers here do not use that result.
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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Method for localize the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only stores the parameters until the children exist; FDInitializeComponents applies
            // them later.
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Each child control localizes itself, and the two tab page captions are loaded from
            // this control's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlTab));

            // control
            STDAccountGroupControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageSTDAccountGroupControl, "tabPageSTDAccountGroupControl");

            STDAccountGroupRowControl_onTab.Localize(localizeParameters_in);

            STDAccountGroupItemsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageSTDAccountGroupItems, "tabPageSTDAccountGroupItems");
        }

        /// <summary>
        /// Adding marks the row as new, so that the first save finishes the add on the list.
        /// </summary>
        private void STDAccountGroupControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Hides the list and shows the editor in the same area, then focuses the row editor.
            STDAccountGroupControl.Visible = false;
            tabControlMain.Visible = true;
            STDAccountGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as add, but a save then finishes an edit on the list.
        /// </summary>
        private void STDAccountGroupControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDAccountGroupControl.Visible = false;
            tabControlMain.Visible = true;
            STDAccountGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags as edit, so a save from view mode also calls FinishEdit.
        /// </summary>
        private void STDAccountGroupControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            STDAccountGroupControl.Visible = false;
            tabControlMain.Visible = true;
            STDAccountGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// After the first save of a new row, the items page is enabled and the add is finished on
        /// the list. is_new is then cleared, so further saves of the same row call FinishEdit.
        /// </summary>
        private void STDAccountGroupRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageSTDAccountGroupItems.Enabled = true;
                STDAccountGroupControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDAccountGroupControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the remembered row and flags and returns to the list view.
        /// </summary>
        private void STDAccountGroupRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            STDAccountGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Initializes the items page on first entry, or whenever the items control reports that it
        /// is not initialized. Otherwise it just points that control at last_row's items. It then
        /// shows the data and focuses the control.
        /// </summary>
        private void tabPageSTDAccountGroupItems_Enter(object sender, EventArgs e)
        {
            if (STDAccountGroupItemsTabInited && STDAccountGroupItemsControl_onTab.Initialized)
                ChangeSTDAccountGroupItemsTab(last_row);
            else
                InitSTDAccountGroupItemsTab(last_row);

            STDAccountGroupItemsControl_onTab.ShowData(true);
            STDAccountGroupItemsControl_onTab.Focus();
        }

        /// <summary>
        /// Before loading has finished, leaving the row page is never blocked. After that, the page
        /// change is cancelled when the row editor's CanChangeRow returns false.
        /// </summary>
        private void tabPageSTDAccountGroupControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDAccountGroupRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Runs the page's Enter logic when a click leaves the items page selected.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageSTDAccountGroupItems))
            {
                tabPageSTDAccountGroupItems_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection always brings the list view back, even while a row is being edited.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDAccountGroupControl.ChangeRowCollection(rowCollection);
            STDAccountGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// Changing the row also closes the editor view and shows the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            STDAccountGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDAccountGroupRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was set, before base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both the list and the tab control are docked to fill the same area, with the list
        /// visible and the tabs hidden. The row editor shows Close and Save buttons, whose events
        /// drive the return to the list and the save handling.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlTab));
            this.STDAccountGroupControl = new STDAccountGroupControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDAccountGroupControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDAccountGroupControl.SuspendLayout();
            this.tabPageSTDAccountGroupItems = new System.Windows.Forms.TabPage();
            this.tabPageSTDAccountGroupItems.SuspendLayout();
            this.STDAccountGroupItemsControl_onTab = new STDAccountGroupItemsControlTab(this.GUIObjectManager, this.DocumentControl);
            this.STDAccountGroupRowControl_onTab = new STDAccountGroupRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDAccountGroupControl
            // 
            this.STDAccountGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountGroupControl.Location = new System.Drawing.Point(0, 0);
            this.STDAccountGroupControl.Name = "STDAccountGroupControl";
            this.STDAccountGroupControl.Visible = true;
            this.STDAccountGroupControl.Size = new System.Drawing.Size(518, 258);
            this.STDAccountGroupControl.TabIndex = 0;
            this.STDAccountGroupControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDAccountGroupControl);
            this.tabControlMain.Controls.Add(this.tabPageSTDAccountGroupItems);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDAccountGroupControl
            // 
            this.tabPageSTDAccountGroupControl.Controls.Add(this.STDAccountGroupRowControl_onTab);
            this.tabPageSTDAccountGroupControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDAccountGroupControl.Name = "tabPageSTDAccountGroupControl";
            this.tabPageSTDAccountGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDAccountGroupControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDAccountGroupControl.TabIndex = 0;
            this.tabPageSTDAccountGroupControl.Text = "tabPageSTDAccountGroupControl";
            this.tabPageSTDAccountGroupControl.UseVisualStyleBackColor = true;
            this.tabPageSTDAccountGroupControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDAccountGroupControl_Validating);
            // 
            // tabPageSTDAccountGroupItems
            // 
            this.tabPageSTDAccountGroupItems.Controls.Add(this.STDAccountGroupItemsControl_onTab);
            this.tabPageSTDAccountGroupItems.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDAccountGroupItems.Name = "tabPageSTDAccountGroupItems";
            this.tabPageSTDAccountGroupItems.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDAccountGroupItems.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDAccountGroupItems.TabIndex = 1;
            this.tabPageSTDAccountGroupItems.Text = "tabPageSTDAccountGroupItems";
            this.tabPageSTDAccountGroupItems.UseVisualStyleBackColor = true;
            this.tabPageSTDAccountGroupItems.Enter += new System.EventHandler(this.tabPageSTDAccountGroupItems_Enter);
            // 
            // STDAccountGroupRowControl_onTab
            // 
            this.STDAccountGroupRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountGroupRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDAccountGroupRowControl_onTab.Name = "STDAccountGroupRowControl_onTab";
            this.STDAccountGroupRowControl_onTab.ShowClose = true;
            this.STDAccountGroupRowControl_onTab.ShowSave = true;
            this.STDAccountGroupRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDAccountGroupRowControl_onTab.TabIndex = 0;
            // 
            // STDAccountGroupItemsControl_onTab
            // 
            this.STDAccountGroupItemsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountGroupItemsControl_onTab.ExternalRowEditor = true;
            this.STDAccountGroupItemsControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDAccountGroupItemsControl_onTab.Name = "STDAccountGroupItemsControl_onTab";
            this.STDAccountGroupItemsControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDAccountGroupItemsControl_onTab.TabIndex = 0;
            // 
            // STDAccountGroupControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDAccountGroupControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDAccountGroupControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDAccountGroupControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDAccountGroupControl.ResumeLayout(false);
            this.tabPageSTDAccountGroupItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
