/*
 * Shows a collection of rows in a grid and swaps to a single-row editor on a tab page when the
 * grid raises an add, edit or view request. It swaps back when the editor closes or when the
 * collection or row changes. Controls are created once by FDInitializeComponents. ShowData then
 * sets up and fills the grid either directly or after a BackgroundWorker finishes, and
 * OnEnd_Loading marks the control as loaded. The row editor is set up on the first request and
 * reused for later rows. Edit permission is read from the document control's allowed collections
 * and can only turn readOnly_ on, and localization that arrives before the controls exist is
 * stored and applied when they are created.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
    /// <summary>
    /// The grid and the row editor are both children of this control, and the grid's external add,
    /// edit and view events switch between them.
    /// </summary>
    public class IXRIFEN_THERAPY_TYPEControlTab_RO : RowCollectionControlBase
    {
        #region Controls

        /// <summary>
        /// Grid over the row collection; it is visible whenever no row is open in the editor.
        /// </summary>
        private IXRIFEN_THERAPY_TYPEControlOnTab IXRIFEN_THERAPY_TYPEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_THERAPY_TYPEControl;

        private IXRIFEN_THERAPY_TYPERowControl_RO IXRIFEN_THERAPY_TYPERowControl_onTab;
        #endregion Controls

        /// <summary>
        /// Конструктор для дизайнера
        /// </summary>
        public IXRIFEN_THERAPY_TYPEControlTab_RO() : this(null, null)
        {
        }

        #region Constructors

        /// <summary>
        /// Created only on the first non-synchronized ShowData call made before loading finishes;
        /// later calls see it is not null and start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls; after that, add, edit and view requests reuse the row editor
        /// through ChangeTabControls instead of setting it up again.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent and the language event
        /// subscriptions run only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Cached by the first checkAllows call that finds an entry; while it stays null, the
        /// lookup is repeated on every call.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public IXRIFEN_THERAPY_TYPEControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // In the designer, or without a manager, only the layout is built; otherwise the full
            // creation path also localizes and wires the language events.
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
        /// Создание контролов с данными
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("IXRIFEN_THERAPY_TYPEControlTab_RO - controls created");
                InitializeComponent();
                // Applies any localization that doLocalize received before the controls existed,
                // then localizes with the current culture.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from either child control are re-raised from this control.
                IXRIFEN_THERAPY_TYPEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion Constructors

        /// <summary>
        /// Set to true only by OnEnd_Loading, after the grid has been filled or the editor set up;
        /// it is never reset in this class.
        /// </summary>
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
        /// <param name="synchronized"></param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData only returns to the grid view and sets nothing up again.
            if (loaded_)
            {
                IXRIFEN_THERAPY_TYPEControl.Visible = true;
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
                    // A second asynchronous call while the worker exists starts nothing, so setup
                    // is not run twice this way.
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

        /// <summary>
        /// Обработчик создания контролов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture; the controls themselves are built on
            // the UI thread when the worker completes.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised on the UI thread, so controls are created and filled there and errors surface.
            if (e.Error != null)
            {
                // On a worker error, the error goes to the application's thread-exception handler
                // and the controls are not set up.
                Application.OnThreadException(e.Error);
                return;
            }
            InitFDControls();
        }
        /// <summary>
        /// Окончание получения данных для всех контролов
        /// </summary>
        private void OnEnd_Loading()
        {
            // OnEnd_Loading can be reached off the UI thread, so it re-enters itself through
            // Invoke and makes its visibility and loaded_ changes on the UI thread.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                IXRIFEN_THERAPY_TYPERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The selection event is raised only when this control holds focus.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                
            }
        }
        /// <summary>
        /// Создание контролов - коллекций документов
        /// </summary>
        private void InitFDControls()
        {
            // Does nothing after the first call; it ensures the controls exist on the asynchronous
            // path as well.
            FDInitializeComponents();

            // Runs before Init so that readOnly_ already reflects the edit permission when it is
            // passed to the grid.
            checkAllows();
            // Builds the layout file path from the mode. With PathLayouts "L" and mode M it gives
            // "L\IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_M_.xml". If the path already ends in
            // a backslash, no second one is added.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + @"IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + "_.xml";
            
            // The resources come from the type IXRIFEN_THERAPY_TYPEControlTab, not from this _RO
            // type.
            IXRIFEN_THERAPY_TYPEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            IXRIFEN_THERAPY_TYPEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)IXRIFEN_THERAPY_TYPEControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd);
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit);
            IXRIFEN_THERAPY_TYPEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // The grid is filled only after its handlers are attached and the control is
            // localized.
            IXRIFEN_THERAPY_TYPEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }

        }
        /// <summary>
        /// Runs on the first add, edit or view request: it sets up the row editor with the
        /// requested row and marks the tab controls as set up, so later requests go through
        /// ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();
            IXRIFEN_THERAPY_TYPERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            IXRIFEN_THERAPY_TYPERowControl_onTab.ParentRowCollectionControl = this;
            IXRIFEN_THERAPY_TYPERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)IXRIFEN_THERAPY_TYPERowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged);
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnClose += new EventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose);
            IXRIFEN_THERAPY_TYPERowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            // Through OnEnd_Loading this also makes the editor visible and sets loaded_.
            OnEnd_Loading();

        }
        private void ChangeTabControls(IRow row)
        {
            // The reused editor gets the new row with base.ReadOnly, and the tab page is selected
            // so the editor page is shown.
            IXRIFEN_THERAPY_TYPERowControl_onTab.ChangeRow(row, base.ReadOnly);
            tabControlMain.SelectedTab = tabPageIXRIFEN_THERAPY_TYPEControl;
        }

        /// <summary>
        /// Returns true once a permission entry is cached. The presence check uses typeName_, while
        /// the value is read by rowCollection_.TypeName. If AllowEdit is false the control becomes
        /// read-only, but a control that is already read-only stays read-only even when AllowEdit
        /// is true.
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
            else
                return false;
        }


        #region Events
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion Events

        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, but applied now only if the controls exist;
            // otherwise FDInitializeComponents applies them right after creating the controls.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Both child controls get the stored parameters, while the tab page text comes from
            // the IXRIFEN_THERAPY_TYPEControlTab resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
            IXRIFEN_THERAPY_TYPEControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageIXRIFEN_THERAPY_TYPEControl, "tabPageIXRIFEN_THERAPY_TYPEControl");
            IXRIFEN_THERAPY_TYPERowControl_onTab.Localize(localizeParameters_in);
        }


        /// <summary>
        /// Marks the row as new so the next save finishes an add, then hides the grid, shows the
        /// tab and focuses the editor.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();

        }

        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
            
        }

        /// <summary>
        /// View sets the same flags as edit, so a save after a view is reported to the grid through
        /// FinishEdit.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            IXRIFEN_THERAPY_TYPEControl.Visible = false;
            tabControlMain.Visible = true;

            IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
           
        }

        /// <summary>
        /// is_new decides whether OnAfterSave calls FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// FinishAdd is called once per added row because is_new is cleared afterwards. For
        /// example, add, save and save again give FinishAdd and then FinishEdit.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                IXRIFEN_THERAPY_TYPEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                IXRIFEN_THERAPY_TYPEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the row and both flags and returns to the grid.
        /// </summary>
        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageIXRIFEN_THERAPY_TYPEControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, validation never cancels. After that, leaving the tab page
            // is cancelled while the editor refuses a row change.
            if (!loaded_) return;
            if (!IXRIFEN_THERAPY_TYPERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Switching the collection or the row always returns to the grid view and hides any
            // open editor.
            base.ChangeRowCollection(rowCollection);
            IXRIFEN_THERAPY_TYPEControl.ChangeRowCollection(rowCollection);
            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <param name="row"></param>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            IXRIFEN_THERAPY_TYPEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and the container has been
            // set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke so it can run on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Builds the grid, tab control, tab page and row editor. The grid and the tab control both
        /// fill the same area, with the grid visible and the tab control hidden at the start.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab_RO));
            this.IXRIFEN_THERAPY_TYPEControl = new BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPEControlOnTab(this.GUIObjectManager,this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_THERAPY_TYPEControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_THERAPY_TYPEControl.SuspendLayout();
            this.IXRIFEN_THERAPY_TYPERowControl_onTab = new BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPERowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_THERAPY_TYPEControl
            // 
            this.IXRIFEN_THERAPY_TYPEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_THERAPY_TYPEControl.Name = "IXRIFEN_THERAPY_TYPEControl";
            this.IXRIFEN_THERAPY_TYPEControl.Visible = true;
            this.IXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
            this.IXRIFEN_THERAPY_TYPEControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_THERAPY_TYPEControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_THERAPY_TYPEControl
            // 
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Controls.Add(this.IXRIFEN_THERAPY_TYPERowControl_onTab);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Name = "tabPageIXRIFEN_THERAPY_TYPEControl";
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Text = "tabPageIXRIFEN_THERAPY_TYPEControl";
            this.tabPageIXRIFEN_THERAPY_TYPEControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_THERAPY_TYPEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_THERAPY_TYPEControl_Validating);
            // 
            // IXRIFEN_THERAPY_TYPERowControl_onTab
            // 
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Name = "IXRIFEN_THERAPY_TYPERowControl_onTab";
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowClose = true;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowSave = true;
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_THERAPY_TYPERowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_THERAPY_TYPEControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_THERAPY_TYPEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_THERAPY_TYPEControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
