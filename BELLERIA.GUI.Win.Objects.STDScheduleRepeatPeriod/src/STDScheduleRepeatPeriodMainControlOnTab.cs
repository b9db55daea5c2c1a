/*
 * Hosts one RowCollectionControl grid behind a "Loading..." label and hands each grid event it
 * subscribes to on to the matching Rise_ method of RowCollectionControlBase, so outer code only
 * listens to this control. Loading goes through ShowData: the synchronous form calls
 * InitFDControls directly, while the background form starts a BackgroundWorker that runs
 * InitFDControls on the UI thread through Invoke. InitFDControls builds the layout file name,
 * initializes the grid with the base class state, subscribes the relays, localizes and then calls
 * OnEnd_Loading, which swaps the label for the grid and sets loaded_. loaded_ is the state that
 * makes every later ShowData call return at once. FinishAdd, FinishEdit, FinishDelete and
 * ChangeRowCollection pass an external editor's outcome straight to the grid.
 */
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.STDScheduleRepeatPeriod;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	/// <summary>
	/// Fields such as rowCollection_, documentControl_, readOnly_, immediatelySave_, typeName_,
	/// manager_ and guiManager_ are not declared in this class, so they come from
	/// RowCollectionControlBase.
	/// </summary>
	public class STDScheduleRepeatPeriodMainControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created in InitializeComponent with the base GUIObjectManager and kept hidden there, so
		/// it only appears once OnEnd_Loading runs or the design-time branch of the constructor
		/// shows it.
		/// </summary>
		private RowCollectionControl rowCollectionControlSTDScheduleRepeatPeriodMain;
		/// <summary>
		/// Shows "Loading..." until OnEnd_Loading hides it. If the background load fails, it shows
		/// the exception message instead.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;

		/// <summary>
		/// With a null manager the main constructor takes its design-time branch, which disables
		/// the grid but makes it visible.
		/// </summary>
		public STDScheduleRepeatPeriodMainControlOnTab() : this( null, null )
		{
		}

		/// <summary>
		/// Holds the running or finished worker. It is null before the first background load and
		/// after a failed one.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Rebuilt on each InitFDControls call from the type name, document mode, language code and
		/// layout path.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only in OnEnd_Loading and never reset, so a control loads at most once successfully.
		/// </summary>
		private bool loaded_ = false;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// documentControl_ is stored before anything else because InitFDControls later reads its
        /// Mode. Note that when DesignMode is true and a manager is given, neither branch below
        /// runs.
        /// </summary>
        public STDScheduleRepeatPeriodMainControlOnTab( IGUIObjectManager manager, IDocumentControl documentControl ) : base( manager )
		{
			documentControl_ = documentControl;

			InitializeComponent();

			// At run time the grid's language changes are relayed outward, and the control is
			// localized once with the current culture before any data is loaded.
			if ( !DesignMode && manager != null )
			{
				rowCollectionControlSTDScheduleRepeatPeriodMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				Localize( new LocalizeParameters( Application.CurrentCulture, true, true, false ) );
			}
			else if ( manager == null )
			{
				// Modo design
				rowCollectionControlSTDScheduleRepeatPeriodMain.Enabled = false;
				// Overrides the Visible = false set in InitializeComponent, so the grid can be
				// seen in the designer.
				rowCollectionControlSTDScheduleRepeatPeriodMain.Visible = true;
			}
		}

		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// True only after OnEnd_Loading has run on the UI thread.
		/// </summary>
		public bool Loaded { get { return loaded_; } }

		public void ShowData()
		{
			ShowData( true );
		}

		/// <summary>
		/// With synchronized true, InitFDControls runs on the calling thread. With false, the work
		/// is handed to a BackgroundWorker.
		/// </summary>
		public void ShowData( bool synchronized )
		{
			// Once loaded, both the synchronous and the background forms return without doing
			// anything.
			if ( loaded_ ) return;

			if ( synchronized ) 
			{
				InitFDControls();
			}
			else
			{
				// The background load is started at most once for the life of the control. The
				// worker is cleared only when its load fails, so later background calls do nothing
				// even before loading ends, and a request after a failed load loads again.
				if ( init_worker == null )
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					// DoWork runs on a thread-pool thread. When the worker is started from the UI
					// thread, RunWorkerCompleted is raised back on that thread, so the handler may
					// set the label text directly.
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A new worker thread does not take the UI thread's culture, so it is set here;
			// InitFDControls then runs on the UI thread.
			Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
			// Invoke blocks the worker until InitFDControls finishes. An exception thrown there
			// comes back through Invoke and reaches RunWorkerCompleted as e.Error.
			if ( InvokeRequired ) Invoke( new OnEndHandler( InitFDControls ) ); else InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// After a failure OnEnd_Loading has not run, so the grid stays hidden and the label
			// now carries the error text instead of "Loading...".
			if ( e.Error != null )
			{
				labelProcessInfo.Text = e.Error.Message;
				init_worker = null;
			}
		}

		/// <summary>
		/// Called from another thread, Invoke runs it again on the UI thread and blocks the caller
		/// until the label is hidden and the grid shown.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				// The method passes itself to Invoke, so the else branch below always runs on the
				// UI thread.
				OnEndHandler oe = new OnEndHandler(OnEnd_Loading);
				Invoke(oe);
			}
			else
			{
				this.labelProcessInfo.Visible = false;
				this.rowCollectionControlSTDScheduleRepeatPeriodMain.Visible = true;
				// The flag is set only after the grid is shown, so Loaded never reports true while
				// the label is still up.
				loaded_ = true;
				Refresh();

				// Only a focused control announces itself to listeners as the active
				// IRowCollectionControl. An unfocused one loads silently.
				if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Used with Invoke to marshal both InitFDControls and OnEnd_Loading onto the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Order matters here: typeName_ must be set before LayoutHelper reads it, the grid is
		/// given its settings file before Init, the relays are subscribed after Init, and
		/// OnEnd_Loading comes last so the grid is only shown once it is fully set up.
		/// </summary>
		private void InitFDControls()
		{
			// Matches the Name given to the control in InitializeComponent.
			typeName_ = "STDScheduleRepeatPeriodMain";
	
			// Layouts
			layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts );
			// This control and the grid share the same layout file name.
			this.SettingsFile = layoutHelper_.FileName;

			// STDScheduleRepeatPeriod
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.SettingsFile = layoutHelper_.FileName;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.InterfaceResourceSet = new ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlOnTab));
			
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlOnTab));

			// The grid receives the collection, document control and read-only and immediate-save
			// flags held by the base class.
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Each handler below only relays to the base class. The External* relays, the
			// row-collection selection relay and the item-select relay also pass along the sender,
			// which is the inner grid, not this control.
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterSelection);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterAdd);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterDelete);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterEdit);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeAdd);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeDelete);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeEdit);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelAdd);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelDelete);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelEdit);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelEdit);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartEdit);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelAdd);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartAdd);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelView);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartView);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterRowCollectionSelection);

			// Localiza
			Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System ) );
			lock ( this )
			{
				OnEnd_Loading();
			}
		}

		#region Repasses de eventos

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// The label's resources are applied only when the interface itself is localized, whereas
		/// the grid always gets a fresh resource set and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlOnTab));
			
			if ( localizeParameters.LocalizeInterface ) 
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.InterfaceResourceSet = resources;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Localize( localizeParameters );
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The cast succeeds because the only subscription is on the grid, whose type is passed
		/// where an IRowCollectionControl is expected.
		/// </summary>
		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSTDScheduleRepeatPeriodMain_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#region Métodos invocados pelo Form externo

		/// <summary>
		/// The grid uses an external row editor (ExternalRowEditor is true). The outer form reports
		/// the editor's DialogResult here, and the grid completes the add.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlSTDScheduleRepeatPeriodMain.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSTDScheduleRepeatPeriodMain.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlSTDScheduleRepeatPeriodMain.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// The new collection goes only to the grid. This override does not call the base method or
		/// touch rowCollection_.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			rowCollectionControlSTDScheduleRepeatPeriodMain.ChangeRowCollection(rowCollection);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child controls in Controls are disposed by the base Control.Dispose. Only the
			// designer container is disposed here.
			if( disposing && components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlOnTab));
			this.rowCollectionControlSTDScheduleRepeatPeriodMain = new RowCollectionControl(base.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlSTDScheduleRepeatPeriodMain
			// 
			resources.ApplyResources(this.rowCollectionControlSTDScheduleRepeatPeriodMain, "rowCollectionControlSTDScheduleRepeatPeriodMain");
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.ExternalRowEditor = true;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Name = "rowCollectionControlSTDScheduleRepeatPeriodMain";
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.RowLoadStyle = true;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.ShowEditPanel = false;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.TabIndex = 1;
			this.rowCollectionControlSTDScheduleRepeatPeriodMain.Visible = false;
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
			// STDScheduleRepeatPeriodMainControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlSTDScheduleRepeatPeriodMain);
			this.Name = "STDScheduleRepeatPeriodMain";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
