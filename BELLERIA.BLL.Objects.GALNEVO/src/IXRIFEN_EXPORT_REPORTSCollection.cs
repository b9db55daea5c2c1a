using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.GALNEVO.Resources;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// Класс описывает коллекцию строк типа "Отчиты для выгрузки"
    /// </summary>
	public class IXRIFEN_EXPORT_REPORTSCollection : RowCollection, IRowCollection
	{		
		/// <summary>
		/// Guards against subscribing the collection to the document more than once, since
		/// registerRowCollection is reached from every constructor.
		/// </summary>
		bool registered = false;

		public IXRIFEN_EXPORT_REPORTSCollection(string name,Document document,IRow parentRow)
			: base(name, document, parentRow )
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name,Document document,IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow )
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow )
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow )
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name,Document document,IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name,Document document,IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public IXRIFEN_EXPORT_REPORTSCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow , bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Every constructor funnels through here, so any per-collection setup added later runs
		/// once for each creation path.
		/// </summary>
		void initRowCollection()
		{
			registerRowCollection();

		}

		void registerRowCollection()
		{
			if ( registered) return;

            // Subscription happens only when the document implements IObjectSubscriber; otherwise
            // the collection stays unregistered with the document but the flag is still set, so it
            // is not retried.
            if (this.document is IObjectSubscriber) { ((IObjectSubscriber)(this.document)).SubScribe_RowCollection(this); }
            registered = true; 
		}

	    /// <summary>
	    /// Версия коллекции строк
	    /// </summary>
		public override int Version { get { return 1; } }

		/// <summary>
		/// The caption is kept as a Base64-encoded UTF-8 string and decoded on each call.
		/// </summary>
		protected override string getTypeNameCaption( )
		{ 
			return SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgtGLINC00LvRjyDQstGL0LPRgNGD0LfQutC4ICjQktGB0LUp");
		}

        /// <summary>
        /// Удяет строку
        /// </summary>
        /// <param name="row"></param>
        public override bool Remove(IRow row)
		{
			// Virtual collections and read-only or detached documents refuse removal and report
			// false instead of throwing.
			if (virtual_) return false;
            else if (document == null || document.ReadOnly) return false;
			else
			{
				if ( row.IsNew )
				{
				}
				return base.Remove(row);
			}

		}

		IRow IRowCollection.NewRow() { return NewRow();}
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }
		/// <summary>
		/// Template collections describe structure only and never produce rows; callers must handle
		/// a null result.
		/// </summary>
		public IXRIFEN_EXPORT_REPORTS NewRow()
		{
			if ( isTemplate_ ) return  null;
			return NewRow(Guid.NewGuid());
		}
		public IXRIFEN_EXPORT_REPORTS NewRow(Guid rowID)
		{
			// The same null result also covers virtual collections, a missing document and a
			// read-only document outside loading.
			if ( isTemplate_ ) return null;
			if ( virtual_ ) return null;
            else if (document == null) return null;
            else if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly )
			{
				return  null;
			}
			// While loading rows are created silently: no before-new-row veto and no
			// new-row events are raised.
			bool CancelRaise = true;
			if ( document.DocumentStateMode == DocumentStateModeResult.loading) { CancelRaise = false; } 
			IXRIFEN_EXPORT_REPORTS row =  new IXRIFEN_EXPORT_REPORTS(this ,  this.ParentRow, rowID);
			if(CancelRaise)
			{
				// Listeners can cancel creation through e.Cancel; the row is then disposed and
				// never added, and the reason is reported as a critical message.
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e); 
				if ( e.Cancel )
				{
					Rise_OnInformation(this,  new InfoEventArg(e.Reason,InfoEventArg.InfoEventType.error));
					row.Dispose();
					row = null;
					return null;
				}
			}
			// IsNew is set before Add so that handlers reacting to the addition already see a new
			// row.
			row.IsNew = true;
			this.Add(row); 
            if ((document.DocumentStateMode != DocumentStateModeResult.loading))
            {
            }
			if ( CancelRaise  )
			{
				// The collection event fires first and the row's own event second, both only after
				// the row is in the collection.
				Rise_OnNewRow(this,  new RowArgs(row));
                row.Rise_OnNewRow(row,  new RowArgs(row));
			}
			return row;
		}
		
        /// <summary>
        /// Возвращает "шаблонную" строку. содержщую описание коллекции
        /// </summary>
		public override IRow getTemplateRow
		{
			// A fresh template row is built on every access, so callers should not expect the same
			// instance twice.
			get
			{
				 
				IXRIFEN_EXPORT_REPORTS rowtemplate = new IXRIFEN_EXPORT_REPORTS(this, ParentRow, ParentTreeRow);
				return rowtemplate;
			}
		}
		
        /// <summary>
        /// возвращает строку по ID
        /// </summary>
        /// <param name="id">ID строки</param>
        /// <returns>Строка</returns>
		new public IXRIFEN_EXPORT_REPORTS this[Guid id]
		{
			// On a template collection all indexers return null rather than reaching the base
			// lookup.
			get 
			{
                if (isTemplate_) return null;
				// The cast assumes the base collection holds only IXRIFEN_EXPORT_REPORTS rows; any
				// other row type throws InvalidCastException.
				return (IXRIFEN_EXPORT_REPORTS)base[id];
			}
		}
        /// <summary>
        /// возвращает строку по ID
        /// </summary>
        /// <param name="id">ID строки</param>
        /// <param name="unfiltered">Блокирует, если =true, фильтрацию</param>
        /// <returns>строка</returns>
		new public IXRIFEN_EXPORT_REPORTS this[Guid id, bool unfiltered]
		{
			get 
			{
                if (isTemplate_) return null;
				return (IXRIFEN_EXPORT_REPORTS)base[id, unfiltered];
			}
		}

        /// <summary>
        /// возвращает строку по порядковому номер(индексу) в таблице
        /// </summary>
        /// <param name="index">порядковым номер(индекс) в таблице</param>
        /// <returns>строка коллекции</returns>
		new public IXRIFEN_EXPORT_REPORTS this[int index]
		{
			get 
			{
                if (isTemplate_) return null;
				return (IXRIFEN_EXPORT_REPORTS)base[index];
			}
		}
		
        /// <summary>
        /// возвращает строку по порядковому номер(индексу) в таблице
        /// </summary>
        /// <param name="index">порядковым номер(индекс) в таблице</param>
        /// <returns>строка коллекции</returns>
        /// <param name="unfiltered">Блокирует, если =true, фильтрацию</param>
        new public IXRIFEN_EXPORT_REPORTS this[int index, bool unfiltered]
		{
			get 
			{
                if (isTemplate_) return null;
				return (IXRIFEN_EXPORT_REPORTS)base[index, unfiltered];
			}
		}
		
        /// <summary>
        /// Возвращает строку по ключу. если первый символ = #, ищет по ID
        /// </summary>
        /// <param name="key">Ключ строки</param>
        /// <returns>строка коллекции</returns>
		new public IXRIFEN_EXPORT_REPORTS this[string key]
		{
			get 
			{
                if (isTemplate_) return null;
				return (IXRIFEN_EXPORT_REPORTS)base[key];
			}
		}


        /// <summary>
        /// Разрешено ли несколько строк
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Разрешены ли дочерние строки
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        protected override bool FreeRowResources(IRow row)
        {
            if ( row.IsNew )
            {
            }
            return true;
        }
			
        /// <summary>
        /// Возвращает строки, удовлетворяющие условию IQueryable
        /// </summary>
        public IQueryable<IXRIFEN_EXPORT_REPORTS> RowsQueryable
        {
            get
            {
                // Built from the current Rows snapshot; the query runs in memory through LINQ to
                // Objects, not against the database.
                return (from p in Rows.Cast<IXRIFEN_EXPORT_REPORTS>()
                        select p).AsQueryable<IXRIFEN_EXPORT_REPORTS>();
            }
        }
	}
}
