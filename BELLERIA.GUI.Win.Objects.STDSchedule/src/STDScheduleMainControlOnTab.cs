using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDSchedule;

namespace BELLERIA.GUI.Win.Objects.STDSchedule
{
    /// <summary>
    /// Головний елемент управління на вкладці, що адресується до STDScheduleMainRowControl
    /// </summary>
    public class STDScheduleMainControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Подключенный контрол записи
        /// </summary>
        private PieceRowControlBase rowControlSTDScheduleMain;

        /// <summary>
        /// Надпись о ходе загрузки
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Конструктор
        /// </summary>
        public STDScheduleMainControlOnTab() : this(null, null) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">GUI-менеджер документа</param>
        /// <param name="documentControl">Контрол документа</param>
        public STDScheduleMainControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    Controls.Remove(rowControlSTDScheduleMain);

                    if (documentControl_ == null)
                    {
                        rowControlSTDScheduleMain = new STDScheduleMainRowControl(GUIObjectManager);
                    }
                    else
                    {
                        string mode = documentControl_.Mode;
                        rowControlSTDScheduleMain = new STDScheduleMainRowControl(GUIObjectManager);
                    }
                    rowControlSTDScheduleMain.Dock = DockStyle.Fill;
                    rowControlSTDScheduleMain.Location = new Point(0, 0);
                    rowControlSTDScheduleMain.Name = "rowControlSTDScheduleMain";
                    rowControlSTDScheduleMain.Size = new Size(663, 320);
                    rowControlSTDScheduleMain.TabIndex = 1;
                    // The row control stays hidden behind the loading label until OnEnd_Loading
                    // swaps the two.
                    rowControlSTDScheduleMain.Visible = false;
                    rowControlSTDScheduleMain.ShowClose = false;
                    rowControlSTDScheduleMain.ShowSave = true;

                    Controls.Add(rowControlSTDScheduleMain);
                    // Language changes raised by the row control are passed up through this
                    // control's own OnLanguageChanged.
                    rowControlSTDScheduleMain.OnLanguageChanged +=
                        new LanguageChanged(rowControl_OnLanguageChanged);
                }
            }
        }

        /// <summary>
        /// Зміна мови
        /// </summary>
        /// <param name="sender">Повідомлення</param>
        /// <param name="e">Аргументи</param>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
        /// Показати данні
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Показати данні
        /// </summary>
        /// <param name="synchronized">Синхронно</param>
        public void ShowData(bool synchronized)
        {
            // loaded_ is set only in OnEnd_Loading, so once loading has finished further calls do
            // nothing.
            if (loaded_)
                return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The worker is created once and kept. A second background request, during or
                // after its run, starts nothing; only a failed load clears it, so that a later
                // request loads again. The end of loading is signalled by InitFDControls itself.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Робочий метод потока инициализации
        /// </summary>
        /// <param name="sender">Фоновое задание</param>
        /// <param name="e">Аргументы</param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the interface culture, so it is set here; InitFDControls
            // then runs on the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// Завершение потока инициализации
        /// </summary>
        /// <param name="sender">Фоновое задание</param>
        /// <param name="e">Аргументы</param>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                labelProcessInfo.Text = e.Error.Message;
                init_worker = null;
            }
        }

        /// <summary>
        /// Делегат завершения инициализации
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Обработчик завершения инициализации
        /// </summary>
        private void OnEnd_Loading()
        {
            // From the worker thread the call is marshalled to the UI thread with Invoke, which
            // blocks until it finishes, because the steps below touch controls.
            if (this.InvokeRequired)
            {
                OnEndHandler del = new OnEndHandler(OnEnd_Loading);
                this.Invoke(del, new object[] { });
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowControlSTDScheduleMain.Visible = true;
                loaded_ = true;
                Refresh();
                // Selection is raised only when this control has focus.
                if (Focused)
                {
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
            }
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        private void InitFDControls()
        {
            // The first row of the collection is passed as the current row, so the collection must
            // hold at least one row before loading.
            rowControlSTDScheduleMain.Init(guiManager_, rowCollection_[0],
                rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)(rowControlSTDScheduleMain)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            //Локализуем наш элемент и прдэлементы одновременно.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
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
            if (localizeParameters.LocalizeInterface)
            {
            }
        }

        /// <summary>
        /// Changing current row
        /// </summary>
        /// <param name="row">Current Row</param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // The current ReadOnly is passed on each row change, so the row control applies the
            // edit rights to every row it shows.
            rowControlSTDScheduleMain.ChangeRow(row, ReadOnly);
        }


        /// <summary>
        /// Flag of process loading.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Holds the worker that runs InitFDControls off the UI thread. Null until the first call
        /// to ShowData(false), and again after a load that failed.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        #region Control Layout

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.rowControlSTDScheduleMain = new STDScheduleMainRowControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlSTDScheduleMain
            // 
            this.rowControlSTDScheduleMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlSTDScheduleMain.Location = new System.Drawing.Point(0, 0);
            this.rowControlSTDScheduleMain.Name = "rowControlSTDScheduleMain";
            this.rowControlSTDScheduleMain.Size = new System.Drawing.Size(663, 320);
            this.rowControlSTDScheduleMain.TabIndex = 1;
            this.rowControlSTDScheduleMain.Visible = false;
            this.rowControlSTDScheduleMain.ShowClose = false;
            this.rowControlSTDScheduleMain.ShowSave = true;
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            // 
            // STDScheduleMainControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlSTDScheduleMain);
            this.Name = "STDScheduleMainControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
