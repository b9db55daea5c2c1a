using System.Collections;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class STRUCTRESTRICTIONRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
     {
        public STRUCTRESTRICTIONRowControl()
            : this((IGUIObjectManager)null)
        {
        }

        protected string prop_extra_prefix = string.Empty; 
        private System.ComponentModel.IContainer components = null;

        public STRUCTRESTRICTIONRowControl(IGUIObjectManager manager)
            : base(manager)
        {  
            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));   
            }  
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(0, "STRUCTRESTRICTION", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(0, "STRUCTRESTRICTION", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #region Row Data Grid Controls
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            //set properties values
            
            fieldControlSequence.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;

            fieldControlStruct.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_Struct;
            fieldControlStruct.DocumentTypeMode = DocumentTypeMode;
            fieldControlStruct.DocumentStructName = DocumentStructName;

            fieldControlAllowRead.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowRead;
            fieldControlAllowRead.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowRead.DocumentStructName = DocumentStructName;

            fieldControlAllowAdd.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowAdd;
            fieldControlAllowAdd.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowAdd.DocumentStructName = DocumentStructName;

            fieldControlAllowEdit.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowEdit;
            fieldControlAllowEdit.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowEdit.DocumentStructName = DocumentStructName;

            fieldControlAllowDelete.FieldValue = (Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowDelete;
            fieldControlAllowDelete.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowDelete.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Возвращает элемент управления поля по имени поля
        /// </summary>
        /// <param name="fieldName">имя поля</param>
        /// <returns>элемент управления поля</returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "Sequence": fieldControl = fieldControlSequence; break;
                case "Struct": fieldControl = fieldControlStruct; break;
                case "AllowRead": fieldControl = fieldControlAllowRead; break;
                case "AllowAdd": fieldControl = fieldControlAllowAdd; break;
                case "AllowEdit": fieldControl = fieldControlAllowEdit; break;
                case "AllowDelete": fieldControl = fieldControlAllowDelete; break;
                default: break;
            }
            return fieldControl;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            //update current values from form
            
            fieldControlSequence.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_Sequence, Row);

            fieldControlStruct.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_Struct, Row);

            fieldControlAllowRead.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowRead, Row);

            fieldControlAllowAdd.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowAdd, Row);

            fieldControlAllowEdit.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowEdit, Row);

            fieldControlAllowDelete.ChangeField((Row as BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION).FIELD_AllowDelete, Row);
             
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            //initialize row controls

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONRowControl));
            string captionToolTip = string.Empty;
            string toolTip = string.Empty;

            captionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
     
            fieldControlSequence.XmlValue = "";
              
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Sequence, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Sequence.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Sequence.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Sequence.Name, fieldControlSequence);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Sequence);
            captionToolTip = resources.GetString("fieldControlStruct.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlStruct.FieldEditToolTip");
     
            fieldControlStruct.XmlValue = "";
            fieldControlStruct.ParentControl = this;
            fieldControlStruct.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Struct, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Struct.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Struct.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlStruct.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlStruct.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Struct.Name, fieldControlStruct);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlStruct, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_Struct);
            captionToolTip = resources.GetString("fieldControlAllowRead.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlAllowRead.FieldEditToolTip");
     
            fieldControlAllowRead.XmlValue = "";
            fieldControlAllowRead.ParentControl = this;
            fieldControlAllowRead.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowRead, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowRead.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowRead.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlAllowRead.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAllowRead.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowRead.Name, fieldControlAllowRead);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowRead, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowRead);
            captionToolTip = resources.GetString("fieldControlAllowAdd.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlAllowAdd.FieldEditToolTip");
     
            fieldControlAllowAdd.XmlValue = "";
            fieldControlAllowAdd.ParentControl = this;
            fieldControlAllowAdd.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowAdd, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowAdd.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowAdd.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlAllowAdd.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAllowAdd.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowAdd.Name, fieldControlAllowAdd);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowAdd, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowAdd);
            captionToolTip = resources.GetString("fieldControlAllowEdit.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlAllowEdit.FieldEditToolTip");
     
            fieldControlAllowEdit.XmlValue = "";
            fieldControlAllowEdit.ParentControl = this;
            fieldControlAllowEdit.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowEdit, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowEdit.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowEdit.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlAllowEdit.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAllowEdit.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowEdit.Name, fieldControlAllowEdit);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowEdit, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowEdit);
            captionToolTip = resources.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlAllowDelete.FieldEditToolTip");
     
            fieldControlAllowDelete.XmlValue = "";
            fieldControlAllowDelete.ParentControl = this;
            fieldControlAllowDelete.ControlInit(GUIManager, Row, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowDelete, ReadOnly, Manager, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowDelete.AllowDBNull, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowDelete.Caption, this.toolTip1, captionToolTip, toolTip);
            fieldControlAllowDelete.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAllowDelete.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowDelete.Name, fieldControlAllowDelete);
            if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowDelete, ((BLL.Objects.OBJECTTYPE.STRUCTRESTRICTION)Row).FIELD_AllowDelete);

             
		    base.ControlCollectionInit();
        }

         
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry dictEntry in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)dictEntry.Value;

                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);

                    OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool resultValidate = true;

            resultValidate = resultValidate && fieldControlSequence.ValidateFieldValue();
            resultValidate = resultValidate && fieldControlStruct.ValidateFieldValue();
            resultValidate = resultValidate && fieldControlAllowRead.ValidateFieldValue();
            resultValidate = resultValidate && fieldControlAllowAdd.ValidateFieldValue();
            resultValidate = resultValidate && fieldControlAllowEdit.ValidateFieldValue();
            resultValidate = resultValidate && fieldControlAllowDelete.ValidateFieldValue();

            AfterControlCollectionValidate();

            return resultValidate;
        }

        #endregion
        
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
        }
         
        protected override System.Windows.Forms.Panel PanelMain 
        {
            get
            {
                return OBJECTTYPERowPanelMain;
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {    
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONRowControl));

            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            
            if (fieldControlStruct != null)
            {
                fieldControlStruct.InterfaceResourceSet = resources;
                fieldControlStruct.Localize(localizeParameters);
            }
            
            if (fieldControlAllowRead != null)
            {
                fieldControlAllowRead.InterfaceResourceSet = resources;
                fieldControlAllowRead.Localize(localizeParameters);
            }
            
            if (fieldControlAllowAdd != null)
            {
                fieldControlAllowAdd.InterfaceResourceSet = resources;
                fieldControlAllowAdd.Localize(localizeParameters);
            }
            
            if (fieldControlAllowEdit != null)
            {
                fieldControlAllowEdit.InterfaceResourceSet = resources;
                fieldControlAllowEdit.Localize(localizeParameters);
            }
            
            if (fieldControlAllowDelete != null)
            {
                fieldControlAllowDelete.InterfaceResourceSet = resources;
                fieldControlAllowDelete.Localize(localizeParameters);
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager); 
            this.fieldControlStruct = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
            this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 
            this.fieldControlAllowAdd = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 
            this.fieldControlAllowEdit = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 
            this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlStruct);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowRead);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowAdd);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowEdit);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowDelete);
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
            // fieldControlStruct
            // 
            this.fieldControlStruct.AllowNull = true;
            this.fieldControlStruct.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQuNCy0LDQtdC80LDRjyDRgdGC0YDRg9C60YLRg9GA0LA=");
            this.fieldControlStruct.IsFieldReadOnly = false;
            this.fieldControlStruct.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStruct.Name = "fieldControlStruct";
            this.fieldControlStruct.Row = null;
            this.fieldControlStruct.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStruct.TabIndex = 1;
            this.fieldControlStruct.Value = null;
            // 
            // fieldControlAllowRead
            // 
            this.fieldControlAllowRead.AllowNull = true;
            this.fieldControlAllowRead.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
            this.fieldControlAllowRead.IsFieldReadOnly = false;
            this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAllowRead.Name = "fieldControlAllowRead";
            this.fieldControlAllowRead.Row = null;
            this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowRead.TabIndex = 1;
            this.fieldControlAllowRead.Value = null;
            // 
            // fieldControlAllowAdd
            // 
            this.fieldControlAllowAdd.AllowNull = true;
            this.fieldControlAllowAdd.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9GP0YLRjA==");
            this.fieldControlAllowAdd.IsFieldReadOnly = false;
            this.fieldControlAllowAdd.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAllowAdd.Name = "fieldControlAllowAdd";
            this.fieldControlAllowAdd.Row = null;
            this.fieldControlAllowAdd.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowAdd.TabIndex = 1;
            this.fieldControlAllowAdd.Value = null;
            // 
            // fieldControlAllowEdit
            // 
            this.fieldControlAllowEdit.AllowNull = true;
            this.fieldControlAllowEdit.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC40LfQvNC10L3Rj9GC0Yw=");
            this.fieldControlAllowEdit.IsFieldReadOnly = false;
            this.fieldControlAllowEdit.Location = new System.Drawing.Point(20, 220);
            this.fieldControlAllowEdit.Name = "fieldControlAllowEdit";
            this.fieldControlAllowEdit.Row = null;
            this.fieldControlAllowEdit.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowEdit.TabIndex = 1;
            this.fieldControlAllowEdit.Value = null;
            // 
            // fieldControlAllowDelete
            // 
            this.fieldControlAllowDelete.AllowNull = true;
            this.fieldControlAllowDelete.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70Y/RgtGM");
            this.fieldControlAllowDelete.IsFieldReadOnly = false;
            this.fieldControlAllowDelete.Location = new System.Drawing.Point(20, 270);
            this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
            this.fieldControlAllowDelete.Row = null;
            this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowDelete.TabIndex = 1;
            this.fieldControlAllowDelete.Value = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "STRUCTRESTRICTIONRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        
      
        protected override void AfterInit_CustomCode()
        {  
        }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {  
        }
         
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
        
        protected override void BeforeEdit_CustomCode()
        {   
        }
        
        #endregion

        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlStruct;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRead;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAdd;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowEdit;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowDelete;
    }
}
