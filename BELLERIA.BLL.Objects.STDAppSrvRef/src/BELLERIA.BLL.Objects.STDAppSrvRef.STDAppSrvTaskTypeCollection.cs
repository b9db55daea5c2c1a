namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
   using System;
   using System.Data;
   using System.Collections.Generic;
   using System.Linq;
   using BELLERIA.Common;
   using BELLERIA.BLL.Document;
   using BELLERIA.BLL.Document.Events;
   using BELLERIA.BLL.Common;

   /// <summary>
   /// Decleration of a collection of STDAppSrvTaskType row. 
   /// </summary>
   /// <remarks>
   /// Performs creating <b>STDAppSrvTaskType</b> row and their import from collections.
   /// </remarks>
   public class STDAppSrvTaskTypeCollection : RowCollection, IRowCollection
   {
      /// <summary>
      /// Set once the collection has been offered to its document for subscription, so repeated
      /// calls cannot subscribe it twice.
      /// </summary>
      private bool registered = false;
      #region <== constructor ==>
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="document">Document owning (<b>Document</b>).</param>
      /// <param name="parentRow">Parent row (<b>IRow</b>).</param>
      public STDAppSrvTaskTypeCollection(string name, Document document, IRow parentRow)
         :
         base(name, document, parentRow)
      {
         // Every constructor ends with this call, so each path registers the collection with its
         // document exactly once.
         initRowCollection();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="document">Document owning (Document).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="parentTreeRow">Parent tree row.</param>
      public STDAppSrvTaskTypeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
         :
         base(name, document, parentRow, parentTreeRow)
      {
         initRowCollection(); 
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="row">Row (IRow).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      public STDAppSrvTaskTypeCollection(string name, IRow row, IRow parentRow)
         :
         base(name, row, parentRow)
      {
         initRowCollection();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="row">Row (IRow).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="parentTreeRow">Parent tree row (IRow).</param>
      public STDAppSrvTaskTypeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
         :
         base(name, row, parentRow, parentTreeRow)
      {
         initRowCollection();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="document">Document owning (Document).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="template">template</param>
      public STDAppSrvTaskTypeCollection(string name, Document document, IRow parentRow, bool template)
         :
         base(name, document, parentRow, template)
      {
         initRowCollection(); 
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="document">Document owning (Document).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="parentTreeRow">Parent tree row.</param>
      /// <param name="template">template</param>
      public STDAppSrvTaskTypeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
         :
         base(name, document, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="row">Row (IRow).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="template">template</param>
      public STDAppSrvTaskTypeCollection(string name, IRow row, IRow parentRow, bool template)
         :
         base(name, row, parentRow, template)
      {
         initRowCollection();
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="name">Name (string).</param>
      /// <param name="row">Row (IRow).</param>
      /// <param name="parentRow">Parent row (IRow).</param>
      /// <param name="parentTreeRow">Parent tree row (IRow).</param>
      /// <param name="template">template</param>
      public STDAppSrvTaskTypeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
         :
         base(name, row, parentRow, parentTreeRow, template)
      {
         initRowCollection();
      }

      private void initRowCollection()
      {
         registerRowCollection();
      }

      private void registerRowCollection()
      {
         // Guards against a second subscription if initialization runs again on the same instance.
         if (registered)
            return;
         // Documents that do not implement IObjectSubscriber are skipped, but the collection is
         // still marked as registered.
         if (document is IObjectSubscriber)
         {
            ((IObjectSubscriber)document).SubScribe_RowCollection(this);
         }
         registered = true;
      }
      #endregion </== constructor ==>

      /// <summary>
      /// Document version.
      /// </summary>
      /// <value>
      /// 1.
      /// </value>
      public override int Version
      {
         get { return 1; }
      }


      /// <summary>
      /// Getting the name caption for the type of objects collection.
      /// </summary>
      /// <returns>
      /// The row caption.
      /// </returns>
      protected override string getTypeNameCaption()
      {
         // Uses the same encoded caption as STDAppSrvTaskType rows, so the two captions stay in
         // step.
         return SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQtNCw0YfQuA==");
      }

      /// <summary>
      /// Removing the specified row.
      /// </summary>
      /// <param name="row">Row.</param>
      public override bool Remove(IRow row)
      {
         // Virtual collections and collections without a writable document refuse removal by
         // returning false rather than throwing.
         if (virtual_)
            return false;

         if (document == null || document.ReadOnly)
            return false;

         // at first, trying to free resources allocated by the row
         if (row.IsNew)
         {
         }

         return base.Remove(row);
      }

      #region <== row creation ==>
      /// <summary>
      /// Explicit interface members forward to the typed methods, so callers through IRowCollection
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
      /// Creating the STDAppSrvTaskType row.
      /// </summary>
      /// <returns>
      /// The new STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType NewRow()
      {
         if (isTemplate_)
            return null;
         // A fresh Guid is generated for each call, so every row made this way has a distinct ID.
         return NewRow(System.Guid.NewGuid());
      }

      /// <summary>
      /// Creating the STDAppSrvTaskType row.
      /// </summary>
      /// <param name="rowID">Row ID.</param>
      /// <returns>
      /// The new STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType NewRow(Guid rowID)
      {
         // Each failed precondition returns null instead of throwing, so callers must null-check
         // the result.
         if (isTemplate_)
            return null;
         if (virtual_)
            return null;
         if (document == null)
            return null;
         // While loading, a read-only document still accepts new rows; in every other mode
         // ReadOnly blocks creation.
         if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
         {
            return null;
         }
         bool result;

         // определяем признак того, нужно ли выбрасывать события строки
         result = true;
         // Loading suppresses both the cancellable before-event and the after-events, so
         // subscribers never see rows created in that mode.
         if (document.DocumentStateMode == DocumentStateModeResult.loading)
         {
            result = false;
         }
         // This constructor sets the ID while loading and marks the row new before any event sees
         // it.
         STDAppSrvTaskType row = new STDAppSrvTaskType(this, ParentRow, rowID);
         // обработка события-queryMode создания новой строки
         if (result)
         {
            RowCancelArgs e = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, e);
            // A cancelled creation reports the handler's Reason as information and disposes the
            // unadded row, so nothing reaches the collection.
            if (e.Cancel)
            {
               Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.info));
               row.Dispose();
               row = null;
               return null;
            }
         }

         // устанавливаем флаг нового объекта
         row.IsNew = true;

         // The row is added only after it passes the before-event, so a cancelled row never enters
         // the collection.
         Add(row);

         if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
         {
         }

         // обработка события-строки о создании новой строки
         if (result)
         {
            // The collection-level event is raised first and the row-level event second, both
            // after the row is already in the collection.
            Rise_OnNewRow(this, new RowArgs(row));
            row.Rise_OnNewRow(row, new RowArgs(row));
         }

         return row;

      }
      #endregion </== row creation ==>

      #region <== row template ==>
      /// <summary>
      /// Geting the row template.
      /// </summary>
      /// <value>Row template.</value>
      public override IRow getTemplateRow
      {
         get
         {
         // A fresh template row is built on every read, so repeated reads return different
         // instances.
         return new STDAppSrvTaskType(this, ParentRow, ParentTreeRow); 
         }
      }
      #endregion </== row template ==>

      #region <== this ==>
      /// <summary>
      /// getting the STDAppSrvTaskType row for the specified ID.
      /// </summary>
      /// <value>
      /// The row ID.
      /// </value>
      /// <returns>
      /// The STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType this[Guid id]
      {
         get
         {
         if (isTemplate_)
            return null;
         // The cast assumes every stored row is STDAppSrvTaskType; a row of another type would
         // throw InvalidCastException.
         return (STDAppSrvTaskType)base[id];
         }
      }

      /// <summary>
      /// getting the STDAppSrvTaskType row for the specified ID.
      /// </summary>
      /// <value>
      /// The ID с учетом фильтра.
      /// </value>
      /// <param name="unfiltered">The row ID.</param>
      /// <returns>
      /// The STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType this[Guid id, bool unfiltered]
      {
         get
         {
         if (isTemplate_)
            return null;
         return (STDAppSrvTaskType)base[id, unfiltered];
         }
      }
      /// <summary>
      /// getting the STDAppSrvTaskType row for the specified row index.
      /// </summary>
      /// <value>
      /// The row index.
      /// </value>
      /// <returns>
      /// The STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType this[int index]
      {
         get
         {
         if (isTemplate_)
            return null;
         return (STDAppSrvTaskType)base[index];
         }
      }

      /// <summary>
      /// getting the STDAppSrvTaskType row for the specified row index.
      /// </summary>
      /// <value>
      /// The index с учетом фильтра.
      /// </value>
      /// <param name="unfiltered">The row index.</param>
      /// <returns>
      /// The STDAppSrvTaskType row.
      /// </returns>
      public new STDAppSrvTaskType this[int index, bool unfiltered]
      {
         get
         {
         if (isTemplate_)
            return null;
         return (STDAppSrvTaskType)base[index, unfiltered];
         }
      }
      /// <summary>
      /// getting the STDAppSrvTaskType row for the specified row key.
      /// </summary>
      /// <value>
      /// The row key.
      /// </value>
      /// <returns>
      /// The row with specified key.
      /// </returns>
      /// <remarks>
      /// If there's more than one <b>Row</b> row, the first from the collection is retruned.
      /// </remarks>
      public new STDAppSrvTaskType this[string key]
      {
         get
         {
         if (isTemplate_)
            return null;
         // With a duplicate key, the base lookup decides which row is returned.
         return (STDAppSrvTaskType)base[key];
         }
      }
      #endregion </== this ==>

      #region <== AllowMultiRows/AllowChildRows ==>
      /// <summary>
      /// Gets a value indicating whether the collection can contain few rows.
      /// </summary>
      /// <value>true.</value>
      public override bool AllowMultiRows
      {
         get { return true; }
      }

      /// <summary>
      /// Gets a value indicating whether child strings (chidren) are supported by the collection.
      /// </summary>
      /// <value>false.</value>
      public override bool AllowChildRows
      {
         get { return false; }
      }
      #endregion </== AllowMultiRows/AllowChildRows ==>

      protected override bool FreeRowResources(IRow row)
      {
         // freeing resources allocated by the new row
         if (row.IsNew)
         {
         }
         // Always reports success, because no per-row resources are released here.
         return true;
      }


      #region <== RowsQueryable ==>
      /// <summary>
      ///  Получает строки для <see cref="STDAppSrvTaskType"/> с возможностью провести запрос по строкам с помощью LINQ
      /// </summary>
      public IQueryable<STDAppSrvTaskType> RowsQueryable
      {
         // Cast throws on enumeration if any row is not STDAppSrvTaskType; the queryable runs in
         // memory over the current Rows.
         get { return Rows.Cast<STDAppSrvTaskType>().AsQueryable(); }
      }
      #endregion </== RowsQueryable ==>

   }
}
