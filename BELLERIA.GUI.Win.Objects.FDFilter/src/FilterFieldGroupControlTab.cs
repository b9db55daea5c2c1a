/*
 * Shows a list of filter field groups and, when that list asks for an external add, edit or view,
 * hides it and shows a two-tab editor in the same docked area. The first tab edits the group row
 * itself, and the second lists that group's filter fields. ShowData loads the list either on the
 * calling thread or through a BackgroundWorker, which marshals InitFDControls back onto the UI
 * thread; OnEnd_Loading then marks the control loaded. The start, save and close handlers and the
 * filter-field tab share last_row, is_new and is_edit. Localization is deferred: doLocalize only
 * stores its parameters until the child controls exist, and laterDoLocalize applies them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Objects.FDFilter;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.FDFilter;
using BELLERIA.GUI.Win.Common.ObjectRights;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public partial class FilterFieldGroupControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created by an unsynchronized ShowData and set back to null only when its load fails, so
        /// while it is non-null further unsynchronized calls start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by the first add, edit or view; later requests reuse the row control through
        /// ChangeTabControls, so the event subscriptions in InitTabControls are made once.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// FDInitializeComponents is reached from the constructor, InitFDControls and
        /// InitTabControls; this flag keeps its language subscriptions from being attached more
        /// than once.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Row most recently opened in the editor; the filter-field tab takes its collection from
        /// it, and closing the editor resets it to null.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// With a null manager this takes the InitializeComponent branch only, so no language
        /// forwarding is hooked until FDInitializeComponents runs later.
        /// </summary>
        public FilterFieldGroupControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        public FilterFieldGroupControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In design mode or without a manager only the designer layout is built; a later
            // FDInitializeComponents then finds FilterFieldGroupControl set and only hooks events.
            if (!DesignMode && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }


        /// <summary>
        /// Set after the first InitFilterFieldTab; together with the child's Initialized flag it
        /// chooses between a full init and ChangeFilterFieldTab.
        /// </summary>
        private bool FilterFieldTabInited = false;

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FilterFieldGroupControlTab - controls created");
                // The constructor without a manager has already built them.
                if (FilterFieldGroupControl == null) InitializeComponent();

                // components_created is set only at the end of this block, so a doLocalize reached
                // during these calls only stores its parameters.
                if (localizeParameters_in != null) this.laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from each child are forwarded through
                // Control_OnLanguageChanged, so listeners of this control see them.
                FilterFieldGroupControl.OnLanguageChanged += new LanguageChanged(this.Control_OnLanguageChanged);

                FilterFieldGroupRowControl_onTab.OnLanguageChanged += new LanguageChanged(this.Control_OnLanguageChanged);

                FilterFieldControl_onTab.OnLanguageChanged += new LanguageChanged(this.Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private bool loaded_ = false;

        /// <summary>
        /// Becomes true in OnEnd_Loading, which is called after the list loads and also after the
        /// tab controls are first initialized.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only switches back to the group list. Otherwise it builds the
        /// controls, either on the calling thread or on a background worker. The worker is created
        /// once, and again only after a failed load, so repeated unsynchronized calls do not start
        /// a second load; a synchronous call waits for a running one.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.FilterFieldGroupControl.Visible = true;

                this.tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    // When no worker is running, the build happens on this thread. Otherwise
                    // messages are pumped, because the worker's Invoke of InitFDControls runs on
                    // the UI thread and would never be processed by a blocked loop; the loop ends
                    // when loading finishes or the worker stops.
                    if (init_worker == null || !init_worker.IsBusy)
                        InitFDControls();
                    else
                        while (!loaded_ && init_worker.IsBusy)
                            Application.DoEvents();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised
                        // through the synchronization context captured when RunWorkerAsync is
                        // called.
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not take the UI thread's culture, so both cultures are
            // set here; the controls are built on the UI thread through Invoke.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Control.Invoke rethrows an exception from InitFDControls on this thread, so a failed
            // build reaches RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                // The failure goes to the application's thread-exception handling, the same route
                // as an unhandled UI error.
                Application.OnThreadException(e.Error);
            }
        }

        private void OnEnd_Loading()
        {
            // May be called off the UI thread, so it re-enters itself through Invoke; the
            // visibility change and the loaded_ flag are then set on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                this.Invoke(c);
            }
            else
            {
                this.FilterFieldGroupRowControl_onTab.Visible = true;
                
                loaded_ = true;

                this.Refresh();

                // Only a focused control announces itself as the active collection control.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Parameterless delegate used to marshal OnEnd_Loading and InitFDControls through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// checkAllows must run before Init, because it may switch readOnly_ to true and Init
        /// receives readOnly_.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // A separator is added only when PathLayouts lacks a trailing backslash. For example,
            // "Layouts" with mode M gives "Layouts\FDFilter.FilterFieldGroupTabControl_M_.xml",
            // while "Layouts\" yields the same path without doubling the backslash.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDFilter.FilterFieldGroupTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\" + "FDFilter.FilterFieldGroupTabControl_" + documentControl_.Mode + "_.xml";

            FilterFieldGroupControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlTab));
            
            FilterFieldGroupControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FilterFieldGroupControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The list has ExternalRowEditor set in InitializeComponent, so add, edit and view
            // requests arrive through these events and open the tab editor here.
            FilterFieldGroupControl.OnExternalStartAdd += new RowEventHandler(FilterFieldGroupControl_OnExternalStartAdd);
            FilterFieldGroupControl.OnExternalStartEdit += new RowEventHandler(FilterFieldGroupControl_OnExternalStartEdit);
            FilterFieldGroupControl.OnExternalStartView += new RowEventHandler(FilterFieldGroupControl_OnExternalStartView);
            
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            FilterFieldGroupControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private FilterFieldGroupRowControl FilterFieldGroupRowControl_onTab;

        /// <summary>
        /// Runs on the first add, edit or view. Because it also calls OnEnd_Loading, it sets
        /// loaded_ and shows the row control even if ShowData never completed.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            FilterFieldGroupRowControl_onTab.InterfaceResourceSet 
                = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlTab));

            FilterFieldGroupRowControl_onTab.ParentRowCollectionControl = this;

            FilterFieldGroupRowControl_onTab.Init(guiManager_,
                row, rowCollection_,
                documentControl_, readOnly_);

            FilterFieldGroupRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FilterFieldGroupRowControl_onTab.OnLanguageChanged += new LanguageChanged(this.FilterFieldGroupRowControl_onTab_OnLanguageChanged);
            FilterFieldGroupRowControl_onTab.OnClose += new EventHandler(FilterFieldGroupRowControl_onTab_OnClose);
            FilterFieldGroupRowControl_onTab.OnAfterSave += new RowEventHandler(FilterFieldGroupRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Lists the FilterFieldCollection of the group in last_row on the second tab.
        /// </summary>
        private FilterFieldControlTab FilterFieldControl_onTab;

        /// <summary>
        /// The row is cast to FilterFieldGroup, so any other row type throws InvalidCastException
        /// here.
        /// </summary>
        private void InitFilterFieldTab(IRow row)
        {

            FilterFieldControl_onTab.SettingsFile =
               manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
               manager_.SessionInfo.PathLayouts + "FDFilter.FilterFieldOnTab_" + documentControl_.Mode + "_.xml" :
               manager_.SessionInfo.PathLayouts + "\\" + "FDFilter.FilterFieldOnTab_" + documentControl_.Mode + "_.xml";

            FilterFieldControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlTab));
            FilterFieldControl_onTab.TypeName = "FilterField";
            FilterFieldControl_onTab.Init(guiManager_,
                ((BELLERIA.BLL.Objects.FDFilter.FilterFieldGroup)row).FilterFieldCollection, documentControl_, readOnly_, immediatelySave_);

            FilterFieldControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // Filter fields of a new row stay disabled until it is saved. For a new synthetic row,
            // the row returned by GetLocalized decides instead; for example, a new non-synthetic
            // row disables the tab.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized("");
                tabPageFilterField.Enabled = !localized.IsNew;
            }
            else
                tabPageFilterField.Enabled = !row.IsNew;

            FilterFieldTabInited = true;
        }

        /// <summary>
        /// Rebinds the existing child to the new group's collection without subscribing
        /// OnItemSelect again, and applies the same enable rule as InitFilterFieldTab.
        /// </summary>
        private void ChangeFilterFieldTab(IRow row)
        {
            FilterFieldControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDFilter.FilterFieldGroup)row).FilterFieldCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized("");
                tabPageFilterField.Enabled = !localized.IsNew;
            }
            else
                tabPageFilterField.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Uses the ReadOnly property rather than readOnly_, and returns to the first tab so the
        /// editor always reopens on the group row.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            FilterFieldGroupRowControl_onTab.ChangeRow(row, ReadOnly);
            this.tabControlMain.SelectedTab = tabPageFilterFieldGroupControl;
        }

        /// <summary>
        /// Cached access entry for the collection's type; once found, it is never looked up again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Returns whether an access entry exists. A found entry can only turn readOnly_ from false
        /// to true (AllowEdit false makes it read-only) and never back. When no entry matches,
        /// readOnly_ is untouched and the lookup repeats on the next call.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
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
            else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Applied at once only when the child controls exist; otherwise FDInitializeComponents
        /// applies the stored parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Each child localizes itself with the stored parameters, and the two tab captions come
        /// from this control's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlTab));

            this.FilterFieldGroupControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFilterFieldGroupControl, "tabPageFilterFieldGroupControl");
            this.FilterFieldGroupRowControl_onTab.Localize(localizeParameters_in);
            
            this.FilterFieldControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFilterField, "tabPageFilterField");
        }

        /// <summary>
        /// True from an external add until that row's first save; it chooses between FinishAdd and
        /// FinishEdit.
        /// </summary>
        private bool is_new = false;

        /// <summary>
        /// The three start handlers differ only in the flags they set. The list is hidden and the
        /// tab control shown in the same docked area.
        /// </summary>
        private void FilterFieldGroupControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.FilterFieldGroupControl.Visible = false;

            tabControlMain.Visible = true;

            this.FilterFieldGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// Set by edit and view, and cleared on close.
        /// </summary>
        private bool is_edit = false;

        private void FilterFieldGroupControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.FilterFieldGroupControl.Visible = false;

            tabControlMain.Visible = true;

            this.FilterFieldGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// A view request sets the same flags as an edit.
        /// </summary>
        private void FilterFieldGroupControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.FilterFieldGroupControl.Visible = false;

            tabControlMain.Visible = true;

            this.FilterFieldGroupRowControl_onTab.Focus();
        }

        /// <summary>
        /// The first save of a new row enables the filter-field tab, since the row now exists, and
        /// completes the add in the list. Clearing is_new makes later saves in the same session
        /// finish edits.
        /// </summary>
        private void FilterFieldGroupRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageFilterField.Enabled = true;
                FilterFieldGroupControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            } else
                FilterFieldGroupControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the editor state and returns to the list.
        /// </summary>
        private void FilterFieldGroupRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            FilterFieldGroupControl.Visible = true;

            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Initializes the child the first time, or when it reports not Initialized; otherwise it
        /// rebinds to last_row. In both cases the list then reloads synchronously.
        /// </summary>
        private void tabPageFilterField_Enter(object sender, EventArgs e)
        {
            if (FilterFieldTabInited && FilterFieldControl_onTab.Initialized)
                ChangeFilterFieldTab(last_row);
            else
                InitFilterFieldTab(last_row);

            FilterFieldControl_onTab.ShowData(true);

            FilterFieldControl_onTab.Focus();
        }

        /// <summary>
        /// Before loading nothing is checked; afterwards, leaving the first tab is cancelled while
        /// the row control reports it cannot change row.
        /// </summary>
        private void tabPageFilterFieldGroupControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!FilterFieldGroupRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the tab strip while the filter-field tab is selected reruns its Enter handler,
        /// reloading the list for last_row.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageFilterField))
            {
                tabPageFilterField_Enter(sender, e);
            }
        }

        /// <summary>
        /// The new collection goes to the list and the view returns to it; last_row and the flags
        /// are left as they were.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            FilterFieldGroupControl.ChangeRowCollection(rowCollection);

            this.FilterFieldGroupControl.Visible = true;

            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Besides the base handling, this only switches the view back to the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            this.FilterFieldGroupControl.Visible = true;

            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Forwards language changes from the row editor to this control's listeners.
        /// </summary>
        private void FilterFieldGroupRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlTab));
            this.FilterFieldGroupControl = new FilterFieldGroupControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFilterFieldGroupControl = new System.Windows.Forms.TabPage();
            this.tabPageFilterField = new System.Windows.Forms.TabPage();
            this.FilterFieldControl_onTab = new FilterFieldControlTab(GUIObjectManager, DocumentControl);
            this.FilterFieldGroupRowControl_onTab = new FilterFieldGroupRowControl(base.GUIObjectManager);

            this.tabControlMain.SuspendLayout();
            this.tabPageFilterFieldGroupControl.SuspendLayout();
            this.tabPageFilterField.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilterFieldGroupControl
            // 
            this.FilterFieldGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterFieldGroupControl.Location = new System.Drawing.Point(0, 0);
            this.FilterFieldGroupControl.Name = "FilterFieldGroupControl";
            this.FilterFieldGroupControl.Visible = true;
            this.FilterFieldGroupControl.Size = new System.Drawing.Size(518, 258);
            this.FilterFieldGroupControl.TabIndex = 0;
            this.FilterFieldGroupControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFilterFieldGroupControl);
            this.tabControlMain.Controls.Add(this.tabPageFilterField);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFilterFieldGroupControl
            // 
            this.tabPageFilterFieldGroupControl.Controls.Add(this.FilterFieldGroupRowControl_onTab);
            this.tabPageFilterFieldGroupControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilterFieldGroupControl.Name = "tabPageFilterFieldGroupControl";
            this.tabPageFilterFieldGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilterFieldGroupControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFilterFieldGroupControl.TabIndex = 0;
            this.tabPageFilterFieldGroupControl.Text = "tabPageFilterFieldGroupControl";
            this.tabPageFilterFieldGroupControl.UseVisualStyleBackColor = true;
            this.tabPageFilterFieldGroupControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFilterFieldGroupControl_Validating);
            // 
            // tabPageFilterField
            // 
            this.tabPageFilterField.Controls.Add(this.FilterFieldControl_onTab);
            this.tabPageFilterField.Location = new System.Drawing.Point(4, 22);
            this.tabPageFilterField.Name = "tabPageFilterField";
            this.tabPageFilterField.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilterField.Size = new System.Drawing.Size(510, 232);
            this.tabPageFilterField.TabIndex = 1;
            this.tabPageFilterField.Text = "tabPageFilterField";
            this.tabPageFilterField.UseVisualStyleBackColor = true;
            this.tabPageFilterField.Enter += new System.EventHandler(this.tabPageFilterField_Enter);
            // 
            // FilterFieldControl_onTab
            // 
            this.FilterFieldControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterFieldControl_onTab.ExternalRowEditor = true;
            this.FilterFieldControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FilterFieldControl_onTab.Name = "FilterFieldControl_onTab";
            this.FilterFieldControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FilterFieldControl_onTab.TabIndex = 0;
            // 
            // FilterFieldGroupRowControl_onTab
            // 
            this.FilterFieldGroupRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilterFieldGroupRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FilterFieldGroupRowControl_onTab.Name = "FilterFieldGroupRowControl_onTab";
            this.FilterFieldGroupRowControl_onTab.ShowClose = true;
            this.FilterFieldGroupRowControl_onTab.ShowSave = true;
            this.FilterFieldGroupRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FilterFieldGroupRowControl_onTab.TabIndex = 0;
            // 
            // FilterFieldGroupControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FilterFieldGroupControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FilterFieldGroupControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FilterFieldGroupControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFilterFieldGroupControl.ResumeLayout(false);
            this.tabPageFilterField.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFilterFieldGroupControl;
        private System.Windows.Forms.TabPage tabPageFilterField;
        /// <summary>
        /// Shares the docked area with tabControlMain, and the shown handlers toggle the two so
        /// that one of them is visible.
        /// </summary>
        private FilterFieldGroupControlOnTab FilterFieldGroupControl;
    }
}
