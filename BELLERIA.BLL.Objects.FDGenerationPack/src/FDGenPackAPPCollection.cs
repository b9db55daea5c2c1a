/*
 * Keeps the FDGenPackAPP rows of an FDGenerationPack document, each of which carries an FDAppRef
 * field built for the FDApplication type; the structure follows FDGenInstallersCollection.
 * Constructors defer to RowCollection and then subscribe the collection to its document once.
 * NewRow creates rows with the ID-taking FDGenPackAPP constructor and wraps that creation in the
 * cancellable before-event and the new-row events. Typed indexers and RowsQueryable expose the
 * stored rows as FDGenPackAPP.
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
public class FDGenPackAPPCollection : RowCollection, IRowCollection
  {
      /// <summary>
      /// Guards registerRowCollection so that the collection is passed to SubScribe_RowCollection
      /// at most once.
      /// </summary>
      private bool registered = false;

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenPackAPPCollection(string name, Document document, IRow parentRow)
          : base(name, document, parentRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenPackAPPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
          : base(name, document, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      public FDGenPackAPPCollection(string name, IRow row, IRow parentRow)
          : base(name, row, parentRow)
      {
          initRowCollection();
      }

      public FDGenPackAPPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
          : base(name, row, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenPackAPPCollection(string name, Document document, IRow parentRow, bool template)
          : base(name, document, parentRow, template)
      {
          initRowCollection();
      }

      /// <summary>
      /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument2
      /// </summary>
      public FDGenPackAPPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, document, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }

      public FDGenPackAPPCollection(string name, IRow row, IRow parentRow, bool template)
          : base(name, row, parentRow, template)
      {
          initRowCollection();
      }

      public FDGenPackAPPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, row, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }

      private void initRowCollection()
      {
          registerRowCollection();
      }

      /// <summary>
      /// A document that is null or not an IObjectSubscriber is not subscribed, yet the flag is
      /// still set, so no retry happens.
      /// </summary>
      private void registerRowCollection()
      {
          if (registered)
              return;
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

      /// <summary>
      /// Returns the same caption text that FDGenPackAPP.initRow assigns to each row's
      /// current_caption_.
      /// </summary>
      protected override string getTypeNameCaption ()    {
        return SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP");
      }

      /// <summary>
      /// Removal fails with false for a virtual collection or for a missing or read-only document,
      /// including while loading; otherwise base.Remove decides.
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
      /// A template collection returns null here; in every other case the call is forwarded with a
      /// new Guid.
      /// </summary>
      public FDGenPackAPP NewRow()
      {
          if (isTemplate_)
              return null;

          return NewRow(Guid.NewGuid());
      }

      /// <summary>
      /// Null signals refusal: a template or virtual collection, no document, or a read-only
      /// document outside loading. A read-only document still accepts rows while it is loading.
      /// </summary>
      public FDGenPackAPP NewRow(Guid rowID)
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

          // Loading suppresses both the cancellable before-event and the new-row events.
          bool cancontinue = true;
          if (document.DocumentStateMode == DocumentStateModeResult.loading)
          {
              cancontinue = false;
          }

          // This constructor already sets isNew, runs initRow and assigns rowID to the ID field,
          // so the row has its fields before any handler sees it.
          FDGenPackAPP row = new FDGenPackAPP(this, ParentRow, rowID);
          if (cancontinue)
          {
              RowCancelArgs args = new RowCancelArgs(row);
              Rise_OnBeforeNewRow(this, args);            
              // A cancelling handler's Reason is reported as a warning, and the row, which was
              // never added, is disposed before null is returned.
              if (args.Cancel)
              {
                  Rise_OnInformation(this, new InfoEventArg(args.Reason,InfoEventArg.InfoEventType.warning));
                  row.Dispose();
                  row = null;
                  return null;
              }
          }

          // The row is marked new and added before any after-event, so OnNewRow handlers find it
          // in the collection.
          row.IsNew = true;
          Add(row);
          if (document.DocumentStateMode != DocumentStateModeResult.loading)
          {
          }
          if (cancontinue)
          {
              // The collection event fires first and the row event second.
              Rise_OnNewRow(this, new RowArgs(row));
              row.Rise_OnNewRow(row, new RowArgs(row));
          }

          return row;
      }
      #region [ Template ]


      public override IRow getTemplateRow {
          get {
              // Each read creates a new row through the constructor that sets neither isNew nor an
              // ID; the row is not added to the collection.
              FDGenPackAPP result = new FDGenPackAPP(this, ParentRow, ParentTreeRow);
              return result;
          }
      }
      #endregion

      /// <summary>
      /// Typed indexers that hide the base ones: each returns null for a template collection,
      /// otherwise a direct cast of the base lookup by Guid, index or key, some with an unfiltered
      /// option.
      /// </summary>
      public new FDGenPackAPP this[Guid id] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenPackAPP)base[id];
        }
      }

      public new FDGenPackAPP this[Guid id, bool unfiltered] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenPackAPP)base[id, unfiltered];
        }
      }

      public new FDGenPackAPP this[int index] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenPackAPP)base[index];
        }
      }

      public new FDGenPackAPP this[int index, bool unfiltered] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenPackAPP)base[index, unfiltered];
        }
      }

      public new FDGenPackAPP this[string key] {
        get {
            if (isTemplate_)
                return null;
            return (FDGenPackAPP)base[key];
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
      /// Returns true for every row; nothing is released here.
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
      public IQueryable<FDGenPackAPP> RowsQueryable {
        get {
          // Casts Rows lazily; enumeration throws InvalidCastException if a stored row is not an
          // FDGenPackAPP.
          return Rows.Cast<FDGenPackAPP>()?.AsQueryable();
        }
      }
      #endregion
      #region [ Lambdas and other ]
      #endregion
  }

}
