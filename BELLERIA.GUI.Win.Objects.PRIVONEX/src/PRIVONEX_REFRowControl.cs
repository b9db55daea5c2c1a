/*
 * Binds one PRIVONEX_REF row to the fourteen field editors that the designer lays out in
 * PRIVONEXRowPanelMain, and keeps those editors in step with the row. The constructor creates the
 * editors and localizes them. Init builds a layout helper from the row's language, or the parent
 * collection's language for a new row, and then hands over to the base class. The
 * ControlCollection overrides are the per-field bodies of base-class operations: wiring each
 * editor to its row field, events and the FieldControls collection, repointing editors at another
 * row, validating, and tearing down. Every one of them reads the row as PRIVONEX_REF, so this
 * control works only with that row type.
 */
#region using

using System;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
#endregion
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Визуальный контрол ряда Справочник внешних форм отчётности
    /// </summary>
    public partial class PRIVONEX_REFRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {
        /// <summary>
        /// Chains to the main constructor with a null manager. The editors are still created, but
        /// the localization step there is skipped.
        /// </summary>
        public PRIVONEX_REFRowControl() : this(null) { }


        /// <summary>
        /// Extra prefix that setPropertiesPrefix stores. It starts as an empty string, and
        /// setPropertiesPrefix is the only writer in this class.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Конструктор контрола
        /// </summary>
        public PRIVONEX_REFRowControl(IGUIObjectManager manager)
            : base(manager)
        {

            // Creates the panel and all fourteen editors, passing GUIObjectManager to each. From
            // here on every fieldControl field is non-null, and nothing in this class sets any of
            // them back to null.
            InitializeComponent();

            // Localization is left out inside the designer and when no manager is supplied, which
            // is the case for the parameterless constructor.
            if (!DesignMode && manager != null)
            {
                // Localizes with the culture of the current thread as soon as the editors exist.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }



        /// <summary>
        /// Инициализация контрола для строки
        /// </summary>
        /// <param name="guiManager">Менеджер интерфейса</param>
        /// <param name="rowToEdit">Строка</param>
        /// <param name="parentRowCollection">Коллекция, содержащая создаваемую строку</param>
        /// <param name="documentControl">Контрол документа</param>
        /// <param name="readOnly">Признак режима чтения для строки</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout helper needs a language and a layouts path. A row being created has none
            // of its own yet, so both come from the parent collection's document and its manager.
            // In that case parentRowCollection must be non-null, or the member access throws
            // NullReferenceException. Both branches pass the same layout type, the key
            // "PRIVONEX_REF" and an empty string.
            if (rowToEdit == null)
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);


            // layoutHelper_ is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName can be read at any point after base.Init starts.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only assigns the string, so it can be called before or after Init. A null argument is
        /// stored as null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        

        /// <summary>
        /// Settings file name comes from the layout helper. It dereferences layoutHelper_, which
        /// Init assigns, so it is only usable once Init has run.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // The value depends on which language Init passed to the helper, so the same row
                // type can resolve to different settings files per language.
                return layoutHelper_.GetSettingsFileName();
            }
        }
        /// <summary>
        /// Full path of the layout file, read from the same helper, so the same rule applies: read
        /// it only after Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Установка значений полей Row в соответствии с полями коллекции FieldControls
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // For each field, three assignments in designer order: bind the editor to the matching
            // PRIVONEX_REF field, then copy this control's DocumentTypeMode and DocumentStructName
            // into it. For any other row type, Row as PRIVONEX_REF yields null and the member
            // access throws NullReferenceException. Row must therefore be a PRIVONEX_REF or a type
            // derived from it.
            fieldControlStatReportRef.FieldValue = ((Row as PRIVONEX_REF).FIELD_StatReportRef as BELLERIA.BLL.Document.IField);
            // DocumentTypeMode and DocumentStructName are copied again on every call. An editor
            // therefore reflects this control's current values, not those it had at
            // ControlCollectionInit.
            fieldControlStatReportRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlStatReportRef.DocumentStructName = this.DocumentStructName;
            fieldControlIsHavePrev.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsHavePrev as BELLERIA.BLL.Document.IField);
            fieldControlIsHavePrev.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsHavePrev.DocumentStructName = this.DocumentStructName;
            fieldControlActiveFrom.FieldValue = ((Row as PRIVONEX_REF).FIELD_ActiveFrom as BELLERIA.BLL.Document.IField);
            fieldControlActiveFrom.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveFrom.DocumentStructName = this.DocumentStructName;
            fieldControlActiveTo.FieldValue = ((Row as PRIVONEX_REF).FIELD_ActiveTo as BELLERIA.BLL.Document.IField);
            fieldControlActiveTo.DocumentTypeMode = DocumentTypeMode;
            fieldControlActiveTo.DocumentStructName = this.DocumentStructName;
            fieldControlIsChangesApplied.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsChangesApplied as BELLERIA.BLL.Document.IField);
            fieldControlIsChangesApplied.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsChangesApplied.DocumentStructName = this.DocumentStructName;
            fieldControlApplaiedAt.FieldValue = ((Row as PRIVONEX_REF).FIELD_ApplaiedAt as BELLERIA.BLL.Document.IField);
            fieldControlApplaiedAt.DocumentTypeMode = DocumentTypeMode;
            fieldControlApplaiedAt.DocumentStructName = this.DocumentStructName;
            fieldControlIsHaveToChange.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsHaveToChange as BELLERIA.BLL.Document.IField);
            fieldControlIsHaveToChange.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsHaveToChange.DocumentStructName = this.DocumentStructName;
            fieldControlIsFormulaDepends.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsFormulaDepends as BELLERIA.BLL.Document.IField);
            fieldControlIsFormulaDepends.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsFormulaDepends.DocumentStructName = this.DocumentStructName;
            fieldControlIsControleDepends.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsControleDepends as BELLERIA.BLL.Document.IField);
            fieldControlIsControleDepends.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsControleDepends.DocumentStructName = this.DocumentStructName;
            fieldControlIsMethodicDepends.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsMethodicDepends as BELLERIA.BLL.Document.IField);
            fieldControlIsMethodicDepends.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMethodicDepends.DocumentStructName = this.DocumentStructName;
            fieldControlIsCopyPrepared.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsCopyPrepared as BELLERIA.BLL.Document.IField);
            fieldControlIsCopyPrepared.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsCopyPrepared.DocumentStructName = this.DocumentStructName;
            fieldControlNewStatReportRef.FieldValue = ((Row as PRIVONEX_REF).FIELD_NewStatReportRef as BELLERIA.BLL.Document.IField);
            fieldControlNewStatReportRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewStatReportRef.DocumentStructName = this.DocumentStructName;
            fieldControlCopyStatReportDate.FieldValue = ((Row as PRIVONEX_REF).FIELD_CopyStatReportDate as BELLERIA.BLL.Document.IField);
            fieldControlCopyStatReportDate.DocumentTypeMode = DocumentTypeMode;
            fieldControlCopyStatReportDate.DocumentStructName = this.DocumentStructName;
            fieldControlIsForceCreateCopy.FieldValue = ((Row as PRIVONEX_REF).FIELD_IsForceCreateCopy as BELLERIA.BLL.Document.IField);
            fieldControlIsForceCreateCopy.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsForceCreateCopy.DocumentStructName = this.DocumentStructName;
            // The base call runs last, after all fourteen editors point at the new row's fields.
            base.ControlCollectionSetValues(Row);
        }


        /// <summary>
        /// Получение контрола по имени поля строки
        /// </summary>
        /// <param name="fieldName">Имя поля, которое принадлежит данной строке</param>
        /// <returns>Контрол поля либо null, если поле не найдено</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Maps a bare field name, without the FIELD_ prefix, to its editor. The string switch
            // is case-sensitive: "ActiveTo" returns fieldControlActiveTo, while "activeto" or any
            // unlisted name falls through to default.
            IFieldControl result = null;
            switch (fieldName)
            {
                case "StatReportRef":
                    result = fieldControlStatReportRef;
                break;
                case "IsHavePrev":
                    result = fieldControlIsHavePrev;
                break;
                case "ActiveFrom":
                    result = fieldControlActiveFrom;
                break;
                case "ActiveTo":
                    result = fieldControlActiveTo;
                break;
                case "IsChangesApplied":
                    result = fieldControlIsChangesApplied;
                break;
                case "ApplaiedAt":
                    result = fieldControlApplaiedAt;
                break;
                case "IsHaveToChange":
                    result = fieldControlIsHaveToChange;
                break;
                case "IsFormulaDepends":
                    result = fieldControlIsFormulaDepends;
                break;
                case "IsControleDepends":
                    result = fieldControlIsControleDepends;
                break;
                case "IsMethodicDepends":
                    result = fieldControlIsMethodicDepends;
                break;
                case "IsCopyPrepared":
                    result = fieldControlIsCopyPrepared;
                break;
                case "NewStatReportRef":
                    result = fieldControlNewStatReportRef;
                break;
                case "CopyStatReportDate":
                    result = fieldControlCopyStatReportDate;
                break;
                case "IsForceCreateCopy":
                    result = fieldControlIsForceCreateCopy;
                break;

                // Unknown names give null rather than an exception, so callers must check the
                // result before using it.
                default:
                    result =  null;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Смена полей контролов коллекции FieldControls на поля строки Row
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Unlike ControlCollectionSetValues, this passes each editor both the new field and
            // the row through ChangeField, and leaves DocumentTypeMode and DocumentStructName
            // untouched. The same editor instances are kept; only their bindings change. The same
            // PRIVONEX_REF cast rule applies to Row.
            fieldControlStatReportRef.ChangeField((Row as PRIVONEX_REF).FIELD_StatReportRef as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsHavePrev.ChangeField((Row as PRIVONEX_REF).FIELD_IsHavePrev as BELLERIA.BLL.Document.IField, Row);
            fieldControlActiveFrom.ChangeField((Row as PRIVONEX_REF).FIELD_ActiveFrom as BELLERIA.BLL.Document.IField, Row);
            fieldControlActiveTo.ChangeField((Row as PRIVONEX_REF).FIELD_ActiveTo as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsChangesApplied.ChangeField((Row as PRIVONEX_REF).FIELD_IsChangesApplied as BELLERIA.BLL.Document.IField, Row);
            fieldControlApplaiedAt.ChangeField((Row as PRIVONEX_REF).FIELD_ApplaiedAt as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsHaveToChange.ChangeField((Row as PRIVONEX_REF).FIELD_IsHaveToChange as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsFormulaDepends.ChangeField((Row as PRIVONEX_REF).FIELD_IsFormulaDepends as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsControleDepends.ChangeField((Row as PRIVONEX_REF).FIELD_IsControleDepends as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsMethodicDepends.ChangeField((Row as PRIVONEX_REF).FIELD_IsMethodicDepends as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsCopyPrepared.ChangeField((Row as PRIVONEX_REF).FIELD_IsCopyPrepared as BELLERIA.BLL.Document.IField, Row);
            fieldControlNewStatReportRef.ChangeField((Row as PRIVONEX_REF).FIELD_NewStatReportRef as BELLERIA.BLL.Document.IField, Row);
            fieldControlCopyStatReportDate.ChangeField((Row as PRIVONEX_REF).FIELD_CopyStatReportDate as BELLERIA.BLL.Document.IField, Row);
            fieldControlIsForceCreateCopy.ChangeField((Row as PRIVONEX_REF).FIELD_IsForceCreateCopy as BELLERIA.BLL.Document.IField, Row);
            // The base call again runs only after every editor has been switched to the new row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация коллекции контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are read from this control's resources under keys of the form
            // fieldControlX.FieldCaptionToolTip and fieldControlX.FieldEditToolTip.
            // ResourceManager.GetString returns null for a missing key, and that null is passed on
            // to ControlInit unchanged.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl));
            string m_MainCaption = string.Empty ;
            // Both tooltip variables are overwritten before each editor's ControlInit, so each
            // editor receives only its own field's texts.
            string m_CaptionToolTip = string.Empty ;
            string m_EditToolTip = string.Empty ;

            m_CaptionToolTip = resources.GetString("fieldControlStatReportRef.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlStatReportRef.FieldEditToolTip") ;
// Every field repeats the same steps in this order: clear XmlValue, set the parent, call
// ControlInit with the row field and that field's AllowDBNull and Caption, hook OnDataChanged and
// OnSetError, register in FieldControls, then subscribe with the document control.
fieldControlStatReportRef.XmlValue = "";
// ParentControl is set before ControlInit, so the editor already knows its owner when it
// initializes.
fieldControlStatReportRef.ParentControl = this;
// The cast to PRIVONEX_REF throws if Row is another row type. Row must therefore already be a
// PRIVONEX_REF by the time this runs.
fieldControlStatReportRef.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_StatReportRef,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_StatReportRef as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_StatReportRef as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
// Every editor reports data changes to ctl_OnDataChanged and errors to fieldControl_OnSetError on
// this control.
fieldControlStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlStatReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);
// Registers the editor under the row field's Name. doControlCollectionClear later walks this
// collection to unhook, remove and dispose each editor it finds here.
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_StatReportRef.Name, fieldControlStatReportRef);
// Subscription happens only when a document control exists. The hard cast throws
// InvalidCastException if that control does not implement IObjectUISubscriber.
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlStatReportRef,((PRIVONEX_REF)Row).FIELD_StatReportRef);

            // IsHavePrev follows the same sequence as StatReportRef; its tooltips come from its
            // own resource keys.
            m_CaptionToolTip = resources.GetString("fieldControlIsHavePrev.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsHavePrev.FieldEditToolTip") ;
fieldControlIsHavePrev.XmlValue = "";
fieldControlIsHavePrev.ParentControl = this;
fieldControlIsHavePrev.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsHavePrev,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsHavePrev as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsHavePrev as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsHavePrev.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsHavePrev.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsHavePrev.Name, fieldControlIsHavePrev);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsHavePrev,((PRIVONEX_REF)Row).FIELD_IsHavePrev);

            // ActiveFrom and ActiveTo are bound as two separate date editors, each to its own row
            // field.
            m_CaptionToolTip = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlActiveFrom.FieldEditToolTip") ;
fieldControlActiveFrom.XmlValue = "";
fieldControlActiveFrom.ParentControl = this;
fieldControlActiveFrom.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_ActiveFrom,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_ActiveFrom as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_ActiveFrom as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlActiveFrom.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_ActiveFrom.Name, fieldControlActiveFrom);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlActiveFrom,((PRIVONEX_REF)Row).FIELD_ActiveFrom);

            m_CaptionToolTip = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlActiveTo.FieldEditToolTip") ;
fieldControlActiveTo.XmlValue = "";
fieldControlActiveTo.ParentControl = this;
fieldControlActiveTo.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_ActiveTo,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_ActiveTo as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_ActiveTo as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlActiveTo.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_ActiveTo.Name, fieldControlActiveTo);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlActiveTo,((PRIVONEX_REF)Row).FIELD_ActiveTo);

            m_CaptionToolTip = resources.GetString("fieldControlIsChangesApplied.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsChangesApplied.FieldEditToolTip") ;
