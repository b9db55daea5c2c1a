using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using Events = BELLERIA.BLL.Document.Events;
using System.Data;

namespace BELLERIA.BLL.Objects.FDUsers {
	/// <summary >
	/// <para/> Строка: Логины
	/// </summary>	
	public class UsersCollection: RowCollection, IRowCollection {
		/// <summary>
		/// Guards against subscribing the same collection to the document more than once when
		/// several initialisation paths run.
		/// </summary>
		bool registered = false;
		// ----------- Конструкторы класса коллекции строк ----------------
		// Конструктор 1
		public UsersCollection(string name, Document  document, IRow  parentRow) 
                : base(name, document, parentRow) {
			initRowCollection();
		}
		// Конструктор 2
		public UsersCollection(string name, Document  document, IRow  parentRow, IRow parentTreeRow) 
                : base(name, document, parentRow, parentTreeRow) {
			initRowCollection();
		}		

		
		
		// Конструктор 5
		public UsersCollection(string name, IRow row, IRow parentRow) 
                : base(name, row, parentRow) {
			initRowCollection();
		}
		
		// Конструктор 2.5
		public UsersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) 
                : base(name, row, parentRow, parentTreeRow) {
			initRowCollection();
		}
		
		// Конструктор 6
		public UsersCollection(string name, Document document, IRow parentRow, bool template) 
                : base(name, document, parentRow, template) {
			initRowCollection();
		}
		
		// Конструктор 3.5
		public UsersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
                : base(name, document, parentRow, parentTreeRow, template) {
			initRowCollection();
		}
		
		
		// Конструктор 7
		public UsersCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) {
			initRowCollection();
		}
		
		// Конструктор 4.5
		public UsersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) 
                : base(name, row, parentRow, parentTreeRow, template) {
			initRowCollection();
		}
		
		/// <summary>
		/// Общая инициакизация для всех конструкторов
		/// </summary>
		private void initRowCollection()  {
			// Регистрация происходит через переопределённую функцию
			// при этом внутренняя переменная registered защищает от
			// повторной регистрации. 
			registerRowCollection();  
		}
		private void registerRowCollection() {
            if (registered) return;
			if (document is IObjectSubscriber) {
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}		


		// Номер версии для пересылки объектов клиент-серверное приложение
		public override int Version { get { return 1; } }


		// Возвращает имя типа для объекта для представления в интерфейсе пользователя.
		protected override string getTypeNameCaption() {
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQvdGL") ;
		}

		// Удаление строки из коллекции
		public override bool Remove(IRow row) {
			// Virtual collections and collections without a document or with a read-only document
			// refuse removal and report false.
			if (virtual_) return false;
			if (document==null||document.ReadOnly) return false;

			return base.Remove(row);		
		}	
		
		// Создание экземпляра не типизированной строки з коллекции
		IRow IRowCollection.NewRow() {
			return NewRow();
		}
		// Создание экземпляра не типизированной строки з коллекции
		IRow IRowCollection.NewRow(Guid rowID) {
			return NewRow(rowID);
		}
		// Создание экземпляра типизированной строки з коллекции
		public new Users NewRow() {			  
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		// Создание экземпляра типизированной строки з коллекции
		public new Users NewRow(Guid rowID) 
        {		
            // No row is created for templates, virtual collections or collections without a
            // document.
            if (isTemplate_) return null;
            // Если коллекция виртуальная или нет документа - ничего не возвращаем
            if (virtual_) return null;
            if (document == null) return null;

            // В документе только для чтения строки создаются только при загрузке
            if (document.DocumentStateMode != DocumentStateModeResult.loading &&
                base.Document.ReadOnly) { return null; }
				
            // Вызывать ли события
            bool haveEvents = true;
            // During loading no before/after new-row events fire, so handlers cannot cancel or
            // react to rows read from storage.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                haveEvents = false;
            }			
            Users result = new Users(this, ParentRow, rowID);

            if (haveEvents)
            {
                RowCancelArgs argsCancel = new RowCancelArgs(result);
                Rise_OnBeforeNewRow(this, argsCancel);

                // A cancelled creation disposes the unadded row, posts the reason as a warning and
                // returns null; callers must expect null.
                if (argsCancel.Cancel)
                {
                    Rise_OnInformation(this, new Events.InfoEventArg(argsCancel.Reason, Events.InfoEventArg.InfoEventType.warning));

                    result.Dispose();
                    result = null;
                    return null;
                }
            }

            // IsNew is set again after the cancel check so the row is flagged new before it enters
            // the collection and before the new-row events.
            result.IsNew = true;

            this.Add(result);

            if (haveEvents)
            {
                // The collection event fires before the row's own event, and both only after the
                // row is in the collection.
                Rise_OnNewRow(this, new RowArgs(result));
                result.Rise_OnNewRow(result, new RowArgs(result));
            }
            return result;
		}
		
		public override BELLERIA.BLL.Document.IRow getTemplateRow { 
			get {
				// Each access builds a fresh template row; no instance is cached.
				Users template=new Users(this, ParentRow, ParentTreeRow);
				return template;
			}
		}

		// Типизированный индексатор для перебора коллекции
		public new Users this[Guid id]  { get { return isTemplate_?null:(Users)base[id]; }  } 
		
		/// <summary>
		/// The unfiltered flag is passed to the base indexer; every typed indexer returns null on a
		/// template collection.
		/// </summary>
		public new Users this[Guid id, bool unfiltered]  { get { return isTemplate_?null:(Users)base[id,unfiltered]; }  } 
		// Типизированный индексатор для перебора коллекции
		public new Users this[int index] { get { return isTemplate_?null:(Users)base[index]; }  } 

		// Типизированный индексатор для перебора коллекции
		public new Users this[int index, bool unfiltered] { get { return isTemplate_?null:(Users)base[index,unfiltered]; }  } 
		
		// Типизированный индексатор для перебора коллекции по ключу в Hashtable
		public new Users  this[string key] { get { return isTemplate_?null:(Users)base[key]; }  } 

		// Разрешается хранить несколько строк в одной коллекции
		public override bool AllowMultiRows { get { return true; } }
		
		// Разрешается ли строкам из этой коллекции иметь дочерние строки
		public override bool AllowChildRows { get {  return false; } }

		/// <summary>
		/// При удалении строки из коллекции
		/// Освобождает занятые строкой ресурсы.
		/// </summary>
		protected override bool FreeRowResources(IRow row) {
			return true;
		}
        public System.Linq.IQueryable<Users> RowsQueryable
        {
            get
            {
                // Cast throws if Rows holds anything other than Users.
                var res = Rows.Cast<Users>();
                return res?.AsQueryable<Users>();
            }
        }
	}
}
