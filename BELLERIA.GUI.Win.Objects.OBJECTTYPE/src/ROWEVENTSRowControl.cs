/*
 * Hosts an editor for one ROWEVENTS row: six field controls (Target, BllEvent, EventCode,
 * AssemblyName, ClassName, ClassConfig) sit on a single auto-scrolling panel. Init builds a layout
 * helper from the row's language, or from the parent collection's document when no row is given,
 * then hands off to the base class. The overridden ControlCollection methods share the six field
 * fields and the FieldControls dictionary. ControlCollectionInit binds each control to its BLL
 * field, events and tooltips. SetValues and ChangeValues copy values between the row and the
 * controls, and Validate checks them in a fixed order. doLocalize feeds every control the resource
 * manager tied to this type.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using System.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Row control for ROWEVENTS rows.
    /// </summary>
    public class ROWEVENTSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Panel that holds all six field controls and fills the row control. PanelMain exposes it
        /// to the base class, and doControlCollectionClear removes disposed field controls from it.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        /// <summary>
        /// Each of the six field controls is created in InitializeComponent with GUIObjectManager,
        /// then bound to its matching FIELD_* property of the row in ControlCollectionInit.
        /// </summary>
        public FieldControlRow fieldControlTarget;
        public FieldControlEnum fieldControlBllEvent;
        public FieldControlMemo fieldControlEventCode;
        public FieldControlString fieldControlAssemblyName;
        public FieldControlString fieldControlClassName;
        public FieldControlMemo fieldControlClassConfig;
        #region Constructors and Destructor
        /// <summary>
        /// Designer constructor.
        /// </summary>
        public ROWEVENTSRowControl() : this((IGUIObjectManager)null) { }
        /// <summary>
        /// Starts empty and is replaced only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Dispose disposes this container only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Constructor.
		/// </summary>
        public ROWEVENTSRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Must run before Localize below, because doLocalize configures the field controls
            // that InitializeComponent creates.
            InitializeComponent();
            if (!DesignMode)
            {
                // The parameterless designer constructor passes a null manager, so that path and
                // design mode both skip localization.
                if (manager != null)
                {
                    // Localizes once at construction with the application's current culture.
                    this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
            }
        }		
        #endregion

		/// <summary>
		/// Sets layoutHelper_ before calling base.Init. Both properties-file getters below
		/// dereference it without a null check.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // With no row to edit, the language and layouts path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper
                (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "ROWEVENTS",
                    string.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                );
            }
            else
            {
                // With a row, its own language and its manager's layouts path are used instead;
                // the layout type and the "ROWEVENTS" name are the same on both branches.
                layoutHelper_ = new LayoutHelper
                (
                    LayoutHelper.LayoutTypeEnum.RowControl,
                    "ROWEVENTS",
                    string.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts
                );
            }

			// Base initialization runs only after the layout helper exists.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            // Overwrites any previous prefix; passing null stores null.
            prop_extra_prefix = prefix;
        }

		protected override string propertiesFileName
		{
			get
			{
                // Settings file name as the layout helper reports it for the RowControl layout of
                // ROWEVENTS.
                return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
                // Full path form, taken from the layout helper's FileName rather than built from
                // propertiesFileName.
                return layoutHelper_.FileName;
			}
		}

        #region Control Collection Behavior
        /// <summary>
        /// Copy Values from Row to controls
        /// </summary>
        /// <param name="Row">IRow pattern</param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be a ROWEVENTS. The `as` cast yields null for any other type, and reading
            // FIELD_Target then throws NullReferenceException.
            fieldControlTarget.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_Target;
            // Each field control gets this control's DocumentTypeMode and DocumentStructName along
            // with its value.
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;
            fieldControlBllEvent.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_BllEvent;
            fieldControlBllEvent.DocumentTypeMode = DocumentTypeMode;
            fieldControlBllEvent.DocumentStructName = DocumentStructName;
            fieldControlEventCode.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_EventCode;
            fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlEventCode.DocumentStructName = DocumentStructName;
            fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
            // The base implementation runs after all six controls hold the row's values.
            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Return FieldControl
        /// </summary>
        /// <param name="fieldName">string </param>
        /// <returns>IFieldControl pattern</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name not listed below.
            IFieldControl result = null; 
            // Matching is exact and case-sensitive: "ClassName" returns fieldControlClassName,
            // while "classname" or an empty string returns null.
            switch (fieldName)
            {
                
                    case "Target":
                        result = fieldControlTarget; 
                        break;    
                    case "BllEvent":
                        result = fieldControlBllEvent; 
                        break;    
                    case "EventCode":
                        result = fieldControlEventCode; 
                        break;    
                    case "AssemblyName":
                        result = fieldControlAssemblyName; 
                        break;    
                    case "ClassName":
                        result = fieldControlClassName; 
                        break;    
                    case "ClassConfig":
                        result = fieldControlClassConfig; 
                        break;    
            }
            return result;
        }
        /// <summary>
        /// Copy Values from controls to Row
        /// </summary>
        /// <param name="Row">IRow pattern</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control writes its current value into its own field of the row. It receives the
            // row too, so the change is tied to that row.
            fieldControlTarget.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_Target, Row);
            fieldControlBllEvent.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_BllEvent, Row);
            fieldControlEventCode.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_EventCode, Row);
            fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS).FIELD_ClassConfig, Row);
            // The base implementation runs only after all six fields have been written.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Initialize all FieldControls
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are read from the resources of this type; ResourceManager.GetString
            // returns null for a key it does not find.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSRowControl));
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            // Keys follow the pattern "<control name>.FieldCaptionToolTip" and "<control
            // name>.FieldEditToolTip", repeated below for each control.
            fieldCaptionToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
            // XmlValue is reset to an empty string before the control is bound.
            fieldControlTarget.XmlValue = "";
            fieldControlTarget.ParentControl = this;
            // Binds the control to FIELD_Target, passing the ReadOnly flag, the field's
            // AllowDBNull as the nullability, its caption, the shared toolTip1 and the two tooltip
            // texts.
            fieldControlTarget.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_Target, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_Target.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_Target.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Data changes from every field control go to the single ctl_OnDataChanged handler.
            fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// Error notifications from every field control go to fieldControl_OnSetError.
			fieldControlTarget.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registered under the BLL field's Name. Adding the same key twice to an IDictionary
            // throws, so this method needs doControlCollectionClear between repeated runs.
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_Target.Name, fieldControlTarget);
			// Subscription happens only when a document control was supplied, and the cast throws
			// InvalidCastException if it does not implement IObjectUISubscriber.
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTarget, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_Target);
            // The same bind, handler, register and subscribe sequence repeats for BllEvent and
            // then for the other four fields.
            fieldCaptionToolTip = resources.GetString("fieldControlBllEvent.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlBllEvent.FieldEditToolTip");
            fieldControlBllEvent.XmlValue = "";
            fieldControlBllEvent.ParentControl = this;
            fieldControlBllEvent.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_BllEvent, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_BllEvent.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_BllEvent.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlBllEvent.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlBllEvent.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_BllEvent.Name, fieldControlBllEvent);
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlBllEvent, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_BllEvent);
            fieldCaptionToolTip = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlEventCode.FieldEditToolTip");
            fieldControlEventCode.XmlValue = "";
            fieldControlEventCode.ParentControl = this;
            fieldControlEventCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_EventCode, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_EventCode.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_EventCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlEventCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEventCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_EventCode.Name, fieldControlEventCode);
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEventCode, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_EventCode);
            fieldCaptionToolTip = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
            fieldControlAssemblyName.XmlValue = "";
            fieldControlAssemblyName.ParentControl = this;
            fieldControlAssemblyName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_AssemblyName, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_AssemblyName.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_AssemblyName.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_AssemblyName);
            fieldCaptionToolTip = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
            fieldControlClassName.XmlValue = "";
            fieldControlClassName.ParentControl = this;
            fieldControlClassName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassName, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassName.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassName.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassName.Name, fieldControlClassName);
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassName);
            fieldCaptionToolTip = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
            fieldControlClassConfig.XmlValue = "";
            fieldControlClassConfig.ParentControl = this;
            fieldControlClassConfig.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassConfig, ReadOnly, Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassConfig.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassConfig.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);
			if(documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, ((BELLERIA.BLL.Objects.OBJECTTYPE.ROWEVENTS)Row).FIELD_ClassConfig);
            // The base implementation runs after all six controls are registered in FieldControls.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Clear controls.FieldControls, dispose all fieldControls.
        /// </summary>
        /// <returns>bool. True on success, false if clearing failed.</returns>
        protected override bool doControlCollectionClear()
        {
            // Reports false if any step in the loop or the final Clear throws.
            bool result = true;
            try
            {
                // Walks whatever FieldControls holds, which ControlCollectionInit fills with the
                // six controls.
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)de.Value;
                    // Removing a newly built delegate works because delegate equality compares the
                    // target and method, so this detaches the handler added in
                    // ControlCollectionInit.
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed.
                    OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                // The dictionary is cleared after the loop, since removing entries while
                // enumerating it would break the enumeration.
                FieldControls.Clear();

            }
            catch
            {
                // On an exception, entries processed before the failure are already disposed, and
                // FieldControls may still hold them.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Validations for all fields in ControlCollection
        /// </summary>
        /// <returns>bool</returns>
        protected override bool ControlCollectionValidate()
        {
            // Validation short-circuits in field order. If BllEvent fails, result becomes false
            // and EventCode, AssemblyName, ClassName and ClassConfig are never validated.
            bool result = true;
            result = result && fieldControlTarget.ValidateFieldValue();
            result = result && fieldControlBllEvent.ValidateFieldValue();
            result = result && fieldControlEventCode.ValidateFieldValue();
            result = result && fieldControlAssemblyName.ValidateFieldValue();
            result = result && fieldControlClassName.ValidateFieldValue();
            result = result && fieldControlClassConfig.ValidateFieldValue();
            // Runs whatever the validation outcome, before the result is returned.
            AfterControlCollectionValidate();
            return result;
        }
        #endregion

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// No selection event is raised in the designer.
			if(DesignMode)return;
			// Focus entering the main panel reports this row control as the selected item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// The base class gets the panel that hosts the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain { get{ return OBJECTTYPERowPanelMain; } }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first; the row's summary template and the field controls are
            // localized afterwards.
            base.doLocalize(localizeParameters);
            // The resource manager is built once and shared by every field control below.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSRowControl));
            // The summary template is set only when a row is attached, and is null if the resource
            // key is missing.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each field control is checked for null before it gets the shared resources and the
            // same localization parameters; the other five follow the same pattern.
            if (fieldControlTarget != null)
            {
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
            }
            if (fieldControlBllEvent != null)
            {
                fieldControlBllEvent.InterfaceResourceSet = resources;
                fieldControlBllEvent.Localize(localizeParameters);
            }
            if (fieldControlEventCode != null)
            {
                fieldControlEventCode.InterfaceResourceSet = resources;
                fieldControlEventCode.Localize(localizeParameters);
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
        }

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class always disposes, whatever the value of disposing.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
            this.fieldControlBllEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(GUIObjectManager);
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(GUIObjectManager);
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
            // ROWEVENTSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "ROWEVENTSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region  Custom Code
        /// <summary>
        /// Custom Code : Executes AfterInit
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes BeforeClose
        /// </summary>
        /// Parameters : CancelEventArgs args
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterControlCollectionValidate
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterFormDesign
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterSetButtons
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterDelete
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterEdit
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes AfterSelection
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        /// <summary>
        /// Custom Code : Executes BeforeEdit
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
	}
}
