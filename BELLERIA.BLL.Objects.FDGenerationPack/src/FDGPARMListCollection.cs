using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;


using BELLERIA.Common;
using _doc = BELLERIA.BLL.Objects.FDGenerationPack;
using System.Data.Common;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
	/// <summary>
	/// класс для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
	/// </summary>
	public class FDGPARMListCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList 
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="document">документ которому принадлежит коллекция</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		public FDGPARMListCollection(string name, _doc.Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			// Every constructor ends with the same registration step, so whichever overload is
			// used, the collection ends up subscribed to the document.
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="document">документ которому принадлежит коллекция</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="parentTreeRow">Корневой класс в иерархии таблиц</param>
		public FDGPARMListCollection(string name, _doc.Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="row">строка владелец коллекции</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		public FDGPARMListCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="row">строка владелец коллекции</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="parentTreeRow">Корневой класс в иерархии таблиц</param>
		public FDGPARMListCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}


		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="document">документ которому принадлежит коллекция</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="template">создать коллекцию для шаблона</param>
		public FDGPARMListCollection(string name, _doc.Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="document">документ которому принадлежит коллекция</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="parentTreeRow">Корневой класс в иерархии таблиц</param>
		/// <param name="template">создать коллекцию для шаблона</param>
		public FDGPARMListCollection(string name, _doc.Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="row">строка владелец коллекции</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="template">создать коллекцию для шаблона</param>
		public FDGPARMListCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор класс FDGPARMListCollection для работы с коллекцией записей FDGPARMListCollection таблицы FDGPARMList
		/// </summary>
		/// <param name="name">название объекта - коллекции записей</param>
		/// <param name="row">строка владелец коллекции</param>
		/// <param name="parentRow">родительский класс в иерархии таблиц</param>
		/// <param name="parentTreeRow">Корневой класс в иерархии таблиц</param>
		/// <param name="template">создать коллекцию для шаблона</param>
		public FDGPARMListCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Регистрирует коллекцию строк в подписчике коллекций, если таковой есть
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Регистрирует коллекцию в подписчике  для возможности удаления её курсоров с сервера
		/// </summary>
		private void registerRowCollection()
		{
			// Guards against subscribing the same collection twice, since every constructor runs
			// this.
			if (registered)
				return;

			// Only subscriber documents are told about the collection. Any other document type is
			// skipped silently.
			if (this.document is IObjectSubscriber)
			{
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}

			// The flag is set even when the document is not a subscriber. Registration is
			// therefore attempted only once per instance.
			registered = true;
		}

		/// <summary>
		/// Номер текущей версии документа для загрузки с сервера
		/// </summary>
		public override int Version
		{
			get
			{
				// A fixed version number, passed on when the document is loaded from the server.
				return 1;
			}
		}

		private bool registered = false;

		/// <summary>
		/// Имя класса для отображения в сообшениях
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INCQ0KDQnA==");
		}

		/// <summary>
		/// Удаление записи из таблицы 
		/// </summary>
		/// <param name="row">запись FDGPARMList для удаления</param>
		/// <returns>был ли удалён запись</returns>
		public override bool Remove(IRow row)
		{
			// Virtual collections never remove rows. Removal is also refused when there is no
			// document or the document is read-only, and the result is false rather than an
			// exception.
			if (virtual_)
				return false;
			if ((document == null) || document.ReadOnly)
				return false;

			if (row.IsNew)
			{
			}

			// Only after these checks does the base class perform the actual removal.
			return base.Remove(row);
		}

		#region операции с добавлением новых записей в коллекцию

		/// <summary>
		/// Получение интерфейса базового класса для добавления новой записи в коллекцию
		/// </summary>
		/// <returns></returns> 
		IRow IRowCollection.NewRow()
		{
			// The explicit interface members forward to the typed methods, so the template,
			// virtual and read-only checks also apply when rows are created through
			// IRowCollection.
			return NewRow();
		}

		/// <summary>
		/// Создание выбранного пользователем класса
		/// </summary>
		/// <param name="rowID">идентификатор создаваемой записи</param>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создание нового записи таблицы FDGPARMList в коллекции
		/// </summary>
		/// <returns>созданная запись</returns>
		public FDGPARMList NewRow()
		{
			if (isTemplate_)
				return null;
			// Each call gets a fresh random id. Use NewRow(Guid) to control the id, for example
			// when recreating a known row.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создание записи таблицы FDGPARMList в коллекции с выбранным идентификатором
		/// </summary>
		/// <param name="rowID">идентификатор создаваемой записи</param>
		/// <returns>созданная запись</returns>
		public FDGPARMList NewRow(Guid rowID)
		{
			// A template or virtual collection, or one without a document, returns null instead of
			// throwing. Callers must check for null.
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;

			// Outside the loading state a read-only document refuses new rows. While loading
			// the document rows are still created even when the document is read-only.
			if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && this.Document.ReadOnly)			
				return null;

			bool raiseEvents = true;
			// While loading no before-new or new-row events are raised, so handlers cannot
			// cancel or react to rows created in that mode.
			if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				raiseEvents = false;
			}

			// The row is built before the cancelable event so that handlers receive the actual row
			// in the arguments. It is not yet in the collection at this point.
			FDGPARMList row = new FDGPARMList(this, ParentRow, rowID);

			if (raiseEvents)
			{
				RowCancelArgs ce = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, ce);
				// When the row is cancelled, the reason is reported as an error, and the row is
				// disposed without ever being added. The caller gets null, the same result as the
				// other refusals above.
				if (ce.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(ce.Reason, InfoEventArg.InfoEventType.error));
			 
					row.Dispose();
					row = null;

					return null;
				}
			}

			// IsNew is set before Add, so anything the base class does on Add already sees the row
			// as new.
			row.IsNew = true;
		 
			Add(row);

			if (raiseEvents)
			{
			  // The collection is notified first and the row itself second. Both happen only after
			  // the row has been added, so handlers can find it in the collection.
			  Rise_OnNewRow(this, new RowArgs(row));
			  row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}

		/// <summary>
		/// получение копии записи документа FDGPARMList не привязанной ни к какому документу
		/// </summary>
		/// <returns>запись таблицы с полями в которых записаны значения по умолчанию или введённые пользователем</returns>
		public override IRow getTemplateRow
		{
			get
			{
				// The template row is created against this collection and its parents but is not
				// added to the rows. Every read of this property returns a new instance.
				FDGPARMList row = new FDGPARMList(this, ParentRow, ParentTreeRow);
				return row;
			}
		}
		#endregion

		#region Получение записей по ID и по индексу


		/// <summary>
		/// Отфильтрованная коллекция записей документа FDGPARMList по id записи
		/// </summary>
		/// <param name="id">id записи</param>
		/// <returns>запись таблицы FDGPARMList</returns>
		new public FDGPARMList this[Guid id]
		{
			get
			{
				// Template collections hold no rows reachable by lookup, so every indexer returns
				// null for them.
				if (isTemplate_)
					return null;
				// The cast assumes the base collection holds only FDGPARMList rows. Any other row
				// type would fail here with an invalid cast.
				return (FDGPARMList)base[id];
			}
		}

		/// <summary>
		/// Коллекция записей документа FDGPARMList по id записи
		/// </summary>
		/// <param name="id">id записи</param>
		/// <param name="unfiltered">неотфильтрованная коллекция записей необходима при применении фильтрации</param>
		/// <returns>запись таблицы FDGPARMList</returns>
		new public FDGPARMList this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				// With unfiltered set, the lookup can reach rows that an active filter hides.
				return (FDGPARMList)base[id, unfiltered];
			}
		}


		/// <summary>
		/// Отфильтрованная коллекция записей документа FDGPARMList по индексу в коллекции записей
		/// </summary> 
		/// <param name="index">индекс записи</param>
		/// <returns>запись таблицы FDGPARMList</returns>
		new public FDGPARMList this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (FDGPARMList)base[index];
			}
		}

		/// <summary>
		/// Коллекция записей документа FDGPARMList по индексу в коллекции записей
		/// </summary> 
		/// <param name="index">индекс записи</param>
		/// <param name="unfiltered">неотфильтрованная коллекция записей необходима при применении фильтрации</param>
		/// <returns>запись таблицы FDGPARMList</returns>
		new public FDGPARMList this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				// With unfiltered set, the index counts over all rows, so the same index can point
				// to a different row than the filtered indexer does.
				return (FDGPARMList)base[index, unfiltered];
			}
		}


		/// <summary>
		/// Отфильтрованная коллекция записей коллекции FDGPARMList документа по строковому ключу записи
		/// </summary>
		/// <param name="key">строковый ключ записи</param>
		/// <returns>запись таблицы FDGPARMList</returns>
        new public FDGPARMList this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDGPARMList)base[key];
            }
        }
		#endregion

		/// <summary>
		/// Разрешить добавление множества записей в таблицу
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }

		/// <summary>
		/// Разрешить добавление дочерних записей в таблицу
		/// </summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		///  Освобождает ресурсы записи при загрузке с сервера (при F5)
		/// </summary>
		/// <param name="row">удаляемая запись из коллекции с целью освобождения ресурсов</param>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			// Always reports success, so a refresh never keeps a row back because of this
			// collection.
			return true;
		}

		/// <summary>
		/// получает запросы для коллекции записей до обращения к ним, т.е. фильтр элемента запроса действует на коллецию
		/// </summary>
		public IQueryable<FDGPARMList> RowsQueryable { get { return Rows.Cast<FDGPARMList>().AsQueryable(); } }

	}
}
