/*
 * Holds the FIELDMENURESTRICT rows of a document and ties their Sequence field to a document
 * numerator identified by a fixed Guid. Each constructor registers the collection with the
 * document once, if the document implements IObjectSubscriber. Outside loading, NewRow adds the
 * row, asks the numerator for a number with the "%P" pattern and stores it in Sequence;
 * cancellable and new-row events wrap this step. When a row that is still new is removed or has
 * its resources freed, its Sequence number is handed back to the same numerator. Rows created
 * while loading get no number, and rows that are not new release none.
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
public class FIELDMENURESTRICTCollection : RowCollection, IRowCollection
{
	/// <summary>
	/// Set after the first registration, so a repeated call does not subscribe the collection
	/// twice.
	/// </summary>
	private bool registered = false;

	public FIELDMENURESTRICTCollection(string name, Document document, IRow parentRow)
		: base(name, document, parentRow)
	{
	    initRowCollection();
	}

	public FIELDMENURESTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
		: base(name, document, parentRow, parentTreeRow)
	{
	    initRowCollection();
	}

	public FIELDMENURESTRICTCollection(string name, IRow row, IRow parentRow)
		: base(name, row, parentRow)
	{
	    initRowCollection();
	}

	public FIELDMENURESTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
		: base(name, row, parentRow, parentTreeRow)
	{
	    initRowCollection();
	}


	public FIELDMENURESTRICTCollection(string name, Document document, IRow parentRow, bool template)
		: base(name, document, parentRow, template)
	{
	    initRowCollection();
	}

	public FIELDMENURESTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
		: base(name, document, parentRow, parentTreeRow, template)
	{
	    initRowCollection();
	}


	public FIELDMENURESTRICTCollection(string name, IRow row, IRow parentRow, bool template)
		: base(name, row, parentRow, template)
	{
	    initRowCollection();
	}

	public FIELDMENURESTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
        // A document that is not an IObjectSubscriber is skipped, and the flag is still set, so
        // the subscription is not tried again.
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
		return SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQv9C+0LvRjw==");
	}

    #endregion 

    #region Методы
    /// <summary>
    /// Returns false for a virtual collection, a missing document or a read-only document, before
    /// any number is released.
    /// </summary>
    public override bool Remove(IRow row)
    {
        if (virtual_) return false;
        else
        if (document == null || document.ReadOnly) return false;
        else
        {
            // Only a new row gives its number back; a row that is not new keeps it. For example, a
            // new row with Sequence 12 releases 12 to the numerator and is then removed. If the
            // value does not parse as Int64, nothing is released and removal still goes ahead.
            if (row.IsNew)
            {
                Int64 n = 0;
                if (Int64.TryParse(((FIELDMENURESTRICT)row).FIELD_Sequence.FieldValue.ToString(), out n))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), n);
                }
            }

            return base.Remove(row);
        }
    }

    IRow IRowCollection.NewRow()
    {
        return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
        return NewRow(rowID);
    }

    /// <summary>
    /// A fresh random Guid becomes the row ID; a template collection returns null first.
    /// </summary>
    public FIELDMENURESTRICT NewRow()
    {
        if (isTemplate_) return null;
        return NewRow(Guid.NewGuid());
    }

	public FIELDMENURESTRICT NewRow(Guid rowID)
	{
		if (isTemplate_) return null;
		if (virtual_) return null;

		if (document == null) return null;

		// Read-only is ignored during loading, so stored rows can be added to a read-only
		// document.
		if (document.DocumentStateMode != DocumentStateModeResult.loading)
		if (this.Document.ReadOnly) 
		{
			return null;
		}

		bool needEvents = true;
		if (document.DocumentStateMode == DocumentStateModeResult.loading)
		{ needEvents = false; }


		FIELDMENURESTRICT result = new FIELDMENURESTRICT(this, ParentRow, rowID);

		if (needEvents)
		{
			RowCancelArgs evntData = new RowCancelArgs(result);
			Rise_OnBeforeNewRow(this, evntData);
			// A vetoed row is disposed before any number is requested, so it takes nothing from
			// the numerator.
			if (evntData.Cancel)
			{
				Rise_OnInformation(this, new InfoEventArg(evntData.Reason, InfoEventArg.InfoEventType.error));
				result.Dispose(); result = null; return null;
			}
		}

		result.IsNew = true; this.Add(result);

		// Numbering happens after Add and only outside loading, so loaded rows keep their stored
		// Sequence. The numerator's result is narrowed to int.
		if (document.DocumentStateMode != DocumentStateModeResult.loading)
		{
			         result.FIELD_Sequence.Value = (int)(document.Manager.NumeratorGetNewNumber(result, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), "%P"));

		}


		if (needEvents)
		{
			Rise_OnNewRow(this, new RowArgs(result));
			result.Rise_OnNewRow(result, new RowArgs(result));
		}

		return result;
	}


	#endregion 

    /// <summary>
    /// Builds a new row from the parent and tree rows on every read; it is not added and gets no
    /// number.
    /// </summary>
    public override IRow getTemplateRow
    {
        get 
        {
            FIELDMENURESTRICT result = new FIELDMENURESTRICT(this, ParentRow, ParentTreeRow);
            return result;
        }
    }


    /// <summary>
    /// The typed indexers return null for a template collection; otherwise the cast throws
    /// InvalidCastException if the stored row is of another type.
    /// </summary>
    public new FIELDMENURESTRICT this[Guid id]
	{
		get { if (isTemplate_) return null; return (FIELDMENURESTRICT)base[id]; }
	}

	public new FIELDMENURESTRICT this[Guid id, bool unfiltered]
	{
		get { if (isTemplate_) return null; return (FIELDMENURESTRICT)base[id, unfiltered]; }
	}


	public new FIELDMENURESTRICT this[int index] 
	{
		get { if (isTemplate_) return null; return (FIELDMENURESTRICT)base[index]; }
	}

	public new FIELDMENURESTRICT this[int index, bool unfiltered] 
	{
		get { if (isTemplate_) return null; return (FIELDMENURESTRICT)base[index, unfiltered]; }
	}


	public new FIELDMENURESTRICT this[string key]
	{
		get { if (isTemplate_) return null; return (FIELDMENURESTRICT)base[key]; }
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
    /// Releases a new row's number in the same way as Remove, and returns true whether or not
    /// anything was released.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
        if (row.IsNew)
        {
            Int64 n = 0;
            if (Int64.TryParse(((FIELDMENURESTRICT)row).FIELD_Sequence.FieldValue.ToString(), out n))
            {
                Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), n);
            }
        }

        return true;
    }
    #endregion
	#endregion


	#region LINQ Queryable
	public IQueryable<FIELDMENURESTRICT> RowsQueryable
	{
		get
		{
			// Cast is lazy, so an element of another type throws only when the sequence is
			// enumerated.
			IEnumerable<FIELDMENURESTRICT> enumerable = (IEnumerable<FIELDMENURESTRICT>)Rows.Cast<FIELDMENURESTRICT>();
			return enumerable?.AsQueryable();
		}
	}

    #endregion



}

}
