/*
 * Builds and caches the journal configuration for the viewWP2_FDApplication view, loads its rows
 * through the document manager, and reports whether those rows are stale. The
 * JournalParametersContainer getter creates the container on first use, with its columns, one
 * source and layout file paths, so manager_ and its SessionInfo must be set first.
 * GetJournalStatusInfo asks the manager for per-source counts and change times, and IsNeedRefresh
 * compares the latest change time with lastDataRead_. RefreshData merges the source, mandatory and
 * current filters for each source, reads the view, renames its columns and caches the result in
 * dataSource_. Setting CallerID re-points the code name and settings files at caller-specific
 * layouts.
 */
#region Подключения используемых классов

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using BELLERIA;
using BELLERIA.BLL.Common;

#endregion

namespace BELLERIA.BLL.Journal.journal_viewWP2_FDApplication
{
	// ================================================================================
	/// <summary>
	/// Панель представления АРМ - Приложения АРМ
	/// </summary>
	// ================================================================================
	public class JournalManager :  IBLLJournalManager
	{
		#region Данные
		// ------------------------------------------------------------------------
		protected IDocumentManager manager_ = null;
	
		/// <summary>
		/// Built lazily by the JournalParametersContainer getter; most methods read this field
		/// directly and depend on Init or that getter having filled it first.
		/// </summary>
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
	
		/// <summary>
		/// Layout helpers whose file names become the container's settings, extra-properties and
		/// filter-data files; both are rebuilt whenever the code name switches to a new caller
		/// suffix.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		protected string callerID_ = string.Empty;
	
		/// <summary>
		/// Filters set from outside; RefreshData and GetJournalStatusInfo copy them before
		/// combining, so the originals are not changed by added groups.
		/// </summary>
		protected IFDFilter current_filter_ = null;
		protected IFDFilter mandatonary_filter_ = null;

		protected DataView dataSource_ = null;

		protected bool was_first_load_ = false;
		protected bool initialized_ = false;

		/// <summary>
		/// Start time of the last successful read; MinValue means no read yet, so any reported
		/// change time counts as newer.
		/// </summary>
		protected DateTime lastDataRead_ = DateTime.MinValue;
  
		// ------------------------------------------------------------------------
		#endregion


		// ------------------------------------------------------------------------
		#region Свойства
		// ------------------------------------------------------------------------
		/// <summary>
		/// Менеджер документов
		/// </summary>
		public IDocumentManager Manager
		{
			get { return  manager_;}
			set { manager_ = value;}
		}


		// ------------------------------------------------------------------------
		/// <summary>
		/// Обязательный фильтр (задается из-вне).
		/// </summary>
		public IFDFilter MandatoryFilter
		{
			get { return mandatonary_filter_; }
			set { mandatonary_filter_ = value; }
		}


		// ------------------------------------------------------------------------
		/// <summary>
		/// Текущий фильтр (задается из-вне).
		/// </summary>
		public IFDFilter CurrentFilter
		{
			get { return current_filter_; }
			set { current_filter_ = value; }
		}
		//-------------------------------------------------------------------------
		/// <summary> 
		/// Инициализация 
		/// </summary>
		protected void Init()
		{
			// Reading the property builds the container on first use, so this check is what
			// triggers construction; initialized_ stays false only if the getter returns null.
			if (JournalParametersContainer != null) 
				initialized_ = true;
		}
		// ------------------------------------------------------------------------
		/// <summary>
		/// Последние данные прочитаны
		/// </summary>
		public DateTime LastDataRead 
		{
			get { return lastDataRead_; }
			set { lastDataRead_ = value; }
		}


