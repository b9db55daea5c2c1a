/*
 * Declares a host that gives access to the GUI manager and the database manager, and to one
 * journal both as its user control and as its full journal interface.
 */
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Хост для отображения журнала 
    /// </summary>
    public interface IJournalHost
    {
        IGUIManager GUIManager { get; }

        IDocumentManager Manager { get; }

        IJournalUserControl IJournalUserControl { get; }

        IJournal IJournal { get; }
    }
}
