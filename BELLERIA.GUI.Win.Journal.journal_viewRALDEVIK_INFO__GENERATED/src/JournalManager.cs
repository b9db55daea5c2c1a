/*
 * Describes one journal over the viewRALDEVIK_INFO source and creates the forms and controls that
 * show and filter it. The JournalParametersContainer getter builds that description once, on first
 * access. It sets per-caller layout and filter-data file names, creates a BLL journal manager,
 * switches every Allow flag off, adds 21 columns with sort types, and registers one source with
 * each column mapped to the same-named view column, plus a filter form. Setting CallerID renames
 * the container and its settings files when the caller changes. The form and control properties
 * create a new instance on every get and return null until both managers are set.
 */
using System;

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO__GENERATED
{
  /// <summary>
  /// Both managers must be set, through the constructor or Init, before the container, forms or
  /// controls are used. The container getter dereferences manager_.SessionInfo, and each factory
  /// checks both fields first.
  /// </summary>
  public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
  {
    #region Properties

    public BELLERIA.BLL.IDocumentManager Manager
    {
      get { return manager_; }
      set { manager_ = value; }
    }
    public BELLERIA.GUI.Win.IGUIManager GUIManager
    {
      get { return guiManager_; }
      set { guiManager_ = value; }
    }
    public string DocumentType
    {
      get { return documentType_; }
    }
    public string CallerID
    {
      get { return callerID_; }
      // callerID_ is assigned before the container is read below, so a container built by that
      // read already uses the new ID.
      set
      {
        callerID_ = value;
        // Reading JournalParametersContainer here builds the container if it does not exist yet,
        // so on the first set the code name already ends with the new ID and the block is skipped.
        // Example: a first set to "X" builds names ending "_X" and the test passes. A later set to
        // "Y" still finds "_X", fails the test and enters the block.
        if(!JournalParametersContainer.CodeName.EndsWith("_"+callerID_))
        {
          // The code name, layout file and filter data file all follow the same
          // "<journal>_<caller>" pattern, so layout and filter settings are stored per caller. For
          // caller "X" the name is "journal_viewRALDEVIK_INFO__GENERATED_X".
          JournalParametersContainer.CodeName = sJournalName + "_" + callerID_;
          layoutHelper_ = null;
          // Only the code name and the three settings file paths are renewed. The columns, source,
          // view mappings and filter form built earlier stay as they are. Both helpers are
          // recreated with the new name under manager_.SessionInfo.PathLayouts, and the
          // container's file properties are then copied from them.
          layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, sJournalName + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
          layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, sJournalName + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
          journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
          journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }
      }
    }
    /// <summary>
    /// Lazily built and cached. The first get does all the set-up below, and every later get
    /// returns the same instance.
    /// </summary>
    public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
    {
      get
      {
        if (journalParametersContainer_ != null) return journalParametersContainer_;

        // Names are built from callerID_ as it is at this moment. With the default empty ID they
        // end in a bare underscore, "journal_viewRALDEVIK_INFO__GENERATED_". A null manager_ makes
        // this line throw.
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, sJournalName + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
        layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, sJournalName + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

        // Column header texts are looked up in the resources of JournalUserControl, not in the
        // project resources exposed by JournalResourceManager.
        System.ComponentModel.ComponentResourceManager journalResources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
        string sMNGR = string.Empty;
        sMNGR = "RALDEVIK";
        // BLLJournalManager is assigned only here. Until this getter has run, the
        // JournalUserControl property passes null to its control.
        BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO__GENERATED.JournalManager(manager_);

        // The GUI container wraps the parameter container of the BLL manager together with
        // guiManager_.
        journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

        // All eleven Allow flags are set to false.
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

        // Same "<journal>_<caller>" pattern that the CallerID setter tests by suffix to detect a
        // caller change.
        journalParametersContainer_.CodeName = sJournalName + "_" + callerID_;
        journalParametersContainer_.JournalName = "Медико-экономический отчёт";
        journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
        journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

          string sHeaderText = String.Empty;
          // Each header is looked up under "<journal>_<column>.HeaderText". A missing or blank
          // entry falls back to the literal, and any exception from the lookup is caught, so a
          // missing resource cannot stop the build.
          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_QUAVEVIA_Ref.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Медицинская организация"; } } catch {}
          // AddJournalColumn takes the column name, its header text and its sort type. The
          // remaining three arguments are the same for all 21 columns.
          journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSummary.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Сводный отчёт"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_Year.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Год"; } } catch {}
          // Year and WeekNumber sort as numbers and the three date columns as dates. All other
          // columns sort as strings.
          journalParametersContainer_.AddJournalColumn("Year", "Год", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_Quarter.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Квартал"; } } catch {}
          journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_FinishedDT.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Дата и время завершения"; } } catch {}
          journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_CreatedDT.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Дата и время создания"; } } catch {}
          journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_PrivoNexRef.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Отчёт (шаблон)"; } } catch {}
          journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_Month.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Месяц"; } } catch {}
          journalParametersContainer_.AddJournalColumn("Month", "Месяц", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_ApproverRef.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Текущее утверждение"; } } catch {}
          journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_CreatedBy.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Создал"; } } catch {}
          journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_ReportType.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Тип периода отчётности"; } } catch {}
          journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSigned.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Подписан"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_DateOn.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Дата отчётности"; } } catch {}
          journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", BELLERIA.BLL.ColumnSortType.AsDate, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsDelegated.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Для подведомственной организации"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_DelegateApproverDRAROLIO.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Утверждающая организация"; } } catch {}
          journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_ReportTypeRef.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Тип отчёта"; } } catch {}
          journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsYearSummary.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Дополнительный годовой отчёт"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_TagComment.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Примечание"; } } catch {}
          journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSubSummary.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Является сборным с подведомственных"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsCalculated.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Расчётная форма"; } } catch {}
          journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty);

          try { sHeaderText = journalResources.GetString("journal_viewRALDEVIK_INFO__GENERATED_WeekNumber.HeaderText"); if (String.IsNullOrWhiteSpace(sHeaderText)) { sHeaderText = "Неделя №"; } } catch {}
          journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty);

          // The one source is registered with a null filter.
          BELLERIA.IFDFilter sourceFilter = null;
          journalParametersContainer_.AddSource("viewRALDEVIK_INFO", sourceFilter);

          // Each of the 21 journal columns is bound to the view column of the same name, in the
          // order the columns were added.
          journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
          journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
          journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
          journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
          journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
          journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
          journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
          journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
          journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
          journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
          journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
          journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
          journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
          journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
          journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
          journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
          journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
          journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
          journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
          journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
          journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
          // The filter form is created last, once the columns, the source and all mappings are
          // registered, and its Init receives this container.
          JournalFilter filter = new JournalFilter();
          filter.Init(journalParametersContainer_);
          journalParametersContainer_.FilterForm = filter;

        return journalParametersContainer_;
      }
    }

    #endregion

    #region Data

    /// <summary>
    /// Shared prefix of the code name and of both layout helper names.
    /// </summary>
    private const string sJournalName = "journal_viewRALDEVIK_INFO__GENERATED";
    /// <summary>
    /// Null until the JournalParametersContainer getter first runs. Nothing in this class resets it
    /// afterwards, so later CallerID changes only rename it.
    /// </summary>
    protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
    protected BELLERIA.BLL.IDocumentManager manager_ = null;
    protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
    protected string documentType_ = string.Empty;
    /// <summary>
    /// Starts empty, so a container built before any CallerID set uses names ending in "_".
    /// </summary>
    protected string callerID_ = string.Empty;
    /// <summary>
    /// Supplies the journal settings file and its extra-properties file, which becomes
    /// SettingsFilterFile. Replaced whenever CallerID changes the code name.
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Supplies the filter-data file, built from the same name as layoutHelper_ but with the
    /// JournalFilterData layout type.
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
    protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

    #endregion

    #region Construction

    /// <summary>
    /// Stores both managers as given, without the null checks that Init applies.
    /// </summary>
    public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
    {
      manager_ = manager;
      guiManager_ = guiManager;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Returns false and keeps the current managers when either argument is null. Otherwise it
    /// replaces both. A container that is already built keeps the file paths derived from the
    /// earlier manager.
    /// </summary>
    public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
    {
      if (manager == null || guiManager == null) return false;
      manager_ = manager;
      guiManager_ = guiManager;
      return true;
    }
    public void JournalFormShow()
    {
      // Returns silently without both managers. Otherwise it shows a newly created journal form
      // modally.
      if (manager_ == null || guiManager_ == null) return;
      System.Windows.Forms.Form form = JournalForm;
      form.ShowDialog();
    }
    public System.Windows.Forms.Form JournalForm
    {
      get
      {
        // Returns a new JournalForm on every get, initialized with this manager.
        if (manager_ == null || guiManager_ == null) return null;
        JournalForm form = new JournalForm();
        form.Init(this);
        return form;
      }
    }
    public System.Windows.Forms.UserControl JournalUserControl
    {
      get
      {
        // The control also receives BLLJournalManager. That field is only set once the
        // JournalParametersContainer getter has run, for example after a CallerID set.
        if (manager_ == null || guiManager_ == null) return null;
        JournalUserControl control = new JournalUserControl();
        control.Init(this, BLLJournalManager);
        return control;
      }
    }
    public System.Windows.Forms.DialogResult JournalFilterFormShow()
    {
      // Abort is returned when the managers are missing, because the dialog never ran.
      if (manager_ == null || guiManager_ == null) return System.Windows.Forms.DialogResult.Abort;
      System.Windows.Forms.Form form = JournalFilterForm;
      return form.ShowDialog();
    }
    public System.Windows.Forms.Form JournalFilterForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        JournalFilterForm form = new JournalFilterForm();
        // Reading JournalParametersContainer here builds the container on first use, so the filter
        // form can be the first thing that needs it.
        form.Init(JournalParametersContainer);
        return form;
      }
    }
    public System.Windows.Forms.UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        JournalFilterUserControl control = new JournalFilterUserControl();
        // Like JournalFilterForm, it triggers the lazy container build if nothing has done so yet.
        control.Init(JournalParametersContainer);
        return control;
      }
    }

    public System.Resources.ResourceManager JournalResourceManager
    {
      // Comes from the project's generated Properties.Resources, not from the JournalUserControl
      // resources used for column headers.
      get { return BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO__GENERATED.Properties.Resources.ResourceManager; }
    }

    #endregion
  }
}
