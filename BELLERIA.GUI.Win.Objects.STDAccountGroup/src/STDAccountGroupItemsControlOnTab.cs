/*
 * Hosts a grid of rows on a tab and delays filling it until ShowData is called, while a
 * "Loading..." label is shown. ShowData runs InitFDControls either directly on the caller's thread
 * or through a BackgroundWorker. That worker sets its thread cultures and then marshals
 * InitFDControls back to the UI thread with Invoke. InitFDControls builds the layout settings,
 * initializes the grid from the base class's fields and subscribes to its events. It then
 * localizes the control and calls OnEnd_Loading, which swaps the label for the grid and sets
 * loaded_. Grid events are re-raised to this control's listeners through the base Rise_ methods,
 * while the Finish* calls and ChangeRowCollection pass downward from the owner into the grid.
 */
using System;
using System.Windows.Forms;
using ExecutionResult = BELLERIA.Common.ExecutionResult;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    public class STDAccountGroupItemsControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created in InitializeComponent with Visible false; it is shown by OnEnd_Loading, or at
        /// once by the constructor when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlSTDAccountGroupItems;
        /// <summary>
        /// Shows the designer text "Loading..." until OnEnd_Loading hides it; if the background
        /// load throws, it shows the exception message instead.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Passes a null manager and document control, so the constructor takes its no-manager
        /// branch and the grid ends up disabled but visible.
        /// </summary>
        public STDAccountGroupItemsControlOnTab()
            : this(null, (IDocumentControl) null)
        {
        }

        /// <summary>
        /// Signature of the parameterless void methods InitFDControls and OnEnd_Loading, so they
        /// can be passed to Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();
    /// <summary>
    /// Created only by the first ShowData(false) call and never cleared. Later asynchronous calls
    /// therefore start no second worker, even after a load that failed and left loaded_ false.
    /// </summary>
    System.ComponentModel.BackgroundWorker init_worker = null;
        // Выполнение инициализации в потоке
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set to true only at the end of OnEnd_Loading, after the grid has been made visible;
        /// ShowData returns early once it is true.
        /// </summary>
        bool loaded_ = false;
    /// <summary>
    /// Dispose disposes this container only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
        
        public STDAccountGroupItemsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept for InitFDControls, which reads its Mode and passes it to the grid's Init, so
            // ShowData needs a non-null document control.
            documentControl_ = documentControl;
            InitializeComponent();

            // With a manager at run time, grid language changes are forwarded and the control is
            // translated before any data is set up. In the designer with a manager, neither branch
            // runs.
            if (!(DesignMode) && (manager != null))
            {
                // The handler re-raises with the grid as sender, so listeners of this control hear
                // of the grid's language changes.
                rowCollectionControlSTDAccountGroupItems.OnLanguageChanged += rowControl_OnLanguageChanged;

            // Переводим без инициализации
            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if ((manager == null))
            {
                // Without a manager the grid is never initialized, so it is disabled; setting
                // Visible true overrides the hidden state set in InitializeComponent.
                rowCollectionControlSTDAccountGroupItems.Enabled = false;
                rowCollectionControlSTDAccountGroupItems.Visible = true;
            }
        }

        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        // Loaded
        public bool Loaded
        {
            get
            {
                // True only once OnEnd_Loading has completed a load.
                return this.loaded_;
            }
        }

        // ShowData
        public void ShowData()
        {
            // The parameterless form loads synchronously on the calling thread.
            this.ShowData(true);
        }

        // ShowData
        public void ShowData(bool synchronized)
        {
            // защита от более чем одной загрузки
            if (this.loaded_)
                return;

            // Example of ShowData(false): the worker's DoWork runs on a pool thread and sets the
            // cultures. Invoke then runs InitFDControls on the UI thread and blocks until it
            // returns. RunWorkerCompleted then puts any error into the label.
            if (synchronized)
                this.InitFDControls();
            else
            {
                // A ShowData(true) call still reaches InitFDControls after a failed background
                // load, because only this asynchronous branch checks init_worker.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    // Both handlers are attached before RunWorkerAsync, so the worker cannot start
                    // or finish without them.
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();

                }
            }
        }

        // init_worker_RunWorkerCompleted
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Raised on the thread that started the worker, the UI thread.
            if (e.Error != null)
                labelProcessInfo.Text = e.Error.Message;
        }

        // init_worker_DoWork
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Подготавливаем окружение
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            // A worker thread does not take the UI thread's culture, so both cultures are set
            // here; InitFDControls then runs on the UI thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Control.Invoke rethrows on the worker thread any exception raised by InitFDControls
            // on the UI thread. That exception then reaches RunWorkerCompleted as e.Error.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        // OnEnd_Loading
        void OnEnd_Loading()
        {

            // синхронизируемся с потоком обработки формы
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run this method again, where
                // InvokeRequired is false, so the label is hidden and loaded_ set before the
                // caller goes on.
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler, new Object[] { });
            }
            else
            {
                // прячем лейбл
                labelProcessInfo.Visible = false;

                // показываем контрол

                rowCollectionControlSTDAccountGroupItems.Visible = true;
                // Set after the grid is shown, so Loaded never reports true while the label is
                // still up.
                loaded_ = true;

                this.Refresh();

                // If the control already had focus while loading, it announces itself as the
                // active row collection control once the grid is ready.
                if (this.Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl , this));

            }
        }

        // Метод, выполняющий инициализацию контрола
        private void InitFDControls()
        {
            // Runs on the UI thread; a background ShowData reaches it through Invoke.
            typeName_ = "STDAccountGroupItems";
// typeName_ is set just before this, because the layout file name is built from it; the base
// SettingsFile is given the same file name.
layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
SettingsFile = layoutHelper_.FileName;

// Overrides the designer value true for the grid with this control's own ExternalRowEditor
// setting.
rowCollectionControlSTDAccountGroupItems.ExternalRowEditor  = this.ExternalRowEditor ;
rowCollectionControlSTDAccountGroupItems.SettingsFile = layoutHelper_.FileName ;
	// doLocalize replaces this resource set on every later localization.
	rowCollectionControlSTDAccountGroupItems.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlOnTab ));
