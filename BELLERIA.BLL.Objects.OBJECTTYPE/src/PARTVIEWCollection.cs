/*
 * Holds the PARTVIEW rows of a document or parent row and controls how they are created, looked up
 * and removed. Each constructor forwards to the matching base constructor and then registers the
 * collection with the document once, if the document is an IObjectSubscriber. NewRow builds a row,
 * lets subscribers cancel it, adds it and raises the new-row events; while the document is loading
 * it raises no events. A template collection returns null from NewRow and from every typed
 * indexer.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using BELLERIA.BLL.Document;
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using BELLERIA.BLL.Document.Events;
	using System.ComponentModel;
	using BELLERIA.BLL.Common;
	/// <summary>
	/// Представление коллекция
	/// </summary>
	public class PARTVIEWCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first registration, so registerRowCollection subscribes this instance to
		/// the document at most once.
		/// </summary>
		bool registered = false;
		#region Constructor
		public PARTVIEWCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		
		public PARTVIEWCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PARTVIEWCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		
		public PARTVIEWCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PARTVIEWCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		
		public PARTVIEWCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public PARTVIEWCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		
		public PARTVIEWCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
				
		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Выполняет регистрацию коллекции строк документа в документе
		/// </summary>	
		private void registerRowCollection()
		{
			if (registered) return;
			// A document that does not implement IObjectSubscriber is left unsubscribed, but the
			// flag is still set, so a later call will not try again.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)(document)).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		/// <summary>
		/// Возвращает версию шаблона строки, данного класса
		/// </summary>
		public override int Version
		{
			get
			{
				return 1;
			}
		}
		#endregion //Constructor

        /* Возвращает имя типа */
        protected override string getTypeNameCaption()
        {
			// Decodes the stored Base64 caption on every call; the result is not cached.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
        }

        public override bool Remove(IRow row)
        {
			// A virtual collection, or a missing or read-only document, refuses the removal with
			// false and never reaches the base implementation.
			if (virtual_) return false;         
			if ((document == null) || (document.ReadOnly)) return false;
			
			return base.Remove(row);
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
		/// Создать новый экземпляр данных  Представление
		/// </summary>
		public PARTVIEW NewRow()
		{
			// Template collections never create rows; otherwise a fresh Guid becomes the row ID.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создать новый экземпляр данных Представление
		/// </summary>
		/// <param name="rowID">ид строки</param>
		public PARTVIEW NewRow(Guid rowID)
		{  
		
			if (isTemplate_) return null;              
			if (virtual_) return null;
			if (document == null) return null;
			// The read-only check is skipped while the document is loading, so stored rows can
			// still be rebuilt into a read-only document.
			if ((document.DocumentStateMode!=DocumentStateModeResult.loading) && (this.Document.ReadOnly))
			{
				return null;
			}
			
			bool RaiseEvent = true;
			
			// During loading no events are raised at all: neither the cancellable before-event nor
			// the two new-row notifications.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			    {
				RaiseEvent = false;
			    }
			
			PARTVIEW result = new PARTVIEW(this, ParentRow, rowID);
			if (RaiseEvent)
			{
				RowCancelArgs e = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled creation reports the handler's Reason as a warning, disposes the row
				// before it is added and returns null, so callers must check for null.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}			
			}
			// IsNew is set before Add, so the row is already marked new when the collection
			// receives it.
			result.IsNew = true;
			Add(result);
						
			if(RaiseEvent)
			{
				// The collection's event fires first and the row's own event second, both after
				// the row is in the collection.
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}

			return result;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Builds a new template row on every access, bound to both the parent row and the
				// parent tree row.
				PARTVIEW template = new PARTVIEW(this, ParentRow, ParentTreeRow);
			    return template;
			}
		}
		
		/// <summary>
		/// These typed indexers hide the base ones and cast the base result to PARTVIEW; on a
		/// template collection they return null without any lookup.
		/// </summary>
		public new PARTVIEW this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (PARTVIEW)base[id];
			}
		}
		
		public new PARTVIEW this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PARTVIEW)base[id, unfiltered];
			}
		}

		public new PARTVIEW this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (PARTVIEW)base[index];
			}
		}

		public new PARTVIEW this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PARTVIEW)base[index, unfiltered];
			}
		}
				
		public new PARTVIEW this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (PARTVIEW)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get
			{
				// Many rows are allowed, but rows in this collection cannot have child rows.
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
		/// Освободить ресурсы строки
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			// No per-row cleanup is done; true is returned for every row.
			return true;
		}         
		
		/// <summary>
		/// Коллекция
		/// </summary>
		public IQueryable<PARTVIEW> RowsQueryable
		{
			get 
			{ 
				// Cast is lazy, so an InvalidCastException would surface only when a query
				// enumerates a row that is not a PARTVIEW.
				return this.Rows.Cast<PARTVIEW>()?.AsQueryable();
			}
		}		
	}
}
