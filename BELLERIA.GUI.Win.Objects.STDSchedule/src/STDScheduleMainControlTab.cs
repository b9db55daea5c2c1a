using System;
#if DEBUG
using System.Diagnostics;
#endif
using System.Windows.Forms;

using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDSchedule;

namespace BELLERIA.GUI.Win.Objects.STDSchedule
{
    /// <summary>
    /// Елемент управління, для встановлення на вкладку і адресації на відповідний STDScheduleMainRowControl
    /// </summary>
    public class STDScheduleMainControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Підключений головний елемент управління
        /// </summary>
        private STDScheduleMainControlOnTab STDScheduleMainControl;     
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public STDScheduleMainControlTab() : this(null, null) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">GUI-менеджер документу</param>
        /// <param name="documentControl">Контрол документу</param>
        public STDScheduleMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Ініціалізація компонентів
        /// </summary>
        private void FDInitializeComponents()
        {

            if (!components_created)
            {
#if DEBUG
                Debug.WriteLine("STDScheduleMainControlTab - controls created");
#endif
                InitializeComponent();
          
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture,
                    false, true, false));

                STDScheduleMainControl.OnLanguageChanged +=
                    new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        
        /// <summary>
        /// Зміна мови
        /// </summary>
        /// <param name="sender">Повідомлення</param>
        /// <param name="e">Параметри зміни мови</param>
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Завантаженність
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        /// <summary>
        /// Показати данні документу
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Показати данні документу
        /// </summary>
        /// <param name="synchronized">Синхронно</param>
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
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Робочий метод потоку ініціалізації
        /// </summary>
        /// <param name="sender">Фонове задачання</param>
        /// <param name="e">Аргументи</param>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// Завершення потоку ініціалізації
        /// </summary>
        /// <param name="sender">Фонове задачання</param>
        /// <param name="e">Аргументи</param>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }

        /// <summary>
        /// Делегат завершення ініціалізації
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Обробник завершення ініціалізації
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler del = new OnEndHandler(OnEnd_Loading);
                this.Invoke(del, new object[] {});
            }
            else
            {
                loaded_ = true;
                Refresh();
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Ініціалізація
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + "STDSchedule.STDScheduleMainTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + @"\" + "STDSchedule.STDScheduleMainTabControl_" + documentControl_.Mode + "_.xml");

            if (RowCollection.Count > 0)
                last_row = RowCollection[0];

            STDScheduleMainControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleMainControlTab));

            STDScheduleMainControl.Init(guiManager_, RowCollection,
                documentControl_, readOnly_, true);
            ((IActiveItem)(STDScheduleMainControl)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            //Локализуем наш элемент и прдэлементы одновременно.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                true, true, false, false));
            

            STDScheduleMainControl.ShowData();
            
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Ініціалізація tab-контролів
        /// </summary>
        /// <param name="row">Поточна стрічка</param>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            if (RowCollection.Count > 0)
                last_row = RowCollection[0];
        }

        /// <summary>
        /// Зміна tab-контролів
        /// </summary>
        /// <param name="row"></param>
        private void ChangeTabControls(IRow row)
        {
            last_row = row;
        }

        /// <summary>
        /// Поточні права 
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Проверка разрешений
        /// </summary>
        /// <returns></returns>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[this.RowCollection.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else return false;
        }
        /// <summary>
        /// Обработчик смены активного элемента
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Проведення локалізації
        /// </summary>
        /// <param name="localizeParameters">Параметри локалізації</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager res =
                new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleMainControlTab));
            STDScheduleMainControl.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Зміна колекції стрічок
        /// </summary>
        /// <param name="rowCollection">Колекція стрічок</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            if (RowCollection.Count > 0)
                last_row = RowCollection[0];

            base.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// Зміна поточної стрічки
        /// </summary>
        /// <param name="row">Поточна стрічка</param>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            last_row = row;
            STDScheduleMainControl.ChangeRow(row);
        }

        void STDScheduleMainRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        /// <summary>
        /// Last row in control
        /// </summary>
        IRow last_row = null;
        /// <summary>
        /// Worker for init
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Flag of process loading.
        /// </summary>
        private bool loaded_ = false;

        #region Control Layout

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        bool components_created = false;
        LocalizeParameters localizeParameters_in = null;
        bool tabControlsInited_ = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control Layout Implementation

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleMainControlTab));
            this.STDScheduleMainControl = new STDScheduleMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // STDScheduleMainControl
            // 
            this.STDScheduleMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleMainControl.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleMainControl.Name = "STDScheduleMainControl";
            this.STDScheduleMainControl.Visible = true;
            this.STDScheduleMainControl.Size = new System.Drawing.Size(518, 258);
            this.STDScheduleMainControl.TabIndex = 0;
            this.STDScheduleMainControl.ExternalRowEditor = true;
            // 
            // STDScheduleMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleMainControl);
            this.Name = "STDScheduleMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            STDScheduleMainControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
