/*
 * Builds a grid tab lazily: the inner RowCollectionControl starts hidden behind a "Loading..."
 * label and is only set up when ShowData is called. ShowData runs InitFDControls either on the
 * calling thread or on a BackgroundWorker. InitFDControls picks the layout file, calls Init on the
 * grid with the manager, collection and flags held in the base class, subscribes the forwarding
 * handlers and localizes. OnEnd_Loading then swaps the label for the grid on the UI thread and
 * sets loaded_. After that, the Finish methods and ChangeRowCollection go straight to the grid,
 * and the grid's events come back out through the base class Rise_ methods.
 */
namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	using System.Drawing;
	using System.Windows.Forms;
    using System.ComponentModel;

    using BELLERIA.GUI.GUIEvents;

	using BELLERIA.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Win.Common;

    /// <summary>
    /// Tab page that hosts the grid of FDGPARMList rows. Loading is deferred until ShowData is
    /// called, and every editing event of the inner grid is re-raised from this control.
    /// </summary>
    public class FDGPARMListControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
        /// <summary>
        /// Created hidden in InitializeComponent; it becomes visible in OnEnd_Loading, or at once
        /// in the constructor when the manager is null.
        /// </summary>
        private RowCollectionControl rowCollectionControlFDGPARMList;
        /// <summary>
        /// Shows the "Loading..." text until OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        #region Initialization
        /// <summary>
        /// Lets OnEnd_Loading hand itself to Invoke when it is reached from the worker thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created by the first ShowData(false) call and never reset, so at most one background
        /// load is started per instance.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls from the grid layout type, the type name, the document mode, the
        /// language code and the layouts path. Its FileName becomes the settings file of both this
        /// control and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only in OnEnd_Loading; once true, every ShowData call returns without doing
        /// anything.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes null for both manager and document control, which takes the null-manager branch
        /// below. documentControl_ stays null, so InitFDControls would fail on such an instance
        /// because it reads documentControl_.Mode.
        /// </summary>
        public FDGPARMListControlTab():this((BELLERIA.GUI.Win.IGUIObjectManager)null,(BELLERIA.GUI.Win.IDocumentControl)null)
		{
		}

        public FDGPARMListControlTab(BELLERIA.GUI.Win.IGUIObjectManager manager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent and localization; InitFDControls reads its Mode
            // later.
            this.documentControl_ = documentControl;
            this.InitializeComponent();
            // With a manager and outside design mode, the grid's language changes are forwarded
            // and the control is localized once in the current culture. In design mode with a
            // manager, neither branch runs.
            if (!this.DesignMode && manager != null) {
                this.rowCollectionControlFDGPARMList.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            } else if (manager == null) {
                // Without a manager nothing is loaded, so the grid is shown at once but disabled
                // instead of staying hidden behind the label.
                this.rowCollectionControlFDGPARMList.Enabled = false;
                this.rowCollectionControlFDGPARMList.Visible = true;
            }
        }

        /// <summary>
        /// Forwards the grid's language change together with its original sender; the row handlers
        /// below pass only the argument.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// True only after OnEnd_Loading has shown the grid; it reads false while a background load
        /// is still running.
        /// </summary>
        public bool Loaded
        {
            get { return this.loaded_; }
        }

        /// <summary>
        /// Defaults to loading on the calling thread, so the grid is ready when this returns.
        /// </summary>
        public void ShowData() {
            this.ShowData(true);
        }

        /// <summary>
        /// Returns at once if already loaded. With synchronized true, everything runs on the
        /// caller's thread; otherwise a BackgroundWorker does the work and this returns straight
        /// away. A second call with false while the worker is busy starts nothing, because
        /// init_worker is already set.
        /// </summary>
        public void ShowData(bool synchronized) {
            if (this.loaded_) return;
            if (synchronized) {
                this.InitFDControls();
            } else {
                if (this.init_worker == null) {
                    this.init_worker = new BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread, which need not carry the UI thread's culture, so the
        /// manager's interface culture is set first so that resource lookups and formatting inside
        /// InitFDControls follow it. BackgroundWorker holds any exception thrown here for
        /// RunWorkerCompleted, which has no handler in this class, and loaded_ then stays false.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // change thread culture info 
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // init controls
            this.InitFDControls();
        }

		/// <summary>
		/// Reached directly on the UI thread, or from the worker. In the worker case, Invoke runs
		/// this method again on the UI thread and blocks the worker until it returns, so the else
		/// branch only ever runs on the UI thread.
		/// </summary>
		private void OnEnd_Loading() {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(this.OnEnd_Loading));
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlFDGPARMList.Visible = true;
                // Set after the grid is made visible, so Loaded turns true only once the grid is
                // on screen.
                this.loaded_ = true;
                this.Refresh();
                // If the tab already has focus, listeners are told that this control is now the
                // active item, since it now holds data. An unfocused tab raises nothing here.
                if (Focused) this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
		}
        
        /// <summary>
        /// Reads documentControl_, manager_, guiManager_, rowCollection_, readOnly_ and
        /// immediatelySave_, so these must hold their final values before ShowData is called. Init
        /// receives the last five as they are at that moment.
        /// </summary>
        private void InitFDControls() {
            // The type name is the key passed to LayoutHelper on the next line.
            this.typeName_ = "FDGPARMList";
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;
            
            // Replaces the designer's value of true with this control's own ExternalRowEditor
            // setting.
            this.rowCollectionControlFDGPARMList.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlFDGPARMList.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlFDGPARMList.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGPARMListControlTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGPARMListControlTab));
            
            // Handlers are attached only after Init, so nothing the grid raises during Init is
            // forwarded.
            this.rowCollectionControlFDGPARMList.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_); 
            this.rowCollectionControlFDGPARMList.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
			this.rowCollectionControlFDGPARMList.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnAfterSelection);
			this.rowCollectionControlFDGPARMList.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnAfterAdd);
			this.rowCollectionControlFDGPARMList.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlFDGPARMList_OnAfterDelete);
			this.rowCollectionControlFDGPARMList.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnAfterEdit);
			this.rowCollectionControlFDGPARMList.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGPARMList_OnBeforeAdd);
			this.rowCollectionControlFDGPARMList.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGPARMList_OnBeforeDelete);
			this.rowCollectionControlFDGPARMList.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGPARMList_OnBeforeEdit);
			this.rowCollectionControlFDGPARMList.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnCancelAdd);
			this.rowCollectionControlFDGPARMList.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnCancelDelete);
			this.rowCollectionControlFDGPARMList.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnCancelEdit);
			this.rowCollectionControlFDGPARMList.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalCancelEdit);
			this.rowCollectionControlFDGPARMList.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalStartEdit);
			this.rowCollectionControlFDGPARMList.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalCancelAdd);
			this.rowCollectionControlFDGPARMList.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalStartAdd);
			this.rowCollectionControlFDGPARMList.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalCancelView);
			this.rowCollectionControlFDGPARMList.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGPARMList_OnExternalStartView);
			this.rowCollectionControlFDGPARMList.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlFDGPARMList_OnAfterRowCollectionSelection);

            // Second localization, now passing the manager's multi-language flag, after the grid
            // has been initialized.
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));

            // Holds the lock on this instance while loading ends. On the worker path, the Invoke
            // inside OnEnd_Loading keeps the lock held until the UI-thread update has returned.
            lock (this) {
                this.OnEnd_Loading();
            }
		}

        /// <summary>
        /// Subscribed to the grid's OnItemSelect in InitFDControls and passes the argument on
        /// unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

		#region Localisation
        /// <summary>
        /// Builds a fresh resource manager for this type on every call. The label text is reapplied
        /// only when LocalizeInterface is set. The grid always gets the new resource set and the
        /// same parameters, so it localizes by the same flags.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGPARMListControlTab));
            // control local
            if (localizeParameters.LocalizeInterface) {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlFDGPARMList.InterfaceResourceSet = resources;
            this.rowCollectionControlFDGPARMList.Localize(localizeParameters);
        }
        #endregion

		#region row controls manage
		/// <summary>
		/// Each row handler below re-raises through the matching base Rise_ method with the grid's
		/// own argument object, including the cancellable Before events.
		/// </summary>
		private void rowCollectionControlFDGPARMList_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDGPARMList_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDGPARMList_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDGPARMList_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDGPARMList_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlFDGPARMList_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlFDGPARMList_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlFDGPARMList_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlFDGPARMList_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlFDGPARMList_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The external-editor handlers also pass the sender, cast to IRowCollectionControl. The
		/// sender is the inner grid, so listeners receive the grid rather than this tab.
		/// </summary>
		private void rowCollectionControlFDGPARMList_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGPARMList_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

        private void rowCollectionControlFDGPARMList_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
		#endregion
		
		#region RowCollectionControlBase implementation
        /// <summary>
        /// Completes an add on the inner grid with the external editor's dialog result; this tab
        /// keeps no state of its own for it.
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGPARMList.FinishAdd(row, result);
        }

        /// <summary>
        /// Same pass-through as FinishAdd, for an edit.
        /// </summary>
        public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGPARMList.FinishEdit(row, result);
        }

        /// <summary>
        /// Same pass-through, for a delete, identified by its IRowInfo rather than by the row.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGPARMList.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Hands the new collection straight to the grid. rowCollection_ is not changed here, so a
        /// first ShowData after this would still Init the grid with the earlier collection.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.rowCollectionControlFDGPARMList.ChangeRowCollection(rowCollection);
        }
		#endregion


        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose then disposes the
            // child controls.
            if (disposing && components != null)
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
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGPARMListControlTab));
            this.rowCollectionControlFDGPARMList = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDGPARMList
            // 
            resources.ApplyResources(this.rowCollectionControlFDGPARMList, "rowCollectionControlFDGPARMList");
            this.rowCollectionControlFDGPARMList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDGPARMList.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDGPARMList.Name = "rowCollectionControlFDGPARMList";
            this.rowCollectionControlFDGPARMList.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDGPARMList.TabIndex = 1;
            this.rowCollectionControlFDGPARMList.Visible = false;
            this.rowCollectionControlFDGPARMList.ShowEditPanel = false;
            this.rowCollectionControlFDGPARMList.ExternalRowEditor = true;
            this.rowCollectionControlFDGPARMList.RowLoadStyle = true;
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
            // FDGPARMList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDGPARMList);
            this.Name = "FDGPARMList";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
