/*
 * Typed collection of ROWCOLLUIEVENTS rows built on RowCollection. Every constructor forwards to
 * the base and then registers the collection, once, with a document that implements
 * IObjectSubscriber. NewRow creates a row, lets OnBeforeNewRow handlers veto it outside loading,
 * adds it, and raises the new-row events on both the collection and the row. The typed indexers
 * and RowsQueryable cast base results to ROWCOLLUIEVENTS. Template collections get null from
 * NewRow and every indexer. Read-only documents refuse removals, and refuse new rows except while
 * loading.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
namespace BELLERIA.BLL.Objects.OBJECTTYPE {
   public class ROWCOLLUIEVENTSCollection : RowCollection, IRowCollection {
      
      /// <summary>
      /// Guards registerRowCollection, so the subscriber is called for this collection at most once
      /// per instance even if initialisation runs again.
      /// </summary>
      private bool registered = false;
      
      public ROWCOLLUIEVENTSCollection(string name, Document document, IRow parentRow) : 
            base(name, document, parentRow) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : 
            base(name, document, parentRow, parentTreeRow) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, IRow row, IRow parentRow) : 
            base(name, row, parentRow) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : 
              base(name, row, parentRow, parentTreeRow) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, Document document, IRow parentRow, bool template) : 
            base(name, document, parentRow, template) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : 
            base(name, document, parentRow, parentTreeRow, template) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, IRow row, IRow parentRow, bool template) : 
            base(name, row, parentRow, template) {
         initRowCollection();
      }
      
      public ROWCOLLUIEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : 
            base(name, row, parentRow, parentTreeRow, template) {
         initRowCollection();
      }



      /// <summary>
      /// Called last in every constructor, after the base constructor has run.
      /// </summary>
      private void initRowCollection() {
         registerRowCollection();
      }
      
      /// <summary>
      /// A document that is null or not an IObjectSubscriber is skipped, but the flag is still set,
      /// so a later call does not retry the subscription.
      /// </summary>
      private void registerRowCollection() {
         if (registered) return;
         
         if (document is IObjectSubscriber) {
            ((IObjectSubscriber)document).SubScribe_RowCollection(this);
         }
         registered = true;
      }
      
      public override int Version { get { return 1; } }
      
      protected override string getTypeNameCaption() {
         return @BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0LrQvtC70LvQtdC60YbQuNC4");
      }
      
      /// <summary>
      /// Returns false without calling the base when the collection is virtual, has no document, or
      /// the document is read-only. Otherwise the base decides the outcome.
      /// </summary>
      public override bool Remove(IRow row) {
         if (virtual_) return false;
         if (document == null || document.ReadOnly) return false;
         
         if (row.IsNew)	{
         }
         return base.Remove(row);
      }

      /// <summary>
      /// These explicit interface members send IRowCollection callers to the typed NewRow
      /// overloads, so interface callers and typed callers share one creation path.
      /// </summary>
      IRow IRowCollection.NewRow() {
         return NewRow();
      }
      IRow IRowCollection.NewRow(Guid rowID) {
         return NewRow(rowID);
      }
      public new ROWCOLLUIEVENTS NewRow() {
         if (isTemplate_) return null;
         return NewRow(Guid.NewGuid());
      }
      /// <summary>
      /// Guards run in this order: template, virtual, no document, then read-only. Read-only is
      /// ignored while the document is loading, so rows can still be added during a load.
      /// </summary>
      public new ROWCOLLUIEVENTS NewRow(Guid rowID) {
         if (isTemplate_) return null;
         if (virtual_) return null;
         if (document == null) return null;
         if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) {
            return null;
         }
         
         // During loading no before or after events are raised, so handlers can neither cancel nor
         // react to loaded rows. For example, in the loading state the row is added silently,
         // while in any other state OnBeforeNewRow may cancel it.
         bool join_flag = true;
         if (document.DocumentStateMode == DocumentStateModeResult.loading) {
            join_flag = false;
         }
         
         ROWCOLLUIEVENTS row = new ROWCOLLUIEVENTS(this, ParentRow, rowID);
         
         if (join_flag) {
            // A handler that sets Cancel aborts the insert. Its Reason is reported through
            // OnInformation as an info message, the row, which was never added, is disposed, and
            // null is returned.
            RowCancelArgs ev_args = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, ev_args);
            if (ev_args.Cancel) {
               Rise_OnInformation(this, new InfoEventArg(ev_args.Reason, InfoEventArg.InfoEventType.info));
               row.Dispose();
               row = null;
               return null;
            }
         }
         
         // The flag is set before Add, so the row is already marked new when it joins the
         // collection.
         row.IsNew = true;
         
         Add(row);
         
         if (!(document.DocumentStateMode == DocumentStateModeResult.loading)) {
         }
         // The after-events fire only once the row is in the collection: first the collection's
         // OnNewRow, then the row's own.
         if (join_flag) {
            Rise_OnNewRow(this, new RowArgs(row));
            row.Rise_OnNewRow(row, new RowArgs(row));
         }
         return row;
      }
      
      /// <summary>
      /// Builds a new row on every access instead of caching one, using the constructor that also
      /// takes ParentTreeRow.
      /// </summary>
      public override IRow getTemplateRow { get {
         ROWCOLLUIEVENTS row = new ROWCOLLUIEVENTS(this, ParentRow, ParentTreeRow);
         return row;
      } }
      
      /// <summary>
      /// Each typed indexer returns null for template collections and otherwise casts the base
      /// lookup. A base result of another row type would throw InvalidCastException, while a null
      /// result stays null.
      /// </summary>
      public new ROWCOLLUIEVENTS this[Guid id] {
         get {
            if (isTemplate_) return null;
            return (ROWCOLLUIEVENTS)base[id];
         }
      }
      
      public new ROWCOLLUIEVENTS this[Guid id, bool unfiltered] {
         get {
            if (isTemplate_) return null;
            return (ROWCOLLUIEVENTS)base[id, unfiltered];
         }
      }
      
      public new ROWCOLLUIEVENTS this[int index] {
         get {
            if (isTemplate_) return null;
            return (ROWCOLLUIEVENTS)base[index];
         }
      }
      
      public new ROWCOLLUIEVENTS this[int index, bool unfiltered] {
         get {
            if (isTemplate_) return null;
            return (ROWCOLLUIEVENTS)base[index, unfiltered];
         }
      }
      
      public new ROWCOLLUIEVENTS this[string key] {
         get {
            if (isTemplate_) return null;
            return (ROWCOLLUIEVENTS)base[key];
         }
      }
      
      public override bool AllowMultiRows { get { return true; } }


      public override bool AllowChildRows { get { return false; } }

      protected override bool FreeRowResources(IRow row) {
         if (row.IsNew)	{
         }
         return true;
      }

      /// <summary>
      /// Cast is deferred, so a row of another type in Rows throws only when the query is
      /// enumerated.
      /// </summary>
      public IQueryable<ROWCOLLUIEVENTS> RowsQueryable { get {
         IEnumerable<ROWCOLLUIEVENTS> rows = Rows.Cast<ROWCOLLUIEVENTS>();
         return rows == null ? null : rows.AsQueryable();
      } }
   }
}
