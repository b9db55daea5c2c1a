using System;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Действия которые доступны для выбранной строки
    /// </summary>
    public interface IGUIRowCollectionAction
    {
        /// <summary>
        /// An action bound to a row collection; the summary text is shared with the row-action
        /// interface.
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
        /// Read-only here and fixed by Init.
        /// </summary>
        bool ReadOnly
        {
            get;
        }

        /// <summary>
        /// Tells whether the action applies to this collection; it is meant to be checked before
        /// Init.
        /// </summary>
        bool IsActivate(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl);

        /// <summary>
        /// wasRow is an IRowInfo reference to the previously selected row, which may be absent.
        /// </summary>
        void Init(IGUIManager guiManager, IDocumentManager manager, IRowCollection rowCollection, IRowInfo wasRow, IRowCollectionControl rowCollectionControl, bool ReadOnly);

        /// <summary>
        /// The same as Init, but wasRow is a loaded IRow instead of an IRowInfo reference; call one
        /// of the two, not both.
        /// </summary>
        void InitWithRow(IGUIManager guiManager, IDocumentManager manager, IRowCollection rowCollection, IRow wasRow, IRowCollectionControl rowCollectionControl, bool ReadOnly);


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
