/*
 * Edits one LORRANIA_REPORT_TABLE_HEADER row through twelve typed field controls hosted on a
 * single scrolling panel. The constructor builds the controls and localizes them. Init then
 * chooses the layout and settings files, either from the row or, for a new row, from the parent
 * collection's document, before handing over to the base class. The protected overrides do the
 * per-field work: ControlCollectionInit wires each control to this.Row, ControlCollectionSetValues
 * and ControlCollectionChangeValues push field values from a row passed in,
 * ControlCollectionValidate checks the fields in a fixed order, and doControlCollectionClear tears
 * the controls down. FieldControls and layoutHelper_ are the state shared with the base class, and
 * every cast requires the row to be a LORRANIA_REPORT_TABLE_HEADER.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using System.ComponentModel;
using System.Drawing;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Edit panel for one LORRANIA_REPORT_TABLE_HEADER row. Each of the twelve fields has one field
    /// control, and that control appears in every per-field step: set values, change, init,
    /// validate and localize. A new field needs an entry in each of those steps, in GetFieldControl
    /// and in InitializeComponent.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region AutoGenerate

        /// <summary>
        /// Host for every field control. PanelMain returns it to the base class, and
        /// doControlCollectionClear removes the controls from it.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// The twelve field controls, declared in the order that every per-field method follows.
        /// Their kinds differ: Int for Sequence and ExcelIndex, Memo for Note, Enum for IsActive,
        /// DataType, HeaderType and THData, and String for the other five. They are public, so
        /// outer code can reach them directly as well as through GetFieldControl.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDBCode;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelIndex;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDataType;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlExcelMask;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlHeaderType;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTHData;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCodeLocal;

        /// <summary>
        /// Parameterless constructor for the Windows Forms designer. It passes a null manager, so
        /// the constructor below skips localization.
        /// </summary>
        public LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT()
            : this((IGUIObjectManager)null)
        {
        }

        /// <summary>
        /// Holds the value last passed to setPropertiesPrefix. It starts as an empty string, not
        /// null, so reading it before any call gives an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Designer component container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runtime constructor. The base constructor runs first with the manager. The mode and
        /// struct name are set next, and the field controls are built only after that, so they
        /// exist by the time the localization step at the end runs.
        /// </summary>
        public LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT(IGUIObjectManager manager)
            : base(manager)
        {
            // Этот вызов необходим для конструктора форм Windows.
            documentTypeMode_ = "EDIT";
            // These two values match the layout type and struct name that Init passes to
            // LayoutHelper. ControlCollectionSetValues copies them onto every field control.
            documentStructName_ = "LORRANIA_REPORT_TABLE_HEADER";

            // Creates the panel and the twelve field controls, each built with
            // this.GUIObjectManager. That value is therefore read after the base constructor has
            // finished. The designer captions and positions are set here and are separate from
            // what ControlInit later receives from the row.
            InitializeComponent();

            // Localization needs a manager and real runtime resources. It is skipped in the
            // designer and for the parameterless constructor. InitializeComponent has already run,
            // so doLocalize finds the field controls created. Row is still null here, so
            // SummaryTemplate is not set until a later localization.
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Chooses the layout source before the base class initializes the row.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means a new row. Its language and layout path then come from the
            // parent collection's document, so parentRowCollection must not be null in that case
            // or this line throws.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned first because propertiesFileName and
            // propertiesFullFileName read it. Anything in base.Init that reads those properties
            // needs it in place.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Replaces the stored prefix with the value as given, including null or an empty string. A
        /// later call overwrites an earlier one.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Depends on Init having assigned layoutHelper_. Reading it earlier dereferences whatever
        /// layoutHelper_ held before Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Asks the helper that Init built for struct LORRANIA_REPORT_TABLE_HEADER in mode
                // EDIT for its settings file name. A new helper is built on each Init, so a second
                // Init with a row in another language can change this result.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                // Same ordering rule as propertiesFileName. It returns the helper's FileName,
                // which is based on the PathLayouts value taken in Init from the row's manager or
                // from the parent document's manager.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Loads the row's field values into the controls and tags each control with this panel's
        /// mode and struct name. The cast requires Row to be a LORRANIA_REPORT_TABLE_HEADER, or it
        /// throws InvalidCastException. The base call comes last, so it sees the controls already
        /// filled.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The parameter named Row hides the Row property inside this method. The values
            // therefore come from the row passed in, which need not be the row that
            // ControlCollectionInit wired the controls to. Each field takes three steps in a fixed
            // order: its value first, then the panel's DocumentTypeMode and DocumentStructName. If
            // the cast throws at the first line, no control is changed.
            fieldControlSequence.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlSequence.DocumentStructName = this.DocumentStructName;
            fieldControlName.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Name;
            fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlName.DocumentStructName = this.DocumentStructName;
            fieldControlNote.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Note;
            fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlNote.DocumentStructName = this.DocumentStructName;
            fieldControlIsActive.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = this.DocumentStructName;
            fieldControlDBCode.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_DBCode;
            fieldControlDBCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDBCode.DocumentStructName = this.DocumentStructName;
            fieldControlExcelIndex.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ExcelIndex;
            fieldControlExcelIndex.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlExcelIndex.DocumentStructName = this.DocumentStructName;
            fieldControlDataType.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_DataType;
            fieldControlDataType.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDataType.DocumentStructName = this.DocumentStructName;
            fieldControlExcelMask.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ExcelMask;
            fieldControlExcelMask.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlExcelMask.DocumentStructName = this.DocumentStructName;
            fieldControlHeaderType.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_HeaderType;
            fieldControlHeaderType.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlHeaderType.DocumentStructName = this.DocumentStructName;
            fieldControlTHData.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_THData;
            fieldControlTHData.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlTHData.DocumentStructName = this.DocumentStructName;
            fieldControlControlCode.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ControlCode;
            fieldControlControlCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlControlCode.DocumentStructName = this.DocumentStructName;
            fieldControlControlCodeLocal.FieldValue = ((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ControlCodeLocal;
            fieldControlControlCodeLocal.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlControlCodeLocal.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control. The match is case-sensitive and exact. An unknown name
        /// returns null, so callers must check the result.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Starts as null, so a name with no matching case falls through the switch and comes
            // back as null. For example, "ExcelMask" returns fieldControlExcelMask, while
            // "excelMask" or "FIELD_ExcelMask" returns null.
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            // A null fieldName matches no case label in a C# string switch. It returns null as
            // well, without throwing.
            switch (fieldName)
            {
                case "Sequence":
                    result = fieldControlSequence;
                    break;
                case "Name":
                    result = fieldControlName;
                    break;
                case "Note":
                    result = fieldControlNote;
                    break;
                case "IsActive":
                    result = fieldControlIsActive;
                    break;
                case "DBCode":
                    result = fieldControlDBCode;
                    break;
                case "ExcelIndex":
                    result = fieldControlExcelIndex;
                    break;
                case "DataType":
                    result = fieldControlDataType;
                    break;
                case "ExcelMask":
                    result = fieldControlExcelMask;
                    break;
                case "HeaderType":
                    result = fieldControlHeaderType;
                    break;
                case "THData":
                    result = fieldControlTHData;
                    break;
                case "ControlCode":
                    result = fieldControlControlCode;
                    break;
                case "ControlCodeLocal":
                    result = fieldControlControlCodeLocal;
                    break;
            }

            return result;
        }


        /// <summary>
        /// Passes each field of the row, together with the row, to its control's ChangeField. It
        /// uses the same order as the declarations and then calls the base. The same cast rule as
        /// ControlCollectionSetValues applies.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // As in ControlCollectionSetValues, the parameter Row hides the property. Each control
            // receives the field from the passed row together with that same row. A row of another
            // type throws InvalidCastException at the first cast, before any control is changed
            // and before the base call.
            fieldControlSequence.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Sequence, Row);
            fieldControlName.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Name, Row);
            fieldControlNote.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_Note, Row);
            fieldControlIsActive.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_IsActive, Row);
            fieldControlDBCode.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_DBCode, Row);
            fieldControlExcelIndex.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ExcelIndex, Row);
            fieldControlDataType.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_DataType, Row);
            fieldControlExcelMask.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ExcelMask, Row);
            fieldControlHeaderType.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_HeaderType, Row);
            fieldControlTHData.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_THData, Row);
            fieldControlControlCode.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ControlCode, Row);
            fieldControlControlCodeLocal.ChangeField(((LORRANIA_REPORT_TABLE_HEADER)Row).FIELD_ControlCodeLocal, Row);

            // Runs only after all twelve ChangeField calls return. If a cast or a ChangeField call
            // throws, the base step is skipped for this call.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Wires each field control to the current Row. It assumes Row is already set and is a
        /// LORRANIA_REPORT_TABLE_HEADER. Per field, the order is: parent, ControlInit, event handlers,
        /// registration in FieldControls, document subscription. Handlers are attached after
        /// ControlInit, so an OnDataChanged raised during ControlInit does not reach
        /// ctl_OnDataChanged.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Built once and reused for all twenty-four tooltip lookups in this method. It reads
            // the resources compiled for this control type, the same source that doLocalize uses
            // for the field texts.
            System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT));

            // Both tooltip texts are reassigned before each field. A field whose keys are missing
            // therefore gets null, never the previous field's text. The keys are the control's
            // name, a dot, and then FieldCaptionToolTip or FieldEditToolTip, so renaming a control
            // field also needs its resource keys renamed.
            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;
            string currentComponentMoniker = String.Empty;
            // ResourceManager.GetString returns null for a missing key, so a field without tooltip
            // resources gets null tooltip texts.
            fieldCaptionToolTip = resManager.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlSequence.FieldEditToolTip");

            // ParentControl is set before ControlInit, so the control already has this panel as
            // its parent while it initializes.
            this.fieldControlSequence.ParentControl = this;
            // Every field argument comes from this.Row: the field object, its AllowDBNull and its
            // Caption. toolTip1 is one tooltip component shared by all twelve controls. If
            // this.Row is null, the cast yields null and the member access throws
            // NullReferenceException before ControlInit is entered.
            this.fieldControlSequence.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Sequence.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            // This method expects to run once per set of controls. A second run before
            // doControlCollectionClear attaches both handlers again, so each data change would
            // reach ctl_OnDataChanged twice, and the same keys would be added to FieldControls
            // again.
            this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name, not by the control's name.
            // doControlCollectionClear enumerates this collection to dispose the controls.
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
            // The document subscription is made only when the panel is attached to a document
            // control. A standalone panel still works on the row but is not linked to the open
            // document.
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlSequence, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Sequence);

            fieldCaptionToolTip = resManager.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlName.FieldEditToolTip");

            // Name goes through the same five steps as Sequence. Only the control, the field and
            // the resource keys differ.
            this.fieldControlName.ParentControl = this;
            this.fieldControlName.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Name, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Name.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Name.Name, this.fieldControlName);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlName, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Name);

            fieldCaptionToolTip = resManager.GetString("fieldControlNote.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlNote.FieldEditToolTip");

            // Note uses a FieldControlMemo but is wired exactly like the single-line fields, with
            // no extra setup here.
            this.fieldControlNote.ParentControl = this;
            this.fieldControlNote.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Note, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Note.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Note.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Note.Name, this.fieldControlNote);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlNote, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_Note);

            fieldCaptionToolTip = resManager.GetString("fieldControlIsActive.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlIsActive.FieldEditToolTip");

            // IsActive is the first of the four FieldControlEnum fields. The enum controls get
            // nothing beyond ControlInit here, so whatever choices they show must come from the
            // field object passed to ControlInit.
            this.fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_IsActive, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_IsActive.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_IsActive.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_IsActive.Name, this.fieldControlIsActive);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlIsActive, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_IsActive);

            fieldCaptionToolTip = resManager.GetString("fieldControlDBCode.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlDBCode.FieldEditToolTip");

            this.fieldControlDBCode.ParentControl = this;
            this.fieldControlDBCode.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DBCode, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DBCode.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DBCode.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlDBCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDBCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DBCode.Name, this.fieldControlDBCode);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlDBCode, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DBCode);

            fieldCaptionToolTip = resManager.GetString("fieldControlExcelIndex.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlExcelIndex.FieldEditToolTip");

            this.fieldControlExcelIndex.ParentControl = this;
            this.fieldControlExcelIndex.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelIndex, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelIndex.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelIndex.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlExcelIndex.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlExcelIndex.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelIndex.Name, this.fieldControlExcelIndex);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlExcelIndex, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelIndex);

            fieldCaptionToolTip = resManager.GetString("fieldControlDataType.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlDataType.FieldEditToolTip");

            this.fieldControlDataType.ParentControl = this;
            this.fieldControlDataType.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DataType, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DataType.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DataType.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlDataType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDataType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DataType.Name, this.fieldControlDataType);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlDataType, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_DataType);

            fieldCaptionToolTip = resManager.GetString("fieldControlExcelMask.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlExcelMask.FieldEditToolTip");

            this.fieldControlExcelMask.ParentControl = this;
            this.fieldControlExcelMask.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelMask, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelMask.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelMask.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlExcelMask.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlExcelMask.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelMask.Name, this.fieldControlExcelMask);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlExcelMask, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ExcelMask);

            fieldCaptionToolTip = resManager.GetString("fieldControlHeaderType.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlHeaderType.FieldEditToolTip");

            this.fieldControlHeaderType.ParentControl = this;
            this.fieldControlHeaderType.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_HeaderType, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_HeaderType.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_HeaderType.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlHeaderType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlHeaderType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_HeaderType.Name, this.fieldControlHeaderType);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlHeaderType, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_HeaderType);

            fieldCaptionToolTip = resManager.GetString("fieldControlTHData.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlTHData.FieldEditToolTip");

            this.fieldControlTHData.ParentControl = this;
            this.fieldControlTHData.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_THData, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_THData.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_THData.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlTHData.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTHData.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_THData.Name, this.fieldControlTHData);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlTHData, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_THData);

            fieldCaptionToolTip = resManager.GetString("fieldControlControlCode.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlControlCode.FieldEditToolTip");

            // ControlCode and ControlCodeLocal are placed in the second layout column. Their
            // wiring does not depend on position, and their tab order comes from the designer
            // settings, not from this method.
            this.fieldControlControlCode.ParentControl = this;
            this.fieldControlControlCode.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCode, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCode.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCode.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCode.Name, this.fieldControlControlCode);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlControlCode, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCode);

            fieldCaptionToolTip = resManager.GetString("fieldControlControlCodeLocal.FieldCaptionToolTip");
            fieldEditToolTip = resManager.GetString("fieldControlControlCodeLocal.FieldEditToolTip");

            this.fieldControlControlCodeLocal.ParentControl = this;
            this.fieldControlControlCodeLocal.ControlInit(this.GUIManager, this.Row, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCodeLocal, this.ReadOnly, this.Manager, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCodeLocal.AllowDBNull, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCodeLocal.Caption, toolTip1, fieldCaptionToolTip,fieldEditToolTip);
            this.fieldControlControlCodeLocal.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlControlCodeLocal.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCodeLocal.Name, this.fieldControlControlCodeLocal);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(this.Row, this.fieldControlControlCodeLocal, ((LORRANIA_REPORT_TABLE_HEADER)this.Row).FIELD_ControlCodeLocal);

            // Runs after all twelve controls are registered in FieldControls and, when a document
            // control exists, subscribed. Any base logic over FieldControls therefore sees the
            // complete set.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Detaches, removes and disposes every registered field control, then empties
        /// FieldControls. Clear runs after the loop, because changing the collection during foreach
        /// would invalidate the enumerator. Any exception is swallowed and reported as false. In
        /// that case the controls handled before the failure stay removed and disposed, and
        /// FieldControls keeps its entries.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Stays true unless something in the try block throws. An empty FieldControls skips
            // the loop body, and the method still returns true after Clear.
            bool result = true;
            try
            {
                foreach (DictionaryEntry item in FieldControls)
                {
                    // Each entry is cast to FieldControlBase. An entry of another type throws
                    // InvalidCastException, and the catch below turns that into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldCtl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
                    // Removing a freshly created delegate works because delegates compare equal by
                    // target and method.
                    fieldCtl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed, so the panel no
                    // longer lists a disposed control. Only the OnDataChanged handler is detached
                    // before this step.
                    PRIVONEXRowPanelMain.Controls.Remove(fieldCtl);
                    fieldCtl.Dispose();
                }
                FieldControls.Clear();
            }
            catch { result = false; }
            return result;
        }
        /// <summary>
        /// The &amp;&amp; chain short-circuits. After the first field that fails,
        /// ValidateFieldValue is not called on the rest, so only the first invalid field in this
        /// order is checked and reported. AfterControlCollectionValidate runs whether validation
        /// passed or failed.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
    // Worked case: if Sequence passes and Name fails, resume turns false at Name. The ten later
    // fields keep that false value and are never asked to validate, and the method returns false.
    // When all twelve pass, it returns true. Reordering these lines changes which error the user
    // sees first.
    bool resume = true;
    resume = resume && fieldControlSequence.ValidateFieldValue();
    resume = resume && fieldControlName.ValidateFieldValue();
    resume = resume && fieldControlNote.ValidateFieldValue();
    resume = resume && fieldControlIsActive.ValidateFieldValue();
    resume = resume && fieldControlDBCode.ValidateFieldValue();
    resume = resume && fieldControlExcelIndex.ValidateFieldValue();
    resume = resume && fieldControlDataType.ValidateFieldValue();
    resume = resume && fieldControlExcelMask.ValidateFieldValue();
    resume = resume && fieldControlHeaderType.ValidateFieldValue();
    resume = resume && fieldControlTHData.ValidateFieldValue();
    resume = resume && fieldControlControlCode.ValidateFieldValue();
    resume = resume && fieldControlControlCodeLocal.ValidateFieldValue();

            // Its result, if any, is not used, so this call cannot change what the method returns.
            AfterControlCollectionValidate();

            return resume;
        }

        /// <summary>
        /// Entering the panel reports this row as the active item. In the designer there is no
        /// manager to receive it, so it returns early.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            // Reports this panel as the active item, typed as IRowControl. InitializeComponent
            // attaches this handler to the inner panel's Enter event, so it fires when focus moves
            // into the panel from outside it.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the inner panel that hosts the fields rather than this control
        /// itself. The inner panel is docked to fill this control.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// The base is localized first, then the fields. The field controls and SummaryTemplate are
        /// localized only when LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base part runs on every call, whatever the flags are. Only the field part below
            // depends on LocalizeInterface.
            base.doLocalize(localizeParameters);

            if (localizeParameters.LocalizeInterface)
            {
                // All field controls share one resource manager built for this type. Their texts
                // therefore come from this control's resources, not from their own.
                System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT));
                // SummaryTemplate lives on the row, so it is set only once a row is attached.
                if (Row != null)
                    Row.SummaryTemplate = resManager.GetString("SummaryTemplate");

                // The null checks keep this from throwing if it runs before InitializeComponent
                // has created the field controls.
                if (fieldControlSequence != null)
                {
                    // Each control gets the shared resource manager before its own Localize call,
                    // so it can read its texts from that manager during the call. Reversing these
                    // two lines would leave the first localization without this resource set.
                    fieldControlSequence.InterfaceResourceSet = resManager;
                    fieldControlSequence.Localize(localizeParameters);
                }
                if (fieldControlName != null)
                {
                    fieldControlName.InterfaceResourceSet = resManager;
                    fieldControlName.Localize(localizeParameters);
                }
                if (fieldControlNote != null)
                {
                    fieldControlNote.InterfaceResourceSet = resManager;
                    fieldControlNote.Localize(localizeParameters);
                }
                if (fieldControlIsActive != null)
                {
                    fieldControlIsActive.InterfaceResourceSet = resManager;
                    fieldControlIsActive.Localize(localizeParameters);
                }
                if (fieldControlDBCode != null)
                {
                    fieldControlDBCode.InterfaceResourceSet = resManager;
                    fieldControlDBCode.Localize(localizeParameters);
                }
                if (fieldControlExcelIndex != null)
                {
                    fieldControlExcelIndex.InterfaceResourceSet = resManager;
                    fieldControlExcelIndex.Localize(localizeParameters);
                }
                if (fieldControlDataType != null)
                {
                    fieldControlDataType.InterfaceResourceSet = resManager;
                    fieldControlDataType.Localize(localizeParameters);
                }
                if (fieldControlExcelMask != null)
                {
                    fieldControlExcelMask.InterfaceResourceSet = resManager;
                    fieldControlExcelMask.Localize(localizeParameters);
                }
                if (fieldControlHeaderType != null)
                {
                    fieldControlHeaderType.InterfaceResourceSet = resManager;
                    fieldControlHeaderType.Localize(localizeParameters);
                }
                if (fieldControlTHData != null)
                {
                    fieldControlTHData.InterfaceResourceSet = resManager;
                    fieldControlTHData.Localize(localizeParameters);
                }
                if (fieldControlControlCode != null)
                {
                    fieldControlControlCode.InterfaceResourceSet = resManager;
                    fieldControlControlCode.Localize(localizeParameters);
                }
                if (fieldControlControlCodeLocal != null)
                {
                    fieldControlControlCodeLocal.InterfaceResourceSet = resManager;
                    fieldControlControlCodeLocal.Localize(localizeParameters);
                }
            }
        }

        /// <summary>
        /// Releases components only when called with disposing true. On a finalizer path, managed
        /// objects are left alone. The base Dispose always runs, and in Windows Forms it also
        /// disposes child controls that are still attached, including the panel and any field
        /// controls not cleared earlier.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Controls are 450 by 50 and step 50 pixels down. The first ten sit at x
        /// = 20, from y = 20 to y = 470, so the last one ends at 520, below the panel's 279-pixel
        /// height. The last two sit at x = 490, so they end at 940, past the 734-pixel width.
        /// AutoScroll on the filled panel therefore gives both scroll bars at the default size.
        /// Design-time captions are stored as Base64 text decoded by
        /// SystemUtils.StringFromBase64String.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT));
this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
this.fieldControlDBCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
this.fieldControlExcelIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
this.fieldControlHeaderType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
this.fieldControlTHData = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
this.fieldControlControlCodeLocal = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
this.PRIVONEXRowPanelMain.SuspendLayout();
this.SuspendLayout();

this.PRIVONEXRowPanelMain.AutoScroll = true;
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelIndex);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderType);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTHData);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCodeLocal);
this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
this.PRIVONEXRowPanelMain.TabIndex = 4;
this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
this.fieldControlSequence.AllowNull = true;
this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
this.fieldControlSequence.IsFieldReadOnly = false;
this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
this.fieldControlSequence.Name = "fieldControlSequence";
this.fieldControlSequence.Row = null;
this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
this.fieldControlSequence.TabIndex = 0;
this.fieldControlSequence.Value = null;
this.fieldControlName.AllowNull = true;
this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
this.fieldControlName.IsFieldReadOnly = false;
this.fieldControlName.Location = new System.Drawing.Point(20, 70);
this.fieldControlName.Name = "fieldControlName";
this.fieldControlName.Row = null;
this.fieldControlName.Size = new System.Drawing.Size(450, 50);
this.fieldControlName.TabIndex = 0;
this.fieldControlName.Value = null;
this.fieldControlNote.AllowNull = true;
this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
this.fieldControlNote.IsFieldReadOnly = false;
this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
this.fieldControlNote.Name = "fieldControlNote";
this.fieldControlNote.Row = null;
this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
this.fieldControlNote.TabIndex = 0;
this.fieldControlNote.Value = null;
this.fieldControlIsActive.AllowNull = true;
this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
this.fieldControlIsActive.IsFieldReadOnly = false;
this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
this.fieldControlIsActive.Name = "fieldControlIsActive";
this.fieldControlIsActive.Row = null;
this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
this.fieldControlIsActive.TabIndex = 0;
this.fieldControlIsActive.Value = null;
this.fieldControlDBCode.AllowNull = true;
this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
this.fieldControlDBCode.IsFieldReadOnly = false;
this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
this.fieldControlDBCode.Name = "fieldControlDBCode";
this.fieldControlDBCode.Row = null;
this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
this.fieldControlDBCode.TabIndex = 0;
this.fieldControlDBCode.Value = null;
this.fieldControlExcelIndex.AllowNull = true;
this.fieldControlExcelIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0LIgRXhjZWw=");
this.fieldControlExcelIndex.IsFieldReadOnly = false;
this.fieldControlExcelIndex.Location = new System.Drawing.Point(20, 270);
this.fieldControlExcelIndex.Name = "fieldControlExcelIndex";
this.fieldControlExcelIndex.Row = null;
this.fieldControlExcelIndex.Size = new System.Drawing.Size(450, 50);
this.fieldControlExcelIndex.TabIndex = 0;
this.fieldControlExcelIndex.Value = null;
this.fieldControlDataType.AllowNull = true;
this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
this.fieldControlDataType.IsFieldReadOnly = false;
this.fieldControlDataType.Location = new System.Drawing.Point(20, 320);
this.fieldControlDataType.Name = "fieldControlDataType";
this.fieldControlDataType.Row = null;
this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
this.fieldControlDataType.TabIndex = 0;
this.fieldControlDataType.Value = null;
this.fieldControlExcelMask.AllowNull = true;
this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
this.fieldControlExcelMask.IsFieldReadOnly = false;
this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 370);
this.fieldControlExcelMask.Name = "fieldControlExcelMask";
this.fieldControlExcelMask.Row = null;
this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
this.fieldControlExcelMask.TabIndex = 0;
this.fieldControlExcelMask.Value = null;
this.fieldControlHeaderType.AllowNull = true;
this.fieldControlHeaderType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC60L7Qu9C+0L3QutC4");
this.fieldControlHeaderType.IsFieldReadOnly = false;
this.fieldControlHeaderType.Location = new System.Drawing.Point(20, 420);
this.fieldControlHeaderType.Name = "fieldControlHeaderType";
this.fieldControlHeaderType.Row = null;
this.fieldControlHeaderType.Size = new System.Drawing.Size(450, 50);
this.fieldControlHeaderType.TabIndex = 0;
this.fieldControlHeaderType.Value = null;
this.fieldControlTHData.AllowNull = true;
this.fieldControlTHData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INGC0LXRgNCw0L/QtdCy0YLQuNGH0LXRgdC60LjRhSDRg9GH0LDRgdGC0LrQvtCy");
this.fieldControlTHData.IsFieldReadOnly = false;
this.fieldControlTHData.Location = new System.Drawing.Point(20, 470);
this.fieldControlTHData.Name = "fieldControlTHData";
this.fieldControlTHData.Row = null;
this.fieldControlTHData.Size = new System.Drawing.Size(450, 50);
this.fieldControlTHData.TabIndex = 0;
this.fieldControlTHData.Value = null;
this.fieldControlControlCode.AllowNull = true;
this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
this.fieldControlControlCode.IsFieldReadOnly = false;
this.fieldControlControlCode.Location = new System.Drawing.Point(490, 20);
this.fieldControlControlCode.Name = "fieldControlControlCode";
this.fieldControlControlCode.Row = null;
this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
this.fieldControlControlCode.TabIndex = 0;
this.fieldControlControlCode.Value = null;
this.fieldControlControlCodeLocal.AllowNull = true;
this.fieldControlControlCodeLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
this.fieldControlControlCodeLocal.IsFieldReadOnly = false;
this.fieldControlControlCodeLocal.Location = new System.Drawing.Point(490, 70);
this.fieldControlControlCodeLocal.Name = "fieldControlControlCodeLocal";
this.fieldControlControlCodeLocal.Row = null;
this.fieldControlControlCodeLocal.Size = new System.Drawing.Size(450, 50);
this.fieldControlControlCodeLocal.TabIndex = 0;
this.fieldControlControlCodeLocal.Value = null;
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.PRIVONEXRowPanelMain);
this.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT";
this.Size = new System.Drawing.Size(734, 320);
this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
this.PRIVONEXRowPanelMain.ResumeLayout(false);
this.ResumeLayout(false);
        }
        #endregion
    }
}
