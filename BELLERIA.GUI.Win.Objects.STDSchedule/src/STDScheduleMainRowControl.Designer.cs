#nullable disable

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.STDSchedule;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.STDSchedule
{
    public class STDScheduleMainRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    { 
        private Panel STDScheduleRowPanelMain;
        public FieldControlString fieldControlScheduleName; 
        public FieldControlDateTime fieldControlScheduleDateTime; 
        public FieldControlMemo fieldControlScheduleNote; 
        public FieldControlRow fieldControlScheduleType; 
        public FieldControlDateTime fieldControlScheduleStart; 
        public FieldControlEnum fieldControlShceduleRepeat; 
        public FieldControlRow fieldControlScheduleRepeatType; 
        public FieldControlRow fieldControlScheduleRepeatPeriod; 
        public FieldControlDateTime fieldControlScheduleStopDateTime; 
        public FieldControlRow fieldControlScheduleStopAfter; 



        public STDScheduleMainRowControl() : this(null)
        {

        }

        protected string prop_extra_prefix = string.Empty;


        private System.ComponentModel.IContainer components = null; 

        public STDScheduleMainRowControl(IGUIObjectManager manager)
            : base(manager)
        { 

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            if ((!DesignMode) && (manager != null))
                Localize(
                      new LocalizeParameters(
                          System.Windows.Forms.Application.CurrentCulture,
                          false, true, false)
                      );
        }


        public override void Init(
             IGUIManager guiManager,
             BELLERIA.BLL.Document.IRow rowToEdit,
             BELLERIA.BLL.Document.IRowCollection parentRowCollection,
             IDocumentControl documentControl,
             bool readOnly
             )
        {
            if (rowToEdit == null)
                
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleMain", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
                else
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDScheduleMain", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);                    
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl,readOnly);
            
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

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        { 
            fieldControlScheduleName.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleName;
            fieldControlScheduleName.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleName.DocumentStructName = DocumentStructName;

            fieldControlScheduleDateTime.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleDateTime;
            fieldControlScheduleDateTime.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleDateTime.DocumentStructName = DocumentStructName;

            fieldControlScheduleNote.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleNote;
            fieldControlScheduleNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleNote.DocumentStructName = DocumentStructName;

            fieldControlScheduleType.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleType;
            fieldControlScheduleType.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleType.DocumentStructName = DocumentStructName;

            fieldControlScheduleStart.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleStart;
            fieldControlScheduleStart.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleStart.DocumentStructName = DocumentStructName;

            fieldControlShceduleRepeat.FieldValue= (Row as STDScheduleMain).FIELD_ShceduleRepeat;
            fieldControlShceduleRepeat.DocumentTypeMode = DocumentTypeMode;
            fieldControlShceduleRepeat.DocumentStructName = DocumentStructName;

            fieldControlScheduleRepeatType.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleRepeatType;
            fieldControlScheduleRepeatType.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleRepeatType.DocumentStructName = DocumentStructName;

            fieldControlScheduleRepeatPeriod.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleRepeatPeriod;
            fieldControlScheduleRepeatPeriod.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleRepeatPeriod.DocumentStructName = DocumentStructName;

            fieldControlScheduleStopDateTime.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleStopDateTime;
            fieldControlScheduleStopDateTime.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleStopDateTime.DocumentStructName = DocumentStructName;

            fieldControlScheduleStopAfter.FieldValue= (Row as STDScheduleMain).FIELD_ScheduleStopAfter;
            fieldControlScheduleStopAfter.DocumentTypeMode = DocumentTypeMode;
            fieldControlScheduleStopAfter.DocumentStructName = DocumentStructName;


            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl c = null;
            switch (fieldName)
			{ 
   
				case "ScheduleName" : c = fieldControlScheduleName; break;
				case "ScheduleDateTime" : c = fieldControlScheduleDateTime; break;
				case "ScheduleNote" : c = fieldControlScheduleNote; break;
				case "ScheduleType" : c = fieldControlScheduleType; break;
				case "ScheduleStart" : c = fieldControlScheduleStart; break;
				case "ShceduleRepeat" : c = fieldControlShceduleRepeat; break;
				case "ScheduleRepeatType" : c = fieldControlScheduleRepeatType; break;
				case "ScheduleRepeatPeriod" : c = fieldControlScheduleRepeatPeriod; break;
				case "ScheduleStopDateTime" : c = fieldControlScheduleStopDateTime; break;
				case "ScheduleStopAfter" : c = fieldControlScheduleStopAfter; break;
			  

			}
            return c;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        { 
            fieldControlScheduleName.ChangeField((Row as STDScheduleMain).FIELD_ScheduleName, Row);
            fieldControlScheduleDateTime.ChangeField((Row as STDScheduleMain).FIELD_ScheduleDateTime, Row);
            fieldControlScheduleNote.ChangeField((Row as STDScheduleMain).FIELD_ScheduleNote, Row);
            fieldControlScheduleType.ChangeField((Row as STDScheduleMain).FIELD_ScheduleType, Row);
            fieldControlScheduleStart.ChangeField((Row as STDScheduleMain).FIELD_ScheduleStart, Row);
            fieldControlShceduleRepeat.ChangeField((Row as STDScheduleMain).FIELD_ShceduleRepeat, Row);
            fieldControlScheduleRepeatType.ChangeField((Row as STDScheduleMain).FIELD_ScheduleRepeatType, Row);
            fieldControlScheduleRepeatPeriod.ChangeField((Row as STDScheduleMain).FIELD_ScheduleRepeatPeriod, Row);
            fieldControlScheduleStopDateTime.ChangeField((Row as STDScheduleMain).FIELD_ScheduleStopDateTime, Row);
            fieldControlScheduleStopAfter.ChangeField((Row as STDScheduleMain).FIELD_ScheduleStopAfter, Row);

            base.ControlCollectionChangeValues(Row);
        }


        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager rm =
                new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleMainRowControl));
            string FieldCaptionTooltip = string.Empty;
            string FieldEditTooltip = string.Empty;
            string controlName = string.Empty;            

            
           FieldCaptionTooltip = rm.GetString("fieldControlScheduleName.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleName.FieldEditToolTip");
           this.fieldControlScheduleName.XmlValue = "";
           this.fieldControlScheduleName.ParentControl = this;
           this.fieldControlScheduleName.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleName, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleName.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleName.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleName.Name, this.fieldControlScheduleName);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleName, ((STDScheduleMain)Row).FIELD_ScheduleName);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleDateTime.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleDateTime.FieldEditToolTip");
           this.fieldControlScheduleDateTime.XmlValue = "";
           this.fieldControlScheduleDateTime.ParentControl = this;
           this.fieldControlScheduleDateTime.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleDateTime, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleDateTime.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleDateTime.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleDateTime.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleDateTime.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleDateTime.Name, this.fieldControlScheduleDateTime);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleDateTime, ((STDScheduleMain)Row).FIELD_ScheduleDateTime);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleNote.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleNote.FieldEditToolTip");
           this.fieldControlScheduleNote.XmlValue = "";
           this.fieldControlScheduleNote.ParentControl = this;
           this.fieldControlScheduleNote.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleNote, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleNote.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleNote.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleNote.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleNote.Name, this.fieldControlScheduleNote);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleNote, ((STDScheduleMain)Row).FIELD_ScheduleNote);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleType.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleType.FieldEditToolTip");
           this.fieldControlScheduleType.XmlValue = "";
           this.fieldControlScheduleType.ParentControl = this;
           this.fieldControlScheduleType.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleType, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleType.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleType.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleType.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleType.Name, this.fieldControlScheduleType);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleType, ((STDScheduleMain)Row).FIELD_ScheduleType);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleStart.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleStart.FieldEditToolTip");
           this.fieldControlScheduleStart.XmlValue = "";
           this.fieldControlScheduleStart.ParentControl = this;
           this.fieldControlScheduleStart.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleStart, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleStart.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleStart.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleStart.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleStart.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleStart.Name, this.fieldControlScheduleStart);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleStart, ((STDScheduleMain)Row).FIELD_ScheduleStart);


           FieldCaptionTooltip = rm.GetString("fieldControlShceduleRepeat.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlShceduleRepeat.FieldEditToolTip");
           this.fieldControlShceduleRepeat.XmlValue = "";
           this.fieldControlShceduleRepeat.ParentControl = this;
           this.fieldControlShceduleRepeat.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ShceduleRepeat, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ShceduleRepeat.AllowDBNull, ((STDScheduleMain)Row).FIELD_ShceduleRepeat.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlShceduleRepeat.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlShceduleRepeat.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ShceduleRepeat.Name, this.fieldControlShceduleRepeat);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlShceduleRepeat, ((STDScheduleMain)Row).FIELD_ShceduleRepeat);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleRepeatType.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleRepeatType.FieldEditToolTip");
           this.fieldControlScheduleRepeatType.XmlValue = "";
           this.fieldControlScheduleRepeatType.ParentControl = this;
           this.fieldControlScheduleRepeatType.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleRepeatType, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleRepeatType.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleRepeatType.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleRepeatType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleRepeatType.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleRepeatType.Name, this.fieldControlScheduleRepeatType);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleRepeatType, ((STDScheduleMain)Row).FIELD_ScheduleRepeatType);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleRepeatPeriod.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleRepeatPeriod.FieldEditToolTip");
           this.fieldControlScheduleRepeatPeriod.XmlValue = "";
           this.fieldControlScheduleRepeatPeriod.ParentControl = this;
           this.fieldControlScheduleRepeatPeriod.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleRepeatPeriod, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleRepeatPeriod.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleRepeatPeriod.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleRepeatPeriod.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleRepeatPeriod.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleRepeatPeriod.Name, this.fieldControlScheduleRepeatPeriod);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleRepeatPeriod, ((STDScheduleMain)Row).FIELD_ScheduleRepeatPeriod);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleStopDateTime.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleStopDateTime.FieldEditToolTip");
           this.fieldControlScheduleStopDateTime.XmlValue = "";
           this.fieldControlScheduleStopDateTime.ParentControl = this;
           this.fieldControlScheduleStopDateTime.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleStopDateTime, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleStopDateTime.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleStopDateTime.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleStopDateTime.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleStopDateTime.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleStopDateTime.Name, this.fieldControlScheduleStopDateTime);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleStopDateTime, ((STDScheduleMain)Row).FIELD_ScheduleStopDateTime);


           FieldCaptionTooltip = rm.GetString("fieldControlScheduleStopAfter.FieldCaptionToolTip");
           FieldEditTooltip = rm.GetString("fieldControlScheduleStopAfter.FieldEditToolTip");
           this.fieldControlScheduleStopAfter.XmlValue = "";
           this.fieldControlScheduleStopAfter.ParentControl = this;
           this.fieldControlScheduleStopAfter.ControlInit(GUIManager, this.Row, ((STDScheduleMain)Row).FIELD_ScheduleStopAfter, ReadOnly, Manager, ((STDScheduleMain)Row).FIELD_ScheduleStopAfter.AllowDBNull, ((STDScheduleMain)Row).FIELD_ScheduleStopAfter.Caption, toolTip1, FieldCaptionTooltip, FieldEditTooltip);
           this.fieldControlScheduleStopAfter.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
           this.fieldControlScheduleStopAfter.OnSetError += new EventHandler(this.fieldControl_OnSetError);
           this.FieldControls.Add(((STDScheduleMain)Row).FIELD_ScheduleStopAfter.Name, this.fieldControlScheduleStopAfter);
		   if ( documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlScheduleStopAfter, ((STDScheduleMain)Row).FIELD_ScheduleStopAfter);

 
 

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fcb = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    fcb.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    STDScheduleRowPanelMain.Controls.Remove(fcb);
                    fcb.Dispose();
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
            bool result = true;
			result = result && fieldControlScheduleName.ValidateFieldValue();
			result = result && fieldControlScheduleDateTime.ValidateFieldValue();
			result = result && fieldControlScheduleNote.ValidateFieldValue();
			result = result && fieldControlScheduleType.ValidateFieldValue();
			result = result && fieldControlScheduleStart.ValidateFieldValue();
			result = result && fieldControlShceduleRepeat.ValidateFieldValue();
			result = result && fieldControlScheduleRepeatType.ValidateFieldValue();
			result = result && fieldControlScheduleRepeatPeriod.ValidateFieldValue();
			result = result && fieldControlScheduleStopDateTime.ValidateFieldValue();
			result = result && fieldControlScheduleStopAfter.ValidateFieldValue();

            AfterControlCollectionValidate();
            return result;
        }
 

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }


        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return STDScheduleRowPanelMain;
            }

        }


          
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            

            

            System.ComponentModel.ComponentResourceManager rm =
                new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleMainRowControl));

            if (Row != null)
                ((STDScheduleMain)Row).SummaryTemplate = rm.GetString("SummaryTemplate");
             
      		if (fieldControlScheduleName != null)
            {
                this.fieldControlScheduleName.InterfaceResourceSet = rm;
                this.fieldControlScheduleName.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleDateTime != null)
            {
                this.fieldControlScheduleDateTime.InterfaceResourceSet = rm;
                this.fieldControlScheduleDateTime.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleNote != null)
            {
                this.fieldControlScheduleNote.InterfaceResourceSet = rm;
                this.fieldControlScheduleNote.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleType != null)
            {
                this.fieldControlScheduleType.InterfaceResourceSet = rm;
                this.fieldControlScheduleType.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleStart != null)
            {
                this.fieldControlScheduleStart.InterfaceResourceSet = rm;
                this.fieldControlScheduleStart.Localize(localizeParameters);
            }
			 
      		if (fieldControlShceduleRepeat != null)
            {
                this.fieldControlShceduleRepeat.InterfaceResourceSet = rm;
                this.fieldControlShceduleRepeat.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleRepeatType != null)
            {
                this.fieldControlScheduleRepeatType.InterfaceResourceSet = rm;
                this.fieldControlScheduleRepeatType.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleRepeatPeriod != null)
            {
                this.fieldControlScheduleRepeatPeriod.InterfaceResourceSet = rm;
                this.fieldControlScheduleRepeatPeriod.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleStopDateTime != null)
            {
                this.fieldControlScheduleStopDateTime.InterfaceResourceSet = rm;
                this.fieldControlScheduleStopDateTime.Localize(localizeParameters);
            }
			 
      		if (fieldControlScheduleStopAfter != null)
            {
                this.fieldControlScheduleStopAfter.InterfaceResourceSet = rm;
                this.fieldControlScheduleStopAfter.Localize(localizeParameters);
            }
			 
        
        }


        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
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
 
           this.STDScheduleRowPanelMain = new System.Windows.Forms.Panel();  
 
           this.fieldControlScheduleName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager); 
    
           this.fieldControlScheduleDateTime = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager); 
    
           this.fieldControlScheduleNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager); 
    
           this.fieldControlScheduleType = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
    
           this.fieldControlScheduleStart = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager); 
    
           this.fieldControlShceduleRepeat = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 
    
           this.fieldControlScheduleRepeatType = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
    
           this.fieldControlScheduleRepeatPeriod = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
    
           this.fieldControlScheduleStopDateTime = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager); 
    
           this.fieldControlScheduleStopAfter = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
  

            this.STDScheduleRowPanelMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // STDScheduleRowPanelMain
            // 
            this.STDScheduleRowPanelMain.AutoScroll = true;



             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleName);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleDateTime);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleNote);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleType);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleStart);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlShceduleRepeat);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleRepeatType);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleRepeatPeriod);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleStopDateTime);
             this.STDScheduleRowPanelMain.Controls.Add(this.fieldControlScheduleStopAfter);

            this.STDScheduleRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleRowPanelMain.Name = "STDScheduleRowPanelMain";
            this.STDScheduleRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDScheduleRowPanelMain.TabIndex = 0;
            this.STDScheduleRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            this.fieldControlScheduleName.AllowNull = true;
            this.fieldControlScheduleName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlScheduleName.IsFieldReadOnly = false;
            this.fieldControlScheduleName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlScheduleName.Name = "fieldControlScheduleName";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleName).Row = null;
            this.fieldControlScheduleName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleName.TabIndex = 1;
            this.fieldControlScheduleName.Value = null;

            this.fieldControlScheduleDateTime.AllowNull = true;
            this.fieldControlScheduleDateTime.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0YHQvtC30LTQsNC90LjRjw==");
            this.fieldControlScheduleDateTime.IsFieldReadOnly = false;
            this.fieldControlScheduleDateTime.Location = new System.Drawing.Point(20, 70);
            this.fieldControlScheduleDateTime.Name = "fieldControlScheduleDateTime";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleDateTime).Row = null;
            this.fieldControlScheduleDateTime.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleDateTime.TabIndex = 1;
            this.fieldControlScheduleDateTime.Value = null;

            this.fieldControlScheduleNote.AllowNull = true;
            this.fieldControlScheduleNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            this.fieldControlScheduleNote.IsFieldReadOnly = false;
            this.fieldControlScheduleNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlScheduleNote.Name = "fieldControlScheduleNote";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleNote).Row = null;
            this.fieldControlScheduleNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleNote.TabIndex = 1;
            this.fieldControlScheduleNote.Value = null;

            this.fieldControlScheduleType.AllowNull = true;
            this.fieldControlScheduleType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQv9GD0YHQutCw");
            this.fieldControlScheduleType.IsFieldReadOnly = false;
            this.fieldControlScheduleType.Location = new System.Drawing.Point(20, 170);
            this.fieldControlScheduleType.Name = "fieldControlScheduleType";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleType).Row = null;
            this.fieldControlScheduleType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleType.TabIndex = 1;
            this.fieldControlScheduleType.Value = null;

            this.fieldControlScheduleStart.AllowNull = true;
            this.fieldControlScheduleStart.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGH0LDRgtGM");
            this.fieldControlScheduleStart.IsFieldReadOnly = false;
            this.fieldControlScheduleStart.Location = new System.Drawing.Point(20, 220);
            this.fieldControlScheduleStart.Name = "fieldControlScheduleStart";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleStart).Row = null;
            this.fieldControlScheduleStart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleStart.TabIndex = 1;
            this.fieldControlScheduleStart.Value = null;

            this.fieldControlShceduleRepeat.AllowNull = true;
            this.fieldControlShceduleRepeat.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0YLQvtGA0Y/RgtGM");
            this.fieldControlShceduleRepeat.IsFieldReadOnly = false;
            this.fieldControlShceduleRepeat.Location = new System.Drawing.Point(20, 270);
            this.fieldControlShceduleRepeat.Name = "fieldControlShceduleRepeat";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlShceduleRepeat).Row = null;
            this.fieldControlShceduleRepeat.Size = new System.Drawing.Size(450, 50);
            this.fieldControlShceduleRepeat.TabIndex = 1;
            this.fieldControlShceduleRepeat.Value = null;

            this.fieldControlScheduleRepeatType.AllowNull = true;
            this.fieldControlScheduleRepeatType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNC10L3QuNGP");
            this.fieldControlScheduleRepeatType.IsFieldReadOnly = false;
            this.fieldControlScheduleRepeatType.Location = new System.Drawing.Point(20, 320);
            this.fieldControlScheduleRepeatType.Name = "fieldControlScheduleRepeatType";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleRepeatType).Row = null;
            this.fieldControlScheduleRepeatType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleRepeatType.TabIndex = 1;
            this.fieldControlScheduleRepeatType.Value = null;

            this.fieldControlScheduleRepeatPeriod.AllowNull = true;
            this.fieldControlScheduleRepeatPeriod.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0YLQvtGA0Y/RgtGMINCyINGC0LXRh9C10L3QuNC4");
            this.fieldControlScheduleRepeatPeriod.IsFieldReadOnly = false;
            this.fieldControlScheduleRepeatPeriod.Location = new System.Drawing.Point(20, 370);
            this.fieldControlScheduleRepeatPeriod.Name = "fieldControlScheduleRepeatPeriod";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleRepeatPeriod).Row = null;
            this.fieldControlScheduleRepeatPeriod.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleRepeatPeriod.TabIndex = 1;
            this.fieldControlScheduleRepeatPeriod.Value = null;

            this.fieldControlScheduleStopDateTime.AllowNull = true;
            this.fieldControlScheduleStopDateTime.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdGC0LDQvdC+0LLQuNGC0Yw=");
            this.fieldControlScheduleStopDateTime.IsFieldReadOnly = false;
            this.fieldControlScheduleStopDateTime.Location = new System.Drawing.Point(20, 420);
            this.fieldControlScheduleStopDateTime.Name = "fieldControlScheduleStopDateTime";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleStopDateTime).Row = null;
            this.fieldControlScheduleStopDateTime.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleStopDateTime.TabIndex = 1;
            this.fieldControlScheduleStopDateTime.Value = null;

            this.fieldControlScheduleStopAfter.AllowNull = true;
            this.fieldControlScheduleStopAfter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdGC0LDQvdC+0LLQuNGC0Ywg0YfQtdGA0LXQtw==");
            this.fieldControlScheduleStopAfter.IsFieldReadOnly = false;
            this.fieldControlScheduleStopAfter.Location = new System.Drawing.Point(20, 470);
            this.fieldControlScheduleStopAfter.Name = "fieldControlScheduleStopAfter";
            ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlScheduleStopAfter).Row = null;
            this.fieldControlScheduleStopAfter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlScheduleStopAfter.TabIndex = 1;
            this.fieldControlScheduleStopAfter.Value = null;


            // 
            // STDScheduleMainRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 

            this.Controls.Add(this.STDScheduleRowPanelMain); 

            this.Name = "STDScheduleMainRowControl";
            this.Size = new System.Drawing.Size(734, 320);

            this.Controls.SetChildIndex(this.STDScheduleRowPanelMain, 0); 
 
            this.STDScheduleRowPanelMain.ResumeLayout(false);

            this.ResumeLayout(false);  

        }
        #endregion

           

 



		#region CustomCode

 
  		protected override void AfterInit_CustomCode()
		{
		}
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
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
 
   
	}

}
