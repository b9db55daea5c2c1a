/*
 * Hosts a grid of legal-entity address rows and a one-page tab control holding a row editor, both
 * docked to fill the same area, and swaps their visibility so only one shows at a time. ShowData
 * loads the grid, either directly or after a background worker has set that thread's culture. The
 * row editor is set up only when the grid first asks to add, edit or view a row; later requests
 * just switch its row. Saving in the editor reports the row back to the grid as a finished add or
 * edit, and closing returns to the grid. Child controls are created lazily, so localization
 * parameters that arrive earlier are stored and applied once the controls exist. The DEBUG symbol
 * defined here keeps the Debug.WriteLine call compiled in.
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
    public class STDLegalEntityAddressControlTab_DRAFT : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Grid of address rows; null until InitializeComponent runs, so every member touching it
        /// depends on the controls having been created first.
        /// </summary>
        private STDLegalEntityAddressControlOnTab STDLegalEntityAddressControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDLegalEntityAddressControl;
        /// <summary>
        /// Row editor placed on the single page of tabControlMain.
        /// </summary>
        private STDLegalEntityAddressRowControl_DRAFT STDLegalEntityAddressRowControl_onTab;
        public STDLegalEntityAddressControlTab_DRAFT()
            : this(null, null)
        {
        }
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Chooses between InitTabControls on the first editor request and ChangeTabControls on
        /// later ones.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents and tells doLocalize whether parameters can be applied now
        /// or must wait.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Latest parameters passed to doLocalize, kept so they can be applied after the controls
        /// are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Outside the designer, with a manager supplied, controls are built through
        /// FDInitializeComponents, which also localizes and hooks language events. Otherwise only
        /// the bare layout is built, as with the parameterless constructor, which passes null for
        /// both arguments.
        /// </summary>
        public STDLegalEntityAddressControlTab_DRAFT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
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
                Debug.WriteLine("STDLegalEntityAddressControlTab_DRAFT - controls created");
                InitializeComponent();
                // Parameters stored by doLocalize before the controls existed are applied here,
                // because doLocalize skipped them at that time.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDLegalEntityAddressControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDLegalEntityAddressRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set last, so the later calls from InitFDControls and InitTabControls neither
                // rebuild the controls nor add a second set of language handlers.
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
        /// With synchronized false, loading is deferred through a background worker and completes
        /// on the UI thread. Only one worker is ever
        /// created, so further calls during loading do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Already loaded: only return to the grid view, hiding the row editor.
            if (loaded_)
            {
                STDLegalEntityAddressControl.Visible = true;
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
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's culture, so it is set here to the
            // interface language.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// May be reached off the UI thread, so it re-invokes itself synchronously on the control's
        /// thread; only that branch touches the controls and sets loaded_. The item-select event is
        /// raised only if this control has focus at that moment.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler del = new OnEndHandler(OnEnd_Loading);
                this.Invoke((Delegate)del, new object[] { });
            }
            else
            {
                STDLegalEntityAddressRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// FDInitializeComponents runs first because the grid field is null until then. checkAllows
        /// runs before Init so that the readOnly_ it may tighten reaches the grid. The grid's
        /// ShowData runs after its handlers are attached and localization is applied, and loaded_
        /// is set last through OnEnd_Loading.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash: "Layouts"
            // with Mode rendering as "M" gives
            // "Layouts\STDLegalEntity.STDLegalEntityAddressTabControl_M_.xml", and "Layouts\"
            // gives the same path.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"STDLegalEntity.STDLegalEntityAddressTabControl_" + documentControl_.Mode +"_.xml" :
                manager_.SessionInfo.PathLayouts + "\\STDLegalEntity.STDLegalEntityAddressTabControl_" + documentControl_.Mode + "_.xml";
            // Resources are read from STDLegalEntityAddressControlTab's resource set, not from
            // this class's.
            STDLegalEntityAddressControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
            STDLegalEntityAddressControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            STDLegalEntityAddressControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDLegalEntityAddressControl.OnExternalStartAdd += new RowEventHandler(STDLegalEntityAddressControl_OnExternalStartAdd);
            STDLegalEntityAddressControl.OnExternalStartEdit += new RowEventHandler(STDLegalEntityAddressControl_OnExternalStartEdit);
            STDLegalEntityAddressControl.OnExternalStartView += new RowEventHandler(STDLegalEntityAddressControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            STDLegalEntityAddressControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// Runs on the first add, edit or view request. It binds the editor to the row and hooks
        /// its select, language, close and save events, then sets tabControlsInited_ so later
        /// requests go through ChangeTabControls instead.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            STDLegalEntityAddressRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
            STDLegalEntityAddressRowControl_onTab.ParentRowCollectionControl = this;
            STDLegalEntityAddressRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            STDLegalEntityAddressRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDLegalEntityAddressRowControl_onTab.OnLanguageChanged += STDLegalEntityAddressRowControl_onTab_OnLanguageChanged;
            STDLegalEntityAddressRowControl_onTab.OnClose += new EventHandler(STDLegalEntityAddressRowControl_onTab_OnClose);
            STDLegalEntityAddressRowControl_onTab.OnAfterSave += new RowEventHandler(STDLegalEntityAddressRowControl_onTab_OnAfterSave);


            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();

        }

        /// <summary>
        /// Reuses the already initialized editor for another row, passing the current ReadOnly
        /// state, and brings its single page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDLegalEntityAddressRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDLegalEntityAddressControl;
        }

        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up access rights for this collection type once and caches them in currentAllows;
        /// once found, later calls return true without consulting documentControl_. Rights can only
        /// make the control more restrictive: if edit is not allowed, readOnly_ becomes true, but a
        /// read-only control never becomes editable. Returns false when there is no document
        /// control or no matching entry, leaving readOnly_ unchanged.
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
        /// Always keeps the latest parameters. Before the child controls exist nothing can be
        /// localized, so applying them waits for FDInitializeComponents.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Applies the stored parameters to both child controls and sets the tab page's resources
        /// from STDLegalEntityAddressControlTab's resource set, keyed by the page's name.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(STDLegalEntityAddressControlTab));

            STDLegalEntityAddressControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageSTDLegalEntityAddressControl, "tabPageSTDLegalEntityAddressControl");
            STDLegalEntityAddressRowControl_onTab.Localize(localizeParameters_in);
        }
        //==========================Colection toolbar events==========================

        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// The grid asks for a new row. is_new marks that the editor's first save must finish an
        /// add rather than an edit.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            // Both children fill the same area, so hiding the grid and showing the tab control
            // swaps the view to the editor.
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();

        }

        private void STDLegalEntityAddressControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();

        }

        /// <summary>
        /// Handled like an edit: is_new is cleared, so a save made from here is reported to the
        /// grid as FinishEdit.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            STDLegalEntityAddressControl.Visible = false;
            tabControlMain.Visible = true;
            STDLegalEntityAddressRowControl_onTab.Focus();

        }


        //==========================Row toolbar events==========================

        private void STDLegalEntityAddressRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // A new row saved twice reports FinishAdd the first time and, since is_new is then
            // cleared, FinishEdit the second time.
            if (is_new)
            {
                STDLegalEntityAddressControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else STDLegalEntityAddressControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void STDLegalEntityAddressRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Resets the request state and returns to the grid; the editor stays initialized for
            // the next request.
            last_row = null;
            is_new = false;
            is_edit = false;
            STDLegalEntityAddressControl.Visible = true;
            tabControlMain.Visible = false;

        }

        private void tabPageSTDLegalEntityAddressControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading completes there is nothing to check. After that, cancelling when the
            // editor cannot change row keeps focus on the page.
            if (!loaded_) return;
            if (!STDLegalEntityAddressRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }



        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection to the grid and returns to the grid view; the editor and
        /// currentAllows stay as they were.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDLegalEntityAddressControl.ChangeRowCollection(rowCollection);
            STDLegalEntityAddressControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class receives the row; the view returns to the grid and the editor is not
        /// rebound.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            STDLegalEntityAddressControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDLegalEntityAddressRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
        /// Builds both children docked to fill the control, with the grid visible and the tab
        /// control hidden. ExternalRowEditor is set on the grid, whose OnExternalStart events,
        /// handled above, are what open the editor page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab_DRAFT));
            this.STDLegalEntityAddressControl = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityAddressControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDLegalEntityAddressControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDLegalEntityAddressControl.SuspendLayout();
            this.STDLegalEntityAddressRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityAddressRowControl_DRAFT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityAddressControl
            // 
            this.STDLegalEntityAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressControl.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityAddressControl.Name = "STDLegalEntityAddressControl";
            this.STDLegalEntityAddressControl.Visible = true;
            this.STDLegalEntityAddressControl.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.TabIndex = 0;
            this.STDLegalEntityAddressControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDLegalEntityAddressControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDLegalEntityAddressControl
            // 
            this.tabPageSTDLegalEntityAddressControl.Controls.Add(this.STDLegalEntityAddressRowControl_onTab);
            this.tabPageSTDLegalEntityAddressControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDLegalEntityAddressControl.Name = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDLegalEntityAddressControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDLegalEntityAddressControl.TabIndex = 0;
            this.tabPageSTDLegalEntityAddressControl.Text = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.UseVisualStyleBackColor = true;
            this.tabPageSTDLegalEntityAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDLegalEntityAddressControl_Validating);
            // 
            // STDLegalEntityAddressRowControl_onTab
            // 
            this.STDLegalEntityAddressRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDLegalEntityAddressRowControl_onTab.Name = "STDLegalEntityAddressRowControl_onTab";
            this.STDLegalEntityAddressRowControl_onTab.ShowClose = true;
            this.STDLegalEntityAddressRowControl_onTab.ShowSave = true;
            this.STDLegalEntityAddressRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDLegalEntityAddressRowControl_onTab.TabIndex = 0;
            // 
            // STDLegalEntityAddressControlTab_DRAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityAddressControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDLegalEntityAddressControlTab_DRAFT";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDLegalEntityAddressControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
