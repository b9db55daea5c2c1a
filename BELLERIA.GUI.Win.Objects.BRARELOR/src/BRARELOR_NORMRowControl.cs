/*
 * Provides a Windows Forms editor for one BRARELOR_NORM row, placing six field controls on a
 * docked, auto-scrolling panel. The constructor builds the controls and, when given a manager
 * outside design mode, localizes them at once. Init chooses a layout file and only then hands over
 * to the base Init. The protected overrides share the six control fields and the inherited
 * FieldControls dictionary. Init fills that dictionary, wires the events and subscribes the
 * controls; SetValues, ChangeValues and Validate work on the six controls directly; Clear empties
 * the dictionary and disposes what it holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.BRARELOR;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
	/// <summary>
	/// Editor for one BRARELOR_NORM row. It binds six field controls to the row's fields:
	/// Sequence, TheNormaRef, TableRef, HeaderRef, RowRef and IsActive. Each control is wired the
	/// same way in init, set, change, validate, clear and localize, so a field added here must be
	/// added to every one of those methods.
	/// </summary>
	public class BRARELOR_NORMRowControl: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        #region Design Controls
        #region Controls
        /// <summary>
        /// Container for all six field controls. PanelMain returns it to the base class,
        /// doControlCollectionClear removes controls from it, and its Enter event raises this row's
        /// selection.
        /// </summary>
        private Panel BRARELORRowPanelMain;
        // fields of the row
        public FieldControlInt fieldControlSequence;
		public FieldControlRow fieldControlTheNormaRef;
		public FieldControlRow fieldControlTableRef;
		public FieldControlRow fieldControlHeaderRef;
		public FieldControlRow fieldControlRowRef;
		/// <summary>
		/// Four reference fields use FieldControlRow. Sequence uses FieldControlInt and IsActive
		/// uses FieldControlEnum, so a new field needs a control type that matches its field kind.
		/// </summary>
		public FieldControlEnum fieldControlIsActive;
		#endregion Controls
        #region Constructors
        /// <summary>
        /// Passes a null manager, so the main constructor skips the Localize call. Only the
        /// design-time layout is built.
        /// </summary>
        public BRARELOR_NORMRowControl():this(null){
		}
        #endregion Constructors
        #endregion Design Controls
        // protected member is useful when there there is the necessity
        // to set specific properties for the controls
        protected string prop_extra_prefix = string.Empty; // useful for the controls prefix
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Constructors
        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize reads the six field
        /// controls that it creates.
        /// </summary>
        public BRARELOR_NORMRowControl(IGUIObjectManager manager):base(manager)
		{
			// required for Windows Form Designer support
			InitializeComponent();

            // Localization needs a real manager. It is skipped in the designer and when the
            // parameterless constructor passes null, and it uses the application's current
            // culture.
            if (!DesignMode && manager != null)
            {
                // initializes the linked values
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
		}
        #endregion Constructors
        #region Support_methods
        /// <summary>
        /// init the object to edit, choosing the layout from the parent collection
        /// for a new row or from the edited row otherwise
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="rowToEdit"></param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no Language or Manager of its own, so both come from the parent
            // collection's document. In that case parentRowCollection must not be null, or this
            // branch throws NullReferenceException. layoutHelper_ is assigned before base.Init, so
            // both properties below already have a helper to read.
            if (rowToEdit == null)
            {
                // create a new BRARELOR
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    /* BRARELOR.BRARELOR_NORM */"BRARELOR_NORM", string.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // edit an existing BRARELOR_NORM
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    /* BRARELOR.BRARELOR_NORM */"BRARELOR_NORM", string.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // set row control and all field control properties
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix in the protected field. Nothing else in this class reads it, so
        /// derived controls decide how it is used.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads the settings file name from layoutHelper_, so it depends on Init having assigned
        /// the helper.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }
        /// <summary>
        /// Returns the layout's full file name from the same helper, with the same dependency on
        /// Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }
        #endregion Support_methods

        #region Interface IRowControl
        /// <summary>
        /// Sets the initizlized data in each control
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
		{
			// Insert setting of controls data
			fieldControlSequence.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlSequence.DocumentStructName = DocumentStructName; // set the document struct name
			fieldControlTheNormaRef.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_TheNormaRef;
			fieldControlTheNormaRef.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlTheNormaRef.DocumentStructName = DocumentStructName; // set the document struct name
			fieldControlTableRef.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_TableRef;
			fieldControlTableRef.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlTableRef.DocumentStructName = DocumentStructName; // set the document struct name
			fieldControlHeaderRef.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_HeaderRef;
			fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlHeaderRef.DocumentStructName = DocumentStructName; // set the document struct name
			fieldControlRowRef.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_RowRef;
			fieldControlRowRef.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlRowRef.DocumentStructName = DocumentStructName; // set the document struct name
			fieldControlIsActive.FieldValue = (IField)(Row as BRARELOR_NORM).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode; // set the document type mode for IDDFormMode
			fieldControlIsActive.DocumentStructName = DocumentStructName; // set the document struct name
			// The base call runs only after all six controls hold their field and the document
			// mode and struct name. Any base logic that reads the controls then sees current
			// values.
			base.ControlCollectionSetValues(Row);
		}
		/// <summary>
		/// Maps a field name to its control with an exact, case-sensitive match. For example,
		/// "RowRef" returns fieldControlRowRef, but "rowref" or any name not listed returns null.
		/// These literals are separate from the FieldControls keys, which come from each field's
		/// Name.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ctl = null;
			switch(fieldName)
			{
				case "Sequence": // Номер порядку
				{
					ctl = fieldControlSequence;
					break;
				}
				case "TheNormaRef": // Ссылка на норматив
				{
					ctl = fieldControlTheNormaRef;
					break;
				}
				case "TableRef": // Таблица отчетности
				{
					ctl = fieldControlTableRef;
					break;
				}
				case "HeaderRef": // Графа отчетности
				{
					ctl = fieldControlHeaderRef;
					break;
				}
				case "RowRef": // Строка отчетности
				{
					ctl = fieldControlRowRef;
					break;
				}
				case "IsActive": // Активно
				{
					ctl = fieldControlIsActive;
					break;
				}
			}
			return ctl;
		}
		// *****************************************************************************
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Rebinds each control to the matching field of the given row, passing the row along.
			// It follows the same field order as ControlCollectionSetValues, then calls the base.
			// A row that is not a BRARELOR_NORM makes the "as" cast yield null and the member
			// access throw.
			fieldControlSequence.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_Sequence, Row);
			fieldControlTheNormaRef.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_TheNormaRef, Row);
			fieldControlTableRef.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_TableRef, Row);
			fieldControlHeaderRef.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_HeaderRef, Row);
			fieldControlRowRef.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_RowRef, Row);
			fieldControlIsActive.ChangeField((IField)(Row as BRARELOR_NORM).FIELD_IsActive, Row);
			base.ControlCollectionChangeValues(Row);
		} // ControlCollectionChangeValues
		// *****************************************************************************
		// for all fields
		protected override void ControlCollectionInit()
		{
            // Resources are looked up under keys named after the control and suffixed with
            // FieldCaptionToolTip or FieldEditToolTip. GetString returns null when a key is
            // missing, so a control can receive null tooltips.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BRARELOR_NORMRowControl));
            // These two strings are reused for every field and reassigned before each ControlInit.
            // Each control therefore gets only its own tooltips.
            String FieldCaptionToolTip = String.Empty;
            String FieldEditToolTip = String.Empty;
            
			// Set all the values of the controls
            FieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is cleared before ControlInit for every control, so no earlier XML content
			// carries into the new binding.
			fieldControlSequence.XmlValue = ""; // Sequence / Номер порядку
		    fieldControlSequence.ParentControl = this;
		    // These direct casts throw InvalidCastException when Row is not a
		    // BRARELOR_NORM. The "as" casts in ControlCollectionSetValues fail differently:
		    // there the member access on a null result throws NullReferenceException.
		    fieldControlSequence.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_Sequence, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_Sequence).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_Sequence).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    // The += adds a new subscription each time it runs. Running this method again without
		    // doControlCollectionClear would attach ctl_OnDataChanged twice, and every data change
		    // would then be handled twice.
		    fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Keys come from the business field's Name, not from the control name.
			// doControlCollectionClear later walks these entries to dispose the controls.
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_Sequence).Name, fieldControlSequence);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlSequence, (IField)((BRARELOR_NORM)Row).FIELD_Sequence);
            // Same sequence as for Sequence: tooltips, XmlValue, ParentControl, ControlInit, then
            // the two event handlers, the FieldControls entry and the optional design
            // subscription.
            FieldCaptionToolTip = resources.GetString("fieldControlTheNormaRef.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlTheNormaRef.FieldEditToolTip");
			fieldControlTheNormaRef.XmlValue = ""; // TheNormaRef / Ссылка на норматив
		    fieldControlTheNormaRef.ParentControl = this;
		    fieldControlTheNormaRef.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_TheNormaRef, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_TheNormaRef).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_TheNormaRef).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    fieldControlTheNormaRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheNormaRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_TheNormaRef).Name, fieldControlTheNormaRef);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlTheNormaRef, (IField)((BRARELOR_NORM)Row).FIELD_TheNormaRef);
            // TableRef follows the identical pattern. A control left out of any one step would
            // miss change events, its error display, clearing or the design subscription.
            FieldCaptionToolTip = resources.GetString("fieldControlTableRef.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlTableRef.FieldEditToolTip");
			fieldControlTableRef.XmlValue = ""; // TableRef / Таблица отчетности
		    fieldControlTableRef.ParentControl = this;
		    fieldControlTableRef.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_TableRef, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_TableRef).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_TableRef).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    fieldControlTableRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTableRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_TableRef).Name, fieldControlTableRef);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlTableRef, (IField)((BRARELOR_NORM)Row).FIELD_TableRef);
            // Same steps for HeaderRef. The design subscription is made only when a document
            // control was supplied to Init.
            FieldCaptionToolTip = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
			fieldControlHeaderRef.XmlValue = ""; // HeaderRef / Графа отчетности
		    fieldControlHeaderRef.ParentControl = this;
		    fieldControlHeaderRef.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_HeaderRef, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_HeaderRef).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_HeaderRef).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    fieldControlHeaderRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlHeaderRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_HeaderRef).Name, fieldControlHeaderRef);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlHeaderRef, (IField)((BRARELOR_NORM)Row).FIELD_HeaderRef);
            // Same steps for RowRef. ReadOnly comes from the Init call and is passed to the
            // control through ControlInit.
            FieldCaptionToolTip = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");
			fieldControlRowRef.XmlValue = ""; // RowRef / Строка отчетности
		    fieldControlRowRef.ParentControl = this;
		    fieldControlRowRef.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_RowRef, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_RowRef).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_RowRef).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    fieldControlRowRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_RowRef).Name, fieldControlRowRef);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlRowRef, (IField)((BRARELOR_NORM)Row).FIELD_RowRef);
            // Same steps for IsActive, the last of the six controls to be registered.
            FieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.XmlValue = ""; // IsActive / Активно
		    fieldControlIsActive.ParentControl = this;
		    fieldControlIsActive.ControlInit(GUIManager, Row,(IField)((BRARELOR_NORM)Row).FIELD_IsActive, ReadOnly,
			    Manager, ((FieldBase)((BRARELOR_NORM)Row).FIELD_IsActive).AllowDBNull,
                     ((FieldBase)((BRARELOR_NORM)Row).FIELD_IsActive).Caption, this.toolTip1, FieldCaptionToolTip, FieldEditToolTip);
		    fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((BRARELOR_NORM)Row).FIELD_IsActive).Name, fieldControlIsActive);
			// registers the desing against a possible control replace
			if (this.documentControl_ != null)
				// subscribe the control to the design of the field
				this.documentControl_.SubScribe_Field(Row, fieldControlIsActive, (IField)((BRARELOR_NORM)Row).FIELD_IsActive);
			// The base runs only after all six controls are in FieldControls and hooked to
			// ctl_OnDataChanged and fieldControl_OnSetError.
			base.ControlCollectionInit();
		} // ControlCollectionInit
		// *****************************************************************************
		/// <summary>
		/// Clear the collection of references to current controls
		/// to permit the creation of a new collection
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// unsubscribe events
			try
			{
				// remove all fields controls
				foreach(DictionaryEntry entry in FieldControls)
				{
					// Any exception in the loop, including a failed cast, ends in the catch and
					// returns false. Controls handled before the failure are already removed and
					// disposed, and FieldControls is not cleared.
					FieldControlBase ctrl = (FieldControlBase)entry.Value;
					// A new delegate with the same target and method compares equal to the one
					// added in ControlCollectionInit, so this removes that subscription.
					ctrl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The control is taken off the panel before it is disposed, so the panel never
					// holds a disposed child.
					BRARELORRowPanelMain.Controls.Remove(ctrl);
					ctrl.Dispose();
				} // foreach(DictionaryEntry ent in FieldControls)
				// The clear happens after the loop because changing the dictionary inside foreach
				// would break the enumeration.
				FieldControls.Clear();
			}
			catch 
			{
				return false;
			}
			return true;
		} // doControlCollectionClear
		// *****************************************************************************
		/// <summary>
		/// Verifies that each control has a valid value
		/// </summary>
		/// <returns></returns>
		protected override bool ControlCollectionValidate()
		{
			// The && short-circuits, so validation stops at the first invalid control. For
			// example, if TableRef fails, the HeaderRef, RowRef and IsActive checks are never
			// called.
			bool isValid = true;
			isValid = isValid && fieldControlSequence.ValidateFieldValue();
			isValid = isValid && fieldControlTheNormaRef.ValidateFieldValue();
			isValid = isValid && fieldControlTableRef.ValidateFieldValue();
			isValid = isValid && fieldControlHeaderRef.ValidateFieldValue();
			isValid = isValid && fieldControlRowRef.ValidateFieldValue();
			isValid = isValid && fieldControlIsActive.ValidateFieldValue();
			// Runs whatever the result, before the result is returned, so any post-validation
			// logic also sees invalid rows.
			AfterControlCollectionValidate();
			return isValid;
		} // ControlCollectionValidate
		#endregion Interface IRowControl
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent, so focusing any field control
		/// on the panel selects this row.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode)
				// exit if the designer is loaded						
				return;
			// raise the event that selects this control
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		} // panelMain_Enter
		#region Localize
        #region Properties
        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return BRARELORRowPanelMain; }
        }
        #endregion Properties
        /// <summary>
        /// The base localizes first and sets the current resource set. The summary template and
        /// each control's resources then come from this type's resource manager.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// set the application culture as current resource set
			base.doLocalize(localizeParameters);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BRARELOR_NORMRowControl));
			// Skipped when there is no row. A missing "SummaryTemplate" key makes GetString return
			// null, and that null is then assigned.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control is null-checked, so a control not yet created is skipped rather than
			// throwing.
			if (this.fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (this.fieldControlTheNormaRef != null)
			{
				fieldControlTheNormaRef.InterfaceResourceSet = resources;
				fieldControlTheNormaRef.Localize(localizeParameters);
			}
			if (this.fieldControlTableRef != null)
			{
				fieldControlTableRef.InterfaceResourceSet = resources;
				fieldControlTableRef.Localize(localizeParameters);
			}
			if (this.fieldControlHeaderRef != null)
			{
				fieldControlHeaderRef.InterfaceResourceSet = resources;
				fieldControlHeaderRef.Localize(localizeParameters);
			}
			if (this.fieldControlRowRef != null)
			{
				fieldControlRowRef.InterfaceResourceSet = resources;
				fieldControlRowRef.Localize(localizeParameters);
			}
			if (this.fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet = resources;
				fieldControlIsActive.Localize(localizeParameters);
			}
		} // doLocalize
