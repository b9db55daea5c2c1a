/*
 * Shows a row collection in an embedded list control and, when that control asks for an external
 * add, edit or view, hides it and shows a tab page holding a single-row editor. Setup is staged:
 * the constructor only creates the controls, ShowData loads the list either on the caller's thread
 * or on a BackgroundWorker, and the row editor is initialized on the first add, edit or view.
 * Localization requested before the controls exist is stored and applied once they are created.
 * The fields last_row, is_new and is_edit track the current editing session, and closing the
 * editor or changing the collection or row brings the list back.
 */
using BELLERIA.GUI.Win.Objects.RALDEVIK;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;

	using BELLERIA.Resources;
	using BELLERIA.BLL.Document;
	using BELLERIA.GUI.GUIEvents;

    public partial class RALDEVIK_DATAControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		/// <summary>
		/// Passing nulls leaves GUIObjectManager_ null, so only InitializeComponent runs and none
		/// of the localization or event wiring done by FDInitializeComponents happens.
		/// </summary>
		public RALDEVIK_DATAControlTab_EDIT() : this(null, null)
		{
		}

		/// <summary>
		/// Created at most once by ShowData(false) and never reset, so a second asynchronous call
		/// made before loading finishes starts nothing new.
		/// </summary>
		private BackgroundWorker init_worker = null;

        public RALDEVIK_DATAControlTab_EDIT(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
	
			if (!this.DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

		/// <summary>
		/// Set by InitTabControls; from then on, each start event only swaps the row through
		/// ChangeTabControls instead of wiring the editor again.
		/// </summary>
		bool tabControlsInited_ = false;
		
        private IRow last_row = null;
		
		private bool components_created = false;
		
        /// <summary>
        /// Guarded by components_created, so the constructor, InitFDControls and InitTabControls
        /// can all call it while the body runs only once.
        /// </summary>
        private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("RALDEVIK_DATAControlTab_EDIT - controls created");

				InitializeComponent();

				// Applies parameters that doLocalize stored while the child controls did not yet
				// exist.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				
                RALDEVIK_DATAControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
 		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		private bool loaded_ = false;
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// When already loaded, this only switches back to the list; otherwise true loads on the
		/// calling thread and false loads on a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				RALDEVIK_DATAControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized) InitFDControls();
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
		/// Worker threads do not take the interface culture, so it is set here before
		/// InitFDControls loads resources and localizes.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		public delegate void OnEndHandler();

		/// <summary>
		/// When called from the worker, this re-enters itself on the UI thread through Invoke; once
		/// loaded_ is true, later ShowData calls only toggle visibility.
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
				RALDEVIK_DATARowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

    	private GUIRowCollectionAccess currentAllows = null;
        
        /// <summary>
        /// checkAllows must run before Init, because it may turn readOnly_ on and Init receives
        /// that value.
        /// </summary>
        private void InitFDControls()
		{
			FDInitializeComponents();
			
            checkAllows();

			// Adds a separator only when PathLayouts lacks a trailing one, so "Layouts" and
			// "Layouts\" both yield "Layouts\RALDEVIK.RALDEVIK_DATATabControl_<Mode>_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml";
			
			RALDEVIK_DATAControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
			
            RALDEVIK_DATAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
     
			RALDEVIK_DATAControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_DATAControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartAdd);
			RALDEVIK_DATAControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartEdit);
			RALDEVIK_DATAControl.OnExternalStartView += new GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartView);
			
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			
            RALDEVIK_DATAControl.ShowData();

			// When this runs on the worker, the worker holds the lock while Invoke blocks until
			// the UI thread has run OnEnd_Loading.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs only for the first add, edit or view, so the editor's handlers are subscribed once;
		/// later rows go through ChangeTabControls.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			
            checkAllows();

			RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));

			RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;
			
            RALDEVIK_DATARowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

			RALDEVIK_DATARowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(RALDEVIK_DATARowControl_onTab_OnLanguageChanged);
			RALDEVIK_DATARowControl_onTab.OnClose += new EventHandler(RALDEVIK_DATARowControl_onTab_OnClose);
			RALDEVIK_DATARowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(RALDEVIK_DATARowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			

			tabControlsInited_ = true;

			// This also sets loaded_, so reaching the editor first marks the control as loaded.
			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the editor already wired by InitTabControls, passing the current ReadOnly value,
		/// and selects its tab page.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			RALDEVIK_DATARowControl_onTab.ChangeRow(row, ReadOnly);
			
            tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
		}

		/// <summary>
		/// Caches the first allowances found and can only turn read-only on: with readOnly_ false
		/// and AllowEdit false, readOnly_ becomes true and stays true. Returns whether allowances
		/// were found.
		/// </summary>
		private bool checkAllows()
		{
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

			return (currentAllows != null ? true : false);
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private bool is_new = false;
        private bool is_edit = false;
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Stores the parameters so that FDInitializeComponents can apply them later, and applies
		/// them at once only if the child controls already exist.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			ComponentResourceManager res = new ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));

			RALDEVIK_DATAControl.Localize(localizeParameters_in);
			res.ApplyResources(tabPageRALDEVIK_DATAControl, "tabPageRALDEVIK_DATAControl");
			RALDEVIK_DATARowControl_onTab.Localize(localizeParameters_in);
		}

        /// <summary>
        /// Setting is_new makes the next save call FinishAdd instead of FinishEdit.
        /// </summary>
        private void RALDEVIK_DATAControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();			
		}

		private void RALDEVIK_DATAControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
            is_new = false;
            is_edit = true;
			
            if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();			
		}

		/// <summary>
		/// Sets the same flags as an edit, so a save made from a view goes to FinishEdit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			
            if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();			
		}

		/// <summary>
		/// is_new is cleared after the first save, so saving a newly added row a second time in the
		/// same session calls FinishEdit.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
		{
            if (is_new)
			{
                RALDEVIK_DATAControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
                RALDEVIK_DATAControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Ends the session and shows the list again; the editor keeps its last row until the next
		/// start event.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
            is_new = false;
			is_edit = false;
			RALDEVIK_DATAControl.Visible = true;
            tabControlMain.Visible = false;
		}

		/// <summary>
		/// Cancelling keeps focus on the page while the editor refuses to change row; before
		/// loading finishes, nothing is checked.
		/// </summary>
		private void tabPageRALDEVIK_DATAControl_Validating(object sender, CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!RALDEVIK_DATARowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Every new collection brings the list back into view but leaves is_new, is_edit and
		/// last_row unchanged.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);

			RALDEVIK_DATAControl.ChangeRowCollection(rowCollection);

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
	}
}
