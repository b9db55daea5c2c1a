/*
 * Evaluates one report control read from a JSON control row. The control has a left and a right
 * rule, each a formula whose "{...}" placeholders are resolved to cell values through
 * DataReadHelper, and the two results are compared with the stored operator. IsControleOK computes
 * both sides through ParseAndCalculate, keeps the side values in LastResultLeft and
 * LastResultRight, and stores the outcome in LastCheckStatus. While LastCheckStatus is NONINIT,
 * every resolved placeholder records its table, row and header in AffectedCells. Cells are
 * therefore collected until a check yields any other status.
 */
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.JSON;
using System;
using System.Collections.Generic;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Класс контроля формул отчётов (форм) формата JSON из архива
	/// </summary>
	public class ReportControleItem
	{
		public string LeftRule;
		public string RightRule;
		public enumComparison_Operator Operator;
		public string Comment;
		/// <summary>
		/// Left, Right, Comment, Operand and IsMultiformula must exist in the element's properties.
		/// IsPeriodShift is optional and stays false when absent.
		/// </summary>
		public ReportControleItem(DataReadHelper dataReadHelper, JsonableElement Data_Root, JsonableElement j_elem_one_control)
		{
			DataReadHelper = null;
			data_root = null;
			ReportCode = string.Empty;
			AffectedCells = new Dictionary<string, Dictionary<string, string>>();
			LastCheckStatus = controleResult.NONINIT;
			DataReadHelper = dataReadHelper;
			data_root = Data_Root;
			LeftRule = j_elem_one_control.PropertiesDictionary["Left"].Value.ToString();
			RightRule = j_elem_one_control.PropertiesDictionary["Right"].Value.ToString();
			Comment = j_elem_one_control.PropertiesDictionary["Comment"].Value.ToString();
			Operator = (enumComparison_Operator)j_elem_one_control.PropertiesDictionary["Operand"].Value;
			IsMultiformula = (bool)j_elem_one_control.PropertiesDictionary["IsMultiformula"].Value;
			if (j_elem_one_control.PropertiesDictionary.ContainsKey("IsPeriodShift"))
			{
				IsPeriodShift = (bool)j_elem_one_control.PropertiesDictionary["IsPeriodShift"].Value;
			}
		}
		private JsonableElement data_root;
		public string ReportCode;
		public Dictionary<string, Dictionary<string, string>> AffectedCells;
		public controleResult LastCheckStatus;
		public DataReadHelper DataReadHelper;
		public decimal? LastResultLeft = null;
		public decimal? LastResultRight = null;
		public bool IsMultiformula = false;
		public bool IsPeriodShift = false;
		/// <summary>
		/// NONINIT marks a control never checked, or one whose last check found no data on both
		/// sides.
		/// </summary>
		public enum controleResult { OK, NoData, Succed, Failed, NONINIT = 999 };

		/// <summary>
		/// Returns NoData, and resets LastCheckStatus to NONINIT, only when both sides lack data.
		/// If just one side lacks data, that side keeps the value 0 from ParseAndCalculate and is
		/// still compared. For example, a missing left side, a right side of 5 and Less give 0 &lt;
		/// 5, which is OK.
		/// </summary>
		public controleResult IsControleOK()
		{
			controleResult result = controleResult.NoData;
			decimal left, right;
			var is_have_no_dataLeft = ParseAndCalculate(LeftRule, out left);
			var is_have_no_dataRight = ParseAndCalculate(RightRule, out right);

			if (is_have_no_dataLeft == controleResult.NoData)
				LastResultLeft = null;
			else LastResultLeft = left;
			if (is_have_no_dataRight == controleResult.NoData)
				LastResultRight = null;
			else LastResultRight = right;
			if (is_have_no_dataLeft == controleResult.NoData && is_have_no_dataRight == controleResult.NoData)
			{
				LastCheckStatus = controleResult.NONINIT;
				return is_have_no_dataLeft;
			}
			switch (Operator)
			{
				// For AND, OR and XOR, any nonzero value counts as true.
				case enumComparison_Operator.AND:
					result = left != 0 && right != 0 ? controleResult.OK : controleResult.Failed;
					break;
				case enumComparison_Operator.OR:
					result = left != 0 || right != 0 ? controleResult.OK : controleResult.Failed;
					break;
				case enumComparison_Operator.XOR:
					result = ((left != 0 ^ right != 0) ? controleResult.OK : controleResult.Failed);
					break;
				case enumComparison_Operator.Equal:
					if (left == right) result = controleResult.OK; else result = controleResult.Failed; break;
				case enumComparison_Operator.Greater:
					if (left > right) result = controleResult.OK; else result = controleResult.Failed; break;
				case enumComparison_Operator.GreaterOrEqual:
					if (left >= right) result = controleResult.OK; else result = controleResult.Failed; break;
				case enumComparison_Operator.Less:
					if (left < right) result = controleResult.OK; else result = controleResult.Failed; break;
				case enumComparison_Operator.LessOrEqual:
					if (left <= right) result = controleResult.OK; else result = controleResult.Failed; break;
				case enumComparison_Operator.NotEqual:
					if (left != right) result = controleResult.OK; else result = controleResult.Failed; break;
				// An operator outside the listed cases gives NoData, and that is also stored as
				// LastCheckStatus.
				default:
					result = controleResult.NoData;
					break;
			}
			LastCheckStatus = result;
			return result;
		}


		/// <summary>
		/// Разбор и вычисление правила контроля для 1..2 формул
		/// </summary>
		private controleResult ParseAndCalculate(string RuleIn, out decimal formulaLeft_calculated)
		{
			// Each "{code}" placeholder, taken left to right, is replaced by its cell value
			// written as a decimal. The resulting text is then evaluated by CommonCalculator. The
			// result is NoData for an unclosed brace, an unknown cell, an unconvertible value,
			// all-null cells, or a null calculator result. Otherwise it is OK, with the value in
			// the out parameter.
			controleResult result = controleResult.NoData;
			bool is_empty = true;
			formulaLeft_calculated = 0;
			int fl_pos = 0;
			int fl_end_pos = 0;
			string replacedRuleLeft = string.Empty;
			replacedRuleLeft = RuleIn;
			fl_pos = RuleIn.IndexOf('{');
			#region if content {}
			if (fl_pos >= 0)
			{
				while (fl_pos >= 0)
				{
					// The closing-brace search restarts from position 0 on each pass, because the
					// text shrinks or grows after every replacement. For "{a}+{b}", the first pass
					// resolves "a" to give for instance "12.5+{b}", and the second pass then
					// resolves "b".
					fl_end_pos = replacedRuleLeft.IndexOf('}', fl_end_pos);
					if (fl_end_pos < 0)
					{
						result = controleResult.NoData; return result;
					}
					string replacePart = replacedRuleLeft.Substring(fl_pos + 1, fl_end_pos - fl_pos - 1);

					//CELL_ITEM
					var val = DataReadHelper.GetCellValueEx(replacePart);
					if (val == null)
					{
						result = controleResult.NoData; return result;
					}
					// The outer key is the table code and the inner key is "row:header". Repeats
					// of the same cell are ignored.
					if (LastCheckStatus == controleResult.NONINIT)
					{
						var f_code = val.RowCode + ":" + val.HeaderCode;
						if (!AffectedCells.ContainsKey(val.TableCode))
							AffectedCells.Add(val.TableCode, new Dictionary<string, string>());
						if (!AffectedCells[val.TableCode].ContainsKey(f_code))
							AffectedCells[val.TableCode].Add(f_code, string.Empty);
					}

					decimal obj_calc = 0;
					// A null cell value is substituted as 0 but leaves is_empty set. So a rule
					// whose cells are all null, such as "{a}-{b}", gives NoData instead of a
					// computed 0.
					if (val.Value != null)
					{
						if (val.Value is decimal)
							obj_calc = (decimal)val.Value;
						else
						if (val.Value is double || val.Value is float || val.Value is int || val.Value is Int64)
							obj_calc = Convert.ToDecimal(val.Value);
						else
						{
							// Values of other types are tried through Convert.ToDecimal. Any
							// conversion failure makes the whole rule NoData.
							try
							{
								obj_calc = Convert.ToDecimal(val.Value);
							}
							catch
							{
								result = controleResult.NoData; return result;
							}
						}
						is_empty = false;
					}
					// Replace swaps every occurrence of the same placeholder at once. The
					// comma-to-dot swap makes the decimal separator "." whatever the current
					// culture prints.
					replacedRuleLeft = replacedRuleLeft.Replace("{" + replacePart + "}", obj_calc.ToString().Replace(',', '.'));

					fl_end_pos = 0;
					fl_pos = replacedRuleLeft.IndexOf('{');


					result = controleResult.OK;
				}
			}
			#endregion
			else
			{
				// A rule without braces is treated as a constant expression and evaluated after
				// trimming. A blank rule stays NoData.
				if (!string.IsNullOrWhiteSpace(RuleIn))
				{
					if (!string.IsNullOrWhiteSpace(RuleIn))
					{
						result = controleResult.OK;
						replacedRuleLeft = RuleIn.Trim();
						is_empty = false;
					}
				}
			}
			// Reached with OK only if at least one placeholder had a non-null value, or the rule
			// had no placeholders.
			if (!string.IsNullOrWhiteSpace(replacedRuleLeft) && result != controleResult.NoData)
			{
				if (is_empty)
				{
					result = controleResult.NoData; // nothing to do for calculate
				}
				else
				{
					var data_formula = CommonCalculator.CalculateDataWithFormulas(replacedRuleLeft, false);
					if (data_formula != null)
					{
						formulaLeft_calculated = data_formula.Value;
						result = controleResult.OK;
					}
					else
					{
						result = controleResult.NoData; ; // nothing to do for calculate
					}
				}
			}
			return result;
		}
	}
}
