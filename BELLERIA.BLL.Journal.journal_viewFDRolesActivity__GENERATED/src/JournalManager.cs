/*
 * Builds and serves a read-only journal over the view viewFDRolesActivity. The parameters
 * container is built lazily on first access, with every Allow flag off, six columns, and each
 * column mapped to a view column. Init, DataSource, RefreshData and GetJournalStatusInfo all pass
 * through that lazy build first, and so all of them need the manager given to the constructor.
 * RefreshData merges each source's filters with MandatoryFilter and CurrentFilter, reads each
 * source through the manager, renames its columns and merges the tables into dataSource_.
 * IsNeedRefresh compares the newest change time from GetJournalStatusInfo with the start time of
 * the last successful read.
 */
using System; 
using System.Linq; 
using System.Data;
using BELLERIA;
using BELLERIA.BLL.Common; 
using BELLERIA.BLL.Fields; 

namespace BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED
{

	public class JournalManager : IBLLJournalManager 
	{
	    public IDocumentManager Manager { get { return manager_; } set{ manager_ = value;} }
		/// <summary>
		/// Setting this or CurrentFilter does not clear dataSource_. A later non-forced RefreshData
		/// keeps the cached data unless IsNeedRefresh reports a change, so a forced refresh is the
		/// one that re-reads with the new filter.
		/// </summary>
		public IFDFilter MandatoryFilter { get { return mandatonary_filter_; } set{ mandatonary_filter_ = value;} }
		public IFDFilter CurrentFilter { get { return current_filter_; } set{ current_filter_ = value;} }

		protected IDocumentManager manager_ = null;
		/// <summary>
		/// Stays null until the JournalParametersContainer getter first runs. RefreshData and
		/// renameSourceColumns read this field directly and rely on Init having gone through the
		/// getter.
		/// </summary>
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
		protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
		/// <summary>
		/// Starts empty, so the first built CodeName ends in a bare underscore, and the CallerID
		/// setter compares its new value against that suffix.
		/// </summary>
		protected string callerID_ = string.Empty;
	
		protected IFDFilter current_filter_ = null;
        protected IFDFilter mandatonary_filter_ = null;

		protected DataView dataSource_ = null;
		
		protected bool was_first_load_ = false;
		
		protected bool initialized_ =false;
		
		/// <summary>
		/// Reading the property builds the container if it is absent. initialized_ becomes true
		/// once that yields a non-null container, and the guards in the public members call this
		/// until it does.
		/// </summary>
		protected void Init()
		{
		    IFDBLLJournalParametersContainer p = JournalParametersContainer;
		    if (p != null) initialized_ = true;
		} 

		/// <summary>
		/// MinValue until the first successful RefreshData, so any real change time reported by the
		/// status query counts as newer.
		/// </summary>
		protected DateTime lastDataRead_ = DateTime.MinValue;
		public DateTime LastDataRead { get { return lastDataRead_; } set{ lastDataRead_ = value; } }
		
		public string CallerID { get { return callerID_; } 
		    // callerID_ is assigned before the container is touched. If the getter builds the
		    // container during this call, it already uses the new id, the suffix test passes and
		    // nothing is rebuilt. Example: the id "A" yields CodeName
		    // journal_viewFDRolesActivity__GENERATED_A. Setting "B" later fails the "_B" test, so
		    // the layout helpers are recreated for the new name and the three settings file names
		    // are re-pointed. manager_ must be non-null here.
		    set 
		    { 
		        callerID_ = value; 
		        
		        if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
		        {
		            JournalParametersContainer.CodeName = "journal_viewFDRolesActivity__GENERATED_" + callerID_;
		            layoutHelper_ = null;
		            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDRolesActivity__GENERATED_" + callerID_, 
		                string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
		            
		            layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDRolesActivity__GENERATED_" + callerID_, 
		                string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);

	                // The getter above guarantees journalParametersContainer_ is set by this
	                // point, so the field is used directly.
	                this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName; 
	                this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
	                this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName; 
	        }
		    }}

