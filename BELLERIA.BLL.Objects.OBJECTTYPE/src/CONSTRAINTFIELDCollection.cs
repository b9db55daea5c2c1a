namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using System;
	using System.Linq;
	using System.Data;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Common.Utils;
	using BELLERIA.Common;

	/// <summary>
	/// Класс колллекции строк документа "CONSTRAINTFIELD" (Поле ограничения)
	/// </summary>
	public class CONSTRAINTFIELDCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		#region CONSTRUCTORS

		public CONSTRAINTFIELDCollection(string name, Document document, IRow parentRow)
			:
			base(name, document, parentRow)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			:
			base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, IRow row, IRow parentRow)
			:
			base(name, row, parentRow)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			:
			base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, Document document, IRow parentRow, bool template)
			:
			base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			:
			base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public CONSTRAINTFIELDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			:
			base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion

		/// <summary>
		/// Выполняется при создании объекта-коллекции строк документа для инициализации
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Регистрация любой RowCollection-коллекции у владельца документа
		/// Используется для обновления состояния коллекций без вызова сохранения документа
		/// </summary>
		private void registerRowCollection()
		{
			// The flag makes subscribing happen only once per collection, whichever constructor
			// runs.
			if (registered) return;

			// Only documents that implement IObjectSubscriber are told about the collection. With
			// any other document, the collection still counts as registered.
			if ((document is IObjectSubscriber))
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		/// <summary>
		/// Возвращает номер версии от 0 и выше - для целей совместимости версий строк документа при последующих версиях
		/// </summary>
		public override int Version
		{
			get { return 1; }
		}

		/// <summary>
		/// Собственное представление коллекции строк документа (представление по умолчанию, когда в строке нет генерируемого представления)
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J/QvtC70Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjRjw==");
		}

		#region REMOVE

		/// <summary>
		/// Удаляем требуемую строку из коллекции
		/// </summary>
		public override bool Remove(IRow row)
		{
			// Virtual collections and collections that have no document, or whose document is
			// read-only, refuse removal and return false instead of throwing.
			if (virtual_) return false;
			if ((document == null) || (document.ReadOnly)) return false;

			if (row.IsNew)
			{
			}

			return base.Remove(row);
		}


		#endregion

		#region TEMPLATE ROW

		/// <summary>
		/// Обертка для интерфейса IRowCollection
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		/// <summary>
		/// Обертка для интерфейса IRowCollection
		/// </summary>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Создает новую строку в коллекции и добавляет ее в коллекцию с новым уникальным идентификатором
		/// </summary>
		public new CONSTRAINTFIELD NewRow()
		{
			// A template collection never creates rows.
			if (isTemplate_) return null;

			// Each new row gets a freshly generated Guid as its identifier.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создает новую строку в коллекции и добавляет ее в коллекцию
		/// </summary>
		/// <param name="rowID">Присваемый уникальный идентификатор</param>
		/// <return>Созданная строка, возвращается при удачном выполнении операции, null - в случае неудачи</return>
		public new CONSTRAINTFIELD NewRow(Guid rowID)
		{
			if (isTemplate_) return null;

			if (virtual_) return null;


			if (document == null)
				return null;

			// A read-only document blocks new rows, except in single-thread mode, which skips this
			// check.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
			{
				return null;
			}

			bool NotReadOnly = true;
			// In single-thread mode no before-new-row or new-row events are raised, so subscribers
			// cannot cancel the row or react to it.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				NotReadOnly = false;
			}

			// The row is built with a fixed ID before any subscriber is asked, so the before-event
			// already sees the final identifier.
			CONSTRAINTFIELD row = new CONSTRAINTFIELD(this, ParentRow, rowID);

			if (NotReadOnly)
			{
				RowCancelArgs args = new RowCancelArgs(row);
				base.Rise_OnBeforeNewRow(this, args);
				// A cancelled row is reported with the subscriber's reason, disposed, and never
				// added, and null is returned.
				if (args.Cancel)
				{

					base.Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// IsNew is set before Add, so the collection adds the row as new.
			row.IsNew = true;


			Add(row);

			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
			}

			if (NotReadOnly)
			{
				// The collection event is raised before the row's own event, and both fire only
				// after the row is in the collection.
				base.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a new unattached template row. It is never added to the
				// collection.
				CONSTRAINTFIELD row = new CONSTRAINTFIELD(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		#endregion

		#region ROWS ITEM

		/// <summary>
		/// Возвращает ссылку на строку из коллекции по уникальному идентификатору строки
		/// </summary>
		/// <param name="id">Уникальный идентификатор строки</param>
		/// <returns>
		/// Ссылка на строку
		/// </returns>
		/// <remarks>
		/// Если запись не найдена, то возвращается null.
		/// </remarks>
		public new CONSTRAINTFIELD this[Guid id]
		{
			get
			{
				// Template collections return null from every indexer, as if the row did not
				// exist.
				if (isTemplate_)
					return null;

				// The cast assumes the collection holds only CONSTRAINTFIELD rows; any other row
				// type in it would throw here.
				return (CONSTRAINTFIELD)base[id];
			}
		}

		/// <summary>
		/// Возвращает ссылку на строку из коллекции по заданному уникальному идентификатору строки
		/// </summary>
		/// <param name="id">Уникальный идентификатор строки</param>
		/// <param name="unfiltered">Флаг, определящий будет ли применяться к коллекции дополнительная проверка с помощью отборов</param>
		/// <returns>
		/// Ссылка на строку
		/// </returns>
		/// <remarks>
		/// Если запись не найдена, то возвращается null.
		/// </remarks>
		public new CONSTRAINTFIELD this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (CONSTRAINTFIELD)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Возвращает ссылку на строку из коллекции по ее индексу
		/// </summary>
		/// <param name="index">Допустимый целочисленный индекс записи</param>
		/// <returns>
		/// Ссылка на строку
		/// </returns>
		/// <remarks>
		/// Если за границами индекса, то возвращается null.
		/// </remarks>
		public new CONSTRAINTFIELD this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (CONSTRAINTFIELD)base[index];
			}
		}

		/// <summary>
		/// Возвращает ссылку на строку из коллекции по индексу
		/// </summary>
		/// <param name="index">Цифровой индекс</param>
		/// <param name="unfiltered">Флаг, определяющий будет ли применяться к коллекции дополнительная проверка с помощью отборов</param>
		/// <returns>
		/// Ссылка на строку
		/// </returns>
		/// <remarks>
		/// Если за границами, то возвращается null
		/// </remarks>
		public new CONSTRAINTFIELD this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (CONSTRAINTFIELD)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Возвращает ссылку на строку из коллекции по ключу сортировки
		/// Заблаговременно задается свойством BaseFD.Document.RowCollection.KeyFieldName
		/// Возвращает ссылку на первую (первый добавленный в коллекцию ключ!) из множества строк с заданным ключом (если их несколько)
		/// </summary>
		/// <param name="key">Ключ сортировки строки, заранее заданный через KeyFieldName</param>
		/// <remarks>
		/// Если запись не найдена, то возвращается null.
		/// </remarks>
		public new CONSTRAINTFIELD this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (CONSTRAINTFIELD)base[key];
			}
		}

		#endregion

		/// <summary>
		/// Переопределяет значение по умолчанию для признака работы коллекции с множественными строками
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}

		/// <summary>
		/// Переопределяет значение по умолчанию для признака работы коллекции с многоуровневыми строками
		/// </summary>
		public override bool AllowChildRows
		{
			get { return false; }
		}


		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			// Every row is reported as released, whether or not it is new.
			return true;
		}

		/// <summary>
		/// Преобразует данную коллекцию строк CONSTRAINTFIELD к типу IQueryable
		/// </summary>
        public IQueryable<CONSTRAINTFIELD> RowsQueryable
		{
			get
			{
				// This queries the rows already in memory. Nothing is translated into a database
				// query.
				return this.Rows.Cast<CONSTRAINTFIELD>().AsQueryable();
			}
		}

	}
}
