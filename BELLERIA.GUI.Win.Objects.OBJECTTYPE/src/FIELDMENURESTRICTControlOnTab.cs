/*
 * Shows the FIELDMENURESTRICT rows of a document in a tab by hosting one RowCollectionControl and
 * passing its work and events through. The constructor builds the grid hidden behind a
 * "Loading..." label. ShowData then sets up the grid either on the calling thread or on a
 * BackgroundWorker, and OnEnd_Loading swaps the label for the grid on the UI thread. Each row
 * event the inner grid raises is forwarded through the base class Rise_ methods. The Finish and
 * ChangeRowCollection calls go straight down to the inner grid, and localization reapplies this
 * type's resources to the label and the grid.
 */
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Wraps a single inner grid; most members either configure it or forward its events and calls.
	/// The base class state (manager, row collection, read-only and immediate-save flags) is handed
	/// to the grid in InitFDControls, so it should be in place before ShowData runs.
	/// </summary>
	public class FIELDMENURESTRICTControlOnTab: RowCollectionControlBase
	{
		private System.Windows.Forms.Label labelProcessInfo;
		private RowCollectionControl rowCollectionControlFIELDMENURESTRICT;
		public delegate void OnEndHandler(); 
		/// <summary>
		/// Created on the first asynchronous ShowData and never reset, so later asynchronous calls
		/// start no second worker even while loading is still running.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set to true only at the end of OnEnd_Loading; once it is true, ShowData returns at once.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Passing a null manager takes the constructor branch that shows the grid disabled instead
		/// of localizing it.
		/// </summary>
		public FIELDMENURESTRICTControlOnTab() : this(null, null){}	
		public FIELDMENURESTRICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			// With a manager, language changes from the grid are relayed and the control is
			// localized to the application's current culture. With no manager, the grid is made
			// visible but disabled, since InitializeComponent leaves it hidden.
			if(!DesignMode && manager != null)
			{
				rowCollectionControlFIELDMENURESTRICT.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
			}
			else if(manager == null)
			{
				rowCollectionControlFIELDMENURESTRICT.Enabled = false;
				rowCollectionControlFIELDMENURESTRICT.Visible = true;
			}			
		}
		
		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
		{
			get { return loaded_; }
		}
			
		public void ShowData()
		{
			ShowData(true);
		}
		
		/// <summary>
		/// When synchronized is true, the grid is set up on the calling thread before this returns.
		/// When it is false, the setup runs on the worker and this returns at once.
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
				// run separate thread

				if(init_worker == null)
				{
					init_worker= new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}			
			}
		}
		
		/// <summary>
		/// Runs on the worker thread, so the manager's interface culture is copied to that thread
		/// before setup; resource lookups and formatting there then match the UI.
		/// </summary>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}
		
		/// <summary>
		/// Can be reached from the worker thread. Invoke then re-enters this method on the UI
		/// thread and blocks the caller until it finishes, so the control state below only changes
		/// on the UI thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] {} );
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowCollectionControlFIELDMENURESTRICT.Visible = true;
				loaded_ = true;
				this.Refresh();
				// If the tab already has focus when loading ends, it announces itself as the
				// active row collection control, so listeners learn of it without a new focus
				// change.
				if (this.Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Builds a grid-type LayoutHelper from the type name, the document mode, the language code
		/// and the session's layout path. Its FileName becomes the settings file of both this
		/// control and the inner grid. The inner grid is then initialised, its events are wired,
		/// the control is localized, and loading is finished.
		/// </summary>
		private void InitFDControls()
		{						
			typeName_ = "FIELDMENURESTRICT";
			// подготовка LayoutHelper'а
			layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			// Both settings files come from the same helper, so this control and the grid read and
			// write one layout file.
			SettingsFile = layoutHelper_.FileName;
				
				
			// FIELDMENURESTRICT
			rowCollectionControlFIELDMENURESTRICT.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlFIELDMENURESTRICT.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlFIELDMENURESTRICT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTControlOnTab));

			System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTControlOnTab));

			// The grid receives the base class's manager, rows, document control and edit flags
			// here; the event handlers below are attached only after this call.
			rowCollectionControlFIELDMENURESTRICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_) ;
			rowCollectionControlFIELDMENURESTRICT.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			
			rowCollectionControlFIELDMENURESTRICT.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnAfterSelection);
			rowCollectionControlFIELDMENURESTRICT.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnAfterAdd);
			rowCollectionControlFIELDMENURESTRICT.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELDMENURESTRICT_OnAfterDelete);
			rowCollectionControlFIELDMENURESTRICT.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnAfterEdit);			
			rowCollectionControlFIELDMENURESTRICT.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDMENURESTRICT_OnBeforeAdd);
			rowCollectionControlFIELDMENURESTRICT.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDMENURESTRICT_OnBeforeDelete);
			rowCollectionControlFIELDMENURESTRICT.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDMENURESTRICT_OnBeforeEdit);
			rowCollectionControlFIELDMENURESTRICT.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnCancelAdd);
			rowCollectionControlFIELDMENURESTRICT.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnCancelDelete);
			rowCollectionControlFIELDMENURESTRICT.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnCancelEdit);
			rowCollectionControlFIELDMENURESTRICT.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalCancelEdit);
			rowCollectionControlFIELDMENURESTRICT.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalStartEdit);
			rowCollectionControlFIELDMENURESTRICT.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalCancelAdd);
			rowCollectionControlFIELDMENURESTRICT.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalStartAdd);
			rowCollectionControlFIELDMENURESTRICT.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalCancelView);
			rowCollectionControlFIELDMENURESTRICT.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDMENURESTRICT_OnExternalStartView);
			rowCollectionControlFIELDMENURESTRICT.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELDMENURESTRICT_OnAfterRowCollectionSelection);
			rowCollectionControlFIELDMENURESTRICT.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFIELDMENURESTRICT_OnItemSelect);
			rowCollectionControlFIELDMENURESTRICT.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFIELDMENURESTRICT_OnLanguageChanged);
