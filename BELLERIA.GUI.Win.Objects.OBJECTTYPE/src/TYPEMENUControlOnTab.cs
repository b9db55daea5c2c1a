/*
 * Hosts a grid of TYPEMENU rows on a tab: a RowCollectionControl that stays hidden behind a
 * "Loading..." label until ShowData initializes it. ShowData either initializes at once or starts
 * a BackgroundWorker whose work step only sets cultures, and the completion handler then runs
 * InitFDControls. InitFDControls builds the layout settings and hands the inner grid this
 * control's row collection, document control and flags. It then wires each grid event to a handler
 * that re-raises it through the base class and localizes. Finally OnEnd_Loading swaps the label
 * for the grid and sets loaded_. The Finish and ChangeRowCollection overrides pass straight
 * through to the inner grid.
 */
using System;
using System.ComponentModel;
using System.Resources;

using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class TYPEMENUControlOnTab : RowCollectionControlBase
    {
        #region Constructors

        /// <summary>
        /// Calls the main constructor with no manager or document control, which takes its else
        /// branch: the grid is shown but disabled.
        /// </summary>
        public TYPEMENUControlOnTab()
            : this(null, null)
        {
        }

        public TYPEMENUControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent and dereferenced later in InitFDControls, so
            // ShowData needs an instance built with a non-null document control.
            documentControl_ = documentControl;

            this.InitializeComponent();

            // With a manager and outside design mode, language changes from the grid are forwarded
            // and the control is localized to the current culture at once. With no manager the
            // grid is made visible but disabled, so its layout shows without data. A non-null
            // manager in design mode takes neither branch.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlTYPEMENU.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlTYPEMENU.Enabled = false;
                rowCollectionControlTYPEMENU.Visible = true;
            }
        }

        #endregion

        #region Оболочки событий

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region готовність

        /// <summary>
        /// Created on the first ShowData(false) call and never reset, so later asynchronous calls
        /// do not start a second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only in OnEnd_Loading, after the grid is fully initialized; ShowData returns early
        /// once it is true.
        /// </summary>
        private bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true the grid is built on the calling thread at once; otherwise a
        /// worker is started and InitFDControls runs from its completion handler. Example:
        /// ShowData(false) followed by ShowData(true) before the worker ends initializes on the
        /// second call, and the completion handler then sees loaded_ true and skips a second
        /// initialization.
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
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the UI thread's culture, so the interface culture is
            // set here. InitFDControls itself runs on the UI thread once the worker completes.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failure in the work step is rethrown here with the original exception kept as the
            // inner exception, and initialization does not run.
            if (e.Error != null)
                throw new InvalidOperationException(e.Error.Message, e.Error);
            if (!loaded_)
                InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// If called off the thread that owns the control, it re-invokes itself synchronously
        /// through Invoke, so the updates in the else branch run on the owning thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                rowCollectionControlTYPEMENU.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Once the grid is visible, a focused control announces itself as the active
                // IRowCollectionControl item to listeners of OnItemSelect.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        #endregion

        #region Инициализация FieldControls

        private void InitFDControls()
        {

            // typeName_ must be set before the LayoutHelper is built, because it is passed to it
            // along with the document mode, language code and layout path.
            this.typeName_ = "TYPEMENU";

            this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);

            // This control and the inner grid use the same settings file, the one named by the
            // LayoutHelper.
            this.SettingsFile = this.layoutHelper_.FileName;

            // The designer sets ExternalRowEditor true on the grid; this replaces it with this
            // control's own ExternalRowEditor value.
            this.rowCollectionControlTYPEMENU.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlTYPEMENU.SettingsFile = this.layoutHelper_.FileName;

            this.rowCollectionControlTYPEMENU.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENUControlOnTab));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENUControlOnTab));
            // Init receives the row collection, document control, read-only and immediate-save
            // values from this control's fields, so these must be in place before ShowData runs.
            this.rowCollectionControlTYPEMENU.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
            this.rowCollectionControlTYPEMENU.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.rowCollectionControlTYPEMENU.OnAfterSelection += new RowEventHandler(rowCollectionControlTYPEMENU_OnAfterSelection);
            this.rowCollectionControlTYPEMENU.OnAfterAdd += new RowEventHandler(rowCollectionControlTYPEMENU_OnAfterAdd);
            this.rowCollectionControlTYPEMENU.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlTYPEMENU_OnAfterDelete);
            this.rowCollectionControlTYPEMENU.OnAfterEdit += new RowEventHandler(rowCollectionControlTYPEMENU_OnAfterEdit);
            this.rowCollectionControlTYPEMENU.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlTYPEMENU_OnBeforeAdd);
            this.rowCollectionControlTYPEMENU.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlTYPEMENU_OnBeforeDelete);
            this.rowCollectionControlTYPEMENU.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlTYPEMENU_OnBeforeEdit);
            this.rowCollectionControlTYPEMENU.OnCancelAdd += new RowEventHandler(rowCollectionControlTYPEMENU_OnCancelAdd);
            this.rowCollectionControlTYPEMENU.OnCancelDelete += new RowEventHandler(rowCollectionControlTYPEMENU_OnCancelDelete);
            this.rowCollectionControlTYPEMENU.OnCancelEdit += new RowEventHandler(rowCollectionControlTYPEMENU_OnCancelEdit);

            this.rowCollectionControlTYPEMENU.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalCancelEdit);
            this.rowCollectionControlTYPEMENU.OnExternalStartEdit += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalStartEdit);
            this.rowCollectionControlTYPEMENU.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalCancelAdd);
            this.rowCollectionControlTYPEMENU.OnExternalStartAdd += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalStartAdd);
            this.rowCollectionControlTYPEMENU.OnExternalCancelView += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalCancelView);
            this.rowCollectionControlTYPEMENU.OnExternalStartView += new RowEventHandler(rowCollectionControlTYPEMENU_OnExternalStartView);
            this.rowCollectionControlTYPEMENU.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlTYPEMENU_OnAfterRowCollectionSelection);
            // The Piece_OnItemSelect handler added above is removed and replaced by one that also
            // calls Rise_OnItemSelect, so each item-select event is forwarded once.
            this.rowCollectionControlTYPEMENU.OnItemSelect -= new ActiveItemHandler(Piece_OnItemSelect);
            this.rowCollectionControlTYPEMENU.OnItemSelect += new ActiveItemHandler(rowCollectionControlTYPEMENU_OnItemSelect);
            // The handler added in the constructor is swapped for an equivalent one; when the
            // constructor did not subscribe because the manager was null, the removal does nothing
            // and only the new handler is attached.
            this.rowCollectionControlTYPEMENU.OnLanguageChanged -= new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
            this.rowCollectionControlTYPEMENU.OnLanguageChanged += new LanguageChanged(rowCollectionControlTYPEMENU_OnLanguageChanged);
            // In the background path this runs on the UI thread and uses its culture. The second
            // argument is false here, unlike the constructor call.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));
            // Finishing is the last step, so loaded_ becomes true only after all handlers and
            // localization are in place; the call runs while holding a lock on this control
            // instance.
            lock (this)
            {
                OnEnd_Loading();
            }

        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        #endregion

        #region Localization

        /// <summary>
        /// A new resource manager for this type is built on each call. The label text is reapplied
        /// only when interface localization is requested, while the grid always gets the resource
        /// manager and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager res_man = new ComponentResourceManager(typeof(TYPEMENUControlOnTab));
            //Localize BELLERIA controls if this is required
            if (localizeParameters.LocalizeInterface)
            {
                res_man.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            this.rowCollectionControlTYPEMENU.InterfaceResourceSet = res_man;
            this.rowCollectionControlTYPEMENU.Localize(localizeParameters);
        }

        #endregion

        #region RowCollectionControl events
        /// <summary>
        /// Each handler in this region re-raises the inner grid's event through the matching base
        /// Rise_ method, so subscribers of this control receive the grid's row events as its own.
        /// </summary>
        private void rowCollectionControlTYPEMENU_OnAfterAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlTYPEMENU_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            base.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlTYPEMENU_OnAfterEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl; this forwarder and the external start and
        /// cancel forwarders below throw InvalidCastException if the sender is not such a control.
        /// </summary>
        private void rowCollectionControlTYPEMENU_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            base.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnAfterSelection(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlTYPEMENU_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlTYPEMENU_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlTYPEMENU_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlTYPEMENU_OnCancelAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlTYPEMENU_OnCancelDelete(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlTYPEMENU_OnCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalCancelView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnExternalStartView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTYPEMENU_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlTYPEMENU_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region IGUIFinishOperations Members

        /// <summary>
        /// Passes the row and dialog result to the inner grid, which completes the add; FinishEdit
        /// and FinishDelete follow the same pattern for edits and deletes.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTYPEMENU.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTYPEMENU.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTYPEMENU.FinishDelete(rowinfo, result);
        }


        #endregion

        #region IRowCollectionControl Members

        /// <summary>
        /// Only the inner grid is handed the new collection; this method changes nothing else in
        /// this control.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.rowCollectionControlTYPEMENU.ChangeRowCollection(rowCollection);
        }

        #endregion


    }

}
