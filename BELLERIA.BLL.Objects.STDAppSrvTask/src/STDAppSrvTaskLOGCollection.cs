/*
 * Holds the log-entry rows of the STDAppSrvTask document and is the normal way to create them.
 * Each constructor forwards to the matching base overload, then registers the collection once with
 * a subscribing document. NewRow checks template, virtual and document state and builds a row with
 * a new or given ID. Outside loading it lets OnBeforeNewRow handlers cancel the row, adds the row,
 * then raises new-row events on both the collection and the row. Typed indexers and RowsQueryable
 * cast base rows to STDAppSrvTaskLOG, and every indexer returns null on a template collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.STDAppSrvTask.Resources;

namespace BELLERIA.BLL.Objects.STDAppSrvTask 
{
   public class STDAppSrvTaskLOGCollection : RowCollection, IRowCollection
   {
      /// <summary>
      /// Guards against registering the collection with its document more than once.
      /// </summary>
      private bool registered = false;

      public STDAppSrvTaskLOGCollection (string name, Document document, IRow parentRow) : base(name, document, parentRow)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, Document document, IRow parentRow, IRow parentTreeRow)
         : base(name, document, parentRow, parentTreeRow)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, IRow row, IRow parentRow) : base(name, row, parentRow)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, IRow row, IRow parentRow, IRow parentTreeRow)
         : base(name, row, parentRow, parentTreeRow)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, Document document, IRow parentRow, bool template)
         : base(name, document, parentRow, template)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
         : base(name, document, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, IRow row, IRow parentRow, bool template)
         : base(name, row, parentRow, template)
      {
         initRowCollection();
      }

      public STDAppSrvTaskLOGCollection (string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
         : base(name, row, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      

      private void initRowCollection()
      {
         registerRowCollection();
      }

      private void registerRowCollection()
      {
         // Only a document implementing IObjectSubscriber is notified; registered is set even when
         // it is not, so later calls do nothing.
         if (registered)return;

        if(document is IObjectSubscriber)
        {
           ((IObjectSubscriber)document).SubScribe_RowCollection(this);
        }

        registered = true;
      }

      /// <summary>
      /// Version of this collection type, fixed at 1.
      /// </summary>
      public override int Version
      {
         get { return 1; }
      }

      protected override string getTypeNameCaption()
      {
        return BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC30LDQv9GD0YHQutC+0LI=");
      }

      /// <summary>
      /// Refuses removal for virtual collections and when there is no document or it is read-only,
      /// returning false without calling the base.
      /// </summary>
      public  override bool Remove(IRow row)
      { 
         if(virtual_)return false;
         if(document == null || document.ReadOnly)return false;

            return base.Remove(row);
      }


      
      IRow IRowCollection.NewRow()
      {
            return NewRow();
      }

      IRow IRowCollection.NewRow(Guid rowID)
      {
            return NewRow(rowID);
      }

      public STDAppSrvTaskLOG NewRow()
      {
         // Template collections return null; otherwise a fresh Guid becomes the row ID.
         if(isTemplate_)return null;
         return NewRow(Guid.NewGuid());
      }

      public STDAppSrvTaskLOG NewRow(Guid rowID)
      {
         if(isTemplate_)return null;
         if(virtual_)return null;
         if(document == null)return null;
         // While loading rows can be added even when the document is read-only.
         if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly){return null;}

        // While loading no events are raised, so handlers cannot cancel rows or react to rows
        // that are being restored.
        bool fireEvents = true;
        if(document.DocumentStateMode == DocumentStateModeResult.loading)
        {
          fireEvents = false;
        }
            
            
        // The Guid constructor has already set isNew and the ID before any handler sees the row.
        STDAppSrvTaskLOG row = new STDAppSrvTaskLOG(this, ParentRow, rowID);
        if (fireEvents)
         {
         
            RowCancelArgs e_cancel = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, e_cancel);
            // A cancelled row is reported as an error information event carrying the handler's
            // reason, then disposed; null is returned and nothing is added.
            if (e_cancel.Cancel)
            {
                Rise_OnInformation(this, new InfoEventArg(e_cancel.Reason, InfoEventArg.InfoEventType.error));
                row.Dispose();
                row = null;
                return null;
            }
         }

        // IsNew is set and the row is added before the after-events fire, so handlers already find
        // it in the collection.
        row.IsNew = true;
        Add(row);
         
        if(fireEvents)
         {
         
            Rise_OnNewRow(this, new RowArgs(row));
            // The collection and the new row each raise their own new-row event.
            row.Rise_OnNewRow(row, new RowArgs(row));
         }

            return row;
      }

      /// <summary>
      /// Each read builds a new row through the tree-parent overload; nothing is cached, and
      /// NewRow's checks and events do not apply.
      /// </summary>
      public override IRow getTemplateRow
      {
         get 
         {
            STDAppSrvTaskLOG row = new STDAppSrvTaskLOG(this, ParentRow, ParentTreeRow);
            return row;
         }
      }
      
       /// <summary>
       /// Each typed indexer returns null on a template collection and otherwise casts the base
       /// result to STDAppSrvTaskLOG.
       /// </summary>
       new public STDAppSrvTaskLOG this[Guid id]
       {
         get
         {
            if(isTemplate_)return null;
            return (STDAppSrvTaskLOG)base[id];
         }
       }

       new public STDAppSrvTaskLOG this[Guid id, bool unfiltered]
       {
         get
         {
            if(isTemplate_)return null;
            return (STDAppSrvTaskLOG)base[id, unfiltered];
         }
       }
      
       new public STDAppSrvTaskLOG this[int index]
       {
         get
         {
            if(isTemplate_)return null;
            return (STDAppSrvTaskLOG)base[index];
         }
       }

       new public STDAppSrvTaskLOG this[int index, bool unfiltered]
       {
         get
         {
            if(isTemplate_)return null;
            return (STDAppSrvTaskLOG)base[index, unfiltered];
         }
       }

       new public STDAppSrvTaskLOG this[string key]
       {
         get
         {
            if(isTemplate_)return null;
            return (STDAppSrvTaskLOG)base[key];
         }
       }

      public override bool AllowMultiRows 
      {
	      get { return true; }
      }

      /// <summary>
      /// Rows cannot nest, in line with the row's PieceByKey always returning null.
      /// </summary>
      public override bool AllowChildRows
      {
         get { return false; }
      }

      /// <summary>
      /// Reports success without freeing anything for the row.
      /// </summary>
      protected override bool FreeRowResources(IRow row)
      {
            return true;
      }

      public IQueryable<STDAppSrvTaskLOG> RowsQueryable
      {
          get 
          {
            // Cast is deferred, so a row of another type fails only when the query is enumerated.
            IEnumerable<STDAppSrvTaskLOG> e = Rows.Cast<STDAppSrvTaskLOG>();
            
            
            return e == null ? null : e.AsQueryable<STDAppSrvTaskLOG>(); 
          }
      }

   }
}