fieldControlIsChangesApplied.XmlValue = "";
fieldControlIsChangesApplied.ParentControl = this;
fieldControlIsChangesApplied.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsChangesApplied,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsChangesApplied as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsChangesApplied as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsChangesApplied.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsChangesApplied.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsChangesApplied.Name, fieldControlIsChangesApplied);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsChangesApplied,((PRIVONEX_REF)Row).FIELD_IsChangesApplied);

            // The ApplaiedAt resource keys use that spelling, so renaming the editor would also
            // change which resource entries are found.
            m_CaptionToolTip = resources.GetString("fieldControlApplaiedAt.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlApplaiedAt.FieldEditToolTip") ;
fieldControlApplaiedAt.XmlValue = "";
fieldControlApplaiedAt.ParentControl = this;
fieldControlApplaiedAt.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_ApplaiedAt,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_ApplaiedAt as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_ApplaiedAt as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlApplaiedAt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlApplaiedAt.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_ApplaiedAt.Name, fieldControlApplaiedAt);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlApplaiedAt,((PRIVONEX_REF)Row).FIELD_ApplaiedAt);

            m_CaptionToolTip = resources.GetString("fieldControlIsHaveToChange.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsHaveToChange.FieldEditToolTip") ;
fieldControlIsHaveToChange.XmlValue = "";
fieldControlIsHaveToChange.ParentControl = this;
fieldControlIsHaveToChange.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsHaveToChange,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsHaveToChange as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsHaveToChange as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsHaveToChange.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsHaveToChange.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsHaveToChange.Name, fieldControlIsHaveToChange);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsHaveToChange,((PRIVONEX_REF)Row).FIELD_IsHaveToChange);

            m_CaptionToolTip = resources.GetString("fieldControlIsFormulaDepends.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsFormulaDepends.FieldEditToolTip") ;
