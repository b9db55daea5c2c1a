/*
 * Keeps the QUAVEVIA_RPTC_PIECE rows that belong to one parent row and hands them out typed. Every
 * constructor ends in initRowCollection, which subscribes the collection to its document once,
 * when the document implements IObjectSubscriber. NewRow checks the template, virtual, document
 * and read-only state, builds the row, and fires the cancellable before-event and the after-events
 * unless the document is loading. The indexers and RowsQueryable cast the base lookups to the row
 * type. Remove refuses virtual collections and documents that are absent or read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.BRIVEVEL;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	public class QUAVEVIA_RPTC_PIECECollection : RowCollection, IRowCollection
	{
		
		public QUAVEVIA_RPTC_PIECECollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
	
		public QUAVEVIA_RPTC_PIECECollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
	
		public QUAVEVIA_RPTC_PIECECollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_PIECECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_PIECECollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_PIECECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_PIECECollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public QUAVEVIA_RPTC_PIECECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		/// <summary>
		/// Guards registerRowCollection so that a second call on the same instance does not
		/// subscribe the collection twice.
		/// </summary>
		private bool registered = false;
		
		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered)
				return;
		
			// A document that does not implement IObjectSubscriber is skipped, but registered
			// still becomes true below, so no later call tries again.
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				(document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		/// <summary>
		/// Версия коллекции строк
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
			// Must stay in step with the row caption set in QUAVEVIA_RPTC_PIECE.initRow.
			return SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA==");
		}

		#region Перегружаем base-методы Row-коллекции
		/// <summary>
		/// Удаляет указанную строку. Нельзя удалить выбранную строку
		/// </summary>
		/// <param name="row">Строка, которую требуется удалить</param>
		/// <returns>Успешность операции</returns>
		public override bool Remove(IRow row)
		{
			// Failure is reported as false rather than an exception, and base.Remove runs only
			// when the collection is real and the document is present and writable.
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			return base.Remove(row);
		}
		#endregion

		#region Реализация класса коллекции строк
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// A template collection returns null before any Guid is drawn, so callers must check the
		/// result.
		/// </summary>
		public QUAVEVIA_RPTC_PIECE NewRow()
		{
			if (isTemplate_)
				return null;
			return NewRow(System.Guid.NewGuid()); 
		}

		public QUAVEVIA_RPTC_PIECE NewRow(System.Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			// With no document, no row is created and null comes back.
			if (document == null)
				return null;
			// Read-only blocks row creation only for documents that are not loading; a loading
			// document always accepts rows.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				if (Document.ReadOnly)
					return null;

			bool rise_before_event = true;
			// While loading, no before or after events fire, so handlers cannot cancel or
			// react to rows rebuilt from storage.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
				rise_before_event = false;
			// The Guid constructor sets the ID and marks the row new, but the row is not yet in
			// the collection, so before-handlers see it detached.
			QUAVEVIA_RPTC_PIECE row = new QUAVEVIA_RPTC_PIECE(this, ParentRow, rowID);
			if (rise_before_event)
			{
				
				#region Rise_OnBeforeNewRow
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// On cancel, the handler's Reason is raised as a warning and the row is disposed;
				// nothing has been added, so null is the only trace.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
				#endregion
			}
			row.IsNew = true;
			this.Add(row);

			if (rise_before_event)
			{
				#region OnNewRow
				// The collection event fires before the row's own event, and both fire after Add,
				// so handlers already find the row in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
				#endregion
			}
			return row;
		}

		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// Each access builds a new row from the three-argument constructor and does not
				// add it to the collection.
				var row = new BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		new public QUAVEVIA_RPTC_PIECE this[System.Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;
				// A null from the base lookup stays null through the cast; a row of another type
				// would throw InvalidCastException.
				return (QUAVEVIA_RPTC_PIECE)base[id];
			}
		}

		new public QUAVEVIA_RPTC_PIECE this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				// The unfiltered flag is passed through unchanged to the base lookup.
				return (QUAVEVIA_RPTC_PIECE)base[id, unfiltered];
			}
		}

		new public QUAVEVIA_RPTC_PIECE this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (QUAVEVIA_RPTC_PIECE)base[index];
			}
		}

		new public QUAVEVIA_RPTC_PIECE this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (QUAVEVIA_RPTC_PIECE)base[index, unfiltered];
			}
		}

		new public QUAVEVIA_RPTC_PIECE this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (QUAVEVIA_RPTC_PIECE)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get { return true; }
		}

		public override bool AllowChildRows
		{
			get { return false; }
		}

		/// <summary>
		/// Освобождаем ресурсы строки при ее удалении.
		/// </summary>
		/// <param name="row">Строка, для которой освобождаются ресурсы</param>
		/// <returns>Результат выполнения операции удаления строки</returns>
		protected override bool FreeRowResources(IRow row)
		{
			// Releases nothing for the row and always reports success.
			return true;
		}

		
		public IQueryable<QUAVEVIA_RPTC_PIECE> RowsQueryable
		{
			// Cast is lazy, so a row of another type throws only while the query is enumerated;
			// AsQueryable over a list runs the query in memory.
			get { return Rows.Cast<QUAVEVIA_RPTC_PIECE>().AsQueryable(); }
		}

		#endregion PieceCollection

	}

}
