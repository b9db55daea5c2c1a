/*
 * Defines field names, filter keys and journal column lists for a legal-entity main part and its
 * official-address row, plus a typed row collection for the main part and the address row type.
 * The constants classes build column lists by taking the system columns from RowViewHelper and
 * appending one column per field, with captions read from resource files keyed by the field-name
 * constants. The collection wraps the base RowCollection: each constructor registers it with its
 * document once, NewRow builds STDLegalEntityMain rows and fires the new-row events around Add,
 * and the indexers cast base results to that type. Each address-row constructor sets the type
 * names and then calls initRow, which creates the three fields, fills ParentTreeRowID and
 * subscribes the row to its document. Save, Summary and Copy then work on those fields, and
 * loadFieldsBack rebinds the cached field references by name.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDLegalEntity.Resources;
using BELLERIA.Common;
using BELLERIA.Constants;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{

    #region Constants

    /// <summary>
    /// Each field constant is paired with a _Filter constant, and for every field but
    /// EntityDivision both hold the same string. The two static methods build fresh column lists on
    /// each call, so callers may change the returned list freely.
    /// </summary>
    public static class STDLegalEntityMain_Constants
    {
        public const string STDLegalEntityMain_TypeName = "STDLegalEntityMain";
        public const string EntityFullName = "EntityFullName";
        public const string EntityFullName_Filter = "EntityFullName";
        public const string EntityShortName = "EntityShortName";
        public const string EntityShortName_Filter = "EntityShortName";
        public const string EntityOfficialAddress = "EntityOfficialAddress";
        public const string EntityOfficialAddress_Filter = "EntityOfficialAddress";
        public const string EntityAddress = "EntityAddress";
        public const string EntityAddress_Filter = "EntityAddress";
        public const string EntityINN = "EntityINN";
        public const string EntityINN_Filter = "EntityINN";
        public const string EntityKPP = "EntityKPP";
        public const string EntityKPP_Filter = "EntityKPP";
        public const string EntityOKPO = "EntityOKPO";
        public const string EntityOKPO_Filter = "EntityOKPO";
        public const string EntityOKOGU = "EntityOKOGU";
        public const string EntityOKOGU_Filter = "EntityOKOGU";
        public const string EntityOKATO = "EntityOKATO";
        public const string EntityOKATO_Filter = "EntityOKATO";
        public const string EntityChief = "EntityChief";
        public const string EntityChief_Filter = "EntityChief";
        public const string EntityAccount = "EntityAccount";
        public const string EntityAccount_Filter = "EntityAccount";
        public const string EntityDivision = ("EntityDivision");
        /// <summary>
        /// The filter name carries an _ID suffix, so filtering runs on the reference ID, not on the
        /// column name.
        /// </summary>
        public const string EntityDivision_Filter = ("EntityDivision_ID");
        
        /// <summary>
        /// Reads the "Caption" key from the Document resources for the given culture. A null
        /// culture makes ResourceManager use the current UI culture, and a missing key yields null.
        /// STDLegalEntityOfficialAddress_Caption reads the same resource and key, so both captions
        /// are the same text.
        /// </summary>
        public static string STDLegalEntityMain_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager caption = global::BELLERIA.BLL.Objects.STDLegalEntity.Resources.Document.ResourceManager;
            return caption.GetString("Caption",Culture);
        }
        
        /// <summary>
        /// Each call returns a new list: the system columns first, then twelve field columns. Every
        /// field column is a String column sorted AsString. Only the field class passed last
        /// differs: localized string, localized memo, plain string or GalbeTec.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // One variable is reused for every column. Each FDJournalParameterColumn is added
            // before the next one is created.
            IFDJournalParameterColumn column = null;
            // The system columns come first; the fields below follow in the order they are added.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);
            // The captions come from the default-view resource file, looked up by the same
            // constant that names the field. A key missing there leaves that column's caption
            // null.
            System.Resources.ResourceManager resource_manager = global::BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityMain_DefView.ResourceManager;
            
            // A null culture leaves the column culture null. ResourceManager then looks captions
            // up with the current UI culture.
            column = new FDJournalParameterColumn("EntityFullName", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityFullName,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityShortName", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityShortName,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOfficialAddress", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOfficialAddress,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityAddress", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityAddress,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);
            // INN, KPP, OKPO, OKOGU and OKATO use plain FieldString rather than a localized type,
            // so their columns carry one value regardless of language.
            column = new FDJournalParameterColumn("EntityINN", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityINN,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityKPP", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityKPP,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOKPO", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKPO,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOKOGU", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKOGU,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOKATO", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKATO,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            // Chief and Account use FieldMemoLocalized, the same class as the two address columns.
            column = new FDJournalParameterColumn("EntityChief", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityChief,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityAccount", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityAccount,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            columns.Add(column);
            // Only the division column takes its name from the constant rather than a literal, and
            // only it uses GalbeTec as its field class.
            column = new FDJournalParameterColumn(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityDivision, resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityDivision,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
            // Marks the division column as a reference to STDDivisions documents.
            column.CustomAttributeSet("DocumentTypeName", "STDDivisions");
            columns.Add(column);
            
            // For example, if the system helper returns N columns, the list returned here holds N
            // + 12 entries, with EntityDivision last.
            return columns;
        }
        /// <summary>
        /// Same fields as the default view minus addresses, chief and account. The order differs,
        /// because the order of Add calls sets the column order.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewSTDLegalEntityMain(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);
            // This layout reads its captions from the viewSTDLegalEntityMain resource file, so the
            // same field can carry a different caption here than in the default view.
            System.Resources.ResourceManager resource_manager = global::BELLERIA.BLL.Objects.STDLegalEntity.Resources.viewSTDLegalEntityMain.ResourceManager;
            
            // Here the columns run OKPO, INN, Division, KPP, FullName, OKATO, ShortName, OKOGU,
            // which gives N + 8 entries after the N system columns.
            column = new FDJournalParameterColumn("EntityOKPO", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKPO,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityINN", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityINN,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityDivision, resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityDivision,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
            // This attribute matches the one set on the division column in the default view, so
            // both layouts tie the column to the same document type.
            column.CustomAttributeSet("DocumentTypeName", "STDDivisions");
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityKPP", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityKPP,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityFullName", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityFullName,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOKATO", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKATO,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityShortName", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityShortName,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            column = new FDJournalParameterColumn("EntityOKOGU", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityMain_Constants.EntityOKOGU,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            
            return columns;
        }
    }
    
    #endregion Constants
    
    #region STDLegalEntityMainCollection
    
    /// <summary>
    /// Typed collection for the main part. All eight constructors end in the same registration
    /// step, and every typed accessor returns null on a template collection.
    /// </summary>
    public class STDLegalEntityMainCollection : global::BELLERIA.BLL.Document.RowCollection, global::BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// This flag is per instance and starts false. It turns true after the first registration
        /// attempt, whether or not the document accepted a subscription.
        /// </summary>
        private bool registered = false;
    
        #region Constructors
        
        /// <summary>
        /// Each constructor passes its arguments unchanged to the base constructor of the same
        /// shape and then registers the collection. Registration therefore sees whatever document
        /// the base constructor has set.
        /// </summary>
        public STDLegalEntityMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : 
                base(name, document, parentRow)
        {
            initRowCollection();
        }
        
        public STDLegalEntityMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDLegalEntityMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : 
                base(name, row, parentRow)
        {
            initRowCollection();
        }

        public STDLegalEntityMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// The template overloads forward the flag to the base. The isTemplate_ checks further down
        /// decide what a template collection returns from NewRow and the indexers.
        /// </summary>
        public STDLegalEntityMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) :
            base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public STDLegalEntityMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) :
            base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public STDLegalEntityMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) :
            base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public STDLegalEntityMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) :
            base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        /// <summary>
        /// This is the single path all constructors take after the base constructor, so any further
        /// setup belongs here.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }
        
        /// <summary>
        /// Registration runs after the base constructor, so this.document is already set when it
        /// runs. It may still be null; the type test below then fails and nothing is subscribed.
        /// </summary>
        private void registerRowCollection()
        {
            // This guard keeps the collection from subscribing to its document twice.
            if ( this.registered ) return;
            
            // Only documents that implement IObjectSubscriber are told about the collection. For
            // any other document, the collection is only marked as registered.
            if (this.document is global::BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((global::BELLERIA.BLL.Document.IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }
            
            // The flag is set even when no subscription happened, so a later call returns at once
            // and never retries.
            this.registered = true;
        }
        #endregion Constructors
        
        /// <summary>
        /// The collection reports a fixed version of 1.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }
        
        /// <summary>
        /// The caption is decoded from a fixed Base64 string through SystemUtils, not read from
        /// resources, so it is the same text for every culture.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU=");
        }
        
        /// <summary>
        /// When the collection is not virtual and its document is neither missing nor read-only, a
        /// null row reaches row.IsNew and throws NullReferenceException.
        /// </summary>
        public override bool Remove(global::BELLERIA.BLL.Document.IRow row)
        {
            // Virtual collections, collections without a document and read-only documents refuse
            // removal and return false. The row stays in place.
            if( this.virtual_ )
            return false;
            
            if( this.document == null || this.document.ReadOnly )
            return false;
            
            if( row.IsNew )
            {
                 ; 
            }

            // The result of base.Remove is returned unchanged, so false from the base also reaches
            // the caller.
            return base.Remove(row);
        }
        
        /// <summary>
        /// The explicit IRowCollection members forward to the typed NewRow overloads. Callers using
        /// the interface go through the same checks and events and receive the STDLegalEntityMain
        /// row typed as IRow.
        /// </summary>
        global::BELLERIA.BLL.Document.IRow global::BELLERIA.BLL.Document.IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        global::BELLERIA.BLL.Document.IRow global::BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        
        /// <summary>
        /// Apart from the template check, every refusal comes from NewRow(Guid), so null here can
        /// mean a virtual collection, a missing document, a read-only document or a cancelled
        /// event.
        /// </summary>
        public STDLegalEntityMain NewRow()
        {
            // Template collections return null before any ID is generated.
            if( isTemplate_ )
                return null;
                
            // Each call makes a fresh Guid, so two calls never share a row ID.
            return this.NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// The given rowID goes to the row constructor unchanged. This method itself does not check
        /// for Guid.Empty or for an ID already present in the collection. The checks run in this
        /// order: template, virtual, no document, read-only.
        /// </summary>
        public STDLegalEntityMain NewRow(Guid rowID)
        {
            if( isTemplate_ )
            return null;
            
            if( virtual_ )
            return null;
            
            if ( this.document == null )
            return null;
            
            // A read-only document refuses new rows, except in Settings mode, where rows can still
            // be added.
            if ( this.Document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
            {
                return null;
            }

            // The flag is true in every mode except Settings. In Settings mode the row is added
            // without OnBeforeNewRow, without the chance to cancel, and without the new-row
            // events.
            bool isDocumentStateModeIsSetting = true;

            // For example, in the loading state the flag becomes false, so the row is added with
            // IsNew true and no events fire, even on a read-only document. In any other state the
            // flag stays true, and OnBeforeNewRow can still cancel.
            if (this.Document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                isDocumentStateModeIsSetting = false;
            }

            // The row is built before any event fires. OnBeforeNewRow handlers therefore receive a
            // complete row that is not yet in the collection.
            STDLegalEntityMain newRow = new STDLegalEntityMain(this, this.ParentRow, rowID);
            

            if (isDocumentStateModeIsSetting)
            {
                // The args carry the new row. A handler sets Cancel, and optionally Reason, to
                // stop the row from being added.
                RowCancelArgs rowEvent = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, rowEvent);

                // A handler that cancels gets its Reason reported as an error. The half-built row
                // is disposed and never added, so the caller receives null.
                if (rowEvent.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rowEvent.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }
            }
            
            // IsNew is set before Add, so the collection already sees a new row when it takes it
            // in.
            newRow.IsNew = true;
            // Add is reached in every state that passed the checks above, loading included, and is
            // the only place the row joins the collection.
            this.Add(newRow);
            
            if (this.Document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
            if (isDocumentStateModeIsSetting)
            {
                // The events fire after Add, so handlers find the row in the collection. The
                // collection event comes first, then the row's own event.
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            // A caller must test for null, since each refused or cancelled case returns null
            // rather than throwing.
            return newRow;
        }
        
        /// <summary>
        /// Unlike NewRow, the template row is built with ParentTreeRow, is never added to the
        /// collection and raises no events.
        /// </summary>
        public override global::BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {  
                // Each read builds a new template row; no instance is cached.
                STDLegalEntityMain result = new STDLegalEntityMain(this, this.ParentRow, this.ParentTreeRow);
                return result;
            }
        }
            
        /// <summary>
        /// On a template collection every indexer returns null. Otherwise the base row is cast, so
        /// a row of another type throws InvalidCastException.
        /// </summary>
        public new STDLegalEntityMain this[Guid id]
        {
            get
            {
                if( isTemplate_ )
                    return null;

                return (STDLegalEntityMain)base[id];
            }
        }

        /// <summary>
        /// The unfiltered flag goes straight to the base indexer, and the result gets the same cast
        /// as the plain Guid lookup.
        /// </summary>
        public new STDLegalEntityMain this[Guid id, bool unfiltered]
        {
            get
            {
                if( isTemplate_ )
                    return null;

                return (STDLegalEntityMain)base[id,unfiltered];
            }
        }

        public new STDLegalEntityMain this[int index]
        {
            get
            {
                if( isTemplate_ )
                    return null;

                return (STDLegalEntityMain)base[index];
            }
        }

        public new STDLegalEntityMain this[int index, bool unfiltered]
        {
            get
            {
                if( isTemplate_ )
                    return null;

                return (STDLegalEntityMain)base[index, unfiltered];
            }
        }

        /// <summary>
        /// The key lookup is left to the base indexer. Only the template check and the cast happen
        /// here.
        /// </summary>
        public new STDLegalEntityMain this[string key]
        {
            get
            {
                if( isTemplate_ )
                    return null;

                return (STDLegalEntityMain)base[key];
            }
        }
        
        /// <summary>
        /// Rows here are single, with no child rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return false;
            }
        }
        
        public override bool AllowChildRows 
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true for every row, new or not, and releases nothing itself.
        /// </summary>
        protected override bool FreeRowResources(global::BELLERIA.BLL.Document.IRow row)
        {
            if ( row.IsNew )
            {
                 ; 
            }
            return true;
        }

        /// <summary>
        /// AsQueryable over the cast sequence gives an in-memory queryable, so queries built on it
        /// run as LINQ to Objects against the collection's rows.
        /// </summary>
        public IQueryable<STDLegalEntityMain> RowsQueryable
        {
            get
            {
               // Cast is lazy, so a row of another type fails only when the query is enumerated.
               return this.Rows.Cast<STDLegalEntityMain>()?.AsQueryable();
            }
        }
        #region ManualCode

        #endregion ManualCode
    }
    
    #endregion
    
    #region RowCollections

    #endregion

    #region STDLegalEntityOfficialAddress

    /// <summary>
    /// Row type for an official address. It holds three fields created in initRow, contains no
    /// child collections and is excluded from logging.
    /// </summary>
    public class STDLegalEntityOfficialAddress : global::BELLERIA.BLL.Document.Row, global::BELLERIA.BLL.Document.IRow, global::BELLERIA.BLL.Document.IRowEvents
    {
        
        #region ManualCode

        #endregion ManualCode

        /// <summary>
        /// Set only in initRow, and only when the row has a document and is not a template.
        /// Otherwise it stays null.
        /// </summary>
        protected global::BELLERIA.BLL.Document.IRow rowtemplate;

        #region Fields
        /// <summary>
        /// These strings are the field names given to the field constructors, the keys passed to
        /// fieldAdd, and the keys read back in loadFieldsBack. The same strings appear again in
        /// STDLegalEntityOfficialAddress_Constants.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_IsDefault = "IsDefault";
        public const string F_N_OfficialAddress = "OfficialAddress";

        /// <summary>
        /// The cached references stay null until initRow runs. Every constructor calls initRow, so
        /// they are set once construction ends.
        /// </summary>
        private global::BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        private global::BELLERIA.BLL.Fields.FieldEnum IsDefault_ = null;
        private global::BELLERIA.BLL.Fields.FieldStringLocalized OfficialAddress_ = null;
        
        #endregion Fields
        
        #region Properties
        
        
        public global::BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
        {
            get { return this.Sequence_; }
        }
        /// <summary>
        /// A null ViewValue gives an empty string, never null. The other two _Summary properties
        /// follow the same rule.
        /// </summary>
        public string Sequence_Summary
        {
            get 
            {
                return this.FIELD_Sequence.ViewValue == null ? string.Empty : this.FIELD_Sequence.ViewValue.ToString();
            }
        }
                    
        /// <summary>
        /// Reads and writes go straight to the field's Value, with no range check here.
        /// </summary>
        public int Sequence
        {
            get
            {
                return this.Sequence_.Value;
            }
            set
            {
                this.Sequence_.Value = value;
            }
        }        
        
        
        public global::BELLERIA.BLL.Fields.FieldEnum FIELD_IsDefault
        {
            get { return this.IsDefault_; }
        }
        public string IsDefault_Summary
        {
            get 
            {
                return this.FIELD_IsDefault.ViewValue == null ? string.Empty : this.FIELD_IsDefault.ViewValue.ToString();
            }
        }
                    
        /// <summary>
        /// The enum is stored as its int value. The cast on read succeeds for any stored int,
        /// including values enumYesNo does not name, such as the -1 the field is created with.
        /// </summary>
        public enumYesNo IsDefault
        {
            get
            {
                return (enumYesNo)this.IsDefault_.Value;
            }
            set
            {
                this.IsDefault_.Value = (int)value;
            }
        }
        
        
        
        public global::BELLERIA.BLL.Fields.FieldStringLocalized FIELD_OfficialAddress
        {
            get { return this.OfficialAddress_; }
        }
        public string OfficialAddress_Summary
        {
            get 
            {
                return this.FIELD_OfficialAddress.ViewValue == null ? string.Empty : this.FIELD_OfficialAddress.ViewValue.ToString();
            }
        }
                    
        /// <summary>
        /// The getter returns the field's Value as it is, so it can return text longer than 128
        /// characters if that text was put into the field without going through this setter.
        /// </summary>
        public string OfficialAddress
        {
            get
            {
                return this.OfficialAddress_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.OfficialAddress_.Value = value;
                }
                else
                {
                    // Longer values are cut to the first 128 characters, the same limit as
                    // MaxLength in initRow. A 200-character address keeps characters 0 to 127.
                    // Null, empty and whitespace-only values are stored unchanged, without
                    // trimming.
                    this.OfficialAddress_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
            }
        }
        
        #endregion Properties

        #region Constructors

        /// <summary>
        /// The steps run in this order: manual hook, type names, new flag, initRow, ID write,
        /// manual hook. initRow must come first, because the ID field is looked up by name after
        /// the fields are set up.
        /// </summary>
        public STDLegalEntityOfficialAddress(global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : 
                base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            // Every constructor sets the same two fixed type names before calling initRow.
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            // Only this constructor marks the row as new and assigns the given ID. The other
            // constructors leave the ID and the new flag to the base class.
            this.isNew = true;
            this.initRow(parent, parentRow);
            this.onload = true;

            // The ID is written while onload is true, the same way fields are set up in initRow.
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;

            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// This overload and the tree-parent overload below take no ID, so the ID and the new flag
        /// are left as the base sets them.
        /// </summary>
        public STDLegalEntityOfficialAddress(global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : 
                base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDLegalEntityOfficialAddress(global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// When the row is a template, initRow skips the row-template lookup, and Save and Summary
        /// take their template branches.
        /// </summary>
        public STDLegalEntityOfficialAddress(global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) :
            base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        public STDLegalEntityOfficialAddress(global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) :
            base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// The typeName argument is passed to the base constructor, and typeName_ is then set to
        /// the fixed name in any case. Copy uses this overload.
        /// </summary>
        public STDLegalEntityOfficialAddress(BELLERIA.BLL.IDocumentManager manager, global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) :
            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        public STDLegalEntityOfficialAddress(BELLERIA.BLL.IDocumentManager manager, global::BELLERIA.BLL.Document.IDocument document, global::BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) :
            base(manager,document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            
            this.typeName_ = "STDLegalEntityOfficialAddress";

            this.documentTypeName_ = "STDLegalEntity";
            this.initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        #endregion Constructors

        /// <summary>
        /// Runs once per constructor. Fields are added in the order Sequence, IsDefault,
        /// OfficialAddress, which sets their order in the row's field collection.
        /// </summary>
        private void initRow(IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            this.rowDataType_ = RowDataType.Collection;
            // The row caption is decoded from a fixed Base64 string, so it does not change with
            // culture.
            this.current_caption_ = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB");
            // The row template is looked up only when a document exists and this row is not itself
            // a template.
            if ((this.document_ != null) && (!this.isTemplate_))
                rowtemplate = this.Document.GetRowTemplate("STDLegalEntityOfficialAddress");

            // ParentRowID is removed before the own fields are added.
            this.fieldRemove("ParentRowID");

            // onload stays true from here to the end of the method, covering field creation, the
            // IsDefault assignment, ParentTreeRowID and the document subscription.
            this.onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and go straight to
            // the address text.
            this.summary_template_ = "";

            // Sequence starts at 0 and is not nullable. Its caption comes from a fixed Base64
            // string, as do the captions of the other two fields.
            this.Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            this.Sequence_.CodeName = "Int";
            this.Sequence_.AllowDBNull = false;
            this.Sequence_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.Sequence_.ParentRow = this;
            this.fieldAdd(F_N_Sequence, this.Sequence_);

            // The enum field is created with -1. Its Yes/No table is loaded by the same "YesNo"
            // name that the IsDefault view column uses as EnumName.
            this.IsDefault_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsDefault, new object[] { -1 });
            // Without a Manager the enum field gets no Yes/No data table.
            if ( Manager != null ) this.IsDefault_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
            this.IsDefault_.CodeName = "YesNo";
            this.IsDefault_.AllowDBNull = false;
            this.IsDefault_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
            this.IsDefault_.ParentRow = this;
            this.fieldAdd(F_N_IsDefault, this.IsDefault_);
            // The field is created with -1 and then assigned 1 once it is added to the row, so a
            // new address starts with 1 in IsDefault.
            this.IsDefault_.AssignValue(1);

            // The address field starts as an empty string, not null, and AllowDBNull is false.
            this.OfficialAddress_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_OfficialAddress, new object[] { string.Empty});
            // This limit must stay equal to the 128 used when cutting the value in the
            // OfficialAddress setter.
            this.OfficialAddress_.MaxLength = 128;
            this.OfficialAddress_.CodeName = "MultiLanguageString";
            this.OfficialAddress_.AllowDBNull = false;
            this.OfficialAddress_.Caption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
            this.OfficialAddress_.ParentRow = this;
            this.fieldAdd(F_N_OfficialAddress, this.OfficialAddress_);

            if ((parent != null) && (!isTemplate_))
            {
            }
            
            // Without a tree parent, ParentTreeRowID holds Guid.Empty, never null.
            if ( this.FieldByName("ParentTreeRowID") != null )
            {
                // For example, with no tree parent the field gets Guid.Empty, and with one it gets
                // that row's ID.
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
            }
            
            // The document subscribes to the row last, after all fields exist. Handlers then see a
            // complete row.
            if ( this.Document is BELLERIA.BLL.Document.IObjectSubscriber )
            {
                ( (BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
            this.onload = false;
        }
        #region Methods

        /// <summary>
        /// The manual hooks run even for template rows. A template skips the base save and reports
        /// true.
        /// </summary>
        public override bool Save(bool recursive)
        {
            // The result defaults to true, so a template row reports success without saving.
            bool result = true;
            BeforeSave_ManualCode();
 
            if ( ! this.isTemplate_ )
            {
                // The base save is given the same recursive flag the caller passed.
                result = base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);
            return result;
        }
        
        /// <summary>
        /// The parameterless overload behaves like Save(false) in its hooks, passing false to
        /// AfterSave_ManualCode.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();

            if (!this.isTemplate_)
            {
                result = base.Save();
            }

            AfterSave_ManualCode(false);
            return result;
        }
        
        /// <summary>
        /// This row owns no child collections, so every key, including null or blank, yields null.
        /// </summary>
        public override global::BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (this.isTemplate_)
                return null;

            if ( string.IsNullOrWhiteSpace(Key) )
            return null;

            switch (Key)
            {
                default: return null;
            }
        }
        
        /// <summary>
        /// The explicit IRow member forwards to the override, so both paths give the same text.
        /// </summary>
        string global::BELLERIA.BLL.Document.IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }
        
        /// <summary>
        /// For example, with an empty template and the address "Main St 1", the summary is "Main St
        /// 1 ". With an empty address, no "Name" field and Sequence 3, the summary is "3".
        /// </summary>
        public override string Summary
        {
            get
            {
                // A template row's summary is its type name.
                if (this.isTemplate_)
                    return base.TypeName;

                string result = string.Empty;

                // A non-empty result from the summary template wins. An empty one falls through to
                // the address.
                if ( ! string.IsNullOrWhiteSpace(this.summary_template_) )
                {
                    result = CalculatedSummary(this.summary_template_);
                    if ( ! string.IsNullOrWhiteSpace(result) )
                    {
                        return result;
                    }
                }
                
                    // With an address set, the summary is the address with a trailing space.
                    result = string.Empty + ( this.FIELD_OfficialAddress.IsEmpty ? string.Empty : this.OfficialAddress_Summary + " " ) +
                    string.Empty;

                    // Because the test is for whitespace, the trailing space added above never
                    // hides an empty address.
                    if ( string.IsNullOrWhiteSpace(result) )
                    {
                        if ( this.FieldKeys.Count > 0)
                        {
                            // With no address, a field named "Name" is used if present; otherwise
                            // the Sequence text is used.
                            if ( this.FieldByName("Name") != null && this.FieldByName("Name").FieldValue != null )
                            {
                                result = this.FieldByName("Name").FieldValue.ToString();
                            }
                            else
                            {
                                    // Sequence text of 512 characters or more is cut to 511. A
                                    // 600-character value keeps characters 0 to 510.
                                    if ( this.Sequence_Summary != null)
                                    if ( this.Sequence_Summary.Length < 512 )
                                       result = this.Sequence_Summary;
                                    else
                                        result = this.Sequence_Summary.Substring(0,511);
                            }
                        }
                    }

                // The manual hook sees the final text and can replace it. As written, it returns
                // the text unchanged.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }
        
        /// <summary>
        /// The copy takes the same manager, document, collection and parent rows as the source row.
        /// It is built through the full constructor path, including initRow and the document
        /// subscription, before the values are copied in.
        /// </summary>
        public override global::BELLERIA.BLL.Document.IRow Copy()
        {
            // The copy is not a template and is flagged isCopy_. Field values come across through
            // CopyTo.
            global::BELLERIA.BLL.Document.IRow result = new STDLegalEntityOfficialAddress(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ( (STDLegalEntityOfficialAddress)result ).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }
        
        /// <summary>
        /// Only the base copy runs; this type adds nothing of its own to copy.
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Cached field references are rebound by name. The keys must match the F_N_ constants
            // used in initRow, or the cast yields null or throws.
            this.Sequence_ = (BELLERIA.BLL.Fields.FieldInt)this.fieldcollection[F_N_Sequence];            
            this.IsDefault_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_IsDefault];
            this.OfficialAddress_ = (BELLERIA.BLL.Fields.FieldStringLocalized)this.fieldcollection[F_N_OfficialAddress];
            // The base rebind runs after this type's own fields are rebound.
            base.loadFieldsBack();
        }
        
        /// <summary>
        /// This row owns no collections, so only the base reload runs.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// True because OfficialAddress is a localized string field.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return  true;
            }
        }
        
        #endregion Methods

        #region ManualCode

        /// <summary>
        /// Runs right after the base constructor and before the type names are set. It is empty, so
        /// adding code here changes every constructor.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
     
        }
        
        /// <summary>
        /// Runs after initRow and, in the ID constructor, after the ID is written.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
     
        }

        /// <summary>
        /// Returns its input unchanged, so Summary ends with exactly the text computed before this
        /// call.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        /// <summary>
        /// Runs before the template check, so it runs for template rows as well.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
     
        }
        
        /// <summary>
        /// Receives the recursive flag of the save, or false from the parameterless overload, and
        /// runs whatever the base save returned.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
     
        }
        #endregion ManualCode

        /// <summary>
        /// Changes to address rows are not logged.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Only the base logic runs, since the row has no collections of its own to set in a copy.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

    }

    #endregion

    #region STDLegalEntityOfficialAddress_Constants

    /// <summary>
    /// Holds the address row's field and filter names and its default journal column layout.
    /// </summary>
    public static class STDLegalEntityOfficialAddress_Constants
    {
        /// <summary>
        /// This value equals the typeName_ that the address row's constructors set, and the name
        /// initRow passes to GetRowTemplate.
        /// </summary>
        public const string STDLegalEntityOfficialAddress_TypeName = "STDLegalEntityOfficialAddress";
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string IsDefault = "IsDefault";
        /// <summary>
        /// The filter uses the _ID column of the enum value, not the field name.
        /// </summary>
        public const string IsDefault_Filter = ("IsDefault_ID");
        public const string OfficialAddress = "OfficialAddress";
        public const string OfficialAddress_Filter = "OfficialAddress";
        
        /// <summary>
        /// Reads the same "Caption" key from the same Document resources as the main-part caption
        /// method, so both return the same text for a given culture.
        /// </summary>
        public static string STDLegalEntityOfficialAddress_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager caption = global::BELLERIA.BLL.Objects.STDLegalEntity.Resources.Document.ResourceManager;
            return caption.GetString("Caption",Culture);
        }
        
        /// <summary>
        /// Returns the system columns followed by three field columns: Sequence, IsDefault and
        /// OfficialAddress. Captions come from the address default-view resource file.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);
            System.Resources.ResourceManager resource_manager = global::BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityOfficialAddress_DefView.ResourceManager;
            
            // Sequence is the only column sorted by default, in descending order. It is declared
            // Int64 although the field is FieldInt.
            column = new FDJournalParameterColumn("Sequence", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress_Constants.Sequence,culture),ColumnSortType.Desc, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
            columns.Add(column);
            column = new FDJournalParameterColumn(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress_Constants.IsDefault, resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress_Constants.IsDefault,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
            // EnumName links the column to the same YesNo enumerator the IsDefault field loads.
            column.CustomAttributeSet("EnumName", "YesNo");
            columns.Add(column);
            // The address column uses the same field class as the row's OfficialAddress field and
            // is sorted AsString like the other string columns.
            column = new FDJournalParameterColumn("OfficialAddress", resource_manager.GetString(global::BELLERIA.BLL.Objects.STDLegalEntity.STDLegalEntityOfficialAddress_Constants.OfficialAddress,culture),ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            
            return columns;
        }
        
    }

    #endregion STDLegalEntityOfficialAddress_Constants
	
}
