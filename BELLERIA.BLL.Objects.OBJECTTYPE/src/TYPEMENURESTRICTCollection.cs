/*
 * Keeps the TYPEMENURESTRICT rows of one document and manages their sequence numbers. Every
 * constructor registers the collection once with its document, if the document is an
 * IObjectSubscriber. NewRow builds a row, marks it new and adds it. Outside loading it raises
 * cancellable before-events and after-events and draws the row's Sequence from the document
 * manager's numerator. Remove and FreeRowResources give that number back for rows that were never
 * saved. The typed indexers cast base lookups and return null while the collection is a template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Resources;
using System.Linq;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
  public  class TYPEMENURESTRICTCollection : RowCollection , IRowCollection
  {

    /// <summary>
    /// Guards against subscribing the same collection twice. It becomes true after the first
    /// registerRowCollection call, even when the document is not a subscriber.
    /// </summary>
    private bool registered = false;
    

    /// <summary>
    /// Every constructor overload forwards to the base and then calls initRowCollection, so
    /// registration happens no matter which overload is used.
    /// </summary>
    public TYPEMENURESTRICTCollection(String name, Document document, IRow parentRow)
      : base(name, (IDocument)document, parentRow)
    {
      // Регистрируем
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, (IDocument)document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(String name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(String name, IRow row, IRow parentRow,IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(string name, Document document, IRow parentRow, bool template)
      : base(name, (IDocument)document, parentRow, template)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, (IDocument)document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    public TYPEMENURESTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }


    private void initRowCollection()
    {

      registerRowCollection();

    }

    /// <summary>
    /// Регистрация RowCollection 
    /// </summary>
    private void registerRowCollection()
    {
      if (registered)
        return;

      // Only documents that implement IObjectSubscriber are told about the collection; other
      // documents skip this step silently.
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

    /// <summary>
    /// The caption is stored Base64-encoded and is decoded on each call.
    /// </summary>
    protected override string getTypeNameCaption()
    {
      return SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQtNC+0LrRg9C80LXQvdGC0LA=");
    }

    /// <summary>
    /// Virtual collections, a missing document and a read-only document all refuse removal with
    /// false, and the row is left untouched.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_)
        return false;

      if (document == null || document.ReadOnly)
        return false;

      // A row that was never saved hands its sequence number back before removal. The number is
      // released only when FIELD_Sequence's value parses as Int64; a value that does not parse
      // skips the release.
      if (row.IsNew)
      {
        long number_long = 0;
        if (Int64.TryParse((((TYPEMENURESTRICT)row).FIELD_Sequence.FieldValue).ToString(), out number_long))
        {
          // This Guid must match the one used in NewRow and FreeRowResources, so that numbers are
          // drawn from and returned to the same numerator.
          Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), number_long);
        }
      }

      return base.Remove(row);
    }

    // Создать новую строку

    IRow IRowCollection.NewRow()
    {
      return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
      return NewRow(rowID);
    }

    public TYPEMENURESTRICT NewRow()
    {
      if (isTemplate_)
        return null;

      return NewRow(Guid.NewGuid());
    }

    public TYPEMENURESTRICT NewRow(Guid rowID)
    {
      if (isTemplate_)
        return null;

      if (virtual_)
        return null;

      if (document == null)
        return null;

      // A read-only document blocks new rows except while it is loading, so stored rows can still
      // be filled into a read-only document.
      if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
      {
        return null;
      }

      // During loading no events are raised, so handlers do not treat rows coming from storage as
      // rows created by the user.
      bool onrownew = true;

      if (document.DocumentStateMode == DocumentStateModeResult.loading) {

        onrownew = false;
      }


      TYPEMENURESTRICT row = new TYPEMENURESTRICT(this,ParentRow, rowID);

      if (onrownew)
      {
        RowCancelArgs e_cancel = new RowCancelArgs(row);

        // A before-handler can cancel the new row. The reason is then reported as a warning, and
        // the row is disposed before it is ever added.
        Rise_OnBeforeNewRow(this, e_cancel);

        if (e_cancel.Cancel)
        {
          Rise_OnInformation(this, new InfoEventArg(e_cancel.Reason, InfoEventArg.InfoEventType.warning));

          row.Dispose();
          row = null;
          return null;
        }
      }

      // The row is marked new so that Remove and FreeRowResources later release its sequence
      // number.
      row.IsNew = true;

      Add(row);

      if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
      {

        // The number is drawn only after Add and only outside loading, so loaded rows keep their
        // stored Sequence; the numerator's result is cast to int.
        row.FIELD_Sequence.Value = (int)(document.Manager.NumeratorGetNewNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), "TS%P"));

      }

      if (onrownew)
      {
        // The collection-level event fires first, then the row's own event.
        Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }

      return row;
    }

    /// <summary>
    /// Each read builds a fresh row through the tree-parent constructor; that row is never added to
    /// the collection.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {

        TYPEMENURESTRICT row = new TYPEMENURESTRICT(this, ParentRow, ParentTreeRow);
        return row;
      }
    }


    /// <summary>
    /// Returns null in template mode; otherwise it casts whatever the base lookup finds.
    /// </summary>
    public TYPEMENURESTRICT this[Guid id]
    {
      get {
        if (isTemplate_)
          return null;

        return (TYPEMENURESTRICT)base[id]; 
      }
    }

    public TYPEMENURESTRICT this[Guid id, bool unfiltered]
    {
      get {
        if (isTemplate_)
          return null;

        return (TYPEMENURESTRICT)base[id, unfiltered]; 
      }
    }

    public TYPEMENURESTRICT this[int index]
    {
      get {
        if (isTemplate_)
          return null;

        return (TYPEMENURESTRICT)base[index]; }
    }

    public TYPEMENURESTRICT this[int index, bool unfiltered]
    {
      get {
        if (isTemplate_)
          return null;

        return (TYPEMENURESTRICT)base[index, unfiltered]; 
      }
    }

    public TYPEMENURESTRICT this[String key]
    {
      get {
        if (isTemplate_)
          return null;

        return (TYPEMENURESTRICT)base[key]; }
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
    /// Освобождает внешние ресурсы.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      if (row.IsNew)
      {
        long number_long = 0;
        if (Int64.TryParse((((TYPEMENURESTRICT)row).FIELD_Sequence.FieldValue).ToString(), out number_long))
        {
          Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), number_long);
        }
      }

      return true;
    }

    /// <summary>
    /// Wraps Rows as a LINQ-to-objects query; the cast to TYPEMENURESTRICT is applied lazily,
    /// during enumeration.
    /// </summary>
    public IQueryable<TYPEMENURESTRICT> RowsQueryable
    {
      get
      {
        return Rows.Cast<TYPEMENURESTRICT>()?.AsQueryable();
      }
    }

  }
}
