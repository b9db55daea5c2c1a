using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Контейнер параметров журнала интерфейсной части
    /// </summary>
    public interface IFDJournalParametersContainer : IFDBLLJournalParametersContainer, IFDJournalPermissions
    {
        /// <summary>
        /// Сслыка на менеджер интерфейса пользователя
        /// </summary>
        IGUIManager GUIManager { get; }

        /// <summary>
        /// Прямая ссылка на форму фильтра
        /// </summary>
        IGUIFilter2 FilterForm
        {
            // The filter form shared by the journal and its parameters; a setter lets the journal
            // replace it.
            get;
            set;
        }

        /// <summary>
        /// принудительный режим запуска формы действий например DocumentGUIAction_AddForce
        /// </summary>
        string ForceMode
        {
            // When set, this mode overrides the action form's normal launch mode.
            get;
            set;
        }
    }
}
