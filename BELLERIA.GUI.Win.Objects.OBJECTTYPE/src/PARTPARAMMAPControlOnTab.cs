/*
 * A tab page that shows the PARTPARAMMAP row collection in one embedded RowCollectionControl grid
 * and relays that grid's events and commands through the base control. Loading is deferred until
 * ShowData, which runs InitFDControls either directly or from a BackgroundWorker that marshals the
 * work back to the UI thread. InitFDControls builds the grid layout settings and initialises the
 * grid from state the base control holds. It then hooks every grid event to the matching Rise_
 * call and ends in OnEnd_Loading, which swaps the "Loading..." label for the grid and sets
 * loaded_. The Finish* and ChangeRowCollection overrides pass the caller's result or collection
 * straight to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Objects;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class PARTPARAMMAPControlOnTab : RowCollectionControlBase
    {
        #region Ctor

        public PARTPARAMMAPControlOnTab()
            : this(null, null)
        {}

        /// <summary>
        /// Created on the first asynchronous ShowData and never replaced, so a later asynchronous
        /// request does not start it again.
        /// </summary>
        private BackgroundWorker init_worker = null;
  

        /// <summary>
        /// Null until InitFDControls runs; its FileName becomes the settings file of both this
        /// control and the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only in OnEnd_Loading, after the grid is shown; ShowData returns at once while it is
        /// true.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// The parameterless constructor passes null for both arguments, so it takes the manager ==
        /// null branch. documentControl_ is stored before InitializeComponent, and InitFDControls
        /// reads it later, so it must be non-null before ShowData is called.
        /// </summary>
        public PARTPARAMMAPControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {          
            this.documentControl_ = documentControl;
            
            this.InitializeComponent();
            
            if ((!this.DesignMode) && (manager != null))
            {
                // InitFDControls later attaches a second handler that forwards the same event, so
                // after loading both handlers run for each change.
                this.rowCollectionControlPARTPARAMMAP.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);                          
                ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is disabled and shown empty; InitializeComponent had
                // hidden it.
                this.rowCollectionControlPARTPARAMMAP.Enabled = false;
                this.rowCollectionControlPARTPARAMMAP.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }


        #endregion

        #region Properties
        public bool Loaded
        {
            get { return loaded_; }
        }
        #endregion

        public void ShowData()
        {
            this.ShowData(true);
        }

        /// <summary>
        /// The guard also rejects a call while the worker is busy. Because the worker blocks in
        /// Invoke until InitFDControls finishes on the UI thread, IsBusy stays true for the whole
        /// load, and a second ShowData in that time does nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_ || (this.init_worker != null && this.init_worker.IsBusy)) return;

            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    // Only DoWork is handled; completion is signalled through OnEnd_Loading and
                    // loaded_, not through RunWorkerCompleted.
                    this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }

        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the culture of the UI thread, so it is set from the
            // manager here; the initialisation itself touches controls and, once they have a
            // handle, is run on the thread that owns them.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;            
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
                            
            // When the control has no handle yet, InvokeRequired is false and InitFDControls runs
            // on the worker thread, under the culture set just above.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(this.InitFDControls));
            else
                this.InitFDControls();
        }

        #region on_end
        /// <summary>
        /// Делегат для асинхронного вызова
        /// </summary>
        public delegate void OnEndHandler();


        /// <summary>
        /// Асинхронный вызов
        /// </summary>
        private void OnEnd_Loading()
        {
            // Re-enters itself through Invoke so that the label, the grid and loaded_ are only
            // touched on the thread that owns the control.
            if (this.InvokeRequired)
            {
                OnEndHandler h = new OnEndHandler(OnEnd_Loading);
                this.Invoke(h);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlPARTPARAMMAP.Visible = true;
                // loaded_ is set after the grid is made visible, so Loaded being true means the
                // grid is already shown.
                loaded_ = true;
                this.Refresh();

                // The active-item notice is raised only if this control has focus when loading
                // ends.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion

        /// <summary>
        /// Needs manager_ and documentControl_ to be non-null, since the LayoutHelper is built from
        /// the document mode, the language code and the session layout path. Handlers are attached
        /// here, and the loaded_ guard in ShowData keeps a completed load from running again.
        /// </summary>
        private void InitFDControls()
        {
            this.typeName_ = "PARTPARAMMAP";

            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;

            //Инициализация RowCollectionControl
            this.rowCollectionControlPARTPARAMMAP.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlPARTPARAMMAP.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlPARTPARAMMAP.InterfaceResourceSet = new ComponentResourceManager(typeof(PARTPARAMMAPControlOnTab));
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(PARTPARAMMAPControlOnTab));

            // The grid gets the settings file and resource set first. It is then initialised with
            // the GUI manager, row collection, read-only and immediate-save flags held by the base
            // class.
            this.rowCollectionControlPARTPARAMMAP.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);

            // Together with the handler at the end of this list, OnItemSelect gets two
            // subscribers, and both call Rise_OnItemSelect.
            this.rowCollectionControlPARTPARAMMAP.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);

            //Подключение событий RowCollectionControl
            this.rowCollectionControlPARTPARAMMAP.OnAfterSelection += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnAfterSelection);
            this.rowCollectionControlPARTPARAMMAP.OnAfterAdd += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnAfterAdd);
            this.rowCollectionControlPARTPARAMMAP.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPARTPARAMMAP_OnAfterDelete);
            this.rowCollectionControlPARTPARAMMAP.OnAfterEdit += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnAfterEdit);
            this.rowCollectionControlPARTPARAMMAP.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPARTPARAMMAP_OnBeforeAdd);
            this.rowCollectionControlPARTPARAMMAP.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPARTPARAMMAP_OnBeforeDelete);
            this.rowCollectionControlPARTPARAMMAP.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPARTPARAMMAP_OnBeforeEdit);
            this.rowCollectionControlPARTPARAMMAP.OnCancelAdd += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnCancelAdd);
            this.rowCollectionControlPARTPARAMMAP.OnCancelDelete += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnCancelDelete);
            this.rowCollectionControlPARTPARAMMAP.OnCancelEdit += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnCancelEdit);
            this.rowCollectionControlPARTPARAMMAP.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalCancelEdit);
            this.rowCollectionControlPARTPARAMMAP.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalStartEdit);
            this.rowCollectionControlPARTPARAMMAP.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalCancelAdd);
            this.rowCollectionControlPARTPARAMMAP.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalStartAdd);
            this.rowCollectionControlPARTPARAMMAP.OnExternalCancelView += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalCancelView);
            this.rowCollectionControlPARTPARAMMAP.OnExternalStartView += new RowEventHandler(rowCollectionControlPARTPARAMMAP_OnExternalStartView);
            this.rowCollectionControlPARTPARAMMAP.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPARTPARAMMAP_OnAfterRowCollectionSelection);
            this.rowCollectionControlPARTPARAMMAP.OnItemSelect += new ActiveItemHandler(rowCollectionControlPARTPARAMMAP_OnItemSelect);
            this.rowCollectionControlPARTPARAMMAP.OnLanguageChanged += new LanguageChanged(rowCollectionControlPARTPARAMMAP_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));
          

            // OnEnd_Loading is called while holding the lock on this control. A background load
            // runs this method on the UI thread (before the control has a handle it needs no
            // Invoke), so the lock is not held while Invoke waits for the UI thread.
            lock (this)
            {
                OnEnd_Loading();
            }

        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// A new resource manager is built on each call and replaces the one InitFDControls gave
        /// the grid. Label texts are reapplied only when LocalizeInterface is set, but the grid is
        /// always localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(PARTPARAMMAPControlOnTab));
            
            if (localizeParameters.LocalizeInterface)
            {
                resourceManager.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            this.rowCollectionControlPARTPARAMMAP.InterfaceResourceSet = resourceManager;
            this.rowCollectionControlPARTPARAMMAP.Localize(localizeParameters);
        }

        private void rowCollectionControlPARTPARAMMAP_OnAfterAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            this.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnAfterEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The grid that raised the event is passed on as the source, so the cast expects the
            // sender to be an IRowCollectionControl; the external start and cancel handlers below
            // do the same.
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnAfterSelection(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnCancelDelete(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalCancelView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTPARAMMAP_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// This second language handler is attached in InitFDControls, alongside the one the
        /// constructor attaches.
        /// </summary>
        private void rowCollectionControlPARTPARAMMAP_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }


        #region ISubordinateControl Members
        /// <summary>
        /// The result of an external add, edit or delete, as a DialogResult, is handed to the grid,
        /// which completes or drops the pending row.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlPARTPARAMMAP.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlPARTPARAMMAP.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlPARTPARAMMAP.FinishDelete(rowinfo, result);
        }
        #endregion

        #region IChangeRowCollection Members
        /// <summary>
        /// The new collection goes straight to the grid; the base class's rowCollection_ is not
        /// replaced here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlPARTPARAMMAP.ChangeRowCollection(rowCollection);
        }
        #endregion

        /// <summary>
        /// Disposes the components container when one exists, then lets the base release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run after the base constructor, because the grid is created with the
        /// GUIObjectManager from the base. Resources are applied before the explicit property
        /// assignments, so those assignments win. For example, the label shows "Loading..." until
        /// doLocalize reapplies its resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTPARAMMAPControlOnTab));
            this.rowCollectionControlPARTPARAMMAP = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlPARTPARAMMAP
            // 
            resources.ApplyResources(this.rowCollectionControlPARTPARAMMAP, "rowCollectionControlPARTPARAMMAP");
            this.rowCollectionControlPARTPARAMMAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlPARTPARAMMAP.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlPARTPARAMMAP.Name = "rowCollectionControlPARTPARAMMAP";
            this.rowCollectionControlPARTPARAMMAP.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlPARTPARAMMAP.TabIndex = 1;
            this.rowCollectionControlPARTPARAMMAP.Visible = false;
            this.rowCollectionControlPARTPARAMMAP.ShowEditPanel = false;
            this.rowCollectionControlPARTPARAMMAP.ExternalRowEditor = true;
            this.rowCollectionControlPARTPARAMMAP.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // PARTPARAMMAPControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlPARTPARAMMAP);
            this.Name = "PARTPARAMMAP";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        
        /// <summary>
        /// Starts hidden and disabled for editing of its own panel; OnEnd_Loading makes it visible
        /// once data is initialised.
        /// </summary>
        private RowCollectionControl rowCollectionControlPARTPARAMMAP;
        /// <summary>
        /// Added to Controls before the docked grid, so it sits above the grid in z-order while
        /// loading; OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;
    }
}
