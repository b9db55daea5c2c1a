using System;
using System.Windows.Forms;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        /// <summary>
        /// Обработка кнопки чтения строк из таблицы
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргументы события</param>
        private void buttonDoRows_Click(object sender, EventArgs e)
        {
            // Читаем строки таблицы, начиная с активной ячейки
            ReadRows(excelApp.ActiveCell);          
        }
    }
}
