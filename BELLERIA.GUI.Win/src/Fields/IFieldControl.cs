/*
 * Declares the contract for one editable field control inside a row control. It is set up through
 * ControlInit with a GUI manager, a row, the field value, a read-only flag, the document manager,
 * a null flag and a caption. The field comes back out through FieldValue, Row and Value, and
 * ParentControl links it to its owning IRowControl. The five field events (OnDataChanged,
 * OnBeforeEdit, OnAfterEdit, OnValidating, OnValidated) are each paired with a Rise_ method that
 * takes the same argument type.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Fields
{
    public interface IFieldControl : IControlLocalizable
    {
        bool FDDesignMode { get; set; }
        bool DesignControls { get; }
        bool Cachable { get; set; }
        bool AllowNull { get; set; }
        bool FilterMode { get; set; }
        bool FilterChecked { get; set; }
        string FieldCaption { get; set; }
        string FieldName { get; }
        IField FieldValue { get; set; }
        IGUIManager GUIManager { get; }
        bool IsFieldReadOnly { get; set; }
        bool IsOK { get; }
        IDocumentManager Manager { get; }

        int PlaceRows { get; }
        IRow Row { get; set; }

        void ChangeField(IField field, IRow row);
        void AssignValue(IField field);

        /// <summary>
        /// Both ControlInit overloads share their first seven parameters and return bool. This one
        /// ends with an untyped errorControl object. The next one ends instead with a WinForms
        /// ToolTip and separate tooltip texts for the label and the field.
        /// </summary>
        bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue,
                         bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption,
                         object errorControl);

        bool ControlInit(IGUIManager guiManager, BELLERIA.BLL.Document.IRow row, IField FieldValue, bool isFieldReadOnly,
            BELLERIA.BLL.IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string labelToolTip,
            string fieldToolTip);

        void ReadOnlyChange();

        void RefreshData();

        bool ValidateFieldValue();
        void ValidateInfo(bool Valid);

        #region Events

        event GUIEvents.FieldEventHandler OnDataChanged;
        void Rise_OnDataChanged(object sender, GUIEvents.FieldEventArgument e);

        /// <summary>
        /// OnBeforeEdit and OnValidating use the Cancel variant of the field argument type, while
        /// the other field events use the plain FieldEventArgument.
        /// </summary>
        event GUIEvents.FieldCancelEventHandler OnBeforeEdit;
        void Rise_OnBeforeEdit(object sender, GUIEvents.FieldCancelEventArgument e);

        event GUIEvents.FieldEventHandler OnAfterEdit;
        void Rise_OnAfterEdit(object sender, GUIEvents.FieldEventArgument e);

        event GUIEvents.FieldCancelEventHandler OnValidating;
        void Rise_OnValidating(Object sender, GUIEvents.FieldCancelEventArgument e);

        event GUIEvents.FieldEventHandler OnValidated;
        void Rise_OnValidated(Object sender, GUIEvents.FieldEventArgument e);

        /// <summary>
        /// These FD mouse and click events use the standard WinForms handler types and have no
        /// matching Rise_ method in this interface.
        /// </summary>
        event MouseEventHandler OnFDMouseClick;
        event MouseEventHandler OnFDMouseDown;
        event MouseEventHandler OnFDMouseUp;
        event MouseEventHandler OnFDMouseMove;
        event EventHandler OnFDClick;

        #endregion Events

        int DefaultWidth { get; }
        int DefaultHeight { get; }
        Object Value { get; set; }
        String DocumentTypeMode { get; set; }
        String DocumentStructName { get; set; }
        ControlSettings ControlSettings { get; set; }
        BELLERIA.GUI.Win.IRowControl ParentControl { get; set; }
    }
}
