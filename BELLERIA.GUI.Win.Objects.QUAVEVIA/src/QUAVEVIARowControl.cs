/*
 * Edits one QUAVEVIA row by pairing each of its twenty-two business fields with a field control on
 * QUAVEVIARowPanelMain that InitializeComponent creates. Init builds a layout helper from the
 * language and layout path of the row, or of the parent document when there is no row, before the
 * base class takes over, and both properties file names come from that helper.
 * ControlCollectionInit wires and registers each control. The set and change methods point the
 * controls at a row's fields, validation checks them in a fixed order, and the clear method
 * disposes them. The same field list recurs in all of these and in GetFieldControl and doLocalize,
 * so the lists must change together.
 */
using System;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Представляет элемент управления для элемента коллекции строк
	/// </summary>
    public partial class QUAVEVIARowControl: PieceRowControlBase, IRowControl
	{
        /// <summary>
        /// The parameterless form passes a null manager, so the constructor skips localization.
        /// </summary>
        public QUAVEVIARowControl() : this(null)
		{
		}

        /// <summary>
        /// Starts as an empty string rather than null. setPropertiesPrefix is the only code here
        /// that writes it, and it can be set to null that way.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// The base constructor runs with the same manager before InitializeComponent, so base
        /// state exists before the child controls do. InitializeComponent then creates the field
        /// controls, the panel and toolTip1 that the later methods use.
        /// </summary>
        public QUAVEVIARowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
			:base(manager)
		{
			//
			//Требуется для поддержки конструктора QUAVEVIARowControl
			//
			InitializeComponent();
            // Localization needs a manager. A null manager, as in the parameterless constructor,
            // leaves captions as InitializeComponent set them.
            if ((!DesignMode) && (manager != null))
            {
                // The control is localized to the application's current culture immediately,
                // before any row is bound.
                Localize(new BELLERIA.GUI.Win.LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ));
            }
		}

        //**************************************************
        public override void Init( IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly ) 
        {
            // When there is no row yet, the language and layout path come from the parent
            // collection's document, so parentRowCollection must not be null in that case, or this
            // line throws. Either way the layout is the editor layout for "QUAVEVIA" with an empty
            // third argument.
            if (rowToEdit == null) layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts );
            else layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper( BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts );                       
            // layoutHelper_ is assigned before base.Init so that propertiesFileName and
            // propertiesFullFileName, which both read it, have a helper if base.Init asks for
            // them.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix exactly as given, with no check for null or empty, and a later call
        /// replaces the earlier value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// This reads layoutHelper_ without a null check, so reading it before Init throws
        /// NullReferenceException.
        /// </summary>
        protected override String propertiesFileName
        {
            // Computed on every read by delegating to the current helper. After a second Init the
            // value comes from the new helper, not the one built for the first row.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Like propertiesFileName, this is only valid after Init has created layoutHelper_.
        /// </summary>
        protected override String propertiesFullFileName
        {
            // Reads FileName from the same helper that propertiesFileName uses, so both values
            // come from whichever helper the latest Init built.
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Binds each control to the matching field of Row and passes the document type mode and
        /// structure name on to it. Row is cast with "as": a row that is not an QUAVEVIA becomes
        /// null, and the first member access throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            // Each group of three lines repeats one pattern: cast the row with as, read its FIELD_
            // property, cast that to IField and hand it to the control as FieldValue. The
            // right-hand side is evaluated before the assignment, so a null or wrong-typed Row
            // throws here before any control has changed.
            fieldControlCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Code;                                           
            // DocumentTypeMode and DocumentStructName are read from this control when the call
            // runs. This method does not push later changes of either value to the field controls.
            fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCode.DocumentStructName = this.DocumentStructName;

            fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Name;                                           
            fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlName.DocumentStructName = this.DocumentStructName;

            fieldControlSydeVo.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_SydeVo;                                           
            fieldControlSydeVo.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlSydeVo.DocumentStructName = this.DocumentStructName;

            // The field, the control and the GetFieldControl key keep the underscore and upper
            // case exactly as in FIELD_QUAVEVIA_SE.
            fieldControlQUAVEVIA_SE.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_QUAVEVIA_SE;                                           
            fieldControlQUAVEVIA_SE.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlQUAVEVIA_SE.DocumentStructName = this.DocumentStructName;

            // Assigning FieldValue replaces whatever field the control held before. Unlike
            // ChangeField in ControlCollectionChangeValues, this assignment is not given the row.
            fieldControlDRAVOBEXRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_DRAVOBEXRef;                                           
            fieldControlDRAVOBEXRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDRAVOBEXRef.DocumentStructName = this.DocumentStructName;

            fieldControlCitySelo.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_CitySelo;                                           
            fieldControlCitySelo.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlCitySelo.DocumentStructName = this.DocumentStructName;

            fieldControlStdName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_StdName;                                           
            fieldControlStdName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlStdName.DocumentStructName = this.DocumentStructName;

            fieldControlFullName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_FullName;                                           
            fieldControlFullName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlFullName.DocumentStructName = this.DocumentStructName;

            fieldControlPhones.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Phones;                                           
            fieldControlPhones.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPhones.DocumentStructName = this.DocumentStructName;

            fieldControlPostAddress.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_PostAddress;                                           
            fieldControlPostAddress.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlPostAddress.DocumentStructName = this.DocumentStructName;

            fieldControlNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Note;                                           
            fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlNote.DocumentStructName = this.DocumentStructName;

            fieldControlemail.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_email;                                           
            fieldControlemail.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlemail.DocumentStructName = this.DocumentStructName;

            fieldControlDefaultDistrict.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_DefaultDistrict;                                           
            fieldControlDefaultDistrict.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDefaultDistrict.DocumentStructName = this.DocumentStructName;

            fieldControlMainDRAROLIO.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_MainDRAROLIO;                                           
            fieldControlMainDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlMainDRAROLIO.DocumentStructName = this.DocumentStructName;

            fieldControlParentDRAROLIO.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_ParentDRAROLIO;                                           
            fieldControlParentDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlParentDRAROLIO.DocumentStructName = this.DocumentStructName;

            // IsMainReporter and IsParentReporter are bound exactly like the text fields, so this
            // method makes no distinction by field type.
            fieldControlIsMainReporter.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_IsMainReporter;                                           
            fieldControlIsMainReporter.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsMainReporter.DocumentStructName = this.DocumentStructName;

            fieldControlIsParentReporter.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_IsParentReporter;                                           
            fieldControlIsParentReporter.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsParentReporter.DocumentStructName = this.DocumentStructName;

            fieldControlOrgForm.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgForm;                                           
            fieldControlOrgForm.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOrgForm.DocumentStructName = this.DocumentStructName;

            fieldControlOwnForm.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OwnForm;                                           
            fieldControlOwnForm.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOwnForm.DocumentStructName = this.DocumentStructName;

            fieldControlOrgLeveling.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgLeveling;                                           
            fieldControlOrgLeveling.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOrgLeveling.DocumentStructName = this.DocumentStructName;

            fieldControlOrgOwning.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgOwning;                                           
            fieldControlOrgOwning.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOrgOwning.DocumentStructName = this.DocumentStructName;

            // INN is the last group. A field added after it would also go after INN in
            // GetFieldControl, ControlCollectionChangeValues, ControlCollectionInit,
            // ControlCollectionValidate and doLocalize, which keeps every list in the same order
            // as now.
            fieldControlINN.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_INN;                                           
            fieldControlINN.DocumentTypeMode = this.DocumentTypeMode;
            // After this assignment every control holds the field of this Row together with the
            // same type mode and struct name.
            fieldControlINN.DocumentStructName = this.DocumentStructName;

            // The base step runs only after every control holds its field.
            base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps a field name to its control. The match is exact and case-sensitive, for example
        /// "email", not "Email". An unknown name returns null, so callers must check. These literal
        /// names form a lookup separate from FieldControls, which is keyed by each field's Name, so
        /// a renamed field has to be changed in both places.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // Starts as null and is replaced only by a matching case. The switch has no default
            // branch, so any other name leaves it null.
            BELLERIA.GUI.Win.Fields.IFieldControl res = null;

            // In a C# string switch a null fieldName matches no case and raises no exception, so
            // it also yields null. Example: "INN" returns fieldControlINN, while "inn" or " INN"
            // returns null.
            switch (fieldName)
            {
                // Each key is the control member's name without the fieldControl prefix, for
                // example "Code" for fieldControlCode.
                case "Code": res = fieldControlCode; break;
                case "Name": res = fieldControlName; break;
                case "SydeVo": res = fieldControlSydeVo; break;
                // The key keeps the underscore and upper case exactly as in
                // fieldControlQUAVEVIA_SE.
                case "QUAVEVIA_SE": res = fieldControlQUAVEVIA_SE; break;
                case "DRAVOBEXRef": res = fieldControlDRAVOBEXRef; break;
                case "CitySelo": res = fieldControlCitySelo; break;
                case "StdName": res = fieldControlStdName; break;
                case "FullName": res = fieldControlFullName; break;
                case "Phones": res = fieldControlPhones; break;
                case "PostAddress": res = fieldControlPostAddress; break;
                case "Note": res = fieldControlNote; break;
                case "email": res = fieldControlemail; break;
                case "DefaultDistrict": res = fieldControlDefaultDistrict; break;
                case "MainDRAROLIO": res = fieldControlMainDRAROLIO; break;
                case "ParentDRAROLIO": res = fieldControlParentDRAROLIO; break;
                case "IsMainReporter": res = fieldControlIsMainReporter; break;
                case "IsParentReporter": res = fieldControlIsParentReporter; break;
                case "OrgForm": res = fieldControlOrgForm; break;
                case "OwnForm": res = fieldControlOwnForm; break;
                case "OrgLeveling": res = fieldControlOrgLeveling; break;
                case "OrgOwning": res = fieldControlOrgOwning; break;
                // INN is the last key. A field bound and validated elsewhere but missing from this
                // switch still returns null here.
                case "INN": res = fieldControlINN; break;
            }        

            // The same control instance comes back for a given name on every call, because nothing
            // new is created here.
            return res;
        }

		/// <summary>
		/// Points the existing controls at the fields of another row without recreating them, so
		/// subscriptions and FieldControls entries stay as they are. The same QUAVEVIA precondition
		/// applies as in ControlCollectionSetValues.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// ChangeField receives both the new field and the row itself. Unlike
			// ControlCollectionSetValues, this method does not set DocumentTypeMode or
			// DocumentStructName.
			fieldControlCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Code, Row);
			// The as cast is repeated on every line. A Row that is not a QUAVEVIA makes the first
			// line throw, so in that case no control is switched.
			fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Name, Row);
			fieldControlSydeVo.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_SydeVo, Row);
			fieldControlQUAVEVIA_SE.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_QUAVEVIA_SE, Row);
			fieldControlDRAVOBEXRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_DRAVOBEXRef, Row);
			fieldControlCitySelo.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_CitySelo, Row);
			fieldControlStdName.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_StdName, Row);
			fieldControlFullName.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_FullName, Row);
			fieldControlPhones.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Phones, Row);
			fieldControlPostAddress.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_PostAddress, Row);
			fieldControlNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_Note, Row);
			fieldControlemail.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_email, Row);
			fieldControlDefaultDistrict.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_DefaultDistrict, Row);
			fieldControlMainDRAROLIO.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_MainDRAROLIO, Row);
			fieldControlParentDRAROLIO.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_ParentDRAROLIO, Row);
			fieldControlIsMainReporter.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_IsMainReporter, Row);
			fieldControlIsParentReporter.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_IsParentReporter, Row);
			fieldControlOrgForm.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgForm, Row);
			fieldControlOwnForm.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OwnForm, Row);
			fieldControlOrgLeveling.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgLeveling, Row);
			fieldControlOrgOwning.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_OrgOwning, Row);
			// INN is switched last. If an earlier ChangeField throws, the controls before it
			// already show the new row, the later ones still show the previous row, and the base
			// step does not run.
			fieldControlINN.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA).FIELD_INN, Row);
			// The base step runs after all controls have been switched to the new row.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// For every field the same steps run in the same order: fetch tooltips, reset XmlValue,
		/// set ParentControl, call ControlInit, subscribe the events, register the control in
		/// FieldControls, and subscribe it to the document control when there is one. Row must be
		/// an QUAVEVIA here, because the direct casts throw InvalidCastException on any other row
		/// type.
		/// </summary>
		protected override void ControlCollectionInit()
		{

			// Lookups use keys made of a control name plus a property, such as
			// "fieldControlCode.FieldCaptionToolTip". They search this type's resources for the
			// current UI culture and fall back to the neutral resources when a culture has no
			// entry.
			System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIARowControl));            
            
            string windowCaption = string.Empty;
			// tooltipCaption and tooltipEdit are shared by all blocks. Each block assigns both
			// before its ControlInit, so a tooltip never carries over from one field to the next.
			string tooltipCaption = string.Empty;
			string tooltipEdit = string.Empty;
            
            // ResourceManager.GetString returns null when a key is missing, so a field without
            // tooltip resources gets null tooltips rather than an error.
            tooltipCaption = rm.GetString( "fieldControlCode.FieldCaptionToolTip");
            // Renaming a field control also means renaming both of its resource keys, because the
            // keys are built from the control name and not from the business field's Name.
            tooltipEdit = rm.GetString( "fieldControlCode.FieldEditToolTip");
            // XmlValue is cleared and ParentControl set before ControlInit, so ControlInit starts
            // from an empty value with its parent already known.
            fieldControlCode.XmlValue = "";
			fieldControlCode.ParentControl = this;
			// Nullability and caption come from the business field (AllowDBNull, Caption) and not
			// from the AllowNull and FieldCaption values set in InitializeComponent. Read-only
			// state follows the ReadOnly passed to Init.
			fieldControlCode.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Code, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Code).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Code).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			// The handlers are attached after ControlInit, so any OnDataChanged raised while
			// ControlInit runs is not handled here. Each run of this method adds another
			// subscription.
			fieldControlCode.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// The error events of all controls go to one shared handler, fieldControl_OnSetError.
			fieldControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the business field's Name. IDictionary.Add throws on a
			// duplicate key, so this method must not run again until doControlCollectionClear has
			// emptied the map.
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Code).Name, fieldControlCode);
			// Without a document control the field is not subscribed, and the panel works on the
			// row alone.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Code);
            
            // The Name block repeats the Code block step for step. Only the control, the two
            // resource keys and the FIELD_ property differ, so a new field is added by copying one
            // block and replacing those names.
            tooltipCaption = rm.GetString( "fieldControlName.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Name).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// If two FIELD_ properties report the same Name, this Add throws and the method stops.
			// The controls before it stay registered and subscribed, the ones after it are never
			// initialized, and base.ControlCollectionInit does not run.
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Name).Name, fieldControlName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Name);
            
            tooltipCaption = rm.GetString( "fieldControlSydeVo.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlSydeVo.FieldEditToolTip");
            fieldControlSydeVo.XmlValue = "";
			fieldControlSydeVo.ParentControl = this;
			// ReadOnly is the one panel-wide flag from Init, so SydeVo and every other control get
			// the same read-only argument. This method passes no per-field read-only value.
			fieldControlSydeVo.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_SydeVo, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_SydeVo).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_SydeVo).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlSydeVo.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSydeVo.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_SydeVo).Name, fieldControlSydeVo);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSydeVo, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_SydeVo);
            
            tooltipCaption = rm.GetString( "fieldControlQUAVEVIA_SE.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlQUAVEVIA_SE.FieldEditToolTip");
            fieldControlQUAVEVIA_SE.XmlValue = "";
			fieldControlQUAVEVIA_SE.ParentControl = this;
			// Each field is cast to FieldBase twice, once for AllowDBNull and once for Caption. A
			// FIELD_ value that is not a FieldBase throws InvalidCastException here, after the
			// control's XmlValue and ParentControl have already been set.
			fieldControlQUAVEVIA_SE.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_QUAVEVIA_SE, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_QUAVEVIA_SE).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_QUAVEVIA_SE).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlQUAVEVIA_SE.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlQUAVEVIA_SE.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_QUAVEVIA_SE).Name, fieldControlQUAVEVIA_SE);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlQUAVEVIA_SE, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_QUAVEVIA_SE);
            
            // A missing DRAVOBEXRef resource leaves only this control with null tooltips, while
            // the other controls keep theirs.
            tooltipCaption = rm.GetString( "fieldControlDRAVOBEXRef.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlDRAVOBEXRef.FieldEditToolTip");
            fieldControlDRAVOBEXRef.XmlValue = "";
			fieldControlDRAVOBEXRef.ParentControl = this;
			fieldControlDRAVOBEXRef.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DRAVOBEXRef, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DRAVOBEXRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DRAVOBEXRef).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlDRAVOBEXRef.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDRAVOBEXRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DRAVOBEXRef).Name, fieldControlDRAVOBEXRef);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDRAVOBEXRef, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DRAVOBEXRef);
            
            tooltipCaption = rm.GetString( "fieldControlCitySelo.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlCitySelo.FieldEditToolTip");
            fieldControlCitySelo.XmlValue = "";
			fieldControlCitySelo.ParentControl = this;
			// toolTip1 is the one ToolTip component on this row control. Every field control
			// receives it along with its own two tooltip texts.
			fieldControlCitySelo.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_CitySelo, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_CitySelo).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_CitySelo).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlCitySelo.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCitySelo.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_CitySelo).Name, fieldControlCitySelo);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCitySelo, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_CitySelo);
            
            tooltipCaption = rm.GetString( "fieldControlStdName.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlStdName.FieldEditToolTip");
            fieldControlStdName.XmlValue = "";
			fieldControlStdName.ParentControl = this;
			fieldControlStdName.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_StdName, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_StdName).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_StdName).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlStdName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlStdName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_StdName).Name, fieldControlStdName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlStdName, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_StdName);
            
            tooltipCaption = rm.GetString( "fieldControlFullName.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlFullName.FieldEditToolTip");
            fieldControlFullName.XmlValue = "";
			fieldControlFullName.ParentControl = this;
			fieldControlFullName.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_FullName, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_FullName).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_FullName).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlFullName.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlFullName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_FullName).Name, fieldControlFullName);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlFullName, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_FullName);
            
            tooltipCaption = rm.GetString( "fieldControlPhones.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlPhones.FieldEditToolTip");
            fieldControlPhones.XmlValue = "";
			fieldControlPhones.ParentControl = this;
			fieldControlPhones.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Phones, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Phones).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Phones).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlPhones.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPhones.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Phones).Name, fieldControlPhones);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPhones, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Phones);
            
            tooltipCaption = rm.GetString( "fieldControlPostAddress.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlPostAddress.FieldEditToolTip");
            fieldControlPostAddress.XmlValue = "";
			fieldControlPostAddress.ParentControl = this;
			fieldControlPostAddress.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_PostAddress, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_PostAddress).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_PostAddress).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlPostAddress.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlPostAddress.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_PostAddress).Name, fieldControlPostAddress);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPostAddress, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_PostAddress);
            
            tooltipCaption = rm.GetString( "fieldControlNote.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlNote.FieldEditToolTip");
            fieldControlNote.XmlValue = "";
			fieldControlNote.ParentControl = this;
			fieldControlNote.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Note, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Note).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Note).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlNote.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Note).Name, fieldControlNote);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_Note);
            
            tooltipCaption = rm.GetString( "fieldControlemail.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlemail.FieldEditToolTip");
            fieldControlemail.XmlValue = "";
			fieldControlemail.ParentControl = this;
			// The business field is FIELD_email with a lower-case e, matching the control
			// fieldControlemail and the resource keys that start with that name.
			fieldControlemail.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_email, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_email).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_email).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlemail.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlemail.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_email).Name, fieldControlemail);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlemail, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_email);
            
            tooltipCaption = rm.GetString( "fieldControlDefaultDistrict.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlDefaultDistrict.FieldEditToolTip");
            fieldControlDefaultDistrict.XmlValue = "";
			fieldControlDefaultDistrict.ParentControl = this;
			fieldControlDefaultDistrict.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DefaultDistrict, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DefaultDistrict).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DefaultDistrict).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlDefaultDistrict.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDefaultDistrict.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DefaultDistrict).Name, fieldControlDefaultDistrict);
			// Subscriptions happen one field at a time inside this method. The document control
			// receives DefaultDistrict only after all earlier fields have been initialized,
			// registered and subscribed.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDefaultDistrict, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_DefaultDistrict);
            
            tooltipCaption = rm.GetString( "fieldControlMainDRAROLIO.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlMainDRAROLIO.FieldEditToolTip");
            fieldControlMainDRAROLIO.XmlValue = "";
			fieldControlMainDRAROLIO.ParentControl = this;
			fieldControlMainDRAROLIO.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_MainDRAROLIO, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_MainDRAROLIO).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_MainDRAROLIO).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlMainDRAROLIO.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlMainDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_MainDRAROLIO).Name, fieldControlMainDRAROLIO);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMainDRAROLIO, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_MainDRAROLIO);
            
            tooltipCaption = rm.GetString( "fieldControlParentDRAROLIO.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlParentDRAROLIO.FieldEditToolTip");
            fieldControlParentDRAROLIO.XmlValue = "";
			fieldControlParentDRAROLIO.ParentControl = this;
			fieldControlParentDRAROLIO.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_ParentDRAROLIO, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_ParentDRAROLIO).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_ParentDRAROLIO).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlParentDRAROLIO.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlParentDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_ParentDRAROLIO).Name, fieldControlParentDRAROLIO);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlParentDRAROLIO, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_ParentDRAROLIO);
            
            tooltipCaption = rm.GetString( "fieldControlIsMainReporter.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlIsMainReporter.FieldEditToolTip");
            fieldControlIsMainReporter.XmlValue = "";
			fieldControlIsMainReporter.ParentControl = this;
			fieldControlIsMainReporter.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsMainReporter, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsMainReporter).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsMainReporter).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlIsMainReporter.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsMainReporter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsMainReporter).Name, fieldControlIsMainReporter);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsMainReporter, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsMainReporter);
            
            tooltipCaption = rm.GetString( "fieldControlIsParentReporter.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlIsParentReporter.FieldEditToolTip");
            fieldControlIsParentReporter.XmlValue = "";
			fieldControlIsParentReporter.ParentControl = this;
			fieldControlIsParentReporter.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsParentReporter, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsParentReporter).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsParentReporter).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlIsParentReporter.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsParentReporter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsParentReporter).Name, fieldControlIsParentReporter);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsParentReporter, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_IsParentReporter);
            
            tooltipCaption = rm.GetString( "fieldControlOrgForm.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlOrgForm.FieldEditToolTip");
            // The reset happens on every run of this method, whatever value the control held
            // before.
            fieldControlOrgForm.XmlValue = "";
			fieldControlOrgForm.ParentControl = this;
			fieldControlOrgForm.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgForm, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgForm).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgForm).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlOrgForm.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOrgForm.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgForm).Name, fieldControlOrgForm);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOrgForm, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgForm);
            
            tooltipCaption = rm.GetString( "fieldControlOwnForm.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlOwnForm.FieldEditToolTip");
            fieldControlOwnForm.XmlValue = "";
			fieldControlOwnForm.ParentControl = this;
			fieldControlOwnForm.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OwnForm, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OwnForm).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OwnForm).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlOwnForm.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOwnForm.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OwnForm).Name, fieldControlOwnForm);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOwnForm, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OwnForm);
            
            tooltipCaption = rm.GetString( "fieldControlOrgLeveling.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlOrgLeveling.FieldEditToolTip");
            fieldControlOrgLeveling.XmlValue = "";
			fieldControlOrgLeveling.ParentControl = this;
			fieldControlOrgLeveling.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgLeveling, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgLeveling).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgLeveling).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlOrgLeveling.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOrgLeveling.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgLeveling).Name, fieldControlOrgLeveling);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOrgLeveling, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgLeveling);
            
            tooltipCaption = rm.GetString( "fieldControlOrgOwning.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlOrgOwning.FieldEditToolTip");
            fieldControlOrgOwning.XmlValue = "";
			fieldControlOrgOwning.ParentControl = this;
			fieldControlOrgOwning.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgOwning, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgOwning).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgOwning).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlOrgOwning.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlOrgOwning.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgOwning).Name, fieldControlOrgOwning);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOrgOwning, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_OrgOwning);
            
            tooltipCaption = rm.GetString( "fieldControlINN.FieldCaptionToolTip");
            tooltipEdit = rm.GetString( "fieldControlINN.FieldEditToolTip");
            fieldControlINN.XmlValue = "";
			fieldControlINN.ParentControl = this;
			// INN is the last field initialized. By the time its subscription runs, every other
			// control is already in FieldControls.
			fieldControlINN.ControlInit(GUIManager,  Row, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_INN, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_INN).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_INN).Caption, this.toolTip1, tooltipCaption, tooltipEdit);
			fieldControlINN.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlINN.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_INN).Name, fieldControlINN);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlINN, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA)Row).FIELD_INN);
            // The base call comes last so that FieldControls is complete when the base class sees
            // it.
            base.ControlCollectionInit();
		}

		/// <summary>
		/// Tears down every registered field control: it removes the OnDataChanged handler, takes
		/// the control off the panel and disposes it. Any exception stops the loop and returns
		/// false. In that case the controls handled before the failure are already removed and
		/// disposed, while FieldControls is not cleared. The public fieldControl* members keep
		/// their references in both cases.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
            // Starts as true, and only the catch sets it to false. An empty FieldControls skips
            // the loop, clears nothing and still returns true.
            bool result = true;
            try
            {
                // The map is enumerated here and only cleared after the loop. Removing entries
                // from it inside the loop would invalidate the enumerator.
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    // Every value in FieldControls must derive from FieldControlBase. A value of
                    // another type throws InvalidCastException, which lands in the catch below.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    // A new delegate over the same target and method compares equal to the one
                    // added in ControlCollectionInit, so this removes that subscription.
                    ctl.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Control.ControlCollection.Remove does nothing when the control is not a
                    // child of the panel, so such a control is still unhooked and disposed.
                    QUAVEVIARowPanelMain.Controls.Remove(ctl);
                    // The control is disposed only after it has left the panel's Controls, so the
                    // panel never holds a disposed child.
                    ctl.Dispose();
                }
                // Clearing only after every control has been disposed means a successful return
                // leaves FieldControls empty, so ControlCollectionInit can add the same keys
                // again.
                FieldControls.Clear();
            }
            catch
            {
                // Every failure is reported as false, and the exception itself is not kept.
                result = false;
            }
            return result;
		}

		/// <summary>
		/// Because of the short-circuit &amp;&amp;, validation stops at the first control that
		/// fails, and the controls after it are not validated on this pass. The order of these
		/// lines therefore sets which field is checked first.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Example: if fieldControlCode passes and fieldControlName fails, result becomes
			// false. The controls from SydeVo through INN are then never asked to validate, so the
			// user hears only about Name on this pass.
			bool result = true;
			result = result && fieldControlCode.ValidateFieldValue();
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlSydeVo.ValidateFieldValue();
			result = result && fieldControlQUAVEVIA_SE.ValidateFieldValue();
			result = result && fieldControlDRAVOBEXRef.ValidateFieldValue();
			result = result && fieldControlCitySelo.ValidateFieldValue();
			result = result && fieldControlStdName.ValidateFieldValue();
			result = result && fieldControlFullName.ValidateFieldValue();
			result = result && fieldControlPhones.ValidateFieldValue();
			result = result && fieldControlPostAddress.ValidateFieldValue();
			result = result && fieldControlNote.ValidateFieldValue();
			result = result && fieldControlemail.ValidateFieldValue();
			result = result && fieldControlDefaultDistrict.ValidateFieldValue();
			result = result && fieldControlMainDRAROLIO.ValidateFieldValue();
			result = result && fieldControlParentDRAROLIO.ValidateFieldValue();
			result = result && fieldControlIsMainReporter.ValidateFieldValue();
			result = result && fieldControlIsParentReporter.ValidateFieldValue();
			result = result && fieldControlOrgForm.ValidateFieldValue();
			result = result && fieldControlOwnForm.ValidateFieldValue();
			result = result && fieldControlOrgLeveling.ValidateFieldValue();
			result = result && fieldControlOrgOwning.ValidateFieldValue();
			// INN is checked only when all twenty-one earlier fields have passed.
			result = result && fieldControlINN.ValidateFieldValue();
			// This runs whatever the result, including after a failed field.
			AfterControlCollectionValidate();
			// The returned value reflects only the field checks. AfterControlCollectionValidate is
			// called as a statement, and its outcome is not combined into result.
			return result;
		}

		/// <summary>
		/// Entering the panel announces this control as the active field container. The designer
		/// gets no event.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			// The argument carries this row control with the IRowControl item type. Listeners
			// therefore receive the row control itself, not the field control that took the focus.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// This is the panel that holds all field controls. doControlCollectionClear removes
		/// controls from this same panel.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// Returns the designer-created panel field on every read, with no caching.
				return this.QUAVEVIARowPanelMain;
			}
		}

		/// <summary>
		/// The base localization runs first, then the row's summary template and each field control
		/// take this type's resources.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// base.doLocalize runs before the resources here are applied, so every value this
			// method writes comes after whatever the base class wrote.
			base.doLocalize(localizeParameters);
            
            // A new resource manager is created on each call and reads this type's resources for
            // the current UI culture.
            System.ComponentModel.ComponentResourceManager _resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIARowControl));
            // Row can be null, as before Init binds a row, and the template is then not set. A
            // missing "SummaryTemplate" resource sets the template to null.
            if (Row != null) Row.SummaryTemplate = _resources.GetString("SummaryTemplate");

            // The null checks cover a call made before InitializeComponent has created the
            // controls.
            if (this.fieldControlCode != null)
            {
                // InterfaceResourceSet is assigned before Localize, so the control already holds
                // this type's resources when it localizes itself. All controls share the same
                // _resources instance in one call.
                fieldControlCode.InterfaceResourceSet = _resources;
                fieldControlCode.Localize(localizeParameters);
            }
            if (this.fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = _resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (this.fieldControlSydeVo != null)
            {
                fieldControlSydeVo.InterfaceResourceSet = _resources;
                fieldControlSydeVo.Localize(localizeParameters);
            }
            if (this.fieldControlQUAVEVIA_SE != null)
            {
                fieldControlQUAVEVIA_SE.InterfaceResourceSet = _resources;
                fieldControlQUAVEVIA_SE.Localize(localizeParameters);
            }
            if (this.fieldControlDRAVOBEXRef != null)
            {
                fieldControlDRAVOBEXRef.InterfaceResourceSet = _resources;
                fieldControlDRAVOBEXRef.Localize(localizeParameters);
            }
            if (this.fieldControlCitySelo != null)
            {
                fieldControlCitySelo.InterfaceResourceSet = _resources;
                fieldControlCitySelo.Localize(localizeParameters);
            }
            if (this.fieldControlStdName != null)
            {
                fieldControlStdName.InterfaceResourceSet = _resources;
                fieldControlStdName.Localize(localizeParameters);
            }
            if (this.fieldControlFullName != null)
            {
                fieldControlFullName.InterfaceResourceSet = _resources;
                fieldControlFullName.Localize(localizeParameters);
            }
            if (this.fieldControlPhones != null)
            {
                fieldControlPhones.InterfaceResourceSet = _resources;
                fieldControlPhones.Localize(localizeParameters);
            }
            if (this.fieldControlPostAddress != null)
            {
                fieldControlPostAddress.InterfaceResourceSet = _resources;
                fieldControlPostAddress.Localize(localizeParameters);
            }
            if (this.fieldControlNote != null)
            {
                fieldControlNote.InterfaceResourceSet = _resources;
                fieldControlNote.Localize(localizeParameters);
            }
            if (this.fieldControlemail != null)
            {
                fieldControlemail.InterfaceResourceSet = _resources;
                fieldControlemail.Localize(localizeParameters);
            }
            if (this.fieldControlDefaultDistrict != null)
            {
                fieldControlDefaultDistrict.InterfaceResourceSet = _resources;
                fieldControlDefaultDistrict.Localize(localizeParameters);
            }
            if (this.fieldControlMainDRAROLIO != null)
            {
                fieldControlMainDRAROLIO.InterfaceResourceSet = _resources;
                fieldControlMainDRAROLIO.Localize(localizeParameters);
            }
            if (this.fieldControlParentDRAROLIO != null)
            {
                fieldControlParentDRAROLIO.InterfaceResourceSet = _resources;
                fieldControlParentDRAROLIO.Localize(localizeParameters);
            }
            if (this.fieldControlIsMainReporter != null)
            {
                fieldControlIsMainReporter.InterfaceResourceSet = _resources;
                fieldControlIsMainReporter.Localize(localizeParameters);
            }
            if (this.fieldControlIsParentReporter != null)
            {
                fieldControlIsParentReporter.InterfaceResourceSet = _resources;
                fieldControlIsParentReporter.Localize(localizeParameters);
            }
            if (this.fieldControlOrgForm != null)
            {
                fieldControlOrgForm.InterfaceResourceSet = _resources;
                fieldControlOrgForm.Localize(localizeParameters);
            }
            if (this.fieldControlOwnForm != null)
            {
                fieldControlOwnForm.InterfaceResourceSet = _resources;
                fieldControlOwnForm.Localize(localizeParameters);
            }
            if (this.fieldControlOrgLeveling != null)
            {
                fieldControlOrgLeveling.InterfaceResourceSet = _resources;
                fieldControlOrgLeveling.Localize(localizeParameters);
            }
            if (this.fieldControlOrgOwning != null)
            {
                fieldControlOrgOwning.InterfaceResourceSet = _resources;
                fieldControlOrgOwning.Localize(localizeParameters);
            }
            if (this.fieldControlINN != null)
            {
                // INN is localized last. A control added to the row needs its own null-checked
                // block here, or this method passes it no resources.
                fieldControlINN.InterfaceResourceSet = _resources;
                fieldControlINN.Localize(localizeParameters);
            }
		}

		#region Overridden methods
        /// <summary>
        /// Each override in this region is empty, so this type adds no code of its own at these
        /// points.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// args is left unchanged, so this override never cancels a close.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// This method is void, so the value ControlCollectionValidate returns does not depend on
        /// it.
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
        /// Being empty, this override adds no preparation of its own before an edit.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion Overridden methods

    }
}
