/*
 * Keeps the rows of one row type for a document, a parent row or a parent tree row, loaded lazily
 * from a DataView that the document manager returns. Two parallel sets are held, unfiltered and
 * filtered, and each is an ordered ArrayList plus a Guid-keyed dictionary that can share the same
 * row objects. Indexers, Count, DataSource and enumeration all call Load first, which picks
 * Load_Filtered or Load_UnFiltered from isFilterEmpty; both feed LoadFrom2, which merges the view
 * into the matching set. Remove runs before-delete checks on the row and its child collections,
 * deletes the children, then asks the manager to delete the row. The Rise_ methods forward to a
 * Template collection, locking and disposal go through FDDisposable, and XML and JSON conversion
 * read or write the rows.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using BELLERIA.Common;
using BELLERIA.JSON;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Document
{
    /// <summary>
    /// Represent the base class of row collection, using by Base library for run-time behaviors. It is not recommended use this class in your code.
    /// </summary>	
    public class RowCollection : IRowCollection, IFDDisposable, IDisposable, IRowCollectionEvents
    {

        #region Variables

        /// <summary>
        /// Holdes/Returns all document rows
        /// </summary>
        protected ArrayList rows_list = new ArrayList();

        /// <summary>
        /// Holdes/Returns filtered document rows
        /// </summary>
        protected ArrayList rows_list_filtered = new ArrayList();

        /// <summary>
        /// Holdes/Returns all document rows
        /// </summary>
        protected Dictionary<Guid, IRow> rows_dictionary = new Dictionary<Guid, IRow>();
        /// <summary>
        /// Holdes/Returns filtered document rows
        /// </summary>
        protected Dictionary<Guid, IRow> rows_dictionary_filtered = new Dictionary<Guid, IRow>();

        /// <summary>
        /// Holdes document object
        /// </summary>
        protected IDocument document = null;

        /// <summary>
        /// Holdes parent row object
        /// </summary>
        protected IRow parentRow = null;
        /// <summary>
        /// Holdes parent tree row object
        /// </summary>
        protected IRow parentTreeRow = null;

        /// <summary>
        /// Holdes type name of current row collection
        /// </summary>
        protected string typeName = string.Empty;

        /// <summary>
        /// Holdes loaded state of current row collection
        /// </summary>
        protected bool loaded = false;

        /// <summary>
        /// Holdes loaded state of current row collection
        /// </summary>
        protected bool loaded_filtered = false;

        /// <summary>
        /// Holdes loaded state of current row collection
        /// </summary>
        protected bool loading_unfiltered = false;

        /// <summary>
        /// Holdes loaded state of current row collection
        /// </summary>
        protected bool loading_filtered = false;

        /// <summary>
        /// Holdes datasource of current row collection
        /// </summary>		
        protected DataView dataSource = null;

        /// <summary>
        /// Holdes datasource with filter of current row collection
        /// </summary>
        protected DataView dataSource_filtered = null;

        /// <summary>
        /// Holds raw filter of current row collection
        /// </summary>
        protected string raw_Filter_ = string.Empty;

        /// <summary>
        /// Current sort expression. SetSort clears it back to empty when the comparer rejects the
        /// field, and Load_UnFiltered reapplies it after each reload.
        /// </summary>
        protected string Sort_ = string.Empty;

        /// <summary>
        /// Holds whether current collection is template collection
        /// </summary>
        protected bool isTemplate_ = false;

        /// <summary>
        /// Structured filter sent with the manager query. Together with raw_Filter_ it decides
        /// isFilterEmpty, and from that which set Load, the indexers and SetSort work on.
        /// </summary>
        protected IFDFilter filter_ = new FDFilter();

        /// <summary>
        /// Chooses which list Rows returns. Load_Filtered sets it to its own result and ResetFilter
        /// clears it, so it can differ from what isFilterEmpty reports.
        /// </summary>
        protected bool return_filtered_ = false;

        /// <summary>
        /// When true, every load method marks both sets as loaded and returns true without querying
        /// the manager, so the lists hold only rows added directly.
        /// </summary>
        protected bool virtual_ = false;

        #endregion

        /// <summary>
        /// True only while refreshCollection runs. It switches LoadFrom2 into the mode that updates
        /// stale rows in place instead of creating new objects.
        /// </summary>
        protected bool refresh_collection_called_ = false;
        /// <summary>
        /// Holds locks taken through IFDDisposable.Lock. CanDispose refuses while any are held, and
        /// ForceDispose releases them all.
        /// </summary>
        protected FDDisposableLocker fdlocker = new FDDisposableLocker();

        /// <summary>
        /// Set at the end of CleanResources. IsDisposed reports it, and it makes CleanResources and
        /// ForceDispose return at once on later calls.
        /// </summary>
        protected bool disposed_ = false;


        /// <summary>
        /// The setter reloads only when a filter was already active before the assignment. With no
        /// filter before, a new non-empty filter loads nothing here; it takes effect on the next
        /// Load because isFilterEmpty is now false.
        /// </summary>
        public virtual IFDFilter Filter
        {
            get
            {
                return filter_;
            }
            set
            {
                // Captured before the assignment, because isFilterEmpty reads filter_ and would
                // otherwise report the new filter's state.
                bool was_filter_empt = isFilterEmpty();
                filter_ = value;
                if (!was_filter_empt && filter_ != null && !filter_.IsEmpty)
                    ApplyFilter();
                else if (!was_filter_empt && (filter_ == null || filter_.IsEmpty))
                    ResetFilter();
            }
        }

        public virtual bool Virtual
        {
            get
            {
                return virtual_;
            }
            set
            {
                virtual_ = value;
            }
        }

        /// <summary>
        /// True when the raw filter has non-whitespace text or the structured filter is present and
        /// not empty.
        /// </summary>
        public bool IsFiltered
        {
            get
            {
                return !isFilterEmpty();
            }
        }

        /// <summary>
        /// Returns false without loading when no filter is set. Otherwise it forces a fresh
        /// filtered load and returns true, whatever that load reports.
        /// </summary>
        public virtual bool ApplyFilter()
        {
            if (isFilterEmpty())
                return false;

            Load_Filtered(true, true);
            return true;
        }

        /// <summary>
        /// Clears both filter forms, makes sure the unfiltered set is loaded, then empties the
        /// filtered lists. Their rows are only dropped from those lists and are not disposed here.
        /// Clearing return_filtered_ makes Rows go back to the unfiltered list.
        /// </summary>
        public virtual bool ResetFilter()
        {
            filter_?.Clear();
            raw_Filter_ = string.Empty;
            // Runs only when the unfiltered set was never loaded. With preserve set it goes to
            // Load_Filtered or Load_UnFiltered with refresh, depending on whether the filter now
            // counts as empty.
            if (!loaded)
                Load(true, true);

            rows_dictionary_filtered.Clear();
            rows_list_filtered.Clear();
            loaded_filtered = false;
            return_filtered_ = false;
            return true;
        }

        [Obsolete("This member is no longer supported. Use Filter instead!")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string RawFilter
        {
            get
            {
                return raw_Filter_;
            }
            set
            {
                // Same path as SetRawFilter, so an equal value is a no-op and whitespace clears an
                // active filter.
                SetRawFilter(value);
            }
        }

        public virtual string Sort
        {
            get
            {
                return Sort_;
            }
            set
            {
                // Goes through SetSort, which resorts the loaded lists at once rather than waiting
                // for the next load.
                SetSort(value);
            }
        }

        #region Constructors

        /// <summary>
        /// Leaves document null and skips Init. Most members dereference document, so this form
        /// suits only subclasses that set the fields themselves.
        /// </summary>
        public RowCollection() { }
        public RowCollection(string TypeName, IRow row, IRow parentRow)
        {
            // The document is taken from the given row, not from parentRow.
            Init(TypeName, row?.Document, parentRow, null);
        }
        public RowCollection(string TypeName, IRow row, IRow parentRow, IRow parentTreeRow)
        {
            Init(TypeName, row.Document, parentRow, parentTreeRow);
        }
        public RowCollection(string TypeName, IDocument document, IRow parentRow)
        {
            Init(TypeName, document, parentRow, null);
        }
        public RowCollection(string TypeName, IDocument document, IRow parentRow, IRow parentTreeRow)
        {
            Init(TypeName, document, parentRow, parentTreeRow);
        }

        /// <summary>
        /// The template forms set isTemplate_ before Init, so any load that AutoLoad starts already
        /// raises events without forwarding them to Template.
        /// </summary>
        protected RowCollection(string TypeName, IDocument document, IRow parentRow, bool template)
        {
            isTemplate_ = template;
            Init(TypeName, document, parentRow, null);
        }
        protected RowCollection(string TypeName, IDocument document, IRow parentRow, IRow parentTreeRow, bool template)
        {
            isTemplate_ = template;
            Init(TypeName, document, parentRow, parentTreeRow);
        }
        protected RowCollection(string TypeName, IRow row, IRow parentRow, bool template)
        {
            isTemplate_ = template;
            Init(TypeName, row.Document, parentRow, null);
        }
        protected RowCollection(string TypeName, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
        {
            isTemplate_ = template;
            Init(TypeName, row.Document, parentRow, parentTreeRow);
        }

        /// <summary>
        /// Binds the collection to its owner and decides whether any query is needed. document must
        /// be non-null because AutoLoad is read unconditionally.
        /// </summary>
        private void Init(string TypeName, IDocument document, IRow parentRow, IRow parentTreeRow)
        {
            typeName = TypeName;
            this.document = document;
            this.parentRow = parentRow;
            this.parentTreeRow = parentTreeRow;

            // A new parent row, a new tree parent, or a new document when there is no parent marks
            // the set as loaded. The first Load then returns at once and the manager is never
            // asked.
            if (parentRow != null && parentRow.IsNew)
                loaded = true;

            if (parentTreeRow != null && parentTreeRow.IsNew)
                loaded = true;

            if (parentRow == null && parentTreeRow == null && document != null && document.IsNew)
                loaded = true;

            // With AutoLoad the rows are fetched during construction. When an owner above was new,
            // this Load finds loaded already true and does nothing.
            if (document.AutoLoad)
            {
                Load();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns document object of current document row.
        /// </summary>
        public IDocument Document
        {
            get
            {
                return document;
            }
        }

        /// <summary>
        /// Returns parent row of current row collection row.
        /// </summary>
        public IRow ParentRow
        {
            get
            {
                return parentRow;
            }
        }

        /// <summary>
        /// Returns parent tree row of current row collection row.
        /// </summary>
        public IRow ParentTreeRow
        {
            get
            {
                return parentTreeRow;
            }
        }

        /// <summary>
        /// Returns template row of current row collection.
        /// </summary>
        public IRow TemplateRow { get { return getTemplateRow; } }

        /// <summary>
        /// Returns template row of current row collection.
        /// </summary>
        public virtual IRow getTemplateRow
        {
            get { return null; }
        }

        /// <summary>
        /// Returns row type name of current collection.
        /// </summary>
        public string TypeName
        {
            get
            {
                return typeName;
            }
        }

        /// <summary>
        /// Returns caption of current row collection.
        /// </summary>
        public string TypeNameCaption
        {
            get
            {
                return getTypeNameCaption();
            }
        }

        /// <summary>
        /// Override point for a display caption. The base returns the type name unchanged.
        /// </summary>
        protected virtual string getTypeNameCaption()
        {
            return TypeName;
        }

        /// <summary>
        /// Returns whether current row collection is loaded.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded;
            }
        }

        /// <summary>
        /// Returns row type datasource from macro collection.
        /// </summary>
        public DataView DataSource
        {
            get
            {
                // Load runs first. The filtered view is returned as soon as the filtered set has
                // been loaded, even if the filter has since been replaced, until ResetFilter or
                // Unload clears loaded_filtered.
                Load();
                if (loaded_filtered)
                    return dataSource_filtered;
                else
                    return dataSource;
            }
        }
        /// <summary>
        /// Returns row type datasource from all collection.
        /// </summary>
        public DataView DataSourceUnfiltered
        {
            get
            {
                // Queries only when the unfiltered set is not loaded yet, because refresh is
                // false; it never touches the filtered set.
                Load_UnFiltered(true, false);
                return dataSource;
            }
        }

        /// <summary>
        /// Walks a chain of row IDs down a tree of same-type collections. Example: for path [A, B],
        /// A is found here ignoring any filter, then B is searched in the collection that
        /// A.PieceByKey(TypeName) returns. A null or empty path, a missing ID or a missing child
        /// collection gives null.
        /// </summary>
        public IRow GetTreeRowByPath(List<Guid> path)
        {
            if (path == null || path.Count == 0)
                return null;

            // The unfiltered lookup, so a filter on this level cannot hide a step of the path.
            IRow row = this[path[0], true];
            if (row != null && path.Count > 1)
            {
                IRowCollection rows = (row as Row).PieceByKey(TypeName);
                if (rows != null)
                {
                    // Works on a copy so that the caller's list keeps all its entries.
                    List<Guid> next_path = new List<Guid>();
                    next_path.AddRange(path);
                    next_path.RemoveAt(0);
                    row = rows.GetTreeRowByPath(next_path);
                }
                else
                {
                    row = null;
                }
            }
            return row;
        }

        #endregion

        #region IRowCollection Members


        /// <summary>
        /// Storing the same value again is a no-op. A blank expression is stored without resorting,
        /// so the lists keep their current order.
        /// </summary>
        public virtual void SetSort(string sort)
        {
            if (Sort_ == sort)
                return;

            Sort_ = sort;

            if (Sort_.Trim().Length > 0)
            {
                Load();
                // The comparer validates the field against the template row. Only when it accepts
                // is each loaded list sorted in place; a set that is not loaded is sorted later
                // when Load_UnFiltered reapplies Sort_.
                RowCollectionComparer_Universal comparer = new RowCollectionComparer_Universal();
                if (comparer.SortField(Sort_, (Row)getTemplateRow))
                {
                    if (loaded_filtered)
                        rows_list_filtered.Sort(comparer);
                    if (loaded)
                        rows_list.Sort(comparer);
                }
                else
                {
                    // A rejected expression is discarded, so Sort then reads empty and later
                    // reloads do not try it again.
                    Sort_ = string.Empty;
                }
            }
        }
        /// <summary>
        /// Blank input with an active filter routes to ResetFilter, which drops both filter forms.
        /// Any other input is stored, and the filtered set is rebuilt only when the trimmed text
        /// changed. Example: "A = 1" replaced by " A = 1 " is stored without a reload.
        /// </summary>
        public virtual void SetRawFilter(string filter)
        {
            if (raw_Filter_ == filter)
                return;

            bool changed = false;
            if (string.IsNullOrWhiteSpace(filter) && !isFilterEmpty())
            {
                ResetFilter();
            }
            else
            {

                if (raw_Filter_.Trim() != (filter ?? string.Empty).Trim())
                    changed = true;

                raw_Filter_ = filter ?? string.Empty;
                if (changed)
                {
                    // Filtered rows are dropped from the filtered lists only, not disposed.
                    // loaded_filtered is then cleared so that the refresh below queries again.
                    if (loaded_filtered)
                    {
                        rows_list_filtered.Clear();
                        rows_dictionary_filtered.Clear();
                    }
                    loaded_filtered = false;
                    Load_Filtered(true, true);
                }
            }
        }

        /// <summary>
        /// Fetches the unfiltered set from the manager. Without refresh an already loaded set is
        /// kept. With refresh the old view is disposed and the rows are merged again through
        /// LoadFrom2, which keeps existing row objects. A failed query returns false and leaves
        /// loaded as it was.
        /// </summary>
        protected virtual bool Load_UnFiltered(bool preserve_persists, bool refresh)
        {
            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            if (!refresh && loaded)
                return true;

            if (dataSource != null & refresh)
            {
                dataSource.Dispose();
                dataSource = null;
            }

            // The manager result is always stored as the document's LastError, so a successful
            // load also replaces an earlier error.
            IDocumentManager manager = document.Manager;
            ExecutionResult exec = null;
            dataSource = manager.RowCollectionByDocument(TypeName, document, parentRow, parentTreeRow, AllowChildRows, out exec);

            (document as Document).LastError = exec;

            if (!exec.Success)
                return false;


            if (dataSource != null)
            {
                // LoadFrom2 reads these two flags to decide which dictionary it compares against
                // and which lists Add writes to. They are cleared again straight after, so later
                // Add calls are not affected.
                loading_filtered = false;
                loading_unfiltered = true;
                loaded = LoadFrom2(dataSource, true);
                loading_filtered = false;
                loading_unfiltered = false;
                // OnLoad is raised once the rows are in, so a handler that reads Count finds the
                // collection loaded.
                Rise_OnLoad(this, new RowCollectionArgs(this));

                // Sort_ is blanked before calling SetSort so that its equality check does not skip
                // the call. Example: with Sort_ "Name", it becomes "" and SetSort("Name") then
                // sorts the newly loaded rows_list.
                if (!string.IsNullOrWhiteSpace(Sort_))
                {
                    string sortstring = Sort_;
                    Sort_ = string.Empty;
                    SetSort(sortstring);
                }
            }
            else
            {
                // When the manager returns no view, an empty view over the document's row
                // container stands in for it, and the set counts as loaded with no rows.
                DataTable rows_container = this.Document.CreateRowContainer(TypeName);
                if (rows_container != null)
                    dataSource = rows_container.DefaultView;

                loaded = true;
            }



            return loaded;
        }
        /// <summary>
        /// Fetches the filtered set. The structured filter goes into the manager query, while the
        /// raw filter is applied afterwards as the DataView's RowFilter, so both can narrow the
        /// same result. Returns false when no filter is set or the query fails.
        /// </summary>
        protected virtual bool Load_Filtered(bool preserve_persists, bool refresh)
        {
            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            if (!refresh && loaded_filtered)
                return true;

            if (isFilterEmpty())
                return false;


            // With refresh the previous filtered view is released first. Without refresh, a
            // filtered set that is already loaded was returned above.
            if (dataSource_filtered != null & refresh)
            {
                dataSource_filtered.Dispose();
                dataSource_filtered = null;
            }

            bool filter = false;
            bool raw_filter = false;
            if (filter_ != null && !filter_.IsEmpty)
                filter = true;

            if (!string.IsNullOrWhiteSpace(raw_Filter_))
                raw_filter = true;



            IDocumentManager manager = document.Manager;
            ExecutionResult exec = null;
            // Only a non-empty structured filter is passed to the manager. A raw-only filter uses
            // the plain query and relies on RowFilter below.
            if (filter)
                dataSource_filtered = manager.RowCollectionByDocument(TypeName, document, parentRow, parentTreeRow, AllowChildRows, filter_, out exec);
            else
                dataSource_filtered = manager.RowCollectionByDocument(TypeName, document, parentRow, parentTreeRow, AllowChildRows, out exec);

            (document as Document).LastError = exec;

            if (!exec.Success)
                return false;

            if (dataSource_filtered != null)
            {
                // The view's current RowFilter is kept so it can be put back if the raw expression
                // is rejected. DataView throws on an invalid filter expression.
                string f = dataSource_filtered.RowFilter;
                try
                {
                    if (raw_filter)
                        dataSource_filtered.RowFilter = raw_Filter_;

                    // Marks this pass as filtered so LoadFrom2 merges against
                    // rows_dictionary_filtered and adds rows to the filtered lists only.
                    loading_filtered = true;
                    loading_unfiltered = false;
                    loaded_filtered = LoadFrom2(dataSource_filtered, true);
                    loading_filtered = false;
                    loading_unfiltered = false;
                    Rise_OnLoad(this, new RowCollectionArgs(this));
                }
                catch (Exception e)
                {
                    (this.Document as Document)?.Logger?.Error(e, FDLoggerMessage.CreateLoggerMessage(
                        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                    // On any failure, whether from the filter expression or from loading, the
                    // error is logged and the old RowFilter restored, and loaded_filtered keeps
                    // the value it had before.
                    dataSource_filtered.RowFilter = f;
                }
            }
            else
            {
                DataTable rows_container = this.Document.CreateRowContainer(TypeName);
                if (rows_container != null)
                    dataSource_filtered = rows_container.DefaultView;

                loaded_filtered = true;
            }

            // Rows follows the filtered list only after a successful filtered load.
            return_filtered_ = loaded_filtered;
            return loaded_filtered;
        }

        /// <summary>
        /// A refresh disposes every row through ClearAll before loading again, so row objects held
        /// elsewhere are not reused. Load(refresh, true) keeps them instead.
        /// </summary>
        public bool Load(bool refresh)
        {
            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            if (refresh)
            {
                ClearAll();
                loaded_filtered = false;
                loaded = false;
            }
            return Load();
        }

        /// <summary>
        /// Raw filter text takes priority: any non-whitespace raw filter makes the filter non-empty
        /// even when filter_ is null. Otherwise the filter is empty when filter_ is null or reports
        /// IsEmpty.
        /// </summary>
        protected bool isFilterEmpty()
        {
            if (!string.IsNullOrWhiteSpace(raw_Filter_))
                return false;

            if (filter_ == null)
                return true;

            if (filter_ != null && filter_.IsEmpty)
                return true;

            return false;
        }

        /// <summary>
        /// With preserve false this is Load(refresh), which discards rows. With preserve true it
        /// goes to the set that matches the filter state and passes refresh on, so LoadFrom2 merges
        /// into the existing row objects.
        /// </summary>
        public bool Load(bool refresh, bool preserve)
        {
            if (!preserve)
                return Load(refresh);

            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            if (!isFilterEmpty())	//Есть фильтр
                return Load_Filtered(preserve, refresh);
            else
                return Load_UnFiltered(preserve, refresh);
        }

        /// <summary>
        /// Lazy entry point used by the indexers, Count, DataSource and enumeration. It returns at
        /// once when the set matching the current filter state is loaded. Otherwise it loads that
        /// set without refresh, so a loaded unfiltered set does not stop a filtered query once a
        /// filter is set.
        /// </summary>
        public bool Load()
        {
            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            bool filteras_empty = isFilterEmpty();
            if (loaded && filteras_empty)        // Данные уже загружены
            {
                return loaded;
            }

            if (loaded_filtered && !filteras_empty) // Данные уже загружены
            {
                return loaded_filtered;
            }

            if (!filteras_empty)  // Есть фильтр
                return Load_Filtered(false, false);
            else
                return Load_UnFiltered(false, false);
        }

        public bool Unload()
        {
            return Unload(true);
        }
        /// <summary>
        /// When the unfiltered set is loaded, its rows are force-disposed, the filtered lists are
        /// only emptied, and both views are disposed. When only the filtered set is loaded, its
        /// rows are force-disposed and only the filtered view is released. Returns false when
        /// nothing was loaded.
        /// </summary>
        public bool Unload(bool force)
        {
            if (loaded)
            {
                if (rows_dictionary_filtered != null)
                    rows_dictionary_filtered.Clear();
                if (rows_list_filtered != null)
                    rows_list_filtered.Clear();

                if (rows_dictionary != null)
                    rows_dictionary.Clear();
                foreach (IRow row in rows_list)
                {
                    row.FDDisposable.ForceDispose();
                }
                rows_list.Clear();

                if (dataSource_filtered != null)
                    dataSource_filtered.Dispose();
                dataSource_filtered = null;
                if (dataSource != null)
                    dataSource.Dispose();
                dataSource = null;
                loaded = false;
                loaded_filtered = false;

                return true;
            }
            else if (loaded_filtered)
            {
                if (rows_dictionary_filtered != null)
                    rows_dictionary_filtered.Clear();
                if (rows_dictionary != null)
                    rows_dictionary.Clear();
                if (rows_list != null)
                    rows_list.Clear();
                foreach (IRow row in rows_list_filtered)
                {
                    row.FDDisposable.ForceDispose();
                }
                rows_list_filtered.Clear();

                if (dataSource_filtered != null)
                    dataSource_filtered.Dispose();
                dataSource_filtered = null;
                loaded = false;
                loaded_filtered = false;

                return true;
            }
            return false;
        }

        protected virtual bool LoadFrom(DataView dv)
        {
            // The base version reads nothing and reports false. Loading in this class goes through
            // LoadFrom2.
            return false;
        }

        /// <summary>
        /// Loads rows from data view into current collection, keeping already loaded rows when preserve is set.
        /// </summary>
        protected virtual bool LoadFrom2(DataView dv, bool preserve)
        {
            // A null view returns false and leaves both loaded flags as they were.
            bool result = false;
            if (dv == null)
                return result;

            result = true;

            // Collects every ID seen in the view. The pass after the loop uses it to find rows
            // that the source no longer returns.
            Dictionary<Guid, IRow> loaded_ids = new Dictionary<Guid, IRow>();
            // An empty view skips the merge loop but still runs the removal pass. Example: with
            // preserve true during an unfiltered load, every row that is not new is dropped.
            if (dv.Count > 0)
            {
                // Without preserve both sets are disposed and emptied first, so every row in the
                // view becomes a new object.
                if (!preserve)
                    ClearAll();

                foreach (DataRowView data_row in dv)
                {
                    // The view must have an ID column of type Guid and a Changed column of type
                    // DateTime; the casts throw otherwise. An ID repeated in the view makes
                    // loaded_ids.Add throw.
                    Guid id = (Guid)data_row["ID"];
                    DateTime changed = (DateTime)data_row["Changed"];
                    loaded_ids.Add(id, null);

                    bool create_row = false;
                    bool refresh_row = false;

                    // Filtered pass. In refresh mode an unknown ID is created and an older Changed
                    // stamp is refreshed in place. Otherwise an unknown or stale ID is created,
                    // and a current ID that is also in the unfiltered set has that object offered
                    // to the filtered lists.
                    if (loading_filtered)
                    {
                        if (refresh_collection_called_)
                        {
                            if (!rows_dictionary_filtered.ContainsKey(id))
                            {
                                create_row = true;
                                refresh_row = false;
                            }
                            else if (rows_dictionary_filtered[id].Changed < changed)
                            {
                                create_row = false;
                                refresh_row = true;
                            }
                        }
                        else
                        {
                            if (!rows_dictionary_filtered.ContainsKey(id) || rows_dictionary_filtered[id].Changed < changed)
                                create_row = true;
                            else if (rows_dictionary.ContainsKey(id) && !(rows_dictionary[id].Changed < changed))
                            {
                                Add(rows_dictionary[id], true, false);
                                create_row = false;
                            }
                        }
                    }

                    // Unfiltered pass. In refresh mode it works like the filtered one. Otherwise
                    // an ID missing here but present and current in the filtered set reuses that
                    // object, so both sets share one Row instance. A missing or stale ID is
                    // created.
                    if (loading_unfiltered)
                    {
                        if (refresh_collection_called_)
                        {
                            if (!rows_dictionary.ContainsKey(id))
                            {
                                create_row = true;
                                refresh_row = false;
                            }
                            else if (rows_dictionary[id].Changed < changed)
                            {
                                create_row = false;
                                refresh_row = true;
                            }
                        }
                        else
                        {
                            if (!rows_dictionary.ContainsKey(id) && rows_dictionary_filtered.ContainsKey(id) && !(rows_dictionary_filtered[id].Changed < changed))
                            {
                                Add(rows_dictionary_filtered[id], false, true);
                                create_row = false;
                            }
                            else if (!rows_dictionary.ContainsKey(id) || rows_dictionary[id].Changed < changed)
                                create_row = true;
                        }
                    }

                    // Refresh updates the existing object through refreshRow, so references held
                    // elsewhere see the new values. The filtered copy is checked first because
                    // both sets may hold the same instance.
                    if (refresh_row)
                    {
                        Row existing_row = null;
                        if (rows_dictionary_filtered.ContainsKey(id))
                            existing_row = (Row)rows_dictionary_filtered[id];
                        else if (rows_dictionary.ContainsKey(id))
                            existing_row = (Row)rows_dictionary[id];

                        if (existing_row == null)
                        {
                            // Rows are built from getTemplateRow, which is null in this class, so
                            // creating rows needs a subclass that returns a fresh row.
                            IRow new_row = getTemplateRow;
                            new_row.Language = document.Language;
                            new_row.LoadFrom(data_row);
                            Add(new_row, loading_filtered, loading_unfiltered);
                        }
                        else
                        {
                            existing_row.refreshRow(data_row);
                        }
                    }
                    else if (create_row)
                    {
                        // During a filtered pass an ID already known to the unfiltered set reuses
                        // that object instead of building a second one for the same ID.
                        if (loading_filtered && rows_dictionary.ContainsKey(id))
                        {
                            Add(rows_dictionary[id], loading_filtered, loading_unfiltered);
                        }
                        else
                        {
                            IRow new_row = getTemplateRow;
                            new_row.Language = document.Language;
                            new_row.LoadFrom(data_row);
                            Add(new_row, loading_filtered, loading_unfiltered);
                        }
                    }
                }
            }

            // With preserve, rows that the view no longer returns are taken out of the set that
            // was loaded.
            if (preserve)
            {
                if (loading_unfiltered)
                {
                    List<IRow> rows_to_remove = new List<IRow>();
                    foreach (IRow row in rows_list)
                    {
                        if (!loaded_ids.ContainsKey(row.ID))
                            rows_to_remove.Add(row);
                    }

                    // Every missing row leaves the document cache, but only rows that are not new
                    // are also removed from the lists and disposed, so unsaved rows stay in the
                    // collection.
                    foreach (IRow row in rows_to_remove)
                    {
                        if (document != null)
                            (document as IRowCache).RowCacheRemoveRow(row);

                        if (!row.IsNew)
                        {
                            removeFromArrays(row);
                            (row as IDisposable).Dispose();
                        }
                    }
                    rows_to_remove.Clear();
                }
                else if (rows_list_filtered != null)
                {
                    List<IRow> rows_to_remove = new List<IRow>();
                    foreach (IRow row in rows_list_filtered)
                    {
                        if (!loaded_ids.ContainsKey(row.ID))
                            rows_to_remove.Add(row);
                    }

                    foreach (IRow row in rows_to_remove)
                    {
                        rows_list_filtered.Remove(row);
                        rows_dictionary_filtered.Remove(row.ID);

                        // A row dropped from the filtered set stays alive when the unfiltered set
                        // still holds it. Otherwise it is disposed when CanDispose allows, or
                        // moved into the unfiltered lists when it does not, so it stays in the
                        // collection.
                        bool in_unfiltered = rows_list.Contains(row) || rows_dictionary.ContainsKey(row.ID);
                        if ((row as IFDDisposable).CanDispose())
                        {
                            if (!in_unfiltered)
                            {
                                if (document != null)
                                    (document as IRowCache).RowCacheRemoveRow(row);
                                (row as IDisposable).Dispose();
                            }
                        }
                        else if (!in_unfiltered)
                        {
                            Add(row, false, true);
                        }
                    }
                    rows_to_remove.Clear();
                }
            }

            loaded_ids.Clear();

            // Only the flag of the set that was loaded is set. The result is true for any non-null
            // view, even an empty one.
            if (loading_filtered)
                loaded_filtered = true;
            if (loading_unfiltered)
                loaded = true;

            return result;
        }

        public IRowCollection IRowCollection
        {
            get { return this; }
        }

        IRowCollection IRowCollection.IRowCollection
        {
            get { return this; }
        }

        /// <summary>
        /// The explicit interface version always returns null. The Rise_ methods read the public
        /// virtual Template, which subclasses can override.
        /// </summary>
        IRowCollection IRowCollection.Template
        {
            get { return null; }
        }

        /// <summary>
        /// Returns template collection of current row collection.
        /// </summary>
        public virtual IRowCollection Template
        {
            get { return null; }
        }

        /// <summary>
        /// Uses the filtered list while a filter is set and the unfiltered list otherwise. An index
        /// outside the range gives null. The setter does not load and replaces only the list entry,
        /// not the dictionary entry.
        /// </summary>
        public virtual IRow this[int index]
        {
            get
            {
                Load();
                if (!isFilterEmpty())
                {
                    if (index < Count && index >= 0)
                        return (IRow)rows_list_filtered[index];
                }
                else
                {
                    if (index < UnfilteredCount && index >= 0)
                        return (IRow)rows_list[index];
                }
                return null;
            }
            set
            {
                if (isFilterEmpty())
                {
                    if (index < UnfilteredCount && index >= 0)
                        rows_list[index] = value;
                }
                else
                {
                    if (index < Count && index >= 0)
                        rows_list_filtered[index] = value;
                }
            }
        }

        /// <summary>
        /// With unfiltered true and a filter active, the unfiltered set is loaded beside the
        /// filtered one, keeping existing objects when the filtered set is already loaded. An index
        /// outside the unfiltered range falls through to the filtered indexer.
        /// </summary>
        public virtual IRow this[int index, bool unfiltered]
        {
            get
            {
                Load();
                if (unfiltered)
                {
                    if (!isFilterEmpty() && !loaded)
                        Load_UnFiltered(loaded_filtered, true);

                    if (index < UnfilteredCount && index >= 0)
                        return (IRow)rows_list[index];
                }
                return this[index];
            }
            set
            {
                // With no filter the bound check uses Count, which reports the filtered list size
                // when the filtered set is still marked loaded.
                Load();
                if (isFilterEmpty())
                {
                    if (index < Count && index >= 0)
                        rows_list[index] = value;
                }
                else if (unfiltered)
                {
                    if (!loaded)
                        Load_UnFiltered(loaded_filtered, true);

                    if (index < UnfilteredCount && index >= 0)
                        rows_list[index] = value;
                }
                else
                    this[index] = value;
            }
        }

        /// <summary>
        /// Linear scan of the active list comparing the row ID's default Guid text. Besides an
        /// exact match it accepts upper-case text and the form in braces. Example: a row whose ID
        /// text is "0a1b-…" matches "0A1B-…" and "{0A1B-…}". A null id throws once a row fails the
        /// exact compare.
        /// </summary>
        public virtual IRow this[string id]
        {
            get
            {
                Load();
                ArrayList list = !isFilterEmpty() ? rows_list_filtered : rows_list;
                foreach (IRow row in list)
                {
                    string row_id = row.ID.ToString();
                    if (row_id.Equals(id)
                        || row_id.ToUpper().Equals(id.ToUpper())
                        || ("{" + row_id.ToUpper() + "}").Equals(id.ToUpper()))
                    {
                        return row;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// With unfiltered false this is the plain Guid indexer. Otherwise the unfiltered set is
        /// loaded without refresh if needed, and the row is looked up in rows_dictionary.
        /// </summary>
        public virtual IRow this[Guid id, bool unfiltered]
        {
            get
            {
                Load();
                if (!unfiltered)
                    return this[id];

                if (!isFilterEmpty() && !loaded)
                    Load_UnFiltered(loaded_filtered, false);

                if (rows_dictionary.ContainsKey(id))
                    return rows_dictionary[id];
                return null;
            }
        }

        /// <summary>
        /// Chooses the filtered dictionary whenever the filtered set is loaded, not by the current
        /// filter state, so this can differ from the int indexer, which checks isFilterEmpty.
        /// </summary>
        public virtual IRow this[Guid id]
        {
            get
            {
                Load();
                if (loaded_filtered)
                {
                    if (rows_dictionary_filtered.ContainsKey(id))
                        return rows_dictionary_filtered[id];
                }
                else
                {
                    if (rows_dictionary.ContainsKey(id))
                        return rows_dictionary[id];
                }
                return null;
            }
        }

        public virtual IRow NewRow()
        {
            // Calls through the interface map. In this class that implementation returns null, so
            // a usable row comes only from a subclass that provides its own NewRow.
            return ((IRowCollection)this).NewRow();
        }

        public virtual IRow NewRow(Guid rowID)
        {
            return ((IRowCollection)this).NewRow(rowID);
        }

        [Obsolete]
        public void Clear(bool empty)
        {
        }

        /// <summary>
        /// Removes and disposes all rows of current collection.
        /// </summary>
        public void ClearAll()
        {
            // Disposes the rows of both lists and removes each from the document's row cache.
            // Clearing both loaded flags makes the next access query again.
            rows_dictionary.Clear();
            rows_dictionary_filtered.Clear();

            if (rows_list_filtered != null)
            {
                foreach (IRow row in rows_list_filtered)
                {
                    if (document != null)
                        (document as IRowCache).RowCacheRemoveRow(row);
                    ((Row)row).Dispose();
                }
                rows_list_filtered.Clear();
            }

            if (rows_list != null)
            {
                foreach (IRow row in rows_list)
                {
                    if (document != null)
                        (document as IRowCache).RowCacheRemoveRow(row);
                    ((Row)row).Dispose();
                }
                rows_list.Clear();
            }

            loaded = false;
            loaded_filtered = false;
        }

        /// <summary>
        /// Adds to both sets at once.
        /// </summary>
        protected virtual bool Add(IRow row)
        {
            return Add(row, true, true);
        }

        /// <summary>
        /// Registers the row in the document cache before the duplicate checks. Each target set is
        /// checked on its own, so the result is false if either already holds the ID while the
        /// other may still receive it. Example: an ID present only in the filtered set is added to
        /// the unfiltered lists and false is returned.
        /// </summary>
        protected virtual bool Add(IRow row, bool add_filtered, bool add_unfiltered)
        {
            if (document != null)
                (document as IRowCache).RowCacheAddRow(row);

            bool res = true;
            if (add_unfiltered)
            {
                // Lists and dictionaries are recreated when CleanResources has set them to null.
                if (rows_list == null)
                    rows_list = new ArrayList();
                if (rows_dictionary == null)
                    rows_dictionary = new Dictionary<Guid, IRow>();
            }
            if (add_filtered)
            {
                if (rows_list_filtered == null)
                    rows_list_filtered = new ArrayList();
                if (rows_dictionary_filtered == null)
                    rows_dictionary_filtered = new Dictionary<Guid, IRow>();
            }

            if (add_filtered)
            {
                if (rows_dictionary_filtered.ContainsKey(row.ID))
                    res = false;
                else
                {
                    rows_dictionary_filtered.Add(row.ID, row);
                    rows_list_filtered.Add(row);
                }
            }
            if (add_unfiltered)
            {
                if (rows_dictionary.ContainsKey(row.ID))
                    res = false;
                else
                {
                    rows_dictionary.Add(row.ID, row);
                    rows_list.Add(row);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns whether allowed addition rows to current rows of current row collection.
        /// </summary>
        public virtual bool AllowChildRows
        {
            // Passed to the manager with each query. The base allows no child rows.
            get { return false; }
        }

        /// <summary>
        /// Returns whether allowed adding of multi row to current table.
        /// </summary>
        public virtual bool AllowMultiRows
        {
            // The base does not allow multiple rows.
            get { return false; }
        }

        /// <summary>
        /// Returns count of rows in current collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Loads first, then counts the filtered list when the filtered set is loaded and
                // the unfiltered list otherwise. Returns -1 once CleanResources has set the lists
                // to null.
                Load();
                if (loaded_filtered)
                {
                    if (rows_list_filtered != null)
                    {
                        return rows_list_filtered.Count;
                    }
                    else
                        return -1;
                }
                else
                {
                    if (rows_list != null)
                    {
                        return rows_list.Count;
                    }
                    else
                        return -1;
                }
            }
        }

        public int UnfilteredCount
        {
            get
            {
                // Loads the unfiltered set with refresh when it is not loaded, keeping existing
                // objects when the filtered set is loaded. Returns -1 when the list is null after
                // disposal.
                int c = -1;
                if (!loaded)
                {
                    Load_UnFiltered(loaded_filtered, true);
                }

                if (rows_list != null)
                {
                    c = rows_list.Count;
                }
                return c;
            }
        }

        IEnumerator IRowCollection.GetEnumerator()
        {
            // Enumerates the filtered list whenever the filtered set is loaded. Save_ iterates
            // through here.
            Load();
            if (loaded_filtered)
                return rows_list_filtered.GetEnumerator();
            else
                return rows_list.GetEnumerator();

        }

        /// <summary>
        /// Asks every row of this collection, and the child collections of each row down the tree,
        /// whether rowActivator may be deleted. The first cancel stops the walk and returns false.
        /// A cancel with a reason is reported as an error through that row's OnInformation.
        /// </summary>
        public bool riseBeforeDeleteRow(IRow rowActivator)
        {
            Load();
            ArrayList list = null;
            if (loaded)
                list = rows_list;
            else if (loaded_filtered)
                list = rows_list_filtered;
            else
            {
                // When neither set is loaded after Load, the unfiltered set is fetched, so the
                // check covers every row rather than only filtered ones.
                Load_UnFiltered(false, true);
                list = rows_list;
            }
            foreach (Row row in list)
            {
                RowCancelArgs ev = new RowCancelArgs((IRow)row);
                ((IRowEvents)row).Rise_OnBeforeDelete(rowActivator, ev);

                if (ev.Cancel)
                {
                    if (!string.IsNullOrWhiteSpace(ev.Reason))
                    {
                        row.Rise_OnInformation(row, new InfoEventArg(ev.Reason, InfoEventArg.InfoEventType.error));
                    }
                    return false;
                }

                bool childs = true;
                foreach (IRowCollection rows in row.PieceList)
                {
                    childs = childs && (rows as RowCollection).riseBeforeDeleteRow(rowActivator);
                    if (!childs)
                        return false;
                }
            }
            return true;
        }

        public virtual bool RemoveAll()
        {
            // Deletes every row with before-delete events raised and no activator row.
            return RemoveAll(null, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool RemoveAll(IRow rowActivarot, bool riseBefore)
        {
            bool res = true;
            // Reading both counts also loads both sets, so the fallback below is reached only when
            // neither could be loaded.
            if (Count <= 0 && UnfilteredCount <= 0)
                return true;
            ArrayList list = null;
            if (loaded)
                list = rows_list;
            else if (loaded_filtered)
                list = rows_list_filtered;
            else
            {
                Load_UnFiltered(false, true);
                list = rows_list;
            }
            // Always takes the first entry because a successful Remove drops that row from the
            // list. The first failure stops the loop, so the remaining rows stay in place.
            while (list.Count > 0)
            {
                Row row = (Row)list[0];
                res = res && Remove(row, rowActivarot, riseBefore);
                if (!res)
                    return res;
            }
            // Only reached when every Remove succeeded; it empties the filtered and unfiltered
            // sets together.
            rows_list_filtered.Clear();
            rows_list.Clear();
            rows_dictionary.Clear();
            rows_dictionary_filtered.Clear();

            return res;
        }

        /// <summary>
        /// Method has no implementation. It have to call from children of current class to make full
        /// row deletion
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected virtual bool FreeRowResources(IRow row)
        {
            // The base frees nothing and reports success.
            return true;
        }
        public virtual bool Remove(IRow row)
        {
            return Remove(row, null, true);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Remove(IRow row, IRow rowActivator, bool riseBeforeEvent)
        {
            // An empty collection returns true without looking at row, so a null row is accepted
            // there too.
            if (Count <= 0 && (!loaded || UnfilteredCount <= 0))
                return true;
            if (row == null)
                return false;

            bool res;
            try
            {
                // Missing Delete permission or a set Deny_Delete refuses before any event is
                // raised.
                if (!(document.Permissions.Delete) || document.Permissions.Deny_Delete)
                    return false;
                RowCancelArgs ev;

                // Both handlers receive the same args object, so a cancel from the row's handler
                // stops the collection handler. RemoveAll passes false for child rows, because
                // riseBeforeDeleteRow has already asked them through the parent.
                if (riseBeforeEvent && this.EventsEnabled)
                {
                    ev = new RowCancelArgs(row);
                    ((IRowEvents)row).Rise_OnBeforeDelete(row, ev);
                    if (ev.Cancel)
                    {
                        if (!string.IsNullOrWhiteSpace(ev.Reason))
                        {
                            this.Rise_OnInformation(this, new InfoEventArg(ev.Reason, InfoEventArg.InfoEventType.error));
                        }
                        return false;
                    }

                    this.Rise_OnBeforeDeleteRow(this, ev);
                    if (ev.Cancel)
                    {
                        if (!string.IsNullOrWhiteSpace(ev.Reason))
                        {
                            this.Rise_OnInformation(this, new InfoEventArg(ev.Reason, InfoEventArg.InfoEventType.error));
                        }
                        return false;
                    }

                }

                res = true;
                // Before any data changes, each child collection of the row checks every one of
                // its rows, down the tree, through riseBeforeDeleteRow.
                if (EventsEnabled && riseBeforeEvent)
                {
                    foreach (IRowCollection rows in (row as Row).PieceList)
                    {
                        res = res && (rows as RowCollection).riseBeforeDeleteRow(row);
                        if (!res)
                        {
                            break;
                        }
                    }
                }

                // isInTryDelete on the row lets its child collections force-dispose in Dispose
                // even while CanDispose would refuse.
                if (res)
                {
                    (row as Row).isInTryDelete = true;

                    // Udalenie detalei
                    foreach (IRowCollection rows in (row as Row).PieceList)
                    {
                        // Child rows are deleted before the row itself, without asking their
                        // handlers again.
                        res = res && (rows as RowCollection).RemoveAll(rowActivator, false);
                        if (!res)
                        {
                            break;
                        }
                    }

                    // Udalenie stroki glavnoi tablitsi documenta
                    ExecutionResult exec = new ExecutionResult();
                    res = document.Manager.RowDelete(row, out exec);

                    if (res)
                    {
                        removeFromArrays(row);

                        // The matching DataRow is removed from the unfiltered view's table so
                        // DataSource no longer lists it. The loop breaks at once, because the row
                        // collection changed and the enumeration cannot go on.
                        if (dataSource != null)
                        {
                            foreach (DataRow rrow in dataSource.Table.Rows)
                            {
                                if (row.ID.Equals(rrow["ID"]))
                                {
                                    dataSource.Table.Rows.Remove(rrow);
                                    break;
                                }
                            }
                        }

                        // Delete events run after the row has left the lists and the table, so
                        // handlers already see the collection without it.
                        if(EventsEnabled)
                        {
                            ((IRowEvents)row).Rise_OnDelete(row, new RowArgs(row));
                            Rise_OnDeleteRow(this, new RowArgs(row));
                        }

                        (document as IObjectSubscriber).UnSubScribe_Row(row);
                        (row as IDisposable).Dispose();
                    }
                    else
                    {
                        (row as Row).isInTryDelete = false;
                        // A failed delete clears the row's delete flag and records the manager
                        // result as the document's LastError.
                        if (!exec.Success)
                            (this.Document as Document).LastError = exec;
                    }
                }
            }
            catch
            {
                // Any exception in the process is swallowed and reported as false, which can leave
                // the row and its children partly removed.
                return false;
            }
            return res;
        }

        /// <summary>
        /// Removes the row from each set in which it is found by ID, so one call covers a row
        /// shared by both sets.
        /// </summary>
        private void removeFromArrays(IRow row)
        {
            if (rows_dictionary.ContainsKey(row.ID))
            {
                rows_dictionary.Remove(row.ID);
                rows_list.Remove(row);
            }

            if (rows_dictionary_filtered.ContainsKey(row.ID))
            {
                rows_dictionary_filtered.Remove(row.ID);
                rows_list_filtered.Remove(row);
            }
        }

        /// <summary>
        /// Returns rows version in rows storage.
        /// </summary>
        public virtual int Version
        {
            // The base reports -1. SaveXML writes this value as the Version attribute.
            get { return -1; }
        }

        #endregion IRowCollection

        #region IRowCollection Members

        bool IRowCollection.AllowChildRows
        {
            get { return AllowChildRows; }
        }

        bool IRowCollection.AllowMultiRows
        {
            get { return AllowMultiRows; }
        }

        int IRowCollection.Count
        {
            get { return Count; }
        }

        int IRowCollection.UnfilteredCount
        {
            get { return UnfilteredCount; }
        }

        DataView IRowCollection.DataSource
        {
            get { return DataSource; }
        }

        IDocument IRowCollection.Document
        {
            get { return this.Document; }
        }

        bool IRowCollection.Load()
        {
            return Load();
        }

        bool IRowCollection.Load(bool refresh)
        {
            return Load(refresh);
        }

        bool IRowCollection.Loaded
        {
            get
            {
                return Loaded;
            }
        }

        IRow IRowCollection.NewRow()
        {
            // Returns null in this class. NewRow, LoadXML and SaveJSONable all rely on this path
            // to create rows.
            return null;
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return null;
        }

        IRow IRowCollection.ParentRow
        {
            get
            {
                return ParentRow;
            }
        }

        IRow IRowCollection.ParentTreeRow
        {
            get
            {
                return ParentTreeRow;
            }
        }

        bool IRowCollection.Remove(IRow row)
        {
            return Remove(row);
        }

        IRow IRowCollection.TemplateRow
        {
            get
            {
                return TemplateRow;
            }
        }

        string IRowCollection.Sort
        {
            get
            {
                return Sort_;
            }
            set
            {
                SetSort(value);
            }
        }

        string IRowCollection.TypeName
        {
            get
            {
                return TypeName;
            }
        }

        string IRowCollection.TypeNameCaption
        {
            get
            {
                return TypeNameCaption;
            }
        }

        int IRowCollection.Version
        {
            get
            {
                return Version;
            }
        }

        IRow IRowCollection.this[string id]
        {
            get
            {
                return this[id];
            }
        }

        IRow IRowCollection.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = value;
            }
        }

        bool IRowCollection.LoadXML(System.Xml.XmlElement xmlParentElement)
        {
            return LoadXML(xmlParentElement);
        }
        /// <summary>
        /// Reads the first descendant element named TypeName plus "_rows", searching the whole
        /// subtree. Example: for TypeName "Item" it reads the child elements of the first
        /// &lt;Item_rows&gt; and turns each &lt;Item&gt; into a new row in both sets. Other element
        /// names are only traced, and a non-element child node makes the loop's cast throw.
        /// </summary>
        public virtual bool LoadXML(System.Xml.XmlElement xmlParentElement)
        {
            XmlNodeList nodeList = xmlParentElement.GetElementsByTagName(TypeName + "_rows");
            if (nodeList.Count <= 0)
                return false;
            XmlNode rowCollectionNode = nodeList[0];

            foreach (XmlElement rowElement in rowCollectionNode.ChildNodes)
            {
                if (rowElement.Name.Trim() == TypeName.Trim())
                {
                    IRow row = ((IRowCollection)this).NewRow();
                    row.LoadXML(rowElement);
                    Add(row);
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("Wrong node name in LoadXML. Have to be " + TypeName + ", but detected " + rowElement.Name);
                }
            }
            // The set is marked loaded without a manager query, so later Load calls keep the rows
            // read from XML.
            loaded = true;
            return true;
        }

        bool IRowCollection.SaveXML(System.Xml.XmlElement xmlElement)
        {
            return SaveXML(xmlElement);
        }
        /// <summary>
        /// Appends a TypeName plus "_rows" element carrying Version, then lets each unfiltered row
        /// write itself into it. The unfiltered set is loaded if needed. The first row that fails
        /// stops the write and leaves the element partly filled.
        /// </summary>
        public virtual bool SaveXML(System.Xml.XmlElement xmlParentElement)
        {
            bool res = true;

            XmlElement rowCollectionElement = xmlParentElement.OwnerDocument.CreateElement(typeName + "_rows");
            rowCollectionElement.SetAttribute("Version", Version.ToString());
            xmlParentElement.AppendChild(rowCollectionElement);

            if (!loaded)
                Load_UnFiltered(true, false);

            foreach (Row row in rows_list)
            {
                res = res && row.SaveXML(rowCollectionElement);
                if (!res)
                    return res;
            }
            return res;
        }

        /// <summary>
        /// Saves rows in enumeration order, which is the filtered list when the filtered set is
        /// loaded, and stops at the first row that fails. recursive is passed on to each row.
        /// </summary>
        private bool Save_(bool recursive)
        {
            bool res = true;

            foreach (IRow row in (IRowCollection)this)
            {
                res = res && row.Save(recursive);
                if (!res)
                    return false;
            }
            return res;
        }

        private bool Save_()
        {
            return Save_(false);
        }

        public virtual bool Save(bool recursive)
        {
            return Save_(recursive);
        }
        public virtual bool Save()
        {
            return Save_();
        }

        bool IRowCollection.Save()
        {
            return Save_();
        }
        bool IRowCollection.Save(bool recursive)
        {
            return Save_(recursive);
        }
        #endregion

        #region IRowCollection Rows, UnfilteredRows

        public IEnumerable Rows
        {
            get
            {
                // Loads with refresh only the set that return_filtered_ selects and only when it
                // is not loaded yet.
                if (return_filtered_ && !loaded_filtered)
                    Load_Filtered(true, true);
                if (!return_filtered_ && !loaded)
                    Load_UnFiltered(true, true);
                if (return_filtered_)
                    return rows_list_filtered;
                else
                    return rows_list;
            }
        }

        public IEnumerable UnfilteredRows
        {
            get
            {
                // Loads without refresh, so the rows already held are returned as they are.
                if (!loaded)
                    Load_UnFiltered(true, false);
                return rows_list;
            }
        }

        #endregion

        #region IRowCollection Events


        public event RowEvent OnDeleteRow;

        public event RowEvent OnNewRow;

        public event InfoEvent OnInformation;

        public event RowCollectionEvent OnLoad;

        public event RowCancelEvent OnBeforeDeleteRow;

        public event RowCancelEvent OnBeforeNewRow;

        public event RowCollectionEvent OnChange;

        /// <summary>
        /// Every Rise_ method follows this pattern. Nothing is raised when the document has events
        /// disabled or there is no document. A collection that is not a template first forwards to
        /// its Template, keeping the original sender, so template handlers see events from every
        /// instance.
        /// </summary>
        public void Rise_OnChange(IRowCollection sender, RowCollectionArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnChange(sender, e);
            }

            if (OnChange != null)
                OnChange(sender, e);
        }

        public void Rise_OnBeforeDeleteRow(IRowCollection sender, RowCancelArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnBeforeDeleteRow(sender, e);
            }

            if (OnBeforeDeleteRow != null)
                OnBeforeDeleteRow(sender, e);
        }

        public void Rise_OnBeforeNewRow(IRowCollection sender, RowCancelArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnBeforeNewRow(sender, e);
            }

            if (OnBeforeNewRow != null)
                OnBeforeNewRow(sender, e);
        }

        public void Rise_OnLoad(IRowCollection sender, RowCollectionArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnLoad(sender, e);
            }

            if (OnLoad != null)
                OnLoad(sender, e);
        }

        /// <summary>
        /// After the delete handlers, OnChange is raised as well, with this collection as its
        /// argument.
        /// </summary>
        public void Rise_OnDeleteRow(IRowCollection sender, RowArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnDeleteRow(sender, e);
            }

            if (OnDeleteRow != null)
                OnDeleteRow(sender, e);

            Rise_OnChange(sender, new RowCollectionArgs(this));
        }

        /// <summary>
        /// Like OnDeleteRow, a new row is also reported as a change.
        /// </summary>
        public void Rise_OnNewRow(IRowCollection sender, RowArgs e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnNewRow(sender, e);
            }

            if (OnNewRow != null)
                OnNewRow(sender, e);

            Rise_OnChange(sender, new RowCollectionArgs(this));
        }

        public void Rise_OnInformation(IRowCollection sender, InfoEventArg e)
        {
            if (!EventsEnabled)
                return;

            if (!isTemplate_ && Template != null)
            {
                ((IRowCollectionEvents)Template).Rise_OnInformation(sender, e);
            }

            if (OnInformation != null)
                OnInformation(sender, e);
        }

        public bool EventsEnabled
        {
            get
            {
                // A collection without a document, including one that has been disposed, raises no
                // events.
                if (document != null)
                    return document.EventsEnabled;
                return false;
            }
        }

        bool IRowCollection.Unload()
        {
            return Unload(true);
        }

        bool IRowCollection.Unload(bool save_changes)
        {
            return Unload(save_changes);
        }

        bool IRowCollection.LoadAll(bool reload)
        {
            return LoadAll(reload);
        }
        bool IRowCollection.LoadAll()
        {
            return LoadAll(false);
        }
        public virtual bool LoadAll()
        {
            return LoadAll(false);
        }
        /// <summary>
        /// Loads this collection and then every row in Rows with the given reload flag. After the
        /// first row that fails, the &amp;&amp; stops calling LoadAll on the rows after it.
        /// </summary>
        public virtual bool LoadAll(bool reload)
        {
            if (virtual_)
            {
                loaded = true;
                loaded_filtered = true;
                return true;
            }

            // Only the unfiltered flag is checked, so when a filter is active and only the
            // filtered set gets loaded, this returns false.
            if (!loaded)
            {
                Load();
                if (!loaded)
                    return false;
            }

            bool res = true;
            foreach (IRow row in Rows)
            {
                res = res && row.LoadAll(reload);
            }

            return res;
        }

        /// <summary>
        /// Reloads whichever set the filter state selects, keeping the row objects, with the flag
        /// that makes LoadFrom2 refresh stale rows in place. A collection that was never loaded is
        /// left alone.
        /// </summary>
        internal void refreshCollection()
        {
            if (!loaded && !loaded_filtered)
                return;

            refresh_collection_called_ = true;
            Load(true, true);
            refresh_collection_called_ = false;
        }
        #endregion

        /// <summary>
        /// Rows are removed from the document's row cache unless the document itself is being disposed.
        /// Afterwards the lists, dictionaries and document reference are null. From then on Count
        /// returns -1 and most members cannot be used. disposed_ makes repeat calls do nothing.
        /// </summary>
        protected virtual void CleanResources(bool force)
        {
            // Repeat calls return here, so rows and views are released only once.
            if (disposed_)
                return;

            if (rows_list != null)
            {
                foreach (Row row in rows_list)
                {
                    // Cache updates are skipped while the document is itself disposed.
                    if (document.DocumentStateMode != DocumentStateModeResult.disposed)
                    {
                        (document as IRowCache).RowCacheRemoveRow((IRow)row);
                    }
                    // force chooses ForceDispose over Dispose for each row. A row held in both
                    // lists goes through this once per list.
                    if (force)
                        (row as IFDDisposable).ForceDispose();
                    else
                        (row as IDisposable).Dispose();
                }
            }
            if (rows_list_filtered != null)
            {
                foreach (Row row in rows_list_filtered)
                {
                    if (document.DocumentStateMode != DocumentStateModeResult.disposed)
                    {
                        (document as IRowCache).RowCacheRemoveRow((IRow)row);
                    }
                    if (force)
                        (row as IFDDisposable).ForceDispose();
                    else
                        (row as IDisposable).Dispose();
                }
            }

            if (rows_dictionary != null)
                rows_dictionary.Clear();
            rows_dictionary = null;
            if (rows_dictionary_filtered != null)
                rows_dictionary_filtered.Clear();
            rows_dictionary_filtered = null;
            if (rows_list != null)
                rows_list.Clear();
            rows_list = null;
            if (rows_list_filtered != null)
                rows_list_filtered.Clear();
            rows_list_filtered = null;
            // Dropping the document here makes EventsEnabled false and makes Lock and UnLock
            // refuse from now on.
            document = null;
            parentRow = null;
            parentTreeRow = null;
            if (dataSource != null)
            {
                dataSource.Dispose();
                dataSource = null;
            }
            if (dataSource_filtered != null)
            {
                dataSource_filtered.Dispose();
                dataSource_filtered = null;
            }

            if (filter_ != null)
            {
                if (filter_ is IDisposable)
                    (filter_ as IDisposable).Dispose();
                filter_ = null;
            }

            // All locks are released before the locker is force-disposed, so nothing stays locked
            // through it.
            if (fdlocker != null)
            {
                fdlocker.UnLockAll();
                if (fdlocker is IFDDisposable)
                    (fdlocker as IFDDisposable).ForceDispose();
                fdlocker = null;
            }

            disposed_ = true;
        }

        public virtual void Dispose()
        {
            // While the parent row is being deleted by Remove, the collection is force-disposed
            // without asking CanDispose. Otherwise it is disposed only when CanDispose allows; a
            // refusal leaves it alive and only writes a debug trace.
            if (parentRow != null && (parentRow as Row).isInTryDelete)
            {
                FDDisposable.ForceDispose();
            }
            else
            {
                if (FDDisposable.CanDispose())
                {
                    FDDisposable.ForceDispose();
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("UnDisposable RowCollection detected!");
                }
            }
        }

        #region IFDDisposable Members

        public event EventHandler OnDispose;

        public event CancelEventHandler TryDispose;

        public bool IsDisposed
        {
            get
            {
                return disposed_;
            }
        }

        public IFDDisposable FDDisposable
        {
            get
            {
                return this;
            }
        }

        bool IFDDisposable.Lock(object locker)
        {
            return (this as IFDDisposable).Lock(locker, true);
        }

        /// <summary>
        /// The document is locked first and then this collection's own locker. A failed document
        /// lock returns false before the own locker is tried. A missing or disposed document, or a
        /// disposed collection, refuses.
        /// </summary>
        bool IFDDisposable.Lock(object locker, bool readOnly)
        {
            if (document != null && !document.FDDisposable.IsDisposed && !IsDisposed)
            {
                bool res = document.FDDisposable.Lock(locker, readOnly);
                if (!res)
                    return res;

                res = res && fdlocker.Lock(locker, readOnly);
                return res;
            }
            else
                return false;
        }

        bool IFDDisposable.UnLock(object locker)
        {
            return (this as IFDDisposable).UnLock(locker, true);
        }

        /// <summary>
        /// Unlocks the document first. When that fails, the own locker is skipped by the &amp;&amp;
        /// and keeps its lock.
        /// </summary>
        bool IFDDisposable.UnLock(object locker, bool readOnly)
        {
            if (document != null && !document.FDDisposable.IsDisposed)
            {
                bool res = document.FDDisposable.UnLock(locker, readOnly);
                res = res && fdlocker.UnLock(locker, readOnly);

                return res;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs in this order: OnBeforeDispose, release of all locks, CleanResources(true),
        /// OnDispose, then every handler is detached so that the collection no longer holds
        /// references to subscribers.
        /// </summary>
        void IFDDisposable.ForceDispose()
        {
            if (IsDisposed)
                return;

            if (OnBeforeDispose != null)
                OnBeforeDispose(this, new EventArgs());

            fdlocker.UnLockAll();
            CleanResources(true);

            if (OnDispose != null)
                OnDispose(this, new EventArgs());
            // Отписка от событий
            unsubscribeEvents();
        }

        /// <summary>
        /// Removing each delegate of an invocation list empties that event, covering the disposal
        /// events and the row collection events alike.
        /// </summary>
        private void unsubscribeEvents()
        {
            if (OnBeforeDispose != null)
            {
                foreach (Delegate d in OnBeforeDispose.GetInvocationList())
                    OnBeforeDispose -= d as EventHandler;
            }
            if (OnDispose != null)
            {
                foreach (Delegate d in OnDispose.GetInvocationList())
                    OnDispose -= d as EventHandler;
            }
            if (TryDispose != null)
            {
                foreach (Delegate d in TryDispose.GetInvocationList())
                    TryDispose -= d as CancelEventHandler;
            }
            if (OnDeleteRow != null)
            {
                foreach (Delegate d in OnDeleteRow.GetInvocationList())
                    OnDeleteRow -= d as RowEvent;
            }
            if (OnNewRow != null)
            {
                foreach (Delegate d in OnNewRow.GetInvocationList())
                    OnNewRow -= d as RowEvent;
            }
            if (OnInformation != null)
            {
                foreach (Delegate d in OnInformation.GetInvocationList())
                    OnInformation -= d as InfoEvent;
            }
            if (OnLoad != null)
            {
                foreach (Delegate d in OnLoad.GetInvocationList())
                    OnLoad -= d as RowCollectionEvent;
            }
            if (OnBeforeDeleteRow != null)
            {
                foreach (Delegate d in OnBeforeDeleteRow.GetInvocationList())
                    OnBeforeDeleteRow -= d as RowCancelEvent;
            }
            if (OnBeforeNewRow != null)
            {
                foreach (Delegate d in OnBeforeNewRow.GetInvocationList())
                    OnBeforeNewRow -= d as RowCancelEvent;
            }
            if (OnChange != null)
            {
                foreach (Delegate d in OnChange.GetInvocationList())
                    OnChange -= d as RowCollectionEvent;
            }
        }

        bool IFDDisposable.IsDisposable
        {
            get
            {
                // Reports the same answer as CanDispose, including running any TryDispose
                // handlers.
                return CanDispose();
            }
        }

        bool IFDDisposable.IsLockable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// When the document allows disposal, any TryDispose handler can veto and any held lock
        /// refuses. Otherwise, with or without a document, only the lock count decides. Example: a
        /// document that does not allow disposal and zero locks gives true, while two locks give
        /// false.
        /// </summary>
        public bool CanDispose()
        {
            if (document != null && document.FDDisposable.IsDisposable)
            {
                if (TryDispose != null)
                {
                    CancelEventArgs cancel = new CancelEventArgs(false);
                    TryDispose(this, cancel);
                    if (cancel.Cancel)
                    {
                        return false;
                    }
                }

                if (fdlocker != null && fdlocker.Locks > 0)
                    return false;

                return true;
            }
            else if ((document == null) && (fdlocker.Locks == 0))
                return true;
            else if ((document != null) && (fdlocker.Locks == 0))
                return true;
            else
            {
                return false;
            }
        }
        public event EventHandler OnBeforeDispose;
        #endregion

        #region IFDJsonable Members

        public string GetCollectionJSON(string language, bool FilteredOnly)
        {
            // Builds the element tree and serializes it, without special fields and without
            // recursion into child collections.
            IFDJsonableElement json_element = GetCollectionFDJSON(language, FilteredOnly, false, false);
            return json_element.GetJSON();
        }

        public string GetCollectionJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive)
        {
            IFDJsonableElement json_element = GetCollectionFDJSON(language, FilteredOnly, WithSpecial, Recursive);
            return json_element.GetJSON();
        }

        public string GetCollectionJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive, int StartIndex, int EndIndex)
        {
            IFDJsonableElement json_element = GetCollectionFDJSON(language, FilteredOnly, WithSpecial, Recursive, StartIndex, EndIndex);
            return json_element.GetJSON();
        }

        public IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly)
        {
            return GetCollectionFDJSON(language, FilteredOnly, false, false);
        }

        /// <summary>
        /// Builds a root element named after the row type, keyed by "ID", adds the identifying
        /// properties, then fills a row collection. FilteredOnly chooses Rows over UnfilteredRows.
        /// </summary>
        public IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive)
        {
            JsonableElement actual_collection_root = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, TypeName, "ID");
            SetJSONStandAloneCollectionProperties(actual_collection_root);
            LoadJSONable(actual_collection_root, language, WithSpecial, Recursive, FilteredOnly, false, 0, 0);

            return actual_collection_root;
        }

        public IFDJsonableElement GetCollectionFDJSON(string language, bool FilteredOnly, bool WithSpecial, bool Recursive, int StartIndex, int EndIndex)
        {
            JsonableElement actual_collection_root = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, TypeName, "ID");
            SetJSONStandAloneCollectionProperties(actual_collection_root);
            // Reads only the inclusive index range. Indices past the end give null from the
            // indexer and are skipped. Example: StartIndex 0 and EndIndex 9 over 4 rows outputs
            // rows 0 to 3.
            LoadJSONable(actual_collection_root, language, WithSpecial, Recursive, FilteredOnly, true, StartIndex, EndIndex);

            return actual_collection_root;
        }

        private void SetJSONStandAloneCollectionProperties(JsonableElement actual_collection_root)
        {
            actual_collection_root.AddProperty("DocumentID", DbType.Guid, typeof(Guid), document.DocumentID);
            actual_collection_root.AddProperty("Document_TypeName", DbType.String, typeof(string), document.TypeName);
            actual_collection_root.AddProperty("Row_TypeName", DbType.String, typeof(string), TypeName);

            // The parent ID properties are always written, with null when there is no parent, so
            // the output has the same property set in either case.
            if (parentRow != null)
            {
                actual_collection_root.AddProperty("Row_ParentRowID", DbType.Guid, typeof(Guid), parentRow.ID);
            }
            else
            {
                actual_collection_root.AddProperty("Row_ParentRowID", DbType.Guid, typeof(Guid), null);
            }

            if (parentTreeRow != null)
            {
                actual_collection_root.AddProperty("Row_ParentTreeRowID", DbType.Guid, typeof(Guid), parentTreeRow.ID);
            }
            else
            {
                actual_collection_root.AddProperty("Row_ParentTreeRowID", DbType.Guid, typeof(Guid), null);
            }
        }
        /// <summary>
        /// Adds a collection named after typeName under parent and fills it with one element per
        /// row. &amp;= keeps every row in the output while remembering whether any failed.
        /// </summary>
        internal bool LoadJSONable(IFDJsonableElement parent, string language, bool WithSpecial, bool Recursive, bool Filtered, bool ByIndex, int StartIndex, int EndIndex)
        {
            bool result = true;
            bool current = false;
            IFDJsonableCollection rows_json = (parent as IFDJsonableConstructor).AddCollection(typeName);
            if (!Filtered)
            {
                // Reading UnfilteredCount loads the unfiltered set. When it is empty nothing is
                // written, leaving an empty collection.
                if (UnfilteredCount > 0)
                {
                    if (ByIndex)
                    {
                        for (int row_index = StartIndex; row_index <= EndIndex; ++row_index)
                        {
                            Row row = (Row)this[row_index, true];
                            if (row != null)
                            {
                                current = row.LoadJSONable2Collection(rows_json, language, WithSpecial, Recursive);
                                result &= current;
                            }
                        }
                    }
                    else
                    {
                        foreach (Row row in UnfilteredRows)
                        {
                            current = row.LoadJSONable2Collection(rows_json, language, WithSpecial, Recursive);
                            result &= current;
                        }
                    }
                }
            }
            else
            {
                // The filtered branch is also skipped when the unfiltered count is zero. The rows
                // themselves come from the filtered indexer or Rows.
                if (UnfilteredCount > 0)
                {
                    if (ByIndex)
                    {
                        for (int row_index = StartIndex; row_index <= EndIndex; ++row_index)
                        {
                            Row row = this[row_index, false] as Row;
                            if (row != null)
                            {
                                current = row.LoadJSONable2Collection(rows_json, language, WithSpecial, Recursive);
                                result &= current;
                            }
                        }
                    }
                    else
                    {
                        foreach (Row row in Rows)
                        {
                            current = row.LoadJSONable2Collection(rows_json, language, WithSpecial, Recursive);
                            result &= current;
                        }
                    }
                }
            }
            return result;
        }
        internal bool SaveJSONable(IFDJsonableElement parent, string language, bool WithSpecial, bool Recursive)
        {
            bool result = true;
            // A parent without a collection for this type changes nothing and reports true.
            if (!parent.CollectionsDictionary.ContainsKey(typeName))
                return result;

            IFDJsonableCollection rows_json = parent.CollectionsDictionary[typeName];
            foreach (IFDJsonableElement row_json_element in rows_json.Items)
            {
                // A null ID gives Guid.Empty and the item is skipped. Text that is not a valid
                // Guid throws from the Guid constructor.
                Guid row_json_id = (row_json_element.PropertiesDictionary["ID"]).Value == null ? Guid.Empty
                                   : new Guid((row_json_element.PropertiesDictionary["ID"].Value).ToString());

                if (!row_json_id.Equals(Guid.Empty))
                {
                    // Items are matched against the unfiltered set, so a filter cannot turn an
                    // existing row into a new one. Unknown IDs get a row created with that ID.
                    Row row = (Row)this[row_json_id, true];
                    if (row == null)
                    {
                        row = (Row)((IRowCollection)this).NewRow(row_json_id);
                    }
                    row.SaveJSONable(row_json_element, language, WithSpecial, Recursive);
                    // Each row is saved as soon as its values are copied. The method returns true
                    // whatever the row saves report.
                    row.Save();
                }
            }
            return result;
        }
        #endregion
    }
}
