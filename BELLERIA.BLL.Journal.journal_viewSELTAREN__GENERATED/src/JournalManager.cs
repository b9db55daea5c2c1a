/*
 * Serves a journal over the view "viewSELTAREN": the parameters container is built lazily on first
 * access, with four columns each mapped to a view column of the same name. RefreshData then loads
 * each source through the document manager, merging source filters with the manager-level
 * mandatory and current filters. It renames the view's columns to journal names and merges the
 * tables when there are several sources. GetJournalStatusInfo sums counts and tracks the latest
 * change time across sources, and IsNeedRefresh compares that time with lastDataRead_ to decide
 * whether a non-forced refresh reloads. Setting CallerID re-points the code name and layout files
 * at that caller.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Diagnostics;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

using System.Resources;

namespace BELLERIA.BLL.Journal.journal_viewSELTAREN__GENERATED
{
	public class JournalManager : IBLLJournalManager
	{
		/// <summary>
		/// Document manager that supplies the session layout path, the view data (GetView) and the
		/// view status (GetViewInfo); every load and status query goes through it.
		/// </summary>
		protected IDocumentManager manager_ = null;
		public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;

		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		public JournalManager( IDocumentManager manager )
		{
			manager_ = manager;
		}

		protected string callerID_ = String.Empty;
		/// <summary>
		/// Filter added on top of the mandatory filters for each load and status query; null or
		/// empty means none.
		/// </summary>
		protected IFDFilter current_filter_ = null;
		/// <summary>
		/// Manager-level mandatory filter, combined with each source's own mandatory filter.
		/// </summary>
		protected IFDFilter mandatonary_filter_ = null;
		
		/// <summary>
		/// Stays null until the first successful RefreshData and is replaced only when a refresh
		/// succeeds.
		/// </summary>
		protected DataView dataSource_ = null;
		protected bool was_first_load_ = false;

		protected bool initialized_ = false;
		/// <summary>
		/// The container getter builds the container whenever the field is null, so this normally
		/// sets initialized_ on first call.
		/// </summary>
		protected void Init()
		{
			if( JournalParametersContainer != null ) initialized_ = true;
		}
		

		public DateTime LastDataRead { get { return lastDataRead_; } set { lastDataRead_ = value; } }

		#region IBLLJournalManager Members

		/// <summary>
		/// MinValue, so any reported change time counts as newer until the first successful read.
		/// </summary>
		protected DateTime lastDataRead_ = DateTime.MinValue;

		public string CallerID
		{
			get
			{
				return callerID_;
			}
			set
			{
				// The value is stored before the container is read, so if the container is still
				// unbuilt its getter already uses the new caller and the check below finds the
				// suffix in place.
				callerID_ = value;

				// Rebuilds only when the code name lacks the caller suffix; for caller "A" the
				// code name becomes "journal_viewSELTAREN__GENERATED_A". With an empty caller the
				// base name already ends in "_", so nothing changes.
				if( !JournalParametersContainer.CodeName.EndsWith( "_" + callerID_ ) )
				{
					JournalParametersContainer.CodeName = "journal_viewSELTAREN__GENERATED_" + callerID_;

					layoutHelper_ = null;
					// New layout helpers keyed by the new code name, so the settings, filter and
					// filter-data file paths below follow the caller.
					layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSELTAREN__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts );
					layoutHelper_FilterData_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSELTAREN__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts );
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
				if( journalParametersContainer_ != null ) return journalParametersContainer_;
				
				// Layout helpers use the current callerID_, so setting CallerID first yields
				// caller-specific layout files.
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSELTAREN__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts );
				layoutHelper_FilterData_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSELTAREN__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts );
				
				String document_columns_id = String.Empty;
#region Journal columns definition part

				document_columns_id = "SELTAREN";

#endregion
				
                // "SELTAREN" is passed as the columns id that the container is created with.
                journalParametersContainer_ = new FDBLLJournalParametersContainer( manager_, document_columns_id );
				
				// Every Allow flag is set false for this journal.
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
				

				
				journalParametersContainer_.CodeName = "journal_viewSELTAREN__GENERATED_" + callerID_;
				journalParametersContainer_.JournalName = "Выборка медицинских организаций";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				IFDJournalParameterColumn iFDJournalParameterColumn = null;
				
				String columnHeaderText = String.Empty;
 	    		// A failing resource lookup is swallowed, so a missing resource never stops the
 	    		// container from being built.
 	    		try
 	    		{
					columnHeaderText = JournalResourceManager.GetString( "journal_viewSELTAREN__GENERATED_TheShortName.HeaderText" );
					if( String.IsNullOrWhiteSpace( columnHeaderText ) )
					{
						columnHeaderText = "Описание";
					}
 	    		}
 	    		catch
 	    		{
 	    		}				iFDJournalParameterColumn = (IFDJournalParameterColumn)journalParametersContainer_.AddJournalColumn( "TheShortName", "Описание", ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof( FieldString ) );

				
				columnHeaderText = String.Empty;
 	    		try
 	    		{
					columnHeaderText = JournalResourceManager.GetString( "journal_viewSELTAREN__GENERATED_Name.HeaderText" );
					if( String.IsNullOrWhiteSpace( columnHeaderText ) )
					{
						columnHeaderText = "Название";
					}
 	    		}
 	    		catch
 	    		{
 	    		}				iFDJournalParameterColumn = (IFDJournalParameterColumn)journalParametersContainer_.AddJournalColumn( "Name", "Название", ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof( FieldString ) );

				
				columnHeaderText = String.Empty;
 	    		try
 	    		{
					columnHeaderText = JournalResourceManager.GetString( "journal_viewSELTAREN__GENERATED_AuthorRef.HeaderText" );
					if( String.IsNullOrWhiteSpace( columnHeaderText ) )
					{
						columnHeaderText = "Создал";
					}
 	    		}
 	    		catch
 	    		{
 	    		}				iFDJournalParameterColumn = (IFDJournalParameterColumn)journalParametersContainer_.AddJournalColumn( "AuthorRef", "Создал", ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof( FieldRow ) );
				// AuthorRef is typed FieldRow and carries attributes naming the document type and
				// row type it refers to.
				iFDJournalParameterColumn.CustomAttributeSet( "DocumentTypeName", "STDAccount" );
					iFDJournalParameterColumn.CustomAttributeSet( "RowTypeName", "STDAcc_Account" );
				
				columnHeaderText = String.Empty;
 	    		try
 	    		{
					columnHeaderText = JournalResourceManager.GetString( "journal_viewSELTAREN__GENERATED_Code.HeaderText" );
					if( String.IsNullOrWhiteSpace( columnHeaderText ) )
					{
						columnHeaderText = "Код";
					}
 	    		}
 	    		catch
 	    		{
 	    		}				iFDJournalParameterColumn = (IFDJournalParameterColumn)journalParametersContainer_.AddJournalColumn( "Code", "Код", ColumnSortType.AsString, true, false, String.Empty, DbType.String, typeof( FieldString ) );

				

				IFDFilter source_filter = null;
				

				
				IFDJournalParameterSource iFDJournalParameterSource = null;
				// The single source is the view "viewSELTAREN", registered with no source filter.
				iFDJournalParameterSource = journalParametersContainer_.AddSource( "viewSELTAREN", source_filter );

				
				// Each mapping ties a journal column to a column of the view; renameSourceColumns
				// and checkFilter4View look these up by view name.
				journalParametersContainer_.AddViewColumn( "TheShortName", "viewSELTAREN", "TheShortName" );
				journalParametersContainer_.AddViewColumn( "Name", "viewSELTAREN", "Name" );
				journalParametersContainer_.AddViewColumn( "AuthorRef", "viewSELTAREN", "AuthorRef" );
				journalParametersContainer_.AddViewColumn( "Code", "viewSELTAREN", "Code" );
				

                return journalParametersContainer_;				
			}
			set { journalParametersContainer_ = value; }
		}

		public IViewStatusInfo GetJournalStatusInfo()
		{
			ViewStatusInfo vsi =  new ViewStatusInfo
			{
				StatusInfo = ViewStatusInfo_enum.failed,
				Count = 0
			};

			// An uninitialised manager reports failed with a count of zero.
			if( !initialized_ ) Init();
			if( !initialized_ ) return vsi;

			IFDFilter copied;
			// For each source the source's mandatory filter is the base, the manager's mandatory
			// filter is added as a group, then the current filter; with neither mandatory filter
			// the current filter alone is used, and with none null is passed.
			foreach( var source_j in JournalParametersContainer.Sources )
			{
				copied = null;
				if( source_j.Value.MandatoryFilter == null && mandatonary_filter_ != null )
				{
					copied = mandatonary_filter_.Copy();
				}
				else if( source_j.Value.MandatoryFilter != null && mandatonary_filter_ == null )
				{
					copied = source_j.Value.MandatoryFilter.Copy();
				}
				else if( source_j.Value.MandatoryFilter != null && mandatonary_filter_ != null )
				{
					copied = source_j.Value.MandatoryFilter.Copy();
					copied.AddFilterGroup( mandatonary_filter_ );
				}
				if( copied == null && current_filter_ != null )
				{
					copied = current_filter_.Copy();
				}
				else if( copied != null && current_filter_ != null )
				{
					copied.AddFilterGroup( current_filter_ );
				}

				IViewStatusInfo svi = manager_.GetViewInfo( source_j.Key, copied );

				// The first source that does not report success is returned as is, discarding
				// counts gathered from earlier sources.
				if( svi.StatusInfo != ViewStatusInfo_enum.succed )
				{
					return svi;
				}
				
				// Counts add up and Changed keeps the latest time; sources reporting 3 and 5 rows
				// give 8. With no sources the result stays failed with count 0.
				vsi.Count += svi.Count;
				if( vsi.Changed < svi.Changed )
				{
					vsi.Changed = svi.Changed;
				}
				vsi.StatusInfo = svi.StatusInfo;
			}


			return vsi;
		}
		

		/// <summary>
		/// Полный источник данных журнала
		/// </summary>
		public DataView DataSource
		{
			get
			{
				if( !initialized_ ) Init();
				if( !initialized_ ) return null;

				// Loads only on first access; later reads return the cached view without checking
				// IsNeedRefresh.
				if( dataSource_ == null ) RefreshData();

				return dataSource_;
			}
		}

		public bool RefreshData( bool force )
		{
			bool refreshed = false;
			DataView ds_user_max = null;

			if (!initialized_) Init();
			if (!initialized_) return false;
			
			// Without force, loaded data is kept when no source reports a change after the last
			// read; that check itself queries every view's status.
			if (!force) if (dataSource_ != null && !IsNeedRefresh) return true;

			try
			{
				// Taken before the queries, so changes made while reading still compare as newer
				// than lastDataRead_ next time.
				DateTime readStart = DateTime.Now;

				IFDFilter copied;
				foreach( var source_j in journalParametersContainer_.Sources )
				{
					copied = null;
					// Builds the source-level filter from its mandatory filter then its own
					// filter, skipping empty ones; copied stays null when both are absent or
					// empty.
					if( ( source_j.Value.Filter != null && !source_j.Value.Filter.IsEmpty ) || ( source_j.Value.MandatoryFilter != null && !source_j.Value.MandatoryFilter.IsEmpty ) )
					{
						copied = new FDFilter();

						if( source_j.Value.MandatoryFilter != null && !source_j.Value.MandatoryFilter.IsEmpty ) copied.AddFilterGroup( source_j.Value.MandatoryFilter );
						if( source_j.Value.Filter != null && !source_j.Value.Filter.IsEmpty ) copied.AddFilterGroup( source_j.Value.Filter );

						if( copied.IsEmpty ) copied = null;
					}

					bool changed_view = ( source_j.Value.DataSource == null );

					if( mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty )
					{
						IFDFilter copied_mend = mandatonary_filter_.Copy();
						
						// Only the manager-level filters are rewritten to this view's column
						// names; the source's own filters are added unchanged.
						checkFilter4View( source_j.Value.Name, copied_mend );
						
						if( copied == null ) copied = copied_mend;
						else copied.AddFilterGroup( copied_mend );
					}

					if( current_filter_ != null && !current_filter_.IsEmpty )
					{
						IFDFilter copied_cur = current_filter_.Copy();
						
						checkFilter4View( source_j.Value.Name, copied_cur );
						
						if( copied == null ) copied = copied_cur;
						else copied.AddFilterGroup( copied_cur );
					}

					source_j.Value.MaxChanged = DateTime.Now;
					source_j.Value.DataSource = manager_.GetView( source_j.Value.Name, copied );

					// Must run after GetView so the table's columns carry journal names before
					// merging and display.
					renameSourceColumns( source_j.Value );
				}

				// One source uses its view directly; with several, each later table is merged into
				// the first source's table, adding any missing columns.
				if( journalParametersContainer_.Sources.Count == 1 ) ds_user_max = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					foreach( var source_j in journalParametersContainer_.Sources )
					{
						if( ds_user_max == null )
						{
							ds_user_max = source_j.Value.DataSource;
						}
						else
						{
							ds_user_max.Table.Merge( source_j.Value.DataSource.Table, false, MissingSchemaAction.Add );
						}
					}

				}

				dataSource_ = ds_user_max;
				lastDataRead_ = readStart;

				refreshed = true;

			}
			catch( Exception exc )
			{
				// Any failure is only written to debug output; dataSource_ and lastDataRead_ keep
				// their previous values and false is returned.
				Debug.WriteLine( exc.Message );
			}

			return refreshed;
		}

		/// <summary>
		/// For each journal column mapped to this source, renames the matching table column to the
		/// mapping's RenamedName; mapped columns absent from the table are skipped.
		/// </summary>
		protected void renameSourceColumns( IFDJournalParameterSource journal_source )
		{
			if( journal_source != null && journal_source.DataSource != null )
			{
				foreach( var jp_col in journalParametersContainer_.Columns )
				{
					if( jp_col.Value.ViewColumns.ContainsKey( journal_source.Name ) )
					{
						if( journal_source.DataSource.Table.Columns.Contains( jp_col.Value.ViewColumns[ journal_source.Name ].Name ) )
						{
							journal_source.DataSource.Table.Columns[ jp_col.Value.ViewColumns[ journal_source.Name ].Name ].ColumnName = jp_col.Value.ViewColumns[ journal_source.Name ].RenamedName;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites each filter item's left operand from a journal column name to this view's
		/// column name, keeping an "_ID" suffix, then recurses into child groups. Example:
		/// "Author_ID" is checked as "Author"; if that column maps to view column "X" in this view,
		/// it becomes "X_ID".
		/// </summary>
		protected void checkFilter4View( string view_name, IFDFilterGroup copied )
		{			
			if( journalParametersContainer_ != null )
			{
				foreach( IFDFilterItem fi in copied.Filters )
				{
					String left_value = fi.Left_value;
					bool _ID = false;
					if( left_value.EndsWith( "_ID" ) )
					{
						_ID = true;
						left_value = left_value.Substring( 0, left_value.Length - "_ID".Length );
					}
					if( journalParametersContainer_.Columns.ContainsKey( left_value ) ) // this is colunm name in view
					{
						if( journalParametersContainer_.Columns[ left_value ].ViewColumns.ContainsKey( view_name ) )
						{
							// Only items whose view column name differs are touched; names not
							// among the journal columns stay as written.
							if( journalParametersContainer_.Columns[ left_value ].ViewColumns[ view_name ].Name != left_value )
							{
								fi.Left_value = journalParametersContainer_.Columns[ left_value ].ViewColumns[ view_name ].Name;
								if( _ID ) fi.Left_value += "_ID";
							}
						}
					}
				}
				foreach( IFDFilterGroup fg in copied.ChildGroups )
				{
					checkFilter4View( view_name, fg );
				}
			}
		}

		/// <summary>
		/// Обновляет данные
		/// </summary>
		/// <returns></returns>
		public bool RefreshData()
		{
			// Non-forced refresh: reloads only when there is no data yet or IsNeedRefresh reports
			// a newer change.
			return RefreshData( false );
		}


		#endregion
		
		#region IBLLJournalManager Members


		public IFDFilter CurrentFilter { get { return current_filter_; } set { current_filter_ = value; } }
		public IFDFilter MandatoryFilter { get { return mandatonary_filter_; } set { mandatonary_filter_ = value; } }
		

		/// <summary>
		/// Признак необходимости обновления
		/// </summary>
		/// <returns></returns>
		public bool IsNeedRefresh
		{
			get
			{
                // True only when the latest change reported across sources is strictly after the
                // last successful read.
                IViewStatusInfo vsi = GetJournalStatusInfo();
                if( vsi.Changed > lastDataRead_ )
                {
                    vsi = null;
                    return true;
                }
                
                vsi = null;
                return false;
                
            }	
		}

		#endregion

		#region IBLLJournalManager Members

		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// The resource manager that the container build queries for the
				// "<code>.HeaderText" column header strings.
				return journal_viewSELTAREN__GENERATED.Properties.Resources.ResourceManager;
			}
		}

		#endregion		
	}
}
