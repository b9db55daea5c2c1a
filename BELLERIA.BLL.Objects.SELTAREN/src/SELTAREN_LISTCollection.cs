/*
 * Holds the SELTAREN_LIST rows of a document part. Every constructor calls initRowCollection,
 * which registers the collection at most once with the document when it is an IObjectSubscriber.
 * NewRow creates rows with a new or given ID. It checks the template, virtual, read-only and
 * loading states and raises the before and after new-row events except while loading. The typed
 * indexers and RowsQueryable cast base rows to SELTAREN_LIST. Remove refuses virtual,
 * document-less or read-only collections before passing the row to the base.
 */
using System;
using System.Data;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Linq;
using BELLERIA.BLL.Fields;
using System.ComponentModel;

namespace BELLERIA.BLL.Objects.SELTAREN
{
	public class SELTAREN_LISTCollection : RowCollection, IRowCollection
  {
		/// <summary>
		/// Keeps registerRowCollection from calling SubScribe_RowCollection a second time for the
		/// same instance.
		/// </summary>
		private bool registered = false;

		public SELTAREN_LISTCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		} // constructor

		public SELTAREN_LISTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		} // constructor

		private void initRowCollection()
		{
			#region Код вместо конструктора

			#endregion
			registerRowCollection();
		}
		private void registerRowCollection()
		{
			if (registered) return;
			#region Регистрация функций обработки событий коллекции
      if (this.document is IObjectSubscriber)
      {
        ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
      }

			#endregion
			registered = true;
		}
		
		public override int Version
		{
			get { return 1; }
		}

    protected override string getTypeNameCaption()
    { 
		  // Uses the same encoded string that the row decodes for its caption.
		  return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INCc0J4="); 
    }
    #region Методы, обеспечивающие добавление, удаление, перемещение строк

    /// <summary>
    /// Returns false without removing anything when the collection is virtual, has no document or
    /// the document is read-only.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_) return false;

      if (document == null || document.ReadOnly) return false;

#region Code of removing row manual

      if (row.IsNew)
      {
      }

#endregion

      return base.Remove(row);
    }

    #endregion
    /// <summary>
    /// Both interface overloads forward to the typed NewRow methods, so callers through the
    /// interface pass the same checks.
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
		/// Generates a fresh Guid for the new row; template collections get null.
		/// </summary>
		public SELTAREN_LIST NewRow()
    {
      if (isTemplate_)
        return null;
      else
        return NewRow(Guid.NewGuid());
    }

		public SELTAREN_LIST NewRow(Guid rowID)
    {
      if (isTemplate_) return null;

      if (virtual_) return null;

      if (document == null) return null;

      // While the document is loading, ReadOnly is ignored, so rows can be filled into a read-only
      // document.
      if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
      {
        return null;
      }

      bool handle_events = true;
      // While loading the row is added without raising the before and after new-row events, so
      // handlers are not triggered while rows are being loaded.
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
        handle_events = false;
      }

			// Built with the ID constructor, so the row already has its ID and IsNew set before
			// any handler sees it.
			SELTAREN_LIST row = new SELTAREN_LIST(this, ParentRow, rowID);
      if (handle_events)
      {
        RowCancelArgs eBeforeNewRow = new RowCancelArgs(row);
        Rise_OnBeforeNewRow(this, eBeforeNewRow);
        // A cancelled row is reported as a warning carrying the handler's reason, disposed, and
        // never added.
        if (eBeforeNewRow.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(eBeforeNewRow.Reason, InfoEventArg.InfoEventType.warning));
          row.Dispose();
          row = null;
          return null;
        }
      }

      row.IsNew = true;

      // The row is added before the after-events, so handlers find it in the collection. The
      // collection's event fires before the row's own event.
      Add(row);

      if (handle_events)
      {
        Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }
      return row;
    }

    /// <summary>
    /// Builds a fresh, unadded row on every read with the tree-row constructor.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
				SELTAREN_LIST row = new SELTAREN_LIST(this, ParentRow, ParentTreeRow);
        return row;
      }
    }

    #region Indexers
		public new SELTAREN_LIST this[Guid id]
    {
      // Each indexer returns null for template collections; otherwise it casts the base result to
      // SELTAREN_LIST.
      get { if (isTemplate_) return null; else return (SELTAREN_LIST)base[id]; }
    }
		public new SELTAREN_LIST this[Guid id, bool unfiltered]
    {
      get { if (isTemplate_) return null; else return (SELTAREN_LIST)base[id, unfiltered]; }
    }

		public new SELTAREN_LIST this[int index]
    {
      get { if (isTemplate_) return null; else return (SELTAREN_LIST)base[index]; }
    }

		public new SELTAREN_LIST this[int index, bool unfiltered]
    {
      get { if (isTemplate_) return null; else return (SELTAREN_LIST)base[index, unfiltered]; }
    }

		public new SELTAREN_LIST this[string key]
    {
      get { if (isTemplate_) return null; else return (SELTAREN_LIST)base[key]; }
    }
    #endregion

    public override bool AllowMultiRows
    {
      get { return true; }
    }
    public override bool AllowChildRows
    {
      get { return false; }
    }

    #region Code of free resources of the row manual

    /// <summary>
    /// Returns true for every row, new or not.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
      }
      return true;
    }

    #endregion

    #region LINQ Interface
    /// <summary>
    /// Rows of the collection as IQueryable for LINQ queries.
    /// </summary>
    public IQueryable<SELTAREN_LIST> RowsQueryable
    {
      get
      {
				// Cast requires every row to be a SELTAREN_LIST. The query runs over Rows in
				// memory.
				return Rows.Cast<SELTAREN_LIST>()?.AsQueryable<SELTAREN_LIST>();
      }
    }

    #endregion
  }
}
