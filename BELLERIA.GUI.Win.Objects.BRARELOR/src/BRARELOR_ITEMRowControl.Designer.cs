using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Objects.BRARELOR;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    public partial class BRARELOR_ITEMRowControl
    {
        public BRARELOR_ITEMRowControl() : this(null)
        {
        }

        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public BRARELOR_ITEMRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "BRARELOR_ITEM", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "BRARELOR_ITEM", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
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

        protected override void ControlCollectionSetValues(IRow Row)
        {
          	this.fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Sequence;
            this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = DocumentStructName;
          	this.fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlName.DocumentStructName = DocumentStructName;
          	this.fieldControlTableRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_TableRef;
            this.fieldControlTableRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTableRef.DocumentStructName = DocumentStructName;
          	this.fieldControlHeaderRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_HeaderRef;
            this.fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlHeaderRef.DocumentStructName = DocumentStructName;
          	this.fieldControlRowRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RowRef;
            this.fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlRowRef.DocumentStructName = DocumentStructName;
          	this.fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsActive;
            this.fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsActive.DocumentStructName = DocumentStructName;
          	this.fieldControlRuleCode.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RuleCode;
            this.fieldControlRuleCode.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlRuleCode.DocumentStructName = DocumentStructName;
          	this.fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsSummary;
            this.fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsSummary.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
          IFieldControl item = null;

          switch (fieldName)
          {
          case "Sequence":
            item = this.fieldControlSequence;
            break;
          case "Name":
            item = this.fieldControlName;
            break;
          case "TableRef":
            item = this.fieldControlTableRef;
            break;
          case "HeaderRef":
            item = this.fieldControlHeaderRef;
            break;
          case "RowRef":
            item = this.fieldControlRowRef;
            break;
          case "IsActive":
            item = this.fieldControlIsActive;
            break;
          case "RuleCode":
            item = this.fieldControlRuleCode;
            break;
          case "IsSummary":
            item = this.fieldControlIsSummary;
            break;

            default:
              item = null;
              break;
          }
          return item;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
          	this.fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Sequence, Row);
          	this.fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Name, Row);
          	this.fieldControlTableRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_TableRef, Row);
          	this.fieldControlHeaderRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_HeaderRef, Row);
          	this.fieldControlRowRef.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RowRef, Row);
          	this.fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsActive, Row);
          	this.fieldControlRuleCode.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RuleCode, Row);
          	this.fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsSummary, Row);

            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {

			 ComponentResourceManager resources = new ComponentResourceManager(typeof(BRARELOR_ITEMRowControl));

			 string caption = String.Empty;

			 string comment = String.Empty;
			 string editToolTip = String.Empty;
				
				comment = resources.GetString("fieldControlSequence.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
				
				this.fieldControlSequence.XmlValue = @"";
  				this.fieldControlSequence.ParentControl = this;
          		this.fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Sequence,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Sequence.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlSequence, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Sequence);
          		
 				comment = resources.GetString("fieldControlName.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
				
				this.fieldControlName.XmlValue = @"";
  				this.fieldControlName.ParentControl = this;
          		this.fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Name,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Name.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_Name.Name, this.fieldControlName);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlName, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_Name);
          		
 				comment = resources.GetString("fieldControlTableRef.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlTableRef.FieldEditToolTip");
				
				this.fieldControlTableRef.XmlValue = @"";
  				this.fieldControlTableRef.ParentControl = this;
          		this.fieldControlTableRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_TableRef,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_TableRef.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_TableRef.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlTableRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlTableRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_TableRef.Name, this.fieldControlTableRef);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlTableRef, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_TableRef);
          		
 				comment = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
				
				this.fieldControlHeaderRef.XmlValue = @"";
  				this.fieldControlHeaderRef.ParentControl = this;
          		this.fieldControlHeaderRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_HeaderRef,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_HeaderRef.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_HeaderRef.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlHeaderRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlHeaderRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_HeaderRef.Name, this.fieldControlHeaderRef);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlHeaderRef, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_HeaderRef);
          		
 				comment = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");
				
				this.fieldControlRowRef.XmlValue = @"";
  				this.fieldControlRowRef.ParentControl = this;
          		this.fieldControlRowRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RowRef,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RowRef.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RowRef.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlRowRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlRowRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RowRef.Name, this.fieldControlRowRef);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlRowRef, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RowRef);
          		
 				comment = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
				
				this.fieldControlIsActive.XmlValue = @"";
  				this.fieldControlIsActive.ParentControl = this;
          		this.fieldControlIsActive.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsActive,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsActive.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsActive.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlIsActive.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsActive.Name, this.fieldControlIsActive);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlIsActive, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsActive);
          		
 				comment = resources.GetString("fieldControlRuleCode.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlRuleCode.FieldEditToolTip");
				
				this.fieldControlRuleCode.XmlValue = @"";
  				this.fieldControlRuleCode.ParentControl = this;
          		this.fieldControlRuleCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RuleCode,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RuleCode.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RuleCode.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlRuleCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlRuleCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_RuleCode.Name, this.fieldControlRuleCode);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlRuleCode, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_RuleCode);
          		
 				comment = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");

				editToolTip = resources.GetString("fieldControlIsSummary.FieldEditToolTip");
				
				this.fieldControlIsSummary.XmlValue = @"";
  				this.fieldControlIsSummary.ParentControl = this;
          		this.fieldControlIsSummary.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsSummary,this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsSummary.AllowDBNull, ((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsSummary.Caption, this.toolTip1, comment, editToolTip);
          		this.fieldControlIsSummary.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
          		this.fieldControlIsSummary.OnSetError += new EventHandler(this.fieldControl_OnSetError);
          		this.FieldControls.Add(((BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM)this.Row).FIELD_IsSummary.Name, this.fieldControlIsSummary);
          		
          		if(this.documentControl_!=null)
    			    ((IObjectUISubscriber)this.documentControl_ ).SubScribe_Field(Row, this.fieldControlIsSummary, (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM).FIELD_IsSummary);
          		
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
          bool retVal = true;
          try
          {
            foreach (System.Collections.DictionaryEntry dictionaryEntry in this.FieldControls)
            {
              FieldControlBase field = (FieldControlBase)dictionaryEntry.Value;
              field.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
              BRARELORRowPanelMain.Controls.Remove(field);
              field.Dispose();
            }
            this.FieldControls.Clear();
          }
          catch
          {
            retVal = false;
          }
          return retVal;
        }

        protected override bool ControlCollectionValidate()
        {
        
            bool isValid = true;
			
            isValid = isValid && this.fieldControlSequence.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlName.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlTableRef.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlHeaderRef.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlRowRef.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlIsActive.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlRuleCode.ValidateFieldValue() ; 
            isValid = isValid && this.fieldControlIsSummary.ValidateFieldValue() ; 
	
            AfterControlCollectionValidate();
			
          	return isValid;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return BRARELORRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
		
            base.doLocalize(localizeParameters);

            ComponentResourceManager resources = new ComponentResourceManager(typeof(BRARELOR_ITEMRowControl));

			if(this.Row!=null)
				this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (this.fieldControlSequence != null)
            {
              this.fieldControlSequence.InterfaceResourceSet = resources;
              this.fieldControlSequence.Localize(localizeParameters);
            }
			
            if (this.fieldControlName != null)
            {
              this.fieldControlName.InterfaceResourceSet = resources;
              this.fieldControlName.Localize(localizeParameters);
            }
			
            if (this.fieldControlTableRef != null)
            {
              this.fieldControlTableRef.InterfaceResourceSet = resources;
              this.fieldControlTableRef.Localize(localizeParameters);
            }
			
            if (this.fieldControlHeaderRef != null)
            {
              this.fieldControlHeaderRef.InterfaceResourceSet = resources;
              this.fieldControlHeaderRef.Localize(localizeParameters);
            }
			
            if (this.fieldControlRowRef != null)
            {
              this.fieldControlRowRef.InterfaceResourceSet = resources;
              this.fieldControlRowRef.Localize(localizeParameters);
            }
			
            if (this.fieldControlIsActive != null)
            {
              this.fieldControlIsActive.InterfaceResourceSet = resources;
              this.fieldControlIsActive.Localize(localizeParameters);
            }
			
            if (this.fieldControlRuleCode != null)
            {
              this.fieldControlRuleCode.InterfaceResourceSet = resources;
              this.fieldControlRuleCode.Localize(localizeParameters);
            }
			
            if (this.fieldControlIsSummary != null)
            {
              this.fieldControlIsSummary.InterfaceResourceSet = resources;
              this.fieldControlIsSummary.Localize(localizeParameters);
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
            this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlRuleCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.BRARELORRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRARELORRowPanelMain
            // 
            this.BRARELORRowPanelMain.AutoScroll = true;
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlName);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlTableRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlRowRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlRuleCode);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlIsSummary);
            this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRARELORRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
            this.BRARELORRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.BRARELORRowPanelMain.TabIndex = 0;
            this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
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
            this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlTableRef
            // 
            this.fieldControlTableRef.AllowNull = true;
            this.fieldControlTableRef.FieldCaption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            this.fieldControlTableRef.IsFieldReadOnly = false;
            this.fieldControlTableRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTableRef.Name = "fieldControlTableRef";
            this.fieldControlTableRef.Row = null;
            this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTableRef.TabIndex = 1;
            this.fieldControlTableRef.Value = null;
            // 
            // fieldControlHeaderRef
            // 
            this.fieldControlHeaderRef.AllowNull = true;
            this.fieldControlHeaderRef.FieldCaption = SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
            this.fieldControlHeaderRef.IsFieldReadOnly = false;
            this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
            this.fieldControlHeaderRef.Row = null;
            this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderRef.TabIndex = 1;
            this.fieldControlHeaderRef.Value = null;
            // 
            // fieldControlRowRef
            // 
            this.fieldControlRowRef.AllowNull = true;
            this.fieldControlRowRef.FieldCaption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            this.fieldControlRowRef.IsFieldReadOnly = false;
            this.fieldControlRowRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlRowRef.Name = "fieldControlRowRef";
            this.fieldControlRowRef.Row = null;
            this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowRef.TabIndex = 1;
            this.fieldControlRowRef.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlRuleCode
            // 
            this.fieldControlRuleCode.AllowNull = true;
            this.fieldControlRuleCode.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNGE0L7RgNC80YPQu9CwKQ==");
            this.fieldControlRuleCode.IsFieldReadOnly = false;
            this.fieldControlRuleCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRuleCode.Name = "fieldControlRuleCode";
            this.fieldControlRuleCode.Row = null;
            this.fieldControlRuleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRuleCode.TabIndex = 1;
            this.fieldControlRuleCode.Value = null;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.FieldCaption = SystemUtils.StringFromBase64String("0KHQstC+0LTQvdC+0LUg0L/RgNCw0LLQuNC70L4=");
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Row = null;
            this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSummary.TabIndex = 1;
            this.fieldControlIsSummary.Value = null;
            // 
            // BRARELOR_ITEMRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BRARELORRowPanelMain);
            this.Name = "BRARELOR_ITEMRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.BRARELORRowPanelMain, 0);
            this.BRARELORRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
