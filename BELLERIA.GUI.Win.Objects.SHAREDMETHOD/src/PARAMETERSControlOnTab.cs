/*
 * A user control that hosts one RowCollectionControl for the "PARAMETERS" row type, shows a
 * loading label until it is set up, and passes every event of that inner grid on through the base
 * class's Rise_ methods. ShowData starts setup either on the calling thread or on a
 * BackgroundWorker. Both paths run InitFDControls, which builds a grid layout helper, configures
 * and initialises the inner control, wires its events, localizes it and then calls OnEnd_Loading.
 * OnEnd_Loading swaps the label for the grid and sets the loaded flag, after which ShowData does
 * nothing. Finish and ChangeRowCollection calls from the owner go straight to the inner control.
 */
using BELLERIA.BLL.Common;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
	/// <summary>
	/// Tab control that shows the PARAMETERS row collection.
	/// </summary>
	public class PARAMETERSControlOnTab :RowCollectionControlBase
	{
		/// <summary>
		/// Inner grid created by InitializeComponent, docked to fill and hidden until OnEnd_Loading
		/// shows it, or until the constructor shows it disabled when there is no manager.
		/// </summary>
		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlPARAMETERS;
		/// <summary>
		/// Created on the first asynchronous ShowData and never cleared, so later asynchronous
		/// calls never start a second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Shows the loading text until OnEnd_Loading hides it.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;
		/// <summary>
		/// Built in InitFDControls from the type name, document mode, language code and layout
		/// path; its FileName becomes the settings file of both this control and the grid.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Matches OnEnd_Loading's signature so that method can be posted to the UI thread with
		/// BeginInvoke.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Set only in OnEnd_Loading, on the UI thread, and checked first in ShowData.
		/// </summary>
		private bool loaded_=false;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes a null manager and document control, so the constructor takes the disabled-grid
		/// branch.
		/// </summary>
		public PARAMETERSControlOnTab():this(null,null)
		{

		}

		/// <summary>
		/// The manager goes to the base before InitializeComponent runs, and the document control
		/// is stored first so InitFDControls can later read its Mode.
		/// </summary>
		public PARAMETERSControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager,BELLERIA.GUI.Win.IDocumentControl  documentControl):base(manager)
		{
			documentControl_=documentControl;
			
			InitializeComponent();
			// With a manager and outside design mode, the grid's language changes are passed on
			// and the interface is localized at once to the application culture.
			if(!this.DesignMode&&manager!=null)
			{		
				rowCollectionControlPARAMETERS.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				Localize
				(
					new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true,true,false)
				);
			}
			else if(manager==null)
			{
				// With no manager the grid is shown but disabled, while the loading label stays
				// visible.
				rowCollectionControlPARAMETERS.Enabled=false;
				rowCollectionControlPARAMETERS.Visible=true;
			}
		}

		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// True only after OnEnd_Loading has run on the UI thread.
		/// </summary>
		public bool Loaded
		{get{return loaded_;}}
		
		/// <summary>
		/// Loads on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Returns at once once loaded. When synchronized is true, the whole setup runs on the
		/// caller's thread. Otherwise it runs on a BackgroundWorker and this call returns before
		/// loading ends.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_) return;
			if(synchronized)
			{
				InitFDControls();
			}
			else
			{
				if(init_worker==null)
				{
					init_worker=new BackgroundWorker();
					init_worker.DoWork+=new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		#region Async get data from BLL 
		/// <summary>
		/// Runs on a worker thread, which does not take the UI thread's culture, so the interface
		/// culture is set here before InitFDControls reads resources and layouts.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture=Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture=Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture=Manager.InterfaceCultureInfo;
			InitFDControls();		
		}

		/// <summary>
		/// Ends loading. The same method is used whether setup ran on the UI thread or on the
		/// worker.
		/// </summary>
		private void OnEnd_Loading()
		{
			// This can be reached from the worker thread. BeginInvoke posts the call to the UI
			// thread without blocking. The re-entered call then finds InvokeRequired
			// false and takes the else branch.
			if(InvokeRequired) 
			{
				OnEndHandler d=new OnEndHandler(OnEnd_Loading);
				BeginInvoke(d);
			}
			else
			{
				// The grid replaces the label before loaded_ is set, so Loaded never reports true
				// while the label is still showing.
				labelProcessInfo.Visible=false;
				rowCollectionControlPARAMETERS.Visible=true;
				loaded_=true;
				Refresh();
				// Only a focused control announces itself as the active item, passing itself as an
				// IRowCollectionControl.
				if(Focused) 
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
			}
		}

		#endregion

		/// <summary>
		/// Order matters here: the layout helper must exist before its FileName is read, and the
		/// settings file, external editor flag and resource set are given to the grid before Init.
		/// Handlers are wired after Init, and OnEnd_Loading runs last.
		/// </summary>
		private void InitFDControls()
		{
			// The type name selects which layout file the helper resolves.
			typeName_="PARAMETERS";
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
				typeName_,documentControl_.Mode, manager_.LanguageSystemCode,
				manager_.SessionInfo.PathLayouts);
			SettingsFile = layoutHelper_.FileName;

			rowCollectionControlPARAMETERS.ExternalRowEditor= ExternalRowEditor;
			rowCollectionControlPARAMETERS.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlPARAMETERS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlOnTab));
			
			// Hands the grid the row collection, document control, read-only flag and
			// immediate-save flag held by the base.
			rowCollectionControlPARAMETERS.Init(guiManager_,rowCollection_, documentControl_, readOnly_, immediatelySave_);
			rowCollectionControlPARAMETERS.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			
			// Each handler wired below forwards the grid's event to the base method of the same
			// name. Cancel arguments pass through unchanged, so a listener's cancel reaches the
			// grid.
			rowCollectionControlPARAMETERS.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnAfterSelection);
			rowCollectionControlPARAMETERS.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnAfterAdd);
			rowCollectionControlPARAMETERS.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlPARAMETERS_OnAfterDelete);
			rowCollectionControlPARAMETERS.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnAfterEdit);
			rowCollectionControlPARAMETERS.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlPARAMETERS_OnBeforeAdd);
			rowCollectionControlPARAMETERS.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlPARAMETERS_OnBeforeDelete);
			rowCollectionControlPARAMETERS.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlPARAMETERS_OnBeforeEdit);
			rowCollectionControlPARAMETERS.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnCancelAdd);
			rowCollectionControlPARAMETERS.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnCancelDelete);
			rowCollectionControlPARAMETERS.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnCancelEdit);
			rowCollectionControlPARAMETERS.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalCancelEdit);
			rowCollectionControlPARAMETERS.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalStartEdit);
			rowCollectionControlPARAMETERS.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalCancelAdd);
			rowCollectionControlPARAMETERS.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalStartAdd);
			rowCollectionControlPARAMETERS.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalCancelView);
			rowCollectionControlPARAMETERS.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlPARAMETERS_OnExternalStartView);
			rowCollectionControlPARAMETERS.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlPARAMETERS_OnAfterRowCollectionSelection);
			rowCollectionControlPARAMETERS.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlPARAMETERS_OnItemSelect);
			rowCollectionControlPARAMETERS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlPARAMETERS_OnLanguageChanged);
			
			// Localizes again, this time with the system's multi-language setting and different
			// flags from the constructor's call.
			this.Localize
				(
				new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false,manager_.MultiLanguage_System)
				);

			// The completion step runs while holding a lock on this control.
			lock(this)
			{
				OnEnd_Loading();
			}
		}

		#region IItemControl
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// A new resource manager is built on each call. Label resources are applied only when
		/// LocalizeInterface is set, but the grid always gets the resource set and is always
		/// localized.
		/// </summary>
		protected override void doLocalize
			(
			BELLERIA.GUI.Win.LocalizeParameters localizeParameters
			)
		{
			System.ComponentModel.ComponentResourceManager Resources=new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlOnTab));
			if(localizeParameters.LocalizeInterface)
			{
				Resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			rowCollectionControlPARAMETERS.InterfaceResourceSet=Resources;
			rowCollectionControlPARAMETERS.Localize(localizeParameters);
		}
		#endregion

		private void rowCollectionControlPARAMETERS_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}
		private void rowCollectionControlPARAMETERS_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}
		private void rowCollectionControlPARAMETERS_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}
		private void rowCollectionControlPARAMETERS_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// The sender is cast to IRowCollectionControl, so the cast throws if the event comes
			// from an object that does not implement it.
			Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}
		private void rowCollectionControlPARAMETERS_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}
		private void rowCollectionControlPARAMETERS_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}
		private void rowCollectionControlPARAMETERS_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}
		private void rowCollectionControlPARAMETERS_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		private void rowCollectionControlPARAMETERS_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}
		private void rowCollectionControlPARAMETERS_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}
		/// <summary>
		/// The external add, edit and view handlers pass the sending control along, so listeners
		/// know which grid opened or closed the external editor.
		/// </summary>
		private void rowCollectionControlPARAMETERS_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}

		private void rowCollectionControlPARAMETERS_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl) sender,e);
		}
		private void rowCollectionControlPARAMETERS_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		private void rowCollectionControlPARAMETERS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// Completes an add made in the external editor, with the dialog's result, by passing it to
		/// the grid.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlPARAMETERS.FinishAdd(row,result);
		}
	
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlPARAMETERS.FinishEdit(row,result);
		}

		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlPARAMETERS.FinishDelete(rowinfo,result);
		}

		/// <summary>
		/// Only the grid's collection is replaced; the base field rowCollection_ is not changed
		/// here.
		/// </summary>
		public override void ChangeRowCollection
			(
			BELLERIA.BLL.Document.IRowCollection rowCollection
			)
		{
			rowCollectionControlPARAMETERS.ChangeRowCollection(rowCollection);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components are disposed here; the grid and label are child controls
			// and are disposed by the base Control.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlOnTab));
			this.rowCollectionControlPARAMETERS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();

			resources.ApplyResources(this.rowCollectionControlPARAMETERS, "rowCollectionControlPARAMETERS");
			this.rowCollectionControlPARAMETERS.Dock=DockStyle.Fill;			
			this.rowCollectionControlPARAMETERS.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlPARAMETERS.Name = "rowCollectionControlPARAMETERS";
			this.rowCollectionControlPARAMETERS.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlPARAMETERS.TabIndex = 1;
			this.rowCollectionControlPARAMETERS.Visible = false;
			this.rowCollectionControlPARAMETERS.ShowEditPanel = false;
			this.rowCollectionControlPARAMETERS.ExternalRowEditor = true;
			this.rowCollectionControlPARAMETERS.RowLoadStyle = true;

			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 3;
			this.labelProcessInfo.Text = "Loading...";
			//
			// PARAMETERSControlOnTab
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlPARAMETERS);
			this.Name = "PARAMETERS";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
