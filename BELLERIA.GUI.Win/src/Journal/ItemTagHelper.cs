using System;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Journal
{
	/// <summary>
	/// Класс, используемый в качестве контейнера для передачи данных (тег)
	/// </summary>
	public class ItemTagHelper
	{
		/// <summary>
		/// Информация о документе
		/// </summary>
		public IRowInfo RowInfo { get; set; }

		/// <summary>
		/// Информация о документе
		/// </summary>
		public IDocumentInfo DocInfo { get; set; }
		/// <summary>
		/// Дата начала работы
		/// </summary>
		public DateTime StartDT { get; set; }
		/// <summary>
		/// Дата окончания работы
		/// </summary>
		public DateTime EndDT { get; set; }

		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="row_info">Информация о документе</param>
		/// <param name="doc_info">Информация о документе</param>
		/// <param name="start">Дата начала работы</param>
		/// <param name="end">Дата окончания работы</param>
		public ItemTagHelper(IDocumentInfo doc_info, IRowInfo row_info, DateTime start, DateTime end)
		{
			// The constructor takes document info first and row info second, the reverse of the
			// property order. Values are stored as given, with no null checks.
			this.RowInfo = row_info;
			this.DocInfo = doc_info;
			this.StartDT = start;
			this.EndDT = end;
		}
	}
}
