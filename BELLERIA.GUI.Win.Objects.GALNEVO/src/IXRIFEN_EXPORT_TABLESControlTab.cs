/*
 * Shows a collection of IXRIFEN_EXPORT_TABLES rows in a grid and, when the grid raises an external
 * add, edit or view event, hides the grid and shows a tab control holding a row editor page and a
 * page for that row's IXRIFEN_EXPORT_ROWS child collection. ShowData builds the working controls
 * either on the calling thread or through a BackgroundWorker that marshals the build back with
 * Invoke. Localization requested before the controls exist is stored and replayed once they are
 * created. The fields last_row, is_new and is_edit carry the current editor session between the
 * start events, the save and close handlers and the child rows page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using System.Diagnostics;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Control for IXRIFEN_EXPORT_TABLES collection
	/// </summary>
	public partial class IXRIFEN_EXPORT_TABLESControlTab : RowCollectionControlBase
	{
		public IXRIFEN_EXPORT_TABLESControlTab() : this(null, null)
		{
		}

		/// <summary>
		/// The manager and document are stored before any InitializeComponent call, which hands
		/// GUIObjectManager and DocumentControl to the child controls' constructors.
		/// </summary>
		public IXRIFEN_EXPORT_TABLESControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// In design mode or with no manager, only the designer layout is built; the
			// localization and language-change wiring in FDInitializeComponents is not done.
			if(!this.DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

		/// <summary>
		/// ShowData(false) creates this at most once, so a second unsynchronized call during
		/// loading does not start another worker.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Guarded by components_created, so InitFDControls and InitTabControls can both call it
		/// while the build, localization and event subscriptions run once.
		/// </summary>
		private void FDInitializeComponents()
		{
			if(!components_created)
			{
				Debug.WriteLine("IXRIFEN_EXPORT_TABLESControlTab - controls created");
				InitializeComponent();

				// Parameters passed to doLocalize before the controls existed were only stored;
				// they are applied now.
				if(localizeParameters_in != null) laterDoLocalize();

				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// The language-change events of the grid, the row editor and the child rows
				// control are each relayed upward through Rise_OnLanguageChanged.
				IXRIFEN_EXPORT_TABLESControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_EXPORT_ROWSControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}


		private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Set by InitTabControls; after that, external add, edit and view reuse the editor through
		/// ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row from the latest external add, edit or view, read when the child rows page is
		/// entered; cleared on close.
		/// </summary>
		private IRow last_row = null;

		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;


		private bool IXRIFEN_EXPORT_ROWSTabInited = false;
		/// <summary>
		/// Set by OnEnd_Loading; until then ShowData builds controls instead of only switching
		/// views.
		/// </summary>
		private bool loaded_ = false;
		public bool Loaded { get { return loaded_; } }

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Once loaded this just restores the grid view. Before that, true builds synchronously,
		/// while false starts the worker whose DoWork calls InitFDControls on the control's thread.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				IXRIFEN_EXPORT_TABLESControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			{
				if(synchronized)
				{
					InitFDControls();
				}
				else
				{
					if(init_worker == null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Method symulacji zdarzenia DoWork
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Ustanowienie rodowiska lokalizacii w naszym przypadku
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			// Culture is per thread, so the worker takes the interface culture. The controls are
			// built and localized on the control's thread once it has a handle.
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// Inicjacja kontrolek
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		/// <summary>
		/// Used both to invoke InitFDControls from the worker and to re-invoke OnEnd_Loading on the
		/// control's thread.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Called from another thread, it re-invokes itself with Invoke and returns, so the body
		/// always runs on the control's thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if(InvokeRequired)
			{
				OnEndHandler m = new OnEndHandler(OnEnd_Loading);
				Invoke(m, new object[]{});
				return;
			}

			IXRIFEN_EXPORT_TABLESRowControl_onTab.Visible = true;
			loaded_ = true;
			this.Refresh();
			// The control reports itself as the active item only if it has focus when loading
			// ends.
			if(Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}

		/// <summary>
		/// checkAllows runs before the grid's Init so that readOnly_ already reflects AllowEdit,
		/// and the grid's ShowData runs before OnEnd_Loading sets loaded_.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();
			// One layout file per document mode. With PathLayouts "L" or "L\" and mode M, both
			// give "L\GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_M_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				manager_.SessionInfo.PathLayouts+"GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_"+documentControl_.Mode+"_.xml":
				manager_.SessionInfo.PathLayouts+"\\GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_"+documentControl_.Mode+"_.xml";
			IXRIFEN_EXPORT_TABLESControl.InterfaceResourceSet = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
			IXRIFEN_EXPORT_TABLESControl.Init(this.guiManager_, rowCollection_, documentControl_, readOnly_, true);
			IXRIFEN_EXPORT_TABLESControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_TABLESControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd);
			IXRIFEN_EXPORT_TABLESControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit);
			IXRIFEN_EXPORT_TABLESControl.OnExternalStartView += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			IXRIFEN_EXPORT_TABLESControl.ShowData();

			lock(this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first external add, edit or view; the editor's event handlers are subscribed
		/// only here, and later rows go through ChangeTabControls.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			IXRIFEN_EXPORT_TABLESRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
			IXRIFEN_EXPORT_TABLESRowControl_onTab.ParentRowCollectionControl = this;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Init(this.guiManager_, row, rowCollection_, documentControl_, readOnly_);
			IXRIFEN_EXPORT_TABLESRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged);

			IXRIFEN_EXPORT_TABLESRowControl_onTab.OnClose += new EventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose);
			IXRIFEN_EXPORT_TABLESRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// The row must be a IXRIFEN_EXPORT_TABLES, or the cast throws.
		/// </summary>
		private void InitIXRIFEN_EXPORT_ROWSTab(IRow row)
		{
			// Same path rule as the grid layout: PathLayouts "L" or "L\" with mode M gives
			// "L\GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_M_.xml".
			IXRIFEN_EXPORT_ROWSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				manager_.SessionInfo.PathLayouts+"GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_"+documentControl_.Mode+"_.xml":
				manager_.SessionInfo.PathLayouts+"\\GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_"+documentControl_.Mode+"_.xml";
			IXRIFEN_EXPORT_ROWSControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSControlTab));
			IXRIFEN_EXPORT_ROWSControl_onTab.TypeName = "IXRIFEN_EXPORT_ROWS";
			// The child collection is taken from the parent row, so the row must be an
			// IXRIFEN_EXPORT_TABLES.
			IXRIFEN_EXPORT_ROWSControl_onTab.Init(this.guiManager_, ((IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection, documentControl_, readOnly_, immediatelySave_);
			IXRIFEN_EXPORT_ROWSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			
			// For a new synthetic row the page is enabled only if the row returned by GetLocalized
			// is not new; for any other row, only if the row itself is not new.
			if(row.IsNew && row.IsSynthetic)
			{
				IRow loc = row.GetLocalized(string.Empty);
				tabPageIXRIFEN_EXPORT_ROWS.Enabled = !loc.IsNew;
			}
			else tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;

			IXRIFEN_EXPORT_ROWSTabInited = true;
		}

		/// <summary>
		/// Reuses the initialized child control, swapping in the new row's child collection and
		/// recomputing the page's enabled state by the same rule as InitIXRIFEN_EXPORT_ROWSTab.
		/// </summary>
		private void ChangeIXRIFEN_EXPORT_ROWSTab(IRow row)
		{
			IXRIFEN_EXPORT_ROWSControl_onTab.ChangeRowCollection(((IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection);
			if(row.IsNew && row.IsSynthetic)
			{
				IRow loc = row.GetLocalized(string.Empty);
				tabPageIXRIFEN_EXPORT_ROWS.Enabled = !loc.IsNew;
			}
			else tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;
		}
	
		/// <summary>
		/// Selecting the editor page makes each newly opened row start on its own fields, not on
		/// its child rows.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			IXRIFEN_EXPORT_TABLESRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageIXRIFEN_EXPORT_TABLESControl;
		}

		/// <summary>
		/// Looks up the access rules once and caches them in currentAllows. readOnly_ can only go
		/// from false to true: false with AllowEdit false becomes true, and true stays true. If
		/// nothing is found, the lookup is retried on the next call and false is returned.
		/// </summary>
		private bool checkAllows()
		{
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if(documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if(!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if(currentAllows != null) return true;
			else return false;
		}

		#region Redefines
		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Mode of the open editor session; is_new decides whether a save finishes an add or an
		/// edit in the grid.
		/// </summary>
		bool is_new = false, is_edit = false;

		/// <summary>
		/// Method handling arrival of information about selected control
		/// </summary>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Just passing notification
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Always keeps the parameters; they are applied at once only when the controls exist,
		/// otherwise FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if(components_created) laterDoLocalize();
		}

		/// <summary>
		/// Localizes each child control and applies both tab captions from this type's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
			IXRIFEN_EXPORT_TABLESControl.Localize(localizeParameters_in);
			resources.ApplyResources(tabPageIXRIFEN_EXPORT_TABLESControl, "tabPageIXRIFEN_EXPORT_TABLESControl");
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Localize(localizeParameters_in);

			IXRIFEN_EXPORT_ROWSControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(tabPageIXRIFEN_EXPORT_ROWS, "tabPageIXRIFEN_EXPORT_ROWS");
		}
		#endregion



		/// <summary>
		/// Records the row and mode, builds or reuses the editor, then swaps the grid for the tab
		/// control and focuses the editor.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}

		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as edit, so a save made from view goes through FinishEdit.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}


		/// <summary>
		/// After the first save of a new row, the child rows page is enabled and is_new is cleared.
		/// For example, add, save, save gives FinishAdd and then FinishEdit.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if(is_new) 
			{
				tabPageIXRIFEN_EXPORT_ROWS.Enabled = true;
				IXRIFEN_EXPORT_TABLESControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else IXRIFEN_EXPORT_TABLESControl.FinishEdit(e.Row, DialogResult.OK);

		}

		/// <summary>
		/// Ends the session and returns to the grid; the editor stays initialized for the next row.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			IXRIFEN_EXPORT_TABLESControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Initializes on first entry or when the child control reports it is not initialized,
		/// otherwise only swaps the collection; both use last_row.
		/// </summary>
		private void tabPageIXRIFEN_EXPORT_ROWS_Enter(object sender, EventArgs e)
		{
			if(IXRIFEN_EXPORT_ROWSTabInited && IXRIFEN_EXPORT_ROWSControl_onTab.Initialized) ChangeIXRIFEN_EXPORT_ROWSTab(last_row);
			else InitIXRIFEN_EXPORT_ROWSTab(last_row);
			IXRIFEN_EXPORT_ROWSControl_onTab.ShowData(true);
			IXRIFEN_EXPORT_ROWSControl_onTab.Focus();
		}

		/// <summary>
		/// Before loading finishes no check is made; afterwards the editor page cannot be left
		/// while CanChangeRow returns false.
		/// </summary>
		private void tabPageIXRIFEN_EXPORT_TABLESControl_Validating(object sender, CancelEventArgs e)
		{
			if(!loaded_) return;
			if(!IXRIFEN_EXPORT_TABLESRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		/// <summary>
		/// Clicking the tab control while the child rows page is selected runs the Enter logic
		/// again.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if(tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_EXPORT_ROWS))
			{
				tabPageIXRIFEN_EXPORT_ROWS_Enter(sender, e);
			}
		}

		/// <summary>
		/// The base and the grid both receive the new collection, and any open editor view is
		/// replaced by the grid.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			IXRIFEN_EXPORT_TABLESControl.ChangeRowCollection(rowCollection);
			IXRIFEN_EXPORT_TABLESControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Any open editor view is replaced by the grid after the base changes the row.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			IXRIFEN_EXPORT_TABLESControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Relays the editor's language change upward, as Control_OnLanguageChanged does for the
		/// other child controls.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
	}
}
