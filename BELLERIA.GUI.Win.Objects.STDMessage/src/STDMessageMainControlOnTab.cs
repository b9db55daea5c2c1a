/*
 * Hosts one RowCollectionControl on a tab and shows a "Loading..." label until that grid has been
 * set up, either on the calling thread or through a BackgroundWorker that marshals the work back
 * to the UI thread. ShowData leads to InitFDControls, which builds a LayoutHelper, configures and
 * initialises the grid, subscribes to its events and localises it, then calls OnEnd_Loading to
 * swap the label for the grid and set loaded_. After that, most handlers pass the grid's events up
 * through the base class Rise_ methods, and the Finish and ChangeRowCollection overrides pass
 * calls down to the grid. Once loaded_ is set, every later load request returns at once.
 */
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	/// <summary>
	/// Wraps a single grid control and relays its events and completion calls, so callers deal with
	/// this tab rather than with the grid.
	/// </summary>
	public class STDMessageMainControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// The inner grid. It is created hidden in InitializeComponent and made visible by
		/// OnEnd_Loading or by the null-manager constructor path.
		/// </summary>
		private RowCollectionControl rowCollectionControlSTDMessageMain;
		/// <summary>
		/// Placeholder text that stays visible until loading ends.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;

		/// <summary>
		/// Passes null for both the manager and the document control, so the constructor takes the
		/// manager-is-null branch and leaves the grid disabled but visible.
		/// </summary>
		public STDMessageMainControlOnTab()
			: this(null, null)
		{ }

		/// <summary>
		/// Null when no asynchronous load is pending. Only a failed run resets it, so a failed load
		/// can be started again, while a pending or finished worker blocks a second one.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Built in InitFDControls. Its FileName becomes the settings file for both this control
		/// and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Written only in OnEnd_Loading, on the UI thread, after the grid has been made visible.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;

		public STDMessageMainControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl): base(manager)
		{
			// Stored before InitializeComponent and read later by InitFDControls, which uses its
			// Mode and passes it to the grid's Init. A load therefore needs a non-null document
			// control.
			this.documentControl_ = documentControl;
			this.InitializeComponent();

			// With a manager present and outside design mode, language changes from the grid are
			// relayed and the control is localised at once. If DesignMode is true with a manager,
			// neither branch runs.
			if (!this.DesignMode && manager != null)
			{
				this.rowCollectionControlSTDMessageMain.OnLanguageChanged += new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager is null)
			{
				this.rowCollectionControlSTDMessageMain.Enabled = false;
				this.rowCollectionControlSTDMessageMain.Visible = true;
			}
		}

		void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Becomes true only after OnEnd_Loading has shown the grid.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Defaults to a synchronous load on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Does nothing once loaded_ is set. Otherwise it either runs InitFDControls directly or
		/// starts a background worker whose DoWork handler hands InitFDControls back to the UI
		/// thread.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (this.loaded_)
			{
				return;
			}
			if (synchronized)
			{
				this.InitFDControls();
			}
			else
			{
				// Only one worker runs at a time; a second asynchronous call while loading is
				// ignored, and a later synchronous call still runs InitFDControls because loaded_
				// is not yet set.
				if (this.init_worker == null)
				{
					this.init_worker = new System.ComponentModel.BackgroundWorker();
					this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					// An exception thrown in DoWork, including one rethrown by Invoke from
					// InitFDControls, arrives here as ev.Error and clears the field so
					// ShowData(false) can try again.
					this.init_worker.RunWorkerCompleted += (s, ev) => { if (ev.Error != null) { this.init_worker = null; } };
					this.init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The worker thread does not inherit the interface culture, so it is set here.
			// InitFDControls touches controls, so it runs on the UI thread that owns them.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			// Invoke blocks this worker thread until InitFDControls has finished on the UI thread,
			// so the worker completes only after loading is done.
			if (this.InvokeRequired)
				this.Invoke(new OnEndHandler(this.InitFDControls));
			else
				this.InitFDControls();
		}

		/// <summary>
		/// Parameterless signature used to marshal InitFDControls and OnEnd_Loading onto the UI
		/// thread through Invoke.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Re-invokes itself on the owning thread when called from another thread, so the
		/// visibility and flag changes below always happen on the UI thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler onEndDelegate = new OnEndHandler(this.OnEnd_Loading);
				this.Invoke(onEndDelegate);
			}
			else
			{
				this.labelProcessInfo.Visible = false;
				this.rowCollectionControlSTDMessageMain.Visible = true;
				// Set after the grid is shown, so Loaded never reports true while the placeholder
				// is still displayed.
				loaded_ = true;
				this.Refresh();
				// Reports this tab as the active row collection item only if it already has focus
				// when loading ends.
				if (this.Focused)
				{
					this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
				}
			}
		}

		private void InitFDControls()
		{
			// Guards against a second run, for example when a synchronous call and a worker both
			// reach this method.
			if (this.loaded_)
			{
				return;
			}
			// Must be set before the LayoutHelper is built, because the helper takes typeName_ as
			// its type name.
			this.typeName_ = "STDMessageMain";
			// The layout file depends on the type name, the document's mode, the language code and
			// the session's layouts path, so a different mode or language can select a different
			// grid layout.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Overwrites the true value set in InitializeComponent with this control's own
			// setting.
			rowCollectionControlSTDMessageMain.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlSTDMessageMain.SettingsFile = this.layoutHelper_.FileName;
			rowCollectionControlSTDMessageMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageMainControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageMainControlOnTab));
			// Event subscriptions come after Init, so any event the grid raises during Init is not
			// relayed by this control.
			this.rowCollectionControlSTDMessageMain.Init(guiManager_, rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);

			this.rowCollectionControlSTDMessageMain.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			this.rowCollectionControlSTDMessageMain.OnAfterSelection += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnAfterSelection);
			this.rowCollectionControlSTDMessageMain.OnAfterAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnAfterAdd);
			this.rowCollectionControlSTDMessageMain.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDMessageMain_OnAfterDelete);
			this.rowCollectionControlSTDMessageMain.OnAfterEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnAfterEdit);
			this.rowCollectionControlSTDMessageMain.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageMain_OnBeforeAdd);
			this.rowCollectionControlSTDMessageMain.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageMain_OnBeforeDelete);
			this.rowCollectionControlSTDMessageMain.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDMessageMain_OnBeforeEdit);
			this.rowCollectionControlSTDMessageMain.OnCancelAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnCancelAdd);
			this.rowCollectionControlSTDMessageMain.OnCancelDelete += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnCancelDelete);
			this.rowCollectionControlSTDMessageMain.OnCancelEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnCancelEdit);
			this.rowCollectionControlSTDMessageMain.OnExternalCancelEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalCancelEdit);
			this.rowCollectionControlSTDMessageMain.OnExternalStartEdit += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalStartEdit);
			this.rowCollectionControlSTDMessageMain.OnExternalCancelAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalCancelAdd);
			this.rowCollectionControlSTDMessageMain.OnExternalStartAdd += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalStartAdd);
			this.rowCollectionControlSTDMessageMain.OnExternalCancelView += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalCancelView);
			this.rowCollectionControlSTDMessageMain.OnExternalStartView += new GUIEvents.RowEventHandler(this.rowCollectionControlSTDMessageMain_OnExternalStartView);
			this.rowCollectionControlSTDMessageMain.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDMessageMain_OnAfterRowCollectionSelection);
			this.rowCollectionControlSTDMessageMain.OnItemSelect += new GUIEvents.ActiveItemHandler(this.rowCollectionControlSTDMessageMain_OnItemSelect);
			this.rowCollectionControlSTDMessageMain.OnLanguageChanged += new GUIEvents.LanguageChanged(this.rowCollectionControlSTDMessageMain_OnLanguageChanged);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock (this)
			{
				this.OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Applies the label resources only when interface text is being localised. The grid always
		/// receives a new resource manager and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageMainControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

            rowCollectionControlSTDMessageMain.InterfaceResourceSet = resources;
			rowCollectionControlSTDMessageMain.Localize(localizeParameters);
		}

		/// <summary>
		/// This handler and the ones below pass the grid's event to the matching Rise_ method. The
		/// collection-selection and External handlers also cast sender to IRowCollectionControl, so
		/// that cast throws if any other object raises them.
		/// </summary>
		private void rowCollectionControlSTDMessageMain_OnAfterAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSTDMessageMain_OnAfterDelete(object sender, GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSTDMessageMain_OnAfterEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlSTDMessageMain_OnAfterRowCollectionSelection(object sender, GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnAfterSelection(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSTDMessageMain_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlSTDMessageMain_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlSTDMessageMain_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlSTDMessageMain_OnCancelAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlSTDMessageMain_OnCancelDelete(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlSTDMessageMain_OnCancelEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalCancelView(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView(((IRowCollectionControl)sender), e);
		}

		private void rowCollectionControlSTDMessageMain_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSTDMessageMain_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Passes the dialog result for a row add straight to the grid, which works alongside the
		/// grid's ExternalRowEditor flag.
		/// </summary>
		public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
		{
			this.rowCollectionControlSTDMessageMain.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
		{
			this.rowCollectionControlSTDMessageMain.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			this.rowCollectionControlSTDMessageMain.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Hands the new collection directly to the grid.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			this.rowCollectionControlSTDMessageMain.ChangeRowCollection(rowCollection);
		}

		/// <summary>
		/// Disposes the components container only when disposing is true and the container exists,
		/// then lets the base class release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the grid hidden and docked to fill the control, with the label on screen. The
		/// grid is built with GUIObjectManager, which is available because the base constructor has
		/// already run when this method is called.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageMainControlOnTab));
			this.rowCollectionControlSTDMessageMain = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlSTDMessageMain
			// 
			resources.ApplyResources(this.rowCollectionControlSTDMessageMain, "rowCollectionControlSTDMessageMain");
			this.rowCollectionControlSTDMessageMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSTDMessageMain.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSTDMessageMain.Name = "rowCollectionControlSTDMessageMain";
			this.rowCollectionControlSTDMessageMain.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSTDMessageMain.TabIndex = 1;
			this.rowCollectionControlSTDMessageMain.Visible = false;
			this.rowCollectionControlSTDMessageMain.ShowEditPanel = false;
			this.rowCollectionControlSTDMessageMain.ExternalRowEditor = true;
			this.rowCollectionControlSTDMessageMain.RowLoadStyle = true;
			// 
			// labelProcessInfo
			// 
			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 3;
			this.labelProcessInfo.Text = "Loading...";
			// 
			// STDMessageMainControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlSTDMessageMain);
			this.Name = "STDMessageMain";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
