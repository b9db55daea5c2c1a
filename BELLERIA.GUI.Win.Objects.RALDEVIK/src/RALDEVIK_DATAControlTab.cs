/*
 * Hosts a collection view of document rows and a hidden tab page with a single-row editor, and
 * shows one or the other depending on what the user is doing. ShowData builds the collection view
 * through InitFDControls, either at once or through a BackgroundWorker that hands the work back to
 * the UI thread with Invoke, and OnEnd_Loading then marks the control as loaded. When the
 * collection view raises an external add, edit or view request, the row editor is set up on first
 * use or switched to the new row afterwards, and it replaces the collection view. Saving in the
 * editor completes the add or edit in the collection view, and closing the editor brings the
 * collection view back. Localization requested before the child controls exist is stored and
 * applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// ТАЬ для режима просмотра и редактирования множества объектов документа. 
    /// </summary>
#pragma warning disable 1591
    public partial class RALDEVIK_DATAControlTab : RowCollectionControlBase
    {       
        #region Конструкторы
        /// <summary>
        /// Passes a null manager and document control, so construction takes the designer-only
        /// InitializeComponent branch below.
        /// </summary>
        public RALDEVIK_DATAControlTab() : 
            this (null, null)
        {}
        
        /// <summary>
        /// The manager and document control are stored in base-class fields first, because
        /// FDInitializeComponents, InitFDControls and checkAllows all read them.
        /// </summary>
        public RALDEVIK_DATAControlTab (IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {            
            //инициализация свойств базового класса
            GUIObjectManager_       = guiObjectManager;            
            documentControl_        = documentControl;

            //Инициализация компонент
            if (!DesignMode && (GUIObjectManager_ != null))
            {           
                // Runs only outside design mode and with a manager present; the else branch builds
                // the layout only, and components_created stays false.
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }            
        }
        #endregion


        /// <summary>
        /// Builds the child controls at most once, guarded by components_created, so InitFDControls
        /// and InitTabControls can both call it on every pass.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_DATAControlTab - controls created");

                //Инициализация компонент
                InitializeComponent();

                // A doLocalize call made before the controls existed only stored its parameters;
                // they are applied here now that the controls they touch are created.
                if (localizeParameters_in != null)
                {
                    laterDoLocalize();
                }

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));                              
                // Language changes from either child are raised again as this control's own
                // OnLanguageChanged.
                RALDEVIK_DATAControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set after localization and event wiring, so any later call skips this whole
                // block.
                components_created = true;
            }            
        }
        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #region Методы
        /// <summary>
        /// Загружены ли данные в объект управления
        /// </summary>
        public bool Loaded
        {
            // Becomes true only in OnEnd_Loading, after InitFDControls or InitTabControls has run.
            get { return loaded_; }
        }
        
        /// <summary>
        /// Отобразить содержимое подчиненной коллекции в пользовательских интерфейсах (синхронно)
        /// </summary>      
        public void  ShowData ()
        {
            // The parameterless form always initializes synchronously on the calling thread.
            ShowData(true);
        }         
        
        /// <summary>
        /// Отобразить содержимое подчиненной коллекции в пользовательских интерфейсах.
        /// </summary> 
        /// <param name="synchronized">Инициализация синхронно</param>
        public void  ShowData (bool synchronized)
        {
            // Once loaded, only the collection view is restored and any open row editor is hidden;
            // nothing is initialized again.
            if (loaded_)
            {
                RALDEVIK_DATAControl.Visible = true;
                this.tabControlMain.Visible = false;
                
            }
            else if (synchronized)
            {
                InitFDControls ();
            }
            else
            {
                // The worker is created once and never reset, so another asynchronous call made
                // before loading finishes starts nothing.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }                     
        }        

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not start with the interface culture, so it is set here.
            // The controls themselves are built by InitFDControls on the UI thread through Invoke.
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Invoke blocks the worker thread until InitFDControls has finished on the UI thread.
            Invoke(new OnEndHandler(InitFDControls));
        }

        /// <summary>
        /// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading onto the UI
        /// thread.
        /// </summary>
        public delegate void OnEndHandler ();
        
        /// <summary>
        /// Вызывается по окончании загрузки данных. 
        /// </summary> 
        private void OnEnd_Loading ()
        {           
            // The background worker hands InitFDControls to the UI thread, so this runs there. A
            // call from another thread reruns itself on the UI thread through Invoke, which waits.
            if (InvokeRequired)
            {
                OnEndHandler method = new OnEndHandler(OnEnd_Loading);
                Invoke(method);
            }
            else
            {
                RALDEVIK_DATARowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();

                // Selection is announced only when this control has focus, and it names itself as
                // the active row collection control.
                if (this.Focused)
                    this.Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Инициализировать внутренние BELLERIA- объекты управления (синхронно)
        /// </summary> 
        private void InitFDControls()
        { 
                                  
            // Creates the child controls if they do not exist yet, then resolves access rights,
            // which can switch readOnly_ to true before it is passed to the child controls.
            FDInitializeComponents();
            checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash. For example,
            // "D:\Layouts" becomes "D:\Layouts\RALDEVIK.RALDEVIK_DATATabControl_" + Mode +
            // "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                        manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml":
                        manager_.SessionInfo.PathLayouts + @"\" + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml";                      

            // The collection view reads its interface strings from this control's own resources.
            RALDEVIK_DATAControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));

            RALDEVIK_DATAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            RALDEVIK_DATAControl.OnItemSelect     += new ActiveItemHandler(Piece_OnItemSelect);
            // The designer sets ExternalRowEditor to true, so add, edit and view requests from the
            // collection view come here and are handled in the tab editor.
            RALDEVIK_DATAControl.OnExternalStartAdd       += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartAdd);
            RALDEVIK_DATAControl.OnExternalStartEdit      += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartEdit);
            RALDEVIK_DATAControl.OnExternalStartView      += new RowEventHandler(RALDEVIK_DATAControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // Data is shown before OnEnd_Loading marks the control as loaded.
            RALDEVIK_DATAControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }           
        }

        /// <summary>
        /// Инициализировать внутренние BELLERIA- объекты управления
        /// </summary>
        /// <param name="row">запись</param>
        private void InitTabControls(IRow row)
        {           
            // Runs only on the first add, edit or view request; later requests go through
            // ChangeTabControls, as tabControlsInited_ records.
            FDInitializeComponents();
            checkAllows();
            
            RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
            // The editor receives this control as its parent collection control.
            RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_DATARowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);                     
            RALDEVIK_DATARowControl_onTab.OnItemSelect        += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_DATARowControl_onTab.OnLanguageChanged   += new LanguageChanged(RALDEVIK_DATARowControl_onTab_OnLanguageChanged);
            // OnClose returns to the collection view, and OnAfterSave completes the pending add or
            // edit.
            RALDEVIK_DATARowControl_onTab.OnClose             += new EventHandler(RALDEVIK_DATARowControl_onTab_OnClose);
            RALDEVIK_DATARowControl_onTab.OnAfterSave         += new RowEventHandler(RALDEVIK_DATARowControl_onTab_OnAfterSave);
            
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;              

		    // Marks the control as loaded and repaints it, so it also covers an editor opened
		    // before ShowData had finished.
		    OnEnd_Loading();				

        }

        /// <summary>
        /// Reuses the editor that is already set up: it swaps in the row with the current ReadOnly
        /// value and selects the only tab page.
        /// </summary>
        private void ChangeTabControls (IRow row)
        {
            RALDEVIK_DATARowControl_onTab.ChangeRow(row, this.ReadOnly);
            this.tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
        }
        #endregion

        #region Обработчики событий ТЧ
        /// <summary>
        /// Created by the first asynchronous ShowData call and kept afterwards.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Set by the add, edit and view handlers and cleared when the editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        #endregion

        #region Вспомогательные методы 
        private bool components_created = false;
        private LocalizeParameters localizeParameters_in = null;
        private bool loaded_ = false;
        /// <summary>
        /// Cached access rights; stays null until documentControl_ has a matching entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Chooses FinishAdd over FinishEdit on the next save.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        #endregion

        /// <summary>
        /// Fetches the access rights once and caches them, and looks them up again on each call
        /// until they are found. readOnly_ can only change from false to true: if readOnly_ is
        /// false and AllowEdit is false, it becomes true, but a read-only setting made elsewhere is
        /// never lifted here. Returns whether rights are known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        if (readOnly_ == false)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }                            
                    }                        
                }                    
            }
                
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        #region Переход по нажатию клавиш
        /// <summary>
        /// Selection in either child is raised again as this control's own selection.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion Переход по нажатию клавиш

        #region ITabControl
        //Метод локализации элемента управления 
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored; they are applied now only if the controls exist,
            // and otherwise FDInitializeComponents applies them after it creates the controls.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }// void doLocalize(LocalizeParameters localizeParameters)

        private void laterDoLocalize()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab));
	
		//Локализация компонент
		this.RALDEVIK_DATAControl.Localize(localizeParameters_in);
        // Takes the tab page's localized properties from resources stored under its name.
        resources.ApplyResources(this.tabPageRALDEVIK_DATAControl, "tabPageRALDEVIK_DATAControl");
	    RALDEVIK_DATARowControl_onTab.Localize(localizeParameters_in);
	}
        #endregion
        /// <summary>
        ///  Получение новой записи от управляющего объекта
        ///  Добавление новой записи 
        ///</summary>
        private void RALDEVIK_DATAControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // The row is marked as new, so the next save calls FinishAdd.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);
                       
            // Switches from the collection view to the editor and gives the editor focus.
            RALDEVIK_DATAControl.Visible = false;
            this.tabControlMain.Visible = true;

            RALDEVIK_DATARowControl_onTab.Focus();
        }

        /// <summary>
        ///  Редактирование текущей записи
        ///</summary>
        private void RALDEVIK_DATAControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            // The row is marked as being edited, so a save calls FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            RALDEVIK_DATAControl.Visible = false;
            this.tabControlMain.Visible = true;
            RALDEVIK_DATARowControl_onTab.Focus();
        }

        /// <summary>
        ///  Просмотр текущей записи
        ///</summary>
        private void RALDEVIK_DATAControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            // Uses the same flags as edit, so a save made after viewing also completes as
            // FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            RALDEVIK_DATAControl.Visible = false;
            this.tabControlMain.Visible = true;
            RALDEVIK_DATARowControl_onTab.Focus();
        }
        #region Кнопки управления переходом между режимами работы

        /// <summary>
        /// Запись изменений
        /// </summary>
        private void RALDEVIK_DATARowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
        {
            // FinishAdd runs only once for a new row: is_new is then cleared, so a second save of
            // the same row goes through FinishEdit.
            if (is_new)
            {
                this.RALDEVIK_DATAControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;                
            }
            else
                this.RALDEVIK_DATAControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void RALDEVIK_DATARowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            // Clears the current row and mode and shows the collection view again; closing calls
            // neither FinishAdd nor FinishEdit.
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_DATAControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        #endregion // Кнопки управления переходом между режимами работы

        private void tabPageRALDEVIK_DATAControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading, validation always passes.
            if (loaded_ == false)
                return;

            // Cancelling keeps focus on the page while the row editor refuses to give up its row.
            if (this.RALDEVIK_DATARowControl_onTab.CanChangeRow() == false )
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {

        }
        
        #region Методы работы со строкой
        /// <summary>
        /// The base class takes the new collection first, then the collection view receives it, and
        /// any open row editor is hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);            
            
            RALDEVIK_DATAControl.ChangeRowCollection(rowCollection);
            RALDEVIK_DATAControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class takes the row, the collection view is shown again in place of the
        /// editor.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_DATAControl.Visible = true;
            this.tabControlMain.Visible = false;

        }        
        #endregion            
        
        #region Пользовательские события

        /// <summary>
        /// Language changes from the row editor are raised again as this control's own event.
        /// </summary>
        private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {            
            Rise_OnLanguageChanged(sender, e);            
        }
#pragma warning restore 1591
        #endregion        
    }
}
