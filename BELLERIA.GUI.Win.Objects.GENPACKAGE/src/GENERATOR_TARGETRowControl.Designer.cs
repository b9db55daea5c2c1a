namespace BELLERIA.GUI.Win.Objects.GENPACKAGE {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BELLERIA.BLL.Objects.GENPACKAGE;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Common;
    using BELLERIA.Resources;
    using BELLERIA.Common;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.GUI.Common;
    

    

    public class GENERATOR_TARGETRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator {
        private Panel GENPACKAGERowPanelMain;
        public FieldControlString fieldControlName;
        public FieldControlEnum fieldControlTargetType;
        public FieldControlString fieldControlQueueName;
        public FieldControlString fieldControlGeneratorProgID;
        public FieldControlEnum fieldControlGeneratorStyle;
        public FieldControlEnum fieldControlTheDevelopmentEnv;
        
        
        public GENERATOR_TARGETRowControl() : this(null) {
        }

        protected string prop_extra_prefix = string.Empty;

        private IContainer components = null;
        
        public GENERATOR_TARGETRowControl(IGUIObjectManager manager) : base(manager) {

            InitializeComponent();
            
            // Вызов Localize(...) только при необходимости
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }            
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
            if (rowToEdit == null) {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GENERATOR_TARGET", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            } else {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GENERATOR_TARGET", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }	
               

        public void setPropertiesPrefix(string prefix) {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName {
            get { return layoutHelper_.FileName; }
        }


        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row) {
      
            fieldControlName.FieldValue = (Row as GENERATOR_TARGET).FIELD_Name as IField; 
          fieldControlName.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlName.DocumentStructName = this.DocumentStructName; 
          fieldControlTargetType.FieldValue = (Row as GENERATOR_TARGET).FIELD_TargetType as IField; 
          fieldControlTargetType.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlTargetType.DocumentStructName = this.DocumentStructName; 
          fieldControlQueueName.FieldValue = (Row as GENERATOR_TARGET).FIELD_QueueName as IField; 
          fieldControlQueueName.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlQueueName.DocumentStructName = this.DocumentStructName; 
          fieldControlGeneratorProgID.FieldValue = (Row as GENERATOR_TARGET).FIELD_GeneratorProgID as IField; 
          fieldControlGeneratorProgID.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlGeneratorProgID.DocumentStructName = this.DocumentStructName; 
          fieldControlGeneratorStyle.FieldValue = (Row as GENERATOR_TARGET).FIELD_GeneratorStyle as IField; 
          fieldControlGeneratorStyle.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlGeneratorStyle.DocumentStructName = this.DocumentStructName; 
          fieldControlTheDevelopmentEnv.FieldValue = (Row as GENERATOR_TARGET).FIELD_TheDevelopmentEnv as IField; 
          fieldControlTheDevelopmentEnv.DocumentTypeMode = this.DocumentTypeMode;  
          fieldControlTheDevelopmentEnv.DocumentStructName = this.DocumentStructName; 
                        
            base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName) {
            IFieldControl fcRes = null;
            switch(fieldName) {
                 case "Name": fcRes = fieldControlName; break;
           case "TargetType": fcRes = fieldControlTargetType; break;
           case "QueueName": fcRes = fieldControlQueueName; break;
           case "GeneratorProgID": fcRes = fieldControlGeneratorProgID; break;
           case "GeneratorStyle": fcRes = fieldControlGeneratorStyle; break;
           case "TheDevelopmentEnv": fcRes = fieldControlTheDevelopmentEnv; break;
            }
            return fcRes;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row) {
      
            fieldControlName.ChangeField((Row as GENERATOR_TARGET).FIELD_Name, Row); 
          fieldControlTargetType.ChangeField((Row as GENERATOR_TARGET).FIELD_TargetType, Row); 
          fieldControlQueueName.ChangeField((Row as GENERATOR_TARGET).FIELD_QueueName, Row); 
          fieldControlGeneratorProgID.ChangeField((Row as GENERATOR_TARGET).FIELD_GeneratorProgID, Row); 
          fieldControlGeneratorStyle.ChangeField((Row as GENERATOR_TARGET).FIELD_GeneratorStyle, Row); 
          fieldControlTheDevelopmentEnv.ChangeField((Row as GENERATOR_TARGET).FIELD_TheDevelopmentEnv, Row); 
                        
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETRowControl));
            string fieldCaption = string.Empty;
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
    
            fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";           
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_Name
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_Name.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_Name.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_Name.Name, fieldControlName);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((GENERATOR_TARGET)Row).FIELD_Name);    
      
            fieldCaptionToolTip = resources.GetString("fieldControlTargetType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTargetType.FieldEditToolTip");
            fieldControlTargetType.XmlValue = "";           
            fieldControlTargetType.ParentControl = this;
            fieldControlTargetType.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_TargetType
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_TargetType.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_TargetType.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlTargetType.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlTargetType.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_TargetType.Name, fieldControlTargetType);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTargetType, ((GENERATOR_TARGET)Row).FIELD_TargetType);    
      
            fieldCaptionToolTip = resources.GetString("fieldControlQueueName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlQueueName.FieldEditToolTip");
            fieldControlQueueName.XmlValue = "";           
            fieldControlQueueName.ParentControl = this;
            fieldControlQueueName.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_QueueName
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_QueueName.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_QueueName.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlQueueName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlQueueName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_QueueName.Name, fieldControlQueueName);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlQueueName, ((GENERATOR_TARGET)Row).FIELD_QueueName);    
      
            fieldCaptionToolTip = resources.GetString("fieldControlGeneratorProgID.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlGeneratorProgID.FieldEditToolTip");
            fieldControlGeneratorProgID.XmlValue = "";           
            fieldControlGeneratorProgID.ParentControl = this;
            fieldControlGeneratorProgID.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_GeneratorProgID
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_GeneratorProgID.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_GeneratorProgID.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlGeneratorProgID.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlGeneratorProgID.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_GeneratorProgID.Name, fieldControlGeneratorProgID);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlGeneratorProgID, ((GENERATOR_TARGET)Row).FIELD_GeneratorProgID);    
      
            fieldCaptionToolTip = resources.GetString("fieldControlGeneratorStyle.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlGeneratorStyle.FieldEditToolTip");
            fieldControlGeneratorStyle.XmlValue = "";           
            fieldControlGeneratorStyle.ParentControl = this;
            fieldControlGeneratorStyle.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_GeneratorStyle
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_GeneratorStyle.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_GeneratorStyle.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlGeneratorStyle.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlGeneratorStyle.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_GeneratorStyle.Name, fieldControlGeneratorStyle);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlGeneratorStyle, ((GENERATOR_TARGET)Row).FIELD_GeneratorStyle);    
      
            fieldCaptionToolTip = resources.GetString("fieldControlTheDevelopmentEnv.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTheDevelopmentEnv.FieldEditToolTip");
            fieldControlTheDevelopmentEnv.XmlValue = "";           
            fieldControlTheDevelopmentEnv.ParentControl = this;
            fieldControlTheDevelopmentEnv.ControlInit(GUIManager, Row, ((GENERATOR_TARGET)Row).FIELD_TheDevelopmentEnv
                , ReadOnly
                , this.Manager
                , ((GENERATOR_TARGET)Row).FIELD_TheDevelopmentEnv.AllowDBNull
                , ((GENERATOR_TARGET)Row).FIELD_TheDevelopmentEnv.Caption
                , toolTip1
				, fieldCaptionToolTip
				, fieldEditToolTip
                );

            fieldControlTheDevelopmentEnv.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheDevelopmentEnv.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((GENERATOR_TARGET)Row).FIELD_TheDevelopmentEnv.Name, fieldControlTheDevelopmentEnv);

            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheDevelopmentEnv, ((GENERATOR_TARGET)Row).FIELD_TheDevelopmentEnv);    

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear() {
            bool bNoErrors = true;
            try {

                foreach(System.Collections.DictionaryEntry entry in FieldControls)  {
                    FieldControlBase fc = (FieldControlBase)entry.Value;
                    fc.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    GENPACKAGERowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                FieldControls.Clear();
           
                return bNoErrors;
            } catch {
                bNoErrors = false;
                return bNoErrors;
            }
        }

        protected override bool ControlCollectionValidate() {
            bool bValidateRes = true;
            
			
      bValidateRes = bValidateRes && fieldControlName.ValidateFieldValue();
      bValidateRes = bValidateRes && fieldControlTargetType.ValidateFieldValue();
      bValidateRes = bValidateRes && fieldControlQueueName.ValidateFieldValue();
      bValidateRes = bValidateRes && fieldControlGeneratorProgID.ValidateFieldValue();
      bValidateRes = bValidateRes && fieldControlGeneratorStyle.ValidateFieldValue();
      bValidateRes = bValidateRes && fieldControlTheDevelopmentEnv.ValidateFieldValue();
            
			AfterControlCollectionValidate();
			
			return bValidateRes;
        }

        private void panelMain_Enter(object sender, EventArgs e) {
            if (DesignMode) return;
            Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        
        protected override System.Windows.Forms.Panel PanelMain {
            get { return GENPACKAGERowPanelMain; }
        }
        
        
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETRowControl));
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate"); // Не должно бить, если null
			
      if (fieldControlName != null) {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
      if (fieldControlTargetType != null) {
                fieldControlTargetType.InterfaceResourceSet = resources;
                fieldControlTargetType.Localize(localizeParameters);
            }
      if (fieldControlQueueName != null) {
                fieldControlQueueName.InterfaceResourceSet = resources;
                fieldControlQueueName.Localize(localizeParameters);
            }
      if (fieldControlGeneratorProgID != null) {
                fieldControlGeneratorProgID.InterfaceResourceSet = resources;
                fieldControlGeneratorProgID.Localize(localizeParameters);
            }
      if (fieldControlGeneratorStyle != null) {
                fieldControlGeneratorStyle.InterfaceResourceSet = resources;
                fieldControlGeneratorStyle.Localize(localizeParameters);
            }
      if (fieldControlTheDevelopmentEnv != null) {
                fieldControlTheDevelopmentEnv.InterfaceResourceSet = resources;
                fieldControlTheDevelopmentEnv.Localize(localizeParameters);
            }
        }

        protected override void Dispose(bool disposing) {
           if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
           }
           base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.GENPACKAGERowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);      this.fieldControlTargetType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);      this.fieldControlQueueName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);      this.fieldControlGeneratorProgID = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);      this.fieldControlGeneratorStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);      this.fieldControlTheDevelopmentEnv = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);      this.GENPACKAGERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.GENPACKAGERowPanelMain.AutoScroll = true;
            
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlName);
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlTargetType);
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlQueueName);
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlGeneratorProgID);
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlGeneratorStyle);
      this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlTheDevelopmentEnv);
      this.GENPACKAGERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENPACKAGERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GENPACKAGERowPanelMain.Name = "GENPACKAGERowPanelMain";
            this.GENPACKAGERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.GENPACKAGERowPanelMain.TabIndex = 0;
            this.GENPACKAGERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
      // fieldControlName
      this.fieldControlName.AllowNull = true;
      this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
      this.fieldControlName.Location = new System.Drawing.Point(20, 20);
      this.fieldControlName.Name = "fieldControlName";
      this.fieldControlName.Row = null;
      this.fieldControlName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlName.TabIndex = 1;
      this.fieldControlName.Value = null;
      // fieldControlTargetType
      this.fieldControlTargetType.AllowNull = true;
      this.fieldControlTargetType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0LvQsNGC0YTQvtGA0LzRiw==");
            this.fieldControlTargetType.IsFieldReadOnly = false;
      this.fieldControlTargetType.Location = new System.Drawing.Point(20, 70);
      this.fieldControlTargetType.Name = "fieldControlTargetType";
      this.fieldControlTargetType.Row = null;
      this.fieldControlTargetType.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTargetType.TabIndex = 1;
      this.fieldControlTargetType.Value = null;
      // fieldControlQueueName
      this.fieldControlQueueName.AllowNull = true;
      this.fieldControlQueueName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Rh9C10YDQtdC00Yw=");
            this.fieldControlQueueName.IsFieldReadOnly = false;
      this.fieldControlQueueName.Location = new System.Drawing.Point(20, 120);
      this.fieldControlQueueName.Name = "fieldControlQueueName";
      this.fieldControlQueueName.Row = null;
      this.fieldControlQueueName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlQueueName.TabIndex = 1;
      this.fieldControlQueueName.Value = null;
      // fieldControlGeneratorProgID
      this.fieldControlGeneratorProgID.AllowNull = true;
      this.fieldControlGeneratorProgID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("Q09NINC60LvQsNGB0YE=");
            this.fieldControlGeneratorProgID.IsFieldReadOnly = false;
      this.fieldControlGeneratorProgID.Location = new System.Drawing.Point(20, 170);
      this.fieldControlGeneratorProgID.Name = "fieldControlGeneratorProgID";
      this.fieldControlGeneratorProgID.Row = null;
      this.fieldControlGeneratorProgID.Size = new System.Drawing.Size(450, 50);
      this.fieldControlGeneratorProgID.TabIndex = 1;
      this.fieldControlGeneratorProgID.Value = null;
      // fieldControlGeneratorStyle
      this.fieldControlGeneratorStyle.AllowNull = true;
      this.fieldControlGeneratorStyle.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQsNGA0LjQsNC90YI=");
            this.fieldControlGeneratorStyle.IsFieldReadOnly = false;
      this.fieldControlGeneratorStyle.Location = new System.Drawing.Point(20, 220);
      this.fieldControlGeneratorStyle.Name = "fieldControlGeneratorStyle";
      this.fieldControlGeneratorStyle.Row = null;
      this.fieldControlGeneratorStyle.Size = new System.Drawing.Size(450, 50);
      this.fieldControlGeneratorStyle.TabIndex = 1;
      this.fieldControlGeneratorStyle.Value = null;
      // fieldControlTheDevelopmentEnv
      this.fieldControlTheDevelopmentEnv.AllowNull = true;
      this.fieldControlTheDevelopmentEnv.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNC10LTQsCDRgNCw0LfRgNCw0LHQvtGC0LrQuA==");
            this.fieldControlTheDevelopmentEnv.IsFieldReadOnly = false;
      this.fieldControlTheDevelopmentEnv.Location = new System.Drawing.Point(20, 270);
      this.fieldControlTheDevelopmentEnv.Name = "fieldControlTheDevelopmentEnv";
      this.fieldControlTheDevelopmentEnv.Row = null;
      this.fieldControlTheDevelopmentEnv.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheDevelopmentEnv.TabIndex = 1;
      this.fieldControlTheDevelopmentEnv.Value = null;
      // 
            // GENERATOR_TARGETRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GENPACKAGERowPanelMain);
            this.Name = "GENERATOR_TARGETRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GENPACKAGERowPanelMain, 0);
            this.GENPACKAGERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        
        protected override void AfterInit_CustomCode() {
        }
        
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {
        }

        protected override void AfterControlCollectionValidate_CustomCode() {
        }
        
        protected override void AfterFormDesign_CustomCode() { 
        }
        
        protected override void AfterSetButtons_CustomCode() { 
        }

        protected override void AfterDelete_CustomCode() {
        }

        protected override void AfterEdit_CustomCode() {
        }

        protected override void AfterSelection_CustomCode() {
        }

        protected override void BeforeEdit_CustomCode() {
        }
    }
}
