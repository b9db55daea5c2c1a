/*
 * Holds FDApplication rows for a document or parent row and creates new ones. Each constructor
 * forwards to a base RowCollection overload, then registers the collection once with its document
 * if the document accepts subscriptions. NewRow first checks template, virtual, document and
 * read-only state. It then builds a row with a given or random Guid and lets before-new-row
 * handlers cancel it. If not cancelled, it adds the row and raises the new-row events, skipping
 * all events while the document loads. The indexers cast the base lookups to FDApplication and
 * return null on template collections.
 */
#pragma warning disable 108
#pragma warning disable 114

using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document.Events;
using System.Data;
using BELLERIA.Constants;
using System.ComponentModel;

using Objects_Document = BELLERIA.BLL.Document;


namespace BELLERIA.BLL.Objects.FDApplication
{
    public class FDApplicationCollection : RowCollection, IRowCollection
    {        

		

        /// <summary>
        /// Every constructor ends in initRowCollection, so subscription happens only after the base
        /// constructor has set up the document.
        /// </summary>
        public FDApplicationCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
		
		public FDApplicationCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDApplicationCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }
		
		public FDApplicationCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDApplicationCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
		
		public FDApplicationCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDApplicationCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
		
		public FDApplicationCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Guards registerRowCollection so the subscription is made at most once per instance.
        /// </summary>
        private bool registered = false; //!!нужно


        private void initRowCollection()
        {
            registerRowCollection();
        }

		
		private void registerRowCollection()
        {
            if (registered)
                return;


            // Uses the document field. A collection whose document does not implement
            // IObjectSubscriber is still marked registered, without subscribing.
            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

		public override int Version
        {
            get { return 1; }
        }

        protected override string getTypeNameCaption()
        {
            // The caption is decoded from a Base64 literal, the same one FDApplication uses for
            // its current caption.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
        }

      
		
        // удяляет запись в кэше
        public override bool Remove(IRow row)
        {
            // Removal is refused, returning false, for virtual collections and for missing or
            // read-only documents; otherwise the base decides.
            if (virtual_)
                return false;

			if (document == null || document.ReadOnly)
				return false;

            return base.Remove(row);
        }


        /// <summary>
        /// Добавляет новую запись в коллекцию
        /// !! без заапись в базу
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Добавляет новую запись в коллекцию
        /// !! без заапись в базу
        /// </summary>
        /// <returns></returns>
        public FDApplication NewRow()
        {
            // Template collections produce no row; otherwise a new random Guid is passed to
            // NewRow(Guid).
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }



        /// <summary>
        /// Добавляет новую запись в коллекцию
        /// !! без заапись в базу
        /// </summary>
        /// <returns></returns>
        public FDApplication NewRow(Guid rowID)
        {
            // Returns null for template or virtual collections and when there is no document.
            if (isTemplate_)
                return null;
            
            if (virtual_)
                return null;

            if (document == null)
                return null;

            // A read-only document refuses new rows except while it is loading, so loading can
            // still fill it.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }


            // While the document is loading, no events fire, so handlers cannot cancel or observe
            // rows being read in.
            bool raise_event = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raise_event = false;
            }

            // This constructor marks the row new and writes rowID into its ID before any handler
            // sees the row.
            FDApplication row = new FDApplication(this, ParentRow,rowID);

			if (raise_event)
			{
                RowCancelArgs aa = new RowCancelArgs(row);

                // A handler that sets Cancel aborts creation: its Reason is raised as a warning,
                // the row is disposed, and null is returned without adding the row.
                Rise_OnBeforeNewRow(this, aa);
                if (aa.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(aa.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
			}

            // The row is added only after passing the cancel check; the new-row event then fires
            // on the collection first and on the row second.
            row.IsNew = true;
            Add(row);
			
			if (raise_event)
			{
            	Rise_OnNewRow(this, new RowArgs(row));
            	row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
        }
		

		public override IRow getTemplateRow
		{
			get
			{
				// Each read constructs a fresh row with this collection as parent; this getter
				// does not keep it.
				FDApplication row = new BELLERIA.BLL.Objects.FDApplication.FDApplication(this, ParentRow, ParentTreeRow);
				return row;
			}
		}
		
        /// <summary>
        /// Typed indexers: each returns null on a template collection and otherwise casts the base
        /// lookup to FDApplication, so a stored row of another type throws.
        /// </summary>
        public FDApplication this[Guid id]
        {
			get
			{
            	if (isTemplate_)
               		return null;
					
				return (FDApplication)base[id];
			}
        }

        public FDApplication this[Guid id, bool unfiltered]
        {
			get
			{
	            if (isTemplate_)
	                return null;
					
				return (FDApplication)base[id,unfiltered];
			}
        }

        public FDApplication this[int index]
        {
            get
            {
            	if (isTemplate_)
               		return null;

				return (FDApplication)base[index];
            }
        }

        public FDApplication this[int index, bool unfiltered]
        {
            get
            {
				if (isTemplate_)
	                return null;
					
				return (FDApplication)base[index,unfiltered];
			}
        }
		
		 /// <summary>
        /// возвращает значение строки по порядковому номеру
        /// возможно несколько значений разделенных через ";"
        /// для сложного индекса
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public FDApplication this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (FDApplication)base[key];
            }
        }

		/// <summary>
		/// Both capability flags are false for this collection type.
		/// </summary>
		public override bool AllowMultiRows
        {
            get { return false; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Reports success without releasing anything.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }
		
		public IQueryable<FDApplication> RowsQueryable
		{
			get
			{
				// Casts every base row to FDApplication, so a row of another type makes
				// enumeration throw; the result queries the live rows in memory.
				var source = base.Rows.Cast<FDApplication>().AsQueryable();
            	return source;
			}
		}
    }
}
