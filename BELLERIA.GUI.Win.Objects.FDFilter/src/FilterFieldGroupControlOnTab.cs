/*
 * Wraps one RowCollectionControl, the grid that does all the row work, and exposes it as a
 * row-collection control: it loads the grid on the calling thread or through a BackgroundWorker,
 * forwards each of the grid's events as its own, and passes external-editor results and collection
 * changes down to it. Loading builds a LayoutHelper, gives its file to the grid, initializes the
 * grid from the base class's collection and flags, subscribes to its events, localizes, and then
 * swaps the "Loading..." label for the grid. The base fields that InitFDControls reads, such as
 * rowCollection_, readOnly_ and immediatelySave_, must hold the data to show before ShowData is
 * called. Once loading ends, loaded_ makes every later ShowData call return at once.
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
// The list control of the FilterFieldGroup part, which FilterFieldGroupControlTab hosts; written in the shape of FilterFieldControlOnTab.
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public class FilterFieldGroupControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// The grid stays hidden until OnEnd_Loading shows it in place of labelProcessInfo.
        /// </summary>
        private RowCollectionControl rowCollectionControlFilterFieldGroup;
        /// <summary>
        /// Shown while loading runs and hidden in OnEnd_Loading.
        /// </summary>
        private Label labelProcessInfo;

        /// <summary>
        /// Stays null until the first asynchronous ShowData call, and goes back to null only after
        /// a failed load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passing nulls takes the constructor's no-manager branch, which leaves the grid visible
        /// but disabled.
        /// </summary>
        public FilterFieldGroupControlOnTab()
            : this(null, null)
        {
        }
        public FilterFieldGroupControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept for InitFDControls, which reads its Mode for the layout helper and hands it to
            // the inner grid.
            documentControl_ = documentControl;
            InitializeComponent();

            // With a manager, the grid's language changes are forwarded before any data is loaded,
            // and the control is localized at once.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFilterFieldGroup.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
                {
                    // Without a manager, nothing is ever loaded, so the grid is shown but disabled
                    // and cannot be used.
                    rowCollectionControlFilterFieldGroup.Enabled = false;
                    rowCollectionControlFilterFieldGroup.Visible = true;
                }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only in OnEnd_Loading, on the UI thread, and never reset in this class, so the
        /// control loads at most once.
        /// </summary>
        private bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// The parameterless form loads on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Example: a synchronous call made while the worker is busy spins Application.DoEvents,
        /// and that pumping also runs the worker's Invoke of InitFDControls on the UI thread. The
        /// loop therefore ends when OnEnd_Loading sets loaded_, or when the worker stops after a
        /// failure.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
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
                    // The handlers are attached before RunWorkerAsync so that completion,
                    // including an error, is always observed.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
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
            // On the worker thread InvokeRequired is normally true, so the whole load runs on the
            // UI thread while the worker only blocks. An exception thrown there comes back through
            // Invoke and reaches RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();

        }

        /// <summary>
        /// A failed load is reported and the worker released, so a later call can load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success nothing is left to do: OnEnd_Loading has already set loaded_ inside
            // InitFDControls, and the worker stays non-null, so no second asynchronous load
            // starts.
            if (e.Error != null)
            {
                init_worker = null;
                // The error goes to the application's thread-exception handling, the same route as
                // an unhandled UI exception.
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// This parameterless delegate serves both Invoke calls, for InitFDControls and for
        /// OnEnd_Loading.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// It marshals itself to the UI thread when needed, so callers on any thread can end the
        /// load.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading), new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlFilterFieldGroup.Visible = true;

                // loaded_ is set only after the grid is visible, and the synchronous wait loop in
                // ShowData watches it.
                loaded_ = true;

                Refresh();
                // The control reports itself as the active item only if it has focus, so a load
                // that ends in the background does not announce a selection.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Created anew by each run of InitFDControls, and its FileName becomes the settings file.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        private void InitFDControls()
        {
            // typeName_ is a base-class field and names the type whose grid layout LayoutHelper
            // looks up.
            typeName_ = "FilterFieldGroup";

            // The helper is built from the grid layout type, the type name, the document control's
            // mode, the language code and the session's layout path. Its FileName then serves as
            // the settings file for both this control and the inner grid.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                                                  manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // This replaces the designer's true with the host's own ExternalRowEditor setting, so
            // it must run before the grid's Init.
            rowCollectionControlFilterFieldGroup.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFilterFieldGroup.SettingsFile = layoutHelper_.FileName;
            // doLocalize assigns the same resource set again each time the control is localized.
            rowCollectionControlFilterFieldGroup.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlOnTab));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlOnTab));

            // The grid receives the base class's GUI manager, collection, read-only and save
            // flags, with this control's document control as its owner.
            rowCollectionControlFilterFieldGroup.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            rowCollectionControlFilterFieldGroup.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Each handler below only re-raises the grid's event. The External* and
            // row-collection-selection handlers cast sender to IRowCollectionControl, so the inner
            // grid is reported as the source, while the others pass only the argument.
            rowCollectionControlFilterFieldGroup.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnAfterSelection);
            rowCollectionControlFilterFieldGroup.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnAfterAdd);
            rowCollectionControlFilterFieldGroup.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFilterFieldGroup_OnAfterDelete);
            rowCollectionControlFilterFieldGroup.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnAfterEdit);
            rowCollectionControlFilterFieldGroup.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterFieldGroup_OnBeforeAdd);
            rowCollectionControlFilterFieldGroup.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterFieldGroup_OnBeforeDelete);
            rowCollectionControlFilterFieldGroup.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFilterFieldGroup_OnBeforeEdit);
            rowCollectionControlFilterFieldGroup.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnCancelAdd);
            rowCollectionControlFilterFieldGroup.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnCancelDelete);
            rowCollectionControlFilterFieldGroup.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnCancelEdit);
            rowCollectionControlFilterFieldGroup.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalCancelEdit);
            rowCollectionControlFilterFieldGroup.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalStartEdit);
            rowCollectionControlFilterFieldGroup.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalCancelAdd);
            rowCollectionControlFilterFieldGroup.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalStartAdd);
            rowCollectionControlFilterFieldGroup.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalCancelView);
            rowCollectionControlFilterFieldGroup.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFilterFieldGroup_OnExternalStartView);
            rowCollectionControlFilterFieldGroup.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFilterFieldGroup_OnAfterRowCollectionSelection);
            rowCollectionControlFilterFieldGroup.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFilterFieldGroup_OnItemSelect);
            rowCollectionControlFilterFieldGroup.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFilterFieldGroup_OnLanguageChanged);

            // After init_worker_DoWork this is the interface culture, which that handler set
            // before loading.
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
        /// The label's text is reapplied only when interface localization is requested, but the
        /// grid always gets the resource set and is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlFilterFieldGroup.InterfaceResourceSet = resources;
            rowCollectionControlFilterFieldGroup.Localize(localizeParameters);
        }

        private void rowCollectionControlFilterFieldGroup_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFilterFieldGroup_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFilterFieldGroup_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region HostControl implementation

        /// <summary>
        /// Results from an external row editor go to the inner grid, which owns the rows being
        /// added, edited or deleted.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterFieldGroup.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterFieldGroup.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlFilterFieldGroup.FinishDelete(rowinfo, result);
        }

        #endregion HostControl implementation

        #region RowCollectionHostControl implementation

        /// <summary>
        /// The grid switches to the new collection; the base class's rowCollection_ field is not
        /// touched here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlFilterFieldGroup.ChangeRowCollection(rowCollection);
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
        /// Resources are applied to each control before its explicit properties are set, so those
        /// later assignments win. The "Loading..." text, for example, holds until doLocalize
        /// applies the labelProcessInfo resources again.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldGroupControlOnTab));
            this.rowCollectionControlFilterFieldGroup = new RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.rowCollectionControlFilterFieldGroup, "rowCollectionControlFilterFieldGroup");
            this.rowCollectionControlFilterFieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFilterFieldGroup.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFilterFieldGroup.Name = "rowCollectionControlFilterFieldGroup";
            this.rowCollectionControlFilterFieldGroup.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFilterFieldGroup.TabIndex = 1;
            this.rowCollectionControlFilterFieldGroup.Visible = false;
            this.rowCollectionControlFilterFieldGroup.ShowEditPanel = false;
            this.rowCollectionControlFilterFieldGroup.ExternalRowEditor = true;
            this.rowCollectionControlFilterFieldGroup.RowLoadStyle = true;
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
            this.Controls.Add(this.rowCollectionControlFilterFieldGroup);
            this.Name = "FilterFieldGroup";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
