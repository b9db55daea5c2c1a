/*
 * Lets the user edit one FilterField business row through eleven typed field controls that sit in
 * one scrolling panel, by overriding the row-control hooks of PieceRowControlBase. The constructor
 * builds the controls and, when given a manager at run time, localizes them. Init must run before
 * the properties file names are read, because it creates the layout helper from the row or, with
 * no row, from the parent collection's document. ControlCollectionInit binds each control to its
 * field, hooks its events and records it in FieldControls under the business field's Name.
 * ControlCollectionSetValues and ControlCollectionChangeValues later rebind the same controls to a
 * row, ControlCollectionValidate checks them in a fixed order, and doControlCollectionClear
 * disposes the controls it finds in FieldControls.
 */
using System;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
	/// <summary>
	/// BELLERIA.GUI.Win.Objects.FDFilter.FilterFieldRowControl.
	/// </summary>
	public class FilterFieldRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
		/// <summary>
		/// The one host panel for every field control; PanelMain hands it to the base class, and
		/// doControlCollectionClear removes each disposed control from it.
		/// </summary>
		private System.Windows.Forms.Panel FDFilterRowPanelMain;
		/// <summary>
		/// The field controls are public and typed by field kind: Int for Sequence and FieldSize,
		/// String for Name and Caption, Document for FieldType, Row for RefToType and RefToPart,
		/// and Enum for the remaining four.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		/// <summary>
		/// FieldType is the one field shown through a document control rather than a plain value
		/// control.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlFieldType;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlFieldSize;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlRefType;
		/// <summary>
		/// RefToType and RefToPart share the row-reference control type but are bound to different
		/// business fields.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRefToType;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRefToPart;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheIntervalStyle;
		/// <summary>
		/// ValueArray is edited through an enum control like RefType, TheIntervalStyle and
		/// StandardViewFields.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlValueArray;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlStandardViewFields;

		#region Constructors
		/// <summary>
		/// This chains to the manager constructor with null, which skips localization.
		/// </summary>
		public FilterFieldRowControl()
			: this(null)
		{
		}

        /// <summary>
        /// This holds whatever setPropertiesPrefix stored. It starts empty.
        /// </summary>
        protected String prop_extra_prefix = String.Empty;

        /// <summary>
        /// Dispose releases this container only when it is not null, and InitializeComponent here
        /// never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Localization runs only at run time and only when a manager is given. The parameterless
		/// constructor passes null, so it creates the controls but never localizes them.
		/// </summary>
		public FilterFieldRowControl(IGUIObjectManager manager): base(manager)
		{			
			// InitializeComponent must run before Localize, since doLocalize touches the field
			// controls it creates.
			InitializeComponent();	
			// In the designer, and with the parameterless constructor, this block is skipped and
			// the controls keep the captions that InitializeComponent gave them.
			if ( !DesignMode && manager != null )
			{
				// The culture is read once, from Application.CurrentCulture at construction.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

        /// <summary>
        /// Both branches build the helper with the same layout type, the same "FilterField" name
        /// and the same empty third argument; they differ only in where the language and the
        /// layouts path are taken from.
        /// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // The layout helper must exist before base.Init runs, because propertiesFileName and
            // propertiesFullFileName both read layoutHelper_ and throw while it is null. With no
            // row to edit, the language and layouts path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FilterField", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FilterField", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            
            // The base call comes last so that it already finds layoutHelper_ set for this row or
            // this collection.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

		#endregion Constructors

        #region Properties

        /// <summary>
        /// This only stores the prefix. Nothing else changes when it is set.
        /// </summary>
        public void setPropertiesPrefix(String prefix)
        {
            // No check is made, so a null argument replaces the empty default with null.
            this.prop_extra_prefix = prefix;
        }

        /// <summary>
        /// This reads through layoutHelper_, so it is valid only after Init has created the helper.
        /// </summary>
        protected override String propertiesFileName
        {
            // The helper is asked again on every read; nothing is cached in this class, so a new
            // helper from a later Init is picked up at once.
            get { return this.layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// This also depends on layoutHelper_, which Init creates.
        /// </summary>
        protected override String propertiesFullFileName
        {
            // The path comes from the helper built in Init, so it follows the language of the row
            // or document that was passed there.
            get { return this.layoutHelper_.FileName; }
        }

        #endregion Properties

		#region Public methods

		#region IRowControl methods

        /// <summary>
        /// Every control receives its field together with the document type mode and struct name.
        /// The row must be a FilterField, or the cast throws InvalidCastException before any
        /// control is updated. The base call runs after all eleven controls are set.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
		{
            // Row is cast again for every field; a null Row throws NullReferenceException here
            // when FIELD_Sequence is read, before any control changes.
            fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence;
            // Mode and struct name come from this row control, so all eleven controls end up with
            // the same two values.
            fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlSequence.DocumentStructName = this.DocumentStructName;

            // The same three assignments repeat for each control; a new field needs its own block
            // here, in ControlCollectionChangeValues, in ControlCollectionInit, in
            // GetFieldControl, in ControlCollectionValidate and in doLocalize.
            fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name;
            fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlName.DocumentStructName = this.DocumentStructName;

            fieldControlCaption.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlCaption.DocumentStructName = this.DocumentStructName;

            fieldControlFieldType.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType;
            fieldControlFieldType.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlFieldType.DocumentStructName = this.DocumentStructName;

            fieldControlFieldSize.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize;
            fieldControlFieldSize.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlFieldSize.DocumentStructName = this.DocumentStructName;

            fieldControlRefType.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType;
            fieldControlRefType.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlRefType.DocumentStructName = this.DocumentStructName;

            fieldControlRefToType.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType;
            fieldControlRefToType.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlRefToType.DocumentStructName = this.DocumentStructName;

            fieldControlRefToPart.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart;
            fieldControlRefToPart.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlRefToPart.DocumentStructName = this.DocumentStructName;

            fieldControlTheIntervalStyle.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle;
            fieldControlTheIntervalStyle.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlTheIntervalStyle.DocumentStructName = this.DocumentStructName;

            fieldControlValueArray.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray;
            fieldControlValueArray.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlValueArray.DocumentStructName = this.DocumentStructName;

            fieldControlStandardViewFields.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields;
            fieldControlStandardViewFields.DocumentTypeMode = this.DocumentTypeMode;
		    fieldControlStandardViewFields.DocumentStructName = this.DocumentStructName;

            // The base call runs last, so whatever it does finds every control already holding its
            // field.
            base.ControlCollectionSetValues(Row);
		}
		
        /// <summary>
        /// This maps a field name to its control. The match is exact and case-sensitive. Any name
        /// not listed, including null, returns null, so callers must check the result.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
			// ctl starts as null and the switch has no default branch, so an unknown name falls
			// through and is returned as null.
			BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
            // The keys here are fixed literals, while ControlCollectionInit keys FieldControls by
            // each business field's Name property; the two lookups match only while those names
            // equal these literals.
            switch (fieldName)
            {
                case "Sequence": 
					ctl = fieldControlSequence;
				break;
                case "Name": 
					ctl = fieldControlName;
				break;
                case "Caption": 
					ctl = fieldControlCaption;
				break;
                case "FieldType": 
					ctl = fieldControlFieldType;
				break;
                case "FieldSize": 
					ctl = fieldControlFieldSize;
				break;
                case "RefType": 
					ctl = fieldControlRefType;
				break;
                case "RefToType": 
					ctl = fieldControlRefToType;
				break;
                case "RefToPart": 
					ctl = fieldControlRefToPart;
				break;
                case "TheIntervalStyle": 
					ctl = fieldControlTheIntervalStyle;
				break;
                case "ValueArray": 
					ctl = fieldControlValueArray;
				break;
                case "StandardViewFields": 
					ctl = fieldControlStandardViewFields;
				break;
			}
            // For example, "Caption" returns fieldControlCaption, while "caption" or "Caption "
            // returns null.
            return ctl;
		}	
		
        /// <summary>
        /// Each control is rebound to the matching field of the new row, with the row passed along.
        /// A row of another type throws InvalidCastException at the first line.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Unlike ControlCollectionSetValues, this does not reassign DocumentTypeMode or
            // DocumentStructName, so the controls keep the values they already had.
            fieldControlSequence.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence, Row);
            fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name, Row);
            fieldControlCaption.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption, Row);
            fieldControlFieldType.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType, Row);
            fieldControlFieldSize.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize, Row);
            fieldControlRefType.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType, Row);
            fieldControlRefToType.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType, Row);
            fieldControlRefToPart.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart, Row);
            fieldControlTheIntervalStyle.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle, Row);
            fieldControlValueArray.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray, Row);
            fieldControlStandardViewFields.ChangeField((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields, Row);

			// The base call follows only after all eleven controls have been handed the new row.
			base.ControlCollectionChangeValues(Row);
        }
        
        /// <summary>
        /// Each field control is wired the same way: tooltips from resources, then ControlInit with
        /// the field's nullability and caption, then the event handlers. The control is registered
        /// under the field's own Name, and it is subscribed only when a document control is
        /// present. Row must be a FilterField, or the casts throw InvalidCastException.
        /// </summary>
        protected override void ControlCollectionInit()
		{
            // A new resource manager is made per call for this control's type;
            // ResourceManager.GetString returns null for a key it cannot find, so a tooltip passed
            // on to ControlInit may be null.
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldRowControl));

            // The two tooltip strings are shared by all blocks and reassigned before each
            // ControlInit, so every control gets only its own pair.
            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;
            string tmp = String.Empty;
    

            // fieldControlSequence
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            // Resource keys are the control's field name plus ".FieldCaptionToolTip" or
            // ".FieldEditToolTip"; renaming a control field means renaming both of its keys too.
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");

            // XmlValue is cleared before ControlInit, so the control starts without a value left
            // over from an earlier binding.
            fieldControlSequence.XmlValue = "";
            // Every block sets ParentControl before ControlInit; a new field should keep that
            // order.
            fieldControlSequence.ParentControl = this;
			// Nullability and caption are taken from the business field here, not from the
			// AllowNull and FieldCaption values set in InitializeComponent.
			fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Handlers are added with +=, so each run of this method adds one more subscription
            // for each of the two events on every control.
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			// OnSetError from every control goes to the one handler fieldControl_OnSetError, so
			// the sender is the only way to tell which field raised it.
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            // FieldControls is keyed by the business field's Name, not by the control's name.
            // doControlCollectionClear walks this map to find what to dispose.
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence.Name, fieldControlSequence);					
			// Without a document control this field is still editable, but it is not subscribed
			// through SubScribe_Field.
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Sequence);
                		
            // fieldControlName
            fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");

            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
			// Name follows the same pattern as Sequence: clear, bind, hook, register, then
			// subscribe when a document control exists.
			fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name.Name, fieldControlName);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Name);
                		
            // fieldControlCaption
            fieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");

            fieldControlCaption.XmlValue = "";
            fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption.Name, fieldControlCaption);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlCaption, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_Caption);
                		
            // fieldControlFieldType
            fieldCaptionToolTip = resources.GetString("fieldControlFieldType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFieldType.FieldEditToolTip");

            fieldControlFieldType.XmlValue = "";
            fieldControlFieldType.ParentControl = this;
			// The document control for FieldType is bound like the others; only its control type
			// differs.
			fieldControlFieldType.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlFieldType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlFieldType.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType.Name, fieldControlFieldType);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlFieldType, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldType);
                		
            // fieldControlFieldSize
            fieldCaptionToolTip = resources.GetString("fieldControlFieldSize.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFieldSize.FieldEditToolTip");

            fieldControlFieldSize.XmlValue = "";
            fieldControlFieldSize.ParentControl = this;
			// FieldSize uses the integer control like Sequence, with its own nullability and
			// caption taken from FIELD_FieldSize.
			fieldControlFieldSize.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlFieldSize.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlFieldSize.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize.Name, fieldControlFieldSize);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlFieldSize, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_FieldSize);
                		
            // fieldControlRefType
            fieldCaptionToolTip = resources.GetString("fieldControlRefType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlRefType.FieldEditToolTip");

            fieldControlRefType.XmlValue = "";
            fieldControlRefType.ParentControl = this;
			fieldControlRefType.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlRefType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRefType.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType.Name, fieldControlRefType);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlRefType, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefType);
                		
            // fieldControlRefToType
            fieldCaptionToolTip = resources.GetString("fieldControlRefToType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlRefToType.FieldEditToolTip");

            fieldControlRefToType.XmlValue = "";
            fieldControlRefToType.ParentControl = this;
			// RefToType and the next block both bind row-reference controls, each to its own
			// business field.
			fieldControlRefToType.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlRefToType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRefToType.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType.Name, fieldControlRefToType);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlRefToType, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToType);
                		
            // fieldControlRefToPart
            fieldCaptionToolTip = resources.GetString("fieldControlRefToPart.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlRefToPart.FieldEditToolTip");

            fieldControlRefToPart.XmlValue = "";
            fieldControlRefToPart.ParentControl = this;
			fieldControlRefToPart.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlRefToPart.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlRefToPart.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart.Name, fieldControlRefToPart);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlRefToPart, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_RefToPart);
                		
            // fieldControlTheIntervalStyle
            fieldCaptionToolTip = resources.GetString("fieldControlTheIntervalStyle.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTheIntervalStyle.FieldEditToolTip");

            fieldControlTheIntervalStyle.XmlValue = "";
            fieldControlTheIntervalStyle.ParentControl = this;
			// From here on the blocks bind enum controls; only the field and resource keys change.
			fieldControlTheIntervalStyle.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlTheIntervalStyle.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheIntervalStyle.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle.Name, fieldControlTheIntervalStyle);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlTheIntervalStyle, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_TheIntervalStyle);
                		
            // fieldControlValueArray
            fieldCaptionToolTip = resources.GetString("fieldControlValueArray.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlValueArray.FieldEditToolTip");

            fieldControlValueArray.XmlValue = "";
            fieldControlValueArray.ParentControl = this;
			fieldControlValueArray.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlValueArray.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlValueArray.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray.Name, fieldControlValueArray);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlValueArray, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_ValueArray);
                		
            // fieldControlStandardViewFields
            fieldCaptionToolTip = resources.GetString("fieldControlStandardViewFields.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlStandardViewFields.FieldEditToolTip");

            fieldControlStandardViewFields.XmlValue = "";
            fieldControlStandardViewFields.ParentControl = this;
			// StandardViewFields is the last control registered, and the one placed in the second
			// column by InitializeComponent.
			fieldControlStandardViewFields.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields.AllowDBNull, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlStandardViewFields.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlStandardViewFields.OnSetError += new EventHandler(fieldControl_OnSetError);
					
            FieldControls.Add(((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields.Name, fieldControlStandardViewFields);					
			if (documentControl_ != null ) documentControl_.SubScribe_Field(Row, fieldControlStandardViewFields, ((BELLERIA.BLL.Objects.FDFilter.FilterField)Row).FIELD_StandardViewFields);
                		

			// The base init runs after all eleven controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Every field control is detached and disposed, then the map is emptied. Any exception
		/// stops the loop, skips FieldControls.Clear and returns false. Controls not yet reached
		/// stay in the panel and in the map.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// result starts true, so with an empty FieldControls the loop does nothing, Clear runs
			// and true is returned.
			bool result = true;
			try
			{
				// Removing a control from the panel and disposing it does not change
				// FieldControls, so the enumeration is not disturbed; the map is emptied only
				// after the loop ends.
				foreach ( System.Collections.DictionaryEntry entry in FieldControls )
				{
                    // A value of any other type makes this cast throw InvalidCastException, which
                    // ends in the catch and a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    // Only the OnDataChanged handler is detached here.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// Control.ControlCollection.Remove does nothing when the control is not in the
					// panel, so a control already taken out does not stop the loop.
					FDFilterRowPanelMain.Controls.Remove(ctl);
					// Each control is disposed as soon as it leaves the panel, so it must not be
					// reused after a clear.
					ctl.Dispose();
				}
				// Clearing after the loop leaves FieldControls empty, so a later
				// ControlCollectionInit can add every field's Name again.
				FieldControls.Clear();
			}
			catch
			{
				// The exception itself is dropped; the caller learns only that the clear did not
				// finish.
				result = false;
			}				
			return result;
		}

        /// <summary>
        /// The &amp;&amp; chain stops at the first field that fails validation. Fields after it are
        /// not validated at all, so reordering these lines changes which errors the user sees
        /// first. For example, if Name fails, Caption through StandardViewFields are skipped.
        /// </summary>
        protected override bool ControlCollectionValidate()
		{
			// Starting at true makes the first && always call
			// fieldControlSequence.ValidateFieldValue.
			bool result = true;

			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlName.ValidateFieldValue();
			result = result && fieldControlCaption.ValidateFieldValue();
			result = result && fieldControlFieldType.ValidateFieldValue();
			result = result && fieldControlFieldSize.ValidateFieldValue();
			result = result && fieldControlRefType.ValidateFieldValue();
			result = result && fieldControlRefToType.ValidateFieldValue();
			result = result && fieldControlRefToPart.ValidateFieldValue();
			result = result && fieldControlTheIntervalStyle.ValidateFieldValue();
			result = result && fieldControlValueArray.ValidateFieldValue();
			result = result && fieldControlStandardViewFields.ValidateFieldValue();

			// This runs whether or not validation passed, and before the result is returned.
			AfterControlCollectionValidate();

			// For example, if all eleven pass this returns true; if Sequence fails it returns
			// false and no other control is validated.
			return result;
		}

		#endregion IRowControl methods

	    #endregion Ed. of Public methods

		#region Control Events

		/// <summary>
		/// Focus entering the main panel reports this row control as the active item. In the
		/// designer nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skipping in the designer keeps the active-item event from firing when the panel gets
			// focus while the form is being designed.
			if (DesignMode)
				return;

            // The argument marks the item as an IRowControl and carries this control, so the
            // receiver can reach this row control directly.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion Ed. of Control Events

		#region Protected methods

        /// <summary>
        /// The base class reaches the field controls' host panel through this property.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
		{
			// doControlCollectionClear removes controls from this same panel.
			get{ return FDFilterRowPanelMain;}
		}

		/// <summary>
		/// The base localization runs first, then the row's summary template, then each field
		/// control. Each control receives the same resource manager, so its captions come from this
		/// control's resources. The null checks let this run even if a field control is not
		/// present.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localization runs before anything here, so the row template and the field
			// controls are set after it.
			base.doLocalize (localizeParameters);

			// This resource manager is created anew on each call and is not shared with the one
			// made in ControlCollectionInit.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterFieldRowControl));
			
			// The summary template is set only when a row is bound. With no row, it is skipped.
			if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Every block gives the control its resources before calling Localize, so each control
            // localizes from this control's resources.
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
            if (fieldControlFieldType != null)
			{
				fieldControlFieldType.InterfaceResourceSet = resources;
				fieldControlFieldType.Localize(localizeParameters);
			}
            if (fieldControlFieldSize != null)
			{
				fieldControlFieldSize.InterfaceResourceSet = resources;
				fieldControlFieldSize.Localize(localizeParameters);
			}
            if (fieldControlRefType != null)
			{
				fieldControlRefType.InterfaceResourceSet = resources;
				fieldControlRefType.Localize(localizeParameters);
			}
            if (fieldControlRefToType != null)
			{
				fieldControlRefToType.InterfaceResourceSet = resources;
				fieldControlRefToType.Localize(localizeParameters);
			}
            if (fieldControlRefToPart != null)
			{
				fieldControlRefToPart.InterfaceResourceSet = resources;
				fieldControlRefToPart.Localize(localizeParameters);
			}
            if (fieldControlTheIntervalStyle != null)
			{
				fieldControlTheIntervalStyle.InterfaceResourceSet = resources;
				fieldControlTheIntervalStyle.Localize(localizeParameters);
			}
            if (fieldControlValueArray != null)
			{
				fieldControlValueArray.InterfaceResourceSet = resources;
				fieldControlValueArray.Localize(localizeParameters);
			}
            if (fieldControlStandardViewFields != null)
			{
				fieldControlStandardViewFields.InterfaceResourceSet = resources;
				// StandardViewFields is localized last, matching the order in which the controls
				// are bound.
				fieldControlStandardViewFields.Localize(localizeParameters);
			}
		}

		#endregion Ed. of Protected methods

		#region Designer generated code

		/// <summary>
		/// Only the components container is disposed here. The child controls are disposed by the
		/// base call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members are released only on an explicit Dispose call, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					// The container is disposed before the base call.
					components.Dispose();
				}
			}
			// The base call runs in both cases, whether disposing is true or false.
			base.Dispose( disposing );
		}

		/// <summary>
		/// The eleven field controls sit in one auto-scrolling panel that fills the control. The
		/// first ten are stacked 50 pixels apart from y 20, so the last of them ends at 470 + 50 =
		/// 520. That is past the panel's height of 320, which is why AutoScroll is on.
		/// StandardViewFields starts a second column at x 490.
		/// </summary>
		private void InitializeComponent()
		{
            FDFilterRowPanelMain = new System.Windows.Forms.Panel();
            fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
            fieldControlFieldType = new BELLERIA.GUI.Win.Fields.FieldControlDocument(GUIObjectManager);
            fieldControlFieldSize = new BELLERIA.GUI.Win.Fields.FieldControlInt(GUIObjectManager);
            fieldControlRefType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            fieldControlRefToType = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
            fieldControlRefToPart = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
            fieldControlTheIntervalStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            fieldControlValueArray = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            fieldControlStandardViewFields = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            FDFilterRowPanelMain.SuspendLayout();
			this.SuspendLayout();
            // 
            // FDFilterRowPanelMain
            // 
            this.FDFilterRowPanelMain.AutoScroll = true;
            this.FDFilterRowPanelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.fieldControlSequence,
            this.fieldControlName,
            this.fieldControlCaption,
            this.fieldControlFieldType,
            this.fieldControlFieldSize,
            this.fieldControlRefType,
            this.fieldControlRefToType,
            this.fieldControlRefToPart,
            this.fieldControlTheIntervalStyle,
            this.fieldControlValueArray,
            this.fieldControlStandardViewFields});
            this.FDFilterRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDFilterRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDFilterRowPanelMain.Name = "FDFilterRowPanelMain";
            this.FDFilterRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDFilterRowPanelMain.TabIndex = 0;
            this.FDFilterRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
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
            // fieldControlFieldType
            // 
            this.fieldControlFieldType.AllowNull = true;
            this.fieldControlFieldType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0L7Qu9GP");
            this.fieldControlFieldType.IsFieldReadOnly = false;
            this.fieldControlFieldType.Location = new System.Drawing.Point(20, 170);
            this.fieldControlFieldType.Name = "fieldControlFieldType";
            this.fieldControlFieldType.Row = null;
            this.fieldControlFieldType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFieldType.TabIndex = 1;
            this.fieldControlFieldType.Value = null;
            // 
            // fieldControlFieldSize
            // 
            this.fieldControlFieldSize.AllowNull = true;
            this.fieldControlFieldSize.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LzQtdGA");
            this.fieldControlFieldSize.IsFieldReadOnly = false;
            this.fieldControlFieldSize.Location = new System.Drawing.Point(20, 220);
            this.fieldControlFieldSize.Name = "fieldControlFieldSize";
            this.fieldControlFieldSize.Row = null;
            this.fieldControlFieldSize.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFieldSize.TabIndex = 1;
            this.fieldControlFieldSize.Value = null;
            // 
            // fieldControlRefType
            // 
            this.fieldControlRefType.AllowNull = true;
            this.fieldControlRefType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YHRi9C70LrQuA==");
            this.fieldControlRefType.IsFieldReadOnly = false;
            this.fieldControlRefType.Location = new System.Drawing.Point(20, 270);
            this.fieldControlRefType.Name = "fieldControlRefType";
            this.fieldControlRefType.Row = null;
            this.fieldControlRefType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRefType.TabIndex = 1;
            this.fieldControlRefType.Value = null;
            // 
            // fieldControlRefToType
            // 
            this.fieldControlRefToType.AllowNull = true;
            this.fieldControlRefToType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/LCDQutGD0LTQsCDRgdGB0YvQu9Cw0LXQvNGB0Y8=");
            this.fieldControlRefToType.IsFieldReadOnly = false;
            this.fieldControlRefToType.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRefToType.Name = "fieldControlRefToType";
            this.fieldControlRefToType.Row = null;
            this.fieldControlRefToType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRefToType.TabIndex = 1;
            this.fieldControlRefToType.Value = null;
            // 
            // fieldControlRefToPart
            // 
            this.fieldControlRefToPart.AllowNull = true;
            this.fieldControlRefToPart.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7LCDQutGD0LTQsCDRgdGB0YvQu9Cw0LXQvNGB0Y8=");
            this.fieldControlRefToPart.IsFieldReadOnly = false;
            this.fieldControlRefToPart.Location = new System.Drawing.Point(20, 370);
            this.fieldControlRefToPart.Name = "fieldControlRefToPart";
            this.fieldControlRefToPart.Row = null;
            this.fieldControlRefToPart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRefToPart.TabIndex = 1;
            this.fieldControlRefToPart.Value = null;
            // 
            // fieldControlTheIntervalStyle
            // 
            this.fieldControlTheIntervalStyle.AllowNull = true;
            this.fieldControlTheIntervalStyle.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQuyDQt9C90LDRh9C10L3QuNGP");
            this.fieldControlTheIntervalStyle.IsFieldReadOnly = false;
            this.fieldControlTheIntervalStyle.Location = new System.Drawing.Point(20, 420);
            this.fieldControlTheIntervalStyle.Name = "fieldControlTheIntervalStyle";
            this.fieldControlTheIntervalStyle.Row = null;
            this.fieldControlTheIntervalStyle.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheIntervalStyle.TabIndex = 1;
            this.fieldControlTheIntervalStyle.Value = null;
            // 
            // fieldControlValueArray
            // 
            this.fieldControlValueArray.AllowNull = true;
            this.fieldControlValueArray.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNGB0YHQuNCyINC30L3QsNGH0LXQvdC40Lk=");
            this.fieldControlValueArray.IsFieldReadOnly = false;
            this.fieldControlValueArray.Location = new System.Drawing.Point(20, 470);
            this.fieldControlValueArray.Name = "fieldControlValueArray";
            this.fieldControlValueArray.Row = null;
            this.fieldControlValueArray.Size = new System.Drawing.Size(450, 50);
            this.fieldControlValueArray.TabIndex = 1;
            this.fieldControlValueArray.Value = null;
            // 
            // fieldControlStandardViewFields
            // 
            this.fieldControlStandardViewFields.AllowNull = true;
            this.fieldControlStandardViewFields.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90YvQtSDQv9C+0LvRjyDQktGM0Y4=");
            this.fieldControlStandardViewFields.IsFieldReadOnly = false;
            this.fieldControlStandardViewFields.Location = new System.Drawing.Point(490, 20);
            this.fieldControlStandardViewFields.Name = "fieldControlStandardViewFields";
            this.fieldControlStandardViewFields.Row = null;
            this.fieldControlStandardViewFields.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStandardViewFields.TabIndex = 1;
            this.fieldControlStandardViewFields.Value = null;
            // 
            // FilterFieldRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDFilterRowPanelMain);
            this.Name = "FilterFieldRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDFilterRowPanelMain, 0);
            FDFilterRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion Ed. of Designer generated code

        /// <summary>
        /// The custom code hooks that follow are overridden with empty bodies, so here they add
        /// nothing to the base flow.
        /// </summary>
        protected override void AfterInit_CustomCode() { }

        /// <summary>
        /// Leaving this empty never sets args.Cancel, so closing is not blocked from this class.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }

        /// <summary>
        /// Nothing runs here after validation, so ControlCollectionValidate's result is all that
        /// validation yields.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode() { }

        /// <summary>
        /// No layout change is made here after the form design step.
        /// </summary>
        protected override void AfterFormDesign_CustomCode() { }

        /// <summary>
        /// The buttons stay as the base class sets them.
        /// </summary>
        protected override void AfterSetButtons_CustomCode() { }

        /// <summary>
        /// Nothing extra runs after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode() { }

        /// <summary>
        /// Nothing extra runs after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode() { }

        /// <summary>
        /// Nothing extra runs after a selection.
        /// </summary>
        protected override void AfterSelection_CustomCode() { }

        /// <summary>
        /// BeforeEdit, like AfterEdit, is empty, so editing runs with only the base behaviour.
        /// </summary>
        protected override void BeforeEdit_CustomCode() { }
    }
}
