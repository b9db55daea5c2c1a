/*
 * Shows a list of rows for a collection and, when a row is added, edited or viewed, swaps it for a
 * tabbed editor that fills the same area. ShowData builds the child controls either on the calling
 * thread or through a BackgroundWorker that hands InitFDControls back to the UI thread with
 * Invoke. The list's external add, edit and view events store the row in last_row and set up or
 * retarget the row editor on the first tab. The second tab shows that row's child collection and
 * is set up only when it is entered. Saving in the editor completes the list's add or edit, and
 * closing clears the cached row and brings the list back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using System.Threading;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Summary description for IXRIFEN_EXPORT_TABLESControlTab_EDIT.
	/// </summary>
	public class IXRIFEN_EXPORT_TABLESControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
	{	
		/// <summary>
		/// Lets parameterless methods such as InitFDControls and OnEnd_Loading be passed to Invoke
		/// so that they run on the UI thread.
		/// </summary>
		public delegate void OnEndHandler();
		private IXRIFEN_EXPORT_TABLESControlOnTab	IXRIFEN_EXPORT_TABLESControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_TABLESControl;
		private IXRIFEN_EXPORT_TABLESRowControl_EDIT IXRIFEN_EXPORT_TABLESRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_ROWS;
		private IXRIFEN_EXPORT_ROWSControlTab_EDIT IXRIFEN_EXPORT_ROWSControl_onTab;

		#region Containers Copies 
		
		/// <summary>
		/// Created only on the first unsynchronized ShowData call, and the null check stops later
		/// calls from starting a second worker.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls, so later add, edit or view requests only retarget the existing
		/// editor through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;

		// кешированная строка, для которой были проинициализированы все вкладки 
		private BELLERIA.BLL.Document.IRow last_row = null;

		#endregion

        /// <summary>
        /// Passes null for both arguments, so the constructor below takes the InitializeComponent
        /// branch and builds only the designer layout.
        /// </summary>
        public IXRIFEN_EXPORT_TABLESControlTab_EDIT() :
			this(null,null)
		{
		}
		
        public IXRIFEN_EXPORT_TABLESControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// With a manager and outside design mode, the controls are built and localized at
			// once. Otherwise only the layout is built, and components_created stays false.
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
		/// Guards FDInitializeComponents so that the controls and the language handlers are set up
		/// only on the first call.
		/// </summary>
		private bool components_created = false;
		
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("IXRIFEN_EXPORT_TABLESControlTab_EDIT - controls created");
				InitializeComponent();

				// doLocalize may have run before the controls existed, in which case it only
				// stored its parameters, so they are applied here.
				if (localizeParameters_in != null) laterDoLocalize();

				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				
				// A language change from any of the three child controls is raised again as this
				// control's own event.
				IXRIFEN_EXPORT_TABLESControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_EXPORT_ROWSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		#region Data - Showing

		/// <summary>
		/// Becomes true in OnEnd_Loading, which runs at the end of both InitFDControls and
		/// InitTabControls.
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

		public void ShowData(bool synchronized)
		{
			// Once loaded, ShowData only returns to the list view. Before that, the synchronized
			// form initializes on the calling thread, and the other form starts the background
			// worker.
			if (loaded_)
			{
				this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
				this.tabControlMain.Visible = false;
			}
			else
				if (synchronized)
				{
					InitFDControls();
				}
				else//если фоновая инициализация до сих пор не запущена, то запускаем
				{
					if (init_worker == null)
					{
						init_worker = new System.ComponentModel.BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}

		}//public void ShowData(bool synchronized)

		/// <summary>
		/// Runs on a worker thread and copies the manager's interface culture to the application
		/// and to this thread. InitFDControls itself is sent to the UI thread through Invoke
		/// whenever the control requires it.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{	
			Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		/// <summary>
		/// Calls itself again on the UI thread when needed. It then shows the row editor, sets
		/// loaded_, repaints, and reports itself as the active IRowCollectionControl item if it has
		/// focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler dlgt = new OnEndHandler(OnEnd_Loading);
				this.Invoke(dlgt, new object[] { });
			}
			else
			{
				IXRIFEN_EXPORT_TABLESRowControl_onTab.Visible = true;
				loaded_ = true;

				this.Refresh();

				if (this.Focused) this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

			}
		}

		/// <summary>
		/// Sets up the list: it makes sure the controls exist, applies access rights, picks a
		/// layout file for the document mode, and initializes the list with the collection. It then
		/// subscribes to the list's events, localizes, shows the data and finishes loading.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();

			
			// PathLayouts may or may not end with a backslash, and both branches give exactly one
			// separator. For example, "X" and "X\" with Mode 1 both give
			// "X\GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_1_.xml". Each document mode therefore
			// keeps its own layout file.
			this.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\IXRIFEN_EXPORT_BRASATRA.IXRIFEN_EXPORT_TABLESTabControl_" + documentControl_.Mode + "_.xml");
			// Texts come from the resources of IXRIFEN_EXPORT_TABLESControlTab, not from this class.
			this.IXRIFEN_EXPORT_TABLESControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
			// readOnly_ may already have been forced to true by checkAllows just above.
			this.IXRIFEN_EXPORT_TABLESControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((BELLERIA.GUI.Win.IActiveItem) this.IXRIFEN_EXPORT_TABLESControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			this.IXRIFEN_EXPORT_TABLESControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd);
			this.IXRIFEN_EXPORT_TABLESControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit);
			this.IXRIFEN_EXPORT_TABLESControl.OnExternalStartView += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartView);
			
			
			((BELLERIA.GUI.Win.IControlLocalizable) this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true,false,false));

			this.IXRIFEN_EXPORT_TABLESControl.ShowData();

			// OnEnd_Loading runs while this instance's monitor is held.
			lock (this)
			{
				this.OnEnd_Loading();
			}
		}

		#endregion

		/// <summary>
		/// Инициализация таббед-контролов вкладок
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Runs on the first add, edit or view. It binds the row editor to the chosen row and
			// subscribes to its close and after-save events, and it ends in OnEnd_Loading, so
			// loaded_ is also set here.
			FDInitializeComponents();
			checkAllows();

			IXRIFEN_EXPORT_TABLESRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
            // The editor gets its parent collection control before Init runs.
            IXRIFEN_EXPORT_TABLESRowControl_onTab.ParentRowCollectionControl = this;
            IXRIFEN_EXPORT_TABLESRowControl_onTab.Init(guiManager_,row, rowCollection_, documentControl_, readOnly_);
			((BELLERIA.GUI.Win.IActiveItem) this.IXRIFEN_EXPORT_TABLESRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.OnClose += new EventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave);
			((BELLERIA.GUI.Win.IControlLocalizable) this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true,false,true));			
			
			// From now on the three row-request handlers call ChangeTabControls instead of running
			// this method again.
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Together with the child control's Initialized flag, this decides whether entering the
		/// child tab calls Init or only ChangeRowCollection.
		/// </summary>
		private bool IXRIFEN_EXPORT_ROWSTabInited = false;

		/// <summary>
		/// Инициализация вкладки IXRIFEN_EXPORT_ROWSCollection
		/// </summary>
		private void InitIXRIFEN_EXPORT_ROWSTab(BELLERIA.BLL.Document.IRow row)
		{
			// The child list has its own layout file for each document mode, separate from the
			// file used by the parent list.
			this.IXRIFEN_EXPORT_ROWSControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\IXRIFEN_EXPORT_BRASATRA.IXRIFEN_EXPORT_ROWSOnTab_" + documentControl_.Mode + "_.xml");
			this.IXRIFEN_EXPORT_ROWSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSControlTab));
			this.IXRIFEN_EXPORT_ROWSControl_onTab.TypeName = "IXRIFEN_EXPORT_ROWS";
			// The row is cast to IXRIFEN_EXPORT_TABLES to reach its child collection. A row of any
			// other type makes this cast throw InvalidCastException.
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Init(guiManager_,((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection, documentControl_, readOnly_, immediatelySave_);
			((BELLERIA.GUI.Win.IActiveItem) this.IXRIFEN_EXPORT_ROWSControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			
			// For a new synthetic row, the tab is enabled only if the row returned by GetLocalized
			// is not new. For any other row, the tab stays disabled while the row itself is new.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow pp = row.GetLocalized(string.Empty);
				this.tabPageIXRIFEN_EXPORT_ROWS.Enabled = !pp.IsNew;
			}
			else this.tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;
			
			IXRIFEN_EXPORT_ROWSTabInited = true;
		}
		
		/// <summary>
		/// Points the already initialized child list at the new row's collection and applies the
		/// same tab-enabling rule as InitIXRIFEN_EXPORT_ROWSTab.
		/// </summary>
		private void ChangeIXRIFEN_EXPORT_ROWSTab(BELLERIA.BLL.Document.IRow row)
		{
			this.IXRIFEN_EXPORT_ROWSControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection);
											
				if (row.IsNew && row.IsSynthetic)
				{
					BELLERIA.BLL.Document.IRow pp = row.GetLocalized(string.Empty);
					this.tabPageIXRIFEN_EXPORT_ROWS.Enabled =  !pp.IsNew;
				}
				else  this.tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;
		}
		
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// The editor is retargeted with the current ReadOnly value, and the first tab is
			// selected again so that a new request always opens on the row editor.
			IXRIFEN_EXPORT_TABLESRowControl_onTab.ChangeRow(row, this.ReadOnly);
			tabControlMain.SelectedTab = tabPageIXRIFEN_EXPORT_TABLESControl;
		}

		/// <summary>
		/// Looks up permissions only while currentAllows is null. readOnly_ can change here from
		/// false to true but never back. The method returns whether permissions were found.
		/// </summary>
		private bool checkAllows()
		{
			//Применение ограничений на полные права к коллекции
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							//влияет ли на readOnly_відключенність доступу до коллекції
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			
			if (currentAllows != null) return true;

			return false;
		}//private bool checkAllows()

		//текущие разрешения GUI	
		private  GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// On save, is_new decides whether the list gets FinishAdd or FinishEdit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		/// <summary>
		/// Holds the last parameters given to doLocalize so that they can be applied again once the
		/// components exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Applies the parameters immediately only if the controls exist, and otherwise leaves them
		/// for FDInitializeComponents.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Tab captions are read from the resources of IXRIFEN_EXPORT_TABLESControlTab, not
			// from those of this class.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));

			IXRIFEN_EXPORT_TABLESControl.Localize(localizeParameters_in);
            //----------------------------------------
            resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_TABLESControl, "tabPageIXRIFEN_EXPORT_TABLESControl");
            IXRIFEN_EXPORT_TABLESRowControl_onTab.Localize(localizeParameters_in);
			IXRIFEN_EXPORT_ROWSControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_ROWS, "tabPageIXRIFEN_EXPORT_ROWS");
			
		}
		
		#region 02) Обработка запроса на создание новой строки

		/// <summary>
		/// Caches the new row for the child tab and marks the session as an add. It then sets up or
		/// retargets the editor, hides the list and focuses the editor.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			
			is_new = true;
			is_edit = false;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}//private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd(object sender, RowEventArgument e)
		
		#endregion
		
		
		#region 01) Обработка запроса на редактирование или просмотр активной строки
		
		/// <summary>
		/// Same steps as an add, except that the session is marked as an edit, so a later save
		/// calls FinishEdit.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

			is_new = false; 
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row); 
			else InitTabControls(e.Row);

			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}//private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit(object sender, RowEventArgument e)

		
		/// <summary>
		/// Follows exactly the same steps and flag values as the edit handler, so nothing in this
		/// class tells a view apart from an edit.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
				  
			is_new = false; 
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row); 
			else InitTabControls(e.Row);

			IXRIFEN_EXPORT_TABLESControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();
		}//private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartView(object sender, RowEventArgument e)

		#endregion

		/// <summary>
		/// 05. Переход из дочерней в родиельскую коллекцию 
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e">row;  Уведомление дочерней коллекции</param>
		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// After a new row is saved, its child tab is enabled and the list's add is completed
			// with OK. Clearing is_new sends any further save of the same row to FinishEdit.
			if (is_new)
			{
				//стало возможным показывать вкладку на которой активна строка
				tabPageIXRIFEN_EXPORT_ROWS.Enabled = true;
			
				this.IXRIFEN_EXPORT_TABLESControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else this.IXRIFEN_EXPORT_TABLESControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}
		
		/// <summary>
		/// Closing the editor ends the session and shows the list again in place of the tabs.
		/// </summary>
		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			//обязательно присвоить null для успешной работы в следующий раз 
			last_row = null;
			is_new = false;
			is_edit = false;
			
			this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
			tabControlMain.Visible = false;
		}//private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose(object sender, System.EventArgs e)
		
		
		
		private void tabPageIXRIFEN_EXPORT_ROWS_Enter(object sender, System.EventArgs e)
		{
            // Works from the row cached by the last add, edit or view. The child control is
            // initialized the first time, or again whenever it reports that it is not initialized.
            if (this.IXRIFEN_EXPORT_ROWSTabInited && IXRIFEN_EXPORT_ROWSControl_onTab.Initialized)
                ChangeIXRIFEN_EXPORT_ROWSTab(last_row);
			else InitIXRIFEN_EXPORT_ROWSTab(last_row);
																
            // The child list is refreshed synchronously every time the tab is entered, not only on
            // first use.
            IXRIFEN_EXPORT_ROWSControl_onTab.ShowData(true);
			IXRIFEN_EXPORT_ROWSControl_onTab.Focus();
		}
        
		/// <summary>
		/// Before loading finishes, leaving the first tab is never blocked. After that, the
		/// editor's CanChangeRow can cancel the switch.
		/// </summary>
		private void tabPageIXRIFEN_EXPORT_TABLESControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			if (!loaded_)
				return;
			
			if (!this.IXRIFEN_EXPORT_TABLESRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		/// <summary>
		/// обработка установки фокуса на страницу вручную - на доп.вкладки
		/// </summary>
		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
			//   если выбрана вкладка IXRIFEN_EXPORT_ROWS 
			if (tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_EXPORT_ROWS))
			{
			    // Selecting the child tab with the mouse runs the same logic as entering it.
			    tabPageIXRIFEN_EXPORT_ROWS_Enter(sender, e);
			}
			
		}

		#region Переопределение предков
		
		//смена коллекции
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// A new collection always brings back the list view and hides the editor tabs.
			base.ChangeRowCollection(rowCollection);
			this.IXRIFEN_EXPORT_TABLESControl.ChangeRowCollection(rowCollection);
			this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		//смена строки в текущей коллекции
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// Changing the row also returns to the list view, leaving any open editor hidden.
			base.ChangeRow(row);
			this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
			this.tabControlMain.Visible = false;
		}
		#endregion

		private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here. Child controls in Controls are
			// disposed by the base Control.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The list and the tab control both fill the same area, with the list visible and the tabs
		/// hidden, and switching between them is done only by toggling Visible. The child controls
		/// are built from GUIObjectManager and DocumentControl, so this must run after the
		/// constructor has set them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab_EDIT));
			this.IXRIFEN_EXPORT_TABLESControl = new IXRIFEN_EXPORT_TABLESControlOnTab(this.GUIObjectManager,this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageIXRIFEN_EXPORT_TABLESControl = new System.Windows.Forms.TabPage();
			this.tabPageIXRIFEN_EXPORT_ROWS = new System.Windows.Forms.TabPage();
			this.IXRIFEN_EXPORT_ROWSControl_onTab = new IXRIFEN_EXPORT_ROWSControlTab_EDIT(this.GUIObjectManager,this.DocumentControl);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab = new IXRIFEN_EXPORT_TABLESRowControl_EDIT(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageIXRIFEN_EXPORT_TABLESControl.SuspendLayout();
			this.tabPageIXRIFEN_EXPORT_ROWS.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_EXPORT_TABLESControl
			// 
			this.IXRIFEN_EXPORT_TABLESControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_EXPORT_TABLESControl.Name = "IXRIFEN_EXPORT_TABLESControl";
			this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
			this.IXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
			this.IXRIFEN_EXPORT_TABLESControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_TABLESControl);
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_ROWS);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageIXRIFEN_EXPORT_TABLESControl
			// 
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Controls.Add(this.IXRIFEN_EXPORT_TABLESRowControl_onTab);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Name = "tabPageIXRIFEN_EXPORT_TABLESControl";
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Text = "tabPageIXRIFEN_EXPORT_TABLESControl";
			this.tabPageIXRIFEN_EXPORT_TABLESControl.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_TABLESControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_TABLESControl_Validating);
			// 
			// tabPageIXRIFEN_EXPORT_ROWS
			// 
			this.tabPageIXRIFEN_EXPORT_ROWS.Controls.Add(this.IXRIFEN_EXPORT_ROWSControl_onTab);
			this.tabPageIXRIFEN_EXPORT_ROWS.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_ROWS.Name = "tabPageIXRIFEN_EXPORT_ROWS";
			this.tabPageIXRIFEN_EXPORT_ROWS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_ROWS.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_ROWS.TabIndex = 1;
			this.tabPageIXRIFEN_EXPORT_ROWS.Text = "tabPageIXRIFEN_EXPORT_ROWS";
			this.tabPageIXRIFEN_EXPORT_ROWS.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_ROWS.Enter += new System.EventHandler(this.tabPageIXRIFEN_EXPORT_ROWS_Enter);
			// 
			// IXRIFEN_EXPORT_TABLESRowControl_onTab
			// 
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Name = "IXRIFEN_EXPORT_TABLESRowControl_onTab";
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowClose = true;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowSave = true;
			this.IXRIFEN_EXPORT_TABLESRowControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_ROWSControl_onTab
			// 
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_EXPORT_ROWSControl_onTab.ExternalRowEditor = true;
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Name = "IXRIFEN_EXPORT_ROWSControl_onTab";
			this.IXRIFEN_EXPORT_ROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_ROWSControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_TABLESControlTab_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_EXPORT_TABLESControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "IXRIFEN_EXPORT_TABLESControlTab_EDIT";
			this.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_ROWS.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}//public class IXRIFEN_EXPORT_TABLESControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
}//namespace BELLERIA.GUI.Win.Objects.GALNEVO
