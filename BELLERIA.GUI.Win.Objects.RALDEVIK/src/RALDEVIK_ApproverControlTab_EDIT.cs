/*
 * Shows an approver list and a row editor in the same area and switches between them. The list
 * fills the control until it raises an add, edit or view request; then the editor on a tab page
 * takes over until it is closed. Loading runs through InitFDControls, either on the calling thread
 * or on a BackgroundWorker, and ends in OnEnd_Loading, which moves to the UI thread and sets the
 * loaded flag. Child controls are built once, and localization requested before that is stored and
 * applied once they exist. The editor is built on the first request and reused after that.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// The list and the tab control are both docked to fill, so only their Visible flags decide
    /// which one the user sees; each method here that switches view sets both flags together.
    /// </summary>
    public class RALDEVIK_ApproverControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        private BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverControlOnTab RALDEVIK_ApproverControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_ApproverControl;
        private BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverRowControl_EDIT RALDEVIK_ApproverRowControl_onTab;

        /// <summary>
        /// Passing nulls means the constructor takes the InitializeComponent branch, which is the
        /// path used at design time.
        /// </summary>
        public RALDEVIK_ApproverControlTab_EDIT()
            : this(null, null)
        {
        }

        /// <summary>
        /// Stays null until the first unsynchronized ShowData call; once set, it stops a second
        /// worker from starting.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// False until the first add, edit or view request builds the editor; later requests reuse
        /// it through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row currently opened in the editor; OnClose clears it.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        private bool components_created = false;

        /// <summary>
        /// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them after the
        /// child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set only by OnEnd_Loading; ShowData and the Validating handler both check it.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection, cached by checkAllows after the first successful
        /// lookup.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Decides whether OnAfterSave finishes an add or an edit in the list.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// With a manager and outside design mode, controls are built through the guarded
        /// FDInitializeComponents; otherwise InitializeComponent runs directly and
        /// components_created stays false.
        /// </summary>
        public RALDEVIK_ApproverControlTab_EDIT(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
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

        /// <summary>
        /// Runs its body once. Localization stored by an earlier doLocalize is applied right after
        /// creation, then language-change events from both children are forwarded through
        /// Control_OnLanguageChanged.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_ApproverControlTab_EDIT - controls created");
                InitializeComponent();

                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                RALDEVIK_ApproverControl.OnLanguageChanged += Control_OnLanguageChanged;
                RALDEVIK_ApproverRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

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
        /// There are three cases. If loading is already done, it only returns to the list view. If
        /// synchronized, it loads on the calling thread. Otherwise it starts a single worker, and
        /// further unsynchronized calls made before loading ends do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_ApproverControl.Visible = true;
                tabControlMain.Visible = false;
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
                    init_worker.DoWork += init_worker_DoWork;

                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the worker thread's cultures to the interface culture first, so that localization
        /// done by InitFDControls on this thread uses that culture rather than the culture the
        /// worker starts with.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Can be reached from the worker thread; Invoke re-enters this method on the UI thread and
        /// blocks the worker until it returns. Item selection is raised only when this control has
        /// focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = OnEnd_Loading;
                Invoke(d);
            }
            else
            {
                RALDEVIK_ApproverRowControl_onTab.Visible = true;

                loaded_ = true;
                Refresh();

                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// checkAllows must run before Init, so the readOnly_ value passed to the list already
        /// reflects AllowEdit. The list's handlers are attached on each run of this method.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // Example: with PathLayouts "Layouts" and Mode "M", the file is
            // "Layouts\RALDEVIK.RALDEVIK_ApproverTabControl_M_.xml". A trailing backslash in
            // PathLayouts is not doubled.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "RALDEVIK." + "RALDEVIK_ApproverTabControl" + "_" + documentControl_.Mode + "_" + ".xml" : manager_.SessionInfo.PathLayouts + "\\RALDEVIK." + "RALDEVIK_ApproverTabControl" + "_" + documentControl_.Mode + "_" + ".xml";

            // Resources come from RALDEVIK_ApproverControlTab, the same type used by
            // InitTabControls and laterDoLocalize.
            RALDEVIK_ApproverControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverControlTab));
            RALDEVIK_ApproverControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_ApproverControl.OnItemSelect += Piece_OnItemSelect;
            RALDEVIK_ApproverControl.OnExternalStartAdd += RALDEVIK_ApproverControl_OnExternalStartAdd;
            RALDEVIK_ApproverControl.OnExternalStartEdit += RALDEVIK_ApproverControl_OnExternalStartEdit;
            RALDEVIK_ApproverControl.OnExternalStartView += RALDEVIK_ApproverControl_OnExternalStartView;

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            RALDEVIK_ApproverControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Builds the editor for the first requested row and sets tabControlsInited_, so later
        /// requests take ChangeTabControls. The closing OnEnd_Loading call makes the editor control
        /// visible and leaves loaded_ true.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            RALDEVIK_ApproverRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverControlTab));
            RALDEVIK_ApproverRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_ApproverRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            RALDEVIK_ApproverRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            RALDEVIK_ApproverRowControl_onTab.OnLanguageChanged += RALDEVIK_ApproverRowControl_onTab_OnLanguageChanged;

            RALDEVIK_ApproverRowControl_onTab.OnClose += RALDEVIK_ApproverRowControl_onTab_OnClose;
            RALDEVIK_ApproverRowControl_onTab.OnAfterSave += RALDEVIK_ApproverRowControl_onTab_OnAfterSave;

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Loads the new row into the existing editor with the current ReadOnly value and reselects
        /// its tab page.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_ApproverRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_ApproverControl;
        }

        /// <summary>
        /// Can only tighten readOnly_: a read-only control stays read-only, and an editable one
        /// becomes read-only when AllowEdit is false. For example, readOnly_ false with AllowEdit
        /// false gives true. While no entry is found it returns false, and the next call tries the
        /// lookup again.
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
            if (currentAllows != null) return true;
            else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Always stores the parameters, but applies them now only if the child controls already
        /// exist; otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Applies the stored parameters to the list and the editor, and takes the tab page caption
        /// from resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverControlTab));
            RALDEVIK_ApproverControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_ApproverControl, "tabPageRALDEVIK_ApproverControl");
            RALDEVIK_ApproverRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// An add sets is_new, so the first save reports back through FinishAdd. It then hides the
        /// list, shows the tab control and focuses the editor.
        /// </summary>
        private void RALDEVIK_ApproverControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_ApproverControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ApproverRowControl_onTab.Focus();
        }

        /// <summary>
        /// An edit clears is_new, so each save reports back through FinishEdit.
        /// </summary>
        private void RALDEVIK_ApproverControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_ApproverControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ApproverRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made from a viewed row also goes through
        /// FinishEdit.
        /// </summary>
        private void RALDEVIK_ApproverControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_ApproverControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_ApproverRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first FinishAdd, so later saves of the same row while the
        /// editor stays open are reported as edits. For example, add, save, save gives FinishAdd
        /// followed by FinishEdit.
        /// </summary>
        private void RALDEVIK_ApproverRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_ApproverControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_ApproverControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the row and mode flags and returns to the list; the editor stays built for reuse.
        /// </summary>
        private void RALDEVIK_ApproverRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            RALDEVIK_ApproverControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading finishes, leaving the page is never blocked. Afterwards, the leave is
        /// cancelled whenever the editor's CanChangeRow returns false, keeping focus on the page.
        /// </summary>
        private void tabPageRALDEVIK_ApproverControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!RALDEVIK_ApproverRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hands the new collection to the base and to the list, then returns to the list view.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_ApproverControl.ChangeRowCollection(rowCollection);
            RALDEVIK_ApproverControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class changes the row, the list view is shown again.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_ApproverControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void RALDEVIK_ApproverRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true; the base class is
        /// disposed in both cases.
        /// </summary>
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
        /// Lays out the list and the tab control at the same 518 by 258 size. The list starts
        /// visible and the tab control hidden, and the tab page's Validating handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverControlTab_EDIT));
            this.RALDEVIK_ApproverControl = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_ApproverControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_ApproverControl.SuspendLayout();
            this.RALDEVIK_ApproverRowControl_onTab = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_ApproverRowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_ApproverControl
            // 
            this.RALDEVIK_ApproverControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ApproverControl.ExternalRowEditor = true;
            this.RALDEVIK_ApproverControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_ApproverControl.Name = "RALDEVIK_ApproverControl";
            this.RALDEVIK_ApproverControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_ApproverControl.TabIndex = 0;
            this.RALDEVIK_ApproverControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_ApproverControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_ApproverControl
            // 
            this.tabPageRALDEVIK_ApproverControl.Controls.Add(this.RALDEVIK_ApproverRowControl_onTab);
            this.tabPageRALDEVIK_ApproverControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_ApproverControl.Name = "tabPageRALDEVIK_ApproverControl";
            this.tabPageRALDEVIK_ApproverControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_ApproverControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_ApproverControl.TabIndex = 0;
            this.tabPageRALDEVIK_ApproverControl.Text = "tabPageRALDEVIK_ApproverControl";
            this.tabPageRALDEVIK_ApproverControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_ApproverControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_ApproverControl_Validating);
            // 
            // RALDEVIK_ApproverRowControl_onTab
            // 
            this.RALDEVIK_ApproverRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ApproverRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_ApproverRowControl_onTab.Name = "RALDEVIK_ApproverRowControl_onTab";
            this.RALDEVIK_ApproverRowControl_onTab.ShowClose = true;
            this.RALDEVIK_ApproverRowControl_onTab.ShowSave = true;
            this.RALDEVIK_ApproverRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_ApproverRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_ApproverControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_ApproverControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_ApproverControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_ApproverControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_ApproverControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