		// ========================================================================
		public string CallerID
		{
			get { return callerID_; }
			set 
			{ 
				callerID_ = value;
				// The container getter already uses the new callerID_, so on a first build the
				// code name ends with the suffix and nothing is rebuilt. With an existing
				// container for caller "B", setting "A" fails this suffix test and moves the
				// layouts and settings files to the "_A" names.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = 
						"journal_viewWP2_FDApplication" + "_" + callerID_;
						
					layoutHelper_ = null;
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, 
						"journal_viewWP2_FDApplication" + "_" + callerID_, 
						string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
						
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, 
						"journal_viewWP2_FDApplication" + "_" + callerID_,
						string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
						
					// Settings paths are copied from the freshly built helpers so the container
					// reads and writes the new caller's layout files.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}


		// ========================================================================
		public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			get 
			{
				// After the first build, or after a value is assigned through the setter, the
				// cached container is returned unchanged.
				if (journalParametersContainer_ != null)
					return journalParametersContainer_;
				
				// Both helpers are named from the current callerID_, so an empty ID yields
				// "journal_viewWP2_FDApplication_".
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, 
					"journal_viewWP2_FDApplication" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, 
					"journal_viewWP2_FDApplication" + "_" + callerID_, 
					string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				string materialization;
				materialization = "FDWorkPlace";
				// The container is created with the document manager and the "FDWorkPlace" string;
				// every Allow flag below is then turned off.
				journalParametersContainer_ = 
					new FDBLLJournalParametersContainer(manager_, materialization);

				journalParametersContainer_.AllowAdd		 = false;
				journalParametersContainer_.AllowOpen		 = false;
				journalParametersContainer_.AllowEdit		 = false;
				journalParametersContainer_.AllowDelete		 = false;
				journalParametersContainer_.AllowAction		 = false;
				journalParametersContainer_.AllowFilter		 = false;
				journalParametersContainer_.AllowReport		 = false;
				journalParametersContainer_.AllowSearch		 = false;
				journalParametersContainer_.AllowSettings	 = false;
				journalParametersContainer_.AllowDrop		 = false;
				journalParametersContainer_.AllowRefresh	 = false;

				// Same code-name pattern that the CallerID setter tests with EndsWith.
				journalParametersContainer_.CodeName = 
					"journal_viewWP2_FDApplication" + "_" + callerID_;
				
				journalParametersContainer_.JournalName = "Приложения АРМ";
				
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = 
					layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = 
					layoutHelper_FilterData_.FileName;

				IFDJournalParameterColumn column = null;
				string field_name = string.Empty;
				
				#region Колонки журнала
						
				field_name = string.Empty;
				// Looks up the localized header by resource key and falls back to the Russian text
				// when the result is blank; any resource exception is swallowed, leaving the
				// fallback or empty value.
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_ShowInWP.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Отображать в меню";
					}
				}catch{}
				// Registers a journal column by key and caption; this one uses FieldEnum with an
				// EnumName attribute of Boolean, as IsSystemApplication does below.
				column = journalParametersContainer_.AddJournalColumn(
					"ShowInWP", "Отображать в меню", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet ("EnumName", "Boolean");
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_Sequence.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "№ п/п";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"Sequence", "№ п/п", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_FDApplicationRef.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Приложение";
					}
				}catch{}
				// Reference columns use GalbeTec with a DocumentTypeName attribute naming the
				// referenced document type, here FDApplication.
				column = journalParametersContainer_.AddJournalColumn(
					"FDApplicationRef", "Приложение", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				column.CustomAttributeSet ("DocumentTypeName", "FDApplication");
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_VersionMinor.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Версия - минорная";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"VersionMinor", "Версия - минорная", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_VersionRevision.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Версия - ревизия";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"VersionRevision", "Версия - ревизия", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_BaseNameSpace.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Базовое пространство имён";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"BaseNameSpace", "Базовое пространство имён", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_AWPActionsRef.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Описание меню";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"AWPActionsRef", "Описание меню", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				// Same reference setup as FDApplicationRef, pointing at the ActionsAWPBuilder
				// document type.
				column.CustomAttributeSet ("DocumentTypeName", "ActionsAWPBuilder");
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_VersionBuild.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Версия - билд";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"VersionBuild", "Версия - билд", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_Name.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Название";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"Name", "Название", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_Caption.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Заголовок";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"Caption", "Заголовок", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_VersionMajor.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Версия - основная";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"VersionMajor", "Версия - основная", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
				
				field_name = string.Empty;
				try{field_name = 
					JournalResourceManager.GetString(
						"journal_viewWP2_FDApplication_IsSystemApplication.HeaderText");
					if (string.IsNullOrWhiteSpace(field_name)){
				    field_name = "Системное приложение";
					}
				}catch{}
				column = journalParametersContainer_.AddJournalColumn(
					"IsSystemApplication", "Системное приложение", 
					ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				column.CustomAttributeSet ("EnumName", "Boolean");
				#endregion
				
				#region Источник данных журнала
				
				IFDFilter filter_journal_source = null;
				// The single data source is registered with a null filter, so in RefreshData only
				// its MandatoryFilter, if any, and the external filters narrow it.
				journalParametersContainer_.AddSource("viewWP2_FDApplication", filter_journal_source);
				
				// Every journal column maps to the view column of the same name;
				// renameSourceColumns and checkFilter4View look up these mappings by source name.
				journalParametersContainer_.AddViewColumn("ShowInWP", "viewWP2_FDApplication", "ShowInWP");
				journalParametersContainer_.AddViewColumn("Sequence", "viewWP2_FDApplication", "Sequence");
				journalParametersContainer_.AddViewColumn("FDApplicationRef", "viewWP2_FDApplication", "FDApplicationRef");
				journalParametersContainer_.AddViewColumn("VersionMinor", "viewWP2_FDApplication", "VersionMinor");
				journalParametersContainer_.AddViewColumn("VersionRevision", "viewWP2_FDApplication", "VersionRevision");
				journalParametersContainer_.AddViewColumn("BaseNameSpace", "viewWP2_FDApplication", "BaseNameSpace");
				journalParametersContainer_.AddViewColumn("AWPActionsRef", "viewWP2_FDApplication", "AWPActionsRef");
				journalParametersContainer_.AddViewColumn("VersionBuild", "viewWP2_FDApplication", "VersionBuild");
				journalParametersContainer_.AddViewColumn("Name", "viewWP2_FDApplication", "Name");
				journalParametersContainer_.AddViewColumn("Caption", "viewWP2_FDApplication", "Caption");
				journalParametersContainer_.AddViewColumn("VersionMajor", "viewWP2_FDApplication", "VersionMajor");
				journalParametersContainer_.AddViewColumn("IsSystemApplication", "viewWP2_FDApplication", "IsSystemApplication");
				
				#endregion
						
				return journalParametersContainer_;
			}
			set 
			{ 
				journalParametersContainer_ = value;
			}
		}
		// ------------------------------------------------------------------------
		#endregion
		

