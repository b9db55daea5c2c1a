/*
 * Shows a collection of rows either as a browse grid or as a one-page tab holding a single-row
 * editor, with only one of the two visible at a time. The grid's add, edit and view requests swap
 * it for the editor, and closing the editor swaps back; saving reports the row to the grid as a
 * finished add or edit. Child controls are built once, either at once or from ShowData, which may
 * defer the work to a background worker that marshals it onto the control's thread. Localization
 * requests that arrive before the children exist are stored and applied once they are built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
	/// <summary>
	/// Num_Values обзорный грид и тэб с полными контролами
	/// </summary>
	public class Num_ValuesControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Parameterless callback used with Invoke to run InitFDControls and OnEnd_Loading on the
		/// control's thread.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Created on the first asynchronous ShowData call only, so later asynchronous calls never
		/// start a second initialization.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Set by InitTabControls; once true, later add, edit or view requests reuse the editor
		/// through ChangeTabControls instead of wiring it again.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Holds the row from the last add, edit or view request until the editor is closed.
		/// </summary>
		private IRow last_row = null;

		private BELLERIA.GUI.Win.Objects.STDNumerator.Num_ValuesControlOnTab Num_ValuesControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageNum_ValuesControl;
		private BELLERIA.GUI.Win.Objects.STDNumerator.Num_ValuesRowControl Num_ValuesRowControl_onTab;

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public Num_ValuesControlTab() : this(null, null)	{		}

		/// <summary>
		/// Guards FDInitializeComponents so the children are built, localized and subscribed to
		/// only once through that path.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Latest parameters passed to doLocalize, kept so that laterDoLocalize can apply them
		/// after the children exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		public Num_ValuesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// With a manager and outside design mode, the full build runs, including localization
			// and language-event wiring; otherwise only the designer layout is created.
			if (!DesignMode && GUIObjectManager_ != null)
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
				Debug.WriteLine("Num_ValuesControlTab - controls created");


				InitializeComponent();
				// Applies parameters that reached doLocalize before the children existed, then
				// localizes again with the application's current culture.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Language changes raised by either child are passed on as this control's own
				// event.
				Num_ValuesControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				Num_ValuesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}

		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Becomes true in OnEnd_Loading; until then ShowData performs initialization and the tab
		/// page's Validating handler does nothing.
		/// </summary>
		private bool loaded_ = false;

		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Показывает данные в контролах формы.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}


		/// <summary>
		/// Основной метод, в котором происходит отображение данных, загрузка контролов
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Once loaded, ShowData only returns the control to grid view, closing the editor view
			// without touching its state.
			if (loaded_) // На случай, если окно перерисовывается повторно
			{
				Num_ValuesControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			if (synchronized)
				InitFDControls();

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
		/// Runs on the worker's thread; the actual control work happens in InitFDControls after
		/// marshalling.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// InitFDControls builds and localizes controls, so it is marshalled onto the control's
			// own thread once it has a window handle; this thread's culture is still set to the
			// interface culture first.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}



		/// <summary>
		/// Обработчик, срабатывающий после того, как данные загружены
		/// </summary>
		private void OnEnd_Loading()
		{
			// When called from another thread, the method re-invokes itself on the control's
			// thread and does its work there.
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d);
			}
			else 
			{
				Num_ValuesRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Selection is announced only when this control has focus.
				if (Focused)  Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}


		}

		/// <summary>
		/// Order matters: children must exist, and checkAllows must settle readOnly_, before the
		/// grid is initialized with it; the grid is localized before ShowData, and loading is
		/// marked finished last.
		/// </summary>
		private void InitFDControls()
		{

			FDInitializeComponents();

			checkAllows();
			
			// Adds a separator only when the layouts path lacks a trailing backslash, so "Layouts"
			// and "Layouts\" both give "Layouts\STDNumerator.Num_ValuesTabControl_<Mode>_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				manager_.SessionInfo.PathLayouts+"STDNumerator.Num_ValuesTabControl_"+documentControl_.Mode+"_.xml":
				manager_.SessionInfo.PathLayouts+"\\STDNumerator.Num_ValuesTabControl_"+documentControl_.Mode+"_.xml";

			Num_ValuesControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlTab));
			Num_ValuesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);
			Num_ValuesControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			Num_ValuesControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_ValuesControl_OnExternalStartAdd);
			Num_ValuesControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_ValuesControl_OnExternalStartEdit);
			Num_ValuesControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(Num_ValuesControl_OnExternalStartView);

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false,false));



			Num_ValuesControl.ShowData();


			lock (this)
			{
				OnEnd_Loading();
			}

		}

		/// <summary>
		/// Runs on the first add, edit or view request: binds the editor to the requested row,
		/// wires its select, language, close and save events, localizes it and marks loading
		/// finished.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			Num_ValuesRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlTab));
			Num_ValuesRowControl_onTab.ParentRowCollectionControl = this;
			Num_ValuesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			Num_ValuesRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			Num_ValuesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Num_ValuesRowControl_onTab_OnLanguageChanged);

			Num_ValuesRowControl_onTab.OnClose += new System.EventHandler(Num_ValuesRowControl_onTab_OnClose);
			Num_ValuesRowControl_onTab.OnAfterSave += new RowEventHandler(Num_ValuesRowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false,true));

			tabControlsInited_ = true;

			OnEnd_Loading();

		}

		/// <summary>
		/// Rebinds the already wired editor to another row with the current read-only setting and
		/// selects its only page.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			Num_ValuesRowControl_onTab.ChangeRow(row,ReadOnly);
			tabControlMain.SelectedTab = tabPageNum_ValuesControl;
		}


		/// <summary>
		/// Resolves the access entry for this collection once and caches it; while no entry is
		/// found the lookup is retried on each call. The flag can only move toward read-only, since
		/// readOnly_ is recomputed only while false. Returns whether an entry is cached.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null )
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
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

		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// is_new decides whether a save is reported to the grid as a finished add or a finished
		/// edit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// Stores the parameters and applies them at once only if the children already exist;
		/// otherwise FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;

			if (components_created) laterDoLocalize();
		}

		/// <summary>
		/// Localizes both children and reloads the tab page's resources from this class's resource
		/// set.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlTab));

			Num_ValuesControl.Localize(localizeParameters_in);
			resources.ApplyResources(tabPageNum_ValuesControl, "tabPageNum_ValuesControl");
			Num_ValuesRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// An add request marks the session as new, prepares the editor for the row, hides the
		/// grid, shows the tab and focuses the editor.
		/// </summary>
		private void Num_ValuesControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			is_new = true;
			is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			Num_ValuesControl.Visible = false;
			tabControlMain.Visible = true;
			Num_ValuesRowControl_onTab.Focus();

		}

		private void Num_ValuesControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;


			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			Num_ValuesControl.Visible = false;
			tabControlMain.Visible = true;
			Num_ValuesRowControl_onTab.Focus();

		}

		/// <summary>
		/// Sets the same flags as an edit, so a save made after viewing is reported through
		/// FinishEdit.
		/// </summary>
		private void Num_ValuesControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			Num_ValuesControl.Visible = false;
			tabControlMain.Visible = true;
			Num_ValuesRowControl_onTab.Focus();

		}

		/// <summary>
		/// The first save of a new row finishes the grid's add and clears is_new, so further saves
		/// of the same row are reported as edits.
		/// </summary>
		private void Num_ValuesRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				Num_ValuesControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else Num_ValuesControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);}

		/// <summary>
		/// Clears the session state and returns from the editor to the grid.
		/// </summary>
		private void Num_ValuesRowControl_onTab_OnClose(object sender, EventArgs e)
		{

			last_row = null;

			is_new = false;
			is_edit = false;

			Num_ValuesControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageNum_ValuesControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading finishes, leaving the page is always allowed; afterwards it is
			// blocked when the editor refuses to change its row.
			if (!loaded_) return;

			if (!Num_ValuesRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The new collection is handed to the grid as well, and the view returns to the grid.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			Num_ValuesControl.ChangeRowCollection(rowCollection);

			Num_ValuesControl.Visible = true;
			tabControlMain.Visible = false;

		}

		/// <summary>
		/// Switching the row returns the view to the grid but does not rebind the editor.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			Num_ValuesControl.Visible = true;
			tabControlMain.Visible = false;

		}

		/// <summary>
		/// Passes the editor's language change on as this control's own event.
		/// </summary>
		private void Num_ValuesRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal are designer-held components released before the base
			// cleanup.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlTab));
			this.Num_ValuesControl = new BELLERIA.GUI.Win.Objects.STDNumerator.Num_ValuesControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageNum_ValuesControl = new System.Windows.Forms.TabPage();
			this.tabPageNum_ValuesControl.SuspendLayout();
			this.Num_ValuesRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDNumerator.Num_ValuesRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// Num_ValuesControl
			// 
			this.Num_ValuesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Num_ValuesControl.ExternalRowEditor = true;
			this.Num_ValuesControl.Location = new System.Drawing.Point(0, 0);
			this.Num_ValuesControl.Name = "Num_ValuesControl";
			this.Num_ValuesControl.Size = new System.Drawing.Size(518, 258);
			this.Num_ValuesControl.TabIndex = 0;
			this.Num_ValuesControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageNum_ValuesControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageNum_ValuesControl
			// 
			this.tabPageNum_ValuesControl.Controls.Add(this.Num_ValuesRowControl_onTab);
			this.tabPageNum_ValuesControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageNum_ValuesControl.Name = "tabPageNum_ValuesControl";
			this.tabPageNum_ValuesControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageNum_ValuesControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageNum_ValuesControl.TabIndex = 0;
			this.tabPageNum_ValuesControl.Text = "tabPageNum_ValuesControl";
			this.tabPageNum_ValuesControl.UseVisualStyleBackColor = true;
			this.tabPageNum_ValuesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageNum_ValuesControl_Validating);
			// 
			// Num_ValuesRowControl_onTab
			// 
			this.Num_ValuesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Num_ValuesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.Num_ValuesRowControl_onTab.Name = "Num_ValuesRowControl_onTab";
			this.Num_ValuesRowControl_onTab.ShowClose = true;
			this.Num_ValuesRowControl_onTab.ShowSave = true;
			this.Num_ValuesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.Num_ValuesRowControl_onTab.TabIndex = 0;
			// 
			// Num_ValuesControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Num_ValuesControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "Num_ValuesControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.Num_ValuesControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageNum_ValuesControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
