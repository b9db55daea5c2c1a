/*
 * Edits one PARTMENU row in a Windows Forms panel through eleven field controls, each bound to one
 * FIELD_ property of that row. The constructor builds the controls and localizes them when a
 * manager is given. Init then picks a layout helper from the row, or from the parent collection
 * when there is no row, before handing over to the base Init. The ControlCollection overrides
 * bind, wire, push values into, validate and tear down the eleven controls in one fixed order.
 * They share the FieldControls map, keyed by field name, and the layoutHelper_ field that the
 * properties file name getters read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Common.ObjectRights;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Визуальные элементы(контролы)
	/// </summary>
	public class PARTMENURowControl : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Panel that hosts all eleven field controls. PanelMain returns it, and
        /// doControlCollectionClear removes each field control from it before disposing that
        /// control.
        /// </summary>
        private Panel OBJECTTYPERowPanelMain;

        #region Fields
        /// <summary>
        /// Only the Target field uses a row-picker control; the other ten use string, enum or memo
        /// controls. Each of these public fields is created in InitializeComponent and bound to the
        /// matching FIELD_ property of the PARTMENU row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlToolTip;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMenuItem;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsToolBarButton;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlHotKey;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
        /// <summary>
        /// ClassConfig and Code are the only two fields edited through memo controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlCode;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Passes a null manager to the main constructor, so the controls are built but the
        /// localization step there is skipped.
        /// </summary>
        public PARTMENURowControl() : this(null)
		{
        }

        /// <summary>
        /// Extra prefix for properties. It starts empty and is changed only through
        /// setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        #endregion Constructors

        #region Designer

        /// <summary>
        /// Container released in Dispose when disposing is true and it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Main constructor. InitializeComponent must run first so that the field controls exist
        /// before Localize walks over them.
        /// </summary>
        public PARTMENURowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            // Localizes only at run time and only with a manager, so the designer and the
            // parameterless constructor get the untranslated captions.
            if (!base.DesignMode && manager != null)
            {
                // Localizes with the application's current culture. The three flags are passed
                // through unchanged to LocalizeParameters.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        
        #region Init

        /// <summary>
        /// Sets layoutHelper_ before calling the base Init, so the propertiesFileName and
        /// propertiesFullFileName getters find a helper afterwards. The layout is always of type
        /// RowControl with the key "PARTMENU". Only its language and layout path depend on whether
        /// a row is being edited.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // 1. Определить layout

            if (rowToEdit == null) 
            {
                // Создаем пустую строку, задавая в качестве параметров в конструкторе parentRowCollection.Document.Language, 
                // parentRowCollection.Document.Manager.SessionInfo.PathLayouts. Связано с тем, что свойств Row.Language
                // и Manager нет в несозданной строке.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTMENU", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            } else {
                // For an existing row, language and layout path come from the row itself. In the
                // null-row branch parentRowCollection must be non-null, because its Document
                // supplies both values.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTMENU", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // 2. Вызвать прародителя, который отработает стандартную инициализацию
            base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix as given, with no check for null or empty.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Settings file name comes from the layout helper. Reading it before Init has assigned
        /// layoutHelper_ throws a NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }
         
        /// <summary>
        /// Full path of the layout file, taken from the same helper and with the same dependence on
        /// Init having run.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }
        #endregion Init

        #region SetValues and ReadValues

        /// <summary>
        /// Pushes the row into the controls. Each control receives its FIELD_ value plus the
        /// current DocumentTypeMode and DocumentStructName, in the same order as the field
        /// declarations. Row must be a PARTMENU: any other type makes the as-cast yield null, and
        /// the first property access throws.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTarget.FieldValue = (Row as PARTMENU).FIELD_Target;
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (Row as PARTMENU).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (Row as PARTMENU).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            fieldControlToolTip.FieldValue = (Row as PARTMENU).FIELD_ToolTip;
            fieldControlToolTip.DocumentTypeMode = DocumentTypeMode;
            fieldControlToolTip.DocumentStructName = DocumentStructName;
            fieldControlIsMenuItem.FieldValue = (Row as PARTMENU).FIELD_IsMenuItem;
            fieldControlIsMenuItem.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMenuItem.DocumentStructName = DocumentStructName;
            fieldControlIsToolBarButton.FieldValue = (Row as PARTMENU).FIELD_IsToolBarButton;
            fieldControlIsToolBarButton.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsToolBarButton.DocumentStructName = DocumentStructName;
            fieldControlHotKey.FieldValue = (Row as PARTMENU).FIELD_HotKey;
            fieldControlHotKey.DocumentTypeMode = DocumentTypeMode;
            fieldControlHotKey.DocumentStructName = DocumentStructName;
            fieldControlAssemblyName.FieldValue = (Row as PARTMENU).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as PARTMENU).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as PARTMENU).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = (Row as PARTMENU).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;
            // The base step runs only after all eleven controls hold their values.
            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Maps a field name to its control by exact, case-sensitive match. For example, "HotKey"
        /// returns fieldControlHotKey, while "hotkey" or any unknown name falls through every case
        /// and returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl retValue = null;
            switch (fieldName)
            {
                case "Target": retValue = fieldControlTarget; break;
                case "Name": retValue = fieldControlName; break;
                case "Caption": retValue = fieldControlCaption; break;
                case "ToolTip": retValue = fieldControlToolTip; break;
                case "IsMenuItem": retValue = fieldControlIsMenuItem; break;
                case "IsToolBarButton": retValue = fieldControlIsToolBarButton; break;
                case "HotKey": retValue = fieldControlHotKey; break;
                case "AssemblyName": retValue = fieldControlAssemblyName; break;
                case "ClassName": retValue = fieldControlClassName; break;
                case "ClassConfig": retValue = fieldControlClassConfig; break;
                case "Code": retValue = fieldControlCode; break;
            }
            return retValue;
        }


        /// <summary>
        /// Hands each control its row field together with the row through ChangeField, following
        /// the same field order as ControlCollectionSetValues, and calls the base last.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTarget.ChangeField((Row as PARTMENU).FIELD_Target, Row);
            fieldControlName.ChangeField((Row as PARTMENU).FIELD_Name, Row);
            fieldControlCaption.ChangeField((Row as PARTMENU).FIELD_Caption, Row);
            fieldControlToolTip.ChangeField((Row as PARTMENU).FIELD_ToolTip, Row);
            fieldControlIsMenuItem.ChangeField((Row as PARTMENU).FIELD_IsMenuItem, Row);
            fieldControlIsToolBarButton.ChangeField((Row as PARTMENU).FIELD_IsToolBarButton, Row);
            fieldControlHotKey.ChangeField((Row as PARTMENU).FIELD_HotKey, Row);
            fieldControlAssemblyName.ChangeField((Row as PARTMENU).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as PARTMENU).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as PARTMENU).FIELD_ClassConfig, Row);
            fieldControlCode.ChangeField((Row as PARTMENU).FIELD_Code, Row);
            base.ControlCollectionChangeValues (Row);
        }
        #endregion SetValues and ReadValues

        #region Init Controls
        /// <summary>
        /// Binds every control to the current Row in five steps: read two tooltip texts from this
        /// type's resources, clear XmlValue, set ParentControl, call ControlInit with the field's
        /// AllowDBNull and Caption, then hook the events. After that each control is registered in
        /// FieldControls and subscribed to the document control when one exists. Row must already
        /// be a PARTMENU here.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURowControl));
            string Caption = string.Empty;
            string ToolTip = string.Empty;
            string EditToolTip = string.Empty;
            // Resource keys are built as control name plus suffix, for example
            // "fieldControlTarget.FieldCaptionToolTip". ResourceManager.GetString returns null for
            // a missing key, and that null is passed on to ControlInit as is.
            ToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
            fieldControlTarget.XmlValue = "";
            fieldControlTarget.ParentControl = this;
            fieldControlTarget.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_Target, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_Target.AllowDBNull, (Row as PARTMENU).FIELD_Target.Caption, toolTip1 , ToolTip, EditToolTip);
			// Data changes and validation errors from every control go to the same two handlers,
			// ctl_OnDataChanged and fieldControl_OnSetError.
			fieldControlTarget.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Registers the control under the field's Name. doControlCollectionClear finds the
			// controls to detach and dispose through this map.
			FieldControls.Add((Row as PARTMENU).FIELD_Target.Name, fieldControlTarget);
            // Subscription to the document control happens only when documentControl_ is set.
            // Without one, the fields are edited without it.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTarget, (Row as PARTMENU).FIELD_Target);
            ToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_Name, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_Name.AllowDBNull, (Row as PARTMENU).FIELD_Name.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_Name.Name, fieldControlName);
            // Same sequence as for Target, applied to the Name field; each later block repeats it
            // for one more field.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, (Row as PARTMENU).FIELD_Name);
            ToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
            fieldControlCaption.XmlValue = "";
            fieldControlCaption.ParentControl = this;
            fieldControlCaption.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_Caption, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_Caption.AllowDBNull, (Row as PARTMENU).FIELD_Caption.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_Caption.Name, fieldControlCaption);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCaption, (Row as PARTMENU).FIELD_Caption);
            ToolTip = resources.GetString("fieldControlToolTip.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlToolTip.FieldEditToolTip");
            fieldControlToolTip.XmlValue = "";
            fieldControlToolTip.ParentControl = this;
            fieldControlToolTip.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_ToolTip, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_ToolTip.AllowDBNull, (Row as PARTMENU).FIELD_ToolTip.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlToolTip.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlToolTip.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_ToolTip.Name, fieldControlToolTip);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlToolTip, (Row as PARTMENU).FIELD_ToolTip);
            ToolTip = resources.GetString("fieldControlIsMenuItem.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlIsMenuItem.FieldEditToolTip");
            fieldControlIsMenuItem.XmlValue = "";
            fieldControlIsMenuItem.ParentControl = this;
            fieldControlIsMenuItem.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_IsMenuItem, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_IsMenuItem.AllowDBNull, (Row as PARTMENU).FIELD_IsMenuItem.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlIsMenuItem.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsMenuItem.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_IsMenuItem.Name, fieldControlIsMenuItem);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsMenuItem, (Row as PARTMENU).FIELD_IsMenuItem);
            ToolTip = resources.GetString("fieldControlIsToolBarButton.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlIsToolBarButton.FieldEditToolTip");
            fieldControlIsToolBarButton.XmlValue = "";
            fieldControlIsToolBarButton.ParentControl = this;
            fieldControlIsToolBarButton.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_IsToolBarButton, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_IsToolBarButton.AllowDBNull, (Row as PARTMENU).FIELD_IsToolBarButton.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlIsToolBarButton.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsToolBarButton.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_IsToolBarButton.Name, fieldControlIsToolBarButton);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsToolBarButton, (Row as PARTMENU).FIELD_IsToolBarButton);
            ToolTip = resources.GetString("fieldControlHotKey.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlHotKey.FieldEditToolTip");
            fieldControlHotKey.XmlValue = "";
            fieldControlHotKey.ParentControl = this;
            fieldControlHotKey.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_HotKey, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_HotKey.AllowDBNull, (Row as PARTMENU).FIELD_HotKey.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlHotKey.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlHotKey.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_HotKey.Name, fieldControlHotKey);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHotKey, (Row as PARTMENU).FIELD_HotKey);
            ToolTip = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
            fieldControlAssemblyName.XmlValue = "";
            fieldControlAssemblyName.ParentControl = this;
            fieldControlAssemblyName.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_AssemblyName, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_AssemblyName.AllowDBNull, (Row as PARTMENU).FIELD_AssemblyName.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlAssemblyName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_AssemblyName.Name, fieldControlAssemblyName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, (Row as PARTMENU).FIELD_AssemblyName);
            ToolTip = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
            fieldControlClassName.XmlValue = "";
            fieldControlClassName.ParentControl = this;
            fieldControlClassName.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_ClassName, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_ClassName.AllowDBNull, (Row as PARTMENU).FIELD_ClassName.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlClassName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_ClassName.Name, fieldControlClassName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassName, (Row as PARTMENU).FIELD_ClassName);
            ToolTip = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
            fieldControlClassConfig.XmlValue = "";
            fieldControlClassConfig.ParentControl = this;
            fieldControlClassConfig.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_ClassConfig, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_ClassConfig.AllowDBNull, (Row as PARTMENU).FIELD_ClassConfig.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlClassConfig.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_ClassConfig.Name, fieldControlClassConfig);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassConfig, (Row as PARTMENU).FIELD_ClassConfig);
            ToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            EditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
            fieldControlCode.XmlValue = "";
            fieldControlCode.ParentControl = this;
            fieldControlCode.ControlInit(GUIManager, Row, (Row as PARTMENU).FIELD_Code, ReadOnly, Manager, 
                				(Row as PARTMENU).FIELD_Code.AllowDBNull, (Row as PARTMENU).FIELD_Code.Caption, toolTip1 , ToolTip, EditToolTip);
			fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as PARTMENU).FIELD_Code.Name, fieldControlCode);
            // Code is the last field wired, matching its position in the other per-field methods.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, (Row as PARTMENU).FIELD_Code);

            // The base step runs after all eleven controls are bound and registered.
            base.ControlCollectionInit ();
        }

        #endregion Init Controls

        /// <summary>
        /// Tears down whatever is in FieldControls rather than the named fields. Each control loses
        /// its OnDataChanged handler, is removed from the panel and disposed, and then the map is
        /// emptied. Any exception makes the method return false. In that case the controls handled
        /// before the failure are already disposed, and the map is left uncleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool retValue = true;
                try
                {
                    foreach (System.Collections.DictionaryEntry entry in FieldControls)
                    {
                        // The cast requires every map value to derive from FieldControlBase; any
                        // other value throws and ends the loop through the catch.
                        BELLERIA.GUI.Win.Fields.FieldControlBase field = ((BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value);

                        // A newly created delegate with the same target and method compares equal
                        // to the one added in ControlCollectionInit, so this removes that
                        // subscription.
                        field.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                        OBJECTTYPERowPanelMain.Controls.Remove(field);
                        field.Dispose();
                    }

                    FieldControls.Clear();
                }
                catch
                { retValue = false; }

            return retValue;
        }

        /// <summary>
        /// Validates with short-circuit evaluation: once one control fails, the rest are not asked.
        /// For example, if Caption fails, ToolTip through Code are skipped and the result is false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool ret = true;
            ret = ret && fieldControlTarget.ValidateFieldValue();
            ret = ret && fieldControlName.ValidateFieldValue();
            ret = ret && fieldControlCaption.ValidateFieldValue();
            ret = ret && fieldControlToolTip.ValidateFieldValue();
            ret = ret && fieldControlIsMenuItem.ValidateFieldValue();
            ret = ret && fieldControlIsToolBarButton.ValidateFieldValue();
            ret = ret && fieldControlHotKey.ValidateFieldValue();
            ret = ret && fieldControlAssemblyName.ValidateFieldValue();
            ret = ret && fieldControlClassName.ValidateFieldValue();
            ret = ret && fieldControlClassConfig.ValidateFieldValue();
            ret = ret && fieldControlCode.ValidateFieldValue();

            // Runs whether validation passed or failed, before the result is returned.
            AfterControlCollectionValidate();

            return ret;
        }
   
        /// <summary>
        /// Handles the panel's Enter event by raising an item-select notification that names this
        /// row control as the active IRowControl item. It does nothing in design mode.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Exposes the inner panel to the base class as the main panel.
        /// </summary>
        protected override Panel PanelMain => OBJECTTYPERowPanelMain;

        /// <summary>
        /// Runs the base localization first, then loads this type's resources once for the row's
        /// summary template and all eleven controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURowControl));
            // The summary template is set only when a row is bound. Without a row, only the
            // controls are localized.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each control is localized only if it exists. It gets the shared resource set first,
            // so its Localize call can read its own texts from it.
            if (fieldControlTarget != null) 
            {
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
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
            if (fieldControlToolTip != null) 
            {
                fieldControlToolTip.InterfaceResourceSet = resources;
                fieldControlToolTip.Localize(localizeParameters);
            }
            if (fieldControlIsMenuItem != null) 
            {
                fieldControlIsMenuItem.InterfaceResourceSet = resources;
                fieldControlIsMenuItem.Localize(localizeParameters);
            }
            if (fieldControlIsToolBarButton != null) 
            {
                fieldControlIsToolBarButton.InterfaceResourceSet = resources;
                fieldControlIsToolBarButton.Localize(localizeParameters);
            }
            if (fieldControlHotKey != null) 
            {
                fieldControlHotKey.InterfaceResourceSet = resources;
                fieldControlHotKey.Localize(localizeParameters);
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
            if (fieldControlCode != null) 
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose. The base Dispose runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            // Init panelMain
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // fieldControlTarget
            // 
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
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
            // fieldControlName
            // 
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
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
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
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
            // fieldControlToolTip
            // 
            this.fieldControlToolTip = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlToolTip.AllowNull = true;
            this.fieldControlToolTip.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
            this.fieldControlToolTip.IsFieldReadOnly = false;
            this.fieldControlToolTip.Location = new System.Drawing.Point(20, 170);
            this.fieldControlToolTip.Name = "fieldControlToolTip";
            this.fieldControlToolTip.Row = null;
            this.fieldControlToolTip.Size = new System.Drawing.Size(450, 50);
            this.fieldControlToolTip.TabIndex = 1;
            this.fieldControlToolTip.Value = null;
            // 
            // fieldControlIsMenuItem
            // 
            this.fieldControlIsMenuItem = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsMenuItem.AllowNull = true;
            this.fieldControlIsMenuItem.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
            this.fieldControlIsMenuItem.IsFieldReadOnly = false;
            this.fieldControlIsMenuItem.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsMenuItem.Name = "fieldControlIsMenuItem";
            this.fieldControlIsMenuItem.Row = null;
            this.fieldControlIsMenuItem.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMenuItem.TabIndex = 1;
            this.fieldControlIsMenuItem.Value = null;
            // 
            // fieldControlIsToolBarButton
            // 
            this.fieldControlIsToolBarButton = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsToolBarButton.AllowNull = true;
            this.fieldControlIsToolBarButton.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
            this.fieldControlIsToolBarButton.IsFieldReadOnly = false;
            this.fieldControlIsToolBarButton.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsToolBarButton.Name = "fieldControlIsToolBarButton";
            this.fieldControlIsToolBarButton.Row = null;
            this.fieldControlIsToolBarButton.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsToolBarButton.TabIndex = 1;
            this.fieldControlIsToolBarButton.Value = null;
            // 
            // fieldControlHotKey
            // 
            this.fieldControlHotKey = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlHotKey.AllowNull = true;
            this.fieldControlHotKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
            this.fieldControlHotKey.IsFieldReadOnly = false;
            this.fieldControlHotKey.Location = new System.Drawing.Point(20, 320);
            this.fieldControlHotKey.Name = "fieldControlHotKey";
            this.fieldControlHotKey.Row = null;
            this.fieldControlHotKey.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHotKey.TabIndex = 1;
            this.fieldControlHotKey.Value = null;
            // 
            // fieldControlAssemblyName
            // 
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlAssemblyName.AllowNull = true;
            this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            this.fieldControlAssemblyName.IsFieldReadOnly = false;
            this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 370);
            this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
            this.fieldControlAssemblyName.Row = null;
            this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAssemblyName.TabIndex = 1;
            this.fieldControlAssemblyName.Value = null;
            // 
            // fieldControlClassName
            // 
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName.AllowNull = true;
            this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
            this.fieldControlClassName.IsFieldReadOnly = false;
            this.fieldControlClassName.Location = new System.Drawing.Point(20, 420);
            this.fieldControlClassName.Name = "fieldControlClassName";
            this.fieldControlClassName.Row = null;
            this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassName.TabIndex = 1;
            this.fieldControlClassName.Value = null;
            // 
            // fieldControlClassConfig
            // 
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlClassConfig.AllowNull = true;
            this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCz0YPRgNCw0YbQuNGPINC60LvQsNGB0YHQsA==");
            this.fieldControlClassConfig.IsFieldReadOnly = false;
            this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 470);
            this.fieldControlClassConfig.Name = "fieldControlClassConfig";
            this.fieldControlClassConfig.Row = null;
            this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassConfig.TabIndex = 1;
            this.fieldControlClassConfig.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(490, 20);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            //
            // PanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlToolTip);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsMenuItem);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsToolBarButton);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlHotKey);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCode);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // PARTMENURowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "PARTMENURowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion Designer

        #region  Custom Init Controls
        /// <summary>
        /// Empty override: this row control adds nothing at this point. All the _CustomCode
        /// overrides below are likewise empty.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        #endregion

        #region  Custom CASE
        /// <summary>
        /// Leaves args untouched, so this control never cancels a close on its own.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty, so nothing extra happens at this step after validation.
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
        /// Empty, like the other hooks, so editing proceeds with the base behaviour only.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
	}
}
