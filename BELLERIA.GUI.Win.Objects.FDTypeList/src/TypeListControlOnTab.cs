/*
 * A tab-page control that wraps one RowCollectionControl grid and passes the grid's events on
 * through the Rise_ methods of RowCollectionControlBase. The constructor builds the grid hidden
 * behind a "Loading..." label. ShowData then runs InitFDControls, either directly or through a
 * BackgroundWorker whose DoWork hands the call back to the UI thread with Invoke. InitFDControls
 * builds the layout helper, gives the grid the base-class state, subscribes to the grid's events
 * and localizes. It ends in OnEnd_Loading, which swaps the label for the grid and sets loaded_.
 * The Finish and ChangeRowCollection overrides pass straight through to the grid.
 */
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using System.Threading;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Uses fields it does not declare, such as documentControl_, manager_, guiManager_,
    /// rowCollection_, readOnly_, immediatelySave_ and typeName_, so these come from
    /// RowCollectionControlBase.
    /// </summary>
    public class TypeListControlOnTab : RowCollectionControlBase
    {
    	/// <summary>
    	/// A parameterless callback type. It is used both to Invoke InitFDControls from the worker
    	/// and to have OnEnd_Loading call itself again on the UI thread.
    	/// </summary>
    	public delegate void OnEndHandler();

        /// <summary>
        /// The grid stays invisible until OnEnd_Loading shows it. The one exception is a null
        /// manager, where the constructor shows it disabled.
        /// </summary>
        private RowCollectionControl rowCollectionControlTypeList;
        /// <summary>
        /// Shows the designer text during loading. If the background load fails, it shows the
        /// exception message instead.
        /// </summary>
        private Label labelProcessInfo;
        /// <summary>
        /// фоновый процесс инициализации
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Хелпер для работы с набором полей макета.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Загружен ли документ
        /// </summary>
        private bool loaded_ = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Chains with a null manager and a null document control, which leads to the disabled,
        /// visible grid set up in the main constructor.
        /// </summary>
        public TypeListControlOnTab()
            : this(null, null)
        {
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="documentControl"></param>
        public TypeListControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before anything else because InitFDControls later reads its Mode and passes
            // it to the grid's Init.
            documentControl_ = documentControl;
            InitializeComponent();
            // With a manager, grid language changes are passed on and the interface is localized
            // for the current culture straight away. When DesignMode is true and a manager is
            // given, neither branch runs.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlTypeList.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);                    
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
            {
                rowCollectionControlTypeList.Enabled = false;
                rowCollectionControlTypeList.Visible = true;
            
            }
        }

        /// <summary>
        /// Passes on the grid's own sender, not this control.
        /// </summary>
        void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true only inside OnEnd_Loading. It stays false while loading runs and after a
        /// failed background load.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }
        /// <summary>
        /// Начать инициализацию.
        /// </summary>
        public void ShowData()
        {
            // The parameterless form loads synchronously on the calling thread.
            ShowData(true);
        }
        /// <summary>
        /// Начать инициализацию
        /// </summary>
        /// <param name="synchronized">Синхронный или нет метод</param>
        public void ShowData(bool synchronized)
        {
            //если данные уже загружены - не делаем нчиего
            if (loaded_) return;
            // The synchronous path blocks the caller until the grid is initialized and loaded_ is
            // set. Because it touches controls, the caller must be the UI thread.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A worker is created only once per instance unless loading failed. While it
                // runs, later background calls do nothing; loaded_ stops repeat calls only after
                // loading has ended.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // Both handlers are attached before RunWorkerAsync, so completion is reported
                    // even if the work ends quickly. The call returns at once.
                    init_worker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Метод, который выполняется в фоновом процессе инициализации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker runs on a pool thread that does not carry the UI thread's culture, so the
            // interface culture is set here. InitFDControls touches controls, so it runs on the
            // UI thread that owns them.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls has finished on the UI thread. An
            // exception thrown there is rethrown by Invoke inside DoWork and reaches
            // RunWorkerCompleted as e.Error.
            if (InvokeRequired)
                Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure, clearing init_worker lets a later ShowData(false) start a fresh worker.
            // loaded_ stays false, so the label remains visible showing the message.
            if (e.Error != null)
            {
                init_worker = null;
                labelProcessInfo.Text = e.Error.Message;
            }
        }

        private void OnEnd_Loading()
        {
            // Called off the UI thread, Invoke switches to the UI thread and blocks the caller
            // until the label, visibility and loaded_ are updated.
            if (InvokeRequired)
            {
                // Calls itself again through Invoke with no arguments, so the else branch runs on
                // the UI thread.
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlTypeList.Visible = true;
                // Setting loaded_ here is what makes later ShowData calls return early.
                loaded_ = true;
                Refresh();
                // Reports this control as the active item only if it has focus when loading ends.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Needs a non-null documentControl_ and manager_ and must run on the UI thread. Each call
        /// adds another set of handlers to the grid, so ShowData's loaded_ check is what keeps it
        /// from running again after a successful load.
        /// </summary>
        private void InitFDControls()
        {
            // This name goes into the LayoutHelper to pick the layout for this grid.
            typeName_ = "TypeList";
            // The helper is built from the grid layout type, the name, the document mode, the
            // language code and the session's layout path. Its FileName then serves as the
            // settings file for both this control and the grid.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            // запоминаем файл настроек
            SettingsFile = layoutHelper_.FileName;
          
            // Overwrites the true set in InitializeComponent with the base-class value.
            rowCollectionControlTypeList.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlTypeList.SettingsFile = layoutHelper_.FileName;
            // doLocalize later replaces this with a fresh resource manager for the same type.
            rowCollectionControlTypeList.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlOnTab));


            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlOnTab));
            // Gives the grid the GUI manager, row collection, document control and the read-only
            // and immediate-save flags held by the base class.
            rowCollectionControlTypeList.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            rowCollectionControlTypeList.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            rowCollectionControlTypeList.OnAfterSelection += new RowEventHandler(rowCollectionControlFDTypeList_OnAfterSelection);
            rowCollectionControlTypeList.OnAfterAdd += new RowEventHandler(rowCollectionControlFDTypeList_OnAfterAdd);
            // Delete completion carries a RowCollectionRowInfoEventArgument rather than a
            // RowEventArgument.
            rowCollectionControlTypeList.OnAfterDelete += rowCollectionControlTypeList_OnAfterDelete;
            rowCollectionControlTypeList.OnAfterEdit += new RowEventHandler(rowCollectionControlFDTypeList_OnAfterEdit);
            rowCollectionControlTypeList.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlFDTypeList_OnBeforeAdd);
            rowCollectionControlTypeList.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlFDTypeList_OnBeforeDelete);
            rowCollectionControlTypeList.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlFDTypeList_OnBeforeEdit);
            rowCollectionControlTypeList.OnCancelAdd += new RowEventHandler(rowCollectionControlFDTypeList_OnCancelAdd);
            rowCollectionControlTypeList.OnCancelDelete += new RowEventHandler(rowCollectionControlFDTypeList_OnCancelDelete);
            rowCollectionControlTypeList.OnCancelEdit += new RowEventHandler(rowCollectionControlFDTypeList_OnCancelEdit);

            // The external start and cancel events are handled by methods that cast the sender to
            // IRowCollectionControl before passing it on.
            rowCollectionControlTypeList.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlTypeList_OnExternalCancelEdit);
            rowCollectionControlTypeList.OnExternalStartEdit += new RowEventHandler(rowCollectionControlTypeList_OnExternalStartEdit);
            rowCollectionControlTypeList.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlTypeList_OnExternalCancelAdd);
            rowCollectionControlTypeList.OnExternalStartAdd += new RowEventHandler(rowCollectionControlTypeList_OnExternalStartAdd);
            rowCollectionControlTypeList.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeList_OnExternalCancelView);
            rowCollectionControlTypeList.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlTypeList_OnExternalStartView);

            rowCollectionControlTypeList.OnAfterRowCollectionSelection+=new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlTypeList_OnAfterRowCollectionSelection);


            rowCollectionControlTypeList.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlTypeList_OnItemSelect);
            rowCollectionControlTypeList.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlTypeList_OnLanguageChanged);

            
            // This uses the culture of the calling thread. In the background path that is the
            // UI thread's culture.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
              
            // OnEnd_Loading is entered while holding the lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Passes on only the argument; the sender is dropped.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Resources for the label are applied only when LocalizeInterface is set. The grid always
        /// receives a new resource manager and is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlTypeList.InterfaceResourceSet = resources;
            rowCollectionControlTypeList.Localize(localizeParameters);
        }
        



        /// <summary>
        /// Each handler from here on passes the grid's event argument to the matching Rise_ method,
        /// so subscribers to this control see the grid's row actions.
        /// </summary>
        private void rowCollectionControlFDTypeList_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlTypeList_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFDTypeList_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the sender is not an IRowCollectionControl. The
        /// same holds for the external-edit handlers below.
        /// </summary>
        private void rowCollectionControlTypeList_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFDTypeList_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// The same cancelable argument object is passed on, not a copy made here.
        /// </summary>
        private void rowCollectionControlFDTypeList_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFDTypeList_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFDTypeList_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFDTypeList_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFDTypeList_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFDTypeList_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlTypeList_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeList_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlTypeList_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender,e);
        }

        /// <summary>
        /// The Finish calls and the collection change go straight to the grid. This control does
        /// not update its own rowCollection_ here.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlTypeList.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlTypeList.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlTypeList.FinishDelete(rowinfo, result);
        }

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlTypeList.ChangeRowCollection(rowCollection);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class. The child controls in Controls are
            // disposed by base.Dispose, which is how Windows Forms controls dispose their
            // children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlOnTab));
            this.rowCollectionControlTypeList = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlTypeList
            // 
            resources.ApplyResources(this.rowCollectionControlTypeList, "rowCollectionControlTypeList");
            this.rowCollectionControlTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlTypeList.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlTypeList.Name = "rowCollectionControlTypeList";
            this.rowCollectionControlTypeList.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlTypeList.TabIndex = 1;
            this.rowCollectionControlTypeList.Visible = false;
            this.rowCollectionControlTypeList.ShowEditPanel = false;
            this.rowCollectionControlTypeList.ExternalRowEditor = true;
            this.rowCollectionControlTypeList.RowLoadStyle = true;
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
            // TypeListControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlTypeList);
            this.Name = "TypeList";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
