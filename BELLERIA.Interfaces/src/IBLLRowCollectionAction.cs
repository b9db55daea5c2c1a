using BELLERIA.BLL.Document;

namespace BELLERIA
{
	/// <summary>
	/// Действие, которое действует с IRowCollection
	/// (например, добавить строку и все такое)
	/// Для всего остального есть интерфейс: IBLLDocumentAction
	/// </summary>
	public interface IBLLRowCollectionAction
	{
		/// <summary>
		/// Менеджер документов
		/// </summary>
		BELLERIA.BLL.IDocumentManager Manager { get; }

		/// <summary>
		/// Является ли действие системным
		/// </summary>
		bool ReadOnly { get; }

		/// <summary>
		/// Инициализация действия c проверкой на канселинг для rowcollection
		/// (для действий, которые не требуют)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRowCollection rowCollection, BELLERIA.BLL.Document.Events.InfoEventArg Info);

		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRowCollection rowCollection);

		/// <summary>
		/// Инициализация доступного действия на запись
		/// без проверки на Cancel (часть внутренних действий)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRowCollection rowCollection, bool ReadOnly);

		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRowCollection rowCollection, IRowInfo wasRow);

		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRowCollection rowCollection, IRowInfo wasRow, bool ReadOnly);

		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRow row);
		
		/// <summary>
		/// Инициализация доступного действия на запись
		/// без проверки на Cancel (часть внутренних действий)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IRow row, bool ReadOnly);
		
		/// <summary>
		/// Запуск действия, определенной логикой действия
		/// </summary>
		void RunAction();

		/// <summary>
		/// Закрытие действия, определенной логикой действия
		/// </summary>
		void Close();

		/// <summary>
		/// Было ли действие инициализировано
		/// </summary>
		bool Initialized { get;}

		/// <summary>
		/// Как сказать по русски имя действия
		/// </summary>
		string Name { get;}

		/// <summary>
		/// Нужно ли указывать параметры сансельинга при инициализации действия.
		/// </summary>
		bool CancelEvent { get;}

	}
}
