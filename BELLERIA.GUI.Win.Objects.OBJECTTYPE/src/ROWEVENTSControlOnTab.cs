/*
 * Hosts a row-collection grid for the "ROWEVENTS" type on a tab and loads it lazily, showing a
 * "Loading..." label until the grid is ready. ShowData runs InitFDControls either on the calling
 * thread or on a BackgroundWorker that first takes the manager's interface culture. InitFDControls
 * builds the layout settings, initializes the grid from the base's fields and subscribes to its
 * events. OnEnd_Loading then hands control back to the UI thread, swaps the label for the grid and
 * sets loaded_. After that, every grid event is passed on through the base's Rise_ methods, and
 * the Finish and ChangeRowCollection overrides are passed down to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// A wrapper around a single RowCollectionControl, so the owner talks to this control rather
    /// than to the inner grid.
    /// </summary>
    public class ROWEVENTSControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Chains with a null manager, so the constructor's else branch leaves the grid disabled
        /// but visible.
        /// </summary>
        public ROWEVENTSControlOnTab()
            : this(null, null)
        {
        }



        /// <summary>
        /// Created at most once, by the first asynchronous ShowData call, and never reset.
        /// </summary>
        private BackgroundWorker init_worker = null;


        /// <summary>
        /// Set by InitFDControls, and its FileName serves as the settings file for both this
        /// control and the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Becomes true only in the UI-thread branch of OnEnd_Loading; ShowData does nothing once
        /// it is set.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Starts hidden in InitializeComponent and is shown when loading ends.
        /// </summary>
        private RowCollectionControl rowCollectionControlROWEVENTS;
        /// <summary>
        /// The "Loading..." placeholder, hidden when loading ends.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;
        private System.ComponentModel.IContainer components = null;

        public ROWEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {

            documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                rowCollectionControlROWEVENTS.OnLanguageChanged += (new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged));

                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
            {
                if (manager == null)
                {
                    this.rowCollectionControlROWEVENTS.Enabled = false;
                    // Visible is forced on so the grid can still be seen without a manager, even
                    // though InitializeComponent starts it hidden.
                    this.rowCollectionControlROWEVENTS.Visible = true;
                }
            }

        }




        /// <summary>
        /// Passes a language change from the grid on as this control's own event.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }



        #region ~
        /// <summary>
        /// Reports whether OnEnd_Loading has finished on the UI thread, not just whether loading
        /// has started.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion


        #region ShowData
        /// <summary>
        /// Defaults to loading on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Repeat calls after a successful load are ignored.
            if (loaded_) return;




            // Runs the load on the caller's thread, but skips it while the worker is busy so that
            // the load does not run twice at once.
            if (synchronized)
            {
                // A load already running on the worker finishes on its own.
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
            }
            else
            {
                // Only the first asynchronous call starts the worker; later asynchronous calls
                // start nothing, even after the worker has finished.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }

        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {

            // The worker thread does not take the UI thread's culture, so the manager's interface
            // culture is set here before InitFDControls builds resources and localizes the grid.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;


            InitFDControls();

        }
        #endregion

        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        public delegate void OnEndHandler();


        private void OnEnd_Loading()
        {
            // True when the call comes from the worker; Invoke then runs this same method again on
            // the UI thread, where the else branch does the work.
            if (this.InvokeRequired)
            {
                ROWEVENTSControlOnTab.OnEndHandler ssh = new ROWEVENTSControlOnTab.OnEndHandler(this.OnEnd_Loading);
                this.Invoke(ssh);
            }
            else
            {
                // Swaps the placeholder label for the grid; the grid has been hidden since
                // InitializeComponent.
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlROWEVENTS.Visible = true;

                loaded_ = true;
                this.Refresh();

                // Announces this control as the active row collection only if it holds focus when
                // loading ends.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {

            // Must be set before the LayoutHelper is built, because it is one of the inputs to the
            // settings file name.
            typeName_ = "ROWEVENTS";


            // The settings file name is built from the grid layout type, the type name, the
            // document mode, the language code and the layouts path held in the session.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;



            // Replaces the true value set in InitializeComponent with whatever value the base
            // holds.
            rowCollectionControlROWEVENTS.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlROWEVENTS.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlROWEVENTS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlOnTab));
            // Passes the base's current field values, so the row collection, read-only and
            // immediate-save settings must be in place before ShowData is called.
            rowCollectionControlROWEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);


            //events

            ((IActiveItem)rowCollectionControlROWEVENTS).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            // Each handler below only forwards the event through the matching Rise_ method of the
            // base.
            this.rowCollectionControlROWEVENTS.OnAfterSelection += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnAfterSelection);
            this.rowCollectionControlROWEVENTS.OnAfterAdd += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnAfterAdd);
            this.rowCollectionControlROWEVENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlROWEVENTS_OnAfterDelete);
            this.rowCollectionControlROWEVENTS.OnAfterEdit += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnAfterEdit);
            this.rowCollectionControlROWEVENTS.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlROWEVENTS_OnBeforeAdd);
            this.rowCollectionControlROWEVENTS.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlROWEVENTS_OnBeforeDelete);
            this.rowCollectionControlROWEVENTS.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlROWEVENTS_OnBeforeEdit);
            this.rowCollectionControlROWEVENTS.OnCancelAdd += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnCancelAdd);
            this.rowCollectionControlROWEVENTS.OnCancelDelete += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnCancelDelete);
            this.rowCollectionControlROWEVENTS.OnCancelEdit += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnCancelEdit);
            this.rowCollectionControlROWEVENTS.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalCancelEdit);
            this.rowCollectionControlROWEVENTS.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalStartEdit);
            this.rowCollectionControlROWEVENTS.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalCancelAdd);
            this.rowCollectionControlROWEVENTS.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalStartAdd);
            this.rowCollectionControlROWEVENTS.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalCancelView);
            this.rowCollectionControlROWEVENTS.OnExternalStartView += new RowEventHandler(this.rowCollectionControlROWEVENTS_OnExternalStartView);
            this.rowCollectionControlROWEVENTS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlROWEVENTS_OnAfterRowCollectionSelection);
            this.rowCollectionControlROWEVENTS.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlROWEVENTS_OnItemSelect);
            this.rowCollectionControlROWEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlROWEVENTS_OnLanguageChanged);


            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // The lock is held on this instance while loading ends; from the worker, the Invoke
            // inside blocks until the UI thread has run the finishing branch.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label's resources are applied only when the interface is being localized; the grid
        /// always receives the resource manager and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlROWEVENTS.InterfaceResourceSet = resources;
            rowCollectionControlROWEVENTS.Localize(localizeParameters);
        }

        #region --rowCollectionControlROWEVENTS--

        private void rowCollectionControlROWEVENTS_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlROWEVENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlROWEVENTS_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlROWEVENTS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // Passes the inner grid, not this wrapper, as the source, and the cast fails if the
            // sender is not an IRowCollectionControl.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlROWEVENTS_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlROWEVENTS_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlROWEVENTS_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlROWEVENTS_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlROWEVENTS_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlROWEVENTS_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // The external-editor events pass on the inner grid as their source, like the
            // collection selection event.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlROWEVENTS_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        /// <summary>
        /// Raises the same item-select event as Piece_OnItemSelect, which is subscribed through the
        /// IActiveItem interface.
        /// </summary>
        private void rowCollectionControlROWEVENTS_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion

        private void rowCollectionControlROWEVENTS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        #region + Add, delete, edit .... +


        /// <summary>
        /// Добавление сформированной строки
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {

            // Passes the outcome of an add to the grid, which completes or drops the row.
            rowCollectionControlROWEVENTS.FinishAdd(row, result);
        }


        /// <summary>
        /// Редактирует выбранную строку.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            // Passes the outcome of an edit to the grid in the same way.
            rowCollectionControlROWEVENTS.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            // Passes the delete outcome and the row's info on to the grid.
            rowCollectionControlROWEVENTS.FinishDelete(rowinfo, result);
        }

        #endregion

        /// <summary>
        /// Замена коллекции строк таблицы
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Only the grid gets the new collection; the base's rowCollection_ field is not
            // touched here.
            rowCollectionControlROWEVENTS.ChangeRowCollection(rowCollection);
        }



        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only during an explicit dispose, and only when it
            // exists; the base is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid with the base's GUIObjectManager, so it must run after the base
        /// constructor. The grid starts hidden behind the label, and the label's Text is set after
        /// ApplyResources, so "Loading..." shows until doLocalize applies the resources again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlOnTab));
            this.rowCollectionControlROWEVENTS = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlROWEVENTS
            // 
            resources.ApplyResources(this.rowCollectionControlROWEVENTS, "rowCollectionControlROWEVENTS");
            this.rowCollectionControlROWEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlROWEVENTS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlROWEVENTS.Name = "rowCollectionControlROWEVENTS";
            this.rowCollectionControlROWEVENTS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlROWEVENTS.TabIndex = 1;
            this.rowCollectionControlROWEVENTS.Visible = false;
            this.rowCollectionControlROWEVENTS.ShowEditPanel = false;
            this.rowCollectionControlROWEVENTS.ExternalRowEditor = true;
            this.rowCollectionControlROWEVENTS.RowLoadStyle = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlROWEVENTS);
            this.Name = "ROWEVENTS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