fieldControlIsFormulaDepends.XmlValue = "";
fieldControlIsFormulaDepends.ParentControl = this;
fieldControlIsFormulaDepends.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsFormulaDepends,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsFormulaDepends as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsFormulaDepends as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsFormulaDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsFormulaDepends.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsFormulaDepends.Name, fieldControlIsFormulaDepends);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsFormulaDepends,((PRIVONEX_REF)Row).FIELD_IsFormulaDepends);

            m_CaptionToolTip = resources.GetString("fieldControlIsControleDepends.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsControleDepends.FieldEditToolTip") ;
fieldControlIsControleDepends.XmlValue = "";
fieldControlIsControleDepends.ParentControl = this;
fieldControlIsControleDepends.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsControleDepends,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsControleDepends as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsControleDepends as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsControleDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsControleDepends.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsControleDepends.Name, fieldControlIsControleDepends);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsControleDepends,((PRIVONEX_REF)Row).FIELD_IsControleDepends);

            m_CaptionToolTip = resources.GetString("fieldControlIsMethodicDepends.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsMethodicDepends.FieldEditToolTip") ;
fieldControlIsMethodicDepends.XmlValue = "";
fieldControlIsMethodicDepends.ParentControl = this;
fieldControlIsMethodicDepends.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsMethodicDepends,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsMethodicDepends as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsMethodicDepends as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsMethodicDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsMethodicDepends.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsMethodicDepends.Name, fieldControlIsMethodicDepends);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsMethodicDepends,((PRIVONEX_REF)Row).FIELD_IsMethodicDepends);

            m_CaptionToolTip = resources.GetString("fieldControlIsCopyPrepared.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsCopyPrepared.FieldEditToolTip") ;
