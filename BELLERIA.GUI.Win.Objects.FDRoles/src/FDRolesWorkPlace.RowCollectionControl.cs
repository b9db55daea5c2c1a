/*
 * A tab-hosted control that wraps one inner row collection grid and builds its layout and event
 * wiring lazily, on the first ShowData call. The load runs either on the calling thread or on a
 * BackgroundWorker. While it runs, a "Loading..." label is shown and the grid stays hidden.
 * OnEnd_Loading then swaps the two on the UI thread and sets the flag that makes later ShowData
 * calls return at once. Once wired, every grid event is re-raised through the base class's Rise_
 * methods, and the Finish and ChangeRowCollection calls pass straight to the grid.
 */
using BELLERIA.BLL.Common;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.FDRoles;

using BELLERIA.Common;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	/// <summary>
	/// Fields used below but not declared here, such as manager_, guiManager_, rowCollection_,
	/// readOnly_, immediatelySave_, typeName_ and documentControl_, come from
	/// RowCollectionControlBase.
	/// </summary>
	public class FDRolesWorkPlaceControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase 
	{
		/// <summary>
		/// Created hidden in InitializeComponent. It becomes visible only in OnEnd_Loading, or in
		/// the constructor when no manager is given.
		/// </summary>
		private RowCollectionControl rowCollectionControlFDRolesWorkPlace;
		/// <summary>
		/// Shown from construction until OnEnd_Loading hides it.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;


		/// <summary>
		/// Passes a null manager and document control, which takes the branch that shows the grid
		/// disabled and attaches no language handling.
		/// </summary>
		public FDRolesWorkPlaceControlOnTab() : this(null,null)
		{
		}

		/// <summary>
		/// Stays null until the first asynchronous ShowData call.
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;

		/// <summary>
		/// documentControl_ is stored before anything else because InitFDControls later reads its
		/// Mode to build the layout helper. With a manager present, the grid's language events are
		/// forwarded and the control is localized immediately with the current application culture.
		/// </summary>
		public FDRolesWorkPlaceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			this.documentControl_ = documentControl;
			InitializeComponent();

			if (!this.DesignMode && manager != null)
			{
				this.rowCollectionControlFDRolesWorkPlace.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

			}
			else if (manager == null)
			{
				// With no manager there is nothing to load from, so the grid is made visible but
				// disabled instead of waiting for OnEnd_Loading.
				rowCollectionControlFDRolesWorkPlace.Enabled = false;
				rowCollectionControlFDRolesWorkPlace.Visible = true;
			}
		}

		/// <summary>
		/// Built in InitFDControls from the type name, document mode, language code and layout
		/// path. Its FileName becomes the settings file for both this control and the grid.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

		private  void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}







		/// <summary>
		/// Set only inside OnEnd_Loading, on the UI thread, after the grid has been made visible.
		/// </summary>
		bool loaded_ = false;
		public bool Loaded    {        get {            return loaded_;        }
		}

		/// <summary>
		/// Defaults to a synchronous load on the caller's thread.
		/// </summary>
		public void ShowData()
		{
			this.ShowData(true);
		}
		/// <summary>
		/// Returns at once once loading has finished. The synchronous path runs InitFDControls
		/// directly and does not touch init_worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			
			if (this.loaded_)			return;

			if (synchronized)
			{
				
				InitFDControls();
			}
			else
			{
				// A non-null worker means a background load has already started. The worker is
				// cleared only after a failed load, so a later call may start it again.
				if (init_worker == null)
				{
					
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();


				}

			}

		}
		/// <summary>
		/// Runs on the worker thread. The thread's culture and UI culture are set to the manager's
		/// interface culture first, so that the resource lookups and Localize call inside
		/// InitFDControls use that culture rather than the worker thread's default.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;



			InitFDControls();


		}

		/// <summary>
		/// On success nothing happens here, because InitFDControls already finished with
		/// OnEnd_Loading. The worker also stays non-null, so later asynchronous calls do not start
		/// another one.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// An error raised during a background load is reported here, and the worker is released.
			if (e.Error != null)
			{
				init_worker = null;
				Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// Called at the end of InitFDControls, possibly from the worker thread. When
		/// InvokeRequired is true it re-enters itself on the UI thread through Invoke, which blocks
		/// the caller until the UI work is done, so all control changes happen on the owning
		/// thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler OE = new OnEndHandler(OnEnd_Loading);
				this.Invoke(OE, new object[] { });
			}
			else
			{

				labelProcessInfo.Visible = false;
				this.rowCollectionControlFDRolesWorkPlace.Visible = true;


				// From here on, ShowData returns immediately.
				this.loaded_ = true;


				this.Refresh();

				// Only a focused control reports itself as the active item, using the
				// IRowCollectionControl item type.
				if (this.Focused) this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		


		/// <summary>
		/// A parameterless signature matching OnEnd_Loading, used to marshal that call through
		/// Invoke.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Builds the layout helper and gives its file name to this control and the grid. It sets
		/// the grid's editor flag and resource set before calling Init with the base-class fields.
		/// It then subscribes to every grid event, localizes without the interface flag but with
		/// the manager's multi-language setting, and ends with OnEnd_Loading. It runs on whichever
		/// thread ShowData chose.
		/// </summary>
		private void InitFDControls()
		{
			
			typeName_ = "FDRolesWorkPlace";
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			

			

			this.SettingsFile = this.layoutHelper_.FileName;

			this.rowCollectionControlFDRolesWorkPlace.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDRolesWorkPlace.SettingsFile = this.layoutHelper_.FileName;
			this.rowCollectionControlFDRolesWorkPlace.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceControlOnTab));
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceControlOnTab));

			this.rowCollectionControlFDRolesWorkPlace.Init(guiManager_, rowCollection_, this.documentControl_, readOnly_, immediatelySave_);
			this.rowCollectionControlFDRolesWorkPlace.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			this.rowCollectionControlFDRolesWorkPlace.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnAfterSelection);
			this.rowCollectionControlFDRolesWorkPlace.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnAfterAdd);
			this.rowCollectionControlFDRolesWorkPlace.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFDRolesWorkPlace_OnAfterDelete);
			this.rowCollectionControlFDRolesWorkPlace.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnAfterEdit);
			this.rowCollectionControlFDRolesWorkPlace.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDRolesWorkPlace_OnBeforeAdd);
			this.rowCollectionControlFDRolesWorkPlace.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDRolesWorkPlace_OnBeforeDelete);
			this.rowCollectionControlFDRolesWorkPlace.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFDRolesWorkPlace_OnBeforeEdit);
			this.rowCollectionControlFDRolesWorkPlace.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnCancelAdd);
			this.rowCollectionControlFDRolesWorkPlace.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnCancelDelete);
			this.rowCollectionControlFDRolesWorkPlace.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnCancelEdit);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalCancelEdit);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalStartEdit);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalCancelAdd);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalStartAdd);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalCancelView);
			this.rowCollectionControlFDRolesWorkPlace.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFDRolesWorkPlace_OnExternalStartView);
			this.rowCollectionControlFDRolesWorkPlace.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFDRolesWorkPlace_OnAfterRowCollectionSelection);
			this.rowCollectionControlFDRolesWorkPlace.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFDRolesWorkPlace_OnItemSelect);
			this.rowCollectionControlFDRolesWorkPlace.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFDRolesWorkPlace_OnLanguageChanged);

			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// OnEnd_Loading runs inside a lock on this instance. When called from the worker, the
			// lock is held until the marshalled UI call returns.
			lock (this)
			{
				OnEnd_Loading();
			}


		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

		/// <summary>
		/// The label text is reapplied only when LocalizeInterface is set. The grid always receives
		/// a fresh resource manager for this type, together with the same parameters, so its own
		/// texts follow every localization pass.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			this.rowCollectionControlFDRolesWorkPlace.InterfaceResourceSet = resources;
			this.rowCollectionControlFDRolesWorkPlace.Localize(localizeParameters);









		}
		/// <summary>
		/// This handler and those below re-raise one grid event each through the matching base
		/// Rise_ method, passing on the same argument object.
		/// </summary>
		private void rowCollectionControlFDRolesWorkPlace_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			this.Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// The cast requires the sender to implement IRowCollectionControl; any other sender
			// throws InvalidCastException. The external add, edit and view handlers below use the
			// same cast.
			this.Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeDelete(e);
			
		}

		private void rowCollectionControlFDRolesWorkPlace_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender,e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDRolesWorkPlace_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Completes an add begun in an external row editor by handing the row and dialog result to
		/// the grid. The edit and delete overloads below do the same.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			this.rowCollectionControlFDRolesWorkPlace.FinishAdd(row,result);
		}
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			this.rowCollectionControlFDRolesWorkPlace.FinishEdit(row,result);
		}
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
		{
			this.rowCollectionControlFDRolesWorkPlace.FinishDelete(rowinfo,result);
		}
		/// <summary>
		/// Only the grid receives the new collection. The rowCollection_ field that was passed to
		/// Init is left unchanged here.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			this.rowCollectionControlFDRolesWorkPlace.ChangeRowCollection(rowCollection);
		}







		// Required designer methods

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only designer-created components. The child controls themselves are
			// disposed by the base Control.Dispose through the Controls collection.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code generated by the Component Designer
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceControlOnTab));
			this.rowCollectionControlFDRolesWorkPlace = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlFDRolesWorkPlace
			// 
			resources.ApplyResources(this.rowCollectionControlFDRolesWorkPlace, "rowCollectionControlFDRolesWorkPlace");
            this.rowCollectionControlFDRolesWorkPlace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDRolesWorkPlace.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDRolesWorkPlace.Name = "rowCollectionControlFDRolesWorkPlace";
            this.rowCollectionControlFDRolesWorkPlace.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDRolesWorkPlace.TabIndex = 1;
            this.rowCollectionControlFDRolesWorkPlace.Visible = false;
            this.rowCollectionControlFDRolesWorkPlace.ShowEditPanel = false;
            this.rowCollectionControlFDRolesWorkPlace.ExternalRowEditor = true;
            this.rowCollectionControlFDRolesWorkPlace.RowLoadStyle = true;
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
            // FDRolesWorkPlaceControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDRolesWorkPlace);
            this.Name = "FDRolesWorkPlace";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}

	
}
