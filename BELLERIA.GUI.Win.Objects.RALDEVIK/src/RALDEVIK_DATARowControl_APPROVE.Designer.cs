using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using BELLERIA.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK 
{
	public class RALDEVIK_DATARowControl_APPROVE: PieceRowControlBase
	{
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlReportJSONData;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlJSONRules;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlJSONStruct;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDTJSONPrepared;

		public RALDEVIK_DATARowControl_APPROVE() : this(null)
		{

		}
		protected string prop_extra_prefix = String.Empty;
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_DATARowControl_APPROVE(IGUIObjectManager manager) : base(manager)
		{
			documentTypeMode_   = "APPROVE";
			documentStructName_ = "RALDEVIK_DATA";

				InitializeComponent();
				if (!this.DesignMode && manager != null)
				{
				 this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
		}

		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			if(rowToEdit == null)
			{
				layoutHelper_  = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
				"RALDEVIK_DATA", "APPROVE",  parentRowCollection.Document.Language, 
				parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_  = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
				"RALDEVIK_DATA", "APPROVE",  rowToEdit.Language, 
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

		/// <summary>
		/// Установка значений элементам управления строкой
		/// </summary>
		/// <param Name="Row">Редактируемая строка</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlReportJSONData.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_ReportJSONData;
			fieldControlReportJSONData.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportJSONData.DocumentStructName = DocumentStructName;
			fieldControlJSONRules.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_JSONRules;
			fieldControlJSONRules.DocumentTypeMode = DocumentTypeMode;
			fieldControlJSONRules.DocumentStructName = DocumentStructName;
			fieldControlJSONStruct.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_JSONStruct;
			fieldControlJSONStruct.DocumentTypeMode = DocumentTypeMode;
			fieldControlJSONStruct.DocumentStructName = DocumentStructName;
			fieldControlDTJSONPrepared.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_DTJSONPrepared;
			fieldControlDTJSONPrepared.DocumentTypeMode = DocumentTypeMode;
			fieldControlDTJSONPrepared.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		public override 
		BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctrl = null;
			switch(fieldName)
			{
				case("ReportJSONData"):
				{
					ctrl = fieldControlReportJSONData;
					break;
				}
				case("JSONRules"):
				{
					ctrl = fieldControlJSONRules;
					break;
				}
				case("JSONStruct"):
				{
					ctrl = fieldControlJSONStruct;
					break;
				}
				case("DTJSONPrepared"):
				{
					ctrl = fieldControlDTJSONPrepared;
					break;
				}
			}
			return ctrl;
		}

		/// <summary>
		/// Получение значений от элементов управления строки
		/// </summary>
		/// <param Name="Row">Строка для записи в нее значений</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlReportJSONData.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_ReportJSONData, Row);
			fieldControlJSONRules.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_JSONRules, Row);
			fieldControlJSONStruct.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_JSONStruct, Row);
			fieldControlDTJSONPrepared.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);
			base.ControlCollectionChangeValues(Row);
		}



		/// <summary>
		/// Динамическое создание элементов управления полями документа
		/// с одновременной инициализацией начальных значений
		/// и подпиской на все необходимые события
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_APPROVE));
			string fieldTip = string.Empty;
			string captionTip = string.Empty;
			string editTip = string.Empty;

			captionTip = resources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
			editTip = resources.GetString("fieldControlReportJSONData.FieldEditToolTip");
			fieldControlReportJSONData.ParentControl = this;
			fieldControlReportJSONData.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData, ReadOnly, Manager, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_ReportJSONData).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_ReportJSONData).Caption, toolTip1, captionTip, editTip);
			fieldControlReportJSONData.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlReportJSONData.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((RALDEVIK_DATA)Row).FIELD_ReportJSONData).Name, fieldControlReportJSONData);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportJSONData, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData);
			captionTip = resources.GetString("fieldControlJSONRules.FieldCaptionToolTip");
			editTip = resources.GetString("fieldControlJSONRules.FieldEditToolTip");
			fieldControlJSONRules.ParentControl = this;
			fieldControlJSONRules.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_JSONRules, true, Manager, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONRules).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONRules).Caption, toolTip1, captionTip, editTip);
			fieldControlJSONRules.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJSONRules.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONRules).Name, fieldControlJSONRules);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJSONRules, ((RALDEVIK_DATA)Row).FIELD_JSONRules);
			captionTip = resources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
			editTip = resources.GetString("fieldControlJSONStruct.FieldEditToolTip");
			fieldControlJSONStruct.ParentControl = this;
			fieldControlJSONStruct.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_JSONStruct, true, Manager, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONStruct).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONStruct).Caption, toolTip1, captionTip, editTip);
			fieldControlJSONStruct.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJSONStruct.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((RALDEVIK_DATA)Row).FIELD_JSONStruct).Name, fieldControlJSONStruct);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJSONStruct, ((RALDEVIK_DATA)Row).FIELD_JSONStruct);
			captionTip = resources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
			editTip = resources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
			fieldControlDTJSONPrepared.ParentControl = this;
			fieldControlDTJSONPrepared.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared, true, Manager, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared).AllowDBNull, ((FieldBase)((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared).Caption, toolTip1, captionTip, editTip);
			fieldControlDTJSONPrepared.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDTJSONPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared).Name, fieldControlDTJSONPrepared);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDTJSONPrepared, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared);
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Освобождение ресурсов элементов управления, созданных динамически
		/// а также отписка от событий, на которые была произведена подписка
		/// при динамическом создании элементов управления
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					FieldControlBase fCtrl = (FieldControlBase)de.Value;
					fCtrl.OnDataChanged -=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);

					((Control)RALDEVIKRowPanelMain).Controls.Remove(fCtrl);
					fCtrl.Dispose();
				}

				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Валидация значений элементов управления строкой
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool valid = true;

			valid = valid && fieldControlReportJSONData.ValidateFieldValue();
			valid = valid && fieldControlJSONRules.ValidateFieldValue();
			valid = valid && fieldControlJSONStruct.ValidateFieldValue();
			valid = valid && fieldControlDTJSONPrepared.ValidateFieldValue();

			AfterControlCollectionValidate();
			return valid;
		}

		/// <summary>
		/// Реакция на вход в область "Состав документа"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get
			{
				return RALDEVIKRowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if(localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = 
					new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_APPROVE));
				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

				if (fieldControlReportJSONData != null)
				{
					fieldControlReportJSONData.InterfaceResourceSet = resources;
					fieldControlReportJSONData.Localize(localizeParameters);
				}

				if (fieldControlJSONRules != null)
				{
					fieldControlJSONRules.InterfaceResourceSet = resources;
					fieldControlJSONRules.Localize(localizeParameters);
				}

				if (fieldControlJSONStruct != null)
				{
					fieldControlJSONStruct.InterfaceResourceSet = resources;
					fieldControlJSONStruct.Localize(localizeParameters);
				}

				if (fieldControlDTJSONPrepared != null)
				{
					fieldControlDTJSONPrepared.InterfaceResourceSet = resources;
					fieldControlDTJSONPrepared.Localize(localizeParameters);
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_APPROVE));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			fieldControlReportJSONData = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlJSONRules = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlJSONStruct = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			fieldControlDTJSONPrepared = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportJSONData);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONRules);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONStruct);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDTJSONPrepared);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlReportJSONData
			// 
			fieldControlReportJSONData.AllowNull = true;
			fieldControlReportJSONData.FieldCaption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			fieldControlReportJSONData.IsFieldReadOnly = false;
			this.fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportJSONData.Name = "fieldControlReportJSONData";
			fieldControlReportJSONData.Row = null;
			this.fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportJSONData.TabIndex = 0;
			fieldControlReportJSONData.Value = null;
			// 
			// fieldControlJSONRules
			// 
			fieldControlJSONRules.AllowNull = true;
			fieldControlJSONRules.FieldCaption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
			fieldControlJSONRules.IsFieldReadOnly = false;
			this.fieldControlJSONRules.Location = new System.Drawing.Point(20, 70);
			this.fieldControlJSONRules.Name = "fieldControlJSONRules";
			fieldControlJSONRules.Row = null;
			this.fieldControlJSONRules.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONRules.TabIndex = 0;
			fieldControlJSONRules.Value = null;
			// 
			// fieldControlJSONStruct
			// 
			fieldControlJSONStruct.AllowNull = true;
			fieldControlJSONStruct.FieldCaption = SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
			fieldControlJSONStruct.IsFieldReadOnly = false;
			this.fieldControlJSONStruct.Location = new System.Drawing.Point(20, 120);
			this.fieldControlJSONStruct.Name = "fieldControlJSONStruct";
			fieldControlJSONStruct.Row = null;
			this.fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONStruct.TabIndex = 0;
			fieldControlJSONStruct.Value = null;
			// 
			// fieldControlDTJSONPrepared
			// 
			fieldControlDTJSONPrepared.AllowNull = true;
			fieldControlDTJSONPrepared.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
			fieldControlDTJSONPrepared.IsFieldReadOnly = false;
			this.fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 170);
			this.fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
			fieldControlDTJSONPrepared.Row = null;
			this.fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDTJSONPrepared.TabIndex = 0;
			fieldControlDTJSONPrepared.Value = null;
			// 
			// RALDEVIK_DATARowControl_APPROVE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_DATARowControl_APPROVE";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
