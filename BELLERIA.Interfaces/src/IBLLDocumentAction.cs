using BELLERIA.BLL.Document;

namespace BELLERIA
{
	/// <summary>
	/// Действие документа
	/// </summary>
	public interface IBLLDocumentAction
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
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, а также
		/// не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IDocument document);

		/// <summary>
		/// Инициализация доступного действия на чтение/запись
		/// без проверки на Cancel (часть внутренних действий)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IDocument document, bool ReadOnly);

		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IDocument document, BELLERIA.BLL.IStatusItem status);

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
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют,
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IDocumentInfo document);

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
		/// Tells whether the action raises a cancellable event before it runs; the Init overloads
		/// listed above do not check for Cancel.
		/// </summary>
		bool CancelEvent { get;}

		/// <summary>
		/// Есть ли у нас действие, вызывающее еще и closeevent
		/// </summary>
		bool CloseEvent { get; }

	}
}
