using WeifenLuo.WinFormsUI.Docking;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Dock tab of a journal window: the journal itself or a document opened from it.
    /// </summary>
    public class JournalDockContentForm : DockContent
    {
        /// <summary>
        /// The document control shown in the tab; null for the journal tab.
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl HostedDocument { get; set; }

        public JournalDockContentForm()
        {
            this.Name = "JournalDockContentForm";
            this.HideOnClose = false;
        }
    }
}
