/*
 * Shows one RowCollectionControl grid on a tab, hidden behind a "Loading..." label until
 * InitFDControls builds the grid's layout settings, initializes it with the base class's
 * collection and flags, and subscribes to its events. ShowData starts that load once, either on
 * the caller's thread or on a BackgroundWorker that first switches its thread to the manager's
 * interface culture. At the end of the load, OnEnd_Loading moves to the UI thread, swaps the label
 * for the grid and sets loaded_. After that, each subscribed grid event is re-raised through the
 * base class's Rise_ methods, and the Finish and ChangeRowCollection overrides forward to the
 * grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using static BELLERIA.Common.IconManager;
using BELLERIA.Resources;


using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public class TypeModeControlOnTab : RowCollectionControlBase
    {
        #region Events and handlers

        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke when it is reached from the worker thread.
        /// </summary>
        public delegate void OnEndHandler();

        #endregion

        /// <summary>
        /// Visible while the grid is hidden during loading; OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Created hidden in InitializeComponent; only OnEnd_Loading, or the constructor's
        /// null-manager branch, makes it visible.
        /// </summary>
        private RowCollectionControl rowCollectionControlTypeMode;

        /// <summary>
        /// With a null manager the constructor skips localization and language wiring and shows the
        /// grid disabled.
        /// </summary>
        public TypeModeControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData and kept unless that load fails, which makes
        /// it the marker that a background load was already started.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both the base control
        /// and the grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only inside OnEnd_Loading, on the UI thread, once the grid is wired and visible;
        /// from then on ShowData returns at once.
        /// </summary>
        private bool loaded_ = false;

        private System.ComponentModel.IContainer components = null;

        public TypeModeControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Read only later by InitFDControls for its Mode and for the grid's Init, so a null
            // value fails only when data is shown.
            this.documentControl_ = documentControl;

            // Must run before the subscription below, because it creates the grid that the handler
            // is attached to.
            InitializeComponent();

            // When DesignMode is true and a manager is given, neither branch runs and the grid
            // keeps its hidden, enabled state.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlTypeMode.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            }
            else
                if (manager == null)
                {
                    rowCollectionControlTypeMode.Enabled = false;
                    rowCollectionControlTypeMode.Visible = true;
                }
        }

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            // Defaults to a load on the calling thread.
            ShowData(true);
        }

        /// <summary>
        /// Loads the grid at most once. With synchronized true the work runs on the caller's
        /// thread. Otherwise a BackgroundWorker runs it, and because init_worker is reset only when
        /// a load fails, later asynchronous calls start nothing while a load runs or after it succeeds.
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
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // DoWork runs on a thread-pool thread; the completion handler only looks at
                    // whether that work threw.
                    init_worker.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// A successful load leaves init_worker set, so the guard in ShowData keeps blocking new
        /// workers.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load releases the worker so the next asynchronous ShowData starts again.
            if (e.Error != null)
                init_worker = null;
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not share the UI thread's culture, so these are set before
            // InitFDControls reads resources and localizes.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // From the worker, Invoke runs this method synchronously on the control's thread and
            // blocks the worker until it returns.
            if (this.InvokeRequired == true)
            {
                OnEndHandler OnEnd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(OnEnd, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlTypeMode.Visible = true;
                loaded_ = true;
                Refresh();
                // The item-select notification goes out only when this control already has focus.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // This name is one of the inputs that LayoutHelper uses to choose the layout file.
            typeName_ = "TypeMode";
            this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
                this.typeName_,
                this.documentControl_.Mode,
                manager_.LanguageSystemCode,
                manager_.SessionInfo.PathLayouts);

            // The base control and the grid get the same settings file, so both read one layout.
            base.SettingsFile = this.layoutHelper_.FileName;
            // Overwrites the value of true set in InitializeComponent with the base control's own
            // setting.
            this.rowCollectionControlTypeMode.ExternalRowEditor =
                this.ExternalRowEditor;
            this.rowCollectionControlTypeMode.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlTypeMode.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlOnTab));

            System.ComponentModel.ComponentResourceManager resources =
                new ComponentResourceManager(typeof(TypeModeControlOnTab));

            // Passes base-class fields that must be assigned before ShowData; Init comes before
            // the event wiring below.
            this.rowCollectionControlTypeMode.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)this.rowCollectionControlTypeMode).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Each handler below re-raises the grid's event through the matching Rise_ method of
            // the base class.
            this.rowCollectionControlTypeMode.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnAfterSelection);
            this.rowCollectionControlTypeMode.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnAfterAdd);
            this.rowCollectionControlTypeMode.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlTypeMode_OnAfterDelete);
            this.rowCollectionControlTypeMode.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnAfterEdit);
            this.rowCollectionControlTypeMode.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlTypeMode_OnBeforeAdd);
            this.rowCollectionControlTypeMode.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlTypeMode_OnBeforeDelete);
            this.rowCollectionControlTypeMode.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlTypeMode_OnBeforeEdit);
            this.rowCollectionControlTypeMode.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnCancelAdd);
            this.rowCollectionControlTypeMode.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnCancelDelete);
            this.rowCollectionControlTypeMode.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnCancelEdit);
            this.rowCollectionControlTypeMode.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalCancelEdit);
            this.rowCollectionControlTypeMode.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalStartEdit);
            this.rowCollectionControlTypeMode.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalCancelAdd);
            this.rowCollectionControlTypeMode.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalStartAdd);
            this.rowCollectionControlTypeMode.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalCancelView);
            this.rowCollectionControlTypeMode.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeMode_OnExternalStartView);
            this.rowCollectionControlTypeMode.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlTypeMode_OnAfterRowCollectionSelection);
            this.rowCollectionControlTypeMode.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlTypeMode_OnItemSelect);
            this.rowCollectionControlTypeMode.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlTypeMode_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                false, true, false, manager_.MultiLanguage_System));
            // Runs last, so the grid is shown and loaded_ is set only after it is initialized,
            // wired and localized.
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
        /// Label texts are reapplied only when interface localization is requested; the grid gets
        /// the resource manager and the parameters in every case.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources =
                new ComponentResourceManager(typeof(TypeModeControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            // The grid then localizes itself from this control's resources rather than its own.
            this.rowCollectionControlTypeMode.InterfaceResourceSet = resources;
            this.rowCollectionControlTypeMode.Localize(localizeParameters);
        }

        private void rowCollectionControlTypeMode_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlTypeMode_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlTypeMode_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlTypeMode_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // Passes the sender as the source control; a sender that is not an
            // IRowCollectionControl throws an InvalidCastException here.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlTypeMode_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlTypeMode_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlTypeMode_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlTypeMode_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlTypeMode_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlTypeMode_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The external start and cancel events forward the sending grid along with the row, unlike
        /// the before and after events, which pass only the argument.
        /// </summary>
        private void rowCollectionControlTypeMode_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeMode_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlTypeMode_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The Finish methods hand the row and dialog result straight to the grid, which owns the
        /// pending add, edit or delete.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlTypeMode.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlTypeMode.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlTypeMode.FinishDelete(rowinfo, result);
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Only the grid receives the new collection; the base-class rowCollection_ field is
            // not reassigned here.
            rowCollectionControlTypeMode.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// child controls.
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
        /// The hard-coded values after each ApplyResources call override the values from resources,
        /// including the label's "Loading..." text, until doLocalize applies the label resources
        /// again. The label is added first, so it sits in front of the docked grid.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeModeControlOnTab));
            this.rowCollectionControlTypeMode = new RowCollectionControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlTypeMode
            // 
            resources.ApplyResources(this.rowCollectionControlTypeMode, "rowCollectionControlTypeMode");
            this.rowCollectionControlTypeMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlTypeMode.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlTypeMode.Name = "rowCollectionControlTypeMode";
            this.rowCollectionControlTypeMode.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlTypeMode.TabIndex = 1;
            this.rowCollectionControlTypeMode.Visible = false;
            this.rowCollectionControlTypeMode.ShowEditPanel = false;
            this.rowCollectionControlTypeMode.ExternalRowEditor = true;
            this.rowCollectionControlTypeMode.RowLoadStyle = true;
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
            // TypeMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlTypeMode);
            this.Name = "TypeMode";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
