/*
 * Hosts a grid of rows inside a tab and waits to build it until data is asked for. Until then a
 * loading label is shown and the grid stays hidden. ShowData builds the grid once, either on the
 * calling thread or through a background worker that hands the work back to the UI thread.
 * Building reads the layout file, binds the grid to the row collection and settings held by the
 * base class, and wires the grid's events, each passed on unchanged through the base class's Rise
 * methods. Finish, collection-change and localization calls go the other way, from the host down
 * to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;

using BELLERIA.Resources;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using static BELLERIA.BLL.Document.IRow;

using BELLERIA.GUI.Common;

using static BELLERIA.Common.IconManager;


using Microsoft.Reporting.WinForms;

using System.Threading;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    /// <summary>
    /// The grid and label come from InitializeComponent; documentControl_, manager_, guiManager_,
    /// rowCollection_, readOnly_, immediatelySave_ and typeName_ belong to the base class and are
    /// read or set by InitFDControls.
    /// </summary>
    public class STDAccountGroupControlOnTab : RowCollectionControlBase
    {
        #region Fields

        /// <summary>
        /// Created on the first background ShowData call and set back to null only when its work
        /// ends in an error, so a later ShowData can try again.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls from the type name, document mode, language and layouts path;
        /// its file name becomes the settings file of both this control and the grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread; once true, ShowData does nothing.
        /// </summary>
        private bool loaded_ = false;

        private RowCollectionControl rowCollectionControlSTDAccountGroup;
        private System.Windows.Forms.Label labelProcessInfo;
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// With no manager and no document control the constructor leaves the grid shown but
        /// disabled and skips localization; InitFDControls reads both, so ShowData needs the other
        /// constructor.
        /// </summary>
        public STDAccountGroupControlOnTab() : this(null, null)
        {
        }

        /// <summary>
        /// documentControl_ is stored before InitializeComponent, which builds the grid with the
        /// base's GUIObjectManager. With a manager, grid language changes are forwarded from the
        /// start, before any loading, and the control is localized to the current culture at once.
        /// </summary>
        public STDAccountGroupControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            if (!this.DesignMode && manager != null) {
                rowCollectionControlSTDAccountGroup.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if(manager == null)
            {
                ((Control)this.rowCollectionControlSTDAccountGroup).Enabled = false;
                ((Control)this.rowCollectionControlSTDAccountGroup).Visible = true;
            }
        }

        /// <summary>
        /// Passes a grid language change on to this control's listeners; InitFDControls later swaps
        /// it for an equivalent handler.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// True once the first load has finished and the grid has been made visible.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return this.loaded_;
            }
        }

        /// <summary>
        /// Loads on the calling thread and returns after the grid is shown.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true the grid is built at once on the caller's thread; with false a
        /// worker is started and the call returns before loading ends, so Loaded tells when it is
        /// done.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Loading runs at most once. The flag is set only when loading ends, so a call made
            // while the background load runs is skipped.
            if (loaded_ || (this.init_worker != null && this.init_worker.IsBusy)) return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The worker is kept unless loading fails, so repeated background requests while loading
                // is under way start no second load.
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.init_worker_DoWork);
                    this.init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.init_worker_RunWorkerCompleted);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. Its cultures are set to the manager's interface culture, then
        /// the build is marshalled to the UI thread with Invoke, which blocks the worker until the
        /// build finishes; if no marshalling is required, the build runs right here.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            if (this.InvokeRequired) this.Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// An exception thrown by the build arrives here as e.Error; the worker is dropped so
        /// ShowData can start a new one, and the error goes to the application's thread-exception
        /// handler. On success the worker is kept, which blocks further background starts.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Reveals the grid once building ends by hiding the label, showing the grid, marking the
        /// control loaded and repainting. Called from another thread, it re-enters itself on the UI
        /// thread through Invoke.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlSTDAccountGroup.Visible = true;
                loaded_ = true;

                this.Refresh();

                // If this control already has focus, it is announced as the active item now that
                // it holds data.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds the grid's settings and event wiring. The worker runs it on the UI thread once
        /// the control has a handle.
        /// </summary>
        private void InitFDControls()
        {
            // The type name keys the layout file lookup below.
            typeName_ = "STDAccountGroup";

            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            base.SettingsFile = layoutHelper_.FileName;

            // The grid's external-editor flag, set true in InitializeComponent, is replaced here
            // by this control's own setting.
            this.rowCollectionControlSTDAccountGroup.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlSTDAccountGroup.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlSTDAccountGroup.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlOnTab));
            // The grid is bound to the row collection, document control and read-only and
            // immediate-save settings held by the base; the handlers below are attached only after
            // this.
            rowCollectionControlSTDAccountGroup.Init(guiManager_, rowCollection_, documentControl_,readOnly_,immediatelySave_);
            rowCollectionControlSTDAccountGroup.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlSTDAccountGroup.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDAccountGroup_OnAfterSelection);
            this.rowCollectionControlSTDAccountGroup.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnAfterAdd);
            this.rowCollectionControlSTDAccountGroup.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDAccountGroup_OnAfterDelete);
            this.rowCollectionControlSTDAccountGroup.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnAfterEdit);
            this.rowCollectionControlSTDAccountGroup.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroup_OnBeforeAdd);
            this.rowCollectionControlSTDAccountGroup.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroup_OnBeforeDelete);
            this.rowCollectionControlSTDAccountGroup.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroup_OnBeforeEdit);
            this.rowCollectionControlSTDAccountGroup.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnCancelAdd);
            this.rowCollectionControlSTDAccountGroup.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnCancelDelete);
            this.rowCollectionControlSTDAccountGroup.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnCancelEdit);
            this.rowCollectionControlSTDAccountGroup.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalCancelEdit);
            this.rowCollectionControlSTDAccountGroup.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalStartEdit);
            this.rowCollectionControlSTDAccountGroup.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalCancelAdd);
            this.rowCollectionControlSTDAccountGroup.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalStartAdd);
            this.rowCollectionControlSTDAccountGroup.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalCancelView);
            this.rowCollectionControlSTDAccountGroup.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroup_OnExternalStartView);
            this.rowCollectionControlSTDAccountGroup.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDAccountGroup_OnAfterRowCollectionSelection);
            // Piece_OnItemSelect, attached above, is detached again and replaced by a handler that
            // forwards the same way, so each selection is raised only once.
            this.rowCollectionControlSTDAccountGroup.OnItemSelect -= new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlSTDAccountGroup.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlSTDAccountGroup_OnItemSelect);
            // The language handler attached in the constructor is swapped for an equivalent one,
            // leaving one forwarder per language change.
            this.rowCollectionControlSTDAccountGroup.OnLanguageChanged -= new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);
            this.rowCollectionControlSTDAccountGroup.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlSTDAccountGroup_OnLanguageChanged);

            
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            
            // The end of loading runs under a lock on this instance. While it waits on any Invoke, the
            // lock stays held by the caller.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Forwards a grid item selection; it is attached only briefly during InitFDControls.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Local overridable methods
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // A new resource manager is made on each call. The label text is reapplied only when
            // the interface is localized, while the grid always receives the resources and the
            // same parameters.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDAccountGroupControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlSTDAccountGroup.InterfaceResourceSet = resources;
            rowCollectionControlSTDAccountGroup.Localize(localizeParameters);
        }
        #endregion Methods

        /// <summary>
        ///     Rows and RowCollection events
        /// </summary>

        #region Rows and RowCollection events
        private void rowCollectionControlSTDAccountGroup_OnAfterAdd(object sender, RowEventArgument e)
        {
            // Each handler in this region relays a grid event to this control's listeners through
            // the matching base Rise method, passing the same argument object.
            base.Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            base.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnAfterEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl; only the grid is wired to this handler,
            // so the grid is what gets passed on.
            base.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnAfterSelection(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            // The cancel argument raised by the grid is passed on as the same object, so a cancel
            // set by this control's listeners lands on the grid's own argument.
            base.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnCancelAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnCancelDelete(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlSTDAccountGroup_OnCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // As with the other external handlers, the cast relies on the grid being the only
            // sender wired here.
            base.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalCancelView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnExternalStartView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDAccountGroup_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDAccountGroup_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion Rows and RowCollection events
        /// <summary>
        ///     Interface implementation methods
        /// </summary>
        #region Interface implementation methods


        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            // Completion of an add, edit or delete is handed to the grid together with the
            // dialog's result.
            rowCollectionControlSTDAccountGroup.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDAccountGroup.FinishEdit(row, result);
        }
        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDAccountGroup.FinishDelete(rowinfo, result);
        }
        #endregion Interface implementation methods

        /// <summary>
        ///     Override methods
        /// </summary>
        #region Override methods

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Points the grid at another row collection.
            rowCollectionControlSTDAccountGroup.ChangeRowCollection(rowCollection);
        }

        #endregion Override methods

        /// <summary>
        /// Releases designer components, then lets the base dispose the control and its child
        /// controls.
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
        /// Builds the grid docked to fill the control and starts it hidden, with no edit panel and
        /// external row editing, and puts a loading label at the top left. Resource values are
        /// applied first and the explicit settings after them override them. The label is added
        /// first, which places it in front of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupControlOnTab));
            this.rowCollectionControlSTDAccountGroup = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDAccountGroup
            // 
            resources.ApplyResources(this.rowCollectionControlSTDAccountGroup, "rowCollectionControlSTDAccountGroup");
            this.rowCollectionControlSTDAccountGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDAccountGroup.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDAccountGroup.Name = "rowCollectionControlSTDAccountGroup";
            this.rowCollectionControlSTDAccountGroup.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDAccountGroup.TabIndex = 1;
            this.rowCollectionControlSTDAccountGroup.Visible = false;
            this.rowCollectionControlSTDAccountGroup.ShowEditPanel = false;
            this.rowCollectionControlSTDAccountGroup.ExternalRowEditor = true;
            this.rowCollectionControlSTDAccountGroup.RowLoadStyle = true;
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
            // STDAccountGroupControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDAccountGroup);
            this.Name = "STDAccountGroup";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
