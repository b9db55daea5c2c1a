/*
 * Hosts a list of ViewColumn rows on a tab. A docked inner RowCollectionControl does the grid
 * work, and this control shows a loading label until set-up is done. ShowData runs the set-up
 * either on the calling thread or once on a BackgroundWorker. The set-up builds the grid layout
 * file name, hands the base class's collection and settings to the inner grid, subscribes to its
 * events and localizes it. OnEnd_Loading then swaps the label for the grid and sets the Loaded
 * flag on the UI thread. Each subscribed grid event is raised again from this control through the
 * base class's Rise_ methods, and the Finish and ChangeRowCollection calls pass straight down to
 * the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Summary description for ViewColumn.
    /// </summary>
    public class ViewColumnControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless signature matching OnEnd_Loading, so that method can be queued on the UI
        /// thread through BeginInvoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Base name of the grid layout file of the ViewColumn rows; the caller adds the mode and ".xml".
        /// </summary>
        public static string GetDefaultFileName()
        {
            return "ViewColumn";
        }

        /// <summary>
        /// The docked grid that holds and edits the rows; it starts hidden and is shown by
        /// OnEnd_Loading once set-up ends, or by the constructor at once when there is no manager.
        /// </summary>
        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlViewColumn;
        /// <summary>
        /// Shows the loading text until OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;
 		
        /// <summary>
        /// Runs the main constructor with no manager and no document control, which takes the
        /// branch that shows the grid disabled and skips localization.
        /// </summary>
        public ViewColumnControlOnTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// Created on the first asynchronous ShowData and then kept, so later asynchronous calls do
        /// not start a second worker, even before Loaded turns true.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Rebuilt by each InitFDControls from the type name, document mode, language code and
        /// layouts path; its FileName becomes the settings file of both this control and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set to true only in OnEnd_Loading on the UI thread; ShowData returns at once while it is
        /// true.
        /// </summary>
        private bool loaded_ = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Subscribes to the grid's language event and localizes only when a manager is given
        /// outside design mode. With no manager the grid is shown but disabled. With a manager in
        /// design mode neither branch runs, so the grid stays hidden as InitializeComponent left
        /// it.
        /// </summary>
        public ViewColumnControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            this.documentControl_ = documentControl;
            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                this.rowCollectionControlViewColumn.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                this.rowCollectionControlViewColumn.Enabled = false;
                this.rowCollectionControlViewColumn.Visible = true;
            }
        }

        /// <summary>
        /// Attached in the constructor and detached by InitFDControls, which attaches
        /// rowCollectionControlViewColumn_OnLanguageChanged in its place; both pass the sender on
        /// unchanged.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
        /// With synchronized true, set-up runs on the calling thread, and when that is the UI
        /// thread Loaded is already true on return. With false, set-up runs on a worker and the
        /// method returns at once; Loaded turns true later, when OnEnd_Loading reaches the UI
        /// thread.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the manager's interface culture on the worker thread before set-up, so
        /// culture-dependent work there, including the localization in InitFDControls, uses that
        /// culture.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Can be reached from the background worker; the UI changes and the loaded flag must be
        /// applied on the thread that owns the control, so the call re-enters itself through
        /// BeginInvoke.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.BeginInvoke(d);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlViewColumn.Visible = true;

                // Set after the grid is made visible and before the focus check, so listeners
                // reached through Rise_OnItemSelect already see Loaded as true.
                loaded_ = true;

                // Refresh repaints at once, so the grid replaces the loading label without waiting
                // for a later paint.
                this.Refresh();

                // Only a control that holds focus reports itself as the active item, so finishing
                // the load on an unfocused tab does not take the selection.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // Set before the layout helper is built, because the helper receives this name when it
            // forms the layout file name.
            typeName_ = "ViewColumn";

            // create layout helper
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            //rowCollectionControlViewColumn
            this.rowCollectionControlViewColumn.ExternalRowEditor = this.ExternalRowEditor;
            // The grid gets the same layout file as this control. ExternalRowEditor, set just
            // above, takes the base class's value and replaces the true set in
            // InitializeComponent.
            this.rowCollectionControlViewColumn.SettingsFile = layoutHelper_.FileName;
            // The grid takes its interface texts from this control's resources, which are keyed by
            // this type.
            this.rowCollectionControlViewColumn.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnControlOnTab));

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnControlOnTab));

            // Hands the grid the base class's manager, collection, document control, read-only
            // flag and immediate-save flag as they stand now; later changes to the collection
            // reach the grid only through ChangeRowCollection.
            this.rowCollectionControlViewColumn.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            // OnItemSelect gets one handler here, which raises Rise_OnItemSelect once per item
            // selection.
            this.rowCollectionControlViewColumn.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Each event subscribed below is raised again from this control by the matching
            // handler in the Event Handlers region.
            this.rowCollectionControlViewColumn.OnAfterSelection += new RowEventHandler(rowCollectionControlViewColumn_OnAfterSelection);
            this.rowCollectionControlViewColumn.OnAfterAdd += new RowEventHandler(rowCollectionControlViewColumn_OnAfterAdd);
            this.rowCollectionControlViewColumn.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlViewColumn_OnAfterDelete);
            this.rowCollectionControlViewColumn.OnAfterEdit += new RowEventHandler(rowCollectionControlViewColumn_OnAfterEdit);
            this.rowCollectionControlViewColumn.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlViewColumn_OnBeforeAdd);
            this.rowCollectionControlViewColumn.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlViewColumn_OnBeforeDelete);
            this.rowCollectionControlViewColumn.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlViewColumn_OnBeforeEdit);
            this.rowCollectionControlViewColumn.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlViewColumn_OnCancelAdd);
            this.rowCollectionControlViewColumn.OnCancelDelete += new RowEventHandler(rowCollectionControlViewColumn_OnCancelDelete);
            this.rowCollectionControlViewColumn.OnCancelEdit += new RowEventHandler(rowCollectionControlViewColumn_OnCancelEdit);
            this.rowCollectionControlViewColumn.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalCancelEdit);
            this.rowCollectionControlViewColumn.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalStartEdit);
            this.rowCollectionControlViewColumn.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalCancelAdd);
            this.rowCollectionControlViewColumn.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalStartAdd);
            this.rowCollectionControlViewColumn.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalCancelView);
            this.rowCollectionControlViewColumn.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlViewColumn_OnExternalStartView);
            this.rowCollectionControlViewColumn.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlViewColumn_OnAfterRowCollectionSelection);
            // The handler attached in the constructor is removed first, so a language change from
            // the inner list is passed on once.
            this.rowCollectionControlViewColumn.OnLanguageChanged -= new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
            this.rowCollectionControlViewColumn.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlViewColumn_OnLanguageChanged);

            // Localizes a second time now that the grid is initialised, this time also passing the
            // manager's multi-language setting.
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // Holds the lock while finishing; on the worker path the UI work is posted to the UI
            // thread without waiting for it.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        /// <summary>
        /// Passes the grid's argument on unchanged, so the active item named is the one the grid
        /// chose.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // A new resource manager is made on each call and handed to the grid, so the grid's
            // InterfaceResourceSet is replaced each time this control is localized.
            System.ComponentModel.ComponentResourceManager resource_set = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                // The label text is reloaded only when the interface is to be localized; the grid
                // is localized with the same parameters either way.
                resource_set.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlViewColumn.InterfaceResourceSet = resource_set;
            rowCollectionControlViewColumn.Localize(localizeParameters);
        }
        
   		#region Event Handlers
        private void rowCollectionControlViewColumn_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlViewColumn_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlViewColumn_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl and passed on, so listeners see the inner
        /// grid as the source, not this wrapper; a sender of any other type throws
        /// InvalidCastException here.
        /// </summary>
        private void rowCollectionControlViewColumn_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlViewColumn_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlViewColumn_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlViewColumn_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlViewColumn_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlViewColumn_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlViewColumn_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The External handlers cast the sender in the same way, so listeners that open an outside
        /// editor are given the inner grid, and later call FinishAdd or FinishEdit.
        /// </summary>
        private void rowCollectionControlViewColumn_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlViewColumn_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Passes the sender on unchanged, as rowControl_OnLanguageChanged does; after
        /// InitFDControls this is the handler left attached.
        /// </summary>
        private void rowCollectionControlViewColumn_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region IRowCollectionControl implementation

        /// <summary>
        /// Each Finish call passes the row, or row info, and the dialog result straight to the
        /// grid, which completes the operation it raised the External event for.
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlViewColumn.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlViewColumn.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlViewColumn.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// The new collection goes to the grid alone; this method does not assign rowCollection_.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlViewColumn.ChangeRowCollection(rowCollection);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // A true value means an explicit Dispose, so the designer components container is
            // released; base.Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ViewColumnControlOnTab));
            this.rowCollectionControlViewColumn = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlViewColumn
            // 
            resources.ApplyResources(this.rowCollectionControlViewColumn, "rowCollectionControlViewColumn");
            this.rowCollectionControlViewColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlViewColumn.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlViewColumn.Name = "rowCollectionControlViewColumn";
            this.rowCollectionControlViewColumn.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlViewColumn.TabIndex = 1;
            this.rowCollectionControlViewColumn.Visible = false;
            this.rowCollectionControlViewColumn.ShowEditPanel = false;
            this.rowCollectionControlViewColumn.ExternalRowEditor = true;
            this.rowCollectionControlViewColumn.RowLoadStyle = true;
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
            // ViewColumn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlViewColumn);
            this.Name = "ViewColumn";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
