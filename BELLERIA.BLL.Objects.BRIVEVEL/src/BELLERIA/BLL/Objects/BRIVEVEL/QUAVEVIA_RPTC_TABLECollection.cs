/*
 * Holds a collection of QUAVEVIA_RPTC_TABLE rows. Every constructor funnels into
 * initRowCollection, which subscribes the collection to its document at most once. NewRow creates
 * rows with a given or fresh ID and raises before and after events unless the document is loading.
 * The typed indexers cast the base results and return null for template collections, and Remove
 * refuses changes to virtual collections and read-only documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// Коллекция строк: Таблица отчета
	/// </summary>
	public class QUAVEVIA_RPTC_TABLECollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
        /// <summary>
        /// Guards registerRowCollection so that the subscription happens at most once per instance.
        /// </summary>
        bool registered = false;
		#region collection constructors

		
		public QUAVEVIA_RPTC_TABLECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_TABLECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
#region init

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				(document as IObjectSubscriber).SubScribe_RowCollection(this);
			}
			// The flag is set even when the document is not a subscriber, so no later call retries
			// the subscription.
			registered = true;
		}
#endregion init
		
		#endregion collection constructors

		#region IRowCollection

        public override int Version
        {
            get
            {
                return 1;
            }
        }

        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String(@"0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtCw");
        }

		/// <summary>
		/// Returns false for a virtual collection, a missing document or a read-only document. The
		/// IsNew branch is empty, so new rows go straight to base.Remove; row must not be null.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;

			if (document == null || document.ReadOnly) return false;

			if (row.IsNew)
			{
				// что делать для новых элементов коллекции.


			}
			return base.Remove(row);
		}
		
		/// <summary>
		/// Always reports success; the IsNew branch does nothing.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
				//что делать для удаленный элементов коллекции.
			}

			return true;
		}
		#endregion IRowCollection

		#region Methods
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

			/// <summary>
			/// Generates a fresh Guid and defers every other check to NewRow(Guid).
			/// </summary>
			public Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE NewRow()
			{
				if (isTemplate_) return null;
				return NewRow(Guid.NewGuid());
			}

			/// <summary>
			/// Returns null for a template collection, a virtual collection, a missing document, or
			/// a read-only document outside loading.
			/// </summary>
			public Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE NewRow(Guid rowID)
			{
				if (isTemplate_) return null;
				if (virtual_) return null;
				if (document == null) return null;
				// While loading rows can be added even to a read-only document, and no events are
				// raised.
				if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
				{
					// документ доступен только для чтения - разрешить добавлять строки нельзя
					return null;
				}

				bool raise_events = true;
				if (document.DocumentStateMode == DocumentStateModeResult.loading)
				{
					raise_events = false;
				}

			// This uses the IDnew constructor, so the row already carries rowID and isNew before
			// any event sees it.
			Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE newrow = new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE(this, base.ParentRow, rowID);

			if (raise_events)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(newrow);
				base.Rise_OnBeforeNewRow(this, e);
				// On cancel, the reason is reported as an info event and the row is disposed; it
				// is never added, and null is returned.
				if (e.Cancel)
				{
					base.Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));
					 newrow.Dispose();
					 newrow = null; return null;
				}
			}

				newrow.IsNew = true;

				// The row is added before the after events are raised, so their handlers can find
				// it in the collection.
				this.Add(newrow);
				if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
				{
				}

				if (raise_events)
				{
		 
			 		// The collection-level event is raised first, then the row's own event.
			 		base.Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newrow));
					newrow.Rise_OnNewRow(newrow, new BELLERIA.BLL.Document.Events.RowArgs(newrow));
				}
				return newrow;
			}

		#endregion Methods


		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
			// Each read builds a new row with the three-argument constructor, which passes no
			// template flag; the row is not added to the collection.
			Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE newrow = new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE(this, base.ParentRow, base.ParentTreeRow);
			return newrow;
		 	}
		}
		public new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE this[Guid id]  // индексатор по ID
		{
			get
			{
				if (isTemplate_) return null;
				// The cast throws InvalidCastException if the base returns a row of another type;
				// all five indexers follow this pattern.
				return (Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)base[id];
			}
		}	
		
		public new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE this[Guid id, bool unfiltered]  // индексатор по ID
		{
			get
			{
				if (isTemplate_) return null;
				return (Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)base[id,unfiltered];
			}
		}

		public new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE this[int index]  // индексатор по Индексу
		{
			get
			{
				if (isTemplate_) return null;
				return (Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)base[index];
			}
		}

		public new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE this[int index, bool unfiltered]  // индексатор по Индексу
		{
			get
			{
				if (isTemplate_) return null;
				return (Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)base[index,unfiltered];
			}
		}

		public new Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE this[string key] // индексатор по Ключу
		{
			get
			{
				if (isTemplate_) return null;
				return (Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)base[key];
			}
		}
		#region Свойства

		/// <summary>
		/// AllowMultiRows is true and AllowChildRows is false, so the collection holds many rows
		/// but no hierarchy.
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
		#endregion Свойства

		#region Queryable Extensions
		/// <summary>
		/// Возвращает коллекцию строк, как IQueryable
		/// </summary>
		public IQueryable<Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE> RowsQueryable
		{
			get
			{
				// Returns an IQueryable over in-memory rows, so queries run as LINQ to Objects; a
				// row of the wrong type fails only when the query is enumerated.
				return base.Rows.Cast<Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE>()?.AsQueryable();
			}
		}
		#endregion
	}
}
