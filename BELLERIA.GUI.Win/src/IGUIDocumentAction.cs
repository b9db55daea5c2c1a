using System;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Действия которые доступны для выбранного документа или для колекции строк
    /// </summary>
    public interface IGUIDocumentAction
    {
        /// <summary>
        /// Tells whether this action applies to the given document and control; it is meant to be
        /// checked before Init and RunAction.
        /// </summary>
        bool IsActivate(IDocument document, IDocumentControl documentControl);

        IGUIManager GUIManager
        {
            get;
        }

        IDocumentManager Manager
        {
            get;
        }

        /// <summary>
        /// Unlike the row and field actions, this one can be switched to read-only after Init.
        /// </summary>
        bool ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Must be called before RunAction, and Initialized should then report true.
        /// </summary>
        void Init(IGUIManager guiManager, IDocumentManager manager, IDocument document, IDocumentControl documentControl, bool ReadOnly);

        /// <summary>
        /// Runs the action; the result is reported through OnOK or OnCancel.
        /// </summary>
        void RunAction();

        /// <summary>
        /// Closes any UI the action opened.
        /// </summary>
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
        /// Tells whether the action builds its own UI instead of relying on the host.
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

        /// <summary>
        /// событие закрытия документа
        /// </summary>
        bool CloseEvent { get; }
    }
}
