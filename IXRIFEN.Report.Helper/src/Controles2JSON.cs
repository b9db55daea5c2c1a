/*
 * Turns the active control rules of a rules document into a JSON tree. The tree has a root row
 * with a Version property and a collection holding one row per exported control. Each exported row
 * copies both rule codes, the comparison operator, the control type and two flags. It also splits
 * a trailing "{...}" block off the comment text into a Subjects property. An optional informer
 * gets the total count first and then one tick per scanned control.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.JSON;
using System;
using System.Collections.Generic;
using System.Data;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Клас для преобразования контролей структуры отчётов в JSON-структуру
	/// </summary>
	public static class Controles2JSON
	{
		public static JsonableElement CreateControlesJSON(BELLERIA.BLL.Objects.BRARELOR.Document rules, IMEIInformerProxy CurrentInformer=null)
		{
			JsonableElement controlesRoot = null;
			int it_counter = 1;

			// The informer's total is one more than the row count, while the loop ticks once per
			// row with values starting at 1.
			if (CurrentInformer == null) { }
			else
				CurrentInformer.Do_OnCounterSet(rules.RALDEVIK_CONTROLSCollection.UnfilteredCount + 1);

			// With no rows at all, nothing is built and the method returns null rather than an
			// empty root.
			if (rules.RALDEVIK_CONTROLSCollection.UnfilteredCount > 0)
			{
				controlesRoot = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "RALDEVIK_CONTROLES");
				controlesRoot.AddProperty("Version", DbType.String, typeof(int), 1);
				var jelemCollection = (JsonableCollection)controlesRoot.AddCollection("RALDEVIK_FORMULA_CONTROLES");
				Dictionary<Guid, IDocument> documentsDict = new Dictionary<Guid, IDocument>();
				foreach (RALDEVIK_CONTROLS control in rules.RALDEVIK_CONTROLSCollection.UnfilteredRows)
				{
					if (CurrentInformer == null) { }
					else
						CurrentInformer.Do_OnCounterTick(it_counter++, String.Empty);
					// A control is exported only when both rule codes are non-blank and IsActive
					// equals -1, the value read here as set. Skipped controls still advance the
					// counter.
					if (!string.IsNullOrWhiteSpace(control.LeftRuleCode) && !string.IsNullOrWhiteSpace(control.RuleCode)
						&& (int)control.IsActive == -1)
					{
						var jelem = (JsonableElement)jelemCollection.AddRow("RALDEVIK_CONTROLE");
						jelem.AddProperty("Left", DbType.String, typeof(string), control.LeftRuleCode);
						jelem.AddProperty("Operand", DbType.Int32, typeof(int), (int)control.ComparsionOp);
						jelem.AddProperty("Type", DbType.Int32, typeof(int), (int)control.ControleType);
						jelem.AddProperty("Right", DbType.String, typeof(string), control.RuleCode);
						jelem.AddProperty("IsMultiformula", DbType.Boolean, typeof(bool),
							(int)control.IsMutltiForm == -1);
						jelem.AddProperty("IsPeriodShift", DbType.Boolean, typeof(bool),
							(int)control.IsMultiPeriod == -1);
						
						string commentString = string.Empty;
						commentString = control.SourceOrComment?.Trim();
						// Example: "Totals {A1; B2 }" keeps "Totals " (with its trailing space) as
						// Comment and gets Subjects "A1;B2".
						if (!string.IsNullOrWhiteSpace(commentString) && commentString.EndsWith("}"))
						{
							if (commentString.Contains("{"))
							{
								// The first "{" and the final "}" bound the subject list.
								var subjectsString = commentString.Substring(commentString.IndexOf('{') + 1);
								subjectsString = subjectsString.Substring(0, subjectsString.Length - 1);
								commentString = commentString.Substring(0, commentString.IndexOf('{'));
								// An empty "{}" is still removed from the comment, but no Subjects
								// property is written.
								if (subjectsString.Length > 0)
								{
									var strings = subjectsString.Split(';');
									subjectsString = string.Empty;
									for (int index = 0; index < strings.Length; index++)
									{
										subjectsString += strings[index].Trim() + ";";
									}
									// Drops the ";" appended after the last item. A block of only
									// spaces yields a single ";", which is kept.
									if (subjectsString.Length > 1)
									{
										subjectsString = subjectsString.Substring(0, subjectsString.Length - 1);
									}
									jelem.AddProperty("Subjects", DbType.String, typeof(string), subjectsString);
								}
							}
						}
						// Comment is written for every exported control and is null when
						// SourceOrComment is null.
						jelem.AddProperty("Comment", DbType.String, typeof(string), commentString);

					}
				}

			}
			return controlesRoot;
		}
	}
}
