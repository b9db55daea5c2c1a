/*
 * Edits one FDRolesActivity row in a WinForms panel through six field controls: a string, a memo
 * and four enum controls, each bound to the matching FIELD_ property of the row. Init builds a
 * layout helper for the "FDRolesActivity" row-control layout and then hands over to
 * PieceRowControlBase. The overridden ControlCollection* hooks run each field control through the
 * same steps in the same field order: bind and register, load values, rebind to another row,
 * validate, and tear down. The propertiesFileName and propertiesFullFileName getters read the
 * layout helper, so they are only usable once Init has run.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDRoles;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	/// <summary>
	/// Row control for FDRolesActivity rows, built on PieceRowControlBase. Field controls are
	/// looked up by field name through GetFieldControl and the FieldControls dictionary that
	/// ControlCollectionInit fills.
	/// </summary>
	public class FDRolesActivityRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Panel that hosts every field control; PanelMain returns it and doControlCollectionClear
		/// removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDRolesRowPanelMain;
		/// <summary>
		/// Field controls are public and are created in InitializeComponent with GUIObjectManager;
		/// their field names are the keys GetFieldControl switches on.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAccessControlListDenied;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlFormSettingsDenied;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlJournalSettingsDenied;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlFileExchangeDenied;

#region Constructors

		/// <summary>
		/// With a null manager the chained constructor skips localization.
		/// </summary>
		public FDRolesActivityRowControl() : this(null)
		{
		}

		/// <summary>
		/// Set by setPropertiesPrefix; starts as an empty string.
		/// </summary>
		protected string prop_extra_prefix=string.Empty;
		/// <summary>
		/// Container disposed by Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public FDRolesActivityRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Runs before Localize, because localization writes resources into the field controls
			// that InitializeComponent creates.
			InitializeComponent();
			// Localization is skipped in the designer and when no manager was given.
			if(!DesignMode&&manager!=null)
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

#endregion
		/// <summary>
		/// Takes the language and layouts path from the row being edited, or from the parent
		/// collection's document when the row is null, so parentRowCollection must be non-null in
		/// that case.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit==null)
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesActivity", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesActivity", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// Called only after layoutHelper_ is assigned, so the base class and the property
			// getters find a helper when they read it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Stores the prefix in prop_extra_prefix and does nothing else.
		/// </summary>
		public  void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix=prefix;
		}

		/// <summary>
		/// Both file-name getters delegate to layoutHelper_, which is null until Init has set it.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return this.layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Casts with 'as', so a row that is not an FDRolesActivity yields null and the first field
		/// access throws. Each control gets its field value plus the document type mode and struct
		/// name, and the base runs last.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			this.fieldControlName.FieldValue = (Row as FDRolesActivity).FIELD_Name;
			this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlName.DocumentStructName = DocumentStructName;
			this.fieldControlTheComment.FieldValue = (Row as FDRolesActivity).FIELD_TheComment;
			this.fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheComment.DocumentStructName = DocumentStructName;
			this.fieldControlAccessControlListDenied.FieldValue = (Row as FDRolesActivity).FIELD_AccessControlListDenied;
			this.fieldControlAccessControlListDenied.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlAccessControlListDenied.DocumentStructName = DocumentStructName;
			this.fieldControlFormSettingsDenied.FieldValue = (Row as FDRolesActivity).FIELD_FormSettingsDenied;
			this.fieldControlFormSettingsDenied.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlFormSettingsDenied.DocumentStructName = DocumentStructName;
			this.fieldControlJournalSettingsDenied.FieldValue = (Row as FDRolesActivity).FIELD_JournalSettingsDenied;
			this.fieldControlJournalSettingsDenied.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlJournalSettingsDenied.DocumentStructName = DocumentStructName;
			this.fieldControlFileExchangeDenied.FieldValue = (Row as FDRolesActivity).FIELD_FileExchangeDenied;
			this.fieldControlFileExchangeDenied.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlFileExchangeDenied.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Case-sensitive mapping from field name to control. "TheComment" returns the memo
		/// control, and any name not listed, including a null name, returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl res = null;
			switch (fieldName)
			{
				case "Name":
					res = this.fieldControlName;
					break;
				case "TheComment":
					res = this.fieldControlTheComment;
					break;
				case "AccessControlListDenied":
					res = this.fieldControlAccessControlListDenied;
					break;
				case "FormSettingsDenied":
					res = this.fieldControlFormSettingsDenied;
					break;
				case "JournalSettingsDenied":
					res = this.fieldControlJournalSettingsDenied;
					break;
				case "FileExchangeDenied":
					res = this.fieldControlFileExchangeDenied;
					break;
			}
			return res;
		}

		/// <summary>
		/// Rebinds each control to the same-named field of the given row via ChangeField, in the
		/// same order as the other hooks, then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			this.fieldControlName.ChangeField((Row as FDRolesActivity).FIELD_Name, Row);
			this.fieldControlTheComment.ChangeField((Row as FDRolesActivity).FIELD_TheComment, Row);
			this.fieldControlAccessControlListDenied.ChangeField((Row as FDRolesActivity).FIELD_AccessControlListDenied, Row);
			this.fieldControlFormSettingsDenied.ChangeField((Row as FDRolesActivity).FIELD_FormSettingsDenied, Row);
			this.fieldControlJournalSettingsDenied.ChangeField((Row as FDRolesActivity).FIELD_JournalSettingsDenied, Row);
			this.fieldControlFileExchangeDenied.ChangeField((Row as FDRolesActivity).FIELD_FileExchangeDenied, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// For each field in turn: tooltips are read from this control's resources under keys built
		/// from the control name, XmlValue is cleared, and the control is initialised with the
		/// field's AllowDBNull and Caption. Its data-changed and error events are wired, it is
		/// stored in FieldControls under the field's Name, and it is subscribed with the document
		/// control.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager rsrc=new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDRoles.FDRolesActivityRowControl));
			// One pair of tooltip strings is reused for every field and overwritten before each
			// ControlInit call.
			string strCaptionToolTip=string.Empty;
			string strEditToolTip=string.Empty;
			string strValue=string.Empty;
			strCaptionToolTip=rsrc.GetString("fieldControlName.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlName.FieldEditToolTip");
			this.fieldControlName.XmlValue = "";
			this.fieldControlName.ParentControl = this;
			this.fieldControlName.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_Name, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_Name.AllowDBNull, (Row as FDRolesActivity).FIELD_Name.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlName.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlName.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// The key is the field's Name, so running this again without doControlCollectionClear
			// would add the same keys a second time.
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_Name.Name,this.fieldControlName);
			// Subscription with the document control happens only when one was supplied to Init.
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlName, (Row as FDRolesActivity).FIELD_Name);
			strCaptionToolTip=rsrc.GetString("fieldControlTheComment.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlTheComment.FieldEditToolTip");
			this.fieldControlTheComment.XmlValue = "";
			this.fieldControlTheComment.ParentControl = this;
			this.fieldControlTheComment.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_TheComment, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_TheComment.AllowDBNull, (Row as FDRolesActivity).FIELD_TheComment.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlTheComment.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheComment.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_TheComment.Name,this.fieldControlTheComment);
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlTheComment, (Row as FDRolesActivity).FIELD_TheComment);
			strCaptionToolTip=rsrc.GetString("fieldControlAccessControlListDenied.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlAccessControlListDenied.FieldEditToolTip");
			this.fieldControlAccessControlListDenied.XmlValue = "";
			this.fieldControlAccessControlListDenied.ParentControl = this;
			this.fieldControlAccessControlListDenied.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_AccessControlListDenied, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_AccessControlListDenied.AllowDBNull, (Row as FDRolesActivity).FIELD_AccessControlListDenied.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlAccessControlListDenied.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAccessControlListDenied.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_AccessControlListDenied.Name,this.fieldControlAccessControlListDenied);
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlAccessControlListDenied, (Row as FDRolesActivity).FIELD_AccessControlListDenied);
			strCaptionToolTip=rsrc.GetString("fieldControlFormSettingsDenied.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlFormSettingsDenied.FieldEditToolTip");
			this.fieldControlFormSettingsDenied.XmlValue = "";
			this.fieldControlFormSettingsDenied.ParentControl = this;
			this.fieldControlFormSettingsDenied.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_FormSettingsDenied, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_FormSettingsDenied.AllowDBNull, (Row as FDRolesActivity).FIELD_FormSettingsDenied.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlFormSettingsDenied.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlFormSettingsDenied.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_FormSettingsDenied.Name,this.fieldControlFormSettingsDenied);
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlFormSettingsDenied, (Row as FDRolesActivity).FIELD_FormSettingsDenied);
			strCaptionToolTip=rsrc.GetString("fieldControlJournalSettingsDenied.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlJournalSettingsDenied.FieldEditToolTip");
			this.fieldControlJournalSettingsDenied.XmlValue = "";
			this.fieldControlJournalSettingsDenied.ParentControl = this;
			this.fieldControlJournalSettingsDenied.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_JournalSettingsDenied, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_JournalSettingsDenied.AllowDBNull, (Row as FDRolesActivity).FIELD_JournalSettingsDenied.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlJournalSettingsDenied.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlJournalSettingsDenied.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_JournalSettingsDenied.Name,this.fieldControlJournalSettingsDenied);
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlJournalSettingsDenied, (Row as FDRolesActivity).FIELD_JournalSettingsDenied);
			strCaptionToolTip=rsrc.GetString("fieldControlFileExchangeDenied.FieldCaptionToolTip");
			strEditToolTip=rsrc.GetString("fieldControlFileExchangeDenied.FieldEditToolTip");
			this.fieldControlFileExchangeDenied.XmlValue = "";
			this.fieldControlFileExchangeDenied.ParentControl = this;
			this.fieldControlFileExchangeDenied.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)(Row as FDRolesActivity).FIELD_FileExchangeDenied, ReadOnly, Manager, (Row as FDRolesActivity).FIELD_FileExchangeDenied.AllowDBNull, (Row as FDRolesActivity).FIELD_FileExchangeDenied.Caption,toolTip1, strCaptionToolTip, strEditToolTip);
			this.fieldControlFileExchangeDenied.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlFileExchangeDenied.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add((Row as FDRolesActivity).FIELD_FileExchangeDenied.Name,this.fieldControlFileExchangeDenied);
			if(this.documentControl_!=null)this.documentControl_.SubScribe_Field(Row, this.fieldControlFileExchangeDenied, (Row as FDRolesActivity).FIELD_FileExchangeDenied);
			// The base runs after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// For each registered control: detaches the data-changed handler, removes the control from
		/// the panel and disposes it, then empties the dictionary. A fresh delegate detaches the
		/// handler because delegates compare equal when target and method match.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Stays true unless an exception is thrown anywhere in the loop or in Clear.
			bool controlCollectionClean=true;
			try
			{
				foreach(DictionaryEntry de in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase fc=(BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					fc.OnDataChanged-=new FieldEventHandler(ctl_OnDataChanged);
					this.FDRolesRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				// Any failure returns false; controls not yet reached stay registered in the
				// dictionary and in the panel.
				controlCollectionClean=false;
			}
			return controlCollectionClean;
		}

		/// <summary>
		/// Validation stops at the first failing control. If TheComment fails, res becomes false
		/// and the four enum controls are not validated at all, but AfterControlCollectionValidate
		/// still runs before false is returned.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool res = true;
			if(res) res = this.fieldControlName.ValidateFieldValue()&&res;
			if(res) res = this.fieldControlTheComment.ValidateFieldValue()&&res;
			if(res) res = this.fieldControlAccessControlListDenied.ValidateFieldValue()&&res;
			if(res) res = this.fieldControlFormSettingsDenied.ValidateFieldValue()&&res;
			if(res) res = this.fieldControlJournalSettingsDenied.ValidateFieldValue()&&res;
			if(res) res = this.fieldControlFileExchangeDenied.ValidateFieldValue()&&res;
			this.AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// When focus enters the panel, this control announces itself as the active IRowControl
		/// item; in the designer nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if(DesignMode)return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that hosts the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.FDRolesRowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first. A single resource manager for this type then supplies the
		/// row's SummaryTemplate, when a row is bound, and the resource set of each field control
		/// that exists before that control localizes itself.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager rsrc=new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDRoles.FDRolesActivityRowControl));
			if(this.Row!=null)this.Row.SummaryTemplate=rsrc.GetString("SummaryTemplate");
			if(this.fieldControlName!=null)
			{
				this.fieldControlName.InterfaceResourceSet=rsrc;
				this.fieldControlName.Localize(localizeParameters);
			}
			if(this.fieldControlTheComment!=null)
			{
				this.fieldControlTheComment.InterfaceResourceSet=rsrc;
				this.fieldControlTheComment.Localize(localizeParameters);
			}
			if(this.fieldControlAccessControlListDenied!=null)
			{
				this.fieldControlAccessControlListDenied.InterfaceResourceSet=rsrc;
				this.fieldControlAccessControlListDenied.Localize(localizeParameters);
			}
			if(this.fieldControlFormSettingsDenied!=null)
			{
				this.fieldControlFormSettingsDenied.InterfaceResourceSet=rsrc;
				this.fieldControlFormSettingsDenied.Localize(localizeParameters);
			}
			if(this.fieldControlJournalSettingsDenied!=null)
			{
				this.fieldControlJournalSettingsDenied.InterfaceResourceSet=rsrc;
				this.fieldControlJournalSettingsDenied.Localize(localizeParameters);
			}
			if(this.fieldControlFileExchangeDenied!=null)
			{
				this.fieldControlFileExchangeDenied.InterfaceResourceSet=rsrc;
				this.fieldControlFileExchangeDenied.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets the base class
		/// release the rest.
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

		/// <summary>
		/// Creates the six field controls with GUIObjectManager and stacks them at x=20, 50 pixels
		/// apart (y = 20, 70, 120, 170, 220, 270), each 450x50, in a 734x320 panel that fills the
		/// control. Layout is suspended while they are added, and SetChildIndex 0 puts the panel at
		/// the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAccessControlListDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlFormSettingsDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlJournalSettingsDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlFileExchangeDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.FDRolesRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDRolesRowPanelMain
			// 
			this.FDRolesRowPanelMain.AutoScroll = true;
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAccessControlListDenied);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlFormSettingsDenied);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlJournalSettingsDenied);
			this.FDRolesRowPanelMain.Controls.Add(this.fieldControlFileExchangeDenied);
			this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
			this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDRolesRowPanelMain.TabIndex = 0;
			this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			// 
			// fieldControlAccessControlListDenied
			// 
			this.fieldControlAccessControlListDenied.AllowNull = true;
			this.fieldControlAccessControlListDenied.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCwINC/0YDQsNCyINC30LDQv9GA0LXRidC10L3QsA==");
			this.fieldControlAccessControlListDenied.IsFieldReadOnly = false;
			this.fieldControlAccessControlListDenied.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAccessControlListDenied.Name = "fieldControlAccessControlListDenied";
			this.fieldControlAccessControlListDenied.Row = null;
			this.fieldControlAccessControlListDenied.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAccessControlListDenied.TabIndex = 1;
			this.fieldControlAccessControlListDenied.Value = null;
			// 
			// fieldControlFormSettingsDenied
			// 
			this.fieldControlFormSettingsDenied.AllowNull = true;
			this.fieldControlFormSettingsDenied.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4INGE0L7RgNC8INC30LDQv9GA0LXRidC10L3Riw==");
			this.fieldControlFormSettingsDenied.IsFieldReadOnly = false;
			this.fieldControlFormSettingsDenied.Location = new System.Drawing.Point(20, 170);
			this.fieldControlFormSettingsDenied.Name = "fieldControlFormSettingsDenied";
			this.fieldControlFormSettingsDenied.Row = null;
			this.fieldControlFormSettingsDenied.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFormSettingsDenied.TabIndex = 1;
			this.fieldControlFormSettingsDenied.Value = null;
			// 
			// fieldControlJournalSettingsDenied
			// 
			this.fieldControlJournalSettingsDenied.AllowNull = true;
			this.fieldControlJournalSettingsDenied.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCwINC20YPRgNC90LDQu9C+0LIg0LfQsNC/0YDQtdGJ0LXQvdCw");
			this.fieldControlJournalSettingsDenied.IsFieldReadOnly = false;
			this.fieldControlJournalSettingsDenied.Location = new System.Drawing.Point(20, 220);
			this.fieldControlJournalSettingsDenied.Name = "fieldControlJournalSettingsDenied";
			this.fieldControlJournalSettingsDenied.Row = null;
			this.fieldControlJournalSettingsDenied.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJournalSettingsDenied.TabIndex = 1;
			this.fieldControlJournalSettingsDenied.Value = null;
			// 
			// fieldControlFileExchangeDenied
			// 
			this.fieldControlFileExchangeDenied.AllowNull = true;
			this.fieldControlFileExchangeDenied.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvQvtCy0YvQuSDQvtCx0LzQtdC9INC30LDQv9GA0LXRidC10L0=");
			this.fieldControlFileExchangeDenied.IsFieldReadOnly = false;
			this.fieldControlFileExchangeDenied.Location = new System.Drawing.Point(20, 270);
			this.fieldControlFileExchangeDenied.Name = "fieldControlFileExchangeDenied";
			this.fieldControlFileExchangeDenied.Row = null;
			this.fieldControlFileExchangeDenied.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFileExchangeDenied.TabIndex = 1;
			this.fieldControlFileExchangeDenied.Value = null;
			// 
			// FDRolesActivityRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDRolesRowPanelMain);
			this.Name = "FDRolesActivityRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
			this.FDRolesRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The *_CustomCode overrides below are hooks of PieceRowControlBase and are all left empty
		/// here, so this row adds no work at those points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
			
		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
			
		}

		/// <summary>
		/// Empty, so validation here adds nothing beyond the per-field checks in
		/// ControlCollectionValidate.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
			
		}
		protected override void AfterFormDesign_CustomCode()
		{
			
		}

		protected override void AfterSetButtons_CustomCode()
		{
			
		}

		/// <summary>
		/// Empty, so deleting a row runs only the base class behaviour.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
			
		}

		protected override void AfterEdit_CustomCode()
		{
			
		}
		protected override void AfterSelection_CustomCode()
		{
			
		}
		/// <summary>
		/// Empty, so editing begins with only the base class behaviour.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
			
		}
	}
}
