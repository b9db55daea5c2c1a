/*
 * Defines a read-only journal over the single view "viewSTDScheduleMain" and supplies its rows
 * through the document manager. The JournalParametersContainer getter builds the column and source
 * definition lazily, on first access. Init, which RefreshData, DataSource and GetJournalStatusInfo
 * run first, triggers that build. RefreshData combines the mandatory and current filters for each
 * source, reads the view, renames columns and caches the result in dataSource_. IsNeedRefresh
 * compares the server's change time with the time the last read started, so a non-forced refresh
 * goes back to the server only when the data has changed.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal.journal_viewSTDScheduleMain__GENERATED.Properties;


namespace BELLERIA.BLL.Journal.journal_viewSTDScheduleMain__GENERATED
{
	/// <summary>
	/// Journal manager for the schedule view. All state lives in the protected fields, so a derived
	/// class can reach the cached data and the filters directly.
	/// </summary>
	public class JournalManager : IBLLJournalManager
	{
		public IDocumentManager	Manager
		{
			get
			{
				return manager_;
			}
			set
			{
				manager_				= value;
			}
		}

		public BELLERIA.IFDFilter			MandatoryFilter	
		{
			get
			{
				return mandatonary_filter_;
			}
			set
			{
				mandatonary_filter_		= value;
			}
		}

		public  BELLERIA.IFDFilter		CurrentFilter	
		{
			get
			{
				return current_filter_;
			}
			set
			{
				current_filter_			= value;
			}
		}

		/// <summary>
		/// Document manager used for layout paths, view reads and change-status queries; the
		/// constructor sets it and every load path dereferences it.
		/// </summary>
		protected IDocumentManager					manager_						= null;
		protected IFDBLLJournalParametersContainer	journalParametersContainer_ 	= null;
		protected LayoutHelper						layoutHelper_;
		protected LayoutHelper						layoutHelper_FilterData_;
		/// <summary>
		/// Empty until CallerID is set; it is appended to the code name and layout names, so
		/// different callers keep separate layout files.
		/// </summary>
		protected string							callerID_ = String.Empty;
		/// <summary>
		/// User-chosen filter, applied after the mandatory filters in both the status query and the
		/// data read.
		/// </summary>
		protected BELLERIA.IFDFilter						current_filter_	= null;
		/// <summary>
		/// Filter that is always applied on top of each source's own mandatory filter; only copies
		/// of it are combined, so the stored instance is never altered.
		/// </summary>
		protected BELLERIA.IFDFilter						mandatonary_filter_	= null;
		/// <summary>
		/// Cached view returned by DataSource; it is replaced only by a RefreshData call that
		/// succeeds.
		/// </summary>
		protected DataView							dataSource_ 			= null;
		protected bool								was_first_load_			= false;
		/// <summary>
		/// Set only by Init, once the parameters container has been obtained and is non-null.
		/// </summary>
		protected bool								initialized_			= false;

		/// <summary>
		/// Start time of the last successful read; MinValue makes any reported change count as
		/// newer, so the first staleness check reports true.
		/// </summary>
		protected DateTime		lastDataRead_	= DateTime.MinValue;

		public JournalManager(IDocumentManager manager)
		{
			manager_ = manager;
		}

		/// <summary>
		/// Touching the JournalParametersContainer property is enough to build the container; the
		/// flag is raised only when that property yields a non-null value.
		/// </summary>
		protected void Init()
		{
			IFDBLLJournalParametersContainer jpc;
			jpc = JournalParametersContainer;

			if(jpc != null)
				initialized_ = true;
		}

		public DateTime			LastDataRead	
		{
			get
			{
				return lastDataRead_;
			}
			set
			{
				lastDataRead_ = value;
			}
		}

		public string CallerID
		{
			get
			{
				return callerID_;
			}
			set
			{
				// The field is assigned before the container is read, so on first use the
				// container is built with this caller ID already in its code name. The EndsWith
				// check below then matches and nothing is rebuilt.
				callerID_		= value;

				// Rebuilds only when the caller ID differs from the one the container was built
				// with. For example, after switching from "A" to "B", the code name becomes
				// "journal_viewSTDScheduleMain__GENERATED_B" and the three settings files are
				// repointed at the B layouts.
				if(!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewSTDScheduleMain__GENERATED_" + callerID_;

					layoutHelper_		= null;
					layoutHelper_		= new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

					// The settings file paths come from the freshly built helpers, so the
					// container and the helpers stay in step for the new caller.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			get
			{
				// Built once and then reused; assigning through the setter replaces the whole
				// definition, including columns and sources.
				if(journalParametersContainer_ != null)
					return journalParametersContainer_;

				// The helpers are named after the current caller ID; the settings files set below
				// are taken from them.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

				string Image	= String.Empty;
				Image =  "STDSchedule";

				journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, Image);

				// Every action flag is turned off, so the journal exposes no add, edit, delete,
				// filter, report, search, settings, drop or refresh commands.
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

				journalParametersContainer_.CodeName = "journal_viewSTDScheduleMain__GENERATED_" + callerID_;
				journalParametersContainer_.JournalName = "viewSTDScheduleMain";

				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
 
				IFDJournalParameterColumn jpcolumn		 		= null;

				string sjcName		= String.Empty;

				// A missing or blank resource string falls back to the literal header text, and
				// any exception from the resource lookup is swallowed, so column setup never fails
				// on resources.
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ShceduleRepeat.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Повторять";
					}
				}
				catch
				{
				}
				// The enum-typed column carries an "EnumName" attribute naming the "YesNo"
				// enumeration that its values belong to.
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ShceduleRepeat", "Повторять", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
				jpcolumn.CustomAttributeSet("EnumName", "YesNo");


				// Дата создания 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleDateTime.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Дата создания";
					}
				}
				catch
				{
				}
				// Date-time columns are declared with numeric sorting, which orders them by time
				// rather than by their text form.
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleDateTime", "Дата создания", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

				// Название 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleName.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Название";
					}
				}
				catch
				{
				}
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleName", "Название", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

				// Остановить через 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStopAfter.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Остановить через";
					}
				}
				catch
				{
				}
				// Row-reference columns carry the document type and row type of the record they
				// point to, as two custom attributes.
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleStopAfter", "Остановить через", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				jpcolumn.CustomAttributeSet("DocumentTypeName", "STDScheduleStop");
				jpcolumn.CustomAttributeSet("RowTypeName", "STDScheduleStopMain");

				// Начать 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStart.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Начать";
					}
				}
				catch
				{
				}
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleStart", "Начать", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

				// Повторять в течении 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleRepeatPeriod.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Повторять в течении";
					}
				}
				catch
				{
				}
				// Same row-reference pattern as the other FieldRow columns, pointing at the
				// repeat-period document type.
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleRepeatPeriod", "Повторять в течении", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				jpcolumn.CustomAttributeSet("DocumentTypeName", "STDScheduleRepeatPeriod");
				jpcolumn.CustomAttributeSet("RowTypeName", "STDScheduleRepeatPeriodMain");

				// Описание 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleNote.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Описание";
					}
				}
				catch
				{
				}
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleNote", "Описание", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));

				// Остановить 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStopDateTime.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Остановить";
					}
				}
				catch
				{
				}
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleStopDateTime", "Остановить", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, String.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

				// Период повторения 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleRepeatType.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Период повторения";
					}
				}
				catch
				{
				}
				// Row-reference column that points at the repeat-type document type.
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleRepeatType", "Период повторения", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				jpcolumn.CustomAttributeSet("DocumentTypeName", "STDScheduleRepeat");
				jpcolumn.CustomAttributeSet("RowTypeName", "STDScheduleRepeatMain");

				// Тип запуска 
				try
				{
					sjcName		= JournalResourceManager.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleType.HeaderText");
					if(String.IsNullOrWhiteSpace(sjcName))
					{
						sjcName		= "Тип запуска";
					}
				}
				catch
				{
				}
				// Row-reference column; the document type name is passed exactly as written, and
				// its row type is "STDScheduleTypeMain".
				jpcolumn	= journalParametersContainer_.AddJournalColumn("ScheduleType", "Тип запуска", BELLERIA.BLL.ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				jpcolumn.CustomAttributeSet("DocumentTypeName", "STDSheduleType");
				jpcolumn.CustomAttributeSet("RowTypeName", "STDScheduleTypeMain");

				BELLERIA.IFDFilter filter = null;

				// The source is registered without its own filter, so only the manager's mandatory
				// and current filters restrict it.
				journalParametersContainer_.AddSource("viewSTDScheduleMain", filter);

				// Each journal column maps to a view column of the same name in the one source.
				// Because the names match, checkFilter4View makes no changes to filters and
				// renameSourceColumns renames a column only if the container gives it a different
				// RenamedName.
				journalParametersContainer_.AddViewColumn("ShceduleRepeat",  "viewSTDScheduleMain",  "ShceduleRepeat");
				journalParametersContainer_.AddViewColumn("ScheduleDateTime",  "viewSTDScheduleMain",  "ScheduleDateTime");
				journalParametersContainer_.AddViewColumn("ScheduleName",  "viewSTDScheduleMain",  "ScheduleName");
				journalParametersContainer_.AddViewColumn("ScheduleStopAfter",  "viewSTDScheduleMain",  "ScheduleStopAfter");
				journalParametersContainer_.AddViewColumn("ScheduleStart",  "viewSTDScheduleMain",  "ScheduleStart");
				journalParametersContainer_.AddViewColumn("ScheduleRepeatPeriod",  "viewSTDScheduleMain",  "ScheduleRepeatPeriod");
				journalParametersContainer_.AddViewColumn("ScheduleNote",  "viewSTDScheduleMain",  "ScheduleNote");
				journalParametersContainer_.AddViewColumn("ScheduleStopDateTime",  "viewSTDScheduleMain",  "ScheduleStopDateTime");
				journalParametersContainer_.AddViewColumn("ScheduleRepeatType",  "viewSTDScheduleMain",  "ScheduleRepeatType");
				journalParametersContainer_.AddViewColumn("ScheduleType",  "viewSTDScheduleMain",  "ScheduleType");

				return journalParametersContainer_;
			}
			set
			{
				journalParametersContainer_ = value;
			}
		}

		/// <summary>
		/// Asks the server for row count and last-change time per source without reading rows. The
		/// status starts as failed with a count of 0, so it is returned unchanged if initialization
		/// fails or there are no sources.
		/// </summary>
		public IViewStatusInfo GetJournalStatusInfo()
		{
			ViewStatusInfo statusInfo = new ViewStatusInfo();
			statusInfo.StatusInfo	= ViewStatusInfo_enum.failed;
			statusInfo.Count		= 0;

			if(!initialized_)
				Init();		
	
			if(!initialized_)
				return statusInfo;

			BELLERIA.IFDFilter filter;

			IViewStatusInfo svi;

			foreach(KeyValuePair<string, IFDJournalParameterSource>	ji in JournalParametersContainer.Sources)
			{
				filter = null;

				// Combines the source's mandatory filter and the manager's mandatory filter. Each
				// is copied before AddFilterGroup is called, so the stored filters are not
				// mutated. Unlike RefreshData, empty filters are not skipped here and column names
				// are not remapped.
				if(ji.Value.MandatoryFilter == null && mandatonary_filter_ != null)
				{
					filter = mandatonary_filter_.Copy();
				}
				else if(ji.Value.MandatoryFilter != null && mandatonary_filter_ == null)
				{
					filter = ji.Value.MandatoryFilter.Copy();
				}
				else if(ji.Value.MandatoryFilter != null && mandatonary_filter_ != null)
				{
					filter = ji.Value.MandatoryFilter.Copy();
					filter.AddFilterGroup(mandatonary_filter_);
				}

				if(filter == null && current_filter_ != null)
				{
					filter = current_filter_.Copy();
				}
				else if(filter != null && current_filter_ != null)
				{
					filter.AddFilterGroup(current_filter_);
				}

				// Filter combination for a source: mandatory filters first, current filter
				// appended, or null if none is set.
				svi	= manager_.GetViewInfo(ji.Key, filter);

				// Stops at the first source whose status is not a success and returns that
				// source's own status object, discarding the counts gathered so far.
				if(svi.StatusInfo != ViewStatusInfo_enum.succed)
				{
					return svi;
				}

				// Counts are summed over sources, while Changed keeps the latest change time seen.
				statusInfo.Count	+= svi.Count;

				if(statusInfo.Changed < svi.Changed)
				{
					statusInfo.Changed = svi.Changed;
				}

				statusInfo.StatusInfo = svi.StatusInfo;
			}

			return statusInfo;
		}

		/// <summary>
		/// Loads on first access. Returns null when initialization fails, and stays null if that
		/// first refresh fails.
		/// </summary>
		public DataView DataSource
		{
			get
			{
				if(!initialized_)
					Init();		
	
				if(!initialized_)
					return null;

				if(dataSource_ == null)
				   RefreshData(false);
				return dataSource_;
			}
		}

		/// <summary>
		/// Reads every source from the server and rebuilds the cached view; it returns true on
		/// success, or when a non-forced call finds the cache still fresh.
		/// </summary>
		public bool RefreshData(bool force)
		{
			bool result = false;

			DataView dv = null;

			if(!initialized_)
				Init();		
	
			if(!initialized_)
				return false;
			
			// A forced call skips the freshness check. A non-forced call first makes a server
			// status query through IsNeedRefresh.
			if(!force)
				if(dataSource_ != null && !IsNeedRefresh)
					return true;

			try
			{

				// Taken before any read, so a change made on the server during the read has a
				// later time than lastDataRead_ and triggers the next refresh.
				DateTime readStart = DateTime.Now;

				BELLERIA.IFDFilter filter;

				foreach(KeyValuePair<string, IFDJournalParameterSource> ji in journalParametersContainer_.Sources)
				{
					filter = null;

					bool needFirstMerge = ji.Value.DataSource == null;

					// Source-level filters are added only when non-empty; if the combination is
					// still empty, the filter is dropped to null so the view is read unfiltered.
					if( (ji.Value.Filter != null && !ji.Value.Filter.IsEmpty) ||
						(ji.Value.MandatoryFilter != null && !ji.Value.MandatoryFilter.IsEmpty) 
						)
					{
						filter = new FDFilter();

						if(ji.Value.MandatoryFilter != null && !ji.Value.MandatoryFilter.IsEmpty)
							filter.AddFilterGroup(ji.Value.MandatoryFilter);

						if(ji.Value.Filter != null && !ji.Value.Filter.IsEmpty)
							filter.AddFilterGroup(ji.Value.Filter);

						if(filter.IsEmpty)
							filter = null;
					}


					// Copies the manager's filters and rewrites their column names to this view's
					// column names before combining them, so the stored filters stay untouched.
					if(mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
					{
						BELLERIA.IFDFilter copied		= mandatonary_filter_.Copy();
						checkFilter4View(ji.Value.Name, copied);

						if(filter == null)
							filter = copied;
						else
							filter.AddFilterGroup(copied);
					}

					if(current_filter_ != null && !current_filter_.IsEmpty)
					{
						BELLERIA.IFDFilter copied		= current_filter_.Copy();
						checkFilter4View(ji.Value.Name, copied);

						if(filter == null)
							filter = copied;
						else
							filter.AddFilterGroup(copied);
					}

					ji.Value.MaxChanged = DateTime.Now;
					// The source's data and its MaxChanged time are replaced before its columns
					// are renamed to journal names.
					ji.Value.DataSource = manager_.GetView(ji.Value.Name, filter);

				    renameSourceColumns(ji.Value);
				}

				// With one source its view is used as is. With several, every other table is
				// merged into the first source's table, and MissingSchemaAction.Add brings in
				// columns that the first table lacks.
				if(journalParametersContainer_.Sources.Count == 1)
					dv = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					foreach(KeyValuePair<string, IFDJournalParameterSource>	ji in journalParametersContainer_.Sources)
					{
						if(dv == null)
						{
							dv = ji.Value.DataSource;
						}
						else
						{
							dv.Table.Merge(ji.Value.DataSource.Table, false, MissingSchemaAction.Add);
						}
					}

				}

				// The cache and the read time are updated only after every source has loaded; an
				// exception leaves both unchanged.
				dataSource_ = dv;
				lastDataRead_ = readStart;

				result = true;
			}
			catch(Exception ex)
			{
				// Failures are only written to debug output, and the caller sees false.
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}

			return result;
		}

		/// <summary>
		/// Renames each data column that a journal column maps from this source to that mapping's
		/// RenamedName. Mappings for other sources, and columns absent from the table, are skipped.
		/// </summary>
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			if(journal_source != null)
			{
				if(journal_source.DataSource != null)
				{
					foreach(KeyValuePair<string, IFDJournalParameterColumn> jpc in journalParametersContainer_.Columns)
					{
						if(jpc.Value.ViewColumns.ContainsKey(journal_source.Name))
						{
							if(journal_source.DataSource.Table.Columns.Contains(jpc.Value.ViewColumns[journal_source.Name].Name))
							{
								journal_source.DataSource.Table.Columns[jpc.Value.ViewColumns[journal_source.Name].Name].ColumnName = jpc.Value.ViewColumns[journal_source.Name].RenamedName;
							}
						}

					}
				}
			}
		}

		/// <summary>
		/// Rewrites filter items from journal column names to this view's column names, recursing
		/// through child groups, and changes the passed group in place.
		/// </summary>
		protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
		{
			if(journalParametersContainer_ != null)
			{
				foreach(BELLERIA.IFDFilterItem fi in copied.Filters)
				{
					string columnName = fi.Left_value;
					bool _ID = false;

					// A reference filter on "ScheduleType_ID" is looked up as "ScheduleType"; if
					// the view column had another name X, the item would become "X_ID".
					if(columnName.EndsWith("_ID"))
					{
						_ID = true;
						columnName = columnName.Substring(0, columnName.Length - "_ID".Length);
					}


					if(journalParametersContainer_.Columns.ContainsKey(columnName) && journalParametersContainer_.Columns[columnName].ViewColumns.ContainsKey(view_name))
					{
						if(journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name != columnName)
						{
							fi.Left_value	 = journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name;
							if(_ID)
								fi.Left_value += "_ID";
						}
					}
				}

				foreach(BELLERIA.IFDFilterGroup fg in copied.ChildGroups)
				{
					checkFilter4View(view_name, fg);
				}
			}
		}		

		/// <summary>
		/// Non-forced refresh, which reads only when there is no cache or the server reports a
		/// newer change.
		/// </summary>
		public bool RefreshData()
		{
			return RefreshData(false);
		}
		public bool IsNeedRefresh
		{
			get
			{
				// Each call makes a server status query. A failed status still has its Changed
				// time compared with the last read time.
				IViewStatusInfo svi	= GetJournalStatusInfo();

				if(svi.Changed > lastDataRead_)
				{
					svi = null;
					return true;
				}	

				svi = null;
				return false;
			}
		}

		/// <summary>
		/// Resource set holding the localized column header texts used while building the columns.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return BELLERIA.BLL.Journal.journal_viewSTDScheduleMain__GENERATED.Properties.Resources.ResourceManager;
			}
		}
	}
}
