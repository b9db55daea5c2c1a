/*
 * Defines a list-style control that shows the rows of an IRowCollection and handles adding,
 * editing, viewing and deleting them. Init has four overloads that add readOnly, then
 * immediatelySave, then an owning IDocumentControl; the ReadOnly and ImmediatelySave properties
 * expose these settings afterwards. The OnExternal events and the FinishEdit, FinishAdd and
 * FinishDelete methods, which take a row and a DialogResult, let outside code take part in these
 * operations. Every event in the interface has a Rise_ method with a matching argument type.
 * Hidden fields are keyed by a collection type name together with a field name.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Handler shape for notifications that carry a sender and a single IRow.
    /// </summary>
    public delegate void RowCollectionControl_RowEvent(object sender, BELLERIA.BLL.Document.IRow row_inevent);

    public interface IRowCollectionControl : IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Adds a field that should be hidden for list of specified type names.
        /// </summary>
        /// <param name="CollectionTypeName">if empty - always hide</param>
        /// <param name="FieldName"></param>
        void AddHiddenField(string CollectionTypeName, string FieldName);

        /// <summary>
        /// Query counterpart of AddHiddenField, keyed on the same pair of names.
        /// </summary>
        bool IsFieldHidden(string CollectionTypeName, string FieldName);

        void RefreshData();

        bool ExternalRowEditor { get; set; }

        Boolean Initialized { get; }

        bool EditOnDoubleClick { get; set; }

        string TypeName { get; set; }

        IGUIManager GUIManager { get; }
        BLL.IDocumentManager Manager { get; }

        IRowCollection RowCollection { get; }

        /// <summary>
        /// Each overload adds parameters to the one before it, except the last, which inserts the
        /// IDocumentControl ahead of readOnly.
        /// </summary>
        void Init(IGUIManager guiManager, IRowCollection rowCollection);

        void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly);

        void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly, bool immediatelySave);

        void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave);

        bool ImmediatelySave { get; }
        bool ReadOnly { get; }

        IDocument Document { get; }

        /// <summary>
        /// Each change call is paired with a bool check: CanChangeRowCollection goes with
        /// ChangeRowCollection, and CanChangeRow goes with ChangeRow.
        /// </summary>
        bool CanChangeRowCollection();
        void ChangeRowCollection(IRowCollection rowCollection);

        IRow SelectedRow { get; }
        bool CanChangeRow();
        void ChangeRow(IRow row);

        #region Events

        /// <summary>
        /// The Before events use the Cancel variant of the row argument type, while the Cancel and
        /// After events use plain row arguments.
        /// </summary>
        event GUIEvents.RowCancelEventHandler OnBeforeAdd;
        void Rise_OnBeforeAdd(GUIEvents.RowCancelEventArgument e);

        event GUIEvents.RowCancelEventHandler OnBeforeDelete;
        void Rise_OnBeforeDelete(GUIEvents.RowCancelEventArgument e);

        event GUIEvents.RowCancelEventHandler OnBeforeEdit;
        void Rise_OnBeforeEdit(GUIEvents.RowCancelEventArgument e);

        event GUIEvents.RowEventHandler OnCancelAdd;
        void Rise_OnCancelAdd(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnCancelDelete;
        void Rise_OnCancelDelete(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnCancelEdit;
        void Rise_OnCancelEdit(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnAfterSelection;
        void Rise_OnAfterSelection(GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnAfterAdd;
        void Rise_OnAfterAdd(GUIEvents.RowEventArgument e);

        /// <summary>
        /// OnAfterDelete takes a RowCollectionRowInfo argument rather than a row argument, and
        /// FinishDelete likewise takes an IRowInfo instead of an IRow.
        /// </summary>
        event GUIEvents.RowCollectionRowInfoEventHandler OnAfterDelete;
        void Rise_OnAfterDelete(GUIEvents.RowCollectionRowInfoEventArgument e);

        event GUIEvents.RowEventHandler OnAfterEdit;
        void Rise_OnAfterEdit(GUIEvents.RowEventArgument e);

        event GUIEvents.RowCollectionEventHandler OnAfterRowCollectionSelection;
        /// <summary>
        /// Unlike the raisers above, this raiser and the OnExternal raisers below take an explicit
        /// IRowCollectionControl sender.
        /// </summary>
        void Rise_OnAfterRowCollectionSelection(IRowCollectionControl sender, GUIEvents.RowCollectionEventArgument e);

        event GUIEvents.RowEventHandler OnExternalStartEdit;
        void Rise_OnExternalStartEdit(IRowCollectionControl sender, GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnExternalCancelEdit;
        void Rise_OnExternalCancelEdit(IRowCollectionControl sender, GUIEvents.RowEventArgument e);
        /// <summary>
        /// FinishEdit and FinishAdd take the row together with a DialogResult.
        /// </summary>
        void FinishEdit(IRow row, DialogResult result);

        event GUIEvents.RowEventHandler OnExternalStartView;
        void Rise_OnExternalStartView(IRowCollectionControl sender, GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnExternalCancelView;
        void Rise_OnExternalCancelView(IRowCollectionControl sender, GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnExternalStartAdd;
        void Rise_OnExternalStartAdd(IRowCollectionControl sender, GUIEvents.RowEventArgument e);

        event GUIEvents.RowEventHandler OnExternalCancelAdd;
        void Rise_OnExternalCancelAdd(IRowCollectionControl sender, GUIEvents.RowEventArgument e);
        void FinishAdd(IRow row, DialogResult result);

        void FinishDelete(IRowInfo row, DialogResult result);

        #endregion

        string SettingsFile { get; set; }
    }

}
