/*
 * Hosts a row grid on a tab and shows a "Loading..." label until the grid is set up, either right
 * away or through a background worker. ShowData starts loading, and InitFDControls does the setup:
 * it builds a grid layout helper, hands the shared state from the base class to the inner grid and
 * subscribes to the grid's events. OnEnd_Loading then hides the label, shows the grid and sets
 * loaded_, so later ShowData calls do nothing. Most handlers pass the grid's row, selection and
 * language events on through the base class's Rise_ methods. The Finish* and ChangeRowCollection
 * overrides pass calls from the owner down to the grid.
 */
namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Common;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.Resources;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BELLERIA.BLL.Common;
    using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

    public class STDMessageAccRecControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Inner grid. It is created hidden and becomes visible only in OnEnd_Loading, or at once
        /// when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlSTDMessageAccRec;
        /// <summary>
        /// Placeholder shown while loading. OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;
        public STDMessageAccRecControlOnTab() : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData call. While it is non-null, later
        /// asynchronous calls start no second worker. It is reset to null only after a failed run.
        /// </summary>
        private BackgroundWorker init_worker = null;

        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only in OnEnd_Loading. Once true, both ShowData overloads return at once.
        /// </summary>
        private bool loaded_ = false;

        #region Designer

        private IContainer components = null;
        /// <summary>
        /// With a manager, and outside design mode, the grid's language changes are passed on and
        /// the control is localized to the application culture. With no manager, as in the
        /// parameterless constructor, the grid is shown but disabled and no data is loaded.
        /// </summary>
        public STDMessageAccRecControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                rowCollectionControlSTDMessageAccRec.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlSTDMessageAccRec.Enabled = false;
                rowCollectionControlSTDMessageAccRec.Visible = true;
            }

        }

        #endregion

        /// <summary>
        /// Passes the grid's language change on with the original sender.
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
        /// A true argument runs InitFDControls on the calling thread. A false argument runs it
        /// through a BackgroundWorker, so the call returns before the grid is ready. Callers can
        /// check Loaded to find out when loading is done.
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
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The interface culture is set on the worker thread. If the control's handle already
        /// exists, InvokeRequired is true and InitFDControls runs on the UI thread. If not, it runs
        /// here, on the worker thread, under the culture set above.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load releases the worker so a later ShowData call can start loading again.
            if (e.Error != null)
                init_worker = null;
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Re-invokes itself on the UI thread when needed, because it changes control visibility.
        /// The Invoke call passes null arguments, since the delegate takes no parameters.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                STDMessageAccRecControlOnTab.OnEndHandler del = new STDMessageAccRecControlOnTab.OnEndHandler(OnEnd_Loading);
                this.Invoke(del, (object[])null);
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlSTDMessageAccRec.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Only when this control has focus does it announce itself as the active row
                // collection control, once the grid is ready.
                if (this.Focused)
                    base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

            }
        }

        /// <summary>
        /// Order matters here. The type name must be set before the LayoutHelper is built, and the
        /// grid needs its settings file, editor mode and resources before Init. Event subscriptions
        /// come after Init, and OnEnd_Loading comes last so that loaded_ turns true only once
        /// everything is wired. Loading is guarded only by ShowData's loaded_ check, so a direct
        /// second call would subscribe every handler again.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "STDMessageAccRec";
            // The layout file depends on the document's mode, the system language code and the
            // session's layout folder. Its file name becomes the settings file for both this
            // control and the grid.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the designer's true value with the editor setting held by the base class.
            rowCollectionControlSTDMessageAccRec.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSTDMessageAccRec.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlSTDMessageAccRec.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlOnTab));
            // Hands the base class's manager, row collection, document control, read-only flag and
            // immediate-save flag to the grid.
            rowCollectionControlSTDMessageAccRec.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)rowCollectionControlSTDMessageAccRec).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            this.rowCollectionControlSTDMessageAccRec.OnAfterSelection += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnAfterSelection);
            this.rowCollectionControlSTDMessageAccRec.OnAfterAdd += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnAfterAdd);
            this.rowCollectionControlSTDMessageAccRec.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDMessageAccRec_OnAfterDelete);
            this.rowCollectionControlSTDMessageAccRec.OnAfterEdit += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnAfterEdit);
            this.rowCollectionControlSTDMessageAccRec.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlSTDMessageAccRec_OnBeforeAdd);
            this.rowCollectionControlSTDMessageAccRec.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlSTDMessageAccRec_OnBeforeDelete);
            this.rowCollectionControlSTDMessageAccRec.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlSTDMessageAccRec_OnBeforeEdit);
            this.rowCollectionControlSTDMessageAccRec.OnCancelAdd += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnCancelAdd);
            this.rowCollectionControlSTDMessageAccRec.OnCancelDelete += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnCancelDelete);
            this.rowCollectionControlSTDMessageAccRec.OnCancelEdit += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnCancelEdit);
            this.rowCollectionControlSTDMessageAccRec.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalCancelEdit);
            this.rowCollectionControlSTDMessageAccRec.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalStartEdit);
            this.rowCollectionControlSTDMessageAccRec.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalCancelAdd);
            this.rowCollectionControlSTDMessageAccRec.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalStartAdd);
            this.rowCollectionControlSTDMessageAccRec.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalCancelView);
            this.rowCollectionControlSTDMessageAccRec.OnExternalStartView += new RowEventHandler(this.rowCollectionControlSTDMessageAccRec_OnExternalStartView);
            this.rowCollectionControlSTDMessageAccRec.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlSTDMessageAccRec_OnAfterRowCollectionSelection);
            this.rowCollectionControlSTDMessageAccRec.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlSTDMessageAccRec_OnItemSelect);
            this.rowCollectionControlSTDMessageAccRec.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlSTDMessageAccRec_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Takes the instance lock while loading ends, so the end step runs under the same lock
            // as any other code that locks this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The label text is reapplied from resources only when the interface is being localized.
        /// The grid always gets the resource manager and the parameters, so it can localize its own
        /// columns.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlSTDMessageAccRec.InterfaceResourceSet = resources;
            rowCollectionControlSTDMessageAccRec.Localize(localizeParameters);
        }




        private void rowCollectionControlSTDMessageAccRec_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl, so this event must come from a row
        /// collection control or the cast throws.
        /// </summary>
        private void rowCollectionControlSTDMessageAccRec_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// Like the other external start and cancel handlers below, this passes the sender along,
        /// so listeners know which grid asked for the external editor.
        /// </summary>
        private void rowCollectionControlSTDMessageAccRec_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDMessageAccRec_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Passes the result of an add done in an external editor down to the grid. The grid's
        /// ExternalRowEditor flag is set, so adding is handled outside the grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlSTDMessageAccRec.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlSTDMessageAccRec.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlSTDMessageAccRec.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Replaces the collection shown by the grid. It does not check loaded_, so it relies on
        /// the grid having been created in InitializeComponent.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlSTDMessageAccRec.ChangeRowCollection(rowCollection);
        }

        #region Designer
        /// <summary>
        /// The components container is disposed only if it was assigned. Child controls are
        /// disposed through the base class.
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
        /// Properties assigned after ApplyResources override the values from resources. The label's
        /// "Loading..." text, for example, holds until doLocalize applies its resources again. The
        /// label is added before the grid, so it stays in front of the docked grid while that grid
        /// is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDMessageAccRecControlOnTab));
            this.rowCollectionControlSTDMessageAccRec = new RowCollectionControl(base.GUIObjectManager);
            this.labelProcessInfo = new Label();
            base.SuspendLayout();

            resources.ApplyResources(rowCollectionControlSTDMessageAccRec, "rowCollectionControlSTDMessageAccRec");
            rowCollectionControlSTDMessageAccRec.Dock = DockStyle.Fill;
            rowCollectionControlSTDMessageAccRec.Location = new Point(0, 0);
            rowCollectionControlSTDMessageAccRec.Name = "rowCollectionControlSTDMessageAccRec";
            rowCollectionControlSTDMessageAccRec.Size = new Size(0x27f, 0x16a);
            rowCollectionControlSTDMessageAccRec.TabIndex = 1;
            rowCollectionControlSTDMessageAccRec.Visible = false;
            rowCollectionControlSTDMessageAccRec.ShowEditPanel = false;
            rowCollectionControlSTDMessageAccRec.ExternalRowEditor = true;
            rowCollectionControlSTDMessageAccRec.RowLoadStyle = true;
            resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            labelProcessInfo.AutoSize = true;
            labelProcessInfo.Location = new Point(15, 15);
            labelProcessInfo.Name = "labelProcessInfo";
            labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            labelProcessInfo.TabIndex = 3;
            labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDMessageAccRec);
            base.Name = "STDMessageAccRec";
            base.Size = new Size(0x27f, 0x16a);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