fieldControlIsCopyPrepared.XmlValue = "";
fieldControlIsCopyPrepared.ParentControl = this;
fieldControlIsCopyPrepared.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsCopyPrepared,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsCopyPrepared as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsCopyPrepared as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsCopyPrepared.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsCopyPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsCopyPrepared.Name, fieldControlIsCopyPrepared);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsCopyPrepared,((PRIVONEX_REF)Row).FIELD_IsCopyPrepared);

            // NewStatReportRef is a second document editor, bound to its own field, independent of
            // StatReportRef.
            m_CaptionToolTip = resources.GetString("fieldControlNewStatReportRef.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlNewStatReportRef.FieldEditToolTip") ;
fieldControlNewStatReportRef.XmlValue = "";
fieldControlNewStatReportRef.ParentControl = this;
fieldControlNewStatReportRef.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_NewStatReportRef,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_NewStatReportRef as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_NewStatReportRef as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlNewStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlNewStatReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_NewStatReportRef.Name, fieldControlNewStatReportRef);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlNewStatReportRef,((PRIVONEX_REF)Row).FIELD_NewStatReportRef);

            m_CaptionToolTip = resources.GetString("fieldControlCopyStatReportDate.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlCopyStatReportDate.FieldEditToolTip") ;
fieldControlCopyStatReportDate.XmlValue = "";
fieldControlCopyStatReportDate.ParentControl = this;
fieldControlCopyStatReportDate.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_CopyStatReportDate,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_CopyStatReportDate as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_CopyStatReportDate as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlCopyStatReportDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlCopyStatReportDate.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_CopyStatReportDate.Name, fieldControlCopyStatReportDate);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlCopyStatReportDate,((PRIVONEX_REF)Row).FIELD_CopyStatReportDate);

            m_CaptionToolTip = resources.GetString("fieldControlIsForceCreateCopy.FieldCaptionToolTip") ;
            m_EditToolTip = resources.GetString("fieldControlIsForceCreateCopy.FieldEditToolTip") ;
