/*
 * Shows one row collection on a tab page through an inner RowCollectionControl, which stays hidden
 * behind a loading label until ShowData builds it. ShowData either builds the grid at once or
 * hands the work to a BackgroundWorker. That worker's thread sets the interface culture and then
 * marshals the build back to the UI thread through Invoke. The build loads the grid layout file,
 * passes the base class's row collection, document control and flags to the inner grid, and
 * subscribes to its events, each of which is re-raised through the base class's matching Rise_
 * method. Loading ends by swapping the label for the grid and setting loaded_, which turns later
 * ShowData calls into no-ops, while Finish and ChangeRowCollection calls go straight to the inner
 * grid.
 */
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;
using BELLERIA.Resources;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common.Utils;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Depends on base-class fields such as manager_, guiManager_, rowCollection_,
	/// documentControl_, readOnly_, immediatelySave_ and typeName_, which are read when the grid is
	/// built.
	/// </summary>
	public class FIELDPARAMMAPControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Passes null for both arguments, which takes the constructor's null-manager branch, so no
		/// grid events are wired.
		/// </summary>
		public FIELDPARAMMAPControlOnTab() : this(null, null) {}
		#region Controls

		private RowCollectionControl rowCollectionControlFIELDPARAMMAP;
		private Label labelProcessInfo;

		#endregion

		#region Fields
		/// <summary>
		/// Created on the first asynchronous ShowData call and never reset, so while it exists
		/// later asynchronous calls start no new load, whether or not the first one finished.
		/// </summary>
		private BackgroundWorker init_worker = null;
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only on the UI thread at the end of OnEnd_Loading; until then a synchronous ShowData
		/// call runs the whole build again.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;

		#endregion

		public FIELDPARAMMAPControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : 
			base(manager)
		{
			// Stored before any load, since InitFDControls reads documentControl_.Mode for the
			// layout and passes documentControl_ to the grid.
			documentControl_ = documentControl;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// With a manager outside the designer, language changes from the grid are forwarded
			// and the control is localized now, but the grid itself is built only later by
			// ShowData; in design mode with a manager neither branch runs.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlFIELDPARAMMAP.OnLanguageChanged
				+= new GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
				// With no manager nothing is wired, and the grid, hidden by InitializeComponent,
				// is made visible but disabled.
				rowCollectionControlFIELDPARAMMAP.Enabled = false;
				rowCollectionControlFIELDPARAMMAP.Visible = true;
			}
		}

		#region Language support

		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {Rise_OnLanguageChanged(sender, e);}

		#endregion
		/// <summary>
		/// True once OnEnd_Loading has run, that is after the grid is wired, localized and shown.
		/// </summary>
		public bool Loaded { get {return loaded_;} }

		/// <summary>
		/// Same as ShowData(true): the build has finished before this returns.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}
		/// <summary>
		/// With synchronized false this returns at once and the build finishes later on the UI
		/// thread; for example, two ShowData(false) calls before loading ends start only one
		/// worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_) return;

			if (synchronized)
				InitFDControls();
			else 
			{
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);			
					// No RunWorkerCompleted handler is attached, so an exception thrown by the
					// build is kept by the worker and not rethrown here, and loaded_ then stays
					// false.
					init_worker.RunWorkerAsync();
				}
			}
		}
		#region Init controls
		/// <summary>
		/// Runs on a thread-pool thread, whose culture is not the UI thread's. Setting the culture
		/// first keeps any lookups and formatting on this thread in the interface language.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e) 
		{
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// On this thread InitFDControls sees InvokeRequired and blocks in Invoke until the UI
			// thread has done the whole build.
			InitFDControls();
		}

		/// <summary>
		/// Parameterless delegate used to marshal both InitFDControls and OnEnd_Loading onto the UI
		/// thread.
		/// </summary>
		public delegate void OnEndHandler();
		private void OnEnd_Loading()
		{
			// InitFDControls already calls this on the UI thread; the check lets a call from any
			// other thread re-enter on the UI thread the same way.
			if (InvokeRequired) 
			{
				OnEndHandler m = new OnEndHandler(OnEnd_Loading);
				Invoke(m, new object[] { });
			}
			else
			{
				// Hides the "Loading..." label set by InitializeComponent and reveals the grid,
				// which started hidden.
				labelProcessInfo.Visible = false;
				rowCollectionControlFIELDPARAMMAP.Visible = true;
				// Set after the grid is wired, so a ShowData call that sees it true returns
				// without rebuilding.
				loaded_ = true;
				Refresh();

				//Каждый контрол должен при загрузке выдавать сигнал о том, что он стал активным
                if (Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
		}

		/// <summary>
		/// Builds the layout helper, wires the inner grid and localizes it, then finishes loading.
		/// It may be called on the UI thread or on the worker; a call from the worker re-enters it
		/// on the UI thread through Invoke.
		/// </summary>
		private void InitFDControls()
		{
			if (InvokeRequired)
			{
				Invoke(new OnEndHandler(InitFDControls), new object[] { });
				return;
			}
			// typeName_ is passed to the layout helper with the document mode, the language code
			// and the session's layout path, and the helper's FileName becomes the settings file
			// of both this control and the grid.
			typeName_ = "FIELDPARAMMAP";
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, 
				documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);				

			SettingsFile = layoutHelper_.FileName;

			// Copies this control's ExternalRowEditor value, replacing the true set by
			// InitializeComponent.
			rowCollectionControlFIELDPARAMMAP.ExternalRowEditor   = ExternalRowEditor;
			rowCollectionControlFIELDPARAMMAP.SettingsFile = layoutHelper_.FileName;
			// The grid takes its interface texts from this control's resources, and doLocalize
			// sets a fresh resource manager of the same type again on each localization.
			rowCollectionControlFIELDPARAMMAP.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlOnTab));
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDPARAMMAPControlOnTab));

			// Init receives the base-class fields as they stand at this moment, so the row
			// collection and the read-only and immediate-save settings need to be assigned before
			// ShowData; later collection swaps go through ChangeRowCollection.
			rowCollectionControlFIELDPARAMMAP.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			// From here on the grid's selection, add, edit and delete events (before, after and
			// cancel) and the external editor start and cancel events are all forwarded to the
			// base class's Rise_ methods.
			rowCollectionControlFIELDPARAMMAP.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			rowCollectionControlFIELDPARAMMAP.OnAfterSelection += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnAfterSelection);
			rowCollectionControlFIELDPARAMMAP.OnAfterAdd += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnAfterAdd);
			rowCollectionControlFIELDPARAMMAP.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELDPARAMMAP_OnAfterDelete);
			rowCollectionControlFIELDPARAMMAP.OnAfterEdit += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnAfterEdit);
			rowCollectionControlFIELDPARAMMAP.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDPARAMMAP_OnBeforeAdd);
			rowCollectionControlFIELDPARAMMAP.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDPARAMMAP_OnBeforeDelete);
			rowCollectionControlFIELDPARAMMAP.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDPARAMMAP_OnBeforeEdit);
			rowCollectionControlFIELDPARAMMAP.OnCancelAdd += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnCancelAdd);
			rowCollectionControlFIELDPARAMMAP.OnCancelDelete += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnCancelDelete);
			rowCollectionControlFIELDPARAMMAP.OnCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnCancelEdit);
			rowCollectionControlFIELDPARAMMAP.OnExternalCancelEdit += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalCancelEdit);
			rowCollectionControlFIELDPARAMMAP.OnExternalStartEdit  += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalStartEdit);
			rowCollectionControlFIELDPARAMMAP.OnExternalCancelAdd  += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalCancelAdd);
			rowCollectionControlFIELDPARAMMAP.OnExternalStartAdd   += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalStartAdd);
			rowCollectionControlFIELDPARAMMAP.OnExternalCancelView += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalCancelView);
			rowCollectionControlFIELDPARAMMAP.OnExternalStartView  += new GUIEvents.RowEventHandler(rowCollectionControlFIELDPARAMMAP_OnExternalStartView);
			rowCollectionControlFIELDPARAMMAP.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELDPARAMMAP_OnAfterRowCollectionSelection);
			rowCollectionControlFIELDPARAMMAP.OnItemSelect += new GUIEvents.ActiveItemHandler(rowCollectionControlFIELDPARAMMAP_OnItemSelect);
			rowCollectionControlFIELDPARAMMAP.OnLanguageChanged += new GUIEvents.LanguageChanged(rowCollectionControlFIELDPARAMMAP_OnLanguageChanged);

			// Runs after Init so that the grid localization in doLocalize applies to the built
			// grid, and it also passes manager_.MultiLanguage_System.
			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock(this)
				OnEnd_Loading();

		}
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e) { Rise_OnItemSelect(e);}
		#endregion

		#region Localize

		/// <summary>
		/// The label is re-read from resources only when LocalizeInterface is set, while the grid
		/// always gets a fresh resource manager and is localized with the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters) 
		{			
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDPARAMMAPControlOnTab));
			if (localizeParameters.LocalizeInterface) 
			{
				resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
			}
			rowCollectionControlFIELDPARAMMAP.InterfaceResourceSet = resources;
			rowCollectionControlFIELDPARAMMAP.Localize(localizeParameters);
		}
		#endregion	

		#region Events 

		private void rowCollectionControlFIELDPARAMMAP_OnAfterAdd(object sender, GUIEvents.RowEventArgument e) { Rise_OnAfterAdd(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnAfterDelete(object sender, GUIEvents.RowCollectionRowInfoEventArgument e) { Rise_OnAfterDelete(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnAfterEdit(object sender, GUIEvents.RowEventArgument e) { Rise_OnAfterEdit(e); }
		/// <summary>
		/// Handlers that pass the grid on cast sender to IRowCollectionControl, which holds because
		/// here they are attached only to the inner RowCollectionControl.
		/// </summary>
		private void rowCollectionControlFIELDPARAMMAP_OnAfterRowCollectionSelection(object sender, GUIEvents.RowCollectionEventArgument e) { Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnAfterSelection(object sender, GUIEvents.RowEventArgument e) { Rise_OnAfterSelection(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnBeforeAdd(object sender, GUIEvents.RowCancelEventArgument e) { Rise_OnBeforeAdd(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnBeforeDelete(object sender, GUIEvents.RowCancelEventArgument e) { Rise_OnBeforeDelete(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnBeforeEdit(object sender, GUIEvents.RowCancelEventArgument e) { Rise_OnBeforeEdit(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnCancelAdd(object sender, GUIEvents.RowEventArgument e) { Rise_OnCancelAdd(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnCancelDelete(object sender, GUIEvents.RowEventArgument e) { Rise_OnCancelDelete(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnCancelEdit(object sender, GUIEvents.RowEventArgument e) { Rise_OnCancelEdit(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalCancelAdd(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalCancelEdit(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalCancelView(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalCancelView((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalStartAdd((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalStartEdit((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnExternalStartView(object sender, GUIEvents.RowEventArgument e) { Rise_OnExternalStartView((IRowCollectionControl)sender, e); }
		private void rowCollectionControlFIELDPARAMMAP_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e) { Rise_OnItemSelect(e); }
		private void rowCollectionControlFIELDPARAMMAP_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)  { Rise_OnLanguageChanged(sender, e); }

#endregion

		#region Public Methods

		/// <summary>
		/// Completions and collection swaps go to the grid unchanged, so calling them before
		/// ShowData reaches a grid that has not been through Init.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result) { rowCollectionControlFIELDPARAMMAP.FinishAdd(row, result); }		
		public override void FinishEdit(IRow row, DialogResult result) { rowCollectionControlFIELDPARAMMAP.FinishEdit(row, result); }		
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result) { rowCollectionControlFIELDPARAMMAP.FinishDelete(rowinfo, result); }		
		public override void ChangeRowCollection(IRowCollection rowCollection) { rowCollectionControlFIELDPARAMMAP.ChangeRowCollection(rowCollection); }		

		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; the grid and the label are disposed by
			// base.Dispose as members of Controls.
			if(disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlOnTab));
			this.rowCollectionControlFIELDPARAMMAP = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlFIELDPARAMMAP
			// 
			resources.ApplyResources(this.rowCollectionControlFIELDPARAMMAP, "rowCollectionControlFIELDPARAMMAP");
			this.rowCollectionControlFIELDPARAMMAP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFIELDPARAMMAP.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFIELDPARAMMAP.Name = "rowCollectionControlFIELDPARAMMAP";
			this.rowCollectionControlFIELDPARAMMAP.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFIELDPARAMMAP.TabIndex = 1;
			this.rowCollectionControlFIELDPARAMMAP.Visible = false;
			this.rowCollectionControlFIELDPARAMMAP.ShowEditPanel = false;
			this.rowCollectionControlFIELDPARAMMAP.ExternalRowEditor = true;
			this.rowCollectionControlFIELDPARAMMAP.RowLoadStyle = true;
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
			// FIELDPARAMMAPControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlFIELDPARAMMAP);
			this.Name = "FIELDPARAMMAP";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