		public IFDBLLJournalParametersContainer JournalParametersContainer {
			// The first read builds the whole journal definition. Later reads return the same
			// instance until the setter replaces it, and assigning null makes the next read build
			// it again.
			get {
			    if (journalParametersContainer_ != null)
			    {
			        return journalParametersContainer_;
			    }
			    else
			    {
		          	// Both layout helpers are keyed by the same CodeName. Their file names feed
		          	// the container's SettingsFile, SettingsFilterFile and SettingsFilterDataFile
		          	// below.
		          	layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFDRolesActivity__GENERATED_" + callerID_, 
		                string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
		            
		            layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFDRolesActivity__GENERATED_" + callerID_, 
		                string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
		                
			        string langSuffix = string.Empty;
			        langSuffix = "FDRoles"; 
			        
		            journalParametersContainer_ = new FDBLLJournalParametersContainer(this.manager_, langSuffix); 
		            
		            // Every Allow flag is switched off, so the journal offers no add, open, edit,
		            // delete, action, filter, report, search, settings, drop or refresh.
		            journalParametersContainer_.AllowAdd = false; 
		            journalParametersContainer_.AllowOpen = false; 
		            journalParametersContainer_.AllowEdit = false; 
		            journalParametersContainer_.AllowDelete= false; 
		            journalParametersContainer_.AllowAction= false; 
		            journalParametersContainer_.AllowFilter= false; 
		            journalParametersContainer_.AllowReport= false; 
		            journalParametersContainer_.AllowSearch= false; 
		            journalParametersContainer_.AllowSettings= false; 
		            journalParametersContainer_.AllowDrop= false; 
		            journalParametersContainer_.AllowRefresh = false;
		            
		            journalParametersContainer_.CodeName = "journal_viewFDRolesActivity__GENERATED_" + callerID_; 
		            journalParametersContainer_.JournalName = "Роль пользователя";
	                journalParametersContainer_.SettingsFile = layoutHelper_.FileName; 
	                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
	                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName; 
		            
		            var journalColumn = (IFDJournalParameterColumn)null;
		            string headerText = string.Empty;
		            
		            /// Настройка журналов запрещена
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_JournalSettingsDenied.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Настройка журналов запрещена";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("JournalSettingsDenied", @"Настройка журналов запрещена", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldEnum) );
		                // FieldEnum columns are given the enum name Boolean through a custom
		                // attribute. Name and TheComment use localized string and memo field types
		                // instead and get no such attribute.
		                journalColumn.CustomAttributeSet("EnumName", "Boolean");
		            
		            /// Название
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_Name.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Название";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("Name", @"Название", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldStringLocalized) );
		            
		            /// Настройка прав запрещена
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_AccessControlListDenied.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Настройка прав запрещена";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("AccessControlListDenied", @"Настройка прав запрещена", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldEnum) );
		                journalColumn.CustomAttributeSet("EnumName", "Boolean");
		            
		            /// Описание
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_TheComment.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Описание";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("TheComment", @"Описание", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldMemoLocalized) );
		            
		            /// Настройки форм запрещены
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_FormSettingsDenied.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Настройки форм запрещены";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("FormSettingsDenied", @"Настройки форм запрещены", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldEnum) );
		                journalColumn.CustomAttributeSet("EnumName", "Boolean");
		            
		            /// Файловый обмен запрещен
		            try 
		            {
		                headerText = JournalResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_FileExchangeDenied.HeaderText");
		                if (string.IsNullOrWhiteSpace(headerText))
		                {
		                    headerText = @"Файловый обмен запрещен";
		                }
		            }
		            catch{}
		            journalColumn =
		                journalParametersContainer_.AddJournalColumn("FileExchangeDenied", @"Файловый обмен запрещен", ColumnSortType.AsString, true, false, string.Empty, 
		                DbType.String, typeof(FieldEnum) );
		                journalColumn.CustomAttributeSet("EnumName", "Boolean");
		            // A single source is registered, with no filter of its own. RefreshData
		            // therefore always takes its single-source branch.
		            journalParametersContainer_.AddSource("viewFDRolesActivity", (IFDFilter)null); 
		            
		            // Each journal column is tied to the view column passed in the third argument,
		            // which here is always the same name. renameSourceColumns and checkFilter4View
		            // read these mappings later.
		            journalParametersContainer_.AddViewColumn("JournalSettingsDenied", "viewFDRolesActivity", "JournalSettingsDenied");
		            
		            journalParametersContainer_.AddViewColumn("Name", "viewFDRolesActivity", "Name");
		            
		            journalParametersContainer_.AddViewColumn("AccessControlListDenied", "viewFDRolesActivity", "AccessControlListDenied");
		            
		            journalParametersContainer_.AddViewColumn("TheComment", "viewFDRolesActivity", "TheComment");
		            
		            journalParametersContainer_.AddViewColumn("FormSettingsDenied", "viewFDRolesActivity", "FormSettingsDenied");
		            
		            journalParametersContainer_.AddViewColumn("FileExchangeDenied", "viewFDRolesActivity", "FileExchangeDenied");
		            
			        return journalParametersContainer_;
			    }
			}
			set {journalParametersContainer_ = value;} 
		}	

		/// <summary>
		/// Only stores the manager. Everything else is built lazily, and that build dereferences
		/// manager_.SessionInfo.
		/// </summary>
		public JournalManager(IDocumentManager manager)
		{
			this.manager_ = manager;
		}
		
