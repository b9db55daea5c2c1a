/*
 * Shows a row collection as a list and, when the list asks for an external add, edit or view,
 * swaps it for a tab holding a single-row editor. ShowData builds the list either on the calling
 * thread or on a BackgroundWorker, and OnEnd_Loading moves the final step back to the control's
 * thread and marks it loaded. The row editor is set up on the first add, edit or view and only
 * given a new row after that. A save reports the row back to the list as FinishAdd or FinishEdit,
 * and a close shows the list again. Localization parameters are stored and applied only once the
 * child controls exist.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class UCCHECK_INTERVALSControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// The list part. It is created in InitializeComponent and fills the same area as
        /// tabControlMain; only one of the two is visible at a time.
        /// </summary>
        private UCCHECK_INTERVALSControlOnTab UCCHECK_INTERVALSControl;
        
        /// <summary>
        /// Chains with null manager and document, so the constructor takes the plain
        /// InitializeComponent branch.
        /// </summary>
        public UCCHECK_INTERVALSControlTab()
            : this(null, null)
        {
        }
        /// <summary>
        /// Created on the first unsynchronized ShowData and never cleared, so later asynchronous
        /// calls do not start a second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; after that, add, edit and view call ChangeTabControls, so the
        /// editor's events are not subscribed a second time.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents, which both InitFDControls and InitTabControls call, so
        /// the controls are built and language events hooked only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// The last parameters passed to doLocalize, kept so laterDoLocalize can apply them once
        /// the controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set only in OnEnd_Loading, on the control's thread.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached entry from documentControl_.AllowedCollections; it stays null until a matching
        /// key is found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Decides whether a save is reported to the list as FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        public UCCHECK_INTERVALSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In design mode or without a manager, only the layout is built; components_created
            // stays false and no language events are hooked.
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
                Debug.WriteLine("UCCHECK_INTERVALSControlTab - controls created");
                InitializeComponent();
                // Applies a localization request that arrived through doLocalize before the
                // controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Both children forward language changes through this control's own event.
                UCCHECK_INTERVALSControl.OnLanguageChanged +=Control_OnLanguageChanged;
                UCCHECK_INTERVALSRowControl_onTab.OnLanguageChanged +=Control_OnLanguageChanged;
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        public bool Loaded { get{return loaded_;} }
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData only brings the list back in front of the editor tab.
            // Otherwise it loads now on this thread or, if unsynchronized, starts the worker.
            if (loaded_)
            {
                this.UCCHECK_INTERVALSControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if(synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not get these cultures by itself, so they are copied from the
            // interface culture before any resources are loaded there.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// When reached from another thread, this re-enters itself through Invoke, which waits
        /// until the UI-thread branch has run. Item selection is raised only if this control has
        /// focus.
        /// </summary>
        private void OnEnd_Loading()
        {

            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }  
            else
            {

                UCCHECK_INTERVALSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();

            // Adds a backslash only when PathLayouts lacks one. For example, PathLayouts "X" and a
            // mode that prints as M give "X\OBJECTTYPE.UCCHECK_INTERVALSTabControl_M_.xml"; "X\"
            // gives the same result.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts+"OBJECTTYPE.UCCHECK_INTERVALSTabControl_" + documentControl_.Mode + "_.xml":
                manager_.SessionInfo.PathLayouts+@"\OBJECTTYPE.UCCHECK_INTERVALSTabControl_" + documentControl_.Mode + "_.xml";

            UCCHECK_INTERVALSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlTab));
            // readOnly_ passed here may just have been set to true by checkAllows.
            UCCHECK_INTERVALSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            UCCHECK_INTERVALSControl.OnItemSelect +=Piece_OnItemSelect;
            UCCHECK_INTERVALSControl.OnExternalStartAdd += UCCHECK_INTERVALSControl_OnExternalStartAdd;
            UCCHECK_INTERVALSControl.OnExternalStartEdit += UCCHECK_INTERVALSControl_OnExternalStartEdit;
            UCCHECK_INTERVALSControl.OnExternalStartView += UCCHECK_INTERVALSControl_OnExternalStartView;
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));
            UCCHECK_INTERVALSControl.ShowData();
            lock(this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// One-time setup of the row editor for the first row, with its item-select, language,
        /// close and after-save handlers.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            UCCHECK_INTERVALSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlTab));
            UCCHECK_INTERVALSRowControl_onTab.ParentRowCollectionControl = this;
            UCCHECK_INTERVALSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            UCCHECK_INTERVALSRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            UCCHECK_INTERVALSRowControl_onTab.OnLanguageChanged +=UCCHECK_INTERVALSRowControl_onTab_OnLanguageChanged;
            UCCHECK_INTERVALSRowControl_onTab.OnClose += UCCHECK_INTERVALSRowControl_onTab_OnClose;
            UCCHECK_INTERVALSRowControl_onTab.OnAfterSave += UCCHECK_INTERVALSRowControl_onTab_OnAfterSave;
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the already initialized editor for another row, then selects its only tab
            // page.
            UCCHECK_INTERVALSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageUCCHECK_INTERVALSControl;
        }

        /// <summary>
        /// Looks the allowance up only while none is cached. readOnly_ can be switched on when
        /// editing is not allowed, but never back off. The result is not used by the callers in
        /// this class.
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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {

            base.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            // Before the controls exist, the parameters are only stored; FDInitializeComponents
            // applies them later.
            if(components_created)  laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            // Applies the stored parameters to the list and the editor, and the resource text to
            // the tab page.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlTab));

            UCCHECK_INTERVALSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageUCCHECK_INTERVALSControl, "tabPageUCCHECK_INTERVALSControl");
            UCCHECK_INTERVALSRowControl_onTab.Localize(localizeParameters_in);
        }

        private void UCCHECK_INTERVALSControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            // Marking the row as new makes the next save go to FinishAdd.
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            UCCHECK_INTERVALSControl.Visible = false;
            tabControlMain.Visible = true;
            UCCHECK_INTERVALSRowControl_onTab.Focus();
        }
        private void UCCHECK_INTERVALSControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            UCCHECK_INTERVALSControl.Visible = false;
            tabControlMain.Visible = true;
            UCCHECK_INTERVALSRowControl_onTab.Focus();
        }
        private void UCCHECK_INTERVALSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save from a viewed row is reported through
            // FinishEdit.
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            UCCHECK_INTERVALSControl.Visible = false;
            tabControlMain.Visible = true;
            UCCHECK_INTERVALSRowControl_onTab.Focus();
        }

        // После сохранения данных - выдать событие.
        private void UCCHECK_INTERVALSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first FinishAdd, so saving the same row again is
            // reported as an edit.
            if (is_new)
            {
                UCCHECK_INTERVALSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                UCCHECK_INTERVALSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void UCCHECK_INTERVALSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the row state and returns to the list without telling the list of any result.
            last_row = null;
            is_new = false;
            is_edit = false;
            UCCHECK_INTERVALSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageUCCHECK_INTERVALSControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, leaving the tab is always allowed. After that, the editor
            // can keep focus on the tab by refusing the row change.
            if (!loaded_) return;
            if (!UCCHECK_INTERVALSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }
        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class stores the collection, the list gets it too, and the view returns to
            // the list.
            base.ChangeRowCollection(rowCollection);
            UCCHECK_INTERVALSControl.ChangeRowCollection(rowCollection);
            UCCHECK_INTERVALSControl.Visible = true;
            tabControlMain.Visible = false;
        }
        public override void ChangeRow(IRow row)
        {
            // The base class takes the row; this control only returns to the list view.
            base.ChangeRow(row);
            UCCHECK_INTERVALSControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void UCCHECK_INTERVALSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so this branch only runs if
            // something else fills it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms designer generated stuff
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageUCCHECK_INTERVALSControl;
        private UCCHECK_INTERVALSRowControl UCCHECK_INTERVALSRowControl_onTab;
        /// <summary>
        /// Both the list and tabControlMain are docked to fill the control. The list starts visible
        /// and the tab control hidden, and the handlers above switch their Visible flags.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlTab));
            this.UCCHECK_INTERVALSControl = new UCCHECK_INTERVALSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageUCCHECK_INTERVALSControl = new System.Windows.Forms.TabPage();
            this.tabPageUCCHECK_INTERVALSControl.SuspendLayout();
            this.UCCHECK_INTERVALSRowControl_onTab = new UCCHECK_INTERVALSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // UCCHECK_INTERVALSControl
            // 
            this.UCCHECK_INTERVALSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCCHECK_INTERVALSControl.ExternalRowEditor = true;
            this.UCCHECK_INTERVALSControl.Location = new System.Drawing.Point(0, 0);
            this.UCCHECK_INTERVALSControl.Name = "UCCHECK_INTERVALSControl";
            this.UCCHECK_INTERVALSControl.Size = new System.Drawing.Size(518, 258);
            this.UCCHECK_INTERVALSControl.TabIndex = 0;
            this.UCCHECK_INTERVALSControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageUCCHECK_INTERVALSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += tabControlMain_Click;
            // 
            // tabPageUCCHECK_INTERVALSControl
            // 
            this.tabPageUCCHECK_INTERVALSControl.Controls.Add(this.UCCHECK_INTERVALSRowControl_onTab);
            this.tabPageUCCHECK_INTERVALSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageUCCHECK_INTERVALSControl.Name = "tabPageUCCHECK_INTERVALSControl";
            this.tabPageUCCHECK_INTERVALSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUCCHECK_INTERVALSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageUCCHECK_INTERVALSControl.TabIndex = 0;
            this.tabPageUCCHECK_INTERVALSControl.Text = "tabPageUCCHECK_INTERVALSControl";
            this.tabPageUCCHECK_INTERVALSControl.UseVisualStyleBackColor = true;
            this.tabPageUCCHECK_INTERVALSControl.Validating += tabPageUCCHECK_INTERVALSControl_Validating;
            // 
            // UCCHECK_INTERVALSRowControl_onTab
            // 
            this.UCCHECK_INTERVALSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCCHECK_INTERVALSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.UCCHECK_INTERVALSRowControl_onTab.Name = "UCCHECK_INTERVALSRowControl_onTab";
            this.UCCHECK_INTERVALSRowControl_onTab.ShowClose = true;
            this.UCCHECK_INTERVALSRowControl_onTab.ShowSave = true;
            this.UCCHECK_INTERVALSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.UCCHECK_INTERVALSRowControl_onTab.TabIndex = 0;
            // 
            // UCCHECK_INTERVALSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCCHECK_INTERVALSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "UCCHECK_INTERVALSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.UCCHECK_INTERVALSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageUCCHECK_INTERVALSControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