// Создаем локальный Resource Manager для формы
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlOnTab));
// Binds the grid to the row collection, managers and read-only and immediate-save flags held by
// the base class; the event subscriptions below follow it.
rowCollectionControlSTDAccountGroupItems.Init(guiManager_ , rowCollection_  , documentControl_ , this.readOnly_ , this.immediatelySave_ );
// Grid item selections are re-raised through Piece_OnItemSelect with the grid's own argument.
this.rowCollectionControlSTDAccountGroupItems.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);

// Each handler below re-raises through the matching base Rise_ method with the same argument
// object. For the Before* events, a cancel set by a listener on that RowCancelEventArgument is
// seen by the grid once the handler returns.
rowCollectionControlSTDAccountGroupItems.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnAfterSelection);
rowCollectionControlSTDAccountGroupItems.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnAfterAdd);
rowCollectionControlSTDAccountGroupItems.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnAfterDelete);
rowCollectionControlSTDAccountGroupItems.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnAfterEdit);
rowCollectionControlSTDAccountGroupItems.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnBeforeAdd);
rowCollectionControlSTDAccountGroupItems.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnBeforeDelete);
rowCollectionControlSTDAccountGroupItems.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnBeforeEdit);
rowCollectionControlSTDAccountGroupItems.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnCancelAdd);
rowCollectionControlSTDAccountGroupItems.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnCancelDelete);
rowCollectionControlSTDAccountGroupItems.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnCancelEdit);
// The External* handlers also pass the grid, cast to IRowCollectionControl, as the source.
rowCollectionControlSTDAccountGroupItems.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalCancelEdit);
rowCollectionControlSTDAccountGroupItems.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalStartEdit);
rowCollectionControlSTDAccountGroupItems.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalCancelAdd);
rowCollectionControlSTDAccountGroupItems.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalStartAdd);
rowCollectionControlSTDAccountGroupItems.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalCancelView);
rowCollectionControlSTDAccountGroupItems.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnExternalStartView);
rowCollectionControlSTDAccountGroupItems.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDAccountGroupItems_OnAfterRowCollectionSelection);
    
            // Переводим 
this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // OnEnd_Loading runs while holding this instance's monitor, so other code locking on
            // the control waits until the grid is shown and loaded_ is set.
            lock (this)
                OnEnd_Loading();
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            // The argument from the grid is passed on unchanged, sender dropped.
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Applies this control's resources to the label only when interface text is requested. The
        /// grid always gets a fresh resource set and is localized with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlSTDAccountGroupItems.InterfaceResourceSet = resources;
            rowCollectionControlSTDAccountGroupItems.Localize(localizeParameters);
        }

