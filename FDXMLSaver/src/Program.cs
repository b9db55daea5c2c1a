using System;
using System.Windows.Forms;

namespace FDXMLSaver
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form closes itself in its constructor when the login is cancelled.
            FDXMLSaver form = new FDXMLSaver();
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
