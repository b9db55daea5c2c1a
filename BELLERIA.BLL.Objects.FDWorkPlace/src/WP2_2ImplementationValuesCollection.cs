/*
 * Holds this value list's rows inside a document and hands them out as typed rows. Each
 * constructor forwards to a base constructor, then subscribes the collection to the document at
 * most once, if the document implements IObjectSubscriber. NewRow creates a row, lets listeners
 * cancel it, adds it and numbers it. Remove and FreeRowResources give a new row's sequence number
 * back to the document manager's numerator, under the same identifier that NewRow used to draw it.
 * The typed indexers and RowsQueryable cast base rows to WP2_2ImplementationValues, and the
 * indexers return null in template collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
	public class WP2_2ImplementationValuesCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so that a collection subscribes to its document only once.
		/// </summary>
		private bool registered = false;
		public WP2_2ImplementationValuesCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public WP2_2ImplementationValuesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public WP2_2ImplementationValuesCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public WP2_2ImplementationValuesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public WP2_2ImplementationValuesCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public WP2_2ImplementationValuesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public WP2_2ImplementationValuesCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		                
		public WP2_2ImplementationValuesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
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
		
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INC30L3QsNGH0LXQvdC40Lk=");
		}
		
		/// <summary>
		/// Virtual collections refuse removal, as do collections with no document or a read-only
		/// one. For a row still marked new, a Sequence value that parses as a number is released
		/// before the base removes the row; a new row numbered 42 gives 42 back.
		/// </summary>
		public override bool Remove(IRow row)
		{
		    if (virtual_)
		    return false;
			if (document == null || document.ReadOnly)
				return false;
			if(row.IsNew)
			{
				long InvalidNumber;
				if(long.TryParse(((row as WP2_2ImplementationValues).FIELD_Sequence).FieldValue.ToString(), out InvalidNumber))
				{
					Document.Manager.NumeratorReleaseNumber(row, new System.Guid("5ed05eee-814b-465a-ab53-da3470278e4c"), InvalidNumber);
				}
			}
			return base.Remove(row);
		}
		
		/// <summary>
		/// The interface versions forward to the typed NewRow methods.
		/// </summary>
		IRow IRowCollection.NewRow()
        {
			return NewRow();
        }

        IRow IRowCollection.NewRow(System.Guid rowID)
        {
			return NewRow(rowID);
        }
		/// <summary>
		/// A fresh random GUID becomes the row ID.
		/// </summary>
		public WP2_2ImplementationValues NewRow()
        {
            if(isTemplate_)
			return null;
			return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null for template, virtual or document-less collections. It also returns null
        /// for a read-only document unless that document is loading. During loading, no events are
        /// raised and no sequence number is drawn.
        /// </summary>
        public WP2_2ImplementationValues NewRow(System.Guid rowID)
        {
            if(isTemplate_)
			return null;
		    if(virtual_)
            {
                return null;
            }
            if(document == null)
            {
                return null;
            }
			if(document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				if (Document.ReadOnly)
				{
					return null;
				}
			}
			bool rise_events = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				rise_events = false;
			}
			WP2_2ImplementationValues result = new WP2_2ImplementationValues(this, ParentRow, rowID);
			if(rise_events)
			{
				// A before-new-row handler can cancel the new row. Its reason is reported as an
				// error event, and the row, not yet added, is disposed.
				RowCancelArgs RowCancelArgs_ = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, RowCancelArgs_);
				if (RowCancelArgs_.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(RowCancelArgs_.Reason, InfoEventArg.InfoEventType.error));
					result.Dispose();
					result = null;
					return null;
				}
			}
			// Numbering happens after Add, and the numerator's result is narrowed to int for the
			// Sequence field.
			result.IsNew = true;
			Add(result);
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
				result.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(result, new System.Guid("5ed05eee-814b-465a-ab53-da3470278e4c"), @"%P");
			}
			if(rise_events)
			{
				// Listeners are notified on the collection first, then on the new row itself.
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			return result;
		}
		/// <summary>
		/// Each read builds a fresh row through the parent-tree constructor, which sets neither
		/// isNew nor an ID.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				WP2_2ImplementationValues newRow = new WP2_2ImplementationValues(this, ParentRow, ParentTreeRow);
					return newRow;
			}
		}
		/// <summary>
		/// Each indexer returns null in a template collection and otherwise casts the base lookup
		/// to the row type.
		/// </summary>
		public new WP2_2ImplementationValues this[System.Guid id]
		{
		    get
            {
                if(isTemplate_)
                return null;
			    return (WP2_2ImplementationValues)base[id];
            }
		}
		public new WP2_2ImplementationValues this[System.Guid id, bool unfiltered]
		{
		    get
            {
                if(isTemplate_)
                return null;
			    return (WP2_2ImplementationValues)base[id, unfiltered];
            }
		}
		public new WP2_2ImplementationValues this[int index]
		{
		    get
            {
                if(isTemplate_)
                return null;
			    return (WP2_2ImplementationValues)base[index];
            }
		}
		public new WP2_2ImplementationValues this[int index, bool unfiltered]
		{
		    get
            {
                if(isTemplate_)
                return null;
			    return (WP2_2ImplementationValues)base[index, unfiltered];
            }
		}
		
		public new WP2_2ImplementationValues this[string key]
		{
		    get
            {
                if(isTemplate_)
                return null;
			    return (WP2_2ImplementationValues)base[key];
            }
		}
		
		// Определяет, может ли коллекция содержат более одной строки.
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}
		
		// Указывает, может ли коллекция содержать строки, которые является иерархическими (являются оборажением дерева коллекций). Имеет смысл для типов Table и Document
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Releases a new row's Sequence number the same way Remove does, and always reports
		/// success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			// Здесь освобождать все ресурсы, выделенные для строки, не освобождаемой сборщиком мусора
			if (row.IsNew)
			{
				long InvalidNumber;
				if (long.TryParse(((row as WP2_2ImplementationValues).FIELD_Sequence).FieldValue.ToString(), out InvalidNumber))
				{
					Document.Manager.NumeratorReleaseNumber(row, new System.Guid("5ed05eee-814b-465a-ab53-da3470278e4c"), InvalidNumber);
				}
			}
			return true;
		}
		/// <summary>
		/// Exposes the in-memory Rows to LINQ. The cast runs when the query is enumerated, so any
		/// row of another type would fail at that point.
		/// </summary>
		public System.Linq.IQueryable<WP2_2ImplementationValues> RowsQueryable
		{
			get
			{
				return Rows.Cast<WP2_2ImplementationValues>().AsQueryable();
			}
		}		
		
	}
}
