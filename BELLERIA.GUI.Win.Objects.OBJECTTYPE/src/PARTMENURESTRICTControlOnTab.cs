/*
 * Shows a row collection in a grid on a tab, where the grid can be set up later than the control
 * itself. The control starts with only a loading label and a hidden grid. ShowData either
 * initializes the grid at once or starts a background worker that hands initialization back to the
 * UI thread. InitFDControls loads the layout settings, passes the base class's row collection,
 * document control and flags to the inner grid, subscribes to its events and localizes it.
 * OnEnd_Loading then swaps the label for the grid and sets the flag that makes later ShowData
 * calls return at once. Each grid handler forwards its event to the matching Rise_ method, and the
 * Finish and ChangeRowCollection overrides pass calls down to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;


using Microsoft.Reporting.WinForms;


using BELLERIA.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// documentControl_, manager_, guiManager_, rowCollection_, readOnly_, immediatelySave_ and
	/// typeName_ are inherited from the base, and InitFDControls hands them to the grid, so they
	/// must be set before ShowData runs.
	/// </summary>
	public class PARTMENURESTRICTControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Inner grid that holds the rows; it stays hidden until OnEnd_Loading, or is shown
		/// disabled when the control is built without a manager.
		/// </summary>
		private RowCollectionControl rowCollectionControlPARTMENURESTRICT;
		/// <summary>
		/// Shows the loading text while the grid is hidden, and the exception message if the
		/// background load fails.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;

		/// <summary>
		/// Chains with a null manager, so the other constructor skips localization and leaves the
		/// grid visible but disabled.
		/// </summary>
		public PARTMENURESTRICTControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// Created by the first asynchronous ShowData and kept afterwards, so later asynchronous
		/// calls start no second load; it is reset to null only when the load fails.
		/// </summary>
		BackgroundWorker init_worker = null;
		
		/// <summary>
		/// Built in InitFDControls for a grid layout chosen by type name, document mode and session
		/// language; its FileName becomes the settings file of both this control and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		private System.ComponentModel.IContainer components = null;

		public PARTMENURESTRICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)  
		{
			documentControl_ = documentControl;
			InitializeComponent();

			// DesignMode is false inside a control's own constructor because no site is set yet,
			// so in practice the manager check decides which branch runs.
			if (!this.DesignMode && manager != null)
			{
				// Language changes raised by the grid are forwarded from construction on, before
				// the grid is initialized.
				rowCollectionControlPARTMENURESTRICT.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
			}
			else
				if (manager == null)
				{
					// Without a manager there is nothing to load, so the grid is shown but cannot
					// be used.
					rowCollectionControlPARTMENURESTRICT.Enabled = false;
					rowCollectionControlPARTMENURESTRICT.Visible = true;
				}
		}

		// Handles the RowControl LanguageChanged event.  
		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Set only by OnEnd_Loading; once it is true, every ShowData call returns at once.
		/// </summary>
		private bool loaded_ = false;
		public bool Loaded
		{
			get { return loaded_; }
		}

		// Выводит данные
		public void ShowData()
		{               
			// The default load runs InitFDControls on the calling thread.
			ShowData(true);            
		}

		public void ShowData(bool synchronized)
		{
			if (loaded_) return;
			
			if (synchronized)
			{
				// On the UI thread this path finishes completely: the grid is visible and loaded_
				// is true when the call returns.
				InitFDControls();
			}
			else
			{            
				// While a worker exists, further asynchronous calls do nothing, even before its
				// loading ends.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					// DoWork runs on a thread-pool thread, and RunWorkerCompleted is raised
					// afterwards on the starting thread's synchronization context.
					init_worker.RunWorkerAsync();
				}
			}
		}
		
		// Выполняется для асинхронной загрузки страницы и содержимого
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{	
			// The worker thread does not inherit the UI thread's culture, so the interface culture
			// is set here for InitFDControls when it runs on this thread; its localization reads
			// Application.CurrentCulture.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;

			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// Once the control has a handle, the grid is initialised on the UI thread; ShowData
			// returns at once if a synchronous call has already loaded it.
			if (this.InvokeRequired) this.Invoke(new OnEndHandler(ShowData)); else InitFDControls();
		}

		// Shows the load error on the label and lets a later ShowData start a new load.
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Exceptions from DoWork arrive here in e.Error, including those thrown inside the
			// Invoke-marshalled ShowData, because Invoke rethrows them on the worker thread.
			if (e.Error != null)
			{
				init_worker = null;
				labelProcessInfo.Text = e.Error.Message;
			}
		}

		/// <summary>
		/// Parameterless delegate used to marshal ShowData and OnEnd_Loading onto the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		// По окончанию загрузки убираекм надпись и делаем видимыми элементы управления
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				// BeginInvoke posts this method to the UI thread without blocking the worker, so
				// the lock it holds is released. Controls may only be touched on the thread that
				// created them.
				this.BeginInvoke(d, new object[] { });
			}
			else
			{		
				// The visibility swap happens only after InitFDControls has subscribed every event
				// and set the layout, so the grid never appears half set up.
				labelProcessInfo.Visible = false;
				
				rowCollectionControlPARTMENURESTRICT.Visible = true;

				// When this runs through BeginInvoke, it runs only after the UI thread handles the
				// posted call, so loaded_ becomes true later than InitFDControls returns.
				loaded_ = true;

				this.Refresh();      

				// Reports this control as the active IRowCollectionControl item, but only when it
				// has focus at the moment loading ends.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		// Инициализация дополнительных свойст BELLERIA компонентов
		
		private void InitFDControls()
		{		
            typeName_ = "PARTMENURESTRICT";
            
            // Reads documentControl_.Mode and several manager_ members, so both must be non-null
            // when initialization starts.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            SettingsFile = layoutHelper_.FileName;
			
 			// Overwrites the true set in InitializeComponent with the base class's
 			// ExternalRowEditor value.
 			rowCollectionControlPARTMENURESTRICT.ExternalRowEditor = ExternalRowEditor;
			rowCollectionControlPARTMENURESTRICT.SettingsFile = layoutHelper_.FileName;

 			// The grid takes its interface texts from this control's resources.
 			rowCollectionControlPARTMENURESTRICT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTControlOnTab));            
 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTControlOnTab));
			                        
			// Init receives the base's GUI manager, row collection, document control and the
			// read-only and immediate-save flags; the event subscriptions below are added only
			// after it.
			rowCollectionControlPARTMENURESTRICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlPARTMENURESTRICT.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Each handler passes the grid's event to the same-named Rise_ method of the base, so
			// listeners on this control see the grid's before, after and cancel events.
			rowCollectionControlPARTMENURESTRICT.OnAfterSelection += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnAfterSelection);
			rowCollectionControlPARTMENURESTRICT.OnAfterAdd += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnAfterAdd);
			rowCollectionControlPARTMENURESTRICT.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPARTMENURESTRICT_OnAfterDelete);
			rowCollectionControlPARTMENURESTRICT.OnAfterEdit += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnAfterEdit);
			rowCollectionControlPARTMENURESTRICT.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPARTMENURESTRICT_OnBeforeAdd);
			rowCollectionControlPARTMENURESTRICT.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPARTMENURESTRICT_OnBeforeDelete);
			rowCollectionControlPARTMENURESTRICT.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPARTMENURESTRICT_OnBeforeEdit);
			rowCollectionControlPARTMENURESTRICT.OnCancelAdd += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnCancelAdd);
			rowCollectionControlPARTMENURESTRICT.OnCancelDelete += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnCancelDelete);
			rowCollectionControlPARTMENURESTRICT.OnCancelEdit += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnCancelEdit);
			rowCollectionControlPARTMENURESTRICT.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalCancelEdit);
			rowCollectionControlPARTMENURESTRICT.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalStartEdit);
			rowCollectionControlPARTMENURESTRICT.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalCancelAdd);
			rowCollectionControlPARTMENURESTRICT.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalStartAdd);
			rowCollectionControlPARTMENURESTRICT.OnExternalCancelView += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalCancelView);
			rowCollectionControlPARTMENURESTRICT.OnExternalStartView += new RowEventHandler(rowCollectionControlPARTMENURESTRICT_OnExternalStartView);
			rowCollectionControlPARTMENURESTRICT.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPARTMENURESTRICT_OnAfterRowCollectionSelection);
			rowCollectionControlPARTMENURESTRICT.OnItemSelect += new ActiveItemHandler(rowCollectionControlPARTMENURESTRICT_OnItemSelect);
			rowCollectionControlPARTMENURESTRICT.OnLanguageChanged += new LanguageChanged(rowCollectionControlPARTMENURESTRICT_OnLanguageChanged);
		    
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// The lock on this instance guards only the final step; on the worker path only the
			// posting of OnEnd_Loading happens under it.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Passes the grid's item selection up to this control's listeners.
		/// </summary>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Reloads the label's resources only when interface localization is requested, but always
		/// gives the grid a fresh resource manager and localizes it with the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTControlOnTab));
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}

			rowCollectionControlPARTMENURESTRICT.InterfaceResourceSet = resources;
			rowCollectionControlPARTMENURESTRICT.Localize(localizeParameters);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The External events and the collection-selection event pass the grid, cast from sender,
		/// as the source control.
		/// </summary>
		private void rowCollectionControlPARTMENURESTRICT_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlPARTMENURESTRICT_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// The base's Finish and ChangeRowCollection calls go straight to the inner grid, which
		/// holds the rows.
		/// </summary>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlPARTMENURESTRICT.FinishAdd(row, result);
		}

		public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlPARTMENURESTRICT.FinishEdit(row, result);
		}

		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
		{
			rowCollectionControlPARTMENURESTRICT.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Only the grid's collection changes here; this control's rowCollection_ field is not
		/// updated.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			rowCollectionControlPARTMENURESTRICT.ChangeRowCollection(rowCollection);
		}   

		/// <summary>
		/// Disposes the designer container; the child controls are disposed by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid docked to fill the control and hidden, plus the loading label; the label
		/// is added first, so it sits at the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTControlOnTab));
			this.rowCollectionControlPARTMENURESTRICT = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlPARTMENURESTRICT
			// 
			resources.ApplyResources(this.rowCollectionControlPARTMENURESTRICT, "rowCollectionControlPARTMENURESTRICT");
			this.rowCollectionControlPARTMENURESTRICT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlPARTMENURESTRICT.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlPARTMENURESTRICT.Name = "rowCollectionControlPARTMENURESTRICT";
			this.rowCollectionControlPARTMENURESTRICT.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlPARTMENURESTRICT.TabIndex = 1;
			this.rowCollectionControlPARTMENURESTRICT.Visible = false;
			this.rowCollectionControlPARTMENURESTRICT.ShowEditPanel = false;
			this.rowCollectionControlPARTMENURESTRICT.ExternalRowEditor = true;
			this.rowCollectionControlPARTMENURESTRICT.RowLoadStyle = true;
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
			// PARTMENURESTRICTControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlPARTMENURESTRICT);
			this.Name = "PARTMENURESTRICT";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}	
}
