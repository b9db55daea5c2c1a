/*
 * Shows a collection of rows on two tabs: an editor for one row and a list of that row's entry
 * point children. A control built with a manager also wires localization and language events once;
 * without a manager it only builds its controls. ShowData loads once, either on the calling thread
 * or through a background worker. The worker marshals InitTabControls back to the control's
 * thread, and OnEnd_Loading reveals the hidden tabs and sets loaded_. The entry points tab is
 * bound lazily from last_row on first entry and rebound on later entries. checkAllows caches the
 * access rights for the collection's type and can force read-only mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;

using System.Diagnostics;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	public class WorkPlace2_2ControlTab : RowCollectionControlBase
	{
#region Variables
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageWorkPlace2_2Control;
		private WorkPlace2_2RowControl WorkPlace2_2RowControl_onTab;
		private System.Windows.Forms.TabPage tabPageWP2_2EntryPoints;
		private WP2_2EntryPointsControlTab WP2_2EntryPointsControl_onTab;
		private System.ComponentModel.IContainer components = null;

		private bool tabControlsInited_ = false;
		/// <summary>
		/// Lets OnEnd_Loading re-invoke itself on the control's thread.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Row currently shown; the entry points tab takes its child collection from this row when
		/// entered.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so events are subscribed and localization applied only
		/// once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Parameters of the latest localization request, kept until the child controls exist.
		/// </summary>
		private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Becomes true after the entry points tab's first Init; later entries only swap the
		/// collection.
		/// </summary>
		private bool WP2_2EntryPointsTabInited = false;

		private bool loaded_ = false;

		/// <summary>
		/// Cached access rights; stays null until a match for the collection type is found, so
		/// checkAllows keeps retrying.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
#endregion

#region Constructors

		public WorkPlace2_2ControlTab() : this(null, null)
		{
		}

		public WorkPlace2_2ControlTab(IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;

			// A manager selects the full setup; without one only the bare controls are built.
			if (!DesignMode && this.GUIObjectManager_ != null) this.FDInitializeComponents();
			else this.InitializeComponent();

		}
#endregion

		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("WorkPlace2_2ControlTab - controls created");
				// The constructor without a manager has already built them.
				if (this.tabControlMain == null) this.InitializeComponent();
				// Localization requested before the controls existed is applied now.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// Language changes in either child are re-raised as this control's own event.
				this.WorkPlace2_2RowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				this.WP2_2EntryPointsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				
				components_created = true;
			}
		}

		void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Public property
		public bool Loaded
		{
			get { return loaded_; }
		}
		#endregion

		#region Public methods
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Does nothing once loaded. The synchronous path builds the tabs on the calling thread;
		/// the asynchronous one starts one worker at a time.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Later calls do nothing once loading has finished.
			if (loaded_)
			{
				return;
			}
			else if (synchronized)
			{
				// A background load that is still running is waited for rather than run twice.
				if (init_worker != null && init_worker.IsBusy)
				{
					while (!loaded_ && init_worker.IsBusy) System.Windows.Forms.Application.DoEvents();
					return;
				}
				// An empty collection yields a new row so the editor always has a row to bind.
				BELLERIA.BLL.Document.IRow row = null;
				if (rowCollection_.Count == 0) row = rowCollection_.NewRow();
				else row = rowCollection_[0];
				InitTabControls(row);
			}
			else
			{
				// Only one worker is ever started; while it exists, further asynchronous calls do
				// nothing, and it is released only when it fails.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private BackgroundWorker init_worker = null;
		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread takes the manager's interface culture before it reads the
			// collection.
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			BELLERIA.BLL.Document.IRow row = null;
			if (rowCollection_.Count == 0) row = rowCollection_.NewRow();
			else row = rowCollection_[0];
			// Controls must be built on the thread that owns them; Invoke blocks the worker until
			// InitTabControls ends, so completion follows the load.
			if (this.InvokeRequired) this.Invoke(new MethodInvoker(delegate { InitTabControls(row); }));
			else InitTabControls(row);
		}

		/// <summary>
		/// A failed load is reported and the worker released, so a later call can load again.
		/// </summary>
		void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On success nothing remains to do, since OnEnd_Loading has already set loaded_.
			if (e.Error != null)
			{
				init_worker = null;
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// Called from the loading path on either thread. It re-posts itself when off the control's
		/// thread, shows the controls that start hidden, and marks the control loaded. An
		/// item-select event is raised only when the control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler delegate_proc = new OnEndHandler(OnEnd_Loading);
				this.Invoke(delegate_proc);
				return;
			}

			this.tabControlMain.Visible = true;
			this.WorkPlace2_2RowControl_onTab.Visible = true;

			loaded_ = true;

			this.Refresh();
			if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();
			// A backslash is inserted only when the layouts path lacks one, e.g. "Layouts" gives
			// "Layouts\FDWorkPlace.WorkPlace2_2TabControl_" + Mode + "_.xml".
			this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDWorkPlace.WorkPlace2_2TabControl_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace.WorkPlace2_2TabControl_" + this.documentControl_.Mode + "_.xml";
		}

		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			// last_row is set only when the collection has rows; a freshly created row is bound to
			// the editor but not stored here.
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
			this.WorkPlace2_2RowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WorkPlace2_2ControlTab));
			this.WorkPlace2_2RowControl_onTab.ParentRowCollectionControl = this;
			// Passes readOnly_ after checkAllows, which may already have forced it to true.
			this.WorkPlace2_2RowControl_onTab.Init(guiManager_, row, rowCollection_,
				documentControl_, readOnly_);
            ((IActiveItem)this.WorkPlace2_2RowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			this.WorkPlace2_2RowControl_onTab.OnLanguageChanged += new LanguageChanged(WorkPlace2_2RowControl_onTab_OnLanguageChanged);
			this.WorkPlace2_2RowControl_onTab.OnClose += new EventHandler(WorkPlace2_2RowControl_onTab_OnClose);
			// Saving the row enables the entry points tab, which stays disabled while the row is
			// new.
			this.WorkPlace2_2RowControl_onTab.OnAfterSave += new RowEventHandler(WorkPlace2_2RowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		private void InitWP2_2EntryPointsTab(BELLERIA.BLL.Document.IRow row)
		{
			this.WP2_2EntryPointsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_2EntryPointsOnTab_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace.WP2_2EntryPointsOnTab_" + this.documentControl_.Mode + "_.xml";
			this.WP2_2EntryPointsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2EntryPointsControlTab));
			this.WP2_2EntryPointsControl_onTab.TypeName = "WP2_2EntryPoints";
			// The row must be a WorkPlace2_2, whose entry points collection is bound to the child
			// list.
			this.WP2_2EntryPointsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2)row).WP2_2EntryPointsCollection, documentControl_,
				this.readOnly_, immediatelySave_);
            ((IActiveItem)this.WP2_2EntryPointsControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// A new synthetic row takes its enabled state from its localized counterpart; any
			// other row enables the tab only once it is no longer new.
			if ( row.IsNew && row.IsSynthetic )
			{
				BELLERIA.BLL.Document.IRow row_Localized = row.GetLocalized(string.Empty);
				tabPageWP2_2EntryPoints.Enabled = !row_Localized.IsNew;
			}
			else
				tabPageWP2_2EntryPoints.Enabled = !row.IsNew;
			WP2_2EntryPointsTabInited = true;
		}

		private void ChangeWP2_2EntryPointsTab(BELLERIA.BLL.Document.IRow row)
		{
			// Rebinds the already initialized list to the new row's children, with the same enable
			// rule as the first Init.
			this.WP2_2EntryPointsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDWorkPlace.WorkPlace2_2)row).WP2_2EntryPointsCollection);
			if ( row.IsNew && row.IsSynthetic )
			{
				BELLERIA.BLL.Document.IRow row_Localized = row.GetLocalized(string.Empty);
				tabPageWP2_2EntryPoints.Enabled = !row_Localized.IsNew;
			}
			else
				tabPageWP2_2EntryPoints.Enabled = !row.IsNew;
		}
		
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			last_row = row;
			this.WorkPlace2_2RowControl_onTab.ChangeRow(row, this.ReadOnly);
			this.tabControlMain.SelectedTab = tabPageWorkPlace2_2Control;
		}

		/// <summary>
		/// Looks up rights by the collection's type name and caches the result. Rights can only
		/// tighten read-only mode: readOnly_ false with AllowEdit false becomes true, while
		/// readOnly_ true stays true. Returns whether rights are known.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			if (this.documentControl_ != null)
			{
				if (this.documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
				{
					currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];
					if (!this.readOnly_)
					{
						this.readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}
			if (currentAllows != null) return true;
			else return false;
		}
		#endregion

		#region Protected
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

        /// <summary>
        /// Defers the work until the child controls exist; FDInitializeComponents applies the
        /// stored parameters later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkPlace2_2ControlTab));

            resources.ApplyResources(this.tabPageWorkPlace2_2Control, "tabPageWorkPlace2_2Control");
            this.WorkPlace2_2RowControl_onTab.Localize(localizeParameters_in);
            this.WP2_2EntryPointsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageWP2_2EntryPoints, "tabPageWP2_2EntryPoints");
        }
		#endregion

		#region Events implementation
        #region tabPove
		#region WP2_2EntryPoints
		/// <summary>
		/// Every entry reloads the list, after the first binding or a rebinding to last_row's
		/// children.
		/// </summary>
		private void tabPageWP2_2EntryPoints_Enter(object sender, EventArgs e)
		{
			if (WP2_2EntryPointsTabInited && WP2_2EntryPointsControl_onTab.Initialized) this.ChangeWP2_2EntryPointsTab(last_row);
			else this.InitWP2_2EntryPointsTab(last_row);

			WP2_2EntryPointsControl_onTab.ShowData(true);
			this.WP2_2EntryPointsControl_onTab.Focus();
		}


		#endregion
        #endregion

		/// <summary>
		/// Before loading nothing is checked; afterwards focus is kept on the editor tab while the
		/// row cannot be left.
		/// </summary>
		private void tabPageWorkPlace2_2Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_)
				return;

			if (!this.WorkPlace2_2RowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// Clicking a tab header while entry points is selected runs the same refresh as
			// entering the page.
			if ((tabControlMain.SelectedTab.Equals(tabPageWP2_2EntryPoints)))
			{
				this.tabPageWP2_2EntryPoints_Enter(sender, e);
			}
		}

		private void WorkPlace2_2RowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			this.tabPageWP2_2EntryPoints.Enabled = true;
		}

		private void WorkPlace2_2RowControl_onTab_OnClose(object sender, EventArgs e)
		{
		}

		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// The stored collection is switched first, so last_row is taken from the new one.
			base.ChangeRowCollection(rowCollection);
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
			// An empty collection passes null, clearing the editor.
			if (rowCollection.Count > 0) this.WorkPlace2_2RowControl_onTab.ChangeRow(rowCollection[0], this.ReadOnly);
			else this.WorkPlace2_2RowControl_onTab.ChangeRow(null, this.ReadOnly);
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// Kept so the entry points tab shows this row's children on its next entry.
			last_row = row;
			this.WorkPlace2_2RowControl_onTab.ChangeRow(row, this.ReadOnly);
		}

		private void WorkPlace2_2RowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tab control starts hidden and is shown by OnEnd_Loading. The child controls take the
		/// manager and document control properties, which the constructor sets before calling this.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkPlace2_2ControlTab));
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageWorkPlace2_2Control = new System.Windows.Forms.TabPage();
			this.tabPageWorkPlace2_2Control.SuspendLayout();
			this.tabPageWP2_2EntryPoints = new System.Windows.Forms.TabPage();
			this.tabPageWP2_2EntryPoints.SuspendLayout();
			this.WP2_2EntryPointsControl_onTab = new WP2_2EntryPointsControlTab(this.GUIObjectManager, this.DocumentControl);
			this.WorkPlace2_2RowControl_onTab = new WorkPlace2_2RowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageWorkPlace2_2Control);
			this.tabControlMain.Controls.Add(this.tabPageWP2_2EntryPoints);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageWorkPlace2_2Control
			// 
			this.tabPageWorkPlace2_2Control.Controls.Add(this.WorkPlace2_2RowControl_onTab);
			this.tabPageWorkPlace2_2Control.Location = new System.Drawing.Point(4, 22);
			this.tabPageWorkPlace2_2Control.Name = "tabPageWorkPlace2_2Control";
			this.tabPageWorkPlace2_2Control.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWorkPlace2_2Control.Size = new System.Drawing.Size(510, 232);
			this.tabPageWorkPlace2_2Control.TabIndex = 0;
			this.tabPageWorkPlace2_2Control.Text = "tabPageWorkPlace2_2Control";
			this.tabPageWorkPlace2_2Control.UseVisualStyleBackColor = true;
			this.tabPageWorkPlace2_2Control.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWorkPlace2_2Control_Validating);
			// 
			// tabPageWP2_2EntryPoints
			// 
			this.tabPageWP2_2EntryPoints.Controls.Add(this.WP2_2EntryPointsControl_onTab);
			this.tabPageWP2_2EntryPoints.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_2EntryPoints.Name = "tabPageWP2_2EntryPoints";
			this.tabPageWP2_2EntryPoints.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_2EntryPoints.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_2EntryPoints.TabIndex = 1;
			this.tabPageWP2_2EntryPoints.Text = "tabPageWP2_2EntryPoints";
			this.tabPageWP2_2EntryPoints.UseVisualStyleBackColor = true;
			this.tabPageWP2_2EntryPoints.Enter += new System.EventHandler(this.tabPageWP2_2EntryPoints_Enter);
			// 
			// WorkPlace2_2RowControl_onTab
			// 
			this.WorkPlace2_2RowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WorkPlace2_2RowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WorkPlace2_2RowControl_onTab.Name = "WorkPlace2_2RowControl_onTab";
			this.WorkPlace2_2RowControl_onTab.ShowClose = true;
			this.WorkPlace2_2RowControl_onTab.ShowSave = true;
			this.WorkPlace2_2RowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WorkPlace2_2RowControl_onTab.TabIndex = 0;
			// 
			// WP2_2EntryPointsControl_onTab
			// 
			this.WP2_2EntryPointsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_2EntryPointsControl_onTab.ExternalRowEditor = true;
			this.WP2_2EntryPointsControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_2EntryPointsControl_onTab.Name = "WP2_2EntryPointsControl_onTab";
			this.WP2_2EntryPointsControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_2EntryPointsControl_onTab.TabIndex = 0;
			// 
			// WorkPlace2_2ControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlMain);
			this.Name = "WorkPlace2_2ControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageWorkPlace2_2Control.ResumeLayout(false);
			this.tabPageWP2_2EntryPoints.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
