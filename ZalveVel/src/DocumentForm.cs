using System.Linq;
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

        /// <summary>
        /// A row editor's unsaved edit is offered for saving while the document is still open; once the
        /// window is closed, the document is unlocked and its rows released, and a save fails.
        /// </summary>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            if (hostedDocument_ != null && !canChangeRows((System.Windows.Forms.Control)hostedDocument_)) e.Cancel = true;
            base.OnFormClosing(e);
        }

        static bool canChangeRows(System.Windows.Forms.Control control) =>
            (!(control is IRowControl row) || row.CanChangeRow()) && control.Controls.Cast<System.Windows.Forms.Control>().All(canChangeRows);

        public DocumentForm()
        {
            this.Name = "DocumentForm";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
