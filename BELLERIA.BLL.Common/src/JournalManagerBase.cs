using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// The BLL half of a generated journal whose GUI half declares the sources and columns itself
    /// (through FDJournalParametersContainerEx over this container): the container of the journal's
    /// document type, and the reading of its sources through the document manager's views, as the
    /// BLL journals of the RALDEVIK workplace read them.
    /// </summary>
    public abstract class JournalManagerBase : IBLLJournalManager
    {
        protected IDocumentManager manager_ = null;
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        protected string callerID_ = string.Empty;
        protected IFDFilter current_filter_ = null;
        protected IFDFilter mandatonary_filter_ = null;
        protected DataView dataSource_ = null;
        protected DateTime lastDataRead_ = DateTime.MinValue;

        private readonly string codeName_;
        private readonly string documentType_;

        protected JournalManagerBase(IDocumentManager manager, string codeName, string documentType)
        {
            manager_ = manager;
            codeName_ = codeName;
            documentType_ = documentType;
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public IFDFilter MandatoryFilter
        {
            get { return mandatonary_filter_; }
            set { mandatonary_filter_ = value; }
        }

        public IFDFilter CurrentFilter
        {
            get { return current_filter_; }
            set { current_filter_ = value; }
        }

        public DateTime LastDataRead
        {
            get { return lastDataRead_; }
        }

        /// <summary>
        /// A new caller binds the journal to the layout and filter settings files of that caller.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
                if (JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                    return;
                JournalParametersContainer.CodeName = codeName_ + "_" + callerID_;
                setLayouts();
            }
        }

        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, documentType_);
                journalParametersContainer_.CodeName = codeName_ + "_" + callerID_;
                setLayouts();
                return journalParametersContainer_;
            }
        }

        private void setLayouts()
        {
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, codeName_ + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
            layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, codeName_ + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
            journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
            journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
            journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }

        /// <summary>
        /// The filter a source is read with: its own mandatory filter and filter, then the journal's
        /// mandatory and current filters in the source's column names; null when all are empty.
        /// </summary>
        private IFDFilter sourceFilter(IFDJournalParameterSource source)
        {
            IFDFilter filter = null;
            foreach (IFDFilter part in new[] { source.MandatoryFilter, source.Filter, mandatonary_filter_, current_filter_ })
            {
                if (part == null || part.IsEmpty)
                    continue;
                IFDFilter copied = part.Copy();
                if (part == mandatonary_filter_ || part == current_filter_)
                    checkFilter4View(source.Name, copied);
                if (filter == null)
                    filter = new FDFilter();
                filter.AddFilterGroup(copied);
            }
            return filter;
        }

        /// <summary>
        /// Sums the row counts of all sources and keeps their latest change; the first source that
        /// fails is returned as it is.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            ViewStatusInfo result = new ViewStatusInfo();
            result.StatusInfo = ViewStatusInfo_enum.unsupported;
            result.Count = 0;
            foreach (KeyValuePair<string, IFDJournalParameterSource> js in JournalParametersContainer.Sources)
            {
                IViewStatusInfo view_status_info = manager_.GetViewInfo(js.Key, sourceFilter(js.Value));
                if (view_status_info.StatusInfo != ViewStatusInfo_enum.succed)
                    return view_status_info;
                result.Count += view_status_info.Count;
                if (result.Changed < view_status_info.Changed)
                    result.Changed = view_status_info.Changed;
                result.StatusInfo = view_status_info.StatusInfo;
            }
            return result;
        }

        public DataView DataSource
        {
            get
            {
                if (dataSource_ == null)
                    RefreshData(false);
                return dataSource_;
            }
        }

        public bool RefreshData()
        {
            return RefreshData(false);
        }

        /// <summary>
        /// Reads every source (without force only when a source changed since the last read); the
        /// later sources' rows are merged into the first one's table.
        /// </summary>
        public bool RefreshData(bool force)
        {
            if (!force && dataSource_ != null && !IsNeedRefresh)
                return true;
            try
            {
                DateTime readStart = DateTime.Now;
                DataView rds = null;
                foreach (KeyValuePair<string, IFDJournalParameterSource> js in JournalParametersContainer.Sources)
                {
                    js.Value.MaxChanged = DateTime.Now;
                    js.Value.DataSource = manager_.GetView(js.Value.Name, sourceFilter(js.Value));
                    renameSourceColumns(js.Value);
                    if (rds == null)
                        rds = js.Value.DataSource;
                    else
                        rds.Table.Merge(js.Value.DataSource.Table, false, MissingSchemaAction.Add);
                }
                dataSource_ = rds;
                lastDataRead_ = readStart;
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Gives the columns a source returned the names their journal columns define.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source == null || journal_source.DataSource == null)
                return;
            foreach (IFDJournalParameterColumn column in journalParametersContainer_.Columns.Values)
            {
                if (!column.ViewColumns.ContainsKey(journal_source.Name))
                    continue;
                IFDJournalParameterViewColumn viewColumn = column.ViewColumns[journal_source.Name];
                if (journal_source.DataSource.Table.Columns.Contains(viewColumn.Name))
                    journal_source.DataSource.Table.Columns[viewColumn.Name].ColumnName = viewColumn.RenamedName;
            }
        }

        /// <summary>
        /// Puts the view's column names in place of the journal's in a filter and its child groups
        /// (a reference's "_ID" suffix kept).
        /// </summary>
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            foreach (IFDFilterItem fi in copied.Filters)
            {
                bool isRef = fi.Left_value.EndsWith("_ID");
                string columnName = isRef ? fi.Left_value.Substring(0, fi.Left_value.Length - "_ID".Length) : fi.Left_value;
                if (!journalParametersContainer_.Columns.ContainsKey(columnName)
                    || !journalParametersContainer_.Columns[columnName].ViewColumns.ContainsKey(view_name))
                    continue;
                string viewName = journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name;
                if (viewName != columnName)
                    fi.Left_value = viewName + (isRef ? "_ID" : string.Empty);
            }
            foreach (IFDFilterGroup fg in copied.ChildGroups)
                checkFilter4View(view_name, fg);
        }

        public bool IsNeedRefresh
        {
            get { return GetJournalStatusInfo().Changed > lastDataRead_; }
        }
    }
}