/// <summary>
/// Событие ItemSelect источника обработки - распространяем в документер с нашей сонастройкой
/// </summary>
/// <param name="sender">Источник</param>
/// <param name="e">Аргумент</param>
private void rowCollectionControlSTDAccountGroupItems_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
{
    Rise_OnItemSelect(e);
}

/// <summary>
/// Событие LanguageChanged источника обработки - распространяем в документер с нашей сонастройкой
/// </summary>
/// <param name="sender">Источник</param>
/// <param name="e">Аргумент</param>
private void rowCollectionControlSTDAccountGroupItems_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
{
    Rise_OnLanguageChanged(sender, e);
}

private void rowCollectionControlSTDAccountGroupItems_OnAfterAdd(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnAfterAdd(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnAfterDelete(Object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
{
    Rise_OnAfterDelete(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnAfterEdit(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnAfterEdit(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
{
    // The cast requires the sender to implement IRowCollectionControl; the grid subscribed in
    // InitFDControls is the sender here.
    Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
}

private void rowCollectionControlSTDAccountGroupItems_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnAfterSelection(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnBeforeAdd(Object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
{
    Rise_OnBeforeAdd(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnBeforeDelete(Object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
{
    Rise_OnBeforeDelete(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnBeforeEdit(Object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
{
    Rise_OnBeforeEdit(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnCancelAdd(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnCancelAdd(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnCancelDelete(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnCancelDelete(e);
}

private void rowCollectionControlSTDAccountGroupItems_OnCancelEdit(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnCancelEdit(e);
}


private void rowCollectionControlSTDAccountGroupItems_OnExternalCancelAdd(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalCancelAdd((IRowCollectionControl)sender , e);
}

private void rowCollectionControlSTDAccountGroupItems_OnExternalCancelEdit(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
}

private void rowCollectionControlSTDAccountGroupItems_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
}

private void rowCollectionControlSTDAccountGroupItems_OnExternalStartAdd(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
}

private void rowCollectionControlSTDAccountGroupItems_OnExternalStartEdit(Object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalStartEdit((IRowCollectionControl)sender , e);
}

private void rowCollectionControlSTDAccountGroupItems_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
{
    Rise_OnExternalStartView((IRowCollectionControl)sender, e);
}

        /// <summary>
        /// Hands the row and dialog result of an externally handled add to the grid, which finishes
        /// the operation itself.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDAccountGroupItems.FinishAdd(row, result);
        }
        /// <summary>
        /// Same hand-off as FinishAdd, for an edit.
        /// </summary>
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDAccountGroupItems.FinishEdit(row, result);
        }
        /// <summary>
        /// Same hand-off for a delete, carrying row info rather than a row.
        /// </summary>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDAccountGroupItems.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// Swaps the collection shown by the grid; the base class's rowCollection_ field is not
        /// changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlSTDAccountGroupItems.ChangeRowCollection(rowCollection);
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; child controls added to Controls are left to
            // base.Dispose.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlOnTab));
	
            this.rowCollectionControlSTDAccountGroupItems = new RowCollectionControl(GUIObjectManager);

			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
            // rowCollectionControlSTDAccountGroupItems
			// 
            resources.ApplyResources(this.rowCollectionControlSTDAccountGroupItems, "rowCollectionControlSTDAccountGroupItems");
            this.rowCollectionControlSTDAccountGroupItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDAccountGroupItems.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDAccountGroupItems.Name = "rowCollectionControlSTDAccountGroupItems";
            this.rowCollectionControlSTDAccountGroupItems.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDAccountGroupItems.TabIndex = 1;
            this.rowCollectionControlSTDAccountGroupItems.Visible = false;
            this.rowCollectionControlSTDAccountGroupItems.ShowEditPanel = false;
            this.rowCollectionControlSTDAccountGroupItems.ExternalRowEditor  = true;
            this.rowCollectionControlSTDAccountGroupItems.RowLoadStyle  = true;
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
            // STDAccountGroupItemsControlOnTab
			// 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDAccountGroupItems);
            this.Name = "STDAccountGroupItems";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
