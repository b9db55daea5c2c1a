/*
 * Sets up a journal over the viewRALDEVIK_INFO data source and hands out Windows Forms views of
 * it. The JournalParametersContainer getter builds one container on first read and caches it. To
 * build it, it wraps the parameters of a business-layer journal manager, turns off every Allow
 * flag, registers twenty-one columns with their view fields, and attaches a JournalFilter. The
 * user-control and filter properties read that container, so the first of them to run builds it;
 * JournalForm passes only this manager. The CallerID setter renames the cached container and
 * points it at per-caller layout files.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;


namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_SUMMARY
{
    public class JournalManager : IGUIJournalManager
    {
        #region Свойства
        /// <summary>
        /// Replacing the manager here does not rebuild an existing container. Layout helpers and
        /// settings file paths made earlier keep the session layout path of the manager in place at
        /// build time.
        /// </summary>
        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
            set
            {
                manager_ = value;
            }
        }

        /// <summary>
        /// Like Manager, this setter does not touch the cached container. The
        /// FDJournalParametersContainerEx wrapper keeps the GUI manager it was given when the
        /// container was built.
        /// </summary>
        public IGUIManager GUIManager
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
        /// Nothing in this class assigns documentType_, so this returns the empty string unless a
        /// derived class sets the field.
        /// </summary>
        public string DocumentType
        {
            get
            {
                return documentType_;
            }
        }

        /// <summary>
        /// manager_ must be non-null before this setter runs, because the condition below reads
        /// JournalParametersContainer and may rebuild layout helpers from manager_.SessionInfo.
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                callerID_ = value;

                // Reading JournalParametersContainer builds the container if needed, and by then
                // callerID_ already holds the new value. So this branch runs only when a container
                // built under another ID is cached. For example, a container built with the empty
                // ID has code name "journal_viewRALDEVIK_INFO_SUMMARY_", which does not end with
                // "_X", so setting "X" renames it.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // The code name always ends in "_" plus the caller ID, so each caller gets its
                    // own saved layout. For example, caller "X" gives
                    // "journal_viewRALDEVIK_INFO_SUMMARY_X".
                    JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_;
                    // Both layout helpers are recreated with the new code name so that the file
                    // names read below follow it.
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // These three paths must be copied again after the helpers change. Otherwise
                    // the renamed container would go on loading and saving the previous caller's
                    // layout, extra-property and filter-data files.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// The first read builds the container and stores it in journalParametersContainer_. Later
        /// reads return that same instance, so columns, sources and the filter are registered only
        /// once per manager. manager_ must be set before the first read, because the layout helpers
        /// dereference manager_.SessionInfo.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                
                #region ИНИЦИАЛИЗАЦИЯ ЖУРНАЛА
                // Early return that makes the build below run once. After it, only the CallerID
                // setter changes the container's code name and file paths.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Both helpers take the same code name as CodeName below, built from callerID_ as
                // it is at this moment. The first uses the Journal layout type and supplies the
                // settings and extra-property files. The second uses JournalFilterData and
                // supplies the filter-data file.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // ComponentResourceManager looks up resources stored for the JournalUserControl
                // type. The header lookups below read their keys from it, and any exception they
                // raise is swallowed by the empty catch blocks.
                ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string strMessage = string.Empty;

                //
                // Связанные журналы
                //
                string strDocumentTypeEI_ConnectedJournal = string.Empty;
                strDocumentTypeEI_ConnectedJournal = "RALDEVIK";
                
                // The business-layer manager is created from the same document manager and is kept
                // in BLLJournalManager. That is the field JournalUserControl later hands to its
                // control.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_SUMMARY.JournalManager(manager_);
                // The GUI container wraps the business-layer container, so both layers work on one
                // set of journal parameters. It also carries guiManager_.
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // All eleven Allow flags are set to false here, and nothing else in this class
                // sets them. Enabling a command means changing its line.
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
                
                //
                // Код
                //
                journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_;

                //
                // Имя
                //
                journalParametersContainer_.JournalName = "Медико-экономический отчёт"; ;
                // These three paths come from the helpers built at the top of this getter with the
                // same code name. The saved layout, extra properties and filter data therefore
                // match CodeName.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                //
                // Колонка [QUAVEVIA_Ref] -> "Медицинская организация"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_QUAVEVIA_Ref.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Медицинская организация";
                }
                catch
                {
                }
                // Each AddJournalColumn call registers a column key, its header text, a sort type,
                // two flags and an empty string. The key must match the first argument of an
                // AddViewColumn call below for the column to get data.
                journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [CreatedBy] -> "Создал"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_CreatedBy.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Создал";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [ApproverRef] -> "Текущее утверждение"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ApproverRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Текущее утверждение";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [Year] -> "Год"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Year.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Год";
                }
                catch
                {
                }
                // Year is one of only two columns sorted as numbers; WeekNumber is the other.
                journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty);

                //
                // Колонка [IsSummary] -> "Сводный отчёт"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Сводный отчёт";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [PrivoNexRef] -> "Отчёт (шаблон)"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_PrivoNexRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Отчёт (шаблон)";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [FinishedDT] -> "Дата и время завершения"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_FinishedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Дата и время завершения";
                }
                catch
                {
                }
                // FinishedDT, CreatedDT and DateOn are the three columns given the AsDate sort
                // type.
                journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty);

                //
                // Колонка [Quarter] -> "Квартал"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Quarter.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Квартал";
                }
                catch
                {
                }
                // Quarter and Month are registered with AsString sorting, unlike Year and
                // WeekNumber.
                journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [Month] -> "Месяц"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Month.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Месяц";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [CreatedDT] -> "Дата и время создания"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Дата и время создания";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty);

                //
                // Колонка [IsSigned] -> "Подписан"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSigned.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Подписан";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [DateOn] -> "Дата отчётности"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_DateOn.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Дата отчётности";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty);

                //
                // Колонка [IsDelegated] -> "Для подведомственной организации"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsDelegated.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Для подведомственной организации";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [ReportType] -> "Тип периода отчётности"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ReportType.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Тип периода отчётности";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [DelegateApproverDRAROLIO] -> "Утверждающая организация"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_DelegateApproverDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Утверждающая организация";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [ReportTypeRef] -> "Тип отчёта"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ReportTypeRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Тип отчёта";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [IsYearSummary] -> "Дополнительный годовой отчёт"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsYearSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Дополнительный годовой отчёт";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [TagComment] -> "Примечание"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_TagComment.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Примечание";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [IsSubSummary] -> "Является сборным с подведомственных"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSubSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Является сборным с подведомственных";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [IsCalculated] -> "Расчётная форма"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsCalculated.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Расчётная форма";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty);

                //
                // Колонка [WeekNumber] -> "Неделя №"
                //
                try
                {
                    strMessage = rm.GetString("journal_viewRALDEVIK_INFO_SUMMARY_WeekNumber.HeaderText");
                    if (string.IsNullOrWhiteSpace(strMessage))
                        strMessage = "Неделя №";
                }
                catch
                {
                }
                // WeekNumber is the last of the twenty-one columns. A new column needs a matching
                // AddViewColumn line below as well.
                journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty);

                //
                // Основной источник данных
                //
                IFDFilter filter_viewRALDEVIK_INFO = null;
                // The single data source is registered with a null filter. All twenty-one
                // AddViewColumn calls below refer to it by the name "viewRALDEVIK_INFO", so that
                // name must stay identical in every call.
                journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter_viewRALDEVIK_INFO);

                // Each call maps a journal column key to a field of the same name in
                // viewRALDEVIK_INFO. A key added above without a matching line here has no data
                // source.
                journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
                journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
                journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
                journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
                journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
                journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
                journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
                journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
                journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
                journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
                journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
                journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
                journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
                journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
                journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
                journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
                journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
                journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
                journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");


                /* Фильтры */
                JournalFilter filter = new JournalFilter();
                // The filter is initialised only after all columns and the source are registered,
                // so Init receives the fully populated container.
                filter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filter;

                // The cached instance is returned, so later reads and every control built from it
                // share these settings.
                return journalParametersContainer_;
                #endregion
            }
        }
        #endregion

        #region Разделяемые свойства и поля

        #region Разделяемые свойства и поля ИНИЦИАЛИЗАЦИИ ЖУРНАЛА
        /// <summary>
        /// Holds null until JournalParametersContainer is first read. After that it keeps the one
        /// built container for the life of this manager.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        #endregion

        /// <summary>
        /// Both references are set by the constructor or Init. Every form and control property
        /// returns null, and the show methods return early, while either one is null.
        /// </summary>
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        /// <summary>
        /// Starts empty, so a container built before CallerID is set gets code name
        /// "journal_viewRALDEVIK_INFO_SUMMARY_".
        /// </summary>
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Both helpers are created only inside JournalParametersContainer and the CallerID setter,
        /// and they stay null until one of those runs.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Set only by the container build. JournalUserControl therefore reads
        /// JournalParametersContainer before using it.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;
        #endregion

        #region Методы
        /// <summary>
        /// Stores both references without checking them. Init is the variant that refuses null
        /// arguments.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Инициализация 
        /// </summary>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // On a null argument this returns false and leaves the current references unchanged,
            // instead of clearing them.
            if ((manager == null) || (guiManager == null))
                return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }
        #endregion

        #region Методы интерфейса IGUIJournalManager

        #region ЖУРНАЛЫ
        /// <summary>
        /// Журнал !!!
        /// </summary>
        public void JournalFormShow()
        {
            // Returns silently when a dependency is missing. That guarantee is also what keeps
            // JournalForm from returning null on the next line.
            if ((manager_ == null) || (guiManager_ == null))
                return;

            // Each read of JournalForm creates a new form, and ShowDialog blocks until the user
            // closes it.
            Form frm = this.JournalForm;
            frm.ShowDialog();
        }
        /// <summary>
        /// Every read makes a new JournalForm and initialises it with this manager rather than with
        /// the container. Callers get a separate instance each time.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalForm frm = new JournalForm();
                frm.Init(this);
                return frm;
            }
        }
        /// <summary>
        /// Returns a new control on each read. It is given both this manager and the business-layer
        /// manager that the container build created.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalUserControl frm = new JournalUserControl();
                // Reading JournalParametersContainer first makes sure BLLJournalManager is set.
                IFDJournalParametersContainer container = this.JournalParametersContainer;
                // BLLJournalManager is non-null here only because the container was read on the
                // line above. Removing that read would pass null on the first call.
                frm.Init(this, BLLJournalManager);
                return frm;
            }
        }
        /// <summary>
        /// Журнал фильтра  !!!
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            // Returns DialogResult.Abort rather than throwing when a dependency is missing, so
            // callers can tell this case from Cancel or OK.
            if ((manager_ == null) || (guiManager_ == null))
                return DialogResult.Abort;

            Form frm = this.JournalFilterForm;
            return frm.ShowDialog();
        }
        /// <summary>
        /// Each read creates a new filter form initialised with the shared container. The first
        /// read of any such property triggers the container build.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalFilterForm frm = new JournalFilterForm();
                frm.Init(this.JournalParametersContainer);
                return frm;
            }
        }
        /// <summary>
        /// Same pattern as JournalFilterForm, but returns an embeddable control. Every instance
        /// works on the one cached container.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalFilterUserControl frm = new JournalFilterUserControl();
                frm.Init(this.JournalParametersContainer);
                return frm;
            }
        }
        /// <summary>
        /// Unlike the other members, this does not check manager_ or guiManager_. It returns the
        /// project's resource manager whenever it is read.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return Properties.Resources.ResourceManager;
            }
        }
        #endregion
        #endregion
    }
}
