/*
 * Hosts a list of passport registration rows and a tabbed single-row editor in the same space,
 * showing only one of the two at a time. Loading runs through `ShowData`, either on the caller's
 * thread or on a `BackgroundWorker`. It builds the child controls once, reads access rights, and
 * initializes the list. It then marshals the end of loading back to the UI thread, where `loaded_`
 * is set. When the list raises an add, edit or view request, the editor is set up on first use and
 * reused afterwards, and the list is hidden. A save in the editor is reported back to the list as
 * a finished add or edit, and closing the editor brings the list back.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	public class STDPersonPassportRegistrationControlTab : RowCollectionControlBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public STDPersonPassportRegistrationControlTab()
			: this(null, null)
		{
		}

		/// <summary>
		/// With a manager and outside design mode, the guarded `FDInitializeComponents` path builds
		/// controls, localizes them and hooks language events. Otherwise only the bare layout is
		/// built, with no event hooks or localization.
		/// </summary>
		public STDPersonPassportRegistrationControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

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
		/// Stays set after a successful background load, so later asynchronous `ShowData` calls
		/// start no second worker.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Becomes true after the first editor setup, so later requests take the cheaper
		/// `ChangeTabControls` path.
		/// </summary>
		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Guards one-time control creation and tells `doLocalize` whether child controls exist
		/// yet.
		/// </summary>
		private bool components_created = false;

		/// <summary>
		/// Latest parameters passed to `doLocalize`, kept so they can be applied once the child
		/// controls have been created.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set only in `OnEnd_Loading` on the UI thread, and read by `ShowData` and the tab page
		/// validation.
		/// </summary>
		private bool loaded_ = false;

		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// `is_new` decides whether a save is reported through `FinishAdd` or `FinishEdit`.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// `InitializeComponent` must run before `laterDoLocalize`, because localization touches
		/// the child controls it creates.
		/// </summary>
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("STDPersonPassportRegistrationControlTab - controls created");
				InitializeComponent();

				// Applies parameters that reached `doLocalize` before the controls existed.
				if (localizeParameters_in != null) laterDoLocalize();

				//Подгружаем данные перевода контрола, инициализированного непосредственно в данном контроле
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Both child controls forward language changes through this control's own event.
				STDPersonPassportRegistrationControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				STDPersonPassportRegistrationRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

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
		/// After loading, this only switches back to the list view. Before loading, `synchronized`
		/// chooses loading on the current thread or on a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				STDPersonPassportRegistrationControl.Visible = true;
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
					init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// A failed load is reported and releases the worker so a later call can start loading
			// again.
			if (e.Error != null)
			{
				init_worker = null;
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// The culture is set on the worker thread before initialization, so resource lookups
		/// during localization use the interface culture.
		/// </summary>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		/// <summary>
		/// Called from the worker thread, this re-enters itself through `Invoke`, so the visibility
		/// change, `loaded_` and the refresh always happen on the UI thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				Invoke(c);
			}
			else
			{
				STDPersonPassportRegistrationRowControl_onTab.Visible = true;

				loaded_ = true;

				//Редрав контрола
				Refresh();

				// Если контрол был фокусованным, рассылаю информацию по событию OnItemSelect о том, что контрол несущий грид выбран
				if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		public delegate void OnEndHandler();

		/// <summary>
		/// `checkAllows` runs before the list's `Init` because it may turn `readOnly_` on, and that
		/// value is passed to `Init`.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			// A separator is added only when missing. For example, "Layouts" and "Layouts\" both
			// give "Layouts\STDPerson.STDPersonPassportRegistrationTabControl_<Mode>_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonPassportRegistrationTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\STDPerson.STDPersonPassportRegistrationTabControl_" + documentControl_.Mode + "_.xml";

			STDPersonPassportRegistrationControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationControlTab));
			// The list is created as an external-editor list, so its add, edit and view requests
			// arrive through the three events subscribed below.
			STDPersonPassportRegistrationControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			STDPersonPassportRegistrationControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDPersonPassportRegistrationControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportRegistrationControl_OnExternalStartAdd);
			STDPersonPassportRegistrationControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportRegistrationControl_OnExternalStartEdit);
			STDPersonPassportRegistrationControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportRegistrationControl_OnExternalStartView);
				
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

			STDPersonPassportRegistrationControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// First-time editor setup for the requested row. It ends with `OnEnd_Loading`, which makes
		/// the editor visible and may raise `OnItemSelect` again.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			STDPersonPassportRegistrationRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationControlTab));
			STDPersonPassportRegistrationRowControl_onTab.ParentRowCollectionControl = this;
			STDPersonPassportRegistrationRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			STDPersonPassportRegistrationRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDPersonPassportRegistrationRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDPersonPassportRegistrationRowControl_onTab_OnLanguageChanged);
			STDPersonPassportRegistrationRowControl_onTab.OnClose += new System.EventHandler(STDPersonPassportRegistrationRowControl_onTab_OnClose);
			STDPersonPassportRegistrationRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportRegistrationRowControl_onTab_OnAfterSave);

			
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the already initialized editor for a new row, applying the current read-only
		/// state, and selects its only tab page.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			STDPersonPassportRegistrationRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageSTDPersonPassportRegistrationControl;
		}

		/// <summary>
		/// Rights are looked up once and cached. `readOnly_` can be turned on here but never off.
		/// With no `documentControl_` or no matching entry, the method returns false and retries on
		/// the next call.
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

			if (currentAllows != null) return true;
			else return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Parameters are stored first, so a call made before the controls exist is applied later
		/// by `FDInitializeComponents`.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationControlTab));

			//Локализуем контрол, инициализированный непосредственно в данном контроле
			STDPersonPassportRegistrationControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTDPersonPassportRegistrationControl, "tabPageSTDPersonPassportRegistrationControl");
			STDPersonPassportRegistrationRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Marks the row as new and hides the list behind the editor. A later save is then reported
		/// through `FinishAdd`.
		/// </summary>
		private void STDPersonPassportRegistrationControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true; is_edit = false;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			STDPersonPassportRegistrationControl.Visible = false;
			tabControlMain.Visible = true;

			STDPersonPassportRegistrationRowControl_onTab.Focus();
		}

		/// <summary>
		/// Marks an edit, so a save is reported through `FinishEdit`.
		/// </summary>
		private void STDPersonPassportRegistrationControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false; is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			STDPersonPassportRegistrationControl.Visible = false;
			tabControlMain.Visible = true;

			STDPersonPassportRegistrationRowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as an edit, so a save made after a view request also goes through
		/// `FinishEdit`.
		/// </summary>
		private void STDPersonPassportRegistrationControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false; is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			STDPersonPassportRegistrationControl.Visible = false;
			tabControlMain.Visible = true;

			STDPersonPassportRegistrationRowControl_onTab.Focus();
		}

		/// <summary>
		/// `is_new` is cleared after the first save, so saving the same added row again is reported
		/// as an edit.
		/// </summary>
		private void STDPersonPassportRegistrationRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				STDPersonPassportRegistrationControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else STDPersonPassportRegistrationControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}

		/// <summary>
		/// Clears the mode flags and the current row, then hands the area back to the list.
		/// </summary>
		private void STDPersonPassportRegistrationRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false; is_edit = false;

			STDPersonPassportRegistrationControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading finishes, this never blocks leaving the page. After that, focus stays
		/// when the editor reports its row cannot change.
		/// </summary>
		private void tabPageSTDPersonPassportRegistrationControl_Validating(object sender, CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!STDPersonPassportRegistrationRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// A new collection goes to the list, and the list view is shown in place of any open
		/// editor.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			STDPersonPassportRegistrationControl.ChangeRowCollection(rowCollection);
			STDPersonPassportRegistrationControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the base class receives the row, and the view switches back to the list.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			STDPersonPassportRegistrationControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void STDPersonPassportRegistrationRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportRegistrationControlTab));
			this.STDPersonPassportRegistrationControl = new STDPersonPassportRegistrationControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTDPersonPassportRegistrationControl = new System.Windows.Forms.TabPage();
			this.tabPageSTDPersonPassportRegistrationControl.SuspendLayout();
			this.STDPersonPassportRegistrationRowControl_onTab = new STDPersonPassportRegistrationRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDPersonPassportRegistrationControl
			// 
			this.STDPersonPassportRegistrationControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonPassportRegistrationControl.Location = new System.Drawing.Point(0, 0);
			this.STDPersonPassportRegistrationControl.Name = "STDPersonPassportRegistrationControl";
			this.STDPersonPassportRegistrationControl.Visible = true;
			this.STDPersonPassportRegistrationControl.Size = new System.Drawing.Size(518, 258);
			this.STDPersonPassportRegistrationControl.TabIndex = 0;
			this.STDPersonPassportRegistrationControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportRegistrationControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
			// 
			// tabPageSTDPersonPassportRegistrationControl
			// 
			this.tabPageSTDPersonPassportRegistrationControl.Controls.Add(this.STDPersonPassportRegistrationRowControl_onTab);
			this.tabPageSTDPersonPassportRegistrationControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDPersonPassportRegistrationControl.Name = "tabPageSTDPersonPassportRegistrationControl";
			this.tabPageSTDPersonPassportRegistrationControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDPersonPassportRegistrationControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDPersonPassportRegistrationControl.TabIndex = 0;
			this.tabPageSTDPersonPassportRegistrationControl.Text = "tabPageSTDPersonPassportRegistrationControl";
			this.tabPageSTDPersonPassportRegistrationControl.UseVisualStyleBackColor = true;
			this.tabPageSTDPersonPassportRegistrationControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportRegistrationControl_Validating);
			// 
			// STDPersonPassportRegistrationRowControl_onTab
			// 
			this.STDPersonPassportRegistrationRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonPassportRegistrationRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDPersonPassportRegistrationRowControl_onTab.Name = "STDPersonPassportRegistrationRowControl_onTab";
			this.STDPersonPassportRegistrationRowControl_onTab.ShowClose = true;
			this.STDPersonPassportRegistrationRowControl_onTab.ShowSave = true;
			this.STDPersonPassportRegistrationRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDPersonPassportRegistrationRowControl_onTab.TabIndex = 0;
			// 
			// STDPersonPassportRegistrationControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonPassportRegistrationControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDPersonPassportRegistrationControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDPersonPassportRegistrationControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageSTDPersonPassportRegistrationControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// These child controls are null until `InitializeComponent` runs.
		/// </summary>
		private STDPersonPassportRegistrationControlOnTab STDPersonPassportRegistrationControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDPersonPassportRegistrationControl;
		private STDPersonPassportRegistrationRowControl STDPersonPassportRegistrationRowControl_onTab;
	}
}
