using System;
using BELLERIA.BLL;

namespace BELLERIA.BLL.Common
{
	/// <summary>
	/// Представляет аргументы для обработки события сообщения журнала.
	/// </summary>
	public class LoggerSubscribeEventArgs : System.EventArgs
	{
		/// <summary>
		/// Текст сообщения
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Уровень сообщения
		/// </summary>
		public FDLogEventLevel Level { get; set; }

		/// <summary>
		/// Конструктор
		/// </summary>
		public LoggerSubscribeEventArgs(FDLogEventLevel level, string message)
		{
			// Both values stay settable after construction, so a subscriber can change them.
			Level = level;
			Message = message;
		}
	}

}
