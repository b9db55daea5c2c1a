/*
 * Holds the GENCONTROLS rows of a document or parent row and is the place where new rows are
 * created, looked up and removed. Each constructor subscribes the collection to its document once.
 * NewRow checks the template, virtual, missing-document and read-only cases, builds the row with a
 * fresh or given ID, lets subscribers cancel it and then adds it to the collection. The typed
 * indexers and RowsQueryable cast the base collection's rows to GENCONTROLS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Linq;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using System.ComponentModel;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
   using System;

   public class GENCONTROLSCollection : RowCollection, IRowCollection
   {
      /// <summary>
      /// Guards registerRowCollection so a collection is subscribed to its document at most once.
      /// </summary>
      private bool registered = false;
      public GENCONTROLSCollection(string name, Document document,  IRow parentRow) : base(name, document, parentRow)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, Document document,  IRow parentRow,  IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, IRow row,  IRow parentRow) : base(name, row, parentRow)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, IRow row,  IRow parentRow,  IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, Document document,  IRow parentRow, bool template) : base(name, document, parentRow, template)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, Document document,  IRow parentRow,  IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, IRow row,  IRow parentRow, bool template) : base(name, row, parentRow, template)
      {
         initRowCollection();
      }

      public GENCONTROLSCollection(string name, IRow row,  IRow parentRow,  IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      private void initRowCollection()
      {
         registerRowCollection();
      }

      private void registerRowCollection()
      {
         if (registered)
            return;
         if (document is BELLERIA.BLL.Document.IObjectSubscriber) { ((IObjectSubscriber)document).SubScribe_RowCollection(this); }
         registered = true;
      }
      #region Constructors

      /// <summary>
      /// Fixed at 1 for this collection type.
      /// </summary>
      public override int Version { get { return 1; } }

      #region getTypeNameCaption

      protected override string getTypeNameCaption()
      {
         // Returns the same encoded caption literal that GENCONTROLS sets as its own row caption.
         return BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90YvQtSDRjdC70LXQvNC10L3RgtGL");
      }

      #endregion getTypeNameCaption
      #endregion Constructors



      #region Remove
      /// <summary>
      /// Returns false without touching the collection when it is virtual, has no document or the
      /// document is read-only; otherwise base.Remove decides.
      /// </summary>
      public override bool Remove(IRow row)
      {
         if (virtual_)
            return false;
         if ((document == null) || (document.ReadOnly))
            return false;
         if (row.IsNew)
         {
         }
         return base.Remove(row);
      }

      #endregion Remove
      #region Row operations

      IRow IRowCollection.NewRow()
      {
         return NewRow();
      }

      IRow IRowCollection.NewRow(Guid rowID)
      {
         return NewRow(rowID);
      }

      public GENCONTROLS NewRow()
      {
         if (isTemplate_) { return null; }
         // A new random Guid becomes the row ID, so repeated calls give distinct rows.
         return NewRow(Guid.NewGuid());

      }

      /// <summary>
      /// Returns null rather than throwing when the collection is a template or virtual, when it
      /// has no document, or when the document is read-only outside loading.
      /// </summary>
      public  GENCONTROLS NewRow(Guid rowID)
      {
         // Each rejecting check returns null, so callers must test the result.
         if (isTemplate_) { return null; }

         if (virtual_)
            return null;
         if (document == null)
            return null;

         // Loading bypasses the read-only check, so rows can be created in a read-only
         // document while it is loading.
         if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
         {
            return null;
         }

         // While loading no before or after events are raised, so subscribers cannot cancel or
         // observe creation there.
         bool Event_Rise = true;
         if (document.DocumentStateMode == DocumentStateModeResult.loading)
         {
            Event_Rise = false;
         }


         // The row is built before the before-event so handlers get the real row object in
         // RowCancelArgs.
         GENCONTROLS row = new GENCONTROLS(this, ParentRow, rowID);
         if (Event_Rise)
         {
            RowCancelArgs ee = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, ee);
            // A cancelled row is reported to listeners as an error with the handler's reason, then
            // disposed, and is never added.
            if (ee.Cancel)
            {
               Rise_OnInformation(this, new InfoEventArg(ee.Reason, InfoEventArg.InfoEventType.error));
               row.Dispose();
               row = null;
               return null;
            }
         }


         // Set again after the constructor's own isNew, so IsNew is true before Add is called.
         row.IsNew = true;

         // Adding comes before the after-events, so their handlers already find the row in the
         // collection.
         Add(row);

         if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
         {
         }
         if (Event_Rise)
         {
            Rise_OnNewRow(this, new RowArgs(row));
            // The collection event fires first and then the row's own event, both with the same
            // RowArgs payload.
            row.Rise_OnNewRow(row, new RowArgs(row));
         }
         return row;

      }


      #endregion Row operations
      #region getTemplateRow

      public override IRow getTemplateRow
      {
         get
         {
            // Builds a new detached row on each read; it is not added to this collection.
            GENCONTROLS result = new GENCONTROLS(this, ParentRow, ParentTreeRow);
            return result; 
         }
      }
      #endregion getTemplateRow
      #region Indexers

      /// <summary>
      /// Each typed indexer returns null on a template collection and otherwise casts the base
      /// lookup; a null from the base passes through, but a row of another type makes the cast
      /// throw.
      /// </summary>
      new public GENCONTROLS this[Guid id]
      {
         get
         {
            if (isTemplate_) { return null; }
            return (GENCONTROLS)base[id];
         }
      }

      new public GENCONTROLS this[Guid id, bool unfiltered]
      {
         get
         {
            if (isTemplate_) { return null; }
            return (GENCONTROLS)base[id, unfiltered];
         }
      }

      new public GENCONTROLS this[int index]
      {
         get
         {
            if (isTemplate_) { return null; }
            return (GENCONTROLS)base[index];
         }
      }

      new public GENCONTROLS this[int index, bool unfiltered]
      {
         get
         {
            if (isTemplate_) { return null; }
            return (GENCONTROLS)base[index, unfiltered];
         }
      }

      new public GENCONTROLS this[string key]
      {
         get
         {
            if (isTemplate_) { return null; }
            return (GENCONTROLS)base[key];
         }
      }

      #endregion Indexers
      #region Collection properties

      /// <summary>
      /// Several rows are allowed, but child rows are not.
      /// </summary>
      public override bool AllowMultiRows => true;

      public override bool AllowChildRows => false;

   #endregion

   #region FreeRowResources

   /// <summary>
   /// Nothing is freed for new or existing rows, and the method reports success for every row.
   /// </summary>
   protected override bool FreeRowResources(IRow row)
      {
         if (row.IsNew)
         {
         }
         return true;
      }

      #endregion FreeRowResources

      #region RowsQueryable
      public IQueryable<GENCONTROLS> RowsQueryable
      {
         get
         {
            // Cast is lazy, so a row of another type throws only when the query is enumerated.
            IEnumerable<GENCONTROLS> rows = Rows.Cast<GENCONTROLS>();
            return rows?.AsQueryable();
         }
      }
      
      #endregion RowsQueryable     
   }
}
