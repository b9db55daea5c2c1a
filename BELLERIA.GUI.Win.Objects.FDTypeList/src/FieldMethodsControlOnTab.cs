/*
 * Hosts one inner RowCollectionControl that shows the "FieldMethods" rows on a tab, with a loading
 * label on top until the first load completes. ShowData starts the load either on the calling
 * thread or on a BackgroundWorker, and both paths reach InitFDControls. That method builds the
 * layout helper, initializes the inner grid from inherited state, subscribes to its events and
 * then calls OnEnd_Loading, which swaps the label for the grid on the UI thread. After loading,
 * the grid's row events are re-raised through the base class's Rise_ methods, and
 * IRowCollectionControl calls are passed down to the grid, so callers work with this control as if
 * it were the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using RowCollectionControl = BELLERIA.GUI.Win.RowCollectionControl;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public partial class FieldMethodsControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Signature OnEnd_Loading uses to call itself again on the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Chains with a null manager and document control, which sends the constructor into its
        /// branch that shows the grid disabled.
        /// </summary>
        public FieldMethodsControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Background loader. Null means no asynchronous load has started, or the last one failed;
        /// while it is non-null, ShowData starts no load at all.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Created in InitFDControls; its FileName becomes the settings file of both this control
        /// and the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// InitializeComponent passes this.GUIObjectManager to the inner grid's constructor, and
        /// the base constructor has already run by that point.
        /// </summary>
        public FieldMethodsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            // With a live manager outside design mode, language changes in the grid are forwarded
            // and the control is localized once to the current application culture.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFieldMethods.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager, the grid is shown disabled instead of staying hidden behind
                // the loading label.
                rowCollectionControlFieldMethods.Enabled = false;
                rowCollectionControlFieldMethods.Visible = true;
            }
        }

        /// <summary>
        /// Forwards the grid's language change with the original sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only by OnEnd_Loading; once true, every ShowData call returns at once.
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
        /// True loads on the calling thread, unless a background load is running; false loads on a
        /// background worker and leaves the loading label visible until OnEnd_Loading runs.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Already loaded, so there is nothing to do.
            if (loaded_)
                return;

            // The synchronous path runs only while no worker exists. After any background load has
            // started, or finished without error, a synchronous call falls into the else branch
            // and does nothing.
            if (synchronized && init_worker == null)
            {
                InitFDControls();
            }
            else
            {
                // The worker is created once and reset only after a failed load, so repeated
                // requests while loading start no second load.
                if (init_worker == null)
                {
                    // Example: ShowData(false) creates and starts the worker. A ShowData(true)
                    // call right after it finds init_worker non-null and returns with no second
                    // load, and the label stays until OnEnd_Loading runs.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread before touching the label. On error it clears the worker so a
        /// later ShowData can retry, and it puts the error message where "Loading..." was. Success
        /// needs nothing here, because OnEnd_Loading already ran inside DoWork.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted), sender, e);
                return;
            }
            if (e.Error != null)
            {
                init_worker = null;
                this.labelProcessInfo.Text = e.Error.Message;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The thread's cultures are set to the interface culture before
        /// loading, so culture-dependent lookups during InitFDControls use it. Exceptions thrown
        /// here arrive in the completed handler as e.Error.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;

            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
            InitFDControls();
        }

        /// <summary>
        /// On the worker thread, Invoke is synchronous, so the worker blocks until the UI thread
        /// has swapped the controls. After the swap, loaded_ is set, the control repaints, and a
        /// focused control announces itself as the active item.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlFieldMethods.Visible = true;

                loaded_ = true;

                Refresh();
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The order matters: the layout helper comes first because its FileName feeds both
        /// settings files, Init runs before the grid's events are subscribed, and OnEnd_Loading
        /// comes last. Init reads inherited fields, so they must be set before ShowData is called.
        /// </summary>
        private void InitFDControls()
        {
            // The type name, together with the document mode, the language code and the layout
            // path, selects the grid layout file.
            typeName_ = "FieldMethods";

            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the designer's ExternalRowEditor value with this control's inherited
            // setting.
            rowCollectionControlFieldMethods.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFieldMethods.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlFieldMethods.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlOnTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlOnTab));
            // Hands the inherited manager, row collection, document control and the read-only and
            // immediate-save flags to the grid.
            rowCollectionControlFieldMethods.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlFieldMethods).OnItemSelect += Piece_OnItemSelect;

            // Each handler subscribed below re-raises the grid's event through the matching base
            // Rise_ method, so listeners of this control receive the grid's row events as its own.
            rowCollectionControlFieldMethods.OnAfterSelection += new RowEventHandler(rowCollectionControlFieldMethods_OnAfterSelection);
            rowCollectionControlFieldMethods.OnAfterAdd += new RowEventHandler(rowCollectionControlFieldMethods_OnAfterAdd);
            rowCollectionControlFieldMethods.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFieldMethods_OnAfterDelete);
            rowCollectionControlFieldMethods.OnAfterEdit += new RowEventHandler(rowCollectionControlFieldMethods_OnAfterEdit);
            rowCollectionControlFieldMethods.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlFieldMethods_OnBeforeAdd);
            rowCollectionControlFieldMethods.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlFieldMethods_OnBeforeDelete);
            rowCollectionControlFieldMethods.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlFieldMethods_OnBeforeEdit);
            rowCollectionControlFieldMethods.OnCancelAdd += new RowEventHandler(rowCollectionControlFieldMethods_OnCancelAdd);
            rowCollectionControlFieldMethods.OnCancelDelete += new RowEventHandler(rowCollectionControlFieldMethods_OnCancelDelete);
            rowCollectionControlFieldMethods.OnCancelEdit += new RowEventHandler(rowCollectionControlFieldMethods_OnCancelEdit);
            rowCollectionControlFieldMethods.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalCancelEdit);
            rowCollectionControlFieldMethods.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalStartEdit);
            rowCollectionControlFieldMethods.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalCancelAdd);
            rowCollectionControlFieldMethods.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalStartAdd);
            rowCollectionControlFieldMethods.OnExternalCancelView += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalCancelView);
            rowCollectionControlFieldMethods.OnExternalStartView += new RowEventHandler(rowCollectionControlFieldMethods_OnExternalStartView);
            rowCollectionControlFieldMethods.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlFieldMethods_OnAfterRowCollectionSelection);

            rowCollectionControlFieldMethods.OnItemSelect += new ActiveItemHandler(rowCollectionControlFieldMethods_OnItemSelect);
            rowCollectionControlFieldMethods.OnLanguageChanged += new LanguageChanged(rowCollectionControlFieldMethods_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // The final swap runs under the lock on this instance. On the worker thread, that lock
            // is held across the synchronous Invoke to the UI thread.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Receives item selection through the grid's IActiveItem interface and re-raises it as
        /// this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Builds a fresh resource manager on each call. Label text is reapplied only when
        /// LocalizeInterface is set, while the grid always receives the resources and parameters
        /// and localizes itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlFieldMethods.InterfaceResourceSet = resources;
            rowCollectionControlFieldMethods.Localize(localizeParameters);
        }

        #region ================================= [Обработка событий RowCollectionControlFieldMethods] ========================
        /// <summary>
        /// These handlers pass the argument object on unchanged and add no logic of their own.
        /// </summary>
        private void rowCollectionControlFieldMethods_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFieldMethods_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFieldMethods_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlFieldMethods_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The cast assumes the sender is an IRowCollectionControl; for the grid's own events,
            // that sender is the inner grid.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// Before-events go out before the grid acts, so listeners of this control see the row
        /// before any add, delete or edit.
        /// </summary>
        private void rowCollectionControlFieldMethods_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFieldMethods_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFieldMethods_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFieldMethods_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFieldMethods_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFieldMethods_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The external start and cancel events carry the grid as sender, so listeners can tell
        /// which collection control the external editor belongs to.
        /// </summary>
        private void rowCollectionControlFieldMethods_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFieldMethods_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFieldMethods_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region ================================= [Реализация интерфейса IRowCollectionControl] ===============================
        /// <summary>
        /// Finish calls from an external editor are delegated unchanged to the inner grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlFieldMethods.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlFieldMethods.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFieldMethods.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid receives the new collection; this method leaves the inherited
        /// rowCollection_ field untouched.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlFieldMethods.ChangeRowCollection(rowCollection);
        }
        #endregion
    }
}
