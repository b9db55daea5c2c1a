/*
 * Hosts a list of LORRANIA_REPORT_TABLE rows and a tabbed editor for one row, which share the same
 * docked area. Only one of them is visible at a time. ShowData loads the list once, either
 * directly or through a BackgroundWorker that marshals InitFDControls back to the UI thread. The
 * list's external add, edit and view events store the chosen row in last_row and build or update
 * the row editor on the first page. Each of the seven child pages loads its collection from
 * last_row, cast to LORRANIA_REPORT_TABLE, the first time it is entered. Permissions from
 * checkAllows set readOnly_, which is then passed into every Init call. For that reason
 * checkAllows always runs before any control is initialized.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX{
	#region Using directives

	using System;
	using System.Resources;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using System.Threading;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Objects.PRIVONEX;
	using BELLERIA.GUI.GUIEvents;
	using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

	#endregion
	/// <summary>
	/// Описание коллекции LORRANIA_REPORT_TABLE 
	/// </summary>  
	public class LORRANIA_REPORT_TABLEControlTab_EDIT : RowCollectionControlBase
	{
		/// <summary>
		/// The list of tables. It and tabControlMain are shown in turn: the list while browsing,
		/// the tabs while a row is open.
		/// </summary>
		LORRANIA_REPORT_TABLEControlOnTab LORRANIA_REPORT_TABLEControl ;		 
		/// <summary>
		/// Docked over the same area as the list and hidden by the designer. It is shown only while
		/// a row is open and hidden again on close, ChangeRow and ChangeRowCollection.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		/// <summary>
		/// Despite its name, this first page holds the row editor,
		/// LORRANIA_REPORT_TABLERowControl_onTab, not the list. It is the one page with no Enter
		/// handler.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLEControl;
		/// <summary>
		/// The row editor is built in InitializeComponent with only the manager. Its row,
		/// collection and read-only flag arrive through Init in InitTabControls, and later rows
		/// arrive through ChangeRow.
		/// </summary>
		LORRANIA_REPORT_TABLERowControl_EDIT LORRANIA_REPORT_TABLERowControl_onTab;
		/// <summary>
		/// The remaining seven pages each pair one TabPage with one child collection control. The
		/// controls are constructed in InitializeComponent, but each gets its collection only on
		/// the page's first Enter.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_ROW;
		LORRANIA_REPORT_TABLE_ROWControlTab_EDIT LORRANIA_REPORT_TABLE_ROWControl_onTab;
		private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_HEADER;
		LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT LORRANIA_REPORT_TABLE_HEADERControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_TREEHEADER;
		RALDEVIK_TREEHEADERControlTab_EDIT RALDEVIK_TREEHEADERControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_TREEROWS;
		RALDEVIK_TREEROWSControlTab_EDIT RALDEVIK_TREEROWSControl_onTab;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_RPORT_EXTRA_CELLS;
		IXRIFEN_RPORT_EXTRA_CELLSControlTab_EDIT IXRIFEN_RPORT_EXTRA_CELLSControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_CELL_COMMENT;
		RALDEVIK_CELL_COMMENTControlTab_EDIT RALDEVIK_CELL_COMMENTControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_PREV;
		RALDEVIK_TABLE_PREVControlTab_EDIT RALDEVIK_TABLE_PREVControl_onTab;


		/// <summary>
		/// Created on the first unsynchronized ShowData and never replaced.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls. The add, edit and view handlers use it to decide between a full
		/// InitTabControls and a plain ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;

		/// <summary>
		/// The row open in the editor, or null after close. Child tabs read their collections from
		/// it.
		/// </summary>
		private IRow last_row = null;
		/// <summary>
		/// Set at the end of FDInitializeComponents. doLocalize checks it to decide whether it can
		/// apply localization now or must only store the parameters.
		/// </summary>
		private bool components_created = false;

		/// <summary>
		/// Holds the last parameters passed to doLocalize. laterDoLocalize reads them from here, so
		/// they must be stored before it runs.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Cached after the first checkAllows; null when no permission entry was found.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Set only by the add handler and cleared by the first save or by close. OnAfterSave uses
		/// it to choose between FinishAdd and FinishEdit on the list.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes a null manager and document control, so the constructor takes the designer-only
		/// branch and FDInitializeComponents is not run here.
		/// </summary>
		public LORRANIA_REPORT_TABLEControlTab_EDIT():this(null,null)
		{
		}

		/// <summary>
		/// Only FDInitializeComponents sets components_created. After the designer branch, the
		/// first InitFDControls or InitTabControls still goes through its full setup.
		/// </summary>
		public LORRANIA_REPORT_TABLEControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Stored first because InitializeComponent, which runs on both branches below, passes
			// this.GUIObjectManager and this.DocumentControl to the child controls it constructs.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// In design mode or without a manager, only the designer layout is built.
			// components_created stays false in that case.
			if(!this.DesignMode && GUIObjectManager_ != null)
			{
				// Besides building the controls, this also applies localization and hooks the
				// language handlers of the list, the row editor and all seven child controls.
				FDInitializeComponents();
			}
            else
            {
				// Only the designer layout is built on this branch. No localization is applied and
				// no language handlers are hooked.
				InitializeComponent();
			}			   

		}

		/// <summary>
		/// This is idempotent through components_created. InitFDControls and InitTabControls both
		/// call it, and the language handlers are hooked only on the first run.
		/// </summary>
		private void FDInitializeComponents()
		{
			if(!this.components_created)
			{
				System.Diagnostics.Debug.WriteLine("LORRANIA_REPORT_TABLEControlTab_EDIT - controls created");

				InitializeComponent();              

				// Localization asked for before the controls existed is held in
				// localizeParameters_in. It is applied here, after InitializeComponent, because
				// laterDoLocalize touches the child controls.
				if(this.localizeParameters_in != null ) this.laterDoLocalize();

                // components_created is still false at this point. So if this call reaches
                // doLocalize, the parameters are only stored there and laterDoLocalize is not
                // called again from that path.
                Localize(new LocalizeParameters( Application.CurrentCulture, false, true, false ));


				// Events for locolizable controls.
					LORRANIA_REPORT_TABLEControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					// The row editor is also subscribed in InitTabControls, through
					// LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged, which forwards in
					// the same way.
					LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					LORRANIA_REPORT_TABLE_ROWControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					RALDEVIK_TREEHEADERControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					RALDEVIK_TREEROWSControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					RALDEVIK_CELL_COMMENTControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
					RALDEVIK_TABLE_PREVControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);


				// Set only after the handlers are hooked, so a later call neither rebuilds the
				// controls nor subscribes twice.
				components_created = true;
			}
			
		}

		#region Events ReTranslator 

		/// <summary>
		/// Forwards a language change from any hooked child to this control's own subscribers. The
		/// original sender is kept, so listeners see which child raised it.
		/// </summary>
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		/// <summary>
		/// Becomes true at the end of the first load and is never reset.
		/// </summary>
		bool loaded_ = false;
		/// <summary>
		/// Read-only view of loaded_. It turns true once OnEnd_Loading has run on the UI thread,
		/// whether loading started from the synchronous path, the worker, or the first opened row.
		/// </summary>
		public bool Loaded
		{
			get{ return loaded_; }
		}

		/// <summary>
		/// The parameterless overload always loads synchronously.
		/// </summary>
		public void ShowData()
		{
            ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// After the first load, ShowData never reloads. It only brings back the list and hides
			// the editor tabs.
			if(this.loaded_)
			{
				LORRANIA_REPORT_TABLEControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if(synchronized)
			{
				// Runs the whole load on the calling thread, including filling the list through
				// its ShowData.
				InitFDControls();
			}
            else
            {
				// The async path starts at most one worker per instance. Later calls made before
				// loading finishes do nothing, and no worker is ever created again.
				if(this.init_worker == null)
				{
					// Only DoWork is subscribed. The end of loading is signalled by OnEnd_Loading
					// inside InitFDControls, not by RunWorkerCompleted.
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

					// DoWork returns only after the marshalled InitFDControls has finished,
					// because Invoke blocks the worker until then.
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A worker thread does not take the interface culture from the UI thread. It is set
			// here for the worker thread. InitFDControls itself runs on the UI thread once the
			// control has a window handle, because it creates, fills and localizes controls.
			System.Windows.Forms.Application.CurrentCulture =  Manager.InterfaceCultureInfo; 
			// Both the formatting culture and the UI culture of the worker thread are set from the
			// manager's interface culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
			// If the control has no window handle yet, InvokeRequired is false. In that case
			// InitFDControls runs here on the worker thread.
			if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		/// <summary>
		/// A parameterless delegate used to marshal both InitFDControls and OnEnd_Loading through
		/// Invoke.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Called at the end of InitFDControls, under a lock, and at the end of InitTabControls,
		/// without one. Either call sets loaded_, so any later ShowData only toggles visibility.
		/// </summary>
		private void OnEnd_Loading()
		{			
            // When loading ran on the background worker, this call is sent to the UI thread,
            // because it changes control visibility and repaints. Invoke blocks the worker until
            // the UI thread has run it.
            if (this.InvokeRequired)
            {
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);

					this.Invoke(d, new object[] { });					
			}
            else
            {
				LORRANIA_REPORT_TABLERowControl_onTab.Visible = true;
				// From here on, ShowData takes its first branch and never reloads.
				loaded_ = true;
				Refresh();
				// Selection is reported to the parent only when this control holds focus.
				if(this.Focused) Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}



		// Инициализация вкладок и первой очереди контролов
		private void InitFDControls()
		{
			// Makes sure the controls exist and the language handlers are hooked. After the first
			// run it does nothing.
			FDInitializeComponents();
			checkAllows();            

			// The layout file name depends on the document mode, so each mode keeps its own
			// layout. A separator is added only when PathLayouts lacks a trailing backslash. For
			// example, PathLayouts "C:\Layouts" and Mode X give
			// "C:\Layouts\PRIVONEX.LORRANIA_REPORT_TABLETabControl_X_.xml", and "C:\Layouts\"
			// gives the same path.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?manager_.SessionInfo.PathLayouts+@"PRIVONEX.LORRANIA_REPORT_TABLETabControl_"+documentControl_.Mode+"_.xml":manager_.SessionInfo.PathLayouts+@"\PRIVONEX.LORRANIA_REPORT_TABLETabControl_"+documentControl_.Mode+"_.xml";

			// The resource set comes from the LORRANIA_REPORT_TABLEControlTab type, not this _EDIT
			// class. The same type supplies the tab captions in laterDoLocalize.
			LORRANIA_REPORT_TABLEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
			// ReadOnly comes from readOnly_, which checkAllows has just adjusted, so it must run
			// first.
			LORRANIA_REPORT_TABLEControl.Init(guiManager_, this.rowCollection_ , documentControl_, readOnly_, true); //Только глобальная коллекция.
			// Selections in the list are forwarded through Piece_OnItemSelect without their
			// sender.
			LORRANIA_REPORT_TABLEControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// The designer sets ExternalRowEditor on the list. Its add, edit and view requests
			// therefore arrive here and open this control's tabbed editor.
			LORRANIA_REPORT_TABLEControl.OnExternalStartAdd+=new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartAdd);
			LORRANIA_REPORT_TABLEControl.OnExternalStartEdit+=new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartEdit);
			LORRANIA_REPORT_TABLEControl.OnExternalStartView+=new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters( Application.CurrentCulture, true, true, false, false));
			
			// Local events are hooked and localization applied before the list is filled.
			LORRANIA_REPORT_TABLEControl.ShowData();

			// OnEnd_Loading runs under a lock on this instance. On the worker path this also
			// runs on the UI thread once the control has a window handle.
			lock(this)
			{
				// OnEnd_Loading rechecks InvokeRequired itself. On the worker path, where
				// InitFDControls already runs through Invoke, it executes directly.
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs once per instance, guarded by tabControlsInited_, so handlers here are subscribed
		/// only once. It also ends with OnEnd_Loading, which shows the row editor and marks the
		/// control loaded.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			// checkAllows must run before Init below, because readOnly_ is passed to the row
			// editor.
			checkAllows();


			LORRANIA_REPORT_TABLERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
			// Lets the row editor reach this host control.
			LORRANIA_REPORT_TABLERowControl_onTab.ParentRowCollectionControl = this;
			// The editor receives both the chosen row and the whole collection that the list
			// shows, with the read-only flag fixed by checkAllows.
			LORRANIA_REPORT_TABLERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			LORRANIA_REPORT_TABLERowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            #region Трансляция события изменения языка 
			LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new LanguageChanged(LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged);
            #endregion 

			// OnClose returns the view to the list. OnAfterSave finishes the add or edit in the
			// list and, for a new row, enables the child tabs.
			LORRANIA_REPORT_TABLERowControl_onTab.OnClose+=new EventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnClose);
			LORRANIA_REPORT_TABLERowControl_onTab.OnAfterSave+=new RowEventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters( Application.CurrentCulture, false, true, false, true));

			// Set before OnEnd_Loading. Later rows from the list go through ChangeTabControls and
			// reuse these subscriptions.
			tabControlsInited_ = true;

			// Unlike in InitFDControls, this call is not taken under the lock on this instance.
			OnEnd_Loading();
		}

		#region Инициализация тabpage вкладки LORRANIA_REPORT_TABLE_ROW

		/// <summary>
		/// Set only after a successful InitLORRANIA_REPORT_TABLE_ROWTab. If Init throws, the flag
		/// stays false and the next Enter tries the full init again.
		/// </summary>
		bool LORRANIA_REPORT_TABLE_ROWTabInited = false;

		private void InitLORRANIA_REPORT_TABLE_ROWTab(IRow row)
		{   
			// Uses the same separator rule and mode suffix as the main layout file, giving a
			// separate layout file for each child type and mode.
			LORRANIA_REPORT_TABLE_ROWControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_"+documentControl_.Mode+"_.xml");         
			// Captions for this child come from its non-EDIT ControlTab type's resources.
			LORRANIA_REPORT_TABLE_ROWControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWControlTab));

            // TypeName is set before Init, so the child's setup can use it.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.TypeName="LORRANIA_REPORT_TABLE_ROW";
			// The row must be a LORRANIA_REPORT_TABLE, or the cast throws. It must also be
			// non-null, since its child collection is read here and IsNew just after.
			LORRANIA_REPORT_TABLE_ROWControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_ROWCollection, documentControl_, readOnly_, immediatelySave_);

			// The child's selections reach this control's parent through Piece_OnItemSelect.
			LORRANIA_REPORT_TABLE_ROWControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// The child tab opens only once the table row is stored. For a new synthetic row, the
			// localized row for the empty culture decides instead. A new table therefore keeps
			// this tab disabled until OnAfterSave enables it.
			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;
			}

			// Marks the first-time setup done. The Enter handler still reruns Init if the child
			// control reports Initialized as false.
			LORRANIA_REPORT_TABLE_ROWTabInited = true;
		}

		/// <summary>
		/// Reuses the control set up by the Init method. Only the child collection and the tab's
		/// enabled state change, while the layout file, resource set and handlers are kept.
		/// </summary>
		private void ChangeLORRANIA_REPORT_TABLE_ROWTab(IRow row)
		{
			// The cast requires a LORRANIA_REPORT_TABLE. A null row also fails here, since its
			// child collection is read.
			LORRANIA_REPORT_TABLE_ROWControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_ROWCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки LORRANIA_REPORT_TABLE_HEADER

		bool LORRANIA_REPORT_TABLE_HEADERTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the header collection with its own layout file,
		/// resource type and page enabled state.
		/// </summary>
		private void InitLORRANIA_REPORT_TABLE_HEADERTab(IRow row)
		{   
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_"+documentControl_.Mode+"_.xml");         
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));

            LORRANIA_REPORT_TABLE_HEADERControl_onTab.TypeName="LORRANIA_REPORT_TABLE_HEADER";
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_HEADERCollection, documentControl_, readOnly_, immediatelySave_);

			LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;
			}

			LORRANIA_REPORT_TABLE_HEADERTabInited = true;
		}

		/// <summary>
		/// Swaps in the current row's header collection and recomputes whether the page is enabled.
		/// The layout, resources and handlers set by the Init method are left unchanged.
		/// </summary>
		private void ChangeLORRANIA_REPORT_TABLE_HEADERTab(IRow row)
		{
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_HEADERCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки RALDEVIK_TREEHEADER

		bool RALDEVIK_TREEHEADERTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the tree-header collection of the row.
		/// </summary>
		private void InitRALDEVIK_TREEHEADERTab(IRow row)
		{   
			RALDEVIK_TREEHEADERControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.RALDEVIK_TREEHEADEROnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.RALDEVIK_TREEHEADEROnTab_"+documentControl_.Mode+"_.xml");         
			RALDEVIK_TREEHEADERControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERControlTab));

            RALDEVIK_TREEHEADERControl_onTab.TypeName="RALDEVIK_TREEHEADER";
			RALDEVIK_TREEHEADERControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEHEADERCollection, documentControl_, readOnly_, immediatelySave_);

			RALDEVIK_TREEHEADERControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TREEHEADER.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;
			}

			RALDEVIK_TREEHEADERTabInited = true;
		}

		/// <summary>
		/// Swaps in the tree-header collection and reapplies the new-row rule for enabling the
		/// page.
		/// </summary>
		private void ChangeRALDEVIK_TREEHEADERTab(IRow row)
		{
			RALDEVIK_TREEHEADERControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEHEADERCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TREEHEADER.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки RALDEVIK_TREEROWS

		bool RALDEVIK_TREEROWSTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the tree-rows collection of the row.
		/// </summary>
		private void InitRALDEVIK_TREEROWSTab(IRow row)
		{   
			RALDEVIK_TREEROWSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.RALDEVIK_TREEROWSOnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.RALDEVIK_TREEROWSOnTab_"+documentControl_.Mode+"_.xml");         
			RALDEVIK_TREEROWSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSControlTab));

            RALDEVIK_TREEROWSControl_onTab.TypeName="RALDEVIK_TREEROWS";
			RALDEVIK_TREEROWSControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEROWSCollection, documentControl_, readOnly_, immediatelySave_);

			RALDEVIK_TREEROWSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TREEROWS.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;
			}

			RALDEVIK_TREEROWSTabInited = true;
		}

		/// <summary>
		/// Swaps in the tree-rows collection and reapplies the new-row rule for enabling the page.
		/// </summary>
		private void ChangeRALDEVIK_TREEROWSTab(IRow row)
		{
			RALDEVIK_TREEROWSControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEROWSCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TREEROWS.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки IXRIFEN_RPORT_EXTRA_CELLS

		bool IXRIFEN_RPORT_EXTRA_CELLSTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the extra-cells collection of the row.
		/// </summary>
		private void InitIXRIFEN_RPORT_EXTRA_CELLSTab(IRow row)
		{   
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_"+documentControl_.Mode+"_.xml");         
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSControlTab));

            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TypeName="IXRIFEN_RPORT_EXTRA_CELLS";
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).IXRIFEN_RPORT_EXTRA_CELLSCollection, documentControl_, readOnly_, immediatelySave_);

			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;
			}

			IXRIFEN_RPORT_EXTRA_CELLSTabInited = true;
		}

		/// <summary>
		/// Swaps in the extra-cells collection and reapplies the new-row rule for enabling the
		/// page.
		/// </summary>
		private void ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(IRow row)
		{
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).IXRIFEN_RPORT_EXTRA_CELLSCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки RALDEVIK_CELL_COMMENT

		bool RALDEVIK_CELL_COMMENTTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the cell-comment collection of the row.
		/// </summary>
		private void InitRALDEVIK_CELL_COMMENTTab(IRow row)
		{   
			RALDEVIK_CELL_COMMENTControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_"+documentControl_.Mode+"_.xml");         
			RALDEVIK_CELL_COMMENTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTControlTab));

            RALDEVIK_CELL_COMMENTControl_onTab.TypeName="RALDEVIK_CELL_COMMENT";
			RALDEVIK_CELL_COMMENTControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).RALDEVIK_CELL_COMMENTCollection, documentControl_, readOnly_, immediatelySave_);

			RALDEVIK_CELL_COMMENTControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_CELL_COMMENT.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;
			}

			RALDEVIK_CELL_COMMENTTabInited = true;
		}

		/// <summary>
		/// Swaps in the cell-comment collection and reapplies the new-row rule for enabling the
		/// page.
		/// </summary>
		private void ChangeRALDEVIK_CELL_COMMENTTab(IRow row)
		{
			RALDEVIK_CELL_COMMENTControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).RALDEVIK_CELL_COMMENTCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_CELL_COMMENT.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;
			}
		}
		#endregion

		#region Инициализация тabpage вкладки RALDEVIK_TABLE_PREV

		bool RALDEVIK_TABLE_PREVTabInited = false;

		/// <summary>
		/// Same steps as the ROW tab, applied to the previous-table collection of the row.
		/// </summary>
		private void InitRALDEVIK_TABLE_PREVTab(IRow row)
		{   
			RALDEVIK_TABLE_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?(manager_.SessionInfo.PathLayouts+@"PRIVONEX.RALDEVIK_TABLE_PREVOnTab_"+documentControl_.Mode+"_.xml"):(manager_.SessionInfo.PathLayouts+@"\PRIVONEX.RALDEVIK_TABLE_PREVOnTab_"+documentControl_.Mode+"_.xml");         
			RALDEVIK_TABLE_PREVControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));

            RALDEVIK_TABLE_PREVControl_onTab.TypeName="RALDEVIK_TABLE_PREV";
			RALDEVIK_TABLE_PREVControl_onTab.Init(guiManager_, ((LORRANIA_REPORT_TABLE)row).RALDEVIK_TABLE_PREVCollection, documentControl_, readOnly_, immediatelySave_);

			RALDEVIK_TABLE_PREVControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TABLE_PREV.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;
			}

			RALDEVIK_TABLE_PREVTabInited = true;
		}

		/// <summary>
		/// Swaps in the previous-table collection and reapplies the new-row rule for enabling the
		/// page.
		/// </summary>
		private void ChangeRALDEVIK_TABLE_PREVTab(IRow row)
		{
			RALDEVIK_TABLE_PREVControl_onTab.ChangeRowCollection(((LORRANIA_REPORT_TABLE)row).RALDEVIK_TABLE_PREVCollection);

			if(row.IsNew && row.IsSynthetic)
			{
				IRow rowLocal = row.GetLocalized(String.Empty);
				this.tabPageRALDEVIK_TABLE_PREV.Enabled = !rowLocal.IsNew;
			}
            else
            {
				this.tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;
			}
		}
		#endregion


		/// <summary>
		/// Only the row editor is given the new row here. Each child tab picks up last_row when it
		/// is next entered. The first tab is selected so the row editor is what shows.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			// Passes the ReadOnly property here, while Init received the readOnly_ field.
			LORRANIA_REPORT_TABLERowControl_onTab.ChangeRow(row, ReadOnly);    
			// The first page has no Enter handler, so selecting it reloads none of the child
			// collections.
			tabControlMain.SelectedTab = this.tabPageLORRANIA_REPORT_TABLEControl;       
		}

		/// <summary>
		/// Permissions are looked up once and cached in currentAllows. They can only turn readOnly_
		/// on: an edit permission never clears a read-only flag already set. Returns false when no
		/// entry exists for this collection.
		/// </summary>
		private bool checkAllows()
		{
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if(documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						// The key checked above is typeName_, while the value is read by
						// rowCollection_.TypeName. Both must name the same entry.
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if(!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			// When no entry is found, currentAllows stays null, so the lookup runs again on every
			// call.
			return currentAllows != null;
		}

		/// <summary>
		/// Forwards selection events from the list, the row editor and every child control. Only
		/// the argument is passed on, not the sender.
		/// </summary>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
            base.Rise_OnItemSelect(e);				
		}

		/// <summary>
		/// Only stores the parameters until the controls exist. FDInitializeComponents applies them
		/// once they are created.
		/// </summary>
		protected override void doLocalize( LocalizeParameters localizeParameters )
		{            
			localizeParameters_in = localizeParameters;
			if( this.components_created ) this.laterDoLocalize();
		}

		/// <summary>
		/// Runs only after the components exist. It applies localizeParameters_in to the list, the
		/// row editor and each child control, and sets each page caption from resources.
		/// </summary>
		private void laterDoLocalize()
		{
			// Tab captions come from the LORRANIA_REPORT_TABLEControlTab resource set, keyed by
			// each tab page's name. The first tab's caption is applied alongside the list control
			// and the row editor.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));

			// The list and the row editor have no caption of their own. The row editor's page
			// caption is tabPageLORRANIA_REPORT_TABLEControl, applied next.
			LORRANIA_REPORT_TABLEControl.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLEControl, "tabPageLORRANIA_REPORT_TABLEControl");			
			LORRANIA_REPORT_TABLERowControl_onTab.Localize( localizeParameters_in );			
			LORRANIA_REPORT_TABLE_ROWControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_ROW, "tabPageLORRANIA_REPORT_TABLE_ROW");			
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_HEADER, "tabPageLORRANIA_REPORT_TABLE_HEADER");			
			RALDEVIK_TREEHEADERControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageRALDEVIK_TREEHEADER, "tabPageRALDEVIK_TREEHEADER");			
			RALDEVIK_TREEROWSControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageRALDEVIK_TREEROWS, "tabPageRALDEVIK_TREEROWS");			
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS, "tabPageIXRIFEN_RPORT_EXTRA_CELLS");			
			RALDEVIK_CELL_COMMENTControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageRALDEVIK_CELL_COMMENT, "tabPageRALDEVIK_CELL_COMMENT");			
			RALDEVIK_TABLE_PREVControl_onTab.Localize( localizeParameters_in );			
            resources.ApplyResources(this.tabPageRALDEVIK_TABLE_PREV, "tabPageRALDEVIK_TABLE_PREV");			
		}

		//Обработчики GUI событий

		#region Местная кнопка записи
		private void LORRANIA_REPORT_TABLEControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// last_row is the row every child tab loads from when entered. The tab controls are
			// set up on the first add, edit or view only; later rows are passed on through
			// ChangeTabControls.
			last_row = e.Row;
			is_new = true;
            is_edit = false;

			if(tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			// The list and the tab control are both docked to fill the same area, so exactly one
			// of them is made visible.
			LORRANIA_REPORT_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			// Focus goes to the row editor on the first page, which ChangeTabControls has just
			// selected.
			LORRANIA_REPORT_TABLERowControl_onTab.Focus();
		}

		private void LORRANIA_REPORT_TABLEControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			// Follows the same path as add, but with is_new false, so saves call FinishEdit on the
			// list.
			last_row = e.Row;
            is_new = false;
			is_edit = true;

			if(tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			LORRANIA_REPORT_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			LORRANIA_REPORT_TABLERowControl_onTab.Focus();
		}

		private void LORRANIA_REPORT_TABLEControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			// View follows the edit path exactly, with is_new false and is_edit true. The editor's
			// read-only state comes from readOnly_ and ReadOnly, as it does for edit.
			last_row = e.Row;
            is_new = false;
			is_edit = true;

			if(tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
			LORRANIA_REPORT_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			LORRANIA_REPORT_TABLERowControl_onTab.Focus();
		}

		private void LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// The first save of a new row enables every child tab and finishes the add in the
			// list. is_new is then cleared, so further saves of the same row go through
			// FinishEdit.
			if(is_new)
			{
				// Enables the seven child pages that stayed disabled while the row was new.
				tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = true;
			tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = true;
			tabPageRALDEVIK_TREEHEADER.Enabled = true;
			tabPageRALDEVIK_TREEROWS.Enabled = true;
			tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = true;
			tabPageRALDEVIK_CELL_COMMENT.Enabled = true;
			tabPageRALDEVIK_TABLE_PREV.Enabled = true;
                // Reports the saved row back to the list as a completed add with DialogResult.OK.
                LORRANIA_REPORT_TABLEControl.FinishAdd( e.Row, DialogResult.OK); 

				is_new=false;
			}
            else LORRANIA_REPORT_TABLEControl.FinishEdit( e.Row, DialogResult.OK);
		}

		private void LORRANIA_REPORT_TABLERowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Clears the row the child tabs read from and returns to the list view.
			last_row=null;
            is_new = false;
			is_edit = false;
			
			// Switches back to the list. The row editor and the child controls keep their state
			// until the next row is opened.
			LORRANIA_REPORT_TABLEControl.Visible = true;
			tabControlMain.Visible = false;
			
		}
		#endregion


		#region Обработчики событий FDTabControl

		private void tabPageLORRANIA_REPORT_TABLE_ROW_Enter(object sender, System.EventArgs e)
		{			
			// Builds the child control on first entry, or again if it reports not initialized.
			// Otherwise it swaps in the current row's collection. The data is then shown
			// synchronously, so the page is filled before it takes focus.
			if(LORRANIA_REPORT_TABLE_ROWTabInited && LORRANIA_REPORT_TABLE_ROWControl_onTab.Initialized) ChangeLORRANIA_REPORT_TABLE_ROWTab(last_row); else InitLORRANIA_REPORT_TABLE_ROWTab(last_row);            
			LORRANIA_REPORT_TABLE_ROWControl_onTab.ShowData(true);			
			LORRANIA_REPORT_TABLE_ROWControl_onTab.Focus();			
		}

		private void tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(object sender, System.EventArgs e)
		{			
			// last_row is null only after OnClose, which also hides the tab control. This handler
			// therefore expects an open row.
			if(LORRANIA_REPORT_TABLE_HEADERTabInited && LORRANIA_REPORT_TABLE_HEADERControl_onTab.Initialized) ChangeLORRANIA_REPORT_TABLE_HEADERTab(last_row); else InitLORRANIA_REPORT_TABLE_HEADERTab(last_row);            
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.ShowData(true);			
			LORRANIA_REPORT_TABLE_HEADERControl_onTab.Focus();			
		}

		private void tabPageRALDEVIK_TREEHEADER_Enter(object sender, System.EventArgs e)
		{			
			// Same init-or-change choice as the ROW page, followed by a synchronous ShowData and
			// focus.
			if(RALDEVIK_TREEHEADERTabInited && RALDEVIK_TREEHEADERControl_onTab.Initialized) ChangeRALDEVIK_TREEHEADERTab(last_row); else InitRALDEVIK_TREEHEADERTab(last_row);            
			RALDEVIK_TREEHEADERControl_onTab.ShowData(true);			
			RALDEVIK_TREEHEADERControl_onTab.Focus();			
		}

		private void tabPageRALDEVIK_TREEROWS_Enter(object sender, System.EventArgs e)
		{			
			// Same init-or-change choice as the ROW page for the tree-rows child.
			if(RALDEVIK_TREEROWSTabInited && RALDEVIK_TREEROWSControl_onTab.Initialized) ChangeRALDEVIK_TREEROWSTab(last_row); else InitRALDEVIK_TREEROWSTab(last_row);            
			RALDEVIK_TREEROWSControl_onTab.ShowData(true);			
			RALDEVIK_TREEROWSControl_onTab.Focus();			
		}

		private void tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(object sender, System.EventArgs e)
		{			
			// Same init-or-change choice as the ROW page for the extra-cells child.
			if(IXRIFEN_RPORT_EXTRA_CELLSTabInited && IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Initialized) ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(last_row); else InitIXRIFEN_RPORT_EXTRA_CELLSTab(last_row);            
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ShowData(true);			
			IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Focus();			
		}

		private void tabPageRALDEVIK_CELL_COMMENT_Enter(object sender, System.EventArgs e)
		{			
			// Same init-or-change choice as the ROW page for the cell-comment child.
			if(RALDEVIK_CELL_COMMENTTabInited && RALDEVIK_CELL_COMMENTControl_onTab.Initialized) ChangeRALDEVIK_CELL_COMMENTTab(last_row); else InitRALDEVIK_CELL_COMMENTTab(last_row);            
			RALDEVIK_CELL_COMMENTControl_onTab.ShowData(true);			
			RALDEVIK_CELL_COMMENTControl_onTab.Focus();			
		}

		private void tabPageRALDEVIK_TABLE_PREV_Enter(object sender, System.EventArgs e)
		{			
			// Same init-or-change choice as the ROW page for the previous-table child.
			if(RALDEVIK_TABLE_PREVTabInited && RALDEVIK_TABLE_PREVControl_onTab.Initialized) ChangeRALDEVIK_TABLE_PREVTab(last_row); else InitRALDEVIK_TABLE_PREVTab(last_row);            
			RALDEVIK_TABLE_PREVControl_onTab.ShowData(true);			
			RALDEVIK_TABLE_PREVControl_onTab.Focus();			
		}
		
		#endregion

		#region Пробрасывание событий дочерним контролам

		private void tabPageLORRANIA_REPORT_TABLEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Ignored until loading has finished. After that, leaving the first tab is cancelled
			// while the row editor refuses to change its row.
			if(!loaded_) return;

			// Asks the row editor whether its row can be left before another page is shown.
			if(!LORRANIA_REPORT_TABLERowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		#endregion

		#region Обработчики клика по вкладкам

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
			// A click on a tab header runs the Enter handler of the selected child page. The first
			// page holds the row editor and has no branch here.
			if(tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_ROW))
			{
				// Repeats the Enter handler for the selected page, so the page reloads its data
				// from last_row each time it is clicked.
				tabPageLORRANIA_REPORT_TABLE_ROW_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_HEADER))
			{
				tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEHEADER))
			{
				tabPageRALDEVIK_TREEHEADER_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEROWS))
			{
				tabPageRALDEVIK_TREEROWS_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_RPORT_EXTRA_CELLS))
			{
				tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_CELL_COMMENT))
			{
				tabPageRALDEVIK_CELL_COMMENT_Enter(sender, e);
			}
			else if(tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_PREV))
			{
				tabPageRALDEVIK_TABLE_PREV_Enter(sender, e);
			}
		}

		#endregion

		/// <summary>
		/// Switching collections always returns to the list view. An open row editor is hidden
		/// without raising its close event, and last_row is kept.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base call runs first, then the list receives the same collection. Child tabs are
			// not updated here and reload from last_row on their next Enter.
			base.ChangeRowCollection(rowCollection);
			
            LORRANIA_REPORT_TABLEControl.ChangeRowCollection(rowCollection);
			LORRANIA_REPORT_TABLEControl.Visible = true;
			tabControlMain.Visible = false;
			
		}

		/// <summary>
		/// Like ChangeRowCollection, this always shows the list and hides the editor tabs.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			// Only the base receives the row. The list and the row editor are not given it here.
			base.ChangeRow (row);
			
			LORRANIA_REPORT_TABLEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		#region Трансляция события изменения языка 

		/// <summary>
		/// Subscribed in InitTabControls. It forwards the row editor's language change with the
		/// original sender.
		/// </summary>
		private void LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Disposes the designer component container. The child controls are disposed
					// through the Controls collection in base.Dispose.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab_EDIT));
			this.LORRANIA_REPORT_TABLEControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLEControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageLORRANIA_REPORT_TABLEControl = new System.Windows.Forms.TabPage();
			this.tabPageLORRANIA_REPORT_TABLEControl.SuspendLayout();
			this.tabPageLORRANIA_REPORT_TABLE_ROW = new System.Windows.Forms.TabPage();
			this.tabPageLORRANIA_REPORT_TABLE_ROW.SuspendLayout();
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER = new System.Windows.Forms.TabPage();
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.SuspendLayout();
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageRALDEVIK_TREEHEADER = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_TREEHEADER.SuspendLayout();
			this.RALDEVIK_TREEHEADERControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEHEADERControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageRALDEVIK_TREEROWS = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_TREEROWS.SuspendLayout();
			this.RALDEVIK_TREEROWSControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEROWSControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS = new System.Windows.Forms.TabPage();
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.SuspendLayout();
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageRALDEVIK_CELL_COMMENT = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_CELL_COMMENT.SuspendLayout();
			this.RALDEVIK_CELL_COMMENTControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_CELL_COMMENTControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.tabPageRALDEVIK_TABLE_PREV = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_TABLE_PREV.SuspendLayout();
			this.RALDEVIK_TABLE_PREVControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
			this.LORRANIA_REPORT_TABLERowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLERowControl_EDIT(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// LORRANIA_REPORT_TABLEControl
			// 
			this.LORRANIA_REPORT_TABLEControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLEControl.ExternalRowEditor = true;
			this.LORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(0, 0);
			this.LORRANIA_REPORT_TABLEControl.Visible = true;
			this.LORRANIA_REPORT_TABLEControl.Name = "LORRANIA_REPORT_TABLEControl";
			this.LORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(518, 258);
			this.LORRANIA_REPORT_TABLEControl.TabIndex = 0;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLEControl);
			this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_ROW);
			this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADER);
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEHEADER);
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEROWS);
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS);
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_CELL_COMMENT);
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREV);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Visible = false;
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageLORRANIA_REPORT_TABLEControl
			// 
			this.tabPageLORRANIA_REPORT_TABLEControl.Controls.Add(this.LORRANIA_REPORT_TABLERowControl_onTab);
			this.tabPageLORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageLORRANIA_REPORT_TABLEControl.Name = "tabPageLORRANIA_REPORT_TABLEControl";
			this.tabPageLORRANIA_REPORT_TABLEControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageLORRANIA_REPORT_TABLEControl.TabIndex = 0;
			this.tabPageLORRANIA_REPORT_TABLEControl.Text = "tabPageLORRANIA_REPORT_TABLEControl";
			this.tabPageLORRANIA_REPORT_TABLEControl.UseVisualStyleBackColor = true;
			this.tabPageLORRANIA_REPORT_TABLEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLEControl_Validating);
			// 
			// tabPageLORRANIA_REPORT_TABLE_ROW
			// 
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Controls.Add(this.LORRANIA_REPORT_TABLE_ROWControl_onTab);
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Location = new System.Drawing.Point(4, 22);
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Name = "tabPageLORRANIA_REPORT_TABLE_ROW";
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Size = new System.Drawing.Size(510, 232);
			this.tabPageLORRANIA_REPORT_TABLE_ROW.TabIndex = 1;
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Text = "tabPageLORRANIA_REPORT_TABLE_ROW";
			this.tabPageLORRANIA_REPORT_TABLE_ROW.UseVisualStyleBackColor = true;
			this.tabPageLORRANIA_REPORT_TABLE_ROW.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_ROW_Enter);
			// 
			// tabPageLORRANIA_REPORT_TABLE_HEADER
			// 
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl_onTab);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Location = new System.Drawing.Point(4, 22);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Name = "tabPageLORRANIA_REPORT_TABLE_HEADER";
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Size = new System.Drawing.Size(510, 232);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.TabIndex = 1;
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Text = "tabPageLORRANIA_REPORT_TABLE_HEADER";
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.UseVisualStyleBackColor = true;
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_HEADER_Enter);
			// 
			// tabPageRALDEVIK_TREEHEADER
			// 
			this.tabPageRALDEVIK_TREEHEADER.Controls.Add(this.RALDEVIK_TREEHEADERControl_onTab);
			this.tabPageRALDEVIK_TREEHEADER.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_TREEHEADER.Name = "tabPageRALDEVIK_TREEHEADER";
			this.tabPageRALDEVIK_TREEHEADER.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_TREEHEADER.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_TREEHEADER.TabIndex = 1;
			this.tabPageRALDEVIK_TREEHEADER.Text = "tabPageRALDEVIK_TREEHEADER";
			this.tabPageRALDEVIK_TREEHEADER.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_TREEHEADER.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEHEADER_Enter);
			// 
			// tabPageRALDEVIK_TREEROWS
			// 
			this.tabPageRALDEVIK_TREEROWS.Controls.Add(this.RALDEVIK_TREEROWSControl_onTab);
			this.tabPageRALDEVIK_TREEROWS.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_TREEROWS.Name = "tabPageRALDEVIK_TREEROWS";
			this.tabPageRALDEVIK_TREEROWS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_TREEROWS.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_TREEROWS.TabIndex = 1;
			this.tabPageRALDEVIK_TREEROWS.Text = "tabPageRALDEVIK_TREEROWS";
			this.tabPageRALDEVIK_TREEROWS.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_TREEROWS.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEROWS_Enter);
			// 
			// tabPageIXRIFEN_RPORT_EXTRA_CELLS
			// 
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Controls.Add(this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Name = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.TabIndex = 1;
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Text = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enter += new System.EventHandler(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter);
			// 
			// tabPageRALDEVIK_CELL_COMMENT
			// 
			this.tabPageRALDEVIK_CELL_COMMENT.Controls.Add(this.RALDEVIK_CELL_COMMENTControl_onTab);
			this.tabPageRALDEVIK_CELL_COMMENT.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_CELL_COMMENT.Name = "tabPageRALDEVIK_CELL_COMMENT";
			this.tabPageRALDEVIK_CELL_COMMENT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_CELL_COMMENT.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_CELL_COMMENT.TabIndex = 1;
			this.tabPageRALDEVIK_CELL_COMMENT.Text = "tabPageRALDEVIK_CELL_COMMENT";
			this.tabPageRALDEVIK_CELL_COMMENT.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_CELL_COMMENT.Enter += new System.EventHandler(this.tabPageRALDEVIK_CELL_COMMENT_Enter);
			// 
			// tabPageRALDEVIK_TABLE_PREV
			// 
			this.tabPageRALDEVIK_TABLE_PREV.Controls.Add(this.RALDEVIK_TABLE_PREVControl_onTab);
			this.tabPageRALDEVIK_TABLE_PREV.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_TABLE_PREV.Name = "tabPageRALDEVIK_TABLE_PREV";
			this.tabPageRALDEVIK_TABLE_PREV.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_TABLE_PREV.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_TABLE_PREV.TabIndex = 1;
			this.tabPageRALDEVIK_TABLE_PREV.Text = "tabPageRALDEVIK_TABLE_PREV";
			this.tabPageRALDEVIK_TABLE_PREV.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_TABLE_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_PREV_Enter);
			// 
			// LORRANIA_REPORT_TABLERowControl_onTab
			// 
			this.LORRANIA_REPORT_TABLERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLERowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.LORRANIA_REPORT_TABLERowControl_onTab.Name = "LORRANIA_REPORT_TABLERowControl_onTab";
			this.LORRANIA_REPORT_TABLERowControl_onTab.ShowClose = true;
			this.LORRANIA_REPORT_TABLERowControl_onTab.ShowSave = true;
			this.LORRANIA_REPORT_TABLERowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.LORRANIA_REPORT_TABLERowControl_onTab.TabIndex = 0;
			// 
			// LORRANIA_REPORT_TABLE_ROWControl_onTab
			// 
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.ExternalRowEditor = true;
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Name = "LORRANIA_REPORT_TABLE_ROWControl_onTab";
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.LORRANIA_REPORT_TABLE_ROWControl_onTab.TabIndex = 0;
			// 
			// LORRANIA_REPORT_TABLE_HEADERControl_onTab
			// 
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.ExternalRowEditor = true;
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERControl_onTab";
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_TREEHEADERControl_onTab
			// 
			this.RALDEVIK_TREEHEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_TREEHEADERControl_onTab.ExternalRowEditor = true;
			this.RALDEVIK_TREEHEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_TREEHEADERControl_onTab.Name = "RALDEVIK_TREEHEADERControl_onTab";
			this.RALDEVIK_TREEHEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_TREEHEADERControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_TREEROWSControl_onTab
			// 
			this.RALDEVIK_TREEROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_TREEROWSControl_onTab.ExternalRowEditor = true;
			this.RALDEVIK_TREEROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_TREEROWSControl_onTab.Name = "RALDEVIK_TREEROWSControl_onTab";
			this.RALDEVIK_TREEROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_TREEROWSControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_RPORT_EXTRA_CELLSControl_onTab
			// 
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ExternalRowEditor = true;
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Name = "IXRIFEN_RPORT_EXTRA_CELLSControl_onTab";
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_CELL_COMMENTControl_onTab
			// 
			this.RALDEVIK_CELL_COMMENTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_CELL_COMMENTControl_onTab.ExternalRowEditor = true;
			this.RALDEVIK_CELL_COMMENTControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_CELL_COMMENTControl_onTab.Name = "RALDEVIK_CELL_COMMENTControl_onTab";
			this.RALDEVIK_CELL_COMMENTControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_CELL_COMMENTControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_TABLE_PREVControl_onTab
			// 
			this.RALDEVIK_TABLE_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_TABLE_PREVControl_onTab.ExternalRowEditor = true;
			this.RALDEVIK_TABLE_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_TABLE_PREVControl_onTab.Name = "RALDEVIK_TABLE_PREVControl_onTab";
			this.RALDEVIK_TABLE_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_TABLE_PREVControl_onTab.TabIndex = 0;
			// 
			// LORRANIA_REPORT_TABLEControlTab_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LORRANIA_REPORT_TABLEControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "LORRANIA_REPORT_TABLEControlTab_EDIT";
			this.Size = new System.Drawing.Size(518, 258);
			this.LORRANIA_REPORT_TABLEControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageLORRANIA_REPORT_TABLEControl.ResumeLayout(false);
			this.tabPageLORRANIA_REPORT_TABLE_ROW.ResumeLayout(false);
			this.tabPageLORRANIA_REPORT_TABLE_HEADER.ResumeLayout(false);
			this.tabPageRALDEVIK_TREEHEADER.ResumeLayout(false);
			this.tabPageRALDEVIK_TREEROWS.ResumeLayout(false);
			this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.ResumeLayout(false);
			this.tabPageRALDEVIK_CELL_COMMENT.ResumeLayout(false);
			this.tabPageRALDEVIK_TABLE_PREV.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
