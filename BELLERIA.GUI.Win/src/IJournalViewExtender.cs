/*
 * Describes an add-on UserControl for a journal: Init supplies its GUI manager, document manager
 * and journal, and Unregister is its counterpart.
 */
using System.Windows.Forms;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    public interface IJournalViewExtender
    {
        UserControl JournalView { get; }

        IGUIManager GUIManager { get; }

        IDocumentManager Manager { get; }

        IJournal Journal { get; }

        void Init(IGUIManager guiManager, IDocumentManager manager, IJournal journal);

        void Unregister();
    }
}
