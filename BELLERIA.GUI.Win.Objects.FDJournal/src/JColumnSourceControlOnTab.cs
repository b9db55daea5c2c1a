/*
 * Hosts a row grid for the "JColumnSource" rows behind a "Loading..." label and passes its events
 * up to whoever owns this control. The grid is configured only when ShowData is called: either on
 * the calling thread, or on a BackgroundWorker that first copies the manager's interface culture
 * onto its own thread. InitFDControls builds the grid's layout file, calls the grid's Init with
 * the fields kept by RowCollectionControlBase and subscribes a forwarding handler to each grid
 * event. It then ends in OnEnd_Loading, which marshals back to the UI thread, hides the label,
 * shows the grid and sets loaded_. Each grid event is re-raised through a matching Rise_ call, and
 * the Finish and ChangeRowCollection overrides pass straight down to the grid.
 */
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
// The list control of the JColumnSource part, which JColumnSourceControlTab hosts; written in the shape of JournalColumnControlOnTab.
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	public class JColumnSourceControlOnTab: RowCollectionControlBase 
	{
		/// <summary>
		/// Delegate that lets OnEnd_Loading call itself again through Invoke, so that it runs on
		/// the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Created on the first asynchronous ShowData and never cleared, so later asynchronous
		/// calls do not start a second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		private RowCollectionControl rowCollectionControlJColumnSource;
		private Label labelProcessInfo;

		/// <summary>
		/// Built by InitFDControls; its FileName is the settings file shared by this control and
		/// the grid.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set to true only inside OnEnd_Loading on the UI thread, after the grid has been made
		/// visible; ShowData returns at once while it is true.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer path: the manager stays null, so the constructor below disables the grid
		/// but leaves it visible.
		/// </summary>
		public JColumnSourceControlOnTab()
			: this(null, null)
		{
		}

		public JColumnSourceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Kept for InitFDControls, which reads its Mode for the layout and passes it to the
			// grid's Init.
			documentControl_ = documentControl;

			InitializeComponent();

			// With a manager outside design mode, the grid's language changes bubble up and the
			// control is localized now; the grid itself stays hidden until ShowData finishes
			// loading.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlJColumnSource.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
			}
			else
				if (manager == null)
			{
				rowCollectionControlJColumnSource.Enabled = false;
				rowCollectionControlJColumnSource.Visible = true;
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

		/// <summary>
		/// True runs the whole setup on the caller's thread before returning; false returns at once
		/// and the grid appears when the worker reaches OnEnd_Loading.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_) return;
			if (synchronized)
			{
				InitFDControls();
			} else {
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(this.init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// A pool thread does not take on the UI culture, so the interface culture is copied onto
		/// both thread cultures and Application.CurrentCulture before any setup runs.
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
			// Reached on the worker thread when loading is asynchronous; Invoke blocks that thread
			// until the UI thread has run the else branch.
			if (InvokeRequired)
			{
				Invoke(new OnEndHandler(OnEnd_Loading), new object[0]);
			} else  {
				labelProcessInfo.Visible = false;
				rowCollectionControlJColumnSource.Visible = true;
				loaded_ = true;
				Refresh();
				// A control that already has focus when loading ends reports itself as the active
				// row collection control, since no focus event arrives for it later.
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			typeName_ = "JColumnSource";
			// The layout file name depends on the type name, the document mode, the language code
			// and the session's layouts path, so each mode and language gets its own grid layout.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

			this.SettingsFile = layoutHelper_.FileName;
			// These grid settings are assigned before the grid's Init call below.
			rowCollectionControlJColumnSource.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlJColumnSource.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlJColumnSource.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlOnTab));

			// Languages
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlOnTab));

			// Passes the base class's GUI manager, row collection, document control, and read-only
			// and immediate-save flags to the grid.
			rowCollectionControlJColumnSource.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Связи событий
			((IActiveItem)rowCollectionControlJColumnSource).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Each handler below re-raises the grid's event on this control under the same name,
			// so owners subscribe here and not on the inner grid.
			rowCollectionControlJColumnSource.OnAfterSelection += new RowEventHandler(rowCollectionControlJColumnSource_OnAfterSelection);
			rowCollectionControlJColumnSource.OnAfterAdd += new RowEventHandler(rowCollectionControlJColumnSource_OnAfterAdd);
			rowCollectionControlJColumnSource.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlJColumnSource_OnAfterDelete);
			rowCollectionControlJColumnSource.OnAfterEdit += new RowEventHandler(rowCollectionControlJColumnSource_OnAfterEdit);
			rowCollectionControlJColumnSource.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlJColumnSource_OnBeforeAdd);
			rowCollectionControlJColumnSource.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlJColumnSource_OnBeforeDelete);
			rowCollectionControlJColumnSource.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlJColumnSource_OnBeforeEdit);
			rowCollectionControlJColumnSource.OnCancelAdd += new RowEventHandler(rowCollectionControlJColumnSource_OnCancelAdd);
			rowCollectionControlJColumnSource.OnCancelDelete += new RowEventHandler(rowCollectionControlJColumnSource_OnCancelDelete);
			rowCollectionControlJColumnSource.OnCancelEdit += new RowEventHandler(rowCollectionControlJColumnSource_OnCancelEdit);
			rowCollectionControlJColumnSource.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalCancelEdit);
			rowCollectionControlJColumnSource.OnExternalStartEdit += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalStartEdit);
			rowCollectionControlJColumnSource.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalCancelAdd);
			rowCollectionControlJColumnSource.OnExternalStartAdd += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalStartAdd);			
			rowCollectionControlJColumnSource.OnExternalCancelView += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalCancelView);
			rowCollectionControlJColumnSource.OnExternalStartView += new RowEventHandler(rowCollectionControlJColumnSource_OnExternalStartView);

			rowCollectionControlJColumnSource.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlJColumnSource_OnAfterRowCollectionSelection);
			rowCollectionControlJColumnSource.OnItemSelect += new ActiveItemHandler(rowCollectionControlJColumnSource_OnItemSelect);

			rowCollectionControlJColumnSource.OnLanguageChanged += new LanguageChanged(rowCollectionControlJColumnSource_OnLanguageChanged);

			// Культура
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
			// Runs while holding a lock on this control; on the asynchronous path the lock is held
			// while OnEnd_Loading waits for the UI thread.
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
		/// A new resource manager is made on each call; the label text is reapplied only when
		/// interface localization is asked for, while the grid always gets the resources and the
		/// parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			rowCollectionControlJColumnSource.InterfaceResourceSet = resources;
			rowCollectionControlJColumnSource.Localize(localizeParameters);
		}
		
		private void rowCollectionControlJColumnSource_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlJColumnSource_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlJColumnSource_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlJColumnSource_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			// Unlike the plain row events, collection-selection and external events are re-raised
			// with the grid as their source, so the sender must be an IRowCollectionControl.
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlJColumnSource_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlJColumnSource_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlJColumnSource_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlJColumnSource_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		
		private void rowCollectionControlJColumnSource_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlJColumnSource_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The External handlers mark where an editor outside the grid is started or cancelled; the
		/// editor's result comes back through FinishAdd, FinishEdit or FinishDelete.
		/// </summary>
		private void rowCollectionControlJColumnSource_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl) sender, e);
		}

		private void rowCollectionControlJColumnSource_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlJColumnSource_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Completes an add that was started through OnExternalStartAdd; the dialog result is
		/// passed on to the grid unchanged.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJColumnSource.FinishAdd(row, result);
		}

		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJColumnSource.FinishEdit(row, result);
		}

		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJColumnSource.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Gives the new collection straight to the inner grid; the rowCollection_ field used by
		/// InitFDControls is not changed here.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlJColumnSource.ChangeRowCollection(rowCollection);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container, then lets the base class dispose the child controls.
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
		/// The grid starts hidden and the label shows "Loading..."; OnEnd_Loading swaps them. The
		/// label is added first, which places it in front of the grid that fills the control.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlOnTab));
			this.rowCollectionControlJColumnSource = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlJColumnSource
			// 
			resources.ApplyResources(this.rowCollectionControlJColumnSource, "rowCollectionControlJColumnSource");
			this.rowCollectionControlJColumnSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlJColumnSource.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlJColumnSource.Name = "rowCollectionControlJColumnSource";
			this.rowCollectionControlJColumnSource.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlJColumnSource.TabIndex = 1;
			this.rowCollectionControlJColumnSource.Visible = false;
			this.rowCollectionControlJColumnSource.ShowEditPanel = false;
			this.rowCollectionControlJColumnSource.ExternalRowEditor = true;
			this.rowCollectionControlJColumnSource.RowLoadStyle = true;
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
			// JColumnSourceControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlJColumnSource);
			this.Name = "JColumnSource";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
