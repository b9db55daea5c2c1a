/*
 * Edits one DOCEVENTS row through six field controls: Target, BllEvent, EventCode, AssemblyName,
 * ClassName and ClassConfig, all hosted on one panel. The constructor builds the controls and
 * localizes them, and Init then picks a layout source before handing over to the base class.
 * ControlCollectionInit binds each control to its row field and registers it in FieldControls by
 * field name. ControlCollectionSetValues and ControlCollectionChangeValues rebind the same six
 * controls to a row, and ControlCollectionValidate checks them in a fixed order.
 * doControlCollectionClear detaches, removes and disposes whatever FieldControls holds and reports
 * whether that succeeded.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Common.Utils;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	
	/// <summary>
	/// Row editor for DOCEVENTS rows; every cast in its methods assumes the current Row is a
	/// DOCEVENTS, so any other row type fails with a cast or null-reference exception.
	/// </summary>
	public class DOCEVENTSRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Panel that docks to fill the control and holds all six field controls; PanelMain exposes
		/// it to the base class, and doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public FieldControlRow fieldControlTarget;
        public FieldControlEnum fieldControlBllEvent;
        public FieldControlMemo fieldControlEventCode;
        public FieldControlString fieldControlAssemblyName;
        public FieldControlString fieldControlClassName;
        public FieldControlMemo fieldControlClassConfig;

		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization for this
		/// overload.
		/// </summary>
		public DOCEVENTSRowControl() : this(null) {}
/// <summary>
/// Prefix stored by setPropertiesPrefix; it starts empty and nothing else in this class assigns it.
/// </summary>
protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

		public DOCEVENTSRowControl(IGUIObjectManager manager) : base(manager)
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Localization is skipped in the designer and when no manager was given; otherwise the
			// current UI culture of the application is passed in, together with three flags whose
			// meaning is defined by LocalizeParameters.
			if (!base.DesignMode && manager!=null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Creates layoutHelper_ before delegating to base.Init; propertiesFileName and
		/// propertiesFullFileName both dereference layoutHelper_, so they depend on this having
		/// run.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no language or manager of its own, so language and layout path come
			// from the parent collection's document; in that case parentRowCollection must not be
			// null.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "DOCEVENTS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "DOCEVENTS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// base.Init is called last, once layoutHelper_ is already set.
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
		}

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix; it does not refresh or relocalize any
        /// control.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }


		/// <summary>
		/// Settings file name as reported by layoutHelper_; reading it before Init throws because
		/// layoutHelper_ is then unset.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}
		/// <summary>
		/// Full path of the layout file held by layoutHelper_, with the same dependency on Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Points every control at the matching field of Row and copies the shared DocumentTypeMode
		/// and DocumentStructName onto it, then lets the base class finish; a row that is not
		/// DOCEVENTS makes the as-cast null and the first field access throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlTarget.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_Target;
			fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
			fieldControlTarget.DocumentStructName = DocumentStructName;
			fieldControlBllEvent.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_BllEvent;
			fieldControlBllEvent.DocumentTypeMode = DocumentTypeMode;
			fieldControlBllEvent.DocumentStructName = DocumentStructName;
			fieldControlEventCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_EventCode;
			fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlEventCode.DocumentStructName = DocumentStructName;
			fieldControlAssemblyName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_AssemblyName;
			fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
			fieldControlAssemblyName.DocumentStructName = DocumentStructName;
			fieldControlClassName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_ClassName;
			fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassName.DocumentStructName = DocumentStructName;
			fieldControlClassConfig.FieldValue = (BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_ClassConfig;
			fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassConfig.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control with an exact, case-sensitive match; any other name,
		/// including null, falls through the switch and returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl ctl=null;
			switch(fieldName)
			{
				case "Target":
					ctl=fieldControlTarget;
					break;
				case "BllEvent":
					ctl=fieldControlBllEvent;
					break;
				case "EventCode":
					ctl=fieldControlEventCode;
					break;
				case "AssemblyName":
					ctl=fieldControlAssemblyName;
					break;
				case "ClassName":
					ctl=fieldControlClassName;
					break;
				case "ClassConfig":
					ctl=fieldControlClassConfig;
					break;
			}
			return ctl;
		}
	
		/// <summary>
		/// Hands each control the new row and its matching field, in the same order as
		/// ControlCollectionSetValues, before the base class runs its own step.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTarget.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_Target, Row);
			fieldControlBllEvent.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_BllEvent, Row);
			fieldControlEventCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_EventCode, Row);
			fieldControlAssemblyName.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_AssemblyName, Row);
			fieldControlClassName.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_ClassName, Row);
			fieldControlClassConfig.ChangeField((BELLERIA.BLL.Document.IField)(Row as DOCEVENTS).FIELD_ClassConfig, Row);
			base.ControlCollectionChangeValues(Row);
		}


		/// <summary>
		/// Sets up each of the six controls in turn: reads its two tooltip strings, clears
		/// XmlValue, sets the parent, initializes it from the field's AllowDBNull and Caption,
		/// hooks data-change and error events, registers it in FieldControls under the field's
		/// Name, and subscribes it to the document control when there is one.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// One resource manager serves all six controls; its lookups use keys of the form
			// "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
			System.ComponentModel.ComponentResourceManager resourceManager	=	new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSRowControl));
			string localizationForToolTipCategoryName   =   string.Empty;
			string localizationForToolTipCaption        =   string.Empty;
			string localizationForToolTipFull           =   string.Empty;

			// ResourceManager.GetString returns null for a missing key, so a control may get null
			// tooltip texts.
			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlTarget.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlTarget.FieldEditToolTip");
			
			this.fieldControlTarget.XmlValue=@"";
			this.fieldControlTarget.ParentControl=this;
			
			this.fieldControlTarget.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_Target,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_Target.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_Target.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			// Handlers are attached once ControlInit has run; every control shares
			// ctl_OnDataChanged and fieldControl_OnSetError.
			fieldControlTarget.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTarget.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			// Keyed by the business field's Name rather than the control name;
			// doControlCollectionClear later walks this same collection.
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_Target.Name,fieldControlTarget);
			// Subscription happens only when a document control exists, and it must implement
			// IObjectUISubscriber or the cast throws.
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTarget, ((DOCEVENTS)Row).FIELD_Target);

			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlBllEvent.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlBllEvent.FieldEditToolTip");
			
			this.fieldControlBllEvent.XmlValue=@"";
			this.fieldControlBllEvent.ParentControl=this;
			
			this.fieldControlBllEvent.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_BllEvent,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_BllEvent.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_BllEvent.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			fieldControlBllEvent.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlBllEvent.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_BllEvent.Name,fieldControlBllEvent);
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlBllEvent, ((DOCEVENTS)Row).FIELD_BllEvent);

			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlEventCode.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlEventCode.FieldEditToolTip");
			
			this.fieldControlEventCode.XmlValue=@"";
			this.fieldControlEventCode.ParentControl=this;
			
			this.fieldControlEventCode.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_EventCode,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_EventCode.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_EventCode.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			fieldControlEventCode.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEventCode.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_EventCode.Name,fieldControlEventCode);
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEventCode, ((DOCEVENTS)Row).FIELD_EventCode);

			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlAssemblyName.FieldEditToolTip");
			
			this.fieldControlAssemblyName.XmlValue=@"";
			this.fieldControlAssemblyName.ParentControl=this;
			
			this.fieldControlAssemblyName.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_AssemblyName,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_AssemblyName.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_AssemblyName.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			fieldControlAssemblyName.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_AssemblyName.Name,fieldControlAssemblyName);
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, ((DOCEVENTS)Row).FIELD_AssemblyName);

			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlClassName.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlClassName.FieldEditToolTip");
			
			this.fieldControlClassName.XmlValue=@"";
			this.fieldControlClassName.ParentControl=this;
			
			this.fieldControlClassName.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_ClassName,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_ClassName.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_ClassName.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			fieldControlClassName.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_ClassName.Name,fieldControlClassName);
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, ((DOCEVENTS)Row).FIELD_ClassName);

			localizationForToolTipCategoryName = resourceManager.GetString("fieldControlClassConfig.FieldCaptionToolTip");
			localizationForToolTipCaption = resourceManager.GetString("fieldControlClassConfig.FieldEditToolTip");
			
			this.fieldControlClassConfig.XmlValue=@"";
			this.fieldControlClassConfig.ParentControl=this;
			
			this.fieldControlClassConfig.ControlInit(this.GUIManager,
				this.Row,
				((DOCEVENTS)this.Row).FIELD_ClassConfig,
				this.ReadOnly, 
				Manager, 
				((DOCEVENTS)Row).FIELD_ClassConfig.AllowDBNull, 
				((DOCEVENTS)Row).FIELD_ClassConfig.Caption, 
				toolTip1, localizationForToolTipCategoryName, localizationForToolTipCaption);
			
			fieldControlClassConfig.OnDataChanged+=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError+=new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((DOCEVENTS)Row).FIELD_ClassConfig.Name,fieldControlClassConfig);
			if(this.documentControl_ != null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, ((DOCEVENTS)Row).FIELD_ClassConfig);

			// The base step runs after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns true when every registered control was detached from ctl_OnDataChanged, removed
		/// from the panel and disposed, and the collection was emptied.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool erCtlClear=true;
			try
			{
				foreach (DictionaryEntry de in this.FieldControls)
				{
					// Each entry value must be a FieldControlBase; any other type throws here and
					// is caught below.
					FieldControlBase fc	=(FieldControlBase)de.Value; 
					fc.OnDataChanged-=new FieldEventHandler(ctl_OnDataChanged);
					OBJECTTYPERowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				// Reached only if the whole loop succeeded; after an exception some entries stay
				// in FieldControls.
				this.FieldControls.Clear();
			} 
			catch
			{
				// Any exception during the loop or the Clear is swallowed and reported only
				// through the false result.
				erCtlClear = false;
			}
			return erCtlClear;
		}

		/// <summary>
		/// Returns true only when all six controls accept their values; the &amp;&amp;
		/// short-circuits, so after the first failure the remaining controls are not validated.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool errorFieldControl=true;
			errorFieldControl = errorFieldControl && this.fieldControlTarget.ValidateFieldValue();
			errorFieldControl = errorFieldControl && this.fieldControlBllEvent.ValidateFieldValue();
			errorFieldControl = errorFieldControl && this.fieldControlEventCode.ValidateFieldValue();
			errorFieldControl = errorFieldControl && this.fieldControlAssemblyName.ValidateFieldValue();
			errorFieldControl = errorFieldControl && this.fieldControlClassName.ValidateFieldValue();
			errorFieldControl = errorFieldControl && this.fieldControlClassConfig.ValidateFieldValue();
			// Runs whether validation passed or failed, and before the result is returned.
			this.AfterControlCollectionValidate();
			return errorFieldControl;
		}

		/// <summary>
		/// Handles focus entering the main panel, as wired by the Enter event, and reports this row
		/// control as the selected item; nothing is raised in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode) 
				return;
			this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that actually holds the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return this.OBJECTTYPERowPanelMain;
			}
		}

		
		/// <summary>
		/// Calls base.doLocalize first, then gives each control the resource manager for this class
		/// and asks it to localize itself with the same parameters.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSRowControl));
			
			// Updates the row's summary template from the "SummaryTemplate" resource only when a
			// row is bound; a missing key sets it to null.
			if(this.Row != null) this.Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");
			// Each control is checked for null before use, so localizing works even when a control
			// has not been created.
			if(this.fieldControlTarget!=null)
			{
				fieldControlTarget.InterfaceResourceSet=resourceManager;
				fieldControlTarget.Localize(localizeParameters);
			}
			if(this.fieldControlBllEvent!=null)
			{
				fieldControlBllEvent.InterfaceResourceSet=resourceManager;
				fieldControlBllEvent.Localize(localizeParameters);
			}
			if(this.fieldControlEventCode!=null)
			{
				fieldControlEventCode.InterfaceResourceSet=resourceManager;
				fieldControlEventCode.Localize(localizeParameters);
			}
			if(this.fieldControlAssemblyName!=null)
			{
				fieldControlAssemblyName.InterfaceResourceSet=resourceManager;
				fieldControlAssemblyName.Localize(localizeParameters);
			}
			if(this.fieldControlClassName!=null)
			{
				fieldControlClassName.InterfaceResourceSet=resourceManager;
				fieldControlClassName.Localize(localizeParameters);
			}
			if(this.fieldControlClassConfig!=null)
			{
				fieldControlClassConfig.InterfaceResourceSet=resourceManager;
				fieldControlClassConfig.Localize(localizeParameters);
			}
		}
		
		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit Dispose, not during finalization; the
			// base class is always told to dispose afterwards.
			if( disposing )
			{
				if (components != null) 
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
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlBllEvent = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlEventCode = new FieldControlMemo(this.GUIObjectManager);
            this.fieldControlAssemblyName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig = new FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlBllEvent);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTarget
            // 
            this.fieldControlTarget.AllowNull = true;
            this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            this.fieldControlTarget.IsFieldReadOnly = false;
            this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTarget.Name = "fieldControlTarget";
            this.fieldControlTarget.Row = null;
            this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTarget.TabIndex = 1;
            this.fieldControlTarget.Value = null;
            // 
            // fieldControlBllEvent
            // 
            this.fieldControlBllEvent.AllowNull = true;
            this.fieldControlBllEvent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
            this.fieldControlBllEvent.IsFieldReadOnly = false;
            this.fieldControlBllEvent.Location = new System.Drawing.Point(20, 70);
            this.fieldControlBllEvent.Name = "fieldControlBllEvent";
            this.fieldControlBllEvent.Row = null;
            this.fieldControlBllEvent.Size = new System.Drawing.Size(450, 50);
            this.fieldControlBllEvent.TabIndex = 1;
            this.fieldControlBllEvent.Value = null;
            // 
            // fieldControlEventCode
            // 
            this.fieldControlEventCode.AllowNull = true;
            this.fieldControlEventCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlEventCode.IsFieldReadOnly = false;
            this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlEventCode.Name = "fieldControlEventCode";
            this.fieldControlEventCode.Row = null;
            this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEventCode.TabIndex = 1;
            this.fieldControlEventCode.Value = null;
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
            // DOCEVENTSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "DOCEVENTSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// This hook and the ones below override base-class hooks with empty bodies, so they add no
		/// behavior in this class.
		/// </summary>
		protected override void AfterInit_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Receives the CancelEventArgs of a close but leaves it unchanged.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        { 
        } 
        
        /// <summary>
        /// Left empty here.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        { 
        } 
        
	}
	
}
