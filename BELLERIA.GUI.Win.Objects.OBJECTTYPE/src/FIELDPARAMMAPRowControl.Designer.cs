using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;


using BELLERIA.BLL;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public partial class FIELDPARAMMAPRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        public FIELDPARAMMAPRowControl()
            :this(null)
        {
        }

        protected string prop_extra_prefix = string.Empty;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFieldName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlParamName;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlNoEdit;

        public FIELDPARAMMAPRowControl(IGUIObjectManager manager)
            :base(manager)
        {
            InitializeComponent();         
            if (!DesignMode && manager != null)
            {
                this.Localize(new LocalizeParameters
                (
                    System.Windows.Forms.Application.CurrentCulture,
                    false,
                    true,
                    false
                ));
            }
        }

        public override void Init(
            IGUIManager guiManager,
            BELLERIA.BLL.Document.IRow rowToEdit, 
            BELLERIA.BLL.Document.IRowCollection parentRowCollection,
            IDocumentControl documentControl,
            bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
                    "FIELDPARAMMAP", string.Empty, 
                    parentRowCollection.Document.Language, 
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
                    "FIELDPARAMMAP", string.Empty, 
                    rowToEdit.Language, 
                    rowToEdit.Manager.SessionInfo.PathLayouts);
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

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlFieldName.FieldValue = (Row as FIELDPARAMMAP).FIELD_FieldName;
            this.fieldControlFieldName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlFieldName.DocumentStructName = DocumentStructName;
            this.fieldControlParamName.FieldValue = (Row as FIELDPARAMMAP).FIELD_ParamName;
            this.fieldControlParamName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlParamName.DocumentStructName = DocumentStructName;
            this.fieldControlNoEdit.FieldValue = (Row as FIELDPARAMMAP).FIELD_NoEdit;
            this.fieldControlNoEdit.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlNoEdit.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fld = null;
            switch (fieldName)
            {
                case "FieldName":
                fld = this.fieldControlFieldName;
                    break;
                case "ParamName":
                fld = this.fieldControlParamName;
                    break;
                case "NoEdit":
                fld = this.fieldControlNoEdit;
                    break;
            }
            return fld;
        }
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlFieldName.ChangeField((Row as FIELDPARAMMAP).FIELD_FieldName, Row);
            this.fieldControlParamName.ChangeField((Row as FIELDPARAMMAP).FIELD_ParamName, Row);
            this.fieldControlNoEdit.ChangeField((Row as FIELDPARAMMAP).FIELD_NoEdit, Row);

            base.ControlCollectionChangeValues(Row);
        }

		protected override void ControlCollectionInit()
		{
			ComponentResourceManager LocRes = new ComponentResourceManager(typeof(FIELDPARAMMAPRowControl));
			string strToolTipReadOnly = string.Empty;
			string strFieldCaptionToolTip = string.Empty;
			string strFieldEditToolTip = string.Empty;
			strFieldCaptionToolTip = LocRes.GetString("fieldControlFieldName.FieldCaptionToolTip");
			strFieldEditToolTip = LocRes.GetString("fieldControlFieldName.FieldEditToolTip");
			fieldControlFieldName.XmlValue = "";
			fieldControlFieldName.ParentControl = this;
			fieldControlFieldName.ControlInit(
				this.GUIManager,
				this.Row,
				((FIELDPARAMMAP)Row).FIELD_FieldName,
				ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_FieldName).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_FieldName).Caption,
				toolTip1,
				strFieldCaptionToolTip,
				strFieldEditToolTip);

			fieldControlFieldName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlFieldName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_FieldName).Name, fieldControlFieldName);
            if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlFieldName, ((FIELDPARAMMAP)Row).FIELD_FieldName);

			strFieldCaptionToolTip = LocRes.GetString("fieldControlParamName.FieldCaptionToolTip");
			strFieldEditToolTip = LocRes.GetString("fieldControlParamName.FieldEditToolTip");
			fieldControlParamName.XmlValue = "";
			fieldControlParamName.ParentControl = this;
			fieldControlParamName.ControlInit(
				this.GUIManager,
				this.Row,
				((FIELDPARAMMAP)Row).FIELD_ParamName,
				ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_ParamName).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_ParamName).Caption,
				toolTip1,
				strFieldCaptionToolTip,
				strFieldEditToolTip);

			fieldControlParamName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlParamName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_ParamName).Name, fieldControlParamName);
            if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlParamName, ((FIELDPARAMMAP)Row).FIELD_ParamName);

			strFieldCaptionToolTip = LocRes.GetString("fieldControlNoEdit.FieldCaptionToolTip");
			strFieldEditToolTip = LocRes.GetString("fieldControlNoEdit.FieldEditToolTip");
			fieldControlNoEdit.XmlValue = "";
			fieldControlNoEdit.ParentControl = this;
			fieldControlNoEdit.ControlInit(
				this.GUIManager,
				this.Row,
				((FIELDPARAMMAP)Row).FIELD_NoEdit,
				ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_NoEdit).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_NoEdit).Caption,
				toolTip1,
				strFieldCaptionToolTip,
				strFieldEditToolTip);

			fieldControlNoEdit.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNoEdit.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FIELDPARAMMAP)Row).FIELD_NoEdit).Name, fieldControlNoEdit);
            if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNoEdit, ((FIELDPARAMMAP)Row).FIELD_NoEdit);

			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch{res = false;}
			return res;
		}

		protected override  bool ControlCollectionValidate()
		{
			bool res = true;
			res = res && fieldControlFieldName.ValidateFieldValue();
			res = res && fieldControlParamName.ValidateFieldValue();
			res = res && fieldControlNoEdit.ValidateFieldValue();
			this.AfterControlCollectionValidate();
			return res;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			if(DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get
			{
				return OBJECTTYPERowPanelMain;			  
			}
		}

		#region Localization
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			ComponentResourceManager objResources = new ComponentResourceManager(typeof(FIELDPARAMMAPRowControl));
			if(Row != null)
				Row.SummaryTemplate = objResources.GetString( "SummaryTemplate" );



			if(fieldControlFieldName != null)
			{
				fieldControlFieldName.InterfaceResourceSet = objResources;
				fieldControlFieldName.Localize(localizeParameters);
			}


			if(fieldControlParamName != null)
			{
				fieldControlParamName.InterfaceResourceSet = objResources;
				fieldControlParamName.Localize(localizeParameters);
			}


			if(fieldControlNoEdit != null)
			{
				fieldControlNoEdit.InterfaceResourceSet = objResources;
				fieldControlNoEdit.Localize(localizeParameters);
			}



		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlFieldName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlParamName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNoEdit = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlFieldName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlParamName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlNoEdit);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlFieldName
			// 
			this.fieldControlFieldName.AllowNull = true;
			this.fieldControlFieldName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgKNC30L3QsNGH0LXQvdC40LUp");
			this.fieldControlFieldName.IsFieldReadOnly = false;
			this.fieldControlFieldName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlFieldName.Name = "fieldControlFieldName";
			this.fieldControlFieldName.Row = null;
			this.fieldControlFieldName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFieldName.TabIndex = 1;
			this.fieldControlFieldName.Value = null;
			// 
			// fieldControlParamName
			// 
			this.fieldControlParamName.AllowNull = true;
			this.fieldControlParamName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgA==");
			this.fieldControlParamName.IsFieldReadOnly = false;
			this.fieldControlParamName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlParamName.Name = "fieldControlParamName";
			this.fieldControlParamName.Row = null;
			this.fieldControlParamName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlParamName.TabIndex = 1;
			this.fieldControlParamName.Value = null;
			// 
			// fieldControlNoEdit
			// 
			this.fieldControlNoEdit.AllowNull = true;
			this.fieldControlNoEdit.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC00LDQutGC0LjRgNC+0LLQsNGC0Ywg0L/QsNGA0LDQvNC10YLRgCDQvdC10LvRjNC30Y8=");
			this.fieldControlNoEdit.IsFieldReadOnly = false;
			this.fieldControlNoEdit.Location = new System.Drawing.Point(20, 120);
			this.fieldControlNoEdit.Name = "fieldControlNoEdit";
			this.fieldControlNoEdit.Row = null;
			this.fieldControlNoEdit.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNoEdit.TabIndex = 1;
			this.fieldControlNoEdit.Value = null;
			// 
			// FIELDPARAMMAPRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "FIELDPARAMMAPRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
