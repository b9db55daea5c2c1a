/*
 * Holds PRIVONEX_REF rows for a parent row and hands out new, looked-up or template rows typed as
 * PRIVONEX_REF. All eight constructors end in the same one-time subscription to the document,
 * guarded by a flag. NewRow(Guid) is the only method here that adds rows. The parameterless
 * overload and the IRowCollection members route through it, and it raises cancelable before-events
 * and after-events unless the document is loading. Removal and the indexers add their own guards
 * on top of the base collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Typed collection of PRIVONEX_REF rows. It registers with its document when built, and it
	/// refuses changes on template, virtual or read-only owners.
	/// </summary>
	public class PRIVONEX_REFCollection : RowCollection, IRowCollection
	{
		 /// <summary>
		 /// Set after the first registration attempt even when the document is not an
		 /// IObjectSubscriber, so a second call never subscribes again.
		 /// </summary>
		 private bool registered = false;
		 
		public PRIVONEX_REFCollection(string name, Document document, IRow parentRow)
			:base(name, document, parentRow)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, Document document, IRow parentRow, bool template)
			:base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public PRIVONEX_REFCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Shared by every constructor, so each instance tries to subscribe once, after the base
		/// constructor has run.
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		private void registerRowCollection()
		{
			if (registered) return;
			
			// Documents that do not implement IObjectSubscriber are skipped without error, and a
			// null document also fails this type test.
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
		/// Decodes the fixed literal through SystemUtils on every call; nothing is cached.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String(@"0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
		}
		
		/// <summary>
		/// Unlike NewRow, this does not check the template flag. Only a virtual collection or a
		/// missing or read-only document makes it return false without calling the base.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			
			if (document == null || document.ReadOnly)
				return false;
			
			return base.Remove(row);
		}

		/// <summary>
		/// Explicit IRowCollection members forward to the typed overloads, so callers holding the
		/// interface get the same null results on template, virtual or blocked collections.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return this.NewRow() as IRow;
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID) as IRow;
		}
		
		public PRIVONEX_REF NewRow() 
		{
			if (isTemplate_) 
				return null;
			
			return NewRow(Guid.NewGuid());
		}
		
		public PRIVONEX_REF NewRow(Guid rowID) 
		{
			if (isTemplate_) 
				return null;
			
			if (virtual_) 
				return null;

			if (document == null)
				return null;
			
			// A read-only document blocks new rows unless it is loading, where rows can still
			// be built.
			if (document.DocumentStateMode != DocumentStateModeResult.loading &&
                base.Document.ReadOnly)
                {
	                return null;
                }
		
			bool rise_events = true;
			// While loading the row is added without any before/after events, so handlers cannot
			// cancel it or react to it.
			if (document.DocumentStateMode == DocumentStateModeResult.loading) 
			{
				rise_events = false;
			}
			
			// The row is built before the before-event so handlers can inspect it; if they cancel,
			// it is disposed and never added.
			PRIVONEX_REF row = new PRIVONEX_REF(this, ParentRow, rowID);
			if (rise_events) 
			{
				RowCancelArgs ca = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, ca);
				if (ca.Cancel) 
				{
					// The cancel reason is passed on as a warning, so listeners learn why null
					// came back.
					Rise_OnInformation(this, new InfoEventArg(ca.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			// IsNew is set before Add, so the row is already marked new when the base collection
			// receives it.
			row.IsNew = true;
			base.Add(row);
			
			if (rise_events) 
			{
				// The collection's event fires first, then the row's own OnNewRow, both with the
				// same row.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			
			return row;
		}

		public override IRow getTemplateRow
		{
			get 
			{
				// Builds a fresh, unattached row on every read, using the parent tree row rather
				// than a Guid; it is never added to the collection.
				PRIVONEX_REF r = new PRIVONEX_REF(this, ParentRow, ParentTreeRow);
				return r;
			}
		}

		public PRIVONEX_REF this[Guid id]
		{
			get
			{
				// Indexers return null for a template collection; otherwise the base result is
				// cast, so a missing row stays null and a row of another type throws
				// InvalidCastException.
				if (isTemplate_) return null;
				
				return (PRIVONEX_REF)base[id];
			}
		}
		
		public PRIVONEX_REF this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				
				return (PRIVONEX_REF)base[id, unfiltered];
			}
		}

		public PRIVONEX_REF this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				
				return (PRIVONEX_REF)base[index];
			}
		}
		
		public PRIVONEX_REF this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				
				return (PRIVONEX_REF)base[index, unfiltered];
			}
		}
		
		public PRIVONEX_REF this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				
				return (PRIVONEX_REF)base[key];
			}
		}
		
		/// <summary>
		/// This collection may hold many rows, while AllowChildRows below forbids rows under them.
		/// </summary>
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
		/// No per-row cleanup is done, and true is reported for every row.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}		
		
		/// <summary>
		/// Built anew on each read. Cast is lazy, so queries run in memory over the current Rows
		/// only when enumerated, and throw if a row is not a PRIVONEX_REF.
		/// </summary>
		public IQueryable<PRIVONEX_REF> RowsQueryable => Rows.Cast<PRIVONEX_REF>().AsQueryable<PRIVONEX_REF>();
	}
}
