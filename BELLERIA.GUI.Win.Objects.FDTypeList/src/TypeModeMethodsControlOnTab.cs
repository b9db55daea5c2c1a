/*
 * Hosts one row grid for the "TypeModeMethods" type on a tab and delays its setup until ShowData
 * is called, either directly on the caller's thread or through a BackgroundWorker that hands the
 * work back to the UI thread with Invoke. Until setup ends, a "Loading..." label is shown and the
 * grid is hidden; OnEnd_Loading swaps them and sets loaded_, which stops any second setup. The
 * grid's events are re-raised through the base class's Rise_ methods, and Finish and
 * ChangeRowCollection calls are passed down to the grid, so the owner deals only with this
 * control. InitFDControls reads manager_ and documentControl_, so ShowData relies on the
 * constructor having been given both.
 */
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public class TypeModeMethodsControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// The grid that shows and edits the rows; it is created hidden and is made visible only by
        /// OnEnd_Loading.
        /// </summary>
        private RowCollectionControl rowCollectionControlTypeModeMethods;
        /// <summary>
        /// Shows the loading text while setup runs, and the exception message if the background
        /// setup fails.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;
        /// <summary>
        /// Passing a null manager sends the other constructor into its null-manager branch, which
        /// leaves the grid disabled but visible.
        /// </summary>
        public TypeModeMethodsControlOnTab()
        : this((IGUIObjectManager)null, (IDocumentControl)null) { }
        /// <summary>
        /// Created on the first asynchronous ShowData and never replaced, so later asynchronous
        /// calls start no new worker, even after a failed run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set to true only in OnEnd_Loading; ShowData and InitFDControlsIfNotLoaded test it so the
        /// grid is set up and subscribed once.
        /// </summary>
        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;
        public TypeModeMethodsControlOnTab(IGUIObjectManager manager,
            IDocumentControl documentControl)
        : base(manager)
        {
            // Stored before any setup because InitFDControls later reads its Mode for the layout
            // file and passes it to the grid's Init.
            this.documentControl_ = documentControl;
            this.InitializeComponent();
            // Language forwarding and first localization happen only at run time with a real
            // manager; data loading waits for ShowData.
            if (!this.DesignMode && manager != null)
            {
                rowCollectionControlTypeModeMethods.OnLanguageChanged += new GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true,
                false));
            }
            else if (manager == null)
            {
                // Reached with a null manager, even in design mode, so the grid still shows on the
                // design surface but takes no input.
                this.rowCollectionControlTypeModeMethods.Enabled = false;
                this.rowCollectionControlTypeModeMethods.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender,
        GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// The parameterless overload always loads synchronously on the calling thread.
        /// </summary>
        public void ShowData()
        {
            this.ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once loaded, both paths return at once, so repeated tab activations cost nothing.
            if (this.loaded_) return;
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous call while the worker runs or after it has finished finds
                // the field set and does nothing.
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.init_worker_DoWork);
                    this.init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.init_worker_RunWorkerCompleted);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Worker threads do not take the UI thread's culture, so the interface culture is set
            // here. InitFDControls itself touches UI controls, so it is run on the UI thread.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until the UI thread has finished setup, and an exception
            // thrown there is rethrown on the worker, so it reaches RunWorkerCompleted as e.Error.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(this.InitFDControlsIfNotLoaded));
            else
                this.InitFDControlsIfNotLoaded();
        }

        /// <summary>
        /// Rechecks loaded_ on the UI thread, because a synchronous ShowData may have finished
        /// setup while the worker was waiting to invoke.
        /// </summary>
        private void InitFDControlsIfNotLoaded()
        {
            if (!this.loaded_) this.InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure OnEnd_Loading has not run, so the label stays visible with the message
            // and the grid stays hidden.
            if (e.Error != null) this.labelProcessInfo.Text = e.Error.Message;
        }
        public delegate void OnEndHandler();
        /// <summary>
        /// Marshals itself onto the UI thread when needed, since it changes control visibility.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlTypeModeMethods.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Only when this control has focus is it announced as the active row collection
                // control, so an unfocused tab does not take over selection.
                if (this.Focused) base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs on the caller's thread in the synchronized path and on the UI thread through Invoke otherwise.
        /// </summary>
        private void InitFDControls()
        {
            // This name is the key the layout helper uses to find the grid's layout file.
            this.typeName_ = "TypeModeMethods";
            // The layout file depends on the grid layout type, this type name, the document mode,
            // the language code and the session's layout path; its FileName becomes the settings
            // file of both this control and the grid.
            this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
            this.typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            this.SettingsFile = this.layoutHelper_.FileName;
            // Copies this control's ExternalRowEditor setting over the true value set in
            // InitializeComponent.
            this.rowCollectionControlTypeModeMethods.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlTypeModeMethods.SettingsFile = this.layoutHelper_.FileName;

            // The grid reads its interface texts from this control's resources; doLocalize
            // replaces this object on every later localization.
            rowCollectionControlTypeModeMethods.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlOnTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlOnTab));


            // Gives the grid the row collection, GUI manager, document control and read-only and
            // immediate-save flags held by the base class; the event subscriptions below follow,
            // and loaded_ keeps them from being added twice.
            this.rowCollectionControlTypeModeMethods.Init(this.guiManager_, this.rowCollection_,
            this.documentControl_, this.readOnly_, this.immediatelySave_);
            rowCollectionControlTypeModeMethods.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            // Each handler subscribed here only re-raises the grid's event through the matching
            // Rise_ method of the base class, so the owner sees the grid's events as coming from
            // this control.
            this.rowCollectionControlTypeModeMethods.OnAfterSelection += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnAfterSelection);
            this.rowCollectionControlTypeModeMethods.OnAfterAdd += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnAfterAdd);
            this.rowCollectionControlTypeModeMethods.OnAfterDelete += new GUIEvents.RowCollectionRowInfoEventHandler(this.
            rowCollectionControlTypeModeMethods_OnAfterDelete);
            this.rowCollectionControlTypeModeMethods.OnAfterEdit += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnAfterEdit);
            this.rowCollectionControlTypeModeMethods.OnBeforeAdd += new GUIEvents.RowCancelEventHandler(this.
            rowCollectionControlTypeModeMethods_OnBeforeAdd);
            this.rowCollectionControlTypeModeMethods.OnBeforeDelete += new GUIEvents.RowCancelEventHandler(this.
            rowCollectionControlTypeModeMethods_OnBeforeDelete);
            this.rowCollectionControlTypeModeMethods.OnBeforeEdit += new GUIEvents.RowCancelEventHandler(this.
            rowCollectionControlTypeModeMethods_OnBeforeEdit);
            this.rowCollectionControlTypeModeMethods.OnCancelAdd += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnCancelAdd);
            this.rowCollectionControlTypeModeMethods.OnCancelDelete += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnCancelDelete);
            this.rowCollectionControlTypeModeMethods.OnCancelEdit += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnCancelEdit);
            this.rowCollectionControlTypeModeMethods.OnExternalCancelEdit += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalCancelEdit);
            this.rowCollectionControlTypeModeMethods.OnExternalStartEdit += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalStartEdit);
            this.rowCollectionControlTypeModeMethods.OnExternalCancelAdd += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalCancelAdd);
            this.rowCollectionControlTypeModeMethods.OnExternalStartAdd += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalStartAdd);
            this.rowCollectionControlTypeModeMethods.OnExternalCancelView += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalCancelView);
            this.rowCollectionControlTypeModeMethods.OnExternalStartView += new GUIEvents.RowEventHandler(this.
            rowCollectionControlTypeModeMethods_OnExternalStartView);
            this.rowCollectionControlTypeModeMethods.OnAfterRowCollectionSelection += new GUIEvents.RowCollectionEventHandler(this.
            rowCollectionControlTypeModeMethods_OnAfterRowCollectionSelection);
            this.rowCollectionControlTypeModeMethods.OnItemSelect += new GUIEvents.ActiveItemHandler(this.
            rowCollectionControlTypeModeMethods_OnItemSelect);
            this.rowCollectionControlTypeModeMethods.OnLanguageChanged += new GUIEvents.LanguageChanged(this.
            rowCollectionControlTypeModeMethods_OnLanguageChanged);
            // Localizes again now that the grid is set up, this time passing the manager's
            // multi-language setting as well.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true,
                false, this.manager_.MultiLanguage_System));
            // OnEnd_Loading is the last step, so loaded_ turns true and the grid appears only
            // after all subscriptions and localization above have completed.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }
        private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label text is reapplied only when the interface is localized, but the grid always
        /// gets a fresh resource manager and its own Localize call with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlTypeModeMethods.InterfaceResourceSet = resources;
            this.rowCollectionControlTypeModeMethods.Localize(localizeParameters);
        }
        private void rowCollectionControlTypeModeMethods_OnAfterAdd(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlTypeModeMethods_OnAfterDelete(object sender,
        GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            this.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlTypeModeMethods_OnAfterEdit(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlTypeModeMethods_OnAfterRowCollectionSelection(object sender,
        GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl, so this handler expects the event to
            // come from a row collection control such as the inner grid.
            this.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnAfterSelection(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlTypeModeMethods_OnBeforeAdd(object sender,
        GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlTypeModeMethods_OnBeforeDelete(object sender,
        GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlTypeModeMethods_OnBeforeEdit(object sender,
        GUIEvents.RowCancelEventArgument e)
        {
            this.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlTypeModeMethods_OnCancelAdd(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlTypeModeMethods_OnCancelDelete(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlTypeModeMethods_OnCancelEdit(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalCancelAdd(object sender,
        GUIEvents.RowEventArgument e)
        {
            // The external add, edit and view handlers pass the grid as sender so the owner knows
            // which control opened the external editor.
            this.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalCancelEdit(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalCancelView(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalStartAdd(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalStartEdit(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnExternalStartView(object sender,
        GUIEvents.RowEventArgument e)
        {
            this.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeMethods_OnItemSelect(object sender,
        GUIEvents.ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlTypeModeMethods_OnLanguageChanged(object sender,
        GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The owner calls this when an external add ends; the result goes to the grid that started
        /// the add.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTypeModeMethods.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTypeModeMethods.FinishEdit(row, result);
        }

        /// <summary>
        /// Delete completion is passed on with row info rather than a row, matching the grid's
        /// delete events.
        /// </summary>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            this.rowCollectionControlTypeModeMethods.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid receives the new collection; this control's own rowCollection_ field is
        /// not changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.rowCollectionControlTypeModeMethods.ChangeRowCollection(rowCollection);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are disposed by the
            // base class through its Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid hidden and the label with its loading text; the label is added first, so
        /// it sits in front of the docked grid in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlOnTab));
            this.rowCollectionControlTypeModeMethods = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlTypeModeMethods
            // 
            resources.ApplyResources(this.rowCollectionControlTypeModeMethods, "rowCollectionControlTypeModeMethods");
            this.rowCollectionControlTypeModeMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlTypeModeMethods.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlTypeModeMethods.Name = "rowCollectionControlTypeModeMethods";
            this.rowCollectionControlTypeModeMethods.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlTypeModeMethods.TabIndex = 1;
            this.rowCollectionControlTypeModeMethods.Visible = false;
            this.rowCollectionControlTypeModeMethods.ShowEditPanel = false;
            this.rowCollectionControlTypeModeMethods.ExternalRowEditor = true;
            this.rowCollectionControlTypeModeMethods.RowLoadStyle = true;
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
            // TypeModeMethods
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlTypeModeMethods);
            this.Name = "TypeModeMethods";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
