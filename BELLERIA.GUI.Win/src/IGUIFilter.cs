using System;
using System.Collections.Generic;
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
    public interface IGUIFilter
    {
        /// <summary>
        /// Фильтр с которым работает диалог
        /// </summary>
        Dictionary<string, IFDFilter> Filter
        {
            // The filters, keyed by string name; replacing the whole dictionary discards the old
            // filters.
            get;
            set;
        }

        /// <summary>
        /// Иницилизация фильтра
        /// </summary>
        void Init(IDocumentManager manager, IGUIManager guiManager, String journal);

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
