/*
 * Hosts one RowCollectionControl grid for the "STDScheduleStopMain" row type inside a tab and
 * relays the grid's row, selection, item and language events through the base class Rise_ methods.
 * The constructor builds the designer controls and shows a loading label, while the grid stays
 * hidden. ShowData then runs InitFDControls, either on the calling thread or on a
 * BackgroundWorker. InitFDControls creates a grid layout helper, configures and initialises the
 * grid, subscribes the relay handlers and localizes the control. It finishes in OnEnd_Loading,
 * which moves to the UI thread, swaps the label for the grid and sets loaded_. Add, edit and
 * delete completions and collection changes from outside are passed straight down to the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
	public class STDScheduleStopMainControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Shows the designer's "Loading..." text until OnEnd_Loading hides it, and shows the
		/// exception message if background loading fails.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;
		/// <summary>
		/// Created on the first ShowData(false) call and kept afterwards.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Built in InitFDControls; its FileName becomes the settings file of both this control and
		/// the inner grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Set to true only in OnEnd_Loading on the UI thread; once it is true, every ShowData call
		/// returns at once.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes a null manager and document control, which takes the constructor branch that
		/// shows a disabled grid instead of hooking events.
		/// </summary>
		public STDScheduleStopMainControlOnTab()
		: this(null, null)
		{
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The document control is stored for InitFDControls, which reads its Mode, so ShowData
		/// needs a non-null manager and document control.
		/// </summary>
		public STDScheduleStopMainControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			this.documentControl_ = documentControl;

			InitializeComponent();

			// When not in design mode with a manager, the language relay is attached and the
			// interface is localized at once. With no manager, the grid is disabled but made
			// visible so it can be seen without data. In design mode with a manager, neither
			// branch runs.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlSTDScheduleStopMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				this.rowCollectionControlSTDScheduleStopMain.Enabled = false;
				this.rowCollectionControlSTDScheduleStopMain.Visible = true;
			}
		}

		/// <summary>
		/// Relays the grid's language change upward, keeping the grid as sender.
		/// </summary>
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
		/// With synchronized true, InitFDControls runs on the caller's thread and ShowData returns
		/// only after loading has finished. With false, it runs on a thread-pool thread and
		/// ShowData returns at once.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (this.loaded_)
				return;

			if (synchronized)
			{
				this.InitFDControls();
			}
			else
			{
				// The worker is created once and never cleared, so background loading starts at
				// most once per instance. The completion handler only reports a failed load; the
				// end of loading is signalled only by OnEnd_Loading.
				if (this.init_worker == null)
				{
					this.init_worker = new BackgroundWorker();
					this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					this.init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					this.init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// If InitFDControls throws, OnEnd_Loading is never reached, so the label stays visible and
		/// now shows the error text while the grid stays hidden. When RunWorkerAsync was called
		/// from the UI thread, this handler runs there.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
				labelProcessInfo.Text = e.Error.Message;
		}

		/// <summary>
		/// Thread-pool threads do not carry the UI culture. The manager's interface culture is
		/// copied onto this thread's culture and UI culture before loading, so resources and
		/// formatting used by InitFDControls match the interface language.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		/// <summary>
		/// Lets OnEnd_Loading hand itself to Control.Invoke.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// When it is called off the UI thread, Invoke runs this method again on the UI thread and
		/// blocks until it returns. The else branch is therefore the only place where the label,
		/// the grid visibility and loaded_ change.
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
				labelProcessInfo.Visible = false;
				this.rowCollectionControlSTDScheduleStopMain.Visible = true;
				this.loaded_ = true;
				this.Refresh();
				// The active item is reported only if this control has focus, so a tab that
				// finishes loading in the background does not claim selection.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// The settings file, external editor flag and resource set are assigned before the grid's
		/// Init. The relay handlers are subscribed after it, so any event the grid raises during
		/// Init is not passed upward.
		/// </summary>
		private void InitFDControls()
		{
			// The layout helper is keyed by this type name, the document control's mode, the
			// manager's language code and the session's layout path.
			typeName_ = "STDScheduleStopMain";
			this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
				this.documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Takes the value from this control's ExternalRowEditor, replacing the true set in the
			// designer code.
			this.rowCollectionControlSTDScheduleStopMain.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSTDScheduleStopMain.SettingsFile = layoutHelper_.FileName;
			this.rowCollectionControlSTDScheduleStopMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlOnTab));

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlOnTab));
			this.rowCollectionControlSTDScheduleStopMain.Init(guiManager_, rowCollection_, this.documentControl_, readOnly_, immediatelySave_);
			this.rowCollectionControlSTDScheduleStopMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
			this.rowCollectionControlSTDScheduleStopMain.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnAfterSelection);
			this.rowCollectionControlSTDScheduleStopMain.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnAfterAdd);
			this.rowCollectionControlSTDScheduleStopMain.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnAfterDelete);
			this.rowCollectionControlSTDScheduleStopMain.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnAfterEdit);
			this.rowCollectionControlSTDScheduleStopMain.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnBeforeAdd);
			this.rowCollectionControlSTDScheduleStopMain.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnBeforeDelete);
			this.rowCollectionControlSTDScheduleStopMain.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnBeforeEdit);
			this.rowCollectionControlSTDScheduleStopMain.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnCancelAdd);
			this.rowCollectionControlSTDScheduleStopMain.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnCancelDelete);
			this.rowCollectionControlSTDScheduleStopMain.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnCancelEdit);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalCancelEdit);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalStartEdit);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalCancelAdd);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalStartAdd);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalCancelView);
			this.rowCollectionControlSTDScheduleStopMain.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnExternalStartView);
			this.rowCollectionControlSTDScheduleStopMain.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDScheduleStopMain_OnAfterRowCollectionSelection);
			this.rowCollectionControlSTDScheduleStopMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlSTDScheduleStopMain_OnItemSelect);
			this.rowCollectionControlSTDScheduleStopMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlSTDScheduleStopMain_OnLanguageChanged);

			// Localizes a second time with the manager's multi-language setting, now that the grid
			// is initialised.
			this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// On the background path the worker holds this lock while Invoke waits for the UI
			// thread to finish OnEnd_Loading.
			lock (this)
			{ OnEnd_Loading(); }
		}

		/// <summary>
		/// Relays an item selection from the grid unchanged.
		/// </summary>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// The label's resources are applied again only when interface localization is requested.
		/// The grid always receives a fresh resource set and its own Localize call with the same
		/// parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlOnTab));

			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			this.rowCollectionControlSTDScheduleStopMain.InterfaceResourceSet = resources;
			this.rowCollectionControlSTDScheduleStopMain.Localize(localizeParameters);
		}

		/// <summary>
		/// Relays a completed add from the grid.
		/// </summary>
		private void rowCollectionControlSTDScheduleStopMain_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The collection-level and external start/cancel relays pass the sender on, cast to
		/// IRowCollectionControl, so the receiver knows which grid raised the event.
		/// </summary>
		private void rowCollectionControlSTDScheduleStopMain_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		/// <summary>
		/// The before-add, before-edit and before-delete relays hand on the same cancel argument,
		/// so a handler above this control can cancel the grid's operation.
		/// </summary>
		private void rowCollectionControlSTDScheduleStopMain_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSTDScheduleStopMain_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Методы интерфейса IRowCollectionControlEx
		/// <summary>
		/// Reports the dialog result of an add made in an external row editor back to the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlSTDScheduleStopMain.FinishAdd(row, result);
		}

		/// <summary>
		/// Reports the dialog result of an external edit back to the grid.
		/// </summary>
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSTDScheduleStopMain.FinishEdit(row, result);
		}

		/// <summary>
		/// Reports the dialog result of a delete back to the grid, identified by row info rather
		/// than by row.
		/// </summary>
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSTDScheduleStopMain.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Hands the new collection to the grid only; this class's rowCollection_ field is not
		/// changed here.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			rowCollectionControlSTDScheduleStopMain.ChangeRowCollection(rowCollection);
		}
		#endregion

		/// <summary>
		/// Created in InitializeComponent with the GUI object manager and hidden until
		/// OnEnd_Loading runs.
		/// </summary>
		private RowCollectionControl rowCollectionControlSTDScheduleStopMain;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; the label and grid are in Controls
			// and are disposed by the base Control.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlOnTab));
			this.rowCollectionControlSTDScheduleStopMain = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// rowCollectionControlSTDScheduleStopMain
			//
			resources.ApplyResources(this.rowCollectionControlSTDScheduleStopMain, "rowCollectionControlSTDScheduleStopMain");
			this.rowCollectionControlSTDScheduleStopMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSTDScheduleStopMain.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSTDScheduleStopMain.Name = "rowCollectionControlSTDScheduleStopMain";
			this.rowCollectionControlSTDScheduleStopMain.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSTDScheduleStopMain.TabIndex = 1;
			this.rowCollectionControlSTDScheduleStopMain.Visible = false;
			this.rowCollectionControlSTDScheduleStopMain.ShowEditPanel = false;
			this.rowCollectionControlSTDScheduleStopMain.ExternalRowEditor = true;
			this.rowCollectionControlSTDScheduleStopMain.RowLoadStyle = true;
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
			// STDScheduleStopMainControlOnTab
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlSTDScheduleStopMain);
			this.Name = "STDScheduleStopMain";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
