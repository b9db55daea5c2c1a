/*
 * Holds FilterField rows that belong to one parent row, as a typed layer over RowCollection. Every
 * constructor hands its arguments to the base and then subscribes the collection with the
 * document, once, if the document implements IObjectSubscriber. NewRow creates a row with a fresh
 * or given Guid. It refuses template, virtual, document-less and read-only collections, raises the
 * before/after events only when the document is not loading, and adds the row. The indexers and
 * Remove add template or read-only guards, then delegate to the base and cast the result to
 * FilterField.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document.Events;
using System.Linq;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDFilter
{
   public class FilterFieldCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first subscription, so a repeated registerRowCollection call does not
		/// subscribe this instance with the document a second time.
		/// </summary>
		private bool registered = false;

		public FilterFieldCollection (string name, Document document, IRow parentRow) : base ( name, document , parentRow)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, Document document, IRow parentRow, IRow parentTreeRow) : base ( name, document , parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, IRow row, IRow parentRow) : base ( name, row , parentRow)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, IRow row, IRow parentRow, IRow parentTreeRow) : base ( name, row , parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, Document document, IRow parentRow, bool template) : base ( name, document , parentRow, template)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base ( name, document , parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, IRow row, IRow parentRow, bool template) : base ( name, row , parentRow, template)
		{
			initRowCollection();
		}

		public FilterFieldCollection (string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base ( name, row , parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}


		private void initRowCollection()
		{
		  registerRowCollection();
		}

		private void registerRowCollection()
		{
		  // Returning early keeps the document from holding duplicate subscriptions for the same
		  // collection.
		  if (registered) return;
		    /*MLSTART*/
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);

		  registered = true;
		}

		public override int Version
		{
		  get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			// The collection's type caption is decoded from Base64 on every call rather than
			// cached.
			return SystemUtils.StringFromBase64String("0J/QvtC70LUg0YTQuNC70YzRgtGA0LA=");
		}

		//Удаление строки из коллекции
		public override bool Remove(IRow row)
		{
			/*MLSTART*/
			if (this.virtual_) return false;
			// Removal returns false for virtual collections, for a missing document and for a
			// read-only one; unlike NewRow, there is no exception for the loading state.
			if (this.document == null || this.document.ReadOnly) return false;
			/*MLEND*/

			return base.Remove(row);
		}

		/// <summary>
		/// The explicit interface members forward to the typed NewRow overloads, so IRowCollection
		/// callers get null in the same cases.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
		    return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
		    return NewRow(rowID);
		}

		/// <summary>
		/// Добавляет новую строку в коллекцию строк "Поле фильтров".
		/// </summary>
		/// <returns>При успешном добавлении новой строки, метод возвращает экземпляр класса FilterField, иначе будет возвращено значение Null.</returns>
		public FilterField NewRow()
		{
			// A fresh Guid is used per call; template collections return null before one is
			// generated.
			if (this.isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}

		/// <summary>
		/// Добавляет новую строку в коллекцию "Поле фильтров", с заранее объявленным идентификатором строки
		/// </summary>
		/// <param name="rowID">Уникальный идентификатор добавляемой строки</param>
		/// <returns>При успешном добавлении новой строки, метод возвращает экземпляр класса FilterField, 
		/// иначе будет возвращено значение Null.</returns>
		public FilterField NewRow(Guid rowID)
		{
			/*MLSTART*/
			if (this.isTemplate_) return null;
			if (this.virtual_) return null;
			if (this.document == null) return null;
			// The read-only check applies only outside the loading state, so a read-only document
			// still accepts rows while DocumentStateMode is loading.
			if (
			  this.document.DocumentStateMode != DocumentStateModeResult.loading 
			  && base.Document.ReadOnly)
			{
				return null;
			}
			/*MLEND*/
			bool fire_events = true;
		    /*MLSTART*/
			if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				// While loading, OnBeforeNewRow is not raised (so nothing can cancel the row) and
				// OnNewRow is not raised either.
				fire_events = false;
			}
			else
			{
				fire_events = true;
			}

			FilterField newrow = new FilterField(this, this.ParentRow, rowID);

			if (fire_events)
			{
			   // A handler may set Cancel and Reason; the reason is then reported as a warning,
			   // the row, which was never added, is disposed, and null is returned.
			   RowCancelArgs e = new RowCancelArgs(newrow);
			   this.Rise_OnBeforeNewRow(this, e);
			   if (e.Cancel)
			   {
				   this.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
				   newrow.Dispose();
				   newrow = null;
				   return null;
			   }
			}

			// The row is marked new before Add, so it is already flagged when it enters the
			// collection.
			newrow.IsNew = true;
			this.Add(newrow);
			/*MLEND*/

			if (fire_events)
			{
				// Both events fire after Add: the collection's event first, then the row's own
				// event.
				this.Rise_OnNewRow(this, new RowArgs(newrow));
				newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}

			return newrow;
		}

		/// <summary>
		/// Получает шаблонную строку коллекции "Поле фильтров".
		/// </summary>
		/// <returns>Вернет экземпляр класса FilterField.</returns>
		public override IRow getTemplateRow
		{
		  /*MLSTART*/
		  get {
			  // Each read builds a new detached FilterField from the parent and tree rows; it is
			  // never added to the collection.
			  FilterField result = new FilterField(this, this.ParentRow, this.ParentTreeRow);
			  return result;
		  }
		  /*MLEND*/
		}

		public FilterField this[Guid id]
		{
			get{
				/*MLSTART*/
				if (this.isTemplate_) return null;
				// The base returns IRow; the cast throws InvalidCastException if a stored row is
				// not a FilterField, while a null result stays null.
				return (FilterField)base[id];
				/*MLEND*/
			}
		}

		public FilterField this[Guid id, bool unfiltered]
		{
			get{
				/*MLSTART*/
				if (this.isTemplate_) return null;
				return (FilterField)base[id, unfiltered];
				/*MLEND*/
			}
		}

		public FilterField this[int index]
		{
			get {
				/*MLSTART*/
				if (this.isTemplate_) return null;
				return (FilterField)base[index];
				/*MLEND*/
			}
		}

		public FilterField this[int index, bool unfiltered]
		{
			get {
				/*MLSTART*/
				if (this.isTemplate_) return null;
				return (FilterField)base[index, unfiltered];
				/*MLEND*/
			}
		}

		public FilterField this[string key]
		{
			get {
				/*MLSTART*/
				if (this.isTemplate_) return null;
				return (FilterField)base[key];
				/*MLEND*/
			}
		}

		public override bool AllowMultiRows { 
		  get { return true; } 
		}

		public override bool AllowChildRows { 
		  get { return false; } 
		}

		//Освобождение ресурсов, занимаемых удаляемой строкой
		protected override bool FreeRowResources(IRow row)
		{
			// No per-row cleanup is done; removal always treats resource release as successful.
			return true;
		}

		public IQueryable<FilterField> RowsQueryable
		{
			get
			{
				/*MLSTART*/
				IEnumerable<FilterField> rows = this.Rows.Cast<FilterField>();
				// Cast is lazy, so a row of another type throws only when the query is enumerated.
				return rows == null ? null : rows.AsQueryable<FilterField>();
				/*MLEND*/
			}
		}
	}
}
