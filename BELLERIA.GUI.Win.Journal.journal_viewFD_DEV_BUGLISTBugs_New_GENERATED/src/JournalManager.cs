/*
 * Configures and opens a bug-list journal whose rows come from the viewFD_DEV_BUGLISTBugs view,
 * using a document manager and a GUI manager to build forms and user controls. The
 * JournalParametersContainer property builds, on first use, one container that every filter form
 * shares. That container holds the layout file paths, all action flags switched off, fourteen
 * display columns mapped to the source view, and the filter form. Both managers must be set,
 * through the constructor or Init, before CallerID or the container is used, because layout paths
 * come from the manager's session info. Setting CallerID later renames the container and points
 * its settings files at caller-specific layouts.
 */
using System;
using BELLERIA.BLL.Common;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.Constants;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED;
using BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED.Properties;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED
{
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Built lazily by JournalParametersContainer and then reused for the lifetime of this
        /// manager.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
    
        protected string documentType_ = String.Empty;
        protected string callerID_ = String.Empty;

        /// <summary>
        /// layoutHelper_ supplies the journal layout file and its extra-properties file.
        /// layoutHelper_FilterData_ supplies the saved filter data file. Both are named after the
        /// code name plus the caller ID.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;

        #region Общие свойства

        public IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        public IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }

        public string DocumentType 
        { 
            get { return documentType_;} 
        }

        /// <summary>
        /// Установка идентификатора вызова журнала.
        /// В переносимом журанле требуется определить параметры файла настроек,
        /// который должен быть уникальным для каждого вызывающего объекта.
        /// Файл должен определяться как
        /// layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, CodeName, String.Empty, manager_.SessionInfo.PathLayouts);
        /// значение CodeName должно быть станадартным, например для журнала : Journal_[ИмяНашегоЖурнала].
        /// стоит также создать файл настроек в журнала с использованием библиотек из дизайнера
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
    
                // The check goes through the property, which builds the container on first access
                // with callerID_ already set; in that case the code name already ends with the ID
                // and nothing is rebuilt. Either path reads manager_.SessionInfo, so the manager
                // must be set first. For callerID "Main", the code name becomes
                // journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_Main, and all three settings paths
                // are recomputed from fresh helpers for that name.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
    
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Геттер для контейнера свойств журнала
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get 
            {
                // Every later read returns this same instance, so the setup below runs at most
                // once per manager.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Создание хелпера для сохранения файла настроек
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
    
                // Column header texts are looked up in the resources bound to the
                // JournalUserControl type.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));


                // Создание контейнера параметров
                string journalName = String.Empty;

                journalName = "FD_DEV_BUG_LIST";
                journalParametersContainer_ = new FDJournalParametersContainer(manager_, guiManager_, journalName);

                // Every Allow flag is set to false here, and nothing in this class sets any of
                // them back to true.
                journalParametersContainer_.AllowAdd = false;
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
    
                journalParametersContainer_.CodeName = "journal_viewFD_DEV_BUGLISTBugs_New_GENERATED" + "_" + callerID_;
                journalParametersContainer_.JournalName = "Описание ошибки/замечания:  'Новый'";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
		// Each try block below reads a header string from those resources and falls back to the
		// literal text when the entry is blank. A lookup that throws is swallowed, so column
		// registration continues for the remaining columns.
		string headerText = String.Empty;
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_ImportanceRef.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Важность";
			}
		}
		catch
		{ }
 // AddJournalColumn receives the column key, the header literal, and a sort type, followed by
 // three settings that are the same for all fourteen columns. The sort type is AsDate for the
 // three date columns, AsNumeric for BugNumber, and None otherwise.
 journalParametersContainer_.AddJournalColumn("ImportanceRef", "Важность", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugFixDate.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Дата исправления";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugFixDate", "Дата исправления", ColumnSortType.AsDate, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugResolution.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Резолюция";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugResolution", "Резолюция", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_ApplicationCorrectVersion.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Версия исправленного  приложения";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("ApplicationCorrectVersion", "Версия исправленного  приложения", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugNumber.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Номер";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugNumber", "Номер", ColumnSortType.AsNumeric, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_Notes.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Примечания (последовательность действий)";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("Notes", "Примечания (последовательность действий)", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugCorrector.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Исправляющий";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugCorrector", "Исправляющий", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugReporterUser.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Сообщил";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugReporterUser", "Сообщил", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugDateDetection.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Дата обнаружения";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugDateDetection", "Дата обнаружения", ColumnSortType.AsDate, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_ApplicationErrorVersion.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Версия приложения";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("ApplicationErrorVersion", "Версия приложения", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_BugDateOpen.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Дата создания";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("BugDateOpen", "Дата создания", ColumnSortType.AsDate, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_Component.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Компонент";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("Component", "Компонент", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_ApplicationRef.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Приложение";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("ApplicationRef", "Приложение", ColumnSortType.None, true, false, String.Empty) 	;	
		try
		{
			headerText = resources.GetString("journal_viewFD_DEV_BUGLISTBugs_New_GENERATED_Subject.HeaderText");
			if (String.IsNullOrWhiteSpace(headerText))
			{
				headerText = "Название";
			}
		}
		catch
		{ }
 journalParametersContainer_.AddJournalColumn("Subject", "Название", ColumnSortType.None, true, false, String.Empty) 	;	
                // The single data source is registered without a filter object.
                IFDFilter iFDFilter = null;
                journalParametersContainer_.AddSource("viewFD_DEV_BUGLISTBugs", iFDFilter);

                // Each journal column key is bound to the column of the same name in
                // viewFD_DEV_BUGLISTBugs. The keys repeat, one for one, those given to
                // AddJournalColumn above.
                journalParametersContainer_.AddViewColumn("ImportanceRef", "viewFD_DEV_BUGLISTBugs", "ImportanceRef");
		journalParametersContainer_.AddViewColumn("BugFixDate", "viewFD_DEV_BUGLISTBugs", "BugFixDate");
		journalParametersContainer_.AddViewColumn("BugResolution", "viewFD_DEV_BUGLISTBugs", "BugResolution");
		journalParametersContainer_.AddViewColumn("ApplicationCorrectVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationCorrectVersion");
		journalParametersContainer_.AddViewColumn("BugNumber", "viewFD_DEV_BUGLISTBugs", "BugNumber");
		journalParametersContainer_.AddViewColumn("Notes", "viewFD_DEV_BUGLISTBugs", "Notes");
		journalParametersContainer_.AddViewColumn("BugCorrector", "viewFD_DEV_BUGLISTBugs", "BugCorrector");
		journalParametersContainer_.AddViewColumn("BugReporterUser", "viewFD_DEV_BUGLISTBugs", "BugReporterUser");
		journalParametersContainer_.AddViewColumn("BugDateDetection", "viewFD_DEV_BUGLISTBugs", "BugDateDetection");
		journalParametersContainer_.AddViewColumn("ApplicationErrorVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationErrorVersion");
		journalParametersContainer_.AddViewColumn("BugDateOpen", "viewFD_DEV_BUGLISTBugs", "BugDateOpen");
		journalParametersContainer_.AddViewColumn("Component", "viewFD_DEV_BUGLISTBugs", "Component");
		journalParametersContainer_.AddViewColumn("ApplicationRef", "viewFD_DEV_BUGLISTBugs", "ApplicationRef");
		journalParametersContainer_.AddViewColumn("Subject", "viewFD_DEV_BUGLISTBugs", "Subject");

                // Создание формы фильтра журнала
                JournalFilter journalFilter = new JournalFilter();
                // The filter form is initialized only after the columns and the source are
                // registered, so it receives the filled container.
                journalFilter.Init(journalParametersContainer_);
                // Установка формы фильтра
                journalParametersContainer_.FilterForm = journalFilter;
    
                return journalParametersContainer_;
            }
        }
        #endregion

        /// <summary>
        /// Конструктор JournalManager
        /// </summary>
        /// <param name="manager">Менеджер документов</param>
        /// <param name="guiManager">ГУИ-менеджер</param>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            // The constructor accepts null managers. Until Init supplies both, the show methods do
            // nothing or return Abort, and the form properties return null.
            this.manager_ = manager;
            this.guiManager_ = guiManager;
        }

        /// <summary>
        /// инициализация журнала
        /// </summary>
        /// <param name="manager"> менеджер документов </param>
        /// <param name="guiManager"> ГУИменеджер </param>
        /// <returns></returns>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            // Both arguments are required. If either is null, the current managers are left
            // unchanged and false is returned.
            if (manager == null || guiManager == null)
                return false;
    
            this.manager_ = manager;
            this.guiManager_ = guiManager;
    
            return true;
        }

        /// <summary>
        /// Обобщенный метод вызова формы журнала
        /// </summary>
        public void JournalFormShow()
        {
            // Shows the journal as a modal dialog, and returns silently when either manager is
            // missing.
            if (manager_ == null || guiManager_ == null)
                return;
    
            Form form = this.JournalForm;
            form.ShowDialog();
        }

        /// <summary>
        /// Создание формы журнала
        /// </summary>
        public Form JournalForm
        {
            get {
                if (manager_ == null || guiManager_ == null)
                    return null;
            
                // Each read of this property creates and initializes a new form, so callers own
                // the form they receive.
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);
            
                return journalForm;
            }
        }

        /// <summary>
        /// Только верхний план формы
        /// </summary>
        public UserControl JournalUserControl
        {
            get {
                if (manager_ == null || guiManager_ == null)
                    return null;
            
                // Each read creates a new control and passes this manager to it, just as
                // JournalForm does.
                JournalUserControl juc = new JournalUserControl();
                juc.Init(this);
            
                return juc;
            }
        }

        /// <summary>
        /// Обобщенный метод вызова формы фильтра
        /// </summary>
        /// <returns>Диалоговое окно</returns>
        public DialogResult JournalFilterFormShow()
        {
            // Abort tells the caller that no dialog was shown because a manager was missing.
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;
    
            Form form = this.JournalFilterForm;
            return form.ShowDialog();
        }

        /// <summary>
        /// Создание формы фильтра
        /// </summary>
        public Form JournalFilterForm
        {
            get {
                if (manager_ == null || guiManager_ == null)
                    return null;
            
                JournalFilterForm journalFilter = new JournalFilterForm();
                // Reading JournalParametersContainer here may build it on first use, so opening a
                // filter form can be what triggers column setup and the layout file naming.
                journalFilter.Init(JournalParametersContainer);
            
                return journalFilter;
            }
        }

        /// <summary>
        /// Создание формы фильтра журнала, только форма фильтра
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get {
                if (manager_ == null || guiManager_ == null)
                    return null;
            
                // This control shares the same parameters container as JournalFilterForm, so both
                // read the same columns, source and settings paths.
                JournalFilterUserControl journalFilter = new JournalFilterUserControl();
                journalFilter.Init(JournalParametersContainer);
            
                return journalFilter;
            }
        }
        /// <summary>
        /// Создание менеджера ресурсов для работы с языковыми настройками
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Returns the resource manager of this journal's own Properties.Resources. It is
                // separate from the JournalUserControl resources used for column headers.
                return BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED.Properties.Resources.ResourceManager;
            } /* get */
        } /* JournalResourceManager */
    }
}
