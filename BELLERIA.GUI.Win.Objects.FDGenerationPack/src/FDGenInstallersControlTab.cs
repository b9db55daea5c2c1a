/*
 * Hosts two views of one row collection in the same area and switches between them by visibility:
 * a list of rows, and a tab control with a row editor page and a page listing the current row's
 * parameter collection. ShowData loads the list either on the calling thread or through a
 * BackgroundWorker whose work is marshalled back to the UI thread, and loaded_ is set only on the
 * UI thread. Add, edit and view requests from the list open the editor on that row. The editor's
 * save and close events finish the list operation and return to the list. Localization parameters
 * that arrive before the child controls exist are stored and applied once they are created.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	public class FDGenInstallersControlTab: RowCollectionControlBase
	{
		/// <summary>
		/// Stays non-null while a load attempt exists and is cleared only when that attempt fails,
		/// so ShowData(false) starts at most one worker at a time.
		/// </summary>
		private BackgroundWorker init_worker = null;
		private FDGenInstallersControlOnTab FDGenInstallersControl;
		private TabControl tabControlMain;
		private TabPage tabPageFDGenInstallersControl;
		private FDGenInstallersRowControl FDGenInstallersRowControl_onTab;
		private TabPage tabPageFDGPARMList;
		private FDGPARMListControlTab FDGPARMListControl_onTab;

		/// <summary>
		/// Set after the first row is opened in the editor; later rows reuse the editor through
		/// ChangeTabControls instead of a second Init.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row currently open in the editor; the parameter page reads its collection and the close
		/// handler clears it.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		private bool components_created = false;
		/// <summary>
		/// Latest parameters given to doLocalize, kept so they can be applied after the child
		/// controls are created.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		private bool FDGPARMListTabInited = false;
		private bool loaded_ = false;
		/// <summary>
		/// Access rights for the collection, looked up once and then cached by checkAllows.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		private bool is_new = false;
		private bool is_edit = false;

		
		/// <summary>
		/// Construct new  FDGenInstallersControlTab
		/// </summary>
		public FDGenInstallersControlTab()
			: this(null, null){}


		/// <summary>
		/// Construct new FDGenInstallersControlTab
		/// </summary>
		public FDGenInstallersControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// Without a GUI object manager, or in the designer, only the layout is built; events
			// are not wired and components_created stays false.
			if(!DesignMode && GUIObjectManager_!=null)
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
			if(!components_created)
			{
				Debug.WriteLine("FDGenInstallersControlTab - controls created");
				InitializeComponent();

				if(localizeParameters_in != null)
					laterDoLocalize();
				// If Localize reaches doLocalize during this call, components_created is still
				// false, so the parameters are only stored.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				FDGenInstallersControl.OnLanguageChanged += Control_OnLanguageChanged;
				FDGenInstallersRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
				FDGPARMListControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

				components_created = true;
			}
		}

		/// <summary>
		/// Passes a language change from any child control on to this control's own listeners.
		/// </summary>
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// True once OnEnd_Loading has run on the UI thread.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Signature used to marshal the loading methods onto the UI thread with Invoke.
		/// </summary>
		public delegate void OnEndHandler();

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// When already loaded it only shows the list; otherwise it loads on the calling thread, or
		/// on a worker when synchronized is false.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				FDGenInstallersControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// Only one worker is created per attempt, so repeated asynchronous calls while loading
				// do nothing. Completion is reported through OnEnd_Loading; a failure is reported from
				// the completed event and allows a new attempt.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread does not take the UI culture, so it is set here; InitFDControls then
			// sets up the controls on the UI thread.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			// Invoke blocks the worker until InitFDControls ends on the UI thread and rethrows its
			// exceptions here, so they reach e.Error in the completed handler.
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				init_worker = null;
				// Hands the error to the application's thread exception handling, because an
				// exception in a worker is otherwise only stored in e.Error.
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		private void OnEnd_Loading()
		{
			// Called from another thread, Invoke blocks until the UI thread has run the same
			// method, so UI state changes only on the UI thread.
			if (this.InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				this.Invoke(c, new object[] { });
			}
			else
			{
				FDGenInstallersRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// When this control holds focus, it announces itself as the active row collection
				// control so listeners see the newly loaded content.
				if (Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// The order matters: checkAllows can set readOnly_, so it must run before readOnly_ is
		/// passed to Init. The handlers are wired before ShowData, and loaded_ is set only at the
		/// end.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();

			// Avoids a doubled separator; for PathLayouts "L" and Mode M the result is
			// L\FDGenerationPack.FDGenInstallersTabControl_M_.xml, and "L\" gives the same.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenInstallersTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGenInstallersTabControl_" + documentControl_.Mode + "_.xml";

			FDGenInstallersControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlTab));
			FDGenInstallersControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)FDGenInstallersControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			FDGenInstallersControl.OnExternalStartAdd += new RowEventHandler(FDGenInstallersControl_OnExternalStartAdd);
			FDGenInstallersControl.OnExternalStartEdit += new RowEventHandler(FDGenInstallersControl_OnExternalStartEdit);
			FDGenInstallersControl.OnExternalStartView += new RowEventHandler(FDGenInstallersControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
				true, true, false, false));

			FDGenInstallersControl.ShowData();
			// Serialises the end of loading.
			lock (this)
			{
				OnEnd_Loading();
			}
		}
		/// <summary>
		/// Runs the first time a row is opened; binds the editor to that row and wires its select,
		/// language, close and save events.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			FDGenInstallersRowControl_onTab.InterfaceResourceSet =
				new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlTab));

			FDGenInstallersRowControl_onTab.ParentRowCollectionControl = this;
			FDGenInstallersRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			
			((IActiveItem)FDGenInstallersRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			FDGenInstallersRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDGenInstallersRowControl_onTab_OnLanguageChanged);
			FDGenInstallersRowControl_onTab.OnClose += new EventHandler(FDGenInstallersRowControl_onTab_OnClose);
			FDGenInstallersRowControl_onTab.OnAfterSave += new RowEventHandler(FDGenInstallersRowControl_onTab_OnAfterSave);


			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
				false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Runs on the first entry to the parameter page and binds the sub-list to the current
		/// row's FDGPARMListCollection.
		/// </summary>
		private void InitFDGPARMListTab(BELLERIA.BLL.Document.IRow row)
		{
			FDGPARMListControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGPARMListOnTab_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGPARMListOnTab_" + documentControl_.Mode + "_.xml";

			FDGPARMListControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGPARMListControlTab));
			FDGPARMListControl_onTab.TypeName = "FDGPARMList";
			FDGPARMListControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenInstallers)row).FDGPARMListCollection,
				documentControl_, readOnly_, immediatelySave_);

			((IActiveItem)FDGPARMListControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// For a row that is both new and synthetic, the row returned by GetLocalized decides
			// instead; the page stays disabled while the deciding row is new, because its
			// parameters cannot be attached yet.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow rowloc = row.GetLocalized("");
				tabPageFDGPARMList.Enabled = !rowloc.IsNew;
			}
			else
				tabPageFDGPARMList.Enabled = !row.IsNew;

			FDGPARMListTabInited = true;
		}

		/// <summary>
		/// Rebinds an already initialized sub-list to another row's collection and applies the same
		/// enable rule as InitFDGPARMListTab.
		/// </summary>
		private void ChangeFDGPARMListTab(BELLERIA.BLL.Document.IRow row)
		{
			FDGPARMListControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenInstallers)row).FDGPARMListCollection);

			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow rowloc = row.GetLocalized("");
				tabPageFDGPARMList.Enabled = !rowloc.IsNew;
			}
			else
				tabPageFDGPARMList.Enabled = !row.IsNew;
		}
		/// <summary>
		/// Always returns to the editor page, so the parameter page is rebound for the new row the
		/// next time it is entered.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDGenInstallersRowControl_onTab.ChangeRow(row, ReadOnly);

			tabControlMain.SelectedTab = tabPageFDGenInstallersControl;
		}
	
		/// <summary>
		/// Returns true once access rights are cached. It can only turn readOnly_ on: an editable
		/// control becomes read-only when AllowEdit is false, and a read-only one is never made
		/// editable.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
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

			if(currentAllows != null)
				return true;
			else
				return false;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#region "Localizable"
		/// <summary>
		/// Localization main function
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Applied right away only when the children exist; otherwise FDInitializeComponents
			// applies the stored value after creating them.
			localizeParameters_in = localizeParameters;

			if(components_created)
				laterDoLocalize();
		}

		/// <summary>
		/// Passes the stored parameters to the three child controls and reloads the two page
		/// captions from this class's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlTab));

			FDGenInstallersControl.Localize(this.localizeParameters_in);
			resources.ApplyResources(this.tabPageFDGenInstallersControl, "tabPageFDGenInstallersControl");

			FDGenInstallersRowControl_onTab.Localize(localizeParameters_in);

			FDGPARMListControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageFDGPARMList, "tabPageFDGPARMList");
		}
		#endregion "Localizable"

		private void FDGenInstallersControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// is_new tells the save handler to finish an add rather than an edit.
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			// Swaps the list out for the editor, which fills the same area.
			FDGenInstallersControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenInstallersRowControl_onTab.Focus();
		}

		private void FDGenInstallersControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			FDGenInstallersControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenInstallersRowControl_onTab.Focus();
		}

		private void FDGenInstallersControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			// Sets the same flags as an edit, so a save made from here is finished with
			// FinishEdit.
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FDGenInstallersControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenInstallersRowControl_onTab.Focus();
		}

		private void FDGenInstallersRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// On the first save of a new row the parameter page becomes usable and the list
			// finishes the add. is_new is then cleared so later saves finish as edits.
			if (is_new)
			{
				tabPageFDGPARMList.Enabled = true;
				this.FDGenInstallersControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				this.FDGenInstallersControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}

		/// <summary>
		/// Drops the open row and its flags and goes back to the list.
		/// </summary>
		private void FDGenInstallersRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			FDGenInstallersControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageFDGPARMList_Enter(object sender, EventArgs e)
		{
			// Reuses the sub-list only when both this flag and the child's Initialized report it
			// ready; otherwise it is fully initialized for last_row.
			if (FDGPARMListTabInited && FDGPARMListControl_onTab.Initialized)
				ChangeFDGPARMListTab(last_row);
			else
				InitFDGPARMListTab(last_row);
			FDGPARMListControl_onTab.ShowData(true);
			FDGPARMListControl_onTab.Focus();
		}

		private void tabPageFDGenInstallersControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading ends no check is made; after that, cancelling keeps focus on the
			// editor page while the row control refuses to change rows.
			if (!loaded_) return;

			if (!FDGenInstallersRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// A click on the tab strip while the parameter page is selected runs the same
			// rebinding and reload as entering the page.
			if (tabControlMain.SelectedTab.Equals(tabPageFDGPARMList))
				tabPageFDGPARMList_Enter(sender, e);
		}

		/// <summary>
		/// A new collection goes to both the base and the list, and the view returns to the list,
		/// closing any open editor view without its close handler.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			FDGenInstallersControl.ChangeRowCollection(rowCollection);
			FDGenInstallersControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// The row is passed only to the base; the editor keeps its row and is hidden.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			FDGenInstallersControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void FDGenInstallersRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Designer Code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);

		}
		
		/// <summary>
		/// The list and the tab control are both docked to fill this control. The list starts
		/// visible and the tab control hidden, and the handlers above switch between them by
		/// toggling Visible.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlTab));
			this.FDGenInstallersControl = new FDGenInstallersControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFDGenInstallersControl = new System.Windows.Forms.TabPage();
			this.tabPageFDGPARMList = new System.Windows.Forms.TabPage();
			this.FDGPARMListControl_onTab = new FDGPARMListControlTab(GUIObjectManager, DocumentControl);
			this.FDGenInstallersRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDGenerationPack.FDGenInstallersRowControl(GUIObjectManager);

			this.tabControlMain.SuspendLayout();
			this.tabPageFDGenInstallersControl.SuspendLayout();
			this.tabPageFDGPARMList.SuspendLayout();
			this.SuspendLayout();
			//
			// FDGenInstallersControl
			//
			this.FDGenInstallersControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGenInstallersControl.Location = new System.Drawing.Point(0, 0);
			this.FDGenInstallersControl.Name = "FDGenInstallersControl";
			this.FDGenInstallersControl.Size = new System.Drawing.Size(518, 258);
			this.FDGenInstallersControl.TabIndex = 0;
			this.FDGenInstallersControl.Visible = true;
			this.FDGenInstallersControl.ExternalRowEditor = true;
			//
			// tabControlMain
			//
			this.tabControlMain.Controls.Add(this.tabPageFDGenInstallersControl);
			this.tabControlMain.Controls.Add(this.tabPageFDGPARMList);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			//
			// tabPageFDGenInstallersControl
			//
			this.tabPageFDGenInstallersControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFDGenInstallersControl.Name = "tabPageFDGenInstallersControl";
			this.tabPageFDGenInstallersControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFDGenInstallersControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFDGenInstallersControl.TabIndex = 0;
			this.tabPageFDGenInstallersControl.Text = "tabPageFDGenInstallersControl";
			this.tabPageFDGenInstallersControl.UseVisualStyleBackColor = true;
			this.tabPageFDGenInstallersControl.Controls.Add(this.FDGenInstallersRowControl_onTab);
			this.tabPageFDGenInstallersControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDGenInstallersControl_Validating);
			//
			// tabPageFDGPARMList
			//
			this.tabPageFDGPARMList.Location = new System.Drawing.Point(4, 22);
			this.tabPageFDGPARMList.Name = "tabPageFDGPARMList";
			this.tabPageFDGPARMList.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFDGPARMList.Size = new System.Drawing.Size(510, 232);
			this.tabPageFDGPARMList.TabIndex = 1;
			this.tabPageFDGPARMList.Text = "tabPageFDGPARMList";
			this.tabPageFDGPARMList.UseVisualStyleBackColor = true;
			this.tabPageFDGPARMList.Controls.Add(this.FDGPARMListControl_onTab);
			this.tabPageFDGPARMList.Enter += new System.EventHandler(this.tabPageFDGPARMList_Enter);
			//
			// FDGPARMListControl_onTab
			//
			this.FDGPARMListControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGPARMListControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FDGPARMListControl_onTab.Name = "FDGPARMListControl_onTab";
			this.FDGPARMListControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FDGPARMListControl_onTab.TabIndex = 0;
			this.FDGPARMListControl_onTab.ExternalRowEditor = true;
			//
			// FDGenInstallersRowControl_onTab
			//
			this.FDGenInstallersRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGenInstallersRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FDGenInstallersRowControl_onTab.Name = "FDGenInstallersRowControl_onTab";
			this.FDGenInstallersRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FDGenInstallersRowControl_onTab.TabIndex = 0;
			this.FDGenInstallersRowControl_onTab.ShowClose = true;
			this.FDGenInstallersRowControl_onTab.ShowSave = true;
			//
			// FDGenInstallersControlTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDGenInstallersControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FDGenInstallersControlTab";
			this.Size = new System.Drawing.Size(518, 258);

			this.FDGenInstallersControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFDGenInstallersControl.ResumeLayout(false);
			this.tabPageFDGPARMList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Designer Code
	}
}
