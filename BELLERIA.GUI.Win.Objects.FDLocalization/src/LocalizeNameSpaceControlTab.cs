/*
 * Hosts a list of localize-namespace rows and a two-page tab editor in the same docked area,
 * showing only one of them at a time. The list starts visible. An add, edit or view request from
 * the list hides it and shows the tab editor for that row, and closing the editor shows the list
 * again. Child controls are created lazily, once, through FDInitializeComponents. Localization
 * parameters that arrive before the controls exist are stored and applied after creation. Loading
 * can run on the caller's thread or start on a BackgroundWorker that hands the work back to the UI
 * thread.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;

#region BELLERIA Assemblies

using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDLocalization;
using BELLERIA.GUI.Win.Common;

#endregion

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
    /// <summary>
    /// Flags kept in this class: components_created, tabControlsInited_, FDLocalizationRowTabInited
    /// and loaded_ each change from false to true once. That makes the matching init step run once,
    /// and later rows go through the Change* methods instead.
    /// </summary>
    public class LocalizeNameSpaceControlTab : RowCollectionControlBase
    {
        public LocalizeNameSpaceControlTab() : this(null, null) { }
        /// <summary>
        /// Created on the first asynchronous ShowData call and never replaced, so later
        /// asynchronous calls start no second load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        public delegate void OnEndHandler();
        bool tabControlsInited_ = false;
        /// <summary>
        /// The row open in the tab editor; the FD localization page reads it on entry, and closing
        /// the editor resets it to null.
        /// </summary>
        IRow last_row = null;
        bool components_created = false;
        /// <summary>
        /// The latest parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Without a manager, or in the designer, only the plain layout is built:
        /// components_created stays false and no language events are hooked.
        /// </summary>
        public LocalizeNameSpaceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("LocalizeNameSpaceControlTab - controls created");
                InitializeComponent();
                // Applies localization that was requested before the controls existed, then
                // localizes again with the current culture.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from all three child controls are raised again as this
                // control's own event.
                this.LocalizeNameSpaceControl.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.LocalizeNameSpaceRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDLocalizationRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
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
        /// Three paths: if already loaded, the list is shown again; if synchronized, loading runs
        /// on the calling thread; otherwise a background worker is started, and it marshals
        /// InitFDControls to the UI thread.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.LocalizeNameSpaceControl.Visible = true;
                this.tabControlMain.Visible = false;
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
        /// Runs on a thread-pool thread, so the interface culture is copied onto that thread, and
        /// InitFDControls is passed to the UI thread through Invoke, once the control has a window
        /// handle, because it creates and initialises controls.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Проставить локализацию для текущего потока:
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // When no marshalling is required, InitFDControls runs directly on the current thread.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }
        /// <summary>
        /// Re-enters itself on the UI thread through Invoke when called from another thread,
        /// because it changes control state.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler callback = new OnEndHandler(OnEnd_Loading);
                this.Invoke(callback, new object[] { });
            }
            else
            {
                this.LocalizeNameSpaceRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-select notification is raised only when this control has focus, so
                // loading in the background does not take the active item.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// Reads permissions before Init, because checkAllows may set readOnly_, and readOnly_ is
        /// then passed to the list.
        /// </summary>
        private void InitFDControls()
        {
            // Инициализация контролов, их создание
            FDInitializeComponents();

            checkAllows();

            // Builds the layout settings path, adding a backslash only when PathLayouts lacks one.
            // For example, PathLayouts "Layouts" with a Mode that prints as "Edit" gives
            // "Layouts\FDLocalization.LocalizeNameSpaceTabControl_Edit_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDLocalization.LocalizeNameSpaceTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDLocalization.LocalizeNameSpaceTabControl_" + documentControl_.Mode + "_.xml";
            this.LocalizeNameSpaceControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlTab));
            // The list is bound to the whole row collection. Its external add, edit and view
            // events open the tab editor instead of the list's own editing.
            this.LocalizeNameSpaceControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            this.LocalizeNameSpaceControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.LocalizeNameSpaceControl.OnExternalStartAdd += new RowEventHandler(LocalizeNameSpaceControl_OnExternalStartAdd);
            this.LocalizeNameSpaceControl.OnExternalStartEdit += new RowEventHandler(LocalizeNameSpaceControl_OnExternalStartEdit);
            this.LocalizeNameSpaceControl.OnExternalStartView += new RowEventHandler(LocalizeNameSpaceControl_OnExternalStartView);
            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            this.LocalizeNameSpaceControl.ShowData();

            // OnEnd_Loading runs under a lock on this control.
            lock (this)
            {
                Debug.WriteLine("-> OnEnd_Loading");
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// Runs only for the first row opened. It binds the row editor and subscribes its handlers,
        /// and later rows go through ChangeTabControls, so handlers are not subscribed twice.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Инициализация контролов, их создание
            FDInitializeComponents();

            checkAllows();

            this.LocalizeNameSpaceRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlTab));
            this.LocalizeNameSpaceRowControl_onTab.ParentRowCollectionControl = this;
            this.LocalizeNameSpaceRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.LocalizeNameSpaceRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.LocalizeNameSpaceRowControl_onTab.OnLanguageChanged += new LanguageChanged(LocalizeNameSpaceRowControl_onTab_OnLanguageChanged);
            this.LocalizeNameSpaceRowControl_onTab.OnClose += new EventHandler(LocalizeNameSpaceRowControl_onTab_OnClose);
            this.LocalizeNameSpaceRowControl_onTab.OnAfterSave += new RowEventHandler(LocalizeNameSpaceRowControl_onTab_OnAfterSave);
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        // Закладка Передрый элемент (FDLocalizationRowControl_onTab)
        private void InitFDLocalizationRowTab(IRow row)
        {
            FDLocalizationRowControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDLocalization.FDLocalizationRowOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDLocalization.FDLocalizationRowOnTab_" + documentControl_.Mode + "_.xml";
            FDLocalizationRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLocalizationRowControlTab));
            FDLocalizationRowControl_onTab.TypeName = "FDLocalizationRow";
            // The row must be a LocalizeNameSpace, because the cast fails otherwise. The page
            // edits that row's FDLocalizationRowCollection.
            FDLocalizationRowControl_onTab.Init(guiManager_, ((LocalizeNameSpace)row).FDLocalizationRowCollection, documentControl_, readOnly_, immediatelySave_);
            FDLocalizationRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // The page is enabled only for a row that is already stored. For a new synthetic row,
            // the decision uses the IsNew of the row returned by GetLocalized instead of the row
            // itself.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizedrow = row.GetLocalized(string.Empty);
                tabPageFDLocalizationRow.Enabled = !localizedrow.IsNew;
            }
            else
                tabPageFDLocalizationRow.Enabled = !row.IsNew;

            FDLocalizationRowTabInited = true;
        }
        /// <summary>
        /// Rebinds the already initialised page to another row's child collection and applies the
        /// same enable rule as InitFDLocalizationRowTab.
        /// </summary>
        private void ChangeFDLocalizationRowTab(IRow row)
        {
            FDLocalizationRowControl_onTab.ChangeRowCollection(((LocalizeNameSpace)row).FDLocalizationRowCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizedrow = row.GetLocalized(string.Empty);
                tabPageFDLocalizationRow.Enabled = !localizedrow.IsNew;
            }
            else
                tabPageFDLocalizationRow.Enabled = !row.IsNew;

        }
        /// <summary>
        /// Shows the row on the editor page and moves the tabs back to the first page, so a new row
        /// never opens on its child page.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            LocalizeNameSpaceRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageLocalizeNameSpaceControl;
        }

        bool FDLocalizationRowTabInited = false;

        bool loaded_ = false;

        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up the collection permissions once and caches them. readOnly_ can only change from
        /// false to true here, when editing is not allowed. It returns whether permissions were
        /// found.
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
            return currentAllows != null;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters and applies them now only if the child controls already exist;
        /// otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        /// <summary>
        /// Passes the stored parameters to each child control and reloads the two tab captions from
        /// this control's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlTab));
            this.LocalizeNameSpaceControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageLocalizeNameSpaceControl, "tabPageLocalizeNameSpaceControl");
            this.LocalizeNameSpaceRowControl_onTab.Localize(localizeParameters_in);
            this.FDLocalizationRowControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDLocalizationRow, "tabPageFDLocalizationRow");

        }
        bool is_new = false;
        bool is_edit = false;
        /// <summary>
        /// Add, edit and view share the same steps: remember the row, initialise or rebind the
        /// editor, then swap the list for the tab control. They differ only in the is_new and
        /// is_edit flags.
        /// </summary>
        private void LocalizeNameSpaceControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LocalizeNameSpaceControl.Visible = false;
            tabControlMain.Visible = true;
            LocalizeNameSpaceRowControl_onTab.Focus();
        }
        private void LocalizeNameSpaceControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LocalizeNameSpaceControl.Visible = false;
            tabControlMain.Visible = true;
            LocalizeNameSpaceRowControl_onTab.Focus();
        }
        /// <summary>
        /// View sets the same flags as edit.
        /// </summary>
        private void LocalizeNameSpaceControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LocalizeNameSpaceControl.Visible = false;
            tabControlMain.Visible = true;
            LocalizeNameSpaceRowControl_onTab.Focus();
        }
        /// <summary>
        /// The first save of a new row enables the child page and ends the list's add. is_new is
        /// then cleared, so later saves of the same row end an edit instead.
        /// </summary>
        private void LocalizeNameSpaceRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                tabPageFDLocalizationRow.Enabled = true;
                LocalizeNameSpaceControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                LocalizeNameSpaceControl.FinishEdit(e.Row, DialogResult.OK);
        }
        /// <summary>
        /// Closing the editor clears the open row and both flags, then shows the list again.
        /// </summary>
        private void LocalizeNameSpaceRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            LocalizeNameSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// Entering the child page initialises it for the first row, and later rebinds it to
        /// last_row, then reloads its data.
        /// </summary>
        private void tabPageFDLocalizationRow_Enter(object sender, EventArgs e)
        {
            if (FDLocalizationRowTabInited && FDLocalizationRowControl_onTab.Initialized)
                ChangeFDLocalizationRowTab(last_row);
            else
                InitFDLocalizationRowTab(last_row);
            FDLocalizationRowControl_onTab.ShowData(true);
            FDLocalizationRowControl_onTab.Focus();
        }

        /// <summary>
        /// Leaving the row editor page is cancelled while the editor reports that its row cannot
        /// change yet. The check is skipped before loading ends.
        /// </summary>
        private void tabPageLocalizeNameSpaceControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!LocalizeNameSpaceRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// A click on the tab strip while the child page is already selected reloads that page as
        /// if it were entered again.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageFDLocalizationRow))
            {
                tabPageFDLocalizationRow_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection goes to the list, and the list view is shown again in place of any open
        /// editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.LocalizeNameSpaceControl.ChangeRowCollection(rowCollection);
            LocalizeNameSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            LocalizeNameSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void LocalizeNameSpaceRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list and the tab control fill the same area. The list starts visible and the tab
        /// control hidden, and code elsewhere in this class switches between them with Visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlTab));
            this.LocalizeNameSpaceControl = new LocalizeNameSpaceControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLocalizeNameSpaceControl = new System.Windows.Forms.TabPage();
            this.tabPageLocalizeNameSpaceControl.SuspendLayout();
            this.tabPageFDLocalizationRow = new System.Windows.Forms.TabPage();
            this.tabPageFDLocalizationRow.SuspendLayout();
            this.FDLocalizationRowControl_onTab = new FDLocalizationRowControlTab(this.GUIObjectManager, this.DocumentControl);
            this.LocalizeNameSpaceRowControl_onTab = new LocalizeNameSpaceRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // LocalizeNameSpaceControl
            // 
            this.LocalizeNameSpaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LocalizeNameSpaceControl.Location = new System.Drawing.Point(0, 0);
            this.LocalizeNameSpaceControl.Name = "LocalizeNameSpaceControl";
            this.LocalizeNameSpaceControl.Visible = true;
            this.LocalizeNameSpaceControl.Size = new System.Drawing.Size(518, 258);
            this.LocalizeNameSpaceControl.TabIndex = 0;
            this.LocalizeNameSpaceControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLocalizeNameSpaceControl);
            this.tabControlMain.Controls.Add(this.tabPageFDLocalizationRow);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageLocalizeNameSpaceControl
            // 
            this.tabPageLocalizeNameSpaceControl.Controls.Add(this.LocalizeNameSpaceRowControl_onTab);
            this.tabPageLocalizeNameSpaceControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageLocalizeNameSpaceControl.Name = "tabPageLocalizeNameSpaceControl";
            this.tabPageLocalizeNameSpaceControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLocalizeNameSpaceControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageLocalizeNameSpaceControl.TabIndex = 0;
            this.tabPageLocalizeNameSpaceControl.Text = "tabPageLocalizeNameSpaceControl";
            this.tabPageLocalizeNameSpaceControl.UseVisualStyleBackColor = true;
            this.tabPageLocalizeNameSpaceControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLocalizeNameSpaceControl_Validating);
            // 
            // tabPageFDLocalizationRow
            // 
            this.tabPageFDLocalizationRow.Controls.Add(this.FDLocalizationRowControl_onTab);
            this.tabPageFDLocalizationRow.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDLocalizationRow.Name = "tabPageFDLocalizationRow";
            this.tabPageFDLocalizationRow.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDLocalizationRow.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDLocalizationRow.TabIndex = 1;
            this.tabPageFDLocalizationRow.Text = "tabPageFDLocalizationRow";
            this.tabPageFDLocalizationRow.UseVisualStyleBackColor = true;
            this.tabPageFDLocalizationRow.Enter += new System.EventHandler(this.tabPageFDLocalizationRow_Enter);
            // 
            // LocalizeNameSpaceRowControl_onTab
            // 
            this.LocalizeNameSpaceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LocalizeNameSpaceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LocalizeNameSpaceRowControl_onTab.Name = "LocalizeNameSpaceRowControl_onTab";
            this.LocalizeNameSpaceRowControl_onTab.ShowClose = true;
            this.LocalizeNameSpaceRowControl_onTab.ShowSave = true;
            this.LocalizeNameSpaceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LocalizeNameSpaceRowControl_onTab.TabIndex = 0;
            // 
            // FDLocalizationRowControl_onTab
            // 
            this.FDLocalizationRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDLocalizationRowControl_onTab.ExternalRowEditor = true;
            this.FDLocalizationRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDLocalizationRowControl_onTab.Name = "FDLocalizationRowControl_onTab";
            this.FDLocalizationRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDLocalizationRowControl_onTab.TabIndex = 0;
            // 
            // LocalizeNameSpaceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LocalizeNameSpaceControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "LocalizeNameSpaceControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.LocalizeNameSpaceControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLocalizeNameSpaceControl.ResumeLayout(false);
            this.tabPageFDLocalizationRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Child controls are created in InitializeComponent; they are null until it runs.
        /// </summary>
        private LocalizeNameSpaceControlOnTab LocalizeNameSpaceControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLocalizeNameSpaceControl;
        private LocalizeNameSpaceRowControl LocalizeNameSpaceRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDLocalizationRow;
        private FDLocalizationRowControlTab FDLocalizationRowControl_onTab;
    }
}
