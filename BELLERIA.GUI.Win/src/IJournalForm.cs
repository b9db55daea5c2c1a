using System;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Форма журнала
    /// </summary>
    public interface IJournalForm : IControlLocalizable
    {
        /// <summary>
        /// Shows the form without blocking and returns the DialogResult.
        /// </summary>
        DialogResult ShowForm();

        /// <summary>
        /// Closes the journal form.
        /// </summary>
        void Close();

        /// <summary>
        /// Shows the form modally.
        /// </summary>
        DialogResult ShowDialogForm();

        /// <summary>
        /// Returns the underlying WinForms Form.
        /// </summary>
        Form GetWindowsForm();

        /// <summary>
        /// Контрол журнала
        /// </summary>
        IJournal Journal { get; }

        /// <summary>
        /// Журнал инициализирован уже
        /// </summary>
        Boolean Initialized { get; }

        /// <summary>
        /// Сслыка на менеджер интерфейса пользователя
        /// </summary>
        IGUIManager GUIManager { get; }

        /// <summary>
        /// Ссылка на менеджер БД
        /// </summary>
        IDocumentManager Manager { get; }

        /// <summary>
        /// Только для чтения
        /// </summary>
        Boolean ReadOnly { get; }

        /// <summary>
        /// Иницилизация формой контрола журнала
        /// </summary>
        void Init(IFDJournalParametersContainer journalParameters);
    }
}
