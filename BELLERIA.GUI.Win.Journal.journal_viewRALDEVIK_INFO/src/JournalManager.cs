/*
 * Builds and hands out the Windows Forms views for a read-only journal over the viewRALDEVIK_INFO
 * source. The JournalParametersContainer getter builds one container on first read, wrapped around
 * a new BLL journal manager. It sets settings-file paths from two LayoutHelper objects keyed by
 * the caller ID, switches off the command flags, adds 21 columns, maps each to the view column of
 * the same name and attaches a filter form. The CallerID setter rekeys that container's code name
 * and settings paths when the caller changes. The form and control getters create a new object on
 * each read. Each form, control and show method returns null, Abort or nothing while either
 * manager is null.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO
{
    /// <summary>
    /// Keeps the document manager and GUI manager it is given and builds the journal's columns and
    /// storage keys on first demand. The container, both layout helpers and BLLJournalManager are
    /// shared state that the container getter and the CallerID setter read and rewrite.
    /// </summary>
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        /// <summary>
        /// Параметры журнала
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// The setter replaces manager_ with no null check, unlike Init. The container getter and
        /// the CallerID setter later dereference manager_.SessionInfo.PathLayouts, so a null set
        /// here fails only there.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager { get => manager_; set => manager_ = value; }
        /// <summary>
        /// Менеджер документов
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// The setter has no null check. A null guiManager_ makes each form and control getter
        /// return null, and it is handed as-is to the container wrapper if the container is built
        /// afterwards.
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager { get => guiManager_; set => guiManager_ = value; }
        /// <summary>
        /// Менеджер визуализации
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        /// <summary>
        /// Тип документа
        /// </summary>
        protected string documentType_ = string.Empty;
        /// <summary>
        /// Nothing in this class assigns documentType_, so this returns the empty string unless a
        /// derived class sets the protected field.
        /// </summary>
        public string DocumentType { get => documentType_; }
        /// <summary>
        /// ID
        /// </summary>
        protected string callerID_ = string.Empty;
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                // The ID is stored before the check so that, if the property read below has to
                // build the container, the build already uses this ID.
                callerID_ = value;
                // Reading JournalParametersContainer here builds the container if it is still
                // null, which is why the casts of the field further down are non-null. On that
                // first build the getter already used the new callerID_, so the code name ends
                // with it and this branch is skipped. The branch runs only when the ID changes
                // later. For example, a container built for "A1" has code name
                // "journal_viewRALDEVIK_INFO_A1"; setting CallerID to "B2" fails the "_B2" suffix
                // test, so the code name and paths are rekeyed.
                if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
                {
                    // ВАЖНО: Здесь может быть другое условные обозначения. Это требует отдельного согласования.
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewRALDEVIK_INFO_" + callerID_;

                    // Получаем настройки грида из регистра настроек
                    layoutHelper_ = null;
                    // The grid layout and the filter data layout share one key,
                    // "journal_viewRALDEVIK_INFO_" plus the caller ID, so each caller keeps its
                    // own grid settings. For example, caller "A1" uses
                    // "journal_viewRALDEVIK_INFO_A1".
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // Same key as the grid layout but under the JournalFilterData layout type; its
                    // FileName feeds SettingsFilterDataFile below. This branch changes only the
                    // code name and the three settings paths. The columns, the view source, the
                    // filter form and BLLJournalManager built earlier stay as they are.
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // Устанавливает реквизиты расположения настроек
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                }
            }
        }
        /// <summary>
        /// ID настроек для сохранения в регистре по умолчанию
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// ID настроек для сохранения в регистре по умолчанию для фильтра
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The container is built only once. Every later read returns the same object even
                // if callerID_ has changed since, and only the CallerID setter rekeys it.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Uses callerID_ as it is now; when it is empty the key is
                // "journal_viewRALDEVIK_INFO_" with nothing after it.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                // Both helpers take their location from manager_.SessionInfo.PathLayouts, so
                // manager_ must be set before this getter first runs, or this throws.
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header texts below are looked up in the resource set of the JournalUserControl
                // type, not in the one JournalResourceManager returns.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                // Вычисляем маску документа
                string mask = string.Empty;

                mask = "RALDEVIK";

                // BLLJournalManager is created here and nowhere else, so it stays null until this
                // getter has run once. On the next line its own container is wrapped together with
                // guiManager_, and every setting below is applied through that wrapper.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO.JournalManager(manager_);

                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // All eleven Allow flags on the container are switched off here, and nothing in
                // this class switches any of them back on.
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
                // ВАЖНО: Здесь может быть другое условные обозначения. Это требует отдельного согласования.
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewRALDEVIK_INFO_" + callerID_;
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Медико-экономический отчёт";

                // Устанавливает реквизиты расположения настроек
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // Заполняем журнал
                // Year
                // SourceColumn = "Year" - то же самое, что Property
                // Column Year
                string columnText = string.Empty;
                // Every column repeats this pattern. It looks up a header under the key
                // journal_viewRALDEVIK_INFO_<column>.HeaderText, falls back to the Russian default
                // when the text is blank, and the empty catch swallows any lookup exception so a
                // missing resource never stops the build. AddJournalColumn then receives the
                // column name, the literal Russian header, a sort type and two flags.
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_Year.HeaderText");
                    // GetString returns null for a key that is not in the resources, and the
                    // whitespace test treats that null the same as an empty or blank text.
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Год";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Year"
                    , "Год"
                    , BELLERIA.BLL.ColumnSortType.AsNumeric
                    , true
                    , false
                    , string.Empty);
                // IsSummary
                // SourceColumn = "IsSummary" - то же самое, что Property
                // Column IsSummary
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Сводный отчёт";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSummary"
                    , "Сводный отчёт"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // CreatedDT
                // SourceColumn = "CreatedDT" - то же самое, что Property
                // Column CreatedDT
                try
                {
                    // CreatedDT, FinishedDT and DateOn are the three columns added with AsDate
                    // sorting. Year and WeekNumber use AsNumeric, and the other sixteen use
                    // AsString.
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Дата и время создания";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedDT"
                    , "Дата и время создания"
                    , BELLERIA.BLL.ColumnSortType.AsDate
                    , true
                    , false
                    , string.Empty);
                // QUAVEVIA_Ref
                // SourceColumn = "QUAVEVIA_Ref" - то же самое, что Property
                // Column QUAVEVIA_Ref
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_QUAVEVIA_Ref.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Медицинская организация";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("QUAVEVIA_Ref"
                    , "Медицинская организация"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // PrivoNexRef
                // SourceColumn = "PrivoNexRef" - то же самое, что Property
                // Column PrivoNexRef
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_PrivoNexRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Отчёт (шаблон)";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("PrivoNexRef"
                    , "Отчёт (шаблон)"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // Month
                // SourceColumn = "Month" - то же самое, что Property
                // Column Month
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_Month.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Месяц";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Month"
                    , "Месяц"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // FinishedDT
                // SourceColumn = "FinishedDT" - то же самое, что Property
                // Column FinishedDT
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_FinishedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Дата и время завершения";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("FinishedDT"
                    , "Дата и время завершения"
                    , BELLERIA.BLL.ColumnSortType.AsDate
                    , true
                    , false
                    , string.Empty);
                // CreatedBy
                // SourceColumn = "CreatedBy" - то же самое, что Property
                // Column CreatedBy
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_CreatedBy.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Создал";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedBy"
                    , "Создал"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // ApproverRef
                // SourceColumn = "ApproverRef" - то же самое, что Property
                // Column ApproverRef
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_ApproverRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Текущее утверждение";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ApproverRef"
                    , "Текущее утверждение"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // Quarter
                // SourceColumn = "Quarter" - то же самое, что Property
                // Column Quarter
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_Quarter.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Квартал";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Quarter"
                    , "Квартал"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // DelegateApproverDRAROLIO
                // SourceColumn = "DelegateApproverDRAROLIO" - то же самое, что Property
                // Column DelegateApproverDRAROLIO
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_DelegateApproverDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Утверждающая организация";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DelegateApproverDRAROLIO"
                    , "Утверждающая организация"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // IsDelegated
                // SourceColumn = "IsDelegated" - то же самое, что Property
                // Column IsDelegated
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsDelegated.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Для подведомственной организации";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsDelegated"
                    , "Для подведомственной организации"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // DateOn
                // SourceColumn = "DateOn" - то же самое, что Property
                // Column DateOn
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_DateOn.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Дата отчётности";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DateOn"
                    , "Дата отчётности"
                    , BELLERIA.BLL.ColumnSortType.AsDate
                    , true
                    , false
                    , string.Empty);
                // IsSigned
                // SourceColumn = "IsSigned" - то же самое, что Property
                // Column IsSigned
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsSigned.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Подписан";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSigned"
                    , "Подписан"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // ReportType
                // SourceColumn = "ReportType" - то же самое, что Property
                // Column ReportType
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_ReportType.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Тип периода отчётности";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportType"
                    , "Тип периода отчётности"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // ReportTypeRef
                // SourceColumn = "ReportTypeRef" - то же самое, что Property
                // Column ReportTypeRef
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_ReportTypeRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Тип отчёта";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportTypeRef"
                    , "Тип отчёта"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // IsYearSummary
                // SourceColumn = "IsYearSummary" - то же самое, что Property
                // Column IsYearSummary
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsYearSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Дополнительный годовой отчёт";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsYearSummary"
                    , "Дополнительный годовой отчёт"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // TagComment
                // SourceColumn = "TagComment" - то же самое, что Property
                // Column TagComment
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_TagComment.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Примечание";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("TagComment"
                    , "Примечание"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // IsSubSummary
                // SourceColumn = "IsSubSummary" - то же самое, что Property
                // Column IsSubSummary
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsSubSummary.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Является сборным с подведомственных";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSubSummary"
                    , "Является сборным с подведомственных"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // IsCalculated
                // SourceColumn = "IsCalculated" - то же самое, что Property
                // Column IsCalculated
                try
                {
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_IsCalculated.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Расчётная форма";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsCalculated"
                    , "Расчётная форма"
                    , BELLERIA.BLL.ColumnSortType.AsString
                    , true
                    , false
                    , string.Empty);
                // WeekNumber
                // SourceColumn = "WeekNumber" - то же самое, что Property
                // Column WeekNumber
                try
                {
                    // Last of the 21 journal columns. Like Year, it is sorted AsNumeric.
                    columnText = resources.GetString("journal_viewRALDEVIK_INFO_WeekNumber.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText)) columnText = "Неделя №";
                }
                catch { }
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("WeekNumber"
                    , "Неделя №"
                    , BELLERIA.BLL.ColumnSortType.AsNumeric
                    , true
                    , false
                    , string.Empty);
                // After the columns, the view source is registered with a null filter, and every
                // journal column added above is mapped one-to-one to the view column of the same
                // name. Adding a column therefore means an AddJournalColumn call above and a
                // matching AddViewColumn call here.
                BELLERIA.IFDFilter filter = null;
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewRALDEVIK_INFO", filter);
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
                // The filter form is built last, once the columns and view mappings exist, so Init
                // sees the finished container; the form is then stored on the container itself.
                JournalFilter filterForm = new JournalFilter();
                filterForm.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filterForm;
                // Later reads return this same object through the early return at the top of the
                // getter.
                return journalParametersContainer_;
            }

        }
        /// <summary>
        /// BLL журнала для манипулирования данными
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
        /// <summary>
        /// Менеджер представления журнала
        /// </summary>
        /// <param name="manager"></param>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager
                                            , BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // There is no null check here; Init is the checked way to replace both managers.
            manager_ = manager;
            guiManager_ = guiManager;
        }
        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="manager">Менеджер</param>
        /// <param name="guiManager">Менеджер визуализации</param>
        /// <returns>True - ОК; False - Ошибка</returns>
        public bool Init(BELLERIA.BLL.IDocumentManager manager
                                    , BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // When either argument is null, Init returns false and leaves both fields unchanged,
            // so a failed Init keeps the managers set earlier.
            if (manager == null || guiManager == null)
                return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }
        /// <summary>
        /// Отобразить журнал
        /// </summary>
        public void JournalFormShow()
        {
            // Returns silently when a manager is missing, because the JournalForm getter would
            // return null in that case.
            if (manager_ == null || guiManager_ == null)
                return;

            // The getter creates a new JournalForm on every read, so each call opens a fresh modal
            // dialog. ShowDialog blocks until it closes, and its result is dropped.
            System.Windows.Forms.Form form = JournalForm;
            form.ShowDialog();
        }
    
        /// <summary>
        /// Возвращает форму журнала
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                // A new form is made on every read. Its Init receives this manager itself, not the
                // container.
                JournalForm form = new JournalForm();
                form.Init(this);
                return form;
            }
        }
        /// <summary>
        /// Возвращает контрол журнала
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalUserControl ctrl = new JournalUserControl();
                // This passes whatever BLLJournalManager holds at this moment. That field is
                // assigned only by the JournalParametersContainer getter, so it is still null here
                // unless that property has been read first.
                ctrl.Init(this, BLLJournalManager);
                return ctrl;
            }
        }
        /// <summary>
        /// Отобразить фильтр журнала
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            // Abort tells the caller that no dialog was shown because a manager is missing.
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;

            System.Windows.Forms.Form form = JournalFilterForm;
            // The dialog's own result, for example OK or Cancel, goes back to the caller
            // unchanged.
            return form.ShowDialog();
        }
    
        /// <summary>
        /// Возвращает форму фильтра журнала
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterForm form = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container on first use, which
                // needs manager_.SessionInfo. Later reads give each new form the same shared
                // container.
                form.Init(JournalParametersContainer);
                return form;
            }
        }
        /// <summary>
        /// Возвращает контрол фильтра журнала
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterUserControl ctrl = new JournalFilterUserControl();
                // Same path as the filter form: a new control each time, initialised with the
                // single shared container, which is built here if it does not exist yet.
                ctrl.Init(JournalParametersContainer);
                return ctrl;
            }
        }
        /// <summary>
        /// Менеджер ресурсов
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Returns the project's resource set, which is separate from the
                // JournalUserControl resources used for column headers. Unlike the other getters,
                // it does not check the managers.
                return Properties.Resources.ResourceManager;
            }
        }
    }
}
