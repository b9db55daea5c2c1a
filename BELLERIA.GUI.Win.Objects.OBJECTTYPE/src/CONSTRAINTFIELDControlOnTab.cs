/*
 * Hosts one row-collection grid on a tab and puts off its setup until ShowData is called. Setup
 * runs either on the calling thread or through a BackgroundWorker that sets the interface culture
 * and then hands the setup to the UI thread. Setup builds a layout helper whose file becomes the
 * settings file of both this control and the grid, initialises the grid with the base class's
 * manager, rows, document control and flags, and subscribes to the grid's events. Each subscribed
 * event is re-raised through a base-class Rise_ method, and the Finish and ChangeRowCollection
 * overrides pass calls down to the grid. Until OnEnd_Loading runs, a loading label shows and
 * Loaded stays false.
 */
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Represents the standard control for the viewing of document's rowCollection.
	/// </summary>
	public partial class CONSTRAINTFIELDControlOnTab : RowCollectionControlBase
	{
		#region Constructors

		/// <summary>
		/// Constructor for design mode only; do not use.
		/// </summary>
		public CONSTRAINTFIELDControlOnTab() : this((IGUIObjectManager) null, (IDocumentControl)null){}

		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="manager">Parent manager - IGUIObjectManager instance.</param> 
		/// <param name="documentControl">Document control.</param>
		public CONSTRAINTFIELDControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			// Stored before InitializeComponent. InitFDControls later reads its Mode and passes it
			// to the grid's Init, so ShowData needs an instance built with a non-null document
			// control.
			this.documentControl_ = documentControl;

			// Инициализация компонент класса.
			this.InitializeComponent();

			// If a manager is given but DesignMode is true, neither branch runs, and the grid
			// keeps the designer settings: hidden and enabled.
			if (!this.DesignMode && manager != null )
			{
                // The grid's language change is passed on through the base Rise_OnLanguageChanged,
                // so listeners on this control hear it.
                this.rowCollectionControlCONSTRAINTFIELD.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null) // design mode
			{
                // With no manager the grid is shown but disabled, so the designer can lay it out
                // without any data being loaded.
                this.rowCollectionControlCONSTRAINTFIELD.Enabled = false;
                this.rowCollectionControlCONSTRAINTFIELD.Visible = true;
			}
			
		}

        /// <summary>
        /// Passes the grid's language change to this control's subscribers, keeping the grid's
        /// sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

		#endregion

        /// <summary>
        /// Признак завершения прогрузки данных.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Becomes true only inside OnEnd_Loading on the UI thread, once the grid has been
        /// initialised and made visible.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Реализует интерфейс ITabControl для асинхронной загрузки данных.
        /// </summary>
        public void ShowData()
        {
            // The parameterless form always loads synchronously on the caller's thread.
            ShowData(true);
        }
        /// <summary>
        /// Does nothing once loaded. A synchronous call returns while the worker is busy, so setup
        /// is not run twice. An asynchronous call starts a worker only if none exists yet, so
        /// repeated asynchronous calls start at most one load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            if (synchronized)
            {
                if (init_worker != null && init_worker.IsBusy) return;
                InitFDControls();
            }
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
        /// Created on the first asynchronous ShowData and never cleared, so its presence alone
        /// stops any later asynchronous start.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// A BackgroundWorker thread does not take the UI culture, so the interface culture is set
        /// on it for an InitFDControls on this thread; resources applied during loading would
        /// otherwise follow the machine culture. Once the control has a handle, InitFDControls
        /// runs on the UI thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            //выставляем CurrentCulture в потоке BackgroundWorker
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

            // Control.Invoke blocks the worker until InitFDControls has finished on the UI thread,
            // so all grid setup and event wiring happen on the thread that owns the controls.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }
        /// <summary>
        /// Calls itself again through Invoke when reached from another thread, so the visibility
        /// changes and the loaded_ flag are always set on the UI thread.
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
                // Swaps the placeholder label for the grid. The designer creates the grid hidden,
                // so it only appears here.
                labelProcessInfo.Visible = false;
                rowCollectionControlCONSTRAINTFIELD.Visible = true;

                loaded_ = true;
                // The repaint shows the swapped controls at once. When this control has focus, the
                // item-select notice that follows carries this control as an
                // IRowCollectionControl.
                this.Refresh();

                //для того чтобы актуализировались глобальные кнопки 
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Signature for the parameterless methods passed to Invoke: InitFDControls and
        /// OnEnd_Loading.
        /// </summary>
        public delegate void OnEndHandler();

        //защищенные переменные
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        #region private fields
        private void InitFDControls()
        {
            typeName_ = "CONSTRAINTFIELD";//используется для задания в определенном подразделе конфигурационного файла состояния контрола (типа имени секции)

            // The layout file is picked from the grid layout type, the type name, the document
            // mode, the language code and the session's layout path. Its FileName then becomes the
            // settings file of both this control and the grid, so both read and write one file.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;

            // Copies this control's ExternalRowEditor value onto the grid, replacing the true that
            // the designer set.
            this.rowCollectionControlCONSTRAINTFIELD.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlCONSTRAINTFIELD.SettingsFile = layoutHelper_.FileName;
            // A resource manager keyed on this control's type, so the grid looks up its interface
            // strings in this control's resources.
            this.rowCollectionControlCONSTRAINTFIELD.InterfaceResourceSet = new ComponentResourceManager(typeof(CONSTRAINTFIELDControlOnTab));

            // The grid gets whatever guiManager_, rowCollection_, documentControl_, readOnly_ and
            // immediatelySave_ hold at this moment, so these must be set before loading starts.
            this.rowCollectionControlCONSTRAINTFIELD.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
            // From here on, each grid event is forwarded to a matching base Rise_ method. The
            // External ones and OnAfterRowCollectionSelection also pass the sender, cast to
            // IRowCollectionControl, so that cast expects the grid to be the sender.
            this.rowCollectionControlCONSTRAINTFIELD.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlCONSTRAINTFIELD.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnAfterSelection);
            this.rowCollectionControlCONSTRAINTFIELD.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnAfterAdd);
            this.rowCollectionControlCONSTRAINTFIELD.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnAfterDelete);
            this.rowCollectionControlCONSTRAINTFIELD.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnAfterEdit);
            this.rowCollectionControlCONSTRAINTFIELD.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnBeforeAdd);
            this.rowCollectionControlCONSTRAINTFIELD.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnBeforeDelete);
            this.rowCollectionControlCONSTRAINTFIELD.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnBeforeEdit);
            this.rowCollectionControlCONSTRAINTFIELD.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnCancelAdd);
            this.rowCollectionControlCONSTRAINTFIELD.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnCancelDelete);
            this.rowCollectionControlCONSTRAINTFIELD.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnCancelEdit);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalCancelEdit);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalStartEdit);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalCancelAdd);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalStartAdd);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalCancelView);
            this.rowCollectionControlCONSTRAINTFIELD.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlCONSTRAINTFIELD_OnExternalStartView);
            this.rowCollectionControlCONSTRAINTFIELD.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlCONSTRAINTFIELD_OnAfterRowCollectionSelection);
            this.rowCollectionControlCONSTRAINTFIELD.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlCONSTRAINTFIELD_OnItemSelect);
            this.rowCollectionControlCONSTRAINTFIELD.OnLanguageChanged += new LanguageChanged(rowCollectionControlCONSTRAINTFIELD_OnLanguageChanged);

            // Localizes again after Init, now with the multi-language setting, so doLocalize
            // reaches a grid that already holds its collection.
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this) //критично для асинхронной загрузки
            {
                // loaded_ is set inside this call, so holding the lock keeps the end of loading to
                // one thread at a time on this instance.
                OnEnd_Loading();
            }
        }
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion

        #region original localization

        /// <summary>
        /// Builds a new resource manager on each call. The placeholder label is updated only when
        /// interface localization is asked for, but the grid always gets the resource set and the
        /// same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CONSTRAINTFIELDControlOnTab));
            if(localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlCONSTRAINTFIELD.InterfaceResourceSet = resources;
            this.rowCollectionControlCONSTRAINTFIELD.Localize(localizeParameters);
        }
        #endregion

        #region rowCollectionControlCONSTRAINTFIELD events

        private void rowCollectionControlCONSTRAINTFIELD_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);

        }
        private void rowCollectionControlCONSTRAINTFIELD_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The cast needs the sender to be an IRowCollectionControl, and an InvalidCastException
        /// follows if it is not.
        /// </summary>
        private void rowCollectionControlCONSTRAINTFIELD_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCONSTRAINTFIELD_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCONSTRAINTFIELD_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlCONSTRAINTFIELD_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region public methods

        /// <summary>
        /// Hands the row and the dialog result to the grid, which does the rest of the add. This
        /// control keeps no state of its own for it.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.rowCollectionControlCONSTRAINTFIELD.FinishAdd(row, result);
        }

        /// <summary>
        /// Hands the row and the dialog result to the grid, which does the rest of the edit, as
        /// FinishAdd does for an add.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.rowCollectionControlCONSTRAINTFIELD.FinishEdit(row, result);
        }

        /// <summary>
        /// Hands the row info and the dialog result to the grid, which does the rest of the delete.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlCONSTRAINTFIELD.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Hands the new collection to the grid alone. The rowCollection_ field that the grid's
        /// Init received is not reassigned here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            this.rowCollectionControlCONSTRAINTFIELD.ChangeRowCollection(rowCollection);
        }

        #endregion
    }
}
