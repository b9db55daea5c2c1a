namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.STDNumerator;
using BELLERIA.BLL.Objects.STDNumerator;
using BELLERIA.Resources.FD.GUI.Win.Objects;    

    /// <summary>
    /// Контрол вывода информации для записи справочника
    /// </summary>
    public partial class Num_headControlOnTab : RowCollectionControlBase
    {
        #region Constructors

        public Num_headControlOnTab()
            : this(null, null)
        { }

        #endregion

        #region Atributes

        // Состояние видимости, подгрузки элементов
        private BackgroundWorker init_worker = null;

        // Интерфейсны загружены?
        private bool loaded_ = false;

        // Компоненты
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Encapsulation

        public delegate void OnEndHandler();

        #endregion

        #region Constructors

        public Num_headControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            documentControl_ = documentControl;

            InitializeComponent();

            if (!DesignMode)
            {
                if (guiObjectManager != null)
                {
                    // Пересоздаем контрол строки
                    Controls.Remove(rowControlNum_head);
                    rowControlNum_head = new Num_headRowControl(GUIObjectManager);

                    rowControlNum_head.Dock = DockStyle.Fill;
                    rowControlNum_head.Location = new System.Drawing.Point(0, 0);
                    rowControlNum_head.Name = "rowControlNum_head";
                    rowControlNum_head.Size = new System.Drawing.Size(663, 320);
                    rowControlNum_head.TabIndex = 1;
                    rowControlNum_head.Visible = false;

                    // Нужно ли отображать кнопку закрытия формы
                    rowControlNum_head.ShowClose = false;

                    // Нужно ли отображать кнопки ок и отмена
                    rowControlNum_head.ShowSave = true;

                    Controls.Add(rowControlNum_head);

                    // Подписка на события контрола
                    rowControlNum_head.OnLanguageChanged += rowControl_OnLanguageChanged;
                }
            }
        }

        #endregion

        #region event OnLanguageChanged

        private void rowControl_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Loaded

        /// <summary>
        /// Интерфейсны загржены?
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        #endregion

        #region ShowData

        /// <summary>
        /// Отобразить данные синхронно
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Отобразить данные с возможностью запуска фоновой подргузки интерфейсов
        /// </summary>
        /// <param name="synchronized">Выполнить синхронно?</param>
        public void ShowData(bool synchronized)
        {
            // Выходим, если данные уже показывались
            if (loaded_) return;

            // Синхронный режим
            if (synchronized)
            {
                InitFDControls();
            }
            // Фоновый (асинхронный режим)
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
                    init_worker.RunWorkerAsync();
                }
            }
        }

        #endregion

        #region init_worker_DoWork

        /// <summary>
        /// Отрисовка в фоновом режиме
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Установка локализации
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                Application.OnThreadException(e.Error);
        }

        #endregion

        #region OnEnd_Loading

        /// <summary>
        /// Вызывается при окончании загрузки интерфейсов
        /// </summary>
        private void OnEnd_Loading()
        {
            // Если контрол в другом потоке, вызывается самовызов метода
            if (InvokeRequired)
            {
                OnEndHandler method = new OnEndHandler(OnEnd_Loading);
                this.Invoke(method);
            }
            else
            {
                // Скрываем надпись о загрузке, показываем строку
                labelProcessInfo.Visible = false;
                rowControlNum_head.Visible = true;

                // Данные подгружены
                loaded_ = true;

                // Принудительная отрисовка Контрола
                Refresh();

                if (this.Focused)
                    Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        #endregion

        #region InitFDControls

        /// <summary>
        /// Подргузка интерефейса
        /// </summary>
        private void InitFDControls()
        {
            rowControlNum_head.Init(guiManager_, rowCollection_[0], rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)rowControlNum_head).OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Применим языковые параметры к контролу
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
                                                                    false,
                                                                    true,
                                                                    false,
                                                                    manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        #endregion

        #region event Piece_OnItemSelect

        private void Piece_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion

        #region override doLocalize

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        #endregion

        #region override ChangeRow

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            rowControlNum_head.ChangeRow(row, ReadOnly);
        }

        #endregion

        #region Dispose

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

    public partial class Num_headControlOnTab
    {
        #region Controls

        // Строка
        private PieceRowControlBase rowControlNum_head;

        #endregion
    }

}
