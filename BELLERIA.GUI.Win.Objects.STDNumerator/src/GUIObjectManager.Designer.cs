using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using System.Collections.Specialized;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Objects.STDNumerator;
using System.Diagnostics;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
	public class GUIObjectManager : IGUIObjectManager
	{
            #region Arribute

            public StringCollection ModeList
            {
                get
                {
                    StringCollection list = new StringCollection();
                    return list;
                }
            }

            #endregion

            #region Methods

            public IDocumentControl GetDocumentControl(string Mode)
            {
                    if (ModeList.Contains(Mode))
                    {
                    }
                    else
                        return new STDNumeratorObjectControlTab(this) as IDocumentControl;

                    return null;
            }

            public IDocumentControl GetDefaultDocumentControl()
            {
                    return new STDNumeratorObjectControlTab(this) as IDocumentControl;
            }
		
		 #region GetFieldControl

            public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
            {
                IFieldControl fieldControl = null;
                // Формируем имя класса
                string PieceClassName = DocumentStructName + PieceName + "RowControl";
                if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
                {
                    PieceClassName = PieceClassName + "_" + DocumentTypeMode;
                }
                // Получаем сборку
                Assembly assembly = this.GetType().Assembly;
                // В сборке ищем требуемый класс
                if (assembly != null)
                {
                    // Получаем список объектов в сборке
                    Type[] asmObjectTypes = assembly.GetTypes();
                    // Формирует полное имя целевого класса
                    string objectTypeFullName = string.Empty;
                    foreach (Type objectType in asmObjectTypes)
                    {
                        if (objectType.Name == PieceClassName)
                        {
                            objectTypeFullName = objectType.FullName;
                            break;
                        }
                    }
                    // Если класс найден в сборке пытаемся его создать
                    if (!string.IsNullOrWhiteSpace(objectTypeFullName))
                    {
                        IRowControl rowControl = (IRowControl)assembly.CreateInstance(objectTypeFullName);
                        if (rowControl != null)
                        {
                            fieldControl = rowControl.GetFieldControl(FieldName);
                        }
                    }
                }
                return fieldControl;
            }

            #endregion
		
		#endregion
	};

    public partial class Num_headControlTab : RowCollectionControlBase
    {
        // Control
        private Num_headControlOnTab Num_headControl;

        #region Constructors

        public Num_headControlTab()
            : this(null, null)
        { }

        #endregion

        #region Atributes

        // Состояние видимости, подгрузки элементов
        private BackgroundWorker init_worker = null;

        // Контролы Вкладки созданы
        private bool tabControlsInited_ = false;

        // Запись, для которой подгружены контролы вкладки
        private BELLERIA.BLL.Document.IRow last_row = null;

        // Контролы созданы
        private bool components_created = false;

        // Параметры локализации
        private LocalizeParameters localizeParameters_in = null;

        // Интерфейсны загружены?
        private bool loaded_ = false;

        // Права на коллекцию
        private GUIRowCollectionAccess currentAllows = null;

        // Компоненты
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Encapsulation
        
        #region OnEndHandler
        public delegate void OnEndHandler();
        #endregion

        #endregion

        #region Constructors

        public Num_headControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && GUIObjectManager_ != null)
            {
                // Создаем контролы
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        #endregion

        #region FDInitializeComponents


        // Ядро метода INitializeComponent()
        private void FDInitializeComponents()
        {

            // Выходим, если контролы уже созданы
            if (components_created) return;

            Debug.WriteLine("Num_headControlTab - controls created");

            // Создаем контролы
            InitializeComponent();
            

            //
            // Перегружаем локализацию
            //
            if (localizeParameters_in != null) laterDoLocalize();
            Localize(new LocalizeParameters(Application.CurrentCulture,
                                        false,
                                        true,
                                        false)); 
            
            // Подписка на события контрола
            Num_headControl.OnLanguageChanged += Control_OnLanguageChanged;

            // Контролы созданы
            components_created = true;
        }

        #endregion

        #region event OnLanguageChanged

        private void Control_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion
        
        #region  Loaded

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
        /// Отобразить данные - может запустить фоновую подргузку интерфейсов
        /// </summary>
        public void ShowData()
        {
            // Выполняем отображение данных синхронно (синхронный режим)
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
            else if (synchronized)
            {
                // Инициализация - вывод на дисплей
                InitFDControls();
            }

            // Фоновый (асинхронный режим)
            else
            {
                // Вывод данных
                if (init_worker == null)
                {
                    // Инициализация 
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;

                    // Запуск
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

            // Инициализация - вывод на дисплей
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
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
                // Данные подгружены
                loaded_ = true;

                // Принудительная отрисовка Контрола
                Refresh();

                // Вызов события OnItemSelect, если вдруг данные
                // прогрузились после того, как контрол получил фокус
                if (this.Focused)
                    Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        #endregion

        #region InitFDControls

        /// <summary>
        /// Подргузка интерефейса в фоновом режиме
        /// </summary>
        private void InitFDControls()
        {
            // Создаем контролы (если не были созданы еще)
            FDInitializeComponents();

            // Проверяем права на редактирование
            checkAllows();

            // Имя файла где хранит пользовательские настройки
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                            manager_.SessionInfo.PathLayouts + "STDNumerator.Num_headTabControl_" + documentControl_.Mode + "_.xml" :
                            manager_.SessionInfo.PathLayouts + "\\" + "STDNumerator.Num_headTabControl_" + documentControl_.Mode + "_.xml";
            
            // Запоминаем последнюю запись
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            // Передача параметров контролу

            // Панель с нередактируемыми полями шапки.
            Num_headControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(Num_headControlTab));
            Num_headControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)Num_headControl).OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Локализуем интерфейсы
            // Применим языковые параметры к контролу
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
                                                                    true,
                                                                    true,
                                                                    false));

            // Показываем данные
            Num_headControl.ShowData();
            #region Синхронизация доступа к null

            lock (this)
            {
                // Вывод на дисплей         
                OnEnd_Loading();
            }
            #endregion
        }

        #endregion

        #region InitTabControls
        /// <summary>
        /// Инициализация содержимого закладок
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            // Проверяем права на редактирование
            checkAllows();

            // Запоминаем последнюю запись
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];            
        }
        #endregion

        #region ChangeTabControls

        /// <summary>
        /// Информация в закладках изменилась
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Запоминаем последнюю запись
            last_row = row;
        }
        #endregion

        #region checkAllows

        /// <summary>
        /// Проверяет наличие прав на ввод данных в закладку
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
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
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        #endregion

        #region  event Piece_OnItemSelect

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion

        #region override doLocalize

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Сохраняем параметры
            localizeParameters_in = localizeParameters;

            // Если ужу подогружали контролы перегружаем
            if (components_created) laterDoLocalize();
        }

        // Перегрузка локализации -- зависит от requestors и параметров
        private void laterDoLocalize()
        {
            
            // Перезагрузка локализаций для объектного интерфейса

            System.ComponentModel.ComponentResourceManager STDNumeratorResources =
                new System.ComponentModel.ComponentResourceManager(typeof(Num_headControlTab));

            
            
            // Панель с нредактируемыми полями шапки.
            Num_headControl.Localize(localizeParameters_in);

            

        }
        #endregion

        #region override ChangeRowCollection

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Запишем последнюю строку
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            // Устанавливаем значения полей
            base.ChangeRowCollection(rowCollection);
        }

        #endregion

        #region override ChangeRow

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            last_row = row;

            Num_headControl.ChangeRow(row);
        }

        #endregion
        
        #region Events

        #region event Num_headRowControl_onTab_OnLanguageChanged

        private void Num_headRowControl_onTab_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion
    
        #endregion
    
    }
}
