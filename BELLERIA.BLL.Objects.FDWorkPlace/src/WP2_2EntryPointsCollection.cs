/*
 * Describes a row collection and the column metadata used to show it in a journal. The constants
 * class pairs each field name with its filter name and builds the localized default view columns.
 * The collection registers itself once with its document, if the document accepts subscribers.
 * NewRow raises a cancellable before-new event unless the document is loading, adds the row, takes
 * a sequence number from the document manager's numerator, then raises new-row events. Remove and
 * FreeRowResources give a new row's sequence number back to the same numerator, so numbers taken
 * by unsaved rows can be handed out again.
 */
namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.Constants;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Common;
    using System.Globalization;
    
    #region UI_NAMES
    /// <summary>
    /// Имена полей и колонки представления для коллекции "[EP2]  Точки входа-выхода"
    /// </summary>
    public static class WP2_2EntryPoints_Constants {
        /// <summary>
        /// Type name of the row; the pairs below give each field name and its filter name. Plain
        /// value fields filter on the same name, while reference and enum fields filter on a name
        /// with the "_ID" suffix, e.g. Journal becomes Journal_ID.
        /// </summary>
        public const System.String WP2_2EntryPoints_TypeName = @"WP2_2EntryPoints";
        public const System.String sequence = @"sequence";
        public const System.String sequence_Filter = @"sequence";
        public const System.String Name = @"Name";
        public const System.String Name_Filter = @"Name";
        public const System.String Caption = @"Caption";
        public const System.String Caption_Filter = @"Caption";
        public const System.String MenuOriginType = @"MenuOriginType";
        public const System.String MenuOriginType_Filter = @"MenuOriginType_ID";
        public const System.String Journal = @"Journal";
        public const System.String Journal_Filter = @"Journal_ID";
        public const System.String DocumentRef = @"DocumentRef";
        public const System.String DocumentRef_Filter = @"DocumentRef_ID";
        public const System.String TheComment = @"TheComment";
        public const System.String TheComment_Filter = @"TheComment";
        public const System.String ObjectType = @"ObjectType";
        public const System.String ObjectType_Filter = @"ObjectType_ID";
        public const System.String Mode = @"Mode";
        public const System.String Mode_Filter = @"Mode";
        public const System.String Code = @"Code";
        public const System.String Code_Filter = @"Code_ID";
        public const System.String ActionType = @"ActionType";
        public const System.String ActionType_Filter = @"ActionType_ID";
        public const System.String AllowAdd = @"AllowAdd";
        public const System.String AllowAdd_Filter = @"AllowAdd_ID";
        public const System.String AllowOpen = @"AllowOpen";
        public const System.String AllowOpen_Filter = @"AllowOpen_ID";
        public const System.String AllowEdit = @"AllowEdit";
        public const System.String AllowEdit_Filter = @"AllowEdit_ID";
        public const System.String AllowDelete = @"AllowDelete";
        public const System.String AllowDelete_Filter = @"AllowDelete_ID";
        public const System.String AllowAction = @"AllowAction";
        public const System.String AllowAction_Filter = @"AllowAction_ID";
        public const System.String AllowFilter = @"AllowFilter";
        public const System.String AllowFilter_Filter = @"AllowFilter_ID";
        public const System.String AllowReport = @"AllowReport";
        public const System.String AllowReport_Filter = @"AllowReport_ID";
        public const System.String AllowSearch = @"AllowSearch";
        public const System.String AllowSearch_Filter = @"AllowSearch_ID";
        public const System.String AllowSettings = @"AllowSettings";
        public const System.String AllowSettings_Filter = @"AllowSettings_ID";
        public const System.String WPRef = @"WPRef";
        public const System.String WPRef_Filter = @"WPRef_ID";
        /// <summary>
        /// Reads the key "Caption" from the Document resource set for the given culture;
        /// ResourceManager.GetString with a null culture falls back to the current UI culture, and
        /// returns null if the key is missing.
        /// </summary>
        public static System.String WP2_2EntryPoints_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager _resources_main = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return _resources_main.GetString("Caption", Culture);
        }
        /// <summary>
        /// Builds the default view column list for the given culture.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // Starts from the system columns supplied by RowViewHelper, then appends one column
            // per field; the order of the Add calls is the column order of the returned list.
            System.Collections.Generic.List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, true);
            System.Resources.ResourceManager _resources_view = BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_2EntryPoints_DefView.ResourceManager;
            // sequence is the only column here given an ascending sort, so the view orders rows by
            // it; it is also the only Int64 column. A null culture passes a null culture name
            // instead of throwing.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("sequence", _resources_view.GetString("sequence",culture), ColumnSortType.Asc, culture != null ? culture.Name : null, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Name", _resources_view.GetString("Name",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Caption", _resources_view.GetString("Caption",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("MenuOriginType", _resources_view.GetString("MenuOriginType",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // Enum-backed columns carry an EnumName attribute that names the enumeration whose
            // values the column shows.
            column.CustomAttributeSet("EnumName","FD_AWP_MENU_TYPE");
            columns.Add(column);
            // Reference columns of type GalbeTec carry a DocumentTypeName attribute naming the
            // document type they point to.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Journal", _resources_view.GetString("Journal",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            column.CustomAttributeSet("DocumentTypeName","FDJournal");
            columns.Add(column);
            // DocumentRef is a GalbeTec column with no DocumentTypeName attribute, unlike Journal,
            // ObjectType and WPRef.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("DocumentRef", _resources_view.GetString("DocumentRef",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheComment", _resources_view.GetString("TheComment",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ObjectType", _resources_view.GetString("ObjectType",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            // ObjectType sets both a document type name and a row type name, both the same value.
            column.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
            column.CustomAttributeSet("RowTypeName","OBJECTTYPE");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Mode", _resources_view.GetString("Mode",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);
            // Code is a FieldRow column and is given both the document type and the row type it
            // refers to.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Code", _resources_view.GetString("Code",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName","FDCodeSample");
            column.CustomAttributeSet("RowTypeName","FDCodeSampleCode");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ActionType", _resources_view.GetString("ActionType",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","MenuActionType");
            columns.Add(column);
            // Each Allow* flag is a FieldEnum column over the enum "Boolean" with a String DbType,
            // not a boolean column; the same pattern repeats through AllowSettings.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowAdd", _resources_view.GetString("AllowAdd",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowOpen", _resources_view.GetString("AllowOpen",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowEdit", _resources_view.GetString("AllowEdit",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowDelete", _resources_view.GetString("AllowDelete",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowAction", _resources_view.GetString("AllowAction",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowFilter", _resources_view.GetString("AllowFilter",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowReport", _resources_view.GetString("AllowReport",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowSearch", _resources_view.GetString("AllowSearch",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AllowSettings", _resources_view.GetString("AllowSettings",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);
            // WPRef points at FDWorkPlace documents, the same document type this namespace is
            // named for.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("WPRef", _resources_view.GetString("WPRef",culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            column.CustomAttributeSet("DocumentTypeName","FDWorkPlace");
            columns.Add(column);
            return columns;
        }
    }
    #endregion UI_NAMES
    
    #region CollectionObject
    /// <summary>
    /// Коллекция строк для коллекции "[EP2]  Точки входа-выхода"
    /// </summary>
    public class WP2_2EntryPointsCollection: BELLERIA.BLL.Document.RowCollection, IRowCollection
    {
        /// <summary>
        /// Set once registration has run, so repeated calls to registerRowCollection subscribe this
        /// instance only one time.
        /// </summary>
        bool registered = false;
        
        #region CollectionConstructor
        /// <summary>
        /// Each of the eight constructors passes its arguments to the matching base constructor,
        /// then runs initRowCollection so every instance is registered the same way.
        /// </summary>
        public WP2_2EntryPointsCollection(string name,Document document, BELLERIA.BLL.Document.IRow parentRow) : 
                base(name,document, parentRow)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(name,document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : 
                base(name,row, parentRow)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(name,row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : 
                base(name,document, parentRow, template)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : 
                base(name,document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : 
                base(name,row, parentRow, template)
        {
            initRowCollection();
        }
        
        public WP2_2EntryPointsCollection(string name,BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : 
                base(name,row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        #endregion CollectionConstructor
        
        /// <summary>
        /// Single setup step shared by all constructors; currently it only registers the
        /// collection.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }
        
        private void registerRowCollection()
        {
            if (registered)
                return;
            
            // The document is cast through object to IObjectSubscriber; if it does not implement
            // it, no subscription happens, yet registered is still set to true so no later attempt
            // is made.
            IObjectSubscriber subscriber = (object)document as IObjectSubscriber;
            if (subscriber != null)
            {
                subscriber.SubScribe_RowCollection(this);
            }
            registered = true;
        }
        
        #region OnRowCollectionEvents
        /// <summary>
        /// Fixed version number reported by this collection type.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        
        protected override string getTypeNameCaption()
        {
            // The caption is stored as a Base64 literal and decoded by SystemUtils on every call.
            return SystemUtils.StringFromBase64String(@"0JzQtdC90Y4=");

        }
        /// <summary>
        /// Returns false without touching the row when the collection is virtual or the document is
        /// missing or read-only; otherwise frees the row's number if needed and lets the base class
        /// remove it.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_)
                return false;
            
            if ((document == null) || (document.ReadOnly))
                return false;
            
            // Only rows still marked new give their sequence number back; rows that were saved
            // keep theirs.
            if (row.IsNew)
            {
//FieldType: FieldInt

                Int64 sequricNumber = 0;
                // The sequence value is read as text through FieldBase.FieldValue and parsed; for
                // example a value of 7 gives "7", which parses to 7 and is released. If parsing
                // fails, nothing is released but the removal still goes ahead.
                if (Int64.TryParse(((FieldBase)((WP2_2EntryPoints)row).FIELD_sequence).FieldValue.ToString() , out sequricNumber))
                {
                    // This Guid selects the numerator; it must match the Guid used in NewRow and
                    // FreeRowResources, or numbers would be taken from one numerator and released
                    // to another.
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("021f0bb2-d034-434d-9f2d-ca8d9fcac429"), sequricNumber);
                }
            }
            
            return base.Remove(row);
        }
        #endregion OnRowCollectionEvents
        
        #region create/get
        /// <summary>
        /// Explicit interface members forward to the typed NewRow overloads, so interface callers
        /// get the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        
        /// <summary>
        /// Создание и добавление новой строки в коллекцию "[EP2]  Точки входа-выхода"
        /// </summary>
        public WP2_2EntryPoints NewRow()
        {
            // Template collections never create rows; the Guid overload repeats this check for
            // direct callers.
            if (isTemplate_)
                return null;
            // A fresh random Guid becomes the row's identifier.
            return NewRow(Guid.NewGuid());
        }
        
        /// <summary>
        /// Создание и добавление новой строки в коллекцию "[EP2]  Точки входа-выхода"
        /// </summary>
        /// <param name="rowID">Идентификатор строки</param>
        public WP2_2EntryPoints NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            
            // Virtual collections and collections with no document also return null instead of a
            // row.
            if (virtual_)
                return null;
            
            if (document == null)
                return null;
            
            // A read-only document rejects new rows except while it is loading, so loading can
            // still fill the collection.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && ((base.Document.ReadOnly)))
            {
                return null;
            }
            
            // While loading, no before-new or new-row events are raised.
            bool needEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                needEvents = false;
            }
            
            // The row is linked to this collection's parent row and parent tree row and receives
            // the given identifier.
            WP2_2EntryPoints row = new WP2_2EntryPoints(this, base.ParentRow, base.ParentTreeRow, rowID);
            
            
            if (needEvents)
            {
                //OnBeforeNew
                RowCancelArgs eventNewArgs = new RowCancelArgs(row);
                // Handlers may cancel; the row is then disposed, never added, the reason is
                // reported as an error information event, and null is returned.
                Rise_OnBeforeNewRow(this, eventNewArgs);
                if (eventNewArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(eventNewArgs.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose(); row = null;
                    return null;
                }
            }
            
            //Пометить строку, как новую
            row.IsNew = true;
            // IsNew is set before Add so Remove and FreeRowResources treat the row as new. After
            // adding, outside loading, the sequence field gets the next number from the numerator
            // with format "%P", cast to int; rows loaded from storage keep their stored value.
            Add(row);
            
            //Установить автоинкрементное поле
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
//FieldType: FieldInt
            row.FIELD_sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("021f0bb2-d034-434d-9f2d-ca8d9fcac429"),"%P");
            }
            
            // The collection's new-row event fires first, then the row's own, and only after the
            // row is added and numbered, so handlers see the final sequence value.
            if (needEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }
        
        /// <summary>
        /// Получить описатель строки коллекции "[EP2]  Точки входа-выхода". Не вставлять в коллекцию
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                // Returns a fresh descriptor row on each access; it gets no explicit identifier,
                // is not added, raises no events and takes no sequence number.
                WP2_2EntryPoints row = new WP2_2EntryPoints(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }
        #endregion create/get
        
        #region Get Row from Collection
        /// <summary>
        /// Возвращает строку коллекции по идентификатору
        /// </summary>
        /// <param name="id">ID идентификатор строки</param>
        public new WP2_2EntryPoints this[Guid id]
        {
            get
            {
                // Every indexer returns null for a template collection; otherwise it casts the
                // base lookup result, and a null result stays null.
                if (isTemplate_)
                    return null;
                return (WP2_2EntryPoints)base[id];
            }
        }
        
        /// <summary>
        /// Возвращает строку коллекции по идентификатору
        /// </summary>
        /// <param name="id">ID идентификатор строки</param>
        /// <param name="unfiltered">Возвращать строку, даже если она фильтрована</param>
        public new WP2_2EntryPoints this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                // With unfiltered set, the lookup may return a row that the current filter hides.
                return (WP2_2EntryPoints)base[id, unfiltered];
            }
        }
        
        /// <summary>
        /// Возвращает строку коллекции по индксу в отфильтрованном списке
        /// </summary>
        /// <param name="index">index индекс строки в отфильтрованном списке</param>
        public new WP2_2EntryPoints this[int index]
        {
            get
            {
                
                if (isTemplate_)
                    return null;
                // The index counts positions in the filtered list, so the same index can name
                // different rows after the filter changes.
                return (WP2_2EntryPoints)base[index];
            }
        }
        
        /// <summary>
        /// Возвращает строку коллекции по индексу
        /// </summary>
        /// <param name="index">index индекс строки в коллекции Rows (unfiltered = true) или в коллекции отфильтрованных строк FilteredRows (unfiltered = false)</param>
        /// <param name="unfiltered">true - взять из коллекции Rows, fals - взять из коллекции FilteredRows</param>
        public new WP2_2EntryPoints this[int index, bool unfiltered]
        {
            get
            {
                
                if (isTemplate_)
                    return null;
                // unfiltered chooses between Rows and FilteredRows, as described above.
                return (WP2_2EntryPoints)base[index, unfiltered];
            }
        }
        
        /// <summary>
        /// Возвращает строку коллекции по ключу
        /// </summary>
        /// <param name="key">key ключ строки</param>
        public new WP2_2EntryPoints this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                // Looks the row up by its key string through the base collection.
                return (WP2_2EntryPoints)base[key];
            }
        }
        #endregion Get Row from Collection
        
        #region RowCollection_Properties
        /// <summary>
        /// The collection may hold many rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Rows in this collection may have child rows.
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return true;
            }
        }
        #endregion RowCollection_Properties
        
        /// <summary>
        /// Releases the sequence number of a new row in the same way as Remove, but without the
        /// virtual and read-only checks, and always reports true.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
//FieldType: FieldInt

                Int64 sequricNumber = 0;
                // Same parsing rule as in Remove: an unparsable value releases nothing.
                if (Int64.TryParse(((FieldBase)((WP2_2EntryPoints)row).FIELD_sequence).FieldValue.ToString() , out sequricNumber))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("021f0bb2-d034-434d-9f2d-ca8d9fcac429"), sequricNumber);
                }
            }
            
            return true;
        }
        #region IEnumerable Members
        
        #region IEnumerable<WP2_2EntryPoints> Members
        public IQueryable<WP2_2EntryPoints> RowsQueryable
        {
            get
            {
                // Cast is lazy, so the rows are cast while the query is enumerated, not here;
                // AsQueryable wraps the in-memory list, so queries run as LINQ to Objects over the
                // rows current at enumeration time.
                return this.Rows.Cast<WP2_2EntryPoints>().AsQueryable<WP2_2EntryPoints>();
                
            }
        }
        #endregion IEnumerable<WP2_2EntryPoints> Members
        
        #endregion IEnumerable Members
    }
    #endregion CollectionObject
}