		// ------------------------------------------------------------------------
		#region Конструкторы
		// ------------------------------------------------------------------------
		/// <summary>
		/// JournalManager
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		public JournalManager(IDocumentManager manager)
		{
			// The manager is needed by the container getter, for SessionInfo.PathLayouts, and by
			// every data read.
			manager_ = manager;
		}
		// ------------------------------------------------------------------------
		#endregion

		#region Реализация IJournalManager
		// ------------------------------------------------------------------------
		/// <summary>
		/// Получить статус данных журнала
		/// </summary>
		public IViewStatusInfo GetJournalStatusInfo()
		{
			// Starts as failed with a count of zero; with no sources the loop never runs and this
			// failed result is returned.
			ViewStatusInfo result = new ViewStatusInfo();
			result.StatusInfo = ViewStatusInfo_enum.failed;
			result.Count = 0;

			if (!initialized_) Init();
			if (!initialized_) return result;
			
			// This combination uses only each source's MandatoryFilter, not its Filter, and keeps
			// column names as given.
			foreach (KeyValuePair<string, IFDJournalParameterSource> source in 
				JournalParametersContainer.Sources)
			{
				IFDFilter filter = null;

				if (source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
				{
					// Filters are copied before combining so that AddFilterGroup does not alter
					// the shared source or external filters.
					filter = mandatonary_filter_.Copy();
				}
				else if (source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
				{
					filter = source.Value.MandatoryFilter.Copy();
				}
				else  if (source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
				{
					filter = source.Value.MandatoryFilter.Copy();
					filter.AddFilterGroup (mandatonary_filter_);
				}
				
				// The current filter becomes the whole filter when nothing mandatory applies,
				// otherwise it is added as a group; with all three null the view is queried
				// unfiltered.
				if (filter == null && current_filter_ != null)
				{
					filter = current_filter_.Copy();
				}
				else if (filter != null && current_filter_ != null)
				{
					filter.AddFilterGroup(current_filter_);
				}
				
				IViewStatusInfo info = manager_.GetViewInfo(source.Key, filter);
				// The first source that does not report success ends the loop, and its info is
				// returned in place of the partial totals.
				if (info.StatusInfo != ViewStatusInfo_enum.succed) { return info; }
				
				// Counts add up across sources and Changed keeps the latest time, e.g. counts 3
				// and 5 with changes at 10:00 and 10:05 give 8 and 10:05.
				result.Count += info.Count;
				
				if (result.Changed < info.Changed)
				{
					result.Changed = info.Changed;
				}
				
				result.StatusInfo = info.StatusInfo;
			}
			
			return result;
		}
		// ------------------------------------------------------------------------
		/// <summary>
		/// Получить результат последнего запроса
		/// </summary>
		public DataView DataSource
		{
			get 
			{
				// Loads on first access through RefreshData(false); returns null when the
				// container cannot be built and stays null if that first read fails.
				if (!initialized_) Init();
				if (!initialized_) return null;

				if (dataSource_== null)
					RefreshData(false);
				
				return dataSource_;
			}
		}

		// ------------------------------------------------------------------------
		/// <summary>
		/// Обновить данные
		/// Если force == true - обновить любой ценой
		/// </summary>
		/// <param name="force">force</param>
		/// <returns>true, если всё прошло успешно</returns>
		public bool RefreshData(bool force)
		{
			bool result = false;
			DataView first_view = null;

			if (!initialized_) Init();
			if (!initialized_) return result;
			
			// Without force the cached view is kept unless IsNeedRefresh, which queries the
			// manager for status, reports a newer change.
			if (!force)
			{
				if (dataSource_ != null && !IsNeedRefresh)
					return true;
			}
			
			try
			{
				// Taken before any view is read, so changes made during the read are newer than
				// lastDataRead_ and trigger the next refresh.
				DateTime readStart = DateTime.Now;
				
				foreach (KeyValuePair<string, IFDJournalParameterSource> journal_source in 
					journalParametersContainer_.Sources)
				{
					IFDFilter filter = null;
					
					// только если ни кто не создал для источника
					bool only_null_view = (journal_source.Value.DataSource == null);
					
					// The source's own mandatory filter and filter are combined into a new
					// FDFilter only when at least one is non-empty; if that still ends empty,
					// filter falls back to null.
					if (
							(journal_source.Value.Filter != null && !journal_source.Value.Filter.IsEmpty)
							|| 
							(journal_source.Value.MandatoryFilter != null && !journal_source.Value.MandatoryFilter.IsEmpty)
						 )
					{
						filter = new FDFilter();
						
						if (journal_source.Value.MandatoryFilter != null &&
							!journal_source.Value.MandatoryFilter.IsEmpty)
							filter.AddFilterGroup(journal_source.Value.MandatoryFilter);
							
						if (journal_source.Value.Filter != null &&
							!journal_source.Value.Filter.IsEmpty)
							filter.AddFilterGroup(journal_source.Value.Filter);
							
						if (filter.IsEmpty)
							filter = null;
					}
					
					// The external mandatory filter is copied and its column names translated to
					// this view's names before being used alone or added as a group.
					if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
					{
						IFDFilter copied = mandatonary_filter_.Copy();

						checkFilter4View(journal_source.Value.Name, copied);

						if (filter == null)
							filter = copied;
						else
						filter.AddFilterGroup (copied);
					}
					
					// The current filter is added last in the same way, so the final filter is
					// source filters, then mandatory, then current.
					if (current_filter_ != null && !current_filter_.IsEmpty)
					{
						IFDFilter copied = current_filter_.Copy();
						checkFilter4View(journal_source.Value.Name, copied);

						if (filter == null)
							filter = copied;
						else
							filter.AddFilterGroup (copied);
					}
					
					journal_source.Value.MaxChanged = DateTime.Now;
					// Each source stores its own freshly read view, whose columns are then renamed
					// to the journal's names.
					journal_source.Value.DataSource = manager_.GetView (journal_source.Value.Name, filter);
					
					renameSourceColumns(journal_source.Value);
				}
					
				// One source is used as is; with several, the rest are merged into the first
				// view's table in place, adding any missing columns and overwriting rather than
				// preserving its pending changes.
				if (journalParametersContainer_.Sources.Count == 1)
					first_view = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					foreach (KeyValuePair<string, IFDJournalParameterSource> journal_source in journalParametersContainer_.Sources)
					{
						if (first_view == null)
						{
							first_view = journal_source.Value.DataSource;
						}
						else
						{
							first_view.Table.Merge (journal_source.Value.DataSource.Table, false, MissingSchemaAction.Add);
						}
					}
				}

				// Cache and read time change only after every source has been read and merged.
				dataSource_ = first_view;
				lastDataRead_ = readStart;
				result = true;
			}
			catch (Exception ex)
			{
				// Any failure is only written to debug output and false is returned; dataSource_
				// and lastDataRead_ keep their old values, though sources read before the failure
				// already hold new views.
				System.Diagnostics.Debug.WriteLine (ex.Message);
			}

			return result;
		}

		// ------------------------------------------------------------------------
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			// Renames, for this source, each view column that exists in the table to the
			// RenamedName of its mapping; columns without a mapping keep their names.
			if (journal_source != null && journal_source.DataSource != null)
			{
				foreach(KeyValuePair<string, IFDJournalParameterColumn> column in journalParametersContainer_.Columns)
				{
					if (column.Value.ViewColumns.ContainsKey(journal_source.Name))
					{
						if (journal_source.DataSource.Table.Columns.Contains(column.Value.ViewColumns[journal_source.Name].Name))
						{
							// A DataColumn rename clashing with another column's name throws,
							// which RefreshData's catch turns into a false result.
							journal_source.DataSource.Table.Columns[column.Value.ViewColumns[journal_source.Name].Name].ColumnName 
								= column.Value.ViewColumns[journal_source.Name].RenamedName;
						}
					}
				}
			}
		}
		
		// ------------------------------------------------------------------------
		protected void checkFilter4View(string view_name, IFDFilterGroup copied)
		{
			// Rewrites filter items in place, so it must receive a copy; it does nothing if the
			// container has not been built.
			if (journalParametersContainer_ != null)
			{
				foreach(IFDFilterItem filter_item in copied.Filters)
				{
					string column_name = filter_item.Left_value;
					
					bool _id = false;
					// A trailing "_ID" is stripped for the lookup and restored after, e.g.
					// "FDApplicationRef_ID" is looked up as "FDApplicationRef" and rewritten to
					// the mapped view name plus "_ID".
					if (column_name.EndsWith("_ID"))
					{
						_id = true;
						column_name = column_name.Substring(0, column_name.Length - "_ID".Length);
					}
					
					if(
							journalParametersContainer_.Columns.ContainsKey(column_name) && 
							journalParametersContainer_.Columns[column_name].ViewColumns.ContainsKey(view_name)
						 )
					{
						// Items are changed only when the mapped view column name differs; in this
						// journal every mapping keeps the same name, so no item is rewritten here.
						if (journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name != column_name)
						{
							filter_item.Left_value = journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name;
							
							if (_id) filter_item.Left_value += "_ID";
						}
					}
				}
				
				// Child groups are walked recursively so nested conditions get the same
				// translation.
				foreach(IFDFilterGroup child_filter_grp in copied.ChildGroups)
				{
					checkFilter4View(view_name, child_filter_grp);
				}
			}
		}
		

		// ------------------------------------------------------------------------
		/// <summary>
		/// Обновить данные
		/// </summary>
		public bool RefreshData()
		{ return RefreshData(false); }
		// ------------------------------------------------------------------------
		/// <summary>
		/// Нужно ли обновлять данные
		/// </summary>
		public bool IsNeedRefresh
		{
			get 
			{ 
				// Each call queries the manager for every source; a change time later than the
				// last successful read means the cached view is stale.
				IViewStatusInfo info_status = GetJournalStatusInfo();
				if (info_status.Changed > lastDataRead_)
				{
					info_status = null;
					return true;
				}
				info_status = null;
				return false;
			}
		}
		#endregion
		// ===============================================
		/// <summary>
		/// Ресурс для работы с локализацией
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			// Resources compiled into this journal's assembly, keyed as
			// "journal_viewWP2_FDApplication_<column>.HeaderText" for the column headers.
			get { return BELLERIA.BLL.Journal.journal_viewWP2_FDApplication.Properties.Resources.ResourceManager; }
		}
		// ===============================================
	}
}
