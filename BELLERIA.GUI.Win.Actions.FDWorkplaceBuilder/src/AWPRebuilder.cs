using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using System;

namespace BELLERIA.GUI.Win.Actions.FDWorkplaceBuilder
{
    /// <summary>
    /// Перестроитель АРМ
    /// </summary>
    public class AWPRebuilder : GUIDocumentActionBase.GUIDocumentActionBase
    {
        /// <summary>
        /// Запись рабочего места, которое необходимо перестроить
        /// </summary>
        private WorkPlace2_2 workPlace_ = null;
        /// <summary>
        /// Время последнего изменения записи рабочего места
        /// </summary>
        private DateTime workPlaceDateTimeChanged_ = DateTime.MinValue;
        /// <summary>
        /// Рабочее место для перестроения
        /// </summary>
        public WorkPlace2_2 WorkPlace
        {
            get { return this.workPlace_; }
        }
        /// <summary>
        /// Время последнего изменения записи рабочего места
        /// </summary>
        public DateTime WorkPlaceDateTimeChanged
        {
            set { this.workPlaceDateTimeChanged_ = value; }
        }

        /// <summary>
        /// Имя действия
        /// </summary>
        public override string Name
        {
            get
            {
                return Resources.FD.GUI.Win.Actions.FDWorkplaceBuilder.Resource.NAME;
            }
        }

        /// <summary>
        /// Заголовок действия
        /// </summary>
        public override string Caption
        {
            get
            {
                return Resources.FD.GUI.Win.Actions.FDWorkplaceBuilder.Resource.CAPTION;
            }
        }

        /// <summary>
        /// Получение иконки
        /// </summary>
        public override System.Drawing.Image GetIcon()
        {
            return Resources.FD.GUI.Win.Actions.FDWorkplaceBuilder.Resource.ICON_ico.ToBitmap();
        }

        /// <summary>
        /// запуск действия
        /// </summary>
        public override void RunAction()
        {
            // Takes the first workstation row of the current document, by index 0; the bool
            // argument is passed to the collection indexer.
            IRow workPlaceRow = (this.document_ as BLL.Objects.FDWorkPlace.Document).WorkPlace2_2Collection[0, true];
            AWPBuilderForm dialog = new AWPBuilderForm();
            // The stored change time is handed to the form so its build can skip regeneration when
            // the record has not changed.
            dialog.WorkPlaceDateTimeChanged = this.workPlaceDateTimeChanged_;
            dialog.WorkPlaceRow = (WorkPlace2_2)workPlaceRow;
            // Modal; the action returns only after the dialog closes.
            dialog.ShowDialog();
        }

    }
}
