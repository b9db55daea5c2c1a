/*
 * A list of comment rows that switches to a hidden tab page holding a single-row editor whenever
 * the list asks to add, edit or view a row. Loading goes through ShowData, which runs it on the
 * calling thread or once on a BackgroundWorker, and ends in OnEnd_Loading, which gets back onto
 * the UI thread and marks the control loaded. The list is set to use an external row editor, so
 * its start events come here. The editor is initialized on first use and only rebound to the new
 * row after that. Saves go back to the list as FinishAdd or FinishEdit depending on is_new, and
 * closing the editor or changing row or collection brings the list back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System.Threading;
using System.Globalization;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public partial class RALDEVIK_COMMENTSControlTab_FINISH : RowCollectionControlBase
	{
		#region Fields (3) 

		private RALDEVIK_COMMENTSControlOnTab RALDEVIK_COMMENTSControl;
		private TabControl tabControlMain;
		private TabPage tabPageRALDEVIK_COMMENTSControl;

		#endregion Fields 

        /// <summary>
        /// Created only on the first unsynchronized ShowData call, so background loading starts at
        /// most once per instance.
        /// </summary>
        BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has run. Later start events only rebind the editor to the new
        /// row, so the editor's event handlers are attached once.
        /// </summary>
        bool tabControlsInited_ = false;

        /// <summary>
        /// Row of the current add, edit or view; cleared when the editor closes.
        /// </summary>
        IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so the designer controls are built and the language
        /// handlers attached only once.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, replayed by laterDoLocalize once the child controls
        /// exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading on the UI thread. Until then ShowData loads instead of just showing
        /// the list, and tab validation is skipped.
        /// </summary>
        bool loaded_=false;

        /// <summary>
        /// Cached permissions for this collection type; once found, checkAllows does not look them
        /// up again.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new decides whether a save finishes an add or an edit in the list.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

		private RALDEVIK_COMMENTSRowControl_FINISH RALDEVIK_COMMENTSRowControl_onTab;
		#region Constructors (1) 
        public RALDEVIK_COMMENTSControlTab_FINISH():this(null, null)
        {
        }
		/// <summary>
		/// The manager and document control are stored first because InitializeComponent passes
		/// them to the child controls' constructors.
		/// </summary>
		public RALDEVIK_COMMENTSControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_=documentControl;
			
            // Without an object manager, as with the parameterless constructor, only the designer
            // layout is built, with no localization or language-change wiring.
            if (!this.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
		}
		#endregion Constructors 

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
            Debug.WriteLine("RALDEVIK_COMMENTSControlTab_FINISH - controls created");

            InitializeComponent();
            if(localizeParameters_in!=null)
                laterDoLocalize();

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

            RALDEVIK_COMMENTSControl.OnLanguageChanged += Control_OnLanguageChanged;
            RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

            components_created = true;
            }
        }


        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }
        #region Methods (13) 

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only makes the list visible again. Otherwise a synchronized call loads
        /// on the current thread and an unsynchronized one hands loading to a background worker.
        /// Further unsynchronized calls before loading ends do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_COMMENTSControl.Visible = true;
                tabControlMain.Visible = false;                
             }
            else if (synchronized)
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

        /// <summary>
        /// Copies the interface culture to the worker thread, so that resources read during loading
        /// match the UI language.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            //set culture info
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            CultureInfo culture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;


            //init controls 
            InitFDControls();
        }


        public delegate void OnEndHandler();
        /// <summary>
        /// Called from a worker thread as well as the UI thread. Off the UI thread it reposts
        /// itself with BeginInvoke and returns at once, so loaded_ becomes true only later, on the
        /// UI thread.
        /// </summary>
        void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {

                RALDEVIK_COMMENTSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Item selection is raised only when this control already has focus.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
            
        }

        /// <summary>
        /// Builds the list side. It ensures the controls exist, applies permissions and points the
        /// list at its layout file. It then initializes the list with the current collection and
        /// read-only state and subscribes to its select and external start events before showing
        /// its data.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
	
			checkAllows();

            // A separator is added only if the layout path lacks one; for "Layouts" and mode M the
            // file is "Layouts\RALDEVIK.RALDEVIK_COMMENTSTabControl_M_.xml".
            settingsFile_ = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_COMMENTSTabControl_" + documentControl_.Mode + "_.xml" :
                                                                              manager_.SessionInfo.PathLayouts + "\\" + "RALDEVIK.RALDEVIK_COMMENTSTabControl_" + documentControl_.Mode + "_.xml";

            this.RALDEVIK_COMMENTSControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			// The read-only flag passed here already reflects checkAllows.
			this.RALDEVIK_COMMENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);
			((IActiveItem)this.RALDEVIK_COMMENTSControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			this.RALDEVIK_COMMENTSControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartAdd);
            this.RALDEVIK_COMMENTSControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartEdit);
            this.RALDEVIK_COMMENTSControl.OnExternalStartView += new RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            RALDEVIK_COMMENTSControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view. It binds the editor to the row and collection,
        /// subscribes to the editor's select, language, close and save events, then calls
        /// OnEnd_Loading again.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

			this.RALDEVIK_COMMENTSRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			this.RALDEVIK_COMMENTSRowControl_onTab.ParentRowCollectionControl = this;
			this.RALDEVIK_COMMENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)RALDEVIK_COMMENTSRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			this.RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged);
			this.RALDEVIK_COMMENTSRowControl_onTab.OnClose += new System.EventHandler(this.RALDEVIK_COMMENTSRowControl_onTab_OnClose);
            this.RALDEVIK_COMMENTSRowControl_onTab.OnAfterSave+=new RowEventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false,true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
			// Rebinds the editor that is already initialized, using the base class's current
			// read-only state, and selects its single tab page.
			this.RALDEVIK_COMMENTSRowControl_onTab.ChangeRow(row, base.ReadOnly);
			this.tabControlMain.SelectedTab = this.tabPageRALDEVIK_COMMENTSControl;
        }

        /// <summary>
        /// Looks up permissions only while none are cached and a document control exists. A missing
        /// entry leaves currentAllows null and returns false, so a later call tries again.
        /// Permissions can make the control read-only but never clear a read-only flag that is
        /// already set.
        /// </summary>
        private bool checkAllows()
        {
			if (this.currentAllows == null)
			{
				if (this.documentControl_ != null)
				{
					if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						this.currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];
						if (!this.readOnly_)
						{
							this.readOnly_ = !this.currentAllows.AllowEdit;
						}
					}
				}
			}
			if (this.currentAllows != null)
				return true;
			else
				return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Before the child controls exist the parameters are only stored; FDInitializeComponents
        /// applies them after InitializeComponent.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
            RALDEVIK_COMMENTSControl.Localize(localizeParameters_in);
			res.ApplyResources(this.tabPageRALDEVIK_COMMENTSControl, "tabPageRALDEVIK_COMMENTSControl");
			RALDEVIK_COMMENTSRowControl_onTab.Localize(localizeParameters_in);

        }

		/// <summary>
		/// Marks the session as a new row, then prepares the editor and hides the list behind the
		/// tab control.
		/// </summary>
		void RALDEVIK_COMMENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
            last_row=e.Row;

            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			
			this.RALDEVIK_COMMENTSControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}
		void RALDEVIK_COMMENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
            last_row = e.Row;

            is_new = false;
            is_edit = true;
                if (tabControlsInited_)
                    ChangeTabControls(e.Row);
                else
                    InitTabControls(e.Row);

                this.RALDEVIK_COMMENTSControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_COMMENTSRowControl_onTab.Focus();

		}

        /// <summary>
        /// Viewing sets the same flags as editing, so a save made from a viewed row finishes as an
        /// edit.
        /// </summary>
        void RALDEVIK_COMMENTSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.RALDEVIK_COMMENTSControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_COMMENTSRowControl_onTab.Focus();

        }
        /// <summary>
        /// is_new is cleared after the first save, so a second save of the same row goes to
        /// FinishEdit. For example, add, save, save calls FinishAdd and then FinishEdit.
        /// </summary>
        void RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (this.is_new)
            {
                this.RALDEVIK_COMMENTSControl.FinishAdd(e.Row, DialogResult.OK);
                this.is_new = false;
            }
            else                 
            this.RALDEVIK_COMMENTSControl.FinishEdit(e.Row, DialogResult.OK);

        }

        /// <summary>
        /// Resets the session flags and shows the list again; the list is given no result here.
        /// </summary>
        private void RALDEVIK_COMMENTSRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;

            is_new = false;
            is_edit = false;

            this.RALDEVIK_COMMENTSControl.Visible = true;
            this.tabControlMain.Visible = false;

        }
		/// <summary>
		/// Cancelling when the editor refuses to change row keeps the user on the tab page. No
		/// check is made before loading ends.
		/// </summary>
		private void tabPageRALDEVIK_COMMENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (!loaded_)
                return;

			if (!RALDEVIK_COMMENTSRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// A new collection always returns to the list view and leaves any open editor hidden.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			this.RALDEVIK_COMMENTSControl.ChangeRowCollection(rowCollection);
			this.RALDEVIK_COMMENTSControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Changing the row also returns to the list view and hides the editor tab.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			this.RALDEVIK_COMMENTSControl.Visible = true;
			this.tabControlMain.Visible = false;
		}
		private void RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}


        #endregion Methods 
	}
}
