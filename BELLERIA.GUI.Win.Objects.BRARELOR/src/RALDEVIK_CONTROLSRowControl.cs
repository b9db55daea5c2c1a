/*
 * Edits one RALDEVIK_CONTROLS row through eleven field controls placed on a single designer panel,
 * each bound to the row field with the same suffix. Init builds a layout helper from the language
 * and layout path of either the row or its parent collection, and then hands over to the base
 * class. ControlCollectionInit binds each control to its field, wires the change and error events,
 * and registers the control in FieldControls. ControlCollectionSetValues and
 * ControlCollectionChangeValues push row data into the controls, ControlCollectionValidate checks
 * them in a fixed order, and doControlCollectionClear detaches and disposes them. doLocalize hands
 * this type's resource set to every control and refreshes the row's summary template.
 */
using System;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    public partial class RALDEVIK_CONTROLSRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Starts as an empty string. Within this class, only setPropertiesPrefix writes to it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        
        /// <summary>
        /// Passes a null manager, so the base receives null and the localization step in the other
        /// constructor is skipped.
        /// </summary>
        public RALDEVIK_CONTROLSRowControl() : this(null) { }
        public RALDEVIK_CONTROLSRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Runs before any localization, because it creates the panel and all eleven field
            // controls that doLocalize later reads.
            InitializeComponent();
            // Localization is skipped in the designer and whenever no manager is given, which
            // includes every instance made through the parameterless constructor.
            if (!DesignMode && manager != null)
            {
    	        // Localizes once at construction, using the culture that
    	        // Application.CurrentCulture reports for the current thread.
    	        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Prepares the layout helper for the "RALDEVIK_CONTROLS" row-control layout, then passes
        /// all five arguments unchanged to the base Init.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null or the member access throws
            // NullReferenceException. With a row, its own Language and Manager supply them, and
            // parentRowCollection is not read here.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_CONTROLS",
                String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_CONTROLS",
                String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before this call, so propertiesFileName and
            // propertiesFullFileName already have a helper if the base reads them during its own
            // initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix exactly as given, null or empty included, and overwrites any earlier
        /// value without checking it.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Depends on layoutHelper_, which this class assigns only in Init. Reading it earlier goes
        /// through whatever value the field holds at that moment.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Asks the helper to compute the settings file name rather than returning a stored
                // value.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Unlike propertiesFileName, this returns the helper's FileName property directly instead
        /// of a computed settings name.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Copies each field of the row into its control, along with the current document type mode
        /// and struct name. Row must be a RALDEVIK_CONTROLS. For any other type the "as" cast
        /// gives null, and the first field access throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {    
            // Every control follows the same three-step pattern. It gets the row's field object as
            // FieldValue, then DocumentTypeMode and DocumentStructName copied from this row
            // control, so all eleven controls share one mode and one struct name.
            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlControleType.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_ControleType;
            fieldControlControleType.DocumentTypeMode = DocumentTypeMode;
            fieldControlControleType.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;
            fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsSummary;
            fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsSummary.DocumentStructName = DocumentStructName;
            fieldControlLeftRuleCode.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_LeftRuleCode;
            fieldControlLeftRuleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlLeftRuleCode.DocumentStructName = DocumentStructName;
            fieldControlComparsionOp.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_ComparsionOp;
            fieldControlComparsionOp.DocumentTypeMode = DocumentTypeMode;
            fieldControlComparsionOp.DocumentStructName = DocumentStructName;
            fieldControlRuleCode.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_RuleCode;
            fieldControlRuleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlRuleCode.DocumentStructName = DocumentStructName;
            fieldControlIsMutltiForm.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsMutltiForm;
            fieldControlIsMutltiForm.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMutltiForm.DocumentStructName = DocumentStructName;
            fieldControlSourceOrComment.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_SourceOrComment;
            fieldControlSourceOrComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlSourceOrComment.DocumentStructName = DocumentStructName;
            // IsMultiPeriod is the last field set, matching its place as the last control added to
            // the panel in InitializeComponent.
            fieldControlIsMultiPeriod.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsMultiPeriod;
            fieldControlIsMultiPeriod.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMultiPeriod.DocumentStructName = DocumentStructName;
                                                
            // The base runs only after every control already holds its field, mode and struct
            // name.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control by exact, case-sensitive string match, using the names
        /// as spelled here. For example, "IsMutltiForm" returns fieldControlIsMutltiForm, while
        /// "IsMultiForm" or "ismutltiform" returns null. This mapping is kept by hand and is
        /// separate from the FieldControls keys, which come from each BLL field's Name.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null when no case matches. This includes a null fieldName, because a switch on
            // a null string matches no case label.
            IFieldControl fieldControl = null;
            switch (fieldName)
            {
                case "Sequence":
                    fieldControl = fieldControlSequence;
                    break;
                case "Name":
                    fieldControl = fieldControlName;
                    break;
                case "ControleType":
                    fieldControl = fieldControlControleType;
                    break;
                case "IsActive":
                    fieldControl = fieldControlIsActive;
                    break;
                case "IsSummary":
                    fieldControl = fieldControlIsSummary;
                    break;
                case "LeftRuleCode":
                    fieldControl = fieldControlLeftRuleCode;
                    break;
                case "ComparsionOp":
                    fieldControl = fieldControlComparsionOp;
                    break;
                case "RuleCode":
                    fieldControl = fieldControlRuleCode;
                    break;
                case "IsMutltiForm":
                    fieldControl = fieldControlIsMutltiForm;
                    break;
                case "SourceOrComment":
                    fieldControl = fieldControlSourceOrComment;
                    break;
                case "IsMultiPeriod":
                    fieldControl = fieldControlIsMultiPeriod;
                    break;
            }
            return fieldControl;
        }
        /// <summary>
        /// Gives each control its row field together with the row itself through ChangeField, in
        /// the same order the designer adds them. Unlike ControlCollectionSetValues, it leaves
        /// DocumentTypeMode and DocumentStructName as they are.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {     
            // These are as-casts, so a row of another type yields null and the member access
            // throws NullReferenceException before any control changes.
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_Sequence, Row);
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_Name, Row);
            fieldControlControleType.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_ControleType, Row);
            fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsActive, Row);
            fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsSummary, Row);
            fieldControlLeftRuleCode.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_LeftRuleCode, Row);
            fieldControlComparsionOp.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_ComparsionOp, Row);
            fieldControlRuleCode.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_RuleCode, Row);
            fieldControlIsMutltiForm.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsMutltiForm, Row);
            fieldControlSourceOrComment.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_SourceOrComment, Row);
            fieldControlIsMultiPeriod.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS).FIELD_IsMultiPeriod, Row);
                           
            // The base runs after all eleven controls have received the row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Binds the controls to the current Row. Each of the eleven blocks below repeats the same
        /// steps in the same order: tooltip texts, XmlValue reset, ParentControl, ControlInit,
        /// event wiring, registration in FieldControls, then an optional document subscription.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // A resource manager for this type supplies the per-field tooltip texts. GetString
            // returns null for a key it cannot find, and that null is passed on to ControlInit
            // unchanged.
            System.ComponentModel.ComponentResourceManager resources = 
               new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CONTROLSRowControl));
            string fieldCaptionName = string.Empty;
            // caption and quickHelp are reused for every field. Each pair is overwritten just
            // before the control it belongs to is initialized.
            string caption = string.Empty;
            string quickHelp = string.Empty; 
            
            // The keys follow the pattern "<control name>.FieldCaptionToolTip" and "<control
            // name>.FieldEditToolTip", so renaming a control field means renaming its two resource
            // entries as well.
            caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlSequence.FieldEditToolTip");        
            //
            // fieldControlSequence
            //
            fieldControlSequence.XmlValue = @"";                                                                  
            // ParentControl is set before ControlInit, so the control already has its owner when
            // ControlInit runs. ControlInit then receives the row, the row's Sequence field,
            // ReadOnly, Manager, the field's own AllowDBNull and Caption, the shared toolTip1 and
            // the two resource texts. The direct cast throws InvalidCastException for a row of
            // another type.
            fieldControlSequence.ParentControl = this;
            ((FieldControlBase)fieldControlSequence).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Sequence, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Sequence).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Sequence).Caption,
                 toolTip1,  caption,  quickHelp);
            // ctl_OnDataChanged and fieldControl_OnSetError are the same two handlers for every
            // field. doControlCollectionClear removes the ctl_OnDataChanged subscription again
            // before disposing the control.
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);

            // The key is the BLL field's Name, not the control name or the GetFieldControl label.
            // FieldControls is enumerated as DictionaryEntry items, so it is an IDictionary, and
            // its Add throws on a key already present. This method therefore must not run twice
            // without doControlCollectionClear in between.
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Sequence).Name, fieldControlSequence);
            // The subscription is skipped when documentControl_ is null. A non-null document
            // control that does not implement IObjectUISubscriber makes the cast throw
            // InvalidCastException.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Sequence);
                                            
            // Same steps as for Sequence, now bound to FIELD_Name.
            caption = resources.GetString("fieldControlName.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlName.FieldEditToolTip");        
            //
            // fieldControlName
            //
            fieldControlName.XmlValue = @"";                                                                  
            fieldControlName.ParentControl = this;
            ((FieldControlBase)fieldControlName).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Name, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Name).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Name).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Name).Name, fieldControlName);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_Name);
                        
            // The ControleType enum control is bound the same way, and its resource keys use the
            // control's own spelling.
            caption = resources.GetString("fieldControlControleType.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlControleType.FieldEditToolTip");        
            //
            // fieldControlControleType
            //
            fieldControlControleType.XmlValue = @"";                                                                  
            fieldControlControleType.ParentControl = this;
            ((FieldControlBase)fieldControlControleType).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ControleType, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ControleType).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ControleType).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlControleType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlControleType.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ControleType).Name, fieldControlControleType);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlControleType, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ControleType);
                        
            caption = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlIsActive.FieldEditToolTip");        
            //
            // fieldControlIsActive
            //
            fieldControlIsActive.XmlValue = @"";                                                                  
            fieldControlIsActive.ParentControl = this;
            ((FieldControlBase)fieldControlIsActive).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsActive, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsActive).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsActive).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsActive).Name, fieldControlIsActive);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsActive);
                        
            caption = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlIsSummary.FieldEditToolTip");        
            //
            // fieldControlIsSummary
            //
            fieldControlIsSummary.XmlValue = @"";                                                                  
            fieldControlIsSummary.ParentControl = this;
            ((FieldControlBase)fieldControlIsSummary).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsSummary, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsSummary).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsSummary).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlIsSummary.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSummary.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsSummary).Name, fieldControlIsSummary);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsSummary, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsSummary);
                        
            // LeftRuleCode is a memo control, but it is bound with exactly the same calls as the
            // enum and scalar fields.
            caption = resources.GetString("fieldControlLeftRuleCode.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlLeftRuleCode.FieldEditToolTip");        
            //
            // fieldControlLeftRuleCode
            //
            fieldControlLeftRuleCode.XmlValue = @"";                                                                  
            fieldControlLeftRuleCode.ParentControl = this;
            ((FieldControlBase)fieldControlLeftRuleCode).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_LeftRuleCode, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_LeftRuleCode).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_LeftRuleCode).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlLeftRuleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlLeftRuleCode.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_LeftRuleCode).Name, fieldControlLeftRuleCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlLeftRuleCode, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_LeftRuleCode);
                        
            caption = resources.GetString("fieldControlComparsionOp.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlComparsionOp.FieldEditToolTip");        
            //
            // fieldControlComparsionOp
            //
            fieldControlComparsionOp.XmlValue = @"";                                                                  
            fieldControlComparsionOp.ParentControl = this;
            ((FieldControlBase)fieldControlComparsionOp).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ComparsionOp, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ComparsionOp).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ComparsionOp).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlComparsionOp.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlComparsionOp.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ComparsionOp).Name, fieldControlComparsionOp);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlComparsionOp, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_ComparsionOp);
                        
            caption = resources.GetString("fieldControlRuleCode.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlRuleCode.FieldEditToolTip");        
            //
            // fieldControlRuleCode
            //
            fieldControlRuleCode.XmlValue = @"";                                                                  
            fieldControlRuleCode.ParentControl = this;
            ((FieldControlBase)fieldControlRuleCode).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_RuleCode, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_RuleCode).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_RuleCode).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlRuleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlRuleCode.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_RuleCode).Name, fieldControlRuleCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlRuleCode, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_RuleCode);
                        
            // The resource keys keep the spelling "IsMutltiForm", the same as the field and the
            // GetFieldControl label.
            caption = resources.GetString("fieldControlIsMutltiForm.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlIsMutltiForm.FieldEditToolTip");        
            //
            // fieldControlIsMutltiForm
            //
            fieldControlIsMutltiForm.XmlValue = @"";                                                                  
            fieldControlIsMutltiForm.ParentControl = this;
            ((FieldControlBase)fieldControlIsMutltiForm).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMutltiForm, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMutltiForm).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMutltiForm).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlIsMutltiForm.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsMutltiForm.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMutltiForm).Name, fieldControlIsMutltiForm);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsMutltiForm, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMutltiForm);
                        
            caption = resources.GetString("fieldControlSourceOrComment.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlSourceOrComment.FieldEditToolTip");        
            //
            // fieldControlSourceOrComment
            //
            fieldControlSourceOrComment.XmlValue = @"";                                                                  
            fieldControlSourceOrComment.ParentControl = this;
            ((FieldControlBase)fieldControlSourceOrComment).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_SourceOrComment, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_SourceOrComment).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_SourceOrComment).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlSourceOrComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSourceOrComment.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_SourceOrComment).Name, fieldControlSourceOrComment);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSourceOrComment, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_SourceOrComment);
                        
            // IsMultiPeriod sits in the second column in the designer at x = 490, but it is bound
            // with the same steps as the first-column fields.
            caption = resources.GetString("fieldControlIsMultiPeriod.FieldCaptionToolTip");        
            quickHelp = resources.GetString("fieldControlIsMultiPeriod.FieldEditToolTip");        
            //
            // fieldControlIsMultiPeriod
            //
            fieldControlIsMultiPeriod.XmlValue = @"";                                                                  
            fieldControlIsMultiPeriod.ParentControl = this;
            ((FieldControlBase)fieldControlIsMultiPeriod).ControlInit(GUIManager, Row,
                (BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMultiPeriod, ReadOnly, Manager, 
            	((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMultiPeriod).AllowDBNull,  
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMultiPeriod).Caption,
                 toolTip1,  caption,  quickHelp);
            fieldControlIsMultiPeriod.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsMultiPeriod.OnSetError += new EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMultiPeriod).Name, fieldControlIsMultiPeriod);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsMultiPeriod, ((BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLS)Row).FIELD_IsMultiPeriod);
                                            
            // Base initialization runs only after all eleven controls are bound, wired and
            // registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches, removes and disposes every control registered in FieldControls, then empties
        /// it. Returns true only if the whole pass finished without an exception.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool cleared = true;
            try
            {
                // The loop enumerates FieldControls while removing items from the panel's
                // Controls, which is a different collection, so the enumeration itself is not
                // disturbed. FieldControls is emptied only after the loop ends.
                foreach (System.Collections.DictionaryEntry fieldControlEntry in FieldControls)
                {
                    // The direct cast throws for any entry that is not a FieldControlBase, and the
                    // catch below turns that into a false result.
                    FieldControlBase fieldControl = (FieldControlBase)fieldControlEntry.Value;
                    // A new delegate for the same method and target compares equal to the one
                    // added in ControlCollectionInit, so this removes that subscription.
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the designer panel before it is disposed.
                    BRARELORRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                // Any exception, whether from the cast, the removal or a Dispose, stops the loop
                // and skips the Clear. Controls handled before the failure are then already
                // disposed, while their entries stay in FieldControls.
                cleared = false;
            }
            return cleared;
        }

        /// <summary>
        /// Validates the controls in designer order using short-circuit &amp;&amp;, so once one
        /// control returns false, the remaining ValidateFieldValue calls are skipped. For example,
        /// if Sequence is valid and Name is invalid, isOk goes true, then false, and the nine
        /// controls after Name are never validated.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool isOk = true;
            isOk = isOk && ((FieldControlBase)fieldControlSequence).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlName).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlControleType).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlIsActive).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlIsSummary).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlLeftRuleCode).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlComparsionOp).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlRuleCode).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlIsMutltiForm).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlSourceOrComment).ValidateFieldValue();
            isOk = isOk && ((FieldControlBase)fieldControlIsMultiPeriod).ValidateFieldValue();
        
            // Runs whatever the validation result, after all checks and before the result is
            // returned.
            AfterControlCollectionValidate();
            return isOk;
        }

        /// <summary>
        /// Handles Enter on the main panel, wired in InitializeComponent. Outside design mode, it
        /// raises the item-select event with this row control as an IRowControl item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                 return;
            
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the designer panel that holds all eleven field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain {get { return BRARELORRowPanelMain; }}

        /// <summary>
        /// Runs the base localization first, then hands this type's resources to the row and to
        /// each control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // A fresh ComponentResourceManager for this type is created on every call and shared
            // by all eleven controls through InterfaceResourceSet.
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CONTROLSRowControl));
            // The summary template is updated only when a row is attached. If the resources have
            // no "SummaryTemplate" entry, GetString returns null and that null is assigned.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each control is null-checked, so a control that is not yet created or has been set
            // to null is skipped instead of throwing. The order matches the designer.
            if (fieldControlSequence != null)
            {
                // InterfaceResourceSet is assigned before Localize, so the resource set is already
                // in place when that control's Localize runs.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlControleType != null)
            {
                fieldControlControleType.InterfaceResourceSet = resources;
                fieldControlControleType.Localize(localizeParameters);
            }
            if (fieldControlIsActive != null)
            {
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }
            if (fieldControlIsSummary != null)
            {
                fieldControlIsSummary.InterfaceResourceSet = resources;
                fieldControlIsSummary.Localize(localizeParameters);
            }
            if (fieldControlLeftRuleCode != null)
            {
                fieldControlLeftRuleCode.InterfaceResourceSet = resources;
                fieldControlLeftRuleCode.Localize(localizeParameters);
            }
            if (fieldControlComparsionOp != null)
            {
                fieldControlComparsionOp.InterfaceResourceSet = resources;
                fieldControlComparsionOp.Localize(localizeParameters);
            }
            if (fieldControlRuleCode != null)
            {
                fieldControlRuleCode.InterfaceResourceSet = resources;
                fieldControlRuleCode.Localize(localizeParameters);
            }
            if (fieldControlIsMutltiForm != null)
            {
                fieldControlIsMutltiForm.InterfaceResourceSet = resources;
                fieldControlIsMutltiForm.Localize(localizeParameters);
            }
            if (fieldControlSourceOrComment != null)
            {
                fieldControlSourceOrComment.InterfaceResourceSet = resources;
                fieldControlSourceOrComment.Localize(localizeParameters);
            }
            // The last block follows the same guard-assign-localize pattern as every field above
            // it.
            if (fieldControlIsMultiPeriod != null)
            {
                fieldControlIsMultiPeriod.InterfaceResourceSet = resources;
                fieldControlIsMultiPeriod.Localize(localizeParameters);
            }            
        }
    }
}
