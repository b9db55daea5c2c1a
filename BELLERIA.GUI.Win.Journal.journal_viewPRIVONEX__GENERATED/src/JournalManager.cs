/*
 * Builds and hands out the Windows Forms journal over the viewPRIVONEX data source. The central
 * state is a parameters container that is built lazily. The first read of
 * JournalParametersContainer creates the BLL journal manager and the layout helpers, clears every
 * permission flag, adds thirty columns mapped one-to-one to view fields, and attaches a filter;
 * later reads return the cached object. Forms and controls are created fresh on each property read
 * and initialised with this manager or with the container, and each returns null, or Abort for the
 * filter dialog, until both manager_ and guiManager_ are set. Setting CallerID renames the journal
 * and re-points its settings files unless the code name already ends with that caller suffix, and
 * JournalUserControl relies on the container having been read first.
 */
using System;
using BELLERIA.GUI.Win;

using BELLERIA.GUI.Win.Common;
using BELLERIA.Constants;

using System.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Journal.journal_viewPRIVONEX__GENERATED
{
  /// <summary>Интерфейс для работы с Журналом "Описание формы статистической отчётности"</summary>
  public class JournalManager : IGUIJournalManager
  {
    #region IJournalManager Members

    /// <summary>Менеджер документов</summary>
    public BELLERIA.BLL.IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
    /// <summary>Менеджер Windows Forms приложения</summary>
    public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
    /// <summary>Тип документа журнала</summary>
    public string DocumentType { get { return documentType_; } }
    /// <summary>Return ID of the caller</summary>
    public string CallerID { get { return callerID_; } set { callerID_ = value; if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_)) { JournalParametersContainer.CodeName = "journal_viewPRIVONEX__GENERATED_" + callerID_; layoutHelper_ = null; layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPRIVONEX__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts); layoutHelper_FilterData_=new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPRIVONEX__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts); journalParametersContainer_.SettingsFile = layoutHelper_.FileName; journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties; journalParametersContainer_.SettingsFilterDataFile=layoutHelper_FilterData_.FileName; } } }
    /// <summary>Параметры журнала</summary>
    public IFDJournalParametersContainer JournalParametersContainer
    {
      // The first read does all the setup below and stores the result in
      // journalParametersContainer_. It dereferences manager_.SessionInfo, so manager_ must be
      // non-null before that read. callerID_ should already hold its final value, because it is
      // built into the code name and both layout names.
      get
      {
        #region
        // This is the cached path. The CallerID setter reads this property too, so on a fresh
        // instance, setting CallerID first builds the container with the new callerID_. The code
        // name then already ends with "_" plus that ID, and the setter skips its own rebuild; only
        // a later change of CallerID rebuilds the layout helpers and file names.
        if (journalParametersContainer_ != null) return journalParametersContainer_;
        // Layout names join the fixed prefix and the caller ID: callerID_ "42" gives
        // "journal_viewPRIVONEX__GENERATED_42", while the default empty ID leaves the prefix
        // ending in a bare underscore. Both helpers share the name and the session layout path and
        // differ only in layout type, Journal here and JournalFilterData on the next line.
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewPRIVONEX__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
        layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewPRIVONEX__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
        ResourceManager resourceManager = new ResourceManager(typeof(JournalUserControl));
                string TRANSLATE_CURRENTCULTURE = string.Empty;

        // The BLL manager is created only here, so BLLJournalManager stays null until this getter
        // has run once; JournalUserControl hands that field to its control.
        BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewPRIVONEX__GENERATED.JournalManager(manager_);
        // The wrapper built from the BLL manager's container and guiManager_ is the object the
        // rest of this getter configures and the one every caller of the property receives.
        journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

        // permissions
        journalParametersContainer_.AllowAdd = false;
        // Together with AllowAdd just above, all eleven permission flags are set to false here, so
        // any code that checks these flags on this container finds each one off.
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

        // common
        journalParametersContainer_.CodeName = "journal_viewPRIVONEX__GENERATED_" + callerID_;
        // The caption is a fixed literal, while the code name above carries the caller ID; the
        // CallerID setter changes only the code name and the three file names, never this caption.
        journalParametersContainer_.JournalName = "Описание формы статистической отчётности";
        // The CallerID setter assigns these three file names in the same way. A change here has to
        // be mirrored there, or a caller ID change would point the journal at different settings
        // files than the first build did.
        journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
        journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

        // adding columns to journal
        string JournalColumnHeader = string.Empty;
        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsActive.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Активный"; } } catch { }
        // Each AddJournalColumn call takes a key, a Russian caption, a sort type and the same
        // three trailing arguments. The key must equal the first argument of an AddViewColumn call
        // further down, which ties the column to a viewPRIVONEX field.
        journalParametersContainer_.AddJournalColumn("IsActive", "Активный", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_DateProceedFrom.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Автоматически создавать с"; } } catch { }
        // AsDate sort type, so rows order by date rather than by the text of the value.
        journalParametersContainer_.AddJournalColumn("DateProceedFrom", "Автоматически создавать с", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_LastParsed.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Последняя обработка"; } } catch { }
        // LastParsed and DateProceedFrom are the only two AsDate columns; of the other
        // twenty-eight, fifteen sort as numbers and thirteen as text.
        journalParametersContainer_.AddJournalColumn("LastParsed", "Последняя обработка", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRow.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel строка (Организация)"; } } catch { }
        // AsNumeric makes the Excel row, column and sheet numbers sort numerically. For
        // example, 10 comes after 9 rather than after 1.
        journalParametersContainer_.AddJournalColumn("ExcelRow", "Excel строка (Организация)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsAllowSubReports.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Разрешить подведомственное утверждение"; } } catch { }
        // Flag columns use AsString, so they sort by their displayed text.
        journalParametersContainer_.AddJournalColumn("IsAllowSubReports", "Разрешить подведомственное утверждение", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColYear.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel колонка (Год)"; } } catch { }
        // All fifteen columns whose keys begin with Excel use AsNumeric, whether they hold a row,
        // a column or a page, and whatever their caption names.
        journalParametersContainer_.AddJournalColumn("ExcelColYear", "Excel колонка (Год)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_Name.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Наименование"; } } catch { }
        // Name sorts as plain text, with the same sort type as the flag columns.
        journalParametersContainer_.AddJournalColumn("Name", "Наименование", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowDate.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel строка (Дата)"; } } catch { }
        // Although its caption mentions a date, ExcelRowDate sorts AsNumeric like the other Excel
        // columns; only the two columns noted earlier use AsDate.
        journalParametersContainer_.AddJournalColumn("ExcelRowDate", "Excel строка (Дата)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowQuarter.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel строка (Квартал)"; } } catch { }
        // This key is spelled Quarter, while the page and column counterparts further down use the
        // spelling Qarter; keys are matched literally, so each spelling has to be kept as it
        // stands.
        journalParametersContainer_.AddJournalColumn("ExcelRowQuarter", "Excel строка (Квартал)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageDate.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel страница (Дата)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelPageDate", "Excel страница (Дата)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsYearSummary.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Дополнительный годовой отчёт"; } } catch { }
        journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_STDAccOwner.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Ответственный сотрудник"; } } catch { }
        // STDAccOwner carries the caption for a responsible employee and is ordered as text.
        journalParametersContainer_.AddJournalColumn("STDAccOwner", "Ответственный сотрудник", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowYear.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel строка (Год)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelRowYear", "Excel строка (Год)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageMonth.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel страница (Месяц)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelPageMonth", "Excel страница (Месяц)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPage.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel страница (Организация)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelPage", "Excel страница (Организация)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ObjectTypeName.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Тип объекта в БД"; } } catch { }
        // ObjectTypeName is ordered as text, by its displayed string.
        journalParametersContainer_.AddJournalColumn("ObjectTypeName", "Тип объекта в БД", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageYear.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel страница (Год)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelPageYear", "Excel страница (Год)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelRowMonth.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel строка (Месяц)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelRowMonth", "Excel строка (Месяц)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ControlCode.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Код контролей"; } } catch { }
        // ControlCode uses AsString, so its values compare character by character: for example,
        // "10" would come before "9", unlike in the AsNumeric columns.
        journalParametersContainer_.AddJournalColumn("ControlCode", "Код контролей", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ReportTypeRef.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Тип отчёта"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_AutoCreate.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Создавать автоматически"; } } catch { }
        // AutoCreate is another flag column and sorts by its displayed text.
        journalParametersContainer_.AddJournalColumn("AutoCreate", "Создавать автоматически", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelCol.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel колонка (Организация)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelCol", "Excel колонка (Организация)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelPageQarter.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel страница (Квартал)"; } } catch { }
        // The key ExcelPageQarter, spelled without the u, has to be written the same way in its
        // AddViewColumn mapping. Changing the spelling on only one side would break the pairing
        // between the column and its view field.
        journalParametersContainer_.AddJournalColumn("ExcelPageQarter", "Excel страница (Квартал)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColMonth.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel колонка (Месяц)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelColMonth", "Excel колонка (Месяц)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColQarter.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel колонка (Квартал)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelColQarter", "Excel колонка (Квартал)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_DayOfWeek.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "День недели"; } } catch { }
        // DayOfWeek sorts as text, whatever form its values take, rather than with the numeric
        // order used by the Excel columns.
        journalParametersContainer_.AddJournalColumn("DayOfWeek", "День недели", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_ExcelColDate.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Excel колонка (Дата)"; } } catch { }
        journalParametersContainer_.AddJournalColumn("ExcelColDate", "Excel колонка (Дата)", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_TheIntervalStyle.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Интервал отчётности"; } } catch { }
        // TheIntervalStyle is ordered as text, like the other non-Excel columns apart from the two
        // date columns.
        journalParametersContainer_.AddJournalColumn("TheIntervalStyle", "Интервал отчётности", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsForceSubReports.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Принудительное создание подведомственных отчётов"; } } catch { }
        journalParametersContainer_.AddJournalColumn("IsForceSubReports", "Принудительное создание подведомственных отчётов", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        try { JournalColumnHeader = resourceManager.GetString("journal_viewPRIVONEX__GENERATED_IsCalculated.HeaderText" + TRANSLATE_CURRENTCULTURE); if (string.IsNullOrWhiteSpace(JournalColumnHeader)) { JournalColumnHeader = "Расчётная форма"; } } catch { }
        // IsCalculated is the last of the thirty columns; the view mappings below list the same
        // thirty keys in the same order.
        journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);

        // add source viewPRIVONEX
        BELLERIA.IFDFilter externalSourceFilter = null;
        // The source is registered under the name viewPRIVONEX with a null filter, so no extra
        // filter is attached to it. Every AddViewColumn call below names this same source as its
        // second argument.
        journalParametersContainer_.AddSource("viewPRIVONEX", externalSourceFilter);
        // Each call maps a journal column key (first argument) to a field of the
        // viewPRIVONEX view (third argument). A new column needs both an AddJournalColumn
        // and an AddViewColumn with the same key.
        journalParametersContainer_.AddViewColumn("IsActive", "viewPRIVONEX", "IsActive");
        journalParametersContainer_.AddViewColumn("DateProceedFrom", "viewPRIVONEX", "DateProceedFrom");
        journalParametersContainer_.AddViewColumn("LastParsed", "viewPRIVONEX", "LastParsed");
        journalParametersContainer_.AddViewColumn("ExcelRow", "viewPRIVONEX", "ExcelRow");
        journalParametersContainer_.AddViewColumn("IsAllowSubReports", "viewPRIVONEX", "IsAllowSubReports");
        journalParametersContainer_.AddViewColumn("ExcelColYear", "viewPRIVONEX", "ExcelColYear");
        journalParametersContainer_.AddViewColumn("Name", "viewPRIVONEX", "Name");
        journalParametersContainer_.AddViewColumn("ExcelRowDate", "viewPRIVONEX", "ExcelRowDate");
        journalParametersContainer_.AddViewColumn("ExcelRowQuarter", "viewPRIVONEX", "ExcelRowQuarter");
        journalParametersContainer_.AddViewColumn("ExcelPageDate", "viewPRIVONEX", "ExcelPageDate");
        journalParametersContainer_.AddViewColumn("IsYearSummary", "viewPRIVONEX", "IsYearSummary");
        journalParametersContainer_.AddViewColumn("STDAccOwner", "viewPRIVONEX", "STDAccOwner");
        journalParametersContainer_.AddViewColumn("ExcelRowYear", "viewPRIVONEX", "ExcelRowYear");
        journalParametersContainer_.AddViewColumn("ExcelPageMonth", "viewPRIVONEX", "ExcelPageMonth");
        journalParametersContainer_.AddViewColumn("ExcelPage", "viewPRIVONEX", "ExcelPage");
        journalParametersContainer_.AddViewColumn("ObjectTypeName", "viewPRIVONEX", "ObjectTypeName");
        journalParametersContainer_.AddViewColumn("ExcelPageYear", "viewPRIVONEX", "ExcelPageYear");
        journalParametersContainer_.AddViewColumn("ExcelRowMonth", "viewPRIVONEX", "ExcelRowMonth");
        journalParametersContainer_.AddViewColumn("ControlCode", "viewPRIVONEX", "ControlCode");
        journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewPRIVONEX", "ReportTypeRef");
        journalParametersContainer_.AddViewColumn("AutoCreate", "viewPRIVONEX", "AutoCreate");
        journalParametersContainer_.AddViewColumn("ExcelCol", "viewPRIVONEX", "ExcelCol");
        // Here the key and the view field keep the Qarter spelling used in the matching
        // AddJournalColumn call, unlike ExcelRowQuarter above.
        journalParametersContainer_.AddViewColumn("ExcelPageQarter", "viewPRIVONEX", "ExcelPageQarter");
        journalParametersContainer_.AddViewColumn("ExcelColMonth", "viewPRIVONEX", "ExcelColMonth");
        journalParametersContainer_.AddViewColumn("ExcelColQarter", "viewPRIVONEX", "ExcelColQarter");
        journalParametersContainer_.AddViewColumn("DayOfWeek", "viewPRIVONEX", "DayOfWeek");
        journalParametersContainer_.AddViewColumn("ExcelColDate", "viewPRIVONEX", "ExcelColDate");
        journalParametersContainer_.AddViewColumn("TheIntervalStyle", "viewPRIVONEX", "TheIntervalStyle");
        journalParametersContainer_.AddViewColumn("IsForceSubReports", "viewPRIVONEX", "IsForceSubReports");
        // This is the thirtieth mapping; each key added as a journal column now has exactly one
        // view field with an identical name.
        journalParametersContainer_.AddViewColumn("IsCalculated", "viewPRIVONEX", "IsCalculated");

        // The filter is built only after the columns, the source and the view mappings are in
        // place, so its Init receives the fully configured container. The filter is then stored on
        // that container as FilterForm.
        JournalFilter journalFilter = new JournalFilter();
        journalFilter.Init(journalParametersContainer_);
        journalParametersContainer_.FilterForm = journalFilter;
        // This is the object that gets cached; later reads take the early return at the top of the
        // getter and skip all of the setup.
        return journalParametersContainer_;
        #endregion
      }
    }
    #endregion IJournalManager Members
    /// <summary>Параметры журнала</summary>
    protected IFDJournalParametersContainer journalParametersContainer_ = null;
    /// <summary>Менеджер документов</summary>
    protected BELLERIA.BLL.IDocumentManager manager_ = null;
    /// <summary>Менеджер Windows Forms приложения</summary>
    protected IGUIManager guiManager_ = null;
    /// <summary>Тип документа журнала</summary>
    protected string documentType_ = string.Empty;
    /// <summary>Return ID of the caller</summary>
    protected string callerID_ = string.Empty;
    /// <summary>Настройки колонок журнала</summary>
    protected LayoutHelper layoutHelper_ = null;
    /// <summary>Настройки данных фильтра журнала</summary>
    protected LayoutHelper layoutHelper_FilterData_ = null;
    /// <summary>BLL менеджер журнала</summary>
    protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
    /// <summary>Конструктор класса JournalManager</summary>
    /// <param name="manager">Менеджер документов</param>
    /// <param name="guiManager">Менеджер Windows Forms приложения</param>
    public JournalManager(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager)
    {
      // The constructor stores both managers without checking for null. The other members guard on
      // them, and Init offers a checked way to replace them.
      manager_ = manager;
      guiManager_ = guiManager;
    } // JournalManager

    /// <summary>Метод инициализации экземпляра класса</summary>
    /// <param name="manager">Менеджер документов</param>
    /// <param name="guiManager">Менеджер Windows Forms приложения</param>
    public bool Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager)
    {
      // On a null argument, Init returns false and leaves the current managers unchanged. It does
      // not reset a container that is already built, so a cached container keeps the guiManager_
      // it was wrapped with.
      if (manager == null || guiManager == null) return false;
      manager_ = manager;
      guiManager_ = guiManager;
      return true;
    } // Init

    /// <summary>Показать журнал</summary>
    public void JournalFormShow()
    {
      // This returns without showing anything when either manager is missing, the same case in
      // which JournalForm would return null.
      if (manager_ == null || guiManager_ == null) return;
      var frmView = JournalForm;
      // The dialog is modal, so this call blocks until it is closed; its result is discarded here.
      frmView.ShowDialog();
    } // JournalFormShow

    /// <summary>Представление журнала</summary>
    public System.Windows.Forms.Form JournalForm
    {
      get
      {
        // This property returns null under the same guard as the other members.
        if (manager_ == null || guiManager_ == null) return null;
        // Each read creates a new form, so two reads give two separate forms.
        var frmView = new JournalForm();
        // The form receives this manager as a whole and can reach the container, the managers and
        // the caller ID through it.
        frmView.Init(this);
        return frmView;
      } // JournalForm
    } // JournalForm

    /// <summary>Контрол журнала</summary>
    public System.Windows.Forms.UserControl JournalUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        var userControl = new JournalUserControl();
        // BLLJournalManager is set only by the JournalParametersContainer getter, so unless that
        // property has been read first, the control is initialised with null here.
        userControl.Init(this, (BELLERIA.BLL.IBLLJournalManager)BLLJournalManager);
        return userControl;
      } // JournalUserControl
    } // JournalUserControl

    /// <summary>Покзать фильтр журнала</summary>
    public System.Windows.Forms.DialogResult JournalFilterFormShow()
    {
      // Abort is returned when either manager is missing, and no form is created or shown.
      if (manager_ == null || guiManager_ == null) return System.Windows.Forms.DialogResult.Abort;
      var frmFilter = JournalFilterForm;
      // The dialog's own result, such as OK or Cancel, goes straight back to the caller.
      return frmFilter.ShowDialog();
    } // JournalFilterFormShow

    /// <summary>Представление фильтра журнала</summary>
    public System.Windows.Forms.Form JournalFilterForm
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        var frmFilterView = new JournalFilterForm();
        // Reading JournalParametersContainer here builds the container on first use, so opening
        // the filter form can trigger the whole journal setup, including the creation of
        // BLLJournalManager.
        frmFilterView.Init(JournalParametersContainer);
        return frmFilterView;
      } // JournalFilterForm
    } // JournalFilterForm

    /// <summary>Контрол фильтра журнала</summary>
    public System.Windows.Forms.UserControl JournalFilterUserControl
    {
      get
      {
        if (manager_ == null || guiManager_ == null) return null;
        var journalFilterUserControl = new JournalFilterUserControl();
        // As with the filter form, this read may be the first and so may build the cached
        // container; both filter views then share that one container.
        journalFilterUserControl.Init(JournalParametersContainer);
        return journalFilterUserControl;
      } // JournalFilterUserControl
    } // JournalFilterUserControl

    /// <summary>Множество локализованных строк и файлов</summary>
    public System.Resources.ResourceManager JournalResourceManager { get { return BELLERIA.GUI.Win.Journal.journal_viewPRIVONEX__GENERATED.Properties.Resources.ResourceManager; } }
  }
}
