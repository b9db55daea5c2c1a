using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.GUI.Win;

namespace ZalveVel
{
    /// <summary>
    /// Dockable (or standalone) window of the main form that hosts a document control or another
    /// control shown through the forms host.
    /// </summary>
    public class DocumentForm : DockContent
    {
        /// <summary>
        /// The document control shown in the window; null when the window hosts another control.
        /// </summary>
        public IDocumentControl HostedDocument { get; set; }

        public DocumentForm()
        {
            this.Name = "DocumentForm";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
