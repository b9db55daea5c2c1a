using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.Common;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Common;
    using BELLERIA.BLL.Common;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.Resources;
    using BELLERIA.BLL.Objects.STDLegalEntity;
    using BELLERIA.BLL.Fields;


    public class STDLegalEntityMainRowControl : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl, BELLERIA.GUI.Win.IActiveItem, IControlLocalizator
    {
        private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityFullName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityShortName;
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlEntityOfficialAddress;
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlEntityAddress;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityINN;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityKPP;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityOKPO;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityOKOGU;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEntityOKATO;
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlEntityChief;
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlEntityAccount;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlEntityDivision;

        public STDLegalEntityMainRowControl() : this(null) {}

        protected string prop_extra_prefix = String.Empty;

        //Required designer variable.
		private System.ComponentModel.IContainer components = null;

        public STDLegalEntityMainRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

        }//public STDLegalEntityMainRowControl()

        #region Методы инициализации родительских свойств

        public override void Init(IGUIManager guiManager,
            IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain",
                    "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain",
                    "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }//public override void Init

        /// <summary>
        /// Метод для установки собственного префикса у имен сохраняемых настроек контрола
        /// </summary>
        public void setPropertiesPrefix(String prefix)
        {
            this.prop_extra_prefix = prefix;
        }//public void setPropertiesPrefix(String prefix)

        protected override String propertiesFileName
        {
            get { return this.layoutHelper_.GetSettingsFileName(); }
        }
        protected override String propertiesFullFileName
        {
            get { return this.layoutHelper_.FileName; }
        }
        #endregion

        #region ControlCollection methods
        /// <summary>
        /// Инициализация контролов. 
        /// </summary>
        protected override void  ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlEntityFullName.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityFullName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityFullName.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityShortName.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityShortName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityShortName.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityOfficialAddress.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityOfficialAddress.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityOfficialAddress.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityAddress.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityAddress.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityAddress.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityINN.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityINN.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityINN.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityKPP.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityKPP.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityKPP.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityOKPO.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityOKPO.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityOKPO.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityOKOGU.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityOKOGU.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityOKOGU.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityOKATO.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityOKATO.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityOKATO.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityChief.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityChief.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityChief.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityAccount.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityAccount.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityAccount.DocumentStructName = this.DocumentStructName;
            this.fieldControlEntityDivision.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Document.IField;
            this.fieldControlEntityDivision.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlEntityDivision.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }//protected override void  ControlCollectionSetValues(IRow Row)

        /// <summary>
        /// Gets field control by the specified name.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The specified field control.</returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(String fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fldControl = null;
            switch ( fieldName )
            {
                case "EntityFullName" :
                    fldControl = fieldControlEntityFullName;
                    break;
                case "EntityShortName" :
                    fldControl = fieldControlEntityShortName;
                    break;
                case "EntityOfficialAddress" :
                    fldControl = fieldControlEntityOfficialAddress;
                    break;
                case "EntityAddress" :
                    fldControl = fieldControlEntityAddress;
                    break;
                case "EntityINN" :
                    fldControl = fieldControlEntityINN;
                    break;
                case "EntityKPP" :
                    fldControl = fieldControlEntityKPP;
                    break;
                case "EntityOKPO" :
                    fldControl = fieldControlEntityOKPO;
                    break;
                case "EntityOKOGU" :
                    fldControl = fieldControlEntityOKOGU;
                    break;
                case "EntityOKATO" :
                    fldControl = fieldControlEntityOKATO;
                    break;
                case "EntityChief" :
                    fldControl = fieldControlEntityChief;
                    break;
                case "EntityAccount" :
                    fldControl = fieldControlEntityAccount;
                    break;
                case "EntityDivision" :
                    fldControl = fieldControlEntityDivision;
                    break;
            }
            return fldControl;
        }//public override IFieldControl GetFieldControl(String fieldName)

        /// <summary>
        /// Установка значений поля на контрола
        /// </summary>
        protected override void  ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlEntityFullName.ChangeField((Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityShortName.ChangeField((Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityOfficialAddress.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityAddress.ChangeField((Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityINN.ChangeField((Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityKPP.ChangeField((Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityOKPO.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityOKOGU.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityOKATO.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityChief.ChangeField((Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityAccount.ChangeField((Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlEntityDivision.ChangeField((Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Document.IField, Row);
            base.ControlCollectionChangeValues(Row);
        }//protected override void  ControlCollectionChangeValues(IRow Row)
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl));
            String mseLayout = String.Empty;
            String mseFieldCaptionToolTip = string.Empty;
            String mseFieldEditToolTip = string.Empty;
            // fieldControlEntityFullName
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityFullName.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityFullName.FieldEditToolTip");
            this.fieldControlEntityFullName.XmlValue = "";
            this.fieldControlEntityFullName.ParentControl = this;
            this.fieldControlEntityFullName.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityFullName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityFullName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityFullName);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityFullName, (this.Row as STDLegalEntityMain).FIELD_EntityFullName as BELLERIA.BLL.Document.IField);
            // fieldControlEntityShortName
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityShortName.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityShortName.FieldEditToolTip");
            this.fieldControlEntityShortName.XmlValue = @"<ChildField><PieceName>STDEntityLeaderShip</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FieldName>OfficialShortName</FieldName></ChildField>";
            this.fieldControlEntityShortName.ParentControl = this;
            this.fieldControlEntityShortName.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityShortName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityShortName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityShortName);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityShortName, (this.Row as STDLegalEntityMain).FIELD_EntityShortName as BELLERIA.BLL.Document.IField);
            // fieldControlEntityOfficialAddress
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityOfficialAddress.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityOfficialAddress.FieldEditToolTip");
            this.fieldControlEntityOfficialAddress.XmlValue = @"<ChildField><PieceName>STDLegalEntityOfficialAddress</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FieldName>OfficialAddress</FieldName></ChildField>";
            this.fieldControlEntityOfficialAddress.ParentControl = this;
            this.fieldControlEntityOfficialAddress.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            this.fieldControlEntityOfficialAddress.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityOfficialAddress.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityOfficialAddress.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityOfficialAddress);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityOfficialAddress, (this.Row as STDLegalEntityMain).FIELD_EntityOfficialAddress as BELLERIA.BLL.Document.IField);
            // fieldControlEntityAddress
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityAddress.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityAddress.FieldEditToolTip");
            this.fieldControlEntityAddress.XmlValue = @"<ChildField><PieceName>STDLegalEntityAddress</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FieldName>Address</FieldName></ChildField>";
            this.fieldControlEntityAddress.ParentControl = this;
            this.fieldControlEntityAddress.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            this.fieldControlEntityAddress.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityAddress.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityAddress.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityAddress);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityAddress, (this.Row as STDLegalEntityMain).FIELD_EntityAddress as BELLERIA.BLL.Document.IField);
            // fieldControlEntityINN
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityINN.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityINN.FieldEditToolTip");
            this.fieldControlEntityINN.XmlValue = "";
            this.fieldControlEntityINN.ParentControl = this;
            this.fieldControlEntityINN.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityINN.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityINN.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityINN);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityINN, (this.Row as STDLegalEntityMain).FIELD_EntityINN as BELLERIA.BLL.Document.IField);
            // fieldControlEntityKPP
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityKPP.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityKPP.FieldEditToolTip");
            this.fieldControlEntityKPP.XmlValue = "";
            this.fieldControlEntityKPP.ParentControl = this;
            this.fieldControlEntityKPP.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityKPP.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityKPP.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityKPP);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityKPP, (this.Row as STDLegalEntityMain).FIELD_EntityKPP as BELLERIA.BLL.Document.IField);
            // fieldControlEntityOKPO
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityOKPO.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityOKPO.FieldEditToolTip");
            this.fieldControlEntityOKPO.XmlValue = "";
            this.fieldControlEntityOKPO.ParentControl = this;
            this.fieldControlEntityOKPO.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityOKPO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityOKPO.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityOKPO);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityOKPO, (this.Row as STDLegalEntityMain).FIELD_EntityOKPO as BELLERIA.BLL.Document.IField);
            // fieldControlEntityOKOGU
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityOKOGU.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityOKOGU.FieldEditToolTip");
            this.fieldControlEntityOKOGU.XmlValue = "";
            this.fieldControlEntityOKOGU.ParentControl = this;
            this.fieldControlEntityOKOGU.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityOKOGU.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityOKOGU.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityOKOGU);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityOKOGU, (this.Row as STDLegalEntityMain).FIELD_EntityOKOGU as BELLERIA.BLL.Document.IField);
            // fieldControlEntityOKATO
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityOKATO.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityOKATO.FieldEditToolTip");
            this.fieldControlEntityOKATO.XmlValue = "";
            this.fieldControlEntityOKATO.ParentControl = this;
            this.fieldControlEntityOKATO.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityOKATO.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityOKATO.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityOKATO);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityOKATO, (this.Row as STDLegalEntityMain).FIELD_EntityOKATO as BELLERIA.BLL.Document.IField);
            // fieldControlEntityChief
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityChief.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityChief.FieldEditToolTip");
            this.fieldControlEntityChief.XmlValue = @"<ChildField><PieceName>STDEntityLeaderShip</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FilterField2>IsChief</FilterField2><FilterOperand2>equal</FilterOperand2><FilterValue2>%true%</FilterValue2><FieldName>FullName</FieldName></ChildField>";
            this.fieldControlEntityChief.ParentControl = this;
            this.fieldControlEntityChief.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            this.fieldControlEntityChief.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityChief.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityChief.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityChief);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityChief, (this.Row as STDLegalEntityMain).FIELD_EntityChief as BELLERIA.BLL.Document.IField);
            // fieldControlEntityAccount
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityAccount.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityAccount.FieldEditToolTip");
            this.fieldControlEntityAccount.XmlValue = @"<ChildField><PieceName>STDEntityLeaderShip</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FilterField2>IsAccount</FilterField2><FilterOperand2>equal</FilterOperand2><FilterValue2>%true%</FilterValue2><FieldName>FullName</FieldName></ChildField>";
            this.fieldControlEntityAccount.ParentControl = this;
            this.fieldControlEntityAccount.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            this.fieldControlEntityAccount.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityAccount.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityAccount.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityAccount);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityAccount, (this.Row as STDLegalEntityMain).FIELD_EntityAccount as BELLERIA.BLL.Document.IField);
            // fieldControlEntityDivision
            mseFieldCaptionToolTip = resources.GetString("fieldControlEntityDivision.FieldCaptionToolTip");
            mseFieldEditToolTip = resources.GetString("fieldControlEntityDivision.FieldEditToolTip");
            this.fieldControlEntityDivision.XmlValue = "";
            this.fieldControlEntityDivision.ParentControl = this;
            this.fieldControlEntityDivision.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Document.IField, this.ReadOnly, this.Manager, ((this.Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, ((this.Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, mseFieldCaptionToolTip, mseFieldEditToolTip);
            this.fieldControlEntityDivision.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlEntityDivision.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((this.Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Fields.FieldBase).Name, this.fieldControlEntityDivision);
			if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlEntityDivision, (this.Row as STDLegalEntityMain).FIELD_EntityDivision as BELLERIA.BLL.Document.IField);
            base.ControlCollectionInit();
        }//protected override void ControlCollectionInit()


        protected override bool doControlCollectionClear()
        {
            bool bResult = true;
            try
            {
                foreach (DictionaryEntry de in this.FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fld = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    fld.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.STDLegalEntityRowPanelMain.Controls.Remove(fld);
                    fld.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }//protected override bool doControlCollectionClear()
        /// <summary>
        /// Функция проверки данных перед сохранением
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool  bIsValidate = true;
            bIsValidate = bIsValidate && this.fieldControlEntityFullName.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityShortName.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityOfficialAddress.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityAddress.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityINN.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityKPP.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityOKPO.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityOKOGU.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityOKATO.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityChief.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityAccount.ValidateFieldValue();
            bIsValidate = bIsValidate && this.fieldControlEntityDivision.ValidateFieldValue();
            AfterControlCollectionValidate();
            return bIsValidate;

        }//protected override bool ControlCollectionValidate()
        #endregion ControlCollection methods

        #region IActiveItem Members

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
            // В режиме редактирования дизайна OnEnter не вызывается
            if (this.DesignMode) return; 
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
        #endregion IActiveItem Members
        #region IControlLocalizator implementation
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.STDLegalEntityRowPanelMain;
            }
        }//protected override System.Windows.Forms.Panel PanelMain

        /// <summary>
        /// Handles localization of the control's contents
        /// </summary>
        /// <param name="localizeParameters">Parameters of the localization procedure</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Resource usage modifications performed by ResTool. Do NOT edit the line below! [021020044028]
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl));
            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // [end of resource usage block]. Do NOT edit the line above!
            if (this.fieldControlEntityFullName != null)
            {
                this.fieldControlEntityFullName.InterfaceResourceSet = resources;
                this.fieldControlEntityFullName.Localize(localizeParameters);
            }
            if (this.fieldControlEntityShortName != null)
            {
                this.fieldControlEntityShortName.InterfaceResourceSet = resources;
                this.fieldControlEntityShortName.Localize(localizeParameters);
            }
            if (this.fieldControlEntityOfficialAddress != null)
            {
                this.fieldControlEntityOfficialAddress.InterfaceResourceSet = resources;
                this.fieldControlEntityOfficialAddress.Localize(localizeParameters);
            }
            if (this.fieldControlEntityAddress != null)
            {
                this.fieldControlEntityAddress.InterfaceResourceSet = resources;
                this.fieldControlEntityAddress.Localize(localizeParameters);
            }
            if (this.fieldControlEntityINN != null)
            {
                this.fieldControlEntityINN.InterfaceResourceSet = resources;
                this.fieldControlEntityINN.Localize(localizeParameters);
            }
            if (this.fieldControlEntityKPP != null)
            {
                this.fieldControlEntityKPP.InterfaceResourceSet = resources;
                this.fieldControlEntityKPP.Localize(localizeParameters);
            }
            if (this.fieldControlEntityOKPO != null)
            {
                this.fieldControlEntityOKPO.InterfaceResourceSet = resources;
                this.fieldControlEntityOKPO.Localize(localizeParameters);
            }
            if (this.fieldControlEntityOKOGU != null)
            {
                this.fieldControlEntityOKOGU.InterfaceResourceSet = resources;
                this.fieldControlEntityOKOGU.Localize(localizeParameters);
            }
            if (this.fieldControlEntityOKATO != null)
            {
                this.fieldControlEntityOKATO.InterfaceResourceSet = resources;
                this.fieldControlEntityOKATO.Localize(localizeParameters);
            }
            if (this.fieldControlEntityChief != null)
            {
                this.fieldControlEntityChief.InterfaceResourceSet = resources;
                this.fieldControlEntityChief.Localize(localizeParameters);
            }
            if (this.fieldControlEntityAccount != null)
            {
                this.fieldControlEntityAccount.InterfaceResourceSet = resources;
                this.fieldControlEntityAccount.Localize(localizeParameters);
            }
            if (this.fieldControlEntityDivision != null)
            {
                this.fieldControlEntityDivision.InterfaceResourceSet = resources;
                this.fieldControlEntityDivision.Localize(localizeParameters);
            }
        }//protected override void doLocalize(LocalizeParameters localizeParameters)
        #endregion IControlLocalizator implementation


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }//protected override void Dispose( bool disposing )
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlEntityFullName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityOfficialAddress = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlEntityAddress = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlEntityINN = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityKPP = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityOKPO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityOKOGU = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityOKATO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlEntityChief = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlEntityAccount = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlEntityDivision = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.STDLegalEntityRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityRowPanelMain
            // 
            this.STDLegalEntityRowPanelMain.AutoScroll = true;
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityFullName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityShortName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOfficialAddress);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAddress);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityINN);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityKPP);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKPO);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKOGU);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKATO);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityChief);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAccount);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityDivision);
            this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
            this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDLegalEntityRowPanelMain.TabIndex = 0;
            this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlEntityFullName
            // 
            this.fieldControlEntityFullName.AllowNull = true;
            this.fieldControlEntityFullName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC90LDQt9Cy0LDQvdC40LU=");
            this.fieldControlEntityFullName.IsFieldReadOnly = false;
            this.fieldControlEntityFullName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlEntityFullName.Name = "fieldControlEntityFullName";
            this.fieldControlEntityFullName.Row = null;
            this.fieldControlEntityFullName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityFullName.TabIndex = 1;
            this.fieldControlEntityFullName.Value = null;

            // 
            // fieldControlEntityShortName
            // 
            this.fieldControlEntityShortName.AllowNull = true;
            this.fieldControlEntityShortName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQvdCw0LjQvNC10L3QvtCy0LDQvdC40LU=");
            this.fieldControlEntityShortName.IsFieldReadOnly = false;
            this.fieldControlEntityShortName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlEntityShortName.Name = "fieldControlEntityShortName";
            this.fieldControlEntityShortName.Row = null;
            this.fieldControlEntityShortName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityShortName.TabIndex = 1;
            this.fieldControlEntityShortName.Value = null;

            // 
            // fieldControlEntityOfficialAddress
            // 
            this.fieldControlEntityOfficialAddress.AllowNull = true;
            this.fieldControlEntityOfficialAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB");
            this.fieldControlEntityOfficialAddress.IsFieldReadOnly = false;
            this.fieldControlEntityOfficialAddress.Location = new System.Drawing.Point(20, 120);
            this.fieldControlEntityOfficialAddress.Name = "fieldControlEntityOfficialAddress";
            this.fieldControlEntityOfficialAddress.Row = null;
            this.fieldControlEntityOfficialAddress.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityOfficialAddress.TabIndex = 1;
            this.fieldControlEntityOfficialAddress.Value = null;

            // 
            // fieldControlEntityAddress
            // 
            this.fieldControlEntityAddress.AllowNull = true;
            this.fieldControlEntityAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
            this.fieldControlEntityAddress.IsFieldReadOnly = false;
            this.fieldControlEntityAddress.Location = new System.Drawing.Point(20, 170);
            this.fieldControlEntityAddress.Name = "fieldControlEntityAddress";
            this.fieldControlEntityAddress.Row = null;
            this.fieldControlEntityAddress.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityAddress.TabIndex = 1;
            this.fieldControlEntityAddress.Value = null;

            // 
            // fieldControlEntityINN
            // 
            this.fieldControlEntityINN.AllowNull = true;
            this.fieldControlEntityINN.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQndCd");
            this.fieldControlEntityINN.IsFieldReadOnly = false;
            this.fieldControlEntityINN.Location = new System.Drawing.Point(20, 220);
            this.fieldControlEntityINN.Name = "fieldControlEntityINN";
            this.fieldControlEntityINN.Row = null;
            this.fieldControlEntityINN.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityINN.TabIndex = 1;
            this.fieldControlEntityINN.Value = null;

            // 
            // fieldControlEntityKPP
            // 
            this.fieldControlEntityKPP.AllowNull = true;
            this.fieldControlEntityKPP.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQn9Cf");
            this.fieldControlEntityKPP.IsFieldReadOnly = false;
            this.fieldControlEntityKPP.Location = new System.Drawing.Point(20, 270);
            this.fieldControlEntityKPP.Name = "fieldControlEntityKPP";
            this.fieldControlEntityKPP.Row = null;
            this.fieldControlEntityKPP.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityKPP.TabIndex = 1;
            this.fieldControlEntityKPP.Value = null;

            // 
            // fieldControlEntityOKPO
            // 
            this.fieldControlEntityOKPO.AllowNull = true;
            this.fieldControlEntityOKPO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCf0J4=");
            this.fieldControlEntityOKPO.IsFieldReadOnly = false;
            this.fieldControlEntityOKPO.Location = new System.Drawing.Point(20, 320);
            this.fieldControlEntityOKPO.Name = "fieldControlEntityOKPO";
            this.fieldControlEntityOKPO.Row = null;
            this.fieldControlEntityOKPO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityOKPO.TabIndex = 1;
            this.fieldControlEntityOKPO.Value = null;

            // 
            // fieldControlEntityOKOGU
            // 
            this.fieldControlEntityOKOGU.AllowNull = true;
            this.fieldControlEntityOKOGU.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCe0JPQow==");
            this.fieldControlEntityOKOGU.IsFieldReadOnly = false;
            this.fieldControlEntityOKOGU.Location = new System.Drawing.Point(20, 370);
            this.fieldControlEntityOKOGU.Name = "fieldControlEntityOKOGU";
            this.fieldControlEntityOKOGU.Row = null;
            this.fieldControlEntityOKOGU.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityOKOGU.TabIndex = 1;
            this.fieldControlEntityOKOGU.Value = null;

            // 
            // fieldControlEntityOKATO
            // 
            this.fieldControlEntityOKATO.AllowNull = true;
            this.fieldControlEntityOKATO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCQ0KLQng==");
            this.fieldControlEntityOKATO.IsFieldReadOnly = false;
            this.fieldControlEntityOKATO.Location = new System.Drawing.Point(20, 420);
            this.fieldControlEntityOKATO.Name = "fieldControlEntityOKATO";
            this.fieldControlEntityOKATO.Row = null;
            this.fieldControlEntityOKATO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityOKATO.TabIndex = 1;
            this.fieldControlEntityOKATO.Value = null;

            // 
            // fieldControlEntityChief
            // 
            this.fieldControlEntityChief.AllowNull = true;
            this.fieldControlEntityChief.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
            this.fieldControlEntityChief.IsFieldReadOnly = false;
            this.fieldControlEntityChief.Location = new System.Drawing.Point(20, 470);
            this.fieldControlEntityChief.Name = "fieldControlEntityChief";
            this.fieldControlEntityChief.Row = null;
            this.fieldControlEntityChief.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityChief.TabIndex = 1;
            this.fieldControlEntityChief.Value = null;

            // 
            // fieldControlEntityAccount
            // 
            this.fieldControlEntityAccount.AllowNull = true;
            this.fieldControlEntityAccount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
            this.fieldControlEntityAccount.IsFieldReadOnly = false;
            this.fieldControlEntityAccount.Location = new System.Drawing.Point(490, 20);
            this.fieldControlEntityAccount.Name = "fieldControlEntityAccount";
            this.fieldControlEntityAccount.Row = null;
            this.fieldControlEntityAccount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityAccount.TabIndex = 1;
            this.fieldControlEntityAccount.Value = null;

            // 
            // fieldControlEntityDivision
            // 
            this.fieldControlEntityDivision.AllowNull = true;
            this.fieldControlEntityDivision.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90YvQtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjyAo0YjRgtCw0YLQvdC+0LUg0YDQsNGB0L/QuNGB0LDQvdC40LUp");
            this.fieldControlEntityDivision.IsFieldReadOnly = false;
            this.fieldControlEntityDivision.Location = new System.Drawing.Point(490, 70);
            this.fieldControlEntityDivision.Name = "fieldControlEntityDivision";
            this.fieldControlEntityDivision.Row = null;
            this.fieldControlEntityDivision.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEntityDivision.TabIndex = 1;
            this.fieldControlEntityDivision.Value = null;

            // 
            // STDLegalEntityMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityRowPanelMain);
            this.Name = "STDLegalEntityMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
            this.STDLegalEntityRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }//private void InitializeComponent()

        #endregion


        #region Методы не автогенерируемые
        /// <summary>
        /// Метод вызывается после вызова Init
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }//protected override void AfterInit_CustomCode()
        /// <summary>
        /// Метод вызывается перед вызовом Close
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }//protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)

        /// <summary>
        /// Метод вызывается после вызова ControlCollectionValidate
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }//protected override void AfterControlCollectionValidate_CustomCode()

        /// <summary>
        /// Метод вызывается в конце события FormRefresh.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }//protected override void AfterFormDesign_CustomCode()

        #region RowControlEvents
        /// <summary>
        /// Вызывается, когда установлены кнопки.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }//protected override void AfterSetButtons_CustomCode()

        /// <summary>
        /// Вызывается, когда запись объекта (документа) удалена.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }//protected override void AfterDelete_CustomCode()

        /// <summary>
        /// Вызывается, когда закончено редактирование объекта (документа)
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }//protected override void AfterEdit_CustomCode()

        /// <summary>
        /// Вызывается, когда с контрола снят выбор
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }//protected override void AfterSelection_CustomCode()

        /// <summary>
        /// Вызывается, когда начинается редактирование объекта (документа)
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }//protected override void BeforeEdit_CustomCode()
        #endregion RowControlEvents
        #endregion Методы не автогенерируемые



    }//public class STDLegalEntityMainRowControl : PieceRowControlBase, FD.GUI.Win.Common.IRowControl, FD.GUI.Win.Common.IActiveItem, IControlLocalizator
}//namespace FD.GUI.Win.Objects.STDLegalEntity
