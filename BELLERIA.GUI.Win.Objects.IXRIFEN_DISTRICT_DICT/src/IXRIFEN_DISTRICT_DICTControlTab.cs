/*
 * Hosts a list of IXRIFEN_DISTRICT_DICT rows and a separate row editor on a tab page, and shows
 * one at a time by toggling visibility. ShowData loads the list either on the calling thread or
 * once through a background worker, and OnEnd_Loading completes on the UI thread by marking the
 * control loaded. An external add, edit or view request from the list builds the row editor on
 * first use and reuses it afterwards, then hides the list and shows the tabs. Saving reports the
 * row back to the list as a finished add or edit, and closing returns to the list.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	/// <summary>
	/// Класс, отображающий строки коллекции IXRIFEN_DISTRICT_DICT на вкладках
	/// </summary>
	public partial class IXRIFEN_DISTRICT_DICTControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Passes nulls, so the constructor below takes the plain InitializeComponent path.
		/// </summary>
		public IXRIFEN_DISTRICT_DICTControlTab() : this(null, null) { }
		public IXRIFEN_DISTRICT_DICTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
			: base()
		{
			// Stored before InitializeComponent runs; the designer code hands
			// base.GUIObjectManager and base.DocumentControl to the child controls it constructs.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// At design time or without a manager, controls are built directly, without the
			// one-time guard, localization replay and event forwarding done in
			// FDInitializeComponents.
			if (!DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

		/// <summary>
		/// Created at most once, so repeated ShowData(false) calls start only one background load.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Set by the first InitTabControls; later add, edit or view requests only switch the
		/// editor's row.
		/// </summary>
		private bool tabControlsInited_ = false;
		private IRow last_row = null;

		/// <summary>
		/// Keeps FDInitializeComponents to a single run and tells doLocalize whether it can apply
		/// localization now or must defer it.
		/// </summary>
		private bool components_created = false;

		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("IXRIFEN_DISTRICT_DICTControlTab - controls created");
				InitializeComponent();

				// Replays localization that doLocalize stored while the child controls did not yet
				// exist.
				if (localizeParameters_in != null) laterDoLocalize();

				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Forwards language changes from both child controls to this control's own
				// subscribers.
				IXRIFEN_DISTRICT_DICTControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_DISTRICT_DICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		/// <summary>
		/// True only after OnEnd_Loading has run on the UI thread.
		/// </summary>
		public bool Loaded { get { return loaded_; } }
		public void ShowData()
		{
			ShowData(true);
		}
		/// <summary>
		/// Once loaded, this only switches back to the list view; before that it loads on this
		/// thread, or on a worker when synchronized is false.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				IXRIFEN_DISTRICT_DICTControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			{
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
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		private bool loaded_ = false;

		/// <summary>
		/// Lets OnEnd_Loading re-invoke itself through Control.Invoke.
		/// </summary>
		public delegate void OnEndHandler();

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread takes the interface culture so resources loaded during
			// InitFDControls use the same language as the UI.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// Called from the worker thread, the method is marshalled to the UI thread and the
			// worker blocks until it finishes there.
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d);
			}
			else
			{
				IXRIFEN_DISTRICT_DICTRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// The control is announced as the active item only when it has focus.
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			// Runs before Init so readOnly_ is already narrowed by the role's rights; the settings
			// path that follows gets a separator only when needed, e.g. PathLayouts "L" and Mode
			// "M" give "L\IXRIFEN_DISTRICT_DICT.IXRIFEN_DISTRICT_DICTTabControl_M_.xml", and "L\"
			// gives the same.
			checkAllows();
			// Вычисляем путь к файлу настроек
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "IXRIFEN_DISTRICT_DICT.IXRIFEN_DISTRICT_DICTTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\IXRIFEN_DISTRICT_DICT.IXRIFEN_DISTRICT_DICTTabControl_" + documentControl_.Mode + "_.xml";

			IXRIFEN_DISTRICT_DICTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_DISTRICT_DICTControlTab));

			// The list is configured with ExternalRowEditor, and its add, edit and view requests
			// arrive through the three OnExternalStart events subscribed here.
			IXRIFEN_DISTRICT_DICTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			IXRIFEN_DISTRICT_DICTControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_DISTRICT_DICTControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_DISTRICT_DICTControl_OnExternalStartAdd);
			IXRIFEN_DISTRICT_DICTControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_DISTRICT_DICTControl_OnExternalStartEdit);
			IXRIFEN_DISTRICT_DICTControl.OnExternalStartView += new RowEventHandler(IXRIFEN_DISTRICT_DICTControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			IXRIFEN_DISTRICT_DICTControl.ShowData();



			// Completion runs while holding this instance's monitor.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Called by the first add, edit or view request; binds the editor to the row, the
		/// collection and the current read-only state, wires its events, then runs OnEnd_Loading
		/// again.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			IXRIFEN_DISTRICT_DICTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_DISTRICT_DICTControlTab));
			IXRIFEN_DISTRICT_DICTRowControl_onTab.ParentRowCollectionControl = this;
			IXRIFEN_DISTRICT_DICTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			IXRIFEN_DISTRICT_DICTRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_DISTRICT_DICTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(IXRIFEN_DISTRICT_DICTRowControl_onTab_OnLanguageChanged);
			IXRIFEN_DISTRICT_DICTRowControl_onTab.OnClose += new EventHandler(IXRIFEN_DISTRICT_DICTRowControl_onTab_OnClose);
			IXRIFEN_DISTRICT_DICTRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_DISTRICT_DICTRowControl_onTab_OnAfterSave);


			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the initialised editor with the ReadOnly property and selects its only tab page.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			IXRIFEN_DISTRICT_DICTRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageIXRIFEN_DISTRICT_DICTControl;
		}


		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Метод проверяет, доступны ли при текущей роли над текущей коллекцией операции CRUD
		/// </summary>
		/// <returns>true если права на коллекцию найдены</returns>
		private bool checkAllows()
		{
			// Rights are cached after the first successful lookup, while an unsuccessful one is
			// retried on every call; they can only switch readOnly_ on, when AllowEdit is false,
			// and never clear it.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows != null)
				return true;
			else
				return false;
		}




		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// is_new decides whether a save completes an add or an edit.
		/// </summary>
		private bool is_new = false, is_edit = false;
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// The parameters are always stored; they are applied now only if the controls exist,
		/// otherwise FDInitializeComponents applies them after creating them.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_DISTRICT_DICTControlTab));
			IXRIFEN_DISTRICT_DICTControl.Localize(localizeParameters_in);
			// Tab page properties are reapplied from this class's resources for the current UI
			// culture.
			resources.ApplyResources(this.tabPageIXRIFEN_DISTRICT_DICTControl, "tabPageIXRIFEN_DISTRICT_DICTControl");
			IXRIFEN_DISTRICT_DICTRowControl_onTab.Localize(localizeParameters_in);
		}

		#region Tab wrappers
		private void IXRIFEN_DISTRICT_DICTControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			// The first request builds the row editor; later ones only change its row.
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			// Switches from the list view to the editor view.
			IXRIFEN_DISTRICT_DICTControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_DISTRICT_DICTRowControl_onTab.Focus();
		}

		private void IXRIFEN_DISTRICT_DICTControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			IXRIFEN_DISTRICT_DICTControl.Visible = false;
			tabControlMain.Visible = true;

			IXRIFEN_DISTRICT_DICTRowControl_onTab.Focus();
		}
		private void IXRIFEN_DISTRICT_DICTControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			// View sets the same flags as edit, so a save made after a view request is finished
			// with FinishEdit.
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			IXRIFEN_DISTRICT_DICTControl.Visible = false;
			tabControlMain.Visible = true;

			IXRIFEN_DISTRICT_DICTRowControl_onTab.Focus();
		}

		private void IXRIFEN_DISTRICT_DICTRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// is_new is cleared after the first save, so later saves in the still-open editor go
			// through FinishEdit.
			if (is_new)
			{
				IXRIFEN_DISTRICT_DICTControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else IXRIFEN_DISTRICT_DICTControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void IXRIFEN_DISTRICT_DICTRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Clears the tracked row and flags and returns to the list view.
			last_row = null;
			is_new = false;
			is_edit = false;
			IXRIFEN_DISTRICT_DICTControl.Visible = true;
			tabControlMain.Visible = false;
		}


		#region Tab helpers
		private void tabPageIXRIFEN_DISTRICT_DICTControl_Validating(object sender, CancelEventArgs e)
		{
			// No check before loading ends; afterwards focus cannot leave the tab page while the
			// editor's CanChangeRow returns false.
			if (!loaded_) return;
			if (!IXRIFEN_DISTRICT_DICTRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		#endregion


		#endregion

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Обработка передачи новой коллекции
		/// </summary>
		/// <param name="rowCollection">Передаваемая коллекция</param>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			IXRIFEN_DISTRICT_DICTControl.ChangeRowCollection(rowCollection);
			// A new collection returns to the list view without going through OnClose, so last_row
			// and the flags keep their values.
			IXRIFEN_DISTRICT_DICTControl.Visible = true;
			tabControlMain.Visible = false;
		}
		/// <summary>
		/// Обработка передачи нового активного рабочего(т.е. доступного для редактирования) ряда коллекции
		/// Рабочий ряд должен быть участником коллекции, коллекция должна быть уже инициализирована
		/// </summary>
		/// <param name="row">Новый активный рабочий ряд</param>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			// As with a new collection, the list view is shown and the editor hidden without
			// resetting the tracked row or flags.
			IXRIFEN_DISTRICT_DICTControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void IXRIFEN_DISTRICT_DICTRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			// Forwards the row editor's language change to this control's subscribers.
			Rise_OnLanguageChanged(sender, e);
		}
	}
}