		public IViewStatusInfo GetJournalStatusInfo()
		{
		    // Stays failed with Count 0 when initialization fails or there are no sources.
		    var instance = new BLL.Common.ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.failed, Count = 0};
		    // A failed Init is retried on every call rather than remembered.
		    if (!initialized_) Init();
		    if (!initialized_) return instance;
		    
		    foreach (var item in JournalParametersContainer.Sources)
		    {
	            IFDFilter merged_filter = (IFDFilter)null;
				
				// Builds the query filter for this source. Example: the source has no mandatory
				// filter but this object has one, so merged_filter starts as a copy of this
				// object's filter. When both exist, this object's filter is added as a group to a
				// copy of the source's. Unlike RefreshData, this path does not merge the source's
				// own Filter and does not apply checkFilter4View renaming.
				if (item.Value.MandatoryFilter == null && mandatonary_filter_ != null)
				{
	                merged_filter = mandatonary_filter_.Copy();
				}
				else if (item.Value.MandatoryFilter != null && mandatonary_filter_ == null)
				{
	                merged_filter = item.Value.MandatoryFilter.Copy();
				}
				else if (item.Value.MandatoryFilter != null && mandatonary_filter_ != null)
				{
				    merged_filter = item.Value.MandatoryFilter.Copy();
				    merged_filter.AddFilterGroup(mandatonary_filter_);
				}

				if (merged_filter == null && current_filter_ != null)
				{
	                merged_filter = current_filter_.Copy();
				}
				else if (merged_filter != null && current_filter_ != null)
				{
				    merged_filter.AddFilterGroup(current_filter_);
				}

				// The first source with a status other than succed is returned as is. Counts
				// gathered from earlier sources are discarded.
				var viewInfo = manager_.GetViewInfo(item.Key, merged_filter);
                if (viewInfo.StatusInfo != ViewStatusInfo_enum.succed) 
                {
                    return viewInfo;
                }
                else
                {
                    // Successful sources add up. Example: counts 3 and 5, with Changed t1 earlier
                    // than t2, give Count 8 and Changed t2.
                    instance.Count += viewInfo.Count;
                    if (instance.Changed < viewInfo.Changed) 
                    {
                        instance.Changed = viewInfo.Changed;
                    }
                    instance.StatusInfo = viewInfo.StatusInfo;
                }
           
		   }			    
		   return instance; 
		}

		public DataView DataSource {
			get {
                // Returns null when initialization fails. It also returns null when RefreshData
                // fails and dataSource_ stays null, in which case every later read tries the
                // refresh again.
                if (!initialized_) Init();
                if (!initialized_) return null;

			   if (dataSource_ == null) RefreshData(false);
			   return dataSource_; 
			}
		}
		
		public bool RefreshData(bool force)
		{
		    bool result = false; 
		    
		    DataView result_data_source = null; 
		    
		    if (!initialized_) Init();
		    if (!initialized_) return false;

		    // The || and && order skip the status query when force is set or nothing is cached
		    // yet. Only a cached, non-forced call pays for IsNeedRefresh.
		    if (!force && dataSource_ != null && !IsNeedRefresh) return true; 
		    
           try 
           { 
                // Taken before any source is read, so changes made while reading are newer than
                // lastDataRead_ and make the next IsNeedRefresh true.
                DateTime readStart = DateTime.Now;

                 foreach (var item in journalParametersContainer_.Sources)
                 {
                     IFDFilter merged_filter = (IFDFilter)null;
                     
                     bool 
                     fill_data_source = item.Value.DataSource == null; 
                     
                     // The source's own mandatory filter and filter are wrapped in one new
                     // FDFilter, with only the non-empty ones added. If the result is still empty
                     // it is reset to null, so GetView can receive no filter at all.
                     if (
                         item.Value.Filter != null && !item.Value.Filter.IsEmpty
                         || item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty
                     )
                     {
                         merged_filter = new FDFilter();
                         if (item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty)
                         merged_filter.AddFilterGroup(item.Value.MandatoryFilter);
                         
                         if (item.Value.Filter != null && !item.Value.Filter.IsEmpty)
                         merged_filter.AddFilterGroup(item.Value.Filter);

                         if (merged_filter.IsEmpty) merged_filter = null; 
                     }
                     
                     // This object's mandatory and current filters are copied and passed through
                     // checkFilter4View before merging. Their column names then match this
                     // source's view. An empty filter is skipped entirely.
                     if (this.mandatonary_filter_  != null && !this.mandatonary_filter_.IsEmpty)
                     {
                       var nfilter = this.mandatonary_filter_.Copy();
                        this.checkFilter4View(item.Value.Name, nfilter);
                       if (merged_filter == null) 
                          merged_filter = nfilter;
                       else 
                         merged_filter.AddFilterGroup(nfilter);
                     }
                     
                     if (this.current_filter_  != null && !this.current_filter_.IsEmpty)
                     {
                       var nfilter = this.current_filter_.Copy();
                        this.checkFilter4View(item.Value.Name, nfilter);
                       if (merged_filter == null) 
                          merged_filter = nfilter;
                       else 
                         merged_filter.AddFilterGroup(nfilter);
                     }
                     
                     // MaxChanged is stamped just before the read of this source.
                     item.Value.MaxChanged = DateTime.Now; 
                     item.Value.DataSource = manager_.GetView(item.Value.Name, merged_filter) ;
                     
                     /// Если для этой вьюхи определены пользовательские 
                     /// имена колонок, то переименовываем колонки в DataTable
                     renameSourceColumns(item.Value);  
                 }
                  
                 // With several sources, every later table is merged into the first source's
                 // table, with preserveChanges false and MissingSchemaAction.Add. That first
                 // DataView then becomes the result, and the first source's own table now holds
                 // the other sources' rows.
                 if (journalParametersContainer_.Sources.Count == 1)
                 {
                     result_data_source = journalParametersContainer_.Sources.First().Value.DataSource;
                 }
                 else
                 {
                      foreach (var prj_item in journalParametersContainer_.Sources)
                      {
                          if (result_data_source == null)
                          {
                              result_data_source = prj_item.Value.DataSource; 
                          }
                          else
                          {
                              result_data_source.Table.Merge(prj_item.Value.DataSource.Table, false, 
                                  MissingSchemaAction.Add
                              );
                          }
                      }
                 }
                 
                 // dataSource_ and lastDataRead_ are only updated after every source succeeded. On
                 // an exception they keep their previous values and false is returned, although
                 // sources read before the failure already hold new DataSource values.
                 dataSource_ = result_data_source;
                 this.lastDataRead_ = readStart;
                
                result = true;
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);                
            }
            
            return result; 
        }
        
        /// <summary>
        /// Each journal column mapped to this source's view has the matching DataTable column
        /// renamed from the view's Name to RenamedName. Mappings whose column is absent from the
        /// table are skipped. The renaming runs on every refresh, right after GetView.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (var journalColumn in this.journalParametersContainer_.Columns)
                {
                   if (journalColumn.Value.ViewColumns.ContainsKey(journal_source.Name))
                   {
                       if(journal_source.DataSource.Table.Columns.Contains(journalColumn.Value.ViewColumns[journal_source.Name].Name))
                       {
                           journal_source.DataSource.Table.Columns[journalColumn.Value.ViewColumns[journal_source.Name].Name].ColumnName = 
                            journalColumn.Value.ViewColumns[journal_source.Name].RenamedName;
                       }
                   }
                }
            }
        }
        
        /// <summary> 
        /// Проверяет, не используются ли в фильтре псевдонимы для колонок, переименовывает их согласно view
        /// </summary> 
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            if (this.journalParametersContainer_ != null)
            {
                foreach (var filter in copied.Filters)
                {
                    string columnName = filter.Left_value;
                    bool isDoc = false; 
                    if (columnName.EndsWith("_ID"))
                    {
                        isDoc = true; 
                        columnName = columnName.Substring(0, columnName.Length - "_ID".Length);
                    }
					if (this.journalParametersContainer_.Columns.ContainsKey(columnName))
					{
						if (this.journalParametersContainer_.Columns[columnName].ViewColumns.ContainsKey(view_name))
						{
							if (this.journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name != columnName)
							{
							    filter.Left_value = this.journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name;  
							    if (isDoc) filter.Left_value += "_ID";
							}
						}
					}
                }
                
				foreach (var copied_child in copied.ChildGroups)
				{
					checkFilter4View(view_name, copied_child);
				}
            }
        }
		
		/// <summary>
		/// Non-forced refresh, which re-reads only when nothing is cached or IsNeedRefresh is true.
		/// </summary>
		public bool RefreshData()
		{
		    return RefreshData(false);  
		}
		
		public bool IsNeedRefresh
		{
		    get
		     {
		        // Every call runs a status query over all sources. When a source fails, that
		        // source's status info and its Changed value are what get compared.
		        var view_status = GetJournalStatusInfo(); 
		        if (view_status.Changed > this.lastDataRead_)
		        {
		            view_status = null; 
		            return true;
		        }
		        else
		        {
		            view_status = null; 
		            return false; 
		        }
		     }
		 }
		 		
		/// <summary>
		/// Returns the lazily created, process-wide ResourceManager of this assembly's generated
		/// Resources class. The getter calls GetString on it when it builds the container.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
    	{
    		get {
    			return journal_viewFDRolesActivity__GENERATED.Properties.Resources.ResourceManager;
    		}
    	}
    	 
	}
}
