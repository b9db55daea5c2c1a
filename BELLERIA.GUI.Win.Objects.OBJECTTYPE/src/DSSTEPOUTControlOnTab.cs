/*
 * A tab that hosts one row-collection grid and a "Loading..." label, and puts off setting up the
 * grid until ShowData is called. ShowData either runs InitFDControls at once or starts a
 * BackgroundWorker that hands it back to the UI thread. InitFDControls builds the layout helper,
 * initializes the grid and subscribes to its events, then calls OnEnd_Loading, which hides the
 * label, shows the grid and sets loaded_ so that later ShowData calls do nothing. Grid events are
 * re-raised through the base class's Rise_ methods, and the Finish* and ChangeRowCollection
 * overrides forward calls down to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

using IDocumentControl = BELLERIA.GUI.Win.IDocumentControl;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class DSSTEPOUTControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Used to marshal InitFDControls and OnEnd_Loading onto the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The inner grid, created in InitializeComponent with Visible = false; it stays hidden
        /// until OnEnd_Loading runs, unless the constructor gets no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlDSSTEPOUT;
        /// <summary>
        /// Shown from construction until OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Passes a null manager, so the constructor takes its else branch: the grid is shown
        /// disabled and nothing is localized.
        /// </summary>
        public DSSTEPOUTControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created at most once. Because it stays non-null afterwards, a second asynchronous
        /// ShowData never starts another worker, whether the first one has finished or not.
        /// </summary>
        private BackgroundWorker init_worker = null; 
        /// <summary>
        /// Set in InitFDControls; its FileName becomes the settings file of both this tab and the
        /// grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;  // Управление форматом
        /// <summary>
        /// Written only by OnEnd_Loading on the UI thread; read by ShowData and initHandler so that
        /// InitFDControls does not run twice.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Creates the tab control for the given manager and document control.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="documentControl"></param>
        public DSSTEPOUTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before anything else because InitFDControls reads its Mode for the layout and
            // passes it to the grid's Init.
            documentControl_ = documentControl;
            InitializeComponent();
            // At run time the grid's language changes are relayed upward and the tab is localized
            // to the current culture right away, before any data is loaded.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlDSSTEPOUT.OnLanguageChanged += rowControl_OnLanguageChanged;
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager nothing here reveals the grid, which InitializeComponent left
                // hidden, so it is shown disabled instead.
                rowCollectionControlDSSTEPOUT.Enabled = false;
                rowCollectionControlDSSTEPOUT.Visible = true;
            }

        }
        /// <summary>
        /// Relays the event with the grid as sender, not this tab.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        /// <summary>
        /// True once OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded { get { return loaded_; } }
        /// <summary>
        /// The parameterless form loads synchronously.
        /// </summary>
        public void ShowData() { ShowData(true); }
        /// <summary>
        /// Loads the data, either immediately or in a background worker.
        /// </summary>
        /// <param name="synchronized"></param>
        public void ShowData(bool synchronized)
        {
            // After loading, both modes return at once.
            if (loaded_) return;
            if (synchronized)
            {
                // Runs on the calling thread, which has to be the UI thread because InitFDControls
                // sets up controls.
                InitFDControls();
            }
            else
            {
                // For example, if ShowData(false) starts the worker and ShowData(true) then
                // finishes first on the UI thread, loaded_ is already true when the worker's
                // handler reaches the UI thread, so it skips InitFDControls.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread. Its culture is set to the interface culture first. InitFDControls
        /// itself is passed to the UI thread once the control has a handle, because it sets up
        /// controls owned by that thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // loaded_ is checked again when the delegate actually runs, not when the worker
            // starts, because a synchronous load may have finished in between.
            OnEndHandler initHandler = delegate
            {
                if (!loaded_)
                    InitFDControls();
            };
            // Invoke blocks the worker until InitFDControls returns on the UI thread. If no window
            // handle exists yet, InvokeRequired is false and the handler runs right here on the
            // worker thread.
            if (InvokeRequired) Invoke(initHandler); else initHandler();
        }
        private void OnEnd_Loading()
        {
            // When the call comes from the worker, BeginInvoke posts this method to the UI thread
            // without blocking the worker, so the lock it holds is released. The controls and
            // loaded_ are therefore only changed on the UI thread.
            if (InvokeRequired)
            {
                // The posted delegate calls this same method; on the UI thread InvokeRequired is
                // false, so that call takes the else branch.
                OnEndHandler onEndHandler = delegate
                {
                    OnEnd_Loading();
                };
                BeginInvoke(onEndHandler);
            }
            else
            {
                // The label is hidden and the grid shown before loaded_ is set, so Loaded only
                // reports true once the grid is visible.
                labelProcessInfo.Visible = false;
                rowCollectionControlDSSTEPOUT.Visible = true;
                loaded_ = true;
                Refresh();
                // Only a focused tab reports itself as the active item, passing itself as the
                // IRowCollectionControl.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private IContainer components = null;
        private void InitFDControls()
        {
            // Set first, since the LayoutHelper below is built from this type name.
            this.typeName_ = "DSSTEPOUT";

            // Чтобы было возведение на new, надо грузить до IRowControl
            // Получаем формат
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
                this.typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            this.SettingsFile = layoutHelper_.FileName;
            // Init Control
            rowCollectionControlDSSTEPOUT.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlDSSTEPOUT.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlDSSTEPOUT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTControlOnTab));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTControlOnTab));
            // Hands the grid the collection, the read-only flag and the immediate-save flag held
            // by the base class; the event subscriptions follow afterwards.
            rowCollectionControlDSSTEPOUT.Init(guiManager_, rowCollection_, this.documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)this.rowCollectionControlDSSTEPOUT).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            // Each handler subscribed below only re-raises its event through a base Rise_ method.
            // The External* and collection-selection handlers cast sender to
            // IRowCollectionControl.
            rowCollectionControlDSSTEPOUT.OnAfterSelection += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnAfterSelection);
            rowCollectionControlDSSTEPOUT.OnAfterAdd += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnAfterAdd);
            rowCollectionControlDSSTEPOUT.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlDSSTEPOUT_OnAfterDelete);
            rowCollectionControlDSSTEPOUT.OnAfterEdit += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnAfterEdit);
            rowCollectionControlDSSTEPOUT.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlDSSTEPOUT_OnBeforeAdd);
            rowCollectionControlDSSTEPOUT.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlDSSTEPOUT_OnBeforeDelete);
            rowCollectionControlDSSTEPOUT.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlDSSTEPOUT_OnBeforeEdit);
            rowCollectionControlDSSTEPOUT.OnCancelAdd += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnCancelAdd);
            rowCollectionControlDSSTEPOUT.OnCancelDelete += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnCancelDelete);
            rowCollectionControlDSSTEPOUT.OnCancelEdit += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnCancelEdit);
            rowCollectionControlDSSTEPOUT.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalCancelEdit);
            rowCollectionControlDSSTEPOUT.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalStartEdit);
            rowCollectionControlDSSTEPOUT.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalCancelAdd);
            rowCollectionControlDSSTEPOUT.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalStartAdd);
            rowCollectionControlDSSTEPOUT.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalCancelView);
            rowCollectionControlDSSTEPOUT.OnExternalStartView += new RowEventHandler(this.rowCollectionControlDSSTEPOUT_OnExternalStartView);
            rowCollectionControlDSSTEPOUT.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlDSSTEPOUT_OnAfterRowCollectionSelection);
            rowCollectionControlDSSTEPOUT.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlDSSTEPOUT_OnItemSelect);
            rowCollectionControlDSSTEPOUT.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlDSSTEPOUT_OnLanguageChanged);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // The lock is on this instance. When called from the worker, OnEnd_Loading only posts
            // itself with BeginInvoke, so the lock is held briefly; on the UI thread it covers the
            // whole state change.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Forwards the grid's active-item argument unchanged, so listeners see the grid's own item
        /// data.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        // Согласно требованиям .Net для локализации
        // этот код должен быть в файле контрола
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // A fresh resource manager is made on each call and is also handed to the grid as its
            // InterfaceResourceSet.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTControlOnTab));
            // The label text is reapplied only when interface localization is requested; the grid
            // is localized on every call.
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            // Сначала языковые свойства RowControl одинаковы с такими же у SessionRowControlOnTab
            // Потом поменяем, если необходимо
            rowCollectionControlDSSTEPOUT.InterfaceResourceSet = resources;
            rowCollectionControlDSSTEPOUT.Localize(localizeParameters);
        }

        private void rowCollectionControlDSSTEPOUT_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }
        // Удаление после
        private void rowCollectionControlDSSTEPOUT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            // The delete event carries row info rather than a row argument, and it is passed on
            // unchanged.
            Rise_OnAfterDelete(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The cast assumes the sender is the grid; it fails if the event is raised with any
            // other sender.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // Passes the grid as the control argument, so listeners for the external editor get
            // the grid and not this tab.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }
        private void rowCollectionControlDSSTEPOUT_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        private void rowCollectionControlDSSTEPOUT_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// FinishAdd
        /// </summary>
        /// <param name="row"></param>
        /// <param name="result"></param>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            // The grid completes or rolls back the pending add according to the dialog result.
            rowCollectionControlDSSTEPOUT.FinishAdd(row, result);
        }
        /// <summary>
        /// FinishEdit
        /// </summary>
        /// <param name="row"></param>
        /// <param name="result"></param>
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            // The edit is completed in the grid according to the dialog result, as with FinishAdd.
            rowCollectionControlDSSTEPOUT.FinishEdit(row, result);
        }
        /// <summary>
        /// FinishDelete
        /// </summary>
        /// <param name="rowinfo"></param>
        /// <param name="result"></param>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            // Hands the row info and dialog result straight to the grid.
            rowCollectionControlDSSTEPOUT.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// ChangeRowCollection
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Only the grid receives the new collection; this method does not assign
            // rowCollection_.
            rowCollectionControlDSSTEPOUT.ChangeRowCollection(rowCollection);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container is non-null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resources are applied before the explicit property values, so those values override
        /// them. The grid starts hidden with its own edit panel off. The label is added first,
        /// which puts it on top of the docked grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTControlOnTab));
            this.rowCollectionControlDSSTEPOUT = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlDSSTEPOUT
            // 
            resources.ApplyResources(this.rowCollectionControlDSSTEPOUT, "rowCollectionControlDSSTEPOUT");
            this.rowCollectionControlDSSTEPOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlDSSTEPOUT.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlDSSTEPOUT.Name = "rowCollectionControlDSSTEPOUT";
            this.rowCollectionControlDSSTEPOUT.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlDSSTEPOUT.TabIndex = 1;
            this.rowCollectionControlDSSTEPOUT.Visible = false;
            this.rowCollectionControlDSSTEPOUT.ShowEditPanel = false;
            this.rowCollectionControlDSSTEPOUT.ExternalRowEditor = true;
            this.rowCollectionControlDSSTEPOUT.RowLoadStyle = true;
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
            // DSSTEPOUTControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlDSSTEPOUT);
            this.Name = "DSSTEPOUT";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
