/*
 * Shows a language row collection either as a list or, when the list asks for an external editor,
 * as a single-row editor on a tab page, and swaps the visibility of the two. Child controls are
 * built once through FDInitializeComponents; localization requested before that is stored and
 * applied once they exist. ShowData loads the list once, either on the calling thread or on a
 * background worker, and OnEnd_Loading then marks the control loaded. Add, edit and view requests
 * from the list set is_new and is_edit and open the row editor. Saves in the editor are reported
 * back to the list as a finished add or edit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.Resources;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
    public partial class FDLanguageControlTab : RowCollectionControlBase
    {
        #region Constructors

        /// <summary>
        /// Конструктор WinForms
        /// </summary>
        public FDLanguageControlTab()
            : this(null, null)
        {
        }
	
		
        #endregion //Constructors


        #region Private Field

        /// <summary>
        /// Created only by ShowData(false) and never reset, so a later asynchronous call does not
        /// start a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set after the row editor's first setup; later add, edit and view requests only switch
        /// the row through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;

        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Set after the first run of FDInitializeComponents, so later calls skip rebuilding the
        /// controls and subscribing to events again.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading; once it is true, ShowData only switches back to the list view.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Cached permissions for this collection; once they are found, checkAllows does not look
        /// them up again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// True from an add request until the first save, so only that save completes as an add.
        /// </summary>
        private bool is_new = false;

        private bool is_edit = false;

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// конструктор для Automation
        /// </summary>
		/// <param name="guiObjectManager">Менеджер, который управляет панелью</param>
        /// <param name="documentControl">Контроль (Форма) документа, на котором находится панель</param>
        public FDLanguageControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base()
        {
			GUIObjectManager_ = guiObjectManager; documentControl_ = documentControl; 
            // Outside the designer and with a manager, controls are built through the run-once
            // path, which also localizes them and hooks their language events; otherwise only the
            // designer layout is created.
            if (!(DesignMode)&&GUIObjectManager_ != null)
            {
                
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FDLanguageControlTab - controls created");
                InitializeComponent();
                // Applies localization requested before the controls existed, because doLocalize
                // only stores its parameters until then.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// A language change in either child control is raised again from this control.
				FDLanguageControl.OnLanguageChanged +=new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				FDLanguageRowControl_onTab.OnLanguageChanged +=new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
            }
        }

		private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender,e);
		}

        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }

        #endregion //Public Methods

        #region Realisation

        public void ShowData(bool synchronized)
        {
            #region Need or not BackGround

            // Once loaded, a repeat call only brings the list back in front of the row editor.
            if (loaded_)
            {
                FDLanguageControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }
            else if (synchronized)
            { InitFDControls(); return; }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
                return;
            }
            #endregion //Need or not BackGround
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the interface culture on the worker thread before controls are built and
            // localized there.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Also reached from the background worker path, so the state changes are passed to the
            // UI thread through the OnEndHandler delegate.
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading));
            }
            else
            {
                FDLanguageRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // Selection is raised only when this control has focus at the moment loading ends.
                if (Focused) base.Rise_OnItemSelect(new  ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Permissions are read before Init, so readOnly_ already takes a missing edit right
            // into account.
            checkAllows();
            // Layout file is kept per document mode. PathLayouts "Layouts" or "Layouts\" both give
            // "Layouts\FDLanguage.FDLanguageTabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "FDLanguage.FDLanguageTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\" + "FDLanguage.FDLanguageTabControl_" + documentControl_.Mode + "_.xml";
			
			FDLanguageControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLanguageControlTab));
			// The list raises external add, edit and view events instead of editing rows itself;
			// the handlers below open the row editor tab for them.
			FDLanguageControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FDLanguageControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDLanguageControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(FDLanguageControl_OnExternalStartAdd);
            FDLanguageControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(FDLanguageControl_OnExternalStartEdit);
            FDLanguageControl.OnExternalStartView += new GUIEvents.RowEventHandler(FDLanguageControl_OnExternalStartView);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            FDLanguageControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Runs on the first add, edit or view request: the row control is initialized with
            // that row and its events are hooked once.
            FDInitializeComponents();
            checkAllows();
			FDLanguageRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLanguageControlTab));
            FDLanguageRowControl_onTab.ParentRowCollectionControl = this;
            FDLanguageRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDLanguageRowControl_onTab.OnItemSelect +=new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDLanguageRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(FDLanguageRowControl_onTab_OnLanguageChanged);
            FDLanguageRowControl_onTab.OnClose += new EventHandler(FDLanguageRowControl_onTab_OnClose);
            FDLanguageRowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(FDLanguageRowControl_onTab_OnAfterSave);
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Moves the already initialized row editor to another row and keeps the current
            // read-only state.
            FDLanguageRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFDLanguageControl;
        }

        private bool checkAllows()
        {
            // Looks up permissions only while none are cached. A missing edit right can turn
            // read-only on, but this code never turns it off.
            if (currentAllows == null)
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
            if (currentAllows != null)
                return true;
            return false;
        }

        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        #region Localize
        
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {

            // Parameters are stored even when they are applied at once, so a later build of the
            // controls uses the latest ones.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
		}

        private void laterDoLocalize()
        {
            ComponentResourceManager res_man = new ComponentResourceManager(typeof(FDLanguageControlTab));



			FDLanguageControl.Localize(localizeParameters_in);
			// The tab page caption comes from this control's resources, while the two child
			// controls localize themselves.
			res_man.ApplyResources(this.tabPageFDLanguageControl, "tabPageFDLanguageControl");
			FDLanguageRowControl_onTab.Localize(localizeParameters_in);
		}
        #endregion

        #region update realy
        private void FDLanguageControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // Remembers the row and marks an add, then shows the row editor in place of the list
            // and focuses it.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDLanguageControl.Visible = false;
            tabControlMain.Visible = true;
            FDLanguageRowControl_onTab.Focus();
        }

        private void FDLanguageControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            // Same as add, but marks an edit, so a save completes through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDLanguageControl.Visible = false;
            tabControlMain.Visible = true;
            FDLanguageRowControl_onTab.Focus();
        }

        private void FDLanguageControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            // View sets the same flags as edit, so a save made from a viewed row also completes
            // through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDLanguageControl.Visible = false;
            tabControlMain.Visible = true;
            FDLanguageRowControl_onTab.Focus();

        }

        private void FDLanguageRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // is_new is cleared after the first save, so any further save of the same row
            // completes as an edit.
            if (is_new)
            {
                FDLanguageControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FDLanguageControl.FinishEdit(e.Row, DialogResult.OK);

        }

        private void FDLanguageRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the add and edit state and returns to the list.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDLanguageControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDLanguageControl_Validating(object sender, CancelEventArgs e)
        {
            // Until loading completes, tab changes are never blocked; after that the row editor
            // can refuse them through CanChangeRow.
            if (!loaded_)
                return;

            if (!FDLanguageRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // After a collection change the list is shown again, even if a row editor was open.
            base.ChangeRowCollection(rowCollection);
            FDLanguageControl.ChangeRowCollection(rowCollection);
            FDLanguageControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Any open row editor is hidden and the list is shown again.
            base.ChangeRow(row);
            FDLanguageControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FDLanguageRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion
        #endregion //Realisation
    }
}
