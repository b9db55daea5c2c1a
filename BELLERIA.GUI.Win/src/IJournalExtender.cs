using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Расширения функционала журнала
    /// </summary>
    public interface IJournalExtender
    {
        /// <summary>
        /// An extender adds behaviour to one journal.
        /// </summary>
        IGUIManager GUIManager
        {
            get;
        }

        IDocumentManager Manager
        {
            get;
        }

        /// <summary>
        /// The journal given to Init; after Unregister it is expected to be released.
        /// </summary>
        IJournal Journal
        {
            get;
        }

        /// <summary>
        /// The extender's configuration as an XML string.
        /// </summary>
        string XMLConfig
        {
            get;
            set;
        }
        /// <summary>
        /// Инициализация
        /// </summary>
        void Init(IGUIManager guiManager, IDocumentManager manager, IJournal journal);

        /// <summary>
        /// Отключить расширитель для очистки связей с журналом
        /// </summary>
        void Unregister();
    }
}
