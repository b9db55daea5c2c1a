/*
 * Hosts one row-collection grid for the FIELDMENU type on a tab, showing a loading label until the
 * grid is ready and then swapping the label for the grid. ShowData starts initialization either on
 * the calling thread or on a BackgroundWorker. Both paths run InitFDControls, which sets up the
 * grid from a layout settings file, subscribes to its events and localizes it; OnEnd_Loading then
 * moves to the UI thread to reveal the grid and set loaded_. After that, each subscribed grid
 * event is passed on unchanged through the base class's Rise_ methods, and external-edit
 * completions and collection swaps are forwarded down to the grid. ShowData does nothing once
 * loaded_ is set, and loaded_ is never cleared.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using System.Threading;
using BELLERIA.BLL.Objects;
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public partial class FIELDMENUControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Child grid that holds the rows. It is created in InitializeComponent with the manager
		/// and stays hidden until loading finishes, or is shown disabled when there is no manager.
		/// </summary>
		RowCollectionControl rowCollectionControlFIELDMENU;
        /// <summary>
        /// Shows the designer's "Loading..." text, and the exception message if background
        /// initialization fails.
        /// </summary>
        Label labelProcessInfo;
		// Constructors
		public FIELDMENUControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// Created on the first asynchronous ShowData call and kept afterwards. It is reset to null
		/// only when its run fails, which lets a later asynchronous call start again.
		/// </summary>
		BackgroundWorker init_worker = null;
		/// <summary>
		/// Built in InitFDControls; its FileName becomes the settings file for both this control
		/// and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading, on the UI thread, after the grid is shown.
        /// </summary>
        bool loaded_ = false;

        /// <summary>
        /// With a manager and outside the designer, the grid's language change is relayed and the
        /// control is localized at once. With a null manager, as the parameterless constructor
        /// passes, the grid is instead shown disabled as an inactive preview. InitFDControls reads
        /// documentControl_.Mode, so it needs a non-null document control.
        /// </summary>
        public FIELDMENUControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			if (!DesignMode && manager != null)			// Запрашиваем подписку на события
			{
                rowCollectionControlFIELDMENU.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null) // Визуализация неаактивных элементов управления
			{
				// Блокируем дочерний контрол
				rowCollectionControlFIELDMENU.Enabled = false;
				// Visible must be set here because the designer leaves the grid hidden until
				// loading completes.
				rowCollectionControlFIELDMENU.Visible = true;
			}
		}

        /// <summary>
        /// Passes a language change raised by the grid on to this control's listeners, keeping the
        /// original sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// True once OnEnd_Loading has revealed the grid.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Loads on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With true, InitFDControls runs inline and blocks the caller. With false, a
        /// BackgroundWorker is started and the call returns at once, leaving OnEnd_Loading to
        /// reveal the grid later.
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
                // A synchronous call made while the worker is still running is not blocked by this
                // check; it returns early above instead of loading a second time.
                if (init_worker == null)
                {
                    // Handlers are attached only when the worker is created. Because a successful
                    // worker is never replaced, a second asynchronous call does nothing.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the worker's thread. Its culture is first set to the manager's interface culture
        /// so that resource lookups and formatting inside InitFDControls use that culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Инициализируем дочерние элементы управления
            InitFDControls();
        }

        /// <summary>
        /// On success nothing is left to do, since InitFDControls already called OnEnd_Loading. On
        /// failure the worker is dropped so a later asynchronous ShowData can start a new one, and
        /// the still-visible label shows the exception message.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null) return;
            init_worker = null;
            labelProcessInfo.Text = e.Error.Message;
        }

        /// <summary>
        /// Parameterless delegate used to re-enter OnEnd_Loading through Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Runs on whichever thread ran InitFDControls. Off the UI thread it calls itself again
        /// through Invoke, which blocks until the UI thread has finished the switch.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Показываем дочерний контрол
                labelProcessInfo.Visible = false;
                rowCollectionControlFIELDMENU.Visible = true;

                loaded_ = true;

                this.Refresh();

                // If this control already has focus, it is announced as the active row-collection
                // item now that its content is visible.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs on the UI thread or on the worker thread, depending on ShowData. The grid gets its
        /// external-editor flag and settings file before Init, the event relays are attached after
        /// Init, then localization runs, and the grid is revealed last.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FIELDMENU";

            // Подгружаем установки по умолчанию для данного контрола BELLERIA
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the designer's value with the base class's ExternalRowEditor setting.
            rowCollectionControlFIELDMENU.ExternalRowEditor = ExternalRowEditor;

            rowCollectionControlFIELDMENU.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFIELDMENU.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDMENUControlOnTab));
            ComponentResourceManager resource = new ComponentResourceManager(typeof(FIELDMENUControlOnTab));
            // Passes the base-class state to the grid: GUI manager, row collection, document
            // control, read-only flag and immediate-save flag.
            rowCollectionControlFIELDMENU.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Subscribe to active item change event
			rowCollectionControlFIELDMENU.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);


			// Each subscription below passes the grid's event to this control's subscribers
			// through the matching Rise_ method.
			rowCollectionControlFIELDMENU.OnAfterSelection += new RowEventHandler(rowCollectionControlFIELDMENU_OnAfterSelection);
			rowCollectionControlFIELDMENU.OnAfterAdd += new RowEventHandler(rowCollectionControlFIELDMENU_OnAfterAdd);
			rowCollectionControlFIELDMENU.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFIELDMENU_OnAfterDelete);
			rowCollectionControlFIELDMENU.OnAfterEdit += new RowEventHandler(rowCollectionControlFIELDMENU_OnAfterEdit);
			rowCollectionControlFIELDMENU.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlFIELDMENU_OnBeforeAdd);
			rowCollectionControlFIELDMENU.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlFIELDMENU_OnBeforeDelete);
			rowCollectionControlFIELDMENU.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlFIELDMENU_OnBeforeEdit);
			rowCollectionControlFIELDMENU.OnCancelAdd += new RowEventHandler(rowCollectionControlFIELDMENU_OnCancelAdd);
			rowCollectionControlFIELDMENU.OnCancelDelete += new RowEventHandler(rowCollectionControlFIELDMENU_OnCancelDelete);
			rowCollectionControlFIELDMENU.OnCancelEdit += new RowEventHandler(rowCollectionControlFIELDMENU_OnCancelEdit);
			rowCollectionControlFIELDMENU.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalCancelEdit);
			rowCollectionControlFIELDMENU.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalStartEdit);
			rowCollectionControlFIELDMENU.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalCancelAdd);
			rowCollectionControlFIELDMENU.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalStartAdd);
			rowCollectionControlFIELDMENU.OnExternalCancelView += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalCancelView);
			rowCollectionControlFIELDMENU.OnExternalStartView += new RowEventHandler(rowCollectionControlFIELDMENU_OnExternalStartView);
			rowCollectionControlFIELDMENU.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlFIELDMENU_OnAfterRowCollectionSelection);
			rowCollectionControlFIELDMENU.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELDMENU_OnItemSelect);
			rowCollectionControlFIELDMENU.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFIELDMENU_OnLanguageChanged);
            // Localizes again now that the grid is initialized, this time including the manager's
            // multi-language setting.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // Revealing the grid is the final step, after every handler is attached and
            // localization has run.
            lock (this) { OnEnd_Loading(); } 
		}

		/// <summary>
		/// Passes the grid's active-item selection on to this control's listeners.
		/// </summary>
		void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);  
		}

		// Localization
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			
			// Localize GUI itself
			ComponentResourceManager resource = new ComponentResourceManager(typeof(FIELDMENUControlOnTab));
			// Resources come from this control's type. The label is re-localized only when
			// interface localization is requested, while the grid always gets the resource set and
			// is localized with the same parameters.
			if (localizeParameters.LocalizeInterface)
            {
                resource.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }
            
            rowCollectionControlFIELDMENU.InterfaceResourceSet = resource;
			rowCollectionControlFIELDMENU.Localize(localizeParameters);
		}

		// On ... handlers

		private void rowCollectionControlFIELDMENU_OnAfterAdd(object sender, RowEventArgument e)
		{
			// Handlers from here on pass the grid's argument on unchanged. Where the Rise_ method
			// also takes a control, the sender is cast to IRowCollectionControl and passed along.
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFIELDMENU_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFIELDMENU_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFIELDMENU_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFIELDMENU_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlFIELDMENU_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlFIELDMENU_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlFIELDMENU_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlFIELDMENU_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlFIELDMENU_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDMENU_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFIELDMENU_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
		    Rise_OnLanguageChanged(sender, e);
		}

		// External edit requests
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// Called when an external row editor finishes; the row and dialog result go unchanged
			// to the grid, and the edit and delete variants below work the same way.
			rowCollectionControlFIELDMENU.FinishAdd(row, result);
		}
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFIELDMENU.FinishEdit(row, result);
		}
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFIELDMENU.FinishDelete(rowinfo, result);
		}
		/// <summary>
		/// Only the grid receives the new collection; the base class's rowCollection_ is not
		/// changed here.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			rowCollectionControlFIELDMENU.ChangeRowCollection(rowCollection);
		}
	}
}
