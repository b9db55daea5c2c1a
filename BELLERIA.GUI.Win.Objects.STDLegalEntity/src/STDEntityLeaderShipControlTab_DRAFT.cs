/*
 * A list of leadership rows and a single-row editor share the same area of this control, and only
 * one is visible at a time. When the list raises its external add, edit or view events, the editor
 * tab is shown for that row. A save in the editor hands the row back to the list through FinishAdd
 * or FinishEdit, and closing the editor shows the list again. Child controls are built lazily,
 * either on the calling thread or on a BackgroundWorker, and OnEnd_Loading marshals the final step
 * back to the UI thread. Localization requests that arrive before the child controls exist are
 * stored and applied once they are created.
 */
#define DEBUG

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.GUIEvents;
using System.Threading;
using BELLERIA.Common;
using System.Diagnostics;
using BELLERIA.BLL;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    /// <summary>
    /// A row-collection control whose list and editor are both created in InitializeComponent and
    /// switched by toggling their Visible flags.
    /// </summary>
    public class STDEntityLeaderShipControlTab_DRAFT : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// The collection list, shown by default and whenever the editor is closed or the row or
        /// collection changes.
        /// </summary>
        private STDEntityLeaderShipControlOnTab STDEntityLeaderShipControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDEntityLeaderShipControl;
        /// <summary>
        /// The editor for one row; it sits on the only tab page of tabControlMain.
        /// </summary>
        private STDEntityLeaderShipRowControl_DRAFT STDEntityLeaderShipRowControl_onTab;
        /// <summary>
        /// Passing nulls leaves GUIObjectManager_ null, so the constructor takes the plain
        /// InitializeComponent path.
        /// </summary>
        public STDEntityLeaderShipControlTab_DRAFT()
            : this(null, null)
        {
        }
        /// <summary>
        /// Created once by the first asynchronous ShowData and then kept.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// False until the first add, edit or view has run InitTabControls; later rows go through
        /// ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Parameters from the latest doLocalize call, kept so they can be applied after the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        public STDEntityLeaderShipControlTab_DRAFT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Only with a manager and outside design mode does construction also localize and hook
            // language events; otherwise it only builds the child controls.
            if (!DesignMode & GUIObjectManager_ != null)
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
                // This is compiled in because DEBUG is defined at the top of this file and
                // Debug.WriteLine is conditional on that symbol.
                Debug.WriteLine("STDEntityLeaderShipControlTab_DRAFT - controls created");
                InitializeComponent();
                // Applies any localization that was requested through doLocalize before the
                // controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDEntityLeaderShipControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDEntityLeaderShipRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // The flag is set last, so the later calls from InitFDControls and InitTabControls
                // return at once instead of building the controls again.
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        private bool loaded_ = false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, ShowData only switches back to the list view.
            if (loaded_)
            {
                STDEntityLeaderShipControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // With the worker already created, further asynchronous calls start nothing,
                    // so loading happens only once per instance.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's culture so that controls built and localized on it use the
            // interface culture.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // On the asynchronous path this runs on the worker thread; Invoke calls the method
            // again on the UI thread and waits for it.
            if (this.InvokeRequired)
            {
                this.Invoke((Delegate)new OnEndHandler(OnEnd_Loading), new object[] { });
            }
            else
            {
                STDEntityLeaderShipRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Selection is reported only if this control has focus when loading ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();
            // May switch readOnly_ to true before the list is initialized with it.
            checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash. For example,
            // "Layouts" with mode text "M" gives
            // "Layouts\STDLegalEntity.STDEntityLeaderShipTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"STDLegalEntity.STDEntityLeaderShipTabControl_" + documentControl_.Mode +"_.xml" :
                manager_.SessionInfo.PathLayouts + "\\STDLegalEntity.STDEntityLeaderShipTabControl_" + documentControl_.Mode + "_.xml";
            // Resources come from the STDEntityLeaderShipControlTab type, not from this class.
            STDEntityLeaderShipControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDEntityLeaderShipControlTab_DRAFT));
            STDEntityLeaderShipControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDEntityLeaderShipControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDEntityLeaderShipControl.OnExternalStartAdd += new RowEventHandler(STDEntityLeaderShipControl_OnExternalStartAdd);
            STDEntityLeaderShipControl.OnExternalStartEdit += new RowEventHandler(STDEntityLeaderShipControl_OnExternalStartEdit);
            STDEntityLeaderShipControl.OnExternalStartView += new RowEventHandler(STDEntityLeaderShipControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // Loading is marked finished only after the list has shown its data.
            STDEntityLeaderShipControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// Runs on the first add, edit or view and passes the opened row to the editor's Init.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            STDEntityLeaderShipRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipControlTab_DRAFT));
            STDEntityLeaderShipRowControl_onTab.ParentRowCollectionControl = this;
            STDEntityLeaderShipRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            STDEntityLeaderShipRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDEntityLeaderShipRowControl_onTab.OnLanguageChanged += STDEntityLeaderShipRowControl_onTab_OnLanguageChanged;
            STDEntityLeaderShipRowControl_onTab.OnClose += new EventHandler(STDEntityLeaderShipRowControl_onTab_OnClose);
            STDEntityLeaderShipRowControl_onTab.OnAfterSave += new RowEventHandler(STDEntityLeaderShipRowControl_onTab_OnAfterSave);


            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading, so the next opened row is handed to ChangeTabControls.
            tabControlsInited_ = true;
            OnEnd_Loading();

        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the already initialized editor and brings its tab to the front.
            STDEntityLeaderShipRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDEntityLeaderShipControl;
        }

        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up the collection's access entry once and caches it. readOnly_ can only change
        /// from false to true here. The result is true when an entry was found, and stays true on
        /// later calls.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // Returns false when documentControl_ is null or has no entry for the type.
            if (currentAllows != null) return true; else return false;

        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Localization is deferred while the children do not exist; for example, a call made
        /// before ShowData is applied inside FDInitializeComponents.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Only the tab page text comes from this resource set; the two child controls localize
            // themselves.
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(STDEntityLeaderShipControlTab_DRAFT));

            STDEntityLeaderShipControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageSTDEntityLeaderShipControl, "tabPageSTDEntityLeaderShipControl");
            STDEntityLeaderShipRowControl_onTab.Localize(localizeParameters_in);
        }
        //==========================Colection toolbar events==========================

        private bool is_new = false;
        private bool is_edit = false;

        private void STDEntityLeaderShipControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Add, edit and view all remember the row, open the editor on it and hide the list;
            // they differ only in the flags they set.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDEntityLeaderShipControl.Visible = false;
            tabControlMain.Visible = true;
            STDEntityLeaderShipRowControl_onTab.Focus();

        }

        private void STDEntityLeaderShipControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDEntityLeaderShipControl.Visible = false;
            tabControlMain.Visible = true;
            STDEntityLeaderShipRowControl_onTab.Focus();

        }

        private void STDEntityLeaderShipControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save after viewing is reported to the list
            // through FinishEdit.
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDEntityLeaderShipControl.Visible = false;
            tabControlMain.Visible = true;
            STDEntityLeaderShipRowControl_onTab.Focus();

        }


        //==========================Row toolbar events==========================

        private void STDEntityLeaderShipRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first save, so a second save of the same new row goes
            // through FinishEdit instead of adding it again.
            if (is_new)
            {
                STDEntityLeaderShipControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else STDEntityLeaderShipControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing does not call FinishAdd or FinishEdit; it only clears the state and shows the
        /// list again.
        /// </summary>
        private void STDEntityLeaderShipRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            STDEntityLeaderShipControl.Visible = true;
            tabControlMain.Visible = false;

        }

        private void tabPageSTDEntityLeaderShipControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes there is no editor state to check, so leaving the page is
            // always allowed.
            if (!loaded_) return;
            // Cancelling keeps focus on the tab page while the editor refuses to let go of its
            // row.
            if (!STDEntityLeaderShipRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }



        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new collection always brings back the list view and hides any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDEntityLeaderShipControl.ChangeRowCollection(rowCollection);
            STDEntityLeaderShipControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Switching the row likewise returns to the list view without touching the editor.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            STDEntityLeaderShipControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDEntityLeaderShipRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list and tabControlMain are both docked to fill the same area; only the list starts
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipControlTab_DRAFT));
            this.STDEntityLeaderShipControl = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDEntityLeaderShipControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDEntityLeaderShipControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDEntityLeaderShipControl.SuspendLayout();
            this.STDEntityLeaderShipRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDEntityLeaderShipRowControl_DRAFT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDEntityLeaderShipControl
            // 
            this.STDEntityLeaderShipControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDEntityLeaderShipControl.Location = new System.Drawing.Point(0, 0);
            this.STDEntityLeaderShipControl.Name = "STDEntityLeaderShipControl";
            this.STDEntityLeaderShipControl.Visible = true;
            this.STDEntityLeaderShipControl.Size = new System.Drawing.Size(518, 258);
            this.STDEntityLeaderShipControl.TabIndex = 0;
            this.STDEntityLeaderShipControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDEntityLeaderShipControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDEntityLeaderShipControl
            // 
            this.tabPageSTDEntityLeaderShipControl.Controls.Add(this.STDEntityLeaderShipRowControl_onTab);
            this.tabPageSTDEntityLeaderShipControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDEntityLeaderShipControl.Name = "tabPageSTDEntityLeaderShipControl";
            this.tabPageSTDEntityLeaderShipControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDEntityLeaderShipControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDEntityLeaderShipControl.TabIndex = 0;
            this.tabPageSTDEntityLeaderShipControl.Text = "tabPageSTDEntityLeaderShipControl";
            this.tabPageSTDEntityLeaderShipControl.UseVisualStyleBackColor = true;
            this.tabPageSTDEntityLeaderShipControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDEntityLeaderShipControl_Validating);
            // 
            // STDEntityLeaderShipRowControl_onTab
            // 
            this.STDEntityLeaderShipRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDEntityLeaderShipRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDEntityLeaderShipRowControl_onTab.Name = "STDEntityLeaderShipRowControl_onTab";
            this.STDEntityLeaderShipRowControl_onTab.ShowClose = true;
            this.STDEntityLeaderShipRowControl_onTab.ShowSave = true;
            this.STDEntityLeaderShipRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDEntityLeaderShipRowControl_onTab.TabIndex = 0;
            // 
            // STDEntityLeaderShipControlTab_DRAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDEntityLeaderShipControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDEntityLeaderShipControlTab_DRAFT";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDEntityLeaderShipControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDEntityLeaderShipControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
