/*
 * Holds the ROWUIEVENTS child rows under a parent row and controls how they are created, looked up
 * and removed. Every constructor passes its arguments to RowCollection, then subscribes the
 * collection to the document once if the document implements IObjectSubscriber. NewRow creates a
 * row and lets before-new-row handlers veto it. It then adds the row and raises the new-row
 * events, first on the collection and then on the row. The typed indexers cast the base lookups
 * and return null on template collections.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
  public class ROWUIEVENTSCollection: RowCollection, IRowCollection {
	  /// <summary>
	  /// Set after the first subscription attempt, so registerRowCollection does its work at most
	  /// once for each instance.
	  /// </summary>
	  private bool registered=false;

    public ROWUIEVENTSCollection(string name, Document document,IRow  parentRow)
      :base(name, document, parentRow)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, Document document,IRow  parentRow,IRow  parentTreeRow)
      :base(name, document, parentRow,parentTreeRow)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, IRow row,IRow  parentRow)
      :base(name,  row, parentRow)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, IRow row,IRow  parentRow,IRow  parentTreeRow)
      :base(name,  row, parentRow,parentTreeRow)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, Document document,IRow  parentRow, bool template)
      :base(name, document, parentRow, template)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, Document document,IRow  parentRow,IRow  parentTreeRow, bool template)
      :base(name, document, parentRow,parentTreeRow, template)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, IRow row,IRow  parentRow, bool template)
      :base(name,  row, parentRow, template)
    {
      initRowCollection();
    }

    public ROWUIEVENTSCollection(string name, IRow row,IRow  parentRow,IRow  parentTreeRow, bool template)
      :base(name,  row, parentRow,parentTreeRow, template)
    {
      initRowCollection();
    }
		private void initRowCollection() {
			registerRowCollection();
		}
		private void registerRowCollection() {
			if(registered) return;
			if(document is IObjectSubscriber) {
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered=true;
		}
    public override int Version => 1;

		protected override string getTypeNameCaption() {
			return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0YHRgtGA0L7QutC4");
		}
    /// <summary>
    /// Refuses removal for virtual collections, when there is no document, or when the document is
    /// read-only. Unlike NewRow, it makes no exception while the document is loading.
    /// </summary>
    public override bool Remove(IRow row) {
		  if (virtual_) return false;
		  if (document == null)
		    return false;
		  if (document.ReadOnly) return false;
      return base.Remove(row);
    }
    /// <summary>
    /// The non-generic IRowCollection entry points forward to the typed NewRow overloads, so both
    /// paths go through the same checks.
    /// </summary>
    IRow IRowCollection.NewRow() {
	    return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID) {
	    return NewRow(rowID);
    }

    /// <summary>
    /// Generates a fresh Guid. A template collection returns null before any Guid is made.
    /// </summary>
    public new ROWUIEVENTS NewRow() {
		  if(isTemplate_) return null;
	    return NewRow(System.Guid.NewGuid());
    }

    /// <summary>
    /// Returns null for template or virtual collections, when there is no document, and when the
    /// document is read-only. The read-only check does not apply while the document is loading.
    /// </summary>
    public ROWUIEVENTS NewRow(System.Guid rowID) {
      if(isTemplate_) return null;
	    if(virtual_) return null;
			if (document == null)
			  return null;
		  if(document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) {
				return null;
			}

		  bool fireEvent=true;
		  // While loading, no events fire and nothing can veto the row, so rows read from storage
		  // are always added.
		  if(document.DocumentStateMode == DocumentStateModeResult.loading) {
				fireEvent=false;
			}
			ROWUIEVENTS row=new ROWUIEVENTS(this, ParentRow, rowID);
	    if(fireEvent) {
				// A handler can set Cancel. Its Reason is then raised as a warning, the row is
				// disposed and null is returned, so callers must check for null.
				BELLERIA.BLL.Document.Events.RowCancelArgs e=new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
		    Rise_OnBeforeNewRow(this, e);
			  if(e.Cancel) 	{
				  Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason,BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
				  row.Dispose();
				  row=null;
				  return null;
			  }
	    }
      // IsNew is set before Add, so the collection already sees the row as new.
      row.IsNew=true;
      Add(row);
      if(fireEvent) {
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
        row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
      }
      return row;
    }



	  /// <summary>
	  /// Builds a fresh row, including the parent tree row, on every access. The row is never added
	  /// to the collection.
	  /// </summary>
	  public override IRow getTemplateRow {
      get {
        ROWUIEVENTS row=new ROWUIEVENTS(this, ParentRow, ParentTreeRow);
        return row;
      }
    }

	  /// <summary>
	  /// Each indexer returns null on a template collection; otherwise it casts the base lookup to
	  /// ROWUIEVENTS.
	  /// </summary>
	  public new ROWUIEVENTS this[System.Guid id] {
      get {
			  if(isTemplate_) return null;
        return (ROWUIEVENTS)base[id];
      }
    }

	  public new ROWUIEVENTS this[System.Guid id, bool unfiltered] {
		  get {
			  if(isTemplate_) return null;
			  return (ROWUIEVENTS)base[id, unfiltered];
		  }
	  }

    public new ROWUIEVENTS this[int index] {
		  get {
			  if(isTemplate_) return null;
        return (ROWUIEVENTS)base[index];
      }
    }

	  public new ROWUIEVENTS this[int index, bool unfiltered] {
		  get {
			  if(isTemplate_) return null;
			  return (ROWUIEVENTS)base[index, unfiltered];
		  }
	  }

    public new ROWUIEVENTS this[string key] {
		  get {
			  if(isTemplate_) return null;
			  return (ROWUIEVENTS)base[key];
		  }
    }
		public override bool AllowMultiRows => true;

		public override bool AllowChildRows => false;

		/// <summary>
		/// Вызывается при удалении строки из коллекции для освобождения ресурсов
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		protected override bool FreeRowResources(IRow row) {
      // Reports success without releasing anything.
      return true;
    }
	  /// <summary>
	  /// Casts every row to ROWUIEVENTS; a row of another type in Rows would throw during
	  /// enumeration.
	  /// </summary>
	  public IQueryable<ROWUIEVENTS> RowsQueryable => Rows.Cast<ROWUIEVENTS>()?.AsQueryable();
  }

}
