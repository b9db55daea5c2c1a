/*
 * Edits one STDMessageMain row in a WinForms control that places seven typed field controls on one
 * auto-scrolling panel, each bound to one field of the row. Init builds a LayoutHelper from the
 * row's language and layout path, or from the parent collection's document when there is no row,
 * before the base Init runs, because the layout file properties read from that helper.
 * ControlCollectionInit binds each field control to its field, hooks its change and error events,
 * registers it in FieldControls and, if a document control is present, subscribes it there.
 * SetValues and ChangeValues rebind the controls, Validate checks them in a fixed order, and
 * doControlCollectionClear unhooks and disposes them. Captions, tooltips and the row summary
 * template come from this class's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;

using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	/// <summary>
	/// Every method that reads Row casts it to STDMessageMain, so the row handed to Init must be of
	/// that type or each cast throws InvalidCastException.
	/// </summary>
	public class STDMessageMainRowControl : PieceRowControlBase
	{
		#region Component Designer generated code
		/// <summary>
		/// Chains to the main constructor with a null manager, which makes that constructor skip
		/// localization, so the designer captions stay in place.
		/// </summary>
		public STDMessageMainRowControl() :
			this(null)
		{
		}
		#region Fields
		/// <summary>
		/// Empty until setPropertiesPrefix stores a value in it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// The single host for all field controls: PanelMain exposes it to the base class, and
		/// doControlCollectionClear removes the controls from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel STDMessageRowPanelMain;
        public FieldControlDateTime fieldControlMessageDateTime;
        public FieldControlRow fieldControlMessageAuthor;
        public FieldControlMemo fieldControlMessageText;
        public FieldControlDocument fieldControlMessageMainDoc;
        public FieldControlImage fieldControlMessagePicture;
        public FieldControlEnum fieldControlMessageAchtung;
        public FieldControlGuid fieldControlMessageID;
		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose only disposes it when other
		/// code has set it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Constructors
		/// <summary>
		/// Builds the child controls first and only then localizes, so the null checks in
		/// doLocalize find real field controls to localize.
		/// </summary>
		public STDMessageMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			if (! this.DesignMode)
			{
				// Localization needs a manager; the parameters take the current application
				// culture, and a null manager leaves the designer captions unchanged.
				if ( manager != null)
					this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
		/// <summary>
		/// With rowToEdit null, a new row is being created, so language and layout path come from
		/// parentRowCollection's document; in that case parentRowCollection must be non-null.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageMain", string.Empty,
				parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageMain", string.Empty,
				rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// The base call comes after layoutHelper_ is set, because propertiesFileName and
			// propertiesFullFileName read that helper and would hit a null reference if used
			// earlier.
			base.Init(guiManager, rowToEdit,  parentRowCollection,  documentControl, readOnly);
		}
		/// <summary>
		/// Stores the prefix in prop_extra_prefix; any later call replaces the previous value.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}
		/// <summary>
		/// Resolved through the layout helper built in Init, so it is valid only after Init has
		/// run.
		/// </summary>
		protected override string propertiesFileName
		{
			get{return layoutHelper_.GetSettingsFileName(); }
		}
		/// <summary>
		/// Like propertiesFileName, this depends on layoutHelper_ and is valid only after Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get{return layoutHelper_.FileName; }
		}
		#endregion

		/// <summary>
		/// Rebinds each control to the matching field of the given row and copies the document type
		/// mode and struct name into it; the base call runs last, so the base class sees controls
		/// already bound to the new row.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
							
			// The cast fixes the row type: passing any other IRow implementation throws here on
			// the first field.
			this.fieldControlMessageDateTime.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageDateTime;
			this.fieldControlMessageDateTime.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageDateTime.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessageAuthor.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageAuthor;
			this.fieldControlMessageAuthor.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageAuthor.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessageText.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageText;
			this.fieldControlMessageText.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageText.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessageMainDoc.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageMainDoc;
			this.fieldControlMessageMainDoc.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageMainDoc.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessagePicture.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessagePicture;
			this.fieldControlMessagePicture.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessagePicture.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessageAchtung.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageAchtung;
			this.fieldControlMessageAchtung.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageAchtung.DocumentStructName = this.DocumentStructName;

			this.fieldControlMessageID.FieldValue = (IField)((STDMessageMain)Row).FIELD_MessageID;
			this.fieldControlMessageID.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlMessageID.DocumentStructName = this.DocumentStructName;

			// Called after all seven controls are updated, so any base processing works on fully
			// rebound controls.
			base.ControlCollectionSetValues(Row);
		}
		#region IFieldControl Members

		/// <summary>
		/// Получить контрол по имени поля
		/// </summary>
		/// <param name="fieldName">Имя поля</param>
		/// <returns></returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null for any name not in the switch, so callers must check for null.
			IFieldControl result = null;
			// The match is exact and case-sensitive against literal names: "MessageText" returns
			// the memo control, "messageText" returns null. These literals are separate from the
			// FIELD_*.Name keys used for FieldControls, so renaming a field means updating both.
			switch (fieldName)
			{
				case "MessageDateTime":
					result = this.fieldControlMessageDateTime;
					break;
				case "MessageAuthor":
					result = this.fieldControlMessageAuthor;
					break;
				case "MessageText":
					result = this.fieldControlMessageText;
					break;
				case "MessageMainDoc":
					result = this.fieldControlMessageMainDoc;
					break;
				case "MessagePicture":
					result = this.fieldControlMessagePicture;
					break;
				case "MessageAchtung":
					result = this.fieldControlMessageAchtung;
					break;
				case "MessageID":
					result = this.fieldControlMessageID;
					break;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Unlike SetValues, this passes both the field and the row to each control's ChangeField
		/// and does not recopy the document mode or struct name.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			
			this.fieldControlMessageDateTime.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageDateTime, Row);
			this.fieldControlMessageAuthor.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageAuthor, Row);
			this.fieldControlMessageText.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageText, Row);
			this.fieldControlMessageMainDoc.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageMainDoc, Row);
			this.fieldControlMessagePicture.ChangeField((IField)((STDMessageMain)Row).FIELD_MessagePicture, Row);
			this.fieldControlMessageAchtung.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageAchtung, Row);
			this.fieldControlMessageID.ChangeField((IField)((STDMessageMain)Row).FIELD_MessageID, Row);

			base.ControlCollectionChangeValues(Row);
		}
		protected override void ControlCollectionInit()
		{
			// One resource manager serves every tooltip lookup below; ResourceManager.GetString
			// returns null for a missing key, so a missing tooltip arrives at ControlInit as null.
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof (STDMessageMainRowControl));

			string controlCaption = String.Empty;
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;

			captionToolTip = manager.GetString("fieldControlMessageDateTime.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageDateTime.FieldEditToolTip");
			// Clears XmlValue before ControlInit, so the control starts from the field rather than
			// from leftover XML state.
			this.fieldControlMessageDateTime.XmlValue = "";
			this.fieldControlMessageDateTime.ParentControl = this;
			// The control's nullability and caption come from the business field (AllowDBNull,
			// Caption), not from the AllowNull and FieldCaption set in InitializeComponent.
			this.fieldControlMessageDateTime.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageDateTime, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageDateTime.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageDateTime.Caption, this.toolTip1, captionToolTip, editToolTip);

			// ctl_OnDataChanged handles changes from every field control; doControlCollectionClear
			// removes this handler again.
			this.fieldControlMessageDateTime.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageDateTime.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by the field's own Name, the same dictionary that
			// doControlCollectionClear walks and empties.
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageDateTime.Name, this.fieldControlMessageDateTime);
			// The as cast gives null when documentControl_ does not implement IObjectUISubscriber,
			// so any non-null document control must implement that interface or this call throws
			// NullReferenceException.
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageDateTime, (IField)(((STDMessageMain)Row).FIELD_MessageDateTime));

						
			// Set after ControlInit, so the date/time stays read-only even when the row control
			// itself is editable.
			this.fieldControlMessageDateTime.IsFieldReadOnly = true;
			

			// The same bind, hook, register and subscribe steps repeat for each remaining field,
			// differing only in the control and the field used.
			captionToolTip = manager.GetString("fieldControlMessageAuthor.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageAuthor.FieldEditToolTip");
			this.fieldControlMessageAuthor.XmlValue = "";
			this.fieldControlMessageAuthor.ParentControl = this;
			this.fieldControlMessageAuthor.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageAuthor, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageAuthor.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageAuthor.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessageAuthor.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageAuthor.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageAuthor.Name, this.fieldControlMessageAuthor);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageAuthor, (IField)(((STDMessageMain)Row).FIELD_MessageAuthor));


			captionToolTip = manager.GetString("fieldControlMessageText.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageText.FieldEditToolTip");
			this.fieldControlMessageText.XmlValue = "";
			this.fieldControlMessageText.ParentControl = this;
			this.fieldControlMessageText.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageText, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageText.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageText.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessageText.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageText.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageText.Name, this.fieldControlMessageText);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageText, (IField)(((STDMessageMain)Row).FIELD_MessageText));


			captionToolTip = manager.GetString("fieldControlMessageMainDoc.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageMainDoc.FieldEditToolTip");
			this.fieldControlMessageMainDoc.XmlValue = "";
			this.fieldControlMessageMainDoc.ParentControl = this;
			this.fieldControlMessageMainDoc.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageMainDoc, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageMainDoc.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageMainDoc.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessageMainDoc.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageMainDoc.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageMainDoc.Name, this.fieldControlMessageMainDoc);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageMainDoc, (IField)(((STDMessageMain)Row).FIELD_MessageMainDoc));


			captionToolTip = manager.GetString("fieldControlMessagePicture.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessagePicture.FieldEditToolTip");
			this.fieldControlMessagePicture.XmlValue = "";
			this.fieldControlMessagePicture.ParentControl = this;
			this.fieldControlMessagePicture.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessagePicture, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessagePicture.AllowDBNull, ((STDMessageMain)Row).FIELD_MessagePicture.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessagePicture.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessagePicture.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessagePicture.Name, this.fieldControlMessagePicture);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessagePicture, (IField)(((STDMessageMain)Row).FIELD_MessagePicture));


			captionToolTip = manager.GetString("fieldControlMessageAchtung.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageAchtung.FieldEditToolTip");
			this.fieldControlMessageAchtung.XmlValue = "";
			this.fieldControlMessageAchtung.ParentControl = this;
			this.fieldControlMessageAchtung.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageAchtung, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageAchtung.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageAchtung.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessageAchtung.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageAchtung.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageAchtung.Name, this.fieldControlMessageAchtung);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageAchtung, (IField)(((STDMessageMain)Row).FIELD_MessageAchtung));


			captionToolTip = manager.GetString("fieldControlMessageID.FieldCaptionToolTip");
			editToolTip = manager.GetString("fieldControlMessageID.FieldEditToolTip");
			this.fieldControlMessageID.XmlValue = "";
			this.fieldControlMessageID.ParentControl = this;
			this.fieldControlMessageID.ControlInit(GUIManager, Row, 
				(IField)((STDMessageMain)Row).FIELD_MessageID, ReadOnly, Manager, ((STDMessageMain)Row).FIELD_MessageID.AllowDBNull, ((STDMessageMain)Row).FIELD_MessageID.Caption, this.toolTip1, captionToolTip, editToolTip);

			this.fieldControlMessageID.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlMessageID.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageMain)Row).FIELD_MessageID.Name, this.fieldControlMessageID);
			if (this.documentControl_ != null) (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(
				Row, this.fieldControlMessageID, (IField)(((STDMessageMain)Row).FIELD_MessageID));

						
			// Like the date/time, the ID control is forced read-only after its ControlInit,
			// whatever ReadOnly was passed in.
			this.fieldControlMessageID.IsFieldReadOnly = true;
			
	
			// Runs after all seven controls are registered, so the base initialization sees a
			// complete FieldControls dictionary.
			base.ControlCollectionInit();
		}
		/// <summary>
		/// Returns false instead of throwing when any step fails; in that case FieldControls is not
		/// cleared and the controls handled before the failure are already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;
			try
			{										
				foreach (System.Collections.DictionaryEntry entry in this.FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)entry.Value;
					// Removes the handler with a new delegate instance; C# delegate equality
					// matches on target and method, so this detaches the handler added in
					// ControlCollectionInit.
					fc.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
					// Removing the control from the panel before Dispose keeps the panel from
					// holding a disposed child.
					this.STDMessageRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				// Emptied only after every entry has been disposed, so a later
				// ControlCollectionInit can register the same keys again.
				this.FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
												

			// The && short-circuits, so validation stops at the first failing control: if the
			// author control fails, text, document, picture, enum and ID are not validated in that
			// pass.
			ret = ret && this.fieldControlMessageDateTime.ValidateFieldValue();

			ret = ret && this.fieldControlMessageAuthor.ValidateFieldValue();

			ret = ret && this.fieldControlMessageText.ValidateFieldValue();

			ret = ret && this.fieldControlMessageMainDoc.ValidateFieldValue();

			ret = ret && this.fieldControlMessagePicture.ValidateFieldValue();

			ret = ret && this.fieldControlMessageAchtung.ValidateFieldValue();

			ret = ret && this.fieldControlMessageID.ValidateFieldValue();

			// Called whatever the outcome, so post-validation code runs even when ret is already
			// false.
			AfterControlCollectionValidate();
			return ret;
		}
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent; entering any child field raises
		/// a selection notice that names this control as the active row control.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Raises no selection events at design time.
			if (this.DesignMode)
				return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		/// <summary>
		/// Gives the base class the panel that holds the field controls, the same panel
		/// doControlCollectionClear empties.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.STDMessageRowPanelMain;
			}
		}

		#region ILocalizableControl Members

		/// <summary>
		/// Called from the constructor through Localize, and can run again later for another
		/// culture.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localization runs first, and the field-level resources below are applied
			// after it.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager manager =
				new System.ComponentModel.ComponentResourceManager(typeof (STDMessageMainRowControl));

			// The summary template is stored on the row, so it is only set once a row is bound; a
			// call made from the constructor leaves it untouched.
			if (this.Row != null)
				this.Row.SummaryTemplate = manager.GetString("SummaryTemplate");

			// Each field gets the same resource manager as its resource set before localizing, so
			// its own resource keys resolve against this class's resources.
			if (this.fieldControlMessageDateTime != null)
			{
				this.fieldControlMessageDateTime.InterfaceResourceSet = manager;
				this.fieldControlMessageDateTime.Localize(localizeParameters);
			}

			if (this.fieldControlMessageAuthor != null)
			{
				this.fieldControlMessageAuthor.InterfaceResourceSet = manager;
				this.fieldControlMessageAuthor.Localize(localizeParameters);
			}

			if (this.fieldControlMessageText != null)
			{
				this.fieldControlMessageText.InterfaceResourceSet = manager;
				this.fieldControlMessageText.Localize(localizeParameters);
			}

			if (this.fieldControlMessageMainDoc != null)
			{
				this.fieldControlMessageMainDoc.InterfaceResourceSet = manager;
				this.fieldControlMessageMainDoc.Localize(localizeParameters);
			}

			if (this.fieldControlMessagePicture != null)
			{
				this.fieldControlMessagePicture.InterfaceResourceSet = manager;
				this.fieldControlMessagePicture.Localize(localizeParameters);
			}

			if (this.fieldControlMessageAchtung != null)
			{
				this.fieldControlMessageAchtung.InterfaceResourceSet = manager;
				this.fieldControlMessageAchtung.Localize(localizeParameters);
			}

			if (this.fieldControlMessageID != null)
			{
				this.fieldControlMessageID.InterfaceResourceSet = manager;
				this.fieldControlMessageID.Localize(localizeParameters);
			}
			
		}

		#endregion

	
		#region Dispose
		/// <summary>
		/// Disposes the container only on an explicit dispose; the field controls are disposed by
		/// doControlCollectionClear or as children through the base class.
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
		
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDMessageRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlMessageDateTime = new FieldControlDateTime(GUIObjectManager);
			this.fieldControlMessageAuthor = new FieldControlRow(GUIObjectManager);
			this.fieldControlMessageText = new FieldControlMemo(GUIObjectManager);
			this.fieldControlMessageMainDoc = new FieldControlDocument(GUIObjectManager);
			this.fieldControlMessagePicture = new FieldControlImage(GUIObjectManager);
			this.fieldControlMessageAchtung = new FieldControlEnum(GUIObjectManager);
			this.fieldControlMessageID = new FieldControlGuid(GUIObjectManager);
			this.STDMessageRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDMessageRowPanelMain
			// 
			this.STDMessageRowPanelMain.AutoScroll = true;
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageDateTime);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageAuthor);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageText);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageMainDoc);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessagePicture);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageAchtung);
			this.STDMessageRowPanelMain.Controls.Add(this.fieldControlMessageID);
			this.STDMessageRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMessageRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDMessageRowPanelMain.Name = "STDMessageRowPanelMain";
			this.STDMessageRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDMessageRowPanelMain.TabIndex = 0;
			this.STDMessageRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlMessageDateTime
			// 
			this.fieldControlMessageDateTime.AllowNull = true;
			this.fieldControlMessageDateTime.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjw==");
			this.fieldControlMessageDateTime.IsFieldReadOnly = false;
			this.fieldControlMessageDateTime.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMessageDateTime.Name = "fieldControlMessageDateTime";
			this.fieldControlMessageDateTime.Row = null;
			this.fieldControlMessageDateTime.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageDateTime.TabIndex = 1;
			this.fieldControlMessageDateTime.Value = null;
			// 
			// fieldControlMessageAuthor
			// 
			this.fieldControlMessageAuthor.AllowNull = true;
			this.fieldControlMessageAuthor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7RgA==");
			this.fieldControlMessageAuthor.IsFieldReadOnly = false;
			this.fieldControlMessageAuthor.Location = new System.Drawing.Point(20, 70);
			this.fieldControlMessageAuthor.Name = "fieldControlMessageAuthor";
			this.fieldControlMessageAuthor.Row = null;
			this.fieldControlMessageAuthor.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageAuthor.TabIndex = 1;
			this.fieldControlMessageAuthor.Value = null;
			// 
			// fieldControlMessageText
			// 
			this.fieldControlMessageText.AllowNull = true;
			this.fieldControlMessageText.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
			this.fieldControlMessageText.IsFieldReadOnly = false;
			this.fieldControlMessageText.Location = new System.Drawing.Point(20, 120);
			this.fieldControlMessageText.Name = "fieldControlMessageText";
			this.fieldControlMessageText.Row = null;
			this.fieldControlMessageText.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageText.TabIndex = 1;
			this.fieldControlMessageText.Value = null;
			// 
			// fieldControlMessageMainDoc
			// 
			this.fieldControlMessageMainDoc.AllowNull = true;
			this.fieldControlMessageMainDoc.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgiAo0L7RgdC90L7QstC90L7QuSk=");
			this.fieldControlMessageMainDoc.IsFieldReadOnly = false;
			this.fieldControlMessageMainDoc.Location = new System.Drawing.Point(20, 170);
			this.fieldControlMessageMainDoc.Name = "fieldControlMessageMainDoc";
			this.fieldControlMessageMainDoc.Row = null;
			this.fieldControlMessageMainDoc.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageMainDoc.TabIndex = 1;
			this.fieldControlMessageMainDoc.Value = null;
			// 
			// fieldControlMessagePicture
			// 
			this.fieldControlMessagePicture.AllowNull = true;
			this.fieldControlMessagePicture.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
			this.fieldControlMessagePicture.IsFieldReadOnly = false;
			this.fieldControlMessagePicture.Location = new System.Drawing.Point(20, 220);
			this.fieldControlMessagePicture.Name = "fieldControlMessagePicture";
			this.fieldControlMessagePicture.Row = null;
			this.fieldControlMessagePicture.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessagePicture.TabIndex = 1;
			this.fieldControlMessagePicture.Value = null;
			// 
			// fieldControlMessageAchtung
			// 
			this.fieldControlMessageAchtung.AllowNull = true;
			this.fieldControlMessageAchtung.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9GB0L7QutCw0Y8g0LLQsNC20L3QvtGB0YLRjA==");
			this.fieldControlMessageAchtung.IsFieldReadOnly = false;
			this.fieldControlMessageAchtung.Location = new System.Drawing.Point(20, 270);
			this.fieldControlMessageAchtung.Name = "fieldControlMessageAchtung";
			this.fieldControlMessageAchtung.Row = null;
			this.fieldControlMessageAchtung.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageAchtung.TabIndex = 1;
			this.fieldControlMessageAchtung.Value = null;
			// 
			// fieldControlMessageID
			// 
			this.fieldControlMessageID.AllowNull = true;
			this.fieldControlMessageID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("TWVzc2FnZUlE");
			this.fieldControlMessageID.IsFieldReadOnly = false;
			this.fieldControlMessageID.Location = new System.Drawing.Point(20, 320);
			this.fieldControlMessageID.Name = "fieldControlMessageID";
			this.fieldControlMessageID.Row = null;
			this.fieldControlMessageID.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMessageID.TabIndex = 1;
			this.fieldControlMessageID.Value = null;
			// 
			// STDMessageMainRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMessageRowPanelMain);
			this.Name = "STDMessageMainRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDMessageRowPanelMain, 0);
			this.STDMessageRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		/// <summary>
		/// This and the other *_CustomCode overrides below are empty, so this row type adds no
		/// behaviour at those hooks; row-specific logic for these points goes in them.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		/// <summary>
		/// Leaves args untouched, so this control never cancels a close.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{							
		}
		/// <summary>
		/// Empty, so it adds nothing to the AfterControlCollectionValidate step that
		/// ControlCollectionValidate runs.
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
		/// The last of the empty hooks; like the others it leaves the base behaviour unchanged.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
