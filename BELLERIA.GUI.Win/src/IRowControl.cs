/*
 * Defines the editor for a single document row. Init gives it a GUI manager, the row to edit, an
 * optional parent row collection, the document control and a read-only flag. It holds both Row and
 * RowOriginal, returns field controls by field name, and offers Save along with edit, save,
 * selection, delete and close events, each with a Rise_ method. ParentRowCollectionControl links
 * it back to a list control.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    public interface IRowControl : IActiveItem
    {
        IRowCollectionControl ParentRowCollectionControl { get; set; }

        bool Initialized { get; }

        Boolean Save();

        IDocument Document { get; }
        IGUIManager GUIManager { get; }
        BLL.IDocumentManager Manager { get; }
        IRowCollection ParentRowCollection { get; }
        IRow Row { get; }
        IRow RowOriginal { get; }
        IDocumentControl DocumentControl { get; }

        //Read only is disable save
        bool ReadOnly { get; }

        //Save and Close button are visible
        bool ShowSave { get; set; }
        bool ShowClose { get; set; }

        string RowTypeName { get; }

        void RefreshData();

        /// <summary>
        /// The two overloads differ only by the IRowCollection that follows the row in the second
        /// one.
        /// </summary>
        void Init(IGUIManager guiManager, IRow rowToEdit, IDocumentControl documentControl, bool readOnly);
        void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly);

        bool Windowed { get; }

        bool CanChangeRow();
        /// <summary>
        /// Unlike IRowCollectionControl.ChangeRow, this ChangeRow also takes a readOnly flag.
        /// </summary>
        void ChangeRow(IRow row, bool readOnly);

        IFieldControl GetFieldControl(string fieldName);

        #region Events

        event GUIEvents.RowCancelEventHandler OnBeforeEdit;
        void Rise_OnBeforeEdit(GUIEvents.RowCancelEventArgument e);

        event GUIEvents.RowCancelEventHandler OnBeforeSave;
        void Rise_OnBeforeSave(GUIEvents.RowCancelEventArgument e);

        event GUIEvents.RowEventHandler OnAfterEdit;
        void Rise_OnAfterEdit(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnAfterSave;
        void Rise_OnAfterSave(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnAfterSelection;
        void Rise_OnAfterSelection(GUIEvents.RowEventArgument e);

        /// <summary>
        /// OnAfterDelete carries a RowInfo argument instead of a row argument.
        /// </summary>
        event GUIEvents.RowInfoEventHandler OnAfterDelete;
        void Rise_OnAfterDelete(GUIEvents.RowInfoEventArgument e);
        #endregion

        /// <summary>
        /// OnClose uses the standard EventHandler, and its raiser takes an explicit sender, unlike
        /// the row events above.
        /// </summary>
        event EventHandler OnClose;
        void Rise_OnClose(object sender, EventArgs e);
    }
}
