using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class LORRANIA_REPORT_TABLE_ROWRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public FieldControlInt fieldControlSequence;
        public FieldControlString fieldControlName;
        public FieldControlMemo fieldControlNote;
        public FieldControlString fieldControlDBCode;
        public FieldControlEnum fieldControlIsActive;
        public FieldControlInt fieldControlExcelIndex;
        public FieldControlEnum fieldControlRowType;
        public FieldControlString fieldControlControlCode;
        public FieldControlString fieldControlControlCodeLocal;
		protected string prop_extra_prefix = string.Empty;
        System.ComponentModel.IContainer components = null;        

        public LORRANIA_REPORT_TABLE_ROWRowControl_RO()
            : this(null)
        {
		}

        public LORRANIA_REPORT_TABLE_ROWRowControl_RO(IGUIObjectManager manager)
            : base(manager)
		{
			documentTypeMode_ = "RO";
            documentStructName_ = "LORRANIA_REPORT_TABLE_ROW";
			InitializeComponent();
            if (this.DesignMode == false && manager != null)
            {
                Localize(
                    new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl,
            bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                   "LORRANIA_REPORT_TABLE_ROW", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                   "LORRANIA_REPORT_TABLE_ROW", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
		
		public void setPropertiesPrefix ( string prefix )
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
			fieldControlSequence.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			
			fieldControlName.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			
			fieldControlNote.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Note;
			fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlNote.DocumentStructName = DocumentStructName;
			
			fieldControlDBCode.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_DBCode;
			fieldControlDBCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlDBCode.DocumentStructName = DocumentStructName;
			
			fieldControlIsActive.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
			
			fieldControlExcelIndex.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ExcelIndex;
			fieldControlExcelIndex.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelIndex.DocumentStructName = DocumentStructName;
			
			fieldControlRowType.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_RowType;
			fieldControlRowType.DocumentTypeMode = DocumentTypeMode;
			fieldControlRowType.DocumentStructName = DocumentStructName;
			
			fieldControlControlCode.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCode;
			fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlControlCode.DocumentStructName = DocumentStructName;
			
			fieldControlControlCodeLocal.FieldValue = (Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCodeLocal;
			fieldControlControlCodeLocal.DocumentTypeMode = DocumentTypeMode;
			fieldControlControlCodeLocal.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
        }

		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl fld = null;
			switch (fieldName)
			{
				case "Sequence":
					fld = fieldControlSequence;
					break;
				case "Name":
					fld = fieldControlName;
					break;
				case "Note":
					fld = fieldControlNote;
					break;
				case "DBCode":
					fld = fieldControlDBCode;
					break;
				case "IsActive":
					fld = fieldControlIsActive;
					break;
				case "ExcelIndex":
					fld = fieldControlExcelIndex;
					break;
				case "RowType":
					fld = fieldControlRowType;
					break;
				case "ControlCode":
					fld = fieldControlControlCode;
					break;
				case "ControlCodeLocal":
					fld = fieldControlControlCodeLocal;
					break;				
				default:
					break;
			}
			return fld;
		}

        protected override void ControlCollectionChangeValues(IRow Row)
        {
			fieldControlSequence.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Sequence, Row);
			fieldControlName.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Name, Row);
			fieldControlNote.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Note, Row);
			fieldControlDBCode.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_DBCode, Row);
			fieldControlIsActive.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_IsActive, Row);
			fieldControlExcelIndex.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ExcelIndex, Row);
			fieldControlRowType.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_RowType, Row);
			fieldControlControlCode.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCode, Row);
			fieldControlControlCodeLocal.ChangeField((Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCodeLocal, Row);			
		    base.ControlCollectionChangeValues(Row);       
        }

        protected override void ControlCollectionInit()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_RO));
			
			string cap = string.Empty;
			string tt = string.Empty;
			string help = string.Empty;
		    tt = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlSequence.FieldEditToolTip");
			
			fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(this.GUIManager, Row, (FieldInt)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence.Caption, toolTip1, tt, help);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence.Name, fieldControlSequence);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence);
		    tt = resources.GetString("fieldControlName.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlName.FieldEditToolTip");
			
			fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(this.GUIManager, Row, (FieldString)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name.Caption, toolTip1, tt, help);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name);
		    tt = resources.GetString("fieldControlNote.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlNote.FieldEditToolTip");
			
			fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(this.GUIManager, Row, (FieldMemo)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note.Caption, toolTip1, tt, help);
            fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNote.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note.Name, fieldControlNote);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note);
		    tt = resources.GetString("fieldControlDBCode.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlDBCode.FieldEditToolTip");
			
			fieldControlDBCode.ParentControl = this;
            fieldControlDBCode.ControlInit(this.GUIManager, Row, (FieldString)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode.Caption, toolTip1, tt, help);
            fieldControlDBCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDBCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode.Name, fieldControlDBCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDBCode, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode);
		    tt = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			
			fieldControlIsActive.ParentControl = this;
            fieldControlIsActive.ControlInit(this.GUIManager, Row, (FieldEnum)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive.Caption, toolTip1, tt, help);
            fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive);
		    tt = resources.GetString("fieldControlExcelIndex.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlExcelIndex.FieldEditToolTip");
			
			fieldControlExcelIndex.ParentControl = this;
            fieldControlExcelIndex.ControlInit(this.GUIManager, Row, (FieldInt)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex.Caption, toolTip1, tt, help);
            fieldControlExcelIndex.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlExcelIndex.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex.Name, fieldControlExcelIndex);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelIndex, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex);
		    tt = resources.GetString("fieldControlRowType.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlRowType.FieldEditToolTip");
			
			fieldControlRowType.ParentControl = this;
            fieldControlRowType.ControlInit(this.GUIManager, Row, (FieldEnum)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType.Caption, toolTip1, tt, help);
            fieldControlRowType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowType.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType.Name, fieldControlRowType);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowType, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType);
		    tt = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlControlCode.FieldEditToolTip");
			
			fieldControlControlCode.ParentControl = this;
            fieldControlControlCode.ControlInit(this.GUIManager, Row, (FieldString)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode.Caption, toolTip1, tt, help);
            fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlControlCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode.Name, fieldControlControlCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCode, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode);
		    tt = resources.GetString("fieldControlControlCodeLocal.FieldCaptionToolTip");
		    help = resources.GetString("fieldControlControlCodeLocal.FieldEditToolTip");
			
			fieldControlControlCodeLocal.ParentControl = this;
            fieldControlControlCodeLocal.ControlInit(this.GUIManager, Row, (FieldString)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal, true, this.Manager, (((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal).AllowDBNull, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal.Caption, toolTip1, tt, help);
            fieldControlControlCodeLocal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlControlCodeLocal.OnSetError += new EventHandler(this.fieldControl_OnSetError);

            FieldControls.Add(((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal.Name, fieldControlControlCodeLocal);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCodeLocal, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal);
            base.ControlCollectionInit();
        }
        protected override bool doControlCollectionClear()
        {
            bool r = true;
            try
            {
                foreach (DictionaryEntry de in this.FieldControls)
                {
                    FieldControlBase fc;
                    fc = (FieldControlBase)de.Value;
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    PRIVONEXRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                r = false;
            }
            return r;
        }
        protected override bool ControlCollectionValidate()
        {
            bool r = true;
			r = r && fieldControlSequence.ValidateFieldValue();
			r = r && fieldControlName.ValidateFieldValue();
			r = r && fieldControlNote.ValidateFieldValue();
			r = r && fieldControlDBCode.ValidateFieldValue();
			r = r && fieldControlIsActive.ValidateFieldValue();
			r = r && fieldControlExcelIndex.ValidateFieldValue();
			r = r && fieldControlRowType.ValidateFieldValue();
			r = r && fieldControlControlCode.ValidateFieldValue();
			r = r && fieldControlControlCodeLocal.ValidateFieldValue();
            AfterControlCollectionValidate();
            return r;
        }
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        protected override Panel PanelMain
        {
            get { return PRIVONEXRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_RO));
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlName != null)
				{
					fieldControlName.InterfaceResourceSet = resources;
					fieldControlName.Localize(localizeParameters);
				}
				if (fieldControlNote != null)
				{
					fieldControlNote.InterfaceResourceSet = resources;
					fieldControlNote.Localize(localizeParameters);
				}
				if (fieldControlDBCode != null)
				{
					fieldControlDBCode.InterfaceResourceSet = resources;
					fieldControlDBCode.Localize(localizeParameters);
				}
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = resources;
					fieldControlIsActive.Localize(localizeParameters);
				}
				if (fieldControlExcelIndex != null)
				{
					fieldControlExcelIndex.InterfaceResourceSet = resources;
					fieldControlExcelIndex.Localize(localizeParameters);
				}
				if (fieldControlRowType != null)
				{
					fieldControlRowType.InterfaceResourceSet = resources;
					fieldControlRowType.Localize(localizeParameters);
				}
				if (fieldControlControlCode != null)
				{
					fieldControlControlCode.InterfaceResourceSet = resources;
					fieldControlControlCode.Localize(localizeParameters);
				}
				if (fieldControlControlCodeLocal != null)
				{
					fieldControlControlCodeLocal.InterfaceResourceSet = resources;
					fieldControlControlCodeLocal.Localize(localizeParameters);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_RO));
            PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
            fieldControlName = new FieldControlString(this.GUIObjectManager);
            fieldControlNote = new FieldControlMemo(this.GUIObjectManager);
            fieldControlDBCode = new FieldControlString(this.GUIObjectManager);
            fieldControlIsActive = new FieldControlEnum(this.GUIObjectManager);
            fieldControlExcelIndex = new FieldControlInt(this.GUIObjectManager);
            fieldControlRowType = new FieldControlEnum(this.GUIObjectManager);
            fieldControlControlCode = new FieldControlString(this.GUIObjectManager);
            fieldControlControlCodeLocal = new FieldControlString(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelIndex);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowType);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCodeLocal);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlName.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 0;
            this.fieldControlNote.Value = null;
            // 
            // fieldControlDBCode
            // 
            this.fieldControlDBCode.AllowNull = true;
            this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
            this.fieldControlDBCode.IsFieldReadOnly = false;
            this.fieldControlDBCode.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDBCode.Name = "fieldControlDBCode";
            this.fieldControlDBCode.Row = null;
            this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDBCode.TabIndex = 0;
            this.fieldControlDBCode.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 0;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlExcelIndex
            // 
            this.fieldControlExcelIndex.AllowNull = true;
            this.fieldControlExcelIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINCyIEV4Y2Vs");
            this.fieldControlExcelIndex.IsFieldReadOnly = false;
            this.fieldControlExcelIndex.Location = new System.Drawing.Point(20, 270);
            this.fieldControlExcelIndex.Name = "fieldControlExcelIndex";
            this.fieldControlExcelIndex.Row = null;
            this.fieldControlExcelIndex.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelIndex.TabIndex = 0;
            this.fieldControlExcelIndex.Value = null;
            // 
            // fieldControlRowType
            // 
            this.fieldControlRowType.AllowNull = true;
            this.fieldControlRowType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNC+0LrQuA==");
            this.fieldControlRowType.IsFieldReadOnly = false;
            this.fieldControlRowType.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRowType.Name = "fieldControlRowType";
            this.fieldControlRowType.Row = null;
            this.fieldControlRowType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowType.TabIndex = 0;
            this.fieldControlRowType.Value = null;
            // 
            // fieldControlControlCode
            // 
            this.fieldControlControlCode.AllowNull = true;
            this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Row = null;
            this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCode.TabIndex = 0;
            this.fieldControlControlCode.Value = null;
            // 
            // fieldControlControlCodeLocal
            // 
            this.fieldControlControlCodeLocal.AllowNull = true;
            this.fieldControlControlCodeLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
            this.fieldControlControlCodeLocal.IsFieldReadOnly = false;
            this.fieldControlControlCodeLocal.Location = new System.Drawing.Point(20, 420);
            this.fieldControlControlCodeLocal.Name = "fieldControlControlCodeLocal";
            this.fieldControlControlCodeLocal.Row = null;
            this.fieldControlControlCodeLocal.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCodeLocal.TabIndex = 0;
            this.fieldControlControlCodeLocal.Value = null;
            // 
            // LORRANIA_REPORT_TABLE_ROWRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "LORRANIA_REPORT_TABLE_ROWRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
