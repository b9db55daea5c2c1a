/*
 * Wraps a RowCollectionControl grid in a tab page that shows only a "Loading..." label until
 * ShowData builds the grid. ShowData runs InitFDControls either on the calling thread or on a
 * single BackgroundWorker, whose thread first takes the manager's interface culture.
 * InitFDControls derives the layout settings file, initializes the grid with the base class's row
 * collection and flags, subscribes to the grid's events and ends in OnEnd_Loading. OnEnd_Loading
 * moves to the UI thread through Invoke, swaps the label for the grid and sets the loaded flag.
 * Grid events are re-raised through the base class's Rise_ methods, and the Finish and
 * ChangeRowCollection overrides pass calls the other way, into the grid.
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
    /// Tab page that hosts the grid of FDGenInstallers rows. Loading is deferred until ShowData is
    /// called, and every editing event of the inner grid is re-raised from this control.
    /// </summary>
    public class FDGenInstallersControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
        /// <summary>
        /// Inner grid that does the row display and editing; InitializeComponent creates it hidden
        /// and OnEnd_Loading makes it visible.
        /// </summary>
        private RowCollectionControl rowCollectionControlFDGenInstallers;
        /// <summary>
        /// Placeholder shown while the grid is still hidden; OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        #region Initialization
        /// <summary>
        /// Delegate type used to marshal OnEnd_Loading onto the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created on the first asynchronous ShowData call; once it is non-null, later asynchronous
        /// calls start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Built by InitFDControls from the type name, document mode, language code and layouts
        /// path; its FileName becomes the settings file of both this control and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set to true only inside OnEnd_Loading on the UI thread; from then on ShowData returns
        /// without doing anything.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes null for both the manager and the document control, which leads to the
        /// constructor's null-manager branch; ShowData on such an instance fails, because
        /// InitFDControls reads members of both.
        /// </summary>
        public FDGenInstallersControlOnTab():this((BELLERIA.GUI.Win.IGUIObjectManager)null,(BELLERIA.GUI.Win.IDocumentControl)null)
		{
		}

        public FDGenInstallersControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base(manager)
        {
            // InitFDControls later reads Mode from this document control and hands the control to
            // the grid's Init.
            this.documentControl_ = documentControl;
            this.InitializeComponent();
            // Runtime branch: grid language changes are re-raised from this control, and the
            // interface texts are localized at once with the application's current culture, so the
            // loading label is translated before any data is shown. A design-mode instance with a
            // non-null manager matches neither branch and keeps the designer's hidden grid.
            if (!this.DesignMode && manager != null) {
                this.rowCollectionControlFDGenInstallers.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            } else if (manager == null) {
                // Without a manager the grid cannot be initialized, so it is shown greyed out
                // instead of staying hidden.
                this.rowCollectionControlFDGenInstallers.Enabled = false;
                this.rowCollectionControlFDGenInstallers.Visible = true;
            }
        }

        /// <summary>
        /// Subscribed in the constructor; passes the grid's sender and argument on unchanged.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Reads loaded_, so it stays false while an asynchronous load is still running and becomes
        /// true once OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get { return this.loaded_; }
        }

        /// <summary>
        /// Shorthand for a synchronous load on the calling thread.
        /// </summary>
        public void ShowData() {
            this.ShowData(true);
        }

        /// <summary>
        /// With synchronized true, the whole initialization finishes before the call returns; with
        /// false, it is handed to a background worker and the call returns at once, leaving the
        /// label visible until OnEnd_Loading runs. Example: calling ShowData(false) twice in a row
        /// starts one worker, because the second call finds init_worker already set.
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
        /// Runs on a thread-pool thread, whose culture is independent of the UI thread's, so the
        /// manager's interface culture is applied first; resource lookups and formatting inside
        /// InitFDControls then follow that culture.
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

		private void OnEnd_Loading() {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this same method,
                // which then takes the else branch.
                this.Invoke(new OnEndHandler(this.OnEnd_Loading));
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlFDGenInstallers.Visible = true;
                // Set only after the grid has been made visible, so Loaded does not report true
                // while the label is still on top.
                this.loaded_ = true;
                this.Refresh();
                // When this tab already has focus, it announces itself as the active row
                // collection control as soon as the grid can be used.
                if (Focused) this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
		}
        
        private void InitFDControls() {
            // Set first because it is passed to LayoutHelper below to build the layout file name.
            this.typeName_ = "FDGenInstallers";
            // Both manager_ and documentControl_ are dereferenced here, so an instance built
            // without them fails at this point.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;
            
            // Replaces the value set in InitializeComponent with the base class's own
            // ExternalRowEditor setting.
            this.rowCollectionControlFDGenInstallers.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlFDGenInstallers.SettingsFile = layoutHelper_.FileName;
            // Gives the grid this control's resources for its interface texts; doLocalize replaces
            // this set on every later localization.
            this.rowCollectionControlFDGenInstallers.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlOnTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlOnTab));
            
            // Init receives the row collection and the read-only and immediate-save flags held by
            // the base class; the event subscriptions below come after it.
            this.rowCollectionControlFDGenInstallers.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_); 
            // Every grid event below is routed to a handler that re-raises it from this control,
            // so owners only need to subscribe to this tab.
            this.rowCollectionControlFDGenInstallers.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
			this.rowCollectionControlFDGenInstallers.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnAfterSelection);
			this.rowCollectionControlFDGenInstallers.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnAfterAdd);
			this.rowCollectionControlFDGenInstallers.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlFDGenInstallers_OnAfterDelete);
			this.rowCollectionControlFDGenInstallers.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnAfterEdit);
			this.rowCollectionControlFDGenInstallers.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGenInstallers_OnBeforeAdd);
			this.rowCollectionControlFDGenInstallers.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGenInstallers_OnBeforeDelete);
			this.rowCollectionControlFDGenInstallers.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlFDGenInstallers_OnBeforeEdit);
			this.rowCollectionControlFDGenInstallers.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnCancelAdd);
			this.rowCollectionControlFDGenInstallers.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnCancelDelete);
			this.rowCollectionControlFDGenInstallers.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnCancelEdit);
			this.rowCollectionControlFDGenInstallers.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalCancelEdit);
			this.rowCollectionControlFDGenInstallers.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalStartEdit);
			this.rowCollectionControlFDGenInstallers.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalCancelAdd);
			this.rowCollectionControlFDGenInstallers.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalStartAdd);
			this.rowCollectionControlFDGenInstallers.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalCancelView);
			this.rowCollectionControlFDGenInstallers.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlFDGenInstallers_OnExternalStartView);
			this.rowCollectionControlFDGenInstallers.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlFDGenInstallers_OnAfterRowCollectionSelection);

            // Second localization, now with the manager's multi-language setting; it runs after
            // Init, so the grid being localized already holds its row collection.
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));

            // Loading ends under a lock on this instance, which serializes it with any other code
            // that locks the same object.
            lock (this) {
                this.OnEnd_Loading();
            }
		}

        /// <summary>
        /// Handles the grid's OnItemSelect subscribed in InitFDControls and passes its argument on
        /// unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

		#region Localisation
        /// <summary>
        /// Reached through the base Localize; the loading label is updated only when interface
        /// texts are requested, while the grid always gets a fresh resource set and the same
        /// parameters.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlOnTab));
            // control local
            if (localizeParameters.LocalizeInterface) {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlFDGenInstallers.InterfaceResourceSet = resources;
            this.rowCollectionControlFDGenInstallers.Localize(localizeParameters);
        }
        #endregion

		#region row controls manage
		/// <summary>
		/// Each handler in this region re-raises the grid event of the same name from this control,
		/// with the argument unchanged.
		/// </summary>
		private void rowCollectionControlFDGenInstallers_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDGenInstallers_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDGenInstallers_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// Passes the sender on as an IRowCollectionControl; a sender of another type would throw
		/// InvalidCastException at the cast.
		/// </summary>
		private void rowCollectionControlFDGenInstallers_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
		{
			Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDGenInstallers_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlFDGenInstallers_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlFDGenInstallers_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlFDGenInstallers_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlFDGenInstallers_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlFDGenInstallers_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		/// <summary>
		/// The external start and cancel events for add, edit and view pass the raising grid along,
		/// cast to IRowCollectionControl, so the listener can reach the grid that raised them.
		/// </summary>
		private void rowCollectionControlFDGenInstallers_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDGenInstallers_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

        private void rowCollectionControlFDGenInstallers_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
		#endregion
		
		#region RowCollectionControlBase implementation
        /// <summary>
        /// FinishAdd, FinishEdit and FinishDelete hand the caller's row and DialogResult straight
        /// to the inner grid, with no handling in this control.
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGenInstallers.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGenInstallers.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlFDGenInstallers.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid gets the new collection; the base class's rowCollection_, which
        /// InitFDControls read, is left as it was.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.rowCollectionControlFDGenInstallers.ChangeRowCollection(rowCollection);
        }
		#endregion


        #region Component Designer generated code

        /// <summary>
        /// Stays null, because InitializeComponent adds nothing to it, so Dispose skips it and only
        /// the base cleanup runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when the call comes
            // from a finalizer.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenInstallersControlOnTab));
            this.rowCollectionControlFDGenInstallers = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDGenInstallers
            // 
            resources.ApplyResources(this.rowCollectionControlFDGenInstallers, "rowCollectionControlFDGenInstallers");
            this.rowCollectionControlFDGenInstallers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDGenInstallers.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDGenInstallers.Name = "rowCollectionControlFDGenInstallers";
            this.rowCollectionControlFDGenInstallers.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDGenInstallers.TabIndex = 1;
            this.rowCollectionControlFDGenInstallers.Visible = false;
            this.rowCollectionControlFDGenInstallers.ShowEditPanel = false;
            this.rowCollectionControlFDGenInstallers.ExternalRowEditor = true;
            this.rowCollectionControlFDGenInstallers.RowLoadStyle = true;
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
            // FDGenInstallers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDGenInstallers);
            this.Name = "FDGenInstallers";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
