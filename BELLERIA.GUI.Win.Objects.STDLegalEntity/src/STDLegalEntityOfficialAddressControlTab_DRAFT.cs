/*
 * Hosts two views of a legal entity's official addresses in one control, and only one is visible
 * at a time. The first is a collection list, which is shown by default. The second is a single-row
 * editor on a tab page, shown while a row is added, edited or viewed. ShowData runs InitFDControls
 * either directly or on a BackgroundWorker. InitFDControls wires the list and ends in
 * OnEnd_Loading, which sets loaded_ on the UI thread. The editor is built on the first add, edit
 * or view and reused after that, and closing it returns to the list. The DEBUG define keeps the
 * Debug.WriteLine call in FDInitializeComponents in every build.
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
    public class STDLegalEntityOfficialAddressControlTab_DRAFT : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        private STDLegalEntityOfficialAddressControlOnTab STDLegalEntityOfficialAddressControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDLegalEntityOfficialAddressControl;
        private STDLegalEntityOfficialAddressRowControl_DRAFT STDLegalEntityOfficialAddressRowControl_onTab;
        /// <summary>
        /// Passing null for the manager sends the other constructor down its
        /// InitializeComponent-only branch, which skips localization and event wiring.
        /// </summary>
        public STDLegalEntityOfficialAddressControlTab_DRAFT()
            : this(null, null)
        {
        }
        /// <summary>
        /// Created at most once, so later asynchronous ShowData calls never start a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// False until InitTabControls has wired the row editor; after that, add, edit and view go
        /// through ChangeTabControls instead.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Parameters from the latest doLocalize call, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        public STDLegalEntityOfficialAddressControlTab_DRAFT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Only a runtime instance with a manager gets the full setup. In the designer, or with
            // a null manager, just the child controls are built.
            if (!DesignMode & GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }
        /// <summary>
        /// Called from the constructor, InitFDControls and InitTabControls, and components_created
        /// makes every call after the first do nothing.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("STDLegalEntityOfficialAddressControlTab_DRAFT - controls created");
                InitializeComponent();
                // Applies localization that doLocalize had to hold back because the controls did
                // not exist yet.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDLegalEntityOfficialAddressControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDLegalEntityOfficialAddressRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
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
        /// <summary>
        /// After loading, this only switches back to the list. Before loading, true initializes on
        /// the calling thread and false starts the one background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                STDLegalEntityOfficialAddressControl.Visible = true;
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
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// The worker thread's culture is set first so that the Localize calls made inside
        /// InitFDControls use the interface culture.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// When called off the UI thread, this re-enters itself through Invoke, which blocks until
        /// the UI thread has run the body.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Delegate)new OnEndHandler(OnEnd_Loading), new object[] { });
            }
            else
            {
                STDLegalEntityOfficialAddressRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();
            // Must run before Init below, because it can switch readOnly_ to true, and that value
            // is passed to the list control.
            checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash. For example,
            // "Layouts" with mode text "M" gives
            // "Layouts\STDLegalEntity.STDLegalEntityOfficialAddressTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"STDLegalEntity.STDLegalEntityOfficialAddressTabControl_" + documentControl_.Mode +"_.xml" :
                manager_.SessionInfo.PathLayouts + "\\STDLegalEntity.STDLegalEntityOfficialAddressTabControl_" + documentControl_.Mode + "_.xml";
            // Resources come from the STDLegalEntityOfficialAddressControlTab type, not from this class.
            STDLegalEntityOfficialAddressControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDLegalEntityOfficialAddressControlTab_DRAFT));
            // The list control raises OnExternalStartAdd, Edit and View, and the handlers wired
            // below open this control's own row editor in response.
            STDLegalEntityOfficialAddressControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDLegalEntityOfficialAddressControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDLegalEntityOfficialAddressControl.OnExternalStartAdd += new RowEventHandler(STDLegalEntityOfficialAddressControl_OnExternalStartAdd);
            STDLegalEntityOfficialAddressControl.OnExternalStartEdit += new RowEventHandler(STDLegalEntityOfficialAddressControl_OnExternalStartEdit);
            STDLegalEntityOfficialAddressControl.OnExternalStartView += new RowEventHandler(STDLegalEntityOfficialAddressControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            STDLegalEntityOfficialAddressControl.ShowData();
            // The lock holds this instance's monitor while loading is marked finished.
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// First-time setup of the row editor for the given row. The same checkAllows step runs
        /// here so readOnly_ is settled before Init.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            STDLegalEntityOfficialAddressRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityOfficialAddressControlTab_DRAFT));
            STDLegalEntityOfficialAddressRowControl_onTab.ParentRowCollectionControl = this;
            STDLegalEntityOfficialAddressRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            STDLegalEntityOfficialAddressRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDLegalEntityOfficialAddressRowControl_onTab.OnLanguageChanged += STDLegalEntityOfficialAddressRowControl_onTab_OnLanguageChanged;
            STDLegalEntityOfficialAddressRowControl_onTab.OnClose += new EventHandler(STDLegalEntityOfficialAddressRowControl_onTab_OnClose);
            STDLegalEntityOfficialAddressRowControl_onTab.OnAfterSave += new RowEventHandler(STDLegalEntityOfficialAddressRowControl_onTab_OnAfterSave);


            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // From now on, add, edit and view reuse the editor through ChangeTabControls.
            tabControlsInited_ = true;
            OnEnd_Loading();

        }

        /// <summary>
        /// Reuses the wired editor by swapping its row, and selects the single tab page.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDLegalEntityOfficialAddressRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDLegalEntityOfficialAddressControl;
        }

        /// <summary>
        /// Cached access entry. It stays null until a matching entry in AllowedCollections is
        /// found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Returns whether an access entry has been found. Once found, it is cached and not looked
        /// up again. readOnly_ can only be tightened here: for example, readOnly_ false with
        /// AllowEdit false becomes true, but an already read-only control stays read-only. With a
        /// null documentControl_ nothing is cached, so the lookup is tried again on the next call.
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

            if (currentAllows != null) return true; else return false;

        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Before the child controls exist, the parameters are only stored, and
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes both child controls and reloads the tab page's resources from this class's
        /// resource set under the page's name.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(STDLegalEntityOfficialAddressControlTab_DRAFT));

            STDLegalEntityOfficialAddressControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageSTDLegalEntityOfficialAddressControl, "tabPageSTDLegalEntityOfficialAddressControl");
            STDLegalEntityOfficialAddressRowControl_onTab.Localize(localizeParameters_in);
        }
        //==========================Colection toolbar events==========================

        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Stores the row and marks it as new so that OnAfterSave reports FinishAdd. It then shows
        /// the editor in place of the list and gives it focus.
        /// </summary>
        private void STDLegalEntityOfficialAddressControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDLegalEntityOfficialAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityOfficialAddressRowControl_onTab.Focus();

        }

        private void STDLegalEntityOfficialAddressControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDLegalEntityOfficialAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityOfficialAddressRowControl_onTab.Focus();

        }

        /// <summary>
        /// Takes the same steps as edit, so a save made from here reports FinishEdit.
        /// </summary>
        private void STDLegalEntityOfficialAddressControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDLegalEntityOfficialAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityOfficialAddressRowControl_onTab.Focus();

        }


        //==========================Row toolbar events==========================

        private void STDLegalEntityOfficialAddressRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // Only the first save of a new row calls FinishAdd. Clearing is_new makes any later
            // save of the same row in the editor call FinishEdit.
            if (is_new)
            {
                STDLegalEntityOfficialAddressControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else STDLegalEntityOfficialAddressControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the tracked row and flags and returns to the list. The editor stays wired for the
        /// next add or edit.
        /// </summary>
        private void STDLegalEntityOfficialAddressRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            STDLegalEntityOfficialAddressControl.Visible = true;
            tabControlMain.Visible = false;

        }

        /// <summary>
        /// Before loading finishes, leaving the page is always allowed. After that, focus stays on
        /// the page while the editor refuses to change row.
        /// </summary>
        private void tabPageSTDLegalEntityOfficialAddressControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDLegalEntityOfficialAddressRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }



        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection to the list and drops back to the list view, even if the
        /// editor was open.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDLegalEntityOfficialAddressControl.ChangeRowCollection(rowCollection);
            STDLegalEntityOfficialAddressControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class and the visible view change here. The editor keeps its current row
        /// until the next add, edit or view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            STDLegalEntityOfficialAddressControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDLegalEntityOfficialAddressRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
        /// Both child controls fill the same area at (0, 0). Their initial Visible settings start
        /// the control on the list, and the code above then toggles which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityOfficialAddressControlTab_DRAFT));
            this.STDLegalEntityOfficialAddressControl = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityOfficialAddressControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDLegalEntityOfficialAddressControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDLegalEntityOfficialAddressControl.SuspendLayout();
            this.STDLegalEntityOfficialAddressRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityOfficialAddressRowControl_DRAFT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityOfficialAddressControl
            // 
            this.STDLegalEntityOfficialAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityOfficialAddressControl.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityOfficialAddressControl.Name = "STDLegalEntityOfficialAddressControl";
            this.STDLegalEntityOfficialAddressControl.Visible = true;
            this.STDLegalEntityOfficialAddressControl.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityOfficialAddressControl.TabIndex = 0;
            this.STDLegalEntityOfficialAddressControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDLegalEntityOfficialAddressControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDLegalEntityOfficialAddressControl
            // 
            this.tabPageSTDLegalEntityOfficialAddressControl.Controls.Add(this.STDLegalEntityOfficialAddressRowControl_onTab);
            this.tabPageSTDLegalEntityOfficialAddressControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDLegalEntityOfficialAddressControl.Name = "tabPageSTDLegalEntityOfficialAddressControl";
            this.tabPageSTDLegalEntityOfficialAddressControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDLegalEntityOfficialAddressControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDLegalEntityOfficialAddressControl.TabIndex = 0;
            this.tabPageSTDLegalEntityOfficialAddressControl.Text = "tabPageSTDLegalEntityOfficialAddressControl";
            this.tabPageSTDLegalEntityOfficialAddressControl.UseVisualStyleBackColor = true;
            this.tabPageSTDLegalEntityOfficialAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDLegalEntityOfficialAddressControl_Validating);
            // 
            // STDLegalEntityOfficialAddressRowControl_onTab
            // 
            this.STDLegalEntityOfficialAddressRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityOfficialAddressRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDLegalEntityOfficialAddressRowControl_onTab.Name = "STDLegalEntityOfficialAddressRowControl_onTab";
            this.STDLegalEntityOfficialAddressRowControl_onTab.ShowClose = true;
            this.STDLegalEntityOfficialAddressRowControl_onTab.ShowSave = true;
            this.STDLegalEntityOfficialAddressRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDLegalEntityOfficialAddressRowControl_onTab.TabIndex = 0;
            // 
            // STDLegalEntityOfficialAddressControlTab_DRAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityOfficialAddressControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDLegalEntityOfficialAddressControlTab_DRAFT";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityOfficialAddressControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDLegalEntityOfficialAddressControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
