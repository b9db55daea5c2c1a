using System;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Действия в рабочем пространстве
    /// </summary>
    public interface IGUIWorkPlaceAction
    {
        /// <summary>
        /// An action bound to the workspace and not to a document.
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
        /// Init takes no ReadOnly argument, so the implementation decides this value.
        /// </summary>
        bool ReadOnly
        {
            get;
        }

        /// <summary>
        /// Must be called before RunAction.
        /// </summary>
        void Init(IGUIManager guiManager, IDocumentManager manager, IWorkPlace work_place);

        /// <summary>
        /// The result is reported through OnOK or OnCancel.
        /// </summary>
        void RunAction();

        void Close();

        event EventHandler OnOK;

        event EventHandler OnCancel;

        bool Initialized { get; }
        /// <summary>
        /// Режим диалога по умолчанию включен
        /// </summary>
        bool DialogStyle { get; set; }

        Image GetIcon();

        string Name { get; }

        string Caption { get; }

        /// <summary>
        /// Tells whether the action builds its own UI.
        /// </summary>
        bool SelfCreate { get; }

        /// <summary>
        /// Добавляет свою кнопку на панель menu
        /// </summary>
        ToolStripItem AddToolStripButton(ToolStrip menu);

        /// <summary>
        /// событие отмены, вызывается на тех же событиях что и Cancel кнопка обработки диалогов
        /// </summary>
        bool CancelEvent { get; }

    }
}
