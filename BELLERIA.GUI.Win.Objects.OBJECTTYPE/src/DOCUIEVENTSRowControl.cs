/*
 * A WinForms editor for a single DOCUIEVENTS row, using six field controls inside one panel: a row
 * reference, an enum, two memo editors and two string editors. Init creates a LayoutHelper from
 * the row's language and layout path before calling the base Init, because the two properties-file
 * getters read that helper. ControlCollectionInit binds each control to its BLL field and
 * registers it, ControlCollectionSetValues loads field values into the controls,
 * ControlCollectionValidate checks them, and ControlCollectionChangeValues writes them back.
 * GetFieldControl finds a control by field name, and doLocalize applies this type's resources to
 * the row and to every control.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Row control for DOCUIEVENTS records; every field control is created in InitializeComponent
	/// and placed in OBJECTTYPERowPanelMain, which PanelMain hands to the base class.
	/// </summary>
	public class DOCUIEVENTSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	
	{
		/// <summary>
		/// Host panel for all six field controls; doControlCollectionClear removes registered
		/// controls from it, and its Enter event is wired to panelMain_Enter.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		/// <summary>
		/// Editor for the Target field; like the five below it, it is built in InitializeComponent
		/// with GUIObjectManager but gets its field only in ControlCollectionInit.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlUIEvent;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlEventCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
		/// <summary>
		/// Designer-friendly constructor: it passes a null manager, so the main constructor skips
		/// localization.
		/// </summary>
		public DOCUIEVENTSRowControl()
			: this(null)
		{
		}
	    /// <summary>
	    /// Holds the prefix given to setPropertiesPrefix; it starts as an empty string.
	    /// </summary>
	    protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Designer component container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize only touches field
        /// controls that are not null, so calling it earlier would silently skip every control.
        /// </summary>
        public DOCUIEVENTSRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            // Localization runs only at run time and only when a manager was supplied, using the
            // application's current culture.
            if (!DesignMode && manager != null) {
                Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

          
  
    }
        /// <summary>
        /// Prepares the layout helper, then delegates to the base Init. The order matters because
        /// propertiesFileName and propertiesFullFileName both read layoutHelper_.
        /// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "DOCUIEVENTS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With an existing row, the row's own language and its manager's layout path are
                // used.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "DOCUIEVENTS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
      
            // Base initialization runs last, once layoutHelper_ points to the "DOCUIEVENTS"
            // row-control layout.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }
    /// <summary>
    /// Stores the prefix as given; null is accepted and simply overwrites the empty default.
    /// </summary>
    public void setPropertiesPrefix( string prefix)
    {
        prop_extra_prefix = prefix;
    }
        /// <summary>
        /// Settings file name reported by the layout helper; it depends on layoutHelper_, which
        /// Init assigns.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Full path of the layout file, taken from the same layout helper as propertiesFileName.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }
        /// <summary>
        /// Устанавливает значения контролов
        /// </summary>
        /// <param name="Row"> запись для отображения</param>
        protected override void ControlCollectionSetValues(
        BELLERIA.BLL.Document.IRow Row)
		{
			// Each control receives its BLL field plus this control's DocumentTypeMode and
			// DocumentStructName. Row must be a DOCUIEVENTS, because the "as" cast gives null for
			// any other type and the member access would then throw.
			fieldControlTarget.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Document.IField;
			fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
			fieldControlTarget.DocumentStructName = DocumentStructName;
			fieldControlUIEvent.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Document.IField;
			fieldControlUIEvent.DocumentTypeMode = DocumentTypeMode;
			fieldControlUIEvent.DocumentStructName = DocumentStructName;
			fieldControlEventCode.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Document.IField;
			fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlEventCode.DocumentStructName = DocumentStructName;
			fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Document.IField;
			fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
			fieldControlAssemblyName.DocumentStructName = DocumentStructName;
			fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Document.IField;
			fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassName.DocumentStructName = DocumentStructName;
			fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Document.IField;
			fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassConfig.DocumentStructName = DocumentStructName;
			// The base version runs only after all six controls hold their field values.
			base.ControlCollectionSetValues(Row);
		}

         /// <summary>
         /// Maps a field name to its editor with an exact, case-sensitive match. For example,
         /// "ClassName" returns fieldControlClassName, while "classname" or an unknown name falls
         /// through the switch and returns null.
         /// </summary>
         public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "Target":
                    fieldControl = this.fieldControlTarget;
                    break;
                case "UIEvent":
                    fieldControl = this.fieldControlUIEvent;
                    break;
                case "EventCode":
                    fieldControl = this.fieldControlEventCode;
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
            }
            return fieldControl;
        }

		/// <summary>
		/// Записывает информацию из контролов в запись
		/// </summary>
		/// <param name="Row"> запись для заполнения</param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each control writes its current value into its matching field and also receives the
			// row, in the same Target-to-ClassConfig order used everywhere else.
			fieldControlTarget.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Document.IField, Row);
			fieldControlUIEvent.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Document.IField, Row);
			fieldControlEventCode.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Document.IField, Row);
			fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Document.IField, Row);
			fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Document.IField, Row);
			fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Document.IField, Row);
			// Base processing follows, once all six fields have been updated from the controls.
			base.ControlCollectionChangeValues(Row);

		}
		/// <summary>
		/// создает и/или инициирует контролы
		/// </summary>
		protected override void ControlCollectionInit()
        {

			// Tooltip texts come from this type's own resources under the keys "<control
			// name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
			// ResourceManager.GetString returns null when a key is absent.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.DOCUIEVENTSRowControl));
			string toolTipText = string.Empty;
			string resourceText = string.Empty;
			toolTipText = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlTarget.FieldEditToolTip");
			// Every control goes through the same steps: clear XmlValue, set the parent, call
			// ControlInit, hook both events, register in FieldControls, then subscribe with the
			// document control.
			fieldControlTarget.XmlValue = "";
			fieldControlTarget.ParentControl = this;
			// The read-only flag comes from this control, while the allow-null flag and the
			// caption are read from the field object itself rather than from the designer
			// settings.
			fieldControlTarget.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			// All six controls share ctl_OnDataChanged, and doControlCollectionClear unhooks this
			// same handler.
			fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTarget.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the BLL field's Name. doControlCollectionClear walks this
			// collection, so only controls added here are unhooked, removed and disposed there.
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlTarget);
			// The document-level subscription is skipped when no document control was supplied to
			// Init.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTarget, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_Target as BELLERIA.BLL.Document.IField);



			toolTipText = resources.GetString("fieldControlUIEvent.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlUIEvent.FieldEditToolTip");
			fieldControlUIEvent.XmlValue = "";
			fieldControlUIEvent.ParentControl = this;
			fieldControlUIEvent.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			fieldControlUIEvent.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlUIEvent.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlUIEvent);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlUIEvent, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_UIEvent as BELLERIA.BLL.Document.IField);



			toolTipText = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlEventCode.FieldEditToolTip");
			fieldControlEventCode.XmlValue = "";
			fieldControlEventCode.ParentControl = this;
			fieldControlEventCode.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			fieldControlEventCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlEventCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlEventCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlEventCode, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_EventCode as BELLERIA.BLL.Document.IField);



			toolTipText = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
			fieldControlAssemblyName.XmlValue = "";
			fieldControlAssemblyName.ParentControl = this;
			fieldControlAssemblyName.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlAssemblyName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_AssemblyName as BELLERIA.BLL.Document.IField);



			toolTipText = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlClassName.FieldEditToolTip");
			fieldControlClassName.XmlValue = "";
			fieldControlClassName.ParentControl = this;
			fieldControlClassName.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlClassName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassName, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassName as BELLERIA.BLL.Document.IField);



			toolTipText = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
			resourceText = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
			fieldControlClassConfig.XmlValue = "";
			fieldControlClassConfig.ParentControl = this;
			fieldControlClassConfig.ControlInit(this.GUIManager, this.Row, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Document.IField, this.ReadOnly, base.Manager, ((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig) as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, (((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, toolTipText, resourceText);
			fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			base.FieldControls.Add((((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlClassConfig);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassConfig, ((this.Row) as BELLERIA.BLL.Objects.OBJECTTYPE.DOCUIEVENTS).FIELD_ClassConfig as BELLERIA.BLL.Document.IField);


			// Base initialization runs after all six controls are bound and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Tears down every registered control: it unhooks ctl_OnDataChanged, removes the control
		/// from the panel, disposes it, then empties FieldControls. Any exception makes the method
		/// return false, and controls handled before the failure remain removed and disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool currResult = true;
			try
			{
				foreach (DictionaryEntry ctrl in FieldControls)
				{
					// Each registered value must be a FieldControlBase; any other type throws here
					// and the catch turns that into a false result.
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)ctrl.Value;
					// Removal works even though this is a new delegate, because delegates compare
					// equal when their target and method match.
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				currResult =
					 false;
			}
			return currResult;

		}
		/// <summary>
		/// проверяет правильность заполнения контролов записи
		/// </summary>
		/// <returns></returns>
		protected override bool ControlCollectionValidate()
		{
			// The && operator short-circuits, so validation stops at the first failure. For
			// example, if fieldControlUIEvent fails, ValidateFieldValue is never called for
			// EventCode, AssemblyName, ClassName or ClassConfig.
			bool bResult = true;
			bResult = bResult && fieldControlTarget.ValidateFieldValue();
			bResult = bResult && fieldControlUIEvent.ValidateFieldValue();
			bResult = bResult && fieldControlEventCode.ValidateFieldValue();
			bResult = bResult && fieldControlAssemblyName.ValidateFieldValue();
			bResult = bResult && fieldControlClassName.ValidateFieldValue();
			bResult = bResult && fieldControlClassConfig.ValidateFieldValue();
			// The post-validation hook runs whether or not any control failed, and its outcome
			// does not change bResult.
			AfterControlCollectionValidate();
			return bResult;
		}

        /// <summary>
        /// Handles the panel's Enter event and reports this control as the selected IRowControl; it
        /// does nothing in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

/// <summary>
/// Gives the base class the panel that hosts the field controls.
/// </summary>
protected override System.Windows.Forms.Panel PanelMain
    { 
            get
            {
                return OBJECTTYPERowPanelMain;
            }
        } 

/// <summary>
/// Localizes the base first, then builds a fresh resource manager for this type and uses it for the
/// row summary and every field control.
/// </summary>
protected override void doLocalize(LocalizeParameters localizeParameters) 
{  
base.doLocalize(localizeParameters);

System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.DOCUIEVENTSRowControl));
            // The summary template is set only when a row is bound; Row can still be unset when
            // the constructor calls Localize before Init.
            if(Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

// Each control gets the shared resource set before its own Localize call, and missing controls are
// skipped.
if (fieldControlTarget != null)
 { fieldControlTarget.InterfaceResourceSet = resources; fieldControlTarget.Localize(localizeParameters);   }

if (fieldControlUIEvent != null)
 { fieldControlUIEvent.InterfaceResourceSet = resources; fieldControlUIEvent.Localize(localizeParameters);   }

if (fieldControlEventCode != null)
 { fieldControlEventCode.InterfaceResourceSet = resources; fieldControlEventCode.Localize(localizeParameters);   }

if (fieldControlAssemblyName != null)
 { fieldControlAssemblyName.InterfaceResourceSet = resources; fieldControlAssemblyName.Localize(localizeParameters);   }

if (fieldControlClassName != null)
 { fieldControlClassName.InterfaceResourceSet = resources; fieldControlClassName.Localize(localizeParameters);   }

if (fieldControlClassConfig != null)
 { fieldControlClassConfig.InterfaceResourceSet = resources; fieldControlClassConfig.Localize(localizeParameters);   }
 }
		/// <summary>
        /// Освобождает используемые ресурсы.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose and only if it
			// exists; base.Dispose runs in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
		{
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlUIEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.fieldControlTarget,this.fieldControlUIEvent,this.fieldControlEventCode,this.fieldControlAssemblyName,this.fieldControlClassName,this.fieldControlClassConfig});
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
			//
			// default caption для Target
			// 
			this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlTarget.IsFieldReadOnly = false;
			this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTarget.Name = "fieldControlTarget";
			this.fieldControlTarget.Row = null;
			this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTarget.TabIndex = 1;
			this.fieldControlTarget.Value = null;
			// 
			// fieldControlUIEvent
			// 
			this.fieldControlUIEvent.AllowNull = true;
			//
			// default caption для UIEvent
			// 
			this.fieldControlUIEvent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			this.fieldControlUIEvent.IsFieldReadOnly = false;
			this.fieldControlUIEvent.Location = new System.Drawing.Point(20, 70);
			this.fieldControlUIEvent.Name = "fieldControlUIEvent";
			this.fieldControlUIEvent.Row = null;
			this.fieldControlUIEvent.Size = new System.Drawing.Size(450, 50);
			this.fieldControlUIEvent.TabIndex = 1;
			this.fieldControlUIEvent.Value = null;
			// 
			// fieldControlEventCode
			// 
			this.fieldControlEventCode.AllowNull = true;
			//
			// default caption для EventCode
			// 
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
			//
			// default caption для AssemblyName
			// 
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
			//
			// default caption для ClassName
			// 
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
			//
			// default caption для ClassConfig
			// 
			this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.fieldControlClassConfig.IsFieldReadOnly = false;
			this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
			this.fieldControlClassConfig.Name = "fieldControlClassConfig";
			this.fieldControlClassConfig.Row = null;
			this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassConfig.TabIndex = 1;
			this.fieldControlClassConfig.Value = null;
			// 
			// DOCUIEVENTSRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "DOCUIEVENTSRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region CustomCode
//Start CustomCode

		/// <summary>
		/// Создание и/или инициализация контролов после инициализации
		/// </summary>

		protected override void AfterInit_CustomCode()
		{
		}


		/// <summary>
		/// Сделать последнюю проверку до закрытия формы
		/// </summary>
		/// <param name="args"></param>

		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}


		/// <summary>
		/// Проверить правильность заполнения контролов
		/// </summary>

		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}


		/// <summary>
		/// Перерасчет параметров после proc_FormDesign
		/// </summary>

		protected override void AfterFormDesign_CustomCode()
		{
		}






		/// <summary>
		/// После вызова Proc_SetButtons
		/// </summary>

		protected override void AfterSetButtons_CustomCode()
		{
		}


		/// <summary>
		/// Выполнить после удаления записи
		/// </summary>

		protected override void AfterDelete_CustomCode()
		{
		}


		/// <summary>
		/// Выполнить после редактирования записи
		/// </summary>

		protected override void AfterEdit_CustomCode()
		{
		}


		/// <summary>
		/// Выполнить после активизации тела записи
		/// </summary>

		protected override void AfterSelection_CustomCode()
		{
		}


		/// <summary>
		/// Выполнить перед редактированием записи
		/// </summary>

		protected override void BeforeEdit_CustomCode()
		{
		}



//End CustomCode
	    #endregion
	}
}
