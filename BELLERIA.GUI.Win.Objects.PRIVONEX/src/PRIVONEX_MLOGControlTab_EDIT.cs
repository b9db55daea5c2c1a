/*
 * Hosts a list of PRIVONEX_MLOG rows and a one-tab row editor in the same area, and shows one of
 * them at a time. The list stays visible until it raises an add, edit or view request. The list
 * then hides and the tab control with the editor appears until the editor closes. Setup is lazy:
 * the constructor creates the child controls, ShowData initializes the list either inline or on a
 * BackgroundWorker, and the editor is initialized on the first row request and reused after that.
 * Localization parameters that arrive before the controls exist are stored and applied once the
 * controls are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using static BELLERIA.GUI.Win.Common.MessageBox;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// A user control that reprents editor for PRIVONEX_MLOG entity.
	/// </summary>
	public partial class PRIVONEX_MLOGControlTab_EDIT : RowCollectionControlBase
	{
		#region declarations
		/// <summary>
		/// Created by the first unsynchronized ShowData call and never reset, so later
		/// unsynchronized calls start no second load.
		/// </summary>
		private BackgroundWorker init_worker = null;
        /// <summary>
        /// Tab controls inited
        /// </summary>
        private bool tabControlsInited_ = false;
		/// <summary>
		/// Row most recently handed to the editor; cleared when the editor closes.
		/// </summary>
		private IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so InitializeComponent and the child language
		/// subscriptions run at most once on that path.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Latest parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
		/// controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set by OnEnd_Loading; once true, ShowData only switches back to the list, and tab
		/// validation starts consulting the editor.
		/// </summary>
		private bool loaded_ = false;
		/// <summary>
		/// Access entry cached by checkAllows; it stays null while no entry is found, so the lookup
		/// is retried on each call.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		#endregion declarations

		#region Constructors
        /// <summary>
        /// Passes nulls, so the other constructor takes the plain InitializeComponent branch, as in
        /// the designer.
        /// </summary>
        public PRIVONEX_MLOGControlTab_EDIT() : this(null, null)
        {
        }
		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="guiObjectManager">GUI manager</param>
		/// <param name="documentControl">Parent document control</param>
		public PRIVONEX_MLOGControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// FDInitializeComponents is used only at run time with a manager; in design mode or
			// without a manager the controls are built directly.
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
		/// Component initialization. Do all gui initialization. 
		/// </summary>
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
                Debug.WriteLine("PRIVONEX_MLOGControlTab_EDIT - controls created");
				InitializeComponent();
				// Localization requested before the controls existed was only stored by
				// doLocalize, so it is applied here after creation.
				if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes from both child controls are re-raised by this control through
				// Control_OnLanguageChanged.
				PRIVONEX_MLOGControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e); 
		}
		#endregion Constructors

		#region IRowCollectionControl realization

		#region Properties

		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Display all items in the collection, using predefined order and filter.		
		/// </summary>
		public void ShowData()
		{
			ShowData(true); 
		}
		/// <summary>
		/// Display all items in the collection, using predefined order and filter. 
		/// The parameter influence of parallelization of load. 
		/// </summary>
        public void ShowData(bool synchronized)
        {
            // After loading, a repeated call brings the list back in front of the editor and does
            // not initialize again.
            if (loaded_)
            {
                PRIVONEX_MLOGControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only the first asynchronous call starts a worker; the worker is never cleared,
                // so a second call while loading does nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

		/// <summary>
		/// Method that realize asynchronous load
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not inherit the interface culture, so it is set here before
			// InitFDControls loads resources and data.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Method that provide safe end of event recognition
        /// </summary>

        public delegate void OnEndHandler();

        /// <summary>
        /// Can be reached from the worker thread; in that case it re-invokes itself synchronously
        /// on the UI thread and returns, so the state changes below run on the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler InvOnEnd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(InvOnEnd);
                return;
            }
			// Marks loading as finished; an item-select event is raised only if this control
			// currently has focus.
			PRIVONEX_MLOGRowControl_onTab.Visible = true;
			loaded_ = true;
            this.Refresh();
            if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

		/// <summary>
		/// Additional initialization of content, that is made after creation of Form.
		/// </summary>
        private void InitFDControls()
        {
			// Brings the control to a loaded state: controls are created, rights are checked and
			// may force read-only mode, and the list is initialized, subscribed and filled before
			// OnEnd_Loading runs.
			FDInitializeComponents();
            checkAllows();
			// If PathLayouts is "Layouts" and Mode is X, the result is
			// "Layouts\PRIVONEX.PRIVONEX_MLOGTabControl_X_.xml". A trailing backslash on
			// PathLayouts is not doubled.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "PRIVONEX.PRIVONEX_MLOGTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.PRIVONEX_MLOGTabControl_" + documentControl_.Mode + "_.xml";
			PRIVONEX_MLOGControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
			// readOnly_ is passed after checkAllows has run, so a collection without edit rights
			// opens read-only.
			PRIVONEX_MLOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			// The add, edit and view requests subscribed here are the only way the editor tab
			// becomes visible.
			PRIVONEX_MLOGControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			PRIVONEX_MLOGControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartAdd);
			PRIVONEX_MLOGControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartEdit);
			PRIVONEX_MLOGControl.OnExternalStartView += new GUIEvents.RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartView);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			PRIVONEX_MLOGControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
        }
		/// <summary>
		/// Additional initialization of content of tab sheet controls, that is made only as needed.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
            checkAllows();
			PRIVONEX_MLOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
			PRIVONEX_MLOGRowControl_onTab.ParentRowCollectionControl = this;
			PRIVONEX_MLOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			PRIVONEX_MLOGRowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged);
			PRIVONEX_MLOGRowControl_onTab.OnClose += new EventHandler(PRIVONEX_MLOGRowControl_onTab_OnClose);
			PRIVONEX_MLOGRowControl_onTab.OnAfterSave += new RowEventHandler(PRIVONEX_MLOGRowControl_onTab_OnAfterSave);
			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Additional methods operation for change row.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			// Reuses the already initialized editor for a new row and selects its single tab page.
			PRIVONEX_MLOGRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPagePRIVONEX_MLOGControl; 
		}

        private bool checkAllows()
        {
            // The document control's AllowedCollections is consulted until an entry is found. When
            // the entry forbids editing, readOnly_ is switched on; this method never turns
            // read-only back off.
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
            // Returns whether access rights are now known.
            if (currentAllows != null) return true; else return false;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Transfer piece control events.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Localize control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always stored; they are applied now only if the controls already
            // exist, otherwise FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

		/// <summary>
		/// Part of localize method that can be called only after controls are created. 
		/// </summary>
		private void laterDoLocalize()
		{
            // The tab caption comes from the PRIVONEX_MLOGControlTab resource set under the key
            // named after the tab page.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
			PRIVONEX_MLOGControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPagePRIVONEX_MLOGControl, "tabPagePRIVONEX_MLOGControl");
			PRIVONEX_MLOGRowControl_onTab.Localize(localizeParameters_in);
		}

		private void PRIVONEX_MLOGControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// A new row: is_new makes the next save report to the list through FinishAdd.
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}

		private void PRIVONEX_MLOGControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}
		/// <summary>
		/// Sets the same flags as an edit request, so a save made from this view is reported to the
		/// list through FinishEdit.
		/// </summary>
		private void PRIVONEX_MLOGControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}
		private void PRIVONEX_MLOGRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// Only the first save of an added row calls FinishAdd. is_new is then cleared, so
			// saving the same row again calls FinishEdit.
			if (is_new)
			{
				PRIVONEX_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				PRIVONEX_MLOGControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Resets the add/edit state and returns from the editor to the list.
		/// </summary>
		private void PRIVONEX_MLOGRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
        }

        #endregion Methods

        #endregion IRowCollectionControl realization

		#region event handlers
		private void tabPagePRIVONEX_MLOGControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading completes there is no bound row to protect, so leaving the tab is
			// always allowed.
			if (!loaded_) return;
			// The editor can refuse a row change, and then leaving the tab page is cancelled.
			if (!PRIVONEX_MLOGRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}
		/// <summary>
		/// Set by the add handler; cleared after the first save or on close.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		#endregion event handlers

		#region Override RowCollectionControlBase
		/// <summary>
		/// Поменять коллекцию строк, об-но перевызвать инициализацию всех контролов
		/// </summary>
		/// <param name="rowCollection"></param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The list is rebound to the new collection and shown in front, while any open editor
			// tab is hidden.
			base.ChangeRowCollection(rowCollection);
			PRIVONEX_MLOGControl.ChangeRowCollection(rowCollection);
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
		}
		/// <summary>
		/// Поменять строку
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			// Only the base receives the row; this control itself just shows the list again.
			base.ChangeRow(row);
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
		}
		#endregion
		private void PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components held in the container are released here, before the base
            // cleanup.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both the list and the tab control fill the whole area and are added to the same parent.
        /// Visibility decides which one is seen, and the tab control starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab_EDIT));
			this.PRIVONEX_MLOGControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_MLOGControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPagePRIVONEX_MLOGControl = new System.Windows.Forms.TabPage();
			this.tabPagePRIVONEX_MLOGControl.SuspendLayout();
			this.PRIVONEX_MLOGRowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_MLOGRowControl_EDIT(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			base.SuspendLayout();
			// 
			// PRIVONEX_MLOGControl
			// 
			this.PRIVONEX_MLOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_MLOGControl.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEX_MLOGControl.Name = "PRIVONEX_MLOGControl";
			this.PRIVONEX_MLOGControl.Visible = true;
			this.PRIVONEX_MLOGControl.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_MLOGControl.TabIndex = 0;
			this.PRIVONEX_MLOGControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_MLOGControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPagePRIVONEX_MLOGControl
			// 
			this.tabPagePRIVONEX_MLOGControl.Controls.Add(this.PRIVONEX_MLOGRowControl_onTab);
			this.tabPagePRIVONEX_MLOGControl.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_MLOGControl.Name = "tabPagePRIVONEX_MLOGControl";
			this.tabPagePRIVONEX_MLOGControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_MLOGControl.Size = new System.Drawing.Size(510, 232);
			this.tabPagePRIVONEX_MLOGControl.TabIndex = 0;
			this.tabPagePRIVONEX_MLOGControl.Text = "tabPagePRIVONEX_MLOGControl";
			this.tabPagePRIVONEX_MLOGControl.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_MLOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_MLOGControl_Validating);
			// 
			// PRIVONEX_MLOGRowControl_onTab
			// 
			this.PRIVONEX_MLOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_MLOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PRIVONEX_MLOGRowControl_onTab.Name = "PRIVONEX_MLOGRowControl_onTab";
			this.PRIVONEX_MLOGRowControl_onTab.ShowClose = true;
			this.PRIVONEX_MLOGRowControl_onTab.ShowSave = true;
			this.PRIVONEX_MLOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PRIVONEX_MLOGRowControl_onTab.TabIndex = 0;
			// 
			// PRIVONEX_MLOGControlTab_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEX_MLOGControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "PRIVONEX_MLOGControlTab_EDIT";
			this.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_MLOGControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPagePRIVONEX_MLOGControl.ResumeLayout(false);
			base.ResumeLayout(false);

        }
    
		#endregion Component Designer generated code

		/// <summary>
		/// List of PRIVONEX_MLOG rows; its add, edit and view requests open the editor tab.
		/// </summary>
		private PRIVONEX_MLOGControlOnTab PRIVONEX_MLOGControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_MLOGControl;
		/// <summary>
		/// Row editor placed on the single tab page; it is initialized once and then rebound per
		/// row.
		/// </summary>
		private PRIVONEX_MLOGRowControl_EDIT PRIVONEX_MLOGRowControl_onTab;
	}
}
