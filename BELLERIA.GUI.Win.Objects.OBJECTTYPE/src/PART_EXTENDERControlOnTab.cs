/*
 * Hosts one row grid for the PART_EXTENDER type on a tab, with a "Loading..." label that stays on
 * screen until the grid is set up. ShowData starts set-up either directly or through a
 * BackgroundWorker that marshals it back to the UI thread. InitFDControls wires the grid to the
 * document's rows and layout file, subscribes to its events and localises it, then OnEnd_Loading
 * swaps the label for the grid and sets loaded_. After that, the tab re-raises the grid's events
 * through the base class's Rise_ methods and hands Finish*, ChangeRowCollection and localisation
 * calls down to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;

using System.Threading;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Most behaviour is delegated to the single inner RowCollectionControl; the base class
    /// supplies the shared fields (manager_, rowCollection_, readOnly_ and others) and the Rise_
    /// event raisers.
    /// </summary>
    public class PART_EXTENDERControlOnTab : RowCollectionControlBase
    {
        private RowCollectionControl rowCollectionControlPART_EXTENDER;
        private Label labelProcessInfo;
        private IContainer components = null;

        public PART_EXTENDERControlOnTab() : this(null, null)
        {
        }
        /// <summary>
        /// Created at most once: a later ShowData(false) call does nothing while this field is set,
        /// even if loading has not finished.
        /// </summary>
        private BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;

        public PART_EXTENDERControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl):base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            // With a manager, the tab subscribes to language changes and localises at once. With a
            // null manager, the grid is made visible but disabled, and no localisation happens. In
            // design mode with a non-null manager, neither branch runs.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlPART_EXTENDER.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
            {
                rowCollectionControlPART_EXTENDER.Enabled = false;
                rowCollectionControlPART_EXTENDER.Visible = true;
            }
        }

        /// <summary>
        /// Passes a language change from the inner grid on to this tab's own subscribers, keeping
        /// the original sender.
        /// </summary>
        void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only in OnEnd_Loading, at the end of InitFDControls. Because ShowData returns early
        /// once it is true, the grid is initialised and its handlers subscribed only once per
        /// control.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// The same as a synchronous load. The worker also invokes this overload on the UI thread,
        /// so a load that has already finished there is not repeated.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized set to true, initialisation runs on the calling thread. With false, a
        /// BackgroundWorker hands it to the UI thread while the loading label stays on screen.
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
                // Only the first asynchronous request creates and starts a worker. The worker runs
                // init_worker_DoWork and has no completion handler.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the interface culture from the UI thread, so it is
            // set here for any work done on this thread. Otherwise resources could resolve in the
            // wrong language.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Once the control has a handle, controls are initialised on the UI thread; ShowData
            // returns at once if a synchronous call has already loaded the list.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(ShowData));
            else
                InitFDControls();
        }

        /// <summary>
        /// Parameterless delegate used with Invoke, both for ShowData from the worker and for
        /// OnEnd_Loading re-entering itself on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // If this is reached from another thread, control changes are sent to the UI
            // thread. Invoke is synchronous, so the worker finishes only after the list
            // is visible.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // The label is hidden and the grid shown in the same step, so the two never appear
                // together once loading ends.
                labelProcessInfo.Visible = false;
                rowCollectionControlPART_EXTENDER.Visible = true;

                loaded_ = true;

                this.Refresh();

                // Only a tab that has focus announces itself as the active IRowCollectionControl;
                // otherwise no item selection is raised when loading ends.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // typeName_ is set first because the LayoutHelper below uses it to choose the layout
            // file.
            typeName_ = "PART_EXTENDER";


            // The grid layout file depends on the type name, the document's mode, the system
            // language code and the session's layout path. Its FileName becomes the settings file
            // of both this tab and the grid.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            // Replaces the ExternalRowEditor value of true set in InitializeComponent with this
            // tab's own setting.
            rowCollectionControlPART_EXTENDER.ExternalRowEditor = this.ExternalRowEditor;
            rowCollectionControlPART_EXTENDER.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlPART_EXTENDER.InterfaceResourceSet = new ComponentResourceManager(typeof(PART_EXTENDERControlOnTab));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PART_EXTENDERControlOnTab));

            // The grid is bound to whatever the base fields hold at this moment. Later changes to
            // these fields are not passed on by this call.
            rowCollectionControlPART_EXTENDER.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlPART_EXTENDER).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            rowCollectionControlPART_EXTENDER.OnAfterSelection += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnAfterSelection);
            rowCollectionControlPART_EXTENDER.OnAfterAdd += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnAfterAdd);
            rowCollectionControlPART_EXTENDER.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPART_EXTENDER_OnAfterDelete);
            rowCollectionControlPART_EXTENDER.OnAfterEdit += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnAfterEdit);
            rowCollectionControlPART_EXTENDER.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPART_EXTENDER_OnBeforeAdd);
            rowCollectionControlPART_EXTENDER.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPART_EXTENDER_OnBeforeDelete);
            rowCollectionControlPART_EXTENDER.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPART_EXTENDER_OnBeforeEdit);
            rowCollectionControlPART_EXTENDER.OnCancelAdd += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnCancelAdd);
            rowCollectionControlPART_EXTENDER.OnCancelDelete += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnCancelDelete);
            rowCollectionControlPART_EXTENDER.OnCancelEdit += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnCancelEdit);
            rowCollectionControlPART_EXTENDER.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalCancelEdit);
            rowCollectionControlPART_EXTENDER.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalStartEdit);
            rowCollectionControlPART_EXTENDER.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalCancelAdd);
            rowCollectionControlPART_EXTENDER.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalStartAdd);
            rowCollectionControlPART_EXTENDER.OnExternalCancelView += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalCancelView);
            rowCollectionControlPART_EXTENDER.OnExternalStartView += new RowEventHandler(rowCollectionControlPART_EXTENDER_OnExternalStartView);
            rowCollectionControlPART_EXTENDER.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPART_EXTENDER_OnAfterRowCollectionSelection);
            rowCollectionControlPART_EXTENDER.OnItemSelect += new ActiveItemHandler(rowCollectionControlPART_EXTENDER_OnItemSelect);
            // Each handler subscribed above re-raises the grid's event through the matching Rise_
            // method of the base class.
            rowCollectionControlPART_EXTENDER.OnLanguageChanged += new LanguageChanged(rowCollectionControlPART_EXTENDER_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading comes last, so the grid becomes visible only after its data, handlers
            // and localisation are all in place.
            lock (this)
            {
                OnEnd_Loading();
            }
        }


        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        /// <summary>
        /// Label texts are reapplied only when the parameters ask for the interface to be
        /// localised. The grid always gets a fresh resource manager and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PART_EXTENDERControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlPART_EXTENDER.InterfaceResourceSet = resources;
            rowCollectionControlPART_EXTENDER.Localize(localizeParameters);
        }

        /// <summary>
        /// The handlers below hand the same argument object on to this tab's listeners. Changes a
        /// listener makes to a before-add, before-edit or before-delete argument are therefore made
        /// on the object the grid raised.
        /// </summary>
        void rowCollectionControlPART_EXTENDER_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlPART_EXTENDER_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlPART_EXTENDER_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The sender is cast to IRowCollectionControl and passed on, so listeners receive the
        /// inner grid rather than this tab. The External handlers below do the same.
        /// </summary>
        void rowCollectionControlPART_EXTENDER_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPART_EXTENDER_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        void rowCollectionControlPART_EXTENDER_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlPART_EXTENDER_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlPART_EXTENDER_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlPART_EXTENDER_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlPART_EXTENDER_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlPART_EXTENDER_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        void rowCollectionControlPART_EXTENDER_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlPART_EXTENDER_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlPART_EXTENDER_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlPART_EXTENDER_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlPART_EXTENDER_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        void rowCollectionControlPART_EXTENDER_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlPART_EXTENDER_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        void rowCollectionControlPART_EXTENDER_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// These overrides pass the outcome of an add, edit or delete, with its DialogResult,
        /// straight to the inner grid. If called before InitFDControls, they reach a grid that has
        /// not yet had Init called.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlPART_EXTENDER.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlPART_EXTENDER.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPART_EXTENDER.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the inner grid receives the new collection; this method does not assign
        /// rowCollection_.
        /// </summary>
        public override void ChangeRowCollection(BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlPART_EXTENDER.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true and the container
        /// is non-null, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts hidden, docked to fill, with its edit panel off. The label is added
        /// first, so it lies above the grid in z-order and shows "Loading..." until OnEnd_Loading
        /// swaps their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PART_EXTENDERControlOnTab));
            this.rowCollectionControlPART_EXTENDER = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlPART_EXTENDER
            // 
            resources.ApplyResources(this.rowCollectionControlPART_EXTENDER, "rowCollectionControlPART_EXTENDER");
            this.rowCollectionControlPART_EXTENDER.Dock = DockStyle.Fill;
            this.rowCollectionControlPART_EXTENDER.Location = new Point(0, 0);
            this.rowCollectionControlPART_EXTENDER.Name = "rowCollectionControlPART_EXTENDER";
            this.rowCollectionControlPART_EXTENDER.Size = new Size(639, 362);
            this.rowCollectionControlPART_EXTENDER.TabIndex = 1;
            this.rowCollectionControlPART_EXTENDER.Visible = false;
            this.rowCollectionControlPART_EXTENDER.ShowEditPanel = false;
            this.rowCollectionControlPART_EXTENDER.ExternalRowEditor = true;
            this.rowCollectionControlPART_EXTENDER.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // PART_EXTENDERControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlPART_EXTENDER);
            this.Name = "PART_EXTENDER";
            this.Size = new Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
