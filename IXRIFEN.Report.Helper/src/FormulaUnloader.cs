/*
 * Adds a new worksheet to the workbook read from the given file, lists the rules of a rules
 * document on it and saves the workbook back to the same path. Row 1 gets five grey bold-italic
 * headings. Each rule then takes one row: its table, row and header control codes, its formula
 * turned into readable text against the report document, and its name. Progress goes out through
 * inherited events: the rule count, one tick per step, a cancel message when opening or saving
 * fails, and done at the end.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;

using NPOI.SS.UserModel;

using IXRIFEN.Resources.IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.Excel;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Класс - осуществляет выгрузку формул таблицы правил в Excel
	/// </summary>
	public class FormulaUnloader : IXRIFENInformerBase
	{
		/// <summary>
		/// Возвращает успешность операции - идет с совместной работой с XLS файлом, в который все выгружает
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="StatReport"></param>
		/// <param name="Rules"></param>
		/// <param name="filename"></param>
		/// <returns></returns>
		public bool UnloadFormula(IDocumentManager manager, BELLERIA.BLL.Objects.PRIVONEX.Document StatReport, BELLERIA.BLL.Objects.BRARELOR.Document Rules, string filename)
		{
			bool res = false;
			// The total is the unfiltered count, which matches the unfiltered rows looped over
			// below, so ticks run from 1 to that total.
			Rise_OnCounterSet(Rules.BRARELOR_ITEMCollection.UnfilteredCount);
			int counter = 1;
			IWorkbook wb = null;
			try
			{
				wb = NPOIExcelXLSXHelper.GetWorkBook(filename);
			}
			catch
			{
				// If opening fails, the method returns false here without raising done.
				Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
				return res;
			}
			NPOIStyles nys = new NPOIStyles(wb);
			// Any sheets already in the file stay in the workbook and are written back on save.
			ISheet lsheet = NPOIExcelXLSXHelper.GetNewWorkSheet(wb);
			lsheet.PrintSetup.PaperSize = (short)(PaperSize.A4);
			lsheet.PrintSetup.Landscape = true;
			lsheet.FitToPage = false;
			int row = 1;
			NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 1, Resource.EXCEL_FORMULA_H_TABLE, nys.style_bold_italic_border_all_center_grey);
			NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 2, Resource.EXCEL_FORMULA_H_ROW, nys.style_bold_italic_border_all_center_grey);
			NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 3, Resource.EXCEL_FORMULA_H_HEADER, nys.style_bold_italic_border_all_center_grey);
			NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 4, Resource.EXCEL_FORMULA_H_FORMULA, nys.style_bold_italic_border_all_center_grey);
			NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 5, Resource.EXCEL_FORMULA_H_NAME, nys.style_bold_italic_border_all_center_grey);
			row = 2;

			// One dictionary is shared by all the formula conversions in the loop.
			Dictionary<string, Cache.ReportPieceTableCodeCahce> PieceCodeDictionary = new Dictionary<string, Cache.ReportPieceTableCodeCahce>();//allow to fast translate KEYS 2 CODE	
			foreach (BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM item in Rules.BRARELOR_ITEMCollection.UnfilteredRows)
			{
				// The progress label is the rule name, or the rule code when the name is blank.
				if (!string.IsNullOrWhiteSpace(item.Name))
					Rise_OnCounterTick(counter, item.Name);
				else
					Rise_OnCounterTick(counter, item.RuleCode);
				string formula = StaticHelpers.Formula2ViewableText(item.RuleCode, StatReport, PieceCodeDictionary, (item.TableRef as LORRANIA_REPORT_TABLE).DBCode);
				// Every '=' becomes ';', so "A=B" is written as "A;B".
				formula = formula.Replace('=', ';');
				Rise_OnCounterTick(counter, formula);
				NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 1, (item.TableRef as LORRANIA_REPORT_TABLE).ControlCode, nys.style_border_all_centered);
				NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 2, (item.RowRef as LORRANIA_REPORT_TABLE_ROW).ControlCode, nys.style_border_all_centered);
				NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 3, (item.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).ControlCode, nys.style_border_all_centered);
				NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 4, formula, nys.style_border_wrap);
				// Indexes here are 0-based: 3 is the formula column and 4 is the name column.
				// Widths are in 1/256 of a character.
				lsheet.SetColumnWidth(3, 20000);
				NPOIExcelXLSXHelper.SetCellValue1Based(lsheet, row, 5, item.Name, nys.style_border_wrap);
				lsheet.SetColumnWidth(4, 6000);

				counter++;
				row++;
			}

			try
			{
				NPOIExcelXLSXHelper.SaveWorkBook(wb, filename);
				res = true;
			}
			catch
			{
				Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
			}
			// Cleanup and done run even after a failed save, which then returns false.
			nys.Dispose();
			nys = null;
			lsheet = null;
			wb = null;
			Rise_OnDone();
			return res;
		}
	}
}
