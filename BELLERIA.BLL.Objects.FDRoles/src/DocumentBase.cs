/*
 * Builds the FDRoles document's pieces: journal-column and caption helpers and a typed row
 * collection for FDRolesDocumentState rows, then the FDRolesWorkPlace row type with its own
 * constants helper. Collections and rows each try once to subscribe to their owning document when
 * that document implements IObjectSubscriber. NewRow is the only path here that creates state
 * rows: it checks template, virtual and read-only status, lets before-new handlers veto outside
 * loading, then adds the row and raises new-row events. An FDRolesWorkPlace builds its one
 * reference field and one child collection in initRow, which every constructor runs.
 * loadFieldsBack and loadCollectionBack rebind the private shortcuts from the base stores by name.
 */
using System;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDRoles
{
    #region FDRolesDocumentState
    public static class FDRolesDocumentState_Constants
    {
        /// <summary>
        /// Type name for state rows. Each field constant below is paired with a filter name made by
        /// adding the suffix "_ID".
        /// </summary>
        public const string FDRolesDocumentState_TypeName = "FDRolesDocumentState";
    
        public const string TheState = "TheState";
        public const string TheState_Filter = "TheState_ID";
        public const string TheMode = "TheMode";
        public const string TheMode_Filter = "TheMode_ID";
        public const string AllowRead = "AllowRead";
        public const string AllowRead_Filter = "AllowRead_ID";
        public const string AllowWrite = "AllowWrite";
        public const string AllowWrite_Filter = "AllowWrite_ID";
        public const string AllowDelete = "AllowDelete";
        public const string AllowDelete_Filter = "AllowDelete_ID";
        public const string AllowStatusChange = "AllowStatusChange";
        public const string AllowStatusChange_Filter = "AllowStatusChange_ID";
        public const string AllowAccessControlList = "AllowAccessControlList";
        public const string AllowAccessControlList_Filter = "AllowAccessControlList_ID";
        /// <summary>
        /// Reads key "Caption" from the shared Document resource set, not from the DefView set, for
        /// the given culture. A null culture makes ResourceManager fall back to the current UI
        /// culture, and a missing key yields null.
        /// </summary>
        public static string FDRolesDocumentState_Caption(global::System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;    
            return cm.GetString( "Caption", Culture );
        }
    
    
        /// <summary>
        /// Returns the system default columns followed by seven field columns in declaration order,
        /// each captioned from the FDRolesDocumentState_DefView resources. TheState and TheMode are
        /// FieldRow columns tagged with DocumentTypeName FDTypeList and the row types TypeStatuses
        /// and TypeMode. The five Allow* columns are FieldEnum columns tagged with EnumName
        /// Boolean.
        /// </summary>
        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            // The list returned by the helper is extended in place and returned, so the default
            // columns always come first.
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDRoles.Resources.FDRolesDocumentState_DefView.ResourceManager;
            // One variable is reused for every column, and each column is added to the list before
            // the variable is reassigned. culture?.Name passes null when no culture is given.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(TheState, cm.GetString(TheState, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName","FDTypeList");
            column.CustomAttributeSet("RowTypeName","TypeStatuses");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(TheMode, cm.GetString(TheMode, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName","FDTypeList");
            column.CustomAttributeSet("RowTypeName","TypeMode");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowRead, cm.GetString(AllowRead, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowWrite, cm.GetString(AllowWrite, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowDelete, cm.GetString(AllowDelete, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowStatusChange, cm.GetString(AllowStatusChange, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowAccessControlList, cm.GetString(AllowAccessControlList, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName","Boolean");
            res.Add(column);
            
            return res;
        }
    }
    
    
    /// <summary>
    /// Typed collection of FDRolesDocumentState rows, which adds read-only and template checks and
    /// event raising on top of RowCollection.
    /// </summary>
    public class FDRolesDocumentStateCollection : global::BELLERIA.BLL.Document.RowCollection, global::BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so a collection subscribes to its document at most once.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// All eight constructors differ only in the base constructor they forward to, and each of
        /// them ends by calling initRowCollection.
        /// </summary>
        public FDRolesDocumentStateCollection(string name, Document document, global::BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, Document document, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, global::BELLERIA.BLL.Document.IRow row, global::BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, global::BELLERIA.BLL.Document.IRow row, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, Document document, global::BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, Document document, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, global::BELLERIA.BLL.Document.IRow row, global::BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public FDRolesDocumentStateCollection(string name, global::BELLERIA.BLL.Document.IRow row, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        
        
        
        

        private void initRowCollection()
        {
            registerRowCollection();
        }
        
        /// <summary>
        /// The flag is set even when the document is not an IObjectSubscriber, so any later call
        /// returns at once either way.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered) return;
            if (document is global::BELLERIA.BLL.Document.IObjectSubscriber subscribingdocument)
            {
                subscribingdocument.SubScribe_RowCollection(this);
            }
            registered = true;
        }
        
        
        
        
        
        /// <summary>
        /// Fixed version number 1 reported to the base collection.
        /// </summary>
        public override int Version
        {
            get {return 1; }
        }
        
        
        
        
        

        /// <summary>
        /// The caption is kept as a Base64 string and decoded by SystemUtils on every call.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INGB0L7RgdGC0L7Rj9C90LjRjw==");
        }       
        
        /// <summary>
        /// Returns false without touching the rows when the collection is virtual, has no document,
        /// or its document is read-only. Otherwise the base decides the result.
        /// </summary>
        public override bool Remove(global::BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_)
            {
                return false;
            }
            if (document is null || document.ReadOnly) 
            {
                return false;
            }
            if (row.IsNew) 
            {
            }
            return base.Remove(row);
        }

        /// <summary>
        /// Explicit interface members forward to the typed NewRow overloads, so callers going
        /// through IRowCollection get the same checks and events.
        /// </summary>
        global::BELLERIA.BLL.Document.IRow global::BELLERIA.BLL.Document.IRowCollection.NewRow()
        {
            return NewRow();
        }

        global::BELLERIA.BLL.Document.IRow global::BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID)
        {
            return NewRow(rowID);
        }
        
        /// <summary>
        /// Template collections return null before any ID is generated. Otherwise the row gets a
        /// fresh random Guid.
        /// </summary>
        public FDRolesDocumentState NewRow() 
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null for template or virtual collections, when there is no document, and when
        /// the document is read-only while not loading. During loading, read-only is ignored and no
        /// events are raised, so rows are filled without handlers being able to veto them.
        /// </summary>
        public FDRolesDocumentState NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_)  return null;
            if (document is null ) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            bool raise_event = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raise_event = false;
            }
            // The row is constructed with the collection's ParentRow before any event, so handlers
            // receive the actual row object.
            FDRolesDocumentState row = new FDRolesDocumentState(this, ParentRow, rowID);
            if (raise_event )
            {

                // A handler may set Cancel and Reason. On cancel, the Reason is raised as a
                // warning information event, the row is disposed and null is returned, and nothing
                // is added to the collection.
                BELLERIA.BLL.Document.Events.RowCancelArgs rca = new global::BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rca);
                if (rca.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rca.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew and Add take effect only after a possible veto. During loading they always
            // run.
            row.IsNew = true;
            Add(row);
            if (document.DocumentStateMode != DocumentStateModeResult.loading) { }
            // The collection-level event fires before the row's own new-row event, and both get a
            // RowArgs wrapping the same row.
            if (raise_event)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }
            return row;
        }
        
        /// <summary>
        /// Each read constructs a new template row from ParentRow and ParentTreeRow. Nothing is
        /// cached, so two reads return different objects.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get 
            {
                FDRolesDocumentState tr = new FDRolesDocumentState(this,ParentRow,ParentTreeRow);
                return tr;
            }
        }
        
        /// <summary>
        /// These indexers hide the base ones to return the typed row, and every one of them returns
        /// null on a template collection. The cast throws InvalidCastException if the base returns
        /// a row of another type.
        /// </summary>
        public new FDRolesDocumentState this[Guid id]
        {
            get { 
                if (isTemplate_) return null;
                return (FDRolesDocumentState)base[id];
            }
        }

        public new FDRolesDocumentState this[Guid id, bool unfiltered]
        {
            get { 
                if (isTemplate_) return null;
                return (FDRolesDocumentState)base[id, unfiltered];   
            }
        }
        public new FDRolesDocumentState this[int index]
        {
            get { 
                if (isTemplate_) return null;
                return (FDRolesDocumentState)base[index];
            }
        }

        public new FDRolesDocumentState this[int index, bool unfiltered]
        {
            get { 
                if (isTemplate_) return null;
                return (FDRolesDocumentState)base[index, unfiltered];
            }
        }

        public new FDRolesDocumentState this[string key]
        {
            get { 
                if (isTemplate_) return null;
                return (FDRolesDocumentState) base[key];
            }
        }

        /// <summary>
        /// Many rows are allowed, but child rows are not.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; }
        }
        
        public override bool AllowChildRows
        {
            get { return false; }
        }
        
        
        /// <summary>
        /// Returns true for every row.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            if (row.IsNew)
            {
            }
            return true;
        }

        /// <summary>
        /// Rows is cast to the typed row and wrapped as an in-memory queryable, so filters run over
        /// the current Rows when enumerated. The cast throws during enumeration if an element has
        /// another type.
        /// </summary>
        public global::System.Linq.IQueryable<FDRolesDocumentState> RowsQueryable => Rows.Cast<FDRolesDocumentState>()?.AsQueryable();
    }
    #endregion FDRolesDocumentState
    
    
    
    #region FDRolesWorkPlace
    /// <summary>
    /// Row type with one required document reference field, WorkPlaceRef, and one child collection
    /// of FDRolesWorkPlaceActivity rows stored under FDRolesWorkPlaceActivityKey.
    /// </summary>
    public class FDRolesWorkPlace : global::BELLERIA.BLL.Document.Row, global::BELLERIA.BLL.Document.IRow, global::BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Set in initRow from the document's row template for FDRolesWorkPlace, only for
        /// non-template rows that have a document.
        /// </summary>
        protected global::BELLERIA.BLL.Document.IRow rowtemplate;
        public const string F_N_WorkPlaceRef = "WorkPlaceRef";
        private global::BELLERIA.BLL.Fields.GalbeTec WorkPlaceRef_ = null;
        /// <summary>
        /// The child collection caption is decoded from Base64 once per instance, when the field is
        /// initialised.
        /// </summary>
        public string FDRolesWorkPlaceActivityCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0YPRgdGC0LjQvNGL0LUg0LTQtdC50YHRgtCy0LjRjw==");
        public const string FDRolesWorkPlaceActivityKey = "FDRolesWorkPlaceActivity";
        /// <summary>
        /// Stays null on template rows and on rows built without a parent collection.
        /// </summary>
        private FDRolesWorkPlaceActivityCollection FDRolesWorkPlaceActivityCollection_ = null;

        public global::BELLERIA.BLL.Fields.GalbeTec FIELD_WorkPlaceRef
        {
            get
            {
                return WorkPlaceRef_;
            }
        }
        /// <summary>
        /// Uses the field's ViewValue as text, or an empty string when it is null, so this property
        /// never returns null. The field exists from initRow onward, because every constructor
        /// calls initRow.
        /// </summary>
        public string WorkPlaceRef_Summary
        {
            get
            {
                return WorkPlaceRef_.ViewValue?.ToString() ?? string.Empty;
            }
        }
        /// <summary>
        /// Reads and writes go straight to the GalbeTec field's Value, so any handling the field
        /// applies on assignment also applies here.
        /// </summary>
        public global::BELLERIA.BLL.Document.IDocument WorkPlaceRef
        {
            get
            {
                return WorkPlaceRef_.Value;
            }
            set
            {
                WorkPlaceRef_.Value = value;
            }
        }
        public FDRolesWorkPlaceActivityCollection FDRolesWorkPlaceActivityCollection
        {
            get
            {
                return FDRolesWorkPlaceActivityCollection_;
            }
            
        }
        /// <summary>
        /// The only constructor that marks the row new and assigns its ID. The ID is written after
        /// initRow and with onload set to true, the same flag initRow raises around its own field
        /// setup.
        /// </summary>
        public FDRolesWorkPlace(global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            
            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// This and the remaining constructors leave isNew and the ID to the base. They set the
        /// type names before initRow runs.
        /// </summary>
        public FDRolesWorkPlace(global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDRolesWorkPlace(global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDRolesWorkPlace(global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDRolesWorkPlace(global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// The typeName argument goes to the base, but typeName_ is then overwritten with
        /// "FDRolesWorkPlace".
        /// </summary>
        public FDRolesWorkPlace(IDocumentManager manager, global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, global::BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDRolesWorkPlace(IDocumentManager manager, global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesWorkPlace";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// The steps run in this order: caption and data type, template lookup, removal of
        /// ParentRowID, creation of the reference field, creation of the child collection,
        /// ParentTreeRowID, and document subscription. All steps after fieldRemove run with onload
        /// set to true.
        /// </summary>
        private void initRow(global::BELLERIA.BLL.Document.IRowCollection parent, global::BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP");
            
            if (document_ is not null)
            {
                // Template rows never fetch a template themselves, which keeps template creation
                // from looking itself up.
                if (!isTemplate_) rowtemplate = (global::BELLERIA.BLL.Document.IRow)Document.GetRowTemplate("FDRolesWorkPlace");

            }
            
            // ParentRowID is removed from the row's field set before this row's own field is
            // added.
            fieldRemove("ParentRowID");
            onload = true;
            
            // An empty template makes Summary skip CalculatedSummary and go straight to the
            // field-based text.
            summary_template_ = "";
            
            object[] parameters;
            
            // The GalbeTec field receives "FDWorkPlace", this row and Guid.Empty. "FDWorkPlace" is
            // the same value the journal column uses as its DocumentTypeName.
            parameters = new object[3]{"FDWorkPlace", this, Guid.Empty};
            // The field is marked non-nullable, given its CodeName and decoded caption, and
            // parented to this row before being added under WorkPlaceRef.
            WorkPlaceRef_ = new global::BELLERIA.BLL.Fields.GalbeTec(F_N_WorkPlaceRef, parameters) {
                CodeName = "DocumentReference",
                AllowDBNull = false,
                Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU="),
                ParentRow = this
            };
            fieldAdd(F_N_WorkPlaceRef,WorkPlaceRef_);
            // The child collection exists only when there is a parent collection and the row is
            // not a template. Adding it under its key is what lets PieceByKey and
            // loadCollectionBack find it.
            if (parent is not null)
            {
                if (!isTemplate_)
                {
                    FDRolesWorkPlaceActivityCollection_ = new global::BELLERIA.BLL.Objects.FDRoles.FDRolesWorkPlaceActivityCollection(FDRolesWorkPlaceActivityKey, (Document)parent.Document, this);
                    PieceCollectionAdd(FDRolesWorkPlaceActivityKey, FDRolesWorkPlaceActivityCollection_);
                }
            }

            // This runs only when the base row defines a ParentTreeRowID field. It stores
            // Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") is not null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow is null ? Guid.Empty : ParentTreeRow.ID;
            }

            // The row subscribes to its document the same way the collection does, as the last
            // step before onload is cleared.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber subscribingdocument)
            {
                subscribingdocument.SubScribe_Row(this);
            }
            onload= false;
        }

        /// <summary>
        /// The manual hooks run even for template rows, but the base save is skipped for them and
        /// true is returned. The hook receives the recursive flag, and the parameterless overload
        /// passes false.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool res = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                res = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return res;
        }

        public override bool Save()
        {
            bool res = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                res = base.Save();
            }
            AfterSave_ManualCode(false);
            return res;
        }
        /// <summary>
        /// Returns null for template rows, for blank keys and for any key other than
        /// FDRolesWorkPlaceActivityKey. The key must match exactly, including case.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case FDRolesWorkPlaceActivityKey:
                    return FDRolesWorkPlaceActivityCollection_;
                    
            }

            return null;
        }
        string global::BELLERIA.BLL.Document.IRow.Summary
        {
            get
            {
                return Summary;
            }
        }
        /// <summary>
        /// The summary is chosen in this order: template rows return TypeName; a non-blank
        /// summary_template_ result wins next; then the reference text plus a trailing space. For
        /// example, a ViewValue of "A1" gives "A1 ". When that text is blank and the row has
        /// fields, a non-null Name field's value is used; otherwise the reference text is used, cut
        /// to 511 characters when it is 512 or longer. A 600-character text yields its first 511
        /// characters.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                result = string.Empty 
                    
                    + (WorkPlaceRef_.IsEmpty ? string.Empty : WorkPlaceRef_Summary + " ")

                    + string.Empty;
                if (string.IsNullOrWhiteSpace(result)) {
                    if (FieldKeys.Count > 0)
                    {
                        global::BELLERIA.BLL.Document.IField f = FieldByName("Name");
                        if (f != null && f.FieldValue != null)
                        {
                            result = f.FieldValue.ToString();
                        }
                        else
                        {
                            if (WorkPlaceRef_Summary != null) if (WorkPlaceRef_Summary.Length < 512) result = WorkPlaceRef_Summary; else result = WorkPlaceRef_Summary.Substring(0, 511);
                        }
                    }
                }

                // The hook currently returns its input unchanged, so the chosen text is the final
                // summary.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }
        /// <summary>
        /// Copy builds a non-template row through the manager constructor, so it runs initRow and
        /// gets its own fields. It flags isCopy_ and then copies values via CopyTo, which only
        /// calls the base.
        /// </summary>
        public override global::BELLERIA.BLL.Document.IRow Copy()
        {
            global::BELLERIA.BLL.Document.IRow row = new FDRolesWorkPlace(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDRolesWorkPlace)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }
        public override void CopyTo(global::BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }
        /// <summary>
        /// Rebinds the private shortcut to whatever field is stored under WorkPlaceRef in
        /// fieldcollection. Without this, the shortcut would keep pointing at the previous field
        /// object.
        /// </summary>
        protected override void loadFieldsBack()
        {
            WorkPlaceRef_ = (global::BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_WorkPlaceRef];
            base.loadFieldsBack();
        }
        
        /// <summary>
        /// Same rebinding for the child collection, taken from PieceCollection_ by its key.
        /// </summary>
        protected override void loadCollectionBack()
        {
            FDRolesWorkPlaceActivityCollection_ = (FDRolesWorkPlaceActivityCollection)PieceCollection_[FDRolesWorkPlaceActivityKey];
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// The row reports no multilanguage data and is not logged.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }
        public override bool IsLoggable
        {
            get { return false; }
        }
        /// <summary>
        /// The target row is given this row's collection object itself, not a copy, so both rows
        /// then share the same activity rows.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            ((FDRolesWorkPlace)(object)row_in).FDRolesWorkPlaceActivityCollection_ = FDRolesWorkPlaceActivityCollection_;
            
            base.setCollectionInCopy(row_in);
        }
        /// <summary>
        /// The constructor, summary and save hooks are empty or pass values through unchanged, so
        /// they add no behaviour.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
            
        }
        
        protected void AfterConstructor_ManualCode()
        {
            
        }
        
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        
        protected void BeforeSave_ManualCode()
        {
            
        }

        protected void AfterSave_ManualCode(bool result)
        {
            
        }
    }
    /// <summary>
    /// Constants for FDRolesWorkPlace. The caption uses the same Document resource key "Caption" as
    /// the state constants, so both return the same text.
    /// </summary>
    public static class FDRolesWorkPlace_Constants
    {
        public const string FDRolesWorkPlace_TypeName = "FDRolesWorkPlace";
    
        public const string WorkPlaceRef = "WorkPlaceRef";
        public const string WorkPlaceRef_Filter = "WorkPlaceRef_ID";
        public static string FDRolesWorkPlace_Caption(global::System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;    
            return cm.GetString( "Caption", Culture );
        }
    
    
        /// <summary>
        /// Starts from the system default columns with false as the second argument, unlike the
        /// state variant, and then appends one GalbeTec column for WorkPlaceRef. That column is
        /// tagged with DocumentTypeName FDWorkPlace and captioned from the FDRolesWorkPlace_DefView
        /// resources.
        /// </summary>
        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false);
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDRoles.Resources.FDRolesWorkPlace_DefView.ResourceManager;
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(WorkPlaceRef, cm.GetString(WorkPlaceRef, culture),ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(global::BELLERIA.BLL.Fields.GalbeTec));
            column.CustomAttributeSet("DocumentTypeName","FDWorkPlace");
            res.Add(column);
            
            return res;
        }
    }
    #endregion FDRolesWorkPlace
}
