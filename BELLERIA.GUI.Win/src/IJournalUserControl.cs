using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфейс контрола журнала
    /// </summary>
    public interface IJournalUserControl
    {
        /// <summary>
        /// Сслыка на менеджер интерфейса пользователя
        /// </summary>
        IGUIManager GUIManager { get; set; }

        /// <summary>
        /// Содержит ссылку на интерфейс полного контрола журнала
        /// </summary>
        IJournal IJournal { get; }

        /// <summary>
        /// Binds the control to a journal manager; the JournalManager property then refers to that
        /// manager.
        /// </summary>
        void Init(IGUIJournalManager journalManager);

        /// <summary>
        /// Сслыка на объект менеджер журнала, управляемый от этого контрола
        /// </summary>
        IGUIJournalManager JournalManager { get; set; }

        /// <summary>
        /// Ссылка на менеджер БД
        /// </summary>
        IDocumentManager Manager { get; set; }

        /// <summary>
        /// Обязательный фильтр который накладывается на журнал и не может быть удален 
        /// или изменен позже
        /// </summary>
        IFDFilter MandatoryFilter { get; set; }

        /// <summary>
        /// Контейнер для параметров журнала
        /// Переименованный IGUIJournalManager.JournalParameters
        /// В контейнере теперб так же содержаться настройки фильтра
        /// </summary>
        IFDJournalParametersContainer JournalParametersContainer { get; }
    }
}
