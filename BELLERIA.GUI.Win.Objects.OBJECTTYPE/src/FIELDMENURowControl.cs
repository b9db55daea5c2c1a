/*
 * Edits one FIELDMENU record through a panel of ten field editors, one per record field: string
 * editors, two enum editors and two memo editors. Init builds a LayoutHelper from the row, or from
 * the parent collection when there is no row, and only then calls base.Init. The overrides below
 * supply the per-field work. ControlCollectionInit binds each editor to its model field and
 * registers it in FieldControls. ControlCollectionSetValues and ControlCollectionChangeValues copy
 * values between the row and the editors, ControlCollectionValidate checks them in a fixed order,
 * and doControlCollectionClear tears them down by walking FieldControls. Every method that reads
 * Row assumes it is a FIELDMENU.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// GUI объект строки FIELDMENU
    /// </summary>
	public class FIELDMENURowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region ' Conctructor, ControlCollection methods '

        /// <summary>
        /// Hosts all ten editors, and PanelMain exposes it to the base. At the designer size of 734
        /// by 320, the editors sit 50 pixels apart from y 20 to y 470, so the last one ends at 520.
        /// AutoScroll then lets the user reach the lower 200 pixels.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		
		/// <summary>
		/// These editor fields are public, and GetFieldControl maps field names onto them. Each
		/// stays null until InitializeComponent creates it, which is why doLocalize checks every
		/// one for null.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlToolTip;
		/// <summary>
		/// The two flag fields use FieldControlEnum rather than the string editor, but they are
		/// bound, filled and validated exactly like the string fields.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMenuItem;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsToolBarButton;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlHotKey;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
		/// <summary>
		/// ClassConfig and Code use FieldControlMemo. Like the other editors, they get a 450 by 50
		/// area in InitializeComponent.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlCode;
				
		#region ' FIELDMENURowControl() '
		
		/// <summary>
		/// The designer needs a parameterless constructor. It passes a null manager, so the
		/// constructor below skips localization.
		/// </summary>
		public FIELDMENURowControl() : this(null)
		{
		}
		#endregion ' FIELDMENURowControl() '
        /// <summary>
        /// Starts as an empty string and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
        /// <summary>
        /// Designer component container. The Dispose override disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#region ' FIELDMENURowControl(...) '
		
		/// <summary>
		/// The base constructor runs first, so GUIObjectManager already holds the manager when
		/// InitializeComponent passes it to each editor.
		/// </summary>
		public FIELDMENURowControl(IGUIObjectManager manager) : base(manager)
		{
			// InitializeComponent must run before Localize. doLocalize skips editors that are
			// still null, so calling it earlier would localize none of them.
			InitializeComponent();
			// Labels are localized only at run time with a real manager, using the application's
			// current culture. In the designer, or with a null manager, the captions set in
			// InitializeComponent stay as they are.
			if (!DesignMode && manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}

        #endregion ' FIELDMENURowControl(...) '

        #region ' Init(...) '

        /// <summary>
        /// Picks where the layout comes from, then calls base.Init with all arguments unchanged. A
        /// second call builds a fresh LayoutHelper and replaces the previous one.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {

            if (rowToEdit == null)
            {
                // With no row to edit, the language and layout path come from the parent
                // collection's document, so parentRowCollection must not be null here. The
                // "FIELDMENU" key gives every record of this type the same layout file.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDMENU", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // An existing row supplies its own language and session layout path, so the layout
                // follows the row rather than the parent document.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDMENU", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }


            // layoutHelper_ must be assigned before base.Init, because propertiesFileName and
            // propertiesFullFileName read it and throw NullReferenceException while it is still
            // null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        #endregion ' Init(...) '
        /// <summary>
        /// Overwrites prop_extra_prefix with the argument, so repeated calls keep only the last
        /// value, and a null argument is stored as null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }


        /// <summary>
        /// Both settings-file properties read layoutHelper_, and every Init call replaces it. The
        /// names they return therefore follow the most recent Init, for example when the row's
        /// language changes between calls.
        /// </summary>
        protected override string propertiesFileName
        {
            //  получить имя файла свойств
            get
            {
                // This is valid only after Init has created layoutHelper_. Reading it earlier
                // throws NullReferenceException.
                return layoutHelper_.GetSettingsFileName();
            }
        }


        /// <summary>
        /// Returns the LayoutHelper's FileName, while propertiesFileName asks the same helper for
        /// GetSettingsFileName. Both describe the one settings file that Init chose.
        /// </summary>
        protected override string propertiesFullFileName
        {
            //  получить полное имя файла свойств
            get
            {
                // This is the full path of the same settings file. Like the property above, it
                // depends on Init having run.
                return layoutHelper_.FileName;
            }
        }


        /// <summary>
        /// Adding a field to FIELDMENU means adding an editor field, an InitializeComponent block,
        /// and a matching line here, in ControlCollectionChangeValues, ControlCollectionInit,
        /// GetFieldControl, ControlCollectionValidate and doLocalize. Missing any one leaves that
        /// field unshown, unsaved, unregistered, unreachable by name, unchecked or unlocalized.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be a FIELDMENU. The "as" cast yields null for any other type, and the
            // property access then throws NullReferenceException. Each control also receives the
            // document mode and struct name, so it can render for the current document type.
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name;
            // Mode and struct name are copied from this control on every call. An editor therefore
            // picks up a change of document type the next time values are set, not at the moment
            // of the change.
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            fieldControlToolTip.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip;
            fieldControlToolTip.DocumentTypeMode = DocumentTypeMode;
            fieldControlToolTip.DocumentStructName = DocumentStructName;
            fieldControlIsMenuItem.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem;
            fieldControlIsMenuItem.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMenuItem.DocumentStructName = DocumentStructName;
            fieldControlIsToolBarButton.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton;
            fieldControlIsToolBarButton.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsToolBarButton.DocumentStructName = DocumentStructName;
            fieldControlHotKey.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey;
            fieldControlHotKey.DocumentTypeMode = DocumentTypeMode;
            fieldControlHotKey.DocumentStructName = DocumentStructName;
            fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;

            // The base runs only after all ten controls hold the row's values, so any shared logic
            // it performs sees filled controls.
            base.ControlCollectionSetValues(Row);
        }



        /// <summary>
        /// Resolves an editor by plain field name. For example, "HotKey" returns
        /// fieldControlHotKey, while "hotkey" or "FIELD_HotKey" match no case and give null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ctrl = null;
            // The keys match the FIELDMENU field names case-sensitively. An unknown name returns
            // null, so callers must check the result.
            switch (fieldName)
            {
                case "Name":
                    ctrl = fieldControlName;
                    break;
                case "Caption":
                    ctrl = fieldControlCaption;
                    break;
                case "ToolTip":
                    ctrl = fieldControlToolTip;
                    break;
                case "IsMenuItem":
                    ctrl = fieldControlIsMenuItem;
                    break;
                case "IsToolBarButton":
                    ctrl = fieldControlIsToolBarButton;
                    break;
                case "HotKey":
                    ctrl = fieldControlHotKey;
                    break;
                case "AssemblyName":
                    ctrl = fieldControlAssemblyName;
                    break;
                case "ClassName":
                    ctrl = fieldControlClassName;
                    break;
                case "ClassConfig":
                    ctrl = fieldControlClassConfig;
                    break;
                case "Code":
                    ctrl = fieldControlCode;
                    break;
            }

            return ctrl;
        }

        /// <summary>
        /// Each editor writes into its own FIELDMENU field, Name first and Code last. Only after
        /// all ten writes does the base call run, so it sees a fully updated row.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // This pushes each control's value back into the matching field of Row. The row must
            // be a FIELDMENU for the same reason as in ControlCollectionSetValues.
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name, Row);
            fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption, Row);
            fieldControlToolTip.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip, Row);
            fieldControlIsMenuItem.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem, Row);
            fieldControlIsToolBarButton.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton, Row);
            fieldControlHotKey.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey, Row);
            fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig, Row);
            fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code, Row);

            // Runs after the row holds every edited value. Any row-level work the base does
            // therefore sees the complete set of changes.
            base.ControlCollectionChangeValues(Row);
        }
        /// <summary>
        /// Row must already be attached, because every step reads a FIELD_ member through the cast.
        /// A null Row throws NullReferenceException at the first ControlInit call, before any
        /// editor is registered.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltips and default texts are read per field from this control's resources under
            // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip". A missing
            // key makes GetString return null.
            System.ComponentModel.ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENURowControl));
            // toolTip and defaultValue are reassigned from resources for every field below. A
            // value, including a null from a missing key, never carries over from one field to the
            // next.
            string caption = (string)string.Empty,
                   toolTip = (string)string.Empty,
                   defaultValue = (string)string.Empty;

            // The FieldCaptionToolTip key fills toolTip and the FieldEditToolTip key fills
            // defaultValue. ControlInit receives them in that order as its last two arguments, so
            // swapping these lines swaps the two texts.
            toolTip = (string)resources_.GetString("fieldControlName.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlName.FieldEditToolTip");
            // XmlValue is reset to an empty string on every initialization, before ControlInit
            // sees the editor.
            fieldControlName.XmlValue = @"";
            // ParentControl points back to this row control before ControlInit runs, so the editor
            // already knows its owner during its own setup.
            fieldControlName.ParentControl = this;
            // ControlInit takes the row's field, its nullability and its caption, so the model,
            // not the designer values, decides AllowNull and the label. It also receives the
            // shared toolTip1 component.
            fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name.Caption, toolTip1, toolTip, defaultValue);
            // The change and error handlers are attached once per initialization.
            // doControlCollectionClear detaches only OnDataChanged before it disposes the control.
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            // All ten editors share fieldControl_OnSetError, so one handler receives error
            // notifications from every field.
            fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// Registration is keyed by the model field's Name. doControlCollectionClear later
			// walks this collection to detach and dispose the controls.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name.Name, fieldControlName);
            // Subscription happens only when the control is hosted in a document control. That
            // control must implement IObjectUISubscriber, or the cast throws InvalidCastException.
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Name);
            // The same seven steps repeat for each remaining field in declaration order.
            // Registration in FieldControls and subscription with the document control therefore
            // happen in that same order, ending with Code.
            toolTip = (string)resources_.GetString("fieldControlCaption.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlCaption.FieldEditToolTip");
            fieldControlCaption.XmlValue = @"";
            fieldControlCaption.ParentControl = this;
            fieldControlCaption.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption.Caption, toolTip1, toolTip, defaultValue);
            fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// Each pass adds the same ten keys and attaches both handlers again.
			// doControlCollectionClear must empty FieldControls before ControlCollectionInit runs
			// a second time.
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption.Name, fieldControlCaption);
            // documentControl_ is checked separately for each field. A row control without a host
            // still gets its editors initialized, its handlers attached and its registrations
            // made; only the subscription is skipped.
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCaption, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Caption);
            toolTip = (string)resources_.GetString("fieldControlToolTip.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlToolTip.FieldEditToolTip");
            fieldControlToolTip.XmlValue = @"";
            fieldControlToolTip.ParentControl = this;
            fieldControlToolTip.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip.Caption, toolTip1, toolTip, defaultValue);
            fieldControlToolTip.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlToolTip.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip.Name, fieldControlToolTip);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlToolTip, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ToolTip);
            toolTip = (string)resources_.GetString("fieldControlIsMenuItem.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlIsMenuItem.FieldEditToolTip");
            fieldControlIsMenuItem.XmlValue = @"";
            fieldControlIsMenuItem.ParentControl = this;
            // The enum editor for IsMenuItem takes the same ControlInit arguments as the string
            // editors, including the model's AllowDBNull and Caption.
            fieldControlIsMenuItem.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem.Caption, toolTip1, toolTip, defaultValue);
            fieldControlIsMenuItem.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsMenuItem.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem.Name, fieldControlIsMenuItem);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsMenuItem, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsMenuItem);
            toolTip = (string)resources_.GetString("fieldControlIsToolBarButton.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlIsToolBarButton.FieldEditToolTip");
            fieldControlIsToolBarButton.XmlValue = @"";
            fieldControlIsToolBarButton.ParentControl = this;
            fieldControlIsToolBarButton.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton.Caption, toolTip1, toolTip, defaultValue);
            fieldControlIsToolBarButton.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsToolBarButton.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton.Name, fieldControlIsToolBarButton);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsToolBarButton, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_IsToolBarButton);
            toolTip = (string)resources_.GetString("fieldControlHotKey.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlHotKey.FieldEditToolTip");
            fieldControlHotKey.XmlValue = @"";
            fieldControlHotKey.ParentControl = this;
            fieldControlHotKey.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey.Caption, toolTip1, toolTip, defaultValue);
            fieldControlHotKey.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlHotKey.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey.Name, fieldControlHotKey);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlHotKey, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_HotKey);
            toolTip = (string)resources_.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlAssemblyName.FieldEditToolTip");
            fieldControlAssemblyName.XmlValue = @"";
            fieldControlAssemblyName.ParentControl = this;
            fieldControlAssemblyName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName.Caption, toolTip1, toolTip, defaultValue);
            fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName.Name, fieldControlAssemblyName);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_AssemblyName);
            toolTip = (string)resources_.GetString("fieldControlClassName.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlClassName.FieldEditToolTip");
            fieldControlClassName.XmlValue = @"";
            fieldControlClassName.ParentControl = this;
            fieldControlClassName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName.Caption, toolTip1, toolTip, defaultValue);
            fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName.Name, fieldControlClassName);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassName);
            toolTip = (string)resources_.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlClassConfig.FieldEditToolTip");
            fieldControlClassConfig.XmlValue = @"";
            fieldControlClassConfig.ParentControl = this;
            // ClassConfig is a memo editor, yet its tooltip keys, handlers, registration and
            // subscription follow exactly the pattern of the string fields.
            fieldControlClassConfig.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig.Caption, toolTip1, toolTip, defaultValue);
            fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig.Name, fieldControlClassConfig);
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_ClassConfig);
            toolTip = (string)resources_.GetString("fieldControlCode.FieldCaptionToolTip");
            defaultValue = (string)resources_.GetString("fieldControlCode.FieldEditToolTip");
            fieldControlCode.XmlValue = @"";
            fieldControlCode.ParentControl = this;
            fieldControlCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code.AllowDBNull, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code.Caption, toolTip1, toolTip, defaultValue);
            fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code.Name, fieldControlCode);
            // Code is the last field set up, so it is also the last entry added to FieldControls
            // and the last subscription made with the document control.
            if(documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENU).FIELD_Code);
            // The base is called last, after all ten controls are set up and registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

		/// <summary>
		/// Walks FieldControls, unhooks and disposes each editor, then empties the collection. It
		/// returns true only if every step completed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Any exception during cleanup is swallowed and reported as false. In that case
			// FieldControls.Clear is skipped, and entries after the failing one stay registered.
			bool retVal = true;
			try
			{
				// The collection is not changed inside the loop and is emptied only by Clear
				// afterwards, so the enumeration runs over a stable set.
				foreach(System.Collections.DictionaryEntry de in this.FieldControls)
				{
                    // Every registered value must derive from FieldControlBase. Any other type
                    // throws InvalidCastException, which the catch turns into a false result.
                    FieldControlBase ctl = (FieldControlBase)de.Value;
                    // Removing with a newly created delegate works because delegate removal
                    // compares the target and method, not the delegate instance.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// The control is removed from the panel before Dispose, so the panel never
					// holds a disposed child.
					this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Reached only if no editor threw. A true return therefore always means
				// FieldControls is now empty.
				this.FieldControls.Clear();
			}
			catch
			{
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Returns true only when all ten editors accept their values, and
		/// AfterControlCollectionValidate runs afterwards in every case.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Starts at true, so the first && evaluates fieldControlName. For example, if Caption
			// fails, ret becomes false, ToolTip through Code are skipped, and the method returns
			// false.
			bool ret = true;
			// The && chain stops at the first field that fails, so later fields are not validated
			// on that pass. The order here is the order in which errors surface.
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

            // This runs whether validation passed or not, and it does not change the returned
            // result.
            AfterControlCollectionValidate();

			return ret;
		}
		#endregion ' ControlCollection methods '


		#region ' Event Handlers '
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent. It fires when focus moves into
		/// any editor from outside the panel, not on every move between editors inside it.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
            // The guard stops the select event from being raised while the control is hosted in
            // the designer.
            if (this.DesignMode) return;
			// Entering the panel announces this row control as the active item, so its owner can
			// track selection.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion ' Event Handlers '

		/// <summary>
		/// Gives the base access to the hosting panel. It returns null until InitializeComponent
		/// has created the panel.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain { get { return OBJECTTYPERowPanelMain; } }

		/// <summary>
		/// Base localization runs first. Then the row's summary template and each editor are
		/// updated from this type's resources, so editor texts are applied after the base's.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			// Resources are looked up by the FIELDMENURowControl type itself, so a derived control
			// still reads this class's resource set here.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURowControl));
			// The row's summary text comes from the "SummaryTemplate" resource. It is set only
			// when a row is attached.
			if(Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Fields that are still null are skipped. Each control gets this control's resource
			// set before localizing, so it looks up its own keys from here.
			if(this.fieldControlName != null) {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
			// Editors are localized in declaration order. A null editor is skipped without
			// affecting the ones after it.
			if(this.fieldControlCaption != null) {
                fieldControlCaption.InterfaceResourceSet = resources;
                fieldControlCaption.Localize(localizeParameters);
            }
			if(this.fieldControlToolTip != null) {
                fieldControlToolTip.InterfaceResourceSet = resources;
                fieldControlToolTip.Localize(localizeParameters);
            }
			if(this.fieldControlIsMenuItem != null) {
                fieldControlIsMenuItem.InterfaceResourceSet = resources;
                fieldControlIsMenuItem.Localize(localizeParameters);
            }
			if(this.fieldControlIsToolBarButton != null) {
                fieldControlIsToolBarButton.InterfaceResourceSet = resources;
                fieldControlIsToolBarButton.Localize(localizeParameters);
            }
			if(this.fieldControlHotKey != null) {
                fieldControlHotKey.InterfaceResourceSet = resources;
                fieldControlHotKey.Localize(localizeParameters);
            }
			if(this.fieldControlAssemblyName != null) {
                fieldControlAssemblyName.InterfaceResourceSet = resources;
                fieldControlAssemblyName.Localize(localizeParameters);
            }
			if(this.fieldControlClassName != null) {
                fieldControlClassName.InterfaceResourceSet = resources;
                fieldControlClassName.Localize(localizeParameters);
            }
			if(this.fieldControlClassConfig != null) {
                fieldControlClassConfig.InterfaceResourceSet = resources;
                fieldControlClassConfig.Localize(localizeParameters);
            }
			if(this.fieldControlCode != null) {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
		}

		#region ' InitializeComponent() '
		/// <summary>
		/// Follows the standard disposing pattern: components is released only when disposing is
		/// true, meaning an explicit Dispose call rather than a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The field controls are disposed
			// through doControlCollectionClear.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// base.Dispose runs even when components is null, so the base's own cleanup always
			// happens.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The field controls are built with this.GUIObjectManager, which the base constructor set
		/// before this method runs. Captions here are design-time defaults that ControlInit and
		/// Localize replace at run time.
		/// </summary>
		private void InitializeComponent()
		{
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName                = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption             = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlToolTip             = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsMenuItem          = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsToolBarButton     = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlHotKey              = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlAssemblyName        = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName           = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig         = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlCode                = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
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
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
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
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlToolTip
            // 
            this.fieldControlToolTip.AllowNull = true;
            this.fieldControlToolTip.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
            this.fieldControlToolTip.IsFieldReadOnly = false;
            this.fieldControlToolTip.Location = new System.Drawing.Point(20, 120);
            this.fieldControlToolTip.Name = "fieldControlToolTip";
            this.fieldControlToolTip.Row = null;
            this.fieldControlToolTip.Size = new System.Drawing.Size(450, 50);
            this.fieldControlToolTip.TabIndex = 1;
            this.fieldControlToolTip.Value = null;
            // 
            // fieldControlIsMenuItem
            // 
            this.fieldControlIsMenuItem.AllowNull = true;
            this.fieldControlIsMenuItem.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0LzQtdC90Y4=");
            this.fieldControlIsMenuItem.IsFieldReadOnly = false;
            this.fieldControlIsMenuItem.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsMenuItem.Name = "fieldControlIsMenuItem";
            this.fieldControlIsMenuItem.Row = null;
            this.fieldControlIsMenuItem.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMenuItem.TabIndex = 1;
            this.fieldControlIsMenuItem.Value = null;
            // 
            // fieldControlIsToolBarButton
            // 
            this.fieldControlIsToolBarButton.AllowNull = true;
            this.fieldControlIsToolBarButton.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
            this.fieldControlIsToolBarButton.IsFieldReadOnly = false;
            this.fieldControlIsToolBarButton.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsToolBarButton.Name = "fieldControlIsToolBarButton";
            this.fieldControlIsToolBarButton.Row = null;
            this.fieldControlIsToolBarButton.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsToolBarButton.TabIndex = 1;
            this.fieldControlIsToolBarButton.Value = null;
            // 
            // fieldControlHotKey
            // 
            this.fieldControlHotKey.AllowNull = true;
            this.fieldControlHotKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
            this.fieldControlHotKey.IsFieldReadOnly = false;
            this.fieldControlHotKey.Location = new System.Drawing.Point(20, 270);
            this.fieldControlHotKey.Name = "fieldControlHotKey";
            this.fieldControlHotKey.Row = null;
            this.fieldControlHotKey.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHotKey.TabIndex = 1;
            this.fieldControlHotKey.Value = null;
            // 
            // fieldControlAssemblyName
            // 
            this.fieldControlAssemblyName.AllowNull = true;
            this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            this.fieldControlAssemblyName.IsFieldReadOnly = false;
            this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 320);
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
            this.fieldControlClassName.Location = new System.Drawing.Point(20, 370);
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
            this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 420);
            this.fieldControlClassConfig.Name = "fieldControlClassConfig";
            this.fieldControlClassConfig.Row = null;
            this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassConfig.TabIndex = 1;
            this.fieldControlClassConfig.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 470);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // FIELDMENURowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELDMENURowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		
		}
		#endregion ' InitializeComponent() '

        /// <summary>
        /// These empty overrides are extension hooks that the base calls at fixed points, such as
        /// after init, before close, and around edit and delete. Code placed in them runs for this
        /// record type only.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// args is a CancelEventArgs, so code here can set args.Cancel to true to ask for the close
        /// to be stopped. The body is empty, so nothing is cancelled now.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }

        /// <summary>
        /// Has no return value, so code placed here cannot change the result that
        /// ControlCollectionValidate returns.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }

        /// <summary>
        /// Empty, so the form design step adds nothing for this record type beyond what the base
        /// does.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {

        }

        /// <summary>
        /// Runs after buttons are set. Code here could adjust button state for FIELDMENU rows only.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {

        }

        /// <summary>
        /// Empty, so deleting a FIELDMENU row triggers no extra work in this class.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {

        }

        /// <summary>
        /// Pairs with BeforeEdit_CustomCode. Both are empty, so editing relies entirely on the base
        /// behaviour.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {

        }

        /// <summary>
        /// Empty, so a change of selection has no FIELDMENU-specific effect beyond panelMain_Enter
        /// raising the item-select event.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {

        }

        /// <summary>
        /// Runs before editing begins. Code here would run ahead of any field change for this
        /// record type.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {

        }
    }
}
