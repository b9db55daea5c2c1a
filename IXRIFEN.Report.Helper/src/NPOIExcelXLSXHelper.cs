using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using IXRIFEN.Resources;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Обертка над NPOI
	/// Работа с файлами XLS и XLSX
	/// </summary>
	public static class NPOIExcelXLSXHelper
	{
		#region Public WORKBOOK metods

		/// <summary>
		/// Сохраняем WorkBook в файл
		/// </summary>
		/// <param name="wb"></param>
		/// <param name="FileName"></param>
		public static void SaveWorkBook(IWorkbook wb, String FileName)
        {
            // FileMode.Create truncates an existing file before the workbook is written, so the
            // old contents are gone even if writing fails.
            FileStream sw = new FileStream(FileName, FileMode.Create, FileAccess.Write);
			try
			{
				// If Write throws, the catch closes the stream and the exception propagates to
				// the caller.
				wb.Write(sw);
			}
			catch
			{
				sw.Close();
				throw;
			}
			sw.Close();
		}

		#endregion

		#region Public SHEET methods

		/// <summary>
		/// Задает высоту строки - стандартная высота строки помножается на множитель
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="multiplexFactor"></param>
		public static void RowHeghtMulti1Based(ISheet sheet, int row_index, int multiplexFactor)
        {
			// Callers pass 1-based row numbers; NPOI rows are 0-based, so row 1 becomes index 0.
			--row_index;
			IRow row = sheet.GetRow(row_index);
			if (row == null)
            {
				row = sheet.CreateRow(row_index);
			}
			// The height is a whole multiple of the sheet default, for example a default of 15
			// points with a factor of 3 gives 45 points.
			row.HeightInPoints = sheet.DefaultRowHeightInPoints * multiplexFactor;
		}

		/// <summary>
		/// Возвращает ширину колонки - НЕ ПОИМКСЕЛЕЙ и НЕ в НАИМЕНьШИХ ДОЛЯХ!!!!!
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="column_index"></param>
		/// <returns></returns>
		public static int GetColumn1BasedWidth(ISheet sheet, int column_index)
        {
			// The width is in NPOI column width units, not pixels or characters; only the index is
			// shifted from 1-based to 0-based.
			--column_index;
			return (int)sheet.GetColumnWidth(column_index);
		}

		/// <summary>
		/// Переустанавливает ширину колонки - НЕ ПОИМКСЕЛЕЙ и НЕ в НАИМЕНьШИХ ДОЛЯХ!!!!!
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="column_index"></param>
		/// <param name="width"></param>
		public static void SetColumn1BasedWidth(ISheet sheet, int column_index, int width)
        {
			--column_index;
			sheet.SetColumnWidth(column_index, width);
		}

		/// <summary>
		/// Создает кучу мерджей. Последний создаваемый CELL вернет
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="ColStart"></param>
		/// <param name="RowStart"></param>
		/// <param name="ColEnd"></param>
		/// <param name="RowEnd"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		public static ICell CreateMergedCells1Based(
 			ISheet sheet,
			int ColStart,
			int RowStart,
  			int ColEnd,
  			int RowEnd,
  			ICellStyle style)
        {
   			// All four bounds are converted from 1-based to 0-based together, so the start and end
   			// values must both be 1-based.
   			--ColStart;
   			--RowStart;
  			--ColEnd; 
			--RowEnd;
			// The style is applied to every cell of the range before merging, so borders show on
			// the whole merged area and not only on its first cell.
			if (style != null)
            {
				for (int r = RowStart; r <= RowEnd; r++)
                {
					for (int c = ColStart; c <= ColEnd; c++)
                    {
						ICell cell = GetOrCreateCellByAddress0(sheet, r, c);
						cell.CellStyle = style;
					}
				}
			}
			CellRangeAddress adress = new CellRangeAddress(RowStart, RowEnd, ColStart, ColEnd);
			CellRangeAddress regionAdress = null;
			// A region is merged only when it spans more than one cell; a single cell is returned
			// without adding a merged region.
			if ((RowStart != RowEnd) || (ColStart != ColEnd))
            {
				int index = sheet.AddMergedRegion(adress);
				regionAdress = sheet.GetMergedRegion(index);
			}
			else
				regionAdress = adress;
			// The returned cell is always the top-left cell of the range, which is the one that
			// holds the value of a merged area.
			ICell cell0 = GetOrCreateCellByAddress0(sheet, regionAdress.FirstRow, regionAdress.FirstColumn);
			return cell0;
		}

		/// <summary>
		/// ПРИВАТНЫЙ ВЕРСИЯ GetOrCreateCell1Based для HSSFSheet
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="firstRow"></param>
		/// <param name="firstColumn"></param>
		/// <returns></returns>
		private static ICell GetOrCreateCellByAddress0(ISheet sheet, int firstRow, int firstColumn)
        {
			// Indexes here are already 0-based, unlike the public 1-based methods.
			IRow row = sheet.GetRow(firstRow);
			if (row == null)
            {
				row = sheet.CreateRow(firstRow);
			}
			ICell cell = row.GetCell(firstColumn);
			if (cell == null)
            {
				cell = row.CreateCell(firstColumn);
			}
			return cell;
		}

		#endregion

		#region Public WORKBOOK creation methods

		public static IWorkbook GetWorkBook(string FileName)
        {
			string ext = Path.GetExtension(FileName);
			// The extension is compared in lower case. .xlsx and .xlsm open as XSSF; .xls and any
			// other or missing extension open as the old HSSF format.
			switch (ext.ToLower())
            {
				case ".xls":
					return GetWorkBookEx(FileName, true);
				case ".xlsx":
				case ".xlsm":
					return GetWorkBookEx(FileName, false);
				default:
					return GetWorkBookEx(FileName, true);
			}
		}

		public static IWorkbook GetWorkBookEx(string FileName, bool OldExcelStyle)
        {
			if (OldExcelStyle)
				if (System.IO.File.Exists(FileName))
                {
					// The file is copied into memory and the file handle is released, so the same
					// path can later be overwritten by SaveWorkBook.
					System.IO.Stream stream = new MemoryStream();

					using (FileStream sw = new FileStream(FileName, FileMode.Open, FileAccess.Read))
					{
						sw.CopyTo(stream);
						stream.Seek(0, SeekOrigin.Begin);
						sw.Close();
					}

					// If the file exists but is not a valid workbook, this constructor throws and
					// the caller gets the exception.
					HSSFWorkbook wb = new HSSFWorkbook(stream);
					stream.Close();
					{
						return wb;
					}
				}
				else
				{
					// A missing file is not an error: a new empty workbook is returned and the
					// file is created only on save.
					HSSFWorkbook wb = new HSSFWorkbook();
					{
						return wb;
					}
				}
			else
				if (System.IO.File.Exists(FileName))
            {
					Stream stream = null;

				stream = (Stream)new MemoryStream();
					
					// The file is opened for reading only, and it must already exist to reach
					// this line.
					using (FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read))
					{
						file.CopyTo(stream);
						stream.Seek(0L, SeekOrigin.Begin);
						file.Close();
					}

					XSSFWorkbook wb = new XSSFWorkbook(stream);
					{
						return wb;
					}
				}
				else
				{
					XSSFWorkbook wb = new XSSFWorkbook();
					{
						return wb;
					}
				}
		}

		#endregion

		#region Public CREATION METHODS

		/// <summary>
		/// Возвращает стандартный, пустой, без файла выходного WorkBook 
		/// </summary>
		/// <returns></returns>
		public static ISheet GetNewWorkSheet(IWorkbook wb)
        {
			// The sheet gets a default name chosen by NPOI, so repeated calls add new sheets
			// instead of replacing one.
			return wb.CreateSheet();
		}

		public static ICellStyle CreateCellStyle(
			IWorkbook wb,
			bool bold,
			bool italic,
			bool borders)
        {
			return CreateCellStyle(wb, bold, italic, borders, false);
		}


		/// <summary>
		/// Создает CellStyle - для заголовка документа и для шапки таблицы
		/// </summary>
		/// <returns></returns>
		public static ICellStyle CreateCellStyle(
			IWorkbook wb, 
			bool bold,
			bool italic,
			bool borders,
			bool shirnkToFit)
        {
			ICellStyle cs = null;
			// Every call creates a new style and font in the workbook. The number of styles in a
			// workbook is limited, so styles should be created once and reused, not created per
			// cell.
			cs = wb.CreateCellStyle();
			if (borders)
            {
				cs.BorderBottom = BorderStyle.Thin;
				cs.BorderTop = BorderStyle.Thin;
				cs.BorderLeft = BorderStyle.Thin;
				cs.BorderRight = BorderStyle.Thin;
			}
			else
            {
				cs.BorderBottom = BorderStyle.None;
				cs.BorderTop = BorderStyle.None;
				cs.BorderLeft = BorderStyle.None;
				cs.BorderRight = BorderStyle.None;
			}

			IFont f = wb.CreateFont();
			f.IsBold = bold;
			f.IsItalic = italic;
			// The font size is fixed at 10 points for every style made here.
			f.FontHeightInPoints = 10;
			cs.SetFont(f);
			cs.ShrinkToFit = shirnkToFit;
			return cs;
		}

		#endregion

		#region Public CELL FETCH/CREATION methods

		/// <summary>
		/// Возвращает нужную ячейку. Создает ее, если она не существует
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <returns></returns>
		public static ICell GetOrCreateCell1Based(ISheet sheet, int row_index, int column_index)
        {
			return GetOrCreateCell1Based(sheet, row_index, column_index, null);
		}

		/// <summary>
		/// Возвращает нужную ячейку. Создает ее, если она не существует
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="style"></param>
		/// <returns></returns>
		public static ICell GetOrCreateCell1Based(ISheet sheet, int row_index, int column_index, ICellStyle style)
        {
			// Row and column numbers are 1-based, so row 1 and column 1 map to cell A1.
			--row_index;
			--column_index;
			IRow sheetrow = sheet.GetRow(row_index);
			if (sheetrow == null)
            {
				sheetrow = sheet.CreateRow(row_index);
			}
			ICell cell = sheetrow.GetCell(column_index);
			if (cell == null)
            {
				cell = sheetrow.CreateCell(column_index);
			}
			else
				if (cell.IsMergedCell)
					cell = GetFirstCellOfMergedCell(cell);
			// A null style keeps the cell's current style.
			if (style != null)
            {
				cell.CellStyle = style;
			}
			return cell;
		}

		/// <summary>Проверяет, что ячейка mergeed и не является первой ячейкой MERGEED области - ВОЗВРАЩАЕТ ПЕРВУЮ </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		public static ICell GetFirstCellOfMergedCell(ICell cell)
        {
			return GetFirstCellOfMergedCellApplyStyle(cell, null);
		}

		/// <summary>Проверяет, что ячейка mergeed и не является первой ячейкой MERGEED области - ВОЗВРАЩАЕТ ПЕРВУЮ 
		/// А также накладывает стиль на все ячейки в этой области </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		public static ICell GetFirstCellOfMergedCellApplyStyle(ICell cell, ICellStyle style)
        {
			ISheet cellSheet = cell.Sheet;
			// This is a linear scan over all merged regions of the sheet, so it costs more on
			// sheets with many merges.
			for (int i = 0; i < cellSheet.NumMergedRegions; i++)
            {
				CellRangeAddress cad = cellSheet.GetMergedRegion(i);
				if ((cad.FirstRow <= cell.RowIndex) && (cell.RowIndex <= cad.LastRow) &&
						(cad.FirstColumn <= cell.ColumnIndex) && (cell.ColumnIndex <= cad.LastColumn))
                {
					// The row of the first cell is assumed to exist; GetCell may return null if
					// that cell was never created.
					ICell firstCell = cellSheet.GetRow(cad.FirstRow).GetCell(cad.FirstColumn);
					if (style != null)
                    {
						for (int row = cad.FirstRow; row <= cad.LastRow; row++)
							for (int col = cad.FirstColumn; col <= cad.LastColumn; col++)
                            {
								ICell CellStyled = GetOrCreateCellByAddress0(cellSheet, row, col);
								CellStyled.CellStyle = style;
							}
					}
					return firstCell;
				}
			}
			// If the cell is not in any merged region, the same cell comes back unchanged.
			return cell;
		}

		#endregion

		#region Public CELL SETTING methods

		/// <summary>
		/// Устанавливает новое значение в ячейку. Вызывает GetOrCreateCell, поэтому 
		/// он может создать колонки в старом листе
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, string value)
        {
			SetCellValue1Based(sheet, row_index, column_index, value, null);
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		/// <param name="style"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, string value, ICellStyle style)
        {
			ICell cell = GetOrCreateCell1Based(sheet, row_index, column_index, style);
			if (cell != null)
            {
				cell.SetCellValue(value);
			}
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. Вызывает GetOrCreateCell, поэтому 
		/// он может создать колонки в старом листе
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, double value)
        {
			SetCellValue1Based(sheet, row_index, column_index, value, null);
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		/// <param name="style"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, double value, ICellStyle style)
        {
			ICell cell = GetOrCreateCell1Based(sheet, row_index, column_index, style);
			if (cell != null)
            {
				cell.SetCellValue(value);
				// The cell type is set after the value so the cell stays numeric.
				cell.SetCellType(CellType.Numeric);
			}
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. Вызывает GetOrCreateCell, поэтому 
		/// он может создать колонки в старом листе
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, bool value)
        {
			SetCellValue1Based(sheet, row_index, column_index, value, null);
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		/// <param name="style"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, bool value, ICellStyle style)
        {
			ICell cell = GetOrCreateCell1Based(sheet, row_index, column_index, style);
			if (cell != null)
            {
				cell.SetCellValue(value);
			}
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, DateTime value)
        {
			SetCellValue1Based(sheet, row_index, column_index, value, null);
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		/// <param name="style"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, DateTime value, ICellStyle style)
        {
			ICell cell = GetOrCreateCell1Based(sheet, row_index, column_index, style);
			if (cell != null)
            {
				cell.SetCellValue(value);
			}
		}

		/// <summary>
		/// Устанавливает новое значение в ячейку. Вызывает GetOrCreateCell, поэтому 
		/// он может создать колонки в старом листе
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, object value)
        {
			SetCellValue1Based(sheet, row_index, column_index, value, null);
		}


		/// <summary>
		/// Устанавливает новое значение в ячейку. 
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="value"></param>
		/// <param name="style"></param>
		public static void SetCellValue1Based(ISheet sheet, int row_index, int column_index, object value, ICellStyle style)
        {
			// A null value still creates the cell and applies the style, but leaves the cell
			// empty.
			if (value == null)
            {
				GetOrCreateCell1Based(sheet, row_index, column_index, style);
				return;
			}
			if (value is string)
				SetCellValue1Based(sheet, row_index, column_index, value as string, style);
			else
				if (value is DateTime)
					SetCellValue1Based(sheet, row_index, column_index, (DateTime)value, style);
				else
					if (value is bool)
					SetCellValue1Based(sheet, row_index, column_index, (bool)value, style);
				else
					if (value is double || value is float || value is int || value is long || value is System.Int16 || value is decimal)
				{
					double d = Convert.ToDouble(value);
					SetCellValue1Based(sheet, row_index, column_index, d, style);
				}
				else
				{
					// Any other type is written as its ToString text.
					string s = value.ToString();
					SetCellValue1Based(sheet, row_index, column_index, s, style);
				}
		}

		/// <summary>
		/// Устанавливает FORMULA в ячейку
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <param name="formula"></param>
		/// <param name="style"></param>
		public static void SetCellFormula1Based(ISheet sheet, int row_index, int column_index, string formula, ICellStyle style)
        {
			ICell cell = GetOrCreateCell1Based(sheet, row_index, column_index, style);
			// The formula text is set without a leading "=", as NPOI expects.
			cell.SetCellType(CellType.Formula);
			cell.SetCellFormula(formula);
		}

		/// <summary>
		/// С учетом, что отсчет строк начинается с ЕДЕНИЦЫ!!!!
		/// </summary>
		/// <param name="row_index"></param>
		/// <param name="column_index"></param>
		/// <returns></returns>
		public static string GetExcelABAdres1Based(int row_index, int column_index)
        {
			return GetExcelColumnName(column_index) + row_index.ToString();
		}

		/// <summary>
		/// С учетом, что отсчет строк начинается с ЕДЕНИЦЫ!!!!
		/// </summary>
		/// <param name="columnNumber"></param>
		/// <returns></returns>
		public static string GetExcelColumnName(int columnNumber)
        {
			// Column numbers are 1-based with no zero digit: 1 gives A, 26 gives Z, 27 gives AA
			// and 703 gives AAA. Zero or a negative number gives an empty string.
			int dividend = columnNumber;
			string columnName = String.Empty;
			int modulo;

			while (dividend > 0)
            {
				modulo = (dividend - 1) % 26;
				columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
				dividend = (int)((dividend - modulo) / 26);
			}

			return columnName;
		}

		#endregion
	}
}
