/*
 * Wraps a row grid in a tab control that shows a loading label until the grid is set up on demand.
 * ShowData either runs InitFDControls directly or starts a BackgroundWorker, which sets the
 * culture on its own thread and then hands InitFDControls back to the UI thread through Invoke.
 * InitFDControls builds the layout helper and passes settings and base-class state into the inner
 * grid. It then subscribes to the grid's row, selection and language events, localizes, and calls
 * OnEnd_Loading, which swaps the label for the grid and sets the loaded flag. Every grid event is
 * re-raised through the base class's Rise_ methods, and the Finish and ChangeRowCollection
 * overrides forward calls inward, so outside code deals only with this wrapper.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class UCCHECK_INTERVALSControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created on the first asynchronous ShowData call. Once it is non-null, later asynchronous
        /// calls start no second worker, even while loaded_ is still false.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Null until InitFDControls runs. Its FileName then becomes the settings file of both this
        /// control and the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set to true only in OnEnd_Loading, on the UI thread. Once it is true, ShowData returns
        /// at once without setting anything up again.
        /// </summary>
        private bool loaded_ = false;

        #region  ### Конструктор ###

        /// <summary>
        /// Inner grid that holds the rows. InitializeComponent creates it hidden, and it is shown
        /// by OnEnd_Loading or, when there is no manager, by the constructor.
        /// </summary>
        private RowCollectionControl rowCollectionControlUCCHECK_INTERVALS;
        /// <summary>
        /// Placeholder shown while the grid is hidden. OnEnd_Loading hides it.
        /// </summary>
        private Label labelProcessInfo;




        /// <summary>
        /// Designer-friendly constructor. With a null manager, the constructor below shows the grid
        /// but leaves it disabled.
        /// </summary>
        public UCCHECK_INTERVALSControlOnTab()
            : this(null, null)
        {
        }

        public UCCHECK_INTERVALSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before anything else because InitFDControls later reads its Mode to pick the
            // layout file.
            documentControl_ = documentControl;

            this.InitializeComponent();

            // With a manager and outside design mode, the grid's language changes are forwarded
            // and the control is localized at once. Without a manager, the grid is made visible
            // but disabled.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlUCCHECK_INTERVALS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowControl_OnLanguageChanged);

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                this.rowCollectionControlUCCHECK_INTERVALS.Enabled = false;
                this.rowCollectionControlUCCHECK_INTERVALS.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region ### Открытые методы ###

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Same as ShowData(true): initialization runs on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true, InitFDControls runs on the caller's thread. Otherwise a single
        /// BackgroundWorker is started, and it later marshals the same initialization onto the UI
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
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        #endregion

        #region ### Закрытые методы ###

        /// <summary>
        /// Runs on the worker thread. It copies the manager's interface culture onto the
        /// application and onto this thread, then runs InitFDControls on the UI thread through
        /// Invoke, because that method touches controls. Invoke blocks the worker until the
        /// initialization returns.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
            if (InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls), new object[0]);
            else
                InitFDControls();
        }

        /// <summary>
        /// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading onto the UI
        /// thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke, so the swap from
        /// label to grid always happens on the thread that owns the controls.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler OnEndFunc = new OnEndHandler(OnEnd_Loading);
                this.Invoke(OnEndFunc, new object[0]);
            }
            else
            {

                // Hides the placeholder and reveals the grid that InitializeComponent created
                // hidden.
                labelProcessInfo.Visible = false;
                this.rowCollectionControlUCCHECK_INTERVALS.Visible = true;

                loaded_ = true;

                this.Refresh();
                // Announces this wrapper as the active IRowCollectionControl, but only if it has
                // focus at the moment loading ends.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // The type name selects the layout and therefore the settings file name.
            typeName_ = @"UCCHECK_INTERVALS";



            // The layout file is chosen by grid layout type, this type name, the document mode and
            // the system language code, under the session's layouts path.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode,
                                             manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;
            // Copies this wrapper's external-editor flag, settings file and resources into the
            // grid before Init is called on it.
            this.rowCollectionControlUCCHECK_INTERVALS.ExternalRowEditor = ExternalRowEditor;
            this.rowCollectionControlUCCHECK_INTERVALS.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlUCCHECK_INTERVALS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlOnTab));



            // Hands the grid the base class's manager, rows, document control, and read-only and
            // immediate-save flags. The event subscriptions follow.
            this.rowCollectionControlUCCHECK_INTERVALS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)this.rowCollectionControlUCCHECK_INTERVALS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Each subscription below routes a grid event to a handler in this class that
            // re-raises it from this wrapper.
            this.rowCollectionControlUCCHECK_INTERVALS.OnAfterSelection += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnAfterSelection);
            this.rowCollectionControlUCCHECK_INTERVALS.OnAfterAdd += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnAfterAdd);
            this.rowCollectionControlUCCHECK_INTERVALS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnAfterDelete);
            this.rowCollectionControlUCCHECK_INTERVALS.OnAfterEdit += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnAfterEdit);
            this.rowCollectionControlUCCHECK_INTERVALS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnBeforeAdd);
            this.rowCollectionControlUCCHECK_INTERVALS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnBeforeDelete);
            this.rowCollectionControlUCCHECK_INTERVALS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnBeforeEdit);
            this.rowCollectionControlUCCHECK_INTERVALS.OnCancelAdd += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnCancelAdd);
            this.rowCollectionControlUCCHECK_INTERVALS.OnCancelDelete += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnCancelDelete);
            this.rowCollectionControlUCCHECK_INTERVALS.OnCancelEdit += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnCancelEdit);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelEdit);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalStartEdit);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelAdd);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalStartAdd);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalCancelView += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelView);
            this.rowCollectionControlUCCHECK_INTERVALS.OnExternalStartView += new RowEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnExternalStartView);
            this.rowCollectionControlUCCHECK_INTERVALS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlUCCHECK_INTERVALS_OnAfterRowCollectionSelection);
            this.rowCollectionControlUCCHECK_INTERVALS.OnItemSelect += new ActiveItemHandler(rowCollectionControlUCCHECK_INTERVALS_OnItemSelect);
            this.rowCollectionControlUCCHECK_INTERVALS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlUCCHECK_INTERVALS_OnLanguageChanged);

			// Localizes again now that the grid is initialized, this time also passing the
			// manager's multi-language setting.
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Handler for the grid's IActiveItem.OnItemSelect. It re-raises the same argument from
        /// this wrapper.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Builds a fresh resource manager on each call. The label text is re-applied only when the
        /// interface is being localized, while the grid always receives these resources and the
        /// same parameters so it can localize itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            this.rowCollectionControlUCCHECK_INTERVALS.InterfaceResourceSet = resources;
            this.rowCollectionControlUCCHECK_INTERVALS.Localize(localizeParameters);
        }

        /// <summary>
        /// Pure relay: like the other after-, cancel- and before-handlers, it passes the argument
        /// unchanged to the base class's matching Rise_ method.
        /// </summary>
        void rowCollectionControlUCCHECK_INTERVALS_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// Also passes the sender, cast to IRowCollectionControl, so listeners learn which grid
        /// fired. The cast throws if the sender is of another type.
        /// </summary>
        void rowCollectionControlUCCHECK_INTERVALS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// Passes the grid's own cancel argument on to the base class.
        /// </summary>
        void rowCollectionControlUCCHECK_INTERVALS_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The external start and cancel relays below pass the sender, cast to
        /// IRowCollectionControl, along with the row argument.
        /// </summary>
        void rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlUCCHECK_INTERVALS_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Same relay as rowControl_OnLanguageChanged, attached during InitFDControls rather than
        /// in the constructor.
        /// </summary>
        void rowCollectionControlUCCHECK_INTERVALS_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e); 
        }

        /// <summary>
        /// The Finish overrides forward the row, or the row info, and the dialog result to the
        /// inner grid unchanged.
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlUCCHECK_INTERVALS.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlUCCHECK_INTERVALS.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlUCCHECK_INTERVALS.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Swaps the rows shown by the grid. The base rowCollection_ field that was passed to Init
        /// is not reassigned here.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlUCCHECK_INTERVALS.ChangeRowCollection(rowCollection);
        }
        #endregion

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is true and the container
            // exists. The base class then cleans up the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is docked to fill and starts hidden, with ShowEditPanel off and
        /// ExternalRowEditor on. The label sits near the top-left and holds a default text until
        /// doLocalize applies resources again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlOnTab));
            this.rowCollectionControlUCCHECK_INTERVALS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlUCCHECK_INTERVALS
            // 
            resources.ApplyResources(this.rowCollectionControlUCCHECK_INTERVALS, "rowCollectionControlUCCHECK_INTERVALS");
            this.rowCollectionControlUCCHECK_INTERVALS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlUCCHECK_INTERVALS.ExternalRowEditor = true;
            this.rowCollectionControlUCCHECK_INTERVALS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlUCCHECK_INTERVALS.Name = "rowCollectionControlUCCHECK_INTERVALS";
            this.rowCollectionControlUCCHECK_INTERVALS.RowLoadStyle = true;
            this.rowCollectionControlUCCHECK_INTERVALS.ShowEditPanel = false;
            this.rowCollectionControlUCCHECK_INTERVALS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlUCCHECK_INTERVALS.TabIndex = 1;
            this.rowCollectionControlUCCHECK_INTERVALS.Visible = false;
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
            // UCCHECK_INTERVALSControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlUCCHECK_INTERVALS);
            this.Name = "UCCHECK_INTERVALS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
