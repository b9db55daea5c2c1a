/*
 * Shows and edits one LORRANIA_REPORT_TABLE record as a WinForms user control: fourteen typed
 * field controls (int, string, memo, enum and row-reference) sit on one docked, auto-scrolling
 * panel. The constructor builds the controls and, when a manager is given, localizes them at once.
 * Init then creates a LayoutHelper from the row or its parent document and only after that calls
 * base.Init, because both settings-file properties read that helper. The overrides below bind,
 * refresh, change, validate and tear down the same fourteen controls in one fixed order.
 * FieldControls, keyed by field name, is the shared state: ControlCollectionInit fills it and
 * doControlCollectionClear empties it. A row of any other type fails with a null cast as soon as
 * one of these overrides touches a field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Класс для отображения записей класса: BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE
    /// Шаблон для наследования: 
    /// 1) разместить класс в той же папке, что и генерируемый класс
    /// 2) файл класса назвать как генерируемый класс + CustomCode.cs
    /// 3) просмотреть все методы с префиксом declared и, при необходимости, переопределить
    /// 4) сделать перекрестное наследование partial классов
    /// </summary>
    public class LORRANIA_REPORT_TABLERowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// The parameterless constructor passes a null manager, so the localization step in the
        /// main constructor is skipped.
        /// </summary>
        public LORRANIA_REPORT_TABLERowControl()
            : this(null)
        { }

        /// <summary>
        /// This is written only by setPropertiesPrefix and starts empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        
        /// <summary>
        /// Docked to fill this control with AutoScroll on, so fields placed beyond its 734x320 area
        /// stay reachable. Its Enter event is wired to panelMain_Enter.
        /// </summary>
        private Panel PRIVONEXRowPanelMain;

        /// <summary>
        /// Created in InitializeComponent with the control's GUIObjectManager, so this and every
        /// field control below is null until InitializeComponent has run.
        /// </summary>
        public FieldControlInt fieldControlSequence;

        public FieldControlString fieldControlName;

        public FieldControlMemo fieldControlNote;

        /// <summary>
        /// The three FieldControlEnum fields (IsActive, IsAutoNIT, IsUseDataGraphOnly) follow the
        /// same bind, change and validate path as the int and string controls.
        /// </summary>
        public FieldControlEnum fieldControlIsActive;

        public FieldControlString fieldControlDBCode;

        public FieldControlInt fieldControlHeaderExcel;

        public FieldControlInt fieldControlRowExcel;

        public FieldControlInt fieldControlHeaderLastExcel;

        public FieldControlInt fieldControlRowLastExcel;

        public FieldControlEnum fieldControlIsAutoNIT;

        public FieldControlString fieldControlControlCode;

        public FieldControlEnum fieldControlIsUseDataGraphOnly;

        /// <summary>
        /// The two FieldControlRow fields, NextTablePart and NITTableFor, get their row-reference
        /// field objects through the same FieldValue and ChangeField calls as the plain value
        /// fields.
        /// </summary>
        public FieldControlRow fieldControlNextTablePart;

        public FieldControlRow fieldControlNITTableFor;

        /// <summary>
        /// This stays null unless something assigns it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор для инициализации пакетом обработки событий конструктора формы
        /// </summary>
        public LORRANIA_REPORT_TABLERowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // base(manager) has already run at this point, so every field control is built with
            // the GUIObjectManager that the base constructor holds.
            InitializeComponent();

            // Localization is skipped in the designer and when there is no manager. Controls
            // created by InitializeComponent then keep their built-in captions.
            if (!DesignMode && manager!=null)
            {
                // This runs after InitializeComponent, so the field controls exist when doLocalize
                // reaches them.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация главной формой программы
        /// </summary>
        /// <param name="rowToEdit">Редактируемая запись</param>
        /// <param name="parentRowCollection">Родительская коллекция содержащая запись</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row, language and layout path come from the parent collection's document, so
            // parentRowCollection must be non-null in that case. With a row, they come from the
            // row itself.
            if (rowToEdit == null)
            {
                // Example: when a new record is opened with rowToEdit null, the helper is built
                // for layout type RowControl and name "LORRANIA_REPORT_TABLE", with the parent
                // document's Language and the session's PathLayouts. A null parentRowCollection
                // here throws NullReferenceException before base.Init is reached.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                            BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                            "LORRANIA_REPORT_TABLE", string.Empty,
                            parentRowCollection.Document.Language,
                            parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // Same arguments as the branch above, except that language and layout path are
                // read from the edited row and its manager. The row's own settings therefore win
                // over the parent collection's.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                            BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                            "LORRANIA_REPORT_TABLE", string.Empty,
                            rowToEdit.Language,
                            rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // propertiesFileName and propertiesFullFileName both dereference layoutHelper_, so it
            // is assigned above before base.Init runs.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Установка префикса
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // The value is stored exactly as given, null included, and replaces any earlier
            // prefix.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Переопределение стандарного файла с настройками
        /// </summary>
        protected override string propertiesFileName
        {
            // No caching is done: each read calls GetSettingsFileName again on the current helper,
            // so a later Init that builds a new helper changes the result.
            get
            {
                // This reads layoutHelper_, which is null until Init has run, so reading this
                // property earlier throws.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Gives the full path of the layout file, whereas propertiesFileName is produced through
        /// GetSettingsFileName.
        /// </summary>
        protected override string propertiesFullFileName
        {
            // As above, every read goes to the helper, so this reflects whichever LayoutHelper the
            // latest Init assigned.
            get
            {
                // This also depends on layoutHelper_ having been set by Init.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Each control gets the row's field object plus the current DocumentTypeMode and
        /// DocumentStructName. These two are copied again on every call, so a change to them takes
        /// effect the next time values are set.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // If Row is not a LORRANIA_REPORT_TABLE, the "as" cast gives null and this first
            // FieldValue assignment throws NullReferenceException before any control is changed.
            // The cast is repeated per field but always yields the same object.
            fieldControlSequence.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence;
            // DocumentTypeMode and DocumentStructName are read from this row control, so all
            // fourteen field controls end up with identical values for them.
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlNote.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Note;
            fieldControlNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlNote.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;
            fieldControlDBCode.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode;
            fieldControlDBCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlDBCode.DocumentStructName = DocumentStructName;
            fieldControlHeaderExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel;
            fieldControlHeaderExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlHeaderExcel.DocumentStructName = DocumentStructName;
            fieldControlRowExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel;
            fieldControlRowExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowExcel.DocumentStructName = DocumentStructName;
            fieldControlHeaderLastExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel;
            fieldControlHeaderLastExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlHeaderLastExcel.DocumentStructName = DocumentStructName;
            fieldControlRowLastExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel;
            fieldControlRowLastExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowLastExcel.DocumentStructName = DocumentStructName;
            fieldControlIsAutoNIT.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT;
            fieldControlIsAutoNIT.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsAutoNIT.DocumentStructName = DocumentStructName;
            fieldControlControlCode.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode;
            fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlControlCode.DocumentStructName = DocumentStructName;
            fieldControlIsUseDataGraphOnly.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly;
            fieldControlIsUseDataGraphOnly.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsUseDataGraphOnly.DocumentStructName = DocumentStructName;
            // For the row-reference control, FieldValue receives the field object itself, as for
            // the other types; the control does not receive Row here, unlike ChangeField.
            fieldControlNextTablePart.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart;
            fieldControlNextTablePart.DocumentTypeMode = DocumentTypeMode;
            fieldControlNextTablePart.DocumentStructName = DocumentStructName;
            fieldControlNITTableFor.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor;
            fieldControlNITTableFor.DocumentTypeMode = DocumentTypeMode;
            fieldControlNITTableFor.DocumentStructName = DocumentStructName;

            // The base method is called last, after all fourteen controls hold the row's fields.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// The match is exact and case-sensitive against the row's field names. Any other name,
        /// including null, returns null rather than throwing.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Starts null, so any name that matches no case below falls through the switch and
            // returns null.
            IFieldControl result = null;
            // A C# string switch compares with ordinal equality. A null fieldName matches no case
            // and does not throw.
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
                case "HeaderExcel":
                    result = fieldControlHeaderExcel;
                    break;
                case "RowExcel":
                    result = fieldControlRowExcel;
                    break;
                case "HeaderLastExcel":
                    result = fieldControlHeaderLastExcel;
                    break;
                case "RowLastExcel":
                    result = fieldControlRowLastExcel;
                    break;
                case "IsAutoNIT":
                    result = fieldControlIsAutoNIT;
                    break;
                case "ControlCode":
                    result = fieldControlControlCode;
                    break;
                case "IsUseDataGraphOnly":
                    result = fieldControlIsUseDataGraphOnly;
                    break;
                case "NextTablePart":
                    result = fieldControlNextTablePart;
                    break;
                // Example: "NITTableFor" returns fieldControlNITTableFor, while "NitTableFor"
                // matches nothing and gives null.
                case "NITTableFor":
                    result = fieldControlNITTableFor;
                    break;
            }
            // The single exit returns the control instance held by this object, not a copy, so
            // callers act on the live control on the panel.
            return result;
        }

        /// <summary>
        /// The row must be a LORRANIA_REPORT_TABLE here too; the "as" cast gives null for anything else.
        /// Each control receives both its field and the row.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Same order as ControlCollectionSetValues. ChangeField receives the field and the
            // whole row, so a control can see the row it now belongs to. A non-matching row type
            // throws here before any control is touched.
            fieldControlSequence.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Sequence, Row);
            fieldControlName.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Name, Row);
            fieldControlNote.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Note, Row);
            fieldControlIsActive.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsActive, Row);
            fieldControlDBCode.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_DBCode, Row);
            fieldControlHeaderExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel, Row);
            fieldControlRowExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel, Row);
            fieldControlHeaderLastExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel, Row);
            fieldControlRowLastExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel, Row);
            fieldControlIsAutoNIT.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT, Row);
            fieldControlControlCode.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode, Row);
            fieldControlIsUseDataGraphOnly.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly, Row);
            // The two row-reference fields are handled last, just as in the value-setting and
            // validation lists.
            fieldControlNextTablePart.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart, Row);
            fieldControlNITTableFor.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor, Row);

            // Base handling follows the per-field changes.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Every access casts Row to LORRANIA_REPORT_TABLE with "as". A row of any other type yields
        /// null and fails on the first field, so Row must be a LORRANIA_REPORT_TABLE before this runs.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The resource manager is tied to this class's type, so resource lookups below use
            // this control's own resources, not the base class's.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl));
            string prefix = string.Empty;

            // Both strings are overwritten for every field, so a missing key gives null for that
            // field rather than leaving the previous field's tooltip in place.
            string FieldCaptionToolTipString = string.Empty;
            string FieldEditToolTipString = string.Empty;

            // ComponentResourceManager.GetString returns null for a missing key, so both tooltip
            // strings may be null when passed to ControlInit.
            FieldCaptionToolTipString = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            // Keys are built as "<control name>.FieldCaptionToolTip" and "<control
            // name>.FieldEditToolTip". Renaming a control without renaming its resource keys
            // leaves its tooltips null.
            FieldEditToolTipString = resources.GetString("fieldControlSequence.FieldEditToolTip");

            // XmlValue is reset before ControlInit for each field, in the same way for all
            // fourteen controls.
            fieldControlSequence.XmlValue = "";
            // ParentControl is set before ControlInit, so the field control already refers to this
            // row control during its own initialisation.
            fieldControlSequence.ParentControl = this;
            // AllowDBNull and Caption come from the bound field here, not from the AllowNull and
            // FieldCaption values set in InitializeComponent. The ReadOnly flag is the same one
            // for every field.
            fieldControlSequence.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            // Each field's data-changed and error events are routed to shared handlers in this
            // class, so one handler serves all fields.
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            // The handlers are attached on each run of this method. OnSetError handlers are not
            // removed by doControlCollectionClear, so that method alone does not remove them from
            // a control that is reused.
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // FieldControls is enumerated as DictionaryEntry pairs and keyed by the field's Name.
            // A second Add under the same key throws, so doControlCollectionClear must empty it
            // before this method runs again on the same instance.
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_Sequence.Name, fieldControlSequence);

            // Subscriptions to the document control are made only when one was supplied, so a
            // control with no document control gets no field-level notifications from it.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence);


            // From here on, each block repeats the Sequence steps for the next field: tooltips
            // from resources, reset XmlValue, set ParentControl, ControlInit, two handlers,
            // registration and optional subscription.
            FieldCaptionToolTipString = resources.GetString("fieldControlName.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlName.FieldEditToolTip");

            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Name,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Name.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Name.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The dictionary key is the field's Name, not the control's Name, which is why the key
            // format differs from the resource keys above.
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_Name.Name, fieldControlName);

            // documentControl_ is checked again for each field. It is not changed inside this
            // method, so either every field subscribes or none does.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, (Row as LORRANIA_REPORT_TABLE).FIELD_Name);


            FieldCaptionToolTipString = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlNote.FieldEditToolTip");

            fieldControlNote.XmlValue = "";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Note,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Note.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_Note.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_Note.Name, fieldControlNote);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, (Row as LORRANIA_REPORT_TABLE).FIELD_Note);


            FieldCaptionToolTipString = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlIsActive.FieldEditToolTip");

            fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            fieldControlIsActive.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_IsActive.Name, fieldControlIsActive);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive);


            FieldCaptionToolTipString = resources.GetString("fieldControlDBCode.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlDBCode.FieldEditToolTip");

            fieldControlDBCode.XmlValue = "";
            fieldControlDBCode.ParentControl = this;
            fieldControlDBCode.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlDBCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDBCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_DBCode.Name, fieldControlDBCode);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDBCode, (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode);


            FieldCaptionToolTipString = resources.GetString("fieldControlHeaderExcel.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlHeaderExcel.FieldEditToolTip");

            fieldControlHeaderExcel.XmlValue = "";
            fieldControlHeaderExcel.ParentControl = this;
            fieldControlHeaderExcel.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlHeaderExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlHeaderExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel.Name, fieldControlHeaderExcel);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderExcel, (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel);


            FieldCaptionToolTipString = resources.GetString("fieldControlRowExcel.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlRowExcel.FieldEditToolTip");

            fieldControlRowExcel.XmlValue = "";
            fieldControlRowExcel.ParentControl = this;
            fieldControlRowExcel.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlRowExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel.Name, fieldControlRowExcel);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowExcel, (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel);


            FieldCaptionToolTipString = resources.GetString("fieldControlHeaderLastExcel.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlHeaderLastExcel.FieldEditToolTip");

            fieldControlHeaderLastExcel.XmlValue = "";
            fieldControlHeaderLastExcel.ParentControl = this;
            fieldControlHeaderLastExcel.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlHeaderLastExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlHeaderLastExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel.Name, fieldControlHeaderLastExcel);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderLastExcel, (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel);


            FieldCaptionToolTipString = resources.GetString("fieldControlRowLastExcel.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlRowLastExcel.FieldEditToolTip");

            fieldControlRowLastExcel.XmlValue = "";
            fieldControlRowLastExcel.ParentControl = this;
            fieldControlRowLastExcel.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlRowLastExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowLastExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel.Name, fieldControlRowLastExcel);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowLastExcel, (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel);


            FieldCaptionToolTipString = resources.GetString("fieldControlIsAutoNIT.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlIsAutoNIT.FieldEditToolTip");

            fieldControlIsAutoNIT.XmlValue = "";
            fieldControlIsAutoNIT.ParentControl = this;
            fieldControlIsAutoNIT.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlIsAutoNIT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsAutoNIT.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT.Name, fieldControlIsAutoNIT);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsAutoNIT, (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT);


            FieldCaptionToolTipString = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlControlCode.FieldEditToolTip");

            fieldControlControlCode.XmlValue = "";
            fieldControlControlCode.ParentControl = this;
            fieldControlControlCode.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode.Name, fieldControlControlCode);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCode, (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode);


            FieldCaptionToolTipString = resources.GetString("fieldControlIsUseDataGraphOnly.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlIsUseDataGraphOnly.FieldEditToolTip");

            fieldControlIsUseDataGraphOnly.XmlValue = "";
            fieldControlIsUseDataGraphOnly.ParentControl = this;
            fieldControlIsUseDataGraphOnly.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlIsUseDataGraphOnly.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsUseDataGraphOnly.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly.Name, fieldControlIsUseDataGraphOnly);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsUseDataGraphOnly, (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly);


            FieldCaptionToolTipString = resources.GetString("fieldControlNextTablePart.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlNextTablePart.FieldEditToolTip");

            fieldControlNextTablePart.XmlValue = "";
            fieldControlNextTablePart.ParentControl = this;
            fieldControlNextTablePart.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlNextTablePart.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNextTablePart.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart.Name, fieldControlNextTablePart);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNextTablePart, (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart);


            FieldCaptionToolTipString = resources.GetString("fieldControlNITTableFor.FieldCaptionToolTip");
            FieldEditToolTipString = resources.GetString("fieldControlNITTableFor.FieldEditToolTip");

            fieldControlNITTableFor.XmlValue = "";
            fieldControlNITTableFor.ParentControl = this;
            fieldControlNITTableFor.ControlInit(
                   GUIManager,
                   Row,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor,
                   ReadOnly,
                   Manager,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor.AllowDBNull,
                   (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor.Caption,
                   toolTip1, FieldCaptionToolTipString,FieldEditToolTipString);

            fieldControlNITTableFor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNITTableFor.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor.Name, fieldControlNITTableFor);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNITTableFor, (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor);

            // The base collection init runs after every field is registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Any exception in the loop is swallowed and reported only as false. FieldControls.Clear
        /// is then skipped, so entries that were already disposed can remain in the dictionary.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts true and becomes false only when the loop or Clear throws.
            bool timeResult = true;
            // Everything from the enumeration to Clear shares this one try, so a failure at any
            // control stops the teardown of the controls after it.
            try
            {
                // Entries are visited in the dictionary's enumeration order, which need not match
                // the order in which ControlCollectionInit added them.
                foreach (System.Collections.DictionaryEntry Entry in FieldControls)
                {
                    // A direct cast: a value that is not a FieldControlBase throws
                    // InvalidCastException, which the catch below turns into a false result.
                    FieldControlBase fld = (FieldControlBase)Entry.Value;
                    // Only OnDataChanged is detached here. Handlers added in ControlCollectionInit
                    // for OnSetError are not removed by this loop.
                    fld.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Each control leaves the panel before it is disposed, so the panel holds no
                    // disposed children.
                    PRIVONEXRowPanelMain.Controls.Remove((System.Windows.Forms.Control)fld);
                    // Disposing each control here means it cannot be reused; ControlCollectionInit
                    // calls ControlInit on the fields held by this class, which still refer to
                    // these disposed instances.
                    fld.Dispose();
                }
                // Clearing happens after the loop because changing the dictionary during foreach
                // would break the enumeration. The loop itself removes items only from the panel's
                // Controls.
                FieldControls.Clear();
            }
            catch
            {
                // The exception is discarded with no logging, so the caller learns of the failure
                // only through the false result.
                timeResult = false;
            }

            // true means the loop and Clear both finished; false means one of them threw part-way.
            return timeResult;
        }

        /// <summary>
        /// Validation short-circuits through &amp;&amp;. Once one field fails, ValidateFieldValue
        /// is not called on any field after it, so only the first failing field in this order
        /// reports its error. Reordering these lines changes which field the user is pointed at.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Starts true, so a field is reached only while every earlier field has passed.
            bool isValid = true;
            // All fourteen controls appear here. A field added to the layout but not listed here
            // is never validated by this method.
            isValid = isValid && fieldControlSequence.ValidateFieldValue();
            // Example: if fieldControlName fails, isValid becomes false, and ValidateFieldValue is
            // never called for Note, IsActive or any later field in this list.
            isValid = isValid && fieldControlName.ValidateFieldValue();
            isValid = isValid && fieldControlNote.ValidateFieldValue();
            isValid = isValid && fieldControlIsActive.ValidateFieldValue();
            isValid = isValid && fieldControlDBCode.ValidateFieldValue();
            isValid = isValid && fieldControlHeaderExcel.ValidateFieldValue();
            isValid = isValid && fieldControlRowExcel.ValidateFieldValue();
            isValid = isValid && fieldControlHeaderLastExcel.ValidateFieldValue();
            isValid = isValid && fieldControlRowLastExcel.ValidateFieldValue();
            isValid = isValid && fieldControlIsAutoNIT.ValidateFieldValue();
            isValid = isValid && fieldControlControlCode.ValidateFieldValue();
            isValid = isValid && fieldControlIsUseDataGraphOnly.ValidateFieldValue();
            isValid = isValid && fieldControlNextTablePart.ValidateFieldValue();
            // The last of the fourteen checks. A new field control must be added to this list or
            // its value is not validated here.
            isValid = isValid && fieldControlNITTableFor.ValidateFieldValue();

            // This runs whether or not validation passed, and its result is ignored; the return
            // value depends on the fields alone.
            AfterControlCollectionValidate();

            // true only when all fourteen ValidateFieldValue calls returned true.
            return isValid;
        }

        /// <summary>
        /// Focus entering the panel announces this control as the active item. The event is not
        /// raised in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // Returning early keeps Rise_OnItemSelect from running while the control is hosted in
            // the designer.
            if (DesignMode) return;
            // The event argument marks this as an ObjectControl item and passes this control
            // itself.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// The base class receives the panel that holds all field controls.
        /// doControlCollectionClear removes children from this same panel.
        /// </summary>
        protected override Panel PanelMain
        {
            // Returns the field itself. It is null only before InitializeComponent has assigned
            // it.
            get { return PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// Unlike ControlCollectionInit, this does not cast Row to LORRANIA_REPORT_TABLE; it checks
        /// Row and each control for null, so it can run before a record is bound.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first, then the field controls are localized in the same
            // order as the layout.
            base.doLocalize(localizeParameters);

            // A fresh resource manager is built for each call. The same instance becomes the
            // InterfaceResourceSet of every field control, so all of them read one resource set.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl));

            // Row can be unset when localization runs from the constructor, before Init binds a
            // record. In that case no summary template is set.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
            // The null guards keep doLocalize usable if it is reached before InitializeComponent
            // has created the field controls.
            if (fieldControlSequence !=null)
            {
                // The resource set is assigned before Localize is called, so the field control
                // already holds it when it localizes itself.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlName !=null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlNote !=null)
            {
                fieldControlNote.InterfaceResourceSet = resources;
                fieldControlNote.Localize(localizeParameters);
            }
            if (fieldControlIsActive !=null)
            {
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }
            if (fieldControlDBCode !=null)
            {
                fieldControlDBCode.InterfaceResourceSet = resources;
                fieldControlDBCode.Localize(localizeParameters);
            }
            if (fieldControlHeaderExcel !=null)
            {
                fieldControlHeaderExcel.InterfaceResourceSet = resources;
                fieldControlHeaderExcel.Localize(localizeParameters);
            }
            if (fieldControlRowExcel !=null)
            {
                fieldControlRowExcel.InterfaceResourceSet = resources;
                fieldControlRowExcel.Localize(localizeParameters);
            }
            if (fieldControlHeaderLastExcel !=null)
            {
                fieldControlHeaderLastExcel.InterfaceResourceSet = resources;
                fieldControlHeaderLastExcel.Localize(localizeParameters);
            }
            if (fieldControlRowLastExcel !=null)
            {
                fieldControlRowLastExcel.InterfaceResourceSet = resources;
                fieldControlRowLastExcel.Localize(localizeParameters);
            }
            if (fieldControlIsAutoNIT !=null)
            {
                fieldControlIsAutoNIT.InterfaceResourceSet = resources;
                fieldControlIsAutoNIT.Localize(localizeParameters);
            }
            if (fieldControlControlCode !=null)
            {
                fieldControlControlCode.InterfaceResourceSet = resources;
                fieldControlControlCode.Localize(localizeParameters);
            }
            if (fieldControlIsUseDataGraphOnly !=null)
            {
                fieldControlIsUseDataGraphOnly.InterfaceResourceSet = resources;
                fieldControlIsUseDataGraphOnly.Localize(localizeParameters);
            }
            if (fieldControlNextTablePart !=null)
            {
                fieldControlNextTablePart.InterfaceResourceSet = resources;
                fieldControlNextTablePart.Localize(localizeParameters);
            }
            if (fieldControlNITTableFor !=null)
            {
                fieldControlNITTableFor.InterfaceResourceSet = resources;
                fieldControlNITTableFor.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing">true - освобождаются ресурсы</param>
        protected override void Dispose(bool disposing)
        {
            // components is created null and is not assigned in InitializeComponent, so it is
            // disposed only if something else creates it.
            if (disposing && (components != null))
            {
                // Disposing the container disposes the components it holds. The panel and field
                // controls belong to the Controls collections and are not released through this
                // container.
                components.Dispose();
            }
            // The base Dispose always runs, for both disposing and finalizer paths.
            base.Dispose(disposing);
        }

        #region Кода формы дизайнера
        /// <summary>
        /// Ten fields sit in a left column at x=20, stepping 50 px from y=20, so IsAutoNIT spans y
        /// 470 to 520. Four more sit in a right column at x=490, so it reaches x 940. Both exceed
        /// the 734x320 panel, which is why the panel has AutoScroll: fields past y=320 or x=734 are
        /// reached only by scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDBCode = new FieldControlString(this.GUIObjectManager);
            this.fieldControlHeaderExcel = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlRowExcel = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlHeaderLastExcel = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlRowLastExcel = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlIsAutoNIT = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlControlCode = new FieldControlString(this.GUIObjectManager);
            this.fieldControlIsUseDataGraphOnly = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlNextTablePart = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlNITTableFor = new FieldControlRow(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderLastExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowLastExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsAutoNIT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsUseDataGraphOnly);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNextTablePart);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNITTableFor);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.PRIVONEXRowPanelMain.TabIndex = 0;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //
            // fieldControlSequence
            //
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            //
            // fieldControlName
            //
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            //
            // fieldControlNote
            //
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            //
            // fieldControlIsActive
            //
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            //
            // fieldControlDBCode
            //
            this.fieldControlDBCode.AllowNull = true;
            this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGLINCyINCh0KPQkdCU");
            this.fieldControlDBCode.IsFieldReadOnly = false;
            this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDBCode.Name = "fieldControlDBCode";
            this.fieldControlDBCode.Row = null;
            this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDBCode.TabIndex = 1;
            this.fieldControlDBCode.Value = null;
            //
            // fieldControlHeaderExcel
            //
            this.fieldControlHeaderExcel.AllowNull = true;
            this.fieldControlHeaderExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQutC+0LvQvdC60LggRXhjZWw=");
            this.fieldControlHeaderExcel.IsFieldReadOnly = false;
            this.fieldControlHeaderExcel.Location = new System.Drawing.Point(20, 270);
            this.fieldControlHeaderExcel.Name = "fieldControlHeaderExcel";
            this.fieldControlHeaderExcel.Row = null;
            this.fieldControlHeaderExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderExcel.TabIndex = 1;
            this.fieldControlHeaderExcel.Value = null;
            //
            // fieldControlRowExcel
            //
            this.fieldControlRowExcel.AllowNull = true;
            this.fieldControlRowExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQvtC60LggRXhjZWw=");
            this.fieldControlRowExcel.IsFieldReadOnly = false;
            this.fieldControlRowExcel.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRowExcel.Name = "fieldControlRowExcel";
            this.fieldControlRowExcel.Row = null;
            this.fieldControlRowExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowExcel.TabIndex = 1;
            this.fieldControlRowExcel.Value = null;
            //
            // fieldControlHeaderLastExcel
            //
            this.fieldControlHeaderLastExcel.AllowNull = true;
            this.fieldControlHeaderLastExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0LrQvtC70L3QutC4IEV4Y2Vs");
            this.fieldControlHeaderLastExcel.IsFieldReadOnly = false;
            this.fieldControlHeaderLastExcel.Location = new System.Drawing.Point(20, 370);
            this.fieldControlHeaderLastExcel.Name = "fieldControlHeaderLastExcel";
            this.fieldControlHeaderLastExcel.Row = null;
            this.fieldControlHeaderLastExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderLastExcel.TabIndex = 1;
            this.fieldControlHeaderLastExcel.Value = null;
            //
            // fieldControlRowLastExcel
            //
            this.fieldControlRowLastExcel.AllowNull = true;
            this.fieldControlRowLastExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0YHRgtGA0L7QutC4IEV4Y2Vs");
            this.fieldControlRowLastExcel.IsFieldReadOnly = false;
            this.fieldControlRowLastExcel.Location = new System.Drawing.Point(20, 420);
            this.fieldControlRowLastExcel.Name = "fieldControlRowLastExcel";
            this.fieldControlRowLastExcel.Row = null;
            this.fieldControlRowLastExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowLastExcel.TabIndex = 1;
            this.fieldControlRowLastExcel.Value = null;
            //
            // fieldControlIsAutoNIT
            //
            this.fieldControlIsAutoNIT.AllowNull = true;
            this.fieldControlIsAutoNIT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60LjQuSDQvdCw0YDQsNGB0YLQsNGO0YnQuNC5INC40YLQvtCz");
            this.fieldControlIsAutoNIT.IsFieldReadOnly = false;
            this.fieldControlIsAutoNIT.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsAutoNIT.Name = "fieldControlIsAutoNIT";
            this.fieldControlIsAutoNIT.Row = null;
            this.fieldControlIsAutoNIT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAutoNIT.TabIndex = 1;
            this.fieldControlIsAutoNIT.Value = null;
            //
            // fieldControlControlCode
            //
            this.fieldControlControlCode.AllowNull = true;
            this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.Location = new System.Drawing.Point(490, 20);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Row = null;
            this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCode.TabIndex = 1;
            this.fieldControlControlCode.Value = null;
            //
            // fieldControlIsUseDataGraphOnly
            //
            this.fieldControlIsUseDataGraphOnly.AllowNull = true;
            this.fieldControlIsUseDataGraphOnly.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQtNC70Y8g0L7RgtGB0YfRkdGC0LAg0LrQvtC90YLRgNC+0LvQtdC5IC0g0YLQvtC70YzQutC+INGBINC00LDQvdC90YvQvNC4");
            this.fieldControlIsUseDataGraphOnly.IsFieldReadOnly = false;
            this.fieldControlIsUseDataGraphOnly.Location = new System.Drawing.Point(490, 70);
            this.fieldControlIsUseDataGraphOnly.Name = "fieldControlIsUseDataGraphOnly";
            this.fieldControlIsUseDataGraphOnly.Row = null;
            this.fieldControlIsUseDataGraphOnly.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsUseDataGraphOnly.TabIndex = 1;
            this.fieldControlIsUseDataGraphOnly.Value = null;
            //
            // fieldControlNextTablePart
            //
            this.fieldControlNextTablePart.AllowNull = true;
            this.fieldControlNextTablePart.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQsNGPINGH0LDRgdGC0Ywg0YLQsNCx0LvQuNGG0Ys=");
            this.fieldControlNextTablePart.IsFieldReadOnly = false;
            this.fieldControlNextTablePart.Location = new System.Drawing.Point(490, 120);
            this.fieldControlNextTablePart.Name = "fieldControlNextTablePart";
            this.fieldControlNextTablePart.Row = null;
            this.fieldControlNextTablePart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNextTablePart.TabIndex = 1;
            this.fieldControlNextTablePart.Value = null;
            //
            // fieldControlNITTableFor
            //
            this.fieldControlNITTableFor.AllowNull = true;
            this.fieldControlNITTableFor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGA0LDRgdGC0LDRjtGJ0LDRjyDRgtCw0LHQu9C40YbQsCDQtNC70Y8=");
            this.fieldControlNITTableFor.IsFieldReadOnly = false;
            this.fieldControlNITTableFor.Location = new System.Drawing.Point(490, 170);
            this.fieldControlNITTableFor.Name = "fieldControlNITTableFor";
            this.fieldControlNITTableFor.Row = null;
            this.fieldControlNITTableFor.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNITTableFor.TabIndex = 1;
            this.fieldControlNITTableFor.Value = null;
            //
            //LORRANIA_REPORT_TABLERowControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "LORRANIA_REPORT_TABLERowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        

        #region Custom Code

        /// <summary>
        /// Each hook below is an empty override. Code placed in one runs wherever the base class
        /// invokes that hook.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// While the body is empty, args is left as the caller passed it, so its Cancel value is
        /// unchanged.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// This is reached from AfterControlCollectionValidate, which runs after every validation
        /// pass, whether it passed or failed.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook. Code placed here after the form design step stays separate from
        /// InitializeComponent, which is regenerated by the designer.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {    
        }

        /// <summary>
        /// Empty hook, run wherever the base class calls it after buttons are set; with no body it
        /// has no effect on them.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook: adding code here extends delete handling without changing the generated
        /// members above.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {    
        }

        /// <summary>
        /// This and BeforeEdit_CustomCode below are both empty, so an edit uses only the base class
        /// behaviour.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {    
        }

        /// <summary>
        /// Действия, следующие за выбором строки
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Действия выполняемые перед редактированием
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
    }
}
