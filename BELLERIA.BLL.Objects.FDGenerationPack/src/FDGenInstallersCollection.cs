/*
 * Holds the FDGenInstallers rows of a document as a typed collection built on RowCollection. Each
 * constructor passes its arguments to the base and then subscribes the collection once to the
 * owning document, if that document implements IObjectSubscriber. NewRow checks the template,
 * virtual and read-only state, raises the cancellable before-event, adds the row and then raises
 * the new-row events. The indexers and RowsQueryable cast the base results to FDGenInstallers. A
 * template collection returns null from every indexer and from both NewRow overloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.Common;

using FD_Document = BELLERIA.BLL.Document.Document;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
public class FDGenInstallersCollection : RowCollection, IRowCollection
  {
      /// <summary>
      /// Set once subscription has been attempted, so a repeated registerRowCollection call never
      /// subscribes the collection to the document a second time.
      /// </summary>
      private bool registered = false;

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenInstallersCollection(string name, Document document, IRow parentRow)
          : base(name, document, parentRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenInstallersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
          : base(name, document, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      public FDGenInstallersCollection(string name, IRow row, IRow parentRow)
          : base(name, row, parentRow)
      {
          initRowCollection();
      }

      public FDGenInstallersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
          : base(name, row, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenInstallersCollection(string name, Document document, IRow parentRow, bool template)
          : base(name, document, parentRow, template)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenInstallersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, document, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }

      public FDGenInstallersCollection(string name, IRow row, IRow parentRow, bool template)
          : base(name, row, parentRow, template)
      {
          initRowCollection();
      }

      public FDGenInstallersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
          if (registered)
              return;
          // A null document, or one that is not an IObjectSubscriber, is skipped, but registered
          // still becomes true, so a later call does not retry.
          if (document is IObjectSubscriber)
          {
              ((IObjectSubscriber)document).SubScribe_RowCollection(this);
          }
          registered = true;
      }

      public override int Version
      {
          get
          {
              return 1;
          }
      }

      protected override string getTypeNameCaption ()    {
        return SystemUtils.StringFromBase64String("0JjQvdGB0YLQsNC70Y/RgtC+0YDRiw==");
      }

      /// <summary>
      /// Returns false for a virtual collection and when there is no document or the document is
      /// read-only; otherwise the base decides. Unlike NewRow, this checks ReadOnly even while the
      /// document is loading.
      /// </summary>
      public override bool Remove(IRow row)
      {
          if (virtual_)
              return false;
          if (document == null || document.ReadOnly)
              return false;
          #region [ Tracking rows ]
          if (row.IsNew)
          {
          }
          #endregion
          return base.Remove(row);
      }

      IRow IRowCollection.NewRow()
      {
          return (IRow)NewRow();
      }

      IRow IRowCollection.NewRow(Guid rowID)
      {
          return (IRow)NewRow(rowID);
      }

      /// <summary>
      /// A template collection yields null; otherwise the call is forwarded with a fresh Guid, so
      /// all the remaining checks happen in NewRow(Guid).
      /// </summary>
      public FDGenInstallers NewRow()
      {
          if (isTemplate_)
              return null;

          return NewRow(Guid.NewGuid());
      }

      /// <summary>
      /// Returns null rather than throwing when the collection is a template or virtual, when there
      /// is no document, or when the document is read-only outside loading. During loading the
      /// ReadOnly test is skipped, so rows can still be filled into a read-only document.
      /// </summary>
      public FDGenInstallers NewRow(Guid rowID)
      {
          if (isTemplate_)
              return null;
          if (virtual_)
              return null;

          if (document == null)
              return null;

          if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
          {
              return null;
          }

          // While loading neither the before nor the after new-row events fire, so handlers
          // can neither cancel nor see rows created then.
          bool cancontinue = true;
          if (document.DocumentStateMode == DocumentStateModeResult.loading)
          {
              cancontinue = false;
          }

          // The row is built before the before-event, so handlers get the candidate row in
          // RowCancelArgs and can inspect it before deciding to cancel.
          FDGenInstallers row = new FDGenInstallers(this, ParentRow, rowID);
          if (cancontinue)
          {
              RowCancelArgs args = new RowCancelArgs(row);
              Rise_OnBeforeNewRow(this, args);            
              // On cancel, the handler's Reason is passed on as a warning information event, the
              // row (never added) is disposed and the caller gets null.
              if (args.Cancel)
              {
                  Rise_OnInformation(this, new InfoEventArg(args.Reason,InfoEventArg.InfoEventType.warning));
                  row.Dispose();
                  row = null;
                  return null;
              }
          }

          // IsNew is set before Add, so Add already receives a row marked as new.
          row.IsNew = true;
          Add(row);
          if (document.DocumentStateMode != DocumentStateModeResult.loading)
          {
          }
          // The collection-level event fires first and the row's own event second; both fire with
          // the row already in the collection.
          if (cancontinue)
          {
              Rise_OnNewRow(this, new RowArgs(row));
              row.Rise_OnNewRow(row, new RowArgs(row));
          }

          return row;
      }
      #region [ Template ]


      /// <summary>
      /// Builds a fresh row on every read, bound to this collection, its parent row and its parent
      /// tree row; the result is not cached and is not passed to Add.
      /// </summary>
      public override IRow getTemplateRow {
          get {
              FDGenInstallers result = new FDGenInstallers(this, ParentRow, ParentTreeRow);
              return result;
          }
      }
      #endregion

      /// <summary>
      /// These indexers hide the base ones and return FDGenInstallers. Each returns null for a
      /// template collection; otherwise it casts the base result directly, so an item of another
      /// row type throws InvalidCastException.
      /// </summary>
      public new FDGenInstallers this[Guid id] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenInstallers)base[id];
        }
      }

      public new FDGenInstallers this[Guid id, bool unfiltered] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenInstallers)base[id, unfiltered];
        }
      }

      public new FDGenInstallers this[int index] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenInstallers)base[index];
        }
      }

      public new FDGenInstallers this[int index, bool unfiltered] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenInstallers)base[index, unfiltered];
        }
      }

      public new FDGenInstallers this[string key] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenInstallers)base[key];
        }
      }

      public override bool AllowMultiRows {
        get {
          return true;
        }
      }

      public override bool AllowChildRows {
          get {
              return false;
          }
      }

      /// <summary>
      /// Reports success for every row, new or not; no per-row cleanup is done here.
      /// </summary>
      protected override bool FreeRowResources(IRow row)
      {
          #region [ Tracking rows ]
          if (row.IsNew)
          {                        
          }
          #endregion
          return true;
      }
      
      #region [ Linq.Queryable ]
      /// <summary>
      /// Cast is lazy, so a row that is not FDGenInstallers raises InvalidCastException only when
      /// the query is enumerated.
      /// </summary>
      public IQueryable<FDGenInstallers> RowsQueryable {
        get {
          return Rows.Cast<FDGenInstallers>()?.AsQueryable();
        }
      }
      #endregion
      #region [ Lambdas and other ]
      #endregion
  }

}
