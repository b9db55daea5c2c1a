/*
 * Edits one FDLIBs row in a Windows Forms control, with seven field editors on a docked,
 * scrollable panel, one per row field. Init builds a LayoutHelper for the row's language and
 * layout path, then hands off to the base Init. ControlCollectionInit binds each editor to its
 * field, hooks its change and error events, and registers it in FieldControls under the field
 * name. ControlCollectionSetValues and ControlCollectionChangeValues push a row's fields into the
 * editors, ControlCollectionValidate checks them in a fixed order, and doControlCollectionClear
 * undoes the registration. Localization loads one resource set per call and hands it to every
 * editor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.FDLIBs;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;


using BELLERIA.Common;


namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
	using FDLIBs = BELLERIA.BLL.Objects.FDLIBs.FDLIBs;

	/// <summary>
	/// Summary description for FDLIBsRow
	/// </summary>
	public class FDLIBsRowControl: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator 
	{
		#region Initialization

		#region Controls
		
		/// <summary>
		/// Hosts every field editor; PanelMain exposes it, panelMain_Enter listens to its Enter
		/// event, and doControlCollectionClear removes editors from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel FDLIBsRowPanelMain;
		
		/// <summary>
		/// One editor per FDLIBs field; the field order here matches the order in which values are
		/// set, rebound, initialized, validated and localized below.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlCaption;
		public FieldControlString fieldControlAssemblyName;
		public FieldControlString fieldControlClassName;
		public FieldControlMemo fieldControlClassConfig;
		/// <summary>
		/// Editor for the reference field, built as FieldControlRow rather than a plain value
		/// editor.
		/// </summary>
		public FieldControlRow fieldControlLIBTypeRef;
		
		#endregion
		
		/// <summary>
		/// Passes a null manager on, so the other constructor skips localization.
		/// </summary>
		public FDLIBsRowControl()
			: this(null)
		{
		}
		
		/// <summary>
		/// Set only through setPropertiesPrefix; starts empty.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// Stays null unless something assigns it, which is why Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FDLIBsRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();

			// Localization needs a manager and a running (non-designer) instance, so a control
			// made with the parameterless constructor stays unlocalized here.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
		

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null or this line throws.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLIBs", String.Empty, parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLIBs", String.Empty, rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			
			// layoutHelper_ is assigned first because propertiesFileName and
			// propertiesFullFileName dereference it and would throw while it is still null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			// Only stores the prefix; nothing else in this method reacts to it.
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

		/// <summary>
		/// Uses "as FDLIBs", so a row of any other type gives null and the first member access
		/// throws NullReferenceException; every editor also receives the control's DocumentTypeMode
		/// and DocumentStructName before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as FDLIBs).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlName.FieldValue = (Row as FDLIBs).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlCaption.FieldValue = (Row as FDLIBs).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;
			fieldControlAssemblyName.FieldValue = (Row as FDLIBs).FIELD_AssemblyName;
			fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
			fieldControlAssemblyName.DocumentStructName = DocumentStructName;
			fieldControlClassName.FieldValue = (Row as FDLIBs).FIELD_ClassName;
			fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassName.DocumentStructName = DocumentStructName;
			fieldControlClassConfig.FieldValue = (Row as FDLIBs).FIELD_ClassConfig;
			fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassConfig.DocumentStructName = DocumentStructName;
			fieldControlLIBTypeRef.FieldValue = (Row as FDLIBs).FIELD_LIBTypeRef;
			fieldControlLIBTypeRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlLIBTypeRef.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}		

		/// <summary>
		/// Matches names exactly and case-sensitively; any other name, including a wrong-cased one
		/// such as "name", returns null, so callers must check the result.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "Sequence":
					fieldControl = this.fieldControlSequence;
					break;
				case "Name":
					fieldControl = this.fieldControlName;
					break;
				case "Caption":
					fieldControl = this.fieldControlCaption;
					break;
				case "AssemblyName":
					fieldControl = this.fieldControlAssemblyName;
					break;
				case "ClassName":
					fieldControl = this.fieldControlClassName;
					break;
				case "ClassConfig":
					fieldControl = this.fieldControlClassConfig;
					break;
				case "LIBTypeRef":
					fieldControl = this.fieldControlLIBTypeRef;
					break;
			}
			return fieldControl;
		}

		/// <summary>
		/// Points each editor at the matching field of the new row via ChangeField, leaving event
		/// hooks and FieldControls entries in place; the same FDLIBs type precondition as
		/// ControlCollectionSetValues applies.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			this.fieldControlSequence.ChangeField((Row as FDLIBs).FIELD_Sequence, Row);
			this.fieldControlName.ChangeField((Row as FDLIBs).FIELD_Name, Row);
			this.fieldControlCaption.ChangeField((Row as FDLIBs).FIELD_Caption, Row);
			this.fieldControlAssemblyName.ChangeField((Row as FDLIBs).FIELD_AssemblyName, Row);
			this.fieldControlClassName.ChangeField((Row as FDLIBs).FIELD_ClassName, Row);
			this.fieldControlClassConfig.ChangeField((Row as FDLIBs).FIELD_ClassConfig, Row);
			this.fieldControlLIBTypeRef.ChangeField((Row as FDLIBs).FIELD_LIBTypeRef, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Resource keys are built from the editor's name plus a suffix, e.g.
		/// "fieldControlName.FieldEditToolTip"; ResourceManager.GetString returns null for a
		/// missing key, and that null is passed straight to ControlInit.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsRowControl));
			
			string fieldCaption = String.Empty;
			string fieldHelpCaption = String.Empty;
			string toolTipCaption = String.Empty;
			
			fieldHelpCaption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlSequence.FieldEditToolTip");
			
			// Each editor follows the same sequence: clear XmlValue, set ParentControl,
			// ControlInit with the field's AllowDBNull and Caption, hook events, register, then
			// subscribe to the document control.
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_Sequence, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_Sequence.AllowDBNull, ((FDLIBs)Row).FIELD_Sequence.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name, not the editor's name;
			// doControlCollectionClear empties it so a later init can add the same keys again.
			FieldControls.Add(((FDLIBs)Row).FIELD_Sequence.Name, fieldControlSequence);
			// Subscription to the document control happens only when one was supplied; without it
			// the editor is still registered and hooked.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((FDLIBs)Row).FIELD_Sequence);
			fieldHelpCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlName.FieldEditToolTip");
			
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_Name, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_Name.AllowDBNull, ((FDLIBs)Row).FIELD_Name.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, ((FDLIBs)Row).FIELD_Name);
			fieldHelpCaption = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlCaption.FieldEditToolTip");
			
			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_Caption, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_Caption.AllowDBNull, ((FDLIBs)Row).FIELD_Caption.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_Caption.Name, fieldControlCaption);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCaption, ((FDLIBs)Row).FIELD_Caption);
			fieldHelpCaption = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
			
			fieldControlAssemblyName.XmlValue = "";
			fieldControlAssemblyName.ParentControl = this;
			fieldControlAssemblyName.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_AssemblyName, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_AssemblyName.AllowDBNull, ((FDLIBs)Row).FIELD_AssemblyName.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, ((FDLIBs)Row).FIELD_AssemblyName);
			fieldHelpCaption = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlClassName.FieldEditToolTip");
			
			fieldControlClassName.XmlValue = "";
			fieldControlClassName.ParentControl = this;
			fieldControlClassName.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_ClassName, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_ClassName.AllowDBNull, ((FDLIBs)Row).FIELD_ClassName.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_ClassName.Name, fieldControlClassName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassName, ((FDLIBs)Row).FIELD_ClassName);
			fieldHelpCaption = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
			
			fieldControlClassConfig.XmlValue = "";
			fieldControlClassConfig.ParentControl = this;
			fieldControlClassConfig.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_ClassConfig, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_ClassConfig.AllowDBNull, ((FDLIBs)Row).FIELD_ClassConfig.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassConfig, ((FDLIBs)Row).FIELD_ClassConfig);
			fieldHelpCaption = resources.GetString("fieldControlLIBTypeRef.FieldCaptionToolTip");
			toolTipCaption = resources.GetString("fieldControlLIBTypeRef.FieldEditToolTip");
			
			fieldControlLIBTypeRef.XmlValue = "";
			fieldControlLIBTypeRef.ParentControl = this;
			fieldControlLIBTypeRef.ControlInit(GUIManager, Row, ((FDLIBs)Row).FIELD_LIBTypeRef, ReadOnly, Manager,
				((FDLIBs)Row).FIELD_LIBTypeRef.AllowDBNull, ((FDLIBs)Row).FIELD_LIBTypeRef.Caption, toolTip1, fieldHelpCaption, toolTipCaption);
			fieldControlLIBTypeRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlLIBTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FDLIBs)Row).FIELD_LIBTypeRef.Name, fieldControlLIBTypeRef);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLIBTypeRef, ((FDLIBs)Row).FIELD_LIBTypeRef);

			// Base initialization runs last, after every editor is already registered in
			// FieldControls.
			base.ControlCollectionInit();
		}	
		
		/// <summary>
		/// Returns false instead of throwing if anything fails; in that case the loop stops early
		/// and FieldControls is not cleared, so some editors may already be disposed while still
		/// listed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			
			try
			{
				foreach (DictionaryEntry pair in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase) pair.Value;
					// A freshly built delegate removes the earlier handler because delegates
					// compare equal by target and method.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDLIBsRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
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
		/// The &amp;&amp; chain short-circuits: if fieldControlName fails, Caption, AssemblyName,
		/// ClassName, ClassConfig and LIBTypeRef are never validated, so only the first failing
		/// editor shows its error.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlCaption.ValidateFieldValue();
			result = result && fieldControlAssemblyName.ValidateFieldValue();
			result = result && fieldControlClassName.ValidateFieldValue();
			result = result && fieldControlClassConfig.ValidateFieldValue();
			result = result && fieldControlLIBTypeRef.ValidateFieldValue();
			// Runs whether validation passed or failed, before the result is returned.
			AfterControlCollectionValidate();
			return result;
		}
		

		/// <summary>
		/// Hooked to the panel's Enter event; entering any editor reports this whole row control as
		/// the active item, except in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
			    return;
			    
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion

		/// <summary>
		/// Панель, на которой размещены все компоненты отображения и редактирования
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			// Returns the designer-built panel, so the base class places and manages the same
			// editors listed in FieldControls.
			get {return FDLIBsRowPanelMain;}
		}
		
		
		#region Localize
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, and then a new resource manager for this control type
			// is created on each call.
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsRowControl));
				
			// The summary template comes from the same resource set and is skipped when no row is
			// bound yet.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
		
			// Each editor is null-checked, so a call before InitializeComponent has built it is
			// skipped instead of throwing; each editor receives the resource set before its own
			// Localize call.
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
			if (fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if (fieldControlAssemblyName != null)
			{
				fieldControlAssemblyName.InterfaceResourceSet = resources;
				fieldControlAssemblyName.Localize(localizeParameters);
			}
			if (fieldControlClassName != null)
			{
				fieldControlClassName.InterfaceResourceSet = resources;
				fieldControlClassName.Localize(localizeParameters);
			}
			if (fieldControlClassConfig != null)
			{
				fieldControlClassConfig.InterfaceResourceSet = resources;
				fieldControlClassConfig.Localize(localizeParameters);
			}
			if (fieldControlLIBTypeRef != null)
			{
				fieldControlLIBTypeRef.InterfaceResourceSet = resources;
				fieldControlLIBTypeRef.Localize(localizeParameters);
			}
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit dispose; the base call runs in
			// both cases.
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
			this.FDLIBsRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlLIBTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.FDLIBsRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDLIBsRowPanelMain
			// 
			this.FDLIBsRowPanelMain.AutoScroll = true;
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlAssemblyName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlClassName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlClassConfig);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlLIBTypeRef);
			this.FDLIBsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDLIBsRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDLIBsRowPanelMain.Name = "FDLIBsRowPanelMain";
			this.FDLIBsRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDLIBsRowPanelMain.TabIndex = 0;
			this.FDLIBsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlAssemblyName
			// 
			this.fieldControlAssemblyName.AllowNull = true;
			this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			this.fieldControlAssemblyName.IsFieldReadOnly = false;
			this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
			this.fieldControlAssemblyName.Row = null;
			this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAssemblyName.TabIndex = 1;
			this.fieldControlAssemblyName.Value = null;
			// 
			// fieldControlClassName
			// 
			this.fieldControlClassName.AllowNull = true;
			this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			this.fieldControlClassName.IsFieldReadOnly = false;
			this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
			this.fieldControlClassName.Name = "fieldControlClassName";
			this.fieldControlClassName.Row = null;
			this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassName.TabIndex = 1;
			this.fieldControlClassName.Value = null;
			// 
			// fieldControlClassConfig
			// 
			this.fieldControlClassConfig.AllowNull = true;
			this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.fieldControlClassConfig.IsFieldReadOnly = false;
			this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
			this.fieldControlClassConfig.Name = "fieldControlClassConfig";
			this.fieldControlClassConfig.Row = null;
			this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassConfig.TabIndex = 1;
			this.fieldControlClassConfig.Value = null;
			// 
			// fieldControlLIBTypeRef
			// 
			this.fieldControlLIBTypeRef.AllowNull = true;
			this.fieldControlLIBTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			this.fieldControlLIBTypeRef.IsFieldReadOnly = false;
			this.fieldControlLIBTypeRef.Location = new System.Drawing.Point(20, 320);
			this.fieldControlLIBTypeRef.Name = "fieldControlLIBTypeRef";
			this.fieldControlLIBTypeRef.Row = null;
			this.fieldControlLIBTypeRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLIBTypeRef.TabIndex = 1;
			this.fieldControlLIBTypeRef.Value = null;
			// 
			// FDLIBsRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDLIBsRowPanelMain);
			this.Name = "FDLIBsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDLIBsRowPanelMain, 0);
			this.FDLIBsRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		/// <summary>
		/// Empty override: this control adds nothing after initialization.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}	
		
		/// <summary>
		/// Empty override, so args is left unchanged and closing is never cancelled here.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}	

		/// <summary>
		/// Empty override: adds nothing after validation, so the validation result is unaffected.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		/// <summary>
		/// Empty override: no extra layout work after form design.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		/// <summary>
		/// Empty override: button state is left as the base sets it.
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

		/// <summary>
		/// Empty override: nothing extra happens after a delete.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}
		
		/// <summary>
		/// Empty override: nothing extra happens after an edit.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		
		/// <summary>
		/// Empty override: selection needs no extra handling here.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}
		
		/// <summary>
		/// Empty override: no preparation before editing starts.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
