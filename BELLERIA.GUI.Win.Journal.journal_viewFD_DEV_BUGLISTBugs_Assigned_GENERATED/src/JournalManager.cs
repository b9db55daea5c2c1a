/*
 * Configures a journal over the viewFD_DEV_BUGLISTBugs source and creates the forms and user
 * controls that show and filter it. The document manager and GUI manager come from the constructor
 * or Init. Until both are set, the four form and control accessors return null and the two show
 * methods do nothing or return Abort. JournalParametersContainer builds the parameter container
 * lazily on first access and caches it. That cached container is the shared state used by the
 * filter form, the filter control and the CallerID setter. The caller id is part of the journal
 * code name and layout file names, so setting CallerID after the container exists re-points those
 * files.
 */
using System;
using System.Text;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;

using BELLERIA.GUI.Common.Types;

using BELLERIA.GUI.Win;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED
{
    /// <summary>
    /// Основной класс журнала
    /// </summary>
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        #region Свойства журнала

        /// <summary>
        /// Собственно объект основного модуля базы
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
            set
            {
                // Assigning a new manager does not touch an already built
                // journalParametersContainer_, which was constructed with the manager present at
                // that time.
                manager_ = value;
            }
        }

        /// <summary>
        /// Менеджер графического интерфейса
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
            set
            {
                guiManager_ = value;
            }
        }

        /// <summary>
        /// Вид учётного документа
        /// </summary>
        public string DocumentType
        {
            get
            {
                return documentType_;
            }
        }

        /// <summary>
        /// Идентификатор вызывающей формы, сервиса или алгоритма
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                // The field is stored before the check below. If the container has not been built
                // yet, the getter read on the next line builds it with the new id, so its code
                // name already matches and nothing is rebuilt.
                callerID_ = value;

                // For id "Main" the expected code name is
                // "journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED_Main"; a matching suffix
                // skips the rebuild. An empty id matches any code name ending in "_". Reading
                // JournalParametersContainer here needs manager_ set whenever it triggers a first
                // build.
                if (!JournalParametersContainer.CodeName.EndsWith(@"_" + callerID_))
                {
                    JournalParametersContainer.CodeName = @"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_;
                    layoutHelper_ = null;

                    // Both layout helpers are recreated from the new "<journal>_<callerID>" name.
                    // The main and filter-data file names therefore differ per caller id while
                    // sharing SessionInfo.PathLayouts.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, @"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, @"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The main layout helper supplies both the layout file and the
                    // extra-properties file used as the filter file. The filter-data helper
                    // supplies only the filter-data file.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        #endregion

        #region Параметры журнала

        /// <summary>
        /// Параметры журнала
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Once built, the same container is returned on every call, so the column and
                // source setup below runs only on the first access.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Layout helpers are created from callerID_ as it is at first access; the two
                // differ only in LayoutTypeEnum, Journal versus JournalFilterData. manager_ must
                // be non-null here because its SessionInfo is read.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, @"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, @"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header texts are read from the JournalUserControl resource set. Each column
                // block below looks up a "<code prefix>_<Column>.HeaderText" entry, keeps the
                // Russian caption when the entry is blank, and ignores lookup exceptions.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                string Hint = string.Empty;

            // The hint is passed to the container constructor together with both managers.
            Hint = "FD_DEV_BUG_LIST";
            
                // Основные параметры журнала
                journalParametersContainer_ = new GUI.Common.Types.FDJournalParametersContainer(manager_, guiManager_, Hint);
            
                // Права доступа
                journalParametersContainer_.AllowAdd = false;
                // Together with AllowAdd above, every Allow flag in this block is set to false.
                journalParametersContainer_.AllowOpen = false;
                journalParametersContainer_.AllowEdit = false;
                journalParametersContainer_.AllowDelete = false;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = false;
                journalParametersContainer_.AllowReport = false;
                journalParametersContainer_.AllowSearch = false;
                journalParametersContainer_.AllowSettings = false;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = false;
				
				// The code name uses the same "<journal>_<callerID>" form that the CallerID setter
				// tests with EndsWith. Keeping both formats identical is what lets the setter skip
				// rebuilding when the id is unchanged.
				journalParametersContainer_.CodeName = "journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + callerID_;
				journalParametersContainer_.JournalName = "Описание ошибки/замечания:  'Назначен'";
				// The settings paths come from the helpers created at the start of this getter, so
				// they carry the caller id current at first access.
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				
				string InitialRows = string.Empty;
				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugFixDate.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Дата исправления";
				    }
				}
				catch
				{
				}
				
				// Each of the fourteen columns gets its field name, caption and default sort. The
				// three dates sort None, BugNumber sorts Desc, and the rest sort Asc; the
				// remaining arguments are the same for every column.
				journalParametersContainer_.AddJournalColumn("BugFixDate", "Дата исправления", ColumnSortType.None, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugDateOpen.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Дата создания";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("BugDateOpen", "Дата создания", ColumnSortType.None, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugDateDetection.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Дата обнаружения";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("BugDateDetection", "Дата обнаружения", ColumnSortType.None, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"Component.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Компонент";
				    }
				}
				catch
				{
				}
				
				// From Component onward every column except BugNumber uses ascending default sort.
				journalParametersContainer_.AddJournalColumn("Component", "Компонент", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"ApplicationCorrectVersion.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Версия исправленного  приложения";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("ApplicationCorrectVersion", "Версия исправленного  приложения", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"Notes.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Примечания (последовательность действий)";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("Notes", "Примечания (последовательность действий)", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"ApplicationErrorVersion.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Версия приложения";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("ApplicationErrorVersion", "Версия приложения", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugCorrector.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Исправляющий";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("BugCorrector", "Исправляющий", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"ImportanceRef.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Важность";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("ImportanceRef", "Важность", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugNumber.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Номер";
				    }
				}
				catch
				{
				}
				
				// BugNumber is the only column registered with a descending default sort.
				journalParametersContainer_.AddJournalColumn("BugNumber", "Номер", ColumnSortType.Desc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugReporterUser.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Сообщил";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("BugReporterUser", "Сообщил", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"BugResolution.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Резолюция";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("BugResolution", "Резолюция", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"ApplicationRef.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Приложение";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("ApplicationRef", "Приложение", ColumnSortType.Asc, true, false, string.Empty);

				
				try
				{
				    InitialRows = resources.GetString(@"journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED" + @"_" + @"Subject.HeaderText");
				    
				    if (string.IsNullOrWhiteSpace(InitialRows))
				    {
				        InitialRows = "Название";
				    }
				}
				catch
				{
				}
				
				journalParametersContainer_.AddJournalColumn("Subject", "Название", ColumnSortType.Asc, true, false, string.Empty);


				
				// The source is registered with a null filter, so no IFDFilter is attached to
				// viewFD_DEV_BUGLISTBugs at this point.
				BELLERIA.IFDFilter Filter = null;
				journalParametersContainer_.AddSource("viewFD_DEV_BUGLISTBugs", Filter);
				
				

				// Each call maps a journal column (first argument) to a field of the source view
				// (third argument). Every journal column maps to the view field of the same name,
				// so renaming a column means changing its AddJournalColumn and AddViewColumn
				// together.
				journalParametersContainer_.AddViewColumn("BugFixDate", "viewFD_DEV_BUGLISTBugs", "BugFixDate");
				
				journalParametersContainer_.AddViewColumn("BugDateOpen", "viewFD_DEV_BUGLISTBugs", "BugDateOpen");
				
				journalParametersContainer_.AddViewColumn("BugDateDetection", "viewFD_DEV_BUGLISTBugs", "BugDateDetection");
				
				journalParametersContainer_.AddViewColumn("Component", "viewFD_DEV_BUGLISTBugs", "Component");
				
				journalParametersContainer_.AddViewColumn("ApplicationCorrectVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationCorrectVersion");
				
				journalParametersContainer_.AddViewColumn("Notes", "viewFD_DEV_BUGLISTBugs", "Notes");
				
				journalParametersContainer_.AddViewColumn("ApplicationErrorVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationErrorVersion");
				
				journalParametersContainer_.AddViewColumn("BugCorrector", "viewFD_DEV_BUGLISTBugs", "BugCorrector");
				
				journalParametersContainer_.AddViewColumn("ImportanceRef", "viewFD_DEV_BUGLISTBugs", "ImportanceRef");
				
				journalParametersContainer_.AddViewColumn("BugNumber", "viewFD_DEV_BUGLISTBugs", "BugNumber");
				
				journalParametersContainer_.AddViewColumn("BugReporterUser", "viewFD_DEV_BUGLISTBugs", "BugReporterUser");
				
				journalParametersContainer_.AddViewColumn("BugResolution", "viewFD_DEV_BUGLISTBugs", "BugResolution");
				
				journalParametersContainer_.AddViewColumn("ApplicationRef", "viewFD_DEV_BUGLISTBugs", "ApplicationRef");
				
				journalParametersContainer_.AddViewColumn("Subject", "viewFD_DEV_BUGLISTBugs", "Subject");


            // The filter form is built only after all columns, the source and the view fields
            // exist, so Init receives a fully configured container. The form is then stored on the
            // container as its FilterForm.
            JournalFilter NewForm = new JournalFilter();
            NewForm.Init(journalParametersContainer_);
            journalParametersContainer_.FilterForm = NewForm;
				// The container is now cached in journalParametersContainer_, and later calls
				// return it at the check above.
				return journalParametersContainer_;
            }
        }

        /// <summary>
        /// Параметры журнала реализация
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Объект основного модуля базы реализация
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        /// <summary>
        /// Менеджер графического интерфейса
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

        /// <summary>
        /// Имя вида документа
        /// </summary>
        protected string documentType_ = string.Empty;

        /// <summary>
        /// Идентификатор вызывающей формы, сервиса или алгоритма реализация
        /// </summary>
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Работа с раскладками журналов
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Работа с раскладками журналов
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        #endregion






        #region Создание журнала

        /// <summary>
        /// Stores both managers as given, without null checks; Init can replace them later.
        /// </summary>
        public JournalManager(IDocumentManager manager, GUI.Win.IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        #endregion

        #region Создание и использование журнала из библиотеки

        /// <summary>
        /// Returns false and keeps the current managers when either argument is null; otherwise
        /// stores both and returns true.
        /// </summary>
        public bool Init(IDocumentManager manager, GUI.Win.IGUIManager guiManager)
        {
            if (manager == null || guiManager == null)
                return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        /// <summary>
        /// Shows a new journal form modally; returns silently when either manager is missing.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;

            Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }

        /// <summary>
        /// Each read creates and initialises a new JournalForm with this manager, so two reads give
        /// two separate forms.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalForm resultForm = new JournalForm();
                resultForm.Init(this);

                return resultForm;
            }
        }

        /// <summary>
        /// Like JournalForm, each read returns a new JournalUserControl initialised with this
        /// manager, or null without both managers.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalUserControl resultUserControl = new JournalUserControl();
                resultUserControl.Init(this);

                return resultUserControl;
            }
        }

        /// <summary>
        /// Returns DialogResult.Abort without showing anything when a manager is missing; otherwise
        /// returns the modal result of a new filter form.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;

            Form journalFilterForm = this.JournalFilterForm;

            return journalFilterForm.ShowDialog();
        }

        /// <summary>
        /// Reading JournalParametersContainer here builds the container on first use. The filter
        /// form and the filter user control are therefore initialised with the one cached
        /// container.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterForm resultForm = new JournalFilterForm();
                resultForm.Init(this.JournalParametersContainer);

                return resultForm;
            }
        }

        /// <summary>
        /// Each read returns a new JournalFilterUserControl bound to the cached container, or null
        /// without both managers.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterUserControl resultUserControl = new JournalFilterUserControl();
                resultUserControl.Init(this.JournalParametersContainer);

                return resultUserControl;
            }
        }

        /// <summary>
        /// Returns the assembly's resource manager without checking the managers, so it can be read
        /// before Init.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Assigned_GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion
    }
}
