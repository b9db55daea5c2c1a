/*
 * Reads rule definitions from the sheets of an Excel workbook and saves them as rows of the
 * Report_Rule document. LoadControles builds comparison controls, LoadCalculateMethodics builds
 * calculation rules, and LoadFormulas builds cell formulas. Each loader walks every sheet from row
 * 2 down until a key column is blank. It turns the free-text cell references of a row into coded
 * formulas through ParseCode, and it reports progress and problems through the Rise_On* events,
 * Failed_Formulas and optional message boxes. ParseCode is a state machine over the form, table,
 * row and header keywords: getFormCode resolves forms, ReportStub and TableStub resolve tables,
 * rows and headers, and search4RowOrHeader expands row or header lists so that one text can yield
 * several formulas. The parse keeps its cursor in instance fields (current_report, current_table,
 * HasPeriodShift, report_templates_in_one_formula, reports_dictionary_), so parses on one loader
 * have to run one at a time.
 */
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using IXRIFEN.Report.Helper.Cache;
using IXRIFEN.Report.Helper.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using IXRIFEN.Resources.IXRIFEN.Strings;
using enumBoolean = BELLERIA.BLL.Objects.BRARELOR.enumBoolean;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Options and the Manager and GUIManager references are read while a Load method runs, so they
	/// must be set before the call. Parse state left in the fields by one load carries into the
	/// next load on the same instance.
	/// </summary>
	public class ControleLoader : IXRIFENInformerBase, IMEIInformer, IDisposable
	{
		/// <summary>
		/// Элемент таблицы
		/// </summary>
		public StubInformer CurrentStubInformer { get; set; } = new StubInformer();

		/// <summary>
		/// Only drops the references to the template, the rule document and the cached form record.
		/// The Excel worker is opened and closed inside each Load method and is not held here.
		/// </summary>
		public void Dispose()
		{
			report_info = null;
			Report_Template = null;
			Report_Rule = null;
		}

		/// <summary>
		/// Static because GetReportSearchCodeFromControlCode prefixes it to a control code. The
		/// same pattern marks the start of a form reference in ParseCode and the end of a header
		/// list in search4RowOrHeader.
		/// </summary>
		private readonly static string form_template = @"форм? ";
		/// <summary>
		/// Form reference preceded by a bracketed signed period shift. ParseCode and
		/// FastSearchTableByForumula check it before form_template, and GetReportShift reads the
		/// number between the brackets.
		/// </summary>
		private readonly string form_template_with_period = @"^\[тп[+-]\d+],\ форм.\ ";
		/// <summary>
		/// The table, row and header keywords move the ParseCode state machine from form to table,
		/// from table to row and from row to header. search4RowOrHeader reads a row list until the
		/// header keyword and a header list until the next form keyword.
		/// </summary>
		private readonly string table_template = @"таблиц? ";
		private readonly string row_template = @"строк? ";
		private readonly string header_template = @"граф? ";

		/// <summary>
		/// Target headers of this type are passed over when LoadFormulas copies a whole source
		/// table cell by cell, so the source columns line up with the remaining target columns.
		/// </summary>
		private const enumIXRIFEN_COLUMN_TYPE skipped_header_type = (enumIXRIFEN_COLUMN_TYPE)1;

		/// <summary>
		/// The first PRIVONEX record of this template gives FormCode and the stub used for target
		/// table lookups. Report_Rule receives all created control, calculation and item rows.
		/// </summary>
		public BELLERIA.BLL.Objects.PRIVONEX.Document Report_Template = null;
		public BELLERIA.BLL.Objects.BRARELOR.Document Report_Rule = null;

		public string File = string.Empty; //Файл-источник для загрузки правил
		/// <summary>
		/// Overwritten by each Load method with the control code of the template's first PRIVONEX
		/// record.
		/// </summary>
		public string FormCode = string.Empty; //Код формы для загрузки

		/// <summary>
		/// Set at the start of each Load method from Report_Template.PRIVONEXCollection[0, true]
		/// and cleared by Dispose.
		/// </summary>
		PRIVONEX report_info = null;
		/// <summary>
		/// Copy of the interact argument of the last Load call. It is passed to every ReportStub,
		/// and it decides whether getFormCode may open the report selection dialog and whether
		/// complexReparse shows its message box.
		/// </summary>
		private bool interact_ = false;
		/// <summary>
		/// Used by getFormCode for the PRIVONEX query and record loading, by the preset lookups in
		/// LoadCalculateMethodics, and passed on to each ReportStub. GUIManager is called directly
		/// only for the report selection dialog.
		/// </summary>
		public IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		/// <summary>
		/// Gathers one text entry per spreadsheet row that was skipped. When AppendErrorInfo is
		/// set, the error message follows after a line break and an arrow.
		/// </summary>
		public List<string> Failed_Formulas = new List<string>();
		/// <summary>
		/// When true, no continue-or-stop dialog appears and processing goes on with the next row.
		/// The failed row is still added to Failed_Formulas and is not saved.
		/// </summary>
		public bool IgnoreErrors = false;
		public bool AppendErrorInfo = true;
		public bool AutoProposedObjects = true;
		/// <summary>
		/// When true, each generated formula or rule text is echoed through Rise_OnCounterTick once
		/// its row has been parsed.
		/// </summary>
		public bool ShoeResultsFormulas = false;
		/// <summary>
		/// Copied into every ReportStub the loader creates: the one built for the own template and
		/// those built for other forms in getFormCode.
		/// </summary>
		public bool TryUseRowsNames = true;

		/// <summary>
		/// Stored on every control row, and it also steers parsing. NORMAL_CONTROLES reads row and
		/// header numbers with readDigitSimple and lets '-' join a range; other types use
		/// readDigitWithPoint. LoadCalculateMethodics and LoadFormulas switch it to
		/// CALCULATE_CONTROLES and leave it that way on the loader.
		/// </summary>
		public enumIXRIFEN_CONTROLES_TYPE ControlesType = enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES;


		/// <summary>
		/// Parse cursor. getFormCode sets current_report, and that report's GetTableCode sets
		/// current_table. Row and header lookups in search4RowOrHeader can swap current_table for
		/// another stub that owns the looked-up row.
		/// </summary>
		ReportStub current_report = null;
		TableStub current_table = null;
		/// <summary>
		/// Cache of ReportStub objects keyed by form control code. getFormCode looks codes up here
		/// first and adds each report it resolves, so a later formula naming the same form needs no
		/// database query or dialog.
		/// </summary>
		Dictionary<string, object> reports_dictionary_ = new Dictionary<string, object>();
		/// <summary>
		/// Distinct report stubs named by the formulas parsed since the caller last replaced this
		/// list. Two or more entries mark a control as multi-form.
		/// </summary>
		List<ReportStub> report_templates_in_one_formula = new List<ReportStub>();
		Dictionary<Guid, ReportStub> extra_repots_stubs = new Dictionary<Guid, ReportStub>();
		/// <summary>
		/// Reset at the start of each ParseCode call and set when a reference with a bracketed
		/// period shift is met, so callers must read it right after the parse they care about.
		/// </summary>
		private bool HasPeriodShift = false;

		//Используется ли в контроле отчетных сущностей
		public bool UseControlesSubject { get; set; } = false;

		/// <summary>
		/// Only stores the arguments. File existence and the template's contents are checked when a
		/// Load method runs.
		/// </summary>
		public ControleLoader(BELLERIA.BLL.Objects.PRIVONEX.Document report_template, BELLERIA.BLL.Objects.BRARELOR.Document report_rule, string file)
		{
			Report_Template = report_template;
			Report_Rule = report_rule;
			File = file;
		}
		

		/// <summary>
		/// Each sheet lists one control per row, starting at row 2. Column 1 holds a name, 2 a
		/// description, 3 the left expression, 4 the operator, 5 the right expression and, with
		/// UseControlesSubject, 6 a subject. Every row becomes one RALDEVIK_CONTROLS row per parsed
		/// formula pair. res is never set, so the method returns false on every path, and results
		/// arrive through the events and Failed_Formulas.
		/// </summary>
		public bool LoadControles(bool interact)
		{
			bool res = false;
			interact_ = interact;

			//Первое   укказание в процессе
			Rise_OnCounterSet(0);
			Rise_OnCounterTick(0, "Загружаем файл " + File);

			// A missing file ends the load with a progress message and Rise_OnDone. Nothing is
			// opened or saved.
			if (!System.IO.File.Exists(File))
			{
				Rise_OnCounterTick(0, Resource.ERROR_FILE_NOT_EXISTS);
				Rise_OnDone();
				return res;
			}
			//Внитри файла при загрузке второй лист этого же файла
			int max_order = 0;

			//Контролы с которыми будем работать
			RALDEVIK_CONTROLSCollection controles = Report_Rule.RALDEVIK_CONTROLSCollection;

			//Откроем эксель файл
			ExcelNPOIWorker excel_worker = new ExcelNPOIWorker();
			// Sheet numbers run from 1 to GetSheetsCount, and every cell read below takes the
			// sheet, then the column, then the row.
			if (!excel_worker.OpenDocument(File, false, false, false))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}
			// One dictionary is passed to every Formula2ViewableText call in this load, shared
			// across all rows and sheets.
			Dictionary<string, ReportPieceTableCodeCahce> report_header_dict = new Dictionary<string, ReportPieceTableCodeCahce>();

			String control_name = string.Empty;

			//Получим код формы по ней будем искать и записывать даные
			report_info = Report_Template.PRIVONEXCollection[0, true];
			// The control code of the template's first record becomes FormCode. Unlike the other
			// two loaders, this one does not seed reports_dictionary_ with the own form, so the
			// first reference to any form goes through getFormCode's database lookup.
			string report_code = report_info.ControlCode;
			FormCode = report_code;

			//Теперь пройдем страницы
			int sheets = excel_worker.GetSheetsCount();
			// A workbook with no sheets is reported with the same message as one that fails to
			// open.
			if (!(sheets > 0))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}

			//Пройдем все страницы
			for (int current_sheet = 1; current_sheet <= sheets; current_sheet++)
			{
				// Row 1 of each sheet is a header row, and data starts at row 2. control_name is
				// read ahead here and again at the end of each pass, so it belongs to row_index
				// when the loop body starts.
				int row_index = 2;
				control_name = excel_worker.GetCellValueString(current_sheet, 1, row_index);
				//Ищем строку которая не содержит данных о расчете контроля
				string control = excel_worker.GetCellValueString(current_sheet, 3, row_index);
				// The condition sees column 3 of the current row, which the body reads again. A
				// blank column 3 ends the sheet, and the break below ends the sheet as well.
				while (!string.IsNullOrWhiteSpace(control))
				{
					string rule_description = excel_worker.GetCellValueString(current_sheet, 2, row_index);
					control = excel_worker.GetCellValueString(current_sheet, 3, row_index);
					string operat = excel_worker.GetCellValueString(current_sheet, 4, row_index);
					// A missing operator aborts the whole load with a message box even when
					// IgnoreErrors is set, because it returns before the try and catch error
					// handling below.
					if (string.IsNullOrWhiteSpace(operat))
					{
						MessageBox.Show($"Не указан оператор! (№ листа {current_sheet}, строка {row_index})");
						return false;
					}
					string value = excel_worker.GetCellValueString(current_sheet, 5, row_index);
					string subject = string.Empty;
					if (UseControlesSubject)
					{
						subject = excel_worker.GetCellValueString(current_sheet, 6, row_index);
					}
					// Column 3 was non-blank for the loop to run, and a blank operator has already
					// returned, so this break is reached through a blank value in column 5. It
					// ends the current sheet, not just the row.
					if (string.IsNullOrWhiteSpace(control) || string.IsNullOrWhiteSpace(value) || string.IsNullOrWhiteSpace(operat)) break;

					//И добавим контроль
					string controle_details = $"{rule_description}: {control.Trim()} {operat.Trim()} {value.Trim()}";
					// controle_details, built just above from the raw texts, is shown as progress
					// here. It is also recorded in Failed_Formulas when the row fails and serves
					// as SourceOrComment when no better text applies.
					Rise_OnCounterTick(0, controle_details);

					enumComparison_Operator comparsion_op = enumComparison_Operator.Equal;
					// Operators are matched after Trim and ToLower, so AND, And and and all map to
					// AND. Any text not listed, such as '==' or '<>', becomes Equal without a
					// warning.
					switch (operat.Trim().ToLower())
					{
						case "=":
							comparsion_op = enumComparison_Operator.Equal;
							break;
						case "!=":
							comparsion_op = enumComparison_Operator.NotEqual;
							break;
						case ">":
							comparsion_op = enumComparison_Operator.Greater;
							break;
						case "<":
							comparsion_op = enumComparison_Operator.Less;
							break;
						case ">=":
							comparsion_op = enumComparison_Operator.GreaterOrEqual;
							break;
						case "<=":
							comparsion_op = enumComparison_Operator.LessOrEqual;
							break;
						case "&&":
						case "&":
						case "and":
							comparsion_op = enumComparison_Operator.AND;
							break;
						case "||":
						case "|":
						case "or":
							comparsion_op = enumComparison_Operator.OR;
							break;
						case "xor":
						case "^":
							comparsion_op = enumComparison_Operator.XOR;
							break;
						default:
							comparsion_op = enumComparison_Operator.Equal;
							break;
					}

					// Per-row state. Any exception inside the try below sets error_processing and
					// skips the row, while a No answer in the dialog sets stop_processing and ends
					// the load.
					List<string> left_formulas = null;
					List<string> right_formulas = null;
					bool error_processing = false;
					bool stop_processing = false;
					bool is_multiform = false;
					bool is_multiperiod = false;
					List<ReportStub> extra_forms = new List<ReportStub>();
					try
					{
						// The list is replaced before the left side is parsed but not before the
						// right side. The second count below therefore includes forms from both
						// sides: a left side on form A and a right side on form B give two entries
						// and mark the row multi-form.
						report_templates_in_one_formula.Clear();
						report_templates_in_one_formula = null;
						report_templates_in_one_formula = new List<ReportStub>();
						// ParseCode yields several formulas when the text names a list or range of
						// rows or headers. For example, rows 2 to 4 of one column give three
						// formulas, one per row.
						left_formulas = ParseCode(control.Trim());

						// Each form reference opens a brace and each header code closes one.
						// Unbalanced braces in the first formula mean a reference was never closed
						// by a header, and the row fails with ERROR_CELL_ADDRESS.
						RiseExceptionIFNotBraseCount(left_formulas);

						// Captured right after the parse because the next ParseCode call resets
						// HasPeriodShift. A shift on either side marks the row multi-period.
						if (!is_multiperiod)
							is_multiperiod = HasPeriodShift;

						// Count > 0 together with Count != 1 means two or more distinct forms were
						// named.
						if (report_templates_in_one_formula.Count > 0 && report_templates_in_one_formula.Count != 1)
						{
							is_multiform = true;
							foreach (var it in report_templates_in_one_formula)
							{
								if (!extra_forms.Contains(it))
								{
									extra_forms.Add(it);
								}
							}
						}
						// A right side without any reference, such as a constant, comes back as
						// one formula holding the unchanged text.
						right_formulas = ParseCode(value.Trim());

						RiseExceptionIFNotBraseCount(right_formulas);

						if (!is_multiperiod)
							is_multiperiod = HasPeriodShift;

						if (report_templates_in_one_formula.Count > 0 && report_templates_in_one_formula.Count != 1)
						{
							is_multiform = true;
							foreach (var it in report_templates_in_one_formula)
							{
								if (!extra_forms.Contains(it))
								{
									extra_forms.Add(it);
								}
							}
						}

						// A single right-hand formula is repeated to match a multi-formula left
						// side. For example, left rows 2-4 against the constant 0 give right
						// formulas 0, 0, 0. A right side with more formulas than the left, or any
						// other mismatch, fails the row.
						if (left_formulas.Count != right_formulas.Count)
						{
							if (left_formulas.Count > 1 && right_formulas.Count == 1)
							{
								for (int a = 1; a < left_formulas.Count; a++)
								{
									right_formulas.Add(right_formulas[0]);
								}
							}
							else
							{
								throw new Exception("Количество формул с левой стороны не соответствует количеству формул с правой стороны!");
							}
						}

					}
					catch (Exception newException)
					{
						// Without IgnoreErrors the user chooses between continuing and stopping.
						// Either way the row is recorded in Failed_Formulas and is not saved.
						if (!IgnoreErrors)
							if (MessageBox.Show("Ошибка обработки: " + newException.Message + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
							{ stop_processing = true; }
						error_processing = true;

						if (AppendErrorInfo)
							Failed_Formulas.Add(controle_details + Environment.NewLine + " =>" + newException.Message);
						else
							Failed_Formulas.Add(controle_details);
					}
					if (stop_processing)
					{
						return false;
					}
					// Only the name is read ahead here. control keeps the failed row's text, so
					// the loop condition passes, and the next row's columns are read at the top of
					// the body.
					if (error_processing)
					{
						row_index++;
						control_name = excel_worker.GetCellValueString(current_sheet, 1, row_index);
						continue;
					}

					//И уже после этого создадим правила
					for (int a = 0; a < left_formulas.Count; a++)
					{
						// One control row per formula pair. Index a pairs left_formulas[a] with
						// right_formulas[a], and the count check above makes both lists the same
						// length.
						RALDEVIK_CONTROLS control_row = Report_Rule.RALDEVIK_CONTROLSCollection.NewRow();
						control_row.Name = control_name + " " + rule_description;

						string s_left_formula = left_formulas[a];

						// When the parenthesis counts differ, one bracket missing at either end is
						// added if that balances the text; otherwise all parentheses are removed.
						// For example, '(a+b' becomes '(a+b)' and 'a+b)' becomes '(a+b)'. '((a'
						// becomes '((a)', which is still unbalanced, and ends as 'a'.
						int left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, '(');
						int left_end_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, ')');
						//Вот это странное условие нужно для того, если есть скобки(так как код такого типа должен быть корректен) 
						//А на выходе оказывается, что кода скабок не одинаковое количество
						if (left_begin_formula_count != left_end_formula_count)
						{
							bool run_removeing = true;
							s_left_formula = s_left_formula.Trim();
							if (s_left_formula.StartsWith("(") && !s_left_formula.EndsWith(")"))
							{
								s_left_formula += ")";
								left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, '(');
								left_end_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, ')');
								if (left_begin_formula_count == left_end_formula_count)
								{
									run_removeing = false;
								}
							}
							else if (!s_left_formula.StartsWith("(") && s_left_formula.EndsWith(")"))
							{
								s_left_formula = "(" + s_left_formula;
								left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, '(');
								left_end_formula_count = StringSearchHelper.CountOfSymbol(s_left_formula, ')');
								if (left_begin_formula_count == left_end_formula_count)
								{
									run_removeing = false;
								}
							}
							if (run_removeing)
							{
								s_left_formula = s_left_formula.Replace("(", "");
								s_left_formula = s_left_formula.Replace(")", "");
							}
						}
						// Apostrophes are stripped after the bracket repair, so the stored code
						// carries no quote characters.
						s_left_formula = s_left_formula.Replace("'", "");
						control_row.LeftRuleCode = s_left_formula;
						control_row.ComparsionOp = comparsion_op;
						control_row.ControleType = ControlesType;

						// The right formula goes through the same bracket repair. The left_*
						// counter variables are reused for it.
						string s_right_formula = right_formulas[a];

						left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, '(');
						left_end_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, ')');
						//Вот это странное условие нужно для того, если есть скобки(так как код такого типа должен быть корректен) 
						//А на выходе оказывается, что кода скабок не одинаковое количество
						if (left_begin_formula_count != left_end_formula_count)
						{
							bool run_removeing = true;
							s_right_formula = s_right_formula.Trim();
							if (s_right_formula.StartsWith("(") && !s_right_formula.EndsWith(")"))
							{
								s_right_formula += ")";
								left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, '(');
								left_end_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, ')');
								if (left_begin_formula_count == left_end_formula_count)
								{
									run_removeing = false;
								}
							}
							else if (!s_right_formula.StartsWith("(") && s_right_formula.EndsWith(")"))
							{
								s_right_formula = "(" + s_right_formula;
								left_begin_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, '(');
								left_end_formula_count = StringSearchHelper.CountOfSymbol(s_right_formula, ')');
								if (left_begin_formula_count == left_end_formula_count)
								{
									run_removeing = false;
								}
							}
							if (run_removeing)
							{
								s_right_formula = s_right_formula.Replace("(", "");
								s_right_formula = s_right_formula.Replace(")", "");
							}
						}
						s_right_formula = s_right_formula.Replace("'", "");
						control_row.RuleCode = s_right_formula;

						// max_order stays 0 in this method, so Sequence is the formula's position
						// within its spreadsheet row. A row that expands to three formulas gives
						// 0, 1 and 2, and the next row starts again at 0.
						control_row.IsActive = enumBoolean.Yes;
						control_row.Sequence = a + max_order;

						// A name longer than 10 characters is used after the description. Shorter
						// or blank names fall back to generated text. For multi-formula rows, each
						// control gets readable text built from its own pair of formulas, so the
						// expanded controls can be told apart. Single-formula rows keep the
						// original spreadsheet text.
						if (!string.IsNullOrWhiteSpace(control_name) && control_name.Length > 10) control_row.SourceOrComment = rule_description + " " + control_name;
						else
						{
							if (left_formulas.Count > 1)
							{
								string view_left_text = StaticHelpers.Formula2ViewableText(s_left_formula, Report_Template, report_header_dict, string.Empty);
								string view_right_text = StaticHelpers.Formula2ViewableText(s_right_formula, Report_Template, report_header_dict, string.Empty);
								controle_details = $"{rule_description}: {view_left_text.Trim()} {operat.Trim()} {view_right_text.Trim()}";
								control_row.SourceOrComment = controle_details;
							}
							else
							{
								control_row.SourceOrComment = controle_details;
							}
						}

						// The subject is appended in braces after whichever comment text was
						// chosen above.
						if (UseControlesSubject && !string.IsNullOrWhiteSpace(subject))
						{
							control_row.SourceOrComment += "{" + subject + "}";
						}

						if (ShoeResultsFormulas)
						{
							string other_data_formula = s_left_formula + " " + comparsion_op.ToString() + " " + s_right_formula;
							Rise_OnCounterTick(0, "=> " + other_data_formula);
						}
						// Both flags apply to every control created from the row, since they were
						// computed over the whole left and right text.
						if (is_multiform) control_row.IsMutltiForm = enumBoolean.Yes;
						else control_row.IsMutltiForm = enumBoolean.No;
						if (is_multiperiod) control_row.IsMultiPeriod = enumBoolean.Yes;
						else control_row.IsMultiPeriod = enumBoolean.No;
						bool control_saved = control_row.Save();
					}
					// Read-ahead for the next row: control feeds the loop condition and
					// control_name the next pass.
					row_index++;
					control = excel_worker.GetCellValueString(current_sheet, 3, row_index);
					control_name = excel_worker.GetCellValueString(current_sheet, 1, row_index);
				}
			}

			// Errors while closing are swallowed. Unlike LoadFormulas, this method raises
			// Rise_OnDone only on the early failures above, not after a completed run.
			try
			{
				excel_worker.CloseDocument(false);
			}
			catch { }

			return res;
		}

		/// <summary>
		/// Checks only the first formula of the list; a null or empty list passes. The exception is
		/// caught by the caller's try, so the row is recorded as failed rather than ending the
		/// load.
		/// </summary>
		void RiseExceptionIFNotBraseCount(List<string> leftFormulas)
		{
			if (leftFormulas != null && leftFormulas.Count > 0)
			{
				int open_brase_count = StringSearchHelper.CountOfSymbol(leftFormulas[0], '{');
				int close_brase_count = StringSearchHelper.CountOfSymbol(leftFormulas[0], '}');
				if (open_brase_count != close_brase_count)
				{
					throw new Exception(Resource.ERROR_CELL_ADDRESS);
				}
			}
		}

		/// <summary>
		/// Just Load Controles If Interact is False!!!
		/// </summary>
		/// <param name="interact"></param>
		/// <returns></returns>
		public bool LoadCalculateMethodics(bool interact)
		{
			// Each sheet row from 2 describes one calculation rule. Column 1 holds the table code,
			// 2 the row code, 3 the header code, 4 preset codes, 5 descriptor codes, 6 the
			// calculation type and 7 the formula. Reading stops at the first row where column 1, 6
			// or 7 is blank. One IXRIFEN_RULE_CALCULATIONS row is saved per valid spreadsheet row,
			// and res stays false on every path.
			bool res = false;
			interact_ = interact;

			//Первое   укказание в процессе
			Rise_OnCounterSet(0);
			Rise_OnCounterTick(0, "Загружаем файл " + File);

			// Set before the stub is created, so the stub receives true for its calculate flag and
			// numbers are read with readDigitWithPoint. The setting stays on the loader after this
			// method returns.
			ControlesType = enumIXRIFEN_CONTROLES_TYPE.CALCULATE_CONTROLES;
			if (!System.IO.File.Exists(File))
			{
				Rise_OnCounterTick(0, Resource.ERROR_FILE_NOT_EXISTS);
				Rise_OnDone();
				return res;
			}
			//Внитри файла при загрузке второй лист этого же файла
			int max_order = 0;

			//Контролы с которыми будем работать
			IXRIFEN_RULE_CALCULATIONSCollection calculateRules = Report_Rule.IXRIFEN_RULE_CALCULATIONSCollection;

			//Откроем эксель файл
			ExcelNPOIWorker excel_worker = new ExcelNPOIWorker();
			if (!excel_worker.OpenDocument(File, false, false, false))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}

			//Получим код формы по ней будем искать и записывать даные
			report_info = Report_Template.PRIVONEXCollection[0, true];
			string report_code = report_info.ControlCode;

			// The template's own stub resolves the target table, row and header of every rule row.
			// It is passed the same flags and informer as the stubs getFormCode builds.
			ReportStub rest_report_stub = new ReportStub((BELLERIA.BLL.Objects.PRIVONEX.Document)report_info.Document, Manager, GUIManager, interact_, AutoProposedObjects, ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES ? false : true, CurrentStubInformer);
			rest_report_stub.TryUseRowsNames = TryUseRowsNames;

			// Caching the own stub under its control code lets formulas that name this form reuse
			// it without a database query. Dictionary.Add throws if the code is already cached,
			// for example by an earlier load on this loader.
			reports_dictionary_.Add(report_info.ControlCode, rest_report_stub);

			String s_table_code = string.Empty;
			String SheetNumber = string.Empty;
			String s_header_code = string.Empty;
			String s_rule_descr = string.Empty;
			String calc_type = string.Empty;
			String formula_code = string.Empty;
			string calc_descriptor = string.Empty;

			FormCode = report_code;

			//Теперь пройдем страницы
			int sheets = excel_worker.GetSheetsCount();
			if (!(sheets > 0))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}

			//Пройдем все страницы
			for (int current_sheet = 1; current_sheet <= sheets; current_sheet++)
			{
				// Data starts at row 2. The three key columns are read ahead so the loop condition
				// can test them before the row is processed.
				int row_index = 2;
				//Ищем строку которая не содержит данных о расчете контроля
				s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index);
				calc_type = excel_worker.GetCellValueString(current_sheet, 6, row_index);
				formula_code = excel_worker.GetCellValueString(current_sheet, 7, row_index);
				while (!string.IsNullOrWhiteSpace(s_table_code) && !string.IsNullOrWhiteSpace(calc_type) && !string.IsNullOrWhiteSpace(formula_code))
				{
					Rise_OnCounterSet(row_index + 1);

					s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index);
					//Пилим первую страницу создаем контролы
					s_table_code = s_table_code.Replace(',', '.');
					SheetNumber = excel_worker.GetCellValueString(current_sheet, 2, row_index);
					SheetNumber = SheetNumber.Replace(',', '.');
					s_header_code = excel_worker.GetCellValueString(current_sheet, 3, row_index);
					s_header_code = s_header_code.Replace(',', '.');
					s_rule_descr = excel_worker.GetCellValueString(current_sheet, 4, row_index);
					calc_descriptor = excel_worker.GetCellValueString(current_sheet, 5, row_index);
					calc_type = excel_worker.GetCellValueString(current_sheet, 6, row_index);
					formula_code = excel_worker.GetCellValueString(current_sheet, 7, row_index);

					// Colon-separated summary of all seven columns, with blank optional parts left
					// empty. Table 1, row 2, header 3, no descriptors, type t and formula f give
					// '1:2:3:::t:f'. It is shown as progress and recorded in Failed_Formulas for
					// rejected rows.
					string calc_more_details = $"{s_table_code}:{SheetNumber.Trim()}:{(!string.IsNullOrWhiteSpace(s_header_code) ? s_header_code.Trim() : String.Empty)}:{(!string.IsNullOrWhiteSpace(s_rule_descr) ? s_rule_descr.Trim() : string.Empty)}:{(!string.IsNullOrWhiteSpace(calc_descriptor) ? calc_descriptor.Trim() : string.Empty)}:{calc_type.Trim()}:{formula_code.Trim()}";
					Rise_OnCounterTick(row_index, calc_more_details);

					enumIXRIFEN_CALCULATE_TYPE calculate_type = enumIXRIFEN_CALCULATE_TYPE.SUM;
					// Type names are compared after Trim and ToLower. Unknown names fall back to
					// SUM.
					switch (calc_type.Trim().ToLower())
					{
						case "сумма":
							calculate_type = enumIXRIFEN_CALCULATE_TYPE.SUM;
							break;
						case "среднее":
							calculate_type = enumIXRIFEN_CALCULATE_TYPE.AVERAGE;
							break;
						case "среднеквадратичное":
							calculate_type = enumIXRIFEN_CALCULATE_TYPE.MEANDEV;
							break;
						case "копия":
						case "конкатенация":
						case "concat:":
							calculate_type = enumIXRIFEN_CALCULATE_TYPE.CONCAT;
							break;
						default:
							calculate_type = enumIXRIFEN_CALCULATE_TYPE.SUM;
							break;
					}
					///Ищем первую таблицу связываем эту таблицу с формой
					//В принципе если порядок линий неправильный, то обработка первой как раз не происходит...
					LORRANIA_REPORT_TABLE report_table = null;
					// These references are filled from the table stub found below and written to
					// the rule row unchanged.
					LORRANIA_REPORT_TABLE_HEADER report_table_header = null;
					LORRANIA_REPORT_TABLE_ROW report_table_row = null;

					bool have_errors = false;
					bool stop_processing = false;
					string error_message = string.Empty;
					TableStub check_table = null;
					string error_tag = string.Empty;
					int hh = 0;
					// The table code is turned into a search code and resolved on the template's
					// own stub. hh receives the matched length and is not used afterwards.
					rest_report_stub.GetTableCode(ReportStub.GetTableSearchCodeFromControlCode(s_table_code), out hh, out check_table, out error_tag);

					if (check_table == null)
					{
						error_message = "Не найдена таблица " + s_table_code;
						have_errors = true;
					}
					///А потом связываем её с нужными строками и колонками в следующих циклах!
					if (check_table != null && !have_errors)
					{
						// Header and row are looked up by code inside the found table, and a
						// missing one fails the row. When both are missing, error_message holds
						// only the row message, because the second assignment replaces the first.
						report_table = check_table.Table;
						report_table_header = check_table.GetHeaderRefByCode(s_header_code);
						report_table_row = check_table.GetRowRefByCode(SheetNumber);

						if (report_table == null)
						{
							have_errors = true;
							error_message = "Не найдена таблица " + s_table_code;
						}
						else
						{
							if (report_table_header == null)
							{
								have_errors = true;
								error_message = "Не найдена графа " + s_header_code + Environment.NewLine;
							}
							if (report_table_row == null)
							{
								have_errors = true;
								error_message = "Не найдена графа " + SheetNumber + Environment.NewLine;
							}
						}
					}

					// Every lookup failure passes through here. The row is recorded, the user may
					// stop the load, and the loop moves on to the next row.
					if (!string.IsNullOrWhiteSpace(error_message))
					{
						have_errors = true;
						if (!IgnoreErrors)
							if (MessageBox.Show("Ошибка обработки: " + error_message + "." + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
							{ stop_processing = true; }
						have_errors = true;

						if (AppendErrorInfo)
							Failed_Formulas.Add(calc_more_details + Environment.NewLine + " => " + error_message + ".");
						else
							Failed_Formulas.Add(calc_more_details);
						if (stop_processing) return false;
						// calc_type and formula_code are reread here so the loop condition uses
						// the values of the next row together with the new table code.
						row_index++;
						s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index);
						calc_type = excel_worker.GetCellValueString(current_sheet, 6, row_index);
						formula_code = excel_worker.GetCellValueString(current_sheet, 7, row_index);
						continue;
					}
					// A stop requested above has already returned in the error branch.
					if (stop_processing) return false;

					// The formula is parsed after the target is confirmed, so a row with a bad
					// target never triggers form lookups or dialogs for its formula.
					List<string> formulas = null;
					List<ReportStub> extra_forms = new List<ReportStub>();
					try
					{
						report_templates_in_one_formula.Clear();
						report_templates_in_one_formula = null;
						report_templates_in_one_formula = new List<ReportStub>();
						formulas = ParseCode(formula_code.Trim());

						if (report_templates_in_one_formula.Count > 0 && report_templates_in_one_formula.Count != 1)
						{
							foreach (var it in report_templates_in_one_formula)
							{
								if (!extra_forms.Contains(it))
								{
									extra_forms.Add(it);
								}
							}
						}
					}
					catch (Exception newException)
					{
						if (!IgnoreErrors)
							if (MessageBox.Show("Ошибка обработки: " + newException.Message + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
							{ stop_processing = true; }
						have_errors = true;

						if (AppendErrorInfo)
							Failed_Formulas.Add(calc_more_details + Environment.NewLine + " =>" + newException.Message);
						else
							Failed_Formulas.Add(calc_more_details);
					}
					// A parse exception leaves formulas null and the row is skipped below; a
					// stopped parse ends the whole load.
					if (formulas == null && !have_errors)
					{
						return false;
					}
					// A rule takes exactly one formula. A text that expands to several, such as a
					// range of rows, is rejected instead of being split into several rules.
					if (formulas != null && formulas.Count > 1)
					{
						if (!IgnoreErrors)
							if (MessageBox.Show("Ошибка обработки: " + "Несколько методик в одной ячейке." + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
							{ stop_processing = true; }
						have_errors = true;

						if (AppendErrorInfo)
							Failed_Formulas.Add(calc_more_details + Environment.NewLine + " => Несколько методик в одной ячейке.");
						else
							Failed_Formulas.Add(calc_more_details);
					}
					if (stop_processing)
					{
						return false;
					}
					if (have_errors)
					{
						row_index++;
						s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index);
						calc_type = excel_worker.GetCellValueString(current_sheet, 6, row_index);
						formula_code = excel_worker.GetCellValueString(current_sheet, 7, row_index);
						continue;
					}

					// Echo format is table:row:header: followed by the calculation type and the
					// formula.
					if (ShoeResultsFormulas)
					{
						string other_data_formula = s_table_code + ":" + SheetNumber.Trim() + ":" + s_header_code.Trim() + ":";
						other_data_formula += " " + calculate_type.ToString() + " ";
						other_data_formula += formulas[0];
						Rise_OnCounterTick(row_index, "\t\t=> " + other_data_formula);
					}

					//И уже после этого создадим правила
					IXRIFEN_RULE_CALCULATIONS rule_row = calculateRules.NewRow();
					// The rule stores the resolved target table, header and row as references, and
					// the parsed formula text as its Name.
					rule_row.CalculateType = calculate_type;
					rule_row.TableRef = report_table;
					rule_row.HeaderRef = report_table_header;
					rule_row.RowRef = report_table_row;
					rule_row.Name = formulas[0];

					//------------- Предопределенные данные ------------
					if (!string.IsNullOrWhiteSpace(s_rule_descr))
					{
						// Column 4 holds preset codes separated by ';'. A single code is first
						// tried as a reference through GetSELTARENByCode and stored in
						// FIELD_DRAROLIOSetRef. If nothing is found, or there are several codes,
						// the trimmed text goes to PresetCodes instead.
						string[] preset_array_descr = s_rule_descr.Split(';');
						if (preset_array_descr.Length == 1)
						{
							IDocumentInfo preset_drarolio_doc = StaticHelpers.GetSELTARENByCode(Manager, s_rule_descr);
							if (preset_drarolio_doc != null)
							{
								rule_row.FIELD_DRAROLIOSetRef.AssignValue(preset_drarolio_doc);
							}
							else
							{
								rule_row.PresetCodes = s_rule_descr.Trim();
							}
						}
						else rule_row.PresetCodes = s_rule_descr.Trim();
					}

					//------------- Данные МЭО ---------------
					if (!string.IsNullOrWhiteSpace(calc_descriptor))
					{
						// Column 5 is handled the same way through GetDRAROLIOByCode. One
						// resolvable code becomes a FIELD_DRAROLIORef reference; anything else is
						// kept as text in DRAROLIORefCodes.
						string[] calc_array_descriptor = calc_descriptor.Split(';');
						if (calc_array_descriptor.Length == 1)
						{
							IDocumentInfo drarolio_doc = StaticHelpers.GetDRAROLIOByCode(Manager, calc_descriptor);
							if (drarolio_doc != null)
							{
								rule_row.FIELD_DRAROLIORef.AssignValue(drarolio_doc);
							}
							else
							{
								rule_row.DRAROLIORefCodes = calc_descriptor.Trim();
							}
						}
						else rule_row.DRAROLIORefCodes = calc_descriptor.Trim();
					}

					// Saved before the read-ahead, so the next condition check already sees the
					// next row's three key columns.
					rule_row.Save();
					row_index++;
					s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index);

					calc_type = excel_worker.GetCellValueString(current_sheet, 6, row_index);
					formula_code = excel_worker.GetCellValueString(current_sheet, 7, row_index);
				}
			}

			// Errors while closing are swallowed, and the method ends without raising Rise_OnDone
			// on a completed run.
			try
			{
				excel_worker.CloseDocument(false);
			}
			catch { }

			return res;
		}

		/// <summary>
		/// Загрузка формул ячеек таблиц
		/// </summary>
		/// <param name="interact"></param>
		/// <returns></returns>
		public bool LoadFormulas(bool interact)
		{
			// Each sheet row from 2 gives a cell formula. Column 1 holds the table code, 2 the row
			// code, 3 the header code, 4 the formula text and 5 a name. Reading stops at the first
			// blank table code. A row with both row and header blank copies a whole source table
			// into the target, one BRARELOR_ITEM per cell; otherwise one item is saved for the
			// named cell. res stays false on every path.
			bool res = false;
			interact_ = interact;

			Rise_OnCounterSet(0);
			Rise_OnCounterTick(0, "Загружаем файл " + File);

			// Switched to CALCULATE_CONTROLES as in LoadCalculateMethodics, which also makes the
			// stubs below use the calculate flag.
			ControlesType = enumIXRIFEN_CONTROLES_TYPE.CALCULATE_CONTROLES;
			if (!System.IO.File.Exists(File))
			{
				Rise_OnCounterTick(0, Resource.ERROR_FILE_NOT_EXISTS);
				Rise_OnDone();
				return res;
			}

			//Формулы с которыми будем работать
			BRARELOR_ITEMCollection rule_items = Report_Rule.BRARELOR_ITEMCollection;

			//Откроем эксель файл
			ExcelNPOIWorker excel_worker = new ExcelNPOIWorker();
			if (!excel_worker.OpenDocument(File, false, false, false))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}

			//Получим код формы по ней будем искать и записывать даные
			report_info = Report_Template.PRIVONEXCollection[0, true];
			string report_code = report_info.ControlCode;

			// Built and cached the same way as in LoadCalculateMethodics. Dictionary.Add throws if
			// this control code was cached by an earlier load on this loader.
			ReportStub rest_report_stub = new ReportStub((BELLERIA.BLL.Objects.PRIVONEX.Document)report_info.Document, Manager, GUIManager, interact_, AutoProposedObjects, ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES ? false : true, CurrentStubInformer);
			rest_report_stub.TryUseRowsNames = TryUseRowsNames;

			reports_dictionary_.Add(report_info.ControlCode, rest_report_stub);

			string s_table_code = string.Empty;
			string s_row_code = string.Empty;
			string s_header_code = string.Empty;
			string s_formula = string.Empty;
			string s_name = string.Empty;

			FormCode = report_code;

			//Теперь пройдем страницы
			int sheets = excel_worker.GetSheetsCount();
			if (!(sheets > 0))
			{
				Rise_OnCounterTick(0, Resource.ERROR_CANNOT_OPEN_EXCEL);
				Rise_OnDone();
				return res;
			}

			//Пройдем все страницы
			for (int current_sheet = 1; current_sheet <= sheets; current_sheet++)
			{
				int row_index = 2;
				// Spaces are removed from the table code, and ?. passes a null cell through as
				// null, which the loop condition treats as blank.
				s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index)?.Replace(" ", "");
				while (!string.IsNullOrWhiteSpace(s_table_code))
				{
					//Формула на всю таблицу (не указаны строка и графа)
					bool whole_table = false;
					Rise_OnCounterSet(row_index + 1);

					// The Trim calls below depend on these reads giving non-null text. Spaces
					// inside the row and header codes are removed, so '1 2' is looked up as '12'.
					s_row_code = excel_worker.GetCellValueStringNotNull(current_sheet, 2, row_index)?.Replace(" ", "");
					s_header_code = excel_worker.GetCellValueStringNotNull(current_sheet, 3, row_index)?.Replace(" ", "");
					// Runs of spaces collapse to one before parsing, so the text has single spaces
					// where the keyword patterns, which end in one space, are checked.
					s_formula = RemoveAllDoubleSpaces(excel_worker.GetCellValueStringNotNull(current_sheet, 4, row_index));
					s_name = excel_worker.GetCellValueStringNotNull(current_sheet, 5, row_index);

					// No row and no header means the formula names a whole source table rather
					// than one cell.
					if (string.IsNullOrWhiteSpace(s_row_code) && string.IsNullOrWhiteSpace(s_header_code))
					{
						whole_table = true;
					}

					// Summary table:row:header:formula:name, shown as progress and stored in
					// Failed_Formulas for rejected rows.
					string formula_details = s_table_code + ":" + s_row_code.Trim() + ":" + s_header_code.Trim() + ":";
					formula_details += s_formula.Trim();
					formula_details += ":";
					formula_details += s_name;
					Rise_OnCounterTick(row_index, formula_details);

					LORRANIA_REPORT_TABLE report_table = null;
					LORRANIA_REPORT_TABLE_HEADER report_table_header = null;
					LORRANIA_REPORT_TABLE_ROW report_table_row = null;

					bool have_errors = false;
					bool stop_processing = false;
					string error_message = string.Empty;
					TableStub check_table = null;
					string error_tag = string.Empty;
					int code_length = 0;
					// code_length and error_tag are filled by the lookup but not used afterwards.
					rest_report_stub.GetTableCode(ReportStub.GetTableSearchCodeFromControlCode(s_table_code), out code_length, out check_table, out error_tag);

					if (check_table == null)
					{
						error_message = "Не найдена таблица " + s_table_code;
						have_errors = true;
					}

					// Single-cell path. It uses the same lookup, parse and one-formula checks as
					// LoadCalculateMethodics, but stores a BRARELOR_ITEM that carries the row's
					// name.
					if (!whole_table)
					{
						if (check_table != null && !have_errors)
						{
							report_table = check_table.Table;
							report_table_header = check_table.GetHeaderRefByCode(s_header_code);
							report_table_row = check_table.GetRowRefByCode(s_row_code);

							if (report_table == null)
							{
								have_errors = true;
								error_message = "Не найдена таблица " + s_table_code;
							}
							else
							{
								if (report_table_header == null)
								{
									have_errors = true;
									error_message = "Не найдена графа " + s_header_code + Environment.NewLine;
								}
								if (report_table_row == null)
								{
									have_errors = true;
									error_message = "Не найдена графа " + s_row_code + Environment.NewLine;
								}
							}
						}

						if (!string.IsNullOrWhiteSpace(error_message))
						{
							have_errors = true;
							if (!IgnoreErrors)
								if (MessageBox.Show("Ошибка обработки: " + error_message + "." + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
								{ stop_processing = true; }
							have_errors = true;

							if (AppendErrorInfo)
								Failed_Formulas.Add(formula_details + Environment.NewLine + " => " + error_message + ".");
							else
								Failed_Formulas.Add(formula_details);
							if (stop_processing) return false;
							row_index++;
							s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index)?.Replace(" ", "");
							continue;
						}
						if (stop_processing) return false;

						// The parse resolves any forms the formula names, which can query the
						// database or open the selection dialog when interaction is on.
						List<string> formulas = null;
						List<ReportStub> extra_forms = new List<ReportStub>();
						try
						{
							report_templates_in_one_formula.Clear();
							report_templates_in_one_formula = null;
							report_templates_in_one_formula = new List<ReportStub>();
							formulas = ParseCode(s_formula.Trim());

							if (report_templates_in_one_formula.Count > 0 && report_templates_in_one_formula.Count != 1)
							{
								foreach (var it in report_templates_in_one_formula)
								{
									if (!extra_forms.Contains(it))
									{
										extra_forms.Add(it);
									}
								}
							}
						}
						catch (Exception newException)
						{
							if (!IgnoreErrors)
								if (MessageBox.Show("Ошибка обработки: " + newException.Message + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
								{ stop_processing = true; }
							have_errors = true;

							if (AppendErrorInfo)
								Failed_Formulas.Add(formula_details + Environment.NewLine + " =>" + newException.Message);
							else
								Failed_Formulas.Add(formula_details);
						}
						// A parse exception leaves formulas null and the row is skipped below; a
						// stopped parse ends the whole load.
						if (formulas == null && !have_errors)
						{
							return false;
						}
						// An item takes exactly one formula, so a text that expands into several
						// formulas is rejected as an error.
						if (formulas != null && formulas.Count > 1)
						{
							if (!IgnoreErrors)
								if (MessageBox.Show("Ошибка обработки: " + "Несколько методик в одной ячейке." + Environment.NewLine + "Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
								{ stop_processing = true; }
							have_errors = true;

							if (AppendErrorInfo)
								Failed_Formulas.Add(formula_details + Environment.NewLine + " => Несколько методик в одной ячейке.");
							else
								Failed_Formulas.Add(formula_details);
						}
						if (stop_processing)
						{
							return false;
						}
						if (have_errors)
						{
							row_index++;
							s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index)?.Replace(" ", "");
							continue;
						}

						if (ShoeResultsFormulas)
						{
							string other_data_formula = s_table_code + ":" + s_row_code.Trim() + ":" + s_header_code.Trim() + ":";
							other_data_formula += formulas[0];
							Rise_OnCounterTick(row_index, "\t\t=> " + other_data_formula);
						}

						// The rule document may be read-only. It is made writable before NewRow
						// and is left writable afterwards.
						if (rule_items.Document.ReadOnly)
						{
							rule_items.Document.ReadOnly = false;
						}
						BRARELOR_ITEM rule_item = rule_items.NewRow();
						rule_item.IsActive = enumBoolean.Yes;
						rule_item.TableRef = report_table;
						rule_item.HeaderRef = report_table_header;
						rule_item.RowRef = report_table_row;
						rule_item.Name = s_name;
						rule_item.RuleCode = formulas[0];
						rule_item.Save();
					}
					else
					{
						//Копируем всю таблицу-источник в текущую таблицу поячеечно
						Tuple<LORRANIA_REPORT_TABLE, int> source_table = FastSearchTableByForumula(s_formula);
						// In this branch the formula text only has to name a source form and
						// table. FastSearchTableByForumula returns that table together with the
						// period shift of the reference. A missing target or source table is only
						// shown as progress text; it is not added to Failed_Formulas.
						if (check_table == null || source_table == null || source_table.Item1 == null)
						{
							Rise_OnCounterTick(row_index, Resource.ERROR_TABLE_NOT_FOUND);
						}
						else
						{
							// Both tables are sorted by Sequence, so positions in the row and
							// header collections correspond between source and target.
							check_table.Table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
							check_table.Table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
							source_table.Item1.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
							source_table.Item1.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";

							// The source table's piece code and its report's object type name,
							// together with the DB codes and the period shift, make up the full
							// cell code written into each target cell.
							string piece_code = (source_table.Item1.ParentRow as RALDEVIK_PIECE).Code;
							string object_type_name = (source_table.Item1.Document as BELLERIA.BLL.Objects.PRIVONEX.Document).PRIVONEXCollection[0, true].ObjectTypeName;

							// The source columns start at the position of the first target header
							// that is not of skipped_header_type, searched within the source
							// header count. If no such header is found, the source starts at 0.
							int source_header_index = 0;
							int first_header_index = 0;
							while (first_header_index < source_table.Item1.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount)
							{
								if (check_table.Table.LORRANIA_REPORT_TABLE_HEADERCollection[first_header_index].HeaderType != skipped_header_type)
								{
									source_header_index = first_header_index;
									break;
								}
								first_header_index++;
							}

							// Target headers advance one by one, and a skipped-type target header
							// consumes no source header. Copying ends when either side runs out.
							// For example, target headers [skipped, A, B] and source [X, Y, Z]
							// start the source at 1, so A gets Y and B gets Z.
							int target_header_index = 0;
							while (target_header_index < check_table.Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount)
							{
								if (!(source_header_index < source_table.Item1.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount))
								{
									break;
								}
								LORRANIA_REPORT_TABLE_HEADER target_header = check_table.Table.LORRANIA_REPORT_TABLE_HEADERCollection[target_header_index];
								if (target_header.HeaderType != skipped_header_type)
								{
									LORRANIA_REPORT_TABLE_HEADER source_header = source_table.Item1.LORRANIA_REPORT_TABLE_HEADERCollection[source_header_index];
									source_header_index++;
									// Rows are paired by position, and the copy stops at the
									// shorter table, so extra target rows get no item.
									for (int table_row_index = 0; table_row_index < check_table.Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount; table_row_index++)
									{
										if (!(table_row_index < source_table.Item1.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount))
										{
											break;
										}
										LORRANIA_REPORT_TABLE_ROW target_row = check_table.Table.LORRANIA_REPORT_TABLE_ROWCollection[table_row_index];
										LORRANIA_REPORT_TABLE_ROW source_row = source_table.Item1.LORRANIA_REPORT_TABLE_ROWCollection[table_row_index];

										if (rule_items.Document.ReadOnly)
										{
											rule_items.Document.ReadOnly = false;
										}
										BRARELOR_ITEM rule_item = rule_items.NewRow();
										rule_item.IsActive = enumBoolean.Yes;
										rule_item.TableRef = check_table.Table;
										rule_item.HeaderRef = target_header;
										rule_item.RowRef = target_row;
										rule_item.Name = s_name;
										// Each target cell's rule points at the matching source
										// cell through GetFullCellCode, using the shift of the
										// source reference and the DB codes of the source table,
										// row and header.
										rule_item.RuleCode = StaticHelpers.GetFullCellCode(source_table.Item2, object_type_name, piece_code, source_table.Item1.DBCode, source_row.DBCode, source_header.DBCode);
										rule_item.Save();
										Rise_OnCounterTick(row_index, rule_item.RuleCode);
									}
								}
								target_header_index++;
							}
						}
					}
					// Read-ahead of the next table code, with spaces removed, for the loop
					// condition.
					row_index++;
					s_table_code = excel_worker.GetCellValueString(current_sheet, 1, row_index)?.Replace(" ", "");
				}
			}

			try
			{
				excel_worker.CloseDocument(false);
			}
			catch { }

			// Rise_OnDone is raised here after the workbook is closed; the other two loaders raise
			// it only on early failures.
			Rise_OnDone();
			return res;
		}

		/// <summary>
		/// Repeats the pair replacement until no double space is left. Four spaces become two after
		/// one pass and one after the next. Null or blank input is returned unchanged.
		/// </summary>
		private string RemoveAllDoubleSpaces(string double_space_data)
		{
			if (string.IsNullOrWhiteSpace(double_space_data)) return double_space_data;
			else
			{
				while (double_space_data.Contains("  "))
				{
					double_space_data = double_space_data.Replace("  ", " ");
				}
				return double_space_data;
			}
		}


		/// <summary>
		/// Runs the first two stages of ParseCode's scan, form and then table, without building a
		/// formula, and stops at the first table found. Like ParseCode, it resolves the form
		/// through getFormCode, so it can query the database, ask the user or throw. It leaves
		/// current_report, current_table and HasPeriodShift set. Returns null when no form or table
		/// is found; otherwise it returns the table with the shift of the reference, which is 0
		/// without brackets.
		/// </summary>
		private Tuple<LORRANIA_REPORT_TABLE, int> FastSearchTableByForumula(string text)
		{
			int retNewIndex = 0;
			string form_template_code = string.Empty;
			string table_code = string.Empty;
			string all_form_code = string.Empty;
			int length = text.Length;

			if (string.IsNullOrWhiteSpace(text)) return null;

			int index = 0;
			Formula_part_type current_type = Formula_part_type.code;

			//Поиск начала первой формы
			while (index < length)
			{
				char c = text[index];
				int num0 = 0;
				if (current_type == Formula_part_type.code)
				{
					num0 = 0;
					// Digits, signs, brackets and whitespace are passed over without a pattern
					// test. '[' is excluded by isFromula, so a bracketed period reference is still
					// detected.
					if (isFromula(c))
					{
						index++;
					}
					else if (StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(index), out num0, true))
					{
						// The shift is read first. GetReportShift moves index past the closing
						// bracket and any commas or spaces, so getFormCode starts at the form
						// keyword.
						retNewIndex = GetReportShift(text, index, out index);
						HasPeriodShift = true;
						//Тесь формы
						int form_lenght = 0;
						form_template_code = getFormCode(text.Substring(index), num0, out form_lenght);
						index += form_lenght;
						current_type = Formula_part_type.report;
					}
					else if (StringSearchHelper.isNextIsPattern(form_template, text.Substring(index), out num0))
					{
						retNewIndex = 0;
						//Тесь формы
						int form_lenght = 0;
						form_template_code = getFormCode(text.Substring(index), num0, out form_lenght);
						index += form_lenght;
						current_type = Formula_part_type.report;
					}
					else
					{
						index++;
					}
				}
				//стадия таблицы
				else if (current_type == Formula_part_type.report)
				{
					// Whitespace and commas between the form and the table word are skipped; any
					// other character that does not start the table word is passed over as well.
					if (string.IsNullOrWhiteSpace(c.ToString().Replace(",", "")))
					{
						index++;
					}
					else
					{
						if (StringSearchHelper.isNextIsPattern(table_template, text.Substring(index)))
						{
							int form_lenght = 0;
							string end_postfix = string.Empty;
							// current_table is set through the out parameter, and the Tuple below
							// reads its Table.
							table_code = current_report.GetTableCode(text.Substring(index), out form_lenght, out current_table, out end_postfix);
							break;
						}
						else
						{
							index++;
						}
					}
				}
				else
				{
					index++;
				}
			}
			// A form without a following table keyword returns null, and so does a text with no
			// form reference.
			if (string.IsNullOrWhiteSpace(form_template_code) || string.IsNullOrWhiteSpace(table_code))
			{
				return null;
			}
			else return new Tuple<LORRANIA_REPORT_TABLE, int>(current_table.Table, retNewIndex);
		}

		/// <summary>
		/// Разнарезает все формулы на много простых формул
		/// </summary>
		/// <param name="formulas"></param>
		/// <returns></returns>
		private List<string> ParseFormula2Array(RangeFormula formulas)
		{
			// Joins the formulas of each SubFormula with '+' into one string per SubFormula.
			// Formulas [a, b] and [c] give 'a+b' and 'c'.
			List<string> res = new List<string>();
			foreach (var item in formulas.SubFormulas)
			{
				string code = string.Empty;
				bool frist_iter = true;
				foreach (var item2 in item.Formulas)
				{
					if (!frist_iter) code += "+";
					code += item2;
					frist_iter = false;
				}
				res.Add(code);
			}

			return res;
		}

		/// <summary>
		/// Входящий кол разбирается на страницу, табилцу, графу, строку, операции
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private List<string> ParseCode(string text)
		{
			// Written before the empty check, so the informer shows the formula being parsed even
			// for blank text.
			CurrentStubInformer.Formula = text;
			// The scan works through four stages: plain text until a form keyword, then the table
			// keyword, then the row keyword, then the header keyword. Each reference is written as
			// '{' form ';' table ';' row ';' header '}', with a leading shift field after a period
			// shift, and text between references goes to PrevAddress. Several rows or headers
			// split the formula into SubFormulas. The method returns null on ForceStop and throws
			// when a form cannot be resolved.
			HasPeriodShift = false;
			string branch_form_template_code = string.Empty;
			int length = text.Length;

			if (string.IsNullOrWhiteSpace(text)) return new List<string>();

			int index = 0;
			Formula_part_type current_type = Formula_part_type.code;
			RangeFormula formula_range = new RangeFormula();
			List<RangeFormula> plus_range_formula = new List<RangeFormula>();
			List<string> end_string_formulas = new List<string>();
			bool need_new_formulas = true;


			//Поиск начала первой формы
			while (index < length)
			{
				char c = text[index];
				int num0 = 0;
				if (current_type == Formula_part_type.code) /* cтадия поиска кода формы*/
				{
					num0 = 0;
					// This branch and the final else both copy the character into PrevAddress. The
					// split only keeps digits, signs, brackets and whitespace from being tested
					// against the form patterns.
					if (isFromula(c))
					{
						formula_range.PrevAddress += c.ToString();
						index++;
					}
					else if (StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(index), out num0, true))
					{
						// GetReportShift moves index to the form keyword after the brackets, and
						// the shift becomes the first field of the reference. A shift of -1 on a
						// form with code F starts the formula with '{-1;F;'.
						int mod_report_change_index = GetReportShift(text, index, out index);
						HasPeriodShift = true;
						need_new_formulas = false;
						CurrentStubInformer.CurrentType = Formula_part_type.report;
						CurrentStubInformer.Index = index;
						CurrentStubInformer.ReportIndex = index;
						//Тесь формы
						int form_lenght = 0;
						string form_template_code = getFormCode(text.Substring(index), num0, out form_lenght);
						if (CurrentStubInformer.ForceStop) return null;
						AppendRangeFormula(formula_range, "{" + mod_report_change_index + ";" + form_template_code + ";");
						branch_form_template_code = "{" + form_template_code + ";";
						index += form_lenght;
						current_type = Formula_part_type.report;
					}
					else if (StringSearchHelper.isNextIsPattern(form_template, text.Substring(index), out num0))
					{
						need_new_formulas = false;
						CurrentStubInformer.CurrentType = Formula_part_type.report;
						CurrentStubInformer.Index = index;
						CurrentStubInformer.ReportIndex = index;
						//Тесь формы
						int form_lenght = 0;
						// getFormCode throws when the form cannot be resolved; the exception
						// leaves ParseCode and reaches the loader's catch for the row.
						string form_template_code = getFormCode(text.Substring(index), num0, out form_lenght);
						if (CurrentStubInformer.ForceStop) return null;
						AppendRangeFormula(formula_range, "{" + form_template_code + ";");
						branch_form_template_code = "{" + form_template_code + ";";
						index += form_lenght;
						current_type = Formula_part_type.report;
					}
					else
					{
						formula_range.PrevAddress += c.ToString();
						index++;
					}

				}/*Стадия определения кода таблицы внутри формы*/
				else if (current_type == Formula_part_type.report)
				{
					///Пропускаем все что не таблица
					if (string.IsNullOrWhiteSpace(c.ToString().Replace(",", "")))
					{
						index++;
					}
					/// Нашли таблицу
					else
					{
						// Characters that do not start the table keyword are passed over one by
						// one while the stage remains report.
						if (StringSearchHelper.isNextIsPattern(table_template, text.Substring(index)))
						{
							int form_lenght = 0;
							string end_postfix = string.Empty;
							CurrentStubInformer.CurrentType = Formula_part_type.table;
							CurrentStubInformer.Index = index;
							string table_code = current_report.GetTableCode(text.Substring(index), out form_lenght, out current_table, out end_postfix);
							if (CurrentStubInformer.ForceStop) return null;

							// A non-empty end_postfix replaces the form code that was just
							// appended at the end of each formula, so the reference names what the
							// table lookup returned instead of the typed form.
							if (!string.IsNullOrWhiteSpace(end_postfix))
							{
								ReplaceEndRangeFormula(formula_range, current_report.Code + ";", end_postfix + ";");
							}

							AppendRangeFormula(formula_range, table_code + ";");
							branch_form_template_code = branch_form_template_code + table_code + ";";
							index += form_lenght;
							current_type = Formula_part_type.table;
							///...переходим к поиску строки...
						}
						else
						{
							index++;
						}
					}
				}
				/*Стадия определения кода строки внутри формы*/
				else if (current_type == Formula_part_type.table)
				{
					///Пропускаем все что неинтересно до блока кода строки
					if (string.IsNullOrWhiteSpace(c.ToString().Replace(",", "")))
					{
						index++;
					}
					else
					{
						int form_lenght = 0;
						//Первая строка всегда конкретная строка без всяких групп!
						if (StringSearchHelper.isNextIsPattern(row_template, text.Substring(index), out form_lenght))
						{
							// After the row keyword, search4RowOrHeader reads the row list up to
							// the header keyword and appends each row code followed by ';'.
							index += form_lenght;
							current_type = Formula_part_type.row;
							CurrentStubInformer.CurrentType = Formula_part_type.row;
							CurrentStubInformer.Index = index;
							bool res = search4RowOrHeader(header_template, text, ref index, ref formula_range, ref current_type, ";");
							if (CurrentStubInformer.ForceStop) return null;
						}
						///Опять пропускаем все неинтересное
						else
						{
							index++;
						}
					}

				}
				/*стадия определения кода графы внутри родительской формы*/
				else if (current_type == Formula_part_type.row)
				{
					///Пропускаем все что неинтересно до блока кода строки
					if (string.IsNullOrWhiteSpace(c.ToString().Replace(",", "")))
					{
						index++;
					}
					else
					{
						int form_lenght = 0;
						//Первая строка всегда конкретная строка без всяких групп!
						if (StringSearchHelper.isNextIsPattern(header_template, text.Substring(index), out form_lenght))
						{
							// Header lists end at the next form keyword and close each reference
							// with '}'. The finished range is stored, and a fresh one collects the
							// text that follows, so a text such as A - B with two references
							// yields two stored ranges joined below.
							index += form_lenght;
							current_type = Formula_part_type.graph;
							CurrentStubInformer.CurrentType = Formula_part_type.graph;
							CurrentStubInformer.Index = index;
							bool res = search4RowOrHeader(form_template, text, ref index, ref formula_range, ref current_type, "}");
							if (CurrentStubInformer.ForceStop) return null;
							current_type = Formula_part_type.code;
							need_new_formulas = true;
							plus_range_formula.Add(formula_range);
							formula_range = new RangeFormula();
						}
						///Опять пропускаем все неинтересное
						else
						{
							index++;
						}
					}
				}
			}

			///После разбора формул из рендж формул необходимо получить ArrayList

			List<string> retList = null;
			// Results are joined position by position: result i concatenates, over all stored
			// ranges, each range's PrevAddress and its SubFormula i, with plus parts joined by
			// '+'. Ranges with prefix '(' and SubFormulas [x1, x2] and with prefix '-' and [y1,
			// y2] give '(x1-y1' and '(x2-y2'. Any closing text is added below.
			bool first_iter = true;
			foreach (var it in plus_range_formula)
			{
				if (first_iter)
				{
					first_iter = false;
					retList = new List<string>();
					for (int mm = 0; mm < it.SubFormulas.Count; mm++)
					{
						retList.Add("");
					}
				}
				for (int a = 0; a < it.SubFormulas.Count; a++)
				{
					retList[a] += it.PrevAddress;
					retList[a] += plusFormula2string(it.SubFormulas[a]);
				}
			}
			// Without any reference, every character went to PrevAddress, so the text comes back
			// unchanged as one formula; '0' gives ['0'].
			if (retList == null)
			{
				retList = new List<string>();
				retList.Add(formula_range.PrevAddress);
			}
			else if (!string.IsNullOrWhiteSpace(formula_range.PrevAddress) && string.IsNullOrWhiteSpace(formula_range.SubFormulas[0].Formulas[0]))
			{
				// Text after the last reference, such as a closing ')', sits in the fresh range's
				// PrevAddress and is appended to every result, but only while that range has not
				// started a reference of its own.
				for (int a = 0; a < retList.Count; a++)
				{
					retList[a] += formula_range.PrevAddress;
				}
			}

			return retList;
		}

		/// <summary>
		/// Смещение номера отчета при членении
		/// </summary>
		/// <param name="text"></param>
		/// <param name="index"></param>
		/// <param name="new_index"></param>
		/// <returns></returns>
		private int GetReportShift(string text, int index, out int new_index)
		{
			// Reads the signed number between the character at index and the next ']', after
			// dropping leading characters that are neither digits nor signs; a bracket holding two
			// letters followed by -1 gives -1. On success new_index points past the ']' and any
			// following commas and spaces. If the text does not parse, 0 is returned and new_index
			// stays at index.
			new_index = index;
			int end_pos = text.IndexOf(']', index);
			string k = text.Substring(index + 1, end_pos - index - 1);
			while (!char.IsDigit(k[0]) && k[0] != '-' && k[0] != '+' && k.Length >= 1)
			{
				k = k.Substring(1);
			}
			int shift = 0;
			if (!int.TryParse(k, out shift))
			{
				return 0;
			}
			else
			{
				bool form_was_discovered = false;
				new_index = end_pos + 1;
				while (!form_was_discovered)
				{
					char c = text[new_index];
					if (c == ',' || c == ' ') new_index++;
					else
					{
						break;
					}
					if (new_index > text.Length)
					{
						new_index++;
						break;
					}
				}

				return shift;
			}
		}

		/// <summary>
		/// Суммирует формулы из родительской линейной формулы
		/// (вдруг там несколько :))
		/// </summary>
		/// <param name="rpf"></param>
		/// <returns></returns>
		private string plusFormula2string(Range_PlusFormula rpf)
		{
			// Joins the plus parts of one SubFormula with '+'. Parts a, b and c give 'a+b+c', and
			// a single part is returned as it is.
			string res = string.Empty;

			bool first_iter = true;
			foreach (var item in rpf.Formulas)
			{
				if (!first_iter) res += "+";
				res += item;
				first_iter = false;
			}

			return res;
		}

		/// <summary>
		/// Перелибровка массива линейных формул в линейную формулу!!!
		/// </summary>
		/// <param name="formulas"></param>
		private void tranformPlusToOne(RangeFormula formulas)
		{
			// Collapses every SubFormula that holds a plus list into one formula joined with '+',
			// and resets PlusType and Range so it is treated as a plain formula afterwards. [a, b,
			// c] becomes [a+b+c].
			foreach (var item in formulas.SubFormulas)
			{
				if (item.PlusType != 0)
				{
					string one_formula = string.Empty;
					foreach (var item2 in item.Formulas)
					{
						if (one_formula.Length > 0)
						{
							one_formula += "+" + item2;
						}
						else
						{
							one_formula += item2;
						}
					}
					item.PlusType = Range_PlusFormula.plusType.none;
					item.Range = new List<string>();
					item.Formulas.Clear();
					item.Formulas.Add(one_formula);
				}
			}
		}

		/// <summary>
		/// Splits the text into the keyword up to the first space and the form control code up to
		/// the next comma. form_code_length is their combined consumed length, which the caller
		/// adds to its index. The code is looked up in reports_dictionary_ first, and otherwise
		/// among PRIVONEX records by ControlCode, with the user choosing when interaction is
		/// allowed. The resolved stub becomes current_report and joins
		/// report_templates_in_one_formula. Its Code is returned; an unresolved form throws.
		/// </summary>
		private string getFormCode(string text, int template_length, out int form_code_length)
		{
			string res = "ERROR";
			string base_template = "форм";
			string full = string.Empty;
			string form_control_code = string.Empty;
			string not_guided_url = string.Empty;
			form_code_length = 0;
			int length_2;
			/*Получим чистый код формы!!!*/
			full = StringSearchHelper.GetDataUpToSymbol(text, ' ', true, out length_2);
			form_code_length += length_2;
			//Номер тоже убираем!!!форм 336-балансы:1:1
			form_control_code = StringSearchHelper.GetDataUpToSymbol(text.Substring(full.Length), ',', true, out length_2);
			form_code_length += length_2;
			full = full.Trim();
			form_control_code = form_control_code.Trim();

			// Cached stubs are found by the control code through GetStrongMaskCode. The length it
			// reports is not used.
			object str_form_dict = StringSearchHelper.GetStrongMaskCode(form_control_code, reports_dictionary_, out length_2);
			if (str_form_dict == null)
			{
				// The second split repeats the first without lengths. The keyword is reduced to
				// the base word with '?' only to build the text of the dialog message and the
				// error.
				full = StringSearchHelper.GetDataUpToSymbol(text, ' ', true);
				form_control_code = StringSearchHelper.GetDataUpToSymbol(text.Substring(full.Length), ',', true);

				full = full.Trim();
				form_control_code = form_control_code.Trim();
				if (full.StartsWith(base_template, StringComparison.InvariantCultureIgnoreCase))
				{
					full = base_template + "?";
				}
				not_guided_url = full + " " + form_control_code;

				bool is_equal_codes = false;

				BELLERIA.BLL.Document.IRowInfo report_row_info = null;
				IFDFilter is_unical_filter = FilterHelper.CreateSimpleFilter("ControlCode", FDFilter_operand.equal, form_control_code);
				DataView dv = Manager.RowDefView("PRIVONEX", is_unical_filter);
				// Exactly one match is used without asking. Zero or several matches set
				// is_equal_codes, which is passed to the stub, and leave the choice to the dialog
				// when interaction is allowed.
				if (dv.Count == 1)
				{
					report_row_info = PropertiesHelper.RowInfoFromRowView(dv[0]);
				}
				else
				{
					is_equal_codes = true;
				}
				if (report_row_info == null && interact_)
				{
					is_unical_filter = null;
					is_unical_filter = FilterHelper.CreateSimpleFilter("ControlCode", FDFilter_operand.equal, form_control_code);
					string message = "Код \"" + not_guided_url + "\" Выберите соответствующий отчёт (форму).";
					report_row_info = GUIManager.ShowRowReferenceDialog("PRIVONEX", "PRIVONEX", is_unical_filter, message);
				}
				if (report_row_info != null)
				{
					PRIVONEX report_doc = (PRIVONEX)Manager.GetRow(report_row_info.ID, "PRIVONEX", false);
					KeyValuePair<string, PRIVONEX> report_kvp = new KeyValuePair<string, PRIVONEX>(report_doc.ObjectTypeName, report_doc);
					// The chosen record gets the typed code written into its ControlCode and is
					// saved, so a later query for that code can find it without the dialog.
					if (report_doc.ControlCode != form_control_code)
					{
						report_doc.ControlCode = form_control_code;
						report_doc.Save();
					}
					ReportStub report_stub = null;
					// A stub that cannot be built is logged as a warning, reported through
					// Rise_OnCancel and rethrown with the report description, which fails the
					// current spreadsheet row.
					try
					{
						report_stub = new ReportStub((BELLERIA.BLL.Objects.PRIVONEX.Document)report_doc.Document, Manager, GUIManager, interact_, AutoProposedObjects, ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES ? false : true, CurrentStubInformer);
						report_stub.IsHasEqualCodes = is_equal_codes;
					}
					catch (Exception newExc)
					{
						(Manager as IFDLogger).Warning(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, newExc.Message));
						string error_message = "Отчёт " + report_doc.Document.Description + Environment.NewLine + "Содержит ошибки в кодах таблиц!";
						Rise_OnCancel(error_message);
						throw new Exception(error_message);
					}
					report_stub.TryUseRowsNames = TryUseRowsNames;
					// Cached under the record's ControlCode, which now equals the typed code, so
					// later references in this load find it in the dictionary.
					reports_dictionary_.Add(report_doc.ControlCode, report_stub);

					str_form_dict = report_stub;
				}
			}
			// Reached with a stub from the cache or from the lookup above. A form referenced
			// several times in one formula is listed only once.
			if (str_form_dict != null)
			{
				current_report = (ReportStub)str_form_dict;
				res = current_report.Code;
				if (!report_templates_in_one_formula.Contains(current_report))
					report_templates_in_one_formula.Add(current_report);
			}
			else
			{
				// The error names the typed keyword and code, or the first 15 characters of the
				// text when that string is empty, as happens when a cache hit is missing.
				string error_text = not_guided_url;
				if (string.IsNullOrWhiteSpace(error_text))
				{
					if (text.Length > 15)
						error_text = text.Substring(0, 15);
					else
						error_text = text;
				}
				error_text = "Не найдена форма: " + error_text;
				throw new Exception(error_text);
			}
			return res;
		}

		/// <summary>
		/// Returns the form keyword pattern followed by the control code, the shape of a form
		/// reference as it appears in formula text.
		/// </summary>
		public static string GetReportSearchCodeFromControlCode(string control_code)
		{
			return form_template + control_code;
		}

		/// <summary>
		/// Reads a list of row or header numbers from index and stops at the next_template keyword,
		/// a comma or the end of the text. The resolved codes plus postfix are appended to every
		/// formula in formulas. current says what is read: row codes come from
		/// current_table.GetRowCode, header codes through AppendRangeFormulaHeaderCode. Ranges
		/// joined by '-' (NORMAL_CONTROLES only) or '.' and lists joined by '+' expand into several
		/// formulas or plus parts. index is moved to where the caller resumes.
		/// </summary>
		private bool search4RowOrHeader(string next_template, string text, ref int index, ref RangeFormula formulas, ref Formula_part_type current, string postfix)
		{
			int length = text.Length;
			int old_index = index;
			bool result = false;
			string row_number_string = string.Empty;
			int number_string_length = 0;
			int new_index = old_index;

			bool notnull = false;

			// When the next keyword follows at once, there is no number to read. The loop is
			// skipped, and the method returns false with index unchanged.
			if (next_template == form_template)
			{
				notnull = StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(index), true);
				notnull |= StringSearchHelper.isNextIsPattern(next_template, text.Substring(old_index));
			}
			else
			{
				notnull = StringSearchHelper.isNextIsPattern(next_template, text.Substring(old_index));
			}


			while (old_index < length && !notnull && !result)
			{
				char c = text[old_index];
				char next_sym = ':';
				if (old_index + 1 < length)
				{
					next_sym = text[old_index + 1];
				}
				///Пропуск пробелов
				if (string.IsNullOrWhiteSpace(c.ToString().Replace(",", "")))
				{
					old_index++;
				}
				/// Нашли таблицу
				else
				{
					///Удачное завершение
					if (!char.IsDigit(c) && current == Formula_part_type.graph)
					{
						// In the header stage, a non-digit after a number ends the list. The
						// header code is appended, and index is left on that character.
						if (number_string_length > 0)
						{
							if (current == Formula_part_type.row)
							{
								string add_postfix = string.Empty;
								TableStub replace_table_stub = null;
								string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
								if (CurrentStubInformer.ForceStop) return false;
								if (replace_table_stub != null)
								{
									ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
									current_table = null;
									current_table = replace_table_stub;
								}
								else if(!string.IsNullOrWhiteSpace(add_postfix))
									ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
								AppendRangeFormula(formulas, other_row + postfix);
							}
							else
							{
								AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
							}
							index = old_index;
							result = true;
							break;
						}
					}
					///Встретили какую-то строку без формата!
					if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
						row_number_string = StringSearchHelper.readDigitSimple(text.Substring(old_index), out number_string_length);
					else
						row_number_string = StringSearchHelper.readDigitWithPoint(text.Substring(old_index), out number_string_length);
					// The number reader follows ControlesType: NORMAL_CONTROLES reads plain digit
					// runs, and other types use readDigitWithPoint.
					old_index += number_string_length;
					new_index = old_index;
					// A number that reaches the end of the text closes the reference at once;
					// there is no separator to inspect.
					if (old_index == length)
					{
						if (current == Formula_part_type.row)
						{
							string add_postfix = string.Empty;
							TableStub replace_table_stub = null;
							string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
							if (CurrentStubInformer.ForceStop) return false;
							if (replace_table_stub != null)
							{
								ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
								current_table = null;
								current_table = replace_table_stub;
							}
							else if (!string.IsNullOrWhiteSpace(add_postfix))
								ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
							AppendRangeFormula(formulas, other_row + postfix);
						}
						else
						{
							AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
						}
						index = old_index;
						result = true;
						break;
					}
					// Spaces after the number are skipped, so '2 - 5' and '2-5' reach the
					// separator test with the same character.
					c = text[old_index];
					while (old_index < length && string.IsNullOrWhiteSpace(c.ToString()))
					{
						c = text[old_index];
						if (!string.IsNullOrWhiteSpace(c.ToString()))
						{
							break;
						}
						old_index++;
					}
					///Обработки всех табличных выражений!!!
					///Таблица1, графа55:72 - см. примечание2.1
					if ((c == '-' && ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES) || (c == '.'))
					{
						// The run is read up to the next comma. FillRowsDiapasone or
						// FillHeadersDiapasone then fills the codes the table holds between each
						// pair of numbers. Rows 2-5 give elements [2, 5], and res holds 2,
						// whatever the table lists between them, and 5.
						string discover_simbol = c == '.' ? "." : "-";
						result = true;
						List<string> elements = new List<string>();
						elements.Add(row_number_string);
						old_index++;
						c = text[old_index];
						while (old_index < length && c != ',')
						{
							c = text[old_index];
							while (string.IsNullOrWhiteSpace(c.ToString().Replace(discover_simbol, "")))
							{
								old_index++;
								if (old_index < length)
								{
									c = text[old_index];
								}
								else
								{
									break;
								}
							}
							string next_number = string.Empty;
							if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
								next_number = StringSearchHelper.readDigitSimple(text.Substring(old_index), out number_string_length);
							else
								next_number = StringSearchHelper.readDigitWithPoint(text.Substring(old_index), out number_string_length);
							if (number_string_length == 0)
							{
								break;
							}
							old_index += number_string_length;
							elements.Add(next_number);
							if (old_index < length)
							{
								c = text[old_index];
							}
							else
							{
								break;
							}
						}
						// A separator with no number after it falls back to the single number, and
						// index is moved only past that number.
						if (elements.Count == 1)
						{
							/////НОВОВВЕдение
							if (current == Formula_part_type.row)
							{
								string add_postfix = string.Empty;
								TableStub replace_table_stub = null;
								string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
								if (CurrentStubInformer.ForceStop) return false;
								if (replace_table_stub != null)
								{
									ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
									current_table = null;
									current_table = replace_table_stub;
								}
								else if (!string.IsNullOrWhiteSpace(add_postfix))
									ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
								AppendRangeFormula(formulas, other_row + postfix);
							}
							else
							{
								AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
							}
							index = new_index;
							result = true;
							break;
						}
						// res keeps the typed numbers in order with the filled codes between them.
						// Each typed number after the first is added after its fill, so the order
						// follows the text.
						List<string> res = new List<string>();
						string prev_string = elements[0];
						res.Add(prev_string);
						for (int a = 1; a < elements.Count; a++)
						{
							if (current == Formula_part_type.graph)
							{
								current_table.FillHeadersDiapasone(prev_string, elements[a], ref res);
							}
							else
							{
								current_table.FillRowsDiapasone(prev_string, elements[a], ref res);
							}
							res.Add(elements[a]);
							prev_string = elements[a];
						}
						bool first_iter = true;
						// With one SubFormula the range is new. The first element extends the
						// existing formula, and each further element is appended to a copy of the
						// formula as it was before, added as a new SubFormula, so rows 2-4 give
						// three SubFormulas. Range and RangeType are recorded so header codes
						// appended later can be resolved per row.
						if (formulas.SubFormulas.Count == 1)
						{
							Range_PlusFormula start_formula = formulas.SubFormulas[0].Copy();

							formulas.Range = res;
							if (current == Formula_part_type.row) formulas.RangeType = RangeFormula.rangeType.row;
							else formulas.RangeType = RangeFormula.rangeType.header;
							///................
							for (int ff = 0; ff < res.Count; ff++)
							{
								string other_row = res[ff];
								if (first_iter)
								{
									if (current == Formula_part_type.row)
									{
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row2 = current_table.GetRowCode(other_row, out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return false;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
										AppendRangeFormula(formulas, other_row2 + postfix);
									}
									else
									{
										AppendRangeFormulaHeaderCode(formulas, current_table, other_row, postfix);
									}
									first_iter = false;
								}
								else
								{
									Range_PlusFormula tmp_formula = start_formula.Copy();
									if (current == Formula_part_type.row)
									{
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row2 = current_table.GetRowCode(other_row, out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return false;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											ReplaceEndPlusFormula(tmp_formula, current_table.TableCode + ";", add_postfix + ";");
										AppendPlusFormula(tmp_formula, other_row2 + postfix);
									}
									else
									{
										AppendPlusFormulaHeaderCode(tmp_formula, current_table, other_row, postfix);
									}
									formulas.SubFormulas.Add(tmp_formula);
								}
							}
						}
						else
						{
							// Otherwise an earlier stage already split the formula. The range must
							// have the same length, and element i extends SubFormula i. With a
							// length mismatch, the message box appears and no code is appended.
							if (formulas.SubFormulas.Count != res.Count)
							{
								System.Windows.Forms.MessageBox.Show("ERROR PARSING!!!");
							}
							else
							{
								for (int dd = 0; dd < res.Count; dd++)
								{
									if (current == Formula_part_type.row)
									{
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row = current_table.GetRowCode(res[dd], out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return false;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											ReplaceEndPlusFormula(formulas.SubFormulas[dd], current_table.TableCode + ";", add_postfix + ";");
										AppendPlusFormula(formulas.SubFormulas[dd], other_row + postfix);
									}
									else
									{
										AppendPlusFormulaHeaderCode(formulas.SubFormulas[dd], current_table, res[dd], postfix);
									}
								}
							}
						}
						result = true;
						index = old_index;
						break;
					}
					else if ((c == '.' && ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES) ? false : false)
					{
						///Провалилось поиск в цикле будем жрать дальше...
						int backup_old_index = old_index;
						bool next_not_combining = false;
						List<string> elements = new List<string>();
						elements.Add(row_number_string);
						List<string> next_numbers = new List<string>();
						old_index++;
						c = text[old_index];
						while (old_index < length && c != ',')
						{
							///Ужираем все что нет до строки
							if (char.IsDigit(c))
							{
								string next_number = string.Empty;
								if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
									next_number = StringSearchHelper.readDigitSimple(text.Substring(old_index), out number_string_length);
								else
									next_number = StringSearchHelper.readDigitWithPoint(text.Substring(old_index), out number_string_length);
								old_index += number_string_length;
								elements.Add(next_number);
							}
							///Удачное завершение ибо встре н+
							else if (c == '+' || c == '-')
							{
								next_not_combining = true;
								break;
							}
							///Продолжаем троится
							else
							{
								old_index++;
							}
							if (old_index < length)
								c = text[old_index];
						}
						if (next_not_combining)
						{
							index = complexReparse(text, next_template, backup_old_index, formulas, current, row_number_string, postfix);
							break;
						}
						else
						{
							bool first_iter = true;
							//Если одна строка(графа) тогда сбрасываем прошлый текст!!!
							if (formulas.SubFormulas.Count == 1)
							{
								Range_PlusFormula start_formula = formulas.SubFormulas[0].Copy();

								formulas.Range = elements;
								if (current == Formula_part_type.row) formulas.RangeType = RangeFormula.rangeType.row;
								else formulas.RangeType = RangeFormula.rangeType.header;
								///................
								foreach (var it in elements)
								{
									if (first_iter)
									{
										if (current == Formula_part_type.row)
										{
											string add_postfix = string.Empty;
											TableStub replace_table_stub = null;
											string other_row = current_table.GetRowCode(it, out add_postfix, out replace_table_stub);
											if (CurrentStubInformer.ForceStop) return false;
											if (replace_table_stub != null)
											{
												ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
												current_table = null;
												current_table = replace_table_stub;
											}
											else if (!string.IsNullOrWhiteSpace(add_postfix))
												ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
											AppendRangeFormula(formulas, other_row + postfix);
										}
										else
										{
											AppendRangeFormulaHeaderCode(formulas, current_table, it, postfix);
										}
										first_iter = false;
									}
									else
									{
										Range_PlusFormula tmp_formula = start_formula.Copy();
										if (current == Formula_part_type.row)
										{
											string add_postfix = string.Empty;
											TableStub replace_table_stub = null;
											string other_row = current_table.GetRowCode(it, out add_postfix, out replace_table_stub);
											if (CurrentStubInformer.ForceStop) return false;
											if (replace_table_stub != null)
											{
												ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
												current_table = null;
												current_table = replace_table_stub;
											}
											else if (!string.IsNullOrWhiteSpace(add_postfix))
												ReplaceEndPlusFormula(tmp_formula, current_table.TableCode + ";", add_postfix + ";");
											AppendPlusFormula(tmp_formula, other_row + postfix);
										}
										else
										{
											AppendPlusFormulaHeaderCode(tmp_formula, current_table, it, postfix);
										}
										formulas.SubFormulas.Add(tmp_formula);
									}
								}
							}
							else
							{
								if (formulas.SubFormulas.Count != elements.Count)
								{
									System.Windows.Forms.MessageBox.Show("ERROR PARSING!!!");
								}
								else
								{
									for (int dd = 0; dd < elements.Count; dd++)
									{
										if (current == Formula_part_type.row)
										{
											string add_postfix = string.Empty;
											TableStub replace_table_stub = null;
											string other_row = current_table.GetRowCode(elements[dd], out add_postfix, out replace_table_stub);
											if (CurrentStubInformer.ForceStop) return false;
											if (replace_table_stub != null)
											{
												ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
												current_table = null;
												current_table = replace_table_stub;
											}
											else if (!string.IsNullOrWhiteSpace(add_postfix))
												ReplaceEndPlusFormula(formulas.SubFormulas[dd], current_table.TableCode + ";", add_postfix + ";");
											AppendPlusFormula(formulas.SubFormulas[dd], other_row + postfix);
										}
										else
										{
											AppendPlusFormulaHeaderCode(formulas.SubFormulas[dd], current_table, elements[dd], postfix);
										}
									}
								}
							}
							result = true;
							index = old_index;
							break;
						}
					}
					// A '+' either ends this reference, when the next keyword follows after
					// spaces, or continues a plus list of numbers. In a plus list, a '.' before a
					// '+' marks a span whose inner codes the table fills in, and other numbers are
					// added one by one.
					if (c == '+')
					{
						List<string> elements = new List<string>();
						//Возможно начинается следующая формула!!!
						if (old_index < length)
						{
							// Looks past the plus and any spaces to see whether the next keyword
							// starts there, which means the plus is an operator between two
							// references.
							int next_index = old_index;
							next_index++;
							char next_char = text[next_index];
							while (next_index < length && string.IsNullOrWhiteSpace(next_char.ToString()))
							{
								next_index++;
								next_char = text[next_index];
							}
							if (next_template == form_template)
							{
								notnull = StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(next_index), true);
								notnull |= StringSearchHelper.isNextIsPattern(next_template, text.Substring(next_index));
							}
							else
							{
								notnull = StringSearchHelper.isNextIsPattern(next_template, text.Substring(old_index));
							}

							// The plus is left in the text, and index stops before it, so
							// ParseCode's plain-text stage copies it into the next range's
							// PrevAddress.
							if (notnull)
							{
								if (current == Formula_part_type.row)
								{
									string add_postfix = string.Empty;
									TableStub replace_table_stub = null;
									string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
									if (CurrentStubInformer.ForceStop) return false;
									if (replace_table_stub != null)
									{
										ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
										current_table = null;
										current_table = replace_table_stub;
									}
									else if (!string.IsNullOrWhiteSpace(add_postfix))
										ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
									AppendRangeFormula(formulas, other_row + postfix);
								}
								else
								{
									AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
								}
								index = old_index;
								result = true;
								break;
							}
						}
						// elements starts with the number already read, and each number or filled
						// span found up to the next comma is appended in text order.
						bool is2NDPosible = false;


						elements.Add(row_number_string);
						while (old_index < length && c != ',')
						{
							c = text[old_index];
							if (c == '.')
							{
								is2NDPosible = true;
								old_index++;
							}
							else
							{
								if (c == '+' && is2NDPosible)
								{
									old_index++;
									c = text[old_index];
									while (old_index < length && string.IsNullOrWhiteSpace(c.ToString()))
									{
										old_index++;
										c = text[old_index];
									}

									int new_original_length = 0;
									string new_numbers = string.Empty;


									if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
										new_numbers = StringSearchHelper.readDigitSimple(text.Substring(old_index), out new_original_length);
									else
										new_numbers = StringSearchHelper.readDigitWithPoint(text.Substring(old_index), out new_original_length);
									old_index += new_original_length;

									if (current == Formula_part_type.graph)
									{
										current_table.FillHeadersDiapasone(row_number_string, new_numbers, ref elements);
									}
									else
									{
										current_table.FillRowsDiapasone(row_number_string, new_numbers, ref elements);
									}

									elements.Add(new_numbers);
								}
								else if (char.IsDigit(c))
								{
									int new_original_length = 0;
									string new_row_number_string = string.Empty;

									if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
										new_row_number_string = StringSearchHelper.readDigitSimple(text.Substring(old_index), out new_original_length);
									else
										new_row_number_string = StringSearchHelper.readDigitWithPoint(text.Substring(old_index), out new_original_length);

									old_index += new_original_length;

									elements.Add(new_row_number_string);

									row_number_string = new_row_number_string;
								}
								else
								{
									old_index++;
								}
								if (old_index < length)
								{
									c = text[old_index];
								}
								else break;
							}
						}

						//Если есть строка по нарастающей то создаем линейно 

						foreach (var it in formulas.SubFormulas)
						{
							// Each SubFormula with one formula is replaced by one formula per
							// listed number and marked with PlusType, so later joins put '+'
							// between them. With row codes r2 and r3 for rows 2+3 and header code
							// h, the result reads '...;r2;h}+...;r3;h}'.
							string temp_string = string.Empty;
							#region newVersion
							if (it.Formulas.Count == 1)
							{
								temp_string = it.Formulas[0];
								it.Formulas.Clear();
								it.Range = elements;
								foreach (var it2 in elements)
								{
									if (current == Formula_part_type.row)
									{
										string str_temp_string = temp_string;
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row = current_table.GetRowCode(it2, out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return false;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											str_temp_string = StringSearchHelper.ReplaceEndOfString(temp_string, current_table.TableCode + ";", add_postfix + ";");
										it.Formulas.Add(str_temp_string + other_row + postfix);
									}
									else
									{
										TableStub replace_table_stub = null;
										string other_row = current_table.GetHeaderCode(it2, string.Empty, out replace_table_stub);
										if (replace_table_stub != null)
										{
											temp_string = ReplaceEndOneFormulaOnly4HeaderForce(temp_string, current_table, replace_table_stub);
											ReplaceEndPlusFormulaForce4LastHeader(it, current_table, replace_table_stub);
											current_table = null;
											current_table = replace_table_stub;
										}
										it.Formulas.Add(temp_string + other_row + postfix);
									}
								}
								if (current == Formula_part_type.row) it.PlusType = Range_PlusFormula.plusType.row;
								else it.PlusType = Range_PlusFormula.plusType.header;
							}
							else
							{
								// A SubFormula that already holds several plus parts must match
								// the list length, and part dd gets element dd. A mismatch shows
								// the message box and leaves the parts unchanged.
								if (it.Formulas.Count != elements.Count)
								{
									System.Windows.Forms.MessageBox.Show("ERROR PARSING!!!");
								}
								else
								{
									for (int dd = 0; dd < elements.Count; dd++)
									{
										if (current == Formula_part_type.row)
										{
											string str_temp_string = it.Formulas[dd];
											string add_postfix = string.Empty;
											TableStub replace_table_stub = null;
											string other_row = current_table.GetRowCode(elements[dd], out add_postfix, out replace_table_stub);
											if (CurrentStubInformer.ForceStop) return false;
											if (replace_table_stub != null)
											{
												ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
												current_table = null;
												current_table = replace_table_stub;
											}
											else if (!string.IsNullOrWhiteSpace(add_postfix))
												str_temp_string = StringSearchHelper.ReplaceEndOfString(str_temp_string, current_table.TableCode + ";", add_postfix + ";");
											it.Formulas[dd] = str_temp_string + other_row + postfix;
										}
										else
										{
											TableStub replace_table_stub = null;
											string other_row = current_table.GetHeaderCode(elements[dd], string.Empty, out replace_table_stub);
											if (replace_table_stub != null)
											{
												ReplaceEndPlusFormulaForce4LastHeader(it, current_table, replace_table_stub);
												current_table = null;
												current_table = replace_table_stub;
											}
											it.Formulas[dd] = it.Formulas[dd] + other_row + postfix;
										}
									}
								}
							}
							#endregion
						}
						result = true;
						index = old_index;
						break;
					}
					///Встречена запятая и возможно что идет новая строка
					if (c == ',')
					{
						///Нашли конец выражения
						if (current == Formula_part_type.row)
						{
							// A comma after a single number closes the reference. The row or
							// header code is appended, and index stays on the comma for the caller
							// to skip.
							string add_postfix = string.Empty;
							TableStub replace_table_stub = null;
							string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
							if (CurrentStubInformer.ForceStop) return false;
							if (replace_table_stub != null)
							{
								ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
								current_table = null;
								current_table = replace_table_stub;
							}
							else if (!string.IsNullOrWhiteSpace(add_postfix))
								ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
							AppendRangeFormula(formulas, other_row + postfix);
						}
						else
						{
							AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
						}
						index = old_index;
						result = true;
						break;
					}
					else
					{
						///Если одна строка
						///и не совпало условие запятая, плюс или минус то мы вырубаем обработку
						///так как точка необходимо лишь для чисел
						if (!string.IsNullOrWhiteSpace(c.ToString()) && current == Formula_part_type.graph)
						{
							// In the header stage, any other non-space character after a number
							// ends the list. The header code is appended and the method returns at
							// once.
							AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
							index = old_index--;
							return result;
						}
					}
					old_index++;
				}
			}
			return result;
		}

		/// <summary>
		/// Splits the text from starter_row_index into items, each a number and the separator text
		/// after it, until a comma or next_template. Separators then turn into elements: '.' keeps
		/// a number, '-' adds the codes filled in up to the next number, and '+..+' makes a plus
		/// group spanning two numbers. A lone plus group expands each SubFormula into plus parts;
		/// otherwise the elements split a single SubFormula. Returns the index where the caller
		/// resumes.
		/// </summary>
		private int complexReparse(string text, string next_template, int starter_row_index, RangeFormula formulas, Formula_part_type current, string row_number_string, string postfix)
		{
			int old_index = starter_row_index;
			int length = text.Length;
			List<RowHeaderItem> items = new List<RowHeaderItem>();
			int index = starter_row_index;
			RowHeaderItem item = new RowHeaderItem();
			item.Number = row_number_string;
			items.Add(item);


			// The notnull values computed here and in the loop do not take part in the loop
			// condition, which tests next_template directly.
			bool notnull = false;

			if (next_template == form_template)
			{
				notnull = StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(index), true);
				notnull |= StringSearchHelper.isNextIsPattern(next_template, text.Substring(index));
			}
			else
			{
				notnull = StringSearchHelper.isNextIsPattern(next_template, text.Substring(index));
			}

			// Digits start a new item, and any other non-space character is added to the current
			// item's CodeString. '2 - 5 . 7', starting at the '-', gives items 2 with '-', 5 with
			// '.' and 7 with an empty string.
			while (index < length && !StringSearchHelper.isNextIsPattern(next_template, text.Substring(index)))
			{
				char c = text[index];
				if (c == ',')
				{
					break;
				}

				///Пропуск пробелов
				if (string.IsNullOrWhiteSpace(c.ToString()))
				{
					index++;
				}
				/// Нашли таблицу
				else
				{
					/// Нашли символ числа(номер строки или графы - нам пофиг при нахождении групповых элементов)
					if (char.IsDigit(c))
					{
						// Numbers are read with the same ControlesType-dependent reader as in
						// search4RowOrHeader, so a dot inside a number is not taken as a separator
						// in calculate mode.
						int number_string_length = 0;
						string number_string = string.Empty;
						if (ControlesType == enumIXRIFEN_CONTROLES_TYPE.NORMAL_CONTROLES)
							number_string = StringSearchHelper.readDigitSimple(text.Substring(index), out number_string_length);
						else
							number_string = StringSearchHelper.readDigitWithPoint(text.Substring(index), out number_string_length);
						index += number_string_length;
						RowHeaderItem temp_item = new RowHeaderItem();
						temp_item.Number = number_string;
						items.Add(temp_item);
						item = temp_item;
					}
					///Встретили символ так как все что не число мы пропусаем ибо не осилим
					else
					{
						item.CodeString += c.ToString();
						index++;
					}
					if (next_template == form_template)
					{
						notnull = StringSearchHelper.isNextIsPattern(form_template_with_period, text.Substring(index), true);
						notnull |= StringSearchHelper.isNextIsPattern(next_template, text.Substring(index));
					}
					else
					{
						notnull = StringSearchHelper.isNextIsPattern(next_template, text.Substring(index));
					}
				}
			}

			// Index is moved back over the last item's separator text, so trailing characters such
			// as the start of a keyword are read again by the caller.
			index = index - items[items.Count - 1].CodeString.Length;

			//Если в индекксах только одна строка 
			if (items.Count == 1)
			{
				// No further number was found, so the single number is appended as in the comma
				// case of search4RowOrHeader.
				if (current == Formula_part_type.row)
				{
					string add_postfix = string.Empty;
					TableStub replace_table_stub = null;
					string other_row = current_table.GetRowCode(row_number_string, out add_postfix, out replace_table_stub);
					if (CurrentStubInformer.ForceStop) return 0;
					if (replace_table_stub != null)
					{
						ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
						current_table = null;
						current_table = replace_table_stub;
					}
					else if (!string.IsNullOrWhiteSpace(add_postfix))
						ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
					AppendRangeFormula(formulas, other_row + postfix);
				}
				else
				{
					AppendRangeFormulaHeaderCode(formulas, current_table, row_number_string, postfix);
				}
			}
			else
			{
				List<RowHeaderItem> elements = new List<RowHeaderItem>();
				int d = 0;
				while (d < items.Count)
				{
					// A '-' adds the number and the filled codes, and the next item then adds
					// itself. A '+..+' builds one plus group from both numbers and the codes
					// between them, and consumes the next item. Items 2 '-', 5 '.', 7 give
					// elements 2, the filled codes, 5 and 7.
					if (items[d].CodeString.Trim() == ".")
					{
						RowHeaderItem res = new RowHeaderItem();
						res.Number = items[d].Number;
						elements.Add(res);
						d++;
					}
					else if (items[d].CodeString.Trim() == "-")
					{
						List<string> next_elements = new List<string>();
						if (current == Formula_part_type.row)
						{
							current_table.FillRowsDiapasone(items[d].Number, items[d + 1].Number, ref next_elements);
						}
						else
						{
							current_table.FillHeadersDiapasone(items[d].Number, items[d + 1].Number, ref next_elements);
						}
						elements.Add(items[d]);
						foreach (var ment in next_elements)
						{
							RowHeaderItem res = new RowHeaderItem();
							res.Number = ment;
							elements.Add(res);
						}
						d++;
					}
					else if (items[d].CodeString.Trim() == "+..+")
					{
						RowHeaderItem res = new RowHeaderItem();
						res.Number = string.Empty;
						elements.Add(res);
						List<string> next_elements = new List<string>();
						next_elements.Add(items[d].Number);
						if (current == Formula_part_type.row)
						{
							current_table.FillRowsDiapasone(items[d].Number, items[d + 1].Number, ref next_elements);
						}
						else
						{
							current_table.FillHeadersDiapasone(items[d].Number, items[d + 1].Number, ref next_elements);
						}
						next_elements.Add(items[d + 1].Number);
						foreach (var ment in next_elements)
						{
							res.PlusItems.Add(ment);
						}

						d++;
						d++;
					}
					else
					{
						RowHeaderItem res = new RowHeaderItem();
						res.Number = items[d].Number;
						elements.Add(res);
						d++;
					}
				}

				// A text that is a single plus group expands each SubFormula into one plus part
				// per group member, like the '+' list in search4RowOrHeader.
				if (elements.Count == 1 && elements[0].PlusItems.Count > 1)
				{
					foreach (var it in formulas.SubFormulas)
					{
						string temp_string = string.Empty;
						#region newVersion
						if (it.Formulas.Count == 1)
						{
							temp_string = it.Formulas[0];
							it.Formulas.Clear();
							it.Range = elements[0].PlusItems;
							foreach (var it2 in elements[0].PlusItems)
							{
								if (current == Formula_part_type.row)
								{
									string str_temp_string = temp_string;
									string add_postfix = string.Empty;
									TableStub replace_table_stub = null;
									string other_row = current_table.GetRowCode(it2, out add_postfix, out replace_table_stub);
									if (CurrentStubInformer.ForceStop) return 0;
									if (replace_table_stub != null)
									{
										ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
										current_table = null;
										current_table = replace_table_stub;
									}
									else if (!string.IsNullOrWhiteSpace(add_postfix))
										str_temp_string = StringSearchHelper.ReplaceEndOfString(temp_string, current_table.TableCode + ";", add_postfix + ";");
									it.Formulas.Add(str_temp_string + other_row + postfix);
								}
								else
								{
									TableStub replace_table_stub = null;
									string other_row = current_table.GetHeaderCode(it2, string.Empty, out replace_table_stub);
									if (replace_table_stub != null)
									{
										temp_string = ReplaceEndOneFormulaOnly4HeaderForce(temp_string, current_table, replace_table_stub);
										ReplaceEndPlusFormulaForce4LastHeader(it, current_table, replace_table_stub);
										current_table = null;
										current_table = replace_table_stub;
									}
									it.Formulas.Add(temp_string + other_row + postfix);
								}
							}
							if (current == Formula_part_type.row) it.PlusType = Range_PlusFormula.plusType.row;
							else it.PlusType = Range_PlusFormula.plusType.header;
						}
						else
						{
							if (it.Formulas.Count != elements[0].PlusItems.Count)
							{
								System.Windows.Forms.MessageBox.Show("ERROR PARSING!!!");
							}
							else
							{
								for (int dd = 0; dd < elements[0].PlusItems.Count; dd++)
								{
									if (current == Formula_part_type.row)
									{
										string str_temp_string = it.Formulas[dd];
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row = current_table.GetRowCode(elements[0].PlusItems[dd], out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return 0;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											str_temp_string = StringSearchHelper.ReplaceEndOfString(temp_string, current_table.TableCode + ";", add_postfix + ";");
										it.Formulas[dd] = str_temp_string + other_row + postfix;
									}
									else
									{
										TableStub replace_table_stub = null;
										string other_row = current_table.GetHeaderCode(elements[0].PlusItems[dd], string.Empty, out replace_table_stub);
										if (replace_table_stub != null)
										{
											ReplaceEndPlusFormulaForce4LastHeader(it, current_table, replace_table_stub);
											current_table = null;
											current_table = replace_table_stub;
										}
										it.Formulas[dd] = it.Formulas[dd] + other_row + postfix;
									}
								}
							}
						}
						#endregion
					}
				}
				else
				{
					// The element numbers become the Range of the formula, so header codes
					// appended later can be looked up per row.
					List<string> new_string_elements = new List<string>();
					foreach (var it in elements)
					{
						new_string_elements.Add(it.Number);
					}
					bool first_iter = true;
					//Если одна строка(графа) тогда сбрасываем прошлый текст!!!
					if (formulas.SubFormulas.Count == 1)
					{
						Range_PlusFormula start_formula = formulas.SubFormulas[0].Copy();

						formulas.Range = new_string_elements;
						if (current == Formula_part_type.row) formulas.RangeType = RangeFormula.rangeType.row;
						else formulas.RangeType = RangeFormula.rangeType.header;

						// The first element has to be a plus group with an empty Number; a first
						// element with a number throws, which fails the whole row.
						foreach (var it in elements)
						{
							if (first_iter)
							{
								//Одиночная запись
								if (string.IsNullOrWhiteSpace(it.Number))
								{
									if (current == Formula_part_type.row)
									{
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row = current_table.GetRowCode(it.Number, out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return 0;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											ReplaceEndRangeFormula(formulas, current_table.TableCode + ";", add_postfix + ";");
										AppendRangeFormula(formulas, other_row + postfix);
									}
									else
									{
										AppendRangeFormulaHeaderCode(formulas, current_table, it.Number, postfix);
									}
								}
								else
								{
									string special_error = "необрабатываемая формула ...";
									throw new Exception(special_error);
								}
								first_iter = false;
							}
							else
							{
								Range_PlusFormula tmp_formula = start_formula.Copy();
								if (string.IsNullOrWhiteSpace(it.Number))
								{
									if (current == Formula_part_type.row)
									{
										string add_postfix = string.Empty;
										TableStub replace_table_stub = null;
										string other_row = current_table.GetRowCode(it.Number, out add_postfix, out replace_table_stub);
										if (CurrentStubInformer.ForceStop) return 0;
										if (replace_table_stub != null)
										{
											ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
											current_table = null;
											current_table = replace_table_stub;
										}
										else if (!string.IsNullOrWhiteSpace(add_postfix))
											ReplaceEndPlusFormula(tmp_formula, current_table.TableCode + ";", add_postfix + ";");
										AppendPlusFormula(tmp_formula, other_row + postfix);
									}
									else
									{
										AppendPlusFormulaHeaderCode(tmp_formula, current_table, it.Number, postfix);
									}
									formulas.SubFormulas.Add(tmp_formula);
								}
								else
								{
									tmp_formula.Range = it.PlusItems;
									if (current == Formula_part_type.row) tmp_formula.PlusType = Range_PlusFormula.plusType.row;
									else tmp_formula.PlusType = Range_PlusFormula.plusType.header;

									string temp_string = tmp_formula.Formulas[0];
									tmp_formula.Formulas.Clear();
									for (int tt = 0; tt < it.PlusItems.Count; tt++)
									{
										if (current == Formula_part_type.row)
										{
											string str_temp_string = temp_string;
											string add_postfix = string.Empty;
											TableStub replace_table_stub = null;
											string other_row = current_table.GetRowCode(it.PlusItems[tt], out add_postfix, out replace_table_stub);
											if (CurrentStubInformer.ForceStop) return 0;
											if (replace_table_stub != null)
											{
												ReplaceEndRangeFormula(formulas, current_table.GetTableFullPathCode() + ";", replace_table_stub.GetTableFullPathCode() + ";");
												current_table = null;
												current_table = replace_table_stub;
											}
											else if (!string.IsNullOrWhiteSpace(add_postfix))
												str_temp_string = StringSearchHelper.ReplaceEndOfString(temp_string, current_table.TableCode + ";", add_postfix + ";");
											tmp_formula.Formulas.Add(str_temp_string + other_row + postfix);
										}
										else
										{
											if (interact_)
											{
												MessageBox.Show("unknown row... cannot get from range. Used last row instread;");
											}
											TableStub replace_table_stub = null;
											string other_row = current_table.GetHeaderCode(it.PlusItems[tt], string.Empty, out replace_table_stub);
											if (replace_table_stub != null)
											{
												temp_string = ReplaceEndOneFormulaOnly4HeaderForce(temp_string, current_table, replace_table_stub);
												ReplaceEndPlusFormulaForce4LastHeader(tmp_formula, current_table, replace_table_stub);
												current_table = null;
												current_table = replace_table_stub;
											}
											tmp_formula.Formulas.Add(temp_string + other_row + postfix);
										}
									}


									formulas.SubFormulas.Add(tmp_formula);
								}
							}
						}
					}
					else
					{
						// With several SubFormulas already present, the element count has to
						// match. No code is appended here in either case.
						if (formulas.SubFormulas.Count != elements.Count)
						{
							System.Windows.Forms.MessageBox.Show("ERROR PARSING!!!");
						}
					}
				}
			}
			return index;
		}

		/// <summary>
		/// In header or plain ranges every SubFormula gets the same header code. In a row range,
		/// SubFormula dd is resolved with its own row Range[dd] as the force index, so a header
		/// code can depend on the row it is paired with.
		/// </summary>
		private void AppendRangeFormulaHeaderCode(RangeFormula formulas, TableStub current_table, string header_index, string postfix)
		{
			/// Параллелльный вариант (т.к. j-ты субформулы в  формуле range.subFormulas, т.е. это одна формула, высчитывающая результат
			/// j -ой строчки таблицы и соответственно при выводе этих результатов в отдельные ячейки необходимо задать
			if (formulas.RangeType == RangeFormula.rangeType.header || formulas.RangeType == RangeFormula.rangeType.none)
			{
				for (int dd = 0; dd < formulas.SubFormulas.Count; dd++)
				{
					AppendPlusFormulaHeaderCode(formulas.SubFormulas[dd], current_table, header_index, postfix);
				}
			}
			else if (formulas.RangeType == RangeFormula.rangeType.row)
			{
				for (int dd = 0; dd < formulas.SubFormulas.Count; dd++)
				{
					string string_row = formulas.Range[dd];
					AppendPlusFormulaHeaderCode(formulas.SubFormulas[dd], current_table, header_index, postfix, string_row);
				}
			}
		}

		/// <summary>
		/// Computes one header code per plus part. In row-type plus lists, part dd uses its own row
		/// from Range[dd]; otherwise every part uses force_index. Returns null as soon as a lookup
		/// reports a replacement table stub, and passes that stub out so the caller can rewrite the
		/// formulas.
		/// </summary>
		private string[] OneTryAppendPlusFormulaHeaderCode(Range_PlusFormula range_PlusFormula, TableStub current_table, string header_index, string postfix, string force_index, out TableStub replace_table_stub)
		{
			/// Последовательный вариант (т.к. +-  внутри формулы formulas.Formulas, соответственно высчитывается значение ячейки таблицы) 
			/// Номер идет сразу же
			/// apply: range_PlusFormula.PlusType === range_PlusFormula.plusType.row
			replace_table_stub = null;
			string[] res = new string[range_PlusFormula.Formulas.Count];
			if (range_PlusFormula.PlusType == Range_PlusFormula.plusType.row)
			{
				for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
				{
					TableStub del_table_ref = null;
					res[dd] = current_table.GetHeaderCode(header_index, range_PlusFormula.Range[dd], out del_table_ref);
					if (del_table_ref != null)
					{
						res = null;
						replace_table_stub = del_table_ref;
						return null;
					}
				}
			}
			else
			{
				for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
				{
					TableStub del_table_ref = null;
					res[dd] = current_table.GetHeaderCode(header_index, force_index, out del_table_ref);
					if (del_table_ref != null)
					{
						res = null;
						replace_table_stub = del_table_ref;
						return null;
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Appends a header code plus postfix to each plus part. When a lookup reports a
		/// replacement table, the table and row fields at the end of every part are first rewritten
		/// with ReplaceEndPlusFormulaForce4LastHeader, and then the codes are computed again and
		/// appended.
		/// </summary>
		private void AppendPlusFormulaHeaderCode(Range_PlusFormula range_PlusFormula, TableStub current_table, string header_index, string postfix, string force_index = "")
		{
			if (range_PlusFormula.PlusType == Range_PlusFormula.plusType.row)
			{
				TableStub replace_table_stub = null;
				string[] graph_codes = OneTryAppendPlusFormulaHeaderCode(range_PlusFormula, current_table, header_index, postfix, force_index, out replace_table_stub);
				if (replace_table_stub == null)
				{
					for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
					{
						range_PlusFormula.Formulas[dd] = range_PlusFormula.Formulas[dd] + graph_codes[dd] + postfix;
					}
				}
				else
				{
					ReplaceEndPlusFormulaForce4LastHeader(range_PlusFormula, current_table, replace_table_stub);
					for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
					{
						string add_formula = current_table.GetHeaderCode(header_index, range_PlusFormula.Range[dd], out replace_table_stub);
						range_PlusFormula.Formulas[dd] = range_PlusFormula.Formulas[dd] + add_formula + postfix;
					}
				}
			}
			else
			{
				TableStub replace_table_stub = null;
				string[] graph_codes = OneTryAppendPlusFormulaHeaderCode(range_PlusFormula, current_table, header_index, postfix, force_index, out replace_table_stub);
				if (replace_table_stub == null)
				{
					for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
					{
						range_PlusFormula.Formulas[dd] = range_PlusFormula.Formulas[dd] + graph_codes[dd] + postfix;
					}
				}
				else
				{
					ReplaceEndPlusFormulaForce4LastHeader(range_PlusFormula, current_table, replace_table_stub);
					for (int dd = 0; dd < range_PlusFormula.Formulas.Count; dd++)
					{
						range_PlusFormula.Formulas[dd] = range_PlusFormula.Formulas[dd] + current_table.GetHeaderCode(header_index, force_index, out replace_table_stub) + postfix;
					}
				}
			}
		}

		/// <summary>
		/// '[' must return false so that ParseCode and FastSearchTableByForumula test it against
		/// the bracketed period pattern instead of copying it as plain text.
		/// </summary>
		private bool isFromula(char c)
		{
			if (c == '[') return false;
			return isFromulaSimple(c);
		}

		/// <summary>
		/// True for digits, parentheses, '+', '-', both slashes and whitespace. Other characters,
		/// such as letters or '*', return false and are then tested against the form patterns.
		/// </summary>
		private bool isFromulaSimple(char c)
		{
			if (char.IsDigit(c)) return true;

			if (c == ')' || c == '(') return true;

			if (c == '+') return true;

			if (c == '/') return true;

			if (c == '\\') return true;

			if (c == '-') return true;

			string s = c.ToString();

			if (string.IsNullOrWhiteSpace(c.ToString())) return true;
			return false;
		}

		#region ReplaceEndRangeFormula

		/// <summary>
		/// Applies ReplaceEndOfString to every formula of every SubFormula. Callers pass codes
		/// ending in ';', so the swap targets the code appended last.
		/// </summary>
		internal void ReplaceEndRangeFormula(RangeFormula formulas, string code2change, string replace_code)
		{
			foreach (var item in formulas.SubFormulas)
			{
				ReplaceEndPlusFormula(item, code2change, replace_code);
			}
		}

		/// <summary>
		/// Same end replacement for one SubFormula; used where only the part being built has to
		/// change.
		/// </summary>
		internal void ReplaceEndPlusFormula(Range_PlusFormula formulas, string code2change, string replace_code)
		{
			for (int dd = 0; dd < formulas.Formulas.Count; dd++)
			{
				formulas.Formulas[dd] = StringSearchHelper.ReplaceEndOfString(formulas.Formulas[dd], code2change, replace_code);
			}
		}

		/// <summary>
		/// Rewrites every SubFormula of a range, part by part, through
		/// ReplaceEndOneFormulaOnly4HeaderForce.
		/// </summary>
		public static void ReplaceEndRangeFormulaForce4LastHeader(RangeFormula formulas, TableStub oldStub, TableStub newStub)
		{
			foreach (var item in formulas.SubFormulas)
			{
				ReplaceEndPlusFormulaForce4LastHeader(item, oldStub, newStub);
			}
		}

		/// <summary>
		/// Each plus part is rebuilt in place, so every part ends up naming newStub's table and the
		/// row mapped into it.
		/// </summary>
		public static void ReplaceEndPlusFormulaForce4LastHeader(Range_PlusFormula formulas, TableStub oldStub, TableStub newStub)
		{
			for (int dd = 0; dd < formulas.Formulas.Count; dd++)
			{
				formulas.Formulas[dd] = ReplaceEndOneFormulaOnly4HeaderForce(formulas.Formulas[dd], oldStub, newStub);
			}
		}

		/// <summary>
		/// Takes the text after the first character, splits it by ';' and uses the fourth field as
		/// a row code, which is mapped back through oldStub.GettedRowCodes. The formula is rebuilt
		/// as '{' + newStub's table path + ';' + the row code from newStub + ';'. The path uses the
		/// postfix or replacement stub from that row lookup when one is returned. Returns null when
		/// ForceStop is set.
		/// </summary>
		public static string ReplaceEndOneFormulaOnly4HeaderForce(string etalon_formula, TableStub oldStub, TableStub newStub)
		{
			string res = etalon_formula;
			int end_open_braket = res.LastIndexOf('{');

			string format4check = res.Substring(1);
			string[] graphes = format4check.Split(';');
			string[] new_array_to_set = new string[4];
			new_array_to_set[0] = newStub.ParentReportStub.Code;
			string header_row_code = graphes[3];
			string old_header_root_code = oldStub.GettedRowCodes[header_row_code];

			string add_postfix2 = string.Empty;
			TableStub replace_table_stub2 = null;
			string other_row2 = newStub.GetRowCode(old_header_root_code, out add_postfix2, out replace_table_stub2);
			if (newStub.ParentReportStub.CurrentStubInformer.ForceStop) return null;
			if (!string.IsNullOrWhiteSpace(add_postfix2))
			{
				res = "{" + newStub.GetTableFullPathCode().Replace(";" + newStub.TableCode + ";", ";" + add_postfix2 + ";") + other_row2 + ";";
			}
			else if (replace_table_stub2 != null)
			{
				res = "{" + replace_table_stub2.GetTableFullPathCode() + ";" + other_row2 + ";";
			}
			else
			{
				res = "{" + newStub.GetTableFullPathCode() + ";" + other_row2 + ";";
			}
			return res;
		}
		#endregion

		/// <summary>
		/// Prepends data to the first plus part of every SubFormula.
		/// </summary>
		private void InsertBeginOfRangeFormula(RangeFormula formulas, string data)
		{
			foreach (var item in formulas.SubFormulas)
			{
				InsertBeginOfFormula(item, data);
			}
		}

		/// <summary>
		/// Only Formulas[0] gets the prefix, so later plus parts of the same SubFormula are left
		/// unchanged.
		/// </summary>
		private void InsertBeginOfFormula(Range_PlusFormula formulas, string data)
		{
			formulas.Formulas[0] = data + formulas.Formulas[0];
		}

		/// <summary>
		/// Appends the same text to every plus part of every SubFormula; this is how form, table
		/// and row codes reach all expanded formulas at once.
		/// </summary>
		private void AppendRangeFormula(RangeFormula formulas, string data)
		{
			foreach (var item in formulas.SubFormulas)
			{
				AppendPlusFormula(item, data);
			}
		}

		/// <summary>
		/// Each plus part gets the text, so a row-type plus list keeps its parts parallel.
		/// </summary>
		private void AppendPlusFormula(Range_PlusFormula formulas, string data)
		{
			for (int dd = 0; dd < formulas.Formulas.Count; dd++)
			{
				formulas.Formulas[dd] = formulas.Formulas[dd] + data;
			}
		}

		/// <summary>
		/// When plus lists exist, only they receive the text, and the flat list is left untouched.
		/// Otherwise each entry of the flat list gets it.
		/// </summary>
		private void AppendFormula(List<List<string>> plus_formulas, List<string> formulas, string data)
		{
			if (plus_formulas.Count > 0)
			{
				foreach (var item in plus_formulas)
				{
					for (int dd = 0; dd < item.Count; dd++)
					{
						item[dd] = item[dd] + data;
					}
				}
			}
			else
			{
				for (int dd = 0; dd < formulas.Count; dd++)
				{
					formulas[dd] = formulas[dd] + data;
				}
			}
		}
	}

}
