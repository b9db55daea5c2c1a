/*
 * Shows the rows of one METHODRESTRICTION collection on a tab by hosting a single inner
 * RowCollectionControl, with a "Loading..." label in its place until that grid is set up. ShowData
 * runs InitFDControls either on the calling thread or on a BackgroundWorker. InitFDControls builds
 * the grid layout settings, initializes the grid with the inherited collection and flags,
 * subscribes to its events and localizes it. It then calls OnEnd_Loading, which hides the label,
 * shows the grid and sets loaded_ on the UI thread. The grid's events are re-raised through the
 * base Rise_ methods, and the Finish and ChangeRowCollection calls are passed down to the grid.
 */
#region 

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using System.ComponentModel;
using System.Threading;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

#endregion

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Fields such as manager_, guiManager_, rowCollection_, readOnly_, immediatelySave_, typeName_
	/// and documentControl_ are not declared here, so they come from RowCollectionControlBase and
	/// must be set before InitFDControls runs.
	/// </summary>
	public class METHODRESTRICTIONControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// The inner grid that does the real row work; InitializeComponent creates it hidden, and
		/// OnEnd_Loading makes it visible.
		/// </summary>
		RowCollectionControl rowCollectionControlMETHODRESTRICTION;
		/// <summary>
		/// Holds the loading text and stays visible until OnEnd_Loading hides it.
		/// </summary>
		private Label labelProcessInfo;

		/// <summary>
		/// Passing null for both arguments sends the main constructor into its no-manager branch.
		/// </summary>
		public METHODRESTRICTIONControlOnTab():this(null,null)
		{
		}

        /// <summary>
        /// Created at most once; a non-null worker means an asynchronous load has already started,
        /// so later ShowData(false) calls do not start another.
        /// </summary>
        private BackgroundWorker init_worker = null;

		/// <summary>
		/// Built in InitFDControls from the type name, document mode, language code and layouts
		/// path; its FileName becomes the settings file of both this control and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_=null;
		
		public METHODRESTRICTIONControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl):base(manager)
		{
			// Stored before InitializeComponent because InitFDControls later reads
			// documentControl_.Mode.
			documentControl_ = documentControl;
			InitializeComponent();

			// Only with a real manager, outside design mode, are language changes forwarded and
			// the control localized at once with the current culture.
			if (!DesignMode && manager != null)
			{
				rowCollectionControlMETHODRESTRICTION.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
				Localize(
					new BELLERIA.GUI.Win.LocalizeParameters
					(
					Application.CurrentCulture,
					true,
					true,
					false)
					);
			}
			else
				if (manager == null)
			{
				// Without a manager the grid is shown but disabled, so it cannot be used, and the
				// label is never hidden.
				rowCollectionControlMETHODRESTRICTION.Enabled = false;
				rowCollectionControlMETHODRESTRICTION.Visible = true;
			}
			
		}

		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Set only in the UI-thread branch of OnEnd_Loading, so it becomes true only after the
		/// grid has been swapped in.
		/// </summary>
		private bool loaded_ = false;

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
		/// Once loaded, both modes return at once; synchronized true runs InitFDControls on the
		/// caller's thread, false hands it to a background worker.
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
					if (init_worker == null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork +=new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}			
		}


		/// <summary>
		/// The worker thread does not carry the interface language, so all three culture settings
		/// are copied from the manager first, and resources read during InitFDControls follow the
		/// interface language.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

			InitFDControls();

		}

		/// <summary>
		/// Matches OnEnd_Loading's signature so the method can queue itself onto the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Called at the end of InitFDControls on whichever thread ran it; off the UI thread it
		/// re-queues itself, otherwise it finishes the load directly.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);

				// BeginInvoke queues the UI-thread pass without blocking the worker, so the lock
				// in InitFDControls is released before the label is hidden and loaded_ is set.
				BeginInvoke(d);
			}
			else
			{
				// Swapping label and grid here, on the UI thread, keeps the visibility change and
				// the loaded_ flag together.
				labelProcessInfo.Visible = false;
				rowCollectionControlMETHODRESTRICTION.Visible = true;
				loaded_ = true;
				this.Refresh();

				// If the tab already has focus when loading ends, this control is reported as the
				// active row collection control now that its grid exists.
				if (Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		
		/// <summary>
		/// Never assigned in the shown code, so Dispose skips its branch.
		/// </summary>
		IContainer components = null;
		/// <summary>
		/// Order matters: the layout helper must exist before both settings-file assignments, and
		/// the grid receives its settings file, editor flag and resource set before Init is called
		/// with the inherited collection and flags.
		/// </summary>
		private void InitFDControls()
		{
			typeName_ = "METHODRESTRICTION";
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;
			// Overrides the true set by InitializeComponent with this control's own
			// ExternalRowEditor value.
			rowCollectionControlMETHODRESTRICTION.ExternalRowEditor = this.ExternalRowEditor;
			rowCollectionControlMETHODRESTRICTION.SettingsFile = layoutHelper_.FileName; 
			rowCollectionControlMETHODRESTRICTION.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONControlOnTab));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONControlOnTab));
			rowCollectionControlMETHODRESTRICTION.Init(guiManager_, rowCollection_, documentControl_, readOnly_,immediatelySave_);
		
			// Subscriptions are made only here, so the grid's events reach owners only after
			// ShowData has initialized it.
			rowCollectionControlMETHODRESTRICTION.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
		
			rowCollectionControlMETHODRESTRICTION.OnAfterSelection+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnAfterSelection);
			
			
			
			rowCollectionControlMETHODRESTRICTION.OnAfterAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnAfterAdd);
			
			
			rowCollectionControlMETHODRESTRICTION.OnAfterDelete+=new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlMETHODRESTRICTION_OnAfterDelete);
			
			
			rowCollectionControlMETHODRESTRICTION.OnAfterEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnAfterEdit);
			
			
			rowCollectionControlMETHODRESTRICTION.OnBeforeAdd+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlMETHODRESTRICTION_OnBeforeAdd);
			
			
			rowCollectionControlMETHODRESTRICTION.OnBeforeDelete+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlMETHODRESTRICTION_OnBeforeDelete);
			
			
			rowCollectionControlMETHODRESTRICTION.OnBeforeEdit+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlMETHODRESTRICTION_OnBeforeEdit);
			
			
			rowCollectionControlMETHODRESTRICTION.OnCancelAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnCancelAdd);
			
			
			rowCollectionControlMETHODRESTRICTION.OnCancelDelete+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnCancelDelete);
			
			
			rowCollectionControlMETHODRESTRICTION.OnCancelEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnCancelEdit);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalCancelEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalCancelEdit);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalStartEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalStartEdit);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalCancelAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalCancelAdd);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalStartAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalStartAdd);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalCancelView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalCancelView);
			
			
			rowCollectionControlMETHODRESTRICTION.OnExternalStartView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlMETHODRESTRICTION_OnExternalStartView);
			
			
			rowCollectionControlMETHODRESTRICTION.OnAfterRowCollectionSelection+=new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlMETHODRESTRICTION_OnAfterRowCollectionSelection);
			
			
			rowCollectionControlMETHODRESTRICTION.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlMETHODRESTRICTION_OnItemSelect);

						
			rowCollectionControlMETHODRESTRICTION.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlMETHODRESTRICTION_OnLanguageChanged);

			// Passes the manager's multi-language setting in addition to the flags used by the
			// constructor's Localize call.
			this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// In the synchronous path OnEnd_Loading runs inside this lock; in the worker path it
			// only queues a BeginInvoke.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}		



		/// <summary>
		/// Creates a fresh resource manager on each call; only the label depends on
		/// LocalizeInterface, while the grid always gets the resource set and the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONControlOnTab));
			
			if (localizeParameters.LocalizeInterface)
			{
				
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");

				
			}
			rowCollectionControlMETHODRESTRICTION.InterfaceResourceSet = resources;
			rowCollectionControlMETHODRESTRICTION.Localize(localizeParameters);
		}



		/// <summary>
		/// This handler and the following ones re-raise one grid event each through the base Rise_
		/// method of the same name, passing the argument object on unchanged.
		/// </summary>
		private void rowCollectionControlMETHODRESTRICTION_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// The sender is the inner grid; the cast throws InvalidCastException if a sender does
			// not implement IRowCollectionControl.
			Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			// The same cancel argument object reaches the base, so whatever a listener sets on it
			// is on the object the grid raised.
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl) sender, e); 
		}

		private void rowCollectionControlMETHODRESTRICTION_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		private void rowCollectionControlMETHODRESTRICTION_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		

		
		/// <summary>
		/// Обработчик выбора действия над строкой коллекции после метода public virtual FormState AddRow(Row row).
		/// </summary>
		/// <param name="row"> Созданная строка типа METHODRESTRICTION.</param>
		/// <param name="result">Результат выбора действия.</param> 
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The result of the add dialog is handed to the grid, which owns the row being added.
			rowCollectionControlMETHODRESTRICTION.FinishAdd(row, result);
		}
		
        /// <summary>
        /// Обработчик выбора действия над строкой коллекции после метода public virtual FormState EditRow(Row row).
        /// </summary>
        /// <param name="row"> Просматриваемая или редактируемая строка типа METHODRESTRICTION.</param>
		/// <param name="result">Результат выбора действия.</param> 
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlMETHODRESTRICTION.FinishEdit(row, result);
		}

        /// <summary>
        /// Обработчик выбора действия над строкой коллекции после метода public virtual FormState DeleteRow(RowInfo rowinfo).
        /// </summary>
        /// <param name="rowinfo"> Удаляемая строка типа METHODRESTRICTION.</param>
		/// <param name="result">Результат выбора действия.</param> 
		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlMETHODRESTRICTION.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Смена коллекции строк на указанную.
		/// </summary>
		/// <param name="rowCollection">Коллекция строк.</param>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// Only the inner grid gets the new collection; the inherited rowCollection_ field is
			// not changed here.
			rowCollectionControlMETHODRESTRICTION.ChangeRowCollection(rowCollection);
		}


		protected override void Dispose(bool disposing)
		{
			// Because components is never assigned, only base.Dispose does any work.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds the grid hidden and docked to fill, and the label with its loading text; the
		/// label is added first, so it sits at the front of the z-order, above the grid.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONControlOnTab));
			this.rowCollectionControlMETHODRESTRICTION = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlMETHODRESTRICTION
			// 
			resources.ApplyResources(this.rowCollectionControlMETHODRESTRICTION, "rowCollectionControlMETHODRESTRICTION");
			this.rowCollectionControlMETHODRESTRICTION.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlMETHODRESTRICTION.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlMETHODRESTRICTION.Name = "rowCollectionControlMETHODRESTRICTION";
			this.rowCollectionControlMETHODRESTRICTION.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlMETHODRESTRICTION.TabIndex = 1;
			this.rowCollectionControlMETHODRESTRICTION.Visible = false;
			this.rowCollectionControlMETHODRESTRICTION.ShowEditPanel = false;
			this.rowCollectionControlMETHODRESTRICTION.ExternalRowEditor = true;
			this.rowCollectionControlMETHODRESTRICTION.RowLoadStyle = true;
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
			// METHODRESTRICTIONControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlMETHODRESTRICTION);
			this.Name = "METHODRESTRICTION";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
	
}
