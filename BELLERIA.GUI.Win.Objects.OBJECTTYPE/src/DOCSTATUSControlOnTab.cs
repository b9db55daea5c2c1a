/*
 * A tab page that shows a grid of DOCSTATUS rows by wrapping one RowCollectionControl, with a
 * "Loading..." label shown until the grid is ready. ShowData starts the load either on the calling
 * thread or on a BackgroundWorker. InitFDControls builds the layout settings, hands the row
 * collection and flags to the inner grid, subscribes to its events and localizes. It then calls
 * OnEnd_Loading, which moves to the UI thread to swap the label for the grid and set loaded_. The
 * handlers forward the inner grid's events through the base Rise_ methods, and FinishAdd,
 * FinishEdit, FinishDelete and ChangeRowCollection pass calls down to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
public class DOCSTATUSControlOnTab : RowCollectionControlBase
    {
        private RowCollectionControl rowCollectionControlDOCSTATUS;
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Passes nulls to the main constructor, so the manager == null branch runs and leaves the
        /// grid disabled.
        /// </summary>
        public DOCSTATUSControlOnTab()
            : this(null, null)
        {
        }
        /// <summary>
        /// Holds the running background load; null means none has started or the last one failed.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only by OnEnd_Loading. Once true, ShowData returns at once, so the grid is set up
        /// one time per instance.
        /// </summary>
        private bool loaded_ = false;
        private System.ComponentModel.IContainer components = null;

        public DOCSTATUSControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base(manager)
        {
            // InitFDControls reads this later, so ShowData needs an instance built with a real
            // document control.
            documentControl_ = documentControl;

            InitializeComponent();

            // Language changes of the inner grid are forwarded only when a manager exists. Without
            // one the grid is disabled, though still marked visible.
            if (!DesignMode && manager != null)
            {
    ((RowCollectionControlBase)rowCollectionControlDOCSTATUS).OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
                       }
            else if (manager == null)
            {
                    ((Control)rowCollectionControlDOCSTATUS).Enabled = false;
        ((Control)rowCollectionControlDOCSTATUS).Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Only a finished load counts here. An asynchronous load that is still running does
            // not stop a synchronous call.
            if (loaded_) return;

            if (synchronized)
            {
                // Runs the whole setup on the caller's thread. OnEnd_Loading still works because
                // it only invokes when InvokeRequired is true.
                InitFDControls();
            }
            else
            {
                // Only one background load runs at a time; while it runs, further asynchronous
                // calls do nothing, and loaded_ stays false until OnEnd_Loading sets it.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A load that ended with an error leaves the page unloaded, so a later call may start it again.
            if (e.Error != null && !loaded_)
                init_worker = null;
        }

        /// <summary>
        /// Runs on a worker thread, which does not take on the UI thread's culture. The three
        /// assignments make resource lookup and the Application.CurrentCulture read in
        /// InitFDControls use the manager's interface culture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        #region OnEnd_Loading
        public delegate void OnEndHandler();
        /// <summary>
        /// May be reached from the worker thread. Invoke re-enters this method on the UI thread and
        /// blocks the worker until the swap is done.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlDOCSTATUS.Visible = true;
                // Set before Refresh and the selection event, so any handler that checks Loaded
                // already sees true.
                loaded_ = true;
                this.Refresh();
                // Only a focused tab reports itself as the active item once its data appear, so a
                // hidden tab that finishes loading does not take the selection.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion

        /// <summary>
        /// Builds the layout, then initializes the inner grid, wires its events and localizes. Only
        /// after those steps does it call OnEnd_Loading. Any exception thrown before that leaves
        /// loaded_ false.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "DOCSTATUS";
            // The layout file comes from the fixed type name, the document control's mode, the
            // language code and the layouts path. The same file becomes this control's
            // SettingsFile and the inner grid's.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, 
                documentControl_.Mode, manager_.LanguageSystemCode,
                manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the true set in InitializeComponent with the base class's own
            // ExternalRowEditor value.
            rowCollectionControlDOCSTATUS.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlDOCSTATUS.SettingsFile = layoutHelper_.FileName;
            // inherit localization
            rowCollectionControlDOCSTATUS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlOnTab));
            // Passes the row collection, the document control and the read-only and immediate-save
            // flags held by the base class.
            rowCollectionControlDOCSTATUS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlDOCSTATUS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);


            // Each subscription is added every time this method runs. Repeated runs are prevented
            // only by the loaded_ and init_worker checks in ShowData.
            rowCollectionControlDOCSTATUS.OnAfterSelection += new RowEventHandler(rowCollectionControlDOCSTATUS_OnAfterSelection);
            rowCollectionControlDOCSTATUS.OnAfterAdd += new RowEventHandler(rowCollectionControlDOCSTATUS_OnAfterAdd);
            rowCollectionControlDOCSTATUS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlDOCSTATUS_OnAfterDelete);
            rowCollectionControlDOCSTATUS.OnAfterEdit += new RowEventHandler(rowCollectionControlDOCSTATUS_OnAfterEdit);
            rowCollectionControlDOCSTATUS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlDOCSTATUS_OnBeforeAdd);
            rowCollectionControlDOCSTATUS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlDOCSTATUS_OnBeforeDelete);
            rowCollectionControlDOCSTATUS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlDOCSTATUS_OnBeforeEdit);
            rowCollectionControlDOCSTATUS.OnCancelAdd += new RowEventHandler(rowCollectionControlDOCSTATUS_OnCancelAdd);
            rowCollectionControlDOCSTATUS.OnCancelDelete += new RowEventHandler(rowCollectionControlDOCSTATUS_OnCancelDelete);
            rowCollectionControlDOCSTATUS.OnCancelEdit += new RowEventHandler(rowCollectionControlDOCSTATUS_OnCancelEdit);
            rowCollectionControlDOCSTATUS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalCancelEdit);
            rowCollectionControlDOCSTATUS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalStartEdit);
            rowCollectionControlDOCSTATUS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalCancelAdd);
            rowCollectionControlDOCSTATUS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalStartAdd);
            rowCollectionControlDOCSTATUS.OnExternalCancelView += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalCancelView);
            rowCollectionControlDOCSTATUS.OnExternalStartView += new RowEventHandler(rowCollectionControlDOCSTATUS_OnExternalStartView);
            rowCollectionControlDOCSTATUS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlDOCSTATUS_OnAfterRowCollectionSelection);
            rowCollectionControlDOCSTATUS.OnItemSelect += new ActiveItemHandler(rowCollectionControlDOCSTATUS_OnItemSelect);
            rowCollectionControlDOCSTATUS.OnLanguageChanged += new LanguageChanged(rowCollectionControlDOCSTATUS_OnLanguageChanged);

            // On the background path, Application.CurrentCulture was just set to the interface
            // culture, so localization follows the manager and not the UI thread's culture.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Holds this instance's monitor while finishing, so another lock on the control waits
            // until the grid has been revealed.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Applies resources to the label only when the interface is to be localized. The inner
        /// grid always gets a fresh resource set and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
                                    rowCollectionControlDOCSTATUS.InterfaceResourceSet = resources;            rowCollectionControlDOCSTATUS.Localize(localizeParameters);
        }

        private void rowCollectionControlDOCSTATUS_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlDOCSTATUS_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlDOCSTATUS_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlDOCSTATUS_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // Passes the inner grid as the source. The cast throws if the sender does not
            // implement IRowCollectionControl.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlDOCSTATUS_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlDOCSTATUS_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlDOCSTATUS_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlDOCSTATUS_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlDOCSTATUS_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlDOCSTATUS_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The external add, edit and view events carry the inner grid as sender so listeners
            // know which grid to answer. The plain row events pass only the argument.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlDOCSTATUS_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlDOCSTATUS_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The inner grid holds the pending row. This control only relays the DialogResult to it,
        /// and the edit and delete calls below work the same way.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlDOCSTATUS.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            rowCollectionControlDOCSTATUS.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlDOCSTATUS.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the inner grid is switched. The base class's rowCollection_ field, which was given
        /// to Init, is not changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlDOCSTATUS.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Disposes only the components container. The child controls in Controls are disposed by
        /// the base Control.Dispose call.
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
        /// The grid starts hidden and filling the control, while the label sits at the top left.
        /// OnEnd_Loading later reverses their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlOnTab));
            this.rowCollectionControlDOCSTATUS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // rowCollectionControlDOCSTATUS
            resources.ApplyResources(this.rowCollectionControlDOCSTATUS, "rowCollectionControlDOCSTATUS");
            this.rowCollectionControlDOCSTATUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlDOCSTATUS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlDOCSTATUS.Name = "rowCollectionControlDOCSTATUS";
            this.rowCollectionControlDOCSTATUS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlDOCSTATUS.TabIndex = 1;
            this.rowCollectionControlDOCSTATUS.Visible = false;
            this.rowCollectionControlDOCSTATUS.ShowEditPanel = false;
            this.rowCollectionControlDOCSTATUS.ExternalRowEditor = true;
            this.rowCollectionControlDOCSTATUS.RowLoadStyle = true;

            // labelProcessInfo
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // DOCSTATUSControlOnTab
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlDOCSTATUS);
            this.Name = "DOCSTATUS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
