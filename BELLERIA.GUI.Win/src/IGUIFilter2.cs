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
    /// Интерфейс формы фильтра
    /// </summary>
    public interface IGUIFilter2
    {
        /// <summary>
        /// Returns the filter form that actually does the work, which may be this same object.
        /// </summary>
        IGUIFilter2 DirectFilterForm
        {
            get;            
        }

        /// <summary>
        /// Фильтр с которым работает диалог
        /// </summary>
        IFDFilter Filter
        {
            // A single filter, unlike IGUIFilter's dictionary of named filters.
            get;
            set;
        }

        /// <summary>
        /// Иницилизация фильтра
        /// </summary>
        void Init(IFDJournalParametersContainer journalParametersContainer);

        /// <summary>
        /// Отобразить диалог выбора фильтра
        /// </summary>
        DialogResult ShowFilterDialog();

        /// <summary>
        /// Закрываем форму
        /// </summary>
        event EventHandler OnClose;

        /// <summary>
        /// Закрываемя форму не сохраняем данных
        /// </summary>
        event EventHandler OnCancel;
    }
}
