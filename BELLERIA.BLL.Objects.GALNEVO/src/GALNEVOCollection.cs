/*
 * Holds GALNEVO rows for a document or parent row and creates new ones. Each constructor calls
 * initRowCollection, which subscribes the collection to its document at most once, guarded by a
 * flag. NewRow checks template, virtual, document and read-only state, builds the row, raises a
 * cancellable before-event outside loading, adds the row, and then raises new-row events on the
 * collection and on the row. The collection reports that it allows a single row and no same-type
 * child rows. Its typed indexers and RowsQueryable cast the base rows to GALNEVO.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel;

#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.GALNEVO
{
	///<summary>
	/// Выгрузка в Модест - Общее
	/// Version     : 5.0.0.1
	///</summary>	
    public partial class GALNEVOCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the subscription is made at most once per collection.
		/// </summary>
		private bool registered = false;
        public GALNEVOCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public GALNEVOCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GALNEVOCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public GALNEVOCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GALNEVOCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public GALNEVOCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public GALNEVOCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public GALNEVOCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
        	registerRowCollection();
        }

        /// <summary>
        /// Регистрация на получение глобальных сообщений
        /// </summary>
        private void registerRowCollection()
        {
			if (registered) return;
			// Documents that do not implement IObjectSubscriber are skipped, yet the flag is still
			// set, so no later attempt is made.
			if (this.document is IObjectSubscriber) { ((IObjectSubscriber)(this.document)).SubScribe_RowCollection(this); }
			registered = true;
        }
		/// <summary>
		/// Version 
		/// </summary>
        public override int Version
        {
            get
            {
                // Fixed version number reported for this collection type.
                return 1;
            }
        }
        protected override string getTypeNameCaption()
        {
			// Same encoded caption literal that GALNEVO.initRow assigns to current_caption_.
			return @SystemUtils.StringFromBase64String("0K3QutGB0L/QvtGA0YIg0LIg0JzQtdC00KHRgtCw0YIgLSDQntCx0YnQtdC1");
        }
        public override bool Remove(IRow row)
        {
            // Virtual collections and missing or read-only documents refuse removal by returning
            // false; otherwise the base Remove decides.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            bool rslt = true;
			if (row.IsNew)
			{ 
			} 
            rslt = base.Remove(row);
            return rslt;
        }
        IRow IRowCollection.NewRow() { return NewRow(); }
        IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }
        public GALNEVO NewRow()
        {
            if (this.isTemplate_) return null;
            // Each call generates a fresh Guid for the new row.
            return NewRow(Guid.NewGuid());
        }
        public GALNEVO NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_ ) return null;
            if (document == null) return null;
            // Read-only documents block new rows except while loading.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) { return null; }
            bool isLoading = true;
			// While loading, rows are created silently: the cancellable before-event and
			// the new-row events are skipped.
			if (document.DocumentStateMode == DocumentStateModeResult.loading) { isLoading = false; }
            GALNEVO rslt = new GALNEVO(this, this.ParentRow, rowID);
            if (isLoading)
            {
                // The row already exists when the before-event fires. If a handler cancels, its
                // reason is raised as a warning, the row is disposed, and null is returned without
                // adding the row.
                RowCancelArgs arg = new RowCancelArgs(rslt);
                this.Rise_OnBeforeNewRow(this, arg);
                if (arg.Cancel)
                {
                    this.Rise_OnInformation(this, new InfoEventArg(arg.Reason, InfoEventArg.InfoEventType.warning));
                    rslt.Dispose();
                    rslt = null;
                    return null;
                }
            }
            
            // The row is marked new and added before the new-row events fire, so handlers already
            // see it in the collection.
            rslt.IsNew = true;
            
            this.Add(rslt);
            
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{	
			}
            if (isLoading) 
			{ 
				// Collection-level handlers are raised before the row's own handlers.
				this.Rise_OnNewRow(this, new RowArgs(rslt));
				rslt.Rise_OnNewRow(rslt, new RowArgs(rslt));
			}
            return rslt;
        }
        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new row attached to this collection's parents; that row is
                // not added to the collection.
                GALNEVO rslt = new GALNEVO(this, this.ParentRow, this.ParentTreeRow);
                return rslt;
            }
        }
        /// <summary>
        /// Every typed indexer returns null on template collections and otherwise casts the base
        /// lookup to GALNEVO.
        /// </summary>
        public GALNEVO this[Guid id] { get { if (isTemplate_) return null; else return (GALNEVO)(base[id]); } }
        public GALNEVO this[Guid id, bool unfiltered] { get { if (isTemplate_) return null; else return (GALNEVO)(base[id, unfiltered]); } }
        public GALNEVO this[int index] { get { if (isTemplate_) return null; else return (GALNEVO)(base[index]); } }
        public GALNEVO this[int index, bool unfiltered] { get { if (isTemplate_) return null; else return (GALNEVO)(base[index, unfiltered]); } }
        public GALNEVO this[string key] { get { if (isTemplate_) return null; else return (GALNEVO)(base[key]); } }
        /// <summary>
        /// Указывает может ли коллекция содержать несколько строк.
        /// false - коллекция может содержать только одну строку. (можно использовать)
        /// true - коллекция может содержать любое число строк. (можно использовать)
        /// </summary>
        public override bool AllowMultiRows { get { return false; } }
        /// <summary>
        /// Указывает может ли строка иметь дочерних потомков того же типа.
        /// false - строка не может иметь дочерних потомков того же типа. (можно использовать)
        /// 		Колонка ParentRow для этого типа строки недоступна.
        /// true - строка может иметь дочерних потомков того же типа.
        /// 		Колонка ParentRow для этого типа строки доступна.
        /// </summary>
        public override bool AllowChildRows { get { return false; } }
		/// <summary>
		/// Reports success for every row without freeing anything.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}
		
		/// <summary>
		/// Возвращает IQueryable для текущей таблицы
		/// </summary>
		public System.Linq.IQueryable<GALNEVO> RowsQueryable
		{
			// Each row is cast to GALNEVO, so enumerating the query throws if the collection holds
			// another row type.
			get { return this.Rows.Cast<GALNEVO>()?.AsQueryable(); }
		}
	}
}
