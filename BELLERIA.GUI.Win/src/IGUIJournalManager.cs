using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфейс обработчика для формы журнала
    /// </summary>
	public interface IGUIJournalManager
	{
        /// <summary>
        /// Ссылка на менеджер БД
        /// </summary>
		IDocumentManager Manager { get; }
        /// <summary>
        /// Сслыка на менеджер интерфейса пользователя
        /// </summary>
		IGUIManager GUIManager { get; }

        /// <summary>
        /// Показать родительскую форму журнала
        /// </summary>
		void JournalFormShow();

        /// <summary>
        /// Родительская форма журнала
        /// </summary>
		Form JournalForm { get; }

        /// <summary>
        /// Дочерний контрол табличной части журнала
        /// </summary>
		UserControl JournalUserControl { get; }

        /// <summary>
        /// Обработка формы фильтра
        /// </summary>
		DialogResult JournalFilterFormShow();

        /// <summary>
        /// Показать родительскую форму фильтра журнала
        /// </summary>
		Form JournalFilterForm { get; }
        /// <summary>
        /// Показать родительскую форму фильтра журнала
        /// </summary>
        UserControl JournalFilterUserControl { get; }

        /// <summary>
        /// Контейнер для параметров журнала
        /// Переименованный IGUIJournalManager.JournalParameters
        /// В контейнере теперб так же содержаться настройки фильтра
        /// </summary>
        IFDJournalParametersContainer JournalParametersContainer { get; }
		/// <summary>
		/// Returns false when initialization fails; the managers are expected to stay unusable
		/// until it returns true.
		/// </summary>
		bool Init(IDocumentManager manager, IGUIManager guiManager);
        /// <summary>
        /// Строковой инфидентификатор вызывающего объекта, для обработки,
        /// Если например число сочетаний какое то, ну или другое событие
        /// </summary>
		string CallerID { get; set; }

    }
}
