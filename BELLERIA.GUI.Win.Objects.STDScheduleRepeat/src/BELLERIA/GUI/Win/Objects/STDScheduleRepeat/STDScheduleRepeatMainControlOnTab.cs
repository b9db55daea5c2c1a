/*
 * Hosts a row-collection grid on a tab and fills it lazily: the grid starts hidden behind a
 * loading label, and ShowData builds it either directly or through a BackgroundWorker that hands
 * the work back to the UI thread. InitFDControls loads the grid's layout file, initializes the
 * grid with the document state held by the base class, and subscribes to the grid's row events.
 * OnEnd_Loading then swaps the label for the grid and sets loaded_, after which ShowData returns
 * at once. Row events from the grid are re-raised through the base class's Rise_ methods, and
 * Finish and ChangeRowCollection calls are passed down to the grid.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeat
{
    public class STDScheduleRepeatMainControlOnTab : RowCollectionControlBase
    {
        public delegate void OnEndHandler();
        private RowCollectionControl rowCollectionControlSTDScheduleRepeatMain;
        private Label labelProcessInfo;

        /// <summary>
        /// Passes null for both arguments, so the instance takes the designer branch of the main
        /// constructor: the grid is shown but disabled, and it is never localized there.
        /// </summary>
        public STDScheduleRepeatMainControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData call and never cleared, so later asynchronous
        /// calls start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only at the end of OnEnd_Loading. Once it is true, ShowData does nothing.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// base(manager) runs before InitializeComponent, which builds the grid from
        /// base.GUIObjectManager. documentControl_ is only stored here and is first read in
        /// InitFDControls.
        /// </summary>
        public STDScheduleRepeatMainControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            // Without a manager, the grid's Visible = false from InitializeComponent is
            // overridden, so the designer shows a disabled grid instead of the loading label.
            if (!this.DesignMode && manager != null)
            {
                rowCollectionControlSTDScheduleRepeatMain.OnLanguageChanged += rowControl_OnLanguageChanged;
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlSTDScheduleRepeatMain.Enabled = false;
                rowCollectionControlSTDScheduleRepeatMain.Visible = true;
            }
        }

        void rowControl_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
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

        /// <summary>
        /// With synchronized true, the grid is built on the calling thread. Otherwise a worker is
        /// started, and the call returns before loading finishes; Loaded tells when it is done.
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
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }

        }

        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread does not take the UI thread's culture, so the interface culture is
            // applied here. InitFDControls itself is marshalled to the UI thread when the control
            // has a handle there, because it changes controls owned by that thread.
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            // Invoke blocks the worker until InitFDControls has finished on the UI thread. If no
            // handle exists yet, InvokeRequired is false and the method runs on the worker thread.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Re-enters itself through Invoke when called off the UI thread, so the label, grid
            // and loaded_ are only changed on the thread that owns them.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                // The label and the grid share the tab, so the label is hidden and the grid is
                // made visible in one step, which keeps the "Loading..." text from showing above
                // the data.
                labelProcessInfo.Visible = false;

                rowCollectionControlSTDScheduleRepeatMain.Visible = true;

                loaded_ = true;
                this.Refresh();

                // Only when this control holds focus does it report itself as the active item,
                // with the IRowCollectionControl type, to listeners of OnItemSelect.
                if (this.Focused)
                    this.Rise_OnItemSelect(
                        new ActiveItemArgument(
                            ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// This runs on the UI thread once the control has a handle, whichever way ShowData is called. It dereferences documentControl_ and
        /// manager_, so a control built with a null manager or document control throws here.
        /// </summary>
        private void InitFDControls()
        {
            // typeName_ must be set before LayoutHelper is built, because it is passed to it.
            // Together with the document mode, the language code and the session's layout path, it
            // picks the grid's settings file.
            this.typeName_ = "STDScheduleRepeatMain";

            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode,
                                              this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);

            // The same layout file name is given to this control and to the inner grid.
            this.SettingsFile = layoutHelper_.FileName;

            // Copies the base class's ExternalRowEditor value to the grid, replacing the true set
            // in InitializeComponent.
            rowCollectionControlSTDScheduleRepeatMain.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSTDScheduleRepeatMain.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlSTDScheduleRepeatMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainControlOnTab));

            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainControlOnTab));

            // Hands the grid the GUI manager, row collection, document control, read-only flag and
            // immediate-save flag held by the base class. The event hookups below only take effect
            // after this point.
            rowCollectionControlSTDScheduleRepeatMain.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            rowCollectionControlSTDScheduleRepeatMain.OnItemSelect += Piece_OnItemSelect;
            rowCollectionControlSTDScheduleRepeatMain.OnAfterSelection += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnAfterSelection);
            rowCollectionControlSTDScheduleRepeatMain.OnAfterAdd += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnAfterAdd);
            rowCollectionControlSTDScheduleRepeatMain.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnAfterDelete);
            rowCollectionControlSTDScheduleRepeatMain.OnAfterEdit += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnAfterEdit);
            rowCollectionControlSTDScheduleRepeatMain.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnBeforeAdd);
            rowCollectionControlSTDScheduleRepeatMain.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnBeforeDelete);
            rowCollectionControlSTDScheduleRepeatMain.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnBeforeEdit);
            rowCollectionControlSTDScheduleRepeatMain.OnCancelAdd += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnCancelAdd);
            rowCollectionControlSTDScheduleRepeatMain.OnCancelDelete += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnCancelDelete);
            rowCollectionControlSTDScheduleRepeatMain.OnCancelEdit += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnCancelEdit);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelEdit);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalStartEdit);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelAdd);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalStartAdd);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalCancelView += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelView);
            rowCollectionControlSTDScheduleRepeatMain.OnExternalStartView += new RowEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnExternalStartView);
            rowCollectionControlSTDScheduleRepeatMain.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlSTDScheduleRepeatMain_OnAfterRowCollectionSelection);
            rowCollectionControlSTDScheduleRepeatMain.OnItemSelect += rowCollectionControlSTDScheduleRepeatMain_OnItemSelect;
            rowCollectionControlSTDScheduleRepeatMain.OnLanguageChanged += rowCollectionControlSTDScheduleRepeatMain_OnLanguageChanged;

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                                                    false, true, false, this.manager_.MultiLanguage_System));

            // Runs the final step while holding this instance's monitor.
            lock (this)
                this.OnEnd_Loading();
        }

        void Piece_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Builds a fresh resource manager on each call. The label is re-localized only when
        /// LocalizeInterface is set, but the grid always gets the resource set and the same
        /// parameters, so the grid follows every localization pass.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlSTDScheduleRepeatMain.InterfaceResourceSet = resources;
            rowCollectionControlSTDScheduleRepeatMain.Localize(localizeParameters);
        }

        /// <summary>
        /// Each handler below re-raises a grid event through the base class unchanged, so owners
        /// subscribe to this control instead of to the inner grid.
        /// </summary>
        void rowCollectionControlSTDScheduleRepeatMain_OnAfterAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterAdd(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            base.Rise_OnAfterDelete(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnAfterEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterEdit(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            base.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnAfterSelection(object sender, RowEventArgument e)
        {
            base.Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// The RowCancelEventArgument the grid raised is passed on as the same object, so a cancel
        /// set by a listener of this control is set on the grid's own argument.
        /// </summary>
        void rowCollectionControlSTDScheduleRepeatMain_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            base.Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnCancelAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelAdd(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnCancelDelete(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelDelete(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The External handlers cast sender to IRowCollectionControl, so they expect the grid,
        /// which implements it, as the sender. Any other sender would throw InvalidCastException
        /// here.
        /// </summary>
        void rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnExternalCancelView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnExternalStartView(object sender, RowEventArgument e)
        {
            base.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        void rowCollectionControlSTDScheduleRepeatMain_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Passes the row and dialog result straight to the grid, which finishes the add.
        /// FinishEdit and FinishDelete work the same way.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDScheduleRepeatMain.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDScheduleRepeatMain.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDScheduleRepeatMain.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the grid receives the new collection. The base rowCollection_ field that
        /// InitFDControls reads is not changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlSTDScheduleRepeatMain.ChangeRowCollection(rowCollection);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the child controls.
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
        /// The grid starts hidden and the label starts visible, so a tab shows only the loading
        /// text until OnEnd_Loading swaps them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatMainControlOnTab));
            this.rowCollectionControlSTDScheduleRepeatMain = new BELLERIA.GUI.Win.RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // rowCollectionControlSTDScheduleRepeatMain
            resources.ApplyResources(this.rowCollectionControlSTDScheduleRepeatMain, "rowCollectionControlSTDScheduleRepeatMain");
            this.rowCollectionControlSTDScheduleRepeatMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDScheduleRepeatMain.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDScheduleRepeatMain.Name = "rowCollectionControlSTDScheduleRepeatMain";
            this.rowCollectionControlSTDScheduleRepeatMain.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDScheduleRepeatMain.TabIndex = 1;
            this.rowCollectionControlSTDScheduleRepeatMain.Visible = false;
            this.rowCollectionControlSTDScheduleRepeatMain.ShowEditPanel = false;
            this.rowCollectionControlSTDScheduleRepeatMain.ExternalRowEditor = true;
            this.rowCollectionControlSTDScheduleRepeatMain.RowLoadStyle = true;

            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";

            // STDScheduleRepeatMainControlOnTab
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDScheduleRepeatMain);
            this.Name = "STDScheduleRepeatMain";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
    }
}
