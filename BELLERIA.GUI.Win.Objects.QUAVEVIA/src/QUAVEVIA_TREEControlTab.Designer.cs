using System;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public class QUAVEVIA_TREEControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlOnTab QUAVEVIA_TREEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_TREEControl;
        private BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREERowControl QUAVEVIA_TREERowControl_onTab;

        public QUAVEVIA_TREEControlTab() : this(null, null) { }

        //конструктор со всеми параметрами
        public QUAVEVIA_TREEControlTab(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager,
            BELLERIA.GUI.Win.IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!base.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else InitializeComponent();
        }

        //для задержки инициализации компонентов в рантайме
        private System.ComponentModel.BackgroundWorker init_worker = null;

        //проинициированы ли компоненты закладки внутренности
        private bool tabControlsInited_ = false;

        //последняя строка, переданная для изменения
        private BELLERIA.BLL.Document.IRow last_row = null;

        //проинициированы ли компоненты формы
        private bool components_created = false;

        /// <summary>
        /// Инициализация всего. Private.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine(
                    String.Format("QUAVEVIA_TREEControlTab - controls created")
                    );

                InitializeComponent();
                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));


                QUAVEVIA_TREEControl.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                QUAVEVIA_TREERowControl_onTab.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        //передача события об изменении языка выше
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        //проинициирован ли контрол
        private bool loaded_ = false;

        //проинициирован ли контрол
        public bool Loaded
        {
            get { return loaded_; }
        }
        
        //отображение данных контрола
        public void ShowData()
        {
            ShowData(true);
        }

        //отображение данных контрола со внешней синхронизацией процесса
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                QUAVEVIA_TREEControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        // A failed load is reported and the worker released, so a later call can load again.
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        //задержанная инициализация
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            //палее стандартная инициализация
            InitFDControls();
        }

        //делегат для метода OnEnd_Loading
        public delegate void OnEndHandler();
        //для отображения 
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler OnEnd_Loading_method = new OnEndHandler(OnEnd_Loading);

                //вызовем методы. по идее выполняться будут последовательно в основном потоке.
                this.Invoke(OnEnd_Loading_method, new object[] { });
            }
            else
            {
                QUAVEVIA_TREERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();

                if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        //реальная инициализация контролов закладки тр
        private void InitFDControls()
        {
            //Createh "how"
            FDInitializeComponents();

            //подготовка списка и проверка прав
            checkAllows();

            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml";

            // Localize
            QUAVEVIA_TREEControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlTab));

            //script
            QUAVEVIA_TREEControl.Init(
                 guiManager_, //GUIObjectManager
                 (BELLERIA.BLL.Document.IRowCollection)rowCollection_, //RowCollection
                 this.documentControl_, //DocumentForm,
                 this.readOnly_, // ReadOnly
                 true // Localize
                 );

            (QUAVEVIA_TREEControl as BELLERIA.GUI.Win.IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_TREEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartAdd);
            QUAVEVIA_TREEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartEdit);
            QUAVEVIA_TREEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartView);
            (this as BELLERIA.GUI.Win.IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            QUAVEVIA_TREEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        //инициализация контролов закладки внутренности
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            //Createh "how"
            FDInitializeComponents();

            //подготовка списка и проверка прав - зачем - правильно?
            checkAllows();

            QUAVEVIA_TREERowControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlTab));

            QUAVEVIA_TREERowControl_onTab.ParentRowCollectionControl = this;

            QUAVEVIA_TREERowControl_onTab.Init(
                 guiManager_, //GUIObjectManager
                 row, //Row
                 (BELLERIA.BLL.Document.IRowCollection)rowCollection_, //RowCollection,
                 this.documentControl_, //DocumentForm
                 this.readOnly_ // ReadOnly
                );

            (QUAVEVIA_TREERowControl_onTab as BELLERIA.GUI.Win.IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            QUAVEVIA_TREERowControl_onTab.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(QUAVEVIA_TREERowControl_onTab_OnLanguageChanged);
            
            QUAVEVIA_TREERowControl_onTab.OnClose +=
                new EventHandler(QUAVEVIA_TREERowControl_onTab_OnClose);

            QUAVEVIA_TREERowControl_onTab.OnAfterSave +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_TREERowControl_onTab_OnAfterSave);

            (this as BELLERIA.GUI.Win.IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        //изменение строки для формы в закладке
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            QUAVEVIA_TREERowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageQUAVEVIA_TREEControl;
        }

        //текущие разрешения на тр
        private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;
        //проверка разрешений на строк
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];

                        //только если readonly не принудительный
                        if (!this.readOnly_)
                        {
                            this.readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null) return true;
            else return false;
        }

        void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        //если вдруг, еще не проинициированно
        private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;
        //выполняемая в самом конце локализация, когда все проинициированно
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                            typeof(BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlTab));

            QUAVEVIA_TREEControl.Localize(localizeParameters_in);


            //если на закладке:
            resources.ApplyResources(tabPageQUAVEVIA_TREEControl, "tabPageQUAVEVIA_TREEControl");
            QUAVEVIA_TREERowControl_onTab.Localize(localizeParameters_in);        
        }

        /// <summary>
        /// Требование добавления от контрола отображения списка строк
        /// </summary>
        private void QUAVEVIA_TREEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row; is_new = true; is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// Требование редактирования от контрола отображения списка строк
        /// </summary>
        private void QUAVEVIA_TREEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row; is_new = false; is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// Требование просмотра от контрола отображения списка строк
        /// </summary>
        private void QUAVEVIA_TREEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row; is_new = false; is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            QUAVEVIA_TREEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_TREERowControl_onTab.Focus();
        }

        //режим запущенного дочернего контрола
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Сохранение строк завершено
        /// </summary>
        private void QUAVEVIA_TREERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                QUAVEVIA_TREEControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else QUAVEVIA_TREEControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void QUAVEVIA_TREERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null; is_new = false; is_edit = false;

            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageQUAVEVIA_TREEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;

            if (!QUAVEVIA_TREERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Переопределить для того, чтобы знать о смене коллекции строк
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            QUAVEVIA_TREEControl.ChangeRowCollection(rowCollection);
            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Переопределить для того, чтобы знать о смене строки
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            QUAVEVIA_TREEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void QUAVEVIA_TREERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
			this.QUAVEVIA_TREEControl = new BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlOnTab((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager), (BELLERIA.GUI.Win.IDocumentControl)(this.DocumentControl));
			this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageQUAVEVIA_TREEControl = new System.Windows.Forms.TabPage();
            this.tabPageQUAVEVIA_TREEControl.SuspendLayout();
			this.QUAVEVIA_TREERowControl_onTab = new BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREERowControl((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
			this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIA_TREEControl
            // 
            this.QUAVEVIA_TREEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREEControl.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIA_TREEControl.Name = "QUAVEVIA_TREEControl";
            this.QUAVEVIA_TREEControl.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.TabIndex = 0;
            this.QUAVEVIA_TREEControl.Visible = true;
			this.QUAVEVIA_TREEControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_TREEControl);
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageQUAVEVIA_TREEControl
            // 
            this.tabPageQUAVEVIA_TREEControl.Controls.Add(this.QUAVEVIA_TREERowControl_onTab);
            this.tabPageQUAVEVIA_TREEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageQUAVEVIA_TREEControl.Name = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_TREEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageQUAVEVIA_TREEControl.TabIndex = 0;
            this.tabPageQUAVEVIA_TREEControl.Text = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.UseVisualStyleBackColor = true;
            this.tabPageQUAVEVIA_TREEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageQUAVEVIA_TREEControl_Validating);
            // 
            // QUAVEVIA_TREERowControl_onTab
            // 
            this.QUAVEVIA_TREERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.QUAVEVIA_TREERowControl_onTab.Name = "QUAVEVIA_TREERowControl_onTab";
            this.QUAVEVIA_TREERowControl_onTab.ShowClose = true;
            this.QUAVEVIA_TREERowControl_onTab.ShowSave = true;
            this.QUAVEVIA_TREERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.QUAVEVIA_TREERowControl_onTab.TabIndex = 0;
            // 
            // QUAVEVIA_TREEControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIA_TREEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "QUAVEVIA_TREEControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageQUAVEVIA_TREEControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
