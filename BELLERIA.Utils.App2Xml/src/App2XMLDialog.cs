using System;
using System.Windows.Forms;
using BELLERIA.BLL;

namespace BELLERIA.Utils
{
    /// <summary>
    /// The window App2XML opens to write an application's types to XML: it runs App2XMLSave into
    /// Path once it is shown and lists the messages of App2XML's InfoEvent.
    /// </summary>
    public class App2XMLDialog : Form
    {
        public enum ActionEnum { do_save, do_delete }

        private ListBox listBoxLog;

        public IDocumentManager Manager { get; set; }
        public string Path { get; set; }
        public BELLERIA.BLL.Objects.FDApplication.Document FDApplication { get; set; }
        public App2XML App2XML { get; set; }
        public ActionEnum Action { get; set; }

        public App2XMLDialog()
        {
            listBoxLog = new ListBox { Dock = DockStyle.Fill };
            Controls.Add(listBoxLog);
            Text = "App2XML";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (App2XML == null || FDApplication == null || string.IsNullOrWhiteSpace(Path)) return;
            App2XML.InfoEvent += (s, a) => listBoxLog.Items.Add(a.Message);
            App2XML.App2XMLSave(FDApplication, Path, true);
        }
    }
}
