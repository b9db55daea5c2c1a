namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Диапазон графы, %, шаблон фомулы
	/// </summary>
	public class Range_PlusFormula
	{
		/// <summary>
		/// Диапазон графы, %
		/// </summary>
		public System.Collections.Generic.List<string> Range = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Тип табличной части
		/// </summary>
		public plusType PlusType = plusType.none;
		public string PrevAddress = string.Empty;
		/// <summary>
		/// Шаблоны формулы
		/// </summary>
		public System.Collections.Generic.List<string> Formulas = new System.Collections.Generic.List<string>();

		public enum plusType
		{
			none = 0,
			row = 1,
			header = 2
		}

		/// <summary>
		/// The lists are new, so adding to the copy's Range or Formulas leaves the source
		/// untouched; the strings themselves are shared, which is harmless because strings cannot
		/// change.
		/// </summary>
		public Range_PlusFormula Copy()
		{
			var item = new Range_PlusFormula();
			item.Formulas.AddRange(Formulas);
			item.PlusType = PlusType;
			item.PrevAddress = PrevAddress;
			item.Range.AddRange(Range);
			return item;
		}
	}
}
