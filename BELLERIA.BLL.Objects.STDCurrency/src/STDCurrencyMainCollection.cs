using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL.Document.Events;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

#line hidden

namespace BELLERIA.BLL.Objects.STDCurrency
{
#line default

/// <summary>
/// Частный объект "STDCurrencyMain"
/// </summary>
public class STDCurrencyMainCollection : RowCollection, IRowCollection
{
          /// <summary>
          /// Основные конструкторы для создания объектов класса, присоединённых к документу.
          /// </summary>
          /// <param name="name">Имя объекта</param>
          /// <param name="document">Документ</param>
          /// <param name="parentRow">Родительская строка</param>
          public STDCurrencyMainCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
    {
          // Every constructor ends by registering the collection with the document.
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
    {
          initRowCollection();
          }

          public STDCurrencyMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
    {
          initRowCollection();
          }

          private bool registered = false;

          private void initRowCollection()
          {
           registerRowCollection();
          }

          /// <summary>
          /// The registered flag makes this run at most once for each collection, so document
          /// handlers are never attached twice.
          /// </summary>
          private void registerRowCollection()
          {
            if (registered) return;

            if (document is IObjectSubscriber)
            ((IObjectSubscriber)document).SubScribe_RowCollection(this);

            registered = true;
          }

public override int Version {
    get => 1;
}



		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KHRgtGA0LDQvdCw");
		}


		/// <summary>
		/// Удаляет строку с объекта
		/// </summary>
		/// <param name="row">Удаляемая строка</param>
		/// <returns></returns>
		public override bool Remove(IRow row)
		{
           // Removal is refused, returning false, for virtual collections and for documents that
           // are missing or read-only.
           if (virtual_) return false;

           if (document == null || document.ReadOnly) return false;

           return base.Remove(row);
		}


		#region NewRow 
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создаёт объект в зависимости от параметров
		/// </summary>
		/// <returns></returns>
		public STDCurrencyMain NewRow()
		{
		   if (isTemplate_) return null;
		   
		   return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создание строки с заданным ID
		/// </summary>
		/// <param name="rowID">Глобально уникальный ID строки (объекта)</param>
		/// <returns>Созданная строка</returns>
		public STDCurrencyMain NewRow(Guid rowID)
		{
           // Creation gives null rather than throwing when the collection is a template or
           // virtual, when there is no document, or when an initialised document is read-only.
           if (isTemplate_) return null;

		   if (virtual_) return null;
           if (document == null) return null;
           if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
           {
			   return null;
		   }

          bool isRun = true;
          // While the document is still Uninit, such as during loading, the row is added without
          // raising the before-new and new-row events, and the read-only check is skipped.
          if (document.DocumentStateMode == DocumentStateModeResult.loading)
          {
          	isRun = false;
          }


          STDCurrencyMain r = new STDCurrencyMain(this, ParentRow, rowID);

          // Проверка на то, что за строка была добавлена
          if (isRun)
          {

               // A handler can cancel creation; its reason is passed on as a warning, and the
               // half-built row is disposed before anything is added.
               RowCancelArgs args = new RowCancelArgs(r);
               Rise_OnBeforeNewRow(this, args);
               // Если зацепка нужна
               if (args.Cancel)
               {
                   Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
                   r.Dispose();
                   r = null;
                   return null;
               }
          }

          // IsNew is set again here because Add comes after; the row constructor already marks it
          // as new.
          r.IsNew = true;


          //Добавление строки
          Add(r);


          //После добавлений
          if (isRun)
          {
              // The collection event is raised before the row's own new-row event.
              Rise_OnNewRow(this, new RowArgs(r));
              r.Rise_OnNewRow(r, new RowArgs(r));
          }
          return r;
        }
        #endregion
               
        #region Шаблон строки
        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new, non-template row object; the result is not cached.
                return new STDCurrencyMain(this, ParentRow, ParentTreeRow);
            }
        }
        #endregion





        #region Доступ к строкам
            /// <summary>
            /// Возвращает строку из массива по первичному ключу
            /// </summary>
            /// <param name="id">Значение первичного ключа</param>
            /// <returns>Найденная строка</returns>
			public new STDCurrencyMain this[Guid id]
			{
				get 
				{  if (isTemplate_) return null;
    
    				// The casts assume the base collection holds only STDCurrencyMain rows; any other row
    				// type throws InvalidCastException.
    				return (STDCurrencyMain)base[id];
 				}
            }

            /// <summary>
            /// Возвращает строку из массива по первичному ключу
            /// </summary>
            /// <param name="id">Значение первичного ключа</param>
            /// <param name="unfiltered">Без учёта фильтра</param>
            /// <returns>Найденная строка</returns>
			public new STDCurrencyMain this[Guid id, bool unfiltered]
			{
				get 
				{ 
				   if (isTemplate_) return null;
					return (STDCurrencyMain)base[id, unfiltered];
 				}
            }

            /// <summary>
            /// Возвращает строку массива по индексу
            /// </summary>
            /// <param name="index">Индекс строки</param>
            /// <returns>Найденная строка</returns>
			public new STDCurrencyMain this[int index]
			{
				get 
				{  if (isTemplate_) return null;
    
    				return (STDCurrencyMain)base[index];
 				}
            }

            /// <summary>
            /// Возвращает строку массива по индексу
            /// </summary>
            /// <param name="index">Индекс строки</param>
            /// <param name="unfiltered">Без учёта фильтра</param>
            /// <returns>Найденная строка</returns>
			public new STDCurrencyMain this[int index, bool unfiltered]
			{
				get 
				{
					if (isTemplate_) return null;
    				return (STDCurrencyMain)base[index, unfiltered];
 				}
            }

            /// <summary>
            /// Возвращает строку по ключу
            /// </summary>
            /// <param name="key">Ключ строки</param>
            /// <returns>Найденная строка</returns>
			public new STDCurrencyMain this[String key]
			{
				get 
				{ 
                    if (isTemplate_) return null;				
    				return (STDCurrencyMain)base[key];
 				}
            }			
        #endregion
        #region Фиксация параметров коллекции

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
        
      	#endregion
        #region Освобождение строки

		protected override bool FreeRowResources(IRow row)
		{
			// Освобождение ресурсов можно перекрыть в потомке
			return true;
		}

        #endregion

       #region Объект для LinQ-запросов

		public IQueryable<STDCurrencyMain> RowsQueryable
		{
			get
			{
				// Cast is deferred, so a row that is not a STDCurrencyMain throws only when the query is
				// enumerated.
				var rows = Rows.Cast<STDCurrencyMain>();
				return rows?.AsQueryable();
			}
		}
       #endregion
}
#line default
#line hidden

}
