namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Диапазон графы, %, шаблон фомулы
	/// </summary>
	public class RangeFormula
	{
		/// <summary>
		/// Тип табличной части
		/// </summary>
		public enum rangeType
		{
			none = 0,
			row = 1,
			header = 2
		}
		/// <summary>
		/// Тип табличной части
		/// </summary>
		public rangeType RangeType = rangeType.none;
		/// <summary>
		///  формула за указание диапазона
		/// </summary>
		public System.Collections.Generic.List<Range_PlusFormula> SubFormulas = new System.Collections.Generic.List<Range_PlusFormula>();
		/// <summary>
		/// Диапазон графы, %
		/// </summary>
		public System.Collections.Generic.List<string> Range = new System.Collections.Generic.List<string>();
		public string PrevAddress = string.Empty;

		/// <summary>
		/// ctor
		/// </summary>
		public RangeFormula()
		{
			// A new range always starts with one sub-formula holding one empty formula, so
			// SubFormulas[0].Formulas[0] exists before anything is added.
			Range_PlusFormula item = new Range_PlusFormula();
			item.Formulas.Add(string.Empty);
			SubFormulas.Add(item);
		}
	}
}
