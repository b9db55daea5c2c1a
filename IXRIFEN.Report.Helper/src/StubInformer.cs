namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Информатор
	/// </summary>
	public class StubInformer
	{
		/// <summary>
		/// Тип части формулы
		/// </summary>
		public Formula_part_type CurrentType { get; set; } = Formula_part_type.code;
		/// <summary>
		/// Формула, которая вызывает сообщение stubController.CurrentStubInformer.Message
		/// </summary>
		public string Formula { get; set; } = string.Empty;
		/// <summary>
		/// Index в текущей формуле
		/// </summary>
		public int Index { get; set; } = -1;
		/// <summary>
		/// Index текущей контр. формулы в контролируемом отчёте.
		/// </summary>
		public int ReportIndex { get; set; } = -1;
		/// <summary>
		/// Сообщение, которое вызвало ошибку в StubController
		/// </summary>
		public string Message { get; set; } = string.Empty;
		/// <summary>
		/// Принудительно не даём перейти на новый Stub, если false, то разрешаем.
		/// </summary>
		public bool ForceStop { get; set; } = false;
		/// <summary>
		/// Получение сообщения для печати в стандартном формате
		/// </summary>
		/// <param name="element">Код с ошибкой</param>
		/// <returns>Output: Item1 - message ; Item2 - position ; </returns>
		public System.Tuple<string, int> GetActualHelpString(string element)
		{
			// Null is returned until both positions are known, so callers must check for null.
			if (Index == -1 || ReportIndex == -1) return null;
			string message = string.Empty;
			string new_message = string.Empty;
			int selpos = -1;
			switch (CurrentType)
			{
				case Formula_part_type.table:
					new_message = "Выберите другой отчёт с таким же кодом. Не найдена таблица (Код: " + element + " )" + System.Environment.NewLine;
					// selpos points past the prefix message to the element's place in the Formula
					// that follows it.
					selpos = Index + new_message.Length;
					break;
				case Formula_part_type.graph:
					new_message = new_message = "Выберите другой отчёт с таким же кодом. Не найдена графа (Код: " + element + " )" + System.Environment.NewLine;
					selpos = Index + new_message.Length;
					break;
				case Formula_part_type.row:
					new_message = new_message = "Выберите другой отчёт с таким же кодом. Не найдена строка (Код: " + element + " )" + System.Environment.NewLine;
					selpos = Index + new_message.Length;
					break;
			}
			// Any other CurrentType leaves the message as the plain formula with selpos -1.
			message = new_message + this.Formula;
			return new System.Tuple<string, int>(message, selpos);
		}
	}
}
