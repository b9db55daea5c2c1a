/*
 * Hosts one RowCollectionControl that shows "JournalSrc" rows on a tab, with a "Loading..." label
 * visible until the grid is ready. ShowData starts initialization either on the calling thread or
 * through a BackgroundWorker. InitFDControls always moves its work onto the UI thread, where it
 * builds the grid layout, initializes the child grid with the base-class state, subscribes to the
 * child's events and localizes. OnEnd_Loading then swaps the label for the grid and sets loaded_.
 * Child events are re-raised through the base class's Rise_ methods, and the public Finish and
 * ChangeRowCollection calls go straight to the child.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;

using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.Common.CommonButtons;
using BELLERIA.GUI.GUIEvents;


using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using static BELLERIA.Common.ExecutionResult;

using static BELLERIA.GUI.Win.Common.MessageBox;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	/// <summary>
	/// Adds a one-shot loading step and event forwarding on top of RowCollectionControlBase, and
	/// keeps no row logic of its own.
	/// </summary>
	public class JournalSrcControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Passes a null manager and document control, so the constructor takes the design-time
		/// branch and shows the grid disabled.
		/// </summary>
		public JournalSrcControlOnTab() : this(null, null) { }

		/// <summary>
		/// Stays non-null while an asynchronous load runs and after it succeeds, and is cleared
		/// only when the load fails, so a later asynchronous ShowData can retry only after a
		/// failure.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;

		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Set to true only by OnEnd_Loading on the UI thread, and it makes every later ShowData
		/// call a no-op.
		/// </summary>
		private bool loaded_ = false;

		private System.ComponentModel.IContainer components = null;

		private RowCollectionControl rowCollectionControlJournalSrc;
		private System.Windows.Forms.Label labelProcessInfo;

		public JournalSrcControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) :
			base(manager)
		{
			// Stored before anything can reach InitFDControls, because the layout helper there
			// reads its Mode.
			documentControl_ = documentControl;
			InitializeComponent();

			// Localization and language forwarding need a live manager, so they run only outside
			// the designer when one is supplied.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlJournalSrc.OnLanguageChanged +=
					new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

				Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				// Without a manager the grid cannot be initialized, so it is shown disabled,
				// overriding the designer's Visible = false.
				rowCollectionControlJournalSrc.Enabled = false;
				rowCollectionControlJournalSrc.Visible = true;
			}
		}

		private void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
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
		/// Only the loaded_ flag is checked here. A synchronous call runs InitFDControls at once,
		/// and that call blocks until the UI-thread work finishes. An asynchronous call returns
		/// right away and leaves the loading label showing.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
				return;

			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// Only one worker runs at a time, released only when loading fails; a repeated
				// asynchronous call while loading is still running is ignored rather than starting a
				// second load.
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
			// Sets the worker thread's culture to the manager's interface culture before
			// initialization starts from that thread.
			Application.CurrentCulture = base.Manager.InterfaceCultureInfo;

			Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed load clears the worker so that ShowData(false) may start again, and it
			// leaves loaded_ false. A successful load keeps the worker, so it never runs a second
			// time.
			if (e.Error != null)
			{
				init_worker = null;
				System.Windows.Forms.MessageBox.Show(e.Error.Message);
			}
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// Re-invokes itself on the UI thread when needed, then hides the label, shows the grid,
		/// records the load and repaints.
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

				rowCollectionControlJournalSrc.Visible = true;

				// Set only after the grid is visible, so Loaded never reports true while the
				// loading label is still showing.
				loaded_ = true;

				this.Refresh();

				// A focused control announces itself as the active row collection control, so
				// listeners pick up the grid that has just appeared.
				if (Focused)
					Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(
						GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,
						this));
			}
		}

		/// <summary>
		/// Requires documentControl_ and manager_ to be set, since the layout file path depends on
		/// the document mode, language code and session layout path. May be called from the worker
		/// thread; the work itself is marshalled to the UI thread.
		/// </summary>
		private void InitFDControls()
		{
			// Control.Invoke blocks the worker until the UI thread has run the whole method, and
			// it rethrows any exception on the worker, where it surfaces as e.Error in
			// init_worker_RunWorkerCompleted.
			if (this.InvokeRequired)
			{
				this.Invoke(new OnEndHandler(InitFDControls), new object[] { });
				return;
			}

			// Must be set before the LayoutHelper is built, because the helper takes it as the
			// type part of the layout.
			typeName_ = "JournalSrc";

			this.layoutHelper_ = new LayoutHelper(
				LayoutHelper.LayoutTypeEnum.Grid,
				this.typeName_,
				documentControl_.Mode,
				manager_.LanguageSystemCode,
				manager_.SessionInfo.PathLayouts);
			// This control and the child grid are given the same layout file.
			SettingsFile = layoutHelper_.FileName;

			rowCollectionControlJournalSrc.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlJournalSrc.SettingsFile = this.layoutHelper_.FileName;

			rowCollectionControlJournalSrc.InterfaceResourceSet = new ComponentResourceManager(typeof(JournalSrcControlOnTab));

			// Passes the base-class state (GUI manager, row collection, read-only and
			// immediate-save flags), so these must be set before ShowData is called.
			rowCollectionControlJournalSrc.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);

			// These handlers are added here and never removed. The loaded_ guard in ShowData keeps
			// a successful load from subscribing them a second time.
			rowCollectionControlJournalSrc.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			rowCollectionControlJournalSrc.OnAfterSelection += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnAfterSelection);

			rowCollectionControlJournalSrc.OnAfterAdd += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnAfterAdd);
			rowCollectionControlJournalSrc.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlJournalSrc_OnAfterDelete);
			rowCollectionControlJournalSrc.OnAfterEdit += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnAfterEdit);
			rowCollectionControlJournalSrc.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(rowCollectionControlJournalSrc_OnBeforeAdd);
			rowCollectionControlJournalSrc.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(rowCollectionControlJournalSrc_OnBeforeDelete);
			rowCollectionControlJournalSrc.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(rowCollectionControlJournalSrc_OnBeforeEdit);
			rowCollectionControlJournalSrc.OnCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnCancelAdd);
			rowCollectionControlJournalSrc.OnCancelDelete += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnCancelDelete);
			rowCollectionControlJournalSrc.OnCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnCancelEdit);
			rowCollectionControlJournalSrc.OnExternalCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalCancelEdit);
			rowCollectionControlJournalSrc.OnExternalStartEdit += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalStartEdit);
			rowCollectionControlJournalSrc.OnExternalCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalCancelAdd);
			rowCollectionControlJournalSrc.OnExternalStartAdd += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalStartAdd);
			rowCollectionControlJournalSrc.OnExternalCancelView += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalCancelView);
			rowCollectionControlJournalSrc.OnExternalStartView += new GUIEvents.RowEventHandler(rowCollectionControlJournalSrc_OnExternalStartView);
			rowCollectionControlJournalSrc.OnAfterRowCollectionSelection +=
				new GUIEvents.RowCollectionEventHandler(rowCollectionControlJournalSrc_OnAfterRowCollectionSelection);
			rowCollectionControlJournalSrc.OnItemSelect += new GUIEvents.ActiveItemHandler(rowCollectionControlJournalSrc_OnItemSelect);

			rowCollectionControlJournalSrc.OnLanguageChanged += new GUIEvents.LanguageChanged(rowCollectionControlJournalSrc_OnLanguageChanged);

			// Localizes again now that the child grid is initialized, this time passing the
			// manager's multi-language setting.
			Localize(new LocalizeParameters(Application.CurrentCulture,
				false,
				true,
				false,
				manager_.MultiLanguage_System));

			// The final state change is made while holding this instance's monitor.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// The label is re-localized only when interface localization is requested. The child
		/// always receives a fresh resource manager for this type and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalSrcControlOnTab));

			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlJournalSrc.InterfaceResourceSet = resources;
			rowCollectionControlJournalSrc.Localize(localizeParameters);
		}

		private void rowCollectionControlJournalSrc_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlJournalSrc_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlJournalSrc_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlJournalSrc_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			// The sender is the child grid, and it is passed on as the originating collection
			// control.
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlJournalSrc_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlJournalSrc_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlJournalSrc_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlJournalSrc_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlJournalSrc_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlJournalSrc_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The External handlers name the child grid as the source control, so listeners can tell
		/// which grid started the external add, edit or view.
		/// </summary>
		private void rowCollectionControlJournalSrc_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlJournalSrc_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlJournalSrc_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Public methods

		/// <summary>
		/// Hands the external editor's dialog result back to the child grid, which the designer
		/// sets up with ExternalRowEditor = true.
		/// </summary>
		public override void FinishAdd(
			BELLERIA.BLL.Document.IRow row,
			System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalSrc.FinishAdd(row, result);
		}

		public override void FinishEdit(
			BELLERIA.BLL.Document.IRow row,
			System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalSrc.FinishEdit(row, result);
		}

		public override void FinishDelete(
			BELLERIA.BLL.Document.IRowInfo rowinfo,
			System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlJournalSrc.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Replaces only the child grid's data. This control's own rowCollection_ field is left
		/// unchanged.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlJournalSrc.ChangeRowCollection(rowCollection);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when disposing is true and components exist,
			// then always lets the base class clean up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcControlOnTab));
			this.rowCollectionControlJournalSrc = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlJournalSrc
			// 
			resources.ApplyResources(this.rowCollectionControlJournalSrc, "rowCollectionControlJournalSrc");
			this.rowCollectionControlJournalSrc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlJournalSrc.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlJournalSrc.Name = "rowCollectionControlJournalSrc";
			this.rowCollectionControlJournalSrc.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlJournalSrc.TabIndex = 1;
			this.rowCollectionControlJournalSrc.Visible = false;
			this.rowCollectionControlJournalSrc.ShowEditPanel = false;
			this.rowCollectionControlJournalSrc.ExternalRowEditor = true;
			this.rowCollectionControlJournalSrc.RowLoadStyle = true;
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
			// JournalSrcControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlJournalSrc);
			this.Name = "JournalSrc";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
