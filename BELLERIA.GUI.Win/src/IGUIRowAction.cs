using System;

using BELLERIA.BLL.Document;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Действия которые доступны для выбранной строки
    /// </summary>
    public interface IGUIRowAction
    {
        /// <summary>
        /// An action bound to a single row and its control.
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
        /// Tells whether the action applies to this row; it is meant to be checked before Init.
        /// </summary>
        bool IsActivate(IRow row, IRowControl rowControl);

        /// <summary>
        /// Read-only here and fixed by Init.
        /// </summary>
        bool ReadOnly
        {
            get;
        }

        /// <summary>
        /// Must be called before RunAction.
        /// </summary>
        void Init(IGUIManager guiManager, IDocumentManager manager, IRow row, IRowControl row_control, bool ReadOnly);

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

        /// <summary>
        /// событие закрытия документа
        /// </summary>
        bool CloseEvent { get; }
    }
}
