/*
 * A tab control for the "ExtenderInterface" type that hosts one inner RowCollectionControl, loads
 * its grid layout on demand and re-raises the inner control's events as its own. ShowData runs
 * InitFDControls either on the caller's thread or on a single BackgroundWorker that first adopts
 * the interface culture. InitFDControls builds the layout helper, initializes and wires the inner
 * grid, localizes it, and then calls OnEnd_Loading. OnEnd_Loading switches to the UI thread, hides
 * the "Loading..." label, shows the grid and sets loaded_. The Finish and ChangeRowCollection
 * overrides pass their calls straight to the inner grid.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class ExtenderInterfaceControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created at most once, by ShowData(false). Because it is never reset, later
        /// unsynchronized calls to ShowData never start a second worker.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls. Its FileName becomes the settings file for both this control
        /// and the inner grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Passing a null manager sends the other constructor into its no-manager branch, where the
        /// inner grid is shown but disabled.
        /// </summary>
        public ExtenderInterfaceControlOnTab()
            : this(null, null)
        {
        }
        /// <summary>
        /// base(manager) runs before InitializeComponent, so the manager is already in place when
        /// the designer code builds the inner control with this.GUIObjectManager.
        /// </summary>
        public ExtenderInterfaceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl; // DocumentControl that contains this Control

            InitializeComponent();
            // At run time with a manager, language changes from the grid are forwarded and the
            // control is localized at once. The grid stays hidden, as the designer set it, until
            // loading finishes.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlExtenderInterface.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is shown disabled, since there is nothing to load
                // into it.
                this.rowCollectionControlExtenderInterface.Enabled = false;
                this.rowCollectionControlExtenderInterface.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread. Once it is true, ShowData returns
        /// immediately.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return this.loaded_; }
        }
        /// <summary>
        /// Loads synchronously on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// When synchronized is true, InitFDControls runs on the calling thread. Otherwise a
        /// BackgroundWorker is started only if none exists yet, so repeated calls while loading do
        /// nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            if (synchronized)
                InitFDControls();
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// DoWork runs on a thread-pool thread. Its cultures are set from
        /// Manager.InterfaceCultureInfo before InitFDControls, so that the localization done there
        /// uses the interface culture and not the pool thread's default.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// When called from the worker thread, InvokeRequired is true, so the method calls itself
        /// again on the UI thread through Invoke. The worker blocks until that call completes.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler f = new OnEndHandler(OnEnd_Loading);
                this.Invoke(f);
            }
            else
            {
                // Swaps the loading label for the grid, and only then marks the control as loaded.
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlExtenderInterface.Visible = true;

                loaded_ = true;
                this.Refresh();

                // The item-select event is raised only if this control has focus, so listeners see
                // the loaded grid as the active item.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// typeName_ must be assigned before the LayoutHelper is constructed, because it is passed
        /// in as the type name. This method dereferences documentControl_ and manager_, so it needs
        /// a control built with both.
        /// </summary>
        void InitFDControls()
        {
            this.typeName_ = "ExtenderInterface";
            // The helper is built for a grid layout of this type, keyed by document mode, system
            // language code and the session's layouts path. Its FileName picks the settings file.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;
            // Replaces the designer's ExternalRowEditor = true with this control's own setting.
            rowCollectionControlExtenderInterface.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlExtenderInterface.SettingsFile = layoutHelper_.FileName;
            // The grid reads its texts from this control's resources rather than its own.
            this.rowCollectionControlExtenderInterface.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ExtenderInterfaceControlOnTab));
            // The grid receives this control's manager, row collection, document control,
            // read-only flag and immediate-save flag. The settings file and resource set are
            // assigned before this call.
            this.rowCollectionControlExtenderInterface.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)this.rowCollectionControlExtenderInterface).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            // Each subscription below routes an inner grid event to a handler in the Events
            // Forwarding region, which re-raises it from this control.
            this.rowCollectionControlExtenderInterface.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnAfterSelection);
            this.rowCollectionControlExtenderInterface.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnAfterAdd);
            this.rowCollectionControlExtenderInterface.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlExtenderInterface_OnAfterDelete);
            this.rowCollectionControlExtenderInterface.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnAfterEdit);
            this.rowCollectionControlExtenderInterface.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlExtenderInterface_OnBeforeAdd);
            this.rowCollectionControlExtenderInterface.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlExtenderInterface_OnBeforeDelete);
            this.rowCollectionControlExtenderInterface.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlExtenderInterface_OnBeforeEdit);
            this.rowCollectionControlExtenderInterface.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnCancelAdd);
            this.rowCollectionControlExtenderInterface.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnCancelDelete);
            this.rowCollectionControlExtenderInterface.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnCancelEdit);
            this.rowCollectionControlExtenderInterface.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalCancelEdit);
            this.rowCollectionControlExtenderInterface.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalStartEdit);
            this.rowCollectionControlExtenderInterface.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalCancelAdd);
            this.rowCollectionControlExtenderInterface.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalStartAdd);
            this.rowCollectionControlExtenderInterface.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalCancelView);
            this.rowCollectionControlExtenderInterface.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlExtenderInterface_OnExternalStartView);
            this.rowCollectionControlExtenderInterface.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlExtenderInterface_OnAfterRowCollectionSelection);
            this.rowCollectionControlExtenderInterface.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlExtenderInterface_OnItemSelect);
            this.rowCollectionControlExtenderInterface.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlExtenderInterface_OnLanguageChanged);
            (this as BELLERIA.GUI.Win.IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // The lock on this control is held while OnEnd_Loading runs. From the worker, that
            // includes waiting for the UI-thread Invoke to finish.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Re-raises the grid's item selection as this control's own.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// A new resource manager is created on each call. The label text is reapplied only when
        /// interface localization is requested, while the inner grid always receives the resource
        /// set and the parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(ExtenderInterfaceControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources_.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlExtenderInterface.InterfaceResourceSet = resources_;
            this.rowCollectionControlExtenderInterface.Localize(localizeParameters);
        }


        #region Events Forwarding
        // RowCollectionControl events
        private void rowCollectionControlExtenderInterface_OnAfterAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterAdd(e);

        }
        private void rowCollectionControlExtenderInterface_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            this.Rise_OnAfterDelete(e);

        }
        private void rowCollectionControlExtenderInterface_OnAfterEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterEdit(e);
        }
        /// <summary>
        /// sender is the inner grid and is cast to IRowCollectionControl. Any sender that does not
        /// implement it throws InvalidCastException.
        /// </summary>
        private void rowCollectionControlExtenderInterface_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlExtenderInterface_OnAfterSelection(object sender, RowEventArgument e)
        {
            this.Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlExtenderInterface_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlExtenderInterface_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeDelete(e);

        }
        private void rowCollectionControlExtenderInterface_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            this.Rise_OnBeforeEdit(e);

        }
        private void rowCollectionControlExtenderInterface_OnCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelAdd(e);

        }
        private void rowCollectionControlExtenderInterface_OnCancelDelete(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelDelete(e);

        }
        private void rowCollectionControlExtenderInterface_OnCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnCancelEdit(e);

        }
        /// <summary>
        /// The External* handlers pass the grid as the source along with the row argument, so
        /// listeners can identify which collection control started or cancelled an external editor.
        /// </summary>
        private void rowCollectionControlExtenderInterface_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);

        }
        private void rowCollectionControlExtenderInterface_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);

        }
        private void rowCollectionControlExtenderInterface_OnExternalCancelView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);

        }
        private void rowCollectionControlExtenderInterface_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);

        }
        private void rowCollectionControlExtenderInterface_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);

        }
        private void rowCollectionControlExtenderInterface_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);

        }

        /// <summary>
        /// Raised by the grid's own OnItemSelect event, alongside the subscription made through
        /// IActiveItem in InitFDControls.
        /// </summary>
        private void rowCollectionControlExtenderInterface_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlExtenderInterface_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);

        }        
        #endregion
        /// <summary>
        /// Completes a pending add in the inner grid using the dialog result, because the grid
        /// performs the row operations.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlExtenderInterface.FinishAdd(row,result);
        }

        /// <summary>
        /// Completes a pending edit in the inner grid with the dialog result.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlExtenderInterface.FinishEdit(row, result);
        }

        /// <summary>
        /// Completes a pending delete in the inner grid, identified by its row info.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlExtenderInterface.FinishDelete(rowinfo,result);
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Only the inner grid is given the new collection. This method does not assign
            // rowCollection_, which InitFDControls passed to Init.
            this.rowCollectionControlExtenderInterface.ChangeRowCollection(rowCollection);
        }
    }
}
