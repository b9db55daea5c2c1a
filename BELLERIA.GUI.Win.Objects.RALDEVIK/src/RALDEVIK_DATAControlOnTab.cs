/*
 * Hosts a row-collection grid on a tab and loads it lazily, either on the caller's thread or on a
 * BackgroundWorker, then passes its events and edit calls through. The constructor builds the
 * hidden grid and a "Loading..." label. ShowData later runs InitFDControls, which sets the grid up
 * from a layout file, connects its events to the base class's Rise_ methods, localizes, and ends
 * in OnEnd_Loading. OnEnd_Loading moves to the UI thread, swaps the label for the grid and sets
 * loaded_, after which ShowData returns at once. A failed background load shows the error in the
 * label and clears init_worker so that ShowData can try again.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public class RALDEVIK_DATAControlOnTab : RowCollectionControlBase
    {
        private System.Windows.Forms.Label labelProcessInfo;
        private RowCollectionControlBase rowCollectionControlRALDEVIK_DATA;

        /// <summary>
        /// Null until an asynchronous load starts. It stays set after a successful load, but
        /// loaded_ then stops ShowData first. A failed load resets it to null.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls. Its FileName becomes the settings file for both this control
        /// and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading, on the UI thread, once the grid has been configured and
        /// shown.
        /// </summary>
        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke when it is called from the worker thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Passes a null manager, so the grid is created disabled. InitFDControls would then fail
        /// when it reads documentControl_.Mode.
        /// </summary>
        public RALDEVIK_DATAControlOnTab() : this((IGUIObjectManager)null, (IDocumentControl)null)
        {
        }

        public RALDEVIK_DATAControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();
            // When DesignMode is true and manager is non-null, neither branch runs: no handler is
            // attached and nothing is localized.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlRALDEVIK_DATA.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is still made visible, overriding the hidden state
                // set in InitializeComponent, but it cannot be used.
                rowCollectionControlRALDEVIK_DATA.Enabled = false;
                rowCollectionControlRALDEVIK_DATA.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// True only after OnEnd_Loading has run, which means after a successful load on either
        /// path.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Loads synchronously, on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized false, loading runs on a background worker and the call returns before
        /// the grid is ready; a synchronized call made while that worker runs leaves the load to it.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once a load has finished, every later call, synchronous or not, does nothing.
            if (loaded_)
                return;
            // A synchronous load runs only when no worker exists. If a worker is running, the call
            // falls through both branches and returns with the grid not yet ready.
            if (synchronized && init_worker == null)
            {
                InitFDControls();
            }
            else if (init_worker == null)
            {
                init_worker = new System.ComponentModel.BackgroundWorker();
                init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                init_worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread that does not take the UI thread's culture, so the interface
        /// culture is set first. The Localize call in InitFDControls reads
        /// Application.CurrentCulture on this thread.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// BackgroundWorker raises this on the synchronization context that was current when
        /// RunWorkerAsync was called. When ShowData runs on the UI thread, that means the label can
        /// be written here directly.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed load also releases the worker, so a later ShowData loads again.
            if (e.Error != null)
            {
                // OnEnd_Loading has not run in this case, so the label is still visible and now
                // shows the message instead of "Loading...".
                labelProcessInfo.Text = e.Error.Message;
                init_worker = null;
            }
        }

        /// <summary>
        /// Called at the end of InitFDControls from either thread. It finishes loading by hiding
        /// the label, showing the grid and setting loaded_.
        /// </summary>
        private void OnEnd_Loading()
        {
            // When called from the worker, Invoke re-enters this method on the UI thread and
            // blocks until it returns, so the worker completes only after the grid is shown.
            if (InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                Invoke(handler);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlRALDEVIK_DATA.Visible = true;
                loaded_ = true;
                Refresh();
                // Reports this control as the active item only if it has focus at the moment
                // loading ends.
                if (Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                // Runs last, after the grid has been made visible.
                rowCollectionControlRALDEVIK_DATA.RefreshData();
            }
        }

        /// <summary>
        /// Needs non-null documentControl_ and manager_, because their members are read when the
        /// layout helper is built. It runs on the UI thread for a synchronous load or on the worker
        /// for an asynchronous one.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "RALDEVIK_DATA";
            // The layout file depends on the grid layout type, typeName_, the document mode, the
            // manager's language code and the session's layout path.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;
            rowCollectionControlRALDEVIK_DATA.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlRALDEVIK_DATA.SettingsFile = layoutHelper_.FileName;
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)rowCollectionControlRALDEVIK_DATA).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlOnTab));
            // Init runs after the settings file, row editor and resources have been given to the
            // grid, and before its events are connected below.
            rowCollectionControlRALDEVIK_DATA.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)rowCollectionControlRALDEVIK_DATA).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Each handler below only passes the grid's event on to the matching Rise_ method of
            // this control.
            rowCollectionControlRALDEVIK_DATA.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnAfterSelection);
            rowCollectionControlRALDEVIK_DATA.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnAfterAdd);
            rowCollectionControlRALDEVIK_DATA.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlRALDEVIK_DATA_OnAfterDelete);
            rowCollectionControlRALDEVIK_DATA.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnAfterEdit);
            rowCollectionControlRALDEVIK_DATA.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlRALDEVIK_DATA_OnBeforeAdd);
            rowCollectionControlRALDEVIK_DATA.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlRALDEVIK_DATA_OnBeforeDelete);
            rowCollectionControlRALDEVIK_DATA.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlRALDEVIK_DATA_OnBeforeEdit);
            rowCollectionControlRALDEVIK_DATA.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnCancelAdd);
            rowCollectionControlRALDEVIK_DATA.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnCancelDelete);
            rowCollectionControlRALDEVIK_DATA.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnCancelEdit);
            rowCollectionControlRALDEVIK_DATA.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalCancelEdit);
            rowCollectionControlRALDEVIK_DATA.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalStartEdit);
            rowCollectionControlRALDEVIK_DATA.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalCancelAdd);
            rowCollectionControlRALDEVIK_DATA.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalStartAdd);
            rowCollectionControlRALDEVIK_DATA.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalCancelView);
            rowCollectionControlRALDEVIK_DATA.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlRALDEVIK_DATA_OnExternalStartView);
            rowCollectionControlRALDEVIK_DATA.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlRALDEVIK_DATA_OnAfterRowCollectionSelection);
            rowCollectionControlRALDEVIK_DATA.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlRALDEVIK_DATA_OnItemSelect);
            rowCollectionControlRALDEVIK_DATA.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlRALDEVIK_DATA_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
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
        /// The label's resources are applied only when interface localization is requested. The
        /// grid always receives the resource manager and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)rowCollectionControlRALDEVIK_DATA).InterfaceResourceSet = resources;
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)rowCollectionControlRALDEVIK_DATA).Localize(localizeParameters);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // These passes forward the sender as the IRowCollectionControl, so sender must be the
            // grid control itself.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlRALDEVIK_DATA_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// FinishAdd, FinishEdit, FinishDelete and ChangeRowCollection all hand the call straight
        /// to the grid.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlRALDEVIK_DATA.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlRALDEVIK_DATA.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlRALDEVIK_DATA.FinishDelete(rowinfo, result);
        }

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlRALDEVIK_DATA.ChangeRowCollection(rowCollection);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the check guards against null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid instance comes from BELLERIA.Common.SystemUtils.GetAssembly with
        /// GUIObjectManager as its argument. A result of another type makes the cast to
        /// RowCollectionControlBase throw. The grid starts hidden and the label is added first, so
        /// until loading ends the label is what is seen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlOnTab));
            rowCollectionControlRALDEVIK_DATA = (RowCollectionControlBase)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.ReportPartExtender", "RaldeVikGrid", new object[] { GUIObjectManager });
            labelProcessInfo = new System.Windows.Forms.Label();
            SuspendLayout();
            resources.ApplyResources(rowCollectionControlRALDEVIK_DATA, "rowCollectionControlRALDEVIK_DATA");
            rowCollectionControlRALDEVIK_DATA.Dock = System.Windows.Forms.DockStyle.Fill;
            rowCollectionControlRALDEVIK_DATA.Location = new System.Drawing.Point(0, 0);
            rowCollectionControlRALDEVIK_DATA.Name = "rowCollectionControlRALDEVIK_DATA";
            rowCollectionControlRALDEVIK_DATA.Size = new System.Drawing.Size(639, 362);
            rowCollectionControlRALDEVIK_DATA.TabIndex = 1;
            rowCollectionControlRALDEVIK_DATA.Visible = false;
            resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            labelProcessInfo.AutoSize = true;
            labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            labelProcessInfo.Name = "labelProcessInfo";
            labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            labelProcessInfo.TabIndex = 3;
            labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelProcessInfo);
            Controls.Add(rowCollectionControlRALDEVIK_DATA);
            Name = "RALDEVIK_DATA";
            Size = new System.Drawing.Size(639, 362);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
