/*
 * Holds the STDPersonMain rows of one document, or of a parent row, as a typed row collection.
 * Every constructor ends by calling initRowCollection, which subscribes the collection to its
 * document at most once. NewRow builds rows with a Guid identifier and refuses to do so for
 * template, virtual, document-less or read-only collections. While the document is loading, it
 * skips both the read-only check and the row events. The indexers and RowsQueryable give typed
 * access to the base rows, and every indexer returns null for a template collection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;




namespace BELLERIA.BLL.Objects.STDPerson
{
    public class STDPersonMainCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration attempt, so repeated calls subscribe the collection at
        /// most once per instance.
        /// </summary>
        bool registered = false;
        public STDPersonMainCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
			initRowCollection();
        }

        public STDPersonMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            if (registered)
                return;
			// Subscription happens only when the document implements IObjectSubscriber, but
			// registered becomes true either way, so there is no later retry.
			if (document is IObjectSubscriber)
            {
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        /// <summary>
        /// Версия/типа коллекции строки
        /// 
        /// </summary>
        public override int Version
		{
            get
            {
                // A fixed version number for this collection type.
                return 1;
            }
        }
        protected override string getTypeNameCaption()
        {
			// The caption is decoded from Base64 by SystemUtils.
			return SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU="); 
        }
       public override bool Remove(IRow row)
        {
            
            // Virtual collections, a missing document and read-only documents all refuse removal
            // with false before the base is called.
            if (virtual_)
                return false;

            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {
            }

            return base.Remove(row);
        }
        /// <summary>
        /// These explicit interface members forward to the typed overloads, so callers using
        /// IRowCollection receive the same STDPersonMain rows as IRow.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        /// <summary>
        /// STDPersonMain
        /// </summary>
        /// <returns></returns>
        public STDPersonMain NewRow()
        {
            if (isTemplate_) return null;
            // Each call draws a fresh Guid as the identifier of the new row.
            return this.NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// STDPersonMain
        /// </summary>
        /// <returns></returns>
        public STDPersonMain NewRow(Guid rowID)
        {
            
            if (isTemplate_) return null;
                if (virtual_)
                    return null;

                if (document == null)
                    return null;


                // A read-only document rejects new rows only outside loading, so rows can still be
                // filled into it while it loads.
                if(document.DocumentStateMode != DocumentStateModeResult.loading 
                   && this.Document.ReadOnly)
                {
                    return null; 
                }

				bool isInterfaceCalled = true;

				// During loading, isInterfaceCalled is false, which suppresses the cancelable
				// before-event and both new-row events.
				if(document.DocumentStateMode == DocumentStateModeResult.loading )
                {
                    isInterfaceCalled = false;
                }
                STDPersonMain row = new STDPersonMain(this, this.ParentRow, rowID);
                if (isInterfaceCalled)
                {
                RowCancelArgs cancelArg = new RowCancelArgs(row);
                // A handler can set Cancel, and then its Reason is raised as an info event and the
                // row is disposed. Null is returned before the row is ever added.
                Rise_OnBeforeNewRow(this, cancelArg);
                // 20160323 добавит Resasn в отмену

                if (cancelArg.Cancel)
                {		
					Rise_OnInformation(this
						, new InfoEventArg(cancelArg.Reason, InfoEventArg.InfoEventType.info));
					// конец 20160323 
                    row.Dispose();
                    row = null;
                    return null;
                }
				}
				// IsNew is set on every row created here, loading or not, before the row is added.
				row.IsNew = true;
				
                this.Add(row);
                if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
                {
                    
                    
                }

				if(isInterfaceCalled)
				{
                    // The collection event fires first and the row's own event second, both after
                    // the row is already in the collection.
                    Rise_OnNewRow(this, new RowArgs(row));
                    row.Rise_OnNewRow(row, new RowArgs(row));

                }

				return row;
                // ========================================================
			
        }

		public override IRow getTemplateRow
		{
            get
            {
                // Each read builds a new, separate row from the parent and tree-parent rows, and
                // the shown code does not add it to the collection.
                STDPersonMain rw = new STDPersonMain(this, this.ParentRow,
                    this.ParentTreeRow);

                return rw;
            }
		}
        
		public STDPersonMain this[Guid id]
		{
			get
			{
				if(isTemplate_) return null;
				// The base lookup result is cast to STDPersonMain, so a stored row of another type
				// would throw InvalidCastException.
				return (STDPersonMain)base[id];

			}
		}
				
		public STDPersonMain this[Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				// The unfiltered flag is passed unchanged to the base lookup.
				return (STDPersonMain)base[id, unfiltered];

			}
		}

		public STDPersonMain this[int index]
		{
			get
			{
				if(isTemplate_) return null;
				return (STDPersonMain)base[index];

			}
		}
				
        public STDPersonMain this[int index, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (STDPersonMain)base[index, unfiltered];

			}
		}
				

        public STDPersonMain this[string key]
        {
            get
            {
				if(isTemplate_) return null;
                return (STDPersonMain)base[key];

            }
        }
        /// <summary>
        /// Признак разрешения множественных строк коллекции в родительской строке
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                // False means a parent row may hold at most a single row of this collection.
                return false;
            }
        }
        /// <summary>
        /// Признак разрешения ссылки на ссылочную коллекцию (у корневого элемента)
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        // 20170415  (на случай необходимости переопределения базового класса)
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {

            }
            // Always reports success, and no extra resources are freed here for any row.
            return true;
        }

		// ===========================================================
		/// <summary>
		/// Запрос к строкам коллекции
		/// </summary>
		public IQueryable<STDPersonMain> RowsQueryable
		{
			get
			{
				// The query runs in memory over the current Rows through LINQ to Objects. Cast is
				// lazy, so each row is cast only as the query enumerates it.
				return this.Rows.Cast<STDPersonMain>()?.AsQueryable();
				;
			}
			
		}
}


}
