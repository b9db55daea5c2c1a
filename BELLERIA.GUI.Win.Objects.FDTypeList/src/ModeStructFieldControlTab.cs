/*
 * A WinForms control that shows a list of rows and, when the list asks for an external add, edit
 * or view, swaps it for a tab control holding a single-row editor and a second list of that row's
 * methods. When a manager is supplied, construction builds the child controls once through
 * FDInitializeComponents. ShowData then initializes the list either on the calling thread or on a
 * BackgroundWorker, and OnEnd_Loading marshals back to the UI thread to mark the control loaded.
 * The start events store the row and create or rebind the editor tab, and closing the editor
 * returns to the list. Localization requests that arrive before the child controls exist are
 * stored and replayed once they are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class ModeStructFieldControlTab: RowCollectionControlBase
	{

        #region Internal Objects

		/// <summary>
        /// Control (tab) for the ModeStructFieldControl
		/// </summary>
		private ModeStructFieldControlOnTab ModeStructFieldControl;

        #endregion

        #region Internal Controls

        /// <summary>
        /// Hidden until a start-add, start-edit or start-view event; it fills the same area as
        /// ModeStructFieldControl, and the handlers keep exactly one of the two visible.
        /// </summary>
        private TabControl tabControlMain;

        private TabPage tabPageModeStructFieldControl;

		private ModeStructFieldRowControl ModeStructFieldRowControl_onTab;

		private TabPage tabPageStructFieldMethods;

		private StructFieldMethodsControlTab StructFieldMethodsControl_onTab;

        #endregion

        #region Constuctors

        /// <summary>
        /// Passing null for the manager sends the constructor down the InitializeComponent-only
        /// path used by the designer.
        /// </summary>
        public ModeStructFieldControlTab()
            : this(null, null)
        { }
        
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public ModeStructFieldControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_		= guiObjectManager;
			documentControl_		= documentControl;
			// Only this path sets components_created; the else branch builds the controls without
			// setting the flag.
			if(!base.DesignMode && GUIObjectManager_ != null) 
			{
			    FDInitializeComponents();
			}
			else InitializeComponent();
		}

		private void FDInitializeComponents()
		{
		    // InitFDControls and InitTabControls both call this, so the flag keeps the controls
		    // and event subscriptions from being created twice.
		    if (!components_created)
		    {
		        System.Diagnostics.Debug.WriteLine("ModeStructFieldControlTab - controls created");
		        InitializeComponent();

		        // Replays localization parameters that doLocalize stored while the child controls
		        // did not yet exist.
		        if (localizeParameters_in != null)
		            laterDoLocalize();
		        
		        this.Localize(new LocalizeParameters(Application.CurrentCulture, 
		            false, true, false));

		        // The three child language-changed events are all forwarded through
		        // Control_OnLanguageChanged to this control's own subscribers.
		        ModeStructFieldControl.OnLanguageChanged += Control_OnLanguageChanged;

		        ModeStructFieldRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

		        StructFieldMethodsControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
		        components_created = true;
		    }
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender,e);
		}
        #endregion

        #region public

		public bool Loaded
		 {
			 get { return loaded_; }
		 }

		public void ShowData()
		{
			ShowData(true);
		}

        /// <param name="synchronized"></param>
		public void ShowData(bool synchronized)
		{
			// Once loaded, ShowData performs no new initialization and only switches back to the
			// list view.
			if (loaded_)
			{
				ModeStructFieldControl.Visible	= true;
				tabControlMain.Visible			= false;
			}
			else
			{
				if (synchronized)
				{
					InitFDControls();
				}
				else
				{
					// init_worker is never reset to null, so at most one background initialization
					// is ever started; later unsynchronized calls before loading do nothing.
					if (init_worker == null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork += init_worker_DoWork;
						init_worker.RunWorkerAsync();
					}
				}
			}
		}
		#endregion

		#region private

		private BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		/// <summary>
		/// The row currently open in the editor; the methods tab reads its collection from it and
		/// casts it to ModeStructField.
		/// </summary>
		private IRow last_row = null;
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		private bool StructFieldMethodsTabInited = false;
		private bool loaded_ = false;
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Chooses between FinishAdd and FinishEdit when the editor reports a save.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread starts with its own culture, so the interface culture is set here
			// before resources are loaded by InitFDControls.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();

		private void OnEnd_Loading()
		{
			// When reached from the worker thread, the call is re-dispatched synchronously onto
			// the control's UI thread before any visible state is touched.
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, null);
			}
			else
			{
				ModeStructFieldRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// Selection is reported to the parent only if this control already has focus when
				// loading finishes.
				if (Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
		    FDInitializeComponents();
			// checkAllows can switch readOnly_ to true, so it must run before Init receives
			// readOnly_.
			checkAllows();
            // The layout file name carries documentControl_.Mode, giving each mode its own layout;
            // a missing trailing backslash on PathLayouts is added before the file name.
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.ModeStructFieldTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.ModeStructFieldTabControl_" + documentControl_.Mode + "_.xml");

            ((LocalizableControlBase)ModeStructFieldControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof (ModeStructFieldControlTab));
			ModeStructFieldControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)ModeStructFieldControl).OnItemSelect	+= Piece_OnItemSelect;
			ModeStructFieldControl.OnExternalStartAdd	+= ModeStructFieldControl_OnExternalStartAdd;
			ModeStructFieldControl.OnExternalStartEdit	+= ModeStructFieldControl_OnExternalStartEdit;
			ModeStructFieldControl.OnExternalStartView += ModeStructFieldControl_OnExternalStartView;
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            ModeStructFieldControl.ShowData();

			// Locking on this instance serializes the end-of-loading step; inside the lock
			// OnEnd_Loading may block on Invoke until the UI thread runs it.
			lock(this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs the first time the editor tab is needed: it binds the row editor and subscribes to
		/// its events.
		/// </summary>
		private void InitTabControls(IRow row)
		{
            FDInitializeComponents();

			checkAllows();
			ModeStructFieldRowControl_onTab.InterfaceResourceSet	= new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlTab));
			ModeStructFieldRowControl_onTab.ParentRowCollectionControl	= this;
			ModeStructFieldRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)ModeStructFieldRowControl_onTab).OnItemSelect			+= Piece_OnItemSelect;
			ModeStructFieldRowControl_onTab.OnLanguageChanged		+= ModeStructFieldRowControl_onTab_OnLanguageChanged;
			ModeStructFieldRowControl_onTab.OnClose					+= ModeStructFieldRowControl_onTab_OnClose;
			ModeStructFieldRowControl_onTab.OnAfterSave				+= ModeStructFieldRowControl_onTab_OnAfterSave;
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			// After this, start events call ChangeTabControls instead, so the editor handlers are
			// subscribed only once.
			tabControlsInited_	= true;
			OnEnd_Loading();
		}


		/// <summary>
		/// Инитит вкладку
		/// </summary>
		/// <param name="row"></param>
		private void InitStructFieldMethodsTab(IRow row)
		{
            StructFieldMethodsControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.StructFieldMethodsOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.StructFieldMethodsOnTab_" + documentControl_.Mode + "_.xml");
            ((LocalizableControlBase)StructFieldMethodsControl_onTab).InterfaceResourceSet		= new System.ComponentModel.ComponentResourceManager(typeof(StructFieldMethodsControlTab));
			StructFieldMethodsControl_onTab.TypeName					= "StructFieldMethods";
			// The row's StructFieldMethodsCollection becomes the second list's collection, so the
			// row must be a ModeStructField or the cast throws.
			StructFieldMethodsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField)row).StructFieldMethodsCollection, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)StructFieldMethodsControl_onTab).OnItemSelect				+= Piece_OnItemSelect;
			// если макет новый и коллекция синтетическая, то смотрим коллекцию локал.макета пустая или нет
			if(row.IsNew && row.IsSynthetic)
			{
				IRow localizedRow = row.GetLocalized(String.Empty);
				// For a new synthetic row, the tab's availability follows the row returned by
				// GetLocalized rather than the row itself.
				tabPageStructFieldMethods.Enabled				= !localizedRow.IsNew;
			}
			else
				tabPageStructFieldMethods.Enabled				= !row.IsNew;
			// Together with the child control's Initialized flag, this decides whether later
			// entries rebind or initialize again.
			StructFieldMethodsTabInited = true;
		}

		/// <summary>
		/// Меняет данные во вкладке
		/// </summary>
		/// <param name="row"></param>
		private void ChangeStructFieldMethodsTab(IRow row)
		{
			// Rebinds the existing methods control to the new row's collection without subscribing
			// its events again.
			StructFieldMethodsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDTypeList.ModeStructField)row).StructFieldMethodsCollection);
			// если макет новый и коллекция синтетическая, то смотрим коллекцию локал.макета пустая или нет
			if(row.IsNew && row.IsSynthetic)
			{
				IRow localizedRow = row.GetLocalized(String.Empty);
				tabPageStructFieldMethods.Enabled				= !localizedRow.IsNew;
			}
			else
				tabPageStructFieldMethods.Enabled				= !row.IsNew;
		}

		/// <param name="row"></param>
		private void ChangeTabControls(IRow row)
		{
			// Selecting the first tab makes every newly opened row start on the editor page, not
			// on the methods page.
			ModeStructFieldRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab	= tabPageModeStructFieldControl;
		}

		/// <summary>
		/// Проверка буфера прав
		/// </summary>
		/// <returns></returns>
		private bool checkAllows()
		{
			// The permission entry is looked up once and cached; later calls return the cached
			// result without consulting documentControl_ again.
			if (currentAllows == null)
			{
				// если контрол зарегистрирован буфере прав
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows	= (GUIRowCollectionAccess)documentControl_.AllowedCollections[typeName_];
						if (!readOnly_)
						{
							// readOnly_ can only become true here: a control that is already
							// read-only stays read-only even if editing is allowed.
							readOnly_	= !currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows != null)
				return true;
			else
				return false;
		}


		#endregion

		#region Управление

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Forwards item selection from any child control, so the parent sees this control as
			// the source of the event.
			Rise_OnItemSelect(e);
		}



		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
		    // The parameters are always stored; they are applied now only if the child controls
		    // exist, otherwise FDInitializeComponents applies them later.
		    localizeParameters_in = localizeParameters;

		    if (components_created)
		        laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Localizes each child control and applies the tab-page resources from this type's
			// resource set.
			System.ComponentModel.ComponentResourceManager res		= new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlTab));
			((LocalizableControlBase)ModeStructFieldControl).Localize(localizeParameters_in);

			res.ApplyResources(this.tabPageModeStructFieldControl, "tabPageModeStructFieldControl");

			ModeStructFieldRowControl_onTab.Localize(localizeParameters_in);

			((LocalizableControlBase)StructFieldMethodsControl_onTab).Localize(localizeParameters_in);
			res.ApplyResources(this.tabPageStructFieldMethods, "tabPageStructFieldMethods");
		}

		#endregion


		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModeStructFieldControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// An add marks the row as new, so the first successful save completes the add and
			// enables the methods tab.
			last_row	= e.Row;
			is_new		= true;
			is_edit		= false;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			ModeStructFieldControl.Visible	= false;
			tabControlMain.Visible			= true;
			ModeStructFieldRowControl_onTab.Focus();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModeStructFieldControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			// An edit clears is_new, so saves are reported back to the list through FinishEdit.
			last_row	= e.Row;
			is_new		= false;
			is_edit		= true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			ModeStructFieldControl.Visible	= false;
			tabControlMain.Visible			= true;
			ModeStructFieldRowControl_onTab.Focus();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModeStructFieldControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row	= e.Row;
			is_new		= false;
			// View sets the same flags as edit; saves from a viewed row are also reported as
			// edits.
			is_edit		= true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			ModeStructFieldControl.Visible	= false;
			tabControlMain.Visible			= true;
			ModeStructFieldRowControl_onTab.Focus();
		}

		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModeStructFieldRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// A new row becomes persistent after its first save, which is why the methods tab is
			// enabled here and is_new is cleared, making later saves finish as edits.
			if (is_new)
			{
				tabPageStructFieldMethods.Enabled	= true;
				ModeStructFieldControl.FinishAdd(e.Row, DialogResult.OK);
				is_new		= false;
			}
			else
				ModeStructFieldControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void ModeStructFieldRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing clears the editing state and returns to the list view.
			last_row	= null;
			is_new		= false;
			is_edit		= false;
			ModeStructFieldControl.Visible	= true;
			tabControlMain.Visible			= false;
		}

		private void tabPageStructFieldMethods_Enter(object sender, EventArgs e)
		{
			// The methods tab is rebuilt from last_row on every entry, so it always reflects the
			// row currently open in the editor.
			if (StructFieldMethodsTabInited && StructFieldMethodsControl_onTab.Initialized)
				ChangeStructFieldMethodsTab(last_row);
			else
				InitStructFieldMethodsTab(last_row);
			StructFieldMethodsControl_onTab.ShowData(true);
			StructFieldMethodsControl_onTab.Focus();
		}

		private void tabPageModeStructFieldControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading finishes, nothing blocks leaving the editor page; afterwards, if the
			// editor reports that it cannot change row, the tab switch is cancelled.
			if (!loaded_) return;
			if (!ModeStructFieldRowControl_onTab.CanChangeRow())
				e.Cancel	= true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// Clicking the tab strip while the methods page is selected reruns the same rebinding
			// as entering that page.
			if (tabControlMain.SelectedTab.Equals(tabPageStructFieldMethods))
			{
				tabPageStructFieldMethods_Enter(sender, e);
			}
		}

		
		/// <param name="rowCollection"></param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// Switching to another collection rebinds the list and always returns to the list
			// view, leaving any open editor hidden.
			base.ChangeRowCollection(rowCollection);
			ModeStructFieldControl.ChangeRowCollection(rowCollection);
			ModeStructFieldControl.Visible	= true;
			tabControlMain.Visible			= false;
		}

		
		/// <param name="row"></param>
		public override void ChangeRow(IRow row)
		{
			// Changing the row also forces the list view to be shown.
			base.ChangeRow(row);
			ModeStructFieldControl.Visible	= true;
			tabControlMain.Visible			= false;
		}

		private void ModeStructFieldRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the child controls are disposed by the
			// base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private IContainer components = null;

        #region Designer

		/// <summary>
		/// Both the list and the tab control are docked to fill the whole control; the list starts
		/// visible and the tab control hidden, matching the list-view state.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructFieldControlTab));
			this.ModeStructFieldControl = new BELLERIA.GUI.Win.Objects.FDTypeList.ModeStructFieldControlOnTab(base.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageModeStructFieldControl = new System.Windows.Forms.TabPage();
			this.tabPageStructFieldMethods = new System.Windows.Forms.TabPage();
            this.StructFieldMethodsControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.StructFieldMethodsControlTab(base.GUIObjectManager, this.DocumentControl);
			this.ModeStructFieldRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.ModeStructFieldRowControl(base.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageModeStructFieldControl.SuspendLayout();
			this.tabPageStructFieldMethods.SuspendLayout();
			this.SuspendLayout();
			// 
			// ModeStructFieldControl
			// 
			this.ModeStructFieldControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModeStructFieldControl.ExternalRowEditor = true;
			this.ModeStructFieldControl.Location = new System.Drawing.Point(0, 0);
			this.ModeStructFieldControl.Name = "ModeStructFieldControl";
			this.ModeStructFieldControl.Visible = true;
			this.ModeStructFieldControl.Size = new System.Drawing.Size(518, 258);
			this.ModeStructFieldControl.TabIndex = 0;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageModeStructFieldControl);
			this.tabControlMain.Controls.Add(this.tabPageStructFieldMethods);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageModeStructFieldControl
			// 
			this.tabPageModeStructFieldControl.Controls.Add(this.ModeStructFieldRowControl_onTab);
			this.tabPageModeStructFieldControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageModeStructFieldControl.Name = "tabPageModeStructFieldControl";
			this.tabPageModeStructFieldControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageModeStructFieldControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageModeStructFieldControl.TabIndex = 0;
			this.tabPageModeStructFieldControl.Text = "tabPageModeStructFieldControl";
			this.tabPageModeStructFieldControl.UseVisualStyleBackColor = true;
			this.tabPageModeStructFieldControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageModeStructFieldControl_Validating);
			// 
			// tabPageStructFieldMethods
			// 
			this.tabPageStructFieldMethods.Controls.Add(this.StructFieldMethodsControl_onTab);
			this.tabPageStructFieldMethods.Location = new System.Drawing.Point(4, 22);
			this.tabPageStructFieldMethods.Name = "tabPageStructFieldMethods";
			this.tabPageStructFieldMethods.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageStructFieldMethods.Size = new System.Drawing.Size(510, 232);
			this.tabPageStructFieldMethods.TabIndex = 1;
			this.tabPageStructFieldMethods.Text = "tabPageStructFieldMethods";
			this.tabPageStructFieldMethods.UseVisualStyleBackColor = true;
			this.tabPageStructFieldMethods.Enter += new System.EventHandler(this.tabPageStructFieldMethods_Enter);			
			// 
			// ModeStructFieldRowControl_onTab
			// 
			this.ModeStructFieldRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModeStructFieldRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.ModeStructFieldRowControl_onTab.Name = "ModeStructFieldRowControl_onTab";
			this.ModeStructFieldRowControl_onTab.ShowClose = true;
			this.ModeStructFieldRowControl_onTab.ShowSave = true;
			this.ModeStructFieldRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.ModeStructFieldRowControl_onTab.TabIndex = 0;
			// 
			// StructFieldMethodsControl_onTab
			// 
			this.StructFieldMethodsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StructFieldMethodsControl_onTab.ExternalRowEditor = true;
			this.StructFieldMethodsControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.StructFieldMethodsControl_onTab.Name = "StructFieldMethodsControl_onTab";
			this.StructFieldMethodsControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.StructFieldMethodsControl_onTab.TabIndex = 0;
			// 
			// ModeStructFieldControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ModeStructFieldControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "ModeStructFieldControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.ModeStructFieldControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageModeStructFieldControl.ResumeLayout(false);
			this.tabPageStructFieldMethods.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
