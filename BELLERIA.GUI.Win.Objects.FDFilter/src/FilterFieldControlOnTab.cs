/*
 * Hosts a row collection grid for filter field rows and shows a loading label until the grid is
 * built and wired. ShowData builds the grid once, either on the calling thread or through a
 * BackgroundWorker that hands the build back to the UI thread. The shared fields loaded_ and
 * init_worker keep the two paths from building twice. The build picks a grid layout file,
 * initializes the inner control with the document, row collection and edit settings, subscribes to
 * its events, localizes it and swaps the label for the grid. Afterwards the inner control's add,
 * edit, delete, selection, external editor and language events are raised again as this control's
 * own, and host calls to finish an edit or change the row collection are passed down to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;



using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public class FilterFieldControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// The grid that does the real work. It starts hidden and is shown only when loading ends,
        /// or at construction when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlFilterField;
        /// <summary>
        /// Holds the "Loading..." text. It is visible until OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;

        /// <summary>
        /// Null until the first asynchronous ShowData. It is set back to null after a failed
        /// background load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes null for both the manager and the document control, so the grid is shown
        /// disabled. ShowData needs documentControl_, since its Mode is read during the build.
        /// </summary>
        public FilterFieldControlOnTab()
            : this(null, null)
        {
        }
        public FilterFieldControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();

            // When DesignMode is true and a manager is given, neither branch runs and the control
            // is left as InitializeComponent made it.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFilterField.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                // Localizes once to the current application culture at construction.
                // InitFDControls localizes again after the grid is initialized.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
                {
                    // With no manager, the grid is made visible at once but disabled. The loading
                    // label stays visible because OnEnd_Loading is never reached.
                    rowCollectionControlFilterField.Enabled = false;
                    rowCollectionControlFilterField.Visible = true;
                }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set to true only in OnEnd_Loading, on the UI thread, after the grid has been initialized
        /// and shown.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// True once loading has finished. It is never reset, so the grid is built at most once per
        /// control.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            // The parameterless overload loads synchronously.
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // After a successful load, both paths return here, so repeated calls are cheap.
            if (loaded_)
                return;
            // The wait loop pumps messages with Application.DoEvents because the worker builds the
            // grid through Invoke on the UI thread. If messages were not pumped, the worker would
            // block on Invoke and loaded_ would never become true.
            if (synchronized)
            {
                // A background load that is still running is waited for rather than run twice.
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        Application.DoEvents();
            }
            else
            {
                // One worker runs at a time; it is created again only after a failed load. Later
                // asynchronous calls made while it is still running do nothing, because loaded_
                // becomes true only when loading ends.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // DoWork runs on a thread pool thread. RunWorkerCompleted is raised through
                    // the synchronization context in place when the worker starts, which is the UI
                    // thread when ShowData is called from it.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not take the interface culture, so it is set here
            // first. InitFDControls touches the controls, so it runs on the UI thread through
            // Invoke.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls finishes. An exception thrown there is
            // rethrown through Invoke into DoWork, so it reaches RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();

        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success nothing happens here and init_worker is kept. Later calls still return
            // early because loaded_ is already true.
            if (e.Error != null)
            {
                init_worker = null;
                // Raises Application.ThreadException on the UI thread. If no handler is attached,
                // the default exception dialog is shown.
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Parameterless signature used to marshal both InitFDControls and OnEnd_Loading onto the
        /// UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Swaps the loading label for the grid and marks the control loaded. When called from
        /// another thread, it invokes itself on the UI thread first.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlFilterField.Visible = true;

                // Set only after the grid is visible, so a synchronous ShowData waiting in its
                // loop returns to a shown grid.
                loaded_ = true;

                Refresh();
                // Announces this control as the active item only if it already has focus, so
                // listeners learn that the focused item now has data.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Null until InitFDControls runs. It then names the grid layout file used as the settings
        /// file.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Builds the grid once, always on the UI thread. documentControl_ and the managers must be
        /// set because their values are read directly.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FilterField";

            // The layout is a grid layout chosen by the type name "FilterField", the document
            // mode, the language code and the session's layout path.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                                                  manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            // This control and the inner grid both get the same layout file as their settings
            // file.
            SettingsFile = layoutHelper_.FileName;

            // Copies this control's ExternalRowEditor setting, replacing the true set in
            // InitializeComponent.
            rowCollectionControlFilterField.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFilterField.SettingsFile = layoutHelper_.FileName;
            // The grid looks up its interface strings in this control's resources. doLocalize
            // assigns the same kind of resource manager again on each localization.
            rowCollectionControlFilterField.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlOnTab));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlOnTab));

            // The settings file, external editor flag and resource set are assigned above, so they
            // are already in place when Init runs.
            rowCollectionControlFilterField.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // Each event of the inner grid is wired to a handler that raises it again on this
            // control, so outside listeners subscribe only here.
            rowCollectionControlFilterField.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            rowCollectionControlFilterField.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnAfterSelection);
            rowCollectionControlFilterField.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnAfterAdd);
            rowCollectionControlFilterField.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFilterField_OnAfterDelete);
            rowCollectionControlFilterField.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnAfterEdit);
            rowCollectionControlFilterField.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterField_OnBeforeAdd);
            rowCollectionControlFilterField.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterField_OnBeforeDelete);
            rowCollectionControlFilterField.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterField_OnBeforeEdit);
            rowCollectionControlFilterField.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnCancelAdd);
            rowCollectionControlFilterField.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnCancelDelete);
            rowCollectionControlFilterField.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnCancelEdit);
            rowCollectionControlFilterField.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalCancelEdit);
            rowCollectionControlFilterField.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalStartEdit);
            rowCollectionControlFilterField.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalCancelAdd);
            rowCollectionControlFilterField.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalStartAdd);
            rowCollectionControlFilterField.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalCancelView);
            rowCollectionControlFilterField.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterField_OnExternalStartView);
            rowCollectionControlFilterField.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFilterField_OnAfterRowCollectionSelection);
            rowCollectionControlFilterField.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFilterField_OnItemSelect);
            rowCollectionControlFilterField.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFilterField_OnLanguageChanged);

            // Localizes again now that the grid is initialized, this time passing the manager's
            // multi-language system setting.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label text is reapplied only when the interface is being localized. The grid always
        /// gets a fresh resource manager and its own Localize call with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlFilterField.InterfaceResourceSet = resources;
            rowCollectionControlFilterField.Localize(localizeParameters);
        }

        /// <summary>
        /// The handlers from here down each pass the grid's event on through the matching Rise_
        /// method of the base class.
        /// </summary>
        private void rowCollectionControlFilterField_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFilterField_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFilterField_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlFilterField_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The external and collection selection handlers pass the sender on as the source. The
            // cast throws InvalidCastException if the sender does not implement
            // IRowCollectionControl.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlFilterField_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFilterField_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFilterField_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFilterField_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFilterField_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFilterField_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlFilterField_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterField_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFilterField_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region HostControl implementation

        /// <summary>
        /// Returns the external row editor's dialog result for an add to the grid that started it.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterField.FinishAdd(row, result);
        }

        /// <summary>
        /// Same as FinishAdd, for an edit.
        /// </summary>
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterField.FinishEdit(row, result);
        }

        /// <summary>
        /// Same as FinishAdd, for a delete. A delete is identified by row info rather than by a
        /// row.
        /// </summary>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterField.FinishDelete(rowinfo, result);
        }

        #endregion HostControl implementation

        #region RowCollectionHostControl implementation

        /// <summary>
        /// Gives the new collection to the grid only. This control does not refresh anything else.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlFilterField.ChangeRowCollection(rowCollection);
        }

        #endregion RowCollectionHostControl implementation

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Builds the grid hidden and the label visible with "Loading...". Resource values applied
        /// before the explicit settings are overridden by those settings. The grid is created with
        /// the GUI object manager already set by the base constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldControlOnTab));
            this.rowCollectionControlFilterField = new RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.rowCollectionControlFilterField, "rowCollectionControlFilterField");
            this.rowCollectionControlFilterField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFilterField.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFilterField.Name = "rowCollectionControlFilterField";
            this.rowCollectionControlFilterField.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFilterField.TabIndex = 1;
            this.rowCollectionControlFilterField.Visible = false;
            this.rowCollectionControlFilterField.ShowEditPanel = false;
            this.rowCollectionControlFilterField.ExternalRowEditor = true;
            this.rowCollectionControlFilterField.RowLoadStyle = true;
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFilterField);
            this.Name = "FilterField";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
