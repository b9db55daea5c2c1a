using static BELLERIA.GUI.Win.Actions.GUIRowActionBase;
using IXRIFEN.GUI.Helper;
using IXRIFEN.Resources;
using Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;

using Application = Microsoft.Office.Interop.Excel.Application;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    /// <summary>
    /// This class used interop excel to read data from any xls file.
    /// </summary>
    public partial class TableReaderWizard : Form
    {
        #region Дополнительные (вспомогательные) функции

        /// <summary>
        /// Функция получения параметров заголовка родительского столбца
        /// </summary>
        /// <param name="indexX">Параметр - координата X текущей ячейки</param>
        /// <param name="indexY">Параметр - координата Y текущей ячейки</param>
        /// <param name="borderX">Параметр - границы x страницх</param>
        /// <param name="lastX">Возвращаемый параметр - координата X предыдущей ячейки</param>
        /// <param name="parentHeader">Возвращаемый параметр - значение ячейки объединённого родительского заголовка</param>
        /// <param name="MergeRowCount">Возвращаемый параметр - количество видимых строк объединения</param>
        /// <param name="MergeColumnsCount">Возвращаемый параметр - количество столбцов объединения</param>
        /// <returns>TRUE - Ячейка находится в пределах границы | FALSE - Ячейка за пределами границы</returns>
        private bool GetNextParentRowHeader(int indexX, int indexY, int borderX, out int lastX, out string parentHeader, out int MergeRowCount, out int MergeColumnsCount)
        {
            // Инициализируем стандартные значения дополнительных параметров
            bool IsBorder = false;
            lastX = indexX;
            parentHeader = string.Empty;
            // With these defaults, a column outside the border reports one row, one column and an
            // empty header.
            MergeRowCount = 1;
            MergeColumnsCount = 1;

            // Resize MergeRowCount (if hiden Row not read this column)
            int TempMergHeight = 0;
            
            // Column 0 is refused even when borderX is 0, because Excel columns start at 1.
            if ((indexX >= borderX) && (indexX > 0))
            {
                int tempCells = excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea.Count;
                int tempRows = excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea.Rows.Count;
                int tempColumns = excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea.Columns.Count;
                                            
                // 1. If Range is current (parent) cells - [parentRange] height more then 1 - count hidden rows
                if (tempRows > 1)
                {
                    // 1. Если текущая ячейка занимает несколько строк, то из высоты объединения
                    //    исключаются скрытые строки
                    for (int i = 0; i < tempRows; i++)
                    {
                        // Rows index from 1 in Excel, so i + 1 walks every row of the merge area.
                        if (excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea.Rows[i + 1].EntireRow.Hidden)
                        {
                            TempMergHeight--;
                        }
                    }
                }


                // 2. If Range is parent cells (width or height) more then 1 - printer it
                if (tempCells > 1)
                {
                    int temp = tempColumns;

                    // Hidden rows are subtracted from the merged height. For example, a header
                    // merged over 3 rows with 1 hidden row gives MergeRowCount 2.
                    MergeRowCount = tempRows + TempMergHeight;
                    MergeColumnsCount = tempColumns;
                    // temp - ширина родительского заголовка

                    parentHeader = ((Excel.Range)excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea)[1, Type.Missing].Value?.ToString();

                    // Steps left past the whole merged width. For example, a header at column 10
                    // merged over 3 columns gives lastX 7, the next header to read.
                    lastX = lastX - temp;
                }
                else
                {
                    // A single cell with no value gives a null header, not an empty string.
                    parentHeader = ((Excel.Range)excelApp.ActiveSheet.Cells[indexY, indexX]).Value != null ? ((Excel.Range)excelApp.ActiveSheet.Cells[indexY, indexX]).Value.ToString() : null;

                    lastX = lastX - 1;
                }

                // Whenever the column is still inside the border, the outs already hold this
                // cell's header, span and the next column to the left, even if the header text is
                // null.
                return (true);
            }

            return (false);
        }


        #endregion
    }
}
