/*
 * A user control that shows a row collection in a list control and, when that list asks for an
 * external editor to add, edit or view a row, hides the list and shows a tab control holding a
 * single-row editor and a tab for that row's LORRANIA_REPORT_TABLE collection. ShowData loads the
 * list either on the calling thread or through a BackgroundWorker. Both paths run InitFDControls,
 * which builds the children once, reads access rights, sets the layout file and ends in
 * OnEnd_Loading, which marks the control loaded. The editor tabs are built on the first start-add,
 * edit or view and reused for later rows, and the report tab is set up only when it is entered.
 * Save and close events from the row editor drive the list's finish calls and the switch back to
 * the list, and localization requested before the children exist is kept and applied once they are
 * created.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    #region  RALDEVIK_PIECEControlTab_RO
    /// <summary>
    /// Представляет RALDEVIK_PIECEControlTab_RO.
    /// </summary>
    public class RALDEVIK_PIECEControlTab_RO : RowCollectionControlBase
    {
        #region Конструкторы
        /// <summary>
        /// Создает экземпляр класca RALDEVIK_PIECEControlTab_RO.
        /// </summary>
        public RALDEVIK_PIECEControlTab_RO()
            : this(null, null)
        {
        }
        /// <summary>
        /// Создает экземпляр класca RALDEVIK_PIECEControlTab_RO.
        /// </summary>
        /// <param name="guiObjectManager">Интерфейс-посредник, через который компонент обращается в графическую подсистему.</param>
        /// <param name="documentControl">Контрол документа, в котором расположен компонент.</param>
        public RALDEVIK_PIECEControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager outside the designer, creation goes through the guarded path that
            // also hooks language events and sets components_created. Otherwise only the layout is
            // built and components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }
        #endregion

        #region Компоненты
        /// <summary>
        /// Collection view shown whenever no row is open in the editor tabs; it fills the same area
        /// as tabControlMain.
        /// </summary>
        private RALDEVIK_PIECEControlOnTab RALDEVIK_PIECEControl;
        private TabControl tabControlMain;
        private TabPage tabPageRALDEVIK_PIECEControl;
        private RALDEVIK_PIECERowControl_RO RALDEVIK_PIECERowControl_onTab;
        private TabPage tabPageLORRANIA_REPORT_TABLE;
        private LORRANIA_REPORT_TABLEControlTab_RO LORRANIA_REPORT_TABLEControl_onTab;

        /// <summary>
        /// Created by the first asynchronous ShowData. While it is non-null, further asynchronous
        /// calls start nothing; it is reset to null only when a load fails.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set once InitTabControls has run, so later rows are passed to ChangeTabControls instead
        /// of rebuilding the editor.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row currently open in the editor tabs. The report tab reads it, and closing the editor
        /// clears it.
        /// </summary>
        private IRow last_row = null;

        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        private bool LORRANIA_REPORT_TABLETabInited = false;

        private bool loaded_ = false;

        /// <summary>
        /// Access rights cached from the document control on the first successful lookup; null
        /// means none have been found yet.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Decides whether a save finishes an add or an edit in the list; cleared after the first
        /// save of a new row.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private IContainer components = null;

        /// <summary>
        /// Used by OnEnd_Loading to marshal itself onto the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        #endregion

        #region Создание контролов
        /// <summary>
        /// Builds the children at most once, whatever path calls it, so both InitFDControls and
        /// InitTabControls can call it safely.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_PIECEControlTab_RO - controls created");

                InitializeComponent();
                // Parameters stored by doLocalize before the children existed are applied now, and
                // the current culture is applied after them.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes in any child are raised again from this control.
                RALDEVIK_PIECEControl.OnLanguageChanged +=new GUIEvents.LanguageChanged(Control_OnLanguageChanged);	 
				RALDEVIK_PIECERowControl_onTab.OnLanguageChanged +=new GUIEvents.LanguageChanged(Control_OnLanguageChanged);	 
				LORRANIA_REPORT_TABLEControl_onTab.OnLanguageChanged +=new GUIEvents.LanguageChanged(Control_OnLanguageChanged);	 

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The list and tabControlMain are both docked Fill in the same area, and the tab control
        /// starts hidden, so only one of them is seen at a time. The row editor gets Save and Close
        /// buttons because its OnAfterSave and OnClose events drive the switching, and the report
        /// tab is set up from both its Enter event and a click on the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab_RO));
            this.RALDEVIK_PIECEControl = new RALDEVIK_PIECEControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new TabControl();
            this.tabPageRALDEVIK_PIECEControl = new TabPage();
            this.tabPageRALDEVIK_PIECEControl.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE = new TabPage();
            this.tabPageLORRANIA_REPORT_TABLE.SuspendLayout();
            this.LORRANIA_REPORT_TABLEControl_onTab = new LORRANIA_REPORT_TABLEControlTab_RO(this.GUIObjectManager, this.DocumentControl);
            this.RALDEVIK_PIECERowControl_onTab = new RALDEVIK_PIECERowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_PIECEControl
            // 
            this.RALDEVIK_PIECEControl.Dock = DockStyle.Fill;
            this.RALDEVIK_PIECEControl.Location = new Point(0, 0);
            this.RALDEVIK_PIECEControl.Name = "RALDEVIK_PIECEControl";
            this.RALDEVIK_PIECEControl.Visible = true;
            this.RALDEVIK_PIECEControl.Size = new Size(518, 258);
            this.RALDEVIK_PIECEControl.TabIndex = 0;
            this.RALDEVIK_PIECEControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_PIECEControl);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_PIECEControl
            // 
            this.tabPageRALDEVIK_PIECEControl.Controls.Add(this.RALDEVIK_PIECERowControl_onTab);
            this.tabPageRALDEVIK_PIECEControl.Location = new Point(4, 22);
            this.tabPageRALDEVIK_PIECEControl.Name = "tabPageRALDEVIK_PIECEControl";
            this.tabPageRALDEVIK_PIECEControl.Padding = new Padding(3);
            this.tabPageRALDEVIK_PIECEControl.Size = new Size(510, 232);
            this.tabPageRALDEVIK_PIECEControl.TabIndex = 0;
            this.tabPageRALDEVIK_PIECEControl.Text = "tabPageRALDEVIK_PIECEControl";
            this.tabPageRALDEVIK_PIECEControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_PIECEControl.Validating += new CancelEventHandler(this.tabPageRALDEVIK_PIECEControl_Validating);
            // 
            // tabPageLORRANIA_REPORT_TABLE
            // 
            this.tabPageLORRANIA_REPORT_TABLE.Controls.Add(this.LORRANIA_REPORT_TABLEControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE.Location = new Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE.Name = "tabPageLORRANIA_REPORT_TABLE";
            this.tabPageLORRANIA_REPORT_TABLE.Padding = new Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE.Size = new Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE.Text = "tabPageLORRANIA_REPORT_TABLE";
            this.tabPageLORRANIA_REPORT_TABLE.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE.Enter += new EventHandler(this.tabPageLORRANIA_REPORT_TABLE_Enter);
            // 
            // RALDEVIK_PIECERowControl_onTab
            // 
            this.RALDEVIK_PIECERowControl_onTab.Dock = DockStyle.Fill;
            this.RALDEVIK_PIECERowControl_onTab.Location = new Point(3, 3);
            this.RALDEVIK_PIECERowControl_onTab.Name = "RALDEVIK_PIECERowControl_onTab";
            this.RALDEVIK_PIECERowControl_onTab.ShowClose = true;
            this.RALDEVIK_PIECERowControl_onTab.ShowSave = true;
            this.RALDEVIK_PIECERowControl_onTab.Size = new Size(504, 226);
            this.RALDEVIK_PIECERowControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLEControl_onTab
            // 
            this.LORRANIA_REPORT_TABLEControl_onTab.Dock = DockStyle.Fill;
            this.LORRANIA_REPORT_TABLEControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLEControl_onTab.Location = new Point(3, 3);
            this.LORRANIA_REPORT_TABLEControl_onTab.Name = "LORRANIA_REPORT_TABLEControl_onTab";
            this.LORRANIA_REPORT_TABLEControl_onTab.Size = new Size(504, 226);
            this.LORRANIA_REPORT_TABLEControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_PIECEControlTab_RO
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_PIECEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_PIECEControlTab_RO";
            this.Size = new Size(518, 258);
            this.RALDEVIK_PIECEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_PIECEControl.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
		
        #region Свойства
        ///<summary>Был ли загружен компонент.</summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion
		
        #region Вывод и обновление

        #region Основные
        /// <summary>
        /// Инициализация компонента. Вывод информации.Синхронная и асинхронная.
        /// </summary>
        public void ShowData()
        {
            // Defaults to loading on the calling thread.
            ShowData(true);
        }
        /// <summary>
        /// Инициализация компонента. Вывод информации.Синхронная и асинхронная.
        /// </summary>
        /// <param name="synchronized">Синхронная инициализация.</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, ShowData only returns to the list view and hides any open editor tabs.
            if (loaded_)
            {
                RALDEVIK_PIECEControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                InitFDControls();
                return;
            }

            // A second asynchronous call while a worker exists does nothing. After a successful
            // load the loaded_ check above handles the call instead.
            if (init_worker == null)
            {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);               
                init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                init_worker.RunWorkerAsync();
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread takes the interface culture so that resources loaded during
            // initialization use the same language as the UI.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is reported and releases the worker, so a later asynchronous
            // ShowData may start a new load.
            if (e.Error != null)
            {
                Debug.WriteLine("RALDEVIK_PIECEControlTab_RO - loading failed: " + e.Error);
                init_worker = null;
            }
        }
        private void OnEnd_Loading()
        {
            // When called from the worker thread, the method re-enters itself on the UI thread, so
            // loaded_ and the visibility changes are set there.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                RALDEVIK_PIECERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
				// Selection is raised only when this control already has focus.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();
			// Must run before the list's Init, because it may switch readOnly_ to true.
			checkAllows();
			// One layout file per document mode, with a separator added only when PathLayouts
			// lacks a trailing backslash. For example, "Layouts" and mode M give
			// "Layouts\PRIVONEX.RALDEVIK_PIECETabControl_M_.xml".
			SettingsFile = this.Manager.SessionInfo.PathLayouts.EndsWith(@"\") ? this.Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_PIECETabControl_" + this.DocumentControl.Mode + "_.xml" : this.Manager.SessionInfo.PathLayouts + "\\" + "PRIVONEX.RALDEVIK_PIECETabControl_" + this.DocumentControl.Mode + "_.xml";

            // Captions come from the resources of RALDEVIK_PIECEControlTab, not of this type.
            RALDEVIK_PIECEControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
			RALDEVIK_PIECEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);
			RALDEVIK_PIECEControl.OnItemSelect +=new ActiveItemHandler(Piece_OnItemSelect);
			// These three requests from the list are what open the editor tabs in place of the
			// list.
			RALDEVIK_PIECEControl.OnExternalStartAdd +=new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartAdd);	 
			RALDEVIK_PIECEControl.OnExternalStartEdit +=new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartEdit);	 
			RALDEVIK_PIECEControl.OnExternalStartView +=new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartView);	 

            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // Loading the list's data comes last, after the localization above; only then is the
            // control marked as loaded.
            RALDEVIK_PIECEControl.ShowData();

            lock (this)
            {               
                this.OnEnd_Loading();                                   
            }
        }
        /// <summary>
        /// Runs once, for the first row opened. It binds the row editor to that row and to the
        /// collection, sets this control as the editor's parent and hooks its selection, language,
        /// close and save events.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            RALDEVIK_PIECERowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));

            RALDEVIK_PIECERowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_PIECERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            RALDEVIK_PIECERowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_PIECERowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_PIECERowControl_onTab_OnLanguageChanged);
			RALDEVIK_PIECERowControl_onTab.OnClose +=new EventHandler(RALDEVIK_PIECERowControl_onTab_OnClose);
			RALDEVIK_PIECERowControl_onTab.OnAfterSave +=new RowEventHandler(RALDEVIK_PIECERowControl_onTab_OnAfterSave);

				
		    this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            // Runs the end-of-load step again, which makes the row editor visible and refreshes.
            OnEnd_Loading();
        }
        /// <summary>
        /// Builds the report tab the first time it is entered, with its own layout file in the same
        /// folder and mode pattern as the list's file.
        /// </summary>
        private void InitLORRANIA_REPORT_TABLETab(IRow row)
        {
            LORRANIA_REPORT_TABLEControl_onTab.SettingsFile = this.Manager.SessionInfo.PathLayouts.EndsWith(@"\") ? this.Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + this.DocumentControl.Mode + "_.xml" : this.Manager.SessionInfo.PathLayouts + "\\" + "PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + this.DocumentControl.Mode + "_.xml";
            LORRANIA_REPORT_TABLEControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
				
			 
            LORRANIA_REPORT_TABLEControl_onTab.TypeName = "LORRANIA_REPORT_TABLE";
            // The row is cast to RALDEVIK_PIECE to reach its table collection. last_row is
            // set by the start-add, start-edit and start-view handlers.
            LORRANIA_REPORT_TABLEControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection, documentControl_, readOnly_, immediatelySave_);
            LORRANIA_REPORT_TABLEControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);		 
            
            // The tab is enabled only for a row that is not new, so its table can't be opened
            // before the row has been saved once. For a new synthetic row, newness is read from
            // the row that GetLocalized returns rather than from the row itself.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = (IRow)row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !r.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;

            LORRANIA_REPORT_TABLETabInited = true;
        }
        /// <summary>
        /// Reuses the already built report control and only swaps in the collection of the given
        /// row, with the same enable rule as InitLORRANIA_REPORT_TABLETab.
        /// </summary>
        private void ChangeLORRANIA_REPORT_TABLETab(IRow row)
        {
            LORRANIA_REPORT_TABLEControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = (IRow)row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !r.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;
        }
        private void ChangeTabControls(IRow row)
        {
            // Each newly opened row starts on the editor tab, with the current read-only state.
            RALDEVIK_PIECERowControl_onTab.ChangeRow(row,ReadOnly);

            tabControlMain.SelectedTab = tabPageRALDEVIK_PIECEControl;

        }
        /// <summary>
        /// Returns true when rights are known. readOnly_ is only ever tightened: with readOnly_
        /// false and AllowEdit false it becomes true, but a control that is already read-only never
        /// becomes editable here. If there is no document control or no matching entry, nothing is
        /// cached and the next call tries again.
        /// </summary>
        private bool checkAllows()
        {
          if (currentAllows==null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            
            if (currentAllows!=null)
                return true;
            else
                return false;
        }

        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        #endregion
        #endregion

        #region Локализация

        /// <summary>
        /// Applies now if the children exist; otherwise FDInitializeComponents applies the stored
        /// parameters once it creates them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Passes the stored parameters on to each child and sets the two tab captions from the
        /// RALDEVIK_PIECEControlTab resources.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECEControl.Localize(localizeParameters_in);		 
			resources.ApplyResources(tabPageRALDEVIK_PIECEControl, "tabPageRALDEVIK_PIECEControl");
			RALDEVIK_PIECERowControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControl_onTab.Localize(localizeParameters_in);		 
			resources.ApplyResources(tabPageLORRANIA_REPORT_TABLE, "tabPageLORRANIA_REPORT_TABLE");
        }

        #endregion

        #region Public

        #region Действия в дереве

        #region Добавление записей

        /// <summary>
        /// Marks the row as new, so the first save calls FinishAdd. The editor is built for the
        /// first row and reused for later ones, and then the list is hidden and the tabs shown.
        /// </summary>
        private void RALDEVIK_PIECEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
        
        /// <summary>
        /// Same flow as start-add, but a save calls FinishEdit.
        /// </summary>
        private void RALDEVIK_PIECEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);            

            RALDEVIK_PIECEControl.Visible = false;           
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
        
        /// <summary>
        /// Uses the same flags as editing, so a save made after viewing is reported to the list as
        /// an edit.
        /// </summary>
        private void RALDEVIK_PIECEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
        #endregion

        #endregion

        #region Действия на форме
        /// <summary>
        /// On the first save of a new row, its report tab becomes usable, the list finishes the
        /// add, and is_new is cleared so any further saves of that row finish as edits.
        /// </summary>
        private void RALDEVIK_PIECERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageLORRANIA_REPORT_TABLE.Enabled = true;

				RALDEVIK_PIECEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_PIECEControl.FinishEdit(e.Row, DialogResult.OK);
        }        
        
        /// <summary>
        /// Returns to the list and forgets the open row; no finish call is made to the list here.
        /// </summary>
        private void RALDEVIK_PIECERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        
        /// <summary>
        /// Reuses the report control only if both it and this class count it as initialized;
        /// otherwise it is built for last_row. Its data is then shown on the calling thread and it
        /// takes focus.
        /// </summary>
        private void tabPageLORRANIA_REPORT_TABLE_Enter(object sender, EventArgs e)
        {
            if (LORRANIA_REPORT_TABLETabInited && LORRANIA_REPORT_TABLEControl_onTab.Initialized)
                ChangeLORRANIA_REPORT_TABLETab(last_row);
            else
                InitLORRANIA_REPORT_TABLETab(last_row);

            LORRANIA_REPORT_TABLEControl_onTab.ShowData(true);
            LORRANIA_REPORT_TABLEControl_onTab.Focus();
        }
        /// <summary>
        /// Before loading nothing is checked. After loading, leaving the editor tab is cancelled
        /// while the row editor reports that it can't change row.
        /// </summary>
        private void tabPageRALDEVIK_PIECEControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!RALDEVIK_PIECERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// A click while the report tab is selected runs the Enter handler again, so the tab is
        /// refreshed for the current row.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE))
            {
                tabPageLORRANIA_REPORT_TABLE_Enter(sender, e);
            }
        }
        #endregion

        #region Перезагрузка принудительная

        #region Пересоздание коллекций и строк
		 
        ///<summary>Перестраивает гуи объект на основе сменившейся коллекции строк.</summary>       
        ///<param name="rowCollection">Новая коллекция строк.</param>    
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class takes the new collection first, then the list; any open editor tabs
            // are hidden and the list is shown.
            base.ChangeRowCollection(rowCollection);
				
			RALDEVIK_PIECEControl.ChangeRowCollection(rowCollection);			
					
            RALDEVIK_PIECEControl.Visible = true;
			tabControlMain.Visible = false;
        }

        /// <summary>
        /// Отображает новую строку.
        /// </summary>
        /// <param name="row">Новая строка.</param>
        public override void ChangeRow(IRow row)
        {
            // Only the base class gets the row; this control just returns to the list view.
            base.ChangeRow(row);

            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
		#endregion

        #endregion
        /// <summary>
        /// Raises the row editor's language change from this control, as Control_OnLanguageChanged
        /// does for the other children.
        /// </summary>
        void RALDEVIK_PIECERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Конструктор и Dispose
        /// <summary>
        /// Only the components container is disposed here; the child controls are disposed through
        /// the base class, which disposes the controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
