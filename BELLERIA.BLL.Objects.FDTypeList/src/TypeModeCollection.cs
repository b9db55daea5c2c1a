using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Data;
using System.Data.Common;


namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    ///
    ///  Атрибуты объекта : 
    /// </summary>
    public class TypeModeCollection : RowCollection, IRowCollection
    {

      /// <summary>
      /// Guards registerRowCollection so the collection subscribes to the document at most once,
      /// even if initialisation runs again.
      /// </summary>
      private bool registered = false;

      
  		  
      #region Создатели
      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
      {
        initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
        : base(name, document, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeCollection(string name, IRow row, IRow parentRow)
        : base(name, row, parentRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
        : base(name, row, parentRow, parentTreeRow)
      {
          initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
      {
        initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
        : base(name, document, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeCollection(string name, IRow row, IRow parentRow, bool template)
        : base(name, row, parentRow, template)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeMode
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
        : base(name, row, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }
    

        #endregion
        
				
    	/// <summary>
      /// Инициализация коллекции
      /// </summary>
      private void initRowCollection()
      {
				registerRowCollection();
			

      }
      /// <summary>
      ///  Регистратор коллекции перед событиями
      /// </summary>
      private void registerRowCollection()
      {
          // Returns early on a second call, so the document never gets a duplicate subscription
          // for this collection.
          if (registered) return;

          // Only documents implementing IObjectSubscriber receive the subscription; for any other
          // document the collection still counts as registered.
          if(document is IObjectSubscriber) {
              ((IObjectSubscriber)document).SubScribe_RowCollection(this);
          }
          registered = true;
      }


      #region Свойства коллекции



      public override int Version { get { return 1; 
      	} }

      
      #endregion
      
   

        

      #region Методы     
      protected override string getTypeNameCaption()
      {
          return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvNGLINC00L7QutGD0LzQtdC90YLQsA==");
      }
      #endregion


      /// <summary>
      /// Функция отрабатывает перед удалением строки из коллекции.
      /// Может быть переопределена и использована в конкретном объекте.
      /// </summary>
      /// <param name="row">удаляемая строка</param>
      /// <returns></returns>
      public override bool Remove(IRow row) 
      {

        // A virtual collection never removes rows and reports false.
        if (virtual_) 
          return false;

        // With no owning document, or a read-only one, nothing is removed and false is returned.
        if (document == null || document.ReadOnly) return false;
                

        return base.Remove(row);
      }



        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        public TypeMode NewRow()
        {
            // A template collection creates no rows, so callers must handle a null result.
            if(isTemplate_) return null;
            return this.NewRow(System.Guid.NewGuid());
        }

        public TypeMode NewRow(Guid rowID)
        {
            if (isTemplate_) return null;

            if (virtual_) return null;

            if (document == null) return null;


           

            // A read-only document still accepts new rows while it is being filled; outside
            // filling it gets null.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null; 
            }

            bool res = true;
            // During filling, res becomes false, so neither the cancellable before-event nor the
            // new-row events are raised for rows being loaded.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                res = false;
            }

        	TypeMode r = new TypeMode(this, base.ParentRow, rowID);

            if(res)
            {
                RowCancelArgs newRowArgs;
                newRowArgs = new RowCancelArgs(r);
                // Subscribers may cancel here; the row is already built but not yet added, so
                // cancelling only disposes it.
                Rise_OnBeforeNewRow(this, newRowArgs);

                if (newRowArgs.Cancel)
                {
                  // The cancel reason is passed on as an error-type information event before null
                  // is returned.
                  Rise_OnInformation(this, new InfoEventArg(newRowArgs.Reason, InfoEventArg.InfoEventType.error));
                  r.Dispose();
                  r = null;
                  return null;
                }
            }

            // IsNew is set before Add so the collection sees the row as new when it takes it in.
            r.IsNew = true;

            //Добавляем строку в коллекцию
            Add(r);

              
              // New-row events go to the collection first, then to the row itself, and only
              // outside filling.
              if (res)
              {
                Rise_OnNewRow(this, new RowArgs(r));
                r.Rise_OnNewRow(r, new RowArgs(r));
              }

            return r;
        }

        public override IRow getTemplateRow
        {
            // Builds a fresh row with no fixed ID on every read; it is not added to the
            // collection.
            get { TypeMode r = new TypeMode(this, base.ParentRow, base.ParentTreeRow); return r; }
        }
        
        #region Индексаторы



        public new TypeMode this[Guid id]
        {
            get
            {
                // Every indexer returns null on a template collection instead of looking the row
                // up.
                if(isTemplate_) return null;

                return (TypeMode)base[id];
            }
        }
        public new TypeMode this[Guid id, bool unfiltered]
        {
            get 
            {
                if(isTemplate_) return null;

							return (TypeMode)base[id, unfiltered];
           
            }
        }

        public new TypeMode this[int index]
        {
            get 
            {
                if(isTemplate_) return null;

                return (TypeMode)base[index];

            }
        }

        public new TypeMode this[int index, bool unfiltered]
        {
            get 
            {
                if(isTemplate_) return null;

								return (TypeMode)base[index, unfiltered];
            
            }
        }
        public new TypeMode this[string key]
        {
            get 
            {
                if(isTemplate_) return null;
                
                return (TypeMode)base[key];
            
            }

        }


        #endregion

        #region флаги объекта

        public override bool AllowMultiRows
        {
            get { return true; }
        }
      

        public override bool AllowChildRows
        {
          get { return false; }
        }
        #endregion					

        protected override bool FreeRowResources(IRow row)
        {
            #region  Код процедуры

            // TypeMode rows hold nothing to release, so freeing always succeeds.
            return true;
            #endregion
        }


     #region ILinq



            /// <summary>
            /// IQueryble<T> представление коллекции
            /// </summary>
            public IQueryable<TypeMode> RowsQueryable { get { return Rows.Cast<TypeMode>().AsQueryable(); } }

        #endregion
     }

}
