/*
 * Hosts a collection view and a single-row editor in one area and switches between them, so that
 * only one is visible at a time. Setup is lazy: ShowData builds the collection view either at once
 * or after a background worker completes. A later add, edit or view request from the list builds
 * the row editor on first use, or reuses it for the new row. Save results from the editor go back
 * to the list as a finished add or edit, and closing the editor brings the list back. The loaded_,
 * components_created and tabControlsInited_ flags ensure that each stage runs only when its flag
 * is false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;


using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class TYPEMENURESTRICTControlTab : RowCollectionControlBase
    {
        private TYPEMENURESTRICTControlOnTab TYPEMENURESTRICTControl;
        private TabControl tabControlMain;
        private TabPage tabPageTYPEMENURESTRICTControl;
        /// <summary>
        /// Editor placed on the single tab page; it is created with the other children but bound to
        /// a row only in InitTabControls.
        /// </summary>
        private TYPEMENURESTRICTRowControl TYPEMENURESTRICTRowControl_onTab;
        
        public TYPEMENURESTRICTControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData and never reset, so later asynchronous calls
        /// start no second worker.
        /// </summary>
        BackgroundWorker init_worker = null;
        bool tabControlsInited_ = false;
        IRow last_row = null;

        bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;
        
        bool loaded_ = false;
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new is true only between an add request and its first save or close; it decides
        /// whether OnAfterSave calls FinishAdd or FinishEdit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;
        
        public TYPEMENURESTRICTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Both are set before any child control is created below.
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
	    /// Runs InitializeComponent at most once, through the components_created flag, so that
	    /// later callers can invoke it freely.
	    /// </summary>
	    private void FDInitializeComponents()
	    {
	        if (!components_created)
	        {
	            System.Diagnostics.Debug.WriteLine("TYPEMENURESTRICTControlTab - controls created");
		        InitializeComponent();
                
                // Applies a localization that doLocalize stored before the children existed.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                TYPEMENURESTRICTControl.OnLanguageChanged +=Control_OnLanguageChanged;
                TYPEMENURESTRICTRowControl_onTab.OnLanguageChanged +=Control_OnLanguageChanged;
                components_created = true;
	        }
	    }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }
        
        /// <summary>
        /// Выводит данные, синхронизированно или нет
        /// </summary>
        /// <param name="synchronized">true - выводит данные синхронизированно, false - выводит данные параллельно текущему потоку</param>

        public void ShowData(bool synchronized)
        {
            // Once loaded, only restores the list view and hides the editor; no initialization is
            // repeated.
            if (loaded_)
            {
                TYPEMENURESTRICTControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized == true)
                {
                    InitFDControls();
                }
                else 
                {
                    // While init_worker is non-null, asynchronous calls do nothing more; loading
                    // then finishes in RunWorkerCompleted.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);

                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker only sets the interface culture on its own thread; all control setup
            // waits for the completion handler.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker; skipped if a synchronous call already loaded.
            if (!loaded_)
                InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Marks loading as done on the UI thread; when called from another thread it re-enters
        /// itself through Invoke and does the work there.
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
                TYPEMENURESTRICTRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();

                // Announces this control as the active item only if it already has focus when
                // loading ends.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds and shows the collection view. checkAllows must run before Init, because it may
        /// switch readOnly_ to true, and that value is passed to the list.
        /// </summary>
        void InitFDControls()
        {
            FDInitializeComponents();

	        checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash; for example,
            // "layouts" and Mode M give "layouts\OBJECTTYPE.TYPEMENURESTRICTTabControl_M_.xml".
            SettingsFile =  manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.TYPEMENURESTRICTTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.TYPEMENURESTRICTTabControl_" + documentControl_.Mode + "_.xml";	        
            this.TYPEMENURESTRICTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlTab));
            TYPEMENURESTRICTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            TYPEMENURESTRICTControl.OnItemSelect +=Piece_OnItemSelect;
            TYPEMENURESTRICTControl.OnExternalStartAdd += TYPEMENURESTRICTControl_OnExternalStartAdd;
            TYPEMENURESTRICTControl.OnExternalStartEdit += TYPEMENURESTRICTControl_OnExternalStartEdit;
            TYPEMENURESTRICTControl.OnExternalStartView += TYPEMENURESTRICTControl_OnExternalStartView;

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            TYPEMENURESTRICTControl.ShowData();

            // OnEnd_Loading, which sets loaded_, runs inside a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Binds the editor to its first row and hooks its events. Later rows go through
        /// ChangeTabControls, which avoids subscribing the handlers a second time.
        /// </summary>
        void InitTabControls(IRow row)
        {
            FDInitializeComponents();

	        checkAllows();
            TYPEMENURESTRICTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlTab));
            // Gives the editor a reference back to this collection control.
            TYPEMENURESTRICTRowControl_onTab.ParentRowCollectionControl = this;
            TYPEMENURESTRICTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            TYPEMENURESTRICTRowControl_onTab.OnItemSelect +=Piece_OnItemSelect;
            TYPEMENURESTRICTRowControl_onTab.OnLanguageChanged += TYPEMENURESTRICTRowControl_onTab_OnLanguageChanged;
            TYPEMENURESTRICTRowControl_onTab.OnClose += TYPEMENURESTRICTRowControl_onTab_OnClose;
            TYPEMENURESTRICTRowControl_onTab.OnAfterSave += TYPEMENURESTRICTRowControl_onTab_OnAfterSave;

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already set up; it takes the read-only state from
        /// base.ReadOnly and brings the editor's tab page forward.
        /// </summary>
        void ChangeTabControls(IRow row)
        {
            TYPEMENURESTRICTRowControl_onTab.ChangeRow(row, base.ReadOnly);
            tabControlMain.SelectedTab = tabPageTYPEMENURESTRICTControl;
        }

		/// <summary>
		/// Looks up and caches the access entry for this collection the first time it is found.
		/// Edit permission can only make the control read-only and never clears an existing
		/// read-only state. Returns whether an entry is cached.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows==null)
				if (documentControl_!=null)
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName] as GUIRowCollectionAccess;
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}

			if (currentAllows!=null)
				return true;
			else 
				return false;

		}

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// When children exist, the parameters are applied now; otherwise FDInitializeComponents
        /// applies them after creating the children.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes both child controls and the tab page caption with the stored parameters, so it
        /// must not run before components_created is true.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlTab));
            TYPEMENURESTRICTControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageTYPEMENURESTRICTControl, "tabPageTYPEMENURESTRICTControl");
            TYPEMENURESTRICTRowControl_onTab.Localize(localizeParameters_in);
        }

        void TYPEMENURESTRICTControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // An add records the row and marks it as new, so that the next save finishes an add
            // rather than an edit.
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            TYPEMENURESTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            TYPEMENURESTRICTRowControl_onTab.Focus();
        }

        void TYPEMENURESTRICTControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            // Edit and view set the same flags, so a save after either one finishes as an edit.
            last_row = e.Row; ;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            TYPEMENURESTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            TYPEMENURESTRICTRowControl_onTab.Focus();
        }

        void TYPEMENURESTRICTControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row; ;
            // View mode uses the same flags as edit; the editor's own read-only state decides
            // whether saving is possible.
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            TYPEMENURESTRICTControl.Visible = false;
            tabControlMain.Visible = true;

            TYPEMENURESTRICTRowControl_onTab.Focus();
        }

        void TYPEMENURESTRICTRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // After the first save of a new row, is_new is cleared, so any further save of the
            // same row is reported to the list as an edit.
            if (is_new)
            {
                TYPEMENURESTRICTControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else TYPEMENURESTRICTControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the row and mode flags and returns to the list view without telling the list
        /// about any result.
        /// </summary>
        void TYPEMENURESTRICTRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            TYPEMENURESTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageTYPEMENURESTRICTControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading finishes, the tab page is never held on validation.
            if (!this.loaded_) return;

            // Cancelling keeps focus on the tab page while the editor refuses to leave its current
            // row.
            if (!TYPEMENURESTRICTRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes the RowCollection underlying the RowCollectionControl
        /// </summary>

        /// <param name="rowCollection">The RowCollection to change to.</param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // The base control is updated first, then the list; the editor view is hidden even if
            // a row was open.
            base.ChangeRowCollection(rowCollection);
            TYPEMENURESTRICTControl.ChangeRowCollection(rowCollection);
            TYPEMENURESTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changes the Row underlying the RowCollectionControl
        /// </summary>

        /// <param name="row">The Row to change to.</param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Only the base control gets the new row; the list is not told, and the view returns
            // to the list.
            base.ChangeRow(row);
            TYPEMENURESTRICTControl.Visible = true;
            tabControlMain.Visible = false;
        }

        void TYPEMENURESTRICTRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

    }
}
