/*
 * Shows a list of filter fields and, when that list asks to add, edit or view a row, hides the
 * list and shows a tab page that holds a row editor; closing the editor shows the list again.
 * Loading is deferred until ShowData is called. It either loads on the calling thread or starts a
 * BackgroundWorker whose work passes InitFDControls back to the UI thread through Invoke.
 * OnEnd_Loading sets loaded_, which decides what later ShowData calls do. The row editor is set up
 * on its first use and is given the new row on each later use. Localization parameters are kept
 * until the child controls exist.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public class FilterFieldControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless callback type used to pass InitFDControls and OnEnd_Loading through
        /// Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created by the first asynchronous ShowData and set back to null only after a failed run;
        /// while it is set, further asynchronous calls start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;

        private FilterFieldControlOnTab FilterFieldControl;
        private TabControl tabControlMain;
        private TabPage tabPageFilterFieldControl;
        private FilterFieldRowControl FilterFieldRowControl_onTab;
        /// <summary>
        /// Set by InitTabControls; after that, opening the editor goes through ChangeTabControls,
        /// so editor event handlers are attached only once.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row of the current editor session; set by the three start handlers and cleared on close.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so the controls are built, localized and wired to language
        /// events only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize; applied to the child controls once they exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        /// <summary>
        /// Access rights for this row collection type, cached after the first successful lookup.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// After a save, true sends the row to FinishAdd and false sends it to FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Passes a null manager, so the constructor falls back to plain InitializeComponent.
        /// </summary>
        public FilterFieldControlTab() : this(null, null) { }

        public FilterFieldControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With a manager and outside design mode, the full set-up runs, including localization
            // and event wiring; otherwise only the designer layout is built.
            if (!this.DesignMode && GUIObjectManager_ != null) FDInitializeComponents();
            else InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FilterFieldControlTab - controls created");
                // The constructor without a manager has already built them.
                if (FilterFieldControl == null) InitializeComponent();
                // Applies localization that was requested through doLocalize before the child
                // controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Attached inside the once-only block, so language changes from the children are
                // forwarded to the base control a single time each.
                FilterFieldControl.OnLanguageChanged += Control_OnLanguageChanged;
                FilterFieldRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true in OnEnd_Loading and is not reset in the shown code.
        /// </summary>
        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// shows data
        /// </summary>
        /// <param name="synchronized">indicate shows synchronized or asynchronized</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData only returns the view to the list and hides the editor tab.
            if (loaded_)
            {
                FilterFieldControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    // A background load that is still running is waited for rather than run twice.
                    if (init_worker == null || !init_worker.IsBusy) InitFDControls();
                    else
                        while (!loaded_ && init_worker.IsBusy) Application.DoEvents();
                }
                else
                {
                    // Only one background load is started at a time, and again only after a failed
                    // one; later asynchronous calls while loading do nothing.
                    if (init_worker == null)
                    {
                        // The handlers are attached before RunWorkerAsync, so completion and
                        // errors are always seen.
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not inherit the UI culture, so it is set here; the
            // controls are initialised on the UI thread through Invoke.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // On the worker thread InvokeRequired is true, and Invoke blocks until InitFDControls
            // finishes on the UI thread. An exception thrown there comes back through Invoke and
            // reaches RunWorkerCompleted as e.Error.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the worker is kept, which blocks any further asynchronous start.
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread, so the visibility
        /// change, the loaded flag and the refresh all happen on the control's own thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler);
            }
            else
            {
                FilterFieldRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-select event is raised only if this control has focus when loading
                // ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Order matters. checkAllows may turn readOnly_ on, so it runs before the list's Init
        /// receives readOnly_. The handlers are attached before ShowData, and OnEnd_Loading sets
        /// loaded_ last.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // The layout file name depends on the mode. A PathLayouts of "Layouts" or "Layouts\"
            // and a mode M both give "Layouts\FDFilter.FilterFieldTabControl_M_.xml", because the
            // separator is added only when it is missing.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ?
                manager_.SessionInfo.PathLayouts + "FDFilter.FilterFieldTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\FDFilter.FilterFieldTabControl_" + documentControl_.Mode + "_.xml";
            FilterFieldControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FilterFieldControlTab));
            FilterFieldControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)FilterFieldControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FilterFieldControl.OnExternalStartAdd += new RowEventHandler(FilterFieldControl_OnExternalStartAdd);
            FilterFieldControl.OnExternalStartEdit += new RowEventHandler(FilterFieldControl_OnExternalStartEdit);
            FilterFieldControl.OnExternalStartView += new RowEventHandler(FilterFieldControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            FilterFieldControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view. It sets up the editor with the current rights and
        /// read-only state, attaches its handlers once, then marks the tab controls as ready and
        /// finishes loading.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            FilterFieldRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FilterFieldControlTab));
            FilterFieldRowControl_onTab.ParentRowCollectionControl = this;
            FilterFieldRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)FilterFieldRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FilterFieldRowControl_onTab.OnLanguageChanged += new LanguageChanged(FilterFieldRowControl_onTab_OnLanguageChanged);
            FilterFieldRowControl_onTab.OnClose += new System.EventHandler(FilterFieldRowControl_onTab_OnClose);
            FilterFieldRowControl_onTab.OnAfterSave += new RowEventHandler(FilterFieldRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up: it loads the new row with the current
        /// read-only state and brings its page to the front.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            FilterFieldRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFilterFieldControl;
        }

        /// <summary>
        /// Looks up the rights on each call until an entry is found; after that the cached value is
        /// used. It can only make the control stricter: a control that is already read-only stays
        /// read-only, and a writable one becomes read-only when AllowEdit is false. It returns
        /// false when there is no document control or no entry for this collection type.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // The rights are read under the key that is checked.
                    if (documentControl_.AllowedCollections.ContainsKey(this.rowCollection_.TypeName))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Always stores the parameters. They are applied now only if the controls exist; otherwise
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterFieldControlTab));
            FilterFieldControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageFilterFieldControl, "tabPageFilterFieldControl");
            FilterFieldRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks an add session, prepares the editor for the row, then swaps the list out for the
        /// editor tab.
        /// </summary>
        private void FilterFieldControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            FilterFieldControl.Visible = false;
            tabControlMain.Visible = true;
            FilterFieldRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same as the add path, but a later save is finished as an edit.
        /// </summary>
        private void FilterFieldControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            FilterFieldControl.Visible = false;
            tabControlMain.Visible = true;
            FilterFieldRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as editing, so a save made after viewing is finished through
        /// FinishEdit.
        /// </summary>
        private void FilterFieldControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            FilterFieldControl.Visible = false;
            tabControlMain.Visible = true;
            FilterFieldRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first FinishAdd, so a second save of the same new row goes
        /// to FinishEdit and does not add the row twice.
        /// </summary>
        private void FilterFieldRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                FilterFieldControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else FilterFieldControl.FinishEdit(e.Row, DialogResult.OK);

        }

        /// <summary>
        /// Ends the editor session and returns to the list without finishing an add or an edit.
        /// </summary>
        private void FilterFieldRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            FilterFieldControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading there is nothing to check. After loading, leaving the page is cancelled
        /// while the editor reports that it cannot change rows.
        /// </summary>
        private void tabPageFilterFieldControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!FilterFieldRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        #region Overrides

        /// <summary>
        /// Passes the new collection to the list as well as the base, and returns to the list view,
        /// which drops any open editor view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FilterFieldControl.ChangeRowCollection(rowCollection);
            FilterFieldControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base receives the row; the list is not told and the view just returns to the
        /// list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FilterFieldControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #endregion

        #region table. event handler

        private void FilterFieldRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }


        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing) { if (components != null) { components.Dispose(); } }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlTab));
            this.FilterFieldControl = new FilterFieldControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFilterFieldControl = new System.Windows.Forms.TabPage();
            this.tabPageFilterFieldControl.SuspendLayout();
            this.FilterFieldRowControl_onTab = new FilterFieldRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilterFieldControl
            // 
            this.FilterFieldControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterFieldControl.Location = new System.Drawing.Point(0, 0);
            this.FilterFieldControl.Name = "FilterFieldControl";
            this.FilterFieldControl.Visible = true;
            this.FilterFieldControl.Size = new System.Drawing.Size(518, 258);
            this.FilterFieldControl.TabIndex = 0;
            this.FilterFieldControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFilterFieldControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFilterFieldControl
            // 
            this.tabPageFilterFieldControl.Controls.Add(this.FilterFieldRowControl_onTab);
            this.tabPageFilterFieldControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilterFieldControl.Name = "tabPageFilterFieldControl";
            this.tabPageFilterFieldControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilterFieldControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFilterFieldControl.TabIndex = 0;
            this.tabPageFilterFieldControl.Text = "tabPageFilterFieldControl";
            this.tabPageFilterFieldControl.UseVisualStyleBackColor = true;
            this.tabPageFilterFieldControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFilterFieldControl_Validating);
            // 
            // FilterFieldRowControl
            // 
            this.FilterFieldRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterFieldRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FilterFieldRowControl_onTab.Name = "FilterFieldRowControl_onTab";
            this.FilterFieldRowControl_onTab.ShowClose = true;
            this.FilterFieldRowControl_onTab.ShowSave = true;
            this.FilterFieldRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FilterFieldRowControl_onTab.TabIndex = 0;
            // 
            // FilterFieldControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FilterFieldControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FilterFieldControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FilterFieldControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFilterFieldControl.ResumeLayout(false);

            this.ResumeLayout(false);

        }
        #endregion

    }
}
