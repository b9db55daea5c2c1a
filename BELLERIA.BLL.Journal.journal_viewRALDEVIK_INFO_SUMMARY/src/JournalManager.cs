/*
 * Sets up a read-only journal over one database view and loads, filters and caches that view's
 * rows for display. Each public entry point first runs Init, which succeeds once the
 * JournalParametersContainer getter has built the container; that getter needs manager_ and its
 * SessionInfo to place the layout files. RefreshData builds a combined filter for each source,
 * asks manager_ for the view, renames its columns to journal names and merges the tables into
 * dataSource_. IsNeedRefresh compares the newest change time from GetJournalStatusInfo with
 * lastDataRead_, and non-forced refreshes rely on it to decide whether to read again.
 */
using System.Linq;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_SUMMARY
{
	
	public class JournalManager : IBLLJournalManager
	{		
		
		/// <summary>
		/// Used for view queries (GetView, GetViewInfo), for the layout path in SessionInfo and to
		/// build the container, so it must be set before the container is first read.
		/// </summary>
		protected IDocumentManager manager_ = null;
		/// <summary>
		/// Built on the first read of JournalParametersContainer and kept for the life of this
		/// instance unless the setter replaces it.
		/// </summary>
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
		/// <summary>
		/// Their file names become the container's SettingsFile, SettingsFilterFile and
		/// SettingsFilterDataFile, and both are rebuilt when the caller suffix changes.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
		
		/// <summary>
		/// Appended after an underscore to the code name and layout name, so each caller gets its
		/// own settings files; left empty, the names end in a bare underscore.
		/// </summary>
		protected string callerID_ = string.Empty;
		
		/// <summary>
		/// Both filters are added to every source's query when non-empty, always through Copy(), so
		/// a refresh leaves the stored objects unchanged.
		/// </summary>
		protected BELLERIA.IFDFilter current_filter_ = null;
		protected BELLERIA.IFDFilter mandatonary_filter_ = null;
		
		/// <summary>
		/// Result of the last successful RefreshData; null until the first successful load.
		/// </summary>
		protected System.Data.DataView dataSource_ = null;
		protected bool was_first_load_ = false;
		protected bool initialized_ = false;
		
		/// <summary>
		/// Start time of the last successful read. MinValue means nothing has been read yet, so any
		/// later change time makes IsNeedRefresh true.
		/// </summary>
		protected System.DateTime lastDataRead_ = System.DateTime.MinValue;

		/// <summary>
		/// Only stores the manager; the container, layout helpers and data are created on first
		/// use.
		/// </summary>
		public JournalManager(IDocumentManager manager)
		{
			manager_ = manager;
		}

		/// <summary>
		/// A new manager is used by later GetView and GetViewInfo calls and by any container or
		/// layout helper built afterwards; an existing container is kept.
		/// </summary>
		public IDocumentManager Manager
		{
			set { manager_ = value; }
			get { return manager_; }
		}

		/// <summary>
		/// Setting a filter does not clear dataSource_, so it reaches the data only through
		/// RefreshData(true) or once IsNeedRefresh reports a change.
		/// </summary>
		public BELLERIA.IFDFilter MandatoryFilter
		{
			set { mandatonary_filter_ = value;  }
			get { return mandatonary_filter_; }
		}

		/// <summary>
		/// Like MandatoryFilter, a new value takes effect only at the next actual reload.
		/// </summary>
		public BELLERIA.IFDFilter CurrentFilter
		{
			set { current_filter_ = value; }
			get { return current_filter_; }
		}

		/// <summary>
		/// Adds up Count over all sources and keeps the latest Changed. Example: sources reporting
		/// 3 rows changed at 10:00 and 5 rows changed at 11:00 give Count 8, Changed 11:00 and
		/// status succed. With no sources the loop never runs, so the result stays unsupported with
		/// Count 0.
		/// </summary>
		public IViewStatusInfo GetJournalStatusInfo()
		{
			BELLERIA.BLL.Common.ViewStatusInfo ret_info = new BELLERIA.BLL.Common.ViewStatusInfo();

			ret_info.StatusInfo = ViewStatusInfo_enum.unsupported;
			ret_info.Count = 0;

			// Init runs lazily here, and if no parameters container can be obtained the status
			// stays unsupported with a count of zero.
			if (!initialized_)
				Init();

			if (!initialized_)
				return ret_info;

			foreach(System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> s in JournalParametersContainer.Sources)
			{				
				// Starts from the source's MandatoryFilter and this manager's mandatory filter,
				// whichever exist, with the manager's filter added as a group to a copy of the
				// source's; if neither exists the value stays null.
				BELLERIA.IFDFilter filter_4_call = null;
				
				if((s.Value.MandatoryFilter == null) && (mandatonary_filter_ != null))
				{
					filter_4_call = mandatonary_filter_.Copy();
				}
				else if((s.Value.MandatoryFilter != null) && (mandatonary_filter_ == null))
				{
					filter_4_call = s.Value.MandatoryFilter.Copy();
				}
				else if((s.Value.MandatoryFilter != null) && (mandatonary_filter_ != null))
				{
					filter_4_call = s.Value.MandatoryFilter.Copy();
					filter_4_call.AddFilterGroup(mandatonary_filter_);
				} 			

				// The current filter is then added as one more group, or used alone as a copy;
				// with all three filters null, GetViewInfo receives null.
				if((filter_4_call == null) && (current_filter_ != null))
				{
					filter_4_call = current_filter_.Copy();
				}
				else if((filter_4_call != null) && (current_filter_ != null))
				{
					filter_4_call.AddFilterGroup(current_filter_);
				} 			

				IViewStatusInfo tmp_stat_info = manager_.GetViewInfo(s.Key, filter_4_call);
				
				// The first source that does not report succed ends the loop, and its status is
				// returned in place of the partial totals.
				if(tmp_stat_info.StatusInfo != ViewStatusInfo_enum.succed)
				{
					return tmp_stat_info;
				}

				// Only reached for succed, so the StatusInfo set below is always succed.
				ret_info.Count += tmp_stat_info.Count;

				if (ret_info.Changed < tmp_stat_info.Changed)
				{
					ret_info.Changed = tmp_stat_info.Changed;
				}

				ret_info.StatusInfo = tmp_stat_info.StatusInfo;
			}

			return ret_info;
		}

		/// <summary>
		/// Since the container getter builds a container whenever none is set, this fails only if
		/// that getter throws, and the exception then reaches the caller. initialized_ is never
		/// reset to false.
		/// </summary>
		protected void Init()
		{
			if (JournalParametersContainer != null)
				initialized_ = true;
		}

		/// <summary>
		/// The first read triggers a non-forced refresh; later reads return the cached view without
		/// checking for changes. If the load fails, null is returned and the next read tries again.
		/// </summary>
		public System.Data.DataView DataSource
		{
			get 
			{
				if (!initialized_)
					Init();

				if (!initialized_)
					return null;

				if (dataSource_ == null)
					RefreshData(false);
				
				return dataSource_; 
			}
		}

		/// <summary>
		/// Setting an earlier time makes IsNeedRefresh report changes made after it;
		/// DateTime.MaxValue stops non-forced reloads, since no Changed value can exceed it.
		/// </summary>
		public System.DateTime LastDataRead
		{
			set { lastDataRead_ = value; }
			get { return lastDataRead_; }
		}

		public string CallerID
		{
			set 
			{ 
				// Assigned first so that a container built by the getter below already carries the
				// new suffix and the EndsWith test passes without a rebuild. Example: setting "A"
				// on a new instance gives a CodeName ending in "_A".
				callerID_ = value;

				// An existing container with another suffix gets the new code name, new layout
				// helpers and the three settings file names repointed; data already loaded is not
				// reloaded.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_;
					layoutHelper_ = null;
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
			        layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
			get { return callerID_; }
		}

		/// <summary>
		/// Returns true when data is loaded or the cache is still current, and false when init or
		/// any view read fails.
		/// </summary>
		public bool RefreshData(bool force)
		{
			bool ret = false;
			System.Data.DataView ret_source = null;

			if (!initialized_)
				Init();

			if (!initialized_)
				return false;

			// Without force, the cached view is kept unless IsNeedRefresh reports a change after
			// lastDataRead_; that check queries the status of every source. force skips the check
			// and always rereads.
			if (!force)
				if ((dataSource_ != null)  && (!IsNeedRefresh))
					return true;

			try
			{				
				// Taken before reading, so a change made while views load is newer than
				// lastDataRead_ and triggers the next non-forced reload.
				System.DateTime readStart = System.DateTime.Now;

				foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> s in journalParametersContainer_.Sources)
				{					
					BELLERIA.IFDFilter filter_4_call = null;

					bool was_null = s.Value.DataSource == null;
					
					// The source's own mandatory filter and filter go into a new FDFilter as
					// separate groups, mandatory first; null or empty ones are skipped, and an
					// empty result becomes null.
					if (((s.Value.Filter != null) && (!s.Value.Filter.IsEmpty)) ||
					   ((s.Value.MandatoryFilter != null) && (!s.Value.MandatoryFilter.IsEmpty)))
					{
						filter_4_call = new BELLERIA.BLL.Common.FDFilter();
						
						if ((s.Value.MandatoryFilter != null) && (!s.Value.MandatoryFilter.IsEmpty))
							filter_4_call.AddFilterGroup(s.Value.MandatoryFilter);
						if ((s.Value.Filter != null) && (!s.Value.Filter.IsEmpty))
							filter_4_call.AddFilterGroup(s.Value.Filter);
						if (filter_4_call.IsEmpty)
							filter_4_call = null;
					}

					// The copied filter is translated to this view's column names; translation
					// changes only the copy, so the stored filter keeps journal names for the next
					// source. Example: source mandatory M, source filter F, mandatory X and
					// current C give the view the groups M, F, X', C'.
					if ((mandatonary_filter_ != null) && (!mandatonary_filter_.IsEmpty))
					{
						BELLERIA.IFDFilter copied = mandatonary_filter_.Copy();
						checkFilter4View(s.Value.Name, copied);
						
						if(filter_4_call == null)
							filter_4_call = copied;
						else
							filter_4_call.AddFilterGroup(copied);
					}

					if ((current_filter_ != null) && (!current_filter_.IsEmpty))
					{
						BELLERIA.IFDFilter copied = current_filter_.Copy();						
						checkFilter4View(s.Value.Name, copied);						

						if (filter_4_call == null)
							filter_4_call = copied;
						else
							filter_4_call.AddFilterGroup(copied);
					}
					
					// Set just before the query for this source.
					s.Value.MaxChanged = System.DateTime.Now;
					// An exception here leaves earlier sources holding new data while dataSource_
					// and lastDataRead_ keep their old values, because those are assigned only
					// after the loops.
					s.Value.DataSource = manager_.GetView(s.Value.Name, filter_4_call);

					// Done before merging so that tables from different views line up by journal
					// column name.
					renameSourceColumns(s.Value);
				}
				

				// One source is used as is. With several, each later table is merged into the
				// first source's DataTable, which is modified in place; missing columns are added,
				// and rows are matched by primary key where the table defines one.
				if (journalParametersContainer_.Sources.Count == 1)
					ret_source = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> s in journalParametersContainer_.Sources)
					{
						if (ret_source == null)
							ret_source = s.Value.DataSource;
						else
						{
							ret_source.Table.Merge(s.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
						}
					}
				}
				
				// Cache and read time change together, only after every source has loaded.
				dataSource_ = ret_source;
				lastDataRead_ = readStart;

				ret = true; 
			}
			catch (System.Exception ex)
			{
				// The failure goes to debug output only; callers see it as a false result, or on
				// first load as a null DataSource.
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}


			return ret;
		}
		
		/// <summary>
		/// For each journal column mapped to this source's view, renames the loaded table column
		/// from its view name to RenamedName. A null source or null data is skipped.
		/// </summary>
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			if ((journal_source != null) && (journal_source.DataSource != null))
			{
				foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterColumn> column in journalParametersContainer_.Columns)
				{
					if (column.Value.ViewColumns.ContainsKey(journal_source.Name))
					{
						// View columns missing from the loaded table are skipped. A rename to a
						// name the table already uses throws, and RefreshData's catch handles it.
						if (journal_source.DataSource.Table.Columns.Contains(column.Value.ViewColumns[journal_source.Name].Name))
						{
							journal_source.DataSource.Table.Columns[column.Value.ViewColumns[journal_source.Name].Name].ColumnName = column.Value.ViewColumns[journal_source.Name].RenamedName;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Rewrites the left-hand field names of a filter group, and of every nested group, from
		/// journal column names to the names used by view_name, keeping an "_ID" suffix. Nothing
		/// changes when there is no container.
		/// </summary>
		protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
		{
			if (journalParametersContainer_ != null)
			{
				foreach (BELLERIA.IFDFilterItem item in copied.Filters)
				{
					string item_name = item.Left_value;
					bool has_ID = false;

					// Example: item "Foo_ID" is looked up as journal column "Foo"; if view_name
					// maps it to "Bar", the item becomes "Bar_ID".
					if (item_name.EndsWith("_ID"))
					{
						has_ID = true;
						item_name = item_name.Substring(0, item_name.Length - "_ID".Length);
					}

					// Only items whose base name is a journal column mapped to this view are
					// changed; other items and same-name mappings stay as they are.
					if (journalParametersContainer_.Columns.ContainsKey(item_name) && journalParametersContainer_.Columns[item_name].ViewColumns.ContainsKey(view_name))
					{						
						if (journalParametersContainer_.Columns[item_name].ViewColumns[view_name].Name != item_name)
						{							
							item.Left_value = journalParametersContainer_.Columns[item_name].ViewColumns[view_name].Name;
							if (has_ID)
								item.Left_value += "_ID";
						}
					}					
				}

				// Recursion covers nested groups at any depth, so grouped conditions are
				// translated as well.
				foreach (BELLERIA.IFDFilterGroup child in copied.ChildGroups)
				{
					checkFilter4View(view_name, child);
				}
			}
		}

		#region 'Proc & helper' methods

		/// <summary>
		/// Same as RefreshData(false): reads only when nothing is cached or a change is reported.
		/// </summary>
		public bool RefreshData()
		{
			return RefreshData(false);
		}

		/// <returns>
		/// Признак необходимости обновить данные журнала
		/// (изменялись объекты, входящие в представление(я), используемые журналом)
		/// </returns>
        public bool IsNeedRefresh
        {
            get
            {
                // If a source reports a status other than succed, GetJournalStatusInfo returns
                // that source's info, and its Changed decides the result.
                IViewStatusInfo infoAboutViewObjects = GetJournalStatusInfo();

                if (infoAboutViewObjects.Changed > lastDataRead_)
                {
                    infoAboutViewObjects = null;
                    return true;
            }
                else
                {
                    infoAboutViewObjects = null;
                    return false;
                }
            }
        }
		#endregion

		#region Методы, стандартизированные для всех объектов журналов.

		/// <summary>
		/// Resources of this assembly, used for column header texts.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
						get
			{
				return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_SUMMARY.Properties.Resources.ResourceManager;
			}
		}

		public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			set 
			{
				journalParametersContainer_ = value;
			}
			get 
			{
				// A container passed to the setter or built earlier is returned unchanged, so the
				// setup below runs at most once per instance.
				if (journalParametersContainer_ != null)
					return journalParametersContainer_;

				// The layout name uses callerID_ as it is at this moment; a later CallerID change
				// rebuilds these helpers.
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
			    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				
				string defaultSourceName = string.Empty;
				//Инициализация создаваемого объекта.
			
defaultSourceName = "RALDEVIK";
				

				
				// Built with the default source name set just above, then configured step by step;
				// the order matters because later steps add columns and sources to this object.
				journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, defaultSourceName);

				

				// Each permission flag below is turned off.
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
				
				
				// Same suffix scheme as the CallerID setter, so its EndsWith test matches a
				// container built here.
				journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_SUMMARY_" + callerID_;
				journalParametersContainer_.JournalName = @"Медико-экономический отчёт";
				
				// Ties the container's stored settings, filter settings and filter data to files
				// in the session's layout path.
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
							
				
				IFDJournalParameterColumn tmp_column = null;
				
				string column_name = string.Empty;
				
try
{
// Header text is read under a key built from the code name and column name; a blank value falls
// back to the literal, and any exception is ignored so a missing resource never stops setup.
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_QUAVEVIA_Ref.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Медицинская организация";
}
}
catch
{
}

				// Adds the column with its header text, sort type, DbType and field type; the
				// returned column receives the custom attributes that follow.
				tmp_column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", @"Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				
				// Tells this column which document type its reference values belong to.
				tmp_column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_CreatedBy.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Создал";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("CreatedBy", @"Создал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				
				// Columns of this field type also carry a row type name next to the document type.
				tmp_column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				
				tmp_column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ApproverRef.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Текущее утверждение";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("ApproverRef", @"Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				
				tmp_column.CustomAttributeSet("DocumentTypeName", "STDAccount");
				
				tmp_column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Year.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Год";
}
}
catch
{
}

				// Year and WeekNumber sort as numbers, and the date columns sort as dates; the
				// other columns sort as strings.
				tmp_column = journalParametersContainer_.AddJournalColumn("Year", @"Год", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSummary.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Сводный отчёт";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsSummary", @"Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				// Names the enumeration whose values this column shows; several flag columns below
				// share it.
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_PrivoNexRef.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Отчёт (шаблон)";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", @"Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				
				tmp_column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_FinishedDT.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Дата и время завершения";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("FinishedDT", @"Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Quarter.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Квартал";
}
}
catch
{
}

				// The same pattern with a different enumeration name.
				tmp_column = journalParametersContainer_.AddJournalColumn("Quarter", @"Квартал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Quarter");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_Month.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Месяц";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("Month", @"Месяц", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Months");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_CreatedDT.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Дата и время создания";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("CreatedDT", @"Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSigned.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Подписан";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsSigned", @"Подписан", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_DateOn.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Дата отчётности";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("DateOn", @"Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsDelegated.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Для подведомственной организации";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsDelegated", @"Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ReportType.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Тип периода отчётности";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("ReportType", @"Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "RaldeVikInterval");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_DelegateApproverDRAROLIO.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Утверждающая организация";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", @"Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
				
				tmp_column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_ReportTypeRef.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Тип отчёта";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", @"Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				
				tmp_column.CustomAttributeSet("DocumentTypeName", "SELTARA");
				
				tmp_column.CustomAttributeSet("RowTypeName", "SELTARA");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsYearSummary.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Дополнительный годовой отчёт";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsYearSummary", @"Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_TagComment.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Примечание";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("TagComment", @"Примечание", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsSubSummary.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Является сборным с подведомственных";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsSubSummary", @"Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_IsCalculated.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Расчётная форма";
}
}
catch
{
}

				tmp_column = journalParametersContainer_.AddJournalColumn("IsCalculated", @"Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				
				tmp_column.CustomAttributeSet("EnumName", "Boolean");
				
				
try
{
column_name = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_SUMMARY_WeekNumber.HeaderText");
if (string.IsNullOrWhiteSpace(column_name))
{
column_name = @"Неделя №";
}
}
catch
{
}

				// Last column; like Year it holds Int64 values and sorts as numbers.
				tmp_column = journalParametersContainer_.AddJournalColumn("WeekNumber", @"Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
			
							//Добавление колонок журнала закончено.
			
				
				IFDFilter filter_js = null;

				
				// All journal columns come from the single view viewRALDEVIK_INFO, so
				// RefreshData returns that view directly and nothing is merged.
				journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter_js);
				// Each mapping links a journal column to a column of the view; renameSourceColumns
				// and checkFilter4View look these mappings up by view name.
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
				// After the last mapping the container is complete and is kept in
				// journalParametersContainer_ for every later call.
				journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
				
				//Инициализация источников журнала завершена.
				
				return journalParametersContainer_;
			}
		}

		
		#endregion		
	}
}
