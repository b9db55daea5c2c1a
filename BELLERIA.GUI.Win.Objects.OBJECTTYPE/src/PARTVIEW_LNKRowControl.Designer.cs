#pragma warning disable CA2237
using System;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class PARTVIEW_LNKRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase,
		BELLERIA.GUI.Win.IControlLocalizator
	{
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheView;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheJoinSource;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlRefType;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheJoinDestination;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlHandJoin;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSEQ;

		public PARTVIEW_LNKRowControl() : this(null)
		{
		}
		protected string prop_extra_prefix = string.Empty;
		private System.ComponentModel.IContainer components = null;

		public PARTVIEW_LNKRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();

			if (!DesignMode) // Т.к. это правило магическое (как заклинание)
			{
				if (manager != null)
					Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
			BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
					"PARTVIEW_LNK",
					string.Empty,
					parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
					"PARTVIEW_LNK",
					string.Empty,
					rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла для конфигурации контрола.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Полное имя файла для конфигурации контрола.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlTheView.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheView);
			fieldControlTheView.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheView.DocumentStructName = DocumentStructName;
			
			
			fieldControlTheJoinSource.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheJoinSource);
			fieldControlTheJoinSource.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheJoinSource.DocumentStructName = DocumentStructName;
			
			
			fieldControlRefType.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_RefType);
			fieldControlRefType.DocumentTypeMode = DocumentTypeMode;
			fieldControlRefType.DocumentStructName = DocumentStructName;
			
			
			fieldControlTheJoinDestination.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheJoinDestination);
			fieldControlTheJoinDestination.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheJoinDestination.DocumentStructName = DocumentStructName;
			
			
			fieldControlHandJoin.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_HandJoin);
			fieldControlHandJoin.DocumentTypeMode = DocumentTypeMode;
			fieldControlHandJoin.DocumentStructName = DocumentStructName;
			
			
			fieldControlSEQ.FieldValue = (BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_SEQ);
			fieldControlSEQ.DocumentTypeMode = DocumentTypeMode;
			fieldControlSEQ.DocumentStructName = DocumentStructName;
			
			
			base.ControlCollectionSetValues(Row);
		}

		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName)
			{
				case "TheView": result = fieldControlTheView; break;
				case "TheJoinSource": result = fieldControlTheJoinSource; break;
				case "RefType": result = fieldControlRefType; break;
				case "TheJoinDestination": result = fieldControlTheJoinDestination; break;
				case "HandJoin": result = fieldControlHandJoin; break;
				case "SEQ": result = fieldControlSEQ; break;
			}

			return result;
		}

		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlTheView.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheView), Row);
			fieldControlTheJoinSource.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheJoinSource), Row);
			fieldControlRefType.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_RefType), Row);
			fieldControlTheJoinDestination.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_TheJoinDestination), Row);
			fieldControlHandJoin.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_HandJoin), Row);
			fieldControlSEQ.ChangeField((BELLERIA.BLL.Document.IField)((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK).FIELD_SEQ), Row);

			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager iRes =
				new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKRowControl));

			string toolTipCaption = string.Empty;
			string toolTipEdit = string.Empty;
			string controlId = string.Empty;

			toolTipCaption = iRes.GetString("fieldControlTheView.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlTheView.FieldEditToolTip");
			fieldControlTheView.XmlValue = "";
			fieldControlTheView.ParentControl = this;
			fieldControlTheView.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheView,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheView)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheView)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlTheView.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheView.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheView)).Name, fieldControlTheView);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlTheView, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheView);
			toolTipCaption = iRes.GetString("fieldControlTheJoinSource.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlTheJoinSource.FieldEditToolTip");
			fieldControlTheJoinSource.XmlValue = "";
			fieldControlTheJoinSource.ParentControl = this;
			fieldControlTheJoinSource.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinSource,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinSource)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinSource)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlTheJoinSource.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheJoinSource.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinSource)).Name, fieldControlTheJoinSource);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlTheJoinSource, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinSource);
			toolTipCaption = iRes.GetString("fieldControlRefType.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlRefType.FieldEditToolTip");
			fieldControlRefType.XmlValue = "";
			fieldControlRefType.ParentControl = this;
			fieldControlRefType.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_RefType,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_RefType)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_RefType)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlRefType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRefType.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_RefType)).Name, fieldControlRefType);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlRefType, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_RefType);
			toolTipCaption = iRes.GetString("fieldControlTheJoinDestination.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlTheJoinDestination.FieldEditToolTip");
			fieldControlTheJoinDestination.XmlValue = "";
			fieldControlTheJoinDestination.ParentControl = this;
			fieldControlTheJoinDestination.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinDestination,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinDestination)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinDestination)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlTheJoinDestination.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheJoinDestination.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinDestination)).Name, fieldControlTheJoinDestination);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlTheJoinDestination, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_TheJoinDestination);
			toolTipCaption = iRes.GetString("fieldControlHandJoin.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlHandJoin.FieldEditToolTip");
			fieldControlHandJoin.XmlValue = "";
			fieldControlHandJoin.ParentControl = this;
			fieldControlHandJoin.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_HandJoin,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_HandJoin)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_HandJoin)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlHandJoin.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlHandJoin.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_HandJoin)).Name, fieldControlHandJoin);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlHandJoin, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_HandJoin);
			toolTipCaption = iRes.GetString("fieldControlSEQ.FieldCaptionToolTip");
			toolTipEdit = iRes.GetString("fieldControlSEQ.FieldEditToolTip");
			fieldControlSEQ.XmlValue = "";
			fieldControlSEQ.ParentControl = this;
			fieldControlSEQ.ControlInit(GUIManager, Row,
				((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_SEQ,
				ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_SEQ)).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_SEQ)).Caption,
				toolTip1, toolTipCaption, toolTipEdit);

			fieldControlSEQ.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSEQ.OnSetError += new System.EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_SEQ)).Name, fieldControlSEQ);

			if (documentControl_ != null) ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field
				(Row, fieldControlSEQ, ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW_LNK)Row).FIELD_SEQ);
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Полная очистка коллекции полей строки
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = ((BELLERIA.GUI.Win.Fields.FieldControlBase)(de.Value));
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
			bool result = true;

			result = result && fieldControlTheView.ValidateFieldValue();

			result = result && fieldControlTheJoinSource.ValidateFieldValue();

			result = result && fieldControlRefType.ValidateFieldValue();

			result = result && fieldControlTheJoinDestination.ValidateFieldValue();

			result = result && fieldControlHandJoin.ValidateFieldValue();

			result = result && fieldControlSEQ.ValidateFieldValue();

			AfterControlCollectionValidate();
			return result;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;

			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument
				(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return OBJECTTYPERowPanelMain;
			}
		}

		/// <summary>
		/// Создание собственного списка ресурсов и его локализация.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager iRes =
				new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKRowControl));

			if (Row != null) Row.SummaryTemplate = iRes.GetString("SummaryTemplate");
			if (fieldControlTheView != null)
			{
				fieldControlTheView.InterfaceResourceSet = iRes;
				fieldControlTheView.Localize(localizeParameters);
			}
			
			if (fieldControlTheJoinSource != null)
			{
				fieldControlTheJoinSource.InterfaceResourceSet = iRes;
				fieldControlTheJoinSource.Localize(localizeParameters);
			}
			
			if (fieldControlRefType != null)
			{
				fieldControlRefType.InterfaceResourceSet = iRes;
				fieldControlRefType.Localize(localizeParameters);
			}
			
			if (fieldControlTheJoinDestination != null)
			{
				fieldControlTheJoinDestination.InterfaceResourceSet = iRes;
				fieldControlTheJoinDestination.Localize(localizeParameters);
			}
			
			if (fieldControlHandJoin != null)
			{
				fieldControlHandJoin.InterfaceResourceSet = iRes;
				fieldControlHandJoin.Localize(localizeParameters);
			}
			
			if (fieldControlSEQ != null)
			{
				fieldControlSEQ.InterfaceResourceSet = iRes;
				fieldControlSEQ.Localize(localizeParameters);
			}
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheJoinSource = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlRefType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTheJoinDestination = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlHandJoin = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSEQ = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheView);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheJoinSource);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlRefType);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheJoinDestination);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlHandJoin);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSEQ);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTheView
			// 
			this.fieldControlTheView.AllowNull = true;
			this.fieldControlTheView.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
			this.fieldControlTheView.IsFieldReadOnly = false;
			this.fieldControlTheView.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheView.Name = "fieldControlTheView";
			this.fieldControlTheView.Row = null;
			this.fieldControlTheView.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheView.TabIndex = 1;
			this.fieldControlTheView.Value = null;
			// 
			// fieldControlTheJoinSource
			// 
			this.fieldControlTheJoinSource.AllowNull = true;
			this.fieldControlTheJoinSource.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfRjDog0J/QvtC70LUg0LTQu9GPIGpvaW4g0LjRgdGC0L7Rh9C90LjQug==");
			this.fieldControlTheJoinSource.IsFieldReadOnly = false;
			this.fieldControlTheJoinSource.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheJoinSource.Name = "fieldControlTheJoinSource";
			this.fieldControlTheJoinSource.Row = null;
			this.fieldControlTheJoinSource.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheJoinSource.TabIndex = 1;
			this.fieldControlTheJoinSource.Value = null;
			// 
			// fieldControlRefType
			// 
			this.fieldControlRefType.AllowNull = true;
			this.fieldControlRefType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfRi9Cy0LDRgtGMINC60LDQug==");
			this.fieldControlRefType.IsFieldReadOnly = false;
			this.fieldControlRefType.Location = new System.Drawing.Point(20, 120);
			this.fieldControlRefType.Name = "fieldControlRefType";
			this.fieldControlRefType.Row = null;
			this.fieldControlRefType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRefType.TabIndex = 1;
			this.fieldControlRefType.Value = null;
			// 
			// fieldControlTheJoinDestination
			// 
			this.fieldControlTheJoinDestination.AllowNull = true;
			this.fieldControlTheJoinDestination.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstC30Y/RjDog0J/QvtC70LUg0LTQu9GPIGpvaW4g0L/RgNC40LXQvNC90LjQug==");
			this.fieldControlTheJoinDestination.IsFieldReadOnly = false;
			this.fieldControlTheJoinDestination.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheJoinDestination.Name = "fieldControlTheJoinDestination";
			this.fieldControlTheJoinDestination.Row = null;
			this.fieldControlTheJoinDestination.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheJoinDestination.TabIndex = 1;
			this.fieldControlTheJoinDestination.Value = null;
			// 
			// fieldControlHandJoin
			// 
			this.fieldControlHandJoin.AllowNull = true;
			this.fieldControlHandJoin.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDRg9GH0L3QvtC5IGpvaW4=");
			this.fieldControlHandJoin.IsFieldReadOnly = false;
			this.fieldControlHandJoin.Location = new System.Drawing.Point(20, 220);
			this.fieldControlHandJoin.Name = "fieldControlHandJoin";
			this.fieldControlHandJoin.Row = null;
			this.fieldControlHandJoin.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHandJoin.TabIndex = 1;
			this.fieldControlHandJoin.Value = null;
			// 
			// fieldControlSEQ
			// 
			this.fieldControlSEQ.AllowNull = true;
			this.fieldControlSEQ.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			this.fieldControlSEQ.IsFieldReadOnly = false;
			this.fieldControlSEQ.Location = new System.Drawing.Point(20, 270);
			this.fieldControlSEQ.Name = "fieldControlSEQ";
			this.fieldControlSEQ.Row = null;
			this.fieldControlSEQ.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSEQ.TabIndex = 1;
			this.fieldControlSEQ.Value = null;
			// 
			// PARTVIEW_LNKRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "PARTVIEW_LNKRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region CUSTOM_CODE

		/// <summary>
		/// Производит собственную инициализацию контрола. Вызывается в базовом методе Init
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Здесь можно произвести любые действия по закрытию окна. Вызывается
		/// до стандартных проверок при закрытии. То сеть несохранённая
		/// строка будет изменена после вызова этого метода
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		/// <summary>
		/// Производит проверку собственных контролов и выполняет проверки по бизнес-логике.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		/// <summary>
		/// Здесь можно производить любые манипуляции с контролами, расположенными на панели.
		/// Панель BottomCommandPanel_ будет помещена в визуальный дизайнер после закрытия этого метода.
		/// Метод вызывается до значения кнопок по умолчанию. То есть, вы можете произвести по умолчанию синхронизацию кнопок
		/// в любом случае
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		/// <summary>
		/// Метод вызывается после базового кода. Здесь можно произвести любые изменения
		///</summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

		/// <summary>
		/// Вызывается после основных действий по проверки возможности удаления строки. Здесь вы можете
		/// произвести свои действия.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// Метод вызывается после базового кода редактирования
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}

		/// <summary>
		/// Метод вызывается после базового кода события AfterSelection
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}

		/// <summary>
		/// Метод вызывается перед кодом редактирования строки
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}

		#endregion

	}
}

#pragma warning restore CA2237
