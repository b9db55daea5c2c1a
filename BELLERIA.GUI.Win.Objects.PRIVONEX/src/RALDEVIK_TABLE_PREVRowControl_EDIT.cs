/*
 * Shows one RALDEVIK_TABLE_PREV row for editing as ten field controls stacked on an auto-scrolling
 * panel in a WinForms user control: two FieldControlRow, one FieldControlDateTime, one
 * FieldControlMemo and six FieldControlString. The constructor fixes the mode "EDIT" and the
 * structure name, builds the controls and localizes them when a manager is present. Init then
 * builds the layout helper that the properties-file names depend on, and only after that calls the
 * base class. The ControlCollection overrides share the ten controls and the FieldControls
 * collection: ControlCollectionInit binds each control to its field and registers it, SetValues
 * and ChangeValues push a row's fields into the controls, Validate checks them in a fixed order,
 * and doControlCollectionClear unhooks, removes and disposes them. GetFieldControl gives access to
 * the same controls by field name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

#region
using BELLERIA.BLL.Fields;
#endregion

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Supplies the row-specific overrides of PieceRowControlBase. Every cast in it assumes the
    /// bound row is a RALDEVIK_TABLE_PREV.
    /// </summary>
    public class RALDEVIK_TABLE_PREVRowControl_EDIT : PieceRowControlBase
    {
// fields

        #region fields

        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Holds one control per row field. Each is created in InitializeComponent with the object
        /// manager and placed on PRIVONEXRowPanelMain. Being public, they can be reached directly
        /// as well as through GetFieldControl, but doControlCollectionClear disposes them, so
        /// references held past that point point at disposed controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPreviouseTable;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldPieceCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewPieceCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldTableCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCodeTable;

        #endregion fields

        /// <summary>
        /// Parameterless constructor for the designer; it chains to the main constructor with a
        /// null manager.
        /// </summary>
        public RALDEVIK_TABLE_PREVRowControl_EDIT() : this(null)
        {
        }

        /// <summary>
        /// Extra prefix for property names. It stays empty unless setPropertiesPrefix is called.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        /// <summary>
        /// Stays null in the code shown, so Dispose skips it. It is released there only if
        /// something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The manager goes to the base constructor before any field control exists.
        /// InitializeComponent then builds each field control with this.GUIObjectManager.
        /// </summary>
        public RALDEVIK_TABLE_PREVRowControl_EDIT(IGUIObjectManager manager)
            : base(manager)
        {
            // These two values name the structure and the mode ("EDIT") for this control, and they
            // are copied onto every field control in ControlCollectionSetValues. They are set
            // before InitializeComponent so the child controls see them from the start.
            documentTypeMode_ = "EDIT";
            documentStructName_ = "RALDEVIK_TABLE_PREV";
            InitializeComponent();
            // The designer builds the control through the parameterless constructor, which passes
            // a null manager. Localizing then would need resources and a manager that do not
            // exist, so it is skipped both in design mode and without a manager.
            if (!DesignMode && manager != null) // избегаем исключение в дизайнере VS.NET
            {
                // Localize runs after InitializeComponent, so doLocalize finds the field controls
                // already created and can hand each one this class's resources.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

// Init

        #region Init

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // When a new row is being created there is no row to read the language and layout path
            // from, so both come from the parent collection's document. In that case
            // parentRowCollection must not be null, or this line throws.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // The layout helper is built before base.Init because the base reads
            // propertiesFileName and propertiesFullFileName, which both dereference layoutHelper_.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Overwrites prop_extra_prefix with the argument as given, with no check. A null argument
        /// replaces the empty-string default with null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        #endregion Init

// FormLayout

        #region FormLayout

        protected override string propertiesFileName
        {
            // Valid only after Init, which builds layoutHelper_ from the structure name, the
            // "EDIT" mode, the language and the session's layout path.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// This returns the helper's FileName property, while propertiesFileName calls
        /// GetSettingsFileName. Both come from the same helper, so a new Init changes them
        /// together.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #endregion FormLayout

// ControlCollection

        #region ControlCollection

        /// <summary>
        /// Установка значений полей в контролах
        /// </summary>        
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row as RALDEVIK_TABLE_PREV gives null for any other row type, so this line then
            // throws NullReferenceException, not InvalidCastException. Each field gets three
            // assignments: its value, then the mode and the structure name copied from this
            // control.
            fieldControlCreatedByRef.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_CreatedByRef;
fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
// From here on, each line ends one field's assignments and starts the next field's FieldValue.
// When adding or moving a field, keep all three of its assignments together.
fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_CreatedDT;
fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;fieldControlNewControleCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewControleCode;
fieldControlNewControleCode.DocumentTypeMode = this.DocumentTypeMode;
fieldControlNewControleCode.DocumentStructName = this.DocumentStructName;fieldControlPreviouseTable.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_PreviouseTable;
fieldControlPreviouseTable.DocumentTypeMode = this.DocumentTypeMode;
fieldControlPreviouseTable.DocumentStructName = this.DocumentStructName;fieldControlTheComment.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_TheComment;
fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
fieldControlTheComment.DocumentStructName = this.DocumentStructName;fieldControlOldPieceCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldPieceCode;
fieldControlOldPieceCode.DocumentTypeMode = this.DocumentTypeMode;
fieldControlOldPieceCode.DocumentStructName = this.DocumentStructName;fieldControlNewPieceCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewPieceCode;
fieldControlNewPieceCode.DocumentTypeMode = this.DocumentTypeMode;
fieldControlNewPieceCode.DocumentStructName = this.DocumentStructName;fieldControlOldControleCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldControleCode;
fieldControlOldControleCode.DocumentTypeMode = this.DocumentTypeMode;
fieldControlOldControleCode.DocumentStructName = this.DocumentStructName;fieldControlOldTableCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldTableCode;
fieldControlOldTableCode.DocumentTypeMode = this.DocumentTypeMode;
fieldControlOldTableCode.DocumentStructName = this.DocumentStructName;fieldControlNewCodeTable.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewCodeTable;
fieldControlNewCodeTable.DocumentTypeMode = this.DocumentTypeMode;
fieldControlNewCodeTable.DocumentStructName = this.DocumentStructName;
            // The base call runs only after all ten controls hold the row's values and names.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control. The names must match the row's field names exactly.
        /// For an unknown name the result is null rather than an exception, so callers must check
        /// it.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null when no case matches. The switch compares strings exactly, so
            // "CreatedByRef" returns fieldControlCreatedByRef, while "createdbyref" or
            // "CreatedByRef " with a trailing space returns null.
            IFieldControl fieldControl = null;

            // The case order differs from the field declaration order. This does not matter,
            // because each name maps to exactly one control and no case falls through.
            switch (fieldName)
            {
		case "CreatedByRef": 
			fieldControl = this.fieldControlCreatedByRef;
			break;
		case "OldPieceCode": 
			fieldControl = this.fieldControlOldPieceCode;
			break;
		case "NewPieceCode": 
			fieldControl = this.fieldControlNewPieceCode;
			break;
		case "OldTableCode": 
			fieldControl = this.fieldControlOldTableCode;
			break;
		case "NewCodeTable": 
			fieldControl = this.fieldControlNewCodeTable;
			break;
		case "NewControleCode": 
			fieldControl = this.fieldControlNewControleCode;
			break;
		case "OldControleCode": 
			fieldControl = this.fieldControlOldControleCode;
			break;
		case "CreatedDT": 
			fieldControl = this.fieldControlCreatedDT;
			break;
		case "PreviouseTable": 
			fieldControl = this.fieldControlPreviouseTable;
			break;
		case "TheComment": 
			fieldControl = this.fieldControlTheComment;
			break;

            }

            // Returns the control instance itself, typed as IFieldControl. ControlCollectionInit
            // also registers the same instance in FieldControls.
            return fieldControl;
        }

        /// <summary>
        /// Points every control at the field objects of the given row, for example after the edited
        /// row has been replaced. The order matches ControlCollectionSetValues and has no meaning
        /// of its own.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // ChangeField receives both the field object and the row itself. With a row of another
            // type, the as-cast yields null, so this first line throws before any control has been
            // switched.
            fieldControlCreatedByRef.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_CreatedByRef, Row);
            fieldControlCreatedDT.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_CreatedDT, Row);
            fieldControlNewControleCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewControleCode, Row);
            fieldControlPreviouseTable.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_PreviouseTable, Row);
            fieldControlTheComment.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_TheComment, Row);
            fieldControlOldPieceCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldPieceCode, Row);
            fieldControlNewPieceCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewPieceCode, Row);
            fieldControlOldControleCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldControleCode, Row);
            fieldControlOldTableCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldTableCode, Row);
            fieldControlNewCodeTable.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewCodeTable, Row);

            // The base runs only after every control points at the new row's fields.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Wires each field control to its field on the current row: tooltips from resources,
        /// caption and null rule from the field, change and error handlers, and registration in
        /// FieldControls under the field's Name. Row must already be a RALDEVIK_TABLE_PREV
        /// here, because the hard cast throws for any other row type.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Uses the same resource type as InitializeComponent and doLocalize, so the tooltip
            // keys read here belong to this class's resources.
            System.ComponentModel.ComponentResourceManager resource
                = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_EDIT));
            string strFormat = string.Empty;
            // The two tooltip variables are reused for every field and overwritten right before
            // each ControlInit, so no field receives another field's tooltip.
            string captionToolTip = String.Empty;
            string editToolTip = String.Empty;

            // ResourceManager.GetString returns null for a missing key, so a field without tooltip
            // entries passes null tooltips to ControlInit. Each key is the control name plus
            // .FieldCaptionToolTip or .FieldEditToolTip.
            captionToolTip = resource.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlCreatedByRef.FieldEditToolTip");
            fieldControlCreatedByRef.ParentControl = this;
            // Row and this.Row read the same property, so every cast here reaches the same row and
            // field object. ControlInit takes the field's AllowDBNull in place of the designer's
            // AllowNull=true, along with the form-wide ReadOnly flag.
            fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_CreatedByRef.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_CreatedByRef.Caption, toolTip1, captionToolTip, editToolTip);
            // This is the subscription that doControlCollectionClear removes again by building an
            // equal delegate for ctl_OnDataChanged.
            fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRef.OnSetError += fieldControl_OnSetError;            
            // FieldControls is keyed by the field name, so adding the same field twice throws.
            // Each field control may appear only once in this method.
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);            
            // The document control may be absent, for example when the row is edited on its own.
            // The field then works but is not subscribed to document-level updates.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedByRef, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef);

            // The same steps follow for the date-time field. Every block below repeats the
            // CreatedByRef pattern, and only the field and the control change.
            captionToolTip = resource.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlCreatedDT.FieldEditToolTip");
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_CreatedDT.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_CreatedDT.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT);

            captionToolTip = resource.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlNewControleCode.FieldEditToolTip");
            fieldControlNewControleCode.ParentControl = this;
            fieldControlNewControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewControleCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewControleCode.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlNewControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewControleCode.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.Name, fieldControlNewControleCode);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewControleCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode);

            // The same steps apply to the second FieldControlRow. This block alone adds a
            // read-only override after the document subscription.
            captionToolTip = resource.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlPreviouseTable.FieldEditToolTip");
            fieldControlPreviouseTable.ParentControl = this;
            fieldControlPreviouseTable.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_PreviouseTable.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_PreviouseTable.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlPreviouseTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPreviouseTable.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.Name, fieldControlPreviouseTable);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPreviouseTable, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable);
            // This line runs after ControlInit, which receives the form-wide ReadOnly flag, so the
            // previous-table link stays read-only even when the rest of the row is editable.
            // Moving it above ControlInit could let that call overwrite the flag again.
            fieldControlPreviouseTable.IsFieldReadOnly = true;

            // TheComment uses the memo control, but its binding steps are the same as for the
            // string fields.
            captionToolTip = resource.GetString("fieldControlTheComment.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlTheComment.FieldEditToolTip");
            fieldControlTheComment.ParentControl = this;
            fieldControlTheComment.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_TheComment.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_TheComment.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheComment.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.Name, fieldControlTheComment);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheComment, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment);

            captionToolTip = resource.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlOldPieceCode.FieldEditToolTip");
            fieldControlOldPieceCode.ParentControl = this;
            fieldControlOldPieceCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldPieceCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldPieceCode.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlOldPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldPieceCode.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.Name, fieldControlOldPieceCode);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldPieceCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode);

            captionToolTip = resource.GetString("fieldControlNewPieceCode.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlNewPieceCode.FieldEditToolTip");
            fieldControlNewPieceCode.ParentControl = this;
            fieldControlNewPieceCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewPieceCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewPieceCode.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlNewPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewPieceCode.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.Name, fieldControlNewPieceCode);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewPieceCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode);

            captionToolTip = resource.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlOldControleCode.FieldEditToolTip");
            fieldControlOldControleCode.ParentControl = this;
            fieldControlOldControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldControleCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldControleCode.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlOldControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldControleCode.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.Name, fieldControlOldControleCode);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldControleCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode);

            captionToolTip = resource.GetString("fieldControlOldTableCode.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlOldTableCode.FieldEditToolTip");
            fieldControlOldTableCode.ParentControl = this;
            fieldControlOldTableCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldTableCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_OldTableCode.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlOldTableCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldTableCode.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.Name, fieldControlOldTableCode);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldTableCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode);

            // This is the last field block. Validation does not follow the order of these blocks,
            // because ControlCollectionValidate sets its own order.
            captionToolTip = resource.GetString("fieldControlNewCodeTable.FieldCaptionToolTip");
            editToolTip = resource.GetString("fieldControlNewCodeTable.FieldEditToolTip");
            fieldControlNewCodeTable.ParentControl = this;
            fieldControlNewCodeTable.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable, this.ReadOnly, this.Manager, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewCodeTable.AllowDBNull, ((RALDEVIK_TABLE_PREV)this.Row).FIELD_NewCodeTable.Caption, toolTip1, captionToolTip, editToolTip);
            fieldControlNewCodeTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewCodeTable.OnSetError += fieldControl_OnSetError;            
            FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.Name, fieldControlNewCodeTable);            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewCodeTable, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable);
            // The base call comes last so that it sees the complete FieldControls collection.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Освобождаем память от контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts true and turns false only if an exception is thrown inside the try block.
            bool Result = true;
            // Any exception stops the loop at that entry. The remaining controls are then neither
            // unhooked nor disposed, FieldControls.Clear is skipped and false is returned. For
            // example, if the third entry throws, two controls are already disposed, yet every
            // entry, including those two, stays in FieldControls.
            try
            {
                // The loop only reads FieldControls, and clearing waits until the loop ends,
                // because changing a collection while enumerating it throws.
                foreach (DictionaryEntry entry in FieldControls)
                {
                    // Each entry is cast to FieldControlBase. An entry of any other type throws
                    // InvalidCastException, which the catch turns into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    // Removing a handler needs a delegate equal to the one added. A new delegate
                    // for the same method and target compares equal, so this line undoes the
                    // subscription made in ControlCollectionInit.
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before Dispose, so the panel never holds
                    // a disposed child.
                    PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                    // Dispose runs after removal from the panel. The disposed control still sits
                    // in FieldControls until the Clear below.
                    fieldControl.Dispose();
                }
                // Reached only when every entry was unhooked, removed and disposed without an
                // exception.
                FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Контроль заполненности обязательных полей и корректности выбранных значений
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // The && operator short-circuits, so once one check is false the later
            // ValidateFieldValue calls are not made. For example, if CreatedDT fails, CreatedByRef
            // has been checked, but none of the eight controls from NewControleCode on is called.
            // The order below therefore decides which fields get checked.
            bool valid = true;
            valid = valid && fieldControlCreatedByRef.ValidateFieldValue();
            valid = valid && fieldControlCreatedDT.ValidateFieldValue();
            valid = valid && fieldControlNewControleCode.ValidateFieldValue();
            valid = valid && fieldControlPreviouseTable.ValidateFieldValue();
            valid = valid && fieldControlTheComment.ValidateFieldValue();
            valid = valid && fieldControlOldPieceCode.ValidateFieldValue();
            valid = valid && fieldControlNewPieceCode.ValidateFieldValue();
            valid = valid && fieldControlOldControleCode.ValidateFieldValue();
            valid = valid && fieldControlOldTableCode.ValidateFieldValue();
            valid = valid && fieldControlNewCodeTable.ValidateFieldValue();

            // AfterControlCollectionValidate runs whatever the outcome, even when a field has
            // already failed.
            AfterControlCollectionValidate();

            // True only when all ten checks passed.
            return valid;
        }

        #endregion ControlCollection

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent, so it runs when focus moves
        /// into the panel from a control outside it.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // The Enter event can fire inside the designer, where there is no selection to report.
            if (DesignMode) return;
            // Entering the panel reports this row control as the active item, so the enclosing UI
            // can track which row is being edited.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Hands the designer panel to the base. doControlCollectionClear removes the field
        /// controls from this same panel.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// Interface localization re-reads captions and tooltips from this class's resources. It
        /// also sets the row's summary template.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first, and this override then applies the class's own resources
            // on top.
            base.doLocalize(localizeParameters);
            // When LocalizeInterface is false, only the base step runs, and neither the summary
            // template nor the field controls change.
            if (localizeParameters.LocalizeInterface)
            {
                // One resource manager is created here and shared by all ten controls and the
                // summary template.
                System.ComponentModel.ComponentResourceManager resourceComponents
                    = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_EDIT));

                // The row is null when no row has been bound yet, for example on the constructor
                // path, so the summary template is set only once a row exists.
                if (Row != null) Row.SummaryTemplate = resourceComponents.GetString("SummaryTemplate");
                // Each control is checked for null because doLocalize can run before
                // InitializeComponent has created the controls, or after they are gone.
                if (fieldControlCreatedByRef != null)
                {
                    // InterfaceResourceSet is assigned before Localize, so when the control
                    // localizes it reads its captions and tooltips from this class's resources.
                    fieldControlCreatedByRef.InterfaceResourceSet = resourceComponents;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                }
                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = resourceComponents;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }
                if (fieldControlNewControleCode != null)
                {
                    fieldControlNewControleCode.InterfaceResourceSet = resourceComponents;
                    fieldControlNewControleCode.Localize(localizeParameters);
                }
                if (fieldControlPreviouseTable != null)
                {
                    fieldControlPreviouseTable.InterfaceResourceSet = resourceComponents;
                    fieldControlPreviouseTable.Localize(localizeParameters);
                }
                if (fieldControlTheComment != null)
                {
                    fieldControlTheComment.InterfaceResourceSet = resourceComponents;
                    fieldControlTheComment.Localize(localizeParameters);
                }
                if (fieldControlOldPieceCode != null)
                {
                    fieldControlOldPieceCode.InterfaceResourceSet = resourceComponents;
                    fieldControlOldPieceCode.Localize(localizeParameters);
                }
                if (fieldControlNewPieceCode != null)
                {
                    fieldControlNewPieceCode.InterfaceResourceSet = resourceComponents;
                    fieldControlNewPieceCode.Localize(localizeParameters);
                }
                if (fieldControlOldControleCode != null)
                {
                    fieldControlOldControleCode.InterfaceResourceSet = resourceComponents;
                    fieldControlOldControleCode.Localize(localizeParameters);
                }
                if (fieldControlOldTableCode != null)
                {
                    fieldControlOldTableCode.InterfaceResourceSet = resourceComponents;
                    fieldControlOldTableCode.Localize(localizeParameters);
                }
                if (fieldControlNewCodeTable != null)
                {
                    fieldControlNewCodeTable.InterfaceResourceSet = resourceComponents;
                    fieldControlNewCodeTable.Localize(localizeParameters);
                }
            }
        }

        /// <summary>
        /// Освобождаем занятые ресурсы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The field controls sit in this
            // control's Controls tree through the panel, which the base Dispose chain of Control
            // handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true and whether or not components
            // was set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ten field controls of 450 by 50 are stacked 50 pixels apart, starting
        /// at y=20, so the last one ends at 470+50=520. That is more than the 279-pixel panel, and
        /// AutoScroll on the panel makes the lower fields reachable. The captions set here are
        /// defaults; ControlInit later passes the field's own Caption.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldTableCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCodeTable = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewPieceCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldTableCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCodeTable);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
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
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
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
            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
            this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 0;
            this.fieldControlNewControleCode.Value = null;
            // 
            // fieldControlPreviouseTable
            // 
            this.fieldControlPreviouseTable.AllowNull = true;
            this.fieldControlPreviouseTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
            this.fieldControlPreviouseTable.IsFieldReadOnly = false;
            this.fieldControlPreviouseTable.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPreviouseTable.Name = "fieldControlPreviouseTable";
            this.fieldControlPreviouseTable.Row = null;
            this.fieldControlPreviouseTable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPreviouseTable.TabIndex = 0;
            this.fieldControlPreviouseTable.Value = null;
            // 
            // fieldControlTheComment
            // 
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheComment.Name = "fieldControlTheComment";
            this.fieldControlTheComment.Row = null;
            this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheComment.TabIndex = 0;
            this.fieldControlTheComment.Value = null;
            // 
            // fieldControlOldPieceCode
            // 
            this.fieldControlOldPieceCode.AllowNull = true;
            this.fieldControlOldPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
            this.fieldControlOldPieceCode.IsFieldReadOnly = false;
            this.fieldControlOldPieceCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldPieceCode.Name = "fieldControlOldPieceCode";
            this.fieldControlOldPieceCode.Row = null;
            this.fieldControlOldPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldPieceCode.TabIndex = 0;
            this.fieldControlOldPieceCode.Value = null;
            // 
            // fieldControlNewPieceCode
            // 
            this.fieldControlNewPieceCode.AllowNull = true;
            this.fieldControlNewPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YfQsNGB0YLQuA==");
            this.fieldControlNewPieceCode.IsFieldReadOnly = false;
            this.fieldControlNewPieceCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNewPieceCode.Name = "fieldControlNewPieceCode";
            this.fieldControlNewPieceCode.Row = null;
            this.fieldControlNewPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewPieceCode.TabIndex = 0;
            this.fieldControlNewPieceCode.Value = null;
            // 
            // fieldControlOldControleCode
            // 
            this.fieldControlOldControleCode.AllowNull = true;
            this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
            this.fieldControlOldControleCode.IsFieldReadOnly = false;
            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
            this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 0;
            this.fieldControlOldControleCode.Value = null;
            // 
            // fieldControlOldTableCode
            // 
            this.fieldControlOldTableCode.AllowNull = true;
            this.fieldControlOldTableCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRgtCw0LHQu9C40YbRiw==");
            this.fieldControlOldTableCode.IsFieldReadOnly = false;
            this.fieldControlOldTableCode.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldTableCode.Name = "fieldControlOldTableCode";
            this.fieldControlOldTableCode.Row = null;
            this.fieldControlOldTableCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldTableCode.TabIndex = 0;
            this.fieldControlOldTableCode.Value = null;
            // 
            // fieldControlNewCodeTable
            // 
            this.fieldControlNewCodeTable.AllowNull = true;
            this.fieldControlNewCodeTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YLQsNCx0LvQuNGG0Ys=");
            this.fieldControlNewCodeTable.IsFieldReadOnly = false;
            this.fieldControlNewCodeTable.Location = new System.Drawing.Point(20, 470);
            this.fieldControlNewCodeTable.Name = "fieldControlNewCodeTable";
            this.fieldControlNewCodeTable.Row = null;
            this.fieldControlNewCodeTable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCodeTable.TabIndex = 0;
            this.fieldControlNewCodeTable.Value = null;
            // 
            // RALDEVIK_TABLE_PREVRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TABLE_PREVRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
