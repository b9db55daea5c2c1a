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
        public IDocumentControl HostedDocument
        {
            get { return hostedDocument_; }
            set
            {
                hostedDocument_ = value;
                // The document's own Close and Delete buttons end its window.
                if (value != null)
                {
                    value.OnClose += (sender, e) => Close();
                    value.OnDelete += (sender, e) => Close();
                }
            }
        }
        private IDocumentControl hostedDocument_ = null;

        /// <summary>
        /// A closed window hands its document control back to the GUI manager, which drops it from
        /// its cache and unlocks the document, as the GUI core's DocumentControlForm does.
        /// </summary>
        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (hostedDocument_ != null && hostedDocument_.GUIManager != null) hostedDocument_.GUIManager.DocumentClose(hostedDocument_);
        }

        public DocumentForm()
        {
            this.Name = "DocumentForm";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
