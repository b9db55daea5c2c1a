/*
 * Holds the RALDEVIK_SCAN rows of a document and creates, removes and returns them. Every
 * constructor registers the collection with a subscribing document, at most once per instance.
 * NewRow builds a row through its ID constructor and, outside loading, lets handlers cancel it
 * through a before-new event. It then adds the row and raises the collection and row new-row
 * events. The indexers and RowsQueryable hand rows back typed as RALDEVIK_SCAN, and template
 * collections return null from the indexers and NewRow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using Doc = BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
  /// <summary>
  /// Коллекция строк "Строка доков"
  /// </summary>
  public class RALDEVIK_SCANCollection : RowCollection, IRowCollection
  {
    /// <summary>
    /// Guards registerRowCollection so the document subscription happens at most once per
    /// collection instance.
    /// </summary>
    bool registered = false;

    public RALDEVIK_SCANCollection(string name, Document document, IRow parentRow)
            :base(name, document, parentRow) 
    {
      initRowCollection();
    }
    
    public RALDEVIK_SCANCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            :base(name, document, parentRow, parentTreeRow) 
    {
      initRowCollection();
    }

    public RALDEVIK_SCANCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow) 
    {
      initRowCollection();
    }
    
    public RALDEVIK_SCANCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            :base(name, row, parentRow, parentTreeRow) 
    {
      initRowCollection();
    }
    
    public RALDEVIK_SCANCollection(string name, Document document, IRow parentRow, bool template)
            :base(name, document, parentRow, template) 
    {
      initRowCollection();
    }
    
    public RALDEVIK_SCANCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            :base(name, document, parentRow, parentTreeRow, template) 
    {
      initRowCollection();
    }

    public RALDEVIK_SCANCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template) 
    {
      initRowCollection();
    }
    
    public RALDEVIK_SCANCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template) 
    {
      initRowCollection();
    }

    void initRowCollection()
    {
      registerRowCollection();
    }
    
    void registerRowCollection()
    {
      if (registered)
        return;

      // Only documents implementing IObjectSubscriber are notified. registered is set either way.
      if (document is IObjectSubscriber)
      {
        ((IObjectSubscriber)document).SubScribe_RowCollection(this);
      }

      registered = true;
    }
    
    public override int Version
    {
        get { return 1; } 
    }
    
    protected override string getTypeNameCaption()
    {
        // Uses the same Base64 literal as the row caption in RALDEVIK_SCAN.initRow.
        return SystemUtils.StringFromBase64String(@"0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg==");
    }

    /// <summary>
    /// Refuses removal for virtual collections and for missing or read-only documents. Unlike
    /// NewRow, there is no exception while the document is loading.
    /// </summary>
    public override bool Remove(IRow row)
    {
        if (virtual_) return false;
        if (document == null || document.ReadOnly) return false;
        
        return base.Remove(row);
    }

    #region IRowCollection Members

    IRow IRowCollection.NewRow()
    {
        return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
        return NewRow(rowID);
    }
    
    /// <summary>
    /// Each call draws a fresh Guid and delegates to NewRow(Guid).
    /// </summary>
    public new Doc NewRow()
    {
      if (isTemplate_)
        return null;
        
      return NewRow(Guid.NewGuid());
    }
    
    /// <summary>
    /// Returns null when the collection is a template or virtual, has no document, or has a
    /// read-only document outside loading. Callers must check for null.
    /// </summary>
    public new Doc NewRow(Guid rowID)
    {
      if (isTemplate_)
        return null;

      if (virtual_)
        return null;

      if (document == null)
        return null;

      // A loading document may add rows even when ReadOnly is set.
      if (document.DocumentStateMode != DocumentStateModeResult.loading &&
          Document.ReadOnly)
      {
        return null;
      }

      // Before-new and new-row events are raised only outside loading. While loading the row is
      // added silently.
      bool onCancelNewRow = true;
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
        onCancelNewRow = false;
      }

      // The row is constructed, and so initialised against the document, before handlers get a
      // chance to cancel it.
      RALDEVIK_SCAN row = new RALDEVIK_SCAN(this, ParentRow, rowID);

      if (onCancelNewRow)
      {
        RowCancelArgs rowCancelArgs = new RowCancelArgs(row);

        Rise_OnBeforeNewRow(this, rowCancelArgs);

        // A cancelled row is reported as a warning carrying the handler's reason, then disposed
        // and never added.
        if (rowCancelArgs.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(rowCancelArgs.Reason, InfoEventArg.InfoEventType.warning));
          row.Dispose();
          row = null;
          return null;
        }
      }

      row.IsNew = true;

      // The new-row events fire only after Add, so handlers see the row already in the collection.
      // The collection's event comes before the row's own event.
      Add(row);

      if (onCancelNewRow)
      {
        Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }

      return row;
    }

    #endregion

    /// <summary>
    /// Builds a new row on every access through the tree-parent constructor. It bypasses NewRow, so
    /// no events fire and nothing is added.
    /// </summary>
    public override IRow getTemplateRow
    {
      get 
      {
        RALDEVIK_SCAN row = new RALDEVIK_SCAN(this, ParentRow, ParentTreeRow);
        return row; 
      }
    }

    public new Doc this[Guid id]
    {
      get 
      {
        if (isTemplate_)
          return null;
          
        // The cast to Doc throws InvalidCastException if the entry is some other row type.
        return (Doc)base[id]; 
      }
    }

    public new Doc this[Guid id, bool unfiltered]
    {
      get 
      {
        if (isTemplate_)
          return null;
          
        return (Doc)base[id, unfiltered]; 
      }
    }

    public new Doc this[int index]
    {
      get 
      { 
        if (isTemplate_)
          return null;
          
        return (Doc)base[index]; 
      }
    }

    public new Doc this[int index, bool unfiltered]
    {
      get 
      { 
        if (isTemplate_)
          return null;
          
        return (Doc)base[index, unfiltered]; 
      }
    }

    public new Doc this[string key]
    {
      get 
      {
        if (isTemplate_)
          return null;
          
        return (Doc)base[key]; 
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
    /// Reports success without releasing anything for these rows.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      return true;
    }
    
    /// <summary>
    /// The cast is lazy: a row of another type throws only when the query is enumerated. The query
    /// runs in memory over Rows.
    /// </summary>
    public new IQueryable<RALDEVIK_SCAN> RowsQueryable { get { return Rows.Cast<RALDEVIK_SCAN>().AsQueryable(); } }
  }
}