#endregion Localize
#region formating
		/// <summary>
		/// Disposes the component container only on an explicit dispose, then lets the base release
		/// the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new FieldControlInt(GUIObjectManager);
            this.fieldControlTheNormaRef = new FieldControlRow(GUIObjectManager);
            this.fieldControlTableRef = new FieldControlRow(GUIObjectManager);
            this.fieldControlHeaderRef = new FieldControlRow(GUIObjectManager);
            this.fieldControlRowRef = new FieldControlRow(GUIObjectManager);
            this.fieldControlIsActive = new FieldControlEnum(GUIObjectManager);
            this.BRARELORRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRARELORRowPanelMain
            // 
            this.BRARELORRowPanelMain.AutoScroll = true;
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlTheNormaRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlTableRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlRowRef);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRARELORRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
            this.BRARELORRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.BRARELORRowPanelMain.TabIndex = 0;
            this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            // fieldControlTheNormaRef
            // 
            this.fieldControlTheNormaRef.AllowNull = true;
            this.fieldControlTheNormaRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtGA0LzQsNGC0LjQsg==");
            this.fieldControlTheNormaRef.IsFieldReadOnly = false;
            this.fieldControlTheNormaRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheNormaRef.Name = "fieldControlTheNormaRef";
            this.fieldControlTheNormaRef.Row = null;
            this.fieldControlTheNormaRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheNormaRef.TabIndex = 1;
            this.fieldControlTheNormaRef.Value = null;
            // 
            // fieldControlTableRef
            // 
            this.fieldControlTableRef.AllowNull = true;
            this.fieldControlTableRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            this.fieldControlTableRef.IsFieldReadOnly = false;
            this.fieldControlTableRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTableRef.Name = "fieldControlTableRef";
            this.fieldControlTableRef.Row = null;
            this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTableRef.TabIndex = 1;
            this.fieldControlTableRef.Value = null;
            // 
            // fieldControlHeaderRef
            // 
            this.fieldControlHeaderRef.AllowNull = true;
            this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
            this.fieldControlHeaderRef.IsFieldReadOnly = false;
            this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
            this.fieldControlHeaderRef.Row = null;
            this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderRef.TabIndex = 1;
            this.fieldControlHeaderRef.Value = null;
            // 
            // fieldControlRowRef
            // 
            this.fieldControlRowRef.AllowNull = true;
            this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            this.fieldControlRowRef.IsFieldReadOnly = false;
            this.fieldControlRowRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlRowRef.Name = "fieldControlRowRef";
            this.fieldControlRowRef.Row = null;
            this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowRef.TabIndex = 1;
            this.fieldControlRowRef.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // BRARELOR_NORMRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BRARELORRowPanelMain);
            this.Name = "BRARELOR_NORMRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.BRARELORRowPanelMain, 0);
            this.BRARELORRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
#endregion Component Designer generated code

#endregion formating
        #region Custom_Code
        /// <summary>
        /// Empty hook overrides. Leaving them empty adds no behavior beyond the base class, and
        /// row-specific code for this editor goes in their bodies.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        /// <summary>
        /// Empty, so validation adds nothing beyond the base after ControlCollectionValidate's
        /// checks.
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
        /// Empty like the other hooks, so nothing extra runs before an edit.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion Custom_Code
    }
}