(this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// Loading is finished while holding a lock on this control instance; OnEnd_Loading
			// itself takes care of moving to the UI thread.
			lock (this)
				this.OnEnd_Loading();
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		/// <summary>
		/// A resource manager for this type is built on each call. The label text is reapplied only
		/// when interface localization is requested, while the grid always gets the resource set
		/// and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTControlOnTab));
			if (localizeParameters.LocalizeInterface)
				manager.ApplyResources(labelProcessInfo, "labelProcessInfo");
			rowCollectionControlFIELDMENURESTRICT.InterfaceResourceSet = manager;
			rowCollectionControlFIELDMENURESTRICT.Localize(localizeParameters);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}
		
		/// <summary>
		/// The cast expects the sender to be an IRowCollectionControl; any other sender throws
		/// InvalidCastException.
		/// </summary>
		private void rowCollectionControlFIELDMENURESTRICT_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		
		private void rowCollectionControlFIELDMENURESTRICT_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}
		
		/// <summary>
		/// The external start and cancel handlers below pass the sender, cast to
		/// IRowCollectionControl, together with the row argument, so listeners can tell which grid
		/// raised the event.
		/// </summary>
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl) sender, e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		private void rowCollectionControlFIELDMENURESTRICT_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		
		/// <summary>
		/// The Finish methods pass the row or row info and the dialog result unchanged to the inner
		/// grid, which does the actual completion.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlFIELDMENURESTRICT.FinishAdd(row, result);
		}
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
		{
			rowCollectionControlFIELDMENURESTRICT.FinishEdit(row, result);
		}
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFIELDMENURESTRICT.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Only the inner grid switches to the new collection; the base class's own rowCollection_
		/// field is not touched here.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlFIELDMENURESTRICT.ChangeRowCollection(rowCollection);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// The container is disposed only on an explicit dispose; the label and the grid are in
		/// Controls and are disposed by the base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The grid is created with base.GUIObjectManager, which the chained base(manager) call has
		/// already set. It starts hidden and docked to fill, while the label sits at the top left.
		/// The hard-coded "Loading..." text is set after ApplyResources, so it replaces the
		/// resource text until doLocalize runs. The label is added before the grid, which places it
		/// in front in the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTControlOnTab));
			rowCollectionControlFIELDMENURESTRICT = new RowCollectionControl(base.GUIObjectManager);
			labelProcessInfo = new System.Windows.Forms.Label();
			SuspendLayout();
			// rowCollectionControlFIELDMENURESTRICT
			manager.ApplyResources(this.rowCollectionControlFIELDMENURESTRICT, "rowCollectionControlFIELDMENURESTRICT");
			rowCollectionControlFIELDMENURESTRICT.Dock = System.Windows.Forms.DockStyle.Fill;
			rowCollectionControlFIELDMENURESTRICT.Location = new System.Drawing.Point(0, 0);
			rowCollectionControlFIELDMENURESTRICT.Name = "rowCollectionControlFIELDMENURESTRICT";
			rowCollectionControlFIELDMENURESTRICT.Size = new System.Drawing.Size(639, 362);
			rowCollectionControlFIELDMENURESTRICT.TabIndex = 1;
			rowCollectionControlFIELDMENURESTRICT.Visible = false;
			rowCollectionControlFIELDMENURESTRICT.ShowEditPanel = false;
			rowCollectionControlFIELDMENURESTRICT.ExternalRowEditor = true;
			rowCollectionControlFIELDMENURESTRICT.RowLoadStyle = true;
			// labelProcessInfo
			manager.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			labelProcessInfo.AutoSize = true;
			labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			labelProcessInfo.Name = "labelProcessInfo";
			labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			labelProcessInfo.TabIndex = 3;
			labelProcessInfo.Text = "Loading...";
			// FIELDMENURESTRICTControlOnTab
			manager.ApplyResources(this, "$this");
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(labelProcessInfo);
			Controls.Add(rowCollectionControlFIELDMENURESTRICT);
			Name = "FIELDMENURESTRICT";
			Size = new System.Drawing.Size(639, 362);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
