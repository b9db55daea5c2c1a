/*
 * Describes a journal over the viewRALDEVIK_INFO source and supplies the forms and controls that
 * display and filter it. The JournalParametersContainer getter builds this description once and
 * caches it. It creates a business-layer journal manager and a wrapping container with every
 * permission off, then adds a caller-specific name and layout files, twenty-one columns, one
 * filtered source, the column-to-source mapping and a filter form. Setting CallerID later renames
 * the cached container and moves it to that caller's layout files. Each form or control property
 * builds a fresh instance and returns null while either manager reference is missing.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED;
using BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED
{
    /// <summary>
    /// Holds the document manager, the GUI manager, the caller identifier and the lazily built
    /// parameters container. Every form and control this class creates is initialised from these.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Null until the JournalParametersContainer getter first runs; after that the getter
        /// returns this same object. The CallerID setter modifies this object in place rather than
        /// replacing it.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Passed to the business-layer journal manager, and its SessionInfo.PathLayouts gives the
        /// folder for layout files. It is dereferenced without a null check whenever the container
        /// is built or renamed, so it must be set before either happens.
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        /// <summary>
        /// Given to the wrapping parameters container when it is built. Together with manager_, it
        /// must be non-null for any form or control property to return an instance.
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        /// <summary>
        /// Suffix that keeps one caller's journal apart from another's. It is appended, after an
        /// underscore, to the fixed journal name to form both CodeName and the layout file names.
        /// When it is empty, the name ends in a bare underscore.
        /// </summary>
        protected string callerID_ = string.Empty;
        #region [.Layout.]
        /// <summary>
        /// Layout helper of type Journal. Its FileName and FileNameExtraProperties become the
        /// container's SettingsFile and SettingsFilterFile. It is replaced whenever the container
        /// is built or moved to another caller.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Second helper, of type JournalFilterData, built from the same name and folder as
        /// layoutHelper_. Only its FileName is used, as SettingsFilterDataFile.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        #endregion
        #region [.IGUIJournalManager.]
        /// <summary>
        /// Plain accessor. Assigning it after the container exists does not rebuild the container,
        /// which keeps the business-layer manager created from the earlier value.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        /// <summary>
        /// Plain accessor. A container that is already built keeps the GUI manager it was wrapped
        /// with.
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }

        public string DocumentType
        {
            get 
            {
                return this.documentType_; 
            }
        }

        /// <summary>
        /// Identifies who opened the journal, so that each caller gets its own code name and layout
        /// files.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                // Assigned before the container is read below. If that read is the first one, it
                // builds a container that already carries the new suffix.
                callerID_ = value;

                // Because a freshly built container already ends with the new suffix, this branch
                // runs only when an existing container was named for a different caller. For
                // example, a container built for caller A has a CodeName ending in _A, so setting
                // B renames it to end in _B. Setting the same caller twice changes nothing. Only
                // the name and the three settings paths change; columns, source, permissions and
                // filter form stay as first built.
                if (!(JournalParametersContainer as IFDBLLJournalParametersContainer).CodeName.EndsWith("_" + callerID_))
                {
                    (JournalParametersContainer as IFDBLLJournalParametersContainer).CodeName =
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_;

                    // Both layout helpers are recreated under the caller-specific name so that
                    // each caller keeps its own saved layout and filter-data files. For example,
                    // caller "X" uses the name journal_viewRALDEVIK_INFO_Otkaz_GENERATED_X. The
                    // three settings-file paths below must then be copied into the container
                    // again, or it would keep pointing at the files of the previous caller.
                    this.layoutHelper_ = null;
                    this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                        BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(
                        BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFile =
                        this.layoutHelper_.FileName;
                    (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterFile =
                        this.layoutHelper_.FileNameExtraProperties;
                    (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterDataFile =
                        this.layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Lazily builds the journal description on first read and caches it. The CallerID setter,
        /// JournalFilterForm and JournalFilterUserControl all read this getter, so any of them may
        /// be the one that triggers the build.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Cache hit. The configuration below runs once per instance, so columns and the
                // source are never registered twice on the same container.
                if (this.journalParametersContainer_ != null)
                    return this.journalParametersContainer_;

                // Both helpers are named from the fixed journal name, an underscore and the
                // current callerID_, inside the session's layout folder. If no caller has been set
                // yet, the name ends in a bare underscore.
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                    "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
                    "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                // Resource manager for the JournalUserControl type. Each column's header is looked
                // up in it under the key made of the journal name, an underscore, the column name
                // and .HeaderText.
                System.ComponentModel.ComponentResourceManager ff = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string defaultJournalName = string.Empty;

                defaultJournalName = "RALDEVIK";

                // Business-layer journal manager built from the document manager. It supplies the
                // underlying parameters container and is kept in BLLJournalManager, which
                // JournalUserControl later passes on.
                this.BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED.JournalManager(manager_);
                // Wraps the business-layer container together with guiManager_ and caches it at
                // once. All eleven permission flags below are then set to false. Later steps reach
                // the wrapper through `as` casts to IFDJournalPermissions and
                // IFDBLLJournalParametersContainer, so a wrapper that lacked either interface
                // would yield null and the following member access would throw.
                this.journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, this.guiManager_);
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowAdd = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowOpen = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowEdit = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowDelete = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowAction = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowFilter = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowReport = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowSearch = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowSettings = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowDrop = false;
                (this.journalParametersContainer_ as BELLERIA.BLL.IFDJournalPermissions).AllowRefresh = false;

                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).CodeName = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED" + "_" + callerID_;
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).JournalName = "Медико-экономический отчёт:  'Отказ'";
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFile = this.layoutHelper_.FileName;
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

                // Receives the header text looked up for each column in turn. It falls back to the
                // literal Russian caption when the resource is blank.
                string lName = string.Empty;
                #region [.Month.]
                // Every column block follows this pattern. First comes a resource lookup whose
                // exceptions are swallowed, so a missing resource never stops the build. Then
                // AddJournalColumn is called with the column name, its caption, a sort type, true,
                // false and an empty string. Month uses the string sort type.
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Month" + ".HeaderText");
                    // A blank or whitespace-only resource value is treated like a missing one and
                    // replaced by the literal caption.
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Месяц";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "Month",
                    @"Месяц",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.FinishedDT.]
                // FinishedDT uses the date sort type, as do CreatedDT and DateOn. Year and
                // WeekNumber use the numeric sort type, and the remaining sixteen columns use the
                // string sort type.
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_FinishedDT" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Дата и время завершения";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "FinishedDT",
                    @"Дата и время завершения",
                    BELLERIA.BLL.ColumnSortType.AsDate,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsSummary.]
                // IsSummary is registered with the string sort type like the other flag-named
                // columns: IsDelegated, IsSigned, IsYearSummary, IsSubSummary and IsCalculated.
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSummary" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Сводный отчёт";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsSummary",
                    @"Сводный отчёт",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.Year.]
                // Year is one of only two columns registered with the numeric sort type; the other
                // is WeekNumber.
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Year" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Год";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "Year",
                    @"Год",
                    BELLERIA.BLL.ColumnSortType.AsNumeric,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.CreatedDT.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedDT" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Дата и время создания";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "CreatedDT",
                    @"Дата и время создания",
                    BELLERIA.BLL.ColumnSortType.AsDate,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.QUAVEVIA_Ref.]
                // The column name QUAVEVIA_Ref is used as it stands, both here and in its
                // AddViewColumn mapping below.
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_QUAVEVIA_Ref" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Медицинская организация";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "QUAVEVIA_Ref",
                    @"Медицинская организация",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.CreatedBy.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedBy" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Создал";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "CreatedBy",
                    @"Создал",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.Quarter.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Quarter" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Квартал";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "Quarter",
                    @"Квартал",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.ApproverRef.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ApproverRef" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Текущее утверждение";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "ApproverRef",
                    @"Текущее утверждение",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.PrivoNexRef.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_PrivoNexRef" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Отчёт (шаблон)";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "PrivoNexRef",
                    @"Отчёт (шаблон)",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.ReportType.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportType" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Тип периода отчётности";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "ReportType",
                    @"Тип периода отчётности",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsDelegated.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsDelegated" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Для подведомственной организации";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsDelegated",
                    @"Для подведомственной организации",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.DateOn.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DateOn" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Дата отчётности";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "DateOn",
                    @"Дата отчётности",
                    BELLERIA.BLL.ColumnSortType.AsDate,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.DelegateApproverDRAROLIO.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DelegateApproverDRAROLIO" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Утверждающая организация";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "DelegateApproverDRAROLIO",
                    @"Утверждающая организация",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsSigned.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSigned" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Подписан";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsSigned",
                    @"Подписан",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.ReportTypeRef.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportTypeRef" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Тип отчёта";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "ReportTypeRef",
                    @"Тип отчёта",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsYearSummary.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsYearSummary" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Дополнительный годовой отчёт";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsYearSummary",
                    @"Дополнительный годовой отчёт",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.TagComment.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_TagComment" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Примечание";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "TagComment",
                    @"Примечание",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsSubSummary.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSubSummary" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Является сборным с подведомственных";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsSubSummary",
                    @"Является сборным с подведомственных",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.WeekNumber.]
                try
                {
                    // WeekNumber is the second and last column registered with the numeric sort
                    // type.
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_WeekNumber" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Неделя №";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "WeekNumber",
                    @"Неделя №",
                    BELLERIA.BLL.ColumnSortType.AsNumeric,
                    true,
                    false,
                    string.Empty);
                #endregion
                #region [.IsCalculated.]
                try
                {
                    lName = ff.GetString(
                        "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsCalculated" + ".HeaderText");
                    if (string.IsNullOrWhiteSpace(lName))
                    {
                        lName = @"Расчётная форма";
                    }
                }
                catch
                {

                }
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddJournalColumn(
                    "IsCalculated",
                    @"Расчётная форма",
                    BELLERIA.BLL.ColumnSortType.AsString,
                    true,
                    false,
                    string.Empty);
                #endregion

                // Registers one source, viewRALDEVIK_INFO, with a simple filter of
                // Document_StatusID equal to the fixed GUID. filter starts null and is handed to
                // CreateSimpleFilter as its base, and the result is stored back in filter within
                // the same AddSource call. The AddViewColumn calls that follow map each of the
                // twenty-one journal columns to the identically named column of this source, in
                // the same order the columns were added. A column renamed in one list must be
                // renamed in the other.
                BELLERIA.IFDFilter filter = null;
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddSource(
                    "viewRALDEVIK_INFO", filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new Guid("{fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e}")));
                #region [.AddViewColumn.]
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
                (this.journalParametersContainer_ as IFDBLLJournalParametersContainer).AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
                #endregion

                // Created after all columns and the source are registered, so that Init receives
                // the complete container. It is then attached as the container's FilterForm.
                JournalFilter journalFilter_ = new BELLERIA.GUI.Win.Journal.JournalFilter();
                journalFilter_.Init(this.journalParametersContainer_);
                this.journalParametersContainer_.FilterForm = journalFilter_;

                return this.journalParametersContainer_;

            }
        }
        #endregion
        #region [.Journal.]
        #region [.IBLLJournalManager.]
        /// <summary>
        /// Business-layer journal manager. It is assigned only by the JournalParametersContainer
        /// getter, so it stays null until the container has been built once.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
        #endregion

        /// <summary>
        /// Stores both managers as given, without the null checks that Init applies.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }
        /// <summary>
        /// Returns false and keeps the current references when either argument is null; otherwise
        /// it replaces both and returns true. An already built container keeps the managers it was
        /// created with.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null)
                return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }
        /// <summary>
        /// Shows the journal form modally, or does nothing when either manager is missing.
        /// JournalForm checks the same condition, so the form it returns here is never null.
        /// </summary>
        public void JournalFormShow()
        {
            if (this.manager_ == null ||
                this.guiManager_ == null)
                return;
            Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }
        /// <summary>
        /// Builds a new JournalForm on every read and initialises it with this manager, so two
        /// reads give two separate forms. Returns null when either manager is missing.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (this.manager_ == null ||
                    this.guiManager_ == null)
                    return null;
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);
                return journalForm;
            }
        }
        /// <summary>
        /// Builds a new user control on every read and passes it this manager and
        /// BLLJournalManager. That field is set only when the container is built, so the container
        /// must be built first for the control to receive a non-null business-layer manager.
        /// Reading JournalParametersContainer or setting CallerID does this.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (this.manager_ == null ||
                    this.guiManager_ == null)
                    return null;
                JournalUserControl journalUserControl = new JournalUserControl();
                journalUserControl.Init(this, this.BLLJournalManager);
                return journalUserControl;
            }
        }
        /// <summary>
        /// Shows the filter form modally and returns its dialog result. When either manager is
        /// missing, it returns DialogResult.Abort without showing anything.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (this.manager_ == null ||
                this.guiManager_ == null)
                return DialogResult.Abort;
            Form journalFilterForm = this.JournalFilterForm;
            return journalFilterForm.ShowDialog();
        }
        /// <summary>
        /// Builds a new filter form on every read and initialises it from the parameters container.
        /// If this is the first access to the container, the read builds it.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (this.manager_ == null ||
                    this.guiManager_ == null)
                    return null;
                JournalFilterForm journalFilterForm = new JournalFilterForm();
                journalFilterForm.Init(this.JournalParametersContainer);
                return journalFilterForm;
            }
        }
        /// <summary>
        /// Works like JournalFilterForm but yields a new user control for embedding instead of a
        /// form. It also triggers the container build on first access.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (this.manager_ == null ||
                    this.guiManager_ == null)
                    return null;
                JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
                journalFilterUserControl.Init(this.JournalParametersContainer);
                return journalFilterUserControl;
            }
        }
        /// <summary>
        /// Returns the ResourceManager of the Properties.Resources class in this journal's
        /// namespace. This is separate from the ComponentResourceManager used for header lookups
        /// while the container is built.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED.Properties.Resources.ResourceManager;
            }
        }
        #endregion
    }
}
