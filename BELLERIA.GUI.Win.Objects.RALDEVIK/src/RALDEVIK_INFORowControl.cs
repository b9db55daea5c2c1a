/*
 * Binds one RALDEVIK_INFO row to a WinForms panel of twenty-one typed field controls, one per row
 * field, and moves data in both directions between the row and those controls. The constructor
 * builds the controls through InitializeComponent and localizes them when a manager is given. Init
 * creates the LayoutHelper that the properties-file getters read, then hands over to the base
 * Init. ControlCollectionInit binds each control to its row field, registers it in FieldControls
 * under the field's name and subscribes it to the document. ControlCollectionSetValues shows the
 * values, ControlCollectionValidate checks them and ControlCollectionChangeValues writes them
 * back, while doControlCollectionClear detaches, removes and disposes the controls. The state
 * these methods share is the public fieldControl* fields plus the base class's Row, FieldControls
 * and documentControl_.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    ///<summary>
    ///document row RALDEVIK_INFO
    ///</summary>
    public class RALDEVIK_INFORowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
    {
	    /// <summary>
	    /// The designer needs a parameterless constructor. It passes a null manager, so the
	    /// constructor below skips localization.
	    /// </summary>
	    public RALDEVIK_INFORowControl(): this(null)
        {
        }

        /// <summary>
        /// Protected, so derived classes can read it; within this class setPropertiesPrefix is its
        /// only writer, and it starts as an empty string rather than null.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the components
        /// branch in Dispose is skipped.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize touches the field
        /// controls that InitializeComponent creates.
        /// </summary>
        public RALDEVIK_INFORowControl(IGUIObjectManager manager) : base(manager)
        {
            // Builds the panel and the twenty-one field controls with their design-time captions,
            // slots and defaults. Each control is given this.GUIObjectManager, which is read here
            // inside the constructor, after base(manager) has returned.
            InitializeComponent();

            // Localization is skipped in the designer and when there is no manager. A control
            // built without a manager keeps the design-time captions until doLocalize is called
            // later.
            if (!DesignMode && (manager != null))
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

		/// <summary>
        /// init layout helper for the row and then the base control
        /// when rowToEdit == null the layout is taken from parentRowCollection
        /// </summary>
        public override  void Init
            (BELLERIA.GUI.Win.IGUIManager  guiManager,
              BELLERIA.BLL.Document.IRow rowToEdit,
              BELLERIA.BLL.Document.IRowCollection parentRowCollection,
              BELLERIA.GUI.Win.IDocumentControl  documentControl, 
              bool readOnly)
        {
            // With no row to edit, language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null. Otherwise that row's own
            // language and manager are used.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_INFO", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_INFO", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before base.Init. The propertiesFileName and
            // propertiesFullFileName getters dereference it, so they need Init to have run first.
            base.Init
                (guiManager,
                  rowToEdit, parentRowCollection, documentControl, readOnly);           
        }

        // доп. уточнение для префиксов размещения параметров для
        // объектов одного типа в одном документе
        public void setPropertiesPrefix(string prefix)
        {
            // The prefix is only stored here. It can be set at any time and does not re-read any
            // settings.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// The settings file name comes from the LayoutHelper that Init builds with layout type
        /// RowControl and name RALDEVIK_INFO; this getter adds no prefix or suffix of its own.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
               // Throws NullReferenceException if read before Init has created layoutHelper_.
               return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Unlike propertiesFileName, this reads a property of the helper instead of calling a
        /// method. Both read the same helper instance, so both change together when Init builds a
        /// new one.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Same precondition as propertiesFileName: Init must have run.
                return layoutHelper_.FileName;
            }
        }
 
        /// <summary>
        /// передача полей строки в контролы
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be a RALDEVIK_INFO. With any other type the "as" cast yields null and the
            // first field access throws NullReferenceException. Each control gets its value and
            // the document's type mode and struct name before the base call runs.
            fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_INFO).FIELD_CreatedDT;
            // DocumentTypeMode and DocumentStructName are base-class values copied onto every
            // control on each call. A control therefore carries the mode and struct name that are
            // current when values are set, not the ones current during ControlCollectionInit.
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            // CreatedBy uses a FieldControlRow, while QUAVEVIA_Ref and PrivoNexRef below use
            // FieldControlDocument. Each one receives the row's field object through FieldValue in
            // the same way, whatever its control type.
            fieldControlCreatedBy.FieldValue = (Row as RALDEVIK_INFO).FIELD_CreatedBy;
            fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedBy.DocumentStructName = DocumentStructName;
            fieldControlQUAVEVIA_Ref.FieldValue = (Row as RALDEVIK_INFO).FIELD_QUAVEVIA_Ref;
            fieldControlQUAVEVIA_Ref.DocumentTypeMode = DocumentTypeMode;
			fieldControlQUAVEVIA_Ref.DocumentStructName = DocumentStructName;
            fieldControlPrivoNexRef.FieldValue = (Row as RALDEVIK_INFO).FIELD_PrivoNexRef;
            fieldControlPrivoNexRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlPrivoNexRef.DocumentStructName = DocumentStructName;
            fieldControlFinishedDT.FieldValue = (Row as RALDEVIK_INFO).FIELD_FinishedDT;
            fieldControlFinishedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlFinishedDT.DocumentStructName = DocumentStructName;
            // Year uses a FieldControlInterval, while WeekNumber at the end uses a
            // FieldControlInt; both take FieldValue the same way.
            fieldControlYear.FieldValue = (Row as RALDEVIK_INFO).FIELD_Year;
            fieldControlYear.DocumentTypeMode = DocumentTypeMode;
			fieldControlYear.DocumentStructName = DocumentStructName;
            fieldControlQuarter.FieldValue = (Row as RALDEVIK_INFO).FIELD_Quarter;
            fieldControlQuarter.DocumentTypeMode = DocumentTypeMode;
			fieldControlQuarter.DocumentStructName = DocumentStructName;
            fieldControlMonth.FieldValue = (Row as RALDEVIK_INFO).FIELD_Month;
            fieldControlMonth.DocumentTypeMode = DocumentTypeMode;
			fieldControlMonth.DocumentStructName = DocumentStructName;
            // DateOn, IsSigned and TagComment are filled here like the rest. Whether they stay
            // editable is decided only in ControlCollectionInit, not here.
            fieldControlDateOn.FieldValue = (Row as RALDEVIK_INFO).FIELD_DateOn;
            fieldControlDateOn.DocumentTypeMode = DocumentTypeMode;
			fieldControlDateOn.DocumentStructName = DocumentStructName;
            fieldControlIsYearSummary.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsYearSummary;
            fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
            fieldControlIsDelegated.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsDelegated;
            fieldControlIsDelegated.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsDelegated.DocumentStructName = DocumentStructName;
            fieldControlDelegateApproverDRAROLIO.FieldValue = (Row as RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO;
            fieldControlDelegateApproverDRAROLIO.DocumentTypeMode = DocumentTypeMode;
			fieldControlDelegateApproverDRAROLIO.DocumentStructName = DocumentStructName;
            fieldControlIsSummary.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsSummary;
            fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSummary.DocumentStructName = DocumentStructName;
            fieldControlReportTypeRef.FieldValue = (Row as RALDEVIK_INFO).FIELD_ReportTypeRef;
            fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
            fieldControlIsCalculated.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsCalculated;
            fieldControlIsCalculated.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsCalculated.DocumentStructName = DocumentStructName;
            fieldControlApproverRef.FieldValue = (Row as RALDEVIK_INFO).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlApproverRef.DocumentStructName = DocumentStructName;
            fieldControlIsSigned.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsSigned;
            fieldControlIsSigned.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSigned.DocumentStructName = DocumentStructName;
            fieldControlReportType.FieldValue = (Row as RALDEVIK_INFO).FIELD_ReportType;
            fieldControlReportType.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportType.DocumentStructName = DocumentStructName;
            fieldControlTagComment.FieldValue = (Row as RALDEVIK_INFO).FIELD_TagComment;
            fieldControlTagComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTagComment.DocumentStructName = DocumentStructName;
            fieldControlIsSubSummary.FieldValue = (Row as RALDEVIK_INFO).FIELD_IsSubSummary;
            fieldControlIsSubSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSubSummary.DocumentStructName = DocumentStructName;
            // WeekNumber is last here, and it sits alone in the third layout column at x = 960.
            fieldControlWeekNumber.FieldValue = (Row as RALDEVIK_INFO).FIELD_WeekNumber;
            fieldControlWeekNumber.DocumentTypeMode = DocumentTypeMode;
			fieldControlWeekNumber.DocumentStructName = DocumentStructName;
            // The base class runs only after every field control has its value.
            base.ControlCollectionSetValues(Row);

        
        }

        /// <summary>
        /// control by name of field
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName) {
            // Names are matched case-sensitively and exactly as the row's field names. An unknown
            // name returns null, so callers must check for it.
            IFieldControl ctrl = null;
            // The case labels must stay in step with each FIELD_*.Name used as the FieldControls
            // key in ControlCollectionInit. If a field's Name changes and its label here does not,
            // this method returns null while FieldControls still holds the control.
            switch (fieldName) {
                case "CreatedDT":
                       ctrl = fieldControlCreatedDT;
                       break;
                case "CreatedBy":
                       ctrl = fieldControlCreatedBy;
                       break;
                // The label keeps the underscore of the field name QUAVEVIA_Ref. Matching is by
                // exact string, so any change in spelling or case falls through to null.
                case "QUAVEVIA_Ref":
                       ctrl = fieldControlQUAVEVIA_Ref;
                       break;
                case "PrivoNexRef":
                       ctrl = fieldControlPrivoNexRef;
                       break;
                case "FinishedDT":
                       ctrl = fieldControlFinishedDT;
                       break;
                case "Year":
                       ctrl = fieldControlYear;
                       break;
                case "Quarter":
                       ctrl = fieldControlQuarter;
                       break;
                case "Month":
                       ctrl = fieldControlMonth;
                       break;
                case "DateOn":
                       ctrl = fieldControlDateOn;
                       break;
                case "IsYearSummary":
                       ctrl = fieldControlIsYearSummary;
                       break;
                case "IsDelegated":
                       ctrl = fieldControlIsDelegated;
                       break;
                // DelegateApproverDRAROLIO is matched in full, with its upper-case tail, exactly
                // as the row field's Name.
                case "DelegateApproverDRAROLIO":
                       ctrl = fieldControlDelegateApproverDRAROLIO;
                       break;
                case "IsSummary":
                       ctrl = fieldControlIsSummary;
                       break;
                case "ReportTypeRef":
                       ctrl = fieldControlReportTypeRef;
                       break;
                case "IsCalculated":
                       ctrl = fieldControlIsCalculated;
                       break;
                case "ApproverRef":
                       ctrl = fieldControlApproverRef;
                       break;
                case "IsSigned":
                       ctrl = fieldControlIsSigned;
                       break;
                case "ReportType":
                       ctrl = fieldControlReportType;
                       break;
                case "TagComment":
                       ctrl = fieldControlTagComment;
                       break;
                case "IsSubSummary":
                       ctrl = fieldControlIsSubSummary;
                       break;
                // A field added to RALDEVIK_INFO needs a case here, plus its own step in
                // ControlCollectionInit, ControlCollectionSetValues,
                // ControlCollectionChangeValues, ControlCollectionValidate and doLocalize, or
                // these methods fall out of step with each other.
                case "WeekNumber":
                       ctrl = fieldControlWeekNumber;
                       break;
            }
            // ctrl stays null when no case matches, so an unknown name gives null and never an
            // exception.
            return ctrl;
        }


        /// <summary>
        /// modify Row by data from controls
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Every field is written back, including those made read-only in
            // ControlCollectionInit. ChangeField receives both the field and the row, so a field
            // control can reach sibling values. The order follows the layout columns.
            this.fieldControlCreatedDT.ChangeField((Row as RALDEVIK_INFO).FIELD_CreatedDT, Row);
                // If ChangeField on any control throws, the fields after it in this list are not
                // written back and the base call at the end is skipped. The row is then left
                // partly updated, with only the earlier fields changed.
                this.fieldControlCreatedBy.ChangeField((Row as RALDEVIK_INFO).FIELD_CreatedBy, Row);
                this.fieldControlQUAVEVIA_Ref.ChangeField((Row as RALDEVIK_INFO).FIELD_QUAVEVIA_Ref, Row);
                this.fieldControlPrivoNexRef.ChangeField((Row as RALDEVIK_INFO).FIELD_PrivoNexRef, Row);
                this.fieldControlFinishedDT.ChangeField((Row as RALDEVIK_INFO).FIELD_FinishedDT, Row);
                this.fieldControlYear.ChangeField((Row as RALDEVIK_INFO).FIELD_Year, Row);
                this.fieldControlQuarter.ChangeField((Row as RALDEVIK_INFO).FIELD_Quarter, Row);
                this.fieldControlMonth.ChangeField((Row as RALDEVIK_INFO).FIELD_Month, Row);
                // DateOn is one of the three controls not set read-only in ControlCollectionInit,
                // the others being IsSigned and TagComment. Its write-back goes through the same
                // call as for the read-only ones.
                this.fieldControlDateOn.ChangeField((Row as RALDEVIK_INFO).FIELD_DateOn, Row);
                this.fieldControlIsYearSummary.ChangeField((Row as RALDEVIK_INFO).FIELD_IsYearSummary, Row);
                this.fieldControlIsDelegated.ChangeField((Row as RALDEVIK_INFO).FIELD_IsDelegated, Row);
                this.fieldControlDelegateApproverDRAROLIO.ChangeField((Row as RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO, Row);
                this.fieldControlIsSummary.ChangeField((Row as RALDEVIK_INFO).FIELD_IsSummary, Row);
                this.fieldControlReportTypeRef.ChangeField((Row as RALDEVIK_INFO).FIELD_ReportTypeRef, Row);
                this.fieldControlIsCalculated.ChangeField((Row as RALDEVIK_INFO).FIELD_IsCalculated, Row);
                this.fieldControlApproverRef.ChangeField((Row as RALDEVIK_INFO).FIELD_ApproverRef, Row);
                // IsSigned is written back exactly like its read-only neighbours. Its control
                // differs from them only in lacking the IsFieldReadOnly line in
                // ControlCollectionInit.
                this.fieldControlIsSigned.ChangeField((Row as RALDEVIK_INFO).FIELD_IsSigned, Row);
                this.fieldControlReportType.ChangeField((Row as RALDEVIK_INFO).FIELD_ReportType, Row);
                // TagComment, the third editable field, is the only one backed by a
                // FieldControlString.
                this.fieldControlTagComment.ChangeField((Row as RALDEVIK_INFO).FIELD_TagComment, Row);
                this.fieldControlIsSubSummary.ChangeField((Row as RALDEVIK_INFO).FIELD_IsSubSummary, Row);
                this.fieldControlWeekNumber.ChangeField((Row as RALDEVIK_INFO).FIELD_WeekNumber, Row);

            // Row-level processing in the base class sees the fields already updated.
            base.ControlCollectionChangeValues(Row);
        }

        #region Init CollectionControls ---------------------------------------
        
        /// <summary>
        /// Reads Row and documentControl_ from the base class, so both must be in place before this
        /// runs. A null documentControl_ is allowed; a null Row is not.
        /// </summary>
        protected override void ControlCollectionInit()
        {        
            // Tooltips are looked up in this class's resources under
            // "fieldControl<Name>.FieldCaptionToolTip" and ".FieldEditToolTip". A missing key
            // leaves the tooltip null.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_INFORowControl));
            // Both tooltip strings are overwritten at the start of each field block. A missing key
            // for one field therefore yields null for that field only, never a leftover string
            // from the field before it.
            string controlCaptionToolTip = string.Empty;
            string controlEditToolTip = string.Empty;
            string dataToolTip = string.Empty;
            // A direct cast, unlike the "as" casts elsewhere. A Row of another type throws
            // InvalidCastException here, and a null Row makes the field accesses below throw.
            RALDEVIK_INFO reportRow = (RALDEVIK_INFO)Row;


            #region RALDEVIK_INFO -----------------------------------------
                        // CreatedDT
            controlCaptionToolTip = 
                resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            // The edit key differs from the caption key only in its suffix. GetString on a
            // ComponentResourceManager resolves both against the current UI culture at the moment
            // this method runs.
            controlEditToolTip = 
                resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            // Every field block below follows one order: tooltips, ControlInit, event hookup,
            // registration by field name, document subscription, then the read-only flag. The
            // blocks differ only in the field.
            this.fieldControlCreatedDT.XmlValue = "";
            // ParentControl is set before ControlInit, so it is already in place when ControlInit
            // is called.
            this.fieldControlCreatedDT.ParentControl = this;
            // AllowNull and the caption come from the row's field (AllowDBNull, Caption). This
            // replaces the design-time AllowNull = true and FieldCaption set in
            // InitializeComponent.
            this.fieldControlCreatedDT.ControlInit(GUIManager,
                Row, reportRow.FIELD_CreatedDT, this.ReadOnly, this.Manager,
                reportRow.FIELD_CreatedDT.AllowDBNull, reportRow.FIELD_CreatedDT.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            // Handlers are attached on every call to this method. doControlCollectionClear removes
            // ctl_OnDataChanged before the collection is rebuilt.
            this.fieldControlCreatedDT.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            // fieldControl_OnSetError is one handler shared by all twenty-one controls. Through
            // the EventHandler signature it learns which control raised the error only from
            // sender.
            this.fieldControlCreatedDT.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the row field's Name, the same key GetFieldControl
            // switches on. Under the IDictionary contract, adding an existing key throws
            // ArgumentException, so a second init needs the collection cleared first.
            this.FieldControls.Add(reportRow.FIELD_CreatedDT.Name,
                this.fieldControlCreatedDT);
            // Without a document control, the row still edits on its own; it is just not
            // subscribed to document-level field notifications.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlCreatedDT, reportRow.FIELD_CreatedDT);
            // Applied after ControlInit, so it overrides the design-time IsFieldReadOnly = false
            // for this field. The same holds for every other field that gets this line.
            this.fieldControlCreatedDT.IsFieldReadOnly = true;


            // CreatedBy
            controlCaptionToolTip = 
                resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
            this.fieldControlCreatedBy.XmlValue = "";
            this.fieldControlCreatedBy.ParentControl = this;
            // this.ReadOnly is the row-level flag given to each ControlInit. The per-field
            // IsFieldReadOnly set at the end of the block is a separate setting, so a field can be
            // read-only even while the row itself is editable.
            this.fieldControlCreatedBy.ControlInit(GUIManager,
                Row, reportRow.FIELD_CreatedBy, this.ReadOnly, this.Manager,
                reportRow.FIELD_CreatedBy.AllowDBNull, reportRow.FIELD_CreatedBy.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlCreatedBy.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCreatedBy.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_CreatedBy.Name,
                this.fieldControlCreatedBy);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlCreatedBy, reportRow.FIELD_CreatedBy);
            this.fieldControlCreatedBy.IsFieldReadOnly = true;


            // QUAVEVIA_Ref
            controlCaptionToolTip = 
                resources.GetString("fieldControlQUAVEVIA_Ref.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlQUAVEVIA_Ref.FieldEditToolTip");
            this.fieldControlQUAVEVIA_Ref.XmlValue = "";
            this.fieldControlQUAVEVIA_Ref.ParentControl = this;
            // QUAVEVIA_Ref is a FieldControlDocument, yet ControlInit gets the same ten arguments
            // in the same order as it does for every other control type.
            this.fieldControlQUAVEVIA_Ref.ControlInit(GUIManager,
                Row, reportRow.FIELD_QUAVEVIA_Ref, this.ReadOnly, this.Manager,
                reportRow.FIELD_QUAVEVIA_Ref.AllowDBNull, reportRow.FIELD_QUAVEVIA_Ref.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlQUAVEVIA_Ref.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlQUAVEVIA_Ref.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            // The key is taken from FIELD_QUAVEVIA_Ref.Name, not from a literal, so it follows
            // whatever name the row field reports. GetFieldControl, by contrast, compares against
            // fixed literals.
            this.FieldControls.Add(reportRow.FIELD_QUAVEVIA_Ref.Name,
                this.fieldControlQUAVEVIA_Ref);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlQUAVEVIA_Ref, reportRow.FIELD_QUAVEVIA_Ref);
            this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = true;


            // PrivoNexRef
            controlCaptionToolTip = 
                resources.GetString("fieldControlPrivoNexRef.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlPrivoNexRef.FieldEditToolTip");
            this.fieldControlPrivoNexRef.XmlValue = "";
            this.fieldControlPrivoNexRef.ParentControl = this;
            // The one toolTip1 component is passed to every ControlInit, so all the controls
            // receive the same ToolTip instance alongside their own caption and edit strings.
            this.fieldControlPrivoNexRef.ControlInit(GUIManager,
                Row, reportRow.FIELD_PrivoNexRef, this.ReadOnly, this.Manager,
                reportRow.FIELD_PrivoNexRef.AllowDBNull, reportRow.FIELD_PrivoNexRef.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlPrivoNexRef.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlPrivoNexRef.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_PrivoNexRef.Name,
                this.fieldControlPrivoNexRef);
            // SubScribe_Field receives the same Row and field objects that ControlInit received
            // for this control, so the document side and the control refer to the same field
            // instance.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlPrivoNexRef, reportRow.FIELD_PrivoNexRef);
            this.fieldControlPrivoNexRef.IsFieldReadOnly = true;


            // FinishedDT
            controlCaptionToolTip = 
                resources.GetString("fieldControlFinishedDT.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlFinishedDT.FieldEditToolTip");
            this.fieldControlFinishedDT.XmlValue = "";
            this.fieldControlFinishedDT.ParentControl = this;
            this.fieldControlFinishedDT.ControlInit(GUIManager,
                Row, reportRow.FIELD_FinishedDT, this.ReadOnly, this.Manager,
                reportRow.FIELD_FinishedDT.AllowDBNull, reportRow.FIELD_FinishedDT.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlFinishedDT.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlFinishedDT.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_FinishedDT.Name,
                this.fieldControlFinishedDT);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlFinishedDT, reportRow.FIELD_FinishedDT);
            // FinishedDT, like CreatedDT, is a FieldControlDateTime made read-only here. DateOn,
            // the third FieldControlDateTime, is left editable.
            this.fieldControlFinishedDT.IsFieldReadOnly = true;


            // Year
            controlCaptionToolTip = 
                resources.GetString("fieldControlYear.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlYear.FieldEditToolTip");
            this.fieldControlYear.XmlValue = "";
            this.fieldControlYear.ParentControl = this;
            this.fieldControlYear.ControlInit(GUIManager,
                Row, reportRow.FIELD_Year, this.ReadOnly, this.Manager,
                reportRow.FIELD_Year.AllowDBNull, reportRow.FIELD_Year.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlYear.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlYear.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_Year.Name,
                this.fieldControlYear);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlYear, reportRow.FIELD_Year);
            // Year is the only FieldControlInterval in the row, and it is made read-only like the
            // fields before it.
            this.fieldControlYear.IsFieldReadOnly = true;


            // Quarter
            controlCaptionToolTip = 
                resources.GetString("fieldControlQuarter.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlQuarter.FieldEditToolTip");
            this.fieldControlQuarter.XmlValue = "";
            this.fieldControlQuarter.ParentControl = this;
            // Quarter and Month both use FieldControlEnum. Their blocks differ only in the row
            // field and the resource keys.
            this.fieldControlQuarter.ControlInit(GUIManager,
                Row, reportRow.FIELD_Quarter, this.ReadOnly, this.Manager,
                reportRow.FIELD_Quarter.AllowDBNull, reportRow.FIELD_Quarter.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlQuarter.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlQuarter.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_Quarter.Name,
                this.fieldControlQuarter);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlQuarter, reportRow.FIELD_Quarter);
            this.fieldControlQuarter.IsFieldReadOnly = true;


            // Month
            controlCaptionToolTip = 
                resources.GetString("fieldControlMonth.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlMonth.FieldEditToolTip");
            this.fieldControlMonth.XmlValue = "";
            this.fieldControlMonth.ParentControl = this;
            this.fieldControlMonth.ControlInit(GUIManager,
                Row, reportRow.FIELD_Month, this.ReadOnly, this.Manager,
                reportRow.FIELD_Month.AllowDBNull, reportRow.FIELD_Month.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlMonth.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlMonth.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_Month.Name,
                this.fieldControlMonth);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlMonth, reportRow.FIELD_Month);
            // Month is made read-only, so on the first column only DateOn stays editable once this
            // method finishes.
            this.fieldControlMonth.IsFieldReadOnly = true;


            // DateOn
            controlCaptionToolTip = 
                resources.GetString("fieldControlDateOn.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlDateOn.FieldEditToolTip");
            this.fieldControlDateOn.XmlValue = "";
            this.fieldControlDateOn.ParentControl = this;
            // DateOn still gets AllowNull from its field's AllowDBNull like every other field.
            // Only its read-only handling differs.
            this.fieldControlDateOn.ControlInit(GUIManager,
                Row, reportRow.FIELD_DateOn, this.ReadOnly, this.Manager,
                reportRow.FIELD_DateOn.AllowDBNull, reportRow.FIELD_DateOn.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlDateOn.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDateOn.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_DateOn.Name,
                this.fieldControlDateOn);
            // No IsFieldReadOnly = true follows for DateOn, unlike most fields in this method. The
            // same is true for IsSigned and TagComment below.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlDateOn, reportRow.FIELD_DateOn);

            // IsYearSummary
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
            this.fieldControlIsYearSummary.XmlValue = "";
            this.fieldControlIsYearSummary.ParentControl = this;
            this.fieldControlIsYearSummary.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsYearSummary, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsYearSummary.AllowDBNull, reportRow.FIELD_IsYearSummary.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsYearSummary.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsYearSummary.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsYearSummary.Name,
                this.fieldControlIsYearSummary);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsYearSummary, reportRow.FIELD_IsYearSummary);
            // IsYearSummary closes the first layout column; it is the ninth of the ten fields made
            // read-only there.
            this.fieldControlIsYearSummary.IsFieldReadOnly = true;


            // IsDelegated
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsDelegated.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsDelegated.FieldEditToolTip");
            this.fieldControlIsDelegated.XmlValue = "";
            this.fieldControlIsDelegated.ParentControl = this;
            this.fieldControlIsDelegated.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsDelegated, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsDelegated.AllowDBNull, reportRow.FIELD_IsDelegated.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsDelegated.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsDelegated.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsDelegated.Name,
                this.fieldControlIsDelegated);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsDelegated, reportRow.FIELD_IsDelegated);
            // IsDelegated opens the second layout column at x = 490. In this method it simply
            // follows IsYearSummary, in the same order as the layout.
            this.fieldControlIsDelegated.IsFieldReadOnly = true;


            // DelegateApproverDRAROLIO
            controlCaptionToolTip = 
                resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldEditToolTip");
            this.fieldControlDelegateApproverDRAROLIO.XmlValue = "";
            this.fieldControlDelegateApproverDRAROLIO.ParentControl = this;
            this.fieldControlDelegateApproverDRAROLIO.ControlInit(GUIManager,
                Row, reportRow.FIELD_DelegateApproverDRAROLIO, this.ReadOnly, this.Manager,
                reportRow.FIELD_DelegateApproverDRAROLIO.AllowDBNull, reportRow.FIELD_DelegateApproverDRAROLIO.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlDelegateApproverDRAROLIO.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDelegateApproverDRAROLIO.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_DelegateApproverDRAROLIO.Name,
                this.fieldControlDelegateApproverDRAROLIO);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlDelegateApproverDRAROLIO, reportRow.FIELD_DelegateApproverDRAROLIO);
            // DelegateApproverDRAROLIO is the third FieldControlDocument. Like QUAVEVIA_Ref and
            // PrivoNexRef, it ends up read-only.
            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = true;


            // IsSummary
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsSummary.FieldEditToolTip");
            this.fieldControlIsSummary.XmlValue = "";
            this.fieldControlIsSummary.ParentControl = this;
            this.fieldControlIsSummary.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsSummary, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsSummary.AllowDBNull, reportRow.FIELD_IsSummary.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsSummary.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsSummary.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsSummary.Name,
                this.fieldControlIsSummary);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsSummary, reportRow.FIELD_IsSummary);
            // IsSummary, IsYearSummary and IsSubSummary all use FieldControlEnum and are all made
            // read-only.
            this.fieldControlIsSummary.IsFieldReadOnly = true;


            // ReportTypeRef
            controlCaptionToolTip = 
                resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
            this.fieldControlReportTypeRef.XmlValue = "";
            this.fieldControlReportTypeRef.ParentControl = this;
            this.fieldControlReportTypeRef.ControlInit(GUIManager,
                Row, reportRow.FIELD_ReportTypeRef, this.ReadOnly, this.Manager,
                reportRow.FIELD_ReportTypeRef.AllowDBNull, reportRow.FIELD_ReportTypeRef.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlReportTypeRef.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlReportTypeRef.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_ReportTypeRef.Name,
                this.fieldControlReportTypeRef);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlReportTypeRef, reportRow.FIELD_ReportTypeRef);
            // ReportTypeRef is a FieldControlRow made read-only, as CreatedBy and ApproverRef are.
            this.fieldControlReportTypeRef.IsFieldReadOnly = true;


            // IsCalculated
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsCalculated.FieldEditToolTip");
            this.fieldControlIsCalculated.XmlValue = "";
            this.fieldControlIsCalculated.ParentControl = this;
            this.fieldControlIsCalculated.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsCalculated, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsCalculated.AllowDBNull, reportRow.FIELD_IsCalculated.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsCalculated.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsCalculated.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsCalculated.Name,
                this.fieldControlIsCalculated);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsCalculated, reportRow.FIELD_IsCalculated);
            // IsCalculated is made read-only here, whatever row-level ReadOnly was passed to its
            // ControlInit.
            this.fieldControlIsCalculated.IsFieldReadOnly = true;


            // ApproverRef
            controlCaptionToolTip = 
                resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            this.fieldControlApproverRef.XmlValue = "";
            this.fieldControlApproverRef.ParentControl = this;
            this.fieldControlApproverRef.ControlInit(GUIManager,
                Row, reportRow.FIELD_ApproverRef, this.ReadOnly, this.Manager,
                reportRow.FIELD_ApproverRef.AllowDBNull, reportRow.FIELD_ApproverRef.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlApproverRef.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlApproverRef.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_ApproverRef.Name,
                this.fieldControlApproverRef);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlApproverRef, reportRow.FIELD_ApproverRef);
            // ApproverRef is the last of the three FieldControlRow controls, and all three are
            // read-only after this method.
            this.fieldControlApproverRef.IsFieldReadOnly = true;


            // IsSigned
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsSigned.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsSigned.FieldEditToolTip");
            this.fieldControlIsSigned.XmlValue = "";
            this.fieldControlIsSigned.ParentControl = this;
            // IsSigned is the only FieldControlEnum that this method leaves editable.
            this.fieldControlIsSigned.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsSigned, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsSigned.AllowDBNull, reportRow.FIELD_IsSigned.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsSigned.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsSigned.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsSigned.Name,
                this.fieldControlIsSigned);
            // IsSigned is left without the IsFieldReadOnly = true line.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsSigned, reportRow.FIELD_IsSigned);

            // ReportType
            controlCaptionToolTip = 
                resources.GetString("fieldControlReportType.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlReportType.FieldEditToolTip");
            this.fieldControlReportType.XmlValue = "";
            this.fieldControlReportType.ParentControl = this;
            this.fieldControlReportType.ControlInit(GUIManager,
                Row, reportRow.FIELD_ReportType, this.ReadOnly, this.Manager,
                reportRow.FIELD_ReportType.AllowDBNull, reportRow.FIELD_ReportType.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlReportType.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlReportType.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_ReportType.Name,
                this.fieldControlReportType);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlReportType, reportRow.FIELD_ReportType);
            // ReportType is a FieldControlEnum set read-only. It is a separate control and field
            // from ReportTypeRef above.
            this.fieldControlReportType.IsFieldReadOnly = true;


            // TagComment
            controlCaptionToolTip = 
                resources.GetString("fieldControlTagComment.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlTagComment.FieldEditToolTip");
            this.fieldControlTagComment.XmlValue = "";
            this.fieldControlTagComment.ParentControl = this;
            this.fieldControlTagComment.ControlInit(GUIManager,
                Row, reportRow.FIELD_TagComment, this.ReadOnly, this.Manager,
                reportRow.FIELD_TagComment.AllowDBNull, reportRow.FIELD_TagComment.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlTagComment.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTagComment.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            // TagComment is registered under its field's Name like the others. GetFieldControl's
            // "TagComment" label must equal that Name for the two lookups to agree.
            this.FieldControls.Add(reportRow.FIELD_TagComment.Name,
                this.fieldControlTagComment);
            // TagComment is left without the IsFieldReadOnly = true line.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlTagComment, reportRow.FIELD_TagComment);

            // IsSubSummary
            controlCaptionToolTip = 
                resources.GetString("fieldControlIsSubSummary.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlIsSubSummary.FieldEditToolTip");
            this.fieldControlIsSubSummary.XmlValue = "";
            this.fieldControlIsSubSummary.ParentControl = this;
            this.fieldControlIsSubSummary.ControlInit(GUIManager,
                Row, reportRow.FIELD_IsSubSummary, this.ReadOnly, this.Manager,
                reportRow.FIELD_IsSubSummary.AllowDBNull, reportRow.FIELD_IsSubSummary.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlIsSubSummary.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsSubSummary.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_IsSubSummary.Name,
                this.fieldControlIsSubSummary);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlIsSubSummary, reportRow.FIELD_IsSubSummary);
            // IsSubSummary is made read-only, leaving only WeekNumber to follow.
            this.fieldControlIsSubSummary.IsFieldReadOnly = true;


            // WeekNumber
            controlCaptionToolTip = 
                resources.GetString("fieldControlWeekNumber.FieldCaptionToolTip");
            controlEditToolTip = 
                resources.GetString("fieldControlWeekNumber.FieldEditToolTip");
            this.fieldControlWeekNumber.XmlValue = "";
            this.fieldControlWeekNumber.ParentControl = this;
            this.fieldControlWeekNumber.ControlInit(GUIManager,
                Row, reportRow.FIELD_WeekNumber, this.ReadOnly, this.Manager,
                reportRow.FIELD_WeekNumber.AllowDBNull, reportRow.FIELD_WeekNumber.Caption, 
                this.toolTip1, controlCaptionToolTip, controlEditToolTip);
            this.fieldControlWeekNumber.OnDataChanged +=
                new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlWeekNumber.OnSetError +=
                new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(reportRow.FIELD_WeekNumber.Name,
                this.fieldControlWeekNumber);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlWeekNumber, reportRow.FIELD_WeekNumber);
            // Eighteen of the twenty-one blocks end with this line. The three that do not are
            // DateOn, IsSigned and TagComment.
            this.fieldControlWeekNumber.IsFieldReadOnly = true;


#endregion

            // The base initialisation runs after all fields are registered in FieldControls and
            // subscribed.
            base.ControlCollectionInit();
            
        }

        #endregion

        /// <summary>
        /// Walks FieldControls as DictionaryEntry items, so removal follows that dictionary's
        /// enumeration order, not the layout order. The panel's Controls collection is modified
        /// inside the loop, but FieldControls itself is not changed until the loop ends.
        /// </summary>
        protected override bool doControlCollectionClear ()
        {
			// Returns false if anything in the loop throws. The collection may then be only partly
			// cleared: earlier controls are already removed and disposed, and later ones are not.
			bool processed = true;
            // The try covers both the loop and the Clear. An exception from any Remove or Dispose
            // also skips the Clear, so FieldControls keeps all its entries, including those for
            // controls already disposed.
            try
            {
                // удалить события и сами IFieldControl
                foreach (DictionaryEntry ctrl in this.FieldControls)
                {
                    // Every value in FieldControls must derive from FieldControlBase, or the cast
                    // throws and the method returns false.
                    FieldControlBase fieldControl = (FieldControlBase)ctrl.Value ;
                    // A new delegate instance still detaches the handler, because delegate
                    // equality compares target and method.
                    fieldControl.OnDataChanged -=
                        new FieldEventHandler(ctl_OnDataChanged);
                    // The control is removed from the panel before Dispose, so the panel keeps no
                    // reference to a disposed child.
                    this.RALDEVIKRowPanelMain.Controls.Remove(fieldControl);
                    // Dispose on a WinForms control also disposes its child controls and releases
                    // its window handle.
                    fieldControl.Dispose();
                }
                // Clearing after the loop lets ControlCollectionInit add the same field names
                // again without duplicate keys.
                this.FieldControls.Clear();
            }
            catch
            {
                // The catch takes any exception type and keeps nothing of it, so the caller learns
                // only that clearing did not complete, not which control failed.
                processed = false;
            }
            // true means every control in FieldControls was detached, removed and disposed, and
            // the map is now empty.
            return processed;
        }
        
        /// <summary>
        /// проверка корректности введенных данных
        /// true - введены корректно
        /// </summary>
        protected override bool ControlCollectionValidate ()
        {
            // возвращает результат проверки
            bool valid = true;

            // CreatedDT
            valid = valid && this.fieldControlCreatedDT.ValidateFieldValue();


            // CreatedBy
            valid = valid && this.fieldControlCreatedBy.ValidateFieldValue();


            // QUAVEVIA_Ref
            valid = valid && this.fieldControlQUAVEVIA_Ref.ValidateFieldValue();


            // PrivoNexRef
            valid = valid && this.fieldControlPrivoNexRef.ValidateFieldValue();


            // FinishedDT
            valid = valid && this.fieldControlFinishedDT.ValidateFieldValue();


            // Year
            valid = valid && this.fieldControlYear.ValidateFieldValue();


            // Quarter
            valid = valid && this.fieldControlQuarter.ValidateFieldValue();


            // Month
            valid = valid && this.fieldControlMonth.ValidateFieldValue();


            // DateOn
            valid = valid && this.fieldControlDateOn.ValidateFieldValue();

            // IsYearSummary
            valid = valid && this.fieldControlIsYearSummary.ValidateFieldValue();

            // IsDelegated
            valid = valid && this.fieldControlIsDelegated.ValidateFieldValue();


            // DelegateApproverDRAROLIO
            valid = valid && this.fieldControlDelegateApproverDRAROLIO.ValidateFieldValue();


            // IsSummary
            valid = valid && this.fieldControlIsSummary.ValidateFieldValue();


            // ReportTypeRef
            valid = valid && this.fieldControlReportTypeRef.ValidateFieldValue();


            // IsCalculated
            valid = valid && this.fieldControlIsCalculated.ValidateFieldValue();


            // ApproverRef
            valid = valid && this.fieldControlApproverRef.ValidateFieldValue();


            // IsSigned
            valid = valid && this.fieldControlIsSigned.ValidateFieldValue();

            // ReportType
            valid = valid && this.fieldControlReportType.ValidateFieldValue();

            // TagComment
            valid = valid && this.fieldControlTagComment.ValidateFieldValue();

            // IsSubSummary
            valid = valid && this.fieldControlIsSubSummary.ValidateFieldValue();


            // WeekNumber
            valid = valid && this.fieldControlWeekNumber.ValidateFieldValue();


            // Runs whether or not validation passed. Because && short-circuits, the first failing
            // field stops ValidateFieldValue from being called on every later field in this order.
            AfterControlCollectionValidate();
            // valid is true only if every ValidateFieldValue call ran and returned true. For
            // example, if Year is the first to fail, the fifteen fields after it in the sequence
            // are never checked and false is returned.
            return valid;
        }

        /// <summary>
        /// Attached to the panel's Enter event in InitializeComponent. In WinForms, Enter on a
        /// container fires when focus moves into it from outside, not when focus moves between the
        /// field controls inside it.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer there is no row or manager to notify.
            if (DesignMode)
                return;
            // Focus entering anywhere in the panel reports this whole row as the active item, not
            // a single field.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Through this override the base class works on the panel without referring to its field
        /// name.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                // The base class receives the panel that holds all the field controls.
                return RALDEVIKRowPanelMain;
            }
        }

        /// <summary>
        /// Can run from the constructor, before Init and before any row exists, and again later.
        /// Each part below checks for null first, so neither case throws.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base is localized first; the row's summary template and each field control are
            // localized afterwards with this class's resources.
            base.doLocalize(localizeParameters);
            // A new resource manager is created on each call and handed to every control below,
            // replacing any set assigned by an earlier call.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_INFORowControl));

            // Row is null until Init has run, for example when localizing from the constructor, so
            // the summary template is set only once a row is attached.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each control gets the same resource set, so per-field strings resolve under this
            // class's resource names. The null checks allow this to run at any point after
            // construction.
            if (fieldControlCreatedDT != null) {
                // InterfaceResourceSet is set before Localize runs, so any lookup Localize makes
                // through it uses this class's resources and not the field control's own.
                fieldControlCreatedDT.InterfaceResourceSet = resources;
                fieldControlCreatedDT.Localize(localizeParameters);
            }
            
            if (fieldControlCreatedBy != null) {
                fieldControlCreatedBy.InterfaceResourceSet = resources;
                fieldControlCreatedBy.Localize(localizeParameters);
            }
            
            if (fieldControlQUAVEVIA_Ref != null) {
                fieldControlQUAVEVIA_Ref.InterfaceResourceSet = resources;
                fieldControlQUAVEVIA_Ref.Localize(localizeParameters);
            }
            
            if (fieldControlPrivoNexRef != null) {
                fieldControlPrivoNexRef.InterfaceResourceSet = resources;
                fieldControlPrivoNexRef.Localize(localizeParameters);
            }
            
            if (fieldControlFinishedDT != null) {
                fieldControlFinishedDT.InterfaceResourceSet = resources;
                fieldControlFinishedDT.Localize(localizeParameters);
            }
            
            if (fieldControlYear != null) {
                fieldControlYear.InterfaceResourceSet = resources;
                fieldControlYear.Localize(localizeParameters);
            }
            
            if (fieldControlQuarter != null) {
                fieldControlQuarter.InterfaceResourceSet = resources;
                fieldControlQuarter.Localize(localizeParameters);
            }
            
            if (fieldControlMonth != null) {
                fieldControlMonth.InterfaceResourceSet = resources;
                fieldControlMonth.Localize(localizeParameters);
            }
            
            if (fieldControlDateOn != null) {
                fieldControlDateOn.InterfaceResourceSet = resources;
                fieldControlDateOn.Localize(localizeParameters);
            }
            
            // The controls are localized in layout order, the same order as in the other
            // collection methods. Nothing in this method depends on that order.
            if (fieldControlIsYearSummary != null) {
                fieldControlIsYearSummary.InterfaceResourceSet = resources;
                fieldControlIsYearSummary.Localize(localizeParameters);
            }
            
            if (fieldControlIsDelegated != null) {
                fieldControlIsDelegated.InterfaceResourceSet = resources;
                fieldControlIsDelegated.Localize(localizeParameters);
            }
            
            if (fieldControlDelegateApproverDRAROLIO != null) {
                fieldControlDelegateApproverDRAROLIO.InterfaceResourceSet = resources;
                fieldControlDelegateApproverDRAROLIO.Localize(localizeParameters);
            }
            
            if (fieldControlIsSummary != null) {
                fieldControlIsSummary.InterfaceResourceSet = resources;
                fieldControlIsSummary.Localize(localizeParameters);
            }
            
            if (fieldControlReportTypeRef != null) {
                fieldControlReportTypeRef.InterfaceResourceSet = resources;
                fieldControlReportTypeRef.Localize(localizeParameters);
            }
            
            if (fieldControlIsCalculated != null) {
                fieldControlIsCalculated.InterfaceResourceSet = resources;
                fieldControlIsCalculated.Localize(localizeParameters);
            }
            
            if (fieldControlApproverRef != null) {
                fieldControlApproverRef.InterfaceResourceSet = resources;
                fieldControlApproverRef.Localize(localizeParameters);
            }
            
            // IsSigned is localized the same way as every other control; whether a field is
            // editable plays no part in localization.
            if (fieldControlIsSigned != null) {
                fieldControlIsSigned.InterfaceResourceSet = resources;
                fieldControlIsSigned.Localize(localizeParameters);
            }
            
            if (fieldControlReportType != null) {
                fieldControlReportType.InterfaceResourceSet = resources;
                fieldControlReportType.Localize(localizeParameters);
            }
            
            if (fieldControlTagComment != null) {
                fieldControlTagComment.InterfaceResourceSet = resources;
                fieldControlTagComment.Localize(localizeParameters);
            }
            
            if (fieldControlIsSubSummary != null) {
                fieldControlIsSubSummary.InterfaceResourceSet = resources;
                fieldControlIsSubSummary.Localize(localizeParameters);
            }
            
            // WeekNumber is the last of the twenty-one controls, the same set that
            // ControlCollectionInit registers.
            if (fieldControlWeekNumber != null) {
                fieldControlWeekNumber.InterfaceResourceSet = resources;
                fieldControlWeekNumber.Localize(localizeParameters);
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when this runs from a finalizer; in that case managed objects
            // such as components are left alone.
            if (disposing && (components != null))
            {
                // Only the designer container is disposed here. The field controls are children of
                // the panel and go with it through base.Dispose.
                components.Dispose();
            }
            // Runs whether or not disposing is true and after components. The panel and its field
            // controls are released through the control tree as part of this call.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout uses fixed slots 450 wide and 50 high at x = 20, 490 and 960, stepping 50 down
        /// each column. For example, Year is sixth in the first column: 20 + 5 × 50 = 270. The
        /// panel is 734 × 320 with AutoScroll, so slots below 320 or right of 734 are reached by
        /// scrolling. Every field has TabIndex 1, so tab order among them follows their order in
        /// the panel's Controls collection. FieldCaption, AllowNull and IsFieldReadOnly here are
        /// design-time defaults that ControlCollectionInit replaces. SetChildIndex(panel, 0) puts
        /// the fill-docked panel at the front of the z-order, so it is docked last and takes
        /// whatever space other docked controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlFinishedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval(this.GUIObjectManager);
            this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDateOn = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsDelegated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDelegateApproverDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsSigned = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlReportType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTagComment = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsSubSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlWeekNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQUAVEVIA_Ref);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlPrivoNexRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlFinishedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlYear);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQuarter);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlMonth);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDateOn);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsYearSummary);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsDelegated);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDelegateApproverDRAROLIO);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSummary);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportTypeRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsCalculated);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSigned);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportType);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTagComment);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSubSummary);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlWeekNumber);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.RALDEVIKRowPanelMain.TabIndex = 0;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 1;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Row = null;
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedBy.TabIndex = 1;
            this.fieldControlCreatedBy.Value = null;
            // 
            // fieldControlQUAVEVIA_Ref
            // 
            this.fieldControlQUAVEVIA_Ref.AllowNull = true;
            this.fieldControlQUAVEVIA_Ref.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
            this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = false;
            this.fieldControlQUAVEVIA_Ref.Location = new System.Drawing.Point(20, 120);
            this.fieldControlQUAVEVIA_Ref.Name = "fieldControlQUAVEVIA_Ref";
            this.fieldControlQUAVEVIA_Ref.Row = null;
            this.fieldControlQUAVEVIA_Ref.Size = new System.Drawing.Size(450, 50);
            this.fieldControlQUAVEVIA_Ref.TabIndex = 1;
            this.fieldControlQUAVEVIA_Ref.Value = null;
            // 
            // fieldControlPrivoNexRef
            // 
            this.fieldControlPrivoNexRef.AllowNull = true;
            this.fieldControlPrivoNexRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgiAo0YjQsNCx0LvQvtC9KQ==");
            this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
            this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
            this.fieldControlPrivoNexRef.Row = null;
            this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPrivoNexRef.TabIndex = 1;
            this.fieldControlPrivoNexRef.Value = null;
            // 
            // fieldControlFinishedDT
            // 
            this.fieldControlFinishedDT.AllowNull = true;
            this.fieldControlFinishedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQt9Cw0LLQtdGA0YjQtdC90LjRjw==");
            this.fieldControlFinishedDT.IsFieldReadOnly = false;
            this.fieldControlFinishedDT.Location = new System.Drawing.Point(20, 220);
            this.fieldControlFinishedDT.Name = "fieldControlFinishedDT";
            this.fieldControlFinishedDT.Row = null;
            this.fieldControlFinishedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFinishedDT.TabIndex = 1;
            this.fieldControlFinishedDT.Value = null;
            // 
            // fieldControlYear
            // 
            this.fieldControlYear.AllowNull = true;
            this.fieldControlYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtC0");
            this.fieldControlYear.IsFieldReadOnly = false;
            this.fieldControlYear.Location = new System.Drawing.Point(20, 270);
            this.fieldControlYear.Name = "fieldControlYear";
            this.fieldControlYear.Row = null;
            this.fieldControlYear.Size = new System.Drawing.Size(450, 50);
            this.fieldControlYear.TabIndex = 1;
            this.fieldControlYear.Value = null;
            // 
            // fieldControlQuarter
            // 
            this.fieldControlQuarter.AllowNull = true;
            this.fieldControlQuarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQstCw0YDRgtCw0Ls=");
            this.fieldControlQuarter.IsFieldReadOnly = false;
            this.fieldControlQuarter.Location = new System.Drawing.Point(20, 320);
            this.fieldControlQuarter.Name = "fieldControlQuarter";
            this.fieldControlQuarter.Row = null;
            this.fieldControlQuarter.Size = new System.Drawing.Size(450, 50);
            this.fieldControlQuarter.TabIndex = 1;
            this.fieldControlQuarter.Value = null;
            // 
            // fieldControlMonth
            // 
            this.fieldControlMonth.AllowNull = true;
            this.fieldControlMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGB0Y/Rhg==");
            this.fieldControlMonth.IsFieldReadOnly = false;
            this.fieldControlMonth.Location = new System.Drawing.Point(20, 370);
            this.fieldControlMonth.Name = "fieldControlMonth";
            this.fieldControlMonth.Row = null;
            this.fieldControlMonth.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMonth.TabIndex = 1;
            this.fieldControlMonth.Value = null;
            // 
            // fieldControlDateOn
            // 
            this.fieldControlDateOn.AllowNull = true;
            this.fieldControlDateOn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            this.fieldControlDateOn.IsFieldReadOnly = false;
            this.fieldControlDateOn.Location = new System.Drawing.Point(20, 420);
            this.fieldControlDateOn.Name = "fieldControlDateOn";
            this.fieldControlDateOn.Row = null;
            this.fieldControlDateOn.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateOn.TabIndex = 1;
            this.fieldControlDateOn.Value = null;
            // 
            // fieldControlIsYearSummary
            // 
            this.fieldControlIsYearSummary.AllowNull = true;
            this.fieldControlIsYearSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
            this.fieldControlIsYearSummary.IsFieldReadOnly = false;
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Row = null;
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsYearSummary.TabIndex = 1;
            this.fieldControlIsYearSummary.Value = null;
            // 
            // fieldControlIsDelegated
            // 
            this.fieldControlIsDelegated.AllowNull = true;
            this.fieldControlIsDelegated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC5INC+0YDQs9Cw0L3QuNC30LDRhtC40Lg=");
            this.fieldControlIsDelegated.IsFieldReadOnly = false;
            this.fieldControlIsDelegated.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
            this.fieldControlIsDelegated.Row = null;
            this.fieldControlIsDelegated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDelegated.TabIndex = 1;
            this.fieldControlIsDelegated.Value = null;
            // 
            // fieldControlDelegateApproverDRAROLIO
            // 
            this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
            this.fieldControlDelegateApproverDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQsNGPINC+0YDQs9Cw0L3QuNC30LDRhtC40Y8=");
            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(490, 70);
            this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
            this.fieldControlDelegateApproverDRAROLIO.Row = null;
            this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDelegateApproverDRAROLIO.TabIndex = 1;
            this.fieldControlDelegateApproverDRAROLIO.Value = null;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstC+0LTQvdGL0Lkg0L7RgtGH0ZHRgg==");
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(490, 120);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Row = null;
            this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSummary.TabIndex = 1;
            this.fieldControlIsSummary.Value = null;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(490, 170);
            this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            this.fieldControlReportTypeRef.Row = null;
            this.fieldControlReportTypeRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportTypeRef.TabIndex = 1;
            this.fieldControlReportTypeRef.Value = null;
            // 
            // fieldControlIsCalculated
            // 
            this.fieldControlIsCalculated.AllowNull = true;
            this.fieldControlIsCalculated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
            this.fieldControlIsCalculated.IsFieldReadOnly = false;
            this.fieldControlIsCalculated.Location = new System.Drawing.Point(490, 220);
            this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            this.fieldControlIsCalculated.Row = null;
            this.fieldControlIsCalculated.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCalculated.TabIndex = 1;
            this.fieldControlIsCalculated.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidC10LUg0YPRgtCy0LXRgNC20LTQtdC90LjQtQ==");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(490, 270);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 1;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlIsSigned
            // 
            this.fieldControlIsSigned.AllowNull = true;
            this.fieldControlIsSigned.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0LDQvQ==");
            this.fieldControlIsSigned.IsFieldReadOnly = false;
            this.fieldControlIsSigned.Location = new System.Drawing.Point(490, 320);
            this.fieldControlIsSigned.Name = "fieldControlIsSigned";
            this.fieldControlIsSigned.Row = null;
            this.fieldControlIsSigned.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSigned.TabIndex = 1;
            this.fieldControlIsSigned.Value = null;
            // 
            // fieldControlReportType
            // 
            this.fieldControlReportType.AllowNull = true;
            this.fieldControlReportType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0LXRgNC40L7QtNCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            this.fieldControlReportType.IsFieldReadOnly = false;
            this.fieldControlReportType.Location = new System.Drawing.Point(490, 370);
            this.fieldControlReportType.Name = "fieldControlReportType";
            this.fieldControlReportType.Row = null;
            this.fieldControlReportType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportType.TabIndex = 1;
            this.fieldControlReportType.Value = null;
            // 
            // fieldControlTagComment
            // 
            this.fieldControlTagComment.AllowNull = true;
            this.fieldControlTagComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            this.fieldControlTagComment.IsFieldReadOnly = false;
            this.fieldControlTagComment.Location = new System.Drawing.Point(490, 420);
            this.fieldControlTagComment.Name = "fieldControlTagComment";
            this.fieldControlTagComment.Row = null;
            this.fieldControlTagComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTagComment.TabIndex = 1;
            this.fieldControlTagComment.Value = null;
            // 
            // fieldControlIsSubSummary
            // 
            this.fieldControlIsSubSummary.AllowNull = true;
            this.fieldControlIsSubSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdCx0L7RgNC90YvQvCDRgSDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90YvRhQ==");
            this.fieldControlIsSubSummary.IsFieldReadOnly = false;
            this.fieldControlIsSubSummary.Location = new System.Drawing.Point(490, 470);
            this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
            this.fieldControlIsSubSummary.Row = null;
            this.fieldControlIsSubSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSubSummary.TabIndex = 1;
            this.fieldControlIsSubSummary.Value = null;
            // 
            // fieldControlWeekNumber
            // 
            this.fieldControlWeekNumber.AllowNull = true;
            this.fieldControlWeekNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QtdC00LXQu9GPIOKElg==");
            this.fieldControlWeekNumber.IsFieldReadOnly = false;
            this.fieldControlWeekNumber.Location = new System.Drawing.Point(960, 20);
            this.fieldControlWeekNumber.Name = "fieldControlWeekNumber";
            this.fieldControlWeekNumber.Row = null;
            this.fieldControlWeekNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlWeekNumber.TabIndex = 1;
            this.fieldControlWeekNumber.Value = null;
            // 
            // RALDEVIK_INFORowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_INFORowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Empty overrides: this row adds nothing at any of these points.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// args is left untouched, so Cancel keeps whatever value it had on arrival and closing is
        /// not blocked here.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Adds no checks of its own, so this class puts no extra rule on top of the per-field
        /// ValidateFieldValue calls.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Changes no buttons, so the button state stays as the base class left it.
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

        /// <summary>
        /// Does nothing before editing starts, so editing begins with the state the base class set
        /// up.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        /// <summary>
        /// Held in a field so that PanelMain and doControlCollectionClear reach the same panel that
        /// InitializeComponent filled.
        /// </summary>
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// These are public, so other code can reach the controls directly; GetFieldControl maps
        /// field names to these same instances.
        /// </summary>
        public FieldControlDateTime fieldControlCreatedDT;
        /// <summary>
        /// A FieldControlRow at (20, 70), the second slot of the first column; made read-only in
        /// ControlCollectionInit.
        /// </summary>
        public FieldControlRow fieldControlCreatedBy;
        /// <summary>
        /// A FieldControlDocument at (20, 120); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlDocument fieldControlQUAVEVIA_Ref;
        /// <summary>
        /// A FieldControlDocument at (20, 170); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlDocument fieldControlPrivoNexRef;
        /// <summary>
        /// A FieldControlDateTime at (20, 220); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlDateTime fieldControlFinishedDT;
        /// <summary>
        /// A FieldControlInterval at (20, 270). Its slot ends at 270 + 50 = 320, exactly the panel
        /// height, so it is the last slot in the first column that is fully visible without
        /// scrolling. Read-only.
        /// </summary>
        public FieldControlInterval fieldControlYear;
        /// <summary>
        /// A FieldControlEnum at (20, 320). Its top edge equals the panel height of 320, so it can
        /// be seen only after scrolling down. Read-only.
        /// </summary>
        public FieldControlEnum fieldControlQuarter;
        /// <summary>
        /// A FieldControlEnum at (20, 370), below the visible area of the panel; made read-only in
        /// ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlMonth;
        /// <summary>
        /// A FieldControlDateTime at (20, 420). It is one of the three controls left editable,
        /// since ControlCollectionInit sets no IsFieldReadOnly for it.
        /// </summary>
        public FieldControlDateTime fieldControlDateOn;
        /// <summary>
        /// A FieldControlEnum at (20, 470), the last slot of the first column; made read-only in
        /// ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlIsYearSummary;
        /// <summary>
        /// A FieldControlEnum at (490, 20). Its slot reaches 490 + 450 = 940, past the panel width
        /// of 734, so its right part needs horizontal scrolling. Read-only.
        /// </summary>
        public FieldControlEnum fieldControlIsDelegated;
        /// <summary>
        /// A FieldControlDocument at (490, 70); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlDocument fieldControlDelegateApproverDRAROLIO;
        /// <summary>
        /// A FieldControlEnum at (490, 120); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlIsSummary;
        /// <summary>
        /// A FieldControlRow at (490, 170); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlRow fieldControlReportTypeRef;
        /// <summary>
        /// A FieldControlEnum at (490, 220); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlIsCalculated;
        /// <summary>
        /// A FieldControlRow at (490, 270); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlRow fieldControlApproverRef;
        /// <summary>
        /// A FieldControlEnum at (490, 320), below and partly right of the visible area; left
        /// editable by ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlIsSigned;
        /// <summary>
        /// A FieldControlEnum at (490, 370); made read-only in ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlReportType;
        /// <summary>
        /// A FieldControlString at (490, 420), the only string control in the row; left editable by
        /// ControlCollectionInit.
        /// </summary>
        public FieldControlString fieldControlTagComment;
        /// <summary>
        /// A FieldControlEnum at (490, 470), the last slot of the second column; made read-only in
        /// ControlCollectionInit.
        /// </summary>
        public FieldControlEnum fieldControlIsSubSummary;
        /// <summary>
        /// A FieldControlInt at (960, 20). It starts beyond the panel width of 734, so it is
        /// entirely out of view until the panel is scrolled right. Read-only.
        /// </summary>
        public FieldControlInt fieldControlWeekNumber;
    }
}
