/*
 * Shows a document's FDCodeSampleTree rows in an inner row-collection grid and loads that grid on
 * demand, either on the calling thread or on a background worker, with a loading label in view
 * until it finishes. The constructor only wires language changes and localizes. ShowData runs
 * InitFDControls, which builds the layout settings, initializes the grid from the base class
 * fields, subscribes its events and ends in OnEnd_Loading. OnEnd_Loading swaps the label for the
 * grid on the UI thread and sets loaded_. Grid events are passed on through the base Rise_
 * methods, and the IRowCollectionControl members forward their calls to the grid.
 */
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
    // document(RowCollection of FDCodeSampleTree) control using in document: the topics, shown as FDCodeSampleCodeControlOnTab shows the samples.
	public partial class FDCodeSampleTreeControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Takes no arguments, like OnEnd_Loading, so that method can be wrapped in it and passed
        /// to Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Starts hidden and is made visible by OnEnd_Loading, or at once by the constructor when
        /// there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlFDCodeSampleTree;
        /// <summary>
        /// Shown until OnEnd_Loading hides it, which marks the end of loading.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Stays null until the first asynchronous ShowData call; synchronous calls test it to
        /// avoid loading while the worker is still busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both this control and
        /// the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only on the UI thread in OnEnd_Loading; once true, every ShowData call returns at
        /// once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// With a null manager the constructor shows the grid disabled, and documentControl_ stays
        /// null, which InitFDControls reads through documentControl_.Mode.
        /// </summary>
        public FDCodeSampleTreeControlOnTab()
            : this(null, null)
        {
        }
		
		/// <summary>
		/// When DesignMode is true and a manager is given, neither branch runs: the grid stays
		/// hidden and no language subscription is made.
		/// </summary>
		public FDCodeSampleTreeControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base (manager)
		{
            documentControl_ = documentControl;

			InitializeComponent();

            // isn't run from editor and manager isn't nothing.
            if (!DesignMode && manager != null)
            {
                // subscribe for language changending.
                rowCollectionControlFDCodeSampleTree.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                // Localizes at construction in the application's current culture, before any data
                // is loaded.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            // constructed without a manager
            else
                if (manager == null)
            {
                // With no manager nothing can load, so the grid is shown disabled instead of
                // staying hidden behind the loading label.
                rowCollectionControlFDCodeSampleTree.Enabled = false;
                rowCollectionControlFDCodeSampleTree.Visible = true;
            }
		}

        /// <summary>
        /// The inner grid raises language changes for its row labels; this passes them on to
        /// whoever listens to this control.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // transfer event of row's label (up to a row, up to a row collection control etc)
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// True only after OnEnd_Loading has run.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            // The parameterless form always asks for synchronous loading.
            ShowData(true);
        }

        /// <summary>
        /// Cases: already loaded, nothing happens; synchronous with no worker or an idle one, the
        /// caller's thread loads; otherwise a worker is started if none exists. For example,
        /// ShowData(false) starts the worker, and a later ShowData(true) while it is busy falls to
        /// the else branch and does nothing.
        /// </summary>
        public void ShowData(Boolean synchronized)
        {
            if (loaded_)
                return;

            // A worker that has ended without setting loaded_ is not busy, so a synchronous call
            // made afterwards runs InitFDControls again on the caller's thread.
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
                    // Only DoWork is handled; the end of loading is reported by OnEnd_Loading from
                    // inside InitFDControls, not by a completion event.
                    init_worker = new System.ComponentModel.BackgroundWorker();

                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // InitFDControls localizes with Application.CurrentCulture, so setting it and the
            // worker thread's cultures here makes the background load use the interface culture,
            // as the UI thread does.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // do work
            InitFDControls();
        }

        /// <summary>
        /// On the worker thread, Invoke runs this same method on the UI thread and blocks until it
        /// returns; there InvokeRequired is false and the else branch changes the controls.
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
                rowCollectionControlFDCodeSampleTree.Visible = true;
                // Set after the grid is shown, so Loaded does not report true while the loading
                // label is still up.
                loaded_ = true;
                this.Refresh();

                // report this control as the active item
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Reads documentControl_, manager_ and the base fields handed to the grid's Init, so all
        /// of them must be set before ShowData is called.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FDCodeSampleTree";

            // The layout depends on the document's mode and the system language, so the same tree
            // type can have a different settings file for each mode and language.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            // This control and the inner grid both use the settings file name from layoutHelper_.
            SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFDCodeSampleTree.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFDCodeSampleTree.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFDCodeSampleTree.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeControlOnTab));

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeControlOnTab));

            // Read-only and immediate-save flags come from this control's base fields and are
            // handed on unchanged.
            rowCollectionControlFDCodeSampleTree.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // subscribe for controls' events
            rowCollectionControlFDCodeSampleTree.OnItemSelect +=
                            new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Every subscription here goes to a one-line handler that re-raises the same argument
            // through the base Rise_ method, so listeners on this control see the inner grid's row
            // events.
            rowCollectionControlFDCodeSampleTree.OnAfterSelection +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnAfterSelection);
            rowCollectionControlFDCodeSampleTree.OnAfterAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnAfterAdd);
            rowCollectionControlFDCodeSampleTree.OnAfterDelete +=
                new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFDCodeSampleTree_OnAfterDelete);
            rowCollectionControlFDCodeSampleTree.OnAfterEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnAfterEdit);
            rowCollectionControlFDCodeSampleTree.OnBeforeAdd +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleTree_OnBeforeAdd);
            rowCollectionControlFDCodeSampleTree.OnBeforeDelete +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleTree_OnBeforeDelete);
            rowCollectionControlFDCodeSampleTree.OnBeforeEdit +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDCodeSampleTree_OnBeforeEdit);
            rowCollectionControlFDCodeSampleTree.OnCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnCancelAdd);
            rowCollectionControlFDCodeSampleTree.OnCancelDelete +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnCancelDelete);
            rowCollectionControlFDCodeSampleTree.OnCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnCancelEdit);
            rowCollectionControlFDCodeSampleTree.OnExternalCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalCancelEdit);
            rowCollectionControlFDCodeSampleTree.OnExternalStartEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalStartEdit);
            rowCollectionControlFDCodeSampleTree.OnExternalCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalCancelAdd);
            rowCollectionControlFDCodeSampleTree.OnExternalStartAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalStartAdd);
            rowCollectionControlFDCodeSampleTree.OnExternalCancelView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalCancelView);
            rowCollectionControlFDCodeSampleTree.OnExternalStartView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDCodeSampleTree_OnExternalStartView);
            rowCollectionControlFDCodeSampleTree.OnAfterRowCollectionSelection +=
                new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFDCodeSampleTree_OnAfterRowCollectionSelection);
            rowCollectionControlFDCodeSampleTree.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFDCodeSampleTree_OnItemSelect);
            rowCollectionControlFDCodeSampleTree.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFDCodeSampleTree_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                false, true, false, manager_.MultiLanguage_System));

            // Ends the loading without holding a lock on this control; OnEnd_Loading may marshal
            // itself to the UI thread and block there until that call returns.
            OnEnd_Loading();
        }

        /// <summary>
        /// Passes the grid's active-item argument on unchanged, so the selected item reported is
        /// the grid's, not this control.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Interface resources go to the label only when LocalizeInterface is set; the grid always
        /// gets the resource set and is localized with the same parameters.
        /// </summary>
        override protected void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeControlOnTab));

            // interface
            if (localizeParameters.LocalizeInterface) resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");

            rowCollectionControlFDCodeSampleTree.InterfaceResourceSet = resources;

            rowCollectionControlFDCodeSampleTree.Localize(localizeParameters);
        }

        private void rowCollectionControlFDCodeSampleTree_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        /// <summary>
        /// The sender is always the inner grid, since these handlers are subscribed only to it, so
        /// the control passed on is the grid and not this wrapper.
        /// </summary>
        private void rowCollectionControlFDCodeSampleTree_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        /// <summary>
        /// As with the selection handler, the cast sender is the inner grid; the external add, edit
        /// and view handlers all pass it on this way.
        /// </summary>
        private void rowCollectionControlFDCodeSampleTree_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlFDCodeSampleTree_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region IRowCollectionControl Members

        /// <summary>
        /// The result of an add, edit or delete finished outside the grid is given back to the
        /// grid, which owns the pending row.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleTree.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlFDCodeSampleTree.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFDCodeSampleTree.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the inner grid receives the new collection; the rowCollection_ field of this
        /// control is not changed here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlFDCodeSampleTree.ChangeRowCollection(rowCollection);
        }

        #endregion
	}
}
