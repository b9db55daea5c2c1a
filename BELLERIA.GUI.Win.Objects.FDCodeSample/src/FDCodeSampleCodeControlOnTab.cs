using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.FDCodeSample;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;



using BELLERIA.Resources;

using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;



namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
    // document(RowCollection of FDCodeSampleCode) control using in document.
	public partial class FDCodeSampleCodeControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so OnEnd_Loading can hand itself to
        /// Control.Invoke when it is called off the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        private RowCollectionControl rowCollectionControlFDCodeSampleCode;
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Stays null until the first call to ShowData that does not load on the calling thread; it
        /// is never set back to null, so afterwards its IsBusy flag decides whether a synchronous
        /// ShowData may load directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file both for this control
        /// and for the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set to true only by OnEnd_Loading on the UI thread and never cleared here, so after the
        /// first completed load every ShowData call returns at once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes a null manager and a null document control, so the constructor takes its manager
        /// == null branch.
        /// </summary>
        public FDCodeSampleCodeControlOnTab()
            : this(null, null)
        {
        }
		
		/// <summary>
		/// The base constructor runs first with the manager, and only then does InitializeComponent
		/// build the inner grid from this.GUIObjectManager. The document control is stored before
		/// either is used, because InitFDControls later reads its Mode.
		/// </summary>
		public FDCodeSampleCodeControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base (manager)
		{
            documentControl_ = documentControl;

			InitializeComponent();

            // isn't run from editor and manager isn't nothing.
            if (!DesignMode && manager != null)
            {
                // subscribe for language changending.
                rowCollectionControlFDCodeSampleCode.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                // Localizes only outside the designer and only when a manager exists. When
                // DesignMode is true and a manager is given, neither branch runs and the grid
                // stays hidden as the designer left it.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            // constructed without a manager
            else
                if (manager == null)
            {
                // With no manager there is nothing to load from, so the grid is shown at once but
                // disabled, and loaded_ stays false.
                rowCollectionControlFDCodeSampleCode.Enabled = false;
                rowCollectionControlFDCodeSampleCode.Visible = true;
            }
		}

        /// <summary>
        /// Relays the inner grid's language change upward and keeps the original sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // transfer event of row's label (up to a row, up to a row collection control etc)
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// The no-argument form asks for a load on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Traced cases: (true, no worker) loads at once on the caller's thread; (true, worker
        /// busy) falls through to the else branch and does nothing because the worker exists;
        /// (false, no worker) starts the worker; a call after loading has ended returns at the
        /// first check.
        /// </summary>
        public void ShowData(Boolean synchronized)
        {
            if (loaded_)
                return;

            // A synchronous request is turned into the else branch only while a worker is still
            // running, so the same load cannot start twice at the same time.
            if (synchronized && (init_worker == null || !init_worker.IsBusy))
            {
                InitFDControls();
            }
            else
            {
                // The worker is created and started only once; later calls made before loading
                // finishes do nothing (a synchronous one leaves the loading to it), and a finished
                // worker is never started again.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();

                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. Setting Application.CurrentCulture and the thread's cultures
        /// here makes the Application.CurrentCulture read inside InitFDControls return the
        /// interface culture rather than the worker thread's default.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // do work
            InitFDControls();
        }

        /// <summary>
        /// Off the UI thread it calls itself again through Invoke, which blocks the worker until
        /// that run returns; on the UI thread it hides the label, shows the grid, sets loaded_ and
        /// repaints.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler dd = OnEnd_Loading;
                this.Invoke(dd);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlFDCodeSampleCode.Visible = true;
                loaded_ = true;
                this.Refresh();

                // report this control as the active item
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: the type name must be set before LayoutHelper is built, the settings
        /// file and resource set must be given before the grid's Init, the handlers are attached
        /// after Init, and OnEnd_Loading comes last so the grid becomes visible only when it is set
        /// up.
        /// </summary>
        private void InitFDControls()
        {
            // Serves as the key LayoutHelper uses to pick this grid's layout file.
            typeName_ = "FDCodeSampleCode";

            // Chooses the grid layout from the type name, the document control's mode, the
            // manager's language code and the session's layouts path.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            SettingsFile = layoutHelper_.FileName;

            // Replaces the value true that the designer set on the inner grid with this control's
            // own ExternalRowEditor value.
            rowCollectionControlFDCodeSampleCode.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFDCodeSampleCode.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFDCodeSampleCode.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlOnTab));

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlOnTab));

            // Reads the base class's manager, rows, document control, read-only flag and
            // immediate-save flag at this moment. After loading, a new row collection reaches the
            // grid only through ChangeRowCollection.
            rowCollectionControlFDCodeSampleCode.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // subscribe for controls' events
            rowCollectionControlFDCodeSampleCode.OnItemSelect +=
                            new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Every grid event gets a handler that raises the matching event of this control, so
            // listeners attach to this tab control and never to the inner grid.
            rowCollectionControlFDCodeSampleCode.OnAfterSelection +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnAfterSelection);
            rowCollectionControlFDCodeSampleCode.OnAfterAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnAfterAdd);
            rowCollectionControlFDCodeSampleCode.OnAfterDelete +=
                new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFDCodeSampleCode_OnAfterDelete);
            rowCollectionControlFDCodeSampleCode.OnAfterEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnAfterEdit);
            rowCollectionControlFDCodeSampleCode.OnBeforeAdd +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCode_OnBeforeAdd);
            rowCollectionControlFDCodeSampleCode.OnBeforeDelete +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCode_OnBeforeDelete);
            rowCollectionControlFDCodeSampleCode.OnBeforeEdit +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleCode_OnBeforeEdit);
            rowCollectionControlFDCodeSampleCode.OnCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnCancelAdd);
            rowCollectionControlFDCodeSampleCode.OnCancelDelete +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnCancelDelete);
            rowCollectionControlFDCodeSampleCode.OnCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnCancelEdit);
            rowCollectionControlFDCodeSampleCode.OnExternalCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalCancelEdit);
            rowCollectionControlFDCodeSampleCode.OnExternalStartEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalStartEdit);
            rowCollectionControlFDCodeSampleCode.OnExternalCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalCancelAdd);
            rowCollectionControlFDCodeSampleCode.OnExternalStartAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalStartAdd);
            rowCollectionControlFDCodeSampleCode.OnExternalCancelView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalCancelView);
            rowCollectionControlFDCodeSampleCode.OnExternalStartView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleCode_OnExternalStartView);
            rowCollectionControlFDCodeSampleCode.OnAfterRowCollectionSelection +=
                new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFDCodeSampleCode_OnAfterRowCollectionSelection);
            rowCollectionControlFDCodeSampleCode.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFDCodeSampleCode_OnItemSelect);
            rowCollectionControlFDCodeSampleCode.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFDCodeSampleCode_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                false, true, false, manager_.MultiLanguage_System));

            // Ends the loading without holding a lock on this control; OnEnd_Loading may marshal
            // itself to the UI thread and block there until that call returns.
            OnEnd_Loading();
        }

        /// <summary>
        /// Passes the selection argument upward unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Label text is reapplied only when LocalizeInterface is set. The inner grid always gets
        /// the fresh resource set and is localized with the same parameters.
        /// </summary>
        override protected void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlOnTab));

            // interface
            if (localizeParameters.LocalizeInterface) resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");

            rowCollectionControlFDCodeSampleCode.InterfaceResourceSet = resources;

            rowCollectionControlFDCodeSampleCode.Localize(localizeParameters);
        }

        /// <summary>
        /// Each of the After, Before and Cancel relays drops the sender and passes only the event
        /// argument to the matching Rise_ method.
        /// </summary>
        private void rowCollectionControlFDCodeSampleCode_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        /// <summary>
        /// This relay and the External relays below pass the sender on, cast to
        /// IRowCollectionControl; the cast throws InvalidCastException if the sender is not one.
        /// </summary>
        private void rowCollectionControlFDCodeSampleCode_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        /// <summary>
        /// The External start and cancel events go up with the grid as the sender; the code that
        /// handles them completes the action through FinishAdd, FinishEdit or FinishDelete on this
        /// control.
        /// </summary>
        private void rowCollectionControlFDCodeSampleCode_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlFDCodeSampleCode_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region IRowCollectionControl Members

        /// <summary>
        /// These overrides send the host's answer down to the inner grid, which raised the external
        /// add, edit or delete events.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCode.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCode.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFDCodeSampleCode.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Passes the new rows straight to the inner grid.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlFDCodeSampleCode.ChangeRowCollection(rowCollection);
        }

        #endregion
	}
}
