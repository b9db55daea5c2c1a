/*
 * Starts the batch loading window with visual styles and GDI+ text rendering, running until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace IXRIFEN.Reports.BatchLoading
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it stays ahead of Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormBatchLoading());
        }
    }
}
