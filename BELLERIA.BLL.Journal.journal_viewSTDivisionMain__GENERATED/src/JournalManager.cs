/*
 * Defines a fixed, read-only journal of structural divisions over the single view
 * "viewSTDivisionMain" and caches the rows it reads. The JournalParametersContainer getter builds
 * the settings lazily: three columns, their view mappings, layout file names and every Allow flag
 * switched off. Init, GetJournalStatusInfo, DataSource and RefreshData all pass through that
 * getter first, so the container exists before any read. RefreshData combines source, mandatory
 * and current filters per view, reads each view, renames its columns and stores the result in
 * dataSource_. lastDataRead_ is compared with the latest view change time so that the cache is
 * re-read only when the data has moved on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Data;
using System.Resources;
using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Journal.journal_viewSTDivisionMain__GENERATED
{
  public class JournalManager: IBLLJournalManager
  {
    /// <summary>
    /// ДокументМенеджер, с которым будет работать данный журнал
    /// </summary>
    public IDocumentManager Manager
    {
      get { return manager_; }
      set { manager_ = value; }
    }

    /// <summary>
    /// Обязательный фильтр журнала.
    /// Всегда добавляется к фильтру при работе с журналом.
    /// К этому фильтру добавляются фильтры-источники,
    /// если они есть, и пользовательский, если он есть.
    /// </summary>
    public IFDFilter MandatoryFilter
    {
      get { return mandatonary_filter_; }
      set { mandatonary_filter_ = value; }
    }

    /// <summary>
    /// Текущий фильтр
    /// </summary>
    public IFDFilter CurrentFilter
    {
      get { return current_filter_; }
      set { current_filter_ = value; }
    }

    /// <summary>
    /// Процедура, инициализирующая запрос.
    /// Должна вызываться один раз, перед первым чтением новых данных из БД.
    /// </summary>
    protected void Init()
    {
      // Reading the property builds the container on first use; initialized_ stays false only if
      // the container was set to null through its setter.
      if (JournalParametersContainer != null)
        initialized_ = true;
    }

    /// <summary>
    /// Вр.Мета последнего чтения данных.
    /// </summary>
    public DateTime LastDataRead
    {
      get { return lastDataRead_; }
      set { lastDataRead_ = value; }
    }

    /// <summary>
    /// Идентификатор паренто-журнала
    /// </summary>
    public string CallerID
    {
      get { return callerID_; }
      set
      {
        // The field is assigned before the check, so a container built lazily inside the check
        // already uses the new id and the rebuild below is skipped.
        callerID_ = value;
        // When the code name does not yet carry this caller suffix, the layout helpers and the
        // three settings file names are rebuilt. Journals opened from different callers therefore
        // keep separate layouts.
        if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
        {
          JournalParametersContainer.CodeName = "journal_viewSTDivisionMain__GENERATED_" + callerID_;
          layoutHelper_ = null;
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDivisionMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
          layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDivisionMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
          journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
          journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
          journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }
      }
    }

    /// <summary>
    /// Контейнер параметров журнала. Создаётся при первом обращении.
    /// </summary>
    public IFDBLLJournalParametersContainer JournalParametersContainer
    {
      get
      {
        if (journalParametersContainer_ != null)
          return journalParametersContainer_;

        // These helpers are created before the container because the settings file names below are
        // read from them. With the default empty callerID_, the name ends in a bare underscore.
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDivisionMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
        layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDivisionMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

        string document_type_name = string.Empty;
        document_type_name = "STDDivisions";
        journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, document_type_name);

        // All user actions are disabled, so this journal only displays rows.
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

        journalParametersContainer_.CodeName = "journal_viewSTDivisionMain__GENERATED_" + callerID_;
        journalParametersContainer_.JournalName = "Структурные подразделения";
        journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
        journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
        journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

        IFDJournalParameterColumn column = null;
        string header_text = string.Empty;

        try
        {
          header_text = JournalResourceManager.GetString("journal_viewSTDivisionMain__GENERATED_DivisionName.HeaderText");
          if (string.IsNullOrWhiteSpace(header_text))
            header_text = "Название";
        }
        catch
        {
        }
        // Each column call passes the field name, a caption, string sorting, the document field
        // type used for the cell and two boolean flags. The third column also gets a
        // DocumentTypeName attribute that points at legal entities.
        column = journalParametersContainer_.AddJournalColumn("DivisionName", "Название", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(FieldStringLocalized));

        try
        {
          header_text = JournalResourceManager.GetString("journal_viewSTDivisionMain__GENERATED_DivisionNote.HeaderText");
          if (string.IsNullOrWhiteSpace(header_text))
            header_text = "Примечания";
        }
        catch
        {
        }
        column = journalParametersContainer_.AddJournalColumn("DivisionNote", "Примечания", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(FieldMemoLocalized));

        try
        {
          header_text = JournalResourceManager.GetString("journal_viewSTDivisionMain__GENERATED_DivisionsEntityRef.HeaderText");
          if (string.IsNullOrWhiteSpace(header_text))
            header_text = "Юридическое лицо";
        }
        catch
        {
        }
        column = journalParametersContainer_.AddJournalColumn("DivisionsEntityRef", "Юридическое лицо", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(GalbeTec));
        column.CustomAttributeSet("DocumentTypeName", "STDLegalEntity");

        IFDFilter source_filter = null;
        // The single source has no filter of its own. Each AddViewColumn maps a journal column to
        // a field of that view, and renameSourceColumns and checkFilter4View later use this map.
        journalParametersContainer_.AddSource("viewSTDivisionMain", source_filter);
        journalParametersContainer_.AddViewColumn("DivisionName", "viewSTDivisionMain", "DivisionName");
        journalParametersContainer_.AddViewColumn("DivisionNote", "viewSTDivisionMain", "DivisionNote");
        journalParametersContainer_.AddViewColumn("DivisionsEntityRef", "viewSTDivisionMain", "DivisionsEntityRef");

        return journalParametersContainer_;
      }
      set { journalParametersContainer_ = value; }
    }

    /// <summary>
    /// Supplied by the constructor and used for session layout paths and every view read, so it
    /// must not be null before the container is built.
    /// </summary>
    protected IDocumentManager manager_ = null;
    protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
    protected LayoutHelper layoutHelper_ = null;
    protected LayoutHelper layoutHelper_FilterData_ = null;

    protected string callerID_ = string.Empty;

    /// <summary>
    /// текущий фильтр журнала
    /// </summary>
    protected IFDFilter current_filter_ = null;
    /// <summary>
    /// обязательный фильтр журнала.
    /// Его требуется указать, если журнал в котором мы отображаем данные, находится в состоянии фильтрации
    /// </summary>
    protected IFDFilter mandatonary_filter_ = null;


    /// <summary>
    /// закешированный результат запроса.
    /// </summary>
    protected DataView dataSource_ = null;

    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    protected bool was_first_load_ = false;
    protected bool initialized_ = false;
    /// <summary>
    /// Вр.Мета последнего чтения данных.
    /// </summary>
    protected DateTime lastDataRead_ = System.DateTime.MinValue;


    public JournalManager(IDocumentManager manager)
    {
      manager_ = manager;
    }

    /// <summary>
    /// Получить состояние журнала. то бишь получить состояние каждого вью, и состояние. Группировка состояний идет по самому позднему состоянию.
    /// </summary>
    ///
    /// <returns>информационный блок состояния</returns>
    public IViewStatusInfo GetJournalStatusInfo()
    {
      // Starts as failed with a zero count, so a journal that cannot initialise, or that has no
      // sources, reports failure.
      ViewStatusInfo result = new ViewStatusInfo();
      result.StatusInfo = ViewStatusInfo_enum.failed;
      result.Count = 0;

      if (!initialized_) Init();
      if (!initialized_) return result;

      IFDFilter copied = null;

      // For each source, the source's mandatory filter and the journal's mandatory filter are
      // merged into a copy, and the current filter is then added. The copies leave the stored
      // filters unchanged. If none is set, copied stays null and the view is queried without a
      // filter.
      foreach (KeyValuePair<string, IFDJournalParameterSource> item in JournalParametersContainer.Sources)
      {
        copied = null;

        if (item.Value.MandatoryFilter == null && mandatonary_filter_ != null)
        {
          copied = mandatonary_filter_.Copy();
        }
        else if (item.Value.MandatoryFilter != null && mandatonary_filter_ == null)
        {
          copied = item.Value.MandatoryFilter.Copy();
        }
        else if (item.Value.MandatoryFilter != null && mandatonary_filter_ != null)
        {
          copied = item.Value.MandatoryFilter.Copy();
          copied.AddFilterGroup(mandatonary_filter_);
        }

        if (copied == null && current_filter_ != null)
        {
          copied = current_filter_.Copy();
        }
        else if (copied != null && current_filter_ != null)
        {
          copied.AddFilterGroup(current_filter_);
        }

        // так как у нас всегда имена вьюх совпадают с именами циклических таблиц, 
        // то не думаю, что есть смысл проверять запрос на наличие ССЫЛОЧНЫХ полей

        IViewStatusInfo vsi = manager_.GetViewInfo(item.Key, copied);

        if (vsi.StatusInfo != ViewStatusInfo_enum.succed)
        {
          // The first view that does not succeed ends the loop, and its own status is returned
          // unchanged.
          return vsi;
        }

        // Counts add up across views, and Changed keeps the latest time. For example, views
        // changed at 10:00 and 10:05 give 10:05.
        result.Count += vsi.Count;

        if (result.Changed < vsi.Changed)
        {
          result.Changed = vsi.Changed;
        }

        result.StatusInfo = vsi.StatusInfo;
      }

      return result;
    }

    /// <summary>
    /// Получить ДатаВью с данными, из закешированного запроса по данным.
    /// </summary>
    /// <returns>ДатаВью с данными.</returns>
    public System.Data.DataView DataSource
    {
      get
      {
        if (!initialized_) Init();

        // Returns null when initialisation fails. A failed first RefreshData leaves dataSource_
        // null, so the next read tries again.
        if (!initialized_) return null;

        if (dataSource_ == null)
          RefreshData(false);
        return dataSource_;
      }
    }

    /// <summary>
    /// Сделать запрос по данным, используя фильтры
    /// </summary>
    /// <returns>признак успешного чтения данных</returns>
    public bool RefreshData(bool force)
    {
      bool result = false;
      DataView data_view = null;

      if (!initialized_) Init();

      if (!initialized_) return false;

      // Without force, a cached result is reused unless IsNeedRefresh sees a view change newer
      // than the last read. That check queries every view's status.
      if (!force)
        if (this.dataSource_ != null && !this.IsNeedRefresh)
          return true;


      try
      {
        IFDFilter copied = null;
        // The time is captured before any view is read, so a change made during the read is newer
        // than lastDataRead_ and triggers the next refresh.
        DateTime readStart = DateTime.Now;

        foreach (KeyValuePair<string, IFDJournalParameterSource> item in journalParametersContainer_.Sources)
        {
          copied = null;
          // Not used further in this method.
          bool source_is_empty = (item.Value.DataSource == null);

          // Only non-empty filters are grouped under a fresh FDFilter. If grouping still leaves it
          // empty, it is dropped so that the view is not given an empty filter.
          if ((item.Value.Filter != null && !item.Value.Filter.IsEmpty) || (item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty))
          {
            copied = new FDFilter();
            if (item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty)
              copied.AddFilterGroup(item.Value.MandatoryFilter);
            if (item.Value.Filter != null && !item.Value.Filter.IsEmpty)
              copied.AddFilterGroup(item.Value.Filter);
          
            if (copied.IsEmpty) copied = null;
          }

          if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
          {
            // The journal-level filters are copied before translation, so checkFilter4View
            // rewrites only the copy. The stored mandatory and current filters keep journal column
            // names.
            IFDFilter m_filter = mandatonary_filter_.Copy();
            checkFilter4View(item.Value.Name, m_filter);
            if (copied == null) copied = m_filter;
            else copied.AddFilterGroup(m_filter);
          }

          if (current_filter_ != null && !current_filter_.IsEmpty)
          {
            IFDFilter c_filter = current_filter_.Copy();
            checkFilter4View(item.Value.Name, c_filter);
            if (copied == null) copied = c_filter;
            else copied.AddFilterGroup(c_filter);
          }

          item.Value.MaxChanged = System.DateTime.Now;
          // The view result replaces the source's previous DataSource.
          item.Value.DataSource = manager_.GetView(item.Value.Name, copied);

          // Renaming happens before the merge below, so the tables from all sources share column
          // names.
          renameSourceColumns(item.Value);
        }

        // With one source its view is used directly. Otherwise the other tables are merged into
        // the first source's table, with missing columns added, so that source's DataSource is
        // modified as well.
        if (journalParametersContainer_.Sources.Count == 1)
          data_view = journalParametersContainer_.Sources.First().Value.DataSource;
        else
        {
          foreach (KeyValuePair<string, IFDJournalParameterSource> item in journalParametersContainer_.Sources)
          {
            if (data_view == null)
            {
              data_view = item.Value.DataSource;
            }
            else
            {
              data_view.Table.Merge(item.Value.DataSource.Table, false, MissingSchemaAction.Add);
            }
          }
        }

        // The cache and the read time change only when every source was read. On an exception both
        // keep their old values and false is returned.
        dataSource_ = data_view;
        lastDataRead_ = readStart;

        result = true;
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.Message);
      }
      return result;
    }

    /// <summary>
    /// Процедура, которая переименовывает пришедшие колонки на корректные алиасы колонок.
    /// </summary>
    /// <param name="journal_source"></param>
    protected void renameSourceColumns(IFDJournalParameterSource journal_source)
    {
      // For each journal column mapped to this source, renames the view column named by the
      // mapping (Name) to RenamedName, if the table has it. Columns without a mapping keep their
      // names.
      if (journal_source != null && journal_source.DataSource != null)
      {
        foreach (KeyValuePair<string, IFDJournalParameterColumn> item in journalParametersContainer_.Columns)
        {
          if (item.Value.ViewColumns.ContainsKey(journal_source.Name))
          {
            if (journal_source.DataSource.Table.Columns.Contains(item.Value.ViewColumns[journal_source.Name].Name))
            {
              journal_source.DataSource.Table.Columns[item.Value.ViewColumns[journal_source.Name].Name].ColumnName = item.Value.ViewColumns[journal_source.Name].RenamedName;
            }
          }
        }
      }
    }




    /// <summary>
    /// Процедура трансляции фильтра. Если в контейнере установлено условие трансляции, то
    /// выполняем трансляцию из одного алиаса в другой.
    /// </summary>
    /// <param name="view_name"></param>
    /// <param name="copied"></param>
    protected void checkFilter4View(string view_name, IFDFilterGroup copied)
    {
      if (journalParametersContainer_ != null)
      {
        // Translates each filter condition from a journal column name to the field name of this
        // view. A trailing "_ID" is removed for the lookup and added back afterwards. For example,
        // "DivisionsEntityRef_ID" is looked up as "DivisionsEntityRef". Its view field has the
        // same name, so it stays unchanged. A mapping to "X" would turn it into "X_ID".
        foreach (IFDFilterItem item in copied.Filters)
        {
          string left_value = item.Left_value;
          bool yes_is_id = false;

          if (left_value.EndsWith("_ID"))
          {
            yes_is_id = true;
            left_value = left_value.Substring(0, left_value.Length - "_ID".Length);
          }

          if (journalParametersContainer_.Columns.ContainsKey(left_value) &&
            journalParametersContainer_.Columns[left_value].ViewColumns.ContainsKey(view_name))
          {
            // The condition is rewritten only when the names differ. Conditions on names that are
            // not journal columns pass through unchanged.
            if (journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name != left_value)
            {
              item.Left_value = journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name;
              if (yes_is_id)
                item.Left_value += "_ID";
            }
          }
        }

        // Nested groups are translated recursively, so conditions at any depth are translated.
        foreach (IFDFilterGroup item in copied.ChildGroups)
        {
          checkFilter4View(view_name, item);
        }
      }
    }


    /// <summary>
    /// Сделать запрос по данным.<br/>
    /// <br/>
    /// Используется, когда в бизнес-логике изменился результат, полученный функцией IsNeedRefresh.
    /// <br/>
    /// IsNeedRefresh вернул True <br/>
    /// И<br/>
    /// граничная величина сохраненного запроса не равна граничной величине актуального запроса<br/>
    /// </summary>
    /// <returns>признак успешного чтения данных</returns>
    public bool RefreshData()
    {
      // Same as RefreshData(false): the cache is kept while IsNeedRefresh is false.
      return RefreshData(false);
    }

    /// <summary>
    /// обновить ли журнал (актуален ли кешированный результат запроса к данным?)
    /// </summary>
    public bool IsNeedRefresh
    {
      get
      {
        // Each read queries the status of every view, and a failed status returns that status's
        // Changed value.
        IViewStatusInfo viewInfo = GetJournalStatusInfo();
        // The comparison is strict, so a change stamped exactly at the read start time does not
        // count as newer.
        if (viewInfo.Changed > lastDataRead_)
        {
          viewInfo = null;
          return true;
        }
        else
        {
          viewInfo = null;
          return false;
        }
      }
    }

    /// <summary>
    /// Supplies the resource keys that are looked up for the column header texts when the container
    /// is built.
    /// </summary>
    public ResourceManager JournalResourceManager => BELLERIA.BLL.Journal.journal_viewSTDivisionMain__GENERATED.Properties.Resources.ResourceManager;

  }
}
