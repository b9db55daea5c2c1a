/*
 * Shows a list of type-mode rows and, when that list asks for an external editor to add, edit or
 * view a row, hides it and shows a tab set instead: a row editor plus tabs for the row's struct
 * and methods collections. ShowData builds the list either on the calling thread or on a
 * background worker, and both paths end in OnEnd_Loading, which runs on the UI thread and marks
 * the control loaded. The tab set is built on the first add/edit/view request and reused after
 * that; the struct and methods tabs are bound only when the user enters them. last_row, is_new and
 * is_edit carry the row being edited from the start events to the tab and save handlers.
 * Localization requests that arrive before the child controls exist are stored and applied once
 * the controls are created.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using System.Diagnostics;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDTypeList;
using System.Threading;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class TypeModeControlTab : RowCollectionControlBase
	{
		#region Inner types

		/// <summary>
		/// Lets OnEnd_Loading pass itself to Control.Invoke when it is called from a thread other
		/// than the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		#endregion

		#region Fields & Properties

		/// <summary>
		/// Created only on the first asynchronous ShowData and never reset, so at most one
		/// background initialization is ever started.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls. After that, the start handlers call ChangeTabControls instead,
		/// so the row editor's event handlers are subscribed only once.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row from the latest add/edit/view request. The struct and methods tab handlers bind
		/// their collections from it, and closing the editor clears it.
		/// </summary>
		private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so child controls and language handlers are created once.
        /// It also decides whether doLocalize applies its parameters at once or defers them.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize. laterDoLocalize always reads them from here rather
        /// than taking an argument.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set when the struct tab is first bound. It is combined with the child's Initialized flag
        /// to choose between a full init and a collection swap.
        /// </summary>
        private bool TypeModeStructTabInited = false;
		private bool TypeModeMethodsTabInited = false;

		/// <summary>
		/// Set by OnEnd_Loading. After that, ShowData only restores the list view, and tab
		/// validation starts to apply.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Permissions for typeName_, cached by checkAllows once they are found.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Chooses between FinishAdd and FinishEdit when the row editor reports a save.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

		#endregion

		#region Construct

        /// <summary>
        /// Passing nulls leaves GUIObjectManager_ null, so this constructor only builds the
        /// designer layout.
        /// </summary>
        public TypeModeControlTab()
			: this(null, null)
		{
		}

        /// <summary>
        /// With a manager outside design mode, construction also localizes the control and hooks
        /// child language events through FDInitializeComponents. Otherwise only the designer layout
        /// is built.
        /// </summary>
        public TypeModeControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if (!DesignMode && GUIObjectManager_ != null)
			{
				// Инициализация компонентов
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}

        }

        /// <summary>
        /// Safe to call repeatedly: InitializeComponent runs only if the list control does not
        /// exist yet, and everything else runs only while components_created is false.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("TypeModeControlTab - controls created");
                if (TypeModeControl == null) InitializeComponent();

                // A doLocalize call made before the children existed is applied here, before the
                // image-only localization below.
                if (localizeParameters_in != null) laterDoLocalize();
                // Первый вызов, только чтобы назначить изображения (иконки).
                Localize(new LocalizeParameters(
                    Application.CurrentCulture, false, true, false ));

                // Language changes in any of the four child controls are re-raised from this
                // control through Control_OnLanguageChanged.
                TypeModeControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                TypeModeRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                TypeModeStructControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                TypeModeMethodsControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

		#endregion

		#region Interface inmplementation

		#region IPieceControl

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Three cases. If already loaded, it just shows the list and hides the tabs. If
		/// synchronized, it builds the list on this thread. Otherwise it starts the background
		/// worker, once only.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				TypeModeControl.Visible = true;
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
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    // RunWorkerAsync runs init_worker_DoWork on a thread-pool thread and returns
                    // immediately.
                    init_worker.RunWorkerAsync();
                }
            }

        }

		#region Threads

		/// <summary>
		/// A worker thread does not take the UI thread's culture, so the interface culture is set
		/// on it first. Resources that InitFDControls loads on this thread then match the UI
		/// language.
		/// </summary>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

		#endregion

		/// <summary>
		/// When called off the UI thread, it re-invokes itself through Invoke and waits for it to
		/// finish. On the UI thread, it shows the row editor, sets loaded_, repaints, and, if
		/// focused, reports this control as the active row collection.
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
				TypeModeRowControl_onTab.Visible = true;

				loaded_ = true;
				
				this.Refresh();

				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

			}
		}

        /// <summary>
        /// checkAllows runs before Init because it may switch readOnly_ to true, and Init receives
        /// readOnly_.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
			checkAllows();

            // Avoids a doubled separator. For example, with PathLayouts "Layouts" and Mode M the
            // path is "Layouts\FDTypeList.TypeModeTabControl_M_.xml"; with "Layouts\" no second
            // backslash is added.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? (manager_.SessionInfo.PathLayouts + @"FDTypeList.TypeModeTabControl_" + documentControl_.Mode + "_.xml")
                : (manager_.SessionInfo.PathLayouts + @"\FDTypeList.TypeModeTabControl_" + documentControl_.Mode + "_.xml");

            TypeModeControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlTab));

            TypeModeControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)TypeModeControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // ExternalRowEditor is set in InitializeComponent, so add, edit and view requests
            // arrive through these events instead of being handled inside the list.
            TypeModeControl.OnExternalStartAdd += new RowEventHandler(TypeModeControl_OnExternalStartAdd);
			TypeModeControl.OnExternalStartEdit += new RowEventHandler(TypeModeControl_OnExternalStartEdit);
            TypeModeControl.OnExternalStartView += new RowEventHandler(TypeModeControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            TypeModeControl.ShowData();


			// On the worker path this blocks the worker until the UI thread finishes
			// OnEnd_Loading.
			lock (this)
			{
				OnEnd_Loading();
			}
        }

        /// <summary>
        /// Runs only for the first add/edit/view request. It binds the row editor to that row,
        /// subscribes its events, then calls OnEnd_Loading again, which repaints and sets loaded_.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
			checkAllows();

            TypeModeRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlTab));

            TypeModeRowControl_onTab.ParentRowCollectionControl = this;
            TypeModeRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

        
            ((IActiveItem)TypeModeRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			TypeModeRowControl_onTab.OnLanguageChanged += new LanguageChanged(TypeModeRowControl_onTab_OnLanguageChanged);
			TypeModeRowControl_onTab.OnClose += new EventHandler(TypeModeRowControl_onTab_OnClose);
            TypeModeRowControl_onTab.OnAfterSave += new RowEventHandler(TypeModeRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
        }

		/// <summary>
		/// Cast to TypeMode, so the row must be a TypeMode. The tab is enabled only when the row
		/// already exists. For a new synthetic row, the row returned by GetLocalized(string.Empty)
		/// decides instead.
		/// </summary>
		private void InitTypeModeStructTab(IRow row)
		{
			TypeModeStructControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
				? (manager_.SessionInfo.PathLayouts + @"FDTypeList.TypeModeStructOnTab_" + documentControl_.Mode + "_.xml")
				: (manager_.SessionInfo.PathLayouts + @"\FDTypeList.TypeModeStructOnTab_" + documentControl_.Mode + "_.xml");

            TypeModeStructControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeStructControlTab));

            TypeModeStructControl_onTab.TypeName = "TypeModeStruct";
            TypeModeStructControl_onTab.Init(guiManager_, ((TypeMode)row).TypeModeStructCollection, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)TypeModeStructControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow baseRow = row.GetLocalized(string.Empty);
				tabPageTypeModeStruct.Enabled = !baseRow.IsNew;
			}
			else
				tabPageTypeModeStruct.Enabled = !row.IsNew;

			TypeModeStructTabInited = true;
		}

		/// <summary>
		/// Reuses the already initialized struct control, swapping in the new row's collection and
		/// recomputing whether the tab is enabled.
		/// </summary>
		private void ChangeTypeModeStructTab(IRow row)
		{
			TypeModeStructControl_onTab.ChangeRowCollection(((TypeMode)row).TypeModeStructCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow baseRow = row.GetLocalized(string.Empty);
				tabPageTypeModeStruct.Enabled = !baseRow.IsNew;
			}
			else
				tabPageTypeModeStruct.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Same pattern as InitTypeModeStructTab, applied to the methods collection, its own layout
		/// file and tabPageTypeModeMethods.
		/// </summary>
		private void InitTypeModeMethodsTab(IRow row)
		{
			TypeModeMethodsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
				? (manager_.SessionInfo.PathLayouts + @"FDTypeList.TypeModeMethodsOnTab_" + documentControl_.Mode + "_.xml")
				: (manager_.SessionInfo.PathLayouts + @"\FDTypeList.TypeModeMethodsOnTab_" + documentControl_.Mode + "_.xml");

            TypeModeMethodsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlTab));
            
            TypeModeMethodsControl_onTab.TypeName = "TypeModeMethods";
            TypeModeMethodsControl_onTab.Init(guiManager_, ((TypeMode)row).TypeModeMethodsCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)TypeModeMethodsControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
	            IRow baseRow = row.GetLocalized(string.Empty);
	            tabPageTypeModeMethods.Enabled = !baseRow.IsNew;
            }
            else
	            tabPageTypeModeMethods.Enabled = !row.IsNew;

            TypeModeMethodsTabInited = true;
		}

		/// <summary>
		/// Reuses the already initialized methods control, swapping in the new row's collection and
		/// recomputing whether the tab is enabled.
		/// </summary>
		private void ChangeTypeModeMethodsTab(IRow row)
		{
			TypeModeMethodsControl_onTab.ChangeRowCollection(((TypeMode)row).TypeModeMethodsCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				IRow baseRow = row.GetLocalized(string.Empty);
				tabPageTypeModeMethods.Enabled = !baseRow.IsNew;
			}
			else
				tabPageTypeModeMethods.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Rebinds the existing row editor with the current ReadOnly value and returns to the first
		/// tab, so each request starts on the row page.
		/// </summary>
		private void ChangeTabControls(IRow row)
        {
            TypeModeRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageTypeModeControl;

        }
		#endregion

		#region IRowCollectionControl
		#endregion




		#endregion

		#region Private methods

		/// <summary>
		/// Looks up AllowedCollections by typeName_ until a match is cached. It can only turn
		/// readOnly_ on when AllowEdit is false, never off. It returns whether permissions were
		/// found.
		/// </summary>
		private bool checkAllows()
        {         
            if (currentAllows == null)
            {             
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[typeName_];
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

		#endregion

        #region Localize

        /// <summary>
        /// If the children do not exist yet, the parameters are only stored, and
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Localizes each child control and reloads the three tab captions from this type's
        /// resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlTab));        
            TypeModeControl.Localize(localizeParameters_in);
            componentResourceManager.ApplyResources(this.tabPageTypeModeControl, "tabPageTypeModeControl");
			TypeModeRowControl_onTab.Localize(localizeParameters_in);
			TypeModeStructControl_onTab.Localize(localizeParameters_in);
			componentResourceManager.ApplyResources(this.tabPageTypeModeStruct, "tabPageTypeModeStruct");
			TypeModeMethodsControl_onTab.Localize(localizeParameters_in);
			componentResourceManager.ApplyResources(this.tabPageTypeModeMethods, "tabPageTypeModeMethods");
        }
        #endregion Localize

        #region Events

        /// <summary>
        /// is_new makes the next save finish an add. The first request builds the tab set, and
        /// later ones only rebind it; then the list is swapped for the tabs.
        /// </summary>
        private void TypeModeControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

			TypeModeControl.Visible = false;
			tabControlMain.Visible = true;

            TypeModeRowControl_onTab.Focus();
        }

		/// <summary>
		/// Same swap as add, but is_new is false, so a save finishes an edit.
		/// </summary>
		private void TypeModeControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            TypeModeControl.Visible = false;
			tabControlMain.Visible = true;

			TypeModeRowControl_onTab.Focus();

		}

       /// <summary>
       /// Handled exactly like edit here, with is_edit true and is_new false.
       /// </summary>
       private void TypeModeControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = false;
            is_edit = true;
            
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            TypeModeControl.Visible = false;
			tabControlMain.Visible = true;

            TypeModeRowControl_onTab.Focus();
        }
        

        #region TypeModeRowControl_onTab events
        
        /// <summary>
        /// After the first save of a new row, the struct and methods tabs become usable. Clearing
        /// is_new sends later saves of the same row to FinishEdit.
        /// </summary>
        private void TypeModeRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
	        {
		        tabPageTypeModeStruct.Enabled = true;
		        tabPageTypeModeMethods.Enabled = true;
                TypeModeControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
				TypeModeControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Drops the edited row and flags, then returns to the list view.
		/// </summary>
		private void TypeModeRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
            is_new = false;
            is_edit = false;
            

            TypeModeControl.Visible = true;
			tabControlMain.Visible = false;
		}

        #endregion TypeModeRowControl_onTab events

		#region tabPageTypeModeStruct events

		/// <summary>
		/// Re-initializes if the child has lost its Initialized state, not only on the first visit;
		/// otherwise it swaps in last_row's collection.
		/// </summary>
		private void tabPageTypeModeStruct_Enter(object sender, EventArgs e)
		{
			if (TypeModeStructTabInited && TypeModeStructControl_onTab.Initialized)
				ChangeTypeModeStructTab(last_row);
			else
				InitTypeModeStructTab(last_row);
			
			TypeModeStructControl_onTab.ShowData(true);
			TypeModeStructControl_onTab.Focus();
		}

		#endregion – tabPageTypeModeStruct events

		#region tabPageTypeModeMethods events

        /// <summary>
        /// Same logic as the struct tab, for the methods collection.
        /// </summary>
        private void tabPageTypeModeMethods_Enter(object sender, EventArgs e)
        {
	        if (TypeModeMethodsTabInited && TypeModeMethodsControl_onTab.Initialized)
		        ChangeTypeModeMethodsTab(last_row);
	        else
		        InitTypeModeMethodsTab(last_row);

	        TypeModeMethodsControl_onTab.ShowData(true);
	        TypeModeMethodsControl_onTab.Focus();
          
        }
        #endregion tabPageTypeModeMethods events


		#region tabPageTypeModeControl events

		/// <summary>
		/// Before loading finishes nothing is checked. After that, the row page cannot be left
		/// while the row editor's CanChangeRow returns false.
		/// </summary>
		private void tabPageTypeModeControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!loaded_) return;
			if (!TypeModeRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		#endregion – tabPageTypeModeControl events

		/// <summary>
		/// Re-runs the Enter logic for the struct or methods tab when the tab strip is clicked, so
		/// that tab is rebound and refreshed.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if (tabControlMain.SelectedTab.Equals(tabPageTypeModeStruct))
			{
				tabPageTypeModeStruct_Enter(sender, e);
			}
			else if (tabControlMain.SelectedTab.Equals(tabPageTypeModeMethods))
			{
				tabPageTypeModeMethods_Enter(sender, e);
			}
		}

		/// <summary>
		/// Besides rebinding, it shows the list again and hides the tab set.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			TypeModeControl.ChangeRowCollection(rowCollection);
			TypeModeControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Changing the row through the base class also returns to the list view.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			TypeModeControl.Visible = true;
			tabControlMain.Visible = false;
		}


		private void TypeModeRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion Events

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// TypeModeControl is visible by default, and tabControlMain starts hidden until an add,
		/// edit or view request.
		/// </summary>
		private TypeModeControlOnTab TypeModeControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageTypeModeControl;
		private TypeModeRowControl TypeModeRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageTypeModeStruct;
		private TypeModeStructControlTab TypeModeStructControl_onTab;
		private System.Windows.Forms.TabPage tabPageTypeModeMethods;
		private TypeModeMethodsControlTab TypeModeMethodsControl_onTab;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Child controls get this.GUIObjectManager and this.DocumentControl when they are
		/// constructed, so those must be available before this runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlTab));
			this.TypeModeControl = new TypeModeControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageTypeModeControl = new System.Windows.Forms.TabPage();
			this.tabPageTypeModeControl.SuspendLayout();
			this.tabPageTypeModeStruct = new System.Windows.Forms.TabPage();
			this.tabPageTypeModeStruct.SuspendLayout();
			this.TypeModeStructControl_onTab = new TypeModeStructControlTab(this.GUIObjectManager, this.DocumentControl);
			this.tabPageTypeModeMethods = new System.Windows.Forms.TabPage();
			this.tabPageTypeModeMethods.SuspendLayout();
			this.TypeModeMethodsControl_onTab = new TypeModeMethodsControlTab(this.GUIObjectManager, this.DocumentControl);
			this.TypeModeRowControl_onTab = new TypeModeRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// TypeModeControl
			// 
			this.TypeModeControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeModeControl.Location = new System.Drawing.Point(0, 0);
			this.TypeModeControl.Name = "TypeModeControl";
			this.TypeModeControl.Visible = true;
			this.TypeModeControl.Size = new System.Drawing.Size(518, 258);
			this.TypeModeControl.TabIndex = 0;
			this.TypeModeControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageTypeModeControl);
			this.tabControlMain.Controls.Add(this.tabPageTypeModeStruct);
			this.tabControlMain.Controls.Add(this.tabPageTypeModeMethods);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageTypeModeControl
			// 
			this.tabPageTypeModeControl.Controls.Add(this.TypeModeRowControl_onTab);
			this.tabPageTypeModeControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageTypeModeControl.Name = "tabPageTypeModeControl";
			this.tabPageTypeModeControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTypeModeControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageTypeModeControl.TabIndex = 0;
			this.tabPageTypeModeControl.Text = "tabPageTypeModeControl";
			this.tabPageTypeModeControl.UseVisualStyleBackColor = true;
			this.tabPageTypeModeControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTypeModeControl_Validating);
			// 
			// tabPageTypeModeStruct
			// 
			this.tabPageTypeModeStruct.Controls.Add(this.TypeModeStructControl_onTab);
			this.tabPageTypeModeStruct.Location = new System.Drawing.Point(4, 22);
			this.tabPageTypeModeStruct.Name = "tabPageTypeModeStruct";
			this.tabPageTypeModeStruct.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTypeModeStruct.Size = new System.Drawing.Size(510, 232);
			this.tabPageTypeModeStruct.TabIndex = 1;
			this.tabPageTypeModeStruct.Text = "tabPageTypeModeStruct";
			this.tabPageTypeModeStruct.UseVisualStyleBackColor = true;
			this.tabPageTypeModeStruct.Enter += new System.EventHandler(this.tabPageTypeModeStruct_Enter);
			// 
			// tabPageTypeModeMethods
			// 
			this.tabPageTypeModeMethods.Controls.Add(this.TypeModeMethodsControl_onTab);
			this.tabPageTypeModeMethods.Location = new System.Drawing.Point(4, 22);
			this.tabPageTypeModeMethods.Name = "tabPageTypeModeMethods";
			this.tabPageTypeModeMethods.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTypeModeMethods.Size = new System.Drawing.Size(510, 232);
			this.tabPageTypeModeMethods.TabIndex = 1;
			this.tabPageTypeModeMethods.Text = "tabPageTypeModeMethods";
			this.tabPageTypeModeMethods.UseVisualStyleBackColor = true;
			this.tabPageTypeModeMethods.Enter += new System.EventHandler(this.tabPageTypeModeMethods_Enter);
			// 
			// TypeModeRowControl_onTab
			// 
			this.TypeModeRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeModeRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.TypeModeRowControl_onTab.Name = "TypeModeRowControl_onTab";
			this.TypeModeRowControl_onTab.ShowClose = true;
			this.TypeModeRowControl_onTab.ShowSave = true;
			this.TypeModeRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.TypeModeRowControl_onTab.TabIndex = 0;
			// 
			// TypeModeStructControl_onTab
			// 
			this.TypeModeStructControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeModeStructControl_onTab.ExternalRowEditor = true;
			this.TypeModeStructControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.TypeModeStructControl_onTab.Name = "TypeModeStructControl_onTab";
			this.TypeModeStructControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.TypeModeStructControl_onTab.TabIndex = 0;
			// 
			// TypeModeMethodsControl_onTab
			// 
			this.TypeModeMethodsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeModeMethodsControl_onTab.ExternalRowEditor = true;
			this.TypeModeMethodsControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.TypeModeMethodsControl_onTab.Name = "TypeModeMethodsControl_onTab";
			this.TypeModeMethodsControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.TypeModeMethodsControl_onTab.TabIndex = 0;
			// 
			// TypeModeControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TypeModeControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "TypeModeControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.TypeModeControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageTypeModeControl.ResumeLayout(false);
			this.tabPageTypeModeStruct.ResumeLayout(false);
			this.tabPageTypeModeMethods.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

    }
}
