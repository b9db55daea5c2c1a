/*
 * Describes a read-only journal over the single view viewSTDMail_Info and loads its rows through
 * the document manager. The JournalParametersContainer getter builds the column, source and
 * view-column description once, with header texts from the resource manager and layout file names
 * keyed by the caller ID. The status, data and refresh paths call Init first, so the container
 * exists before they use it. RefreshData joins each source's own filters with the externally set
 * mandatory and current filters, rewrites filter fields to view column names, fetches each source,
 * renames the result columns and merges several sources into one DataView. IsNeedRefresh compares
 * the manager's latest change time with the start of the last read to decide whether cached data
 * is stale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Resources;
using System.Xml.Serialization;
using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Journal.journal_viewSTDMail_Info__GENERATED
{
    #region IBLLJournalManager Memebers

    public partial class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// Replacing the manager after the container is built leaves the container and layout
        /// helpers that were created with the previous manager; only later view and status queries
        /// go through the new one.
        /// </summary>
        public IDocumentManager Manager { get => manager_; set => manager_ = value; }

        /// <summary>
        /// The stored mandatory and current filters are copied before they are combined or
        /// rewritten, on every status query and refresh, so these instances themselves are not
        /// altered by those paths.
        /// </summary>
        public IFDFilter MandatoryFilter { get => mandatonary_filter_; set => mandatonary_filter_ = value; }
        public IFDFilter CurrentFilter { get => current_filter_; set => current_filter_ = value; }

        /// <summary>
        /// Reading the property builds the parameter container on first use, so initialized_
        /// becomes true unless the getter yields null; callers test initialized_ again and bail out
        /// when it stayed false.
        /// </summary>
        protected void Init()
        {
            if (JournalParametersContainer != null)
                initialized_ = true;
        }


        /// <summary>
        /// RefreshData sets this to the moment the last successful read began; IsNeedRefresh treats
        /// any change reported after it as stale data, so setting it by hand moves that boundary.
        /// </summary>
        public DateTime LastDataRead { get => lastDataRead_; set => lastDataRead_ = value; }


        public string CallerID
        {
            get { return callerID_; }
            set {
                callerID_ = value;
                // The container is read before the check, so on first use it is built here with
                // the new ID and the check passes; only a container built under another ID is
                // re-pointed. Example: built with ID "A", the code name ends in "_A"; setting "B"
                // fails the check, so the code name and both layout helpers are rebuilt for "B"
                // and the three settings file names follow them.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_)) {
                    JournalParametersContainer.CodeName = "journal_viewSTDMail_Info__GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDMail_Info__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDMail_Info__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The container keeps its columns and sources; only its code name and settings
                    // file names change, and the cached DataView is not cleared.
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
                // Built once and cached; the setter can replace it, and the CallerID setter
                // re-points its names instead of rebuilding it.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Both helpers use the same code name as the container, so the settings file names
                // follow the caller ID; with the empty default ID the name ends in a bare
                // underscore. manager_ must be non-null here because its session layout path is
                // read.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDMail_Info__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDMail_Info__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


                string strFormDocumentType = string.Empty;
                strFormDocumentType = @"STDMail";
                // The eleven Allow flags set next are all false for this journal.
                journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, strFormDocumentType);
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

                journalParametersContainer_.CodeName = "journal_viewSTDMail_Info__GENERATED_" + callerID_; journalParametersContainer_.JournalName = @"Сообщение";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                IFDJournalParameterColumn journal_column = null;
                string tmp = string.Empty;
                // Each header is looked up under the column's key plus ".HeaderText"; when the
                // lookup returns null or whitespace, the literal that follows is used instead.
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_TheFromName.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"От имени";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("TheFromName", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_SentDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Отправлено";
                }
                catch { }
                // The two date columns sort as numbers and carry DbType.DateTime, while the text
                // and flag columns sort as strings.
                journal_column = journalParametersContainer_.AddJournalColumn("SentDT", tmp, ColumnSortType.AsNumeric, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_TheBody.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Сообщение";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("TheBody", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_Subject.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Тема";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("Subject", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_Sended.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Отослано";
                }
                catch { }
                // The flag columns are stored as strings but use the enum field class; the
                // attribute set next names the enum "Boolean" for them.
                journal_column = journalParametersContainer_.AddJournalColumn("Sended", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                journal_column.CustomAttributeSet("EnumName", "Boolean");
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_IsDelete.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Удалить после отправки";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("IsDelete", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                journal_column.CustomAttributeSet("EnumName", "Boolean");
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_CreatedDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Создано";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("CreatedDT", tmp, ColumnSortType.AsNumeric, true, false, string.Empty, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_SMTPServer.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"SMTP Server";
                }
                catch { }
                // The server column gets a DocumentTypeName attribute of "STDSMTPServer" rather
                // than an enum name.
                journal_column = journalParametersContainer_.AddJournalColumn("SMTPServer", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                journal_column.CustomAttributeSet("DocumentTypeName", "STDSMTPServer");
                try
                {
                    tmp = JournalResourceManager.GetString("journal_viewSTDMail_Info__GENERATED_IsHTML.HeaderText");
                    if (String.IsNullOrWhiteSpace(tmp))
                        tmp = @"Является HTML";
                }
                catch { }
                journal_column = journalParametersContainer_.AddJournalColumn("IsHTML", tmp, ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                journal_column.CustomAttributeSet("EnumName", "Boolean");
                // No filter is passed for the source when it is registered.
                BELLERIA.IFDFilter filter_source = null;


                // One source, viewSTDMail_Info, is registered; each AddViewColumn then maps a
                // journal column to a column of that view, and renameSourceColumns and
                // checkFilter4View use these mappings to translate names.
                journalParametersContainer_.AddSource("viewSTDMail_Info", filter_source);
                journalParametersContainer_.AddViewColumn("TheFromName", "viewSTDMail_Info", "TheFromName");
                journalParametersContainer_.AddViewColumn("SentDT", "viewSTDMail_Info", "SentDT");
                journalParametersContainer_.AddViewColumn("TheBody", "viewSTDMail_Info", "TheBody");
                journalParametersContainer_.AddViewColumn("Subject", "viewSTDMail_Info", "Subject");
                journalParametersContainer_.AddViewColumn("Sended", "viewSTDMail_Info", "Sended");
                journalParametersContainer_.AddViewColumn("IsDelete", "viewSTDMail_Info", "IsDelete");
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewSTDMail_Info", "CreatedDT");
                journalParametersContainer_.AddViewColumn("SMTPServer", "viewSTDMail_Info", "SMTPServer");
                journalParametersContainer_.AddViewColumn("IsHTML", "viewSTDMail_Info", "IsHTML");
                return journalParametersContainer_;
            }
            set { journalParametersContainer_ = value; }
        }


        /// <summary>
        /// Supplies the session layout path, the view data and the view status.
        /// </summary>
        protected IDocumentManager manager_ = null;
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        protected string callerID_ = string.Empty;
        protected IFDFilter current_filter_ = null;
        protected IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Cached result of the last successful RefreshData; while null, the DataSource getter
        /// triggers a load.
        /// </summary>
        protected DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        protected bool initialized_ = false;
        /// <summary>
        /// Starts at DateTime.MinValue, so any reported change time above it marks the data as
        /// needing refresh.
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;


        /// <summary>
        /// Only stores the manager; the container and layout helpers are built lazily on first use.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }



        /// <summary>
        /// Asks the manager for the status of every source with the combined filters. Returns
        /// unsupported with count zero when the container cannot be built, and also when there are
        /// no sources.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            ViewStatusInfo ret = new ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };
            if (!initialized_)
                Init();
            if (!initialized_)
                return ret;

            foreach (KeyValuePair<string, IFDJournalParameterSource> pair in JournalParametersContainer.Sources)
            {
                IFDFilter summa_filter = null;
                // Cases: only the journal's mandatory filter, only the source's, or both, where
                // the journal's is added as a group to a copy of the source's; with neither,
                // summa_filter stays null. Only the source's MandatoryFilter takes part here, and
                // field names are passed as they are.
                if (pair.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    summa_filter = mandatonary_filter_.Copy();
                }
                else if (pair.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    summa_filter = pair.Value.MandatoryFilter.Copy();
                }
                else if (pair.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    summa_filter = pair.Value.MandatoryFilter.Copy();
                    summa_filter.AddFilterGroup(mandatonary_filter_);
                }

                // The current filter becomes the whole filter or is appended as one more group.
                if (summa_filter == null && current_filter_ != null)
                {
                    summa_filter = current_filter_.Copy();
                }
                else if (summa_filter != null && current_filter_ != null)
                {
                    summa_filter.AddFilterGroup(current_filter_);
                }

                IViewStatusInfo info = manager_.GetViewInfo(pair.Key, summa_filter);
                // The first source whose status is not succed is returned as is, dropping the
                // counts gathered so far.
                if (info.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return info;
                }
                // Counts add up and the latest Changed wins. Example: sources with 3 rows changed
                // at 10:00 and 5 rows changed at 10:02 give Count 8 and Changed 10:02.
                ret.Count += info.Count;
                if (ret.Changed < info.Changed)
                    ret.Changed = info.Changed;
                ret.StatusInfo = info.StatusInfo;
            }
            return ret;
        }




        /// <summary>
        /// Loads on first read; returns null when the container cannot be built or the first
        /// refresh failed, and does not re-check staleness once data is cached.
        /// </summary>
        public DataView DataSource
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

        public bool RefreshData(bool force)
        {
            bool ret = false;
            DataView dataSource = null;
            if (!initialized_)
                Init();
            if (!initialized_)
                return false;
            // Without force, cached data is kept when the manager reports no change since the last
            // read, and that check itself queries the manager through IsNeedRefresh; force skips
            // it and always re-reads.
            if (force == false)
                if (dataSource_ != null &&
                        IsNeedRefresh == false)
                    return true;
            try
            {
                // Taken before any query, so changes made while the views are being read are later
                // than lastDataRead_ and trigger the next refresh.
                System.DateTime readStart = System.DateTime.Now;
                foreach (KeyValuePair<string, IFDJournalParameterSource> pair in journalParametersContainer_.Sources)
                {
                    IFDFilter summa_filter = null;
                    bool is_first_load = pair.Value.DataSource == null;
                    //добавляем фильтры на данный источник данных
                    if ((pair.Value.Filter != null && pair.Value.Filter.IsEmpty == false) ||
                        (pair.Value.MandatoryFilter != null && pair.Value.MandatoryFilter.IsEmpty == false))
                    {
                        // The source's filters are added as groups to a fresh filter; if the
                        // result is still empty it is dropped to null, so GetView receives no
                        // filter.
                        summa_filter = new FDFilter();
                        if (pair.Value.MandatoryFilter != null && pair.Value.MandatoryFilter.IsEmpty == false)
                            summa_filter.AddFilterGroup(pair.Value.MandatoryFilter);
                        if (pair.Value.Filter != null && pair.Value.Filter.IsEmpty == false)
                            summa_filter.AddFilterGroup(pair.Value.Filter);
                        if (summa_filter.IsEmpty)
                            summa_filter = null;
                    }
                    //добаляем фильтры, накладываемые извне
                    if (mandatonary_filter_ != null && mandatonary_filter_.IsEmpty == false)
                    {
                        // Copied before checkFilter4View, because that method rewrites field names
                        // in place; the copy then becomes the whole filter or one more group of
                        // it.
                        IFDFilter copied = mandatonary_filter_.Copy();
                        checkFilter4View(pair.Value.Name, copied);
                        if (summa_filter == null)
                            summa_filter = copied;
                        else
                            summa_filter.AddFilterGroup(copied);
                    }
                    if (current_filter_ != null && current_filter_.IsEmpty == false)
                    {
                        IFDFilter copied = current_filter_.Copy();
                        checkFilter4View(pair.Value.Name, copied);
                        if (summa_filter == null)
                            summa_filter = copied;
                        else
                            summa_filter.AddFilterGroup(copied);
                    }

                    pair.Value.MaxChanged = System.DateTime.Now;
                    pair.Value.DataSource = manager_.GetView(pair.Value.Name, summa_filter);
                    // Renaming happens per source before any merge, because DataTable.Merge pairs
                    // columns by name.
                    renameSourceColumns(pair.Value);
                }
                //если источник единственный - то и присваиваем результат
                if (journalParametersContainer_.Sources.Count == 1)
                    dataSource = journalParametersContainer_.Sources.First().Value.DataSource;
                else //если несколько - то матчим колонки
                {
                    // With several sources the first source's table is the merge target, so after
                    // this loop that source's own DataSource also holds the other rows. Columns
                    // missing from it are added, and preserveChanges false lets incoming values
                    // overwrite rows with matching primary keys.
                    foreach (KeyValuePair<string, IFDJournalParameterSource> pair in journalParametersContainer_.Sources)
                    {
                        if (dataSource == null)
                        {
                            dataSource = pair.Value.DataSource;
                        }
                        else
                        {
                            dataSource.Table.Merge(pair.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }
                // The cache and timestamp change only on success; after an exception both keep
                // their previous values, while sources already read keep their new DataSource.
                dataSource_ = dataSource;
                lastDataRead_ = readStart;

                ret = true;
            }
            catch (Exception exc)
            {
                // Errors go only to debug output, and callers see just the false result.
                System.Diagnostics.Debug.WriteLine(exc.Message);
            }
            return ret;
        }

        /// <summary>
        /// Renames each result column of the given source from its view name to the RenamedName of
        /// the journal column mapped to it; columns absent from the table are skipped, and nothing
        /// happens for a null source or null data.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null)
            {
                if (journal_source.DataSource != null)
                {
                    foreach (KeyValuePair<string, IFDJournalParameterColumn> column in journalParametersContainer_.Columns)
                    {
                        if (column.Value.ViewColumns.ContainsKey(journal_source.Name))
                        {
                            if (journal_source.DataSource.Table.Columns.Contains(column.Value.ViewColumns[journal_source.Name].Name))
                            {
                                journal_source.DataSource.Table.Columns[column.Value.ViewColumns[journal_source.Name].Name].ColumnName = column.Value.ViewColumns[journal_source.Name].RenamedName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites, in place and recursively through child groups, each filter field name from the
        /// journal column name to that column's name in the given view. Names ending in "_ID" are
        /// matched without the suffix and get it back after renaming; with a journal column
        /// SMTPServer mapped to a view column Srv, "SMTPServer_ID" becomes "Srv_ID". Fields with no
        /// matching journal column or no mapping for the view stay as they are.
        /// </summary>
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            if (journalParametersContainer_ != null)
            {
                foreach (IFDFilterItem item in copied.Filters)
                {
                    string org_col_name = item.Left_value;
                    bool is_ref = false;
                    //Проверяем, если к ссылочному типу идет обращение по ID - то сначала проверим матч без ID
                    if (org_col_name.EndsWith("_ID"))
                    {
                        is_ref = true;
                        org_col_name = org_col_name.Substring(0, org_col_name.Length - "_ID".Length);
                    }
                    if (journalParametersContainer_.Columns.ContainsKey(org_col_name))
                    {
                        if (journalParametersContainer_.Columns[org_col_name].ViewColumns.ContainsKey(view_name))
                        {
                            // The name is written only when it differs, so a field that already
                            // matches keeps its original text, suffix included.
                            if (journalParametersContainer_.Columns[org_col_name].ViewColumns[view_name].Name != org_col_name)
                            {
                                item.Left_value = journalParametersContainer_.Columns[org_col_name].ViewColumns[view_name].Name;
                                if (is_ref)
                                    item.Left_value += "_ID";
                            }
                        }
                    }
                }
                foreach (IFDFilterGroup item1 in copied.ChildGroups)
                {
                    checkFilter4View(view_name, item1);
                }
            }
        }

        /// <summary>
        /// Same as RefreshData(false): re-reads only when no data is cached or the manager reports
        /// a change.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }

        public bool IsNeedRefresh
        {
            get
            {
                // Each read runs a fresh status query for all sources; the result is true only
                // when the reported latest change is strictly after the start of the last
                // successful read, e.g. Changed 10:02 against lastDataRead_ 10:00.
                IViewStatusInfo status = GetJournalStatusInfo();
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
        /// Header lookups made through this call GetString without a culture, so they use the
        /// current UI culture and ignore Resources.Culture.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return global::BELLERIA.BLL.Journal.journal_viewSTDMail_Info__GENERATED.Properties.Resources.ResourceManager;
            }
        }



        #endregion
    }
}
