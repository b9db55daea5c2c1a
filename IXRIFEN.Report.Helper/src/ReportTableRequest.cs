using IXRIFEN.Resources;
using BELLERIA.JSON;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Формирует и позволяет редактировать единообразный запрос справок по заданных значениям статотчета
	/// </summary>
	public class ReportTableRequest
	{
		/// <summary>
		/// Строка запроса по таблице отчёта
		/// </summary>
		/// <param name="root_table">Корневой элемент таблицы</param>
		/// <returns>Пустая строка</returns>
		public string GetReportRequest(JsonableElement root_table)
		{
			// Always returns an empty string, whatever element is passed.
			return string.Empty;
		}
	}
}
