/*
 * Sets Windows Forms rendering options and runs MainMDI as the main window; the message loop ends
 * when that form closes.
 */
using System;
using System.Windows.Forms;

namespace ZalveVel
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any control is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainMDI());
        }
    }
}
