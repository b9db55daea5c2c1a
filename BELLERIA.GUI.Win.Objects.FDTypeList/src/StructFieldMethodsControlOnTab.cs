using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControlBase;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public partial class StructFieldMethodsControlOnTab : RowCollectionControlBase
    {
        private RowCollectionControl rowCollectionControlStructFieldMethods;
        private Label labelProcessInfo;

        /// <summary>
        /// Passes null manager and document control, which takes the manager == null branch below.
        /// </summary>
        public StructFieldMethodsControlOnTab() : this(null, null) { }

        public StructFieldMethodsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();
            // With a manager outside the designer, the control is only localised here; the grid
            // stays hidden until ShowData has run.
            if (!DesignMode && manager != null)
            {
                // Подписываемся на переключение языка интерфейса
                rowCollectionControlStructFieldMethods.OnLanguageChanged += rowControl_OnLanguageChanged;
                Localize(new(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager no loading will follow, so the grid is shown disabled instead
                // of staying hidden behind the label.
                rowCollectionControlStructFieldMethods.Enabled = false;
                rowCollectionControlStructFieldMethods.Visible = true;
            }
        }

        /// <summary>
        /// Passes the grid's language switch on to this control's own listeners, keeping the
        /// original sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>Исполняется фоновым потоком</summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Used by OnEnd_Loading to marshal itself onto the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        // Макет для редакторов объекта
        protected LayoutHelper layoutHelper_ = null;
        // Признак загрузки контрола
        private bool loaded_ = false;
        /// <summary>
        /// Becomes true only once OnEnd_Loading has run on the UI thread; a failed background load
        /// leaves it false.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            // Defaults to loading on the calling thread.
            ShowData(true);
        }
        /// <summary>
        /// Runs at most once per control: loaded_ blocks later calls after a load finishes, and in
        /// background mode a worker is created only while none exists, so repeated asynchronous calls while
        /// loading start nothing new.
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
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
                    init_worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread. It sets that thread's cultures from
        /// Manager.InterfaceCultureInfo first, so culture-dependent work inside InitFDControls
        /// follows the interface language.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// A successful load needs nothing here because OnEnd_Loading has already updated the
        /// control.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Clearing the worker lets a later ShowData(false) start a new attempt. The error
                // is then passed to Application.OnThreadException, where the application's
                // ThreadException handling deals with it.
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Can be reached from the worker thread. Invoke runs this same method synchronously on the
        /// UI thread, where it takes the else branch.
        /// </summary>
        private void OnEnd_Loading()
        {
            // 如果需要，调用此方法
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d);
            }
            else
            {
				labelProcessInfo.Visible = false;
				rowCollectionControlStructFieldMethods.Visible = true;
                
                loaded_ = true;
                Refresh();
                // If the control already has focus, it reports itself as the active item, because
                // the focus change happened before the grid existed.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs on whichever thread ShowData chose and ends by calling OnEnd_Loading.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "StructFieldMethods";
            // The layout is chosen by type name, document mode, interface language and the
            // session's layout path. This control and the grid both use the resulting file name as
            // their settings file.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // The grid receives this control's ExternalRowEditor value, which replaces the true
            // set in InitializeComponent.
            rowCollectionControlStructFieldMethods.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlStructFieldMethods.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlStructFieldMethods.InterfaceResourceSet = new ComponentResourceManager(typeof(StructFieldMethodsControlOnTab));
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StructFieldMethodsControlOnTab));
			// The grid receives the manager, row collection, document control and the read-only
			// and immediate-save flags held by this control. Its events are subscribed only after
			// this call.
			rowCollectionControlStructFieldMethods.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)rowCollectionControlStructFieldMethods).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// Each grid event below is routed to a handler that raises the matching event on this
			// control, so listeners attach here rather than to the inner grid.
			rowCollectionControlStructFieldMethods.OnAfterSelection += rowCollectionControlStructFieldMethods_OnAfterSelection;
			rowCollectionControlStructFieldMethods.OnAfterAdd += rowCollectionControlStructFieldMethods_OnAfterAdd;
			rowCollectionControlStructFieldMethods.OnAfterDelete += rowCollectionControlStructFieldMethods_OnAfterDelete;
			rowCollectionControlStructFieldMethods.OnAfterEdit += rowCollectionControlStructFieldMethods_OnAfterEdit;
			rowCollectionControlStructFieldMethods.OnBeforeAdd += rowCollectionControlStructFieldMethods_OnBeforeAdd;
			rowCollectionControlStructFieldMethods.OnBeforeDelete += rowCollectionControlStructFieldMethods_OnBeforeDelete;
			rowCollectionControlStructFieldMethods.OnBeforeEdit += rowCollectionControlStructFieldMethods_OnBeforeEdit;
			rowCollectionControlStructFieldMethods.OnCancelAdd += rowCollectionControlStructFieldMethods_OnCancelAdd;
			rowCollectionControlStructFieldMethods.OnCancelDelete += rowCollectionControlStructFieldMethods_OnCancelDelete;
			rowCollectionControlStructFieldMethods.OnCancelEdit += rowCollectionControlStructFieldMethods_OnCancelEdit;
			rowCollectionControlStructFieldMethods.OnExternalCancelEdit += rowCollectionControlStructFieldMethods_OnExternalCancelEdit;
			rowCollectionControlStructFieldMethods.OnExternalStartEdit += rowCollectionControlStructFieldMethods_OnExternalStartEdit;
			rowCollectionControlStructFieldMethods.OnExternalCancelAdd += rowCollectionControlStructFieldMethods_OnExternalCancelAdd;
			rowCollectionControlStructFieldMethods.OnExternalStartAdd += rowCollectionControlStructFieldMethods_OnExternalStartAdd;
			rowCollectionControlStructFieldMethods.OnExternalCancelView += rowCollectionControlStructFieldMethods_OnExternalCancelView;
			rowCollectionControlStructFieldMethods.OnExternalStartView += rowCollectionControlStructFieldMethods_OnExternalStartView;
			rowCollectionControlStructFieldMethods.OnAfterRowCollectionSelection += rowCollectionControlStructFieldMethods_OnAfterRowCollectionSelection;
			rowCollectionControlStructFieldMethods.OnItemSelect += rowCollectionControlStructFieldMethods_OnItemSelect;
			rowCollectionControlStructFieldMethods.OnLanguageChanged += rowCollectionControlStructFieldMethods_OnLanguageChanged;
			Localize(new(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // OnEnd_Loading runs while the lock on this control is held. When the worker calls it,
            // the lock stays held until the UI thread has finished the Invoke.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Re-raises the grid's active-item notification with the same argument.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only the loading label is relabelled when interface localisation is requested. The grid
        /// always gets a fresh resource set and the same parameters, so it localises itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager localizationResources = new ComponentResourceManager(typeof(StructFieldMethodsControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                localizationResources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlStructFieldMethods.InterfaceResourceSet = localizationResources;
            rowCollectionControlStructFieldMethods.Localize(localizeParameters);
        }


        /// <summary>
        /// These handlers pass the grid's event arguments on unchanged. The Before* handlers
        /// forward the same RowCancelEventArgument object, so the grid sees whatever this control's
        /// listeners set on it.
        /// </summary>
        private void rowCollectionControlStructFieldMethods_OnAfterAdd(object sender, RowEventArgument e)
		{
		    Rise_OnAfterAdd(e);
		}
		private void rowCollectionControlStructFieldMethods_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
		    Rise_OnAfterDelete(e);
		}
		private void rowCollectionControlStructFieldMethods_OnAfterEdit(object sender, RowEventArgument e)
		{
		    Rise_OnAfterEdit(e);
		}
		private void rowCollectionControlStructFieldMethods_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
		    // Passes the grid itself, taken from sender, so listeners know which collection
		    // control changed selection.
		    Rise_OnAfterRowCollectionSelection(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnAfterSelection(object sender, RowEventArgument e)
		{
		    Rise_OnAfterSelection(e);
		}
		private void rowCollectionControlStructFieldMethods_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
		    Rise_OnBeforeAdd(e);
		}
		private void rowCollectionControlStructFieldMethods_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
		    Rise_OnBeforeDelete(e);
		}
		private void rowCollectionControlStructFieldMethods_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
		    Rise_OnBeforeEdit(e);
		}
		private void rowCollectionControlStructFieldMethods_OnCancelAdd(object sender, RowEventArgument e)
		{
		    Rise_OnCancelAdd(e);
		}
		private void rowCollectionControlStructFieldMethods_OnCancelDelete(object sender, RowEventArgument e)
		{
		    Rise_OnCancelDelete(e);
		}
		private void rowCollectionControlStructFieldMethods_OnCancelEdit(object sender, RowEventArgument e)
		{
		    Rise_OnCancelEdit(e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
		    // The External* handlers also pass the grid as the source, so the external editor's
		    // later Finish* call can be matched to it.
		    Rise_OnExternalCancelAdd(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
		    Rise_OnExternalCancelEdit(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalCancelView(object sender, RowEventArgument e)
		{
		    Rise_OnExternalCancelView(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalStartAdd(object sender, RowEventArgument e)
		{
		    Rise_OnExternalStartAdd(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalStartEdit(object sender, RowEventArgument e)
		{
		    Rise_OnExternalStartEdit(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnExternalStartView(object sender, RowEventArgument e)
		{
		    Rise_OnExternalStartView(((IRowCollectionControl)sender), e);
		}
		private void rowCollectionControlStructFieldMethods_OnItemSelect(object sender, ActiveItemArgument e)
		{
		    Rise_OnItemSelect(e);
		}
		private void rowCollectionControlStructFieldMethods_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
		    Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Completes an add begun through an external editor by handing the row and dialog result
		/// to the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
		    rowCollectionControlStructFieldMethods.FinishAdd(row, result);
		}
		public override void FinishEdit(IRow row, DialogResult result)
		{
		    rowCollectionControlStructFieldMethods.FinishEdit(row, result);
		}
		/// <summary>
		/// Deletes are completed with row info rather than a row, matching the grid's FinishDelete
		/// signature.
		/// </summary>
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
		    rowCollectionControlStructFieldMethods.FinishDelete(rowinfo, result);
		}
		/// <summary>
		/// Only the grid is rebound to the new collection; this control's own fields are not
		/// touched here.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
		    rowCollectionControlStructFieldMethods.ChangeRowCollection(rowCollection);
		}
	}

}
