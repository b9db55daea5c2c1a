/*
 * A tab-page user control that holds one grid (RowCollectionControl) of journal columns, shows a
 * loading label until the grid is set up, and re-raises the grid's row, selection and language
 * events as its own. ShowData loads either on the calling thread or on a BackgroundWorker, and
 * both paths run InitFDControls. That method builds the layout settings, initializes the grid with
 * the row collection and flags held by the base class, wires the grid's events, localizes, and
 * ends in OnEnd_Loading. OnEnd_Loading moves to the UI thread, swaps the label for the grid and
 * sets loaded_, after which ShowData does nothing. FinishAdd, FinishEdit, FinishDelete and
 * ChangeRowCollection pass straight through to the grid.
 */
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	public class JournalColumnControlOnTab: RowCollectionControlBase 
	{
		/// <summary>
		/// Parameterless delegate that lets OnEnd_Loading re-invoke itself on the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Null until the first asynchronous ShowData call, and set back to null only when a
		/// background load fails.
		/// </summary>
		private BackgroundWorker init_worker = null;
		private RowCollectionControl rowCollectionControlJournalColumn;
		private Label labelProcessInfo;

		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only in OnEnd_Loading, on the UI thread; once true, ShowData returns at once, so a
		/// successful load happens a single time.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes a null manager and document control, so the grid is left visible but disabled.
		/// </summary>
		public JournalColumnControlOnTab()
			: this(null, null)
		{
		}

		public JournalColumnControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			documentControl_ = documentControl;

			InitializeComponent();

			// Neither branch runs when DesignMode is true and a manager is given, so no
			// localization or disabling happens then.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlJournalColumn.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
			}
			else
				if (manager == null)
			{
				rowCollectionControlJournalColumn.Enabled = false;
				rowCollectionControlJournalColumn.Visible = true;
			}

		}

		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
		{
			get
			{
				return this.loaded_;
			}
		}

		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Guard that makes a second call after a completed load a no-op.
			if (loaded_) return;
			if (synchronized)
			{
				// Runs the whole load on the caller's thread and returns only after the grid has
				// been shown.
				InitFDControls();
			} else {
				// Only one worker is ever created, so repeated asynchronous calls while a load is
				// still running start no second load. The worker is cleared only after a failed
				// load, so a later synchronous call before loading ends would still run
				// InitFDControls a second time.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(this.init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed load releases the worker so that a later ShowData call can load again.
			if (e.Error != null && !loaded_)
			{
				init_worker = null;
			}
		}

		/// <summary>
		/// Copies the manager's interface culture to the worker thread before loading, so that
		/// resource lookups and the Localize call in InitFDControls use it instead of the thread's
		/// default culture. An exception thrown here reaches init_worker_RunWorkerCompleted as
		/// e.Error.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// True when called from the worker thread; Invoke blocks the worker until the UI
			// update is done, so loaded_ is already true by the time RunWorkerCompleted runs after
			// a successful load.
			if (InvokeRequired)
			{
				OnEndHandler oeh = new OnEndHandler(OnEnd_Loading);
				Invoke(oeh, new object[0]);
			} else  {
				labelProcessInfo.Visible = false;
				rowCollectionControlJournalColumn.Visible = true;
				loaded_ = true;
				Refresh();
				// The item-select event is raised only when this control has focus, so its owner
				// learns that the now-populated control is the active item.
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			// Set here rather than in the constructor because the layout helper needs
			// documentControl_.Mode and the manager's session info, for example a Grid layout
			// named "JournalColumn".
			typeName_ = "JournalColumn";
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

			// This control and the grid both point at the same settings file chosen by the layout
			// helper.
			this.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlJournalColumn.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlJournalColumn.SettingsFile = layoutHelper_.FileName;
			// This resource manager is replaced again each time doLocalize runs.
			rowCollectionControlJournalColumn.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnControlOnTab));

			// Languages
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnControlOnTab));

			// Hands the grid the manager, row collection, document control and the read-only and
			// immediate-save flags kept by the base class.
			rowCollectionControlJournalColumn.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Связи событий
			((IActiveItem)rowCollectionControlJournalColumn).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Each handler wired below only re-raises its event through the matching base-class
			// Rise_ method.
			rowCollectionControlJournalColumn.OnAfterSelection += new RowEventHandler(rowCollectionControlJournalColumn_OnAfterSelection);
			rowCollectionControlJournalColumn.OnAfterAdd += new RowEventHandler(rowCollectionControlJournalColumn_OnAfterAdd);
			rowCollectionControlJournalColumn.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlJournalColumn_OnAfterDelete);
			rowCollectionControlJournalColumn.OnAfterEdit += new RowEventHandler(rowCollectionControlJournalColumn_OnAfterEdit);
			rowCollectionControlJournalColumn.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlJournalColumn_OnBeforeAdd);
			rowCollectionControlJournalColumn.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlJournalColumn_OnBeforeDelete);
			rowCollectionControlJournalColumn.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlJournalColumn_OnBeforeEdit);
			rowCollectionControlJournalColumn.OnCancelAdd += new RowEventHandler(rowCollectionControlJournalColumn_OnCancelAdd);
			rowCollectionControlJournalColumn.OnCancelDelete += new RowEventHandler(rowCollectionControlJournalColumn_OnCancelDelete);
			rowCollectionControlJournalColumn.OnCancelEdit += new RowEventHandler(rowCollectionControlJournalColumn_OnCancelEdit);
			rowCollectionControlJournalColumn.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalCancelEdit);
			rowCollectionControlJournalColumn.OnExternalStartEdit += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalStartEdit);
			rowCollectionControlJournalColumn.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalCancelAdd);
			rowCollectionControlJournalColumn.OnExternalStartAdd += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalStartAdd);			
			rowCollectionControlJournalColumn.OnExternalCancelView += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalCancelView);
			rowCollectionControlJournalColumn.OnExternalStartView += new RowEventHandler(rowCollectionControlJournalColumn_OnExternalStartView);

			rowCollectionControlJournalColumn.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlJournalColumn_OnAfterRowCollectionSelection);
			rowCollectionControlJournalColumn.OnItemSelect += new ActiveItemHandler(rowCollectionControlJournalColumn_OnItemSelect);

			rowCollectionControlJournalColumn.OnLanguageChanged += new LanguageChanged(rowCollectionControlJournalColumn_OnLanguageChanged);

			// Культура
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
			// The lock stays held by the loading thread for the whole OnEnd_Loading call,
			// including while Invoke waits for the UI thread.
			lock (this)
			{
				OnEnd_Loading();
			}

		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		/// <summary>
		/// The label text is reloaded only when LocalizeInterface is set, while the grid always
		/// gets a fresh resource manager and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			rowCollectionControlJournalColumn.InterfaceResourceSet = resources;
			rowCollectionControlJournalColumn.Localize(localizeParameters);
		}
		
		private void rowCollectionControlJournalColumn_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlJournalColumn_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlJournalColumn_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// Casts sender, so a sender that is not an IRowCollectionControl throws
		/// InvalidCastException; listeners receive the inner grid as the source.
		/// </summary>
		private void rowCollectionControlJournalColumn_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlJournalColumn_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlJournalColumn_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlJournalColumn_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlJournalColumn_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		
		private void rowCollectionControlJournalColumn_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlJournalColumn_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The external add, edit and view handlers below pass the inner grid as the source in the
		/// same way.
		/// </summary>
		private void rowCollectionControlJournalColumn_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJournalColumn_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlJournalColumn_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// The finish and collection-change overrides below do no work of their own and delegate to
		/// the grid.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalColumn.FinishAdd(row, result);
		}

		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalColumn.FinishEdit(row, result);
		}

		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalColumn.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Only the grid receives the new collection; this method does not touch this control's own
		/// row collection field.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlJournalColumn.ChangeRowCollection(rowCollection);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// components holds only container-registered components; child controls such as the grid
		/// and label are disposed through the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is created hidden with the GUI object manager while the label stays visible,
		/// which is the state OnEnd_Loading later reverses. ApplyResources runs before the explicit
		/// property assignments, so those assignments override the resource values, and the label's
		/// fixed "Loading..." text stays until doLocalize reapplies the resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnControlOnTab));
			this.rowCollectionControlJournalColumn = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlJournalColumn
			// 
			resources.ApplyResources(this.rowCollectionControlJournalColumn, "rowCollectionControlJournalColumn");
			this.rowCollectionControlJournalColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlJournalColumn.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlJournalColumn.Name = "rowCollectionControlJournalColumn";
			this.rowCollectionControlJournalColumn.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlJournalColumn.TabIndex = 1;
			this.rowCollectionControlJournalColumn.Visible = false;
			this.rowCollectionControlJournalColumn.ShowEditPanel = false;
			this.rowCollectionControlJournalColumn.ExternalRowEditor = true;
			this.rowCollectionControlJournalColumn.RowLoadStyle = true;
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
			// JournalColumnControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlJournalColumn);
			this.Name = "JournalColumn";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
