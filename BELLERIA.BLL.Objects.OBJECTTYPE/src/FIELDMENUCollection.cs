/*
 * Holds the FIELDMENU rows of a document and controls how they are created, removed and read.
 * Every constructor hands its arguments to RowCollection and then registers the collection with
 * the document once, if the document implements IObjectSubscriber. NewRow builds a row and lets a
 * cancellable before-event veto it. It then adds the row and raises the new-row events on both the
 * collection and the row. While the document is loading, NewRow skips the read-only check and all
 * events, and a template collection returns null from NewRow and from every indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Xml.Serialization;

using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
public class FIELDMENUCollection : RowCollection, IRowCollection
{
	/// <summary>
	/// Set after the first registration, so a repeated call to registerRowCollection does not
	/// subscribe the collection to the document a second time.
	/// </summary>
	private bool registered = false;

	public FIELDMENUCollection(string name, Document document, IRow parentRow)
		: base(name, document, parentRow)
	{
	    initRowCollection();
	}

	public FIELDMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
		: base(name, document, parentRow, parentTreeRow)
	{
	    initRowCollection();
	}

	public FIELDMENUCollection(string name, IRow row, IRow parentRow)
		: base(name, row, parentRow)
	{
	    initRowCollection();
	}

	public FIELDMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
		: base(name, row, parentRow, parentTreeRow)
	{
	    initRowCollection();
	}


	public FIELDMENUCollection(string name, Document document, IRow parentRow, bool template)
		: base(name, document, parentRow, template)
	{
	    initRowCollection();
	}

	public FIELDMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
		: base(name, document, parentRow, parentTreeRow, template)
	{
	    initRowCollection();
	}


	public FIELDMENUCollection(string name, IRow row, IRow parentRow, bool template)
		: base(name, row, parentRow, template)
	{
	    initRowCollection();
	}

	public FIELDMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
        if (registered) return;
        // A document that is not an IObjectSubscriber is skipped, but the flag is still set, so no
        // later call tries the subscription again.
        if (document is IObjectSubscriber)
        {
            ((IObjectSubscriber)document).SubScribe_RowCollection((IRowCollection)this);
        }
        registered = true;
    }

	#region properties

	public override int Version { get { return 1; } }

	protected override string getTypeNameCaption()
	{
		return SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC/0L7Qu9GP");
	}

    #endregion 

    #region Методы
    /// <summary>
    /// Returns false without touching the row for a virtual collection, a missing document or a
    /// read-only document; otherwise the base RowCollection decides.
    /// </summary>
    public override bool Remove(IRow row)
    {
        if (virtual_) return false;
        else
        if (document == null || document.ReadOnly) return false;
        else
        {
            return base.Remove(row);
        }
    }

    /// <summary>
    /// The explicit IRowCollection members forward to the typed overloads, so interface callers
    /// pass the same template, virtual, document and read-only checks.
    /// </summary>
    IRow IRowCollection.NewRow()
    {
        return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
        return NewRow(rowID);
    }

    public FIELDMENU NewRow()
    {
        // A fresh random Guid becomes the row ID; a template collection returns null before one is
        // made.
        if (isTemplate_) return null;
        return NewRow(Guid.NewGuid());
    }

	public FIELDMENU NewRow(Guid rowID)
	{
		if (isTemplate_) return null;
		if (virtual_) return null;

		if (document == null) return null;

		// Read-only is checked only outside loading, so rows can still be added while a read-only
		// document is being filled.
		if (document.DocumentStateMode != DocumentStateModeResult.loading)
		if (this.Document.ReadOnly) 
		{
			return null;
		}

		// Rows added during loading raise neither the before-event nor the new-row events.
		bool needEvents = true;
		if (document.DocumentStateMode == DocumentStateModeResult.loading)
		{ needEvents = false; }


		FIELDMENU result = new FIELDMENU(this, ParentRow, rowID);

		if (needEvents)
		{
			RowCancelArgs evntData = new RowCancelArgs(result);
			Rise_OnBeforeNewRow(this, evntData);
			// A subscriber that sets Cancel stops creation: its Reason is reported as an error,
			// the row is disposed before it is added, and the caller gets null.
			if (evntData.Cancel)
			{
				Rise_OnInformation(this, new InfoEventArg(evntData.Reason, InfoEventArg.InfoEventType.error));
				result.Dispose(); result = null; return null;
			}
		}

		// The row is marked new and then added; the new-row events are raised only after it is in
		// the collection.
		result.IsNew = true; this.Add(result);


		if (needEvents)
		{
			Rise_OnNewRow(this, new RowArgs(result));
			result.Rise_OnNewRow(result, new RowArgs(result));
		}

		return result;
	}


	#endregion 

    /// <summary>
    /// Builds a new FIELDMENU from the parent and tree rows on every read; this getter never calls
    /// Add.
    /// </summary>
    public override IRow getTemplateRow
    {
        get 
        {
            FIELDMENU result = new FIELDMENU(this, ParentRow, ParentTreeRow);
            return result;
        }
    }


    /// <summary>
    /// The typed indexers return null for a template collection; otherwise they cast the base
    /// result, and the cast throws InvalidCastException if the stored row is not a FIELDMENU.
    /// </summary>
    public new FIELDMENU this[Guid id]
	{
		get { if (isTemplate_) return null; return (FIELDMENU)base[id]; }
	}

	public new FIELDMENU this[Guid id, bool unfiltered]
	{
		get { if (isTemplate_) return null; return (FIELDMENU)base[id, unfiltered]; }
	}


	public new FIELDMENU this[int index] 
	{
		get { if (isTemplate_) return null; return (FIELDMENU)base[index]; }
	}

	public new FIELDMENU this[int index, bool unfiltered] 
	{
		get { if (isTemplate_) return null; return (FIELDMENU)base[index, unfiltered]; }
	}


	public new FIELDMENU this[string key]
	{
		get { if (isTemplate_) return null; return (FIELDMENU)base[key]; }
	}


	#region Только правила обработки коллекции, не трогать!

	#region Properties

	/// <summary>
	/// Any number of rows may be added, but they form a flat list with no child rows.
	/// </summary>
	public override bool AllowMultiRows { get { return true; } }

	public override bool AllowChildRows { get { return false; } }

	#endregion

    #region Код, обрабатывающий освобождение памяти
    /// <summary>
    /// Nothing is released for a FIELDMENU row here; the method returns true for every row.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
        return true;
    }
    #endregion
	#endregion


	#region LINQ Queryable
	public IQueryable<FIELDMENU> RowsQueryable
	{
		get
		{
			// Cast is lazy, so an element that is not a FIELDMENU throws only when the sequence is
			// enumerated.
			IEnumerable<FIELDMENU> enumerable = (IEnumerable<FIELDMENU>)Rows.Cast<FIELDMENU>();
			return enumerable?.AsQueryable();
		}
	}

    #endregion



}

}
