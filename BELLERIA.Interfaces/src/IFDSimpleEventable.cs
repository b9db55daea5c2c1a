using System;

namespace BELLERIA
{
	/// <summary>
	/// Простой интерфейс событий для действий
	/// </summary>
	public interface IFDSimpleEventable
	{
		/// <summary>
		/// Событие обработчика (для действий).
		/// Поддиваюется только срабатывание.	
		/// </summary>
		event BELLERIA.BLL.Document.Events.InfoEvent InfoEvent;

		/// <summary>
		/// Событие обработчика (для действий).
		/// Поддиваюется только срабатывание.	
		/// </summary>
		event BELLERIA.BLL.Document.Events.InfoEvent OnCancel;

		/// <summary>
		/// Событие обработчика (для действий).
		/// Поддиваюется только срабатывание.
		/// </summary>
		event BELLERIA.BLL.Document.Events.InfoEvent OnOk;

		/// <summary>
		/// Событие обработчика (для действий).
		/// Поддиваюется только срабатывание.
		/// Event fires when the object must notify about new
		/// CounterValue. For example, process can inform execution time is changed.
		/// </summary>
		event EventHandler<int> OnCounterSet;
		
		/// <summary>
		/// SET, GET for stop/continue processing
		/// </summary>
		bool StopProcessing { get; set; }
	}
}
