/*
 * Hosts a row-collection grid for the PARTCOLLMENU type on a tab, showing a loading label until
 * the grid is set up and then swapping the two. Construction only builds and localizes the
 * controls. The grid gets its layout file, row collection and event wiring in InitFDControls,
 * which ShowData runs either on the calling thread or on a BackgroundWorker. A successful load
 * ends in OnEnd_Loading, which moves to the UI thread, reveals the grid and sets loaded_, after
 * which ShowData does nothing. Each grid event subscribed here is passed on through the base class
 * Rise_ methods, while the Finish and ChangeRowCollection calls go the other way, from the host
 * down to the grid.
 */
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI;
    using BELLERIA.GUI.GUIEvents;
    using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

    /// <summary>
    /// The row collection, read-only and immediate-save flags and the managers come from inherited
    /// fields (rowCollection_, readOnly_, immediatelySave_, guiManager_, manager_); this class
    /// supplies only the type name, the layout and the grid itself.
    /// </summary>
    public class PARTCOLLMENUControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Chains with no manager and no document control, so the grid ends up visible but disabled
        /// and is never localized.
        /// </summary>
        public PARTCOLLMENUControlOnTab()
            : this(null, null)
        { }

        // описатели окон и событий, которые возникают в них
        private RowCollectionControl rowCollectionControlPARTCOLLMENU;
        /// <summary>
        /// Shows "Loading..." until OnEnd_Loading hides it; if the background load fails it stays
        /// visible and shows the exception message instead.
        /// </summary>
        private Label labelProcessInfo;

        // Управляющий элемент для многопоточной инициализации
        private BackgroundWorker init_worker = null;
        // вспомогательный компоновщик
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Set only inside OnEnd_Loading on the UI thread, and read by ShowData to skip any
        /// repeated load.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Designer container; Dispose disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // делегат для окончания загрузки
        public delegate void OnEndHandler();

        /// <summary>
        /// documentControl_ must be stored here because InitFDControls later reads its Mode to pick
        /// the layout file.
        /// </summary>
        public PARTCOLLMENUControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            documentControl_ = documentControl;

            InitializeComponent();
            // When DesignMode is true and a manager is given, neither branch runs, so the grid
            // stays hidden as InitializeComponent left it.
            if (!DesignMode && manager != null)
            {
                // Passes grid language changes to listeners even before ShowData has loaded
                // anything.
                rowCollectionControlPARTCOLLMENU.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            } // if (!DesignMode)
            else if (manager == null)
            {
                // Without a manager no load can be made, so the grid is shown disabled in place of
                // the loading label.
                rowCollectionControlPARTCOLLMENU.Enabled = false;
                rowCollectionControlPARTCOLLMENU.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region реализация интерфейса

        /// <summary>
        /// Возвращает признак успешного окончания загрузки
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }


        /// <summary>
        /// Синхронная инициализация полей
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Запускает загрузку полей (асинхронно если synchronize=false)
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once a load has finished, both the synchronous and the asynchronous calls return
            // here without doing anything.
            if (loaded_) return;
            if (synchronized)
            {
                // Runs on the caller's thread; if that is the UI thread, OnEnd_Loading needs no
                // Invoke.
                InitFDControls();
            } // if (synchronize)
            else
            {
                // Only one background worker is ever created unless loading fails. Another asynchronous
                // call while it runs, or after it ends successfully, starts nothing new, and loaded_
                // becomes true only once OnEnd_Loading has run.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                } // if (init_worker == null)
            } // if (synchronize)else
        } // ShowData

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's cultures, so they are set here;
            // CurrentUICulture decides which resources ComponentResourceManager loads, and
            // Application.CurrentCulture feeds the Localize call in InitFDControls.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success there is nothing to do, because OnEnd_Loading has already updated the UI
            // from inside DoWork.
            if (e.Error == null) return;
            // Clearing the worker lets a later ShowData(false) start a fresh load.
            init_worker = null;
            // The label is still visible because OnEnd_Loading was not reached, so the error takes
            // the place of the loading text.
            labelProcessInfo.Text = e.Error.Message;
        }


        /// <summary>
        /// Проверка на потоки, что бы в другом потоке вызвать это метод
        /// как обычный
        /// </summary>
        private void OnEnd_Loading()
        {
            // True when the call comes from the background worker, because the control handle
            // belongs to the UI thread.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                // Invoke is synchronous: the worker waits until the else branch has run on the UI
                // thread, so DoWork does not finish before loaded_ is set.
                Invoke(d);
            } //  if (InvokeRequired)
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlPARTCOLLMENU.Visible = true;

                loaded_ = true;
                this.Refresh();
                // A control that already has focus gets no new focus event, so listeners are told
                // here that this grid is the active item now that it has data.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        } // OnEnd_Loading

        /// <summary>
        /// Инициализация полей
        /// </summary>
        private void InitFDControls()
        {
            // The type name picks both the layout file and, through LayoutHelper, the grid
            // settings for this collection.
            typeName_ = "PARTCOLLMENU";
            // Builds a grid layout from the type name, the document mode, the interface language
            // and the session layout folder; its FileName is used as the settings file for both
            // this control and the inner grid.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
                typeName_,
                documentControl_.Mode,
                manager_.LanguageSystemCode,
                manager_.SessionInfo.PathLayouts);

            // Файл с макетом данных размещаемый на контроле
            SettingsFile = layoutHelper_.FileName;

            // настроить контролы
            rowCollectionControlPARTCOLLMENU.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlPARTCOLLMENU.SettingsFile = layoutHelper_.FileName;
            // Resources are looked up by this class's type, so the grid is localized from
            // PARTCOLLMENUControlOnTab's resources and not its own.
            rowCollectionControlPARTCOLLMENU.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENUControlOnTab));
            System.ComponentModel.ComponentResourceManager resourceObjects = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENUControlOnTab));

            // ExternalRowEditor and SettingsFile must be set before Init, which hands the grid its
            // collection, document, read-only and save flags.
            rowCollectionControlPARTCOLLMENU.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // Each subscription below forwards one grid event through a matching base Rise_
            // method, so hosts subscribe to this control rather than to the inner grid.
            rowCollectionControlPARTCOLLMENU.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            rowCollectionControlPARTCOLLMENU.OnAfterSelection += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnAfterSelection);
            rowCollectionControlPARTCOLLMENU.OnAfterAdd += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnAfterAdd);
            rowCollectionControlPARTCOLLMENU.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPARTCOLLMENU_OnAfterDelete);
            rowCollectionControlPARTCOLLMENU.OnAfterEdit += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnAfterEdit);
            rowCollectionControlPARTCOLLMENU.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPARTCOLLMENU_OnBeforeAdd);
            rowCollectionControlPARTCOLLMENU.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPARTCOLLMENU_OnBeforeDelete);
            rowCollectionControlPARTCOLLMENU.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPARTCOLLMENU_OnBeforeEdit);
            rowCollectionControlPARTCOLLMENU.OnCancelAdd += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnCancelAdd);
            rowCollectionControlPARTCOLLMENU.OnCancelDelete += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnCancelDelete);
            rowCollectionControlPARTCOLLMENU.OnCancelEdit += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnCancelEdit);
            rowCollectionControlPARTCOLLMENU.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalCancelEdit);
            rowCollectionControlPARTCOLLMENU.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalStartEdit);
            rowCollectionControlPARTCOLLMENU.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalCancelAdd);
            rowCollectionControlPARTCOLLMENU.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalStartAdd);
            rowCollectionControlPARTCOLLMENU.OnExternalCancelView += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalCancelView);
            rowCollectionControlPARTCOLLMENU.OnExternalStartView += new RowEventHandler(rowCollectionControlPARTCOLLMENU_OnExternalStartView);
            rowCollectionControlPARTCOLLMENU.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPARTCOLLMENU_OnAfterRowCollectionSelection);
            rowCollectionControlPARTCOLLMENU.OnLanguageChanged += new LanguageChanged(rowCollectionControlPARTCOLLMENU_OnLanguageChanged);

            //  Локализация   
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            //  Окончание загрузки
            lock (this)
            {
                // Holds this instance's monitor until OnEnd_Loading returns, including any wait
                // inside Invoke.
                OnEnd_Loading();
            }
        } // InitFDControls

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализация элементов
        /// </summary>
        /// <param name="localizeParameters">Локализованные параметры</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // A new resource manager is made on each call, so it reads the resources for the
            // culture current at this moment.
            System.ComponentModel.ComponentResourceManager resourceObjects = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENUControlOnTab));
            // Only the label is localized here; the grid is always localized, whatever the flag,
            // through the next two lines.
            if (localizeParameters.LocalizeInterface)
            {
                resourceObjects.ApplyResources(this.labelProcessInfo, "labelProcessInfo"); //этикетка процесса загрузки
            }
            // The grid is handed the same resource manager, so its texts come from this control's
            // resources.
            rowCollectionControlPARTCOLLMENU.InterfaceResourceSet = resourceObjects;
            rowCollectionControlPARTCOLLMENU.Localize(localizeParameters);
        } // doLocalize

        private void rowCollectionControlPARTCOLLMENU_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // The sender is the inner grid, and it is passed on as the source control together
            // with the event argument.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlPARTCOLLMENU_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Delivers the outcome of an external add dialog to the grid, which is set up with
        /// ExternalRowEditor and no edit panel.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENU.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENU.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPARTCOLLMENU.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the inner grid receives the new collection; the inherited rowCollection_ field used
        /// by Init is left as it was.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlPARTCOLLMENU.ChangeRowCollection(rowCollection);
        }
        #endregion

        /// <summary>
        ///  Clean up любые используемые ресурсы
        /// </summary>
        /// <param name="disposing">true, если управляемый ресурс должен быть удален; иначе, false.</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose also disposes the child controls, so the grid and label need no
            // separate disposal here.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///Метод для поддержки дизайнера - не изменяйте содержимое этого метода с помощью редактора кода
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENUControlOnTab));
            this.rowCollectionControlPARTCOLLMENU = new RowCollectionControl(base.GUIObjectManager);
            labelProcessInfo = new Label();
            this.SuspendLayout();
            // rowCollectionControlPARTCOLLMENU
            //
            resources.ApplyResources(this.rowCollectionControlPARTCOLLMENU, "rowCollectionControlPARTCOLLMENU");
            this.rowCollectionControlPARTCOLLMENU.Dock = DockStyle.Fill;
            this.rowCollectionControlPARTCOLLMENU.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlPARTCOLLMENU.Name = "rowCollectionControlPARTCOLLMENU";
            this.rowCollectionControlPARTCOLLMENU.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlPARTCOLLMENU.TabIndex = 1;
            this.rowCollectionControlPARTCOLLMENU.Visible = false;
            this.rowCollectionControlPARTCOLLMENU.ShowEditPanel = false;
            this.rowCollectionControlPARTCOLLMENU.ExternalRowEditor = true;
            this.rowCollectionControlPARTCOLLMENU.RowLoadStyle = true;
            // labelProcessInfo
            //
            resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            labelProcessInfo.AutoSize = true;
            labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            labelProcessInfo.Name = "labelProcessInfo";
            labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            labelProcessInfo.TabIndex = 3;
            labelProcessInfo.Text = "Loading...";
            //
            // PARTCOLLMENUControlOnTab
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlPARTCOLLMENU);
            this.Name = "PARTCOLLMENU";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
