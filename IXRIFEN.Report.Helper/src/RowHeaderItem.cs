namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Кортеж для словаря графы, %, шаблон фомулы
	/// </summary>
	public class RowHeaderItem
	{
		/// <summary>
		/// Номер графы
		/// </summary>
		public string Number = string.Empty;
		/// <summary>
		/// Код графы, %
		/// </summary>
		public string CodeString = string.Empty;
		/// <summary>
		/// Шаблоны формулы
		/// </summary>
		public System.Collections.Generic.List<string> PlusItems = new System.Collections.Generic.List<string>();

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Number and CodeString are joined with no separator, so "1" + "2" and "12" + "" give
			// the same text "12".
			return Number.ToString() + CodeString;
		}
	}
}
