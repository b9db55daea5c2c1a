/*
 * Builds and serves a read-only journal over the view viewRALDEVIK_INFO. The
 * JournalParametersContainer getter builds the journal description on first access: layout file
 * names keyed by CallerID, 21 columns each mapped to a same-named view column, and one source
 * limited to a single document status. Init, GetJournalStatusInfo, DataSource and RefreshData all
 * go through that getter, so the manager given to the constructor must be in place before any of
 * them runs. RefreshData joins the source's own filters with MandatoryFilter and CurrentFilter,
 * loads the view and caches it in dataSource_. IsNeedRefresh compares the change time from
 * GetJournalStatusInfo with lastDataRead_ to decide whether a non-forced refresh reads again.
 */
#pragma warning disable CC0021
using System;
using FDBLL = BELLERIA.BLL;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED
{
	/// <summary>
	/// Менеджер журнала
	/// </summary>
	public class JournalManager : IBLLJournalManager
	{
		/// <summary>
		/// Содержит внутреннюю реализацию менеджера данных
		/// </summary>
		public IDocumentManager Manager
		{
			// The container is built with the manager that is current on its first access, so
			// replacing the manager later does not rebuild the container or its layout helpers.
			get { return manager_; }
			set { manager_ = value; }
		}
		/// <summary>
		/// Содержит обязательное условие отбора записей из базы данных
		/// </summary>
		public IFDFilter MandatoryFilter
		{
			// This filter is applied to every source, both when status is checked and when data is
			// read, in addition to each source's own filters.
			get { return mandatonary_filter_; }
			set { mandatonary_filter_ = value; }
		}
		/// <summary>
		/// Контейнер описывает текущее состояние запроса (сортировка, фильтры и прочее)
		/// </summary>
		public IFDFilter CurrentFilter
		{
			// A copy of this filter is added after the mandatory ones on each read, so changing it
			// takes effect only on the next RefreshData or status check.
			get { return current_filter_; }
			set { current_filter_ = value; }
		}		
		/// <summary>
		/// Reading JournalParametersContainer builds the container when it is missing, so in
		/// practice initialized_ becomes true as soon as that build completes without throwing.
		/// </summary>
		protected void Init()
		{
			if (JournalParametersContainer != null)
				initialized_ = true;
		}
		
		/// <summary>
		/// Возвращает или устанавливает дату и время прочтения данных
		/// </summary>
		public DateTime LastDataRead
		{
			// Setting this moves the point that IsNeedRefresh compares against; for example,
			// resetting it to DateTime.MinValue makes any source with a later Changed time count
			// as new data.
			get { return lastDataRead_; }
			set { lastDataRead_ = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает идентификатор журнала. В дальнейшем необходим будет для сохранения настроек интерфейса
		/// </summary>
		public string CallerID
		{
			get { return callerID_; }
			set
			{
				// The id is stored before the container is read, so a container built right here
				// already uses the new id in its CodeName and the check below is skipped.
				callerID_ = value;
				// Example: a container first built with an empty id has a CodeName ending in "_";
				// setting CallerID to "A" fails EndsWith("_A"), so the name becomes
				// "..._GENERATED_A" and the layout helpers are rebuilt for it. Setting the same id
				// again changes nothing.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_;
					layoutHelper_ = null;
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					// The settings file names are taken from the new helpers so that the container
					// points at the layout files for the new code name.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}
        /// <summary>
        /// Содержит описание журнала. Полученное значение можно изменить напрямую
        /// </summary>
        public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			// Once built, the container is returned as is on every later read; only assigning null
			// through the setter causes it to be rebuilt here.
			get
			{
				if (journalParametersContainer_ != null)
					return journalParametersContainer_;
										// callerID_ is still empty on a first access before
										// CallerID is set, so the layout names then end with a
										// bare underscore; the CallerID setter later repairs them.
										// A null manager_ throws here.
										layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					string settings_item_name = string.Empty;
					settings_item_name = "RALDEVIK";
										// "RALDEVIK" is the settings item name handed to the
										// container together with the manager.
										journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, settings_item_name);
					// Every Allow flag is set to false for this journal.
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
					// CodeName carries the caller id as a suffix; the CallerID setter relies on
					// that suffix to spot a stale name.
					journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_" + callerID_;
                    journalParametersContainer_.JournalName = "Медико-экономический отчёт:  \'Отказ\'";
					// The three settings file names come from the two layout helpers built just
					// above, so those helpers must exist before these lines.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
					IFDJournalParameterColumn found_column = null;
					string column_caption = string.Empty;
										try
					{
						// A caption is looked up by resource key, falling back to the literal when
						// the resource is blank, and any lookup error is swallowed.
						// AddJournalColumn on the next line receives the literal caption, not
						// column_caption.
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Month.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Месяц";
						}
					}
					catch { }
					// Month is stored as a string of an enum field type; the EnumName attribute on
					// the next line names the enum used for its values.
					found_column = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Months");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_FinishedDT.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Дата и время завершения";
						}
					}
					catch { }
					// Date-time columns are given ColumnSortType.AsDate and DbType.DateTime so
					// that they sort by time rather than as text.
					found_column = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSummary.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Сводный отчёт";
						}
					}
					catch { }
					// Yes/no columns such as this one are string-typed enum fields tied to the
					// "Boolean" enum through the EnumName attribute.
					found_column = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Year.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Год";
						}
					}
					catch { }
					// Year is numeric, with AsNumeric sorting and DbType.Int64, and uses the
					// FieldInterval field type.
					found_column = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedDT.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Дата и время создания";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_QUAVEVIA_Ref.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Медицинская организация";
						}
					}
					catch { }
					// GalbeTec columns name their target with a DocumentTypeName attribute only;
					// FieldRow columns below set both DocumentTypeName and RowTypeName.
					found_column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
					found_column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_CreatedBy.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Создал";
						}
					}
					catch { }
					// CreatedBy and ApproverRef point at the same STDAccount document and
					// STDAcc_Account row type.
					found_column = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
					found_column.CustomAttributeSet("DocumentTypeName", "STDAccount");
					found_column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_Quarter.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Квартал";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Quarter");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ApproverRef.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Текущее утверждение";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
					found_column.CustomAttributeSet("DocumentTypeName", "STDAccount");
					found_column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_PrivoNexRef.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Отчёт (шаблон)";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
					found_column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportType.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Тип периода отчётности";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "RaldeVikInterval");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsDelegated.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Для подведомственной организации";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DateOn.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Дата отчётности";
						}
					}
					catch { }
					// DateOn uses FieldDate, unlike the FieldDateTime used for the created and
					// finished times.
					found_column = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_DelegateApproverDRAROLIO.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Утверждающая организация";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
					found_column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSigned.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Подписан";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_ReportTypeRef.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Тип отчёта";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
					found_column.CustomAttributeSet("DocumentTypeName", "SELTARA");
					found_column.CustomAttributeSet("RowTypeName", "SELTARA");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsYearSummary.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Дополнительный годовой отчёт";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_TagComment.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Примечание";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsSubSummary.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Является сборным с подведомственных";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_WeekNumber.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Неделя №";
						}
					}
					catch { }
					// WeekNumber is numeric like Year but uses the FieldInt field type.
					found_column = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
					try
					{
						column_caption = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Otkaz_GENERATED_IsCalculated.HeaderText");
						if (string.IsNullOrWhiteSpace(column_caption))
						{
							column_caption = "Расчётная форма";
						}
					}
					catch { }
					found_column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
					found_column.CustomAttributeSet("EnumName", "Boolean");
										// filter4source starts as null, so CreateSimpleFilter
										// builds a fresh filter holding one condition and the
										// result becomes the source's own filter.
										BELLERIA.IFDFilter filter4source = null; // простейшая фильтрация
										// The only source registered here is viewRALDEVIK_INFO,
										// restricted to rows whose Document_StatusID equals one
										// fixed status Guid.
										journalParametersContainer_.AddSource("viewRALDEVIK_INFO",
						filter4source = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter4source, "Document_StatusID", FDFilter_operand.equal, new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e")));
					// Each AddViewColumn maps a journal column key to a view column of the same
					// name; renameSourceColumns and checkFilter4View read these mappings by source
					// name.
					journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");				
					journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");				
					journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");				
					journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");				
					journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");				
					journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");				
					journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");				
					journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");				
					journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");				
					journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");				
					journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");				
					journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");				
					journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");				
					journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");				
					journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");				
					journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");				
					journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");				
					journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");				
					journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");				
					journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");				
					journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");					
					return journalParametersContainer_;
				}
				set
				{
					journalParametersContainer_ = value;
				}
		}
		/// <summary>
		/// Provides views, view status and session layout paths; every data and status call goes
		/// through it.
		/// </summary>
		protected IDocumentManager manager_ = null;
        /// <summary>
        /// Built lazily by the JournalParametersContainer getter and cached for the lifetime of
        /// this object unless replaced through the setter.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Supplies SettingsFile and SettingsFilterFile for the container; rebuilt whenever the
        /// CallerID setter changes the code name.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Supplies SettingsFilterDataFile for the container and is rebuilt together with
        /// layoutHelper_.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
				protected string callerID_ = String.Empty;
        protected BELLERIA.IFDFilter current_filter_ = null;
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;
        
        /// <summary>
        /// Holds the last view produced by RefreshData; it stays null until the first successful
        /// read and keeps its old value when a refresh fails.
        /// </summary>
        protected DataView dataSource_ = null;		
		protected bool was_first_load_ = false;
		/// <summary>
		/// Set only by Init; the data and status members check it before doing any work.
		/// </summary>
		protected bool initialized_ = false;
		/// <summary>
		/// Starts at DateTime.MinValue, so any real change time reported for a source is later than
		/// it.
		/// </summary>
		protected DateTime lastDataRead_ = DateTime.MinValue;
		/// <summary>
		/// Only the manager is stored here; the container, layout helpers and data are all built on
		/// first use.
		/// </summary>
		public JournalManager(IDocumentManager manager)
		{
			manager_ = manager;
		}

        /// <summary>
        /// Возвращает состояние журнала. Область применения - проверка изменений данных в журнале. Например, чтобы проверить, есть ли новое входящее письмо.
        /// </summary>
        /// <returns></returns>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // The result starts as unsupported with Count 0 and keeps those values when no source
            // is registered.
            var result = new BELLERIA.BLL.Common.ViewStatusInfo
            {
                StatusInfo = ViewStatusInfo_enum.unsupported,
                Count = 0
            };
            // Init is retried on every call until it succeeds; if it does not, the unsupported
            // result is returned.
            if (!initialized_) Init();
            if (!initialized_) return result;
            foreach (var source in JournalParametersContainer.Sources)
            {
                BELLERIA.IFDFilter f = null;
                // The filter passed for status joins a copy of the source's mandatory filter with
                // this manager's mandatory filter, using whichever of the two exist; the source's
                // own Filter and the column renaming done in RefreshData are not applied here.
                if(source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    f = mandatonary_filter_.Copy();
                }
                else if (source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    f = source.Value.MandatoryFilter.Copy();
                }
                else if (source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    f = source.Value.MandatoryFilter.Copy();
                    f.AddFilterGroup(mandatonary_filter_);
                }

                // Example: with no mandatory filters and only CurrentFilter set, f becomes a copy
                // of CurrentFilter; with no filters at all, null is passed to GetViewInfo.
                if(f == null && current_filter_ != null)
                {
                    f = current_filter_.Copy();
                }
                else if(f != null && current_filter_ != null)
                {
                    f.AddFilterGroup(current_filter_);
                }
								// The source's key is used as the view name for the status query.
								var source_info = manager_.GetViewInfo(source.Key, f);
								// The first source that is not succed ends the check, and its info
								// is returned as is. Totals from earlier sources are dropped.
								if (source_info.StatusInfo != ViewStatusInfo_enum.succed)
								{
									return source_info;
								}
								// Count is summed over sources and Changed keeps the latest time.
								// For example, sources with 3 and 5 rows changed at 10:00 and
								// 10:05 give Count 8, Changed 10:05. With no sources the result
								// stays unsupported with Count 0.
								result.Count += source_info.Count;
								if (result.Changed < source_info.Changed)
								{
									result.Changed = source_info.Changed;
								}
								result.StatusInfo = source_info.StatusInfo;
						}
						return result;
        }

        /// <summary>
        /// Возвращает таблицу данных журнала в формате DataView
        /// </summary>
        public DataView DataSource
        {
            // The view is loaded only on the first read; later reads return the cached view
            // without checking for changes, so callers use RefreshData to pick up new data.
            get {
                if (!initialized_) Init();
                // A null is returned rather than an empty view when initialization has not
                // succeeded.
                if (!initialized_) return null;
                // A failed first load leaves dataSource_ null, so this getter then returns null as
                // well.
                if (dataSource_ == null) RefreshData(false);
                return dataSource_;
            }
        }

		/// <summary>
		/// Заставляет текущий журнал перегрузить данные из базы данных.
		/// </summary>
		/// <param name="force">Если установлено True, то данные перегружаются в любом случае</param>
		/// <returns></returns>
		public bool RefreshData(bool force)
		{
			var result = false;
			DataView combined_view = null;
			// The previous read time is kept so the catch block can restore it when loading fails.
			var previous_read = lastDataRead_;
			if (!initialized_) Init();
			if (!initialized_) return false;
			// A non-forced call with data already loaded asks IsNeedRefresh, which queries the
			// view status for every source, and returns true without reading when nothing newer is
			// reported.
			if (!force)
				if (dataSource_ != null)
					if (!IsNeedRefresh)
						return true;
			try
			{
				// The read time is taken before loading, so a change reported after this moment is
				// newer than lastDataRead_ and triggers the next non-forced refresh.
				lastDataRead_ = DateTime.Now;
				foreach (var current_source in journalParametersContainer_.Sources)
				{
					BELLERIA.IFDFilter source_filter = null;
					bool read_all_data =
					(current_source.Value.DataSource == null);
					// The source's mandatory filter and its own filter are each added as a
					// separate group of a new filter, and only when they are not empty; if nothing
					// ends up in the group, source_filter goes back to null.
					if (current_source.Value.Filter != null && !current_source.Value.Filter.IsEmpty
					 || current_source.Value.MandatoryFilter != null && !current_source.Value.MandatoryFilter.IsEmpty)
					{
						source_filter = new BELLERIA.BLL.Common.FDFilter();
						if (current_source.Value.MandatoryFilter != null && !current_source.Value.MandatoryFilter.IsEmpty)
							source_filter.AddFilterGroup(current_source.Value.MandatoryFilter);
						if (current_source.Value.Filter != null && !current_source.Value.Filter.IsEmpty)
							source_filter.AddFilterGroup(current_source.Value.Filter);
						if (source_filter.IsEmpty)
							source_filter = null;
					}
					// The manager-wide filters are copied and renamed for this source's view with
					// checkFilter4View; the renaming is applied to the Copy() result, not to
					// mandatonary_filter_ or current_filter_ themselves.
					if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
					{
						var copied = mandatonary_filter_.Copy();
						checkFilter4View(current_source.Value.Name, copied);
						if (source_filter == null)
							source_filter = copied;
						else
							source_filter.AddFilterGroup(copied);
					}
					if (current_filter_ != null && !current_filter_.IsEmpty)
					{
						var copied = current_filter_.Copy();
						checkFilter4View(current_source.Value.Name, copied);
						if (source_filter == null)
							source_filter = copied;
						else
							source_filter.AddFilterGroup(copied);
					}
					// MaxChanged is stamped with the current time just before the view is fetched.
					current_source.Value.MaxChanged = DateTime.Now;
					// A null source_filter is passed through as is when no filter applies to this
					// source.
					current_source.Value.DataSource = manager_.GetView(current_source.Value.Name, source_filter);
					// Renaming must happen before the combination step so that the tables of all
					// sources carry the journal's column names.
					renameSourceColumns(current_source.Value);
				}
				// The container built by the getter registers one source, so its view is used
				// directly. With zero sources, combined_view stays null and dataSource_ becomes
				// null while the method still returns true.
				if (journalParametersContainer_.Sources.Count == 1)
					combined_view = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					// combine here!
					foreach (var source in journalParametersContainer_.Sources)
					{
						if (combined_view == null)
						{
							combined_view = source.Value.DataSource;
						}
						else
						{
							// DataTable.Merge with MissingSchemaAction.Add adds the later source's
							// rows into the first source's table and adds any columns that table
							// lacks; preserveChanges is false.
							combined_view.Table.Merge(source.Value.DataSource.Table, false, MissingSchemaAction.Add);
						}
					}
				}
				dataSource_ = combined_view;
				result = true;
			}
			catch (Exception ex)
			{
				// Any failure is only written to debug output. The method returns false and
				// dataSource_ keeps its previous value, and lastDataRead_ is put back to the
				// previous read time so the next refresh still sees the pending change.
				lastDataRead_ = previous_read;
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Renames view columns in a source's table to the RenamedName of the journal columns
		/// mapped to that source; columns that are not mapped, or are absent from the table, are
		/// left alone.
		/// </summary>
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			if (journal_source != null && journal_source.DataSource != null)
			{
				foreach (var column in journalParametersContainer_.Columns)
				{
					if (column.Value.ViewColumns.ContainsKey(journal_source.Name))
					{
						// The view column must exist in the loaded table before it is renamed,
						// because indexing Columns by a missing name would fail.
						if (journal_source.DataSource.Table.Columns.Contains(column.Value.ViewColumns[journal_source.Name].Name))
						{
							journal_source.DataSource.Table.Columns[column.Value.ViewColumns[journal_source.Name].Name].ColumnName =
							column.Value.ViewColumns[journal_source.Name].RenamedName;
						}
					}
				}
			}
		}
        /// <summary>
        /// Rewrites filter left-hand names in place from journal column keys to this view's column
        /// names. A trailing "_ID" marks a reference filter: "QUAVEVIA_Ref_ID" is looked up as
        /// "QUAVEVIA_Ref", and the suffix is put back after renaming. Names that are not journal
        /// columns are left as they are.
        /// </summary>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
			// The rewrite needs the container's column map; when the container is null the filter
			// is left untouched.
			if (journalParametersContainer_ != null)
			{
				foreach (var filter_item in copied.Filters)
				{
					string left_ref = filter_item.Left_value;
					bool is_ref = false;
					// Example: "QUAVEVIA_Ref_ID" is looked up as "QUAVEVIA_Ref"; its view column
					// has the same name, so the condition below is false and the filter keeps its
					// original name.
					if (left_ref.EndsWith("_ID"))
					{
						is_ref = true;
						left_ref = left_ref.Substring(0, left_ref.Length - "_ID".Length);
					}
					if (journalParametersContainer_.Columns.ContainsKey(left_ref))
					{
						var column = journalParametersContainer_.Columns[left_ref];
						if (column.ViewColumns.ContainsKey(view_name))
						{
							if (column.ViewColumns[view_name].Name != left_ref)
							{
								filter_item.Left_value = column.ViewColumns[view_name].Name;
								if (is_ref)
									filter_item.Left_value += "_ID";
							}
						}
					}
				}
				// Child groups are handled by recursion, so nested conditions are renamed to the
				// same view's columns.
				foreach (var child_group in copied.ChildGroups)
				{
					checkFilter4View(view_name, child_group);
				}
			}
		}
        /// <summary>
        /// Equivalent to a non-forced refresh: data is read only when none is loaded yet or
        /// IsNeedRefresh reports a change.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }

        public bool IsNeedRefresh
        {
					get
					{
						// Each read of this property runs a full status query through
						// GetJournalStatusInfo, one GetViewInfo call per source.
						var status = GetJournalStatusInfo();
						// A refresh is needed only when a source changed strictly after the last
						// read. A status other than succed is returned with its own Changed, and
						// the same comparison applies to it.
						if (status.Changed > lastDataRead_)
						{
							status = null;
							return true;
						}
						status = null;
						return false;
					}
        }

				
				/// <summary>
				/// Column captions are looked up here by keys of the form
				/// "journal_viewRALDEVIK_INFO_Otkaz_GENERATED_&lt;column&gt;.HeaderText".
				/// </summary>
				public System.Resources.ResourceManager JournalResourceManager
				{
					// The resource set belongs to this journal's own project namespace; column
					// keys missing from it produce a blank or failed lookup, which the container
					// getter turns into the literal caption.
					get { return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Otkaz_GENERATED.Properties.Resources.ResourceManager; }
				}
	}

}
