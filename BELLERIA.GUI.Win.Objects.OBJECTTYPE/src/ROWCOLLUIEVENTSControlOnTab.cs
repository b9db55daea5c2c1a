/*
 * Hosts a row-collection grid on a tab and loads it lazily, either on the calling thread or on a
 * BackgroundWorker. Until ShowData has run, the designer layout shows only the "Loading..." label,
 * with the grid hidden. InitFDControls builds the layout helper, initializes the inner grid with
 * the collection and flags held by the base class, subscribes to its events and localizes it.
 * OnEnd_Loading then marshals to the UI thread to swap the label for the grid and set loaded_.
 * After that, every grid event is re-raised through the base class's Rise_ methods, and the Finish
 * and Change calls are passed down to the grid.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	#region BELLERIA

	public partial class ROWCOLLUIEVENTSControlOnTab : RowCollectionControlBase
	{

		/// <summary>
		/// Stays null until an asynchronous load starts, and is reset to null when that load fails,
		/// which allows a retry.
		/// </summary>
		BackgroundWorker init_worker = null;
		/// <summary>
		/// Created in InitFDControls; its FileName becomes the settings file for both this control
		/// and the inner grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		#region BELLERIA initiation block, don't change, do on "InitFDControls" method
		/// <summary>
		/// Passing null for both arguments takes the manager == null branch below, so no loading
		/// setup is done.
		/// </summary>
		public ROWCOLLUIEVENTSControlOnTab() : this(null, null) 
		{
		}

		/// <summary>
		/// base(manager) runs before InitializeComponent, which hands GUIObjectManager to the inner
		/// grid's constructor; documentControl_ is stored first because InitFDControls later reads
		/// its Mode.
		/// </summary>
		public ROWCOLLUIEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			if (!DesignMode && manager != null)
			{
				rowCollectionControlROWCOLLUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				// No load can run without a manager, so the grid the designer hid is shown, but
				// disabled.
				rowCollectionControlROWCOLLUIEVENTS.Enabled = false;
				rowCollectionControlROWCOLLUIEVENTS.Visible = true;
			}
		}

		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Set only in OnEnd_Loading on the UI thread; once true, every ShowData call returns at
		/// once.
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
		/// With synchronized true, InitFDControls runs on the caller's thread; otherwise a
		/// BackgroundWorker runs it and OnEnd_Loading marshals the final UI changes back.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_) return;
			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// The worker is created only when none exists; a failed load releases it so a later
				// call can try again. A second asynchronous call while loading is still running
				// starts nothing, and once loaded_ is set the early return above skips both paths.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Runs on a worker thread, so the manager's interface culture is applied there first; the
		/// resource lookups and localization inside InitFDControls then use that culture.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Culture synchronizing
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			// Realy data loading
			InitFDControls();
		}

		/// <summary>
		/// Raised after DoWork finishes. An exception that escapes InitFDControls before
		/// OnEnd_Loading leaves loaded_ false, and the worker is dropped so the next
		/// ShowData(false) builds a new one. After a successful load the worker stays set, and
		/// loaded_ blocks further loads anyway.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				init_worker = null;
				System.Windows.Forms.MessageBox.Show(e.Error.Message);
			}
		}
		#region On_End? stuff
		/// <summary>
		/// Parameterless delegate used to re-enter OnEnd_Loading on the UI thread.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Called from the worker thread, Invoke blocks it until the UI thread has run the else
		/// branch, so loaded_ is already true before DoWork returns and RunWorkerCompleted fires.
		/// </summary>
		private void OnEnd_Loading()
		{
			// кросс-вызов
			if (InvokeRequired == true)
			{
				OnEndHandler soec = new OnEndHandler(OnEnd_Loading);
				Invoke(soec);
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlROWCOLLUIEVENTS.Visible = true;
				loaded_ = true;
				Refresh();
				// The item-select notification is raised only when this control has focus at the
				// end of loading.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

			}
		}
		#endregion

		/// <summary>
		/// The order matters: the layout helper must exist before its FileName is read, the
		/// settings file and resource set are assigned before Init, handlers are attached after
		/// Init, and OnEnd_Loading comes last so the grid is shown only once it is fully set up.
		/// </summary>
		private void InitFDControls()
		{
			typeName_ = "ROWCOLLUIEVENTS";
			// Reads documentControl_.Mode and manager_ members, so both must be non-null; an
			// instance built with the parameterless constructor cannot load.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

			SettingsFile = layoutHelper_.FileName;

			// Overrides the designer's default of true with this control's own ExternalRowEditor
			// value.
			rowCollectionControlROWCOLLUIEVENTS.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlROWCOLLUIEVENTS.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlROWCOLLUIEVENTS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlOnTab));

			ComponentResourceManager labellocalizer = new ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlOnTab));

			// Passes the collection and the read-only and immediate-save flags held by the base
			// class to the inner grid.
			rowCollectionControlROWCOLLUIEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			rowCollectionControlROWCOLLUIEVENTS.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			rowCollectionControlROWCOLLUIEVENTS.OnAfterSelection += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnAfterSelection);
			rowCollectionControlROWCOLLUIEVENTS.OnAfterAdd += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnAfterAdd);
			rowCollectionControlROWCOLLUIEVENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnAfterDelete);
			rowCollectionControlROWCOLLUIEVENTS.OnAfterEdit += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnAfterEdit);
			rowCollectionControlROWCOLLUIEVENTS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnBeforeAdd);
			rowCollectionControlROWCOLLUIEVENTS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnBeforeDelete);
			rowCollectionControlROWCOLLUIEVENTS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnBeforeEdit);
			rowCollectionControlROWCOLLUIEVENTS.OnCancelAdd += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnCancelAdd);
			rowCollectionControlROWCOLLUIEVENTS.OnCancelDelete += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnCancelDelete);
			rowCollectionControlROWCOLLUIEVENTS.OnCancelEdit += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnCancelEdit);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelEdit);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalStartEdit);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelAdd);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalStartAdd);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalCancelView += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelView);
			rowCollectionControlROWCOLLUIEVENTS.OnExternalStartView += new RowEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnExternalStartView);
			rowCollectionControlROWCOLLUIEVENTS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlROWCOLLUIEVENTS_OnAfterRowCollectionSelection);
			rowCollectionControlROWCOLLUIEVENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlROWCOLLUIEVENTS_OnItemSelect);
			rowCollectionControlROWCOLLUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlROWCOLLUIEVENTS_OnLanguageChanged);

			// Unlike the constructor call, this passes false as the second flag and adds the
			// manager's multi-language setting.
			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));


			// OnEnd_Loading runs while this control's monitor is held; on the worker path the lock
			// stays held across the Invoke to the UI thread.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);

		}

		/// <summary>
		/// Builds a new resource manager on each call. The label text is reapplied only when
		/// LocalizeInterface is set, but the grid always receives the resource set and is localized
		/// with the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager interfaceLocalizer = new ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlOnTab));

			if (localizeParameters.LocalizeInterface)
			{
				interfaceLocalizer.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlROWCOLLUIEVENTS.InterfaceResourceSet = interfaceLocalizer;
			rowCollectionControlROWCOLLUIEVENTS.Localize(localizeParameters);
		}

		/// <summary>
		/// This handler and those below forward each grid event unchanged to the matching Rise_
		/// method of the base class, so subscribers of this control see the grid's events.
		/// </summary>
		private void rowCollectionControlROWCOLLUIEVENTS_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// Casts the sender to IRowCollectionControl; a sender that does not implement it makes the
		/// cast throw InvalidCastException.
		/// </summary>
		private void rowCollectionControlROWCOLLUIEVENTS_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The external editor handlers pass the sender on as the source control, so whoever
		/// handles them can call back FinishAdd, FinishEdit or FinishDelete on it.
		/// </summary>
		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlROWCOLLUIEVENTS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion //BELLERIA

		/// <summary>
		/// This method should proceed after external row editor cancelation add row.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			// Passes the editor's result straight to the inner grid, which received its collection
			// through Init in InitFDControls.
			rowCollectionControlROWCOLLUIEVENTS.FinishAdd(row, result);
		}

		/// <summary>
		/// This method should proceed after external row editor cancelation edit row.
		/// </summary>
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlROWCOLLUIEVENTS.FinishEdit(row, result);
		}

		/// <summary>
		/// This method should proceed after external row editor cancelation delete row.
		/// </summary>
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlROWCOLLUIEVENTS.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// This method should proceed after external row editor cancelation change row collection.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// Only the inner grid is switched to the new collection; this method leaves the
			// rowCollection_ field untouched.
			rowCollectionControlROWCOLLUIEVENTS.ChangeRowCollection(rowCollection);
		}

	}
	#endregion
}
