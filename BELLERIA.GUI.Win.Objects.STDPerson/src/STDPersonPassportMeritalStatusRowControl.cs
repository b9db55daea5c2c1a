/*
 * Edits one STDPersonPassportMeritalStatus row in a WinForms row control, with five field controls
 * stacked on a scrolling panel, each bound to one field of the row. The constructor builds the
 * controls and localizes them; Init then builds the layout helper from the row or its parent
 * collection before handing over to the base class. The overrides then work through the same five
 * field controls in one fixed order: Sequence, MeritalStatusOficial, MaritalStatusDate,
 * MaritalStatusNote, MaritalStatusOtherPerson. They share the fieldControl* members, the
 * FieldControls dictionary, layoutHelper_ and documentControl_. Each one needs the bound row to be
 * a STDPersonPassportMeritalStatus.
 */
using System;
using System.Collections;
using System.ComponentModel;

using System.Drawing;
using System.Data;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.BLL.Common.Utils;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    /// <summary>
    /// Row editor whose field set is fixed: adding a field means adding a member, a designer block,
    /// and an entry in each of the SetValues, ChangeValues, Init, GetFieldControl, Validate and
    /// doLocalize overrides.
    /// </summary>
    public class STDPersonPassportMeritalStatusRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {
        public STDPersonPassportMeritalStatusRowControl():
            this(null) {}
        /// <summary>
        /// Holds all five field controls and is returned by PanelMain; doControlCollectionClear
        /// takes the controls off this panel before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel STDPersonRowPanelMain;
        /// <summary>
        /// Starts empty and is replaced only by setPropertiesPrefix; it is protected, so subclasses
        /// can read it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
        /// <summary>
        /// Disposed in Dispose(true) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The five field controls are created in InitializeComponent, initialised in
        /// ControlCollectionInit, and bound or rebound in ControlCollectionSetValues and
        /// ControlCollectionChangeValues.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMeritalStatusOficial;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlMaritalStatusDate;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlMaritalStatusNote;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlMaritalStatusOtherPerson;
        /// <summary>
        /// The parameterless constructor passes a null manager, so localization runs only for a
        /// real manager outside the designer.
        /// </summary>
        public STDPersonPassportMeritalStatusRowControl(IGUIObjectManager manager): base(manager)
        {
            // The field controls must exist before Localize runs, otherwise the null checks in
            // doLocalize would skip every one of them.
            this.InitializeComponent();
            if (!DesignMode && (manager != null))
            {    /// initialize internationalization resources
                // Uses the application's current culture, so the labels follow whatever culture is
                // active when the control is built.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection,BELLERIA.GUI.Win.IDocumentControl documentControl,bool readOnly)
        {
            // Layout files come from the row's own language and layout path, or from the parent
            // collection's document when there is no row yet, so parentRowCollection must not be
            // null when rowToEdit is null.
            if( rowToEdit == null )
                layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"STDPersonPassportMeritalStatus",String.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportMeritalStatus",String.Empty, 
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);  
      
            // propertiesFileName and propertiesFullFileName dereference layoutHelper_, so it is
            // assigned above before base.Init runs.
            base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
        }
        /// <summary>
        /// Replaces the stored prefix as given; null and empty are accepted unchanged.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// Both property file names are read from the helper built in Init for the
        /// "STDPersonPassportMeritalStatus" row-control layout with an empty sub-name.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); } 
        }
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName;}
        }
        /// <summary>
        /// Row must be a STDPersonPassportMeritalStatus; with any other type the "as" cast yields
        /// null and the first field access throws NullReferenceException. The field controls are
        /// bound first, then the base class runs.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row) 
        {
            
            this.fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_Sequence;
            // Each field control gets this row control's DocumentTypeMode and DocumentStructName,
            // so every field works in the same document mode as its row.
            this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = this.DocumentStructName;            
            this.fieldControlMeritalStatusOficial.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MeritalStatusOficial;
            this.fieldControlMeritalStatusOficial.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMeritalStatusOficial.DocumentStructName = this.DocumentStructName;            
            this.fieldControlMaritalStatusDate.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusDate;
            this.fieldControlMaritalStatusDate.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMaritalStatusDate.DocumentStructName = this.DocumentStructName;            
            this.fieldControlMaritalStatusNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusNote;
            this.fieldControlMaritalStatusNote.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMaritalStatusNote.DocumentStructName = this.DocumentStructName;            
            this.fieldControlMaritalStatusOtherPerson.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusOtherPerson;
            this.fieldControlMaritalStatusOtherPerson.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMaritalStatusOtherPerson.DocumentStructName = this.DocumentStructName;            
            // The base class runs only after all five field controls have their values, so it sees
            // a fully bound row.
            base.ControlCollectionSetValues(Row);             
        }
        /// <summary>
        /// Matching is exact and case-sensitive; an unknown name returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) 
        {
            // res stays null unless a case matches; a null fieldName also matches no case in a C#
            // string switch and returns null.
            BELLERIA.GUI.Win.Fields.IFieldControl res = null;
            switch (fieldName)
            {
				
                case "Sequence":
                    res = this.fieldControlSequence;
                    break;
                
                case "MeritalStatusOficial":
                    res = this.fieldControlMeritalStatusOficial;
                    break;
                
                case "MaritalStatusDate":
                    res = this.fieldControlMaritalStatusDate;
                    break;
                
                case "MaritalStatusNote":
                    res = this.fieldControlMaritalStatusNote;
                    break;
                
                case "MaritalStatusOtherPerson":
                    res = this.fieldControlMaritalStatusOtherPerson;
                    break;

            }
            return res;
        }

        /// <summary>
        /// Rebinds each field control to the matching field of the new row; the same type rule as
        /// ControlCollectionSetValues applies.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row) 
        {            
            // Each ChangeField call is given both the new field and the row that owns it, in the
            // same order used when the fields are initialised.
            this.fieldControlSequence.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_Sequence,Row);            
            this.fieldControlMeritalStatusOficial.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MeritalStatusOficial,Row);            
            this.fieldControlMaritalStatusDate.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusDate,Row);            
            this.fieldControlMaritalStatusNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusNote,Row);            
            this.fieldControlMaritalStatusOtherPerson.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDPersonPassportMeritalStatus).FIELD_MaritalStatusOtherPerson,Row);            
            // Base rebinding runs last, after every field control points at the new row.
            base.ControlCollectionChangeValues(Row);            
        }

        /// <summary>
        /// Each field gets the same steps in the same order: tooltips from resources, XmlValue
        /// reset, parent set, ControlInit with the row field's null rule and caption, event hooks,
        /// registration in FieldControls under the field's Name, then the document subscription.
        /// </summary>
        protected override void ControlCollectionInit()
        {
           // A fresh resource manager is built on each call; its tooltip keys have the form
           // "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
           ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPersonPassportMeritalStatusRowControl)); 
			string fieldCaptionToolTip = String.Empty;
			string fieldEditToolTip = String.Empty;
			
            // ResourceManager.GetString returns null for a missing key, so a field without tooltip
            // entries gets null tooltips rather than an error.
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip     = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is cleared before ControlInit, so no value left from a previous binding
			// reaches the new field.
			this.fieldControlSequence.XmlValue = "";
			// ParentControl is set before ControlInit so the field control already knows its row
			// control while it initialises.
			this.fieldControlSequence.ParentControl = (IRowControl)this; 
			// Here the row is cast directly rather than with "as", so a row of another type throws
			// InvalidCastException. The null rule and caption come from the row field, not from
			// the AllowNull and FieldCaption values set in InitializeComponent.
			this.fieldControlSequence.ControlInit(this.GUIManager,(IRow)this.Row,  ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_Sequence , this.ReadOnly, this.Manager,((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_Sequence.AllowDBNull, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_Sequence.Caption ,  this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			// Both events go to shared handlers on this row control, so any field's change or
			// error is reported through the same two methods.
			this.fieldControlSequence.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            // The key is the row field's Name, which GetFieldControl does not use; it matches on
            // its own literal names.
            FieldControls.Add(((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_Sequence.Name, this.fieldControlSequence); 
            // Fields are subscribed to the document control only when one was passed to Init;
            // without it the controls still work but are not registered there.
            if( documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlSequence, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_Sequence);
			
            // The second field repeats the first field's steps; only the control, its resource
            // keys and the row field change.
            fieldCaptionToolTip = resources.GetString("fieldControlMeritalStatusOficial.FieldCaptionToolTip");
			fieldEditToolTip     = resources.GetString("fieldControlMeritalStatusOficial.FieldEditToolTip");
			this.fieldControlMeritalStatusOficial.XmlValue = "";
			this.fieldControlMeritalStatusOficial.ParentControl = (IRowControl)this; 
			this.fieldControlMeritalStatusOficial.ControlInit(this.GUIManager,(IRow)this.Row,  ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MeritalStatusOficial , this.ReadOnly, this.Manager,((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MeritalStatusOficial.AllowDBNull, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MeritalStatusOficial.Caption ,  this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			this.fieldControlMeritalStatusOficial.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMeritalStatusOficial.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MeritalStatusOficial.Name, this.fieldControlMeritalStatusOficial); 
            if( documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlMeritalStatusOficial, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MeritalStatusOficial);
			
            // Date field, set up with the same steps.
            fieldCaptionToolTip = resources.GetString("fieldControlMaritalStatusDate.FieldCaptionToolTip");
			fieldEditToolTip     = resources.GetString("fieldControlMaritalStatusDate.FieldEditToolTip");
			this.fieldControlMaritalStatusDate.XmlValue = "";
			this.fieldControlMaritalStatusDate.ParentControl = (IRowControl)this; 
			this.fieldControlMaritalStatusDate.ControlInit(this.GUIManager,(IRow)this.Row,  ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusDate , this.ReadOnly, this.Manager,((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusDate.AllowDBNull, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusDate.Caption ,  this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			this.fieldControlMaritalStatusDate.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMaritalStatusDate.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusDate.Name, this.fieldControlMaritalStatusDate); 
            if( documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlMaritalStatusDate, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusDate);
			
            // Memo field, set up with the same steps.
            fieldCaptionToolTip = resources.GetString("fieldControlMaritalStatusNote.FieldCaptionToolTip");
			fieldEditToolTip     = resources.GetString("fieldControlMaritalStatusNote.FieldEditToolTip");
			this.fieldControlMaritalStatusNote.XmlValue = "";
			this.fieldControlMaritalStatusNote.ParentControl = (IRowControl)this; 
			this.fieldControlMaritalStatusNote.ControlInit(this.GUIManager,(IRow)this.Row,  ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusNote , this.ReadOnly, this.Manager,((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusNote.AllowDBNull, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusNote.Caption ,  this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			this.fieldControlMaritalStatusNote.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMaritalStatusNote.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusNote.Name, this.fieldControlMaritalStatusNote); 
            if( documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlMaritalStatusNote, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusNote);
			
            // Document field, set up with the same steps; it is the last one added, so it ends up
            // last in registration and subscription.
            fieldCaptionToolTip = resources.GetString("fieldControlMaritalStatusOtherPerson.FieldCaptionToolTip");
			fieldEditToolTip     = resources.GetString("fieldControlMaritalStatusOtherPerson.FieldEditToolTip");
			this.fieldControlMaritalStatusOtherPerson.XmlValue = "";
			this.fieldControlMaritalStatusOtherPerson.ParentControl = (IRowControl)this; 
			this.fieldControlMaritalStatusOtherPerson.ControlInit(this.GUIManager,(IRow)this.Row,  ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusOtherPerson , this.ReadOnly, this.Manager,((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusOtherPerson.AllowDBNull, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusOtherPerson.Caption ,  this.toolTip1,fieldCaptionToolTip,fieldEditToolTip);
			this.fieldControlMaritalStatusOtherPerson.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMaritalStatusOtherPerson.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusOtherPerson.Name, this.fieldControlMaritalStatusOtherPerson); 
            if( documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlMaritalStatusOtherPerson, ((STDPersonPassportMeritalStatus)(IRow)this.Row).FIELD_MaritalStatusOtherPerson);
			
            // The base class runs after all five controls are registered in FieldControls and
            // subscribed.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Every field control is unhooked from ctl_OnDataChanged, taken off the panel and
        /// disposed, then FieldControls is emptied. Any exception is swallowed and returns false;
        /// controls handled before it stay disposed and FieldControls is left uncleared.
        /// </summary>
        protected override bool doControlCollectionClear() 
        {
            bool res = true;
			try
			{
				BELLERIA.GUI.Win.Fields.FieldControlBase fieldCtl;	    
				// The loop removes controls from the panel, never from FieldControls, so the
				// enumeration stays valid; the dictionary is emptied only after the loop.
				foreach(System.Collections.DictionaryEntry ctlEntry in FieldControls)
				{						
					// A value that is not a FieldControlBase throws InvalidCastException, which
					// the catch below turns into a false result.
					fieldCtl = (BELLERIA.GUI.Win.Fields.FieldControlBase) ctlEntry.Value;
					// Unsubscribing with a new delegate works because delegates compare equal when
					// target and method match.
					fieldCtl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.STDPersonRowPanelMain.Controls.Remove(fieldCtl);
                    // After this the fieldControl* members still refer to the disposed controls.
                    fieldCtl.Dispose();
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
        /// The &amp;&amp; chain short-circuits: once a field fails, the fields after it are not
        /// validated, so only the first failing field in this order reports.
        /// AfterControlCollectionValidate still runs whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // For example, if Sequence fails, ValidateFields becomes false and none of the four
            // later ValidateFieldValue calls is made.
            bool ValidateFields = true;
            
            ValidateFields = ValidateFields && this.fieldControlSequence.ValidateFieldValue();
            
            ValidateFields = ValidateFields && this.fieldControlMeritalStatusOficial.ValidateFieldValue();
            
            ValidateFields = ValidateFields && this.fieldControlMaritalStatusDate.ValidateFieldValue();
            
            ValidateFields = ValidateFields && this.fieldControlMaritalStatusNote.ValidateFieldValue();
            
            ValidateFields = ValidateFields && this.fieldControlMaritalStatusOtherPerson.ValidateFieldValue();
            
            // Runs before the return in every case, so the after-validate hook sees the control
            // whether or not validation passed.
            AfterControlCollectionValidate();            
            return ValidateFields;
        }

        /// <summary>
        /// The designer also raises Enter, so selection is reported only at run time, as a
        /// rowControl item carrying this control.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if(DesignMode) return;
            // Raised through the base class's Rise_OnItemSelect, marking this row control as the
            // active item.
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
        }
        /// <summary>
        /// Hands the base class the panel created in InitializeComponent.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get{return this.STDPersonRowPanelMain;}
        }
        /// <summary>
        /// The base class localizes first; the summary template is set only when a row is bound, so
        /// localizing before Init leaves it unset.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // One resource manager is shared: each field control receives it as
            // InterfaceResourceSet just before its own Localize call.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportMeritalStatusRowControl));
            // SummaryTemplate is taken from the key "SummaryTemplate"; if that key is missing,
            // GetString returns null and the template is set to null.
            if(Row != null) 
            	Row.SummaryTemplate = resources.GetString("SummaryTemplate");            
            // The null checks let doLocalize run safely at any point, including before
            // InitializeComponent has created the controls.
            if ( this.fieldControlSequence != null)
            {
                this.fieldControlSequence.InterfaceResourceSet = resources;
                this.fieldControlSequence.Localize(localizeParameters);
            }
            if ( this.fieldControlMeritalStatusOficial != null)
            {
                this.fieldControlMeritalStatusOficial.InterfaceResourceSet = resources;
                this.fieldControlMeritalStatusOficial.Localize(localizeParameters);
            }
            if ( this.fieldControlMaritalStatusDate != null)
            {
                this.fieldControlMaritalStatusDate.InterfaceResourceSet = resources;
                this.fieldControlMaritalStatusDate.Localize(localizeParameters);
            }
            if ( this.fieldControlMaritalStatusNote != null)
            {
                this.fieldControlMaritalStatusNote.InterfaceResourceSet = resources;
                this.fieldControlMaritalStatusNote.Localize(localizeParameters);
            }
            if ( this.fieldControlMaritalStatusOtherPerson != null)
            {
                this.fieldControlMaritalStatusOtherPerson.InterfaceResourceSet = resources;
                this.fieldControlMaritalStatusOtherPerson.Localize(localizeParameters);
            }
        }
        protected override void Dispose( bool disposing )
        {
            // On a finalizer path (disposing false) only the base class runs; managed components
            // are released only on an explicit Dispose.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose always runs, after components when it is disposed.
            base.Dispose( disposing );
        }
		#region Windows Form Designer generated code
        /// <summary>
        /// Field controls are stacked 50 pixels apart, each 50 high: the top of row i is 20 + 50 *
        /// i, so the fifth starts at 220 and ends at 270, inside the 320 high panel, which also
        /// scrolls.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlMeritalStatusOficial = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlMaritalStatusDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlMaritalStatusNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlMaritalStatusOtherPerson = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonRowPanelMain
            // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlMeritalStatusOficial);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlMaritalStatusDate);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlMaritalStatusNote);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlMaritalStatusOtherPerson);
            this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            // fieldControlMeritalStatusOficial
            // 
            this.fieldControlMeritalStatusOficial.AllowNull = true;
            this.fieldControlMeritalStatusOficial.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgNCz0LDQvSA=");
            this.fieldControlMeritalStatusOficial.IsFieldReadOnly = false;
            this.fieldControlMeritalStatusOficial.Location = new System.Drawing.Point(20, 70);
            this.fieldControlMeritalStatusOficial.Name = "fieldControlMeritalStatusOficial";
            this.fieldControlMeritalStatusOficial.Row = null;
            this.fieldControlMeritalStatusOficial.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMeritalStatusOficial.TabIndex = 1;
            this.fieldControlMeritalStatusOficial.Value = null;
            // 
            // fieldControlMaritalStatusDate
            // 
            this.fieldControlMaritalStatusDate.AllowNull = true;
            this.fieldControlMaritalStatusDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LA=");
            this.fieldControlMaritalStatusDate.IsFieldReadOnly = false;
            this.fieldControlMaritalStatusDate.Location = new System.Drawing.Point(20, 120);
            this.fieldControlMaritalStatusDate.Name = "fieldControlMaritalStatusDate";
            this.fieldControlMaritalStatusDate.Row = null;
            this.fieldControlMaritalStatusDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMaritalStatusDate.TabIndex = 1;
            this.fieldControlMaritalStatusDate.Value = null;
            // 
            // fieldControlMaritalStatusNote
            // 
            this.fieldControlMaritalStatusNote.AllowNull = true;
            this.fieldControlMaritalStatusNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdGI0LXQvdC40LU=");
            this.fieldControlMaritalStatusNote.IsFieldReadOnly = false;
            this.fieldControlMaritalStatusNote.Location = new System.Drawing.Point(20, 170);
            this.fieldControlMaritalStatusNote.Name = "fieldControlMaritalStatusNote";
            this.fieldControlMaritalStatusNote.Row = null;
            this.fieldControlMaritalStatusNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMaritalStatusNote.TabIndex = 1;
            this.fieldControlMaritalStatusNote.Value = null;
            // 
            // fieldControlMaritalStatusOtherPerson
            // 
            this.fieldControlMaritalStatusOtherPerson.AllowNull = true;
            this.fieldControlMaritalStatusOtherPerson.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0YLQvdGR0YA=");
            this.fieldControlMaritalStatusOtherPerson.IsFieldReadOnly = false;
            this.fieldControlMaritalStatusOtherPerson.Location = new System.Drawing.Point(20, 220);
            this.fieldControlMaritalStatusOtherPerson.Name = "fieldControlMaritalStatusOtherPerson";
            this.fieldControlMaritalStatusOtherPerson.Row = null;
            this.fieldControlMaritalStatusOtherPerson.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMaritalStatusOtherPerson.TabIndex = 1;
            this.fieldControlMaritalStatusOtherPerson.Value = null;
            // 
            // STDPersonPassportMeritalStatusRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonPassportMeritalStatusRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion Windows Form Designer generated code
        #region Custom Code
        
        #region After
        /// <summary>
        /// These overrides are the per-form hook points and do nothing here.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {            
        }        
        
        /// <summary>
        /// Called with CancelEventArgs; since this body is empty, Cancel is left as the caller set
        /// it.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {            
        }	        
        
        /// <summary>
        /// The empty hook under AfterControlCollectionValidate, which ControlCollectionValidate
        /// calls whether or not validation passed.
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
        #endregion
            
        #region Actions
        /// <summary>
        /// The action hooks below are empty as well, so delete, edit and selection keep only the
        /// base class behaviour for this row.
        /// </summary>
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
        
        #endregion      
    }
}
