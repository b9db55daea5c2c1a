/*
 * Hosts a grid of FDSTATUS_STEP rows on a tab and loads it lazily. ShowData runs InitFDControls
 * either directly or on a BackgroundWorker, and the loaded_ flag stops later calls from repeating
 * a finished load. InitFDControls builds the layout settings path, initializes the inner
 * RowCollectionControl with the row collection and flags held by the base class, subscribes to its
 * events and localizes it. OnEnd_Loading then swaps the "Loading..." label for the grid on the UI
 * thread. Events from the inner control are re-raised through the base class's Rise_ methods, and
 * the Finish and ChangeRowCollection overrides pass calls down to it, so callers deal only with
 * this control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    public partial class FDSTATUS_STEPControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Passes a null manager and a null document control, which takes the disabled-preview
        /// branch of the main constructor.
        /// </summary>
        public FDSTATUS_STEPControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Signature used to marshal OnEnd_Loading back to the UI thread through Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created by the first asynchronous ShowData and kept afterwards; while it is non-null, a
        /// second worker is not started.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set to true only at the end of OnEnd_Loading; once it is set, every further ShowData
        /// call returns without doing anything.
        /// </summary>
        private bool loaded_ = false;


        /// <summary>
        /// documentControl_ is stored before InitializeComponent, and InitFDControls later reads
        /// its Mode and passes it to the inner grid, so loading needs a non-null document control.
        /// With a manager, the inner control's language change is hooked and this control is
        /// localized at once. With no manager, the grid is made visible but disabled instead of
        /// waiting for a load.
        /// </summary>
        public FDSTATUS_STEPControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            this.documentControl_ = documentControl;
            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                this.rowCollectionControlFDSTATUS_STEP.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                this.rowCollectionControlFDSTATUS_STEP.Enabled = false;
                this.rowCollectionControlFDSTATUS_STEP.Visible = true;
            }
        }

        /// <summary>
        /// Re-raises the inner control's language change as this control's own, keeping the
        /// original sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Defaults to loading on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Returns at once after a completed load. Synchronous mode runs InitFDControls inline.
        /// Asynchronous mode starts a worker only if none exists, so repeated calls during a load
        /// are ignored, and the method returns before loading has finished.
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
                if (this.init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, whose cultures do not follow the UI thread, so all three
        /// are set to the manager's interface culture first. The resource managers and the Localize
        /// call in InitFDControls then work in that culture; Localize reads
        /// Application.CurrentCulture, which now holds the value just set.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Success needs nothing here because OnEnd_Loading has already updated the UI. On failure,
        /// the worker is dropped while the control is still unloaded, so a later ShowData(false)
        /// can start a fresh one. The exception is then handed to Application.OnThreadException,
        /// which raises the Application.ThreadException event.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (!this.loaded_)
                    this.init_worker = null;
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Finishes loading on the UI thread. When called from another thread, it calls itself
        /// through Invoke, which blocks the caller until the UI thread has run it. The label is
        /// hidden and the grid shown before loaded_ is set. An item-select event is raised only if
        /// this control has focus, so a host tracking the active item learns of it once the data is
        /// ready.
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
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlFDSTATUS_STEP.Visible = true;

                // Указываем, что последовательность инициализации нашего контрола 
                // пройдена полностью (данные считаны, контролы расставлены)
                this.loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        /// <summary>
        /// Runs only while loaded_ is false. The settings file name comes from the layout helper,
        /// built from grid type FDSTATUS_STEP, the document control's mode, the manager's language
        /// code and the session's layout path, and it is given to both this control and the inner
        /// one. The inner grid is initialized before any of its events are hooked.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FDSTATUS_STEP";
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            this.rowCollectionControlFDSTATUS_STEP.ExternalRowEditor = ExternalRowEditor;
            this.rowCollectionControlFDSTATUS_STEP.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlFDSTATUS_STEP.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPControlOnTab));

            System.ComponentModel.ComponentResourceManager viResources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPControlOnTab));

            this.rowCollectionControlFDSTATUS_STEP.Init(this.guiManager_, this.rowCollection_,
                this.documentControl_, this.readOnly_, this.immediatelySave_);
            ((IActiveItem)this.rowCollectionControlFDSTATUS_STEP).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // Each inner event is routed to a handler below that re-raises it on this control, so
            // subscribers of this control see the inner grid's row operations.
            this.rowCollectionControlFDSTATUS_STEP.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnAfterSelection);
            this.rowCollectionControlFDSTATUS_STEP.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnAfterAdd);
            this.rowCollectionControlFDSTATUS_STEP.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnAfterDelete);
            this.rowCollectionControlFDSTATUS_STEP.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnAfterEdit);
            this.rowCollectionControlFDSTATUS_STEP.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnBeforeAdd);
            this.rowCollectionControlFDSTATUS_STEP.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnBeforeDelete);
            this.rowCollectionControlFDSTATUS_STEP.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnBeforeEdit);
            this.rowCollectionControlFDSTATUS_STEP.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnCancelAdd);
            this.rowCollectionControlFDSTATUS_STEP.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnCancelDelete);
            this.rowCollectionControlFDSTATUS_STEP.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnCancelEdit);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalCancelEdit);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalStartEdit);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalCancelAdd);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalStartAdd);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalCancelView);
            this.rowCollectionControlFDSTATUS_STEP.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnExternalStartView);

            this.rowCollectionControlFDSTATUS_STEP.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlFDSTATUS_STEP_OnAfterRowCollectionSelection);
            this.rowCollectionControlFDSTATUS_STEP.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlFDSTATUS_STEP_OnItemSelect);
            this.rowCollectionControlFDSTATUS_STEP.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlFDSTATUS_STEP_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // On the UI thread, OnEnd_Loading runs with this control's monitor held. When called
            // from the worker, it is marshaled without holding that lock across the blocking Invoke.
            if (this.InvokeRequired)
            {
                OnEnd_Loading();
            }
            else
            {
                lock (this)
                {
                    OnEnd_Loading();
                }
            }
        }

        /// <summary>
        /// Forwards item selection raised through the inner control's IActiveItem interface.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The loading label is re-localized only when interface localization is requested. The
        /// inner grid always receives the resource set and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager viResources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                viResources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
           rowCollectionControlFDSTATUS_STEP.InterfaceResourceSet = viResources;
           rowCollectionControlFDSTATUS_STEP.Localize(localizeParameters);
        }

	    /// <summary>
	    /// The handlers from here on re-raise the inner control's add, delete, edit, selection,
	    /// cancel and external-editor events through the base class, passing the argument object on
	    /// as received.
	    /// </summary>
	    private void rowCollectionControlFDSTATUS_STEP_OnAfterAdd(object sender, RowEventArgument e)
	    {
		    Rise_OnAfterAdd(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
	    {
		    Rise_OnAfterDelete(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnAfterEdit(object sender, RowEventArgument e)
	    {
		    Rise_OnAfterEdit(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
	    {
		    // The cast assumes that the sender, which is the inner grid, implements
		    // IRowCollectionControl; otherwise it throws InvalidCastException.
		    Rise_OnAfterRowCollectionSelection((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnAfterSelection(object sender, RowEventArgument e)
	    {
		    Rise_OnAfterSelection(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnBeforeAdd(object sender, RowCancelEventArgument e)
	    {
		    Rise_OnBeforeAdd(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnBeforeDelete(object sender, RowCancelEventArgument e)
	    {
		    Rise_OnBeforeDelete(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnBeforeEdit(object sender, RowCancelEventArgument e)
	    {
		    Rise_OnBeforeEdit(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnCancelAdd(object sender, RowEventArgument e)
	    {
		    Rise_OnCancelAdd(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnCancelDelete(object sender, RowEventArgument e)
	    {
		    Rise_OnCancelDelete(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnCancelEdit(object sender, RowEventArgument e)
	    {
		    Rise_OnCancelEdit(e);
	    }

	    /// <summary>
	    /// External-editor events also pass the inner grid as the source control, for hosts that
	    /// open their own row editor as requested by ExternalRowEditor.
	    /// </summary>
	    private void rowCollectionControlFDSTATUS_STEP_OnExternalCancelAdd(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalCancelAdd((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnExternalCancelEdit(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalCancelEdit((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnExternalCancelView(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalCancelView((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnExternalStartAdd(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalStartAdd((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnExternalStartEdit(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalStartEdit((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnExternalStartView(object sender, RowEventArgument e)
	    {
		    Rise_OnExternalStartView((IRowCollectionControl) sender, e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnItemSelect(object sender, ActiveItemArgument e)
	    {
		    Rise_OnItemSelect(e);
	    }

	    private void rowCollectionControlFDSTATUS_STEP_OnLanguageChanged(object sender, LanguageChangedArgument e)
	    {
		    Rise_OnLanguageChanged(sender, e);
	    }

    /// <summary>
    /// Completion of an externally handled add, edit or delete goes straight to the inner grid
    /// together with the dialog result.
    /// </summary>
    public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
	{
		this.rowCollectionControlFDSTATUS_STEP.FinishAdd(row, result);
	}

	public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
	{
		this.rowCollectionControlFDSTATUS_STEP.FinishEdit(row, result);
	}

	public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
	{
		this.rowCollectionControlFDSTATUS_STEP.FinishDelete(rowinfo, result);
	}

	/// <summary>
	/// Swaps the rows shown by the inner grid; the base class's rowCollection_, used in
	/// InitFDControls, is not changed here.
	/// </summary>
	public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		this.rowCollectionControlFDSTATUS_STEP.ChangeRowCollection(rowCollection);
	}
    }
}
