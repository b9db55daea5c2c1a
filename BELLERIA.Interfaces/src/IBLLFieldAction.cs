using BELLERIA.BLL.Document;
using Events = BELLERIA.BLL.Document.Events;

namespace BELLERIA
{
	/// <summary>
	/// Действие, которое действует на строковое поле.
	/// Вторые два метода - для внутреннего использования
	/// (если строково поле фильтруется не используя строковое поле,
	/// как источник, а используя что-то еще, например, другое поле)
	/// </summary>
	public interface IBLLFieldAction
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
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		/// <param name="field">
		/// Поле действия</param>
		void Init(BELLERIA.BLL.IDocumentManager manager, IField field);

		/// <summary>
		/// Инициализация доступного действия на запись
		/// без проверки на Cancel (часть внутренних действий)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, IField field, bool ReadOnly);
		
		/// <summary>
		/// Инициализация действия без проверки на канселинг
		/// (для действий, которые не требуют, 
		/// а также не должны проверяться на Cancel)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, Events.FieldFilterArgs field_filter);

		/// <summary>
		/// Инициализация доступного действия на запись
		/// без проверки на Cancel (часть внутренних действий)
		/// </summary>
		void Init(BELLERIA.BLL.IDocumentManager manager, Events.FieldFilterArgs field_filter, bool ReadOnly);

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
