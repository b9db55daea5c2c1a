/*
 * Shows one RALDEVIK_HEADER_PREV row for editing as nine field controls stacked on a docked,
 * auto-scrolling panel. The constructor fixes the mode "EDIT" and the structure name, builds the
 * controls and localizes them when a manager is supplied. Init then picks a layout helper from the
 * row's language, or from the parent collection's document when no row is given, before handing
 * over to the base Init. ControlCollectionInit binds each control to its row field, and the other
 * overrides fill, validate, write back or tear down those controls through the base row control.
 * FieldControls holds every registered control by field name until doControlCollectionClear
 * empties it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Панель редактирования записи объекта RALDEVIK_HEADER_PREV.
    /// </summary>
    public class RALDEVIK_HEADER_PREVRowControl_EDIT: PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Chains with a null manager, so the localization step in the main constructor is skipped
        /// for instances made this way.
        /// </summary>
        public RALDEVIK_HEADER_PREVRowControl_EDIT() : this(null)
        {
        }

        /// <summary>
        /// Hosts all nine field controls. PanelMain exposes it to the base class, and
        /// doControlCollectionClear removes controls from it before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

        /// <summary>
        /// Starts empty until setPropertiesPrefix replaces it. It is protected, so derived classes
        /// can read it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Dispose(bool) disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One control per row field, typed by kind: enum, row reference, date-time and string.
        /// Each is created with GUIObjectManager and placed 50 px below the previous one, starting
        /// at (20, 20). The ninth therefore sits at y = 420, past the panel's 279 px height, and is
        /// reached by the panel's AutoScroll.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentHeader;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldHeader;

        /// <summary> 
        /// Конструктор.
        /// </summary>
        public RALDEVIK_HEADER_PREVRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            // The mode and structure name are set before InitializeComponent, and the same
            // literals are passed to LayoutHelper in Init. The field controls receive them through
            // DocumentTypeMode and DocumentStructName in ControlCollectionSetValues.
            documentTypeMode_ = "EDIT";
            documentStructName_ = "RALDEVIK_HEADER_PREV";

            // The base constructor has already run at this point, so GUIObjectManager is available
            // to the field control constructors called inside.
            InitializeComponent();

            // Localization is skipped in the designer and when no manager is given, as happens
            // with the parameterless constructor.
            if (!DesignMode && (manager != null))
            {
                // Выполняем локализацию.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Builds the layout helper first, then calls base.Init. The helper is assigned before the
        /// base call so that propertiesFileName and propertiesFullFileName, which dereference it,
        /// have a value during base initialization.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document. In that case parentRowCollection must not be null, or the member access
            // throws.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With an existing row, its own language and its manager's layout path decide
                // which layout file is used.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // The base Init runs only after layoutHelper_ is in place.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix as given, without checks, so null or empty values are kept unchanged.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, so using this before Init has assigned it throws
        /// NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Returns the helper's FileName, with the same requirement that Init has run first.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Заполнить контролы данными из записи.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row must be a RALDEVIK_HEADER_PREV. For any other type the "as" cast yields
            // null and the member access throws NullReferenceException. Each field control gets
            // its value first, then the document mode and structure name, so all controls share
            // this panel's mode.
            fieldControlIsPrevDeleted.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted;
            // Each control is given the panel's mode and structure name right after its value, so
            // all nine share one mode.
            fieldControlIsPrevDeleted.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsPrevDeleted.DocumentStructName = DocumentStructName;
            fieldControlCurrentHeader.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CurrentHeader;
            fieldControlCurrentHeader.DocumentTypeMode = DocumentTypeMode;
            fieldControlCurrentHeader.DocumentStructName = DocumentStructName;
            fieldControlCreatedByRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedByRef;
            fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
            fieldControlCreatedDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            fieldControlNewControleCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewControleCode;
            fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewControleCode.DocumentStructName = DocumentStructName;
            fieldControlOldControleCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldControleCode;
            fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldControleCode.DocumentStructName = DocumentStructName;
            fieldControlNewCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewCode;
            fieldControlNewCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewCode.DocumentStructName = DocumentStructName;
            fieldControlOldCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldCode;
            fieldControlOldCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldCode.DocumentStructName = DocumentStructName;
            fieldControlOldHeader.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldHeader;
            fieldControlOldHeader.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldHeader.DocumentStructName = DocumentStructName;
            // The base call comes after all nine controls are filled.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control with an exact, case-sensitive string match. For
        /// example, "OldCode" returns fieldControlOldCode, while "oldcode", any unlisted name or
        /// null matches no case and returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
                // Stays null when no case matches, and that null is what callers receive.
                BELLERIA.GUI.Win.Fields.IFieldControl result = null;
        switch (fieldName)
        {
                    
        case "IsPrevDeleted":
           result = fieldControlIsPrevDeleted;
           break;
        case "CurrentHeader":
           result = fieldControlCurrentHeader;
           break;
        case "CreatedByRef":
           result = fieldControlCreatedByRef;
           break;
        case "CreatedDT":
           result = fieldControlCreatedDT;
           break;
        case "NewControleCode":
           result = fieldControlNewControleCode;
           break;
        case "OldControleCode":
           result = fieldControlOldControleCode;
           break;
        case "NewCode":
           result = fieldControlNewCode;
           break;
        case "OldCode":
           result = fieldControlOldCode;
           break;
        case "OldHeader":
           result = fieldControlOldHeader;
           break;
        }
        // This is the single exit point for both found and not-found names.
        return result;
        }

        /// <summary>
        /// Заполнить запись данными из контролов.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Writes each control's value back into its field of the same row, in the same field
            // order used when filling. The row must be a RALDEVIK_HEADER_PREV, exactly as in
            // ControlCollectionSetValues.
            fieldControlIsPrevDeleted.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted, Row);
            fieldControlCurrentHeader.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CurrentHeader, Row);
            fieldControlCreatedByRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedByRef, Row);
            fieldControlCreatedDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_CreatedDT, Row);
            fieldControlNewControleCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewControleCode, Row);
            fieldControlOldControleCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldControleCode, Row);
            fieldControlNewCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_NewCode, Row);
            fieldControlOldCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldCode, Row);
            fieldControlOldHeader.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV).FIELD_OldHeader, Row);
            // The base update runs after all nine fields are written.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создать контролы, инициализировать их.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Looks up tooltip strings by key in this type's resources. ResourceManager.GetString
            // returns null for a missing key, so a control can receive null tooltips.
            System.ComponentModel.ComponentResourceManager objResourceManager = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl_EDIT));
            // Both strings are overwritten at the start of every field block and are not carried
            // from one field to the next.
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;

            // Поле IsPrevDeleted.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
            // Each field block runs the same seven steps. It fetches two tooltips, sets the
            // parent, initializes the control from the row field, hooks two events, registers the
            // control by field name and subscribes it to the document control.
            fieldEditToolTip = objResourceManager.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");
            // ParentControl is set before ControlInit so the control already knows its host panel
            // while it initializes.
            fieldControlIsPrevDeleted.ParentControl = this;
            // Here Row is cast directly, not with "as". A row of another type throws
            // InvalidCastException, and a null Row throws NullReferenceException. The field's
            // AllowDBNull and Caption are passed together with the shared toolTip1.
            fieldControlIsPrevDeleted.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_IsPrevDeleted, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_IsPrevDeleted.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_IsPrevDeleted.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Edits made in the control are routed to ctl_OnDataChanged, and validation errors to
            // fieldControl_OnSetError.
            fieldControlIsPrevDeleted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsPrevDeleted.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the field's Name. doControlCollectionClear enumerates this collection as
            // DictionaryEntry pairs and clears it, which is what lets the controls be registered
            // again later.
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_IsPrevDeleted.Name, fieldControlIsPrevDeleted);
            // Without a document control the panel still works, but no document-level field
            // subscription is made.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsPrevDeleted, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_IsPrevDeleted);

            // Поле CurrentHeader.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlCurrentHeader.FieldCaptionToolTip");
            // Same sequence for CurrentHeader; only the control and the field differ.
            fieldEditToolTip = objResourceManager.GetString("fieldControlCurrentHeader.FieldEditToolTip");
            fieldControlCurrentHeader.ParentControl = this;
            fieldControlCurrentHeader.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CurrentHeader, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CurrentHeader.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CurrentHeader.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlCurrentHeader.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCurrentHeader.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CurrentHeader.Name, fieldControlCurrentHeader);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCurrentHeader, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CurrentHeader);

            // Поле CreatedByRef.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            // Same sequence for CreatedByRef.
            fieldEditToolTip = objResourceManager.GetString("fieldControlCreatedByRef.FieldEditToolTip");
            fieldControlCreatedByRef.ParentControl = this;
            fieldControlCreatedByRef.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedByRef, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedByRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedByRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedByRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedByRef);

            // Поле CreatedDT.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            // Same sequence for CreatedDT.
            fieldEditToolTip = objResourceManager.GetString("fieldControlCreatedDT.FieldEditToolTip");
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedDT, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedDT.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_CreatedDT);

            // Поле NewControleCode.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            // Same sequence for NewControleCode.
            fieldEditToolTip = objResourceManager.GetString("fieldControlNewControleCode.FieldEditToolTip");
            fieldControlNewControleCode.ParentControl = this;
            fieldControlNewControleCode.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewControleCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewControleCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewControleCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlNewControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewControleCode.Name, fieldControlNewControleCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewControleCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewControleCode);

            // Поле OldControleCode.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            // Same sequence for OldControleCode.
            fieldEditToolTip = objResourceManager.GetString("fieldControlOldControleCode.FieldEditToolTip");
            fieldControlOldControleCode.ParentControl = this;
            fieldControlOldControleCode.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldControleCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldControleCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldControleCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlOldControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldControleCode.Name, fieldControlOldControleCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldControleCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldControleCode);

            // Поле NewCode.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlNewCode.FieldCaptionToolTip");
            // Same sequence for NewCode.
            fieldEditToolTip = objResourceManager.GetString("fieldControlNewCode.FieldEditToolTip");
            fieldControlNewCode.ParentControl = this;
            fieldControlNewCode.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlNewCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewCode.Name, fieldControlNewCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_NewCode);

            // Поле OldCode.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlOldCode.FieldCaptionToolTip");
            // Same sequence for OldCode.
            fieldEditToolTip = objResourceManager.GetString("fieldControlOldCode.FieldEditToolTip");
            fieldControlOldCode.ParentControl = this;
            fieldControlOldCode.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlOldCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldCode.Name, fieldControlOldCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldCode);

            // Поле OldHeader.
            fieldCaptionToolTip = objResourceManager.GetString("fieldControlOldHeader.FieldCaptionToolTip");
            // Same sequence for OldHeader, the last of the nine.
            fieldEditToolTip = objResourceManager.GetString("fieldControlOldHeader.FieldEditToolTip");
            fieldControlOldHeader.ParentControl = this;
            fieldControlOldHeader.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldHeader, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldHeader.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldHeader.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlOldHeader.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldHeader.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldHeader.Name, fieldControlOldHeader);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldHeader, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_HEADER_PREV)Row).FIELD_OldHeader);
            // The base initialization runs only after all nine controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true when every registered control was detached and disposed and the collection
        /// was cleared. Any exception returns false instead and leaves the remaining entries and
        /// FieldControls untouched.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // Удаляем из статических контролов Control всех класов полей ввода.
                foreach (System.Collections.DictionaryEntry objEntryFieldControls in FieldControls)
                {
                    // An entry that is not a FieldControlBase throws InvalidCastException here,
                    // which the catch below turns into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase currentFieldControlBase = (BELLERIA.GUI.Win.Fields.FieldControlBase)objEntryFieldControls.Value;
                    // Removing with a new delegate works because delegates compare equal when
                    // their target and method match.
                    currentFieldControlBase.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed.
                    PRIVONEXRowPanelMain.Controls.Remove(currentFieldControlBase);
                    currentFieldControlBase.Dispose();
                }
                // Clearing happens after the loop, because changing the collection during foreach
                // would invalidate the enumerator.
                FieldControls.Clear();
            }
            catch
            {
                // Every exception is swallowed, and only the false result signals the failure.
                result = false;
            }
            // True only when the loop and the Clear call both finished.
            return result;
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, validation stops at the first control that fails. For
        /// example, if CreatedDT fails, the five controls after it are not validated.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Starts at true so the first && evaluates the first control.
            bool result = true;
            // Описываем наличие допустимое значения для полей.
            result = result && fieldControlIsPrevDeleted.ValidateFieldValue(); 	
            result = result && fieldControlCurrentHeader.ValidateFieldValue(); 	
            result = result && fieldControlCreatedByRef.ValidateFieldValue(); 	
            result = result && fieldControlCreatedDT.ValidateFieldValue(); 	
            result = result && fieldControlNewControleCode.ValidateFieldValue(); 	
            result = result && fieldControlOldControleCode.ValidateFieldValue(); 	
            result = result && fieldControlNewCode.ValidateFieldValue(); 	
            result = result && fieldControlOldCode.ValidateFieldValue(); 	
            result = result && fieldControlOldHeader.ValidateFieldValue(); 	
            // Runs whatever the result, and its outcome does not change the returned value.
            AfterControlCollectionValidate();
            // True only if all nine ValidateFieldValue calls returned true.
            return result;
        }

        /// <summary>
        /// Handles the panel's Enter event, which is wired in InitializeComponent. It announces
        /// this control as the selected IRowControl item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection event is raised.
            if (DesignMode) return;
            // Passes this instance, so listeners receive the row control itself.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain { get { return PRIVONEXRowPanelMain; } }

        /// <summary>
        /// The base localization runs first. The interface part below runs only when
        /// LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Without this flag, only the base localization takes effect.
            if (localizeParameters.LocalizeInterface)
            {
                // A fresh resource manager for this type is shared by the summary template and all
                // nine controls.
                System.ComponentModel.ComponentResourceManager objResourceManager = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl_EDIT));
                // The row's SummaryTemplate comes from the "SummaryTemplate" resource, and it
                // becomes null if that key is missing. The null check on Row makes localization
                // harmless when no row is attached.
                if (Row != null) Row.SummaryTemplate = objResourceManager.GetString("SummaryTemplate");
                // Each control first gets the resource set and then localizes. The null checks
                // skip any control reference that is null.
                if (fieldControlIsPrevDeleted != null)
                {
                    fieldControlIsPrevDeleted.InterfaceResourceSet = objResourceManager;
                    fieldControlIsPrevDeleted.Localize(localizeParameters);
                }
                if (fieldControlCurrentHeader != null)
                {
                    fieldControlCurrentHeader.InterfaceResourceSet = objResourceManager;
                    fieldControlCurrentHeader.Localize(localizeParameters);
                }
                if (fieldControlCreatedByRef != null)
                {
                    fieldControlCreatedByRef.InterfaceResourceSet = objResourceManager;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                }
                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = objResourceManager;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }
                if (fieldControlNewControleCode != null)
                {
                    fieldControlNewControleCode.InterfaceResourceSet = objResourceManager;
                    fieldControlNewControleCode.Localize(localizeParameters);
                }
                if (fieldControlOldControleCode != null)
                {
                    fieldControlOldControleCode.InterfaceResourceSet = objResourceManager;
                    fieldControlOldControleCode.Localize(localizeParameters);
                }
                if (fieldControlNewCode != null)
                {
                    fieldControlNewCode.InterfaceResourceSet = objResourceManager;
                    fieldControlNewCode.Localize(localizeParameters);
                }
                if (fieldControlOldCode != null)
                {
                    fieldControlOldCode.InterfaceResourceSet = objResourceManager;
                    fieldControlOldCode.Localize(localizeParameters);
                }
                if (fieldControlOldHeader != null)
                {
                    fieldControlOldHeader.InterfaceResourceSet = objResourceManager;
                    fieldControlOldHeader.Localize(localizeParameters);
                }
            }
        }

        /// <summary>
        /// Очистить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in every case, after the container.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCurrentHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldHeader = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentHeader);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldHeader);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlIsPrevDeleted
            // 
            this.fieldControlIsPrevDeleted.AllowNull = true;
            this.fieldControlIsPrevDeleted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRg9C00LDQu9C10L3QsCDQv9C+0LvQvdC+0YHRgtGM0Y4=");
            this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;
            this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 20);
            this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
            this.fieldControlIsPrevDeleted.Row = null;
            this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrevDeleted.TabIndex = 0;
            this.fieldControlIsPrevDeleted.Value = null;
            // 
            // fieldControlCurrentHeader
            // 
            this.fieldControlCurrentHeader.AllowNull = true;
            this.fieldControlCurrentHeader.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0LPRgNCw0YTQsA==");
            this.fieldControlCurrentHeader.IsFieldReadOnly = false;
            this.fieldControlCurrentHeader.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCurrentHeader.Name = "fieldControlCurrentHeader";
            this.fieldControlCurrentHeader.Row = null;
            this.fieldControlCurrentHeader.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrentHeader.TabIndex = 0;
            this.fieldControlCurrentHeader.Value = null;
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlNewControleCode
            // 
            this.fieldControlNewControleCode.AllowNull = true;
            this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
            this.fieldControlNewControleCode.IsFieldReadOnly = false;
            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
            this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 0;
            this.fieldControlNewControleCode.Value = null;
            // 
            // fieldControlOldControleCode
            // 
            this.fieldControlOldControleCode.AllowNull = true;
            this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
            this.fieldControlOldControleCode.IsFieldReadOnly = false;
            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
            this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 0;
            this.fieldControlOldControleCode.Value = null;
            // 
            // fieldControlNewCode
            // 
            this.fieldControlNewCode.AllowNull = true;
            this.fieldControlNewCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
            this.fieldControlNewCode.IsFieldReadOnly = false;
            this.fieldControlNewCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNewCode.Name = "fieldControlNewCode";
            this.fieldControlNewCode.Row = null;
            this.fieldControlNewCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCode.TabIndex = 0;
            this.fieldControlNewCode.Value = null;
            // 
            // fieldControlOldCode
            // 
            this.fieldControlOldCode.AllowNull = true;
            this.fieldControlOldCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
            this.fieldControlOldCode.IsFieldReadOnly = false;
            this.fieldControlOldCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOldCode.Name = "fieldControlOldCode";
            this.fieldControlOldCode.Row = null;
            this.fieldControlOldCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldCode.TabIndex = 0;
            this.fieldControlOldCode.Value = null;
            // 
            // fieldControlOldHeader
            // 
            this.fieldControlOldHeader.AllowNull = true;
            this.fieldControlOldHeader.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0LPRgNCw0YTQsA==");
            this.fieldControlOldHeader.IsFieldReadOnly = false;
            this.fieldControlOldHeader.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldHeader.Name = "fieldControlOldHeader";
            this.fieldControlOldHeader.Row = null;
            this.fieldControlOldHeader.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldHeader.TabIndex = 0;
            this.fieldControlOldHeader.Value = null;
            // 
            // RALDEVIK_HEADER_PREVRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_HEADER_PREVRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
}
}
