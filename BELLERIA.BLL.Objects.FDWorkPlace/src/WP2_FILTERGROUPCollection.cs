/*
 * Manages the WP2_FILTERGROUP rows of a parent row in a document and gives typed access to them.
 * After the base constructor runs, the collection subscribes to its document once, when the
 * document implements IObjectSubscriber. NewRow runs a fixed order: it checks state, builds the
 * row, runs a cancelable before-new event, marks and adds the row, then raises the collection and
 * row new-row events. While the document is loading, the events are skipped. Template collections
 * produce no rows and answer null from their indexers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
  /// <summary>
  /// The rows WP2_FILTERGROUP of a workplace document.
  /// </summary>
  public class WP2_FILTERGROUPCollection : RowCollection, IRowCollection
  {
    #region Variables
    /// <summary>
    /// Flips to true after the first registration attempt, whether or not a subscription happened,
    /// so repeated calls are no-ops.
    /// </summary>
    private bool registered = false;
    #endregion

    #region Constructors
    /// <summary>
    /// The overloads only choose among the base constructors; each finishes by registering the
    /// collection.
    /// </summary>
    public WP2_FILTERGROUPCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    public WP2_FILTERGROUPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }
    #endregion

    #region Init
    private void initRowCollection()
    {
      registerRowCollection();
    }

    private void registerRowCollection()
    {
      if (registered)
        return;

      // When the document does not implement IObjectSubscriber, nothing is subscribed and no error
      // is raised.
      if (document is IObjectSubscriber)
      {
        ((IObjectSubscriber)document).SubScribe_RowCollection(this);
      }

      registered = true;
    }
    #endregion

    #region SystemFunctions
    /// <summary>
    /// Returns 1 for every instance.
    /// </summary>
    public override int Version
    {
      get
      {
        return 1;
      }
    }

    protected override string getTypeNameCaption()
    {
      return TypeName;
    }

    /// <summary>
    /// Returns false for a virtual collection or a null or read-only document without reaching the
    /// base; otherwise the base handles removal.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_)
        return false;

      if (document == null || document.ReadOnly)
        return false;

      return base.Remove(row);
    }
    #endregion

    #region New rows
    /// <summary>
    /// These explicit interface members route IRowCollection callers to the typed NewRow overloads,
    /// so the same checks and events apply.
    /// </summary>
    IRow IRowCollection.NewRow()
    {
      return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
      return NewRow(rowID);
    }

    public WP2_FILTERGROUP NewRow()
    {
      // A template collection gets null here, before any Guid is created.
      if (isTemplate_)
        return null;

      return NewRow(Guid.NewGuid());
    }

    public WP2_FILTERGROUP NewRow(Guid rowID)
    {
      if (isTemplate_)
        return null;

      if (virtual_)
        return null;

      if (document == null)
        return null;

      // Rows may be created on a read-only document only while it is loading; at any other time a
      // read-only document yields null.
      if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
        return null;

      bool riseEvents = true;
      // Loading turns events off: no handler can cancel the row and none is told about it.
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
        riseEvents = false;
      }

      // The row is built first so the before-new handlers can inspect it through RowCancelArgs.
      WP2_FILTERGROUP row = new WP2_FILTERGROUP(this, base.ParentRow, rowID);
      if (riseEvents)
      {
        RowCancelArgs args = new RowCancelArgs(row);
        base.Rise_OnBeforeNewRow(this, args);
        // Example: a handler sets Cancel and gives a Reason. The Reason is raised as a warning,
        // the row is disposed without having been added, and null is returned.
        if (args.Cancel)
        {
          base.Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
          row.Dispose();
          return null;
        }
      }

      // IsNew is set and the row added on both the loading and the normal path.
      row.IsNew = true;
      Add(row);

      if (riseEvents)
      {
        // The collection-level event runs before the row's own event, after the row has been
        // added.
        base.Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }

      return row;
    }

    public override IRow getTemplateRow
    {
      get
      {
        // Produces a new, unadded row tied to the parent and parent tree row on each read.
        return new WP2_FILTERGROUP(this, base.ParentRow, base.ParentTreeRow);
      }
    }
    #endregion

    #region Rows accessors
    public WP2_FILTERGROUP this[Guid id]
    {
      get
      {
        // Each indexer gives null for a template collection without consulting the base. Otherwise
        // a null base result stays null, and a row of another type causes an InvalidCastException.
        if (isTemplate_)
          return null;

        return (WP2_FILTERGROUP)base[id];
      }
    }

    public WP2_FILTERGROUP this[Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_)
          return null;

        return (WP2_FILTERGROUP)base[id, unfiltered];
      }
    }

    public WP2_FILTERGROUP this[int index]
    {
      get
      {
        if (isTemplate_)
          return null;

        return (WP2_FILTERGROUP)base[index];
      }
    }

    public WP2_FILTERGROUP this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_)
          return null;

        return (WP2_FILTERGROUP)base[index, unfiltered];
      }
    }

    public WP2_FILTERGROUP this[string key]
    {
      get
      {
        if (isTemplate_)
          return null;

        return (WP2_FILTERGROUP)base[key];
      }
    }
    #endregion

    #region Service routine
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

    protected override bool FreeRowResources(IRow row)
    {
      // No row resources are freed; true is returned for any row.
      return true;
    }

    /// <summary>
    /// Each read wraps the current rows; the cast throws if the collection holds any row not of
    /// type WP2_FILTERGROUP.
    /// </summary>
    public IQueryable<WP2_FILTERGROUP> RowsQueryable
    {
      get
      {
        // Because Cast is deferred, a row of the wrong type throws only when the result is
        // enumerated.
        IEnumerable<WP2_FILTERGROUP> rows = base.Rows.Cast<WP2_FILTERGROUP>();
        return rows == null ? null : rows.AsQueryable();
      }
    }
    #endregion
  }
}
