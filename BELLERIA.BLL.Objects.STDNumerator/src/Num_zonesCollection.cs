using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Linq;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDNumerator
{
	/// <summary>
	/// Класс, описывающй коллекцию строк Num_zones.
    ///  Зоны для проставления номера по определенному отделу/году/субъекту
	/// </summary>
	public class Num_zonesCollection: RowCollection, IRowCollection
	{
		/// <summary>
		/// This flag ensures the document subscribes this collection only once, even if
		/// initialisation runs again.
		/// </summary>
		private bool registered = false;
		#region Конструкторы
		/// <summary>
		/// Конструктор для пустой коллекции Num_zonesCollection верхнего уровня
		/// </summary>
		public Num_zonesCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции Num_zonesCollection верхнего уровня
		/// </summary>
		public Num_zonesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции Num_zonesCollection ведомой части
		/// </summary>
		public Num_zonesCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции Num_zonesCollection ведомой части
		/// </summary>
		public Num_zonesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции у шаблонной строки Num_zonesCollection верхнего уровня
		/// </summary>
		public Num_zonesCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции у шаблонной строки Num_zonesCollection верхнего уровня
		/// </summary>
		public Num_zonesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции у шаблонной строки Num_zonesCollection ведомой части
		/// </summary>
		public Num_zonesCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для пустой коллекции у шаблонной строки Num_zonesCollection ведомой части
		/// </summary>
		public Num_zonesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Стандартная инициализация
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}
		private void registerRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
		#endregion
		public override int Version {get{return 1;}}
		/// <summary>
		/// "Зоны"
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JfQvtC90Ys=");
		}

		public override bool Remove(IRow row)
		{
			// Virtual collections and collections in read-only or detached documents refuse
			// removal and return false.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			if(row.IsNew)
			{
			}
			return base.Remove(row);
		}

		#region NewRow
		IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		/// <summary>
		/// Метод создания и добавления строки в коллекцию. Устарел. Применяйте следующий метод.
		/// </summary>
		public Num_zones NewRow()
		{
            if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		public Num_zones NewRow(Guid rowID)
		{
            if (isTemplate_) return null;
  			if (virtual_)
            {
				return null;
            }
            if(document == null)
            {
                return null;
            }
            // While loading rows are created even when the document is read-only, but no
            // events are raised.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
		    {
		        return null;
		    }

			bool raise = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
				raise = false;
			// The row is built before the cancellable event, so handlers can inspect it. A
			// cancelled row is disposed and never added, and the reason is passed on as an
			// information event.
			Num_zones row = new Num_zones(this, ParentRow,  rowID);
			if (raise)
			{
                RowCancelArgs e = new RowCancelArgs(row);
                this.Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					this.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

	        // The row is added before the OnNewRow events, so handlers already see it in the
	        // collection.
	        row.IsNew = true;
		    Add(row);
			if (raise)
            {
				this.Rise_OnNewRow(this, new RowArgs(row));
				// The collection event is raised first, then the row's own event.
				row.Rise_OnNewRow(row, new RowArgs(row));
            }
			return row;
		}

		#endregion

		/// <summary>
		/// Свойство, возвращающее шаблонную строку коллекции.
		/// </summary>
		public override IRow getTemplateRow
		{
            get
            {
                    // Each access builds a new template row; it is not cached.
                    var res = new Num_zones(this, ParentRow, ParentTreeRow);
                    return res;
            }
		}
		/// <summary>
		/// Строго типизированный индексатор для обхода коллекции по идентификатору
		/// </summary>
		public new Num_zones this[Guid id]
		{
			get
			{
                if (isTemplate_) return null;
				return (Num_zones)base[id];
			}
		}
		/// <summary>
		/// Строго типизированный индексатор для обхода коллекции по идентификатору
		/// Param: unfiltered - позволяет обращаться к полной коллекции документа.
		/// </summary>
        public new Num_zones this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (Num_zones)base[id, unfiltered];
            }
        }
		/// <summary>
		/// Строго типизированный индексатор для обхода отфильтрованной коллекции по индексу 
		/// </summary>
		public new Num_zones this[int index]
		{
			get
			{
                if (isTemplate_) return null;
				return (Num_zones)base[index];
			}
		}
        public new Num_zones this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (Num_zones)base[index, unfiltered];
            }
        }
		/// <summary>
		/// Строго типизированный индексатор для обхода коллекции по ключу 
		/// </summary>
		public new Num_zones this[string key]
		{
			get
			{
                if (isTemplate_) return null;
				return (Num_zones)base[key];
			}
		}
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
       /// <summary>
       /// Always reports success; new and existing rows are treated alike.
       /// </summary>
       protected override bool FreeRowResources(IRow row)
       {
            if(row.IsNew)
            {
            }
            return true;
        }
        /// <summary>
        /// Свойство - запрос к строкам коллекции
        /// </summary>
		public IQueryable<Num_zones> RowsQueryable
		{
            get
            {
                // Cast throws if the collection ever holds a row that is not a Num_zones.
                return this.Rows.Cast<Num_zones>().AsQueryable();
            }
    	}
	}
}
