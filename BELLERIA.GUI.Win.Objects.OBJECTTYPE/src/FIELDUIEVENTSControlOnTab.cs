/*
 * Provides a tab page that shows one grid of FIELDUIEVENTS rows and shows a loading label until
 * the grid is ready. Loading is lazy: ShowData either initialises on the calling thread or starts
 * a BackgroundWorker, which sets its culture and then hands the initialisation to the UI thread
 * once the control has a handle. InitFDControls builds a layout helper from the document mode,
 * language code and layout path, and passes its settings file and the base-class state to the
 * inner grid. It then subscribes to the grid's events and localises. OnEnd_Loading then hides the
 * label, shows the grid and sets loaded_. Grid events are raised again through the base class's
 * Rise_ methods, and Finish and ChangeRowCollection calls are passed down to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Threading;
using System.Resources;

using common = BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;

using BELLERIA.Resources;
using BELLERIA.Common;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// All row editing is done by the inner grid; this class adds lazy loading, localisation and
    /// passing events and calls through.
    /// </summary>
    public class FIELDUIEVENTSControlOnTab : RowCollectionControlBase
    {
        #region Designer

        /// <summary>
        /// Starts hidden and is shown by OnEnd_Loading; with a null manager the constructor
        /// disables it and shows it at once.
        /// </summary>
        private RowCollectionControl rowCollectionControlFIELDUIEVENTS;
        /// <summary>
        /// Shown during loading; if the background worker fails, its text is replaced by the
        /// exception message.
        /// </summary>
        private Label labelProcessInfo;

        /// <summary>
        /// Chains with a null manager and document control, so only the null-manager branch of the
        /// main constructor runs.
        /// </summary>
        public FIELDUIEVENTSControlOnTab()
            :
            this((IGUIObjectManager)null, (IDocumentControl)null)
        {
        }

        #region BackgroundWorker

        /// <summary>
        /// Created at most once and never reset, so a second asynchronous ShowData call does not
        /// start another worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        
        #endregion BackgroundWorker
        
        /// <summary>
        /// Set by InitFDControls; its FileName becomes the settings file of both this control and
        /// the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        
        // Process of the control's loading
        private bool loaded_ = false;
        
        /// <summary>
        /// documentControl_ is stored before InitializeComponent so it is already set when
        /// InitFDControls reads its Mode later.
        /// </summary>
        public FIELDUIEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            :
            base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            // If DesignMode is true and a manager is given, neither branch does anything: no
            // language subscription, no localisation, and the grid stays hidden.
            if (!DesignMode && manager != null)
            {
                ((RowCollectionControlBase)rowCollectionControlFIELDUIEVENTS).OnLanguageChanged
                    += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                
                // Localises the new control right away with the application's current culture,
                // before any data is loaded.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
                {
                    rowCollectionControlFIELDUIEVENTS.Enabled = false;
                    rowCollectionControlFIELDUIEVENTS.Visible = true;
                }
        }

        /// <summary>
        /// Raises the grid's language change again, keeping the grid as the sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Properties
        /// <summary>
        /// Becomes true only at the end of OnEnd_Loading, after the grid has been made visible.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        #endregion Properties

        #region IActiveItem methods
        
        /// <summary>
        /// With no argument, loading runs on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Returns at once when already loaded. With synchronized false, the call only starts the
        /// worker and returns; Loaded stays false until the worker's work finishes.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Guards against starting the worker twice while a first asynchronous load is
                // still running.
                if (init_worker == null)
                {
                    // Создание фонового потока
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // Both handlers are attached before RunWorkerAsync so that DoWork and the
                    // completion event are not missed.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        #region BackgroundWorker methods

        /// <summary>
        /// Runs on a thread-pool thread. The worker's culture is set first; the initialisation
        /// itself touches controls, so once the control has a handle it is marshalled to the UI
        /// thread.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // inheriting the language parameters of the main control
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            // Culture settings are per thread, so the worker's thread is set to the manager's
            // interface culture on its own.
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // If the control has no handle yet, InvokeRequired is false and the whole
            // initialisation, OnEnd_Loading included, runs on the worker thread. An exception
            // thrown inside Invoke comes back to this thread and reaches the completion handler as
            // e.Error.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is reported in place of the loading notice.
            if (e.Error != null)
                labelProcessInfo.Text = e.Error.Message;
        }
        private void OnEnd_Loading()
        {
            // Control members are touched only on the UI thread, so a call from any other thread
            // is marshalled there with a blocking Invoke.
            if (InvokeRequired)
            {
                OnEndHandler OnEnd_LoadingDelegate = new OnEndHandler(OnEnd_Loading);
                this.Invoke(OnEnd_LoadingDelegate, new object[] { });
            }
            else
            {
                // The label and the grid occupy the same area, so the label is hidden before the
                // grid is shown.
                labelProcessInfo.Visible = false;
                
                rowCollectionControlFIELDUIEVENTS.Visible = true;
                
                // Set only after the grid is visible, so the guards in ShowData and InitFDControls
                // block any further initialisation.
                loaded_ = true;
                Refresh();

                // Only when this control has focus, it tells the owner that it is the active
                // row-collection item now that data is ready.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        #endregion BackgroundWorker methods


        /// <summary>
        /// Runs on the UI thread or, before a handle exists, on the worker thread. It must run
        /// once, which the loaded_ check enforces.
        /// </summary>
        private void InitFDControls()
        {
            if (loaded_)
                return;

            // typeName_ must be set before the layout helper is built, because the helper takes it
            // as its type name.
            this.typeName_ = "FIELDUIEVENTS";

            // Needs documentControl_, manager_ and manager_.SessionInfo to be non-null; the layout
            // file depends on grid layout, type name, document mode, language code and layout
            // path.
            this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid
                , typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);

            this.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFIELDUIEVENTS.ExternalRowEditor = ExternalRowEditor;
            // This control and the grid share one settings file, so both read and write the same
            // layout.
            rowCollectionControlFIELDUIEVENTS.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlFIELDUIEVENTS.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDUIEVENTSControlOnTab));


            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDUIEVENTSControlOnTab));
            
            // Init receives the row collection and the read-only and immediate-save flags held by
            // the base class. The event handlers below are attached afterwards, so events the grid
            // raises during Init are not passed on.
            rowCollectionControlFIELDUIEVENTS.Init(this.guiManager_, this.rowCollection_,
                this.documentControl_, readOnly_, immediatelySave_);

            // Item selection from the grid goes up through Rise_OnItemSelect, as in the handler
            // attached further down.
            rowCollectionControlFIELDUIEVENTS.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            this.rowCollectionControlFIELDUIEVENTS.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnAfterSelection);
            this.rowCollectionControlFIELDUIEVENTS.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnAfterAdd);
            this.rowCollectionControlFIELDUIEVENTS.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnAfterDelete);
            this.rowCollectionControlFIELDUIEVENTS.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnAfterEdit);
            this.rowCollectionControlFIELDUIEVENTS.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnBeforeAdd);
            this.rowCollectionControlFIELDUIEVENTS.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnBeforeDelete);
            this.rowCollectionControlFIELDUIEVENTS.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnBeforeEdit);
            this.rowCollectionControlFIELDUIEVENTS.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnCancelAdd);
            this.rowCollectionControlFIELDUIEVENTS.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnCancelDelete);
            this.rowCollectionControlFIELDUIEVENTS.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnCancelEdit);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalCancelEdit);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalStartEdit);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalCancelAdd);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalStartAdd);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalCancelView);
            this.rowCollectionControlFIELDUIEVENTS.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnExternalStartView);
            this.rowCollectionControlFIELDUIEVENTS.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlFIELDUIEVENTS_OnAfterRowCollectionSelection);
            this.rowCollectionControlFIELDUIEVENTS.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlFIELDUIEVENTS_OnItemSelect);
            this.rowCollectionControlFIELDUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlFIELDUIEVENTS_OnLanguageChanged);


            // A second localisation, this time using the manager's multi-language setting, after
            // the grid has been initialised.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // Locks on this instance while the loading is finished, so other code that locks on
            // the same instance waits until loaded_ is set.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Label resources are applied only when interface localisation is requested. The grid
        /// always gets a fresh resource set and the same parameters, so it localises its own
        /// columns.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Create an instance of a ResourceManager
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDUIEVENTSControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlFIELDUIEVENTS.InterfaceResourceSet = resources;

            rowCollectionControlFIELDUIEVENTS.Localize(localizeParameters);
        }
        /// <summary>
        /// The after, before and cancel handlers below pass the same argument object up, without
        /// the sender.
        /// </summary>
        private void rowCollectionControlFIELDUIEVENTS_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The cast assumes the sender is the grid; any other sender type throws
            // InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        /// <summary>
        /// The external add, edit and view handlers pass the grid, cast to IRowCollectionControl,
        /// together with the argument.
        /// </summary>
        private void rowCollectionControlFIELDUIEVENTS_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlFIELDUIEVENTS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        /// <summary>
        /// An owner that finished an external add passes the dialog result here; the grid itself
        /// completes or rolls back the row.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlFIELDUIEVENTS.FinishAdd(row, result);
        }
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlFIELDUIEVENTS.FinishEdit(row, result);
        }
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFIELDUIEVENTS.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// Changing the collection is left to the grid; the base class's stored collection is not
        /// updated here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlFIELDUIEVENTS.ChangeRowCollection(rowCollection);
        }
        #endregion IActiveItem methods

        #region IDispose methods
        
        /// <summary>
        /// base.Dispose is called whether or not disposing is true, so the base class always cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Resources are applied before the explicit property values, so those values win. The grid
        /// starts hidden and fills the control, and the label starts visible at the top left with
        /// the loading text. The label is added first, which places it in front of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDUIEVENTSControlOnTab));
            this.rowCollectionControlFIELDUIEVENTS = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new Label();
            this.SuspendLayout();

            resources.ApplyResources(this.rowCollectionControlFIELDUIEVENTS, "rowCollectionControlFIELDUIEVENTS");
            this.rowCollectionControlFIELDUIEVENTS.Dock = DockStyle.Fill;
            this.rowCollectionControlFIELDUIEVENTS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELDUIEVENTS.Name = "rowCollectionControlFIELDUIEVENTS";
            this.rowCollectionControlFIELDUIEVENTS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELDUIEVENTS.TabIndex = 1;
            this.rowCollectionControlFIELDUIEVENTS.Visible = false;
            this.rowCollectionControlFIELDUIEVENTS.ShowEditPanel = false;
            this.rowCollectionControlFIELDUIEVENTS.ExternalRowEditor = true;
            this.rowCollectionControlFIELDUIEVENTS.RowLoadStyle = true;
            
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";

            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELDUIEVENTS);
            this.Name = "FIELDUIEVENTS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion IDispose methods

        #endregion Designer

        /// <summary>
        /// Parameterless delegate used to hand InitFDControls and OnEnd_Loading to Invoke.
        /// </summary>
        public delegate void OnEndHandler();
    }
}
