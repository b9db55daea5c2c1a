using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.Resources;
using BELLERIA.BLL.Common.Utils;

using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for METHODRESTRICTIONRowControl.
	/// </summary>
	public class METHODRESTRICTIONRowControl : PieceRowControlBase, IRowControl
	{
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public FieldControlRow fieldControlPart;
        public FieldControlRow fieldControlMethod;
        public FieldControlEnum fieldControlIsRestricted;
        public METHODRESTRICTIONRowControl() :
         this(null)
		{
		}

        protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;

		public METHODRESTRICTIONRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            if (!DesignMode && !(manager == null))
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

		}


		public override void Init(IGUIManager guiManager, IRow rowToEdit,
            IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "METHODRESTRICTION", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "METHODRESTRICTION", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }
        
        protected override void ControlCollectionSetValues(IRow Row)
        {
            this.fieldControlPart.FieldValue = (IField)(Row as METHODRESTRICTION).FIELD_Part;
            this.fieldControlPart.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlPart.DocumentStructName = DocumentStructName;
            this.fieldControlMethod.FieldValue = (IField)(Row as METHODRESTRICTION).FIELD_Method;
            this.fieldControlMethod.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMethod.DocumentStructName = DocumentStructName;
            this.fieldControlIsRestricted.FieldValue = (IField)(Row as METHODRESTRICTION).FIELD_IsRestricted;
            this.fieldControlIsRestricted.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsRestricted.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }


        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
                case "Part":
                    result = (IFieldControl)fieldControlPart;
                    break;
                case "Method":
                    result = (IFieldControl)fieldControlMethod;
                    break;
                case "IsRestricted":
                    result = (IFieldControl)fieldControlIsRestricted;
                    break;
                default:
                    break;
            }
            return result;
        }




        

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {

            this.fieldControlPart.ChangeField((IField)(Row as METHODRESTRICTION).FIELD_Part, Row);
            this.fieldControlMethod.ChangeField((IField)(Row as METHODRESTRICTION).FIELD_Method, Row);
            this.fieldControlIsRestricted.ChangeField((IField)(Row as METHODRESTRICTION).FIELD_IsRestricted, Row);

            base.ControlCollectionChangeValues(Row);
        }



        protected override void ControlCollectionInit()
        {
            ComponentResourceManager tmp_resources = new ComponentResourceManager(typeof(METHODRESTRICTIONRowControl));
            string labelText = string.Empty;
            string toolTipText = string.Empty;
            string editToolTipText = string.Empty;
            /////////////////
            ////////////////Part
			/////////////////
            toolTipText = tmp_resources.GetString("fieldControlPart.FieldCaptionToolTip");
            editToolTipText = tmp_resources.GetString("fieldControlPart.FieldEditToolTip");
            fieldControlPart.XmlValue = @"";
            fieldControlPart.ParentControl = this;
            fieldControlPart.ControlInit(this.GUIManager, Row, (IField)((METHODRESTRICTION)Row).FIELD_Part,
                ReadOnly, Manager, ((METHODRESTRICTION)Row).FIELD_Part.AllowDBNull,
                ((METHODRESTRICTION)Row).FIELD_Part.Caption,
                this.toolTip1, toolTipText, editToolTipText);
            
            fieldControlPart.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlPart.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((METHODRESTRICTION)Row).FIELD_Part.Name, fieldControlPart);
           
             if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlPart, (IField)((METHODRESTRICTION)Row).FIELD_Part);
            ////////////////////////////////
            
            /////////////////
            ////////////////Method
			/////////////////
            toolTipText = tmp_resources.GetString("fieldControlMethod.FieldCaptionToolTip");
            editToolTipText = tmp_resources.GetString("fieldControlMethod.FieldEditToolTip");
            fieldControlMethod.XmlValue = @"";
            fieldControlMethod.ParentControl = this;
            fieldControlMethod.ControlInit(this.GUIManager, Row, (IField)((METHODRESTRICTION)Row).FIELD_Method,
                ReadOnly, Manager, ((METHODRESTRICTION)Row).FIELD_Method.AllowDBNull,
                ((METHODRESTRICTION)Row).FIELD_Method.Caption,
                this.toolTip1, toolTipText, editToolTipText);
            
            fieldControlMethod.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlMethod.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((METHODRESTRICTION)Row).FIELD_Method.Name, fieldControlMethod);
           
             if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlMethod, (IField)((METHODRESTRICTION)Row).FIELD_Method);
            ////////////////////////////////
            
            /////////////////
            ////////////////IsRestricted
			/////////////////
            toolTipText = tmp_resources.GetString("fieldControlIsRestricted.FieldCaptionToolTip");
            editToolTipText = tmp_resources.GetString("fieldControlIsRestricted.FieldEditToolTip");
            fieldControlIsRestricted.XmlValue = @"";
            fieldControlIsRestricted.ParentControl = this;
            fieldControlIsRestricted.ControlInit(this.GUIManager, Row, (IField)((METHODRESTRICTION)Row).FIELD_IsRestricted,
                ReadOnly, Manager, ((METHODRESTRICTION)Row).FIELD_IsRestricted.AllowDBNull,
                ((METHODRESTRICTION)Row).FIELD_IsRestricted.Caption,
                this.toolTip1, toolTipText, editToolTipText);
            
            fieldControlIsRestricted.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlIsRestricted.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((METHODRESTRICTION)Row).FIELD_IsRestricted.Name, fieldControlIsRestricted);
           
             if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsRestricted, (IField)((METHODRESTRICTION)Row).FIELD_IsRestricted);
            ////////////////////////////////
            base.ControlCollectionInit();
            
		}
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry di in this.FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)di.Value;
                    fieldControl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    this.OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch { result = false; }

            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && fieldControlPart.ValidateFieldValue();
            result = result && fieldControlMethod.ValidateFieldValue();
            result = result && fieldControlIsRestricted.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;

        }

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return OBJECTTYPERowPanelMain; }
        }



        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONRowControl));
            if (Row != null)
		         Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlPart != null)
            {
                fieldControlPart.InterfaceResourceSet = resources;
                fieldControlPart.Localize(localizeParameters);
            }
            if (fieldControlMethod != null)
            {
                fieldControlMethod.InterfaceResourceSet = resources;
                fieldControlMethod.Localize(localizeParameters);
            }
            if (fieldControlIsRestricted != null)
            {
                fieldControlIsRestricted.InterfaceResourceSet = resources;
                fieldControlIsRestricted.Localize(localizeParameters);
            }

		}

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
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            //////////////////////////////////////////////////////////////////////////////////////////////////////
            this.fieldControlPart = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlMethod = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsRestricted = new FieldControlEnum(this.GUIObjectManager);
            //////////////////////////////////////////////////////////////////////////////////////////////////////
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPart);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlMethod);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsRestricted);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            // 
            // fieldControlPart
            //
            this.fieldControlPart.AllowNull = true;
            this.fieldControlPart.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHRgtGA0YPQutGC0YPRgNCwLCDQutC+0YLQvtGA0L7QuSDQv9GA0LjQvdCw0LTQu9C10LbQuNGCINC80LXRgtC+0LQ=");
            this.fieldControlPart.IsFieldReadOnly = false;
            this.fieldControlPart.Location = new System.Drawing.Point(20, 20);
            this.fieldControlPart.Name = "fieldControlPart";
            this.fieldControlPart.Row = null;
            this.fieldControlPart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPart.TabIndex = 1;
            this.fieldControlPart.Value = null;
            // 
            // fieldControlMethod
            //
            this.fieldControlMethod.AllowNull = true;
            this.fieldControlMethod.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JzQtdGC0L7QtA==");
            this.fieldControlMethod.IsFieldReadOnly = false;
            this.fieldControlMethod.Location = new System.Drawing.Point(20, 70);
            this.fieldControlMethod.Name = "fieldControlMethod";
            this.fieldControlMethod.Row = null;
            this.fieldControlMethod.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMethod.TabIndex = 1;
            this.fieldControlMethod.Value = null;
            // 
            // fieldControlIsRestricted
            //
            this.fieldControlIsRestricted.AllowNull = true;
            this.fieldControlIsRestricted.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQsNC/0YDQtdGJ0LXQvdC+INC40YHQv9C+0LvRjNC30L7QstCw0YLRjA==");
            this.fieldControlIsRestricted.IsFieldReadOnly = false;
            this.fieldControlIsRestricted.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsRestricted.Name = "fieldControlIsRestricted";
            this.fieldControlIsRestricted.Row = null;
            this.fieldControlIsRestricted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsRestricted.TabIndex = 1;
            this.fieldControlIsRestricted.Value = null;
            // 
            // METHODRESTRICTIONRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "METHODRESTRICTIONRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        #region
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

        protected override void BeforeEdit_CustomCode()
        {
        	
        }

        protected override void AfterEdit_CustomCode()
        {

        }

        protected override void AfterSelection_CustomCode()
        {


        }
        #endregion

        
    }
}
