/*
 * Shows one SELTAREN record in a Windows Forms row control: five field controls sit on a docked,
 * auto-scrolling panel. The constructor builds the controls, and Init picks the layout files
 * before the base class takes over. ControlCollectionInit binds each control to its field on the
 * row, hooks up its events, records it in FieldControls and subscribes it to the document control.
 * ControlCollectionSetValues and ControlCollectionChangeValues bind the same controls to a row's
 * fields, and doControlCollectionClear unhooks, removes and disposes whatever FieldControls holds.
 * FieldControls is the state that links registration and teardown, and GetFieldControl looks
 * fields up by the same names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Fields;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.BLL.Objects.SELTAREN;

namespace BELLERIA.GUI.Win.Objects.SELTAREN
{
	/// <summary>
	/// —троки.
	/// </summary>
	public class SELTARENRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Container for all field controls. PanelMain returns it, and doControlCollectionClear
		/// removes the field controls from it.
		/// </summary>
		private System.Windows.Forms.Panel SELTARENRowPanelMain;
				/// <summary>
				/// One control for each SELTAREN field. All of them are created in
				/// InitializeComponent, so none is null after construction. Being public, they can
				/// be reached directly as well as through GetFieldControl.
				/// </summary>
				public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		/// <summary>
		/// AuthorRef uses a row-reference control, unlike the string and memo controls around it,
		/// and ControlCollectionInit forces it read-only.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlAuthorRef;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheShortName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
		
		/// <summary>
		/// Passes a null manager to the main constructor, so InitializeComponent still builds every
		/// field control but localization is skipped.
		/// </summary>
		public SELTARENRowControl():this(null){}
		protected string prop_extra_prefix = string.Empty;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region  онструктор. »нициализаци€ компонент.
		// =========================================================================
		public SELTARENRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Runs before the localization step below, because doLocalize assigns resource sets to
			// the field controls this call creates.
			InitializeComponent();
			// The parameterless constructor passes a null manager, so an instance built that way,
			// or one in the designer, is not localized here.
			if (!DesignMode && manager!=null) 	Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		}

		// =========================================================================
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
			{	layoutHelper_ = 	new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SELTAREN", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{	layoutHelper_ = 	new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SELTAREN", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before base.Init because propertiesFileName and
			// propertiesFullFileName dereference it without a null check.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Stores the prefix as given, with no null or empty check.
		/// </summary>
		public void	setPropertiesPrefix(string prefix)
		{	prop_extra_prefix = prefix;	}

		/// <summary>
		/// Both properties read layoutHelper_, which Init builds for the RowControl layout type
		/// "SELTAREN" in the row's language and the session's layout path.
		/// </summary>
		protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName();} }
		protected override string propertiesFullFileName {get {return layoutHelper_.FileName; }}


		#endregion


		#region ƒанные

        // ---------------------------------------------------------------------

		protected override void ControlCollectionSetValues(IRow Row)
		{
            				// Row must be a SELTAREN; any other IRow makes these casts throw
            				// InvalidCastException. The fields are bound before the base call so
            				// that it sees them set.
            				this.fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name;
			// Every field gets the same DocumentTypeMode and DocumentStructName from this control,
			// right after its FieldValue is bound.
			this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlName.DocumentStructName = DocumentStructName;
			// AuthorRef is bound the same way as the string fields, even though its control is a
			// row-reference control.
			this.fieldControlAuthorRef.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef;
			this.fieldControlAuthorRef.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlAuthorRef.DocumentStructName = DocumentStructName;
			this.fieldControlTheShortName.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName;
			this.fieldControlTheShortName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlTheShortName.DocumentStructName = DocumentStructName;
			this.fieldControlNote.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note;
			this.fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlNote.DocumentStructName = DocumentStructName;
			this.fieldControlCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code;
			this.fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlCode.DocumentStructName = DocumentStructName;
            
            
			// By the time the base runs, all five controls hold the new row's fields.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Looks fields up by the same names that ControlCollectionInit uses as FieldControls keys.
		/// For example, "Code" returns fieldControlCode, while "code" or "" returns null.
		/// </summary>
		public override  IFieldControl GetFieldControl(string fieldName)
		{
			// Starts as null, so a name that matches no case falls through the switch and comes
			// back as null.
			IFieldControl l_ret = null;
			// String switch is ordinal and case-sensitive. An unknown name returns null rather
			// than throwing.
			switch (fieldName)
			{
								
				case "Name":
					l_ret = fieldControlName;
				break;
				
				case "AuthorRef":
					l_ret = fieldControlAuthorRef;
				break;
				
				case "TheShortName":
					l_ret = fieldControlTheShortName;
				break;
				
				case "Note":
					l_ret = fieldControlNote;
				break;
				
				case "Code":
					l_ret = fieldControlCode;
				break;
				

			}
			return l_ret;
		}
		// ---------------------------------------------------------------------
		protected override void ControlCollectionChangeValues(IRow Row)
		{
            				(this.fieldControlName as FieldControlBase).ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name, Row);
			(this.fieldControlAuthorRef as FieldControlBase).ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef, Row);
			(this.fieldControlTheShortName as FieldControlBase).ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName, Row);
			(this.fieldControlNote as FieldControlBase).ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note, Row);
			(this.fieldControlCode as FieldControlBase).ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code, Row);
            
			// Calls ChangeField on the existing controls without adding them to FieldControls
			// again or subscribing them again, unlike ControlCollectionInit. A non-SELTAREN row
			// throws at the first cast, before any field changes.
			base.ControlCollectionChangeValues(Row);
		}


		// =========================================================================
		protected override void ControlCollectionInit()
		{
			
			// Reads this control type's resources for the current UI culture. The same resource
			// manager supplies the tooltip texts for all five fields.
			System.ComponentModel.ComponentResourceManager l_resources = new System.ComponentModel.ComponentResourceManager(typeof(SELTARENRowControl));
			// The control-name string is set here and not used again in this method.
			string strControlName = string.Empty;
			string strToolTipCaption = string.Empty;
			// The two tooltip strings are overwritten for each field before use, so their empty
			// starting values never reach ControlInit.
			string strToolTipEdit = string.Empty;
     
			// ResourceManager.GetString returns null for a missing key, so a field without tooltip
			// resources gets null tooltip texts.
			strToolTipCaption = l_resources.GetString("fieldControlName.FieldCaptionToolTip");
			strToolTipEdit = l_resources.GetString("fieldControlName.FieldEditToolTip");
			// XmlValue is cleared for each field in the same way before its ControlInit.
			this.fieldControlName.XmlValue = "";
			// ParentControl and the cleared XmlValue are set before ControlInit, so initialization
			// runs against this panel.
			this.fieldControlName.ParentControl = this;
			// ControlInit gets the field's own AllowDBNull and Caption, the shared toolTip1, and
			// the two texts read from the keys "fieldControlName.FieldCaptionToolTip" and
			// "fieldControlName.FieldEditToolTip".
			this.fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name.Caption, toolTip1, strToolTipCaption, strToolTipEdit);
            // All five controls share ctl_OnDataChanged and fieldControl_OnSetError, so the
            // handlers see each field's changes and errors.
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new  System.EventHandler(this.fieldControl_OnSetError);
			// Keyed by the business field's Name. IDictionary.Add rejects a duplicate key, so this
			// method must not run twice without doControlCollectionClear in between.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name.Name, fieldControlName);
            // Subscription happens only when a document control exists, and that control must
            // implement IObjectUISubscriber, or the cast throws.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlName, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Name);
			
			// The AuthorRef block repeats the Name pattern exactly, with its resource keys
			// prefixed by the control's name.
			strToolTipCaption = l_resources.GetString("fieldControlAuthorRef.FieldCaptionToolTip");
			strToolTipEdit = l_resources.GetString("fieldControlAuthorRef.FieldEditToolTip");
			this.fieldControlAuthorRef.XmlValue = "";
			this.fieldControlAuthorRef.ParentControl = this;
			this.fieldControlAuthorRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef.AllowDBNull, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef.Caption, toolTip1, strToolTipCaption, strToolTipEdit);
            this.fieldControlAuthorRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAuthorRef.OnSetError += new  System.EventHandler(this.fieldControl_OnSetError);
			// Registration comes before the read-only override further down, so FieldControls
			// holds AuthorRef before its editability changes.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef.Name, fieldControlAuthorRef);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlAuthorRef, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_AuthorRef);
			 // Set after ControlInit so that AuthorRef stays read-only even when the panel opens
			 // editable. The designer's false is overwritten here.
			 this.fieldControlAuthorRef.IsFieldReadOnly = true;
					 
			
			// TheShortName is initialized the same way and keeps the editability that ControlInit
			// gives it.
			strToolTipCaption = l_resources.GetString("fieldControlTheShortName.FieldCaptionToolTip");
			strToolTipEdit = l_resources.GetString("fieldControlTheShortName.FieldEditToolTip");
			this.fieldControlTheShortName.XmlValue = "";
			this.fieldControlTheShortName.ParentControl = this;
			this.fieldControlTheShortName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName.AllowDBNull, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName.Caption, toolTip1, strToolTipCaption, strToolTipEdit);
            this.fieldControlTheShortName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheShortName.OnSetError += new  System.EventHandler(this.fieldControl_OnSetError);
			// A duplicate key here would throw from inside this method and stop the Note and Code
			// blocks from running.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName.Name, fieldControlTheShortName);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlTheShortName, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_TheShortName);

			
			// Note uses a memo control, but its initialization sequence is the same as for the
			// string fields.
			strToolTipCaption = l_resources.GetString("fieldControlNote.FieldCaptionToolTip");
			strToolTipEdit = l_resources.GetString("fieldControlNote.FieldEditToolTip");
			this.fieldControlNote.XmlValue = "";
			this.fieldControlNote.ParentControl = this;
			this.fieldControlNote.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note.AllowDBNull, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note.Caption, toolTip1, strToolTipCaption, strToolTipEdit);
            this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlNote.OnSetError += new  System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note.Name, fieldControlNote);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlNote, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Note);

			
			// Code is the last of the five fields set up, so it is also the last entry added to
			// FieldControls.
			strToolTipCaption = l_resources.GetString("fieldControlCode.FieldCaptionToolTip");
			strToolTipEdit = l_resources.GetString("fieldControlCode.FieldEditToolTip");
			this.fieldControlCode.XmlValue = "";
			this.fieldControlCode.ParentControl = this;
			this.fieldControlCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code.AllowDBNull, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code.Caption, toolTip1, strToolTipCaption, strToolTipEdit);
            this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new  System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code.Name, fieldControlCode);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlCode, ((BELLERIA.BLL.Objects.SELTAREN.SELTAREN)Row).FIELD_Code);


			// The base runs only after all five controls are registered and subscribed, so it sees
			// a full FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns true after every control is torn down and FieldControls is emptied. An exception
		/// at any step ends the loop, skips the Clear, and returns false with the remaining entries
		/// still registered.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool l_ret = true;
			try
			{
				// Removing from the panel's Controls is safe while iterating, because the loop
				// walks FieldControls, not Controls.
				foreach (DictionaryEntry l_dictionaryEntry in FieldControls)
				{
					// Every value must be a FieldControlBase, or the cast throws and the method
					// returns false.
					FieldControlBase l_fieldControl= (FieldControlBase)l_dictionaryEntry.Value;
					// A freshly created delegate removes the earlier subscription because
					// delegates compare equal by target and method.
					l_fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.SELTARENRowPanelMain.Controls.Remove(l_fieldControl);
					// Disposal comes after removal, so the panel no longer holds the disposed
					// control.
					l_fieldControl.Dispose();
				}
				// After the Clear, FieldControls is empty, so a later ControlCollectionInit can
				// add the same keys without a duplicate-key error.
				FieldControls.Clear();
			}
			catch {l_ret = false;}
			return l_ret;
		}
		#endregion		

		#region Validate
		/// <summary>
		/// Returns true only if all five fields pass, checked in the order Name, AuthorRef,
		/// TheShortName, Note, Code.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Starts as true, so the first && actually calls Name's validation.
			bool l_result= true;
					l_result = l_result && ((FieldControlBase)fieldControlName).ValidateFieldValue();
		    // && short-circuits, so once one field fails, the fields after it are not validated in
		    // this pass. Order here decides which error is reported.
		    l_result = l_result && ((FieldControlBase)fieldControlAuthorRef).ValidateFieldValue();
		    l_result = l_result && ((FieldControlBase)fieldControlTheShortName).ValidateFieldValue();
		    l_result = l_result && ((FieldControlBase)fieldControlNote).ValidateFieldValue();
		    l_result = l_result && ((FieldControlBase)fieldControlCode).ValidateFieldValue();
    
			// Runs whether or not validation passed; the result is returned only afterwards.
			AfterControlCollectionValidate();
			// This is the validation result alone; AfterControlCollectionValidate does not change
			// it.
			return l_result;
		}
		#endregion		

		#region обработчики событий панели
		// -------------------------------------------------------------------------
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// The designer also raises Enter, and no row selection should be reported there.
			if (DesignMode) return;
			// Entering anywhere in the panel reports the whole row as the active item. This is
			// skipped in the designer.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,  this));
		}
		#endregion

		#region CONTROLS.PROPERTIES
		//******************************************************************************

		protected override Panel PanelMain
		{get{return(this.SELTARENRowPanelMain);}}

		#endregion


		#region Localize

		// ----------------------------------------------------------------
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, then each field gets this control's resource set
			// before its own Localize call.
			base.doLocalize( localizeParameters);

			// Get resources
			System.ComponentModel.ComponentResourceManager l_resources = new System.ComponentModel.ComponentResourceManager(typeof(SELTARENRowControl));
			// common properties
			if (Row!=null) Row.SummaryTemplate = l_resources.GetString("SummaryTemplate");
												// Each field is checked for null before its resource
												// set is assigned and localized.
												if (this.fieldControlName!=null)
			{this.fieldControlName.InterfaceResourceSet = l_resources;
			// Localize runs after the resource set is assigned, so the field can read this
			// control's resources during the call.
			this.fieldControlName.Localize(localizeParameters);}
																if (this.fieldControlAuthorRef!=null)
			{this.fieldControlAuthorRef.InterfaceResourceSet = l_resources;
			// AuthorRef is localized with the same resource set and parameters as the other
			// fields.
			this.fieldControlAuthorRef.Localize(localizeParameters);}
																if (this.fieldControlTheShortName!=null)
			{this.fieldControlTheShortName.InterfaceResourceSet = l_resources;
			// Each field is localized independently, so one null control does not stop the others
			// from being localized.
			this.fieldControlTheShortName.Localize(localizeParameters);}
																if (this.fieldControlNote!=null)
			{this.fieldControlNote.InterfaceResourceSet = l_resources;
			// The memo field receives the same resource set as the string fields.
			this.fieldControlNote.Localize(localizeParameters);}
																if (this.fieldControlCode!=null)
			{this.fieldControlCode.InterfaceResourceSet = l_resources;
			// Code is localized last, after the row's summary template and the other four fields.
			this.fieldControlCode.Localize(localizeParameters);}
																				}
		#endregion Localize

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the field controls are disposed by
			// doControlCollectionClear.
			if( disposing )
			{
				// components is null unless the designer created a container, hence the check.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base disposal runs on both paths, including disposing false, where the container
			// is left untouched.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SELTARENRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlAuthorRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.SELTARENRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// SELTARENRowPanelMain
			this.SELTARENRowPanelMain.AutoScroll = true;
						this.SELTARENRowPanelMain.Controls.Add(this.fieldControlName);
			this.SELTARENRowPanelMain.Controls.Add(this.fieldControlAuthorRef);
			this.SELTARENRowPanelMain.Controls.Add(this.fieldControlTheShortName);
			this.SELTARENRowPanelMain.Controls.Add(this.fieldControlNote);
			this.SELTARENRowPanelMain.Controls.Add(this.fieldControlCode);
			
			this.SELTARENRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SELTARENRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.SELTARENRowPanelMain.Name = "SELTARENRowPanelMain";
			this.SELTARENRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.SELTARENRowPanelMain.TabIndex = 0;
			this.SELTARENRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
			// fieldControlName
						this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// fieldControlAuthorRef
						this.fieldControlAuthorRef.AllowNull = true;
			this.fieldControlAuthorRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlAuthorRef.IsFieldReadOnly = false;
			this.fieldControlAuthorRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlAuthorRef.Name = "fieldControlAuthorRef";
			this.fieldControlAuthorRef.Row = null;
			this.fieldControlAuthorRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAuthorRef.TabIndex = 1;
			this.fieldControlAuthorRef.Value = null;
			// fieldControlTheShortName
						this.fieldControlTheShortName.AllowNull = true;
			this.fieldControlTheShortName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.fieldControlTheShortName.IsFieldReadOnly = false;
			this.fieldControlTheShortName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheShortName.Name = "fieldControlTheShortName";
			this.fieldControlTheShortName.Row = null;
			this.fieldControlTheShortName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheShortName.TabIndex = 1;
			this.fieldControlTheShortName.Value = null;
			// fieldControlNote
						this.fieldControlNote.AllowNull = true;
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 1;
			this.fieldControlNote.Value = null;
			// fieldControlCode
						this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20, 220);
			this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 1;
			this.fieldControlCode.Value = null;
			// SELTARENRowControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SELTARENRowPanelMain);
			this.Name = "SELTARENRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.SELTARENRowPanelMain, 0);
			this.SELTARENRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		#region Custom DEV code
        /// <summary>
        /// Extension points for this record type, left empty.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

        }
        /// <summary>
        /// Empty override, so args.Cancel keeps the value the caller passed in and closing goes
        /// ahead unless something else cancels it.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }
        /// <summary>
        /// Empty, so validating this row adds no checks beyond the five ValidateFieldValue calls.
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
        /// Empty, so deleting a row does nothing extra in this control.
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
        /// Empty, so nothing runs before editing begins.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {

        }
		#endregion
	}
}
