using System;
using System.Xml.Serialization;


namespace BELLERIA.GUI.Win.Journal
{
	/// <summary>
	/// Класс хранит настройки внешнего вида "Повестки"
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "AgendaSettings")]
	public class AgendaSettings
	{
		/// <summary>
		/// Поле содержащее время начала работы
		/// </summary>
		[XmlElement("StartDateField")]
		public string StartDateField {get;set;}
		/// <summary>
		/// Поле содержащее время окончания работы
		/// </summary>
		[XmlElement("EndDateField")]
		public string EndDateField { get; set; }
		/// <summary>
		/// Поле, используемое для вывода заголовка работы
		/// </summary>
		[XmlElement("DisplayField")]
		public string DisplayField { get; set; }
		/// <summary>
		/// Количество дней для сдвига раннего времени.
		/// </summary>
		[XmlElement("CountOfDays")]
		public int CountOfDays { get; set; }
		/// <summary>
		/// Только эта часть отчета в журнале будет отображаться
		/// </summary>
		[XmlElement("Part")]
		public string Part { get; set; }

		/// <summary>
		/// Поле, задающее начало отрезка "частичного" отображения
		/// </summary>
		[XmlElement("PartStartField")]
		public string PartStartField { get; set; }

		/// <summary>
		/// Поле, задающее конец отрезка "частичного" отображения
		/// </summary>
		[XmlElement("PartEndField")]
		public string PartEndField { get; set; }

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to read settings back. A new
		/// instance has every field name null and CountOfDays zero, so callers must fill them
		/// before use.
		/// </summary>
		public AgendaSettings()
		{
		}
	}
}