fieldControlIsForceCreateCopy.XmlValue = "";
fieldControlIsForceCreateCopy.ParentControl = this;
fieldControlIsForceCreateCopy.ControlInit( GUIManager, Row,((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy,ReadOnly ,Manager,((Row as PRIVONEX_REF).FIELD_IsForceCreateCopy as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,((Row as PRIVONEX_REF).FIELD_IsForceCreateCopy as BELLERIA.BLL.Fields.FieldBase).Caption,toolTip1,m_CaptionToolTip, m_EditToolTip);
fieldControlIsForceCreateCopy.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
fieldControlIsForceCreateCopy.OnSetError += new EventHandler(fieldControl_OnSetError);
FieldControls.Add(((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy.Name, fieldControlIsForceCreateCopy);
if (documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsForceCreateCopy,((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy);
            // The base call runs after all fourteen editors are registered and subscribed, so
            // anything it reads from FieldControls sees the full set.
            base.ControlCollectionInit();
        }


        /// <summary>
        /// Tears down every registered editor: unhooks OnDataChanged, removes the editor from the
        /// panel, disposes it, and finally empties FieldControls. Removing a freshly created
        /// delegate works because delegate equality compares target and method.
        /// </summary>
        protected override Boolean doControlCollectionClear()
        {
            Boolean result = true;
            try
            {
                // The loop enumerates FieldControls while removing from the panel's Controls. That
                // is a different collection, so the enumeration itself is not disturbed.
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    // The hard cast expects every stored value to be a FieldControlBase. Any other
                    // value throws InvalidCastException, which the catch below turns into a false
                    // result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                    // The designer fields such as fieldControlStatReportRef still reference these
                    // instances after disposal; this method does not reset them.
                    fieldControl.Dispose();
                }
                // Reached only when every entry was handled without an exception.
                FieldControls.Clear();
            }
            catch
            {
                // An exception ends the loop early. Editors already handled are disposed, the
                // remaining ones stay in place, FieldControls is not cleared, and false is
                // returned instead of rethrowing.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Проверка полей и установка ошибок введённых данных в случае не корректного ввода
        /// </summary>
        /// <returns>Признак проверки</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && operator short-circuits, so validation stops at the first failure. For
            // example, if fieldControlActiveFrom fails, ValidateFieldValue is never called on
            // ActiveTo or on any editor after it in this order.
            bool result = true;
result = result && fieldControlStatReportRef.ValidateFieldValue();
result = result && fieldControlIsHavePrev.ValidateFieldValue();
result = result && fieldControlActiveFrom.ValidateFieldValue();
result = result && fieldControlActiveTo.ValidateFieldValue();
result = result && fieldControlIsChangesApplied.ValidateFieldValue();
result = result && fieldControlApplaiedAt.ValidateFieldValue();
result = result && fieldControlIsHaveToChange.ValidateFieldValue();
result = result && fieldControlIsFormulaDepends.ValidateFieldValue();
result = result && fieldControlIsControleDepends.ValidateFieldValue();
result = result && fieldControlIsMethodicDepends.ValidateFieldValue();
result = result && fieldControlIsCopyPrepared.ValidateFieldValue();
result = result && fieldControlNewStatReportRef.ValidateFieldValue();
result = result && fieldControlCopyStatReportDate.ValidateFieldValue();
result = result && fieldControlIsForceCreateCopy.ValidateFieldValue();
            // Runs whether validation passed or failed, before the result is returned.
            AfterControlCollectionValidate();
            return result;
        }

        /// <summary>
        /// Обработка события активации контрола - выделение в интерфейсе
        /// </summary>

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection event is raised.
            if (DesignMode) return;
                // Enter fires when focus moves into the panel, including onto one of its editors.
                // This control is then reported as the active item, of kind IRowControl.
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the designer panel that holds the editors.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain {
            get {
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// Base localization runs first. This control's own resources are then applied to the row's
        /// summary template and to each editor.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // A new ComponentResourceManager is created on each call and shared by all fourteen
            // editors for this pass.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl));

            // Row is checked because localization can run while no row is bound.
            if (Row != null)
            {
                // GetString returns null when SummaryTemplate is missing, and that null is
                // assigned to the row.
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            }
            // Each editor gets the same resource manager and the same parameters. The null checks
            // guard calls made before the editors have been created.
            if (fieldControlStatReportRef != null)
            {
                fieldControlStatReportRef.InterfaceResourceSet = resources;
                fieldControlStatReportRef.Localize(localizeParameters);
            }
            if (fieldControlIsHavePrev != null)
            {
                fieldControlIsHavePrev.InterfaceResourceSet = resources;
                fieldControlIsHavePrev.Localize(localizeParameters);
            }
            if (fieldControlActiveFrom != null)
            {
                fieldControlActiveFrom.InterfaceResourceSet = resources;
                fieldControlActiveFrom.Localize(localizeParameters);
            }
            if (fieldControlActiveTo != null)
            {
                fieldControlActiveTo.InterfaceResourceSet = resources;
                fieldControlActiveTo.Localize(localizeParameters);
            }
            if (fieldControlIsChangesApplied != null)
            {
                fieldControlIsChangesApplied.InterfaceResourceSet = resources;
                fieldControlIsChangesApplied.Localize(localizeParameters);
            }
            if (fieldControlApplaiedAt != null)
            {
                fieldControlApplaiedAt.InterfaceResourceSet = resources;
                fieldControlApplaiedAt.Localize(localizeParameters);
            }
            if (fieldControlIsHaveToChange != null)
            {
                fieldControlIsHaveToChange.InterfaceResourceSet = resources;
                fieldControlIsHaveToChange.Localize(localizeParameters);
            }
            if (fieldControlIsFormulaDepends != null)
            {
                fieldControlIsFormulaDepends.InterfaceResourceSet = resources;
                fieldControlIsFormulaDepends.Localize(localizeParameters);
            }
            if (fieldControlIsControleDepends != null)
            {
                fieldControlIsControleDepends.InterfaceResourceSet = resources;
                fieldControlIsControleDepends.Localize(localizeParameters);
            }
            if (fieldControlIsMethodicDepends != null)
            {
                fieldControlIsMethodicDepends.InterfaceResourceSet = resources;
                fieldControlIsMethodicDepends.Localize(localizeParameters);
            }
            if (fieldControlIsCopyPrepared != null)
            {
                fieldControlIsCopyPrepared.InterfaceResourceSet = resources;
                fieldControlIsCopyPrepared.Localize(localizeParameters);
            }
            if (fieldControlNewStatReportRef != null)
            {
                fieldControlNewStatReportRef.InterfaceResourceSet = resources;
                fieldControlNewStatReportRef.Localize(localizeParameters);
            }
            if (fieldControlCopyStatReportDate != null)
            {
                fieldControlCopyStatReportDate.InterfaceResourceSet = resources;
                fieldControlCopyStatReportDate.Localize(localizeParameters);
            }
            if (fieldControlIsForceCreateCopy != null)
            {
                fieldControlIsForceCreateCopy.InterfaceResourceSet = resources;
                fieldControlIsForceCreateCopy.Localize(localizeParameters);
            }


        }
        /// <summary>
        /// Empty override; this class adds no behaviour at this hook. Code placed in any of the
        /// empty hooks below runs only when the base class calls them.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        /// <summary>
        /// This method is not called in this class; ControlCollectionValidate calls
        /// AfterControlCollectionValidate instead.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        protected override void AfterFormDesign_CustomCode()
        {
        }
        protected override void AfterSetButtons_CustomCode()
        {
        }
        protected override void AfterDelete_CustomCode()
        {
        }
        protected override void AfterEdit_CustomCode()
        {
        }
        protected override void AfterSelection_CustomCode()
        {
        }


        /// <summary>
        /// Empty like the other hooks, so editing needs no preparation specific to this row type.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}
