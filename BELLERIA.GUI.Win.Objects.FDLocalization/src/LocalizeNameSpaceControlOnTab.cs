/*
 * Hosts a grid of LocalizeNameSpace rows inside a tab and passes the grid's row events and the
 * add, edit and delete results between the grid and the control's own listeners. Loading is
 * deferred until ShowData is called. That call either runs InitFDControls on the calling thread or
 * hands it to a single BackgroundWorker. InitFDControls builds the layout helper, initialises the
 * inner grid, subscribes the forwarding handlers and localizes the grid. It then calls
 * OnEnd_Loading, which marshals to the UI thread, hides the loading label, shows the grid and sets
 * loaded_. Until then the grid is hidden and only the label is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.FDLocalization;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	/// <summary>
	/// Control that contains an ListBox of LocalizeNameSpaceRowControl
	/// and handle many "visual events" related to displaying, creating, editing 
	/// deleting objects between the RowCollection and Document
	/// </summary>
	public class LocalizeNameSpaceControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// The grid that does the real work; every Finish*, ChangeRowCollection and localize call
		/// below is delegated to it.
		/// </summary>
		private RowCollectionControl rowCollectionControlLocalizeNameSpace;

        /// <summary>
        /// Placeholder text shown while loading; OnEnd_Loading hides it once the grid has been
        /// initialised.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;
        /// <summary>
        /// With a null manager the main constructor takes its else-if branch, so this instance gets
        /// a disabled grid, no localization and no forwarded language events.
        /// </summary>
        public LocalizeNameSpaceControlOnTab():this(null,null)
		{
		}

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="manager">Parent GUI manager</param>
        /// <param name="documentControl">Parent Document control</param>
        public LocalizeNameSpaceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
		{
            // Stored before InitializeComponent and before any loading, because InitFDControls
            // later reads its Mode to build the layout helper.
            documentControl_ = documentControl;
			InitializeComponent();

            // When the manager is null the grid is only disabled and made visible; event wiring
            // and localization are skipped. When DesignMode is true and a manager is given,
            // neither branch runs.
            if (!DesignMode && manager != null)
			{
				// Hooked here, before loading, so language changes from the grid reach this
				// control's listeners even before ShowData runs.
				rowCollectionControlLocalizeNameSpace.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			}
			else if (manager == null)
			{
                rowCollectionControlLocalizeNameSpace.Enabled = false;
                rowCollectionControlLocalizeNameSpace.Visible = true;
			}
		}

		/// <summary>
		/// Re-raises the grid's language change with the original sender, so listeners see the grid
		/// rather than this control.
		/// </summary>
		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender,e);
		}


        /// <summary>
        /// Created lazily by the first asynchronous ShowData call and never replaced afterwards; a
        /// later asynchronous call after it finishes does not start it again.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls from the type name, document mode, language and layout path; its
        /// FileName becomes the settings file for both this control and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only by OnEnd_Loading on the UI thread; ShowData checks it so the grid is
        /// initialised at most once per successful load.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get { return this.loaded_; }
        }

        /// <summary>
        /// Loads on the calling thread, so the grid is ready when this returns.
        /// </summary>
        public void ShowData()
        {
            this.ShowData(true);
        }

        /// <summary>
        /// Does nothing once loaded or while the worker is still loading. If synchronized is true, initialization runs on the calling
        /// thread. Otherwise a single BackgroundWorker is created and started. A second call while
        /// it is still running finds the worker already set and returns without starting another.
        /// No completion handler is attached: the end of loading is signalled by InitFDControls
        /// through OnEnd_Loading.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (this.loaded_ || (this.init_worker != null && this.init_worker.IsBusy)) return;

            if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, which does not take on the UI thread's culture. The
        /// interface culture is set here first so that resource lookups made during InitFDControls
        /// use the same language as the rest of the interface.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            this.InitFDControls();
        }

        /// <summary>
        /// Delegate type used to re-enter OnEnd_Loading through Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        
        /// <summary>
        /// Can be reached from the worker thread. In that case it calls itself again through
        /// Invoke, which blocks until the UI thread has run the else branch. That way the label,
        /// the grid visibility and loaded_ are only changed on the thread that owns the controls.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlLocalizeNameSpace.Visible = true;
                // Set only after the grid is visible, so a ShowData call that sees Loaded true
                // also finds the grid shown.
                this.loaded_ = true;

                this.Refresh();

                // Announces the grid as the active item only when this control already has focus;
                // otherwise selection is left to later focus events.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

		/// <summary>
		/// Initialize the main rowcollectioncontrol
		/// 
		/// Some methods doesn't require any additional handler in the on implicit;
		/// they raise the specific event alway. It happends with:
		/// 
		/// OnItemSelect,
		/// OnAfterRowCollectionSelection,
		/// OnLanguageChanged
		/// </summary>
		private void InitFDControls()
		{
            // Must be set before the layout helper is built on the next line, which takes
            // typeName_ as its type argument.
            base.typeName_ = "LocalizeNameSpace";

            this.layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
                this.typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            
            // Both this control and the grid point at the same layout file, so grid settings are
            // read from and written to one place.
            this.SettingsFile = this.layoutHelper_.FileName;

            // Copies this control's ExternalRowEditor choice onto the grid, overriding the true
            // value set in InitializeComponent.
            rowCollectionControlLocalizeNameSpace.ExternalRowEditor = this.ExternalRowEditor;
            rowCollectionControlLocalizeNameSpace.SettingsFile = this.layoutHelper_.FileName;
            // The grid reads its interface strings from this control's resources rather than its
            // own.
            rowCollectionControlLocalizeNameSpace.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlOnTab));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlOnTab));

            // Initialises the grid with the base class's manager, row collection, document
            // control, read-only flag and save mode. The handlers below are attached after this
            // call, so events the grid raises during Init are not forwarded.
            rowCollectionControlLocalizeNameSpace.Init(guiManager_, rowCollection_, this.documentControl_, readOnly_, immediatelySave_);
			
			//---------------------------------------------
			
			((IActiveItem)rowCollectionControlLocalizeNameSpace).OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// Each grid event below is bound to a handler that re-raises it through the matching
			// Rise_ method of the base class. Listeners of this control see the grid's add, edit,
			// delete, selection and external-editor events as their own.
			rowCollectionControlLocalizeNameSpace.OnAfterSelection+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnAfterSelection);
			rowCollectionControlLocalizeNameSpace.OnAfterAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnAfterAdd);
			rowCollectionControlLocalizeNameSpace.OnAfterDelete+=new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlLocalizeNameSpace_OnAfterDelete);
			rowCollectionControlLocalizeNameSpace.OnAfterEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnAfterEdit);
			rowCollectionControlLocalizeNameSpace.OnBeforeAdd+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlLocalizeNameSpace_OnBeforeAdd);
			rowCollectionControlLocalizeNameSpace.OnBeforeDelete+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlLocalizeNameSpace_OnBeforeDelete);
			rowCollectionControlLocalizeNameSpace.OnBeforeEdit+=new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlLocalizeNameSpace_OnBeforeEdit);
			rowCollectionControlLocalizeNameSpace.OnCancelAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnCancelAdd);
			rowCollectionControlLocalizeNameSpace.OnCancelDelete+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnCancelDelete);
			rowCollectionControlLocalizeNameSpace.OnCancelEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnCancelEdit);
			rowCollectionControlLocalizeNameSpace.OnExternalCancelEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalCancelEdit);
			rowCollectionControlLocalizeNameSpace.OnExternalStartEdit+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalStartEdit);
			rowCollectionControlLocalizeNameSpace.OnExternalCancelAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalCancelAdd);
			rowCollectionControlLocalizeNameSpace.OnExternalStartAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalStartAdd);
			rowCollectionControlLocalizeNameSpace.OnExternalCancelView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalCancelView);
			rowCollectionControlLocalizeNameSpace.OnExternalStartView+=new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlLocalizeNameSpace_OnExternalStartView);
			rowCollectionControlLocalizeNameSpace.OnAfterRowCollectionSelection+=new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlLocalizeNameSpace_OnAfterRowCollectionSelection);
			rowCollectionControlLocalizeNameSpace.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlLocalizeNameSpace_OnItemSelect);
			rowCollectionControlLocalizeNameSpace.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlLocalizeNameSpace_OnLanguageChanged);
			//---------------------------------------------

            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));

            // The end-of-loading step runs while holding a lock on this instance; on the worker
            // thread it blocks inside Invoke until the UI thread has finished it.
            lock (this)
            {
                this.OnEnd_Loading();
            }
		}

		/// <summary>
		/// Forwards the grid's active-item notification unchanged, so the argument still names the
		/// grid or row control that was selected.
		/// </summary>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}
		
		/// <summary>
		/// Override of ControlLocalizator.doLocalize method
		/// </summary>
		/// <param name="localizeParameters">Parameters to Localize controls</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
            // A new resource manager is built on each call, so a changed Application culture is
            // picked up every time Localize runs.
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlOnTab));

            // The loading label is only re-localized when interface localization is requested; the
            // grid is localized in every case.
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
			
            // The resource set is assigned before Localize so the grid looks up its strings in
            // this control's resources for this call.
            rowCollectionControlLocalizeNameSpace.InterfaceResourceSet = resources;
            rowCollectionControlLocalizeNameSpace.Localize(localizeParameters);
		}
		
		/// <summary>
		/// This handler and the ones that follow it are pure pass-throughs: each re-raises the grid
		/// event through the base class's Rise_ method with the same argument object. Cancel flags
		/// set by outside listeners on the Before* arguments therefore reach the grid that raised
		/// them.
		/// </summary>
		private void rowCollectionControlLocalizeNameSpace_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			this.Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The sender is cast to IRowCollectionControl so listeners receive the grid that changed
		/// its selection; this handler is only attached to the grid, which satisfies the cast.
		/// </summary>
		private void rowCollectionControlLocalizeNameSpace_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			this.Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			this.Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The external-editor events pass the grid as the originating IRowCollectionControl along
		/// with the row argument; the cast relies on this handler being attached only to the grid.
		/// </summary>
		private void rowCollectionControlLocalizeNameSpace_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

		private void rowCollectionControlLocalizeNameSpace_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// Governs the logic to evaluates the additin of a row (object) to the document (Do nothing, Append Object to the Document, Replace an existing object)
		/// </summary>
		/// <param name="row">Object (row) to Add</param>
		/// <param name="result">Dialog result (from RowEditor interface)</param>
		/// <seealso cref="BELLERIA.BLL.Document.IRow"/>
		public override void FinishAdd(BELLERIA.BLL.Document.IRow row,DialogResult result)
		{
            // The grid decides, from the editor's dialog result, whether the row is appended,
            // replaced or discarded.
            this.rowCollectionControlLocalizeNameSpace.FinishAdd(row, result);
		}

		/// <summary>
		/// Governs the logic to evaluates the edition of a row (object) (editywithout touching the Document; Update the object, Replaces the object with another)
		/// </summary>
		/// <param name="row">Object (row) to Edit</param>
		/// <param name="result">Dialog result (fromRowEditor interface)</param>
		/// <seealso cref="BELLERIA.BLL.Document.IRow"/>
		public override void FinishEdit(BELLERIA.BLL.Document.IRow row,DialogResult result)
		{
            // Edit completion is handled entirely by the grid; this control adds no logic of its
            // own.
            this.rowCollectionControlLocalizeNameSpace.FinishEdit(row, result);
		}


		/// <summary>
		/// Governs the logic to evaluates the deletion of a row (object) to the document (Do nothing, Deletes Object, Replaces the object with another)
		/// </summary>
		/// <param name="rowinfo">Row information (or name)</param>
		/// <param name="result">Dialog result (fromRowEditor interface)</param>
		/// <seealso cref="BELLERIA.BLL.Document.IRowCollection.NewRowInfoByExistingRowID"/>
		public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo,DialogResult result)
		{
            // Deletion works on row information rather than a row object, and the grid applies it
            // according to the dialog result.
            this.rowCollectionControlLocalizeNameSpace.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Changes (refreshes) the data being presented.
		/// </summary>
		/// <param name="rowCollection">RowCollection to replace the current one</param>
		/// <seealso cref="BELLERIA.BLL.Document.IRowCollection"/>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
            // Swaps the data shown by the grid; loaded_ and the loading label are not touched.
            this.rowCollectionControlLocalizeNameSpace.ChangeRowCollection(rowCollection);
		}

        #region Código generado por el Diseñador de componentes

		/// <summary>
		/// Clean the resources being used
		/// </summary>
		/// <param name="disposing">True to free resources; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; child controls such as the grid and
			// the label are disposed by the base Control.Dispose.
			if (disposing)
			{
                if (this.components != null)
                {
                    this.components.Dispose();
                }
			}
			base.Dispose(disposing);
		}

        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Método necesario para la compatibilidad con el Diseñador.
        /// No se puede modificar el contenido de este método con el editor de código.
        /// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceControlOnTab));
            this.rowCollectionControlLocalizeNameSpace = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlLocalizeNameSpace
            // 
            resources.ApplyResources(this.rowCollectionControlLocalizeNameSpace, "rowCollectionControlLocalizeNameSpace");
            this.rowCollectionControlLocalizeNameSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlLocalizeNameSpace.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlLocalizeNameSpace.Name = "rowCollectionControlLocalizeNameSpace";
            this.rowCollectionControlLocalizeNameSpace.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlLocalizeNameSpace.TabIndex = 1;
            this.rowCollectionControlLocalizeNameSpace.Visible = false;
            this.rowCollectionControlLocalizeNameSpace.ShowEditPanel = false;
            this.rowCollectionControlLocalizeNameSpace.ExternalRowEditor = true;
            this.rowCollectionControlLocalizeNameSpace.RowLoadStyle = true;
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
            // LocalizeNameSpaceControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlLocalizeNameSpace);
            this.Name = "LocalizeNameSpace";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
