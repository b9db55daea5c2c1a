using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/// <summary>
	/// Summary description for STDLegalEntityMainRowControl.
	/// </summary>
	public class STDLegalEntityMainRowControl_WORK : PieceRowControlBase
	{
		private Panel STDLegalEntityRowPanelMain;
		public FieldControlChildExField fieldControlEntityAddress;
		public FieldControlString fieldControlEntityShortName;
		public FieldControlString fieldControlEntityFullName;
		public FieldControlChildExField fieldControlEntityOfficialAddress;
		public FieldControlString fieldControlEntityINN;
		public FieldControlString fieldControlEntityKPP;
		public FieldControlString fieldControlEntityOKPO;
		public FieldControlString fieldControlEntityOKOGU;
		public FieldControlString fieldControlEntityOKATO;
		public FieldControlChildExField fieldControlEntityChief;
		public FieldControlDocument fieldControlEntityDivision;
		public FieldControlChildExField fieldControlEntityAccount;

		public STDLegalEntityMainRowControl_WORK() : 
			this(null)
		{
		}
        protected string prop_extra_prefix = String.Empty;
		private System.ComponentModel.IContainer components = null;
		public STDLegalEntityMainRowControl_WORK(IGUIObjectManager manager) : 
			base(manager)
		{
            documentTypeMode_ = "WORK";
            documentStructName_ = "STDLegalEntityMain";
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			if(!DesignMode && manager!=null)
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}

    	/// <summary>
		/// Метод инициализации параметров тек. строки
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain", "WORK", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityMain", "WORK", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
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

		// записывает данные из объекта документа в поля на форме
        protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlEntityAddress.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityAddress;
			fieldControlEntityAddress.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityAddress.DocumentStructName = this.DocumentStructName;
			fieldControlEntityShortName.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityShortName;
			fieldControlEntityShortName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityShortName.DocumentStructName = this.DocumentStructName;
			fieldControlEntityFullName.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityFullName;
			fieldControlEntityFullName.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityFullName.DocumentStructName = this.DocumentStructName;
			fieldControlEntityOfficialAddress.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOfficialAddress;
			fieldControlEntityOfficialAddress.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityOfficialAddress.DocumentStructName = this.DocumentStructName;
			fieldControlEntityINN.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityINN;
			fieldControlEntityINN.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityINN.DocumentStructName = this.DocumentStructName;
			fieldControlEntityKPP.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityKPP;
			fieldControlEntityKPP.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityKPP.DocumentStructName = this.DocumentStructName;
			fieldControlEntityOKPO.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKPO;
			fieldControlEntityOKPO.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityOKPO.DocumentStructName = this.DocumentStructName;
			fieldControlEntityOKOGU.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKOGU;
			fieldControlEntityOKOGU.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityOKOGU.DocumentStructName = this.DocumentStructName;
			fieldControlEntityOKATO.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityOKATO;
			fieldControlEntityOKATO.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityOKATO.DocumentStructName = this.DocumentStructName;
			fieldControlEntityChief.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityChief;
			fieldControlEntityChief.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityChief.DocumentStructName = this.DocumentStructName;
			fieldControlEntityDivision.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityDivision;
			fieldControlEntityDivision.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityDivision.DocumentStructName = this.DocumentStructName;
			fieldControlEntityAccount.FieldValue = (Row as STDLegalEntityMain).FIELD_EntityAccount;
			fieldControlEntityAccount.DocumentTypeMode = this.DocumentTypeMode;
			fieldControlEntityAccount.DocumentStructName = this.DocumentStructName;
            
			base.ControlCollectionSetValues(Row);		
		}

        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "EntityAddress":
                    fieldControl = fieldControlEntityAddress;
                    break;
                case "EntityShortName":
                    fieldControl = fieldControlEntityShortName;
                    break;
                case "EntityFullName":
                    fieldControl = fieldControlEntityFullName;
                    break;
                case "EntityOfficialAddress":
                    fieldControl = fieldControlEntityOfficialAddress;
                    break;
                case "EntityINN":
                    fieldControl = fieldControlEntityINN;
                    break;
                case "EntityKPP":
                    fieldControl = fieldControlEntityKPP;
                    break;
                case "EntityOKPO":
                    fieldControl = fieldControlEntityOKPO;
                    break;
                case "EntityOKOGU":
                    fieldControl = fieldControlEntityOKOGU;
                    break;
                case "EntityOKATO":
                    fieldControl = fieldControlEntityOKATO;
                    break;
                case "EntityChief":
                    fieldControl = fieldControlEntityChief;
                    break;
                case "EntityDivision":
                    fieldControl = fieldControlEntityDivision;
                    break;
                case "EntityAccount":
                    fieldControl = fieldControlEntityAccount;
                    break;
            }
            return fieldControl;
        }

		// записывает данные из полей на форме в объект документа
        protected override void ControlCollectionChangeValues(IRow Row)
		{ 
			fieldControlEntityAddress.ChangeField((Row as STDLegalEntityMain).FIELD_EntityAddress, Row);
			fieldControlEntityShortName.ChangeField((Row as STDLegalEntityMain).FIELD_EntityShortName, Row);
			fieldControlEntityFullName.ChangeField((Row as STDLegalEntityMain).FIELD_EntityFullName, Row);
			fieldControlEntityOfficialAddress.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOfficialAddress, Row);
			fieldControlEntityINN.ChangeField((Row as STDLegalEntityMain).FIELD_EntityINN, Row);
			fieldControlEntityKPP.ChangeField((Row as STDLegalEntityMain).FIELD_EntityKPP, Row);
			fieldControlEntityOKPO.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKPO, Row);
			fieldControlEntityOKOGU.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKOGU, Row);
			fieldControlEntityOKATO.ChangeField((Row as STDLegalEntityMain).FIELD_EntityOKATO, Row);
			fieldControlEntityChief.ChangeField((Row as STDLegalEntityMain).FIELD_EntityChief, Row);
			fieldControlEntityDivision.ChangeField((Row as STDLegalEntityMain).FIELD_EntityDivision, Row);
			fieldControlEntityAccount.ChangeField((Row as STDLegalEntityMain).FIELD_EntityAccount, Row);

			base.ControlCollectionChangeValues(Row);
		}

		// конструктор-инициализатор для полей на форме
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl_WORK)); 
			string caption = String.Empty;
			string ctlCaptionToolTip = String.Empty;
			string ctlEditToolTip = String.Empty;

			ctlCaptionToolTip = resources.GetString("fieldControlEntityAddress.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityAddress.FieldEditToolTip");
			fieldControlEntityAddress.XmlValue = @"<ChildField><PieceName>STDLegalEntityAddress</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FieldName>Address</FieldName></ChildField>";
			fieldControlEntityAddress.ParentControl = this;
			fieldControlEntityAddress.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityAddress, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityAddress.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityAddress.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityAddress.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityAddress.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityAddress.Name , fieldControlEntityAddress);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityAddress, ((STDLegalEntityMain)Row).FIELD_EntityAddress);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityShortName.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityShortName.FieldEditToolTip");
			fieldControlEntityShortName.ParentControl = this;
			fieldControlEntityShortName.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityShortName, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityShortName.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityShortName.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityShortName.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityShortName.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityShortName.Name , fieldControlEntityShortName);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityShortName, ((STDLegalEntityMain)Row).FIELD_EntityShortName);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityFullName.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityFullName.FieldEditToolTip");
			fieldControlEntityFullName.ParentControl = this;
			fieldControlEntityFullName.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityFullName, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityFullName.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityFullName.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityFullName.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityFullName.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityFullName.Name , fieldControlEntityFullName);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityFullName, ((STDLegalEntityMain)Row).FIELD_EntityFullName);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityOfficialAddress.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityOfficialAddress.FieldEditToolTip");
			fieldControlEntityOfficialAddress.XmlValue = @"<ChildField><PieceName>STDLegalEntityOfficialAddress</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FieldName>OfficialAddress</FieldName></ChildField>";
			fieldControlEntityOfficialAddress.ParentControl = this;
			fieldControlEntityOfficialAddress.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityOfficialAddress.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOfficialAddress.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress.Name , fieldControlEntityOfficialAddress);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOfficialAddress, ((STDLegalEntityMain)Row).FIELD_EntityOfficialAddress);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityINN.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityINN.FieldEditToolTip");
			fieldControlEntityINN.ParentControl = this;
			fieldControlEntityINN.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityINN, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityINN.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityINN.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityINN.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityINN.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityINN.Name , fieldControlEntityINN);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityINN, ((STDLegalEntityMain)Row).FIELD_EntityINN);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityKPP.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityKPP.FieldEditToolTip");
			fieldControlEntityKPP.ParentControl = this;
			fieldControlEntityKPP.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityKPP, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityKPP.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityKPP.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityKPP.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityKPP.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityKPP.Name , fieldControlEntityKPP);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityKPP, ((STDLegalEntityMain)Row).FIELD_EntityKPP);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityOKPO.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityOKPO.FieldEditToolTip");
			fieldControlEntityOKPO.ParentControl = this;
			fieldControlEntityOKPO.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityOKPO, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityOKPO.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityOKPO.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityOKPO.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKPO.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityOKPO.Name , fieldControlEntityOKPO);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKPO, ((STDLegalEntityMain)Row).FIELD_EntityOKPO);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityOKOGU.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityOKOGU.FieldEditToolTip");
			fieldControlEntityOKOGU.ParentControl = this;
			fieldControlEntityOKOGU.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityOKOGU, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityOKOGU.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityOKOGU.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityOKOGU.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKOGU.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityOKOGU.Name , fieldControlEntityOKOGU);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKOGU, ((STDLegalEntityMain)Row).FIELD_EntityOKOGU);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityOKATO.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityOKATO.FieldEditToolTip");
			fieldControlEntityOKATO.ParentControl = this;
			fieldControlEntityOKATO.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityOKATO, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityOKATO.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityOKATO.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityOKATO.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityOKATO.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityOKATO.Name , fieldControlEntityOKATO);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityOKATO, ((STDLegalEntityMain)Row).FIELD_EntityOKATO);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityChief.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityChief.FieldEditToolTip");
			fieldControlEntityChief.XmlValue = @"<ChildField><PieceName>STDEntityLeaderShip</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FilterField2>IsChief</FilterField2><FilterOperand2>equal</FilterOperand2><FilterValue2>%true%</FilterValue2><FieldName>FullName</FieldName></ChildField>";
			fieldControlEntityChief.ParentControl = this;
			fieldControlEntityChief.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityChief, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityChief.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityChief.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityChief.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityChief.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityChief.Name , fieldControlEntityChief);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityChief, ((STDLegalEntityMain)Row).FIELD_EntityChief);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityDivision.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityDivision.FieldEditToolTip");
			fieldControlEntityDivision.ParentControl = this;
			fieldControlEntityDivision.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityDivision, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityDivision.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityDivision.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityDivision.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityDivision.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityDivision.Name , fieldControlEntityDivision);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityDivision, ((STDLegalEntityMain)Row).FIELD_EntityDivision);
                
			ctlCaptionToolTip = resources.GetString("fieldControlEntityAccount.FieldCaptionToolTip");
			ctlEditToolTip =resources.GetString("fieldControlEntityAccount.FieldEditToolTip");
			fieldControlEntityAccount.XmlValue = @"<ChildField><PieceName>STDEntityLeaderShip</PieceName><FilterField>IsDefault</FilterField><FilterOperand>equal</FilterOperand><FilterValue>%true%</FilterValue><FilterField2>IsAccount</FilterField2><FilterOperand2>equal</FilterOperand2><FilterValue2>%true%</FilterValue2><FieldName>FullName</FieldName></ChildField>";
			fieldControlEntityAccount.ParentControl = this;
			fieldControlEntityAccount.ControlInit(GUIManager, Row, ((STDLegalEntityMain)Row).FIELD_EntityAccount, true, Manager, ((STDLegalEntityMain)Row).FIELD_EntityAccount.AllowDBNull, ((STDLegalEntityMain)Row).FIELD_EntityAccount.Caption, toolTip1, ctlCaptionToolTip, ctlEditToolTip);
			fieldControlEntityAccount.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEntityAccount.OnSetError +=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((STDLegalEntityMain)Row).FIELD_EntityAccount.Name , fieldControlEntityAccount);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntityAccount, ((STDLegalEntityMain)Row).FIELD_EntityAccount);
                
            
			base.ControlCollectionInit();		
		}

		// очищает коллекцию полей при закрытии формы
        protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach(System.Collections.DictionaryEntry field in FieldControls )
				{
					FieldControlBase fc = (FieldControlBase)field.Value;
					fc.OnDataChanged -=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					STDLegalEntityRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		// проверяет заполнение полей на форме при сохранении 
        protected override bool ControlCollectionValidate()
		{
			bool result = true;

			result = result && fieldControlEntityAddress.ValidateFieldValue();
			result = result && fieldControlEntityShortName.ValidateFieldValue();
			result = result && fieldControlEntityFullName.ValidateFieldValue();
			result = result && fieldControlEntityOfficialAddress.ValidateFieldValue();
			result = result && fieldControlEntityINN.ValidateFieldValue();
			result = result && fieldControlEntityKPP.ValidateFieldValue();
			result = result && fieldControlEntityOKPO.ValidateFieldValue();
			result = result && fieldControlEntityOKOGU.ValidateFieldValue();
			result = result && fieldControlEntityOKATO.ValidateFieldValue();
			result = result && fieldControlEntityChief.ValidateFieldValue();
			result = result && fieldControlEntityDivision.ValidateFieldValue();
			result = result && fieldControlEntityAccount.ValidateFieldValue();

			AfterControlCollectionValidate();
			return result;
		}

		#region Дополнительные обработчики событий контрола: Enter, Leave, Layout

		/// <summary>
		/// Генерит событие, когда появляется фокус
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion
        protected override Panel PanelMain
        {
            get
            {
                return STDLegalEntityRowPanelMain;
            }
        }
		#region интерфейсные переменные

        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources  = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl_WORK)); 

				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				

				if (fieldControlEntityAddress != null)
				{
					fieldControlEntityAddress.InterfaceResourceSet = resources ;
					fieldControlEntityAddress.Localize(localizeParameters);
				} 
				if (fieldControlEntityShortName != null)
				{
					fieldControlEntityShortName.InterfaceResourceSet = resources ;
					fieldControlEntityShortName.Localize(localizeParameters);
				} 
				if (fieldControlEntityFullName != null)
				{
					fieldControlEntityFullName.InterfaceResourceSet = resources ;
					fieldControlEntityFullName.Localize(localizeParameters);
				} 
				if (fieldControlEntityOfficialAddress != null)
				{
					fieldControlEntityOfficialAddress.InterfaceResourceSet = resources ;
					fieldControlEntityOfficialAddress.Localize(localizeParameters);
				} 
				if (fieldControlEntityINN != null)
				{
					fieldControlEntityINN.InterfaceResourceSet = resources ;
					fieldControlEntityINN.Localize(localizeParameters);
				} 
				if (fieldControlEntityKPP != null)
				{
					fieldControlEntityKPP.InterfaceResourceSet = resources ;
					fieldControlEntityKPP.Localize(localizeParameters);
				} 
				if (fieldControlEntityOKPO != null)
				{
					fieldControlEntityOKPO.InterfaceResourceSet = resources ;
					fieldControlEntityOKPO.Localize(localizeParameters);
				} 
				if (fieldControlEntityOKOGU != null)
				{
					fieldControlEntityOKOGU.InterfaceResourceSet = resources ;
					fieldControlEntityOKOGU.Localize(localizeParameters);
				} 
				if (fieldControlEntityOKATO != null)
				{
					fieldControlEntityOKATO.InterfaceResourceSet = resources ;
					fieldControlEntityOKATO.Localize(localizeParameters);
				} 
				if (fieldControlEntityChief != null)
				{
					fieldControlEntityChief.InterfaceResourceSet = resources ;
					fieldControlEntityChief.Localize(localizeParameters);
				} 
				if (fieldControlEntityDivision != null)
				{
					fieldControlEntityDivision.InterfaceResourceSet = resources ;
					fieldControlEntityDivision.Localize(localizeParameters);
				} 
				if (fieldControlEntityAccount != null)
				{
					fieldControlEntityAccount.InterfaceResourceSet = resources ;
					fieldControlEntityAccount.Localize(localizeParameters);
				} 
            
			}        	
        }

		#endregion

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
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainRowControl_WORK));
			this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlEntityAddress = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
			this.fieldControlEntityShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityFullName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityOfficialAddress = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
			this.fieldControlEntityINN = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityKPP = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityOKPO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityOKOGU = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityOKATO = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlEntityChief = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
			this.fieldControlEntityDivision = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlEntityAccount = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
			this.STDLegalEntityRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDLegalEntityRowPanelMain
			// 
			this.STDLegalEntityRowPanelMain.AutoScroll = true;
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAddress);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityShortName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityFullName);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOfficialAddress);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityINN);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityKPP);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKPO);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKOGU);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityOKATO);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityChief);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityDivision);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlEntityAccount);
			this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.STDLegalEntityRowPanelMain.TabIndex = 4;
			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlEntityAddress
			// 
			this.fieldControlEntityAddress.AllowNull = true;
			this.fieldControlEntityAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==") ;
			this.fieldControlEntityAddress.IsFieldReadOnly = false;
			this.fieldControlEntityAddress.Location = new System.Drawing.Point(20, 20);
			this.fieldControlEntityAddress.Name = "fieldControlEntityAddress";
			this.fieldControlEntityAddress.Row = null;
			this.fieldControlEntityAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityAddress.TabIndex = 0;
			this.fieldControlEntityAddress.Value = null;
			// 
			// fieldControlEntityShortName
			// 
			this.fieldControlEntityShortName.AllowNull = true;
			this.fieldControlEntityShortName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQvdCw0LjQvNC10L3QvtCy0LDQvdC40LU=") ;
			this.fieldControlEntityShortName.IsFieldReadOnly = false;
			this.fieldControlEntityShortName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlEntityShortName.Name = "fieldControlEntityShortName";
			this.fieldControlEntityShortName.Row = null;
			this.fieldControlEntityShortName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityShortName.TabIndex = 0;
			this.fieldControlEntityShortName.Value = null;
			// 
			// fieldControlEntityFullName
			// 
			this.fieldControlEntityFullName.AllowNull = true;
			this.fieldControlEntityFullName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC90LDQt9Cy0LDQvdC40LU=") ;
			this.fieldControlEntityFullName.IsFieldReadOnly = false;
			this.fieldControlEntityFullName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlEntityFullName.Name = "fieldControlEntityFullName";
			this.fieldControlEntityFullName.Row = null;
			this.fieldControlEntityFullName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityFullName.TabIndex = 0;
			this.fieldControlEntityFullName.Value = null;
			// 
			// fieldControlEntityOfficialAddress
			// 
			this.fieldControlEntityOfficialAddress.AllowNull = true;
			this.fieldControlEntityOfficialAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB") ;
			this.fieldControlEntityOfficialAddress.IsFieldReadOnly = false;
			this.fieldControlEntityOfficialAddress.Location = new System.Drawing.Point(20, 170);
			this.fieldControlEntityOfficialAddress.Name = "fieldControlEntityOfficialAddress";
			this.fieldControlEntityOfficialAddress.Row = null;
			this.fieldControlEntityOfficialAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityOfficialAddress.TabIndex = 0;
			this.fieldControlEntityOfficialAddress.Value = null;
			// 
			// fieldControlEntityINN
			// 
			this.fieldControlEntityINN.AllowNull = true;
			this.fieldControlEntityINN.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQndCd") ;
			this.fieldControlEntityINN.IsFieldReadOnly = false;
			this.fieldControlEntityINN.Location = new System.Drawing.Point(20, 220);
			this.fieldControlEntityINN.Name = "fieldControlEntityINN";
			this.fieldControlEntityINN.Row = null;
			this.fieldControlEntityINN.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityINN.TabIndex = 0;
			this.fieldControlEntityINN.Value = null;
			// 
			// fieldControlEntityKPP
			// 
			this.fieldControlEntityKPP.AllowNull = true;
			this.fieldControlEntityKPP.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQn9Cf") ;
			this.fieldControlEntityKPP.IsFieldReadOnly = false;
			this.fieldControlEntityKPP.Location = new System.Drawing.Point(20, 270);
			this.fieldControlEntityKPP.Name = "fieldControlEntityKPP";
			this.fieldControlEntityKPP.Row = null;
			this.fieldControlEntityKPP.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityKPP.TabIndex = 0;
			this.fieldControlEntityKPP.Value = null;
			// 
			// fieldControlEntityOKPO
			// 
			this.fieldControlEntityOKPO.AllowNull = true;
			this.fieldControlEntityOKPO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCf0J4=") ;
			this.fieldControlEntityOKPO.IsFieldReadOnly = false;
			this.fieldControlEntityOKPO.Location = new System.Drawing.Point(20, 320);
			this.fieldControlEntityOKPO.Name = "fieldControlEntityOKPO";
			this.fieldControlEntityOKPO.Row = null;
			this.fieldControlEntityOKPO.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityOKPO.TabIndex = 0;
			this.fieldControlEntityOKPO.Value = null;
			// 
			// fieldControlEntityOKOGU
			// 
			this.fieldControlEntityOKOGU.AllowNull = true;
			this.fieldControlEntityOKOGU.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCe0JPQow==") ;
			this.fieldControlEntityOKOGU.IsFieldReadOnly = false;
			this.fieldControlEntityOKOGU.Location = new System.Drawing.Point(20, 370);
			this.fieldControlEntityOKOGU.Name = "fieldControlEntityOKOGU";
			this.fieldControlEntityOKOGU.Row = null;
			this.fieldControlEntityOKOGU.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityOKOGU.TabIndex = 0;
			this.fieldControlEntityOKOGU.Value = null;
			// 
			// fieldControlEntityOKATO
			// 
			this.fieldControlEntityOKATO.AllowNull = true;
			this.fieldControlEntityOKATO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCQ0KLQng==") ;
			this.fieldControlEntityOKATO.IsFieldReadOnly = false;
			this.fieldControlEntityOKATO.Location = new System.Drawing.Point(20, 420);
			this.fieldControlEntityOKATO.Name = "fieldControlEntityOKATO";
			this.fieldControlEntityOKATO.Row = null;
			this.fieldControlEntityOKATO.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityOKATO.TabIndex = 0;
			this.fieldControlEntityOKATO.Value = null;
			// 
			// fieldControlEntityChief
			// 
			this.fieldControlEntityChief.AllowNull = true;
			this.fieldControlEntityChief.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA") ;
			this.fieldControlEntityChief.IsFieldReadOnly = false;
			this.fieldControlEntityChief.Location = new System.Drawing.Point(20, 470);
			this.fieldControlEntityChief.Name = "fieldControlEntityChief";
			this.fieldControlEntityChief.Row = null;
			this.fieldControlEntityChief.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityChief.TabIndex = 0;
			this.fieldControlEntityChief.Value = null;
			// 
			// fieldControlEntityDivision
			// 
			this.fieldControlEntityDivision.AllowNull = true;
			this.fieldControlEntityDivision.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90YvQtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjyAo0YjRgtCw0YLQvdC+0LUg0YDQsNGB0L/QuNGB0LDQvdC40LUp") ;
			this.fieldControlEntityDivision.IsFieldReadOnly = false;
			this.fieldControlEntityDivision.Location = new System.Drawing.Point(490, 20);
			this.fieldControlEntityDivision.Name = "fieldControlEntityDivision";
			this.fieldControlEntityDivision.Row = null;
			this.fieldControlEntityDivision.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityDivision.TabIndex = 0;
			this.fieldControlEntityDivision.Value = null;
			// 
			// fieldControlEntityAccount
			// 
			this.fieldControlEntityAccount.AllowNull = true;
			this.fieldControlEntityAccount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA") ;
			this.fieldControlEntityAccount.IsFieldReadOnly = false;
			this.fieldControlEntityAccount.Location = new System.Drawing.Point(490, 70);
			this.fieldControlEntityAccount.Name = "fieldControlEntityAccount";
			this.fieldControlEntityAccount.Row = null;
			this.fieldControlEntityAccount.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEntityAccount.TabIndex = 0;
			this.fieldControlEntityAccount.Value = null;
			// 
			// STDLegalEntityMainRowControl_WORK
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDLegalEntityMainRowControl_WORK";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			this.STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
