/*
 * Edits one PART business row in WinForms, using seventeen typed field editors on a single
 * scrolling panel and moving values between them and the row's FIELD_ properties. Init builds a
 * layout helper from the row's language and layout path before the base initialisation runs.
 * ControlCollectionInit sets up each editor from its business field, attaches its change and error
 * handlers and registers it in FieldControls under the field's Name. doControlCollectionClear
 * detaches those handlers and empties the map, so the next row starts without stale entries.
 * ControlCollectionSetValues pushes field objects into the editors, ControlCollectionChangeValues
 * writes the edited values back, and ControlCollectionValidate stops at the first editor that
 * rejects its value. doLocalize reapplies this type's resources to every editor and to the bound
 * row's summary template.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Визуальный компонент-строка PART
    /// </summary>
    public class PARTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Hosts every field control. doControlCollectionClear leaves the controls on this panel.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        /// <summary>
        /// Public so designer-generated code and outside code can reach individual field editors.
        /// Their life cycle is still owned by this control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        /// <summary>
        /// FieldControlEnum editor bound to FIELD_PartType. ManualRegister, AddBehaivor,
        /// IsJournalChange and IsObjectName use the same control class, which makes five enum
        /// editors on the panel.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPartType;
        /// <summary>
        /// Caption and Name are two separate FieldControlString editors. GetFieldControl tells them
        /// apart only by the exact strings "Caption" and "Name".
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        /// <summary>
        /// The only FieldControlMemo on the panel, bound to FIELD_the_Comment. Its lookup key and
        /// its resource keys keep the lowercase the_ part exactly as written.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlthe_Comment;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlManualRegister;
        /// <summary>
        /// First of four FieldControlRow editors for the action fields. ChooseView uses the same
        /// class as well, which makes five Row editors in total.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOnCreateAction;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOnSaveAction;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOnRunAction;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOnDeleteAction;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAddBehaivor;
        /// <summary>
        /// FieldControlDocument editor for FIELD_ExtenderObject. Journal is the only other field
        /// that uses this control class.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlExtenderObject;
        /// <summary>
        /// Bound to FIELD_shablonBrief. Its tooltip resource keys begin with
        /// "fieldControlshablonBrief", so the lowercase first letter matters in every lookup.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlshablonBrief;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsJournalChange;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlChooseView;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsObjectName;
        /// <summary>
        /// Last editor in every per-field sequence, so it is bound, written back, validated and
        /// localized after all the others.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournal;

        /// <summary>
        /// Конструктор для визуального контроля
        /// </summary>
        public PARTRowControl() : this(null) { }

        #region Prefix

        /// <summary>
        /// Empty by default. setPropertiesPrefix replaces it without validation, so null is
        /// accepted.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        #endregion Prefix

        /// <summary>
        /// Designer container; stays null unless components are added in the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        public PARTRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // base(manager) has already completed here, so the field editors are created with the
            // manager the base now holds. This call also runs before localization, so doLocalize
            // finds non-null controls instead of skipping them.
            InitializeComponent();
            // The parameterless constructor passes a null manager for the designer. Localization
            // is then skipped, because this.Row and the resources the field controls use are not
            // ready there. At runtime the panel is localized once here, to the current UI culture,
            // before Init binds a row.
            if (!DesignMode && manager != null)
            {
                // The culture is read from Application.CurrentCulture when the control is
                // constructed. A later culture change reaches this panel only through another
                // Localize call.
                LocalizeParameters lp = new LocalizeParameters(Application.CurrentCulture, false, true, false);
                // InitializeComponent has run and Init has not. doLocalize therefore localizes the
                // field editors but leaves SummaryTemplate alone, because no row is bound yet.
                Localize(lp);
            }
        }

        ///<inheritdoc/>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // propertiesFileName and propertiesFullFileName both read layoutHelper_, so the helper
            // is built and stored before base.Init runs. Language and layout path come from the
            // edited row when there is one. For a new entry (rowToEdit null) they come from the
            // parent collection's document instead. If both rowToEdit and parentRowCollection are
            // null, this line throws before anything is initialised.
            BELLERIA.BLL.Common.LayoutHelper lh = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PART", "", (rowToEdit == null ? parentRowCollection.Document.Language : rowToEdit.Language), (rowToEdit == null ? parentRowCollection.Document.Manager.SessionInfo.PathLayouts : rowToEdit.Manager.SessionInfo.PathLayouts));
            // Example: editing an existing row takes rowToEdit.Language and
            // rowToEdit.Manager.SessionInfo.PathLayouts. Adding a row with rowToEdit null takes
            // the same two values from parentRowCollection.Document instead. The layout type
            // RowControl and the name "PART" are constants, so only the language and the path vary
            // between instances.
            layoutHelper_ = lh;
            // Runs after layoutHelper_ is set. Anything the base reads from the properties file
            // names depends on that order.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix as given, with no trimming or null check.
        /// </summary>
        public void setPropertiesPrefix(string prefix) { prop_extra_prefix = prefix; }

        /// <summary>
        /// Only valid after Init, because layoutHelper_ is assigned there.
        /// </summary>
        protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }

        /// <summary>
        /// Same precondition as propertiesFileName: Init must have run.
        /// </summary>
        protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }


        /// <summary>
        /// Привязывает визуальные элементы к данным
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be a PART. The as-cast gives null for any other row type, and the first
            // member access then throws NullReferenceException. Each control gets the field object
            // plus the current DocumentTypeMode and DocumentStructName, so those two properties
            // must be set before values are pushed.
            this.fieldControlSequence.FieldValue = (Row as PART).FIELD_Sequence;
            // DocumentTypeMode and DocumentStructName are copied from this control into each
            // editor on every call. A change to either property on this control reaches the
            // editors only at the next ControlCollectionSetValues.
            this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
            // Each later block repeats the same three assignments for one field, in the order the
            // fields are declared. A row of any type other than PART has already failed at the
            // first block.
            this.fieldControlPartType.FieldValue = (Row as PART).FIELD_PartType;
            this.fieldControlPartType.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlPartType.DocumentStructName = this.DocumentStructName;
            this.fieldControlCaption.FieldValue = (Row as PART).FIELD_Caption;
            this.fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCaption.DocumentStructName = this.DocumentStructName;
            this.fieldControlName.FieldValue = (Row as PART).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlName.DocumentStructName = this.DocumentStructName;
            this.fieldControlthe_Comment.FieldValue = (Row as PART).FIELD_the_Comment;
            this.fieldControlthe_Comment.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlthe_Comment.DocumentStructName = this.DocumentStructName;
            this.fieldControlManualRegister.FieldValue = (Row as PART).FIELD_ManualRegister;
            this.fieldControlManualRegister.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlManualRegister.DocumentStructName = this.DocumentStructName;
            // The four action fields and ChooseView hand their field objects to FieldControlRow
            // editors. The cast to PART is repeated for every field and gives the same row each
            // time.
            this.fieldControlOnCreateAction.FieldValue = (Row as PART).FIELD_OnCreateAction;
            this.fieldControlOnCreateAction.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlOnCreateAction.DocumentStructName = this.DocumentStructName;
            this.fieldControlOnSaveAction.FieldValue = (Row as PART).FIELD_OnSaveAction;
            this.fieldControlOnSaveAction.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlOnSaveAction.DocumentStructName = this.DocumentStructName;
            this.fieldControlOnRunAction.FieldValue = (Row as PART).FIELD_OnRunAction;
            this.fieldControlOnRunAction.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlOnRunAction.DocumentStructName = this.DocumentStructName;
            this.fieldControlOnDeleteAction.FieldValue = (Row as PART).FIELD_OnDeleteAction;
            this.fieldControlOnDeleteAction.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlOnDeleteAction.DocumentStructName = this.DocumentStructName;
            this.fieldControlAddBehaivor.FieldValue = (Row as PART).FIELD_AddBehaivor;
            this.fieldControlAddBehaivor.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAddBehaivor.DocumentStructName = this.DocumentStructName;
            // ExtenderObject and Journal go to FieldControlDocument editors. They are set up
            // exactly like the other control classes: field object first, then the two document
            // properties.
            this.fieldControlExtenderObject.FieldValue = (Row as PART).FIELD_ExtenderObject;
            this.fieldControlExtenderObject.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlExtenderObject.DocumentStructName = this.DocumentStructName;
            this.fieldControlshablonBrief.FieldValue = (Row as PART).FIELD_shablonBrief;
            this.fieldControlshablonBrief.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlshablonBrief.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsJournalChange.FieldValue = (Row as PART).FIELD_IsJournalChange;
            this.fieldControlIsJournalChange.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsJournalChange.DocumentStructName = this.DocumentStructName;
            this.fieldControlChooseView.FieldValue = (Row as PART).FIELD_ChooseView;
            this.fieldControlChooseView.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlChooseView.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsObjectName.FieldValue = (Row as PART).FIELD_IsObjectName;
            this.fieldControlIsObjectName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsObjectName.DocumentStructName = this.DocumentStructName;
            // Journal is set last. When the base call below runs, all seventeen editors hold field
            // objects from this row.
            this.fieldControlJournal.FieldValue = (Row as PART).FIELD_Journal;
            this.fieldControlJournal.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlJournal.DocumentStructName = this.DocumentStructName;

            // The base is called last so it works on controls that already hold this row's field
            // values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Получает ссылку на контрол поля по имени поля
        /// </summary>
        /// <param name="fieldName">Имя свойства-поля БО</param>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is exact and case-sensitive on the property name without FIELD_. An unknown
            // name returns null rather than throwing, so callers must check the result.
            BELLERIA.GUI.Win.Fields.IFieldControl FC = null;
            // A null fieldName matches no case label in a C# string switch, so it falls through to
            // the null return. The lookup reads the control fields directly rather than
            // FieldControls. It therefore answers even before ControlCollectionInit has run, or
            // after doControlCollectionClear has emptied that map.
            switch (fieldName)
            {
                // Example: GetFieldControl("Sequence") returns fieldControlSequence, while
                // "sequence" or "FIELD_Sequence" returns null.
                case "Sequence":
                    FC = this.fieldControlSequence;
                    break;
                case "PartType":
                    FC = this.fieldControlPartType;
                    break;
                case "Caption":
                    FC = this.fieldControlCaption;
                    break;
                case "Name":
                    FC = this.fieldControlName;
                    break;
                // The key keeps the lowercase the_ part: "the_Comment" matches, while "Comment" or
                // "The_Comment" does not.
                case "the_Comment":
                    FC = this.fieldControlthe_Comment;
                    break;
                case "ManualRegister":
                    FC = this.fieldControlManualRegister;
                    break;
                case "OnCreateAction":
                    FC = this.fieldControlOnCreateAction;
                    break;
                case "OnSaveAction":
                    FC = this.fieldControlOnSaveAction;
                    break;
                case "OnRunAction":
                    FC = this.fieldControlOnRunAction;
                    break;
                case "OnDeleteAction":
                    FC = this.fieldControlOnDeleteAction;
                    break;
                // The label must be spelled exactly "AddBehaivor". Any other spelling of the name
                // returns null.
                case "AddBehaivor":
                    FC = this.fieldControlAddBehaivor;
                    break;
                case "ExtenderObject":
                    FC = this.fieldControlExtenderObject;
                    break;
                // Lowercase first letter here too, so "ShablonBrief" does not match.
                case "shablonBrief":
                    FC = this.fieldControlshablonBrief;
                    break;
                case "IsJournalChange":
                    FC = this.fieldControlIsJournalChange;
                    break;
                case "ChooseView":
                    FC = this.fieldControlChooseView;
                    break;
                case "IsObjectName":
                    FC = this.fieldControlIsObjectName;
                    break;
                case "Journal":
                    FC = this.fieldControlJournal;
                    break;
            }
            // Only the seventeen labels above give a control. Every other input, including the
            // empty string, leaves FC at its initial null.
            return FC;
        }

        /// <summary>
        /// Вносит изменения в бизнес-объект по данным из визуальных элементов, не обновляя биндинги
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control writes its current value into the matching field of the given row, in
            // form order. A field that depends on another is therefore written after it. The base
            // runs last, after all fields are updated.
            this.fieldControlSequence.ChangeField((Row as PART).FIELD_Sequence, Row);
            // Example of why order matters: PartType is written right after Sequence and before
            // Caption. Anything that reacts to the Caption write therefore already finds the new
            // PartType in the row.
            this.fieldControlPartType.ChangeField((Row as PART).FIELD_PartType, Row);
            this.fieldControlCaption.ChangeField((Row as PART).FIELD_Caption, Row);
            this.fieldControlName.ChangeField((Row as PART).FIELD_Name, Row);
            this.fieldControlthe_Comment.ChangeField((Row as PART).FIELD_the_Comment, Row);
            this.fieldControlManualRegister.ChangeField((Row as PART).FIELD_ManualRegister, Row);
            // The four action fields are written one after another, OnCreateAction through
            // OnDeleteAction, each through its FieldControlRow editor.
            this.fieldControlOnCreateAction.ChangeField((Row as PART).FIELD_OnCreateAction, Row);
            this.fieldControlOnSaveAction.ChangeField((Row as PART).FIELD_OnSaveAction, Row);
            this.fieldControlOnRunAction.ChangeField((Row as PART).FIELD_OnRunAction, Row);
            this.fieldControlOnDeleteAction.ChangeField((Row as PART).FIELD_OnDeleteAction, Row);
            this.fieldControlAddBehaivor.ChangeField((Row as PART).FIELD_AddBehaivor, Row);
            this.fieldControlExtenderObject.ChangeField((Row as PART).FIELD_ExtenderObject, Row);
            this.fieldControlshablonBrief.ChangeField((Row as PART).FIELD_shablonBrief, Row);
            this.fieldControlIsJournalChange.ChangeField((Row as PART).FIELD_IsJournalChange, Row);
            this.fieldControlChooseView.ChangeField((Row as PART).FIELD_ChooseView, Row);
            this.fieldControlIsObjectName.ChangeField((Row as PART).FIELD_IsObjectName, Row);
            // Journal is written last. Each ChangeField call gets both the field and the row it
            // belongs to.
            this.fieldControlJournal.ChangeField((Row as PART).FIELD_Journal, Row);

            // The base step follows the field writes so it sees the row with every edited value
            // applied.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Reads the bound row through both Row and this.Row. Both refer to the row set up by Init,
        /// so this method needs a PART row to be bound already. Each of the seventeen editors goes
        /// through the same steps: tooltip lookup, XmlValue reset, parent link, ControlInit,
        /// handler wiring, registration in FieldControls and an optional document subscription.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are read from this type's resources under
            // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip". Renaming a
            // control field breaks the lookup silently, returning null rather than throwing.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTRowControl));
            // Both strings are overwritten by GetString before their first use in every block. An
            // absent resource key leaves null in them, not the empty string.
            String strFieldCaptionToolTip = String.Empty;
            String strFieldEditToolTip = String.Empty;

            // Example: for fieldControlSequence the keys read are
            // "fieldControlSequence.FieldCaptionToolTip" and
            // "fieldControlSequence.FieldEditToolTip".
            strFieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // XmlValue is reset before ControlInit, so a control reused after a previous row
            // starts without leftover XML state.
            this.fieldControlSequence.XmlValue = "";
            // ParentControl is assigned before ControlInit, so it is already set during that call.
            this.fieldControlSequence.ParentControl = this;
            // Nullability and caption come from the business field, not from the designer.
            // AllowNull = true set in InitializeComponent only holds until this call. A null
            // ToolTip resource string is passed through unchanged.
            this.fieldControlSequence.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_Sequence, ReadOnly, Manager, (this.Row as PART).FIELD_Sequence.AllowDBNull, (this.Row as PART).FIELD_Sequence.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            // ctl_OnDataChanged is the handler that doControlCollectionClear removes. Subscribing
            // a different delegate target here would leave it attached after clear.
            this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            // Both handlers are attached only after ControlInit. Any OnDataChanged or OnSetError
            // an editor raises while ControlInit loads its field therefore never reaches
            // ctl_OnDataChanged or fieldControl_OnSetError.
            this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name. That is the same key GetFieldControl
            // callers pass in, which is the property name without the FIELD_ prefix.
            // ControlCollectionInit therefore expects an empty FieldControls, as left by
            // doControlCollectionClear.
            this.FieldControls.Add((this.Row as PART).FIELD_Sequence.Name, fieldControlSequence);
            // documentControl_ can be null when the panel is used outside a document editor. The
            // field is then edited without document-level subscription.
            if (this.documentControl_ != null)
            {
                // The document subscription is made last in each block, after the editor is
                // registered in FieldControls. It receives the row, the editor and its field
                // together.
                this.documentControl_.SubScribe_Field(Row, this.fieldControlSequence, (this.Row as PART).FIELD_Sequence);
            }

            // The PartType block repeats the Sequence steps. Only the control, its resource key
            // prefix and the FIELD_ property change.
            strFieldCaptionToolTip = resources.GetString("fieldControlPartType.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlPartType.FieldEditToolTip");
            this.fieldControlPartType.XmlValue = "";
            this.fieldControlPartType.ParentControl = this;
            // The same ReadOnly value from Init goes to every editor. Nullability and caption are
            // read fresh from FIELD_PartType on each call.
            this.fieldControlPartType.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_PartType, ReadOnly, Manager, (this.Row as PART).FIELD_PartType.AllowDBNull, (this.Row as PART).FIELD_PartType.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlPartType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPartType.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_PartType.Name, fieldControlPartType);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlPartType, (this.Row as PART).FIELD_PartType);
            }

            // Caption block. The editor's caption argument is FIELD_Caption.Caption, the business
            // field's own Caption property, not the value the field stores.
            strFieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
            this.fieldControlCaption.XmlValue = "";
            this.fieldControlCaption.ParentControl = this;
            this.fieldControlCaption.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_Caption, ReadOnly, Manager, (this.Row as PART).FIELD_Caption.AllowDBNull, (this.Row as PART).FIELD_Caption.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCaption.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_Caption.Name, fieldControlCaption);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlCaption, (this.Row as PART).FIELD_Caption);
            }

            // Name block. Its FieldControls key is FIELD_Name.Name, the Name property of the
            // business field object.
            strFieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            this.fieldControlName.XmlValue = "";
            this.fieldControlName.ParentControl = this;
            this.fieldControlName.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_Name, ReadOnly, Manager, (this.Row as PART).FIELD_Name.AllowDBNull, (this.Row as PART).FIELD_Name.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_Name.Name, fieldControlName);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlName, (this.Row as PART).FIELD_Name);
            }

            // the_Comment block, the only memo editor. Its resource keys include the lowercase
            // the_ part of the control name.
            strFieldCaptionToolTip = resources.GetString("fieldControlthe_Comment.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlthe_Comment.FieldEditToolTip");
            this.fieldControlthe_Comment.XmlValue = "";
            this.fieldControlthe_Comment.ParentControl = this;
            this.fieldControlthe_Comment.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_the_Comment, ReadOnly, Manager, (this.Row as PART).FIELD_the_Comment.AllowDBNull, (this.Row as PART).FIELD_the_Comment.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlthe_Comment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlthe_Comment.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_the_Comment.Name, fieldControlthe_Comment);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlthe_Comment, (this.Row as PART).FIELD_the_Comment);
            }

            // ManualRegister block, an enum editor set up exactly like the string editors above
            // it.
            strFieldCaptionToolTip = resources.GetString("fieldControlManualRegister.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlManualRegister.FieldEditToolTip");
            this.fieldControlManualRegister.XmlValue = "";
            this.fieldControlManualRegister.ParentControl = this;
            this.fieldControlManualRegister.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_ManualRegister, ReadOnly, Manager, (this.Row as PART).FIELD_ManualRegister.AllowDBNull, (this.Row as PART).FIELD_ManualRegister.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlManualRegister.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlManualRegister.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_ManualRegister.Name, fieldControlManualRegister);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlManualRegister, (this.Row as PART).FIELD_ManualRegister);
            }

            // First of four consecutive action-field blocks, each preparing one FieldControlRow
            // editor with its own resource keys.
            strFieldCaptionToolTip = resources.GetString("fieldControlOnCreateAction.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlOnCreateAction.FieldEditToolTip");
            this.fieldControlOnCreateAction.XmlValue = "";
            this.fieldControlOnCreateAction.ParentControl = this;
            this.fieldControlOnCreateAction.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_OnCreateAction, ReadOnly, Manager, (this.Row as PART).FIELD_OnCreateAction.AllowDBNull, (this.Row as PART).FIELD_OnCreateAction.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlOnCreateAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlOnCreateAction.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_OnCreateAction.Name, fieldControlOnCreateAction);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlOnCreateAction, (this.Row as PART).FIELD_OnCreateAction);
            }

            // OnSaveAction block, identical in shape to the OnCreateAction block apart from the
            // control and the field.
            strFieldCaptionToolTip = resources.GetString("fieldControlOnSaveAction.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlOnSaveAction.FieldEditToolTip");
            this.fieldControlOnSaveAction.XmlValue = "";
            this.fieldControlOnSaveAction.ParentControl = this;
            this.fieldControlOnSaveAction.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_OnSaveAction, ReadOnly, Manager, (this.Row as PART).FIELD_OnSaveAction.AllowDBNull, (this.Row as PART).FIELD_OnSaveAction.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlOnSaveAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlOnSaveAction.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_OnSaveAction.Name, fieldControlOnSaveAction);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlOnSaveAction, (this.Row as PART).FIELD_OnSaveAction);
            }

            // OnRunAction block. The same toolTip1 instance is handed to every editor, so all
            // tooltips on the panel share one ToolTip component.
            strFieldCaptionToolTip = resources.GetString("fieldControlOnRunAction.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlOnRunAction.FieldEditToolTip");
            this.fieldControlOnRunAction.XmlValue = "";
            this.fieldControlOnRunAction.ParentControl = this;
            this.fieldControlOnRunAction.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_OnRunAction, ReadOnly, Manager, (this.Row as PART).FIELD_OnRunAction.AllowDBNull, (this.Row as PART).FIELD_OnRunAction.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlOnRunAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlOnRunAction.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_OnRunAction.Name, fieldControlOnRunAction);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlOnRunAction, (this.Row as PART).FIELD_OnRunAction);
            }

            // OnDeleteAction block, the last of the four action editors.
            strFieldCaptionToolTip = resources.GetString("fieldControlOnDeleteAction.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlOnDeleteAction.FieldEditToolTip");
            this.fieldControlOnDeleteAction.XmlValue = "";
            this.fieldControlOnDeleteAction.ParentControl = this;
            this.fieldControlOnDeleteAction.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_OnDeleteAction, ReadOnly, Manager, (this.Row as PART).FIELD_OnDeleteAction.AllowDBNull, (this.Row as PART).FIELD_OnDeleteAction.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlOnDeleteAction.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlOnDeleteAction.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_OnDeleteAction.Name, fieldControlOnDeleteAction);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlOnDeleteAction, (this.Row as PART).FIELD_OnDeleteAction);
            }

            // AddBehaivor block. Its resource keys use the control name fieldControlAddBehaivor
            // exactly as spelled.
            strFieldCaptionToolTip = resources.GetString("fieldControlAddBehaivor.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlAddBehaivor.FieldEditToolTip");
            this.fieldControlAddBehaivor.XmlValue = "";
            this.fieldControlAddBehaivor.ParentControl = this;
            this.fieldControlAddBehaivor.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_AddBehaivor, ReadOnly, Manager, (this.Row as PART).FIELD_AddBehaivor.AllowDBNull, (this.Row as PART).FIELD_AddBehaivor.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlAddBehaivor.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAddBehaivor.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_AddBehaivor.Name, fieldControlAddBehaivor);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlAddBehaivor, (this.Row as PART).FIELD_AddBehaivor);
            }

            // ExtenderObject block, the first of the two FieldControlDocument editors.
            strFieldCaptionToolTip = resources.GetString("fieldControlExtenderObject.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlExtenderObject.FieldEditToolTip");
            this.fieldControlExtenderObject.XmlValue = "";
            this.fieldControlExtenderObject.ParentControl = this;
            this.fieldControlExtenderObject.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_ExtenderObject, ReadOnly, Manager, (this.Row as PART).FIELD_ExtenderObject.AllowDBNull, (this.Row as PART).FIELD_ExtenderObject.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlExtenderObject.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlExtenderObject.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_ExtenderObject.Name, fieldControlExtenderObject);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlExtenderObject, (this.Row as PART).FIELD_ExtenderObject);
            }

            // shablonBrief block. A missing tooltip key here yields null without any error, like
            // every other lookup in this method.
            strFieldCaptionToolTip = resources.GetString("fieldControlshablonBrief.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlshablonBrief.FieldEditToolTip");
            this.fieldControlshablonBrief.XmlValue = "";
            this.fieldControlshablonBrief.ParentControl = this;
            this.fieldControlshablonBrief.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_shablonBrief, ReadOnly, Manager, (this.Row as PART).FIELD_shablonBrief.AllowDBNull, (this.Row as PART).FIELD_shablonBrief.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlshablonBrief.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlshablonBrief.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_shablonBrief.Name, fieldControlshablonBrief);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlshablonBrief, (this.Row as PART).FIELD_shablonBrief);
            }

            // IsJournalChange block, another enum editor.
            strFieldCaptionToolTip = resources.GetString("fieldControlIsJournalChange.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlIsJournalChange.FieldEditToolTip");
            this.fieldControlIsJournalChange.XmlValue = "";
            this.fieldControlIsJournalChange.ParentControl = this;
            this.fieldControlIsJournalChange.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_IsJournalChange, ReadOnly, Manager, (this.Row as PART).FIELD_IsJournalChange.AllowDBNull, (this.Row as PART).FIELD_IsJournalChange.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlIsJournalChange.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsJournalChange.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_IsJournalChange.Name, fieldControlIsJournalChange);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlIsJournalChange, (this.Row as PART).FIELD_IsJournalChange);
            }

            // ChooseView block, the fifth FieldControlRow editor.
            strFieldCaptionToolTip = resources.GetString("fieldControlChooseView.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlChooseView.FieldEditToolTip");
            this.fieldControlChooseView.XmlValue = "";
            this.fieldControlChooseView.ParentControl = this;
            this.fieldControlChooseView.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_ChooseView, ReadOnly, Manager, (this.Row as PART).FIELD_ChooseView.AllowDBNull, (this.Row as PART).FIELD_ChooseView.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlChooseView.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlChooseView.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_ChooseView.Name, fieldControlChooseView);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlChooseView, (this.Row as PART).FIELD_ChooseView);
            }

            // IsObjectName block, the last enum editor.
            strFieldCaptionToolTip = resources.GetString("fieldControlIsObjectName.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlIsObjectName.FieldEditToolTip");
            this.fieldControlIsObjectName.XmlValue = "";
            this.fieldControlIsObjectName.ParentControl = this;
            this.fieldControlIsObjectName.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_IsObjectName, ReadOnly, Manager, (this.Row as PART).FIELD_IsObjectName.AllowDBNull, (this.Row as PART).FIELD_IsObjectName.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlIsObjectName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsObjectName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_IsObjectName.Name, fieldControlIsObjectName);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlIsObjectName, (this.Row as PART).FIELD_IsObjectName);
            }

            // Journal block, the last one. If FieldControls was empty when this method began, it
            // now holds seventeen entries.
            strFieldCaptionToolTip = resources.GetString("fieldControlJournal.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlJournal.FieldEditToolTip");
            this.fieldControlJournal.XmlValue = "";
            this.fieldControlJournal.ParentControl = this;
            this.fieldControlJournal.ControlInit(GUIManager, Row, (this.Row as PART).FIELD_Journal, ReadOnly, Manager, (this.Row as PART).FIELD_Journal.AllowDBNull, (this.Row as PART).FIELD_Journal.Caption, toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlJournal.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlJournal.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as PART).FIELD_Journal.Name, fieldControlJournal);
            if (this.documentControl_ != null)
            {
                this.documentControl_.SubScribe_Field(Row, this.fieldControlJournal, (this.Row as PART).FIELD_Journal);
            }

            // The base initialisation runs after all field controls are registered, so it sees the
            // complete FieldControls set.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true only when every registered editor was unsubscribed and FieldControls was
        /// emptied, and false otherwise. The catch-all block means no exception leaves this method.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts as true and changes only in the catch block.
            bool result = true;
            try
            {
                // Every registered control is unsubscribed from ctl_OnDataChanged and
                // fieldControl_OnSetError; the controls stay on the panel. This lets a later
                // ControlCollectionInit rebuild the set without stale handlers firing into this
                // control.
                foreach (DictionaryEntry en in FieldControls)
                {
                    // Each entry is cast to FieldControlBase. An entry of any other type throws
                    // InvalidCastException, which the catch turns into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)en.Value;
                    // A newly built delegate can remove the handler because delegate equality
                    // compares the target and the method. It therefore matches the handler
                    // attached in ControlCollectionInit for this same instance.
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    fc.OnSetError -= new EventHandler(this.fieldControl_OnSetError);
                }
                // Clear runs only if every control was released. Without it, the next
                // ControlCollectionInit would add the same field names again.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop and reports false. Controls already processed stay
                // unsubscribed, while the rest and the FieldControls entries remain.
                result = false;
            }
            // An empty FieldControls gives true with no work done, so a clear before the first
            // ControlCollectionInit succeeds.
            return result;
        }

        /// <summary>
        /// Returns true only when all seventeen editors accept their values. Validation order
        /// follows the declaration order of the control fields.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // result starts as true, so the first editor's ValidateFieldValue is always called.
            bool result = true;
            // Validation short-circuits through &&. After the first failing field, the later
            // fields are not validated, so only the first error is shown. Reordering these lines
            // changes which field reports first.
            result = result && this.fieldControlSequence.ValidateFieldValue();
            result = result && this.fieldControlPartType.ValidateFieldValue();
            // Example: if Sequence and PartType pass but Caption fails, result turns false at this
            // step. The remaining fourteen editors, Name through Journal, are then never asked to
            // validate.
            result = result && this.fieldControlCaption.ValidateFieldValue();
            result = result && this.fieldControlName.ValidateFieldValue();
            result = result && this.fieldControlthe_Comment.ValidateFieldValue();
            result = result && this.fieldControlManualRegister.ValidateFieldValue();
            result = result && this.fieldControlOnCreateAction.ValidateFieldValue();
            result = result && this.fieldControlOnSaveAction.ValidateFieldValue();
            result = result && this.fieldControlOnRunAction.ValidateFieldValue();
            result = result && this.fieldControlOnDeleteAction.ValidateFieldValue();
            result = result && this.fieldControlAddBehaivor.ValidateFieldValue();
            result = result && this.fieldControlExtenderObject.ValidateFieldValue();
            result = result && this.fieldControlshablonBrief.ValidateFieldValue();
            result = result && this.fieldControlIsJournalChange.ValidateFieldValue();
            result = result && this.fieldControlChooseView.ValidateFieldValue();
            result = result && this.fieldControlIsObjectName.ValidateFieldValue();
            // Journal is validated only if all sixteen earlier editors passed.
            result = result && this.fieldControlJournal.ValidateFieldValue();
            // The after-validate hook runs whether or not validation passed. It cannot change the
            // returned result.
            this.AfterControlCollectionValidate();
            // The value returned is the chain's result alone, unaffected by the hook call above
            // it.
            return result;
        }

        /// <summary>
        /// Attached to the main panel's Enter event in InitializeComponent. It is the only place in
        /// this class that raises the item-select notification.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // The designer raises Enter too. No selection is raised there, because there are no
            // subscribers or manager.
            if (DesignMode)
                return;
            // Entering the main panel, or any field inside it, reports this row control as the
            // active item to subscribers.
            ActiveItemArgument aia = new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this);
            // The argument is typed as IRowControl and carries this instance. Listeners receive
            // the row control itself, not the panel or the field editor that took focus.
            Rise_OnItemSelect(aia);
        }

        #region IControlLocalizator implementation

        /// <summary>
        /// The base reaches the field container only through this property.
        /// InitializeComponent puts the field controls on this same panel.
        /// </summary>
        protected override Panel PanelMain { get { return this.OBJECTTYPERowPanelMain; } }

        /// <summary>
        /// Called through the base for each localization request, including the one from the
        /// constructor. It handles this type's resources after the base has handled its own.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first, then this class re-applies the per-field resources.
            // Reversing the order would let base text overwrite field captions and tooltips.
            base.doLocalize(localizeParameters);
            // A fresh resource manager is created on each call, so lookups follow the culture
            // carried by the current call rather than one cached earlier.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTRowControl));

            // Row is still null when doLocalize is called from the constructor, so the guard is
            // required. Once a row is bound, each localization overwrites its SummaryTemplate with
            // the resource text for the current culture. Any template set on the row elsewhere is
            // replaced. A missing "SummaryTemplate" key yields null here, because
            // ResourceManager.GetString returns null for an absent key.
            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each control is null-checked because doLocalize can run through the base at times
            // when InitializeComponent has not created the controls.
            if (this.fieldControlSequence != null)
            {
                // The resource set is assigned before Localize, so the editor already holds this
                // type's resources when its own Localize runs.
                this.fieldControlSequence.InterfaceResourceSet = resources;
                // The same LocalizeParameters object reaches every editor, so all of them localize
                // with one culture and one set of flags.
                this.fieldControlSequence.Localize(localizeParameters);
            }
            // Each later block repeats the null check, the resource assignment and the Localize
            // call for one editor, in declaration order.
            if (this.fieldControlPartType != null)
            {
                this.fieldControlPartType.InterfaceResourceSet = resources;
                this.fieldControlPartType.Localize(localizeParameters);
            }
            if (this.fieldControlCaption != null)
            {
                this.fieldControlCaption.InterfaceResourceSet = resources;
                this.fieldControlCaption.Localize(localizeParameters);
            }
            if (this.fieldControlName != null)
            {
                this.fieldControlName.InterfaceResourceSet = resources;
                this.fieldControlName.Localize(localizeParameters);
            }
            if (this.fieldControlthe_Comment != null)
            {
                this.fieldControlthe_Comment.InterfaceResourceSet = resources;
                this.fieldControlthe_Comment.Localize(localizeParameters);
            }
            if (this.fieldControlManualRegister != null)
            {
                this.fieldControlManualRegister.InterfaceResourceSet = resources;
                this.fieldControlManualRegister.Localize(localizeParameters);
            }
            // The four action editors and, further down, ChooseView are localized the same way as
            // the scalar editors.
            if (this.fieldControlOnCreateAction != null)
            {
                this.fieldControlOnCreateAction.InterfaceResourceSet = resources;
                this.fieldControlOnCreateAction.Localize(localizeParameters);
            }
            if (this.fieldControlOnSaveAction != null)
            {
                this.fieldControlOnSaveAction.InterfaceResourceSet = resources;
                this.fieldControlOnSaveAction.Localize(localizeParameters);
            }
            if (this.fieldControlOnRunAction != null)
            {
                this.fieldControlOnRunAction.InterfaceResourceSet = resources;
                this.fieldControlOnRunAction.Localize(localizeParameters);
            }
            if (this.fieldControlOnDeleteAction != null)
            {
                this.fieldControlOnDeleteAction.InterfaceResourceSet = resources;
                this.fieldControlOnDeleteAction.Localize(localizeParameters);
            }
            if (this.fieldControlAddBehaivor != null)
            {
                this.fieldControlAddBehaivor.InterfaceResourceSet = resources;
                this.fieldControlAddBehaivor.Localize(localizeParameters);
            }
            // ExtenderObject and Journal, the two document editors, receive the same resource set
            // as all the others.
            if (this.fieldControlExtenderObject != null)
            {
                this.fieldControlExtenderObject.InterfaceResourceSet = resources;
                this.fieldControlExtenderObject.Localize(localizeParameters);
            }
            if (this.fieldControlshablonBrief != null)
            {
                this.fieldControlshablonBrief.InterfaceResourceSet = resources;
                this.fieldControlshablonBrief.Localize(localizeParameters);
            }
            if (this.fieldControlIsJournalChange != null)
            {
                this.fieldControlIsJournalChange.InterfaceResourceSet = resources;
                this.fieldControlIsJournalChange.Localize(localizeParameters);
            }
            if (this.fieldControlChooseView != null)
            {
                this.fieldControlChooseView.InterfaceResourceSet = resources;
                this.fieldControlChooseView.Localize(localizeParameters);
            }
            if (this.fieldControlIsObjectName != null)
            {
                this.fieldControlIsObjectName.InterfaceResourceSet = resources;
                this.fieldControlIsObjectName.Localize(localizeParameters);
            }
            if (this.fieldControlJournal != null)
            {
                this.fieldControlJournal.InterfaceResourceSet = resources;
                // Journal is localized last. Each block is guarded on its own, so a null editor
                // skips only its own block and the rest still localize.
                this.fieldControlJournal.Localize(localizeParameters);
            }
        }

        #endregion IControlLocalizator implementation

        /// <summary>
        /// With disposing true, the designer container is released before the base runs. With
        /// false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch only matters if a
            // designer adds container-owned components. Field controls are released by the base.
            if (disposing && (components != null))
            {
                // Disposing the container disposes each component it holds. The field editors are
                // not added to components here, so they are not released by this call.
                components.Dispose();
            }
            // Base disposal always runs, whether or not components exist.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all field controls with the same GUIObjectManager the constructor received. The
        /// designer constructor passes null. Location, size and captions set here are only initial
        /// values, later replaced by Init, ControlInit and localization.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlPartType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlthe_Comment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlManualRegister = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlOnCreateAction = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlOnSaveAction = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlOnRunAction = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlOnDeleteAction = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlAddBehaivor = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExtenderObject = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlshablonBrief = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsJournalChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlChooseView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsObjectName = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlJournal = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPartType);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlthe_Comment);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlManualRegister);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlOnCreateAction);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlOnSaveAction);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlOnRunAction);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlOnDeleteAction);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAddBehaivor);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlExtenderObject);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlshablonBrief);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsJournalChange);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlChooseView);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsObjectName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlJournal);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            // fieldControlPartType
            // 
            this.fieldControlPartType.AllowNull = true;
            this.fieldControlPartType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNGD0LrRgtGA0Ys=");
            this.fieldControlPartType.IsFieldReadOnly = false;
            this.fieldControlPartType.Location = new System.Drawing.Point(20, 70);
            this.fieldControlPartType.Name = "fieldControlPartType";
            this.fieldControlPartType.Row = null;
            this.fieldControlPartType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPartType.TabIndex = 1;
            this.fieldControlPartType.Value = null;
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlthe_Comment
            // 
            this.fieldControlthe_Comment.AllowNull = true;
            this.fieldControlthe_Comment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            this.fieldControlthe_Comment.IsFieldReadOnly = false;
            this.fieldControlthe_Comment.Location = new System.Drawing.Point(20, 220);
            this.fieldControlthe_Comment.Name = "fieldControlthe_Comment";
            this.fieldControlthe_Comment.Row = null;
            this.fieldControlthe_Comment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlthe_Comment.TabIndex = 1;
            this.fieldControlthe_Comment.Value = null;
            // 
            // fieldControlManualRegister
            // 
            this.fieldControlManualRegister.AllowNull = true;
            this.fieldControlManualRegister.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC60LvRjtGH0LjRgtGMINC40Lcg0LjQvdC00LXQutGB0LjRgNC+0LLQsNC90LjRjw==");
            this.fieldControlManualRegister.IsFieldReadOnly = false;
            this.fieldControlManualRegister.Location = new System.Drawing.Point(20, 270);
            this.fieldControlManualRegister.Name = "fieldControlManualRegister";
            this.fieldControlManualRegister.Row = null;
            this.fieldControlManualRegister.Size = new System.Drawing.Size(450, 50);
            this.fieldControlManualRegister.TabIndex = 1;
            this.fieldControlManualRegister.Value = null;
            // 
            // fieldControlOnCreateAction
            // 
            this.fieldControlOnCreateAction.AllowNull = true;
            this.fieldControlOnCreateAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGB0L7Qt9C00LDQvdC40Lg=");
            this.fieldControlOnCreateAction.IsFieldReadOnly = false;
            this.fieldControlOnCreateAction.Location = new System.Drawing.Point(20, 320);
            this.fieldControlOnCreateAction.Name = "fieldControlOnCreateAction";
            this.fieldControlOnCreateAction.Row = null;
            this.fieldControlOnCreateAction.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOnCreateAction.TabIndex = 1;
            this.fieldControlOnCreateAction.Value = null;
            // 
            // fieldControlOnSaveAction
            // 
            this.fieldControlOnSaveAction.AllowNull = true;
            this.fieldControlOnSaveAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGB0L7RhdGA0LDQvdC10L3QuNC4");
            this.fieldControlOnSaveAction.IsFieldReadOnly = false;
            this.fieldControlOnSaveAction.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOnSaveAction.Name = "fieldControlOnSaveAction";
            this.fieldControlOnSaveAction.Row = null;
            this.fieldControlOnSaveAction.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOnSaveAction.TabIndex = 1;
            this.fieldControlOnSaveAction.Value = null;
            // 
            // fieldControlOnRunAction
            // 
            this.fieldControlOnRunAction.AllowNull = true;
            this.fieldControlOnRunAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INC+0YLQutGA0YvRgtC40Lg=");
            this.fieldControlOnRunAction.IsFieldReadOnly = false;
            this.fieldControlOnRunAction.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOnRunAction.Name = "fieldControlOnRunAction";
            this.fieldControlOnRunAction.Row = null;
            this.fieldControlOnRunAction.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOnRunAction.TabIndex = 1;
            this.fieldControlOnRunAction.Value = null;
            // 
            // fieldControlOnDeleteAction
            // 
            this.fieldControlOnDeleteAction.AllowNull = true;
            this.fieldControlOnDeleteAction.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGD0LTQsNC70LXQvdC40Lg=");
            this.fieldControlOnDeleteAction.IsFieldReadOnly = false;
            this.fieldControlOnDeleteAction.Location = new System.Drawing.Point(20, 470);
            this.fieldControlOnDeleteAction.Name = "fieldControlOnDeleteAction";
            this.fieldControlOnDeleteAction.Row = null;
            this.fieldControlOnDeleteAction.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOnDeleteAction.TabIndex = 1;
            this.fieldControlOnDeleteAction.Value = null;
            // 
            // fieldControlAddBehaivor
            // 
            this.fieldControlAddBehaivor.AllowNull = true;
            this.fieldControlAddBehaivor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0LXQtNC10L3QuNC1INC/0YDQuCDQtNC+0LHQsNCy0LvQtdC90LjQuA==");
            this.fieldControlAddBehaivor.IsFieldReadOnly = false;
            this.fieldControlAddBehaivor.Location = new System.Drawing.Point(490, 20);
            this.fieldControlAddBehaivor.Name = "fieldControlAddBehaivor";
            this.fieldControlAddBehaivor.Row = null;
            this.fieldControlAddBehaivor.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAddBehaivor.TabIndex = 1;
            this.fieldControlAddBehaivor.Value = null;
            // 
            // fieldControlExtenderObject
            // 
            this.fieldControlExtenderObject.AllowNull = true;
            this.fieldControlExtenderObject.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGCINGA0LDRgdGI0LjRgNC10L3QuNGP");
            this.fieldControlExtenderObject.IsFieldReadOnly = false;
            this.fieldControlExtenderObject.Location = new System.Drawing.Point(490, 70);
            this.fieldControlExtenderObject.Name = "fieldControlExtenderObject";
            this.fieldControlExtenderObject.Row = null;
            this.fieldControlExtenderObject.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExtenderObject.TabIndex = 1;
            this.fieldControlExtenderObject.Value = null;
            // 
            // fieldControlshablonBrief
            // 
            this.fieldControlshablonBrief.AllowNull = true;
            this.fieldControlshablonBrief.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC00LvRjyDQutGA0LDRgtC60L7Qs9C+INC+0YLQvtCx0YDQsNC20LXQvdC40Y8=");
            this.fieldControlshablonBrief.IsFieldReadOnly = false;
            this.fieldControlshablonBrief.Location = new System.Drawing.Point(490, 120);
            this.fieldControlshablonBrief.Name = "fieldControlshablonBrief";
            this.fieldControlshablonBrief.Row = null;
            this.fieldControlshablonBrief.Size = new System.Drawing.Size(450, 50);
            this.fieldControlshablonBrief.TabIndex = 1;
            this.fieldControlshablonBrief.Value = null;
            // 
            // fieldControlIsJournalChange
            // 
            this.fieldControlIsJournalChange.AllowNull = true;
            this.fieldControlIsJournalChange.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGB0YLQuCDQttGD0YDQvdCw0Lsg0LjQt9C80LXQvdC10L3QuNC5");
            this.fieldControlIsJournalChange.IsFieldReadOnly = false;
            this.fieldControlIsJournalChange.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsJournalChange.Name = "fieldControlIsJournalChange";
            this.fieldControlIsJournalChange.Row = null;
            this.fieldControlIsJournalChange.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsJournalChange.TabIndex = 1;
            this.fieldControlIsJournalChange.Value = null;
            // 
            // fieldControlChooseView
            // 
            this.fieldControlChooseView.AllowNull = true;
            this.fieldControlChooseView.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0LTQu9GPINCy0YvQsdC+0YDQsA==");
            this.fieldControlChooseView.IsFieldReadOnly = false;
            this.fieldControlChooseView.Location = new System.Drawing.Point(490, 220);
            this.fieldControlChooseView.Name = "fieldControlChooseView";
            this.fieldControlChooseView.Row = null;
            this.fieldControlChooseView.Size = new System.Drawing.Size(450, 50);
            this.fieldControlChooseView.TabIndex = 1;
            this.fieldControlChooseView.Value = null;
            // 
            // fieldControlIsObjectName
            // 
            this.fieldControlIsObjectName.AllowNull = true;
            this.fieldControlIsObjectName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC/0L7Qu9GM0LfQvtCy0LDRgtGMINC00LvRjyDQvdCw0LjQvNC10L3QvtCy0LDQvdC40Y8g0L7QsdGK0LXQutGC0LA=");
            this.fieldControlIsObjectName.IsFieldReadOnly = false;
            this.fieldControlIsObjectName.Location = new System.Drawing.Point(490, 270);
            this.fieldControlIsObjectName.Name = "fieldControlIsObjectName";
            this.fieldControlIsObjectName.Row = null;
            this.fieldControlIsObjectName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsObjectName.TabIndex = 1;
            this.fieldControlIsObjectName.Value = null;
            // 
            // fieldControlJournal
            // 
            this.fieldControlJournal.AllowNull = true;
            this.fieldControlJournal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRgdCy0Y/Qt9C4INGBINC20YPRgNC90LDQu9C+0Lw=");
            this.fieldControlJournal.IsFieldReadOnly = false;
            this.fieldControlJournal.Location = new System.Drawing.Point(490, 320);
            this.fieldControlJournal.Name = "fieldControlJournal";
            this.fieldControlJournal.Row = null;
            this.fieldControlJournal.Size = new System.Drawing.Size(450, 50);
            this.fieldControlJournal.TabIndex = 1;
            this.fieldControlJournal.Value = null;
            // 
            // PARTRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "PARTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Empty extension hook called by the base after Init.
        /// </summary>
        protected override void AfterInit_CustomCode() { }

        /// <summary>
        /// Empty hook. Setting args.Cancel here would keep the panel from closing.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }

        /// <summary>
        /// Empty hook called from AfterControlCollectionValidate after all field checks.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode() { }

        /// <summary>
        /// Empty hook after layout design is applied.
        /// </summary>
        protected override void AfterFormDesign_CustomCode() { }

        /// <summary>
        /// Empty hook after the base sets its buttons.
        /// </summary>
        protected override void AfterSetButtons_CustomCode() { }

        /// <summary>
        /// Empty hook after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode() { }

        /// <summary>
        /// Empty hook after editing.
        /// </summary>
        protected override void AfterEdit_CustomCode() { }

        /// <summary>
        /// Empty hook after a selection.
        /// </summary>
        protected override void AfterSelection_CustomCode() { }

        /// <summary>
        /// Empty hook before editing starts.
        /// </summary>
        protected override void BeforeEdit_CustomCode() { }

    }
}
