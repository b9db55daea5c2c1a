using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Resources;
using System.Collections.Generic;

using BELLERIA;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Dorabotka_GENERATED
{
/// <summary>
/// Класс, обеспечивающий работу журнала
/// </summary>
public class JournalManager : IBLLJournalManager
{
	#region Members

	/// <summary>
	/// Менеджер, через который осуществляется доступ к данным
	/// </summary>
	protected IDocumentManager manager_ = null;

	/// <summary>
	/// Параметры журнала
	/// </summary>
	protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;

	/// <summary>
	/// Помощник для загрузки/сохранения данных об отображении
	/// </summary>
	protected LayoutHelper layoutHelper_ = null;

	/// <summary>
	/// Помощник для загрузки/сохранения данных об отборе
	/// </summary>
	protected LayoutHelper layoutHelper_FilterData_ = null;

	/// <summary>
	/// Идентификатор вызывающей формы или контрола
	/// </summary>
	protected string callerID_ = string.Empty;

	/// <summary>
	/// Пользовательский фильтр, назначаемый внешним вызывающим кодом
	/// </summary>
	protected IFDFilter current_filter_ = null;

	/// <summary>
	/// Обязательное условие отбора данных, накладываемое вызывающим кодом
	/// </summary>
	protected IFDFilter mandatonary_filter_ = null;
	#endregion
	#region Data

	/// <summary>
	/// Обновлённый источник данных
	/// </summary>
	protected DataView dataSource_ = null;

	/// <summary>
	/// Флаг указывает на то, что была произведена первоначальная загрузка данных
	/// </summary>
	protected bool was_first_load_ = false;

	/// <summary>
	/// Флаг указывает на то, что загрузка данных выполнена успешно
	/// </summary>
	protected bool initialized_ = false;

	/// <summary>
	/// Дата последнего прочтения данных
	/// </summary>
	protected DateTime lastDataRead_ = DateTime.MinValue;
	#endregion
	#region Constructor / Destructor

	/// <summary>
	/// Конструктор
	/// </summary>
	/// <param name="manager">Менеджер, через который осуществляется доступ к данным</param>
	public JournalManager(IDocumentManager manager)
	{
		manager_ = manager;
	}
	#endregion
	#region Functional

	#region View information

	/// <summary>
	/// Получает информацию об состоянии представления
	/// </summary>
	/// <returns>Класс, инкапсулирующий информацию об состоянии представления</returns>
	public IViewStatusInfo GetJournalStatusInfo()
	{
		// The result starts as unsupported with a zero count, so a journal with no sources or no
		// parameters returns that state unchanged.
		ViewStatusInfo result = new ViewStatusInfo()
		{
			StatusInfo = ViewStatusInfo_enum.unsupported,
			Count = 0
		};

		// Init only marks the journal ready when JournalParametersContainer returns a container.
		// That getter builds the container on first access, so this check also triggers the whole
		// column and source setup.
		if (!initialized_)
			Init();
		if (!initialized_)
			return result;

		// Each source is asked for its own status. The counts are summed and the latest change
		// time is kept. For example, two sources with 3 and 5 rows changed at 10:00 and 10:05 give
		// a count of 8 and a change time of 10:05.
		foreach (KeyValuePair<string, IFDJournalParameterSource> keyValue in JournalParametersContainer.Sources)
		{
			// The merged filter is built from copies. AddFilterGroup then extends the copy, and
			// neither the source's filter nor the caller's filter is changed between calls.
			IFDFilter mandatory_filter = null;
			if (keyValue.Value.MandatoryFilter == null && mandatonary_filter_ != null)
			{
				mandatory_filter = mandatonary_filter_.Copy();
			}
			else if(keyValue.Value.MandatoryFilter != null && mandatonary_filter_ == null)
			{
				mandatory_filter = keyValue.Value.MandatoryFilter.Copy();
			}
			else if (keyValue.Value.MandatoryFilter != null && mandatonary_filter_ != null)
			{
				// When both are set, the source's mandatory filter goes first and the caller's
				// mandatory filter is nested into it as a group.
				mandatory_filter = keyValue.Value.MandatoryFilter.Copy();
				mandatory_filter.AddFilterGroup(mandatonary_filter_);
			}

			// The caller's current filter is always added after the mandatory part, so it can only
			// narrow what the mandatory conditions already select.
			if (mandatory_filter == null && current_filter_ != null)
			{
				mandatory_filter = current_filter_.Copy();
			}
			else if (mandatory_filter != null && current_filter_ != null)
			{
				mandatory_filter.AddFilterGroup(current_filter_);
			}

			IViewStatusInfo viewInfo = manager_.GetViewInfo(keyValue.Key, mandatory_filter);

			// The first source that does not report OK ends the loop. Its status is returned as
			// is, and counts gathered from earlier sources are discarded.
			if (viewInfo.StatusInfo != ViewStatusInfo_enum.succed)
			{
				return viewInfo;
			}

			result.Count += viewInfo.Count;

			if (result.Changed < viewInfo.Changed)
			{
				result.Changed = viewInfo.Changed;
			}

			// The status only becomes succed after at least one source answered succed. With no sources it
			// stays unsupported.
			result.StatusInfo = viewInfo.StatusInfo;
		}

		return result;
	}

	/// <summary>
	/// Получает источник данных для журнала
	/// </summary>
	/// <value>
	/// Экземпляр класса DataView, содержащий отображаемые данные, или null, если операция чтения данных не-успешна
	/// </value>
	public DataView DataSource
	{
		get
		{
			// A null result means the container could not be built. Callers must treat null as "no
			// data", not as an empty list.
			if (!initialized_)
				Init();
			if (!initialized_)
				return null;

			// Data is read lazily on first access only. Later reads return the cached view until
			// RefreshData is called.
			if (dataSource_ == null)
				RefreshData(false);

			return dataSource_;
		}
	}

	/// <summary>
	/// Производит чтение данных журнала
	/// </summary>
	/// <param name="force">
	/// True - делает принудительную перезагрузку данных,
	/// False - обновляет данные, только если их нет или они устарели
	/// </param>
	/// <returns>True - операция выполнена успешно, false - операция выполнена с ошибками</returns>
	public bool RefreshData(bool force)
	{
		bool result = false;
		DataView dataView = null;

		if (!initialized_)
			Init();
		if (!initialized_)
			return false;

		// Without force, a reload happens only if there is no data yet or the database reports a
		// change newer than the last read. Note that IsNeedRefresh runs a status query against
		// every source.
		if (!force)
			if (dataSource_ != null && !IsNeedRefresh)
				return true;

		try
		{
			// The read time is stamped before the queries run. A change that lands while the data
			// is being read is therefore newer than this stamp, and the next IsNeedRefresh reports
			// it.
			DateTime readStart = DateTime.Now;
			// Перечитываем данные
			foreach (KeyValuePair<string, IFDJournalParameterSource> keyValue in journalParametersContainer_.Sources)
			{
				IFDFilter filter = null;
				bool only_mandatory = false;
				// only_mandatory is computed here but not read anywhere below in this method.
				if (keyValue.Value.DataSource == null)
				{
					only_mandatory = true;
				}

				// The source's own mandatory filter and its regular filter are combined only when
				// at least one of them has conditions. Otherwise filter stays null and the view is
				// read unfiltered by source conditions.
				if((keyValue.Value.Filter != null && !keyValue.Value.Filter.IsEmpty)||
					(keyValue.Value.MandatoryFilter != null && !keyValue.Value.MandatoryFilter.IsEmpty))
				{
					filter = new FDFilter();
					if (keyValue.Value.MandatoryFilter != null && !keyValue.Value.MandatoryFilter.IsEmpty)
						filter.AddFilterGroup(keyValue.Value.MandatoryFilter);
					if (keyValue.Value.Filter != null && !keyValue.Value.Filter.IsEmpty)
						filter.AddFilterGroup(keyValue.Value.Filter);

					if (filter.IsEmpty)
						filter = null;
				}

				// Caller filters are copied before their column names are rewritten for this view.
				// checkFilter4View changes Left_value in place, and rewriting the caller's own
				// object would break it for the next source and the next refresh.
				if(mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
				{
					IFDFilter copied = mandatonary_filter_.Copy();
					checkFilter4View(keyValue.Value.Name, copied);
					if (filter == null)
						filter = copied;
					else
						filter.AddFilterGroup(copied);
				}

				if (current_filter_ != null && !current_filter_.IsEmpty)
				{
					IFDFilter copied = current_filter_.Copy();
					checkFilter4View(keyValue.Value.Name, copied);
					if (filter == null)
						filter = copied;
					else
						filter.AddFilterGroup(copied);
				}

				// MaxChanged is set to the current time for every source on each read, whether or
				// not the view returned rows.
				keyValue.Value.MaxChanged = DateTime.Now;
				keyValue.Value.DataSource = manager_.GetView(keyValue.Value.Name, filter);
				// Columns are renamed right after reading, so the merge below and any binding code
				// see the journal's column names rather than the view's.
				renameSourceColumns(keyValue.Value);
			}

			// With a single source, its view is used directly and no merge takes place.
			if (journalParametersContainer_.Sources.Count == 1)
				dataView = journalParametersContainer_.Sources.First().Value.DataSource;
			else
			{
				// Если есть несколько DataSource, сначала создаём первый DataView, потом объединяем в него все последующие, если есть
				// Объединить два DataView не так просто, объединяям их через их DataTable
				foreach (KeyValuePair<string, IFDJournalParameterSource> keyValue in journalParametersContainer_.Sources)
				{
					if (dataView == null)
					{
						// The first source's view becomes the merge target. Its underlying table
						// is extended in place with the rows of the other sources.
						dataView = keyValue.Value.DataSource;
					}
					else
					{
						// preserveChanges is false, so incoming rows overwrite matching rows by
						// primary key. MissingSchemaAction.Add adds columns that only later
						// sources have; earlier rows hold DBNull in them.
						dataView.Table.Merge(keyValue.Value.DataSource.Table, false, MissingSchemaAction.Add);
					}
				}
			}

			dataSource_ = dataView;
			lastDataRead_ = readStart;
			result = true;
		}
		catch (Exception e)
		{
			// Any failure is only written to debug output. The method returns false, and
			// dataSource_ keeps the previous data, and lastDataRead_ keeps the previous read time.
			System.Diagnostics.Debug.WriteLine(e.Message);
		}

		return result;
	}

	/// <summary>
	/// Renames the columns of a source's table according to the journal column mapping for that
	/// view. A mapped column that the table does not contain is skipped without error.
	/// </summary>
	protected void renameSourceColumns(IFDJournalParameterSource journal_source)
	{
		//Переименование колонок в соответствии с заданными в конфигурации переименованиями
		if(journal_source != null && journal_source.DataSource != null)
		{ 
			foreach (KeyValuePair<string, IFDJournalParameterColumn> kdv in journalParametersContainer_.Columns)
			{
				if (kdv.Value.ViewColumns.ContainsKey(journal_source.Name))
				{
					if (journal_source.DataSource.Table.Columns.Contains(kdv.Value.ViewColumns[journal_source.Name].Name))
					{
						// The column is looked up by its view name and given RenamedName. Renaming
						// happens once per read, on a freshly loaded table.
						journal_source.DataSource.Table.Columns[kdv.Value.ViewColumns[journal_source.Name].Name].ColumnName = kdv.Value.ViewColumns[journal_source.Name].RenamedName;
					}
				}
			}
		}
	}

	/// <summary>
	/// Rewrites the left-hand column names of a filter group, and of all its nested groups, from
	/// journal column names to the names used in the given view. The group is changed in place, so
	/// callers pass a copy.
	/// </summary>
	protected void checkFilter4View(string view_name, IFDFilterGroup copied)
	{
		if(journalParametersContainer_ != null)
		{ 
			foreach(IFDFilterItem item in copied.Filters)
			{
				string left_value = item.Left_value;
				bool bIsId = false;
				// A trailing "_ID" is stripped before the lookup and put back afterwards. For
				// example, "QUAVEVIA_Ref_ID" is looked up as "QUAVEVIA_Ref"; if that column maps to
				// "X" in the view, the item becomes "X_ID".
				if (left_value.EndsWith("_ID"))
				{
					bIsId = true;
					left_value = left_value.Substring(0, left_value.Length - "_ID".Length);
				}
				// Items whose column is unknown to the journal, or not mapped for this view, are
				// left unchanged.
				if (journalParametersContainer_.Columns.ContainsKey(left_value) && journalParametersContainer_.Columns[left_value].ViewColumns.ContainsKey(view_name))
				{
					if (journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name != left_value)
					{
						item.Left_value = journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name;
						if(bIsId)
							item.Left_value += "_ID";
					}
				}
			}

			// Recursion covers nested groups to any depth. No cycle check is made, so a group must
			// not contain itself.
			foreach (IFDFilterGroup item in copied.ChildGroups)
			{
				checkFilter4View(view_name, item);
			}
		}
	}

	/// <summary>
	/// Производит чтение данных журнала, метод переопределён, чтобы исключить реализацию метода из интерфейса IFDBLLJournalManager
	/// Дефолтный обработчик обновления данных журнала
	/// </summary>
	/// <returns>True - операция выполнена успешно, false - операция выполнена с ошибками</returns>
	public bool RefreshData()
	{
		// Equivalent to RefreshData(false): data is reloaded only when missing or stale.
		return RefreshData(false);
	}
	#endregion
	#region Initialization

	/// <summary>
	/// Инициализация журнала
	/// </summary>
	protected void Init()
	{
		// Если назначен контейнер шаблонного журнала, то журнал был успешно инициализирован
		if (JournalParametersContainer != null)
			initialized_ = true;
	}
	#endregion
	#region Resources

	/// <summary>
	/// Статус необходимости обновить данные журнала
	/// </summary>
	public bool IsNeedRefresh
	{
		get
		{
			// Получаем информацию о представлении и сравниваем даты
			IViewStatusInfo statusInfo = GetJournalStatusInfo();
			// The comparison is strict. A change time equal to the last read does not trigger a
			// reload, and while lastDataRead_ is still DateTime.MinValue any real change time
			// does.
			if (statusInfo.Changed > lastDataRead_)
			{
				statusInfo = null;
				return true;
			}
			else
			{
				statusInfo = null;
				return false;
			}
		}
	}

	/// <summary>
	/// ResourceManager для чтения ресурсов журнала
	/// </summary>
	/// <value>Свойство получения ресурсов журнала</value>
	public ResourceManager JournalResourceManager
	{
		get { return Properties.Resources.ResourceManager; }
	}
	#endregion
	#endregion

	#region Properties

	/// <summary>
	/// Дата, в которую было сделано последнее чтение данных грида
	/// </summary>
	/// <value>
	/// Дата последнего чтения данных грида
	/// </value>
	public DateTime LastDataRead
	{
		get { return lastDataRead_; }
		// Setting this back to an earlier time makes the next non-forced RefreshData reload data
		// changed after that time.
		set { lastDataRead_ = value; }
	}

	/// <summary>
	/// Менеджер, через который осуществляется доступ к данным журнала
	/// </summary>
	/// <value>Менеджер документов</value>
	public IDocumentManager Manager
	{
		get { return manager_; }
		set { manager_ = value; }
	}

	/// <summary>
	/// Обязательное условие отбора данных, накладываемое вызывающим кодом
	/// Процесс применения фильтра выглядит следующим образом:
	/// BLL просмотра выдёргивает фильтра из контейнера журнала,
	/// добавляет к ним этот фильтр и обо всём договаривается с базой
	/// </summary>
	/// <value>Необходимый фильтр</value>
	public IFDFilter MandatoryFilter
	{
		get { return mandatonary_filter_; }
		// The value is stored by reference. Filter building only reads copies of it, so the caller
		// may keep using the same object.
		set { mandatonary_filter_ = value; }
	}

	/// <summary>
	/// Пользовательский фильтр, назначаемый внешним вызывающим кодом
	/// Процесс применения фильтра выглядит следующим образом:
	/// BLL просмотра выдёргивает фильтра из контейнера журнала,
	/// добавляет к ним этот фильтр и обо всём договаривается с базой
	/// </summary>
	/// <value>Необходимый фильтр</value>
	public IFDFilter CurrentFilter
	{
		get { return current_filter_; }
		set { current_filter_ = value; }
	}

	/// <summary>
	/// Идентификатор вызывающей формы или контрола
	/// </summary>
	/// <value>Идентификатор вызывающей формы или контрола</value>
	public string CallerID
	{
		get { return callerID_; }
		set
		{
			// Reading JournalParametersContainer here builds the container if it does not exist
			// yet, using the old callerID_, which already holds the new value at this point. That
			// is why the code name is checked and rebuilt afterwards.
			callerID_ = value;
			// Пересоздадим объекты отвечающие за хранение настроек,
			// чтобы они учли новый идентификатор вызывающего
			if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
			{
				// The code name and the settings file names must follow the caller id, so each
				// caller keeps its own layout and filter settings. For example, a caller id of
				// "Form1" gives the suffix "_Form1".
				JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_;

				layoutHelper_ = null;
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				// The container's file names are re-read from the new helpers. Otherwise it would
				// keep loading and saving settings under the previous caller's names.
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
			}
		}
	}

	/// <summary>
	/// Параметры журнала
	/// </summary>
	/// <value>Параметры журнала</value>
	public IFDBLLJournalParametersContainer JournalParametersContainer
	{
		get
		{
			// The container is built once and reused. Columns, rights and sources below are set up
			// only on this first access, or after the container is cleared through the setter.
			if (journalParametersContainer_ != null)
				return journalParametersContainer_;

			// This uses manager_.SessionInfo, so the manager must be set before the container is
			// first requested.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
			layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

			//1 получим всё, что надо для работы журнала
			// Доступ, заблокированный к редактированию на форме журнала
			string locked = string.Empty;
			locked = "RALDEVIK";

			// "RALDEVIK" is passed to the container as the access that is locked against editing
			// on the journal form.
			journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, locked);

			// 2 Пропишем права доступа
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

			journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_Dorabotka_GENERATED" + "_" + callerID_;
			journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Доработка'";
			journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
			journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
			journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

			#region 3 Пропишем колонки
			// For each column, the header is read from resources with the literal as fallback, and
			// a missing resource is ignored. The column itself is then registered with the literal
			// title shown in the call.
			IFDJournalParameterColumn column = null; string res_str = string.Empty;
			// QUAVEVIA_Ref: ReportInfo.QUAVEVIA_Ref
			// Документ	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_QUAVEVIA_Ref.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Медицинская организация"; } }
			catch { }
			// Document columns carry the document type they refer to in the DocumentTypeName
			// attribute.
			column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			{
				column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			}

			// PrivoNexRef: ReportInfo.PrivoNexRef
			// Документ	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_PrivoNexRef.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Отчёт (шаблон)"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			{
				column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			}

			// ApproverRef: ReportInfo.ApproverRef
			// Ссылка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ApproverRef.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Текущее утверждение"; } }
			catch { }
			// Row references need both the document type and the row type inside it.
			column = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			{
				column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			}

			// CreatedBy: ReportInfo.CreatedBy
			// Ссылка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_CreatedBy.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Создал"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			{
				column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			}

			// Quarter: ReportInfo.Quarter
			// Строка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Quarter.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Квартал"; } }
			catch { }
			// Enum columns name the enumeration that supplies their display values.
			column = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Quarter");
			}

			// Month: ReportInfo.Month
			// Строка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Month.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Месяц"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Months");
			}

			// CreatedDT: ReportInfo.CreatedDT
			// Дата-время	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_CreatedDT.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Дата и время создания"; } }
			catch { }
			// Date columns sort as dates. Year and week number sort
			// as numbers.
			column = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

			// IsSummary: ReportInfo.IsSummary
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSummary.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Сводный отчёт"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			// Year: ReportInfo.Year
			// Integer	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_Year.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Год"; } }
			catch { }
			// Year is stored as a 64-bit integer but edited through an interval field.
			column = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));

			// FinishedDT: ReportInfo.FinishedDT
			// Дата-время	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_FinishedDT.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Дата и время завершения"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

			// IsSigned: ReportInfo.IsSigned
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSigned.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Подписан"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			// DelegateApproverDRAROLIO: ReportInfo.DelegateApproverDRAROLIO
			// Документ	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_DelegateApproverDRAROLIO.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Утверждающая организация"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			{
				column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			}

			// IsDelegated: ReportInfo.IsDelegated
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsDelegated.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Для подведомственной организации"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			// DateOn: ReportInfo.DateOn
			// Дата	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_DateOn.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Дата отчётности"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));

			// ReportType: ReportInfo.ReportType
			// Строка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ReportType.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Тип периода отчётности"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "RaldeVikInterval");
			}

			// ReportTypeRef: ReportInfo.ReportTypeRef
			// Ссылка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_ReportTypeRef.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Тип отчёта"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			{
				column.CustomAttributeSet("DocumentTypeName", "SELTARA");
				column.CustomAttributeSet("RowTypeName", "SELTARA");
			}

			// IsYearSummary: ReportInfo.IsYearSummary
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsYearSummary.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Дополнительный годовой отчёт"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			// TagComment: ReportInfo.TagComment
			// Строка	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_TagComment.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Примечание"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

			// IsSubSummary: ReportInfo.IsSubSummary
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsSubSummary.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Является сборным с подведомственных"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			// WeekNumber: ReportInfo.WeekNumber
			// Integer	-- Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_WeekNumber.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Неделя №"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));

			// IsCalculated: ReportInfo.IsCalculated
			// Встречалось всего в представлениях: 1
			try { res_str = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Dorabotka_GENERATED_IsCalculated.HeaderText"); if (string.IsNullOrWhiteSpace(res_str)) { res_str = "Расчётная форма"; } }
			catch { }
			column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			{
				column.CustomAttributeSet("EnumName", "Boolean");
			}

			#endregion

			#region 4 Пропишем Sources

			IFDFilter filter_Document_StatusID = null;
			// The only source is the view filtered to one fixed document status, which is the
			// rework state this journal lists. The assignment keeps the created filter in the
			// local variable as well.
			journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter_Document_StatusID = FilterHelper.CreateSimpleFilter(filter_Document_StatusID, "Document_StatusID", FDFilter_operand.equal, new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17")));
			#endregion

			#region 5 Создадим связи колонок и Sources

			// ReportInfo.QUAVEVIA_Ref
			journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
			// ReportInfo.PrivoNexRef
			journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
			// ReportInfo.ApproverRef
			journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
			// ReportInfo.CreatedBy
			journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
			// ReportInfo.Quarter
			journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
			// ReportInfo.Month
			journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
			// ReportInfo.CreatedDT
			journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
			// ReportInfo.IsSummary
			journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
			// ReportInfo.Year
			journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
			// ReportInfo.FinishedDT
			journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
			// ReportInfo.IsSigned
			journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
			// ReportInfo.DelegateApproverDRAROLIO
			journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
			// ReportInfo.IsDelegated
			journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
			// ReportInfo.DateOn
			journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
			// ReportInfo.ReportType
			journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
			// ReportInfo.ReportTypeRef
			journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
			// ReportInfo.IsYearSummary
			journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
			// ReportInfo.TagComment
			journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
			// ReportInfo.IsSubSummary
			journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
			// ReportInfo.WeekNumber
			journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
			// ReportInfo.IsCalculated
			journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
			#endregion
			// Every journal column is mapped to a column of the same name in the view, so renaming
			// and filter rewriting leave names unchanged unless the mapping defines a RenamedName.
			return journalParametersContainer_;
		}
		// Assigning null makes the next read rebuild the full configuration. Assigning another
		// container skips the setup above entirely.
		set { journalParametersContainer_ = value; }
	}
	#endregion
}
}
