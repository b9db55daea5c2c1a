/*
 * Declares the names, filter keys and journal view columns for OBJECTTYPE rows, plus a typed
 * collection that holds those rows inside a document. The static constants class is the shared
 * vocabulary: the column builders pair each field name with a caption looked up in a resource file
 * for the requested culture, and attach the field class and reference or enum attributes. The
 * collection subscribes itself to its document as soon as it is constructed. It creates rows with
 * cancellable before-events and after-events, which are switched off while the document is
 * loading, and exposes typed indexers and a queryable view.
 */
#region BELLERIA
using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using Fields = BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System.Linq;
using DbTypes = System.Data.SqlDbType;
using System.Data.Common;
using System.Linq.Expressions;
using System.ComponentModel;
using BELLERIA.BLL.Objects;
using System.Xml.Serialization;
#endregion

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Every field has a name and a _Filter key. Reference and enum fields (Package,
    /// IsSingleInstance, ChooseView, AllowRefToObject, AllowSearch, ReplicaType, IsJournalChange)
    /// append "_ID" to the name for the filter key. Text fields (Caption, Name, TheComment,
    /// shablonBrief) use the name unchanged.
    /// </summary>
    public static class OBJECTTYPE_Constants
    {
        /// <summary>
        /// The same literal is used below as the DocumentTypeName attribute of the ChooseView
        /// columns.
        /// </summary>
        public const string OBJECTTYPE_TypeName = "OBJECTTYPE";
        public const string Package = "Package";
        public const string Package_Filter = "Package_ID";
        public const string Caption = "Caption";
        public const string Caption_Filter = "Caption";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string IsSingleInstance = "IsSingleInstance";
        public const string IsSingleInstance_Filter = "IsSingleInstance_ID";
        public const string ChooseView = "ChooseView";
        public const string ChooseView_Filter = "ChooseView_ID";
        public const string AllowRefToObject = "AllowRefToObject";
        public const string AllowRefToObject_Filter = "AllowRefToObject_ID";
        public const string AllowSearch = "AllowSearch";
        public const string AllowSearch_Filter = "AllowSearch_ID";
        public const string ReplicaType = "ReplicaType";
        public const string ReplicaType_Filter = "ReplicaType_ID";
        public const string TheComment = "TheComment";
        public const string TheComment_Filter = "TheComment";
        public const string shablonBrief = "shablonBrief";
        public const string shablonBrief_Filter = "shablonBrief";
        public const string IsJournalChange = "IsJournalChange";
        public const string IsJournalChange_Filter = "IsJournalChange_ID";


        /// <summary>
        /// Reads the "Caption" entry from the Document resources. ResourceManager.GetString falls
        /// back to the current UI culture when Culture is null, and it returns null when the key is
        /// absent.
        /// </summary>
        public static string OBJECTTYPE_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        #region GetDefaultViewColumns
        
        #region Cогласно ДОК. "Декомпозиция представлений документа"
        
        /// <summary>
        /// Starts from the system columns that RowViewHelper supplies and appends eleven field
        /// columns in declaration order, Package first and IsJournalChange last. Captions come from
        /// the OBJECTTYPE_DefView resources. culture?.Name passes a null culture name through
        /// instead of throwing when culture is null.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn col = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> pars = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.OBJECTTYPE_DefView.ResourceManager;

            // Package uses the GalbeTec field class, and both of its custom attributes name
            // GENPACKAGE as the referenced document type and row type.
            col = new FDJournalParameterColumn(Package, rm.GetString(Package, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));

            col.CustomAttributeSet("DocumentTypeName", (object)"GENPACKAGE");
            col.CustomAttributeSet("RowTypeName", (object)"GENPACKAGE");

            pars.Add(col);
                

                // The field class chosen per column separates localized text
                // (FieldStringLocalized), plain text (FieldString) and multi-line localized text
                // (FieldMemoLocalized). All of these columns still sort as strings with
                // DbType.String.
                col = new FDJournalParameterColumn(Caption, rm.GetString(Caption, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(Name, rm.GetString(Name, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(IsSingleInstance, rm.GetString(IsSingleInstance, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                // Flag columns are typed as FieldEnum with EnumName "Boolean", so they are shown
                // through an enum rather than as a raw bit. The same pattern is repeated for every
                // yes/no field below.
                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(ChooseView, rm.GetString(ChooseView, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));

                // ChooseView points at PARTVIEW rows inside OBJECTTYPE documents, which is why it
                // uses FieldRow rather than GalbeTec.
                col.CustomAttributeSet("DocumentTypeName", (object) "OBJECTTYPE");
                col.CustomAttributeSet("RowTypeName", (object) "PARTVIEW");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(AllowRefToObject, rm.GetString(AllowRefToObject, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(AllowSearch, rm.GetString(AllowSearch, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(ReplicaType, rm.GetString(ReplicaType, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                // ReplicaType is the one enum column that does not use "Boolean"; it points at the
                // "ReplicationType" enum.
                col.CustomAttributeSet("EnumName", (object) "ReplicationType");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(TheComment, rm.GetString(TheComment, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(shablonBrief, rm.GetString(shablonBrief, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(IsJournalChange, rm.GetString(IsJournalChange, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);

            // The same list instance created by RowViewHelper is returned, now holding the system
            // columns followed by the eleven added ones.
            return pars;
        }
        #endregion
            #region Cогласно ДОК. "Декомпозиция представлений документа"
            
            /// <summary>
            /// Builds the viewOBJECTTYPE column set with captions from its own resource file. It
            /// uses the same field classes and attributes as the default view, but in a different
            /// order, and it adds ten columns because TheComment is not included. Reordering or
            /// removing a column here leaves GetDefaultViewColumns untouched.
            /// </summary>
            public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewOBJECTTYPE(System.Globalization.CultureInfo culture)
            {
                IFDJournalParameterColumn col = null;
                System.Collections.Generic.List<IFDJournalParameterColumn> pars = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
                System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.viewOBJECTTYPE.ResourceManager;
                
                col = new FDJournalParameterColumn(AllowRefToObject, rm.GetString(AllowRefToObject, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(ReplicaType, rm.GetString(ReplicaType, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "ReplicationType");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(AllowSearch, rm.GetString(AllowSearch, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(IsSingleInstance, rm.GetString(IsSingleInstance, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(Name, rm.GetString(Name, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(Caption, rm.GetString(Caption, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                
                pars.Add(col);
                

                col = new FDJournalParameterColumn(IsJournalChange, rm.GetString(IsJournalChange, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));

                col.CustomAttributeSet("EnumName", (object) "Boolean");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(ChooseView, rm.GetString(ChooseView, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));

                col.CustomAttributeSet("DocumentTypeName", (object) "OBJECTTYPE");
                col.CustomAttributeSet("RowTypeName", (object) "PARTVIEW");

                pars.Add(col);
                

                col = new FDJournalParameterColumn(shablonBrief, rm.GetString(shablonBrief, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                
                pars.Add(col);
                

                // Package is the last column in this view, while the default view lists it first;
                // its GENPACKAGE attributes match the default view.
                col = new FDJournalParameterColumn(Package, rm.GetString(Package, culture),
                        ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));

                col.CustomAttributeSet("DocumentTypeName", (object) "GENPACKAGE");
                col.CustomAttributeSet("RowTypeName", (object) "GENPACKAGE");

                pars.Add(col);
                
                return pars;
            }
            #endregion
        #endregion
    } 
}
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Typed container for OBJECTTYPE rows that refuses to hold more than one row or any child
    /// rows. Every constructor forwards to the matching base overload and then registers with the
    /// document, so a collection built through any overload is subscribed before it can be filled.
    /// </summary>
    public class OBJECTTYPECollection : RowCollection, IRowCollection
    {
        #region constructors
        /// <summary>
        /// Guards registration so that calling registerRowCollection again cannot subscribe the
        /// same collection twice.
        /// </summary>
        private bool registered = false;
        public OBJECTTYPECollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public OBJECTTYPECollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public OBJECTTYPECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }
        /// <summary>
        /// Subscription only happens when the owning document implements IObjectSubscriber. For any
        /// other document the collection still marks itself registered and skips subscribing.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered) return;
            // подписчик должен быть обязательно раньше, чем происходит Fill !!!
            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }
        #endregion

        /// <summary>
        /// Fixed version number reported for this collection type.
        /// </summary>
        public override int Version { get { return 1; } }
        protected override string getTypeNameCaption()
        {
            // The type caption is hard-coded as an encoded literal rather than read from the
            // resource files used by OBJECTTYPE_Caption.
            return SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCw");
        }

        #region overrides

        /// <summary>
        /// Removal is refused, returning false without touching the base list, when the collection
        /// is virtual, has no document, or belongs to a read-only document.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;

            return base.Remove(row);
        }
        #endregion

        #region type specific
        /// <summary>
        /// The explicit interface members forward to the typed NewRow overloads, so callers holding
        /// only IRowCollection go through the same checks and events.
        /// </summary>
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
        {
            return NewRow();
        }
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID)
        {
            return (BELLERIA.BLL.Document.IRow)NewRow(rowID);
        }
        
        /// <summary>
        /// Generates a fresh Guid and delegates to NewRow(Guid). The template check is repeated
        /// there, so this early return only avoids creating an unused Guid.
        /// </summary>
        public OBJECTTYPE NewRow() 
        {
            if (isTemplate_) return null;
            else return NewRow(System.Guid.NewGuid());
        }
        /// <summary>
        /// Returns null instead of a row for a template collection, a virtual collection, a missing
        /// document, or a read-only document. The read-only check is skipped while the document is
        /// loading, so stored rows can still be filled into a read-only document.
        /// </summary>
        public OBJECTTYPE NewRow(System.Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading &&
                Document.ReadOnly) // Лучше вернуть null, чем exception в случае ReadOnly
            {
                return null;
            }

            bool event_all = true;
            // While loading, event_all is false, so neither the before-events nor the after-events
            // run for rows coming from storage. Handlers therefore see only rows added
            // interactively.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                event_all = false;
            }

            OBJECTTYPE row = new OBJECTTYPE(this, ParentRow, rowID);
            #region before
            if (event_all)
            {
                // A before-handler can veto the new row. Its reason is raised as a warning, and
                // the row is disposed before null is returned, so a cancelled row is never added
                // to the collection.
                RowCancelArgs args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, args);
                if (args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            #endregion

            // IsNew is set on both the loading path and the interactive path, before the row
            // enters the base list.
            row.IsNew = true;

            base.Add(row);

            #region after
            if (event_all)
            {
                // The collection-level event fires first and the row's own event second, and both
                // fire only after Add. Handlers can therefore already find the row in the
                // collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            #endregion

            return row;
        }

        /// <summary>
        /// Each read constructs a new detached row using the ParentTreeRow overload. The row is
        /// never added to the collection and no events are raised for it.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow { get { OBJECTTYPE templrow = new OBJECTTYPE(this, ParentRow, ParentTreeRow); return templrow; } }
        
        /// <summary>
        /// In template mode every typed indexer returns null. Otherwise the base result is cast: a
        /// null lookup stays null, and a stored row of another type throws InvalidCastException.
        /// </summary>
        public OBJECTTYPE this[System.Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (OBJECTTYPE)base[id];
            }
        }
        /// <summary>
        /// The unfiltered flag is passed straight to the base lookup, which can reach rows that the
        /// current filter hides.
        /// </summary>
        public OBJECTTYPE this[System.Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (OBJECTTYPE)base[id, unfiltered];
            }
        }
        public OBJECTTYPE this[int index] 
        { 
            get
            {
                if (isTemplate_) return null;
                return (OBJECTTYPE)base[index];
            }
        }
        public OBJECTTYPE this[int index, bool unfiltered] 
        {
            get
            {
                if (isTemplate_) return null;
                return (OBJECTTYPE)base[index, unfiltered];
            }
        }
        public OBJECTTYPE this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (OBJECTTYPE)base[key];
            }
        }
        #endregion

        #region collection behaviour
        /// <summary>
        /// With both flags false, the collection refuses to hold more than one row or any child
        /// rows.
        /// </summary>
        public override bool AllowMultiRows { get { return false; } }
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Reports success without releasing anything, so removing a row leaves its cleanup to the
        /// row itself.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }
        #endregion

        #region queryable
        
        /// <summary>
        /// Cast is lazy, so an element that is not an OBJECTTYPE only throws when the query is
        /// enumerated. The result is an in-memory LINQ queryable over the current Rows.
        /// </summary>
        public IQueryable<OBJECTTYPE> RowsQueryable => Rows.Cast<OBJECTTYPE>()?.AsQueryable<OBJECTTYPE>();
        #endregion
    }   // class OBJECTTYPECollection

}
