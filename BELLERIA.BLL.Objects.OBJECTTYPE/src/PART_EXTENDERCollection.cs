/*
 * Keeps PART_EXTENDER rows for a document, building on RowCollection. Each constructor passes its
 * arguments to the matching base constructor and then calls initRowCollection. That call
 * subscribes the collection to its document once, if the document implements IObjectSubscriber.
 * NewRow creates rows. It refuses for template or virtual collections, when there is no document,
 * or when the document is read-only and not loading. Outside loading it raises a cancellable query
 * event before adding the row and notification events after. The indexers and RowsQueryable narrow
 * base lookups to PART_EXTENDER, and the indexers return null on a template collection.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using Common = BELLERIA.BLL.Common;
using BELLERIA.Common;
using System.Collections.Generic;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class PART_EXTENDERCollection :
		BELLERIA.BLL.Document.RowCollection,
		BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Set after the first pass through registerRowCollection, so the collection is subscribed
		/// to its document at most once, even if registration is reached again.
		/// </summary>
		private bool registered = false;

		/// <summary>
		/// Every constructor overload only forwards to the matching base constructor and then runs
		/// initRowCollection, so registration happens whichever overload is used.
		/// </summary>
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name,document,parentRow) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name,document,parentRow,parentTreeRow) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name,row,parentRow) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name,row,parentRow,parentTreeRow) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name,document,parentRow,template) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name,document,parentRow,parentTreeRow,template) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name,row,parentRow,template) {
			initRowCollection();
		}
		public PART_EXTENDERCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name,row,parentRow,parentTreeRow,template) {
			initRowCollection();
		}
		
		/// <summary>
		/// Common post-construction step shared by all constructors; at present it only performs
		/// event registration.
		/// </summary>
		private void initRowCollection() {
			
			
			registerRowCollection();
		}
		
		
		/// <summary>
		/// If the document does not implement IObjectSubscriber, nothing is subscribed but the flag
		/// is still set, so later calls return at once.
		/// </summary>
		private void registerRowCollection()
		{
			// Регистрация для получения внешних событий
			if (registered) return;
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)(object)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

        /// <summary>
        /// This collection type reports a fixed version of 1 to the base class.
        /// </summary>
        public override Int32 Version
        {
            get { return 1; }
        }
		protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC40Y8g0YDQsNC30LTQtdC70LA="); }

		/// <summary>
		/// Returns false without removing anything for a virtual collection, a missing document or
		/// a read-only document; otherwise the base class performs the removal.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

			if (row.IsNew) {
				#region BeforeDeleteNewRow_ManualCode
				#endregion EndBeforeDeleteNewRow_ManualCode
			}
			return base.Remove(row);
		}
		
		// Создает новое вложенное тело строки
		IRow IRowCollection.NewRow() {
			return NewRow();
		}
		// Создает новое вложенное тело строки с заданным ключом (guid)
		IRow IRowCollection.NewRow(Guid rowID) {
			return NewRow(rowID);
		}
		
		
		
		// Создает новое вложенное тело строки
		public new PART_EXTENDER NewRow() {
			// A template collection never creates rows; otherwise a fresh Guid is generated and
			// the keyed overload does the work.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		// Создает новое вложенное тело строки с заданным ключом (guid)
		public PART_EXTENDER NewRow(Guid rowID) {
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Read-only blocks new rows only outside loading, so a read-only document can still be
			// filled while it loads.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
			{
				return null;
			}
			
			// While the document is loading, neither the cancellable query nor the new-row
			// notifications are raised; rows are added silently.
			bool raiseEvent = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading) {
				raiseEvent = false;
			}
			
			
			#region BeforeNewRow_QueryEvent
        	#endregion EndBeforeNewRow_QueryEvent

			// The row is built before the query event so handlers receive the concrete row that
			// would be added.
			PART_EXTENDER row = new PART_EXTENDER(this, (BELLERIA.BLL.Document.IRow)ParentRow, rowID);
			
			
			if (raiseEvent)
			{
				RowCancelArgs CA_QueryNewRow = new RowCancelArgs((BELLERIA.BLL.Document.IRow)row);
				Rise_OnBeforeNewRow(this, CA_QueryNewRow);
				// On cancellation the Reason is reported as an information event, the unattached
				// row is disposed and null is returned, so callers must handle null.
				if (CA_QueryNewRow.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(CA_QueryNewRow.Reason, InfoEventArg.InfoEventType.info));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			
			// IsNew is set before Add, so the row already counts as new when the collection
			// receives it.
			row.IsNew = true;
			Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				#region AfterNewRow_ManualCode
			
				#endregion EndAfterNewRow_ManualCode
			}
			if (raiseEvent)
			{
				// The collection-level event fires first, then the row's own new-row event, each
				// with its own RowArgs for the same row.
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs((BELLERIA.BLL.Document.IRow)row));
				row.Rise_OnNewRow((BELLERIA.BLL.Document.IRow)row, new BELLERIA.BLL.Document.Events.RowArgs((BELLERIA.BLL.Document.IRow)row));
			}
			return row;
		}
		
		/// <summary>
		/// Each read builds a new template row from the collection's parent row and tree parent;
		/// nothing is cached, so two reads give two distinct objects.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow {
			get { 
				PART_EXTENDER tr = new PART_EXTENDER((IRowCollection)this,ParentRow,ParentTreeRow);
				return tr;
			}
		}
		
		
		// Возвращает тело неупорядоченной строки по ключу
		public new PART_EXTENDER this[System.Guid id] {
			// Like the other indexers, this returns null on a template collection and otherwise
			// casts the base result to PART_EXTENDER; the cast throws if the base returns a row of
			// another type.
			get { if (isTemplate_) return null; return (PART_EXTENDER)base[id]; }
		}
		// Возвращает тело неупорядоченной строки по ключу
		public new PART_EXTENDER this[System.Guid id, bool unfiltered] {
			get { if (isTemplate_) return null; return (PART_EXTENDER)base[id,unfiltered]; }
		}
		// Индексатор, по умолчанию. Возвращает тело строки по номеру (индексу) в коллекции
		public new PART_EXTENDER this[int index] {
			get { if (isTemplate_) return null; return (PART_EXTENDER)base[index]; }
		}
		// Индексатор, по умолчанию. Возвращает тело строки по номеру (индексу) в коллекции
		public new PART_EXTENDER this[int index, bool unfiltered] {
			get { if (isTemplate_) return null;  return (PART_EXTENDER)base[index,unfiltered]; }
		}
		// Возвращает тело строки по значению вычисляемого ключа
		public new PART_EXTENDER this[string key] {
			get { if (isTemplate_) return null; return (PART_EXTENDER)base[key]; }
		}
		
		
		// Множественные строки в коллекции
		public override bool AllowMultiRows {
			// The collection may hold many rows, but AllowChildRows below forbids nested child
			// rows.
			get { return true; }
		}
		
		// Вложенные дочерние строки
		public override bool AllowChildRows {
			get { return false; }
		}
		
		/// <summary>
		/// Returns true for every row, new or not.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			
			if (row.IsNew) {
				#region BeforeDeleteNewRow_ManualCode
				#endregion EndBeforeDeleteNewRow_ManualCode
			}
			return true;
		}


        public System.Linq.IQueryable<PART_EXTENDER> RowsQueryable
        {
            get
            {

                // Cast is lazy, so a row of another type throws only when the query is enumerated;
                // AsQueryable over an in-memory sequence runs queries as LINQ to Objects.
                return Rows.Cast<PART_EXTENDER>().AsQueryable();
            }
        }
	}
}
