/*
 * Shows a row collection as a list and, in the same space, a tab page holding a single-row control
 * when the list asks to add, edit or view a row. Both views fill the control, and only their
 * Visible flags decide which one shows. Child controls are built once by FDInitializeComponents.
 * ShowData then initializes the list, either at once or through a background worker that hands the
 * work back to the UI thread. is_new records how the open row was started, so that a save is
 * reported to the list as a finished add or a finished edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControlBase;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Objects;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public class RALDEVIK_MLOGControlTab_RO : RowCollectionControlBase
    {

        /// <summary>
        /// Parameterless delegate used with Invoke to run InitFDControls and OnEnd_Loading on the
        /// UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        #region Components

        private RALDEVIK_MLOGControlOnTab RALDEVIK_MLOGControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_MLOGControl;
        private RALDEVIK_MLOGRowControl_RO RALDEVIK_MLOGRowControl_onTab;

        #endregion

        #region Init

        /// <summary>
        /// Passes nulls, so the guiObjectManager check below fails and only InitializeComponent
        /// runs; components_created stays false.
        /// </summary>
        public RALDEVIK_MLOGControlTab_RO()
            : this( null, null )
        {
          
        }
        public RALDEVIK_MLOGControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl
                                    )
        {
            // Stored before any child control is built, because InitializeComponent constructs the
            // children from this control's GUIObjectManager and DocumentControl.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With a manager and outside design mode, the guarded FDInitializeComponents builds
            // the controls and also wires localization and language-change forwarding; otherwise
            // only the designer layout is built.
            if (!DesignMode && (guiObjectManager != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }
        #endregion
        #region Events
        #region Base
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Created only by the first ShowData(false) call, so repeated asynchronous calls do not
        /// start a second initialization.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set after the row control's first Init, so later rows go through ChangeTabControls
        /// instead of a second Init and a second set of event subscriptions.
        /// </summary>
        bool tabControlsInited_ = false;
        BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so the child controls are created once, and tells
        /// doLocalize whether to apply parameters now or keep them for later.
        /// </summary>
        bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept until the controls exist and then applied by
        /// laterDoLocalize.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;


        private void FDInitializeComponents()
        {
            if (components_created == false)
            {
                Debug.WriteLine("RALDEVIK_MLOGControlTab_RO - controls created");
                InitializeComponent();
                // Parameters stored by an earlier doLocalize are applied right after the controls
                // exist, before localizing to the current culture.
                if ( localizeParameters_in != null )
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes from both child controls are re-raised as this control's own
                // event.
                RALDEVIK_MLOGControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        /// <summary>
        /// Becomes true in OnEnd_Loading, once the list has been initialized and shown.
        /// </summary>
        bool loaded_ = false;
        public bool Loaded{ get{ return loaded_;}}

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only switches back to the list view. Before that, true initializes on
        /// the calling thread, while false starts a worker whose only job is to call back into the
        /// UI thread; another false call while that worker exists does nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if( this.loaded_ )
            {
                this.RALDEVIK_MLOGControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the interface culture by default. It is set here so
            // that this thread follows the user's language; the controls are built on the UI thread.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls has finished on the UI thread.
            this.Invoke(new OnEndHandler(InitFDControls));
        }

        /// <summary>
        /// The background worker hands InitFDControls to the UI thread, so this runs there. A call
        /// from another thread re-enters itself on the UI thread through Invoke before touching
        /// controls.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.RALDEVIK_MLOGRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Selection is announced only if this control has focus when loading ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: the controls must exist and checkAllows must have adjusted readOnly_
        /// before the list's Init receives it.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // Both forms of PathLayouts give the same file. "Layouts" and "Layouts\" each become
            // "Layouts\RALDEVIK.RALDEVIK_MLOGTabControl_<Mode>_.xml", so each document mode
            // keeps its own layout.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") 
                ? manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + @"\RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml";

            // Texts come from RALDEVIK_MLOGControlTab's resources, not from this class's
            // resources.
            this.RALDEVIK_MLOGControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            this.RALDEVIK_MLOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            // Подписка на события дочернего объекта
            this.RALDEVIK_MLOGControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.RALDEVIK_MLOGControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartAdd);
            this.RALDEVIK_MLOGControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartEdit);
            this.RALDEVIK_MLOGControl.OnExternalStartView += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartView);

            // Локализация и т.д.
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            RALDEVIK_MLOGControl.ShowData();

            // OnEnd_Loading sets loaded_ and shows the row control; it runs while holding this
            // control's monitor.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs only for the first row opened from the list. It initializes the row control with
        /// that row, wires its events once and calls OnEnd_Loading, which sets loaded_ and the row
        /// control's visibility again.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();
            this.RALDEVIK_MLOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            this.RALDEVIK_MLOGRowControl_onTab.ParentRowCollectionControl = this;
            this.RALDEVIK_MLOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
        
            // Подписка на события дочернего объекта
            RALDEVIK_MLOGRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged);
            RALDEVIK_MLOGRowControl_onTab.OnClose += new System.EventHandler(RALDEVIK_MLOGRowControl_onTab_OnClose);
            RALDEVIK_MLOGRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_MLOGRowControl_onTab_OnAfterSave);

            // Локализация
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// For later rows, the row control that is already initialized switches rows using the
        /// current ReadOnly, and the single tab page is selected again.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            this.RALDEVIK_MLOGRowControl_onTab.ChangeRow(row, ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPageRALDEVIK_MLOGControl;
        }

        BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up access rights once and caches them. When rights are found, readOnly_ can only
        /// be turned on (edit not allowed), never off. Without a document control or a matching
        /// entry, currentAllows stays null, the method returns false, and the lookup is tried again
        /// on the next call.
        /// </summary>
        private bool checkAllows()
        {
            #region попытка получить права на таблицу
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
            #endregion   
            if (currentAllows != null) return true;
            else return false;
        }
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #region LocalizableControlBase

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            this.localizeParameters_in = localizeParameters;
            // Before the controls exist, the parameters are only stored; FDInitializeComponents
            // applies them after creation.
            if( this.components_created ) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            RALDEVIK_MLOGControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_MLOGControl, "tabPageRALDEVIK_MLOGControl");
            this.RALDEVIK_MLOGRowControl_onTab.Localize(localizeParameters_in);
        }
        #endregion

        bool is_new = false;
        bool is_edit = false;

        /// <summary>
        /// Starting an add marks the row as new, so the next save is reported with FinishAdd; the
        /// first opened row initializes the tab, and later rows reuse it.
        /// </summary>
        private void RALDEVIK_MLOGControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.RALDEVIK_MLOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Editing clears is_new, so a save from here is reported with FinishEdit.
        /// </summary>
        private void RALDEVIK_MLOGControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.RALDEVIK_MLOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Viewing sets the same flags as editing, so a save reached from here is also reported
        /// with FinishEdit.
        /// </summary>
        private void RALDEVIK_MLOGControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.RALDEVIK_MLOGControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save. For example, if an added row is saved twice, the
        /// first save calls FinishAdd and the second calls FinishEdit.
        /// </summary>
        private void RALDEVIK_MLOGRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else RALDEVIK_MLOGControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the open-row state and shows the list again; the tab stays initialized for the
        /// next row.
        /// </summary>
        private void RALDEVIK_MLOGRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            this.RALDEVIK_MLOGControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading, leaving the page is never blocked; afterwards, leaving is cancelled
        /// whenever the row control reports that it cannot change rows.
        /// </summary>
        private void tabPageRALDEVIK_MLOGControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (loaded_ == false) return;
            if (!RALDEVIK_MLOGRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
        
        }        

        #region REDEFINE
        /// <summary>
        /// The list takes the new collection and becomes the visible view; is_new, is_edit and
        /// last_row are left as they are.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.RALDEVIK_MLOGControl.ChangeRowCollection(rowCollection);

            this.RALDEVIK_MLOGControl.Visible = true;
            this.tabControlMain.Visible = false;
                
        }
        /// <summary>
        /// Only base handling plus a switch back to the list; the row control on the tab is not
        /// given the row here.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            this.RALDEVIK_MLOGControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
        #endregion

        private void RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab_RO));
            this.RALDEVIK_MLOGControl = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_MLOGControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_MLOGControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_MLOGControl.SuspendLayout();
            this.RALDEVIK_MLOGRowControl_onTab = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_MLOGRowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_MLOGControl
            // 
            this.RALDEVIK_MLOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_MLOGControl.ExternalRowEditor = true;
            this.RALDEVIK_MLOGControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_MLOGControl.Name = "RALDEVIK_MLOGControl";
            this.RALDEVIK_MLOGControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_MLOGControl.TabIndex = 0;
            this.RALDEVIK_MLOGControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_MLOGControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_MLOGControl
            // 
            this.tabPageRALDEVIK_MLOGControl.Controls.Add(this.RALDEVIK_MLOGRowControl_onTab);
            this.tabPageRALDEVIK_MLOGControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_MLOGControl.Name = "tabPageRALDEVIK_MLOGControl";
            this.tabPageRALDEVIK_MLOGControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_MLOGControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_MLOGControl.TabIndex = 0;
            this.tabPageRALDEVIK_MLOGControl.Text = "tabPageRALDEVIK_MLOGControl";
            this.tabPageRALDEVIK_MLOGControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_MLOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_MLOGControl_Validating);
            // 
            // RALDEVIK_MLOGRowControl
            // 
            this.RALDEVIK_MLOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_MLOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_MLOGRowControl_onTab.Name = "RALDEVIK_MLOGRowControl_onTab";
            this.RALDEVIK_MLOGRowControl_onTab.ShowClose = true;
            this.RALDEVIK_MLOGRowControl_onTab.ShowSave = true;
            this.RALDEVIK_MLOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_MLOGRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_MLOGControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_MLOGControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_MLOGControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_MLOGControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_MLOGControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
