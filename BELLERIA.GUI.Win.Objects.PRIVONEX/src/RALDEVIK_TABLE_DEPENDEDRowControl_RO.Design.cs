/*
 * Builds and runs a row editor for RALDEVIK_TABLE_DEPENDED rows in the "RO" mode: six field
 * controls stacked on one scrolling panel, each bound to one typed field of the row. The
 * constructor creates the controls and localizes them when a manager is supplied. Init then builds
 * a LayoutHelper from the row, or from the parent collection's document, and the two properties
 * overridden below read their settings file names from it. The per-field overrides bind, fill,
 * update, validate and tear down the six controls, always in the same field order and always
 * finishing with the matching base call. Every one of them casts the row to
 * RALDEVIK_TABLE_DEPENDED, so this control works only with that row type.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    using System;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.PRIVONEX;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.Common;
    using BELLERIA.GUI.Win.Common;

    /// <summary>
    /// Предоставление отчетов
    /// </summary>
    public class RALDEVIK_TABLE_DEPENDEDRowControl_RO: PieceRowControlBase
    {
        /// <summary>
        /// Docked container holding all six field controls. PanelMain hands it to the base class,
        /// and doControlCollectionClear removes controls from it before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// With a null manager the chained constructor still builds every control but skips the
        /// Localize call.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDEDRowControl_RO() : this(null) {}

        /// <summary>
        /// One public control per row field, all created in InitializeComponent. GetFieldControl
        /// maps the row's field names onto these six.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;
        /// <summary>
        /// Starts empty and is changed only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RALDEVIK_TABLE_DEPENDEDRowControl_RO(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
            // These are the same "RO" and "RALDEVIK_TABLE_DEPENDED" strings that Init passes to
            // the LayoutHelper.
            this.documentTypeMode_ = "RO";
            this.documentStructName_ = "RALDEVIK_TABLE_DEPENDED";
            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                // The parameters carry the application's current culture plus three flags.
                // doLocalize below acts on the interface only when LocalizeInterface is set.
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters (System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация эл-та управления
        /// </summary>
        /// <param name="guiManager">менеджер GUI-интерфейса, хранит в себе явную и неявную ссылки на объекты которые явным образом связаны с сессией</param>
        /// <param name="rowToEdit">разбор документа. этот параметр используется для указания дочерней строки для Edit ролей и быстрой инициализации control при поиске.</param>
        /// <param name="parentRowCollection">коллекция, к которой привязаны строки документа. Параметром указывается, какая коллекция будет основной(например для навигации). Помимо этого по данному параметру будет доступ к основному документу в случае необходимости</param>
        /// <param name="documentControl">контрол документа</param>
        /// <param name="readOnly">режим документа. редактировать или только просмотр</param>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // When rowToEdit is null, parentRowCollection and its Document and Manager are
            // dereferenced, so they must all be non-null. Otherwise the language and layout path
            // come from the row itself.
            if (rowToEdit == null)
            {
            	layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_DEPENDED", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
            	layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_DEPENDED", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            } 
            // layoutHelper_ has to exist before propertiesFileName or propertiesFullFileName is
            // read, because both dereference it without a null check.
            base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix as given, with no check for null or empty.
        /// </summary>
        public void setPropertiesPrefix (string prefix)
        {
        	this.prop_extra_prefix = prefix; 
        
        }

        /// <summary>
        /// Both file-name properties come from the LayoutHelper built in Init for this struct name,
        /// mode and the chosen language.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return this.layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return this.layoutHelper_.FileName; }
        }

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Every access casts Row to RALDEVIK_TABLE_DEPENDED. Any other row type throws
            // InvalidCastException.
            this.fieldControlStatReportRef.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef;
        	// For each field, the value is assigned first, and then the control receives this
        	// control's DocumentTypeMode and DocumentStructName.
        	this.fieldControlStatReportRef.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlStatReportRef.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsHavePrev.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev;
        	this.fieldControlIsHavePrev.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlIsHavePrev.DocumentStructName = this.DocumentStructName;
            this.fieldControlActiveFrom.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom;
        	this.fieldControlActiveFrom.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlActiveFrom.DocumentStructName = this.DocumentStructName;
            this.fieldControlActiveTo.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo;
        	this.fieldControlActiveTo.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlActiveTo.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsChangesApplied.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied;
        	this.fieldControlIsChangesApplied.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlIsChangesApplied.DocumentStructName = this.DocumentStructName;
            this.fieldControlApplaiedAt.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt;
        	this.fieldControlApplaiedAt.DocumentTypeMode = this.DocumentTypeMode;
        	this.fieldControlApplaiedAt.DocumentStructName = this.DocumentStructName;
            // The base call runs only after all six controls hold their row values.
            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
             // Stays null unless a case below matches.
             BELLERIA.GUI.Win.Fields.IFieldControl fieldControl=null;
             // The string switch is an exact, case-sensitive match. For example, "ActiveTo"
             // returns fieldControlActiveTo, while "activeto", an unknown name or null falls
             // through and returns null without throwing.
             switch (fieldName)
             {
             	case "StatReportRef" :
             		fieldControl = this.fieldControlStatReportRef; break;
             	case "IsHavePrev" :
             		fieldControl = this.fieldControlIsHavePrev; break;
             	case "ActiveFrom" :
             		fieldControl = this.fieldControlActiveFrom; break;
             	case "ActiveTo" :
             		fieldControl = this.fieldControlActiveTo; break;
             	case "IsChangesApplied" :
             		fieldControl = this.fieldControlIsChangesApplied; break;
             	case "ApplaiedAt" :
             		fieldControl = this.fieldControlApplaiedAt; break;
             }
             return fieldControl;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // ChangeField receives both the typed field and the whole row. As in
            // ControlCollectionSetValues, a row of any other type throws at the cast.
            this.fieldControlStatReportRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef, Row);
            this.fieldControlIsHavePrev.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev, Row);
            this.fieldControlActiveFrom.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom, Row);
            this.fieldControlActiveTo.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo, Row);
            this.fieldControlIsChangesApplied.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied, Row);
            this.fieldControlApplaiedAt.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt, Row);
            // The base hook runs after all six fields have been updated.
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // A fresh resource manager supplies the two tooltip texts for every field. GetString
            // returns null for a missing key, so those tooltip values can be null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDRowControl_RO));
            string defValue = string.Empty;
            string FieldEditToolTipValue = string.Empty;
            string FieldCaptionToolTipValue = string.Empty;
			
			// Every field goes through the same steps: read its caption and edit tooltips by
			// "<control name>.FieldCaptionToolTip/FieldEditToolTip", set ParentControl, call
			// ControlInit, hook both events, register the control in FieldControls, then subscribe
			// it with the document control if one exists.
			FieldCaptionToolTipValue  = resources.GetString("fieldControlStatReportRef.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlStatReportRef.FieldEditToolTip");
            this.fieldControlStatReportRef.ParentControl = this;
            // AllowDBNull and Caption passed here come from the row's field metadata, not from the
            // AllowNull and FieldCaption values set in InitializeComponent.
            this.fieldControlStatReportRef.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            // ctl_OnDataChanged is the handler that doControlCollectionClear later unhooks.
            this.fieldControlStatReportRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlStatReportRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Keyed by the field's Name. doControlCollectionClear walks this same collection to
            // detach and dispose every control it finds.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef.Name, this.fieldControlStatReportRef);
            
            // The subscription is skipped when documentControl_ is null. If it is non-null but
            // does not implement IObjectUISubscriber, the cast throws InvalidCastException.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlStatReportRef, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_StatReportRef);

			FieldCaptionToolTipValue  = resources.GetString("fieldControlIsHavePrev.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlIsHavePrev.FieldEditToolTip");
            this.fieldControlIsHavePrev.ParentControl = this;
            this.fieldControlIsHavePrev.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            this.fieldControlIsHavePrev.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsHavePrev.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev.Name, this.fieldControlIsHavePrev);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlIsHavePrev, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsHavePrev);

			FieldCaptionToolTipValue  = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
            this.fieldControlActiveFrom.ParentControl = this;
            this.fieldControlActiveFrom.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            this.fieldControlActiveFrom.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlActiveFrom.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom.Name, this.fieldControlActiveFrom);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlActiveFrom, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveFrom);

			FieldCaptionToolTipValue  = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
            this.fieldControlActiveTo.ParentControl = this;
            this.fieldControlActiveTo.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            this.fieldControlActiveTo.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlActiveTo.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo.Name, this.fieldControlActiveTo);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlActiveTo, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ActiveTo);

			FieldCaptionToolTipValue  = resources.GetString("fieldControlIsChangesApplied.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlIsChangesApplied.FieldEditToolTip");
            this.fieldControlIsChangesApplied.ParentControl = this;
            this.fieldControlIsChangesApplied.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            this.fieldControlIsChangesApplied.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsChangesApplied.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied.Name, this.fieldControlIsChangesApplied);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlIsChangesApplied, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_IsChangesApplied);

			FieldCaptionToolTipValue  = resources.GetString("fieldControlApplaiedAt.FieldCaptionToolTip");
			FieldEditToolTipValue = resources.GetString("fieldControlApplaiedAt.FieldEditToolTip");
            this.fieldControlApplaiedAt.ParentControl = this;
            this.fieldControlApplaiedAt.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt, true, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt.Caption, this.toolTip1, FieldCaptionToolTipValue, FieldEditToolTipValue);
            this.fieldControlApplaiedAt.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlApplaiedAt.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt.Name, this.fieldControlApplaiedAt);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlApplaiedAt, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDED)Row).FIELD_ApplaiedAt);
            // The base hook runs only after all six controls have been initialized and registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Walks FieldControls, unhooking each control's OnDataChanged, removing the control from
        /// the panel and disposing it, then empties the collection.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            // Any exception, including a value that is not a FieldControlBase, makes the method
            // return false instead of throwing. Controls handled before the failure stay disposed,
            // and the Clear call is skipped.
            try
            {
            	foreach (System.Collections.DictionaryEntry de in FieldControls)
            	{
					BELLERIA.GUI.Win.Fields.FieldControlBase item = (BELLERIA.GUI.Win.Fields.FieldControlBase)(de.Value);
					// A newly built delegate still removes the earlier subscription, because
					// delegates compare equal by target and method.
					item.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            		this.PRIVONEXRowPanelMain.Controls.Remove(item);
                    item.Dispose();
            	}
				FieldControls.Clear();        	
            }
            catch
            {
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            // The && chain stops at the first failure. For example, if ActiveFrom fails,
            // ValidateFieldValue is never called for ActiveTo, IsChangesApplied or ApplaiedAt.
            bool result = true;
            result = result && this.fieldControlStatReportRef.ValidateFieldValue();
            result = result && this.fieldControlIsHavePrev.ValidateFieldValue();
            result = result && this.fieldControlActiveFrom.ValidateFieldValue();
            result = result && this.fieldControlActiveTo.ValidateFieldValue();
            result = result && this.fieldControlIsChangesApplied.ValidateFieldValue();
            result = result && this.fieldControlApplaiedAt.ValidateFieldValue();
            // Runs whatever the result was, before that result is returned.
            AfterControlCollectionValidate();
            return result;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Nothing is raised in design mode.
            if(DesignMode) return;
            // Focus entering the panel reports this control as the selected item, with type
            // IRowControl.
            Rise_OnItemSelect (new BELLERIA.GUI.GUIEvents.ActiveItemArgument (BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain { get { return this.PRIVONEXRowPanelMain;}}
        /// <summary>
        /// The base class localizes first. The field-level work happens only when LocalizeInterface
        /// is set.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                // Every call builds a new resource manager. The row's SummaryTemplate and each
                // control's resource set come from it.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDRowControl_RO));
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                // Each control is null-checked before it is given the resource set and localized.
                if (this.fieldControlStatReportRef != null)
                {
                    this.fieldControlStatReportRef.InterfaceResourceSet = resources;
                    this.fieldControlStatReportRef.Localize(localizeParameters);
                }
                if (this.fieldControlIsHavePrev != null)
                {
                    this.fieldControlIsHavePrev.InterfaceResourceSet = resources;
                    this.fieldControlIsHavePrev.Localize(localizeParameters);
                }
                if (this.fieldControlActiveFrom != null)
                {
                    this.fieldControlActiveFrom.InterfaceResourceSet = resources;
                    this.fieldControlActiveFrom.Localize(localizeParameters);
                }
                if (this.fieldControlActiveTo != null)
                {
                    this.fieldControlActiveTo.InterfaceResourceSet = resources;
                    this.fieldControlActiveTo.Localize(localizeParameters);
                }
                if (this.fieldControlIsChangesApplied != null)
                {
                    this.fieldControlIsChangesApplied.InterfaceResourceSet = resources;
                    this.fieldControlIsChangesApplied.Localize(localizeParameters);
                }
                if (this.fieldControlApplaiedAt != null)
                {
                    this.fieldControlApplaiedAt.InterfaceResourceSet = resources;
                    this.fieldControlApplaiedAt.Localize(localizeParameters);
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only when disposing is true and it is non-null. The base
            // class is disposed in every case.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the panel and six controls with GUIObjectManager, fills the panel between
        /// SuspendLayout and ResumeLayout(false), and stacks the controls at x=20 and y=20, 70,
        /// 120, 170, 220, 270, each 450x50. The last control ends at y=320, past the panel's
        /// designed height of 279, and the panel's AutoScroll setting lets it scroll. Captions are
        /// set through SystemUtils.StringFromBase64String.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsHavePrev = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsChangesApplied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlApplaiedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlStatReportRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHavePrev);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsChangesApplied);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApplaiedAt);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlStatReportRef
			// 
			this.fieldControlStatReportRef.AllowNull = true;
			this.fieldControlStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlStatReportRef.IsFieldReadOnly = false;
			this.fieldControlStatReportRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlStatReportRef.Name = "fieldControlStatReportRef";
			this.fieldControlStatReportRef.Row = null;
			this.fieldControlStatReportRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlStatReportRef.TabIndex = 0;
			this.fieldControlStatReportRef.Value = null;
			// 
			// fieldControlIsHavePrev
			// 
			this.fieldControlIsHavePrev.AllowNull = true;
			this.fieldControlIsHavePrev.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
			this.fieldControlIsHavePrev.IsFieldReadOnly = false;
			this.fieldControlIsHavePrev.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsHavePrev.Name = "fieldControlIsHavePrev";
			this.fieldControlIsHavePrev.Row = null;
			this.fieldControlIsHavePrev.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsHavePrev.TabIndex = 0;
			this.fieldControlIsHavePrev.Value = null;
			// 
			// fieldControlActiveFrom
			// 
			this.fieldControlActiveFrom.AllowNull = true;
			this.fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
			this.fieldControlActiveFrom.IsFieldReadOnly = false;
			this.fieldControlActiveFrom.Location = new System.Drawing.Point(20, 120);
			this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
			this.fieldControlActiveFrom.Row = null;
			this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
			this.fieldControlActiveFrom.TabIndex = 0;
			this.fieldControlActiveFrom.Value = null;
			// 
			// fieldControlActiveTo
			// 
			this.fieldControlActiveTo.AllowNull = true;
			this.fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
			this.fieldControlActiveTo.IsFieldReadOnly = false;
			this.fieldControlActiveTo.Location = new System.Drawing.Point(20, 170);
			this.fieldControlActiveTo.Name = "fieldControlActiveTo";
			this.fieldControlActiveTo.Row = null;
			this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
			this.fieldControlActiveTo.TabIndex = 0;
			this.fieldControlActiveTo.Value = null;
			// 
			// fieldControlIsChangesApplied
			// 
			this.fieldControlIsChangesApplied.AllowNull = true;
			this.fieldControlIsChangesApplied.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
			this.fieldControlIsChangesApplied.IsFieldReadOnly = false;
			this.fieldControlIsChangesApplied.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsChangesApplied.Name = "fieldControlIsChangesApplied";
			this.fieldControlIsChangesApplied.Row = null;
			this.fieldControlIsChangesApplied.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsChangesApplied.TabIndex = 0;
			this.fieldControlIsChangesApplied.Value = null;
			// 
			// fieldControlApplaiedAt
			// 
			this.fieldControlApplaiedAt.AllowNull = true;
			this.fieldControlApplaiedAt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
			this.fieldControlApplaiedAt.IsFieldReadOnly = false;
			this.fieldControlApplaiedAt.Location = new System.Drawing.Point(20, 270);
			this.fieldControlApplaiedAt.Name = "fieldControlApplaiedAt";
			this.fieldControlApplaiedAt.Row = null;
			this.fieldControlApplaiedAt.Size = new System.Drawing.Size(450, 50);
			this.fieldControlApplaiedAt.TabIndex = 0;
			this.fieldControlApplaiedAt.Value = null;
            // 
            // RALDEVIK_TABLE_DEPENDEDRowControl_RO
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_TABLE_DEPENDEDRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
        }
    }
}
