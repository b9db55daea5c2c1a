/*
 * A Windows Forms row editor that shows three string field controls for the login, password and
 * domain name fields of one Users row, built on the row-control lifecycle of its base class. Init
 * builds a layout helper, which the two properties-file overrides read, and then hands off to the
 * base class. The ControlCollection overrides bind each control to its field and register it in
 * FieldControls under the field's name. They also rebind the controls to another row, validate
 * them in order and tear them down. Localization feeds this type's resource manager to the row
 * summary and to each control.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.FDUsers;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.FDUsers
{
	/// <summary>
	/// Summary description for UsersRowControl.
	/// </summary>
	public class UsersRowControl : PieceRowControlBase
	{
		#region Controls Localization Strings



		#endregion


		#region	Controls

		/// <summary>
		/// Docked panel that holds all three field controls; PanelMain returns it and
		/// doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDUsersRowPanelMain;
		
		
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlLogin;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPassword;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDomainName;
		

		#endregion

		/// <summary>
		/// Passes a null manager, so the main constructor builds the controls but skips
		/// localization.
		/// </summary>
		public UsersRowControl() : this(null)
		{
		}


		/// <summary>
		/// Starts empty and is replaced only by setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		private System.ComponentModel.IContainer components = null;
		
		public UsersRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Localization runs only at run time with a manager; at that point InitializeComponent
			// has already created the three field controls that doLocalize touches.
			if (!DesignMode && manager != null)
			{
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false,true, false));
			}
		}


		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means no row exists yet, so the language and layout path come from
			// the parent collection's document; parentRowCollection must then be non-null or this
			// line throws.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Users", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Users", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// layoutHelper_ is assigned before the base call, so the two properties-file
			// overrides, which dereference it, already have a value from here on.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, which this class assigns only in Init.
		/// </summary>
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
		/// Row must be a Users instance: the `as` cast yields null for any other row, and the field
		/// access then throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Login
			fieldControlLogin.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_Login;
			fieldControlLogin.DocumentTypeMode = DocumentTypeMode;
			fieldControlLogin.DocumentStructName = DocumentStructName;
			// Password
			fieldControlPassword.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_Password;
			fieldControlPassword.DocumentTypeMode = DocumentTypeMode;
			fieldControlPassword.DocumentStructName = DocumentStructName;
			// DomainName
			fieldControlDomainName.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_DomainName;
			fieldControlDomainName.DocumentTypeMode = DocumentTypeMode;
			fieldControlDomainName.DocumentStructName = DocumentStructName;
			// The base call comes after all three controls hold their fields.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches names exactly and case-sensitively; any other name, including null, falls
		/// through the switch and returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctrl = null;
			switch (fieldName)
			{
				// Login
				case "Login":
				{
					ctrl = fieldControlLogin;
				}
				break;
				// Password
				case "Password":
				{
					ctrl = fieldControlPassword;
				}
				break;
				// DomainName
				case "DomainName":
				{
					ctrl = fieldControlDomainName;
				}
				break;
			}
			return ctrl;
		}

		/// <summary>
		/// Rebinds each existing control to the same-named field of another row through
		/// ChangeField, without repeating ControlInit or event wiring.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Login
			fieldControlLogin.ChangeField((IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_Login, Row);
			// Password
			fieldControlPassword.ChangeField((IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_Password, Row);
			// DomainName
			fieldControlDomainName.ChangeField((IField)(Row as BELLERIA.BLL.Objects.FDUsers.Users).FIELD_DomainName, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Runs the same five steps for each field: read two tooltips from resources, init the
		/// control with the field's AllowDBNull and Caption, hook its events, add it to
		/// FieldControls keyed by the field's Name, and subscribe it to the document control.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// A fresh resource manager for this type; GetString with no culture argument uses the
			// current UI culture and returns null for a missing key.
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UsersRowControl));

			string sCaptionToolTip = String.Empty;
			string sEditToolTip = String.Empty;

			// fieldControlLogin
			sCaptionToolTip = manager.GetString("fieldControlLogin.FieldCaptionToolTip");
			sEditToolTip = manager.GetString("fieldControlLogin.FieldEditToolTip");
			fieldControlLogin.XmlValue = "";
			fieldControlLogin.ParentControl = this;
			// Unlike the `as` casts elsewhere, these are hard casts, so a non-Users row throws
			// InvalidCastException here.
			fieldControlLogin.ControlInit(this.GUIManager, Row, (IField)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Login, this.ReadOnly, Manager, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Login).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Login).Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlLogin.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlLogin.OnSetError += new EventHandler(fieldControl_OnSetError);

			// The key is the field's own Name, which is the lookup key for FieldControls entries.
			FieldControls.Add(((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Login.Name, fieldControlLogin);
			
			// Field subscriptions are made only when a document control was supplied; without one
			// the controls still work but are not registered with it.
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, fieldControlLogin, ((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Login);
			
			// fieldControlPassword
			sCaptionToolTip = manager.GetString("fieldControlPassword.FieldCaptionToolTip");
			sEditToolTip = manager.GetString("fieldControlPassword.FieldEditToolTip");
			fieldControlPassword.XmlValue = "";
			fieldControlPassword.ParentControl = this;
			fieldControlPassword.ControlInit(this.GUIManager, Row, (IField)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Password, this.ReadOnly, Manager, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Password).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Password).Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlPassword.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPassword.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Password.Name, fieldControlPassword);
			
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, fieldControlPassword, ((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_Password);
			
			// fieldControlDomainName
			sCaptionToolTip = manager.GetString("fieldControlDomainName.FieldCaptionToolTip");
			sEditToolTip = manager.GetString("fieldControlDomainName.FieldEditToolTip");
			fieldControlDomainName.XmlValue = "";
			fieldControlDomainName.ParentControl = this;
			fieldControlDomainName.ControlInit(this.GUIManager, Row, (IField)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_DomainName, this.ReadOnly, Manager, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_DomainName).AllowDBNull, ((FieldBase)((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_DomainName).Caption, toolTip1, sCaptionToolTip, sEditToolTip);
			fieldControlDomainName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDomainName.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_DomainName.Name, fieldControlDomainName);
			
			if (this.documentControl_ != null)
				this.documentControl_.SubScribe_Field(Row, fieldControlDomainName, ((BELLERIA.BLL.Objects.FDUsers.Users)Row).FIELD_DomainName);
			
			// The base runs last, after FieldControls holds all three entries.
			base.ControlCollectionInit();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Returns false if any step throws; FieldControls.Clear is then skipped, so the
			// remaining entries stay in the dictionary.
			bool bReturn = true;
			try
			{
				foreach (DictionaryEntry field in FieldControls)
				{
					FieldControlBase fcb = (FieldControlBase)field.Value;
					// Removing a newly built delegate works because delegate equality compares
					// target and method, so it matches the one added in ControlCollectionInit.
					fcb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					FDUsersRowPanelMain.Controls.Remove(fcb);
					fcb.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				bReturn = false;
			}
			return bReturn;
		}

		/// <summary>
		/// Because `&amp;&amp;` short-circuits, validation stops at the first failure. For example,
		/// if Login fails, Password and DomainName are never asked to validate, and the result is
		/// false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && fieldControlLogin.ValidateFieldValue();
			result = result && fieldControlPassword.ValidateFieldValue();
			result = result && fieldControlDomainName.ValidateFieldValue();
			// Runs whatever the outcome of the three checks.
			AfterControlCollectionValidate();
			return result;
		}


		/// <summary>
		/// Entering the panel reports this row control as the active item; skipped in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode)
				return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}


		protected override Panel PanelMain
		{
			get { return FDUsersRowPanelMain; }
		}


		/// <summary>
		/// The base localizes first, then the row summary template and each control get this type's
		/// resources; null controls are skipped.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UsersRowControl));
			// The summary template is set only when a row is bound.
			if (Row!= null)
				Row.SummaryTemplate = manager.GetString("SummaryTemplate");
			
			if (fieldControlLogin != null)
			{
				fieldControlLogin.InterfaceResourceSet = manager;
				fieldControlLogin.Localize(localizeParameters);
			}
			if (fieldControlPassword != null)
			{
				fieldControlPassword.InterfaceResourceSet = manager;
				fieldControlPassword.Localize(localizeParameters);
			}
			if (fieldControlDomainName != null)
			{
				fieldControlDomainName.InterfaceResourceSet = manager;
				fieldControlDomainName.Localize(localizeParameters);
			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose and only if one was created.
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
			this.FDUsersRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlLogin = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPassword = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlDomainName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.FDUsersRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDUsersRowPanelMain
			// 
			this.FDUsersRowPanelMain.AutoScroll = true;
			this.FDUsersRowPanelMain.Controls.Add(this.fieldControlLogin);
			this.FDUsersRowPanelMain.Controls.Add(this.fieldControlPassword);
			this.FDUsersRowPanelMain.Controls.Add(this.fieldControlDomainName);
			this.FDUsersRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDUsersRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDUsersRowPanelMain.Name = "FDUsersRowPanelMain";
			this.FDUsersRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDUsersRowPanelMain.TabIndex = 0;
			this.FDUsersRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlLogin
			// 
			this.fieldControlLogin.AllowNull = true;
			this.fieldControlLogin.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC00LvRjyDQstGF0L7QtNCw");
			this.fieldControlLogin.IsFieldReadOnly = false;
			this.fieldControlLogin.Location = new System.Drawing.Point(20, 20);
			this.fieldControlLogin.Name = "fieldControlLogin";
			this.fieldControlLogin.Row = null;
			this.fieldControlLogin.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLogin.TabIndex = 1;
			this.fieldControlLogin.Value = null;
			// 
			// fieldControlPassword
			// 
			this.fieldControlPassword.AllowNull = true;
			this.fieldControlPassword.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/IpRDQ4Z7Tg2SH");
			this.fieldControlPassword.IsFieldReadOnly = false;
			this.fieldControlPassword.Location = new System.Drawing.Point(20, 70);
			this.fieldControlPassword.Name = "fieldControlPassword";
			this.fieldControlPassword.Row = null;
			this.fieldControlPassword.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPassword.TabIndex = 1;
			this.fieldControlPassword.Value = null;
			// 
			// fieldControlDomainName
			// 
			this.fieldControlDomainName.AllowNull = true;
			this.fieldControlDomainName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC80LXQvdC90L7QtSDQuNC80Y8=");
			this.fieldControlDomainName.IsFieldReadOnly = false;
			this.fieldControlDomainName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlDomainName.Name = "fieldControlDomainName";
			this.fieldControlDomainName.Row = null;
			this.fieldControlDomainName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDomainName.TabIndex = 1;
			this.fieldControlDomainName.Value = null;
			// 
			// UsersRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDUsersRowPanelMain);
			this.Name = "UsersRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDUsersRowPanelMain, 0);
			this.FDUsersRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// This and the other `_CustomCode` overrides below are empty hooks; none of them adds
		/// behaviour in this class.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Leaves the Cancel flag of args unchanged.
		/// </summary>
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
	
	}
}
