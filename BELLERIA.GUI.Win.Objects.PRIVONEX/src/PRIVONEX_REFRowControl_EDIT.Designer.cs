namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    using BELLERIA.GUI.Win.Common;


    public class PRIVONEX_REFRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl, BELLERIA.GUI.Win.IActiveItem, BELLERIA.GUI.Win.IControlLocalizator
    {
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHaveToChange;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsFormulaDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsControleDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMethodicDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCopyPrepared;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlNewStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCopyStatReportDate;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsForceCreateCopy;

        public PRIVONEX_REFRowControl_EDIT() : this(null) { }

        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public PRIVONEX_REFRowControl_EDIT(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
            documentTypeMode_ = "EDIT";
            documentStructName_ = "PRIVONEX_REF";


            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Сеттер префикса для свойств контрола
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Имя файла с настройками.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
			((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_StatReportRef;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsHavePrev;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ActiveFrom;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ActiveTo;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsChangesApplied;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ApplaiedAt;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsHaveToChange;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsFormulaDepends;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsControleDepends;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsMethodicDepends;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsCopyPrepared;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_NewStatReportRef;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_CopyStatReportDate;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).DocumentStructName = DocumentStructName;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsForceCreateCopy;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).DocumentTypeMode = DocumentTypeMode;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;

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

                default:
                    break;
            }

            return result;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
			((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_StatReportRef, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsHavePrev, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ActiveFrom, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ActiveTo, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsChangesApplied, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_ApplaiedAt, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsHaveToChange, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsFormulaDepends, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsControleDepends, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsMethodicDepends, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsCopyPrepared, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_NewStatReportRef, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_CopyStatReportDate, Row);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF).FIELD_IsForceCreateCopy, Row);

            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl_EDIT));

            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;
            string contextMenu = string.Empty;

            captionToolTip = resources.GetString("fieldControlStatReportRef" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlStatReportRef" + ".FieldEditToolTip");


            (fieldControlStatReportRef as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_StatReportRef, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_StatReportRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_StatReportRef).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_StatReportRef).Name, fieldControlStatReportRef);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlStatReportRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_StatReportRef);

            captionToolTip = resources.GetString("fieldControlIsHavePrev" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsHavePrev" + ".FieldEditToolTip");


            (fieldControlIsHavePrev as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHavePrev, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHavePrev).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHavePrev).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHavePrev).Name, fieldControlIsHavePrev);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsHavePrev, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHavePrev);

            captionToolTip = resources.GetString("fieldControlActiveFrom" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlActiveFrom" + ".FieldEditToolTip");


            (fieldControlActiveFrom as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveFrom, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveFrom).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveFrom).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveFrom).Name, fieldControlActiveFrom);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlActiveFrom, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveFrom);

            captionToolTip = resources.GetString("fieldControlActiveTo" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlActiveTo" + ".FieldEditToolTip");


            (fieldControlActiveTo as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveTo, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveTo).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveTo).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveTo).Name, fieldControlActiveTo);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlActiveTo, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ActiveTo);

            captionToolTip = resources.GetString("fieldControlIsChangesApplied" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsChangesApplied" + ".FieldEditToolTip");


            (fieldControlIsChangesApplied as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsChangesApplied, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsChangesApplied).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsChangesApplied).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsChangesApplied).Name, fieldControlIsChangesApplied);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsChangesApplied, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsChangesApplied);

            captionToolTip = resources.GetString("fieldControlApplaiedAt" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlApplaiedAt" + ".FieldEditToolTip");


            (fieldControlApplaiedAt as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ApplaiedAt, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ApplaiedAt).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ApplaiedAt).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ApplaiedAt).Name, fieldControlApplaiedAt);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlApplaiedAt, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_ApplaiedAt);

            captionToolTip = resources.GetString("fieldControlIsHaveToChange" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsHaveToChange" + ".FieldEditToolTip");


            (fieldControlIsHaveToChange as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHaveToChange, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHaveToChange).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHaveToChange).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHaveToChange).Name, fieldControlIsHaveToChange);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsHaveToChange, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsHaveToChange);

            captionToolTip = resources.GetString("fieldControlIsFormulaDepends" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsFormulaDepends" + ".FieldEditToolTip");


            (fieldControlIsFormulaDepends as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsFormulaDepends, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsFormulaDepends).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsFormulaDepends).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsFormulaDepends).Name, fieldControlIsFormulaDepends);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsFormulaDepends, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsFormulaDepends);

            captionToolTip = resources.GetString("fieldControlIsControleDepends" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsControleDepends" + ".FieldEditToolTip");


            (fieldControlIsControleDepends as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsControleDepends, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsControleDepends).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsControleDepends).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsControleDepends).Name, fieldControlIsControleDepends);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsControleDepends, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsControleDepends);

            captionToolTip = resources.GetString("fieldControlIsMethodicDepends" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsMethodicDepends" + ".FieldEditToolTip");


            (fieldControlIsMethodicDepends as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsMethodicDepends, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsMethodicDepends).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsMethodicDepends).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsMethodicDepends).Name, fieldControlIsMethodicDepends);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsMethodicDepends, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsMethodicDepends);

            captionToolTip = resources.GetString("fieldControlIsCopyPrepared" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsCopyPrepared" + ".FieldEditToolTip");


            (fieldControlIsCopyPrepared as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsCopyPrepared, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsCopyPrepared).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsCopyPrepared).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsCopyPrepared).Name, fieldControlIsCopyPrepared);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsCopyPrepared, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsCopyPrepared);

            captionToolTip = resources.GetString("fieldControlNewStatReportRef" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlNewStatReportRef" + ".FieldEditToolTip");


            (fieldControlNewStatReportRef as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_NewStatReportRef, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_NewStatReportRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_NewStatReportRef).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_NewStatReportRef).Name, fieldControlNewStatReportRef);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlNewStatReportRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_NewStatReportRef);

            captionToolTip = resources.GetString("fieldControlCopyStatReportDate" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlCopyStatReportDate" + ".FieldEditToolTip");


            (fieldControlCopyStatReportDate as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_CopyStatReportDate, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_CopyStatReportDate).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_CopyStatReportDate).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_CopyStatReportDate).Name, fieldControlCopyStatReportDate);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlCopyStatReportDate, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_CopyStatReportDate);

            captionToolTip = resources.GetString("fieldControlIsForceCreateCopy" + ".FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsForceCreateCopy" + ".FieldEditToolTip");


            (fieldControlIsForceCreateCopy as BELLERIA.GUI.Win.Fields.FieldControlBase).ParentControl = this;
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).ControlInit(GUIManager, (BELLERIA.BLL.Document.IRow)Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsForceCreateCopy, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).Caption, toolTip1, captionToolTip, editToolTip);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).OnSetError += new System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).Name, fieldControlIsForceCreateCopy);

            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field((BELLERIA.BLL.Document.IRow)Row, fieldControlIsForceCreateCopy, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_REF)Row).FIELD_IsForceCreateCopy);


            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool Result = true;

            try
            {
                foreach (System.Collections.DictionaryEntry o in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctrl = ((BELLERIA.GUI.Win.Fields.FieldControlBase)o.Value);
                    ctrl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }

            return Result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool Result = true;
            
			Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlStatReportRef).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHavePrev).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveFrom).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlActiveTo).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsChangesApplied).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlApplaiedAt).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsHaveToChange).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsFormulaDepends).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsControleDepends).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsMethodicDepends).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsCopyPrepared).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlNewStatReportRef).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlCopyStatReportDate).ValidateFieldValue();
            Result = Result && ((BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlIsForceCreateCopy).ValidateFieldValue();
            
            AfterControlCollectionValidate();

            return Result;
        }
		
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Панель на строке
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// Локализация
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl_EDIT));

                if (Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");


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
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl_EDIT));
            PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsHavePrev = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsChangesApplied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlApplaiedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsHaveToChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsFormulaDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsControleDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsMethodicDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsCopyPrepared = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlNewStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlCopyStatReportDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsForceCreateCopy = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            PRIVONEXRowPanelMain.AutoScroll = true;
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlStatReportRef);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHavePrev);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsChangesApplied);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApplaiedAt);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHaveToChange);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsFormulaDepends);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsControleDepends);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsMethodicDepends);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsCopyPrepared);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewStatReportRef);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCopyStatReportDate);
            PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsForceCreateCopy);
            PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            PRIVONEXRowPanelMain.TabIndex = 4;
            PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlStatReportRef
            // 
            this.fieldControlStatReportRef.AllowNull = true;
            fieldControlStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlStatReportRef.IsFieldReadOnly = false;
            this.fieldControlStatReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlStatReportRef.Name = "fieldControlStatReportRef";
            this.fieldControlStatReportRef.Row = null;
            this.fieldControlStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatReportRef.TabIndex = 0;
            this.fieldControlStatReportRef.Value = null;
            // 
            // fieldControlIsHavePrev
            // 
            this.fieldControlIsHavePrev.AllowNull = true;
            fieldControlIsHavePrev.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
            this.fieldControlIsHavePrev.IsFieldReadOnly = false;
            this.fieldControlIsHavePrev.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsHavePrev.Name = "fieldControlIsHavePrev";
            this.fieldControlIsHavePrev.Row = null;
            this.fieldControlIsHavePrev.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHavePrev.TabIndex = 0;
            this.fieldControlIsHavePrev.Value = null;
            // 
            // fieldControlActiveFrom
            // 
            this.fieldControlActiveFrom.AllowNull = true;
            fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            this.fieldControlActiveFrom.IsFieldReadOnly = false;
            this.fieldControlActiveFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            this.fieldControlActiveFrom.Row = null;
            this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveFrom.TabIndex = 0;
            this.fieldControlActiveFrom.Value = null;
            // 
            // fieldControlActiveTo
            // 
            this.fieldControlActiveTo.AllowNull = true;
            fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            this.fieldControlActiveTo.IsFieldReadOnly = false;
            this.fieldControlActiveTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlActiveTo.Name = "fieldControlActiveTo";
            this.fieldControlActiveTo.Row = null;
            this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveTo.TabIndex = 0;
            this.fieldControlActiveTo.Value = null;
            // 
            // fieldControlIsChangesApplied
            // 
            this.fieldControlIsChangesApplied.AllowNull = true;
            fieldControlIsChangesApplied.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
            this.fieldControlIsChangesApplied.IsFieldReadOnly = false;
            this.fieldControlIsChangesApplied.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsChangesApplied.Name = "fieldControlIsChangesApplied";
            this.fieldControlIsChangesApplied.Row = null;
            this.fieldControlIsChangesApplied.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsChangesApplied.TabIndex = 0;
            this.fieldControlIsChangesApplied.Value = null;
            // 
            // fieldControlApplaiedAt
            // 
            this.fieldControlApplaiedAt.AllowNull = true;
            fieldControlApplaiedAt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
            this.fieldControlApplaiedAt.IsFieldReadOnly = false;
            this.fieldControlApplaiedAt.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApplaiedAt.Name = "fieldControlApplaiedAt";
            this.fieldControlApplaiedAt.Row = null;
            this.fieldControlApplaiedAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApplaiedAt.TabIndex = 0;
            this.fieldControlApplaiedAt.Value = null;
            // 
            // fieldControlIsHaveToChange
            // 
            this.fieldControlIsHaveToChange.AllowNull = true;
            fieldControlIsHaveToChange.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0YHRgtGA0YPQutGC0YPRgNC90YvQtSDQuNC30LzQtdC90LXQvdC40Y8=");
            this.fieldControlIsHaveToChange.IsFieldReadOnly = false;
            this.fieldControlIsHaveToChange.Location = new System.Drawing.Point(20, 320);
            this.fieldControlIsHaveToChange.Name = "fieldControlIsHaveToChange";
            this.fieldControlIsHaveToChange.Row = null;
            this.fieldControlIsHaveToChange.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHaveToChange.TabIndex = 0;
            this.fieldControlIsHaveToChange.Value = null;
            // 
            // fieldControlIsFormulaDepends
            // 
            this.fieldControlIsFormulaDepends.AllowNull = true;
            fieldControlIsFormulaDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdCw0Y8g0LfQsNCy0LjRgdC40LzQvtGB0YLRjA==");
            this.fieldControlIsFormulaDepends.IsFieldReadOnly = false;
            this.fieldControlIsFormulaDepends.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsFormulaDepends.Name = "fieldControlIsFormulaDepends";
            this.fieldControlIsFormulaDepends.Row = null;
            this.fieldControlIsFormulaDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsFormulaDepends.TabIndex = 0;
            this.fieldControlIsFormulaDepends.Value = null;
            // 
            // fieldControlIsControleDepends
            // 
            this.fieldControlIsControleDepends.AllowNull = true;
            fieldControlIsControleDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90LDRjyDQt9Cw0LLQuNGB0LjQvNC+0YHRgtGM");
            this.fieldControlIsControleDepends.IsFieldReadOnly = false;
            this.fieldControlIsControleDepends.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsControleDepends.Name = "fieldControlIsControleDepends";
            this.fieldControlIsControleDepends.Row = null;
            this.fieldControlIsControleDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsControleDepends.TabIndex = 0;
            this.fieldControlIsControleDepends.Value = null;
            // 
            // fieldControlIsMethodicDepends
            // 
            this.fieldControlIsMethodicDepends.AllowNull = true;
            fieldControlIsMethodicDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNC40YfQtdGB0LrQsNGPINC30LDQstC40YHQuNC80L7RgdGC0Yw=");
            this.fieldControlIsMethodicDepends.IsFieldReadOnly = false;
            this.fieldControlIsMethodicDepends.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsMethodicDepends.Name = "fieldControlIsMethodicDepends";
            this.fieldControlIsMethodicDepends.Row = null;
            this.fieldControlIsMethodicDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMethodicDepends.TabIndex = 0;
            this.fieldControlIsMethodicDepends.Value = null;
            // 
            // fieldControlIsCopyPrepared
            // 
            this.fieldControlIsCopyPrepared.AllowNull = true;
            fieldControlIsCopyPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC90LAg0LjQu9C4INC40YHQv9C+0LvRjNC30YPQtdGC0YHRjyDQutC+0L/QuNGP");
            this.fieldControlIsCopyPrepared.IsFieldReadOnly = false;
            this.fieldControlIsCopyPrepared.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsCopyPrepared.Name = "fieldControlIsCopyPrepared";
            this.fieldControlIsCopyPrepared.Row = null;
            this.fieldControlIsCopyPrepared.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCopyPrepared.TabIndex = 0;
            this.fieldControlIsCopyPrepared.Value = null;
            // 
            // fieldControlNewStatReportRef
            // 
            this.fieldControlNewStatReportRef.AllowNull = true;
            fieldControlNewStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdC90L7QstC70ZHQvdC90LDRjyDQstC10YDRgdC40Y8g0L7RgtGH0ZHRgtCw");
            this.fieldControlNewStatReportRef.IsFieldReadOnly = false;
            this.fieldControlNewStatReportRef.Location = new System.Drawing.Point(490, 70);
            this.fieldControlNewStatReportRef.Name = "fieldControlNewStatReportRef";
            this.fieldControlNewStatReportRef.Row = null;
            this.fieldControlNewStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewStatReportRef.TabIndex = 0;
            this.fieldControlNewStatReportRef.Value = null;
            // 
            // fieldControlCopyStatReportDate
            // 
            this.fieldControlCopyStatReportDate.AllowNull = true;
            fieldControlCopyStatReportDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LrQvtC/0LjQuA==");
            this.fieldControlCopyStatReportDate.IsFieldReadOnly = false;
            this.fieldControlCopyStatReportDate.Location = new System.Drawing.Point(490, 120);
            this.fieldControlCopyStatReportDate.Name = "fieldControlCopyStatReportDate";
            this.fieldControlCopyStatReportDate.Row = null;
            this.fieldControlCopyStatReportDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCopyStatReportDate.TabIndex = 0;
            this.fieldControlCopyStatReportDate.Value = null;
            // 
            // fieldControlIsForceCreateCopy
            // 
            this.fieldControlIsForceCreateCopy.AllowNull = true;
            fieldControlIsForceCreateCopy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90L4g0YHQvtC30LTQsNCy0LDRgtGMINC60L7Qv9C40Y4g0Lgg0YHRgdGL0LvQsNGC0YzRgdGPINC90LAg0L3QtdGR");
            this.fieldControlIsForceCreateCopy.IsFieldReadOnly = false;
            this.fieldControlIsForceCreateCopy.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsForceCreateCopy.Name = "fieldControlIsForceCreateCopy";
            this.fieldControlIsForceCreateCopy.Row = null;
            this.fieldControlIsForceCreateCopy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsForceCreateCopy.TabIndex = 0;
            this.fieldControlIsForceCreateCopy.Value = null;
            // 
            // PRIVONEX_REFRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_REFRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(PRIVONEXRowPanelMain, 0);
            PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
