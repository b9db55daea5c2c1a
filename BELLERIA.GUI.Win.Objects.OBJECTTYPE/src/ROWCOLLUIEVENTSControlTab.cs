/*
 * Hosts two views in the same space: a list control for a row collection and a tab page holding a
 * single-row editor, with only one of them visible at a time. ShowData builds and loads the list
 * either on the calling thread or on a BackgroundWorker, and OnEnd_Loading always finishes that
 * work on the UI thread. When the list raises its external add, edit or view events, the row
 * editor is set up on first use (or switched to the new row afterwards) and replaces the list. The
 * editor's save is reported back to the list as FinishAdd or FinishEdit, and its close brings the
 * list back. Localization requests are kept until the child controls exist and are applied then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
//---
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.Resources;
using BELLERIA.GUI.Common;
using System.Diagnostics;
//---

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
    /// <summary>
    /// The list is the default view; tabControlMain takes over only while a row is open in the
    /// editor.
    /// </summary>
    public class ROWCOLLUIEVENTSControlTab : RowCollectionControlBase {
        /// <summary>
        /// Used to marshal OnEnd_Loading to the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        // ---
        private ROWCOLLUIEVENTSControlOnTab ROWCOLLUIEVENTSControl;
        private TabControl tabControlMain;
        private TabPage tabPageROWCOLLUIEVENTSControl;
        /// <summary>
        /// The single row editor on the tab page; it is initialized once and reused for every later
        /// row through ChangeRow.
        /// </summary>
        private ROWCOLLUIEVENTSRowControl ROWCOLLUIEVENTSRowControl_onTab;
        /// <summary>
        /// Passes a null manager, so the main constructor builds only the designer layout.
        /// </summary>
        public ROWCOLLUIEVENTSControlTab() : this(null, null) {
        }
        /// <summary>
        /// Created on the first unsynchronized ShowData and never replaced, so repeated calls
        /// during loading do not start a second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; later row openings take the cheaper ChangeTabControls path.
        /// </summary>
        private bool tabControlsInited_ = false;

        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents, which is reached from the constructor, InitFDControls and
        /// InitTabControls, so children are built only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the children
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        // ---
        private GUIRowCollectionAccess currentAllows = null;
        // ---
        private bool is_new = false;
        private bool is_edit = false;
        // ---
        private System.ComponentModel.IContainer components = null;
        // ---
        public ROWCOLLUIEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In design mode or without a manager, only the designer layout is built, with no
            // localization or event wiring.
            if (!DesignMode && GUIObjectManager_ != null) {
                FDInitializeComponents();
            } else {
                InitializeComponent();
            }
        }
        /// <summary>
        /// Builds the children, applies any localization that arrived before them, and forwards
        /// their language-change events upward.
        /// </summary>
        private void FDInitializeComponents() {
            if (!components_created) {
                Debug.WriteLine("ROWCOLLUIEVENTSControlTab - controls created");
                InitializeComponent();
                // doLocalize may have run before the children existed; its stored parameters are
                // applied here.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                ROWCOLLUIEVENTSControl.OnLanguageChanged += new GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
                ROWCOLLUIEVENTSRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
                components_created = true;
            }
        }
        /// <summary>
        /// Re-raises a child's language change as this control's own event.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e) {
            Rise_OnLanguageChanged(sender, e);
        }
        /// <summary>
        /// True only after OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded {
            get { return loaded_; }
        }
        public void ShowData() {
            ShowData(true);
        }
        /// <summary>
        /// Three cases: already loaded just swaps back to the list; synchronized loads on the
        /// caller's thread; otherwise loading is started on a worker and this call returns at once.
        /// </summary>
        public void ShowData(bool synchronized) {
            if (loaded_) {
                ROWCOLLUIEVENTSControl.Visible = true;
                tabControlMain.Visible = false;
            } else if (synchronized) {
                InitFDControls();
            } else {
                if (init_worker == null) {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread, so the interface culture is copied onto it before loading;
        /// resource lookups there would otherwise use that thread's culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e) {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            this.InitFDControls();
        }

        /// <summary>
        /// If called off the UI thread, it re-invokes itself through Invoke and waits; on the UI
        /// thread it shows the editor, marks the control loaded, repaints, and reports itself as
        /// the active item if it has focus.
        /// </summary>
        private void OnEnd_Loading() {
            if (this.InvokeRequired) {
                ROWCOLLUIEVENTSControlTab.OnEndHandler d = new ROWCOLLUIEVENTSControlTab.OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d);
            } else {
                this.ROWCOLLUIEVENTSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: children first, then permissions, then Init, which receives readOnly_
        /// as checkAllows may have changed it.
        /// </summary>
        private void InitFDControls() {
            FDInitializeComponents();
            checkAllows();
            // Adds a backslash only when missing, e.g. PathLayouts "D:\Layouts" with a Mode that
            // prints as Edit gives "D:\Layouts\OBJECTTYPE.ROWCOLLUIEVENTSTabControl_Edit_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.ROWCOLLUIEVENTSTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.ROWCOLLUIEVENTSTabControl_" + documentControl_.Mode + "_.xml";

            // The child reads its interface resources from this control's resource set.
            ROWCOLLUIEVENTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlTab));
            ROWCOLLUIEVENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)ROWCOLLUIEVENTSControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // InitializeComponent sets ExternalRowEditor on the list, so add, edit and view
            // requests arrive here instead of being edited in the list.
            ROWCOLLUIEVENTSControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(this.ROWCOLLUIEVENTSControl_OnExternalStartAdd);
            ROWCOLLUIEVENTSControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(this.ROWCOLLUIEVENTSControl_OnExternalStartEdit);
            ROWCOLLUIEVENTSControl.OnExternalStartView += new GUIEvents.RowEventHandler(this.ROWCOLLUIEVENTSControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // Data is shown only after the list is initialized, subscribed and localized.
            ROWCOLLUIEVENTSControl.ShowData();
            // Loading may finish from the worker thread or from the UI thread; the end-of-loading
            // step is marshalled to the UI thread before the lock is taken, so it never runs twice at once.
            if (this.InvokeRequired) {
                this.Invoke(new ROWCOLLUIEVENTSControlTab.OnEndHandler(this.OnEnd_Loading));
            } else {
                lock (this) {
                    OnEnd_Loading();
                }
            }
        }

        /// <summary>
        /// Prepares the row editor the first time a row is opened: same children and permission
        /// steps as the list, then its own events, and finally the end-of-loading step.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row) {
            FDInitializeComponents();
            checkAllows();
            ROWCOLLUIEVENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlTab));
            ROWCOLLUIEVENTSRowControl_onTab.ParentRowCollectionControl = this;
            ROWCOLLUIEVENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)ROWCOLLUIEVENTSRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            ROWCOLLUIEVENTSRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(ROWCOLLUIEVENTSRowControl_onTab_OnLanguageChanged);
            ROWCOLLUIEVENTSRowControl_onTab.OnClose += new EventHandler(ROWCOLLUIEVENTSRowControl_onTab_OnClose);
            ROWCOLLUIEVENTSRowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(ROWCOLLUIEVENTSRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            // Set before OnEnd_Loading so any re-entry through the add, edit or view handlers
            // takes the ChangeTabControls path.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Loads another row into the already initialized editor with the current ReadOnly state
        /// and brings its page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row) {
            ROWCOLLUIEVENTSRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = this.tabPageROWCOLLUIEVENTSControl;
        }
        /// <summary>
        /// Returns whether permissions were found. readOnly_ can only turn from false to true here:
        /// with AllowEdit false a writable control becomes read-only, but a read-only one is never
        /// made writable.
        /// </summary>
        private bool checkAllows() {
            if (currentAllows == null) {
                if (documentControl_ != null) {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_)) {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_) {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true; else return false;
        }
        /// ------------------------------------------------------------------------------
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e) {
            Rise_OnItemSelect(e);
        }
        /// ------------------------------------------------------------------------------
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Localizes the list, the tab page caption from this type's resources, and the row editor,
        /// all with the stored parameters.
        /// </summary>
        private void laterDoLocalize() {
            System.ComponentModel.ComponentResourceManager localizedResources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlTab));
            ROWCOLLUIEVENTSControl.Localize(this.localizeParameters_in);
            localizedResources.ApplyResources(this.tabPageROWCOLLUIEVENTSControl, "tabPageROWCOLLUIEVENTSControl");
            ROWCOLLUIEVENTSRowControl_onTab.Localize(this.localizeParameters_in);
        }

        /// <summary>
        /// Remembers the row as new, prepares the editor for it, then hides the list and focuses
        /// the editor.
        /// </summary>
        private void ROWCOLLUIEVENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            //---
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            //---
            ROWCOLLUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLUIEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same as adding, but the row is marked as existing, so a save is reported through
        /// FinishEdit.
        /// </summary>
        private void ROWCOLLUIEVENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            //---
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            //---
            ROWCOLLUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLUIEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as editing; read-only handling comes from the editor's ReadOnly
        /// state.
        /// </summary>
        private void ROWCOLLUIEVENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            //---
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            //---
            ROWCOLLUIEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLUIEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// A new row's first save goes through FinishAdd and clears is_new, so further saves of the
        /// same row are reported through FinishEdit.
        /// </summary>
        private void ROWCOLLUIEVENTSRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e) {
            if (this.is_new) {
                ROWCOLLUIEVENTSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            } else
                this.ROWCOLLUIEVENTSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the row state and returns to the list view without notifying the list.
        /// </summary>
        private void ROWCOLLUIEVENTSRowControl_onTab_OnClose(object sender, EventArgs e) {
            last_row = null;
            is_new = false;
            is_edit = false;
            ROWCOLLUIEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading there is nothing to check; afterwards, leaving the page is cancelled
        /// while the editor refuses to give up its row.
        /// </summary>
        private void tabPageROWCOLLUIEVENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (!this.Loaded) return;
            if (!ROWCOLLUIEVENTSRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e) {

        }
        /// <summary>
        /// Switches the list to the new collection and returns to the list view.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
            base.ChangeRowCollection(rowCollection);
            ROWCOLLUIEVENTSControl.ChangeRowCollection(rowCollection);
            ROWCOLLUIEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class receives the row; the editor keeps its current row while hidden.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row) {
            base.ChangeRow(row);
            ROWCOLLUIEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Relays language changes from the row editor, subscribed in InitTabControls.
        /// </summary>
        private void ROWCOLLUIEVENTSRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e) {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The designer container exists only when the designer adds components to it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlTab));
            this.ROWCOLLUIEVENTSControl = new ROWCOLLUIEVENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageROWCOLLUIEVENTSControl = new System.Windows.Forms.TabPage();
            this.tabPageROWCOLLUIEVENTSControl.SuspendLayout();
            this.ROWCOLLUIEVENTSRowControl_onTab = new ROWCOLLUIEVENTSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ROWCOLLUIEVENTSControl
            // 
            this.ROWCOLLUIEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ROWCOLLUIEVENTSControl.Location = new System.Drawing.Point(0, 0);
            this.ROWCOLLUIEVENTSControl.Name = "ROWCOLLUIEVENTSControl";
            this.ROWCOLLUIEVENTSControl.Visible = true;
            this.ROWCOLLUIEVENTSControl.Size = new System.Drawing.Size(518, 258);
            this.ROWCOLLUIEVENTSControl.TabIndex = 0;
            this.ROWCOLLUIEVENTSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageROWCOLLUIEVENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageROWCOLLUIEVENTSControl
            // 
            this.tabPageROWCOLLUIEVENTSControl.Controls.Add(this.ROWCOLLUIEVENTSRowControl_onTab);
            this.tabPageROWCOLLUIEVENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageROWCOLLUIEVENTSControl.Name = "tabPageROWCOLLUIEVENTSControl";
            this.tabPageROWCOLLUIEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageROWCOLLUIEVENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageROWCOLLUIEVENTSControl.TabIndex = 0;
            this.tabPageROWCOLLUIEVENTSControl.Text = "tabPageROWCOLLUIEVENTSControl";
            this.tabPageROWCOLLUIEVENTSControl.UseVisualStyleBackColor = true;
            this.tabPageROWCOLLUIEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageROWCOLLUIEVENTSControl_Validating);
            // 
            // ROWCOLLUIEVENTSRowControl_onTab
            // 
            this.ROWCOLLUIEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ROWCOLLUIEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.ROWCOLLUIEVENTSRowControl_onTab.Name = "ROWCOLLUIEVENTSRowControl_onTab";
            this.ROWCOLLUIEVENTSRowControl_onTab.ShowClose = true;
            this.ROWCOLLUIEVENTSRowControl_onTab.ShowSave = true;
            this.ROWCOLLUIEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.ROWCOLLUIEVENTSRowControl_onTab.TabIndex = 0;
            // 
            // ROWCOLLUIEVENTSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ROWCOLLUIEVENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "ROWCOLLUIEVENTSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.ROWCOLLUIEVENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageROWCOLLUIEVENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
