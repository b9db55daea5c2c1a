/*
 * Hosts one RowCollectionControl grid for INSTANCEVALIDATOR rows and shows a loading label until
 * that grid is set up. The constructor builds the child controls, localizes them and hooks
 * language changes when a manager is given. ShowData then runs InitFDControls, either on the
 * calling thread or on a BackgroundWorker. InitFDControls builds a LayoutHelper, points the grid
 * at its settings file, initializes the grid with the row collection and document control,
 * subscribes to its events, localizes, and ends in OnEnd_Loading, which swaps the label for the
 * grid and sets loaded_. Grid events are re-raised from this control, and the Finish and
 * ChangeRowCollection overrides pass calls back down to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BllDocument = BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Objects.OBJECTTYPE;

using RC = BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Wraps the grid so that the owner only deals with this control: events flow up through the
	/// Rise_ methods of the base class, and completion calls flow down to the grid.
	/// </summary>
	public class INSTANCEVALIDATORControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Вспомогательный объект для создания макета интерфейса DocumentBase.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;

		/// <summary>
		/// Указывает, загружен ли документ в контрол.
		/// </summary>
		private bool loaded_ = false;

		#region constructors

				/// <summary>
				/// Chains with a null manager and document control, so the constructor takes its
				/// manager == null branch and leaves the grid disabled.
				/// </summary>
				public INSTANCEVALIDATORControlOnTab():
			this(null, null)
		{
		}
				/// <summary>
				/// Created at most once per instance; while it is non-null, a later asynchronous
				/// ShowData starts nothing new, even if the first load has not yet reached
				/// OnEnd_Loading.
				/// </summary>
				private BackgroundWorker init_worker = null;

		public  INSTANCEVALIDATORControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl):
			base(manager)
		{
			// Stored before anything else because InitFDControls later reads its Mode and passes
			// it to the grid.
			documentControl_ = documentControl;
			// Must run before the subscription below, since it creates the grid; the grid starts
			// hidden and the loading label visible.
			InitializeComponent();
			// When DesignMode is true but a manager is given, neither branch runs and the grid
			// keeps the hidden state set by InitializeComponent.
			if ((!DesignMode) && (manager != null))
			{
				
				rowCollectionControlINSTANCEVALIDATOR.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

				Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

									
			}
			else
				if (manager == null)
				{
					// Without a manager no load can finish, so the grid is shown but disabled in
					// place of the loading label state.
					rowCollectionControlINSTANCEVALIDATOR.Enabled = false;
					rowCollectionControlINSTANCEVALIDATOR.Visible = true;
				}
		}
		#endregion constructors

		#region Member variables
				private IContainer components = null;
		#endregion Member variables

		#region Event handlers
		private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			// Forwards the grid's language change to listeners of this control with the original
			// sender.
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion Event handlers
		
		#region public methods
		/// <summary>
		/// Возвращает логическое значение, указывающее, загружен ли документ в контрол.
		/// </summary>
		public bool Loaded
		{
			get
			{
				// Becomes true only inside OnEnd_Loading, after the grid has been initialized and
				// made visible.
				return loaded_;
			}
		}

		/// <summary>
		/// Синхронизированная после создания инициализация.
		/// </summary>
		public void ShowData()
		{
			// The parameterless form always loads on the calling thread.
			ShowData(true);
		}

		/// <summary>
		/// Инициализация после создания.
		/// </summary>
		/// <param name="synchronized">Синхронизированная ли инициализация.</param>
		public void ShowData(bool synchronized)
		{
			// Once loading has finished, repeated calls return at once, so event handlers are
			// never subscribed a second time through this path.
			if (loaded_)
				return;

			if (synchronized)
			{
				// Runs the whole setup, including OnEnd_Loading, before ShowData returns.
				InitFDControls();
			}
			else
			{
				if (init_worker == null)
				{
					// The worker has no RunWorkerCompleted handler; the end of loading is
					// signalled by OnEnd_Loading from inside InitFDControls.
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
		
		#endregion public methods

		#region private methods
		/// <summary>
		/// Асинхронная инициализация учитывая выбранный язык. Работает без создания контролов.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A worker thread does not share the UI thread's culture, so the manager's interface
			// culture is set here; InitFDControls later reads Application.CurrentCulture for
			// localization and builds resource managers whose lookups depend on the thread UI
			// culture.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		/// <summary>
		/// Обработка окончания загрузки данных.
		/// </summary>
		private void OnEnd_Loading()
		{
			// True on the BackgroundWorker path; Invoke blocks the worker until the UI thread has
			// run this method again.
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d, new object[] { });
			}
			else
			{
				// Swaps the loading label for the grid and only then marks the control as loaded.
				labelProcessInfo.Visible = false;
				rowCollectionControlINSTANCEVALIDATOR.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Announces this control as the active row collection only when it already has
				// focus, so a load finishing in the background does not claim selection.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		
		/// <summary>
		/// Used only to marshal OnEnd_Loading onto the UI thread.
		/// </summary>
		public delegate void OnEndHandler();


		#endregion private methods

		#region protected methods
		/// <summary>
		/// Загрузка полей и макетов.
		/// </summary>
		private void InitFDControls()
		{
			// The type name selects, together with the document mode, language code and layout
			// path, which grid layout file the LayoutHelper resolves.
			typeName_ = "INSTANCEVALIDATOR";
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

			#region макеты

						// This control and the grid are both given the same layout file name from
						// the helper.
						SettingsFile = layoutHelper_.FileName;

						// Passes this control's ExternalRowEditor setting down to the grid.
						rowCollectionControlINSTANCEVALIDATOR.ExternalRowEditor = ExternalRowEditor;

			#endregion макеты
			
			rowCollectionControlINSTANCEVALIDATOR.SettingsFile = layoutHelper_.FileName;
			rowCollectionControlINSTANCEVALIDATOR.InterfaceResourceSet = new ComponentResourceManager(typeof(INSTANCEVALIDATORControlOnTab));

			ComponentResourceManager resources = new ComponentResourceManager(typeof(INSTANCEVALIDATORControlOnTab));
						// The settings file and resource set are assigned above, before Init is
						// called; the grid receives the read-only and immediate-save settings held
						// by the base class.
						rowCollectionControlINSTANCEVALIDATOR.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, immediatelySave_);
						rowCollectionControlINSTANCEVALIDATOR.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);


						rowCollectionControlINSTANCEVALIDATOR.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnAfterSelection);
			rowCollectionControlINSTANCEVALIDATOR.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnAfterAdd);
			rowCollectionControlINSTANCEVALIDATOR.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnAfterDelete);
			rowCollectionControlINSTANCEVALIDATOR.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnAfterEdit);
			rowCollectionControlINSTANCEVALIDATOR.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnBeforeAdd);
			rowCollectionControlINSTANCEVALIDATOR.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnBeforeDelete);
			rowCollectionControlINSTANCEVALIDATOR.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnBeforeEdit);
			rowCollectionControlINSTANCEVALIDATOR.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnCancelAdd);
			rowCollectionControlINSTANCEVALIDATOR.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnCancelDelete);
			rowCollectionControlINSTANCEVALIDATOR.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnCancelEdit);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelEdit);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalStartEdit);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelAdd);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalStartAdd);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelView);
			rowCollectionControlINSTANCEVALIDATOR.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnExternalStartView);
			// The handlers subscribed here each re-raise the matching event from this control, so
			// owners subscribe to this control instead of the inner grid.
			rowCollectionControlINSTANCEVALIDATOR.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlINSTANCEVALIDATOR_OnAfterRowCollectionSelection);
			rowCollectionControlINSTANCEVALIDATOR.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlINSTANCEVALIDATOR_OnItemSelect);
			rowCollectionControlINSTANCEVALIDATOR.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlINSTANCEVALIDATOR_OnLanguageChanged);
			
			((IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// OnEnd_Loading runs while this instance is locked; on the worker path the lock stays
			// held until the UI thread has finished the marshalled call.
			lock (this)
			{
				OnEnd_Loading();
			}
						
		}
		// Вызов события кликов по элементу интерфейса.
		void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Re-raises a click on an interface element of the grid as this control's item
			// selection.
			Rise_OnItemSelect(e);
		}
		
		/// <summary>
		/// Локализует интерфейс.
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации.</param>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// A new resource manager is built on each call, so lookups use the culture of the
			// thread running the localization.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(INSTANCEVALIDATORControlOnTab));
			
			// The label text is reapplied only for interface localization, while the grid always
			// receives the resource set and the parameters.
			if (localizeParameters.LocalizeInterface)
			{
				resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
			}
			
			rowCollectionControlINSTANCEVALIDATOR.InterfaceResourceSet = resources;
			rowCollectionControlINSTANCEVALIDATOR.Localize(localizeParameters);
			
		}
		
		// Обработчики событий контролов
		private void rowCollectionControlINSTANCEVALIDATOR_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Each handler below passes the grid's argument unchanged to the matching Rise_
			// method, so cancel flags set by outer listeners reach the grid through the same
			// argument object.
			Rise_OnAfterAdd((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			// The sender is cast to IRowCollectionControl, so these handlers expect only the grid
			// as sender; any other sender would make the cast throw.
			Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// The external start and cancel events carry the grid as sender so that the owner
			// knows which collection control opened or closed the external editor.
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect((e));
		}
		private void rowCollectionControlINSTANCEVALIDATOR_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion protected methods

		#region overrides
				public override void FinishAdd(IRow row, DialogResult result)
		{
			// Passes the owner's result for an add back to the grid; the edit and delete overrides
			// below do the same.
			rowCollectionControlINSTANCEVALIDATOR.FinishAdd(row, result);
		}
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlINSTANCEVALIDATOR.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlINSTANCEVALIDATOR.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// Only the grid receives the new collection; this method assigns no field of this
			// control.
			rowCollectionControlINSTANCEVALIDATOR.ChangeRowCollection(rowCollection);

		}

		/// <summary>
		/// Освобождает используемые ресурсы.
		/// </summary>
		/// <param name="disposing">Освобождать ли управляемые ресурсы.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes components only when called from Dispose; disposal of the controls in
			// Controls is left to base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion overrides
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(INSTANCEVALIDATORControlOnTab));
            this.rowCollectionControlINSTANCEVALIDATOR = new BELLERIA.GUI.Win.RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            base.SuspendLayout();
            resources.ApplyResources(this.rowCollectionControlINSTANCEVALIDATOR, "rowCollectionControlINSTANCEVALIDATOR");
            this.rowCollectionControlINSTANCEVALIDATOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlINSTANCEVALIDATOR.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlINSTANCEVALIDATOR.Name = "rowCollectionControlINSTANCEVALIDATOR";
            this.rowCollectionControlINSTANCEVALIDATOR.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlINSTANCEVALIDATOR.TabIndex = 1;
            this.rowCollectionControlINSTANCEVALIDATOR.Visible = false;
            this.rowCollectionControlINSTANCEVALIDATOR.ShowEditPanel = false;
            this.rowCollectionControlINSTANCEVALIDATOR.ExternalRowEditor = true;
            this.rowCollectionControlINSTANCEVALIDATOR.RowLoadStyle = true;
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.labelProcessInfo);
            base.Controls.Add(this.rowCollectionControlINSTANCEVALIDATOR);
            base.Name = "INSTANCEVALIDATOR";
            base.Size = new System.Drawing.Size(639, 362);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Created in InitializeComponent with the base GUIObjectManager; docked to fill, hidden
        /// until OnEnd_Loading, and set to use an external row editor without an edit panel.
        /// </summary>
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlINSTANCEVALIDATOR;
        /// <summary>
        /// Shown at the top left during loading and hidden by OnEnd_Loading.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        #endregion
    }
}
