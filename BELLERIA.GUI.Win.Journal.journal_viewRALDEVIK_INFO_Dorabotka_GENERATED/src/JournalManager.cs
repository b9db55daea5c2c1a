/*
 * Configures and hands out the UI pieces of a view-only document journal: a lazily built parameter
 * container that describes its columns, data source and settings files, plus new journal and
 * filter forms or controls on demand. The manager is given a data manager and a GUI manager
 * through the constructor, Init or the properties. While either is null, the form and control
 * getters return null and the show methods return early. The first read of
 * JournalParametersContainer builds the BLL journal manager, the layout helpers and the container,
 * then caches the container for later reads. Setting CallerID renames the container and rebuilds
 * the layout helpers, so each caller gets its own layout and filter settings files.
 */
using System;
using System.Resources;


namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Dorabotka_GENERATED
{
  #region Designer generated code
  ////<JournalDesignerGeneratedCode>
   /// <summary>
/// Журнал "Медико-экономический отчёт:  'Доработка'".
///
/// </summary>
  public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
  {
    /// <summary>
    /// DBLL-менеджер для доступа к данным
    /// </summary>
    public BELLERIA.BLL.IDocumentManager Manager
    {
       // Plain accessor over manager_; the layout helpers read manager_.SessionInfo.PathLayouts,
       // so it must be set before JournalParametersContainer or CallerID is used.
       get {return manager_;}
       // Unlike Init, this setter accepts null; while manager_ is null, the form and control
       // getters return null and the show methods return early.
       set {manager_ = value;}
    }
    /// <summary>
    /// Менеджер интерфейса.
    /// </summary>
    public BELLERIA.GUI.Win.IGUIManager GUIManager
    {
       // Plain accessor over guiManager_, which is also handed to the
       // FDJournalParametersContainerEx wrapper when the container is first built.
       get {return guiManager_;}
       // Assigning null here makes the form and control getters return null, the same as a GUI
       // manager that was never set.
       set {guiManager_ = value;}
    }
    /// <summary>
    /// Тип документов
    /// </summary>
    public string DocumentType
    {
       // Returns documentType_, which no shown member assigns after its empty-string initialiser.
       get {return documentType_;}
    }
    /// <summary>
    /// Идентификатор того, кто вызвал уникальный экземпляр
    /// </summary>
    public string CallerID
    {
      // Returns the raw identifier; it starts as an empty string, so the default code name and
      // layout names end in a bare underscore.
      get { return callerID_; }
      set 
      {
        // The field is stored before the container is read, so if the next line triggers the first
        // lazy build, that build already uses the new identifier and its code name passes the
        // suffix check.
        callerID_ = value;
        // Rebuilds only when the code name lacks the suffix "_" + callerID_; for example, a
        // container built with an empty caller has code name
        // "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_", so setting "A" renames it to "..._A",
        // while setting "" on that unrenamed container changes nothing.
        if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
            {
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_;
            layoutHelper_ = null;
                // The layout helper is keyed by the same suffixed name, so each caller gets its
                // own journal layout file; this dereferences manager_ and throws if it is null.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_, "", "", manager_.SessionInfo.PathLayouts);
    
            // A second helper of type JournalFilterData supplies the caller-specific file for
            // saved filter data; the three settings file names below are then pointed at the new
            // helpers, so the container reads and writes that caller's files.
            layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_, "", "", manager_.SessionInfo.PathLayouts);
              ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
              ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
              ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
            }
      }
    }
    /// <summary>
    /// Контейнер параметров и состояния журнала
    /// </summary>
    public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
    {
      // Builds the container on first read and returns the cached instance afterwards; the filter
      // form, filter control and CallerID setter all go through here.
      get
      {
        // Cache check: once the container is built, later CallerID changes adjust only its code
        // name and settings files, never its columns or source.
        if (journalParametersContainer_ != null) return journalParametersContainer_;
        // The layout helpers are created before the container because their file names are copied
        // into it further down; both use the current callerID_ as the name suffix.
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_, "", "", manager_.SessionInfo.PathLayouts);
    
            layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_, "", "", manager_.SessionInfo.PathLayouts);

        // Resource manager tied to the JournalUserControl type, queried for per-column header text
        // by the blocks below.
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Dorabotka_GENERATED.JournalUserControl));
        
        // BLLJournalManager is assigned only here, so JournalUserControl passes null to the
        // control until this getter has run at least once.
        BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Dorabotka_GENERATED.JournalManager(manager_);

        // Wraps the BLL manager's own parameter container together with the GUI manager. Every
        // permission flag is then switched off, so the journal only displays rows: no add, open,
        // edit, delete, action, filter, report, search, settings, drop or refresh.
        journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
			((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_" + callerID_;
        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Медико-экономический отчёт:  'Доработка'";
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

String columnHeaderText = String.Empty;

// Each resource lookup sits in an empty catch, so a failing lookup never interrupts the build; a
// null, empty or whitespace-only result is replaced by the default text in the block.
try
            {
                // Resource keys follow the pattern code-name prefix, column name, then
                // ".HeaderText".
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_QUAVEVIA_Ref.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Медицинская организация";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_PrivoNexRef.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Отчёт (шаблон)";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ApproverRef.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Текущее утверждение";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ApproverRef", "Текущее утверждение", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_CreatedBy.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Создал";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedBy", "Создал", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Quarter.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Квартал";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Quarter", "Квартал", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Month.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Месяц";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Month", "Месяц", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            // The block ending below registers CreatedDT with AsDate sorting, as FinishedDT and
            // DateOn are later; every other column except Year and WeekNumber sorts as a string.
            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_CreatedDT.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Дата и время создания";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedDT", "Дата и время создания", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Сводный отчёт";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSummary", "Сводный отчёт", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            // Year is one of only two columns sorted as numbers, so a value of 2 sorts before 10,
            // whereas as strings "10" would come first.
            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Year.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Год";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Year", "Год", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_FinishedDT.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Дата и время завершения";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("FinishedDT", "Дата и время завершения", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSigned.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Подписан";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSigned", "Подписан", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_DelegateApproverDRAROLIO.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Утверждающая организация";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsDelegated.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Для подведомственной организации";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsDelegated", "Для подведомственной организации", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_DateOn.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Дата отчётности";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("DateOn", "Дата отчётности", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ReportType.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Тип периода отчётности";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportType", "Тип периода отчётности", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ReportTypeRef.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Тип отчёта";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("ReportTypeRef", "Тип отчёта", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsYearSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Дополнительный годовой отчёт";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_TagComment.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Примечание";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("TagComment", "Примечание", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSubSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Является сборным с подведомственных";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

            // WeekNumber is the other numeric column; with string sorting, week "10" would sort
            // before week "9". It is followed by IsCalculated, the last of the 21 journal columns.
            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_WeekNumber.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Неделя №";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("WeekNumber", "Неделя №", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty);

            try
            {
                columnHeaderText = componentResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsCalculated.HeaderText");
                if (string.IsNullOrWhiteSpace(columnHeaderText))
                {
                  columnHeaderText = "Расчётная форма";
                }
            }
            catch {};
            
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("IsCalculated", "Расчётная форма", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

      // The only data source is the view viewRALDEVIK_INFO, limited by a simple filter that keeps
      // rows whose Document_StatusID equals the fixed GUID. fDFilter starts null and receives the
      // filter that CreateSimpleFilter returns. The 21 AddViewColumn calls below map each journal
      // column to the view field of the same name.
      BELLERIA.IFDFilter fDFilter = null;
      ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewRALDEVIK_INFO", fDFilter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(fDFilter, "Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new System.Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17")));

      
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
    
    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
    

        // The filter form is created and initialised from the container being built, then stored
        // as its FilterForm. journalParametersContainer_ is already assigned at this point, so any
        // read of the property from here returns this object instead of starting another build.
        JournalFilter tmpForm = new JournalFilter();
        tmpForm.Init(journalParametersContainer_);
        
      journalParametersContainer_.FilterForm = tmpForm;
        // The same object is returned on every later read.
        return journalParametersContainer_;

      }
    }
  ////</JournalDesignerGeneratedCode>
  #endregion Designer generated code
    /// <summary>
    /// Контейнер параметров и состояния журнала
    /// </summary>
    protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>
    /// DBLL-менеджер для доступа к данным
    /// </summary>
    protected BELLERIA.BLL.IDocumentManager manager_ = null;
    /// <summary>
    /// Менеджер интерфейса.
    /// </summary>
    protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
    /// <summary>
    /// Тип документов
    /// </summary>
    protected string documentType_ = string.Empty;
    /// <summary>
    /// Идентификатор того, кто вызвал уникальный экземпляр
    /// </summary>
    protected string callerID_ = string.Empty;
    /// <summary>
    /// Обработчик файлов разметки
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Layout helper for the filter-data layout type, rebuilt together with layoutHelper_ whenever
    /// the caller suffix changes.
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
    /// <summary>
    /// BLL journal manager created on the first container build and passed to each new
    /// JournalUserControl.
    /// </summary>
    protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

    /// <summary>
    /// Stores both managers without null checks; nothing else is built until
    /// JournalParametersContainer is first read.
    /// </summary>
    public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
    {
      manager_ = manager;
    guiManager_ = guiManager;
    }

    /// <summary>
    /// Инициализация BLL-менеджера и менеджера интерфейса.
    /// </summary>
    public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
    {
      // If either argument is null, the call is rejected and the current managers stay unchanged;
      // it returns true only after both are stored.
      if (manager == null || guiManager == null) return false;
      manager_ = manager;
      guiManager_ = guiManager;
      return true;
    }

    /// <summary>
    /// Метод открывает журнал в модальном режиме.
    /// </summary>
    public void JournalFormShow()
    {
      // Does nothing when either manager is missing, so the caller gets no signal that no form
      // opened.
      if (manager_ == null || guiManager_ == null) return;
		// Each call creates a fresh form through JournalForm and blocks in ShowDialog until that
		// form is closed.
		System.Windows.Forms.Form f = JournalForm;
		f.ShowDialog();
    }

    /// <summary>
    /// Новый экземпляр формы журнала
		/// </summary>
    public System.Windows.Forms.Form JournalForm
    {
      get
      {
        // Returns null instead of a form while either manager is missing.
        if (manager_ == null || guiManager_ == null) return null;
        // A new form is made on every read and initialised with this manager, not with the
        // container directly.
        JournalForm f = new JournalForm();
        f.Init(this);
        return f;
      }
    }
    /// <summary>
    /// Новый экземпляр контрола журнала
    /// </summary>
    public System.Windows.Forms.UserControl JournalUserControl
    {
      get
      {
        // Same null guard as JournalForm.
        if (manager_ == null || guiManager_ == null) return null;
        JournalUserControl uc = new JournalUserControl();
        // Passes the current BLLJournalManager, which is null unless JournalParametersContainer
        // has been read before.
        uc.Init(this, BLLJournalManager);
        return uc;
      }
    }


    /// <summary>
    /// Метод открывает форму фильтра журнала в модальном режиме.
    /// </summary>
    public System.Windows.Forms.DialogResult JournalFilterFormShow()
    {
      // Abort stands for "not initialised" here, separate from the result the filter dialog itself
      // returns.
      if (manager_ == null || guiManager_ == null) return System.Windows.Forms.DialogResult.Abort;

			// Goes through JournalFilterForm, which builds a new form and may trigger the first
			// container build.
			System.Windows.Forms.Form f = JournalFilterForm;

      // Modal; the dialog's own result is passed back to the caller.
      return f.ShowDialog();
    }

    /// <summary>
    /// Новый экземпляр формы фильтра журнала
    /// </summary>
    public System.Windows.Forms.Form JournalFilterForm
    {
      get
      {
        // Same null guard as the other getters.
        if (manager_ == null || guiManager_ == null) return null;
        JournalFilterForm f = new JournalFilterForm();
        // Reading JournalParametersContainer here builds and caches the container if it does not
        // exist yet, so the filter form and the journal share one state object.
        f.Init(this.JournalParametersContainer);
        return f;
      }
    }
    /// <summary>
    /// Новый экземпляр контрола фильтра журнала
    /// </summary>
    public System.Windows.Forms.UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        JournalFilterUserControl uc = new JournalFilterUserControl();
        // Receives the same cached container as the filter form, so both work on one object.
        uc.Init(this.JournalParametersContainer);
        return uc;
      }
    }
    /// <summary>
    /// Exposes the project's Properties.Resources manager, separate from the
    /// ComponentResourceManager used for column headers.
    /// </summary>
    public ResourceManager JournalResourceManager
    {
      get
      {
        // Static resource manager shared by all instances of this class.
        return Properties.Resources.ResourceManager;
      }
    }
  }

}
