/*
 * Holds the STDPersonDocuments rows under a parent row and ties them to a document numerator, so
 * that each new row gets a sequence number. Every constructor passes its arguments to
 * RowCollection and then subscribes the collection once to the document, if the document
 * implements IObjectSubscriber. NewRow builds a row, lets subscribers veto it, adds it, numbers it
 * and raises the new-row events. Remove and FreeRowResources hand a still-new row's number back to
 * the numerator under the same Guid key. While the document is loading, rows are added with no
 * events, no numbering and no read-only check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDPerson
{
  public class STDPersonDocumentsCollection : RowCollection, IRowCollection
  {
    /// <summary>
    /// Set after the first subscription, so repeated calls to registerRowCollection never subscribe
    /// the collection to the document twice.
    /// </summary>
    private bool registered = false;
    public STDPersonDocumentsCollection(string name, Document document, IRow parentRow)
      : base(name, document, parentRow)
    {
       initRowCollection();
    }

    public STDPersonDocumentsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, document, parentRow, parentTreeRow)
    {
       initRowCollection();
    }


    public STDPersonDocumentsCollection(string name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
       initRowCollection();
    }


    public STDPersonDocumentsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
       initRowCollection();
    }

    //template constructors
    public STDPersonDocumentsCollection(string name, Document document, IRow parentRow, bool template)
      : base(name, document, parentRow, template)
    {
       initRowCollection();
    }

    public STDPersonDocumentsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, document, parentRow, parentTreeRow, template)
    {
       initRowCollection();
    }


    public STDPersonDocumentsCollection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
       initRowCollection();
    }


    public STDPersonDocumentsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, row, parentRow, parentTreeRow, template)
    {
       initRowCollection();
    }

    private void initRowCollection()
    {
        registerRowCollection();        
    }

    /// <summary>
    /// Only a document that implements IObjectSubscriber is told about the collection. With any
    /// other document, or none, nothing is subscribed but the flag is still set.
    /// </summary>
    private void registerRowCollection()
    {
      if (registered) return;

      if (document is IObjectSubscriber)
      {
        (document as IObjectSubscriber).SubScribe_RowCollection(this);        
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

    protected override String getTypeNameCaption()
    {
      return SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGL");
    }

    /// <summary>
    /// Refuses the removal and returns false, without touching the row, when the collection is
    /// virtual or the document is missing or read-only.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_) return false;

      if (document == null || document.ReadOnly)
        return false;
      else
      {
        // A row that has not been saved still holds the number drawn for it in NewRow. That number
        // is parsed from the Sequence field's text (for example "7" becomes 7L) and released so
        // the numerator can hand it out again. If the text does not parse, nothing is released,
        // but the row is still removed.
        if (row.IsNew)
        {
          long _number = 0;
          if (Int64.TryParse(((row as STDPersonDocuments).FIELD_Sequence).FieldValue.ToString(), out _number))
            this.Document.Manager.NumeratorReleaseNumber(row, new Guid("0ef0debe-89ea-4d3e-a910-b272a0f1f7f3"), _number);
          
        }
        return base.Remove(row);
      }
    }

    IRow IRowCollection.NewRow()
    {
      return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID) {
      return NewRow(rowID);
    }

    public STDPersonDocuments NewRow()
    {
      if (isTemplate_) return null;

      return NewRow(Guid.NewGuid());
    }

    /// <summary>
    /// Signals failure by returning null rather than throwing: for a template or virtual
    /// collection, for a missing document, or for a read-only document outside loading.
    /// </summary>
    public STDPersonDocuments NewRow(Guid rowID)
    {
      if (isTemplate_) return null;

      if (virtual_)
        return null;

      if (document == null)
        return null;

      if ((document as Document).DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)      
      {
        return null;
      }

      // During loading, the veto event and the notification events are both skipped, so
      // subscribers can neither cancel nor observe rows added in that mode.
      bool doOnNewEvents = true;
      if ((document as Document).DocumentStateMode == DocumentStateModeResult.loading)
      {
        doOnNewEvents = false;
      }

      STDPersonDocuments newrow = new STDPersonDocuments(this, ParentRow, rowID);
      if (doOnNewEvents)
      {

        RowCancelArgs bnrargs = new RowCancelArgs(newrow);
        Rise_OnBeforeNewRow(this, bnrargs);

        // A subscriber cancelled the row. Its Reason is passed on as an info message, and the row,
        // which was never added, is disposed.
        if (bnrargs.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(bnrargs.Reason, InfoEventArg.InfoEventType.info));
          newrow.Dispose();
          newrow = null;
          return null;
        }

      }
      newrow.IsNew = true;
      Add(newrow);
      // A number is drawn from the numerator only outside loading. It is narrowed from long to int
      // and stored in FIELD_Sequence, so loaded rows are not renumbered.
      if ((document as Document).DocumentStateMode != DocumentStateModeResult.loading)
      {
              newrow.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(newrow,new Guid("0ef0debe-89ea-4d3e-a910-b272a0f1f7f3"), "");
      }
      // The collection-level OnNewRow fires before the row's own OnNewRow, and both fire only
      // after the row has been added and numbered.
      if (doOnNewEvents)
      {
        Rise_OnNewRow(this, new RowArgs(newrow));
        newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
      }

      return newrow;
    }

    /// <summary>
    /// Constructs a fresh row on each access, so callers never share one template instance.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        STDPersonDocuments ret = new STDPersonDocuments(this, ParentRow, ParentTreeRow);
        return ret;
      }
    }

    /// <summary>
    /// The typed indexers return null on a template collection; otherwise they cast the base lookup
    /// result to STDPersonDocuments.
    /// </summary>
    public new STDPersonDocuments this[System.Guid id]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonDocuments)base[id];
      }
    }

    public new STDPersonDocuments this[System.Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonDocuments)base[id, unfiltered];
      }
    }

    public new STDPersonDocuments this[int index]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonDocuments)base[index];
      }
    }


    public new STDPersonDocuments this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonDocuments)base[index, unfiltered];
      }
    }

    public new STDPersonDocuments this[string key]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonDocuments)base[key];
      }
    }


    public override bool AllowMultiRows
    {
      get
      {
        return true;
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
    /// Override of RowCollection's hook. Like Remove, it releases the sequence number held by a new
    /// row, and it returns true in every case.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
        long _number = 0;
        if (Int64.TryParse(((row as STDPersonDocuments).FIELD_Sequence).FieldValue.ToString(), out _number))
          this.Document.Manager.NumeratorReleaseNumber(row, new Guid("0ef0debe-89ea-4d3e-a910-b272a0f1f7f3"), _number);
        
      }

      return true;
    }

    /// <summary>
    /// A LINQ-to-objects view over Rows; Cast throws InvalidCastException if any row is not a
    /// STDPersonDocuments.
    /// </summary>
    public IQueryable<STDPersonDocuments> RowsQueryable
    {
      get { return Rows.Cast<STDPersonDocuments>().AsQueryable(); }
    }
  }
}
