/*
 * Hosts a row-collection grid on a tab, showing a "Loading..." label until the grid is set up and
 * then relaying the grid's events to this control's own subscribers through the base class's Rise_
 * methods. ShowData starts the setup either directly or through a BackgroundWorker whose DoWork
 * marshals InitFDControls onto the UI thread. InitFDControls builds a grid layout helper, points
 * the grid at the layout's settings file, initializes the grid from base-class state, wires its
 * events and localizes it. OnEnd_Loading then swaps the label for the grid and sets loaded_. If
 * the worker fails, the label shows the error and a later ShowData can try again.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// PARTCOLLMENURESTRICTControl
    /// </summary>
    public partial class PARTCOLLMENURESTRICTControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Null until the first asynchronous ShowData; it is reset to null only when the worker
        /// finishes with an error, which lets ShowData start a new attempt.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Built by InitFDControls and null before it runs; its FileName becomes the settings file
        /// of both this control and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PARTCOLLMENURESTRICTControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="documentControl"></param>
        public PARTCOLLMENURESTRICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent so the field is already set when any later step
            // uses it; InitFDControls reads its Mode and passes it to the grid's Init.
            documentControl_ = documentControl;
            // Creates the grid and the label and adds them to Controls; the grid starts hidden and
            // is only made visible by OnEnd_Loading or by the null-manager branch below.
            InitializeComponent();

            // With a manager and outside design mode, the grid's language changes are relayed
            // outward and the interface is localized to the current application culture right
            // away, so the loading label appears in the right language.
            if (!base.DesignMode && manager != null)
            {
                rowCollectionControlPARTCOLLMENURESTRICT.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is shown but disabled, so the control can be
                // displayed without data; ShowData would fail in this state because InitFDControls
                // reads documentControl_ and manager_.
                rowCollectionControlPARTCOLLMENURESTRICT.Enabled = false;
                rowCollectionControlPARTCOLLMENURESTRICT.Visible = true;
            }
        }
        /// <summary>
        /// Subscribed in the constructor; InitFDControls subscribes a second handler to the same
        /// grid event, and both pass the event on to the base class.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// Set only by OnEnd_Loading on the UI thread; the error path in
        /// init_worker_RunWorkerCompleted leaves it false.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// True only after the grid has been initialized and made visible.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Loads on the calling thread unless a worker is already running.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// For example, ShowData(false) starts one worker; a following ShowData() before loading
        /// ends falls into the else branch, finds init_worker set and returns without work, and
        /// after loading every call stops at the loaded_ check.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, repeated calls do nothing; this control offers no reload.
            if (loaded_)
                return;

            // The synchronous path runs InitFDControls on the calling thread, which is expected to
            // be the UI thread. The asynchronous path starts a worker that marshals InitFDControls
            // onto the UI thread. While a worker is loading, later calls leave loading to it.
            if (synchronized && init_worker == null)
                InitFDControls();
            else
            {
                // The async version
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();

                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // The worker is not disposed or cleared on success, so init_worker stays
                    // non-null and keeps blocking further attempts even after loaded_ is true.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; the actual setup is sent to the UI thread because it
        /// creates and changes controls.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's culture to the manager's interface culture before handing
            // off to the UI thread.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

            // Control.Invoke blocks this worker until InitFDControls finishes on the UI thread and
            // rethrows its exceptions here, so a setup failure surfaces as e.Error in
            // init_worker_RunWorkerCompleted.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls));
            else InitFDControls();
        }

        /// <summary>
        /// Raised on the thread that started the worker; success needs no work here because
        /// OnEnd_Loading has already shown the grid.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Clearing the worker makes the next ShowData call start a fresh attempt instead
                // of waiting on a finished one.
                init_worker = null;
                labelProcessInfo.Text = e.Error.Message;
            }
        }

        /// <summary>
        /// Parameterless delegate used both to marshal InitFDControls in DoWork and for
        /// OnEnd_Loading to re-invoke itself.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Finishes loading: it hides the label, shows the grid, marks the control loaded and, if
        /// it has focus, announces itself as the active item.
        /// </summary>
        private void OnEnd_Loading()
        {
            // When called off the UI thread, it re-enters itself through Invoke so all control
            // changes happen on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlPARTCOLLMENURESTRICT.Visible = true;


                // Set after the grid becomes visible, so a caller that sees Loaded as true also
                // finds the grid shown.
                loaded_ = true;
                this.Refresh();
                // Only a focused control reports itself as the active row collection; otherwise
                // selection is left to whatever holds focus.
                if (Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Needs non-null documentControl_ and manager_, and must run on the UI thread; both
        /// ShowData paths ensure the thread.
        /// </summary>
        private void InitFDControls()
        {
            // The type name selects the layout for the layout helper below.
            typeName_ = "PARTCOLLMENURESTRICT";

            layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                                manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            // The settings file is assigned to this control and to the grid before the grid's
            // Init, so the grid already has it when Init runs.
            SettingsFile = layoutHelper_.FileName;

            // Copies the base class's ExternalRowEditor setting onto the grid, replacing the value
            // set in InitializeComponent.
            rowCollectionControlPARTCOLLMENURESTRICT.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlPARTCOLLMENURESTRICT.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlPARTCOLLMENURESTRICT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURESTRICTControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURESTRICTControlOnTab));

            // Hands the base-class state (GUI manager, row collection, document control, read-only
            // and immediate-save flags) to the grid.
            rowCollectionControlPARTCOLLMENURESTRICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            rowCollectionControlPARTCOLLMENURESTRICT.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Every grid event below is relayed to this control's subscribers by a handler that
            // calls the matching base Rise_ method.
            rowCollectionControlPARTCOLLMENURESTRICT.OnAfterSelection += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnAfterSelection);
            rowCollectionControlPARTCOLLMENURESTRICT.OnAfterAdd += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnAfterAdd);
            rowCollectionControlPARTCOLLMENURESTRICT.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnAfterDelete);
            rowCollectionControlPARTCOLLMENURESTRICT.OnAfterEdit += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnAfterEdit);
            rowCollectionControlPARTCOLLMENURESTRICT.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeAdd);
            rowCollectionControlPARTCOLLMENURESTRICT.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeDelete);
            rowCollectionControlPARTCOLLMENURESTRICT.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeEdit);
            rowCollectionControlPARTCOLLMENURESTRICT.OnCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnCancelAdd);
            rowCollectionControlPARTCOLLMENURESTRICT.OnCancelDelete += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnCancelDelete);
            rowCollectionControlPARTCOLLMENURESTRICT.OnCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnCancelEdit);
            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelEdit);
            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalStartEdit += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartEdit);

            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelAdd);
            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalStartAdd += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartAdd);

            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalCancelView += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelView);
            rowCollectionControlPARTCOLLMENURESTRICT.OnExternalStartView += new GUIEvents.RowEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartView);

            // A second OnItemSelect handler is added here besides Piece_OnItemSelect above, and
            // both call Rise_OnItemSelect.
            rowCollectionControlPARTCOLLMENURESTRICT.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnAfterRowCollectionSelection);
            rowCollectionControlPARTCOLLMENURESTRICT.OnItemSelect += new GUIEvents.ActiveItemHandler(rowCollectionControlPARTCOLLMENURESTRICT_OnItemSelect);

            // Adds a second language-change relay next to the one subscribed in the constructor.
            rowCollectionControlPARTCOLLMENURESTRICT.OnLanguageChanged += new GUIEvents.LanguageChanged(rowCollectionControlPARTCOLLMENURESTRICT_OnLanguageChanged);

            // Runs after Init and the event wiring, so the grid's localization works on an
            // initialized grid, and uses the manager's multi-language setting.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading is called while holding a lock on this control. InitFDControls runs on
            // the UI thread once the control has a handle, so the lock is never held while Invoke
            // waits for it.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        #region Public functions

        /// <summary>
        /// Passes the grid's active-item argument on unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Called through the base class's Localize; the loading label is localized only when the
        /// interface part is requested, while the grid always gets the resource manager and the
        /// same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURESTRICTControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
            	resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlPARTCOLLMENURESTRICT.InterfaceResourceSet = resources;
            rowCollectionControlPARTCOLLMENURESTRICT.Localize(localizeParameters);
        }

        /// <summary>
        /// Relays the grid's event with its argument unchanged.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnAfterAdd(object sender,
                                                                         GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterAdd(e);
        }

        

        
        /// <summary>
        /// Delete notifications carry row information instead of the row argument the other
        /// handlers get.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnAfterDelete(object sender,
                                                                            GUIEvents.RowCollectionRowInfoEventArgument
                                                                                e)
        {
            base.Rise_OnAfterDelete(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnAfterEdit(object sender,
                                                                          GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterEdit(e);
        }

        
        /// <summary>
        /// The sender is cast to IRowCollectionControl and passed on, so subscribers receive the
        /// inner grid, not this control; the cast requires the sender to implement that interface.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnAfterRowCollectionSelection(object sender,
                                                                                            GUIEvents.
                                                                                                RowCollectionEventArgument
                                                                                                e)
        {
            base.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnAfterSelection(object sender,
                                                                               GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterSelection(e);
        }

        
        /// <summary>
        /// The Before handlers pass the grid's cancelable argument straight to the base class.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeAdd(object sender,
                                                                          GUIEvents.RowCancelEventArgument e)
        {
            base.Rise_OnBeforeAdd(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeDelete(object sender,
                                                                             GUIEvents.RowCancelEventArgument e)
        {
            base.Rise_OnBeforeDelete(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnBeforeEdit(object sender,
                                                                           GUIEvents.RowCancelEventArgument e)
        {
           base.Rise_OnBeforeEdit(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnCancelAdd(object sender,
                                                                          GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelAdd(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnCancelDelete(object sender,
                                                                             GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelDelete(e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnCancelEdit(object sender,
                                                                           GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelEdit(e);
        }

        
        /// <summary>
        /// The External handlers, like the row-collection selection handler, pass the inner grid as
        /// sender to the base class.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelAdd(object sender,
                                                                                  GUIEvents.
                                                                                      RowEventArgument e)
        {
            base.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelEdit(object sender,
                                                                                   GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalCancelView(object sender,
                                                                                   GUIEvents.
                                                                                       RowEventArgument e)
        {
            base.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartAdd(object sender,
                                                                                 GUIEvents.
                                                                                     RowEventArgument e)
        {
            base.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartEdit(object sender,
                                                                                  GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnExternalStartView(object sender,
                                                                                  GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        
        /// <summary>
        /// Relays item selection from the grid.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnItemSelect(object sender,
                                                                           GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }
        /// <summary>
        /// Relays the grid's language change with the original sender.
        /// </summary>
        private void rowCollectionControlPARTCOLLMENURESTRICT_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        #region IControlRow Members

        /// <summary>
        /// The Finish methods hand a completed or cancelled operation back to the grid together
        /// with the dialog result.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENURESTRICT.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENURESTRICT.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENURESTRICT.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid's collection is replaced; the rowCollection_ field passed to the grid's
        /// Init by InitFDControls is not changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlPARTCOLLMENURESTRICT.ChangeRowCollection(rowCollection);
        }

        #endregion

        #endregion

    }
}
