/*
 * Holds the STDPersonEMails rows under a parent row. Each constructor hands its arguments to
 * RowCollection and subscribes the collection once to the document, if the document implements
 * IObjectSubscriber. Outside loading, NewRow checks that rows may be added and lets subscribers
 * cancel the new row. Unless cancelled, the row is then marked new, added, and collection and row
 * events are raised. Remove refuses changes to virtual, document-less or read-only collections,
 * while the indexers and RowsQueryable give typed access to the rows.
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
  public class STDPersonEMailsCollection : RowCollection, IRowCollection
  {
    /// <summary>
    /// Guards registerRowCollection so the collection subscribes to its document at most once.
    /// </summary>
    private bool registered = false;
    public STDPersonEMailsCollection(string name, Document document, IRow parentRow)
      : base(name, document, parentRow)
    {
       initRowCollection();
    }

    public STDPersonEMailsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, document, parentRow, parentTreeRow)
    {
       initRowCollection();
    }


    public STDPersonEMailsCollection(string name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
       initRowCollection();
    }


    public STDPersonEMailsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
       initRowCollection();
    }

    //template constructors
    public STDPersonEMailsCollection(string name, Document document, IRow parentRow, bool template)
      : base(name, document, parentRow, template)
    {
       initRowCollection();
    }

    public STDPersonEMailsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, document, parentRow, parentTreeRow, template)
    {
       initRowCollection();
    }


    public STDPersonEMailsCollection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
       initRowCollection();
    }


    public STDPersonEMailsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
      // A document that is not a subscriber, or a missing one, is skipped, but the flag is still
      // set.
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
      return SystemUtils.StringFromBase64String("RS1NYWls");
    }

    /// <summary>
    /// Returns false without removing anything when the collection is virtual or the document is
    /// missing or read-only; otherwise the base removal decides the result.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_) return false;

      if (document == null || document.ReadOnly)
        return false;
      else
      {
        if (row.IsNew)
        {
	          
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

    public STDPersonEMails NewRow()
    {
      if (isTemplate_) return null;

      return NewRow(Guid.NewGuid());
    }

    /// <summary>
    /// Null is the failure signal: a template or virtual collection, no document, or a read-only
    /// document outside loading.
    /// </summary>
    public STDPersonEMails NewRow(Guid rowID)
    {
      if (isTemplate_) return null;

      if (virtual_)
        return null;

      if (document == null)
        return null;

      // While loading, read-only is ignored, so rows can be added even to a read-only document.
      if ((document as Document).DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)      
      {
        return null;
      }

      // Events are suppressed while loading. Otherwise a cancelled OnBeforeNewRow discards the row
      // before it is added and reports the Reason as an info message.
      bool doOnNewEvents = true;
      if ((document as Document).DocumentStateMode == DocumentStateModeResult.loading)
      {
        doOnNewEvents = false;
      }

      STDPersonEMails newrow = new STDPersonEMails(this, ParentRow, rowID);
      if (doOnNewEvents)
      {

        RowCancelArgs bnrargs = new RowCancelArgs(newrow);
        Rise_OnBeforeNewRow(this, bnrargs);

        if (bnrargs.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(bnrargs.Reason, InfoEventArg.InfoEventType.info));
          newrow.Dispose();
          newrow = null;
          return null;
        }

      }
      // The row is flagged new and added before OnNewRow fires, so handlers run only after the Add
      // call.
      newrow.IsNew = true;
      Add(newrow);
      if ((document as Document).DocumentStateMode != DocumentStateModeResult.loading)
      {
      }
      if (doOnNewEvents)
      {
        Rise_OnNewRow(this, new RowArgs(newrow));
        newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
      }

      return newrow;
    }

    /// <summary>
    /// Each access constructs a separate row with the three-argument constructor.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        STDPersonEMails ret = new STDPersonEMails(this, ParentRow, ParentTreeRow);
        return ret;
      }
    }

    /// <summary>
    /// The indexers yield null for template collections; otherwise they cast the base lookup result
    /// to STDPersonEMails.
    /// </summary>
    public new STDPersonEMails this[System.Guid id]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonEMails)base[id];
      }
    }

    public new STDPersonEMails this[System.Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonEMails)base[id, unfiltered];
      }
    }

    public new STDPersonEMails this[int index]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonEMails)base[index];
      }
    }


    public new STDPersonEMails this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonEMails)base[index, unfiltered];
      }
    }

    public new STDPersonEMails this[string key]
    {
      get
      {
        if (isTemplate_) return null;
        return (STDPersonEMails)base[key];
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
    /// Frees nothing and reports success for every row.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
	        
      }

      return true;
    }
    
    
    /// <summary>
    /// Cast throws InvalidCastException if a row of another type is in Rows.
    /// </summary>
    public System.Linq.IQueryable<STDPersonEMails> RowsQueryable
    {
      get { return Rows.Cast<STDPersonEMails>().AsQueryable(); }
    }
  }
}
