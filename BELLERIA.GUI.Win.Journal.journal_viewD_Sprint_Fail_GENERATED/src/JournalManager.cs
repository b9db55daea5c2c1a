using System;
using System.Text;
using System.Data;

using System.Windows.Forms;
using System.Resources;

using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.BLL.Journal.journal_viewD_Sprint_Fail_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Fail_GENERATED
{
    /// <summary>
    /// На базе IGUIImplementation
    /// создание учетных форм
    /// связка BLL и GUI
    /// JournalControl - один из видов учетной формы, в котором реализована транзакция BLL взаимодействия
    /// связка BLL учетной формы (JournalControl) и BLL (BLLJournalManager)
    /// ну и реализует остальной интерфейс
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// БД Менеджер
        /// </summary>
        public IDocumentManager Manager
        {
            get { return manager_; }
            set
            {
                manager_ = value;
            }
        }


        /// <summary>
        /// GUI Менеджер
        /// </summary>
        public IGUIManager GUIManager
        {
            get { return guiManager_; }
            set
            {
                guiManager_ = value;

            }
        }


        /// <summary>
        /// Тип обрабатываемого документа
        /// </summary>
        public string DocumentType
        {
            get { return documentType_; }
        }


        /// <summary>
        /// Идентификатор вызывающей формы
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
                // The container is built on this first read, so setting CallerID before Manager is
                // assigned throws on the null manager_; the EndsWith check skips rebuilding when
                // the suffix already matches.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewD_Sprint_Fail_GENERATED_" + callerID_;
                    // Both layout helpers are rebuilt so the settings file names follow the new
                    // caller suffix; otherwise two callers would share one settings file.
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint_Fail_GENERATED_" + callerID_, "", "",
                        this.manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint_Fail_GENERATED_" + callerID_, "", "",
                        this.manager_.SessionInfo.PathLayouts);
                    // The container is not rebuilt here, so only the file paths and CodeName
                    // change; columns, sources and the filter form stay as first built.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                };
            }
        }






        /// <summary>
        /// Контейнер данных учетной формы
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The container is built once per JournalManager and cached; later changes to
                // manager_ or guiManager_ do not reach it.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // The file names take the current callerID_, so if CallerID was never set the
                // prefix ends in a bare underscore.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Sprint_Fail_GENERATED_" + callerID_, "", "",
                    this.manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Sprint_Fail_GENERATED_" + callerID_, "", "",
                this.manager_.SessionInfo.PathLayouts);
                // Resources are read from the JournalUserControl type, so header keys must live in
                // that control's resource file.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string c;
                c = "Sprint";
                // BLLJournalManager is assigned only here, so JournalUserControl receives null if
                // it is built before this getter has run.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Sprint_Fail_GENERATED.JournalManager(manager_);
                //Контейнер переменных, прав, функций учетной формы
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                //Права на операции учетной формы установим так как они должны быть на этой конкретной учетной форме

                journalParametersContainer_.AllowAdd = false; //Разрешен ли пользователю на учетной форме добавлять документы
                // Every operation flag is false, so the register opens as a view-only list
                // whatever rights the user holds.
                journalParametersContainer_.AllowOpen = false;  //Разрешен ли пользователю на учетной форме открывать документы
                journalParametersContainer_.AllowEdit = false;  //Разрешен ли пользователю на учетной форме редактировать документы
                journalParametersContainer_.AllowDelete = false;  //Разрешен ли пользователю на учетной форме удалять документы
                journalParametersContainer_.AllowAction = false;  //Разрешен ли пользователю на учетной форме выполнять действия с документами
                journalParametersContainer_.AllowFilter = false;  //Разрешен ли пользователю на учетной форме фильтровать документы
                journalParametersContainer_.AllowReport = false;  //Разрешен ли пользователю на учетной форме работать с отчетами
                journalParametersContainer_.AllowSearch = false;  //Разрешен ли пользователю на учетной форме ьпользоваться поиском
                journalParametersContainer_.AllowSettings = false; //Разрешен ли пользователю на учетной форме работать с настройками
                journalParametersContainer_.AllowDrop = false; //Разрешен ли пользователю на учетной форме применять drag&drop
                journalParametersContainer_.AllowRefresh = false; //Разрешен ли пользователю на учетной форме использовать команду обновления данных

                //Свойства учетной формы, используемые при ее создании
                //Код учетной формы формируется автоматически при ее написании
                journalParametersContainer_.CodeName = "journal_viewD_Sprint_Fail_GENERATED_" + callerID_; //Идентификатор учетной формы
                //Наименование учетной формы было установлено при ее написании
                journalParametersContainer_.JournalName = "Sprint:  'Fail'"; //Заголовок учетной формы
                //Путь к файлу с настройками учетной формы - класс LayoutHelper определит местоположение этого файла
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName; //Файл для хранения настроек учетной формы
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties; //Файл для хранения пользовательских фильтров учетной формы
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName; //Файл для хранения фильтров учетной формы

                string s = string.Empty;

                //Далее идет описание колонок учетной формы
                //"Sprint"
                //За основу для заголовка 
                try
                {
                    // The header found here lands in s, but AddJournalColumn below receives the
                    // literal text, so the localized value never reaches the column. The empty
                    // catch keeps a missing resource from stopping the build.
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_SprintName.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "Sprint Name";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("SprintName", "Sprint Name", ColumnSortType.Asc, true, false, "");
                // Same pattern as the Sprint Name column: the resource read cannot change the
                // header that is passed in.
                try
                {
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_DeadlineDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "Deadline";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("DeadlineDT", "Deadline", ColumnSortType.Desc, true, false, "");
                try
                {
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_ThemeRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "Theme";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("ThemeRef", "Theme", ColumnSortType.Asc, true, false, "");
                try
                {
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_StartDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "Start Date";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("StartDT", "Start Date", ColumnSortType.Desc, true, false, "");
                try
                {
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_EndDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "End Date";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("EndDT", "End Date", ColumnSortType.Desc, true, false, "");
                try
                {
                    s = resources.GetString("journal_viewD_Sprint_Fail_GENERATED_OwnerRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(s))
                    {
                        s = "Owner";
                    }
                }
                catch
                {
                }
                //Параметры строки (переменные имена соответствующих полей/атрибутов): 
                //нативное имя поля, 
                //заголовок колонкм, 
                //сортировка, 
                //видимость по умолчанию, 
                //возможность видимости доступна пользователю, 
                //альтернативное поле параметры сортироки
                journalParametersContainer_.AddJournalColumn("OwnerRef", "Owner", ColumnSortType.Asc, true, false, "");

                //Далее идут параметры источников данных

                IFDFilter workFilter = null;
                // The source filter requires Document_StatusID to equal this fixed GUID, so only
                // rows with that one status appear. CreateSimpleFilter starts from a null filter,
                // which gives a single condition.
                journalParametersContainer_.AddSource("viewD_Sprint",
                    workFilter = FilterHelper.CreateSimpleFilter(workFilter, "Document_StatusID", FDFilter_operand.equal, new Guid("9837a60a-ec25-4f9f-af53-37ffc42b7b84")));

                //Регистрация источников данных для колонок учетной формы

                //Параметры: 
                //Нативное имя поля/атрибута, 
                //Псевдоним источника данных (таблица, PropsResearch), 
                //Имя источника данных (таблица, PropsResearch)
                journalParametersContainer_.AddViewColumn("SprintName", "viewD_Sprint", "SprintName");
                // Each journal column needs a view column with the same native name, or it has no
                // data source.
                journalParametersContainer_.AddViewColumn("DeadlineDT", "viewD_Sprint", "DeadlineDT");
                journalParametersContainer_.AddViewColumn("ThemeRef", "viewD_Sprint", "ThemeRef");
                journalParametersContainer_.AddViewColumn("StartDT", "viewD_Sprint", "StartDT");
                journalParametersContainer_.AddViewColumn("EndDT", "viewD_Sprint", "EndDT");
                journalParametersContainer_.AddViewColumn("OwnerRef", "viewD_Sprint", "OwnerRef");

                // The filter form is built from the finished container and must come after the
                // columns and sources are registered.
                JournalFilter journalFilter_ = new JournalFilter();
                journalFilter_.Init(journalParametersContainer_);

                //Фильтры учетной формы
                journalParametersContainer_.FilterForm = journalFilter_;


                return journalParametersContainer_;
            }
        }




        /// <summary>
        /// Контейнер данных учетной формы
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// БД Менеджер
        /// </summary>
        protected IDocumentManager manager_ = null;

        /// <summary>
        /// GUI Менеджер
        /// </summary>
        protected IGUIManager guiManager_ = null;

        /// <summary>
        /// Тип обрабатываемого документа
        /// </summary>
        protected string documentType_ = "";

        /// <summary>
        /// Идентификатор вызывающей формы
        /// </summary>
        protected string callerID_ = "";

        /// <summary>
        /// Помощник по создании файла настроек
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Помощник по создании файла настроек
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;
        protected IBLLJournalManager BLLJournalManager = null;
        /// <summary>
        /// Конструктор
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }



        /// <summary>
        /// Инициализация интерфейса
        /// </summary>
        /// <param name="manager">Менеджер данных</param>
        /// <param name="guiManager">Менеджер представления</param>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;


            return true;
        }





        /// <summary>
        /// Демонстрация формы журнала
        /// </summary> 
        public void JournalFormShow()
        {
            // Nothing is shown if either manager is missing, so the caller gets no sign of
            // failure.
            if (manager_ == null || guiManager_ == null) return;
            // Each read of JournalForm builds a new form; ShowDialog blocks until it closes.
            Form halms = this.JournalForm;
            halms.ShowDialog();
        }




        /// <summary>
        /// Форма журнала
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);
                return journalForm;
            }
        }




        /// <summary>
        /// Контрол журнала, не привязанный к иерархии
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalUserControl journalUC = new JournalUserControl();
                // BLLJournalManager is passed as it stands, so read JournalParametersContainer
                // first or the control gets null.
                journalUC.Init(this, BLLJournalManager);
                return journalUC;
            }
        }



        /// <summary>
        /// Форма фильтра журнала
        /// </summary>
        /// <returns>Результат демонстрации формы</returns>
        public DialogResult JournalFilterFormShow()
        {
            // Abort tells the caller that a manager is missing; a closed dialog never returns it
            // from here.
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
            Form filterForm = JournalFilterForm;
            return filterForm.ShowDialog();
        }


        /// <summary>
        /// Форма фильтра журнала
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterForm journalFilterForm = new JournalFilterForm();
                // Reading JournalParametersContainer here builds and caches the container on first
                // use.
                journalFilterForm.Init(JournalParametersContainer);
                return journalFilterForm;
            }
        }



        /// <summary>
        /// Контрол фильтра журнала
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterUserControl journalFilterUC = new JournalFilterUserControl();
                journalFilterUC.Init(JournalParametersContainer);
                return journalFilterUC;
            }
        }




        /// <summary>
        /// Ресурсы журнала
        /// </summary>
        public ResourceManager JournalResourceManager
        {
            get
            {
                // The resources of the whole assembly are returned, not ones specific to this
                // register.
                return Properties.Resources.ResourceManager;
            }
        }
    }
}
