/*
 * Hosts a grid of row-collection data on a tab, showing a loading label until the grid is set up.
 * ShowData runs InitFDControls either on the calling thread or on a BackgroundWorker.
 * InitFDControls builds the grid's layout settings, initializes the grid with the base class's
 * collection, document and flags, hooks every grid event, localizes, and then calls OnEnd_Loading.
 * OnEnd_Loading always runs on the UI thread: it swaps the label for the grid and marks the
 * control loaded. Each hooked grid event is re-raised through the matching base Rise_ method, and
 * the Finish and ChangeRowCollection overrides pass calls back down to the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FldExtendersControlOnTab : RowCollectionControlBase
	{
		private RowCollectionControl rowCollectionControlFldExtenders;
		private Label labelProcessInfo;

		/// <summary>
		/// Chains to the main constructor with a null manager and document control, which takes the
		/// branch that shows a disabled grid.
		/// </summary>
		public FldExtendersControlOnTab() : this(null, null)
		{
		}
		/// <summary>
		/// Created lazily by the first unsynchronized ShowData call and never reset, so at most one
		/// background load is ever started.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// InitializeComponent must run before the grid field is used below, because that is where
		/// the grid is created.
		/// </summary>
		public FldExtendersControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			// When DesignMode is true and a manager is given, neither branch runs, and the grid
			// keeps the designer state of hidden and enabled.
			if (!DesignMode && manager != null)
			{
				// InitFDControls later adds a second handler to this same event, and that handler
				// also forwards it.
				rowCollectionControlFldExtenders.OnLanguageChanged += rowControl_OnLanguageChanged;
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
			}
			else if(manager == null)
			{
				rowCollectionControlFldExtenders.Enabled = false;
				rowCollectionControlFldExtenders.Visible = true; 
			}
		}

		void rowControl_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Set to true only in OnEnd_Loading, on the UI thread, after the grid has been made
		/// visible.
		/// </summary>
		private bool loaded_ = false;
		public bool Loaded{ get { return loaded_; } }
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// With synchronized true, InitFDControls and the UI swap run on the caller's thread before
		/// this returns; with false, the call returns at once and the load finishes later on the
		/// worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Repeat calls after a finished load do nothing; a call that arrives while a
			// background load is still running also starts nothing new, because init_worker is
			// still busy.
			if (loaded_ || (init_worker != null && init_worker.IsBusy)) return;
			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// A worker that already exists is not restarted, so once it has run, only the
				// loaded_ check above stops further work.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
		/// <summary>
		/// Runs on a thread-pool thread, which does not take on the interface culture, so that
		/// culture is set first and resource lookups inside InitFDControls match the UI language.
		/// </summary>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// Invoke is synchronous, so when this is called from the worker, the worker waits until
		/// the UI thread has finished the swap below.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				Invoke(c, new object[] { });
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlFldExtenders.Visible = true;
				loaded_ = true;
				Refresh();
				// Announces this control as the active row-collection item only if it already has
				// focus when loading ends.
				if (Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		/// <summary>
		/// The order matters: the layout helper must exist before its file name is read, and the
		/// grid must be initialized before its events are hooked and it is localized.
		/// </summary>
		private void InitFDControls()
		{
			typeName_ = "FldExtenders";
			// Picks a grid-type layout file from the type name, the document mode, the language
			// code and the session's layout folder.
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			SettingsFile = layoutHelper_.FileName;
			// Copies this control's ExternalRowEditor value over the value set in
			// InitializeComponent.
			rowCollectionControlFldExtenders.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlFldExtenders.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlFldExtenders.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlOnTab));

			// Hands the grid the fields kept by the base class; this control keeps no rows of its
			// own.
			rowCollectionControlFldExtenders.Init(guiManager_, rowCollection_ , documentControl_ , readOnly_ , immediatelySave_);
			// OnItemSelect gets two handlers, this one and a later one, and both call
			// Rise_OnItemSelect.
			rowCollectionControlFldExtenders.OnItemSelect += Piece_OnItemSelect;
			rowCollectionControlFldExtenders.OnAfterSelection += rowCollectionControlFldExtenders_OnAfterSelection;
			rowCollectionControlFldExtenders.OnAfterAdd += rowCollectionControlFldExtenders_OnAfterAdd;
			rowCollectionControlFldExtenders.OnAfterDelete += rowCollectionControlFldExtenders_OnAfterDelete;
			rowCollectionControlFldExtenders.OnAfterEdit += rowCollectionControlFldExtenders_OnAfterEdit;
			rowCollectionControlFldExtenders.OnBeforeAdd += rowCollectionControlFldExtenders_OnBeforeAdd;
			rowCollectionControlFldExtenders.OnBeforeDelete += rowCollectionControlFldExtenders_OnBeforeDelete;
			rowCollectionControlFldExtenders.OnBeforeEdit += rowCollectionControlFldExtenders_OnBeforeEdit;
			rowCollectionControlFldExtenders.OnCancelAdd += rowCollectionControlFldExtenders_OnCancelAdd;
			rowCollectionControlFldExtenders.OnCancelDelete += rowCollectionControlFldExtenders_OnCancelDelete;
			rowCollectionControlFldExtenders.OnCancelEdit += rowCollectionControlFldExtenders_OnCancelEdit;
			rowCollectionControlFldExtenders.OnExternalCancelEdit += rowCollectionControlFldExtenders_OnExternalCancelEdit;
			rowCollectionControlFldExtenders.OnExternalStartEdit += rowCollectionControlFldExtenders_OnExternalStartEdit;
			rowCollectionControlFldExtenders.OnExternalCancelAdd += rowCollectionControlFldExtenders_OnExternalCancelAdd;
			rowCollectionControlFldExtenders.OnExternalStartAdd += rowCollectionControlFldExtenders_OnExternalStartAdd;
			rowCollectionControlFldExtenders.OnExternalCancelView += rowCollectionControlFldExtenders_OnExternalCancelView;
			rowCollectionControlFldExtenders.OnExternalStartView += rowCollectionControlFldExtenders_OnExternalStartView;
			rowCollectionControlFldExtenders.OnAfterRowCollectionSelection += rowCollectionControlFldExtenders_OnAfterRowCollectionSelection;
			rowCollectionControlFldExtenders.OnItemSelect += rowCollectionControlFldExtenders_OnItemSelect;
			rowCollectionControlFldExtenders.OnLanguageChanged += rowCollectionControlFldExtenders_OnLanguageChanged;
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
			// Holds the lock on this instance for the whole UI swap, including any wait inside
			// Invoke.
			lock (this) { OnEnd_Loading(); }
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		/// <summary>
		/// A fresh resource manager is used on each call; the label's text is reapplied only when
		/// the interface is localized, while the grid always receives the resources and the
		/// parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
			}
			rowCollectionControlFldExtenders.InterfaceResourceSet = resources;
			rowCollectionControlFldExtenders.Localize(localizeParameters);
		}

		/// <summary>
		/// Each handler from here on re-raises a grid event through the base class, so that owners
		/// of this control see the grid's events as its own.
		/// </summary>
		private void rowCollectionControlFldExtenders_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}
		private void rowCollectionControlFldExtenders_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}
		private void rowCollectionControlFldExtenders_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}
		private void rowCollectionControlFldExtenders_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// The cast assumes the sender is the grid, which is the only publisher these handlers
			// are attached to.
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}
		private void rowCollectionControlFldExtenders_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}
		private void rowCollectionControlFldExtenders_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}
		private void rowCollectionControlFldExtenders_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}
		private void rowCollectionControlFldExtenders_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		private void rowCollectionControlFldExtenders_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}
		private void rowCollectionControlFldExtenders_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}
		private void rowCollectionControlFldExtenders_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// The external start and cancel events carry the grid as the source control, so
			// listeners can tell which control's external editor to open or close.
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlFldExtenders_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		private void rowCollectionControlFldExtenders_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Gives the result of an external add back to the grid, which decides from the
		/// DialogResult whether to keep the row.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlFldExtenders.FinishAdd(row, result);
		}

		/// <summary>
		/// Same hand-back as FinishAdd, for an edit of an existing row.
		/// </summary>
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlFldExtenders.FinishEdit(row, result);
		}

		/// <summary>
		/// Takes the row info rather than the row, matching the argument type of the grid's
		/// OnAfterDelete event.
		/// </summary>
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFldExtenders.FinishDelete(rowinfo , result);
		}

		/// <summary>
		/// Passes the new collection straight to the grid without storing it in this control.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlFldExtenders.ChangeRowCollection(rowCollection);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// base.Dispose runs whether or not disposing is true.
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlOnTab));
			rowCollectionControlFldExtenders = new RowCollectionControl(base.GUIObjectManager);
			labelProcessInfo = new System.Windows.Forms.Label();
			SuspendLayout();

			resources.ApplyResources(rowCollectionControlFldExtenders , "rowCollectionControlFldExtenders");
			rowCollectionControlFldExtenders.Dock = System.Windows.Forms.DockStyle.Fill;
			rowCollectionControlFldExtenders.Location = new System.Drawing.Point(0, 0);
			rowCollectionControlFldExtenders.Name = "rowCollectionControlFldExtenders";
			rowCollectionControlFldExtenders.Size = new System.Drawing.Size(639 , 362);
			rowCollectionControlFldExtenders.TabIndex = 1;
			rowCollectionControlFldExtenders.Visible = false;
			rowCollectionControlFldExtenders.ShowEditPanel = false;
			rowCollectionControlFldExtenders.ExternalRowEditor = true;
			rowCollectionControlFldExtenders.RowLoadStyle = true;
			// 
			// labelProcessInfo
			// 
			resources.ApplyResources(labelProcessInfo,"labelProcessInfo");
			labelProcessInfo.AutoSize = true;
			labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			labelProcessInfo.Name = "labelProcessInfo";
			labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			labelProcessInfo.TabIndex = 3;
			labelProcessInfo.Text = "Loading...";

			resources.ApplyResources(this, "$this");
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(labelProcessInfo);
			Controls.Add(rowCollectionControlFldExtenders);
			Name = "FldExtenders";
			Size = new System.Drawing.Size(639, 362);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
