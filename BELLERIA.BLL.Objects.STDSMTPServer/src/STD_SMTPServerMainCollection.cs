/*
 * Holds the STD_SMTPServerMain rows of a document and gives typed access to them. Every
 * constructor passes its arguments to the RowCollection base and then subscribes the collection to
 * its document once. NewRow creates rows under a new or given Guid. It refuses template, virtual
 * and document-less collections, and read-only documents outside loading. It then raises a
 * cancelable before-new event, adds the row and raises new-row events on the collection and on the
 * row. The indexers cast the base lookups to the typed row and return null for template
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;

namespace BELLERIA.BLL.Objects.STDSMTPServer {
  public class STD_SMTPServerMainCollection: BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {
    /// <summary>
    /// Set once subscription has been attempted, so a second initRowCollection call on the same
    /// instance does not subscribe the collection twice.
    /// </summary>
    private bool registered = false;
    
    public STD_SMTPServerMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow): 
      base(name, document, parentRow) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow): 
      base(name, document, parentRow, parentTreeRow) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow): 
      base(name, row, parentRow) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow): 
      base(name, row, parentRow, parentTreeRow) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template): 
      base(name, document, parentRow, template) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template): 
      base(name, document, parentRow, parentTreeRow, template) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template): 
      base(name, row, parentRow, template) {
      initRowCollection();
    }
    
    public STD_SMTPServerMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template): 
      base(name, row, parentRow, parentTreeRow, template) {
      initRowCollection();
    }
    
    private void initRowCollection(){
      registerRowCollection();
    }
    
    /// <summary>
    /// If the document is not an IObjectSubscriber, nothing is subscribed, but the flag is still
    /// set, so no later attempt is made.
    /// </summary>
    private void registerRowCollection() {
      if(registered) {
        return;
      }
      if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
        ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
      }
      registered = true;
    }
    
    public override int Version {
      get { return 1; }
    }
    
    protected override string getTypeNameCaption() {
      return BELLERIA.Common.SystemUtils.StringFromBase64String("U01UUCA=");
    }
    
    /// <summary>
    /// Returns false without touching the rows for a virtual collection, a missing document or a
    /// read-only document; otherwise the base decides.
    /// </summary>
    public override bool Remove(BELLERIA.BLL.Document.IRow row) {
      if (virtual_) {
        return false;
      }
      if(document == null || document.ReadOnly) {
        return false;
      }
      return base.Remove(row);
    }
    
    /// <summary>
    /// The explicit interface members route untyped IRowCollection calls to the typed NewRow
    /// overloads, so both paths apply the same checks and events.
    /// </summary>
    BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
      return NewRow();
    }
    
    BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID) {
      return NewRow(rowID);
    }
    
    /// <summary>
    /// A template collection returns null before any Guid is generated; otherwise the Guid overload
    /// repeats all checks.
    /// </summary>
    public STD_SMTPServerMain NewRow() {
      if (isTemplate_) {
        return null;
      }
      return NewRow(System.Guid.NewGuid());
    }

    public STD_SMTPServerMain NewRow(Guid rowID) {
      if (isTemplate_) {
        return null;
      }
      if (virtual_) {
        return null;
      }
      if(document == null) {
        return null;
      }
      // Loading may add rows even to a read-only document.
      if (document.DocumentStateMode != BELLERIA.BLL.DocumentStateModeResult.loading && Document.ReadOnly) {
        return null;
      }
      var rise_events = true;
      // While loading, rows are added silently, with no before-new or new-row events.
      if(document.DocumentStateMode == BELLERIA.BLL.DocumentStateModeResult.loading) {
        rise_events = false;
      }
      // The row is built before the before-new event so handlers receive it; on cancel the Reason
      // is reported as an info event and the row is disposed, not added.
      var row = new STD_SMTPServerMain(this, ParentRow, rowID);
      if(rise_events) {
        var ev_args = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
        Rise_OnBeforeNewRow(this, ev_args);
        if(ev_args.Cancel) {
          Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(ev_args.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));
          row.Dispose();
          row = null;
          return null;
        }
      }
      // IsNew is set and the row added in every mode, including loading; only the events depend on
      // rise_events.
      row.IsNew = true;
      Add(row);
      // The collection's event fires before the row's own event.
      if(rise_events) {
        Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
        row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
      }
      return row;
    }
    
    /// <summary>
    /// Each read builds a new row with the parent and tree parent rows; it is never added to the
    /// collection.
    /// </summary>
    public override BELLERIA.BLL.Document.IRow getTemplateRow {
      get {
        var row = new STD_SMTPServerMain(this, ParentRow, ParentTreeRow);
        return row;
      }
    }
    
    /// <summary>
    /// The cast throws InvalidCastException if the base returns a row of another type.
    /// </summary>
    public new STD_SMTPServerMain this[Guid id] {
      get {
        if(isTemplate_) {
          return null;
        }
        return ((STD_SMTPServerMain)(base[id]));
      }
    }
    
    public new STD_SMTPServerMain this[Guid id, bool unfiltered] {
      get {
        if(isTemplate_) {
          return null;
        }
        return ((STD_SMTPServerMain)(base[id, unfiltered]));
      }
    }
    
    public new STD_SMTPServerMain this[int index] {
      get {
        if(isTemplate_) {
          return null;
        }
        return ((STD_SMTPServerMain)(base[index]));
      }
    }
    
    public new STD_SMTPServerMain this[int index, bool unfiltered] {
      get {
        if(isTemplate_) {
          return null;
        }
        return ((STD_SMTPServerMain)(base[index, unfiltered]));
      }
    }
    
    public new STD_SMTPServerMain this[String key] {
      get {
        if(isTemplate_) {
          return null;
        }
        return ((STD_SMTPServerMain)(base[key]));
      }
    }
    
    public override bool AllowMultiRows {
      get {
        return false;
      }
    }
    
    public override bool AllowChildRows {
      get {
        return false;
      }
    }
    
    /// <summary>
    /// Nothing is released per row; true is returned for every row.
    /// </summary>
    protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row) {
      return true;
    }
    
    /// <summary>
    /// Cast is deferred, so a row of another type raises InvalidCastException only when the query
    /// is enumerated.
    /// </summary>
    public IQueryable<STD_SMTPServerMain> RowsQueryable {
      get {
        return Rows.Cast<STD_SMTPServerMain>()?.AsQueryable();
      }
    }
  };
}
