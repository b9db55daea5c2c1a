using System;
using System.Windows.Forms;

namespace FDXMLLoader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form closes itself in its constructor when the login is cancelled.
            FDXMLLoader form = new FDXMLLoader();
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
