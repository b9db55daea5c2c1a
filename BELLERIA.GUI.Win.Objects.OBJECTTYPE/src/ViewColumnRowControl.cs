/*
 * Edits one ViewColumn row in a WinForms panel through eight typed field controls: an int, two
 * strings, two row references, two enums and a memo. The constructor builds the controls and
 * localizes them when a manager is supplied. Init picks a LayoutHelper, then passes the work to
 * the base row control, which calls back through the overridden ControlCollection hooks.
 * ControlCollectionInit binds each control to its field of the row and registers it in the shared
 * FieldControls dictionary; doControlCollectionClear empties that dictionary again. layoutHelper_
 * must be set by Init before the properties file names are read.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Класс-визуализатор для строки Колонки представления
    ///</summary>
    public class ViewColumnRowControl: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Chains to the manager constructor with null, so the controls are built but localization
        /// is skipped; the designer uses this form.
        /// </summary>
        public ViewColumnRowControl()
            : this(null)
        {
        }
    
        /// <summary>
        /// Holds the prefix given to setPropertiesPrefix; starts as an empty string until that
        /// method is called.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        

        public ViewColumnRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // Creates the panel and the eight field controls; doLocalize below writes into these
            // controls, so they must exist before the Localize call.
            InitializeComponent();
            
            // Localization runs only at run time and only with a real manager; it uses the
            // application's current culture.
            if (!DesignMode && manager != null)
            {
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }
        
        #region IRowControl implementation
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no row yet, so language and layout path come from
            // the parent collection's document; parentRowCollection must then be non-null. Both
            // branches load the "ViewColumn" RowControl layout.
            if(rowToEdit==null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"ViewColumn",String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,"ViewColumn",String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            
            // The base Init runs after layoutHelper_ is assigned, so propertiesFileName and
            // propertiesFullFileName resolve against this helper from the start.
            base.Init(guiManager,rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        
        
    
        /// <summary>
        /// Only stores the prefix; it takes effect only where prop_extra_prefix is read.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Reads through layoutHelper_, so reading it before Init throws NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }
        /// <summary>
        /// The full path kept by the helper, as opposed to the settings file name above; it also
        /// needs Init to have run.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get 
            { 
                return this.layoutHelper_.FileName;
            }
        }
        #endregion


        #region Control Collection
        /// <summary>
        /// Copies each ViewColumn field object into its control and stamps the document mode and
        /// struct name on it. A row that is not a ViewColumn makes the as-cast yield null and fails
        /// on the first line. The base call runs last.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlsequence.FieldValue = (Row as ViewColumn).FIELD_sequence;
            fieldControlsequence.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlsequence.DocumentStructName = this.DocumentStructName;
            fieldControlName.FieldValue = (Row as ViewColumn).FIELD_Name;
            fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlName.DocumentStructName = this.DocumentStructName;
            fieldControlthe_Alias.FieldValue = (Row as ViewColumn).FIELD_the_Alias;
            fieldControlthe_Alias.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlthe_Alias.DocumentStructName = this.DocumentStructName;
            fieldControlFromPart.FieldValue = (Row as ViewColumn).FIELD_FromPart;
            fieldControlFromPart.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlFromPart.DocumentStructName = this.DocumentStructName;
            fieldControlField.FieldValue = (Row as ViewColumn).FIELD_Field;
            fieldControlField.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlField.DocumentStructName = this.DocumentStructName;
            fieldControlAggregation.FieldValue = (Row as ViewColumn).FIELD_Aggregation;
            fieldControlAggregation.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlAggregation.DocumentStructName = this.DocumentStructName;
            fieldControlExpression.FieldValue = (Row as ViewColumn).FIELD_Expression;
            fieldControlExpression.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlExpression.DocumentStructName = this.DocumentStructName;
            fieldControlForCombo.FieldValue = (Row as ViewColumn).FIELD_ForCombo;
            fieldControlForCombo.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlForCombo.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }
        
        /// <summary>
        /// Maps a field name to its control with a case-sensitive switch; for example "Expression"
        /// returns the memo control, while "expression" or any unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl c = null;
            switch (fieldName)
            {
                case "sequence": c = fieldControlsequence; break;
                case "Name": c = fieldControlName; break;
                case "the_Alias": c = fieldControlthe_Alias; break;
                case "FromPart": c = fieldControlFromPart; break;
                case "Field": c = fieldControlField; break;
                case "Aggregation": c = fieldControlAggregation; break;
                case "Expression": c = fieldControlExpression; break;
                case "ForCombo": c = fieldControlForCombo; break;
            }

            return c;
        }

        /// <summary>
        /// Passes each field of the given row, together with the row itself, to its control's
        /// ChangeField. The order matches ControlCollectionSetValues, and the base call comes last.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlsequence.ChangeField((Row as ViewColumn).FIELD_sequence, Row);
            fieldControlName.ChangeField((Row as ViewColumn).FIELD_Name, Row);
            fieldControlthe_Alias.ChangeField((Row as ViewColumn).FIELD_the_Alias, Row);
            fieldControlFromPart.ChangeField((Row as ViewColumn).FIELD_FromPart, Row);
            fieldControlField.ChangeField((Row as ViewColumn).FIELD_Field, Row);
            fieldControlAggregation.ChangeField((Row as ViewColumn).FIELD_Aggregation, Row);
            fieldControlExpression.ChangeField((Row as ViewColumn).FIELD_Expression, Row);
            fieldControlForCombo.ChangeField((Row as ViewColumn).FIELD_ForCombo, Row);
            base.ControlCollectionChangeValues(Row);
        }
        
        /// <summary>
        /// Loads this control's resources once and reuses them for all eight fields. For each field
        /// it reads a caption tooltip and an edit tooltip, resets XmlValue, sets the parent, and
        /// calls ControlInit with the field's own nullability and caption. It then wires the
        /// data-changed and error events, registers the control in FieldControls under the field's
        /// Name and, when a document control exists, subscribes the field to it.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resr = new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnRowControl));
			// Reused for every field; each block overwrites both strings before use.
			// ResourceManager.GetString returns null for a missing key.
			string tip = string.Empty;
			string tip_error = string.Empty;

			tip = resr.GetString("fieldControlsequence.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlsequence.FieldEditToolTip");
		
			fieldControlsequence.XmlValue = "";
			fieldControlsequence.ParentControl = this;
			// AllowDBNull and Caption come from the row's field object, so the designer values set
			// in InitializeComponent are superseded here.
			fieldControlsequence.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_sequence, ReadOnly, Manager, ((ViewColumn)Row).FIELD_sequence.AllowDBNull, ((ViewColumn)Row).FIELD_sequence.Caption, toolTip1, tip, tip_error);
			this.fieldControlsequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlsequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Keys are field Names, so running this again without doControlCollectionClear would
			// add the same keys a second time.
			FieldControls.Add(((ViewColumn)Row).FIELD_sequence.Name, fieldControlsequence);
			// Hard cast: a document control that does not implement IObjectUISubscriber throws
			// InvalidCastException here.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlsequence,((ViewColumn)Row).FIELD_sequence);

			tip = resr.GetString("fieldControlName.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlName.FieldEditToolTip");
		
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_Name, ReadOnly, Manager, ((ViewColumn)Row).FIELD_Name.AllowDBNull, ((ViewColumn)Row).FIELD_Name.Caption, toolTip1, tip, tip_error);
			this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlName,((ViewColumn)Row).FIELD_Name);

			tip = resr.GetString("fieldControlthe_Alias.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlthe_Alias.FieldEditToolTip");
		
			fieldControlthe_Alias.XmlValue = "";
			fieldControlthe_Alias.ParentControl = this;
			fieldControlthe_Alias.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_the_Alias, ReadOnly, Manager, ((ViewColumn)Row).FIELD_the_Alias.AllowDBNull, ((ViewColumn)Row).FIELD_the_Alias.Caption, toolTip1, tip, tip_error);
			this.fieldControlthe_Alias.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlthe_Alias.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_the_Alias.Name, fieldControlthe_Alias);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlthe_Alias,((ViewColumn)Row).FIELD_the_Alias);

			tip = resr.GetString("fieldControlFromPart.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlFromPart.FieldEditToolTip");
		
			fieldControlFromPart.XmlValue = "";
			fieldControlFromPart.ParentControl = this;
			fieldControlFromPart.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_FromPart, ReadOnly, Manager, ((ViewColumn)Row).FIELD_FromPart.AllowDBNull, ((ViewColumn)Row).FIELD_FromPart.Caption, toolTip1, tip, tip_error);
			this.fieldControlFromPart.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlFromPart.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_FromPart.Name, fieldControlFromPart);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlFromPart,((ViewColumn)Row).FIELD_FromPart);

			tip = resr.GetString("fieldControlField.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlField.FieldEditToolTip");
		
			fieldControlField.XmlValue = "";
			fieldControlField.ParentControl = this;
			fieldControlField.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_Field, ReadOnly, Manager, ((ViewColumn)Row).FIELD_Field.AllowDBNull, ((ViewColumn)Row).FIELD_Field.Caption, toolTip1, tip, tip_error);
			this.fieldControlField.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlField.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_Field.Name, fieldControlField);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlField,((ViewColumn)Row).FIELD_Field);

			tip = resr.GetString("fieldControlAggregation.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlAggregation.FieldEditToolTip");
		
			fieldControlAggregation.XmlValue = "";
			fieldControlAggregation.ParentControl = this;
			fieldControlAggregation.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_Aggregation, ReadOnly, Manager, ((ViewColumn)Row).FIELD_Aggregation.AllowDBNull, ((ViewColumn)Row).FIELD_Aggregation.Caption, toolTip1, tip, tip_error);
			this.fieldControlAggregation.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAggregation.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_Aggregation.Name, fieldControlAggregation);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlAggregation,((ViewColumn)Row).FIELD_Aggregation);

			tip = resr.GetString("fieldControlExpression.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlExpression.FieldEditToolTip");
		
			fieldControlExpression.XmlValue = "";
			fieldControlExpression.ParentControl = this;
			fieldControlExpression.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_Expression, ReadOnly, Manager, ((ViewColumn)Row).FIELD_Expression.AllowDBNull, ((ViewColumn)Row).FIELD_Expression.Caption, toolTip1, tip, tip_error);
			this.fieldControlExpression.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlExpression.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_Expression.Name, fieldControlExpression);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlExpression,((ViewColumn)Row).FIELD_Expression);

			tip = resr.GetString("fieldControlForCombo.FieldCaptionToolTip");
			tip_error = resr.GetString("fieldControlForCombo.FieldEditToolTip");
		
			fieldControlForCombo.XmlValue = "";
			fieldControlForCombo.ParentControl = this;
			fieldControlForCombo.ControlInit(GUIManager, Row,((ViewColumn)Row).FIELD_ForCombo, ReadOnly, Manager, ((ViewColumn)Row).FIELD_ForCombo.AllowDBNull, ((ViewColumn)Row).FIELD_ForCombo.Caption, toolTip1, tip, tip_error);
			this.fieldControlForCombo.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlForCombo.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((ViewColumn)Row).FIELD_ForCombo.Name, fieldControlForCombo);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlForCombo,((ViewColumn)Row).FIELD_ForCombo);
			// The base initialization runs only after all eight controls are registered and
			// subscribed.
			base.ControlCollectionInit();
        }


        /// <summary>
        /// For every registered control it unhooks OnDataChanged, removes the control from the main
        /// panel, disposes it, and finally empties FieldControls. Any exception stops the loop and
        /// returns false; the controls not yet reached stay registered, and the dictionary is not
        /// cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    // Every registered value must derive from FieldControlBase, or the cast throws
                    // and the method returns false.
                    FieldControlBase fieldControl = (FieldControlBase)entry.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }

            return res;
        }
        
        /// <summary>
        /// The &amp;&amp; chain short-circuits: if Name fails, the controls after it are not
        /// validated, so only the first failing field reports. AfterControlCollectionValidate runs
        /// whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool res = true;
            res = res && fieldControlsequence.ValidateFieldValue();
            res = res && fieldControlName.ValidateFieldValue();
            res = res && fieldControlthe_Alias.ValidateFieldValue();
            res = res && fieldControlFromPart.ValidateFieldValue();
            res = res && fieldControlField.ValidateFieldValue();
            res = res && fieldControlAggregation.ValidateFieldValue();
            res = res && fieldControlExpression.ValidateFieldValue();
            res = res && fieldControlForCombo.ValidateFieldValue();
            AfterControlCollectionValidate();
            return res;
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wired to the main panel's Enter event in InitializeComponent. Entering the panel
        /// announces this row control as the selected item of type IRowControl; nothing happens in
        /// the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion
    
        #region Properties
        /// <summary>
        /// Docked, auto-scrolling host of all eight field controls; PanelMain exposes it and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        /// <summary>
        /// The field controls are public and created in InitializeComponent; their types follow the
        /// column types: int, string, row reference, enum and memo.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlsequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlthe_Alias;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlFromPart;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlField;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAggregation;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlExpression;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlForCombo;

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return OBJECTTYPERowPanelMain;
            }
        }
        #endregion
    
        #region ControlLocalizator implementation
        /// <summary>
        /// The base localization runs first, then the row's summary template and each control's
        /// resource set are loaded from this class's resources. Each control receives the resource
        /// set before its own Localize call, which reads from it. The null checks skip any control
        /// that is not assigned.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnRowControl));
            // Skipped when no row is bound yet, for example when called from the constructor.
            if(Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (this.fieldControlsequence != null)
            {
                this.fieldControlsequence.InterfaceResourceSet = resources;
                this.fieldControlsequence.Localize(localizeParameters);
            }
            if (this.fieldControlName != null)
            {
                this.fieldControlName.InterfaceResourceSet = resources;
                this.fieldControlName.Localize(localizeParameters);
            }
            if (this.fieldControlthe_Alias != null)
            {
                this.fieldControlthe_Alias.InterfaceResourceSet = resources;
                this.fieldControlthe_Alias.Localize(localizeParameters);
            }
            if (this.fieldControlFromPart != null)
            {
                this.fieldControlFromPart.InterfaceResourceSet = resources;
                this.fieldControlFromPart.Localize(localizeParameters);
            }
            if (this.fieldControlField != null)
            {
                this.fieldControlField.InterfaceResourceSet = resources;
                this.fieldControlField.Localize(localizeParameters);
            }
            if (this.fieldControlAggregation != null)
            {
                this.fieldControlAggregation.InterfaceResourceSet = resources;
                this.fieldControlAggregation.Localize(localizeParameters);
            }
            if (this.fieldControlExpression != null)
            {
                this.fieldControlExpression.InterfaceResourceSet = resources;
                this.fieldControlExpression.Localize(localizeParameters);
            }
            if (this.fieldControlForCombo != null)
            {
                this.fieldControlForCombo.InterfaceResourceSet = resources;
                this.fieldControlForCombo.Localize(localizeParameters);
            }
        }
        #endregion
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container when there is one, then lets the base dispose the
            // rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlsequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlthe_Alias = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlFromPart = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlAggregation = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExpression = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlForCombo = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            
            // OBJECTTYPERowPanelMain
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlsequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlthe_Alias);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlFromPart);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlField);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAggregation);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlExpression);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlForCombo);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
            
            // fieldControlsequence
            this.fieldControlsequence.AllowNull = true;
            this.fieldControlsequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlsequence.IsFieldReadOnly = false;
            this.fieldControlsequence.Location = new System.Drawing.Point(20,20);
            this.fieldControlsequence.Name = "fieldControlsequence";
            this.fieldControlsequence.Row = null;
            this.fieldControlsequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlsequence.TabIndex = 1;
            this.fieldControlsequence.Value = ((FieldInt)(null));
            
            // fieldControlName
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20,70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = ((FieldString)(null));
            
            // fieldControlthe_Alias
            this.fieldControlthe_Alias.AllowNull = true;
            this.fieldControlthe_Alias.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
            this.fieldControlthe_Alias.IsFieldReadOnly = false;
            this.fieldControlthe_Alias.Location = new System.Drawing.Point(20,120);
            this.fieldControlthe_Alias.Name = "fieldControlthe_Alias";
            this.fieldControlthe_Alias.Row = null;
            this.fieldControlthe_Alias.Size = new System.Drawing.Size(450, 50);
            this.fieldControlthe_Alias.TabIndex = 1;
            this.fieldControlthe_Alias.Value = ((FieldString)(null));
            
            // fieldControlFromPart
            this.fieldControlFromPart.AllowNull = true;
            this.fieldControlFromPart.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
            this.fieldControlFromPart.IsFieldReadOnly = false;
            this.fieldControlFromPart.Location = new System.Drawing.Point(20,170);
            this.fieldControlFromPart.Name = "fieldControlFromPart";
            this.fieldControlFromPart.Row = null;
            this.fieldControlFromPart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFromPart.TabIndex = 1;
            this.fieldControlFromPart.Value = ((FieldRow)(null));
            
            // fieldControlField
            this.fieldControlField.AllowNull = true;
            this.fieldControlField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            this.fieldControlField.IsFieldReadOnly = false;
            this.fieldControlField.Location = new System.Drawing.Point(20,220);
            this.fieldControlField.Name = "fieldControlField";
            this.fieldControlField.Row = null;
            this.fieldControlField.Size = new System.Drawing.Size(450, 50);
            this.fieldControlField.TabIndex = 1;
            this.fieldControlField.Value = ((FieldRow)(null));
            
            // fieldControlAggregation
            this.fieldControlAggregation.AllowNull = true;
            this.fieldControlAggregation.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQs9GA0LXQs9Cw0YbQuNGP");
            this.fieldControlAggregation.IsFieldReadOnly = false;
            this.fieldControlAggregation.Location = new System.Drawing.Point(20,270);
            this.fieldControlAggregation.Name = "fieldControlAggregation";
            this.fieldControlAggregation.Row = null;
            this.fieldControlAggregation.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAggregation.TabIndex = 1;
            this.fieldControlAggregation.Value = ((FieldEnum)(null));
            
            // fieldControlExpression
            this.fieldControlExpression.AllowNull = true;
            this.fieldControlExpression.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70LA=");
            this.fieldControlExpression.IsFieldReadOnly = false;
            this.fieldControlExpression.Location = new System.Drawing.Point(20,320);
            this.fieldControlExpression.Name = "fieldControlExpression";
            this.fieldControlExpression.Row = null;
            this.fieldControlExpression.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExpression.TabIndex = 1;
            this.fieldControlExpression.Value = ((FieldString)(null));
            
            // fieldControlForCombo
            this.fieldControlForCombo.AllowNull = true;
            this.fieldControlForCombo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC60L7QvNCx0L4=");
            this.fieldControlForCombo.IsFieldReadOnly = false;
            this.fieldControlForCombo.Location = new System.Drawing.Point(20,370);
            this.fieldControlForCombo.Name = "fieldControlForCombo";
            this.fieldControlForCombo.Row = null;
            this.fieldControlForCombo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlForCombo.TabIndex = 1;
            this.fieldControlForCombo.Value = ((FieldEnum)(null));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "ViewColumnRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Empty hooks of the base control; code placed in these methods runs wherever the base
        /// class invokes the matching step.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// These empty overrides cover the button, delete, edit and selection steps of the same
        /// base class.
        /// </summary>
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
        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion
    }
}
