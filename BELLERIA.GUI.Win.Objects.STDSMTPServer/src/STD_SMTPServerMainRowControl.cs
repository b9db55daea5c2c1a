/*
 * Edits one STD_SMTPServerMain row through eight field controls stacked in a scrollable panel. The
 * constructor builds the controls and localizes them only when a manager is given. Init creates
 * the layout helper that the two file-name properties read, then passes the row to the base class.
 * The overridden ControlCollection methods bind each control to its matching field of the row,
 * copy values in, push them back, validate them and tear them down again. They share the
 * FieldControls dictionary, which ControlCollectionInit fills and doControlCollectionClear
 * empties. Every one of them casts the row to STD_SMTPServerMain, so only rows of that type can be
 * edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
namespace BELLERIA.GUI.Win.Objects.STDSMTPServer
{
	/// <summary>
	/// Editor of one STD_SMTPServerMain row: one field control per field of the row.
	/// </summary>
	public class STD_SMTPServerMainRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Hosts all eight field controls. PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the controls from this same panel before it disposes
		/// them.
		/// </summary>
		private System.Windows.Forms.Panel STDSMTPServerRowPanelMain;
		/// <summary>
		/// IsActive and IsSSL are edited through enum controls, SMTPPort through an int control,
		/// and the remaining five fields through string controls.
		/// </summary>
		public  BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServer;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerLogin;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerPassword;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerMailFrom;
		public  BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSMTPPort;
		public  BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSSL;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEMail;

		/// <summary>
		/// Chains to the main constructor with a null manager, so it skips the localization step
		/// there.
		/// </summary>
		public STD_SMTPServerMainRowControl() : this(null)
		{
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first so that every field control exists before Localize
		/// touches it. Localization is skipped in the designer and when no manager is supplied.
		/// </summary>
		public STD_SMTPServerMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			if ((!DesignMode) && manager != null)
			{
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Builds the layout helper for the "STD_SMTPServerMain" row layout, taking the language
		/// and layout path from the row. With no row it takes them from the parent collection's
		/// document instead, so parentRowCollection must then be non-null.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, @"STD_SMTPServerMain", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, @"STD_SMTPServerMain", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned before this call, so the property getters below can
			// dereference it during base initialization.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Settings file name for this row layout, as reported by the layout helper built in Init.
		/// Reading it before Init dereferences a null layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path of the layout file from the same helper. Like propertiesFileName, it needs
		/// Init to have run first.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Copies each field of the row into its control and hands every control this control's
		/// DocumentTypeMode and DocumentStructName. The "as" cast yields null for a row of another
		/// type, and the first property read then throws NullReferenceException. The base call
		/// comes last, after all eight controls hold the new values.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
			fieldControlSMTPServer.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServer;
			fieldControlSMTPServer.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPServer.DocumentStructName = DocumentStructName;
			fieldControlSMTPServerLogin.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerLogin;
			fieldControlSMTPServerLogin.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPServerLogin.DocumentStructName = DocumentStructName;
			fieldControlSMTPServerPassword.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerPassword;
			fieldControlSMTPServerPassword.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPServerPassword.DocumentStructName = DocumentStructName;
			fieldControlSMTPServerMailFrom.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerMailFrom;
			fieldControlSMTPServerMailFrom.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPServerMailFrom.DocumentStructName = DocumentStructName;
			fieldControlSMTPPort.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPPort;
			fieldControlSMTPPort.DocumentTypeMode = DocumentTypeMode;
			fieldControlSMTPPort.DocumentStructName = DocumentStructName;
			fieldControlIsSSL.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_IsSSL;
			fieldControlIsSSL.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSSL.DocumentStructName = DocumentStructName;
			fieldControlEMail.FieldValue = (Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_EMail;
			fieldControlEMail.DocumentTypeMode = DocumentTypeMode;
			fieldControlEMail.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a bare field name, without the FIELD_ prefix, to its control. The match is
		/// case-sensitive: "SMTPPort" returns the port control, while "smtpport" or any unknown
		/// name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "IsActive":
					fieldControl = fieldControlIsActive;
					break;
				case "SMTPServer":
					fieldControl = fieldControlSMTPServer;
					break;
				case "SMTPServerLogin":
					fieldControl = fieldControlSMTPServerLogin;
					break;
				case "SMTPServerPassword":
					fieldControl = fieldControlSMTPServerPassword;
					break;
				case "SMTPServerMailFrom":
					fieldControl = fieldControlSMTPServerMailFrom;
					break;
				case "SMTPPort":
					fieldControl = fieldControlSMTPPort;
					break;
				case "IsSSL":
					fieldControl = fieldControlIsSSL;
					break;
				case "EMail":
					fieldControl = fieldControlEMail;
					break;
			}
			return fieldControl;
		}

		/// <summary>
		/// Hands each control its field and the row through ChangeField, in the same order as
		/// ControlCollectionSetValues, and then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_IsActive, Row);
			fieldControlSMTPServer.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServer, Row);
			fieldControlSMTPServerLogin.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerLogin, Row);
			fieldControlSMTPServerPassword.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerPassword, Row);
			fieldControlSMTPServerMailFrom.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPServerMailFrom, Row);
			fieldControlSMTPPort.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_SMTPPort, Row);
			fieldControlIsSSL.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_IsSSL, Row);
			fieldControlEMail.ChangeField((Row as BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain).FIELD_EMail, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// For each field, in the same order, this loads two tooltip texts from this class's
		/// resources and clears XmlValue. It initializes the control with the field's AllowDBNull
		/// and Caption, hooks the data-changed and error events, and registers the control in
		/// FieldControls under the field's Name. When a document control is present, that document
		/// control is also subscribed to the field.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STD_SMTPServerMainRowControl));
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			// ResourceManager.GetString returns null for a missing key, so a field without tooltip
			// entries passes null tooltips to ControlInit.
			fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.XmlValue = "";
			fieldControlIsActive.ParentControl = this;
			// This uses a direct cast, unlike the "as" casts in the other methods, so a row of the
			// wrong type fails here with InvalidCastException.
			fieldControlIsActive.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsActive, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsActive.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsActive.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			// The documentControl_ check lets the row control work without a document. When one is
			// present, the explicit cast requires it to implement IObjectUISubscriber.
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsActive.Name, fieldControlIsActive); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsActive);
			fieldCaptionToolTip = resources.GetString("fieldControlSMTPServer.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSMTPServer.FieldEditToolTip");
			fieldControlSMTPServer.XmlValue = "";
			fieldControlSMTPServer.ParentControl = this;
			fieldControlSMTPServer.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServer, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServer.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServer.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSMTPServer.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSMTPServer.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServer.Name, fieldControlSMTPServer); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlSMTPServer, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServer);
			fieldCaptionToolTip = resources.GetString("fieldControlSMTPServerLogin.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSMTPServerLogin.FieldEditToolTip");
			fieldControlSMTPServerLogin.XmlValue = "";
			fieldControlSMTPServerLogin.ParentControl = this;
			fieldControlSMTPServerLogin.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerLogin, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerLogin.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerLogin.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSMTPServerLogin.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSMTPServerLogin.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerLogin.Name, fieldControlSMTPServerLogin); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlSMTPServerLogin, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerLogin);
			fieldCaptionToolTip = resources.GetString("fieldControlSMTPServerPassword.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSMTPServerPassword.FieldEditToolTip");
			fieldControlSMTPServerPassword.XmlValue = "";
			fieldControlSMTPServerPassword.ParentControl = this;
			fieldControlSMTPServerPassword.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerPassword, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerPassword.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerPassword.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSMTPServerPassword.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSMTPServerPassword.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerPassword.Name, fieldControlSMTPServerPassword); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlSMTPServerPassword, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerPassword);
			fieldCaptionToolTip = resources.GetString("fieldControlSMTPServerMailFrom.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSMTPServerMailFrom.FieldEditToolTip");
			fieldControlSMTPServerMailFrom.XmlValue = "";
			fieldControlSMTPServerMailFrom.ParentControl = this;
			fieldControlSMTPServerMailFrom.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerMailFrom, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerMailFrom.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerMailFrom.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSMTPServerMailFrom.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSMTPServerMailFrom.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerMailFrom.Name, fieldControlSMTPServerMailFrom); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlSMTPServerMailFrom, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPServerMailFrom);
			fieldCaptionToolTip = resources.GetString("fieldControlSMTPPort.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSMTPPort.FieldEditToolTip");
			fieldControlSMTPPort.XmlValue = "";
			fieldControlSMTPPort.ParentControl = this;
			fieldControlSMTPPort.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPPort, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPPort.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPPort.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSMTPPort.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSMTPPort.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPPort.Name, fieldControlSMTPPort); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlSMTPPort, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_SMTPPort);
			fieldCaptionToolTip = resources.GetString("fieldControlIsSSL.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsSSL.FieldEditToolTip");
			fieldControlIsSSL.XmlValue = "";
			fieldControlIsSSL.ParentControl = this;
			fieldControlIsSSL.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsSSL, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsSSL.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsSSL.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsSSL.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlIsSSL.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsSSL.Name, fieldControlIsSSL); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlIsSSL, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_IsSSL);
			fieldCaptionToolTip = resources.GetString("fieldControlEMail.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlEMail.FieldEditToolTip");
			fieldControlEMail.XmlValue = "";
			fieldControlEMail.ParentControl = this;
			fieldControlEMail.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_EMail, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_EMail.AllowDBNull, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_EMail.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlEMail.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlEMail.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_EMail.Name, fieldControlEMail); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlEMail, ((BELLERIA.BLL.Objects.STDSMTPServer.STD_SMTPServerMain)Row).FIELD_EMail);
			// The base initialization runs only after all eight controls are registered in
			// FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Walks FieldControls, detaches the data-changed handler, removes each control from the
		/// main panel and disposes it, then empties the dictionary. Any exception stops the walk,
		/// skips the Clear call and makes the method return false instead of throwing.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{
				foreach (System.Collections.DictionaryEntry f in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)f.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.STDSMTPServerRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				res = false;
			}
			return res;
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so validation stops at the first field that fails. For
		/// example, if SMTPServer fails, ValidateFieldValue is never called for Login through
		/// EMail, and those controls show no result of their own.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool res = true;

			res = (res && fieldControlIsActive.ValidateFieldValue());
			res = (res && fieldControlSMTPServer.ValidateFieldValue());
			res = (res && fieldControlSMTPServerLogin.ValidateFieldValue());
			res = (res && fieldControlSMTPServerPassword.ValidateFieldValue());
			res = (res && fieldControlSMTPServerMailFrom.ValidateFieldValue());
			res = (res && fieldControlSMTPPort.ValidateFieldValue());
			res = (res && fieldControlIsSSL.ValidateFieldValue());
			res = (res && fieldControlEMail.ValidateFieldValue());
			// Runs whether or not validation passed, before the combined result is returned.
			AfterControlCollectionValidate();
			return res;
		}

		/// <summary>
		/// Entering the panel reports this row control to listeners as the active item of type
		/// IRowControl. Nothing is raised in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Exposes the panel that holds the field controls to the base class.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return STDSMTPServerRowPanelMain;
			}
		}

		/// <summary>
		/// The base class localizes first. SummaryTemplate is then read from this class's resources
		/// and set only when a row is attached.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STD_SMTPServerMainRowControl));
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control is null-checked and is given the same resource set before it localizes,
			// so the captions and texts it reads come from this row control's resources.
			if (this.fieldControlIsActive != null)
			{
				this.fieldControlIsActive.InterfaceResourceSet = resources;
				this.fieldControlIsActive.Localize(localizeParameters);
			}
			if (this.fieldControlSMTPServer != null)
			{
				this.fieldControlSMTPServer.InterfaceResourceSet = resources;
				this.fieldControlSMTPServer.Localize(localizeParameters);
			}
			if (this.fieldControlSMTPServerLogin != null)
			{
				this.fieldControlSMTPServerLogin.InterfaceResourceSet = resources;
				this.fieldControlSMTPServerLogin.Localize(localizeParameters);
			}
			if (this.fieldControlSMTPServerPassword != null)
			{
				this.fieldControlSMTPServerPassword.InterfaceResourceSet = resources;
				this.fieldControlSMTPServerPassword.Localize(localizeParameters);
			}
			if (this.fieldControlSMTPServerMailFrom != null)
			{
				this.fieldControlSMTPServerMailFrom.InterfaceResourceSet = resources;
				this.fieldControlSMTPServerMailFrom.Localize(localizeParameters);
			}
			if (this.fieldControlSMTPPort != null)
			{
				this.fieldControlSMTPPort.InterfaceResourceSet = resources;
				this.fieldControlSMTPPort.Localize(localizeParameters);
			}
			if (this.fieldControlIsSSL != null)
			{
				this.fieldControlIsSSL.InterfaceResourceSet = resources;
				this.fieldControlIsSSL.Localize(localizeParameters);
			}
			if (this.fieldControlEMail != null)
			{
				this.fieldControlEMail.InterfaceResourceSet = resources;
				this.fieldControlEMail.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// Disposes components only on an explicit dispose and when it is non-null, then always
		/// passes the call on to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every field control with GUIObjectManager and stacks them at x=20 in 50-pixel
		/// steps starting at y=20, so EMail, the eighth, sits at y=370. Its bottom edge is at 420,
		/// past the panel's 320-pixel height, and AutoScroll on the panel adds a scrollbar to reach
		/// it. Tab indexes 1 to 8 follow this top-to-bottom order.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDSMTPServerRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlSMTPServer = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSMTPServerLogin = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSMTPServerPassword = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSMTPServerMailFrom = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSMTPPort = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsSSL = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlEMail = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.STDSMTPServerRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.STDSMTPServerRowPanelMain.AutoScroll = true;
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlSMTPServer);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlSMTPServerLogin);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlSMTPServerPassword);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlSMTPServerMailFrom);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlSMTPPort);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlIsSSL);
			this.STDSMTPServerRowPanelMain.Controls.Add(this.fieldControlEMail);
			this.STDSMTPServerRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDSMTPServerRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDSMTPServerRowPanelMain.Name = "STDSMTPServerRowPanelMain";
			this.STDSMTPServerRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDSMTPServerRowPanelMain.TabIndex = 0;
			this.STDSMTPServerRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 20);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 1;
			this.fieldControlIsActive.Value = null;
			this.fieldControlSMTPServer.AllowNull = true;
			this.fieldControlSMTPServer.IsFieldReadOnly = false;
			this.fieldControlSMTPServer.Location = new System.Drawing.Point(20, 70);
			this.fieldControlSMTPServer.Name = "fieldControlSMTPServer";
			this.fieldControlSMTPServer.Row = null;
			this.fieldControlSMTPServer.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSMTPServer.TabIndex = 2;
			this.fieldControlSMTPServer.Value = null;
			this.fieldControlSMTPServerLogin.AllowNull = true;
			this.fieldControlSMTPServerLogin.IsFieldReadOnly = false;
			this.fieldControlSMTPServerLogin.Location = new System.Drawing.Point(20, 120);
			this.fieldControlSMTPServerLogin.Name = "fieldControlSMTPServerLogin";
			this.fieldControlSMTPServerLogin.Row = null;
			this.fieldControlSMTPServerLogin.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSMTPServerLogin.TabIndex = 3;
			this.fieldControlSMTPServerLogin.Value = null;
			this.fieldControlSMTPServerPassword.AllowNull = true;
			this.fieldControlSMTPServerPassword.IsFieldReadOnly = false;
			this.fieldControlSMTPServerPassword.Location = new System.Drawing.Point(20, 170);
			this.fieldControlSMTPServerPassword.Name = "fieldControlSMTPServerPassword";
			this.fieldControlSMTPServerPassword.Row = null;
			this.fieldControlSMTPServerPassword.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSMTPServerPassword.TabIndex = 4;
			this.fieldControlSMTPServerPassword.Value = null;
			this.fieldControlSMTPServerMailFrom.AllowNull = true;
			this.fieldControlSMTPServerMailFrom.IsFieldReadOnly = false;
			this.fieldControlSMTPServerMailFrom.Location = new System.Drawing.Point(20, 220);
			this.fieldControlSMTPServerMailFrom.Name = "fieldControlSMTPServerMailFrom";
			this.fieldControlSMTPServerMailFrom.Row = null;
			this.fieldControlSMTPServerMailFrom.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSMTPServerMailFrom.TabIndex = 5;
			this.fieldControlSMTPServerMailFrom.Value = null;
			this.fieldControlSMTPPort.AllowNull = true;
			this.fieldControlSMTPPort.IsFieldReadOnly = false;
			this.fieldControlSMTPPort.Location = new System.Drawing.Point(20, 270);
			this.fieldControlSMTPPort.Name = "fieldControlSMTPPort";
			this.fieldControlSMTPPort.Row = null;
			this.fieldControlSMTPPort.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSMTPPort.TabIndex = 6;
			this.fieldControlSMTPPort.Value = null;
			this.fieldControlIsSSL.AllowNull = true;
			this.fieldControlIsSSL.IsFieldReadOnly = false;
			this.fieldControlIsSSL.Location = new System.Drawing.Point(20, 320);
			this.fieldControlIsSSL.Name = "fieldControlIsSSL";
			this.fieldControlIsSSL.Row = null;
			this.fieldControlIsSSL.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSSL.TabIndex = 7;
			this.fieldControlIsSSL.Value = null;
			this.fieldControlEMail.AllowNull = true;
			this.fieldControlEMail.IsFieldReadOnly = false;
			this.fieldControlEMail.Location = new System.Drawing.Point(20, 370);
			this.fieldControlEMail.Name = "fieldControlEMail";
			this.fieldControlEMail.Row = null;
			this.fieldControlEMail.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEMail.TabIndex = 8;
			this.fieldControlEMail.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDSMTPServerRowPanelMain);
			this.Name = "STD_SMTPServerMainRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDSMTPServerRowPanelMain, 0);
			this.STDSMTPServerRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Empty overrides of the base class's custom-code hooks. This row control adds no behavior
		/// at any of these points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{ }
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{ }
		protected override void AfterControlCollectionValidate_CustomCode()
		{ }
		protected override void AfterFormDesign_CustomCode()
		{ }
		protected override void AfterSetButtons_CustomCode()
		{ }
		protected override void AfterDelete_CustomCode()
		{ }
		protected override void AfterEdit_CustomCode()
		{ }
		protected override void AfterSelection_CustomCode()
		{ }
		protected override void BeforeEdit_CustomCode()
		{ }
	}
}
