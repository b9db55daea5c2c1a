/*
 * Holds the ROWEVENTS child rows of one parent row and is the path by which new ones are created.
 * Every constructor forwards to a RowCollection base constructor and then registers the collection
 * with its document at most once. NewRow checks the template, virtual, documentless and read-only
 * states before building a row. It lets subscribers veto the row, then adds it and raises new-row
 * events on both the collection and the row. While the document is loading, those events are
 * skipped. Indexers and RowsQueryable cast base results to ROWEVENTS, and each indexer returns
 * null on a template collection.
 */
using System;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.ComponentModel;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class ROWEVENTSCollection: RowCollection, IRowCollection 
	{ 

		/// <summary>
		/// Set once registerRowCollection has run, so repeated initialisation cannot subscribe the
		/// same collection to the document twice.
		/// </summary>
		private bool registered = false;

		public ROWEVENTSCollection(System.String name, Document document, IRow parentRow) 
			: base(name, document, parentRow )
		{
			 initRowCollection();
		}

		public ROWEVENTSCollection(System.String name, Document document, IRow parentRow, IRow parentTreeRow) 
			: base(name, document, parentRow, parentTreeRow )
		{
			 initRowCollection();
		}

        public ROWEVENTSCollection(System.String name, IRow row, IRow parentRow) 
			: base(name, row, parentRow )
        {
			 initRowCollection();
        }

        public ROWEVENTSCollection(System.String name, IRow row, IRow parentRow, IRow parentTreeRow) 
			: base(name, row, parentRow, parentTreeRow )
        {
			 initRowCollection();
        }

		public ROWEVENTSCollection(System.String name, Document document, IRow parentRow, bool template) 
			: base(name, document, parentRow, template )
		{
			 initRowCollection();
		}

		public ROWEVENTSCollection(System.String name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(name, document, parentRow, parentTreeRow, template )
		{
			 initRowCollection();
		}

        public ROWEVENTSCollection(System.String name, IRow row, IRow parentRow, bool template) 
			: base(name, row, parentRow, template )
        {
			 initRowCollection();
        }

        public ROWEVENTSCollection(System.String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(name, row, parentRow, parentTreeRow, template )
        {
			 initRowCollection();
        }

        private void initRowCollection()
        { 
         
			 registerRowCollection();
        }

		/// <summary>
		/// Subscribes only when the document implements IObjectSubscriber, but the flag is set
		/// either way, so a document without that interface is not asked again.
		/// </summary>
		private void registerRowCollection()
		{
			if(registered) return;

			// Подписка на документ
			if(document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			} 

			registered = true;
		}

        public override int Version
        {
            get { return 1; }
        }



        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0YHRgtGA0L7QutC4");
        }

        /// <summary>
        /// Refuses removal and returns false without touching the rows when the collection is
        /// virtual, has no document, or the document is read-only; otherwise the base decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
        	if(virtual_) return false;
         
        	if(document == null || document.ReadOnly)  return false;
        	
            return base.Remove(row);
        }

		/// <summary>
		/// Explicit interface members route IRowCollection callers to the typed NewRow overloads,
		/// so both kinds of caller get the same guards and events.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

        // Добавление новой строки
        public ROWEVENTS NewRow()
        {
            // A template collection never creates rows; otherwise a fresh Guid is generated and
            // the keyed overload does all remaining checks.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public ROWEVENTS NewRow(Guid rowID)
        {
            if (isTemplate_) return null;

            if (virtual_) return null;

            if (document == null) return null;

            // Read-only blocks new rows except while the document is loading, so rows can still be
            // rebuilt from stored data into a read-only document.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

       
       		 bool allowBeforeNewRow = true;
        
			 if(document.DocumentStateMode == DocumentStateModeResult.loading)
			 {
			 		// При подгрузке из БД не должно быть событий, действия не должны приводить к появлению новых объектов
					allowBeforeNewRow = false;
			 }

       

            ROWEVENTS row = new ROWEVENTS(this, ParentRow, rowID);
        

           	if (allowBeforeNewRow)
            {    
                // Subscribers may set Cancel on the args; on cancel the reason is reported as a
                // warning, the unattached row is disposed and null is returned, so callers must
                // check for null.
                RowCancelArgs rowCancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rowCancelArgs);

                if (rowCancelArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(rowCancelArgs.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;

                    return null;
                }
            }
           
			// IsNew is set before Add, and the collection-level new-row event fires before the
			// row's own event.
			row.IsNew = true;

            Add(row);

           if (allowBeforeNewRow)
           {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
           }

            return row;
        }


        /// <summary>
        /// Builds a new ROWEVENTS on every read rather than returning a cached instance.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                var ret = new ROWEVENTS(this, ParentRow, ParentTreeRow);
             
            
                return ret;
            }
        }

        // Индексированные обращения
        public ROWEVENTS this[Guid id]
        {
            get
            {
                // Like every indexer here, returns null on a template collection and otherwise
                // casts the base lookup to ROWEVENTS.
                if (isTemplate_) return null;

                return (ROWEVENTS)base[id];
            }
        }
    
        // Индексированные обращения unfiltered
        public ROWEVENTS this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;

                return (ROWEVENTS)base[id, unfiltered];
            }
        }
    
        // Индексированные обращения
        public new ROWEVENTS this[System.Int32 index]
        {
            get
            {
                if (isTemplate_) return null;

                return (ROWEVENTS)base[index];
            }
        }

        // Индексированные обращения unfiltered
        public ROWEVENTS this[System.Int32 index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;

                return (ROWEVENTS)base[index, unfiltered];
            }
        }

        // Индексированное обращение по ключу
        new public ROWEVENTS this[System.String key]
        {
            get
            {
                if (isTemplate_) return null;

				return (ROWEVENTS)base[key];
            }
        }

        /// <summary>
        /// Several rows are allowed per parent, but rows of this collection cannot have child rows.
        /// </summary>
        public override Boolean AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        public override Boolean AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports success for every row without releasing anything here.
        /// </summary>
        protected override Boolean FreeRowResources(IRow row)
        {
            return true;
        }
    
    
            public new IQueryable<ROWEVENTS> RowsQueryable
            {
                get
                {
                    // Cast is lazy, so a row that is not a ROWEVENTS only raises
                    // InvalidCastException when the query is enumerated.
                    var rows = Rows.Cast<ROWEVENTS>();
                    return rows?.AsQueryable();
                }
           }
	
	}
}
