/*
 * Shows one RALDEVIK_ROW_PREV row as a WinForms row control in "RO" mode, with nine field controls
 * stacked on a scrolling panel. The constructor sets the mode and struct name, builds the controls
 * and localizes them when a manager is given. Init then builds the layout helper that the
 * properties-file members depend on, and hands off to the base class. The protected overrides bind
 * every field control to the matching field of a row, rebind them to another row, register them in
 * FieldControls, validate them in a fixed order, tear them down and relocalize them.
 * FieldControls, layoutHelper_ and documentControl_ are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Строка отчета - предыдущие строки
    /// </summary>
    public class RALDEVIK_ROW_PREVRowControl_RO : PieceRowControlBase
    {
        /// <summary>
        /// The one panel that holds all nine field controls. PanelMain returns it,
        /// doControlCollectionClear removes controls from it, and its Enter event marks this row as
        /// the active item.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Each public field control is bound to the same-named FIELD_ member of the row, and the
        /// text after "fieldControl" is the key that GetFieldControl matches.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentRow;
        /// <summary>
        /// The only enum control of the nine; it shows FIELD_IsPrevDeleted.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;
        /// <summary>
        /// The only date-time control; it shows FIELD_CreatedDT.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        /// <summary>
        /// CreatedByRef uses FieldControlRow, like CurrentRow and OldRow, so three of the nine
        /// controls show row references.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        /// <summary>
        /// This and the next three are plain string controls. NewControleCode and OldControleCode
        /// are separate fields from NewCode and OldCode.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;
        /// <summary>
        /// Last of the nine, and last in every per-field sequence below.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldRow;

        /// <exclude/>		
        public RALDEVIK_ROW_PREVRowControl_RO() : this(null)
        {
        }

        /// <exclude/>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// The manager goes to the base constructor. InitializeComponent later passes
        /// this.GUIObjectManager to each field control it creates.
        /// </summary>
        public RALDEVIK_ROW_PREVRowControl_RO(IGUIObjectManager manager) : base(manager)
        {
            // Mode and struct name are set before InitializeComponent and are copied into every
            // field control in ControlCollectionSetValues.
            documentTypeMode_ = "RO";/* режим - I - Insert/U - Update/D - Delete/RO - Read Only */
            // The literals "RALDEVIK_ROW_PREV" and "RO" are repeated in Init's LayoutHelper calls
            // rather than read from these fields, so renaming one means changing both places.
            documentStructName_ = "RALDEVIK_ROW_PREV";

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Localization is skipped in the designer and when manager is null, which is always so
            // for the parameterless constructor.
            if (!DesignMode && manager != null)
            {
                /*設定画面の言語を切替*/
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация компонента
        /// </summary>
        /// <param name="guiManager">Менеджер GUI</param>
        /// <param name="rowToEdit">Строка, инициализирующая контрол</param>
        /// <param name="parentRowCollection">Коллекция строк, в которую строка может быть вставлена при добавлении</param>
        /// <param name="documentControl">Контрол, внутри которого будет находиться строка</param>
        /// <param name="readOnly">Признак только для чтения</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null or this line throws
            // NullReferenceException.
            if (rowToEdit == null)
            {
                // Both branches pass the same layout type, struct name and mode. Only the source
                // of the language and the layout path differs.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_ROW_PREV", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With a row, its own language and manager decide which layout file is used,
                // whatever the parent collection holds.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_ROW_PREV", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ has to be assigned before base.Init, because propertiesFileName and
            // propertiesFullFileName read it and throw while it is still null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// The prefix is only stored here.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // Any string, null included, is accepted as given and replaces the earlier value.
            prop_extra_prefix = prefix;
        }

        /// <exclude/>
        protected override string propertiesFileName
        {
            get
            {
                // Valid only after Init has built layoutHelper_; reading it earlier throws
                // NullReferenceException.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <exclude/>
        protected override string propertiesFullFileName
        {
            get
            {
                // Same rule as propertiesFileName: this needs layoutHelper_ from Init.
                return layoutHelper_.FileName;
            }
        }

        /// <exclude/>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be a RALDEVIK_ROW_PREV; any other row type throws InvalidCastException
            // here.
            fieldControlCurrentRow.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow;
            // Each control gets three assignments in turn: its field from the cast row, then this
            // control's DocumentTypeMode and DocumentStructName.
            fieldControlCurrentRow.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCurrentRow.DocumentStructName = this.DocumentStructName;
            // A row of the wrong type already fails at the first cast above, before any control is
            // touched, so a failure leaves no control half-bound.
            fieldControlIsPrevDeleted.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted;
            fieldControlIsPrevDeleted.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsPrevDeleted.DocumentStructName = this.DocumentStructName;
            fieldControlCreatedDT.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
            fieldControlCreatedByRef.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef;
            fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;
            fieldControlNewControleCode.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode;
            fieldControlNewControleCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlNewControleCode.DocumentStructName = this.DocumentStructName;
            fieldControlOldControleCode.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode;
            fieldControlOldControleCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOldControleCode.DocumentStructName = this.DocumentStructName;
            fieldControlNewCode.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_NewCode;
            fieldControlNewCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlNewCode.DocumentStructName = this.DocumentStructName;
            fieldControlOldCode.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldCode;
            fieldControlOldCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOldCode.DocumentStructName = this.DocumentStructName;
            // A new field needs matching lines here, in ControlCollectionChangeValues,
            // ControlCollectionInit, ControlCollectionValidate, GetFieldControl and doLocalize, or
            // that field goes unbound, unregistered or unchecked.
            fieldControlOldRow.FieldValue = (IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldRow;
            fieldControlOldRow.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOldRow.DocumentStructName = this.DocumentStructName;

            // The base call comes last, after every field control has its value, mode and struct
            // name.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a short field name to its control, e.g. "OldCode" gives fieldControlOldCode. The
        /// string switch compares ordinally and case-sensitively, so "oldcode" gives null, and a
        /// null fieldName matches no case and also returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // An unknown or differently cased field name returns null, so callers must check the
            // result.
            IFieldControl Result = null;
            switch (fieldName)
            {
                case "CurrentRow":
                    Result = fieldControlCurrentRow;
                    break;
                case "IsPrevDeleted":
                    Result = fieldControlIsPrevDeleted;
                    break;
                case "CreatedDT":
                    Result = fieldControlCreatedDT;
                    break;
                case "CreatedByRef":
                    Result = fieldControlCreatedByRef;
                    break;
                // The "Controle" spelling is part of the key, so "NewControlCode" matches nothing
                // and returns null.
                case "NewControleCode":
                    Result = fieldControlNewControleCode;
                    break;
                case "OldControleCode":
                    Result = fieldControlOldControleCode;
                    break;
                case "NewCode":
                    Result = fieldControlNewCode;
                    break;
                case "OldCode":
                    Result = fieldControlOldCode;
                    break;
                case "OldRow":
                    Result = fieldControlOldRow;
                    break;
            }

            return Result;
        }

        /// <exclude/>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control is rebound to the matching field of the new row. The order matches
            // ControlCollectionSetValues.
            fieldControlCurrentRow.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow, Row);
            // Unlike ControlCollectionSetValues, this does not reassign DocumentTypeMode or
            // DocumentStructName, so each control keeps the values set earlier. Each ChangeField
            // call also gets the whole row along with its field.
            fieldControlIsPrevDeleted.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted, Row);
            fieldControlCreatedDT.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT, Row);
            fieldControlCreatedByRef.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef, Row);
            fieldControlNewControleCode.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode, Row);
            fieldControlOldControleCode.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode, Row);
            fieldControlNewCode.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_NewCode, Row);
            fieldControlOldCode.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldCode, Row);
            fieldControlOldRow.ChangeField((IField)((RALDEVIK_ROW_PREV)Row).FIELD_OldRow, Row);

            // The base call comes last here too, after all nine controls point at the new row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <exclude/>
        protected override void ControlCollectionInit()
        {
            // One resource manager serves every field's tooltip keys, which are named "<control
            // name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_RO));
            string caption = string.Empty;
            // tip and all are reused for every field, and each pair is overwritten just before
            // that field's ControlInit call.
            string tip = string.Empty;
            string all = string.Empty;
            // GetString gives null when the key is missing, and that null is passed on as the
            // tooltip text.
            tip = resourceManager.GetString("fieldControlCurrentRow.FieldCaptionToolTip");
            // The edit tooltip goes into all, and both strings are passed to ControlInit together
            // with the shared toolTip1.
            all = resourceManager.GetString("fieldControlCurrentRow.FieldEditToolTip");


            // ParentControl is assigned before ControlInit, and every field below keeps this
            // order.
            fieldControlCurrentRow.ParentControl = this;
            // AllowDBNull and Caption come from the business field itself, not from the AllowNull
            // and FieldCaption that InitializeComponent set on the control.
            fieldControlCurrentRow.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow.Caption, toolTip1, tip, all);
            // This is the handler that doControlCollectionClear later detaches with an equal
            // delegate.
            fieldControlCurrentRow.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCurrentRow.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Controls are keyed by the field's Name, which is the key doControlCollectionClear
            // walks and then clears.
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow.Name, fieldControlCurrentRow);
            // The subscription happens only when the row is hosted in a document control. A
            // standalone row still gets its events through the two handlers above.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlCurrentRow, ((RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow);
            // The same steps repeat for each remaining field: read both tooltips, set the parent,
            // call ControlInit, hook OnDataChanged and OnSetError, add to FieldControls, and
            // subscribe when hosted.
            tip = resourceManager.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");


            fieldControlIsPrevDeleted.ParentControl = this;
            // The enum control takes the same ControlInit arguments as the row, date and string
            // controls, so one pattern serves every control type here.
            fieldControlIsPrevDeleted.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted.Caption, toolTip1, tip, all);
            fieldControlIsPrevDeleted.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsPrevDeleted.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted.Name, fieldControlIsPrevDeleted);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsPrevDeleted, ((RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted);
            tip = resourceManager.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlCreatedDT.FieldEditToolTip");


            fieldControlCreatedDT.ParentControl = this;
            // The date field's nullability again comes from its AllowDBNull.
            fieldControlCreatedDT.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT.Caption, toolTip1, tip, all);
            fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT);
            tip = resourceManager.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlCreatedByRef.FieldEditToolTip");


            fieldControlCreatedByRef.ParentControl = this;
            // Second FieldControlRow. It is set up the same way as fieldControlCurrentRow, with
            // its own field.
            fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef.Caption, toolTip1, tip, all);
            fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, ((RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef);
            tip = resourceManager.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlNewControleCode.FieldEditToolTip");


            fieldControlNewControleCode.ParentControl = this;
            // The string controls get their tooltips from keys built from their own control names,
            // e.g. "fieldControlNewControleCode.FieldEditToolTip".
            fieldControlNewControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode.Caption, toolTip1, tip, all);
            fieldControlNewControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewControleCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode.Name, fieldControlNewControleCode);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlNewControleCode, ((RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode);
            tip = resourceManager.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlOldControleCode.FieldEditToolTip");


            fieldControlOldControleCode.ParentControl = this;
            fieldControlOldControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode.Caption, toolTip1, tip, all);
            fieldControlOldControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldControleCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode.Name, fieldControlOldControleCode);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlOldControleCode, ((RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode);
            tip = resourceManager.GetString("fieldControlNewCode.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlNewCode.FieldEditToolTip");


            fieldControlNewCode.ParentControl = this;
            fieldControlNewCode.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_NewCode, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_NewCode.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_NewCode.Caption, toolTip1, tip, all);
            fieldControlNewCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // If two FIELD_ members returned the same Name, they would collide as keys in
            // FieldControls.
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_NewCode.Name, fieldControlNewCode);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlNewCode, ((RALDEVIK_ROW_PREV)Row).FIELD_NewCode);
            tip = resourceManager.GetString("fieldControlOldCode.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlOldCode.FieldEditToolTip");


            fieldControlOldCode.ParentControl = this;
            fieldControlOldCode.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_OldCode, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_OldCode.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_OldCode.Caption, toolTip1, tip, all);
            fieldControlOldCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_OldCode.Name, fieldControlOldCode);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlOldCode, ((RALDEVIK_ROW_PREV)Row).FIELD_OldCode);
            tip = resourceManager.GetString("fieldControlOldRow.FieldCaptionToolTip");
            all = resourceManager.GetString("fieldControlOldRow.FieldEditToolTip");


            fieldControlOldRow.ParentControl = this;
            // Last field set up. Its registration and subscription complete the set before the
            // base call below.
            fieldControlOldRow.ControlInit(GUIManager, Row, ((RALDEVIK_ROW_PREV)Row).FIELD_OldRow, true, Manager, ((RALDEVIK_ROW_PREV)Row).FIELD_OldRow.AllowDBNull, ((RALDEVIK_ROW_PREV)Row).FIELD_OldRow.Caption, toolTip1, tip, all);
            fieldControlOldRow.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldRow.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_ROW_PREV)Row).FIELD_OldRow.Name, fieldControlOldRow);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlOldRow, ((RALDEVIK_ROW_PREV)Row).FIELD_OldRow);
            // The base init runs after all field controls are registered, so it sees the full
            // FieldControls set.
            base.ControlCollectionInit();
        }

        /// <exclude/>
        protected override bool doControlCollectionClear()
        {
            // Any exception while clearing gives false instead of propagating. Controls handled
            // before the exception stay removed and disposed, and FieldControls is left uncleared.
            bool Result = true;
            try
            {
                // The loop only reads FieldControls and removes each control from the panel's
                // collection instead, so the dictionary is not changed while it is enumerated. It
                // is emptied only after the loop.
                foreach (System.Collections.DictionaryEntry Item in this.FieldControls)
                {
                    // A value that is not a FieldControlBase throws InvalidCastException here,
                    // which the catch turns into false.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)Item.Value;
                    // A new delegate for the same target and method compares equal, so this
                    // removes the handler added in ControlCollectionInit.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed, so the panel keeps
                    // no reference to a disposed child.
                    PRIVONEXRowPanelMain.Controls.Remove(ctl);
                    // Once disposed, a control cannot be reused, so after a clear a later
                    // ControlCollectionInit works with these disposed field objects unless they
                    // are recreated.
                    ctl.Dispose();
                }
                // Emptying the dictionary lets a later ControlCollectionInit add the same field
                // names again.
                this.FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }

            // True only when every control was handled and the dictionary was cleared. An empty
            // FieldControls also gives true.
            return Result;
        }

        /// <exclude/>
        protected override bool ControlCollectionValidate()
        {
            // Starts true, so the first ValidateFieldValue call always runs.
            bool Result = true;
            // The && chain short-circuits, so once one field fails, the later fields'
            // ValidateFieldValue is never called and only the first failing field can report its
            // error. Reordering these lines changes which field that is.
            Result = Result && fieldControlCurrentRow.ValidateFieldValue();
            Result = Result && fieldControlIsPrevDeleted.ValidateFieldValue();
            Result = Result && fieldControlCreatedDT.ValidateFieldValue();
            Result = Result && fieldControlCreatedByRef.ValidateFieldValue();
            Result = Result && fieldControlNewControleCode.ValidateFieldValue();
            Result = Result && fieldControlOldControleCode.ValidateFieldValue();
            Result = Result && fieldControlNewCode.ValidateFieldValue();
            Result = Result && fieldControlOldCode.ValidateFieldValue();
            // OldRow is checked last, so it reports an error only when all eight fields before it
            // are valid.
            Result = Result && fieldControlOldRow.ValidateFieldValue();
            // This runs whatever the result, including when a field failed.
            this.AfterControlCollectionValidate();
            // False when any called ValidateFieldValue returned false; true only if all nine
            // passed.
            return Result;
        }

        /// <exclude/>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer there is no row context, so no selection event is raised.
            if (DesignMode) return ;
            // Entering the panel marks this row as the active item, so focus in any field selects
            // the whole row.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Exposes PRIVONEXRowPanelMain to the base class. It is the same panel whose Enter event
        /// raises the row selection.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.PRIVONEXRowPanelMain;
            }
        }


        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Only interface localization is handled here. Other flags in localizeParameters are
            // left to the base call.
            if (localizeParameters.LocalizeInterface)
            {
                // Uses the same resource type as ControlCollectionInit, so the summary template,
                // field texts and tooltips all come from this control's resources. A new manager
                // is built on every call.
                System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_RO));
                // The summary template comes from this control's resources, so it follows the UI
                // culture of the latest Localize call.
                if (Row!=null) Row.SummaryTemplate = resManager.GetString("SummaryTemplate");

                // The null checks guard a call that arrives before InitializeComponent has created
                // the field controls.
                if (fieldControlCurrentRow != null)
                {
                    // The resource set is handed over before Localize, and every field keeps this
                    // order. The fields are localized even when Row is null and SummaryTemplate
                    // was skipped.
                    fieldControlCurrentRow.InterfaceResourceSet = resManager;
                    fieldControlCurrentRow.Localize(localizeParameters);
                }

                // Each field is checked on its own, so a call made while only some fields exist
                // still localizes those fields.
                if (fieldControlIsPrevDeleted != null)
                {
                    fieldControlIsPrevDeleted.InterfaceResourceSet = resManager;
                    fieldControlIsPrevDeleted.Localize(localizeParameters);
                }

                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = resManager;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }

                if (fieldControlCreatedByRef != null)
                {
                    fieldControlCreatedByRef.InterfaceResourceSet = resManager;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                }

                if (fieldControlNewControleCode != null)
                {
                    fieldControlNewControleCode.InterfaceResourceSet = resManager;
                    fieldControlNewControleCode.Localize(localizeParameters);
                }

                if (fieldControlOldControleCode != null)
                {
                    fieldControlOldControleCode.InterfaceResourceSet = resManager;
                    fieldControlOldControleCode.Localize(localizeParameters);
                }

                if (fieldControlNewCode != null)
                {
                    fieldControlNewCode.InterfaceResourceSet = resManager;
                    fieldControlNewCode.Localize(localizeParameters);
                }

                if (fieldControlOldCode != null)
                {
                    fieldControlOldCode.InterfaceResourceSet = resManager;
                    fieldControlOldCode.Localize(localizeParameters);
                }

                // Last field in the same order as the other per-field methods.
                if (fieldControlOldRow != null)
                {
                    fieldControlOldRow.InterfaceResourceSet = resManager;
                    fieldControlOldRow.Localize(localizeParameters);
                }

            }
        }

        /// <exclude/>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here. The field controls are panel children
            // and go with the base disposal.
            if( disposing )
            {
                // components is private and holds only designer containers. Field controls are not
                // added to it, so they are not disposed through this branch.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both the disposing and the non-disposing path, after the container, if any,
            // is disposed.
            base.Dispose( disposing );
        }


        /// <summary>
        /// Holds designer components; it stays null unless the designer adds one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Field controls are stacked 50 px apart from y = 20, so the ninth ends at 420 + 50 = 470.
        /// That is past the panel's 279 px height, and AutoScroll lets the lower fields scroll into
        /// view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCurrentRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentRow);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldRow);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCurrentRow
            // 
            this.fieldControlCurrentRow.AllowNull = true;
            this.fieldControlCurrentRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0YHRgtGA0L7QutCw");
            this.fieldControlCurrentRow.IsFieldReadOnly = false;
            this.fieldControlCurrentRow.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCurrentRow.Name = "fieldControlCurrentRow";
            this.fieldControlCurrentRow.Row = null;
            this.fieldControlCurrentRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrentRow.TabIndex = 0;
            this.fieldControlCurrentRow.Value = null;
            // 
            // fieldControlIsPrevDeleted
            // 
            this.fieldControlIsPrevDeleted.AllowNull = true;
            this.fieldControlIsPrevDeleted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGD0LTQsNC70LXQvdCwINC/0L7Qu9C90L7RgdGC0YzRjg==");
            this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;
            this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
            this.fieldControlIsPrevDeleted.Row = null;
            this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrevDeleted.TabIndex = 0;
            this.fieldControlIsPrevDeleted.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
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
            // fieldControlOldRow
            // 
            this.fieldControlOldRow.AllowNull = true;
            this.fieldControlOldRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDQsNGPINGB0YLRgNC+0LrQsA==");
            this.fieldControlOldRow.IsFieldReadOnly = false;
            this.fieldControlOldRow.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldRow.Name = "fieldControlOldRow";
            this.fieldControlOldRow.Row = null;
            this.fieldControlOldRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldRow.TabIndex = 0;
            this.fieldControlOldRow.Value = null;
            // 
            // RALDEVIK_ROW_PREVRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_ROW_PREVRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
