/*
 * Shows the fields of one RALDEVIK_INFO row in its FINISH mode as a scrollable two-column grid of
 * typed field controls, and lets some of them be edited. The constructor builds the controls and,
 * outside the designer, localizes them. Init then creates the layout helper that both properties
 * file names depend on, before it passes control to the base class. The overrides cover each stage
 * for the twenty fields: ControlCollectionInit binds each control to its row field and registers
 * it, SetValues and ChangeValues copy row fields into the controls, Validate checks them in a
 * fixed order, and doControlCollectionClear tears them down.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Row panel for the finish-stage fields of an RALDEVIK_INFO row. It holds twenty field
	/// controls, each handled the same way in InitializeComponent, ControlCollectionInit,
	/// ControlCollectionSetValues, ControlCollectionChangeValues, ControlCollectionValidate,
	/// doLocalize and GetFieldControl. Adding or removing a field means touching every one of
	/// these.
	/// </summary>
	public class RALDEVIK_INFORowControl_FINISH : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Docked to fill this control, with AutoScroll on, and parent of every field control.
		/// PanelMain returns it, and doControlCollectionClear removes controls from it.
		/// InitializeComponent creates it from the constructor, so it exists before either of them
		/// runs.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		/// <summary>
		/// These twenty public controls are each declared with the control class that edits that
		/// field. A declared type must match the type created in InitializeComponent. Their order
		/// here is the order every per-field method below follows.
		/// </summary>
		public FieldControlDateTime fieldControlCreatedDT;
		public FieldControlRow fieldControlCreatedBy;
		public FieldControlDocument fieldControlQUAVEVIA_Ref;
		public FieldControlDocument fieldControlPrivoNexRef;
		public FieldControlDateTime fieldControlFinishedDT;
		public FieldControlInterval fieldControlYear;
		public FieldControlEnum fieldControlQuarter;
		public FieldControlEnum fieldControlMonth;
		public FieldControlEnum fieldControlIsSummary;
		public FieldControlEnum fieldControlIsSigned;
		public FieldControlEnum fieldControlReportType;
		public FieldControlDateTime fieldControlDateOn;
		public FieldControlEnum fieldControlIsDelegated;
		public FieldControlDocument fieldControlDelegateApproverDRAROLIO;
		public FieldControlRow fieldControlReportTypeRef;
		public FieldControlEnum fieldControlIsYearSummary;
		public FieldControlString fieldControlTagComment;
		public FieldControlEnum fieldControlIsSubSummary;
		public FieldControlEnum fieldControlIsCalculated;
		/// <summary>
		/// WeekNumber comes last in every per-field sequence, so ControlCollectionValidate checks
		/// it only if all nineteen fields before it pass.
		/// </summary>
		public FieldControlInt fieldControlWeekNumber;

		/// <summary>
		/// Designer constructor. The null manager makes the main constructor skip localization.
		/// </summary>
		public RALDEVIK_INFORowControl_FINISH() : this(null)
		{
		}

		/// <summary>
		/// Protected and empty at start. Within this class, only setPropertiesPrefix assigns it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Dispose disposes this container only when it is non-null. Nothing in this class assigns
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// documentTypeMode_ and documentStructName_ are set before anything else in this
		/// constructor, so InitializeComponent and Localize already see FINISH and RALDEVIK_INFO.
		/// </summary>
		public RALDEVIK_INFORowControl_FINISH(IGUIObjectManager manager) : base(manager)
		{
			documentTypeMode_ = "FINISH";
			documentStructName_ = "RALDEVIK_INFO";
			// InitializeComponent runs before Localize, so the field controls already exist and
			// sit inside the panel by the time localization runs.
			InitializeComponent();
			// Localization is skipped in the designer and when no manager is supplied.
			if(!DesignMode && manager != null)
			{
				// Application.CurrentCulture is the current thread's culture. The panel therefore
				// starts in whatever culture the UI thread has at construction, and a later
				// culture change needs another Localize call.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// Builds the FINISH layout helper for RALDEVIK_INFO, then hands over to the base class.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// layoutHelper_ must exist before base.Init runs, because propertiesFileName and
			// propertiesFullFileName read it.
			if(rowToEdit == null)
			{
				// With no row yet, the layout language and the layouts path come from the parent
				// collection's document, so parentRowCollection must be non-null in that case.
				// Otherwise they come from the row itself.
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_INFO", "FINISH", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_INFO", "FINISH", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// The base class runs only after layoutHelper_ has been replaced. Calling Init a
			// second time therefore builds a fresh helper for the new row's language and layouts
			// path before any base logic sees it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			// Replaces the stored prefix outright. A null argument is stored as null, and when it
			// is called twice only the last value remains.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Valid only after Init has created layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Asks the helper that Init built from RowControl, RALDEVIK_INFO, FINISH, the
				// chosen language and the layouts path.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Valid only after Init has created layoutHelper_.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Reads the helper's FileName property instead of calling GetSettingsFileName.
				// Both values come from the same helper instance, so both change together when
				// Init runs again.
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Copies each field of the row into its control and stamps the control with this panel's
		/// mode and structure names. Row must be an RALDEVIK_INFO. For any other type the as cast
		/// yields null, and the member access then throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each block follows one pattern: assign the row field to FieldValue, then stamp
			// DocumentTypeMode and DocumentStructName. The as cast is repeated for every field, so
			// a row of the wrong type fails on this first line before any control is touched.
			fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT;
			// The mode and structure names are stamped on every value refresh, not only once at
			// init, so each control carries the panel's current values each time a row is loaded.
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlCreatedBy.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy;
			fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedBy.DocumentStructName = DocumentStructName;
			fieldControlQUAVEVIA_Ref.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref;
			fieldControlQUAVEVIA_Ref.DocumentTypeMode = DocumentTypeMode;
			fieldControlQUAVEVIA_Ref.DocumentStructName = DocumentStructName;
			fieldControlPrivoNexRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef;
			fieldControlPrivoNexRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlPrivoNexRef.DocumentStructName = DocumentStructName;
			fieldControlFinishedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT;
			fieldControlFinishedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlFinishedDT.DocumentStructName = DocumentStructName;
			fieldControlYear.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year;
			fieldControlYear.DocumentTypeMode = DocumentTypeMode;
			fieldControlYear.DocumentStructName = DocumentStructName;
			fieldControlQuarter.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter;
			fieldControlQuarter.DocumentTypeMode = DocumentTypeMode;
			fieldControlQuarter.DocumentStructName = DocumentStructName;
			fieldControlMonth.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month;
			fieldControlMonth.DocumentTypeMode = DocumentTypeMode;
			fieldControlMonth.DocumentStructName = DocumentStructName;
			fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary;
			fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSummary.DocumentStructName = DocumentStructName;
			fieldControlIsSigned.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned;
			fieldControlIsSigned.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSigned.DocumentStructName = DocumentStructName;
			fieldControlReportType.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType;
			fieldControlReportType.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportType.DocumentStructName = DocumentStructName;
			fieldControlDateOn.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn;
			fieldControlDateOn.DocumentTypeMode = DocumentTypeMode;
			fieldControlDateOn.DocumentStructName = DocumentStructName;
			fieldControlIsDelegated.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated;
			fieldControlIsDelegated.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsDelegated.DocumentStructName = DocumentStructName;
			fieldControlDelegateApproverDRAROLIO.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO;
			fieldControlDelegateApproverDRAROLIO.DocumentTypeMode = DocumentTypeMode;
			fieldControlDelegateApproverDRAROLIO.DocumentStructName = DocumentStructName;
			fieldControlReportTypeRef.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef;
			fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
			fieldControlIsYearSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary;
			fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
			fieldControlTagComment.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment;
			fieldControlTagComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTagComment.DocumentStructName = DocumentStructName;
			fieldControlIsSubSummary.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary;
			fieldControlIsSubSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsSubSummary.DocumentStructName = DocumentStructName;
			fieldControlIsCalculated.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsCalculated;
			fieldControlIsCalculated.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsCalculated.DocumentStructName = DocumentStructName;
			fieldControlWeekNumber.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_WeekNumber;
			fieldControlWeekNumber.DocumentTypeMode = DocumentTypeMode;
			fieldControlWeekNumber.DocumentStructName = DocumentStructName;
			// The base class runs only after every field control has its value.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control. Matching is exact and case-sensitive. Any name not
		/// listed returns null, so callers must check the result.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Starts null, so a name with no matching case falls through and returns null. A null
			// switch value matches no case here and gives null as well. Example: "Year" returns
			// fieldControlYear, while "year" or "YEAR" returns null.
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch(fieldName)
			{
				case "CreatedDT":
					result = fieldControlCreatedDT;
					break;
				case "CreatedBy":
					result = fieldControlCreatedBy;
					break;
				case "QUAVEVIA_Ref":
					result = fieldControlQUAVEVIA_Ref;
					break;
				case "PrivoNexRef":
					result = fieldControlPrivoNexRef;
					break;
				case "FinishedDT":
					result = fieldControlFinishedDT;
					break;
				case "Year":
					result = fieldControlYear;
					break;
				case "Quarter":
					result = fieldControlQuarter;
					break;
				case "Month":
					result = fieldControlMonth;
					break;
				case "IsSummary":
					result = fieldControlIsSummary;
					break;
				case "IsSigned":
					result = fieldControlIsSigned;
					break;
				case "ReportType":
					result = fieldControlReportType;
					break;
				case "DateOn":
					result = fieldControlDateOn;
					break;
				case "IsDelegated":
					result = fieldControlIsDelegated;
					break;
				case "DelegateApproverDRAROLIO":
					result = fieldControlDelegateApproverDRAROLIO;
					break;
				case "ReportTypeRef":
					result = fieldControlReportTypeRef;
					break;
				case "IsYearSummary":
					result = fieldControlIsYearSummary;
					break;
				case "TagComment":
					result = fieldControlTagComment;
					break;
				case "IsSubSummary":
					result = fieldControlIsSubSummary;
					break;
				case "IsCalculated":
					result = fieldControlIsCalculated;
					break;
				case "WeekNumber":
					result = fieldControlWeekNumber;
					break;
			}
			// The twenty case labels are the field names without the fieldControl prefix. A field
			// added to the other methods but not here makes this return null for it.
			return result;
		}

		/// <summary>
		/// Pushes each row field into its matching control through ChangeField, passing the row
		/// along. Row must be an RALDEVIK_INFO, as in ControlCollectionSetValues.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Unlike ControlCollectionSetValues, this does not restamp DocumentTypeMode or
			// DocumentStructName, and each control receives the row along with its field. A row of
			// another type throws NullReferenceException on this first line, before any control
			// changes.
			fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedDT, Row);
			fieldControlCreatedBy.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_CreatedBy, Row);
			fieldControlQUAVEVIA_Ref.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_QUAVEVIA_Ref, Row);
			fieldControlPrivoNexRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_PrivoNexRef, Row);
			fieldControlFinishedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_FinishedDT, Row);
			fieldControlYear.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Year, Row);
			fieldControlQuarter.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Quarter, Row);
			fieldControlMonth.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_Month, Row);
			fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSummary, Row);
			fieldControlIsSigned.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSigned, Row);
			fieldControlReportType.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportType, Row);
			fieldControlDateOn.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DateOn, Row);
			fieldControlIsDelegated.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsDelegated, Row);
			fieldControlDelegateApproverDRAROLIO.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_DelegateApproverDRAROLIO, Row);
			fieldControlReportTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_ReportTypeRef, Row);
			fieldControlIsYearSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsYearSummary, Row);
			fieldControlTagComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_TagComment, Row);
			fieldControlIsSubSummary.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsSubSummary, Row);
			fieldControlIsCalculated.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_IsCalculated, Row);
			fieldControlWeekNumber.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO).FIELD_WeekNumber, Row);
			// The base call comes after all twenty ChangeField calls, the same order
			// ControlCollectionSetValues uses.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Wires each field control in a fixed order: tooltips from resources, ParentControl, then
		/// ControlInit with the row's field, its AllowDBNull and its caption. It then attaches the
		/// data-changed and error handlers, registers the control in FieldControls under the
		/// field's Name, and subscribes it when a document control exists. Row must be an
		/// RALDEVIK_INFO, because the direct casts throw InvalidCastException for any other type.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// GetString returns null for a missing key, so a field without tooltip resources gets
			// null tooltips rather than an error.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_FINISH));
			string propCompName = string.Empty;
			// Both tooltip strings are overwritten before each ControlInit call, so these empty
			// starting values are never passed on.
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			// Each key is the control's name plus .FieldCaptionToolTip or .FieldEditToolTip.
			// Renaming a field control without renaming its two keys leaves that field with null
			// tooltips.
			fieldCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.ParentControl = this;
			// This one call casts Row three times. A row of another type throws
			// InvalidCastException here, before any handler is attached or any entry is added to
			// FieldControls. All twenty controls share the single toolTip1 component.
			fieldControlCreatedDT.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedDT, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedDT.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			// Handlers are attached with +=. Running this method twice without
			// doControlCollectionClear would attach them twice, and ctl_OnDataChanged would then
			// run twice for every change.
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by field name. Running this method again without
			// doControlCollectionClear first would add the same names a second time.
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
			// With no document control, SubScribe_Field is skipped and the field is wired only to
			// this panel's handlers.
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedDT);
			// Set after ControlInit and SubScribe_Field, so this is the value the control holds
			// when the method ends, whatever those calls did to the property.
			fieldControlCreatedDT.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
			fieldControlCreatedBy.ParentControl = this;
			// CreatedBy is a FieldControlRow, yet it is wired exactly like the date-time control
			// above. The per-field sequence is the same whatever the control type.
			fieldControlCreatedBy.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedBy, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedBy.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedBy.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCreatedBy.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			// ctl_OnDataChanged and fieldControl_OnSetError are shared by all twenty controls. Any
			// per-field behaviour in them has to come from the sender or the event arguments.
			fieldControlCreatedBy.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedBy.Name, fieldControlCreatedBy);
			// The if has no braces, so only the SubScribe_Field line depends on documentControl_.
			// The IsFieldReadOnly line after it runs either way.
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedBy, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_CreatedBy);
			fieldControlCreatedBy.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlQUAVEVIA_Ref.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlQUAVEVIA_Ref.FieldEditToolTip");
			fieldControlQUAVEVIA_Ref.ParentControl = this;
			fieldControlQUAVEVIA_Ref.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_QUAVEVIA_Ref, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_QUAVEVIA_Ref.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_QUAVEVIA_Ref.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlQUAVEVIA_Ref.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlQUAVEVIA_Ref.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_QUAVEVIA_Ref.Name, fieldControlQUAVEVIA_Ref);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlQUAVEVIA_Ref, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_QUAVEVIA_Ref);
			fieldControlQUAVEVIA_Ref.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlPrivoNexRef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlPrivoNexRef.FieldEditToolTip");
			fieldControlPrivoNexRef.ParentControl = this;
			fieldControlPrivoNexRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_PrivoNexRef, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_PrivoNexRef.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_PrivoNexRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlPrivoNexRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPrivoNexRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_PrivoNexRef.Name, fieldControlPrivoNexRef);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlPrivoNexRef, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_PrivoNexRef);
			fieldControlPrivoNexRef.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlFinishedDT.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlFinishedDT.FieldEditToolTip");
			fieldControlFinishedDT.ParentControl = this;
			fieldControlFinishedDT.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_FinishedDT, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_FinishedDT.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_FinishedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlFinishedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlFinishedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_FinishedDT.Name, fieldControlFinishedDT);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlFinishedDT, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_FinishedDT);
			fieldControlFinishedDT.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlYear.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlYear.FieldEditToolTip");
			fieldControlYear.ParentControl = this;
			fieldControlYear.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Year, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Year.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Year.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlYear.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlYear.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by FIELD_Year.Name, while GetFieldControl matches the literal
			// "Year". The two lookups reach the same control only when the field's Name equals
			// that literal.
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Year.Name, fieldControlYear);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlYear, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Year);
			fieldControlYear.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlQuarter.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlQuarter.FieldEditToolTip");
			fieldControlQuarter.ParentControl = this;
			fieldControlQuarter.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Quarter, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Quarter.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Quarter.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlQuarter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlQuarter.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Quarter.Name, fieldControlQuarter);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlQuarter, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Quarter);
			fieldControlQuarter.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlMonth.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlMonth.FieldEditToolTip");
			fieldControlMonth.ParentControl = this;
			fieldControlMonth.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Month, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Month.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Month.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlMonth.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlMonth.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Month.Name, fieldControlMonth);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlMonth, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_Month);
			fieldControlMonth.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsSummary.FieldEditToolTip");
			fieldControlIsSummary.ParentControl = this;
			fieldControlIsSummary.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSummary, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSummary.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSummary.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsSummary.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSummary.Name, fieldControlIsSummary);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSummary);
			fieldControlIsSummary.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlIsSigned.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsSigned.FieldEditToolTip");
			fieldControlIsSigned.ParentControl = this;
			// IsSigned takes the panel's ReadOnly flag instead of true. Unlike most fields in this
			// method, it is not set to IsFieldReadOnly = true afterwards.
			fieldControlIsSigned.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSigned, ReadOnly, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSigned.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSigned.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsSigned.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsSigned.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSigned.Name, fieldControlIsSigned);
			// IsSigned is still subscribed to the document control like every other field. Only
			// the flag passed to ControlInit and the missing IsFieldReadOnly line set it apart.
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsSigned, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSigned);
			fieldCaptionToolTip = resources.GetString("fieldControlReportType.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlReportType.FieldEditToolTip");
			fieldControlReportType.ParentControl = this;
			fieldControlReportType.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportType, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportType.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportType.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlReportType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlReportType.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportType.Name, fieldControlReportType);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlReportType, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportType);
			fieldControlReportType.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlDateOn.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDateOn.FieldEditToolTip");
			fieldControlDateOn.ParentControl = this;
			// DateOn is passed true like most fields, but no IsFieldReadOnly = true follows it
			// here.
			fieldControlDateOn.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DateOn, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DateOn.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DateOn.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlDateOn.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDateOn.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DateOn.Name, fieldControlDateOn);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlDateOn, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DateOn);
			fieldCaptionToolTip = resources.GetString("fieldControlIsDelegated.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsDelegated.FieldEditToolTip");
			fieldControlIsDelegated.ParentControl = this;
			fieldControlIsDelegated.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsDelegated, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsDelegated.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsDelegated.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsDelegated.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsDelegated.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsDelegated.Name, fieldControlIsDelegated);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsDelegated, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsDelegated);
			fieldControlIsDelegated.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDelegateApproverDRAROLIO.FieldEditToolTip");
			fieldControlDelegateApproverDRAROLIO.ParentControl = this;
			fieldControlDelegateApproverDRAROLIO.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DelegateApproverDRAROLIO, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DelegateApproverDRAROLIO.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DelegateApproverDRAROLIO.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlDelegateApproverDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDelegateApproverDRAROLIO.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DelegateApproverDRAROLIO.Name, fieldControlDelegateApproverDRAROLIO);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlDelegateApproverDRAROLIO, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_DelegateApproverDRAROLIO);
			fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
			fieldControlReportTypeRef.ParentControl = this;
			fieldControlReportTypeRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportTypeRef, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportTypeRef.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportTypeRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlReportTypeRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlReportTypeRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlReportTypeRef, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_ReportTypeRef);
			fieldControlReportTypeRef.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
			fieldControlIsYearSummary.ParentControl = this;
			fieldControlIsYearSummary.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsYearSummary, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsYearSummary.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsYearSummary.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsYearSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsYearSummary.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsYearSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsYearSummary);
			fieldControlIsYearSummary.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlTagComment.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlTagComment.FieldEditToolTip");
			fieldControlTagComment.ParentControl = this;
			// TagComment is passed true, but no IsFieldReadOnly = true follows it here.
			fieldControlTagComment.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_TagComment, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_TagComment.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_TagComment.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTagComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTagComment.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// TagComment is the only FieldControlString. Like DateOn and IsSigned, it ends this
			// method without IsFieldReadOnly = true, so it keeps the false set in
			// InitializeComponent unless ControlInit or SubScribe_Field changed it.
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_TagComment.Name, fieldControlTagComment);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTagComment, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_TagComment);
			fieldCaptionToolTip = resources.GetString("fieldControlIsSubSummary.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsSubSummary.FieldEditToolTip");
			fieldControlIsSubSummary.ParentControl = this;
			fieldControlIsSubSummary.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSubSummary, true, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSubSummary.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSubSummary.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsSubSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsSubSummary.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSubSummary.Name, fieldControlIsSubSummary);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsSubSummary, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsSubSummary);
			fieldControlIsSubSummary.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlIsCalculated.FieldEditToolTip");
			fieldControlIsCalculated.ParentControl = this;
			// IsCalculated receives the panel's ReadOnly flag rather than true, yet
			// IsFieldReadOnly is still set to true right after.
			fieldControlIsCalculated.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsCalculated, ReadOnly, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsCalculated.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsCalculated.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlIsCalculated.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsCalculated.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsCalculated.Name, fieldControlIsCalculated);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlIsCalculated, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_IsCalculated);
			fieldControlIsCalculated.IsFieldReadOnly = true;
			fieldCaptionToolTip = resources.GetString("fieldControlWeekNumber.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlWeekNumber.FieldEditToolTip");
			fieldControlWeekNumber.ParentControl = this;
			// WeekNumber receives the panel's ReadOnly flag rather than true, yet IsFieldReadOnly
			// is still set to true right after.
			fieldControlWeekNumber.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_WeekNumber, ReadOnly, Manager, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_WeekNumber.AllowDBNull, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_WeekNumber.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlWeekNumber.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlWeekNumber.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_WeekNumber.Name, fieldControlWeekNumber);
			if(documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlWeekNumber, ((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO)Row).FIELD_WeekNumber);
			// After this line, seventeen of the twenty controls have IsFieldReadOnly = true.
			// IsSigned, DateOn and TagComment are the three left out.
			fieldControlWeekNumber.IsFieldReadOnly = true;
			// Base initialisation runs last, once all twenty fields are registered in
			// FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Detaches each control's data-changed handler, removes the control from the main panel
		/// and disposes it, then empties FieldControls.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Stays true only if the loop and the Clear both finish without throwing.
			bool result = true;
			try
			{
				// Removing a control from RALDEVIKRowPanelMain.Controls leaves FieldControls
				// unchanged, so this foreach is not disturbed. FieldControls is emptied only after
				// the loop.
				foreach(System.Collections.DictionaryEntry entry in FieldControls)
				{
					// Every entry must be a FieldControlBase. Any other value throws
					// InvalidCastException, which the catch turns into false.
					BELLERIA.GUI.Win.Fields.FieldControlBase fldCtl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					// A new delegate for the same method and target still removes the handler
					// added in ControlCollectionInit, because delegate removal compares target and
					// method. Removing a handler that was never added does nothing.
					fldCtl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
					// Control.ControlCollection.Remove does nothing when the control is not in the
					// panel, so an entry that was never placed in RALDEVIKRowPanelMain does not
					// throw here.
					RALDEVIKRowPanelMain.Controls.Remove(fldCtl);
					// Only FieldControls is emptied afterwards. The public fieldControl members
					// still reference these disposed instances.
					fldCtl.Dispose();
				}
				// Reached only when every entry was processed. With FieldControls empty,
				// ControlCollectionInit can add the same field names again without duplicate keys.
				FieldControls.Clear();
			}
			catch
			{
				// An exception ends the loop at once and skips FieldControls.Clear. Entries
				// handled before the failure are already disposed, but the collection still holds
				// all of them.
				result = false;
			}
			// True means every control was detached, removed and disposed, and FieldControls is
			// empty. False means the loop stopped at the first exception.
			return result;
		}

		/// <summary>
		/// Validation stops at the first failure. Because &amp;&amp; short-circuits, the fields
		/// after a failing one are never validated. For example, if Year fails, Quarter through
		/// WeekNumber are skipped.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// result starts true, so CreatedDT is always validated. Each later line calls
			// ValidateFieldValue only while every earlier call returned true.
			result = result && fieldControlCreatedDT.ValidateFieldValue();
			result = result && fieldControlCreatedBy.ValidateFieldValue();
			result = result && fieldControlQUAVEVIA_Ref.ValidateFieldValue();
			result = result && fieldControlPrivoNexRef.ValidateFieldValue();
			result = result && fieldControlFinishedDT.ValidateFieldValue();
			result = result && fieldControlYear.ValidateFieldValue();
			result = result && fieldControlQuarter.ValidateFieldValue();
			result = result && fieldControlMonth.ValidateFieldValue();
			result = result && fieldControlIsSummary.ValidateFieldValue();
			result = result && fieldControlIsSigned.ValidateFieldValue();
			result = result && fieldControlReportType.ValidateFieldValue();
			result = result && fieldControlDateOn.ValidateFieldValue();
			result = result && fieldControlIsDelegated.ValidateFieldValue();
			result = result && fieldControlDelegateApproverDRAROLIO.ValidateFieldValue();
			result = result && fieldControlReportTypeRef.ValidateFieldValue();
			result = result && fieldControlIsYearSummary.ValidateFieldValue();
			result = result && fieldControlTagComment.ValidateFieldValue();
			result = result && fieldControlIsSubSummary.ValidateFieldValue();
			result = result && fieldControlIsCalculated.ValidateFieldValue();
			result = result && fieldControlWeekNumber.ValidateFieldValue();
			// Runs whether validation passed or failed.
			AfterControlCollectionValidate();
			// Example: if IsSigned fails, the ten fields from ReportType to WeekNumber are never
			// validated, AfterControlCollectionValidate still runs, and false is returned.
			return result;
		}

		/// <summary>
		/// Does nothing in the designer. Otherwise, entering the panel announces this row as the
		/// active item.
		/// </summary>
		private void panelMain_Enter(System.Object sender, System.EventArgs e)
		{
			if(DesignMode)
				return;
			// Enter fires when focus moves into the panel from outside, including straight into
			// one of its field controls. Moving between fields inside the panel does not raise it
			// again, so the row is announced once each time focus enters.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#region Implementation of IControlLocalizator

		/// <summary>
		/// The panel that holds every field control; doControlCollectionClear removes the controls
		/// from it.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// Created by InitializeComponent, which the constructor calls before anything else
				// here, so this is non-null for any code that runs after construction.
				return RALDEVIKRowPanelMain;
			}
		}

		/// <summary>
		/// Base localization runs first. Interface strings are applied only when LocalizeInterface
		/// is set.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Called before the LocalizeInterface check, so base localization happens even when
			// interface strings are skipped.
			base.doLocalize(localizeParameters);
			if(localizeParameters.LocalizeInterface)
			{
				// Every field control shares this one resource manager as its
				// InterfaceResourceSet.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_FINISH));
				// SummaryTemplate is set only when a row is present. It becomes null if the
				// resources lack that key.
				if(Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// Each control is checked for null, so localization proceeds for whichever field
				// controls exist.
				if(fieldControlCreatedDT != null)
				{
					// Assigned before Localize, so the control already holds this panel's resource
					// manager when it localizes.
					fieldControlCreatedDT.InterfaceResourceSet = resources;
					fieldControlCreatedDT.Localize(localizeParameters);
				}
				if(fieldControlCreatedBy != null)
				{
					fieldControlCreatedBy.InterfaceResourceSet = resources;
					fieldControlCreatedBy.Localize(localizeParameters);
				}
				if(fieldControlQUAVEVIA_Ref != null)
				{
					fieldControlQUAVEVIA_Ref.InterfaceResourceSet = resources;
					fieldControlQUAVEVIA_Ref.Localize(localizeParameters);
				}
				if(fieldControlPrivoNexRef != null)
				{
					fieldControlPrivoNexRef.InterfaceResourceSet = resources;
					fieldControlPrivoNexRef.Localize(localizeParameters);
				}
				if(fieldControlFinishedDT != null)
				{
					fieldControlFinishedDT.InterfaceResourceSet = resources;
					fieldControlFinishedDT.Localize(localizeParameters);
				}
				if(fieldControlYear != null)
				{
					fieldControlYear.InterfaceResourceSet = resources;
					fieldControlYear.Localize(localizeParameters);
				}
				if(fieldControlQuarter != null)
				{
					fieldControlQuarter.InterfaceResourceSet = resources;
					fieldControlQuarter.Localize(localizeParameters);
				}
				if(fieldControlMonth != null)
				{
					fieldControlMonth.InterfaceResourceSet = resources;
					fieldControlMonth.Localize(localizeParameters);
				}
				if(fieldControlIsSummary != null)
				{
					fieldControlIsSummary.InterfaceResourceSet = resources;
					fieldControlIsSummary.Localize(localizeParameters);
				}
				if(fieldControlIsSigned != null)
				{
					fieldControlIsSigned.InterfaceResourceSet = resources;
					fieldControlIsSigned.Localize(localizeParameters);
				}
				if(fieldControlReportType != null)
				{
					fieldControlReportType.InterfaceResourceSet = resources;
					fieldControlReportType.Localize(localizeParameters);
				}
				if(fieldControlDateOn != null)
				{
					fieldControlDateOn.InterfaceResourceSet = resources;
					fieldControlDateOn.Localize(localizeParameters);
				}
				if(fieldControlIsDelegated != null)
				{
					fieldControlIsDelegated.InterfaceResourceSet = resources;
					fieldControlIsDelegated.Localize(localizeParameters);
				}
				if(fieldControlDelegateApproverDRAROLIO != null)
				{
					fieldControlDelegateApproverDRAROLIO.InterfaceResourceSet = resources;
					fieldControlDelegateApproverDRAROLIO.Localize(localizeParameters);
				}
				if(fieldControlReportTypeRef != null)
				{
					fieldControlReportTypeRef.InterfaceResourceSet = resources;
					fieldControlReportTypeRef.Localize(localizeParameters);
				}
				if(fieldControlIsYearSummary != null)
				{
					fieldControlIsYearSummary.InterfaceResourceSet = resources;
					fieldControlIsYearSummary.Localize(localizeParameters);
				}
				if(fieldControlTagComment != null)
				{
					fieldControlTagComment.InterfaceResourceSet = resources;
					fieldControlTagComment.Localize(localizeParameters);
				}
				if(fieldControlIsSubSummary != null)
				{
					fieldControlIsSubSummary.InterfaceResourceSet = resources;
					fieldControlIsSubSummary.Localize(localizeParameters);
				}
				if(fieldControlIsCalculated != null)
				{
					fieldControlIsCalculated.InterfaceResourceSet = resources;
					fieldControlIsCalculated.Localize(localizeParameters);
				}
				if(fieldControlWeekNumber != null)
				{
					// WeekNumber is localized last. Each block checks only its own control, so a
					// null control earlier in the list does not stop the later ones.
					fieldControlWeekNumber.InterfaceResourceSet = resources;
					fieldControlWeekNumber.Localize(localizeParameters);
				}
			}
		}

		#endregion
		#region Windows .NET Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// disposing is true when called through Dispose() and false from a finalizer. Under
			// the standard dispose pattern, components is touched only in the first case, because
			// other managed objects may already be finalized.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases. The base Control disposal also disposes child controls, which
			// takes the panel and every field control inside it along with it.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Field controls sit in two columns at x 20 and x 490, ten per column, 50 px apart and 450
		/// px wide. The lowest starts at y 470 and ends at 520, past the panel's 279 px height. The
		/// right column reaches 940 px, past its 734 px width. The panel's AutoScroll is what keeps
		/// these controls reachable.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_INFORowControl_FINISH));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlFinishedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval(this.GUIObjectManager);
			this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsSigned = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlReportType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlDateOn = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlIsDelegated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlDelegateApproverDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTagComment = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsSubSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlWeekNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQUAVEVIA_Ref);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlPrivoNexRef);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlFinishedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlYear);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlQuarter);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlMonth);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSummary);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSigned);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportType);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDateOn);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsDelegated);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDelegateApproverDRAROLIO);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportTypeRef);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsYearSummary);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTagComment);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsSubSummary);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsCalculated);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlWeekNumber);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Row = null;
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBy.TabIndex = 0;
			this.fieldControlCreatedBy.Value = null;
			this.fieldControlQUAVEVIA_Ref.AllowNull = true;
			this.fieldControlQUAVEVIA_Ref.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
			this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = false;
			this.fieldControlQUAVEVIA_Ref.Location = new System.Drawing.Point(20, 120);
			this.fieldControlQUAVEVIA_Ref.Name = "fieldControlQUAVEVIA_Ref";
			this.fieldControlQUAVEVIA_Ref.Row = null;
			this.fieldControlQUAVEVIA_Ref.Size = new System.Drawing.Size(450, 50);
			this.fieldControlQUAVEVIA_Ref.TabIndex = 0;
			this.fieldControlQUAVEVIA_Ref.Value = null;
			this.fieldControlPrivoNexRef.AllowNull = true;
			this.fieldControlPrivoNexRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgiAo0YjQsNCx0LvQvtC9KQ==");
			this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
			this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 170);
			this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
			this.fieldControlPrivoNexRef.Row = null;
			this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPrivoNexRef.TabIndex = 0;
			this.fieldControlPrivoNexRef.Value = null;
			this.fieldControlFinishedDT.AllowNull = true;
			this.fieldControlFinishedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQt9Cw0LLQtdGA0YjQtdC90LjRjw==");
			this.fieldControlFinishedDT.IsFieldReadOnly = false;
			this.fieldControlFinishedDT.Location = new System.Drawing.Point(20, 220);
			this.fieldControlFinishedDT.Name = "fieldControlFinishedDT";
			this.fieldControlFinishedDT.Row = null;
			this.fieldControlFinishedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlFinishedDT.TabIndex = 0;
			this.fieldControlFinishedDT.Value = null;
			this.fieldControlYear.AllowNull = true;
			this.fieldControlYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtC0");
			this.fieldControlYear.IsFieldReadOnly = false;
			this.fieldControlYear.Location = new System.Drawing.Point(20, 270);
			this.fieldControlYear.Name = "fieldControlYear";
			this.fieldControlYear.Row = null;
			this.fieldControlYear.Size = new System.Drawing.Size(450, 50);
			this.fieldControlYear.TabIndex = 0;
			this.fieldControlYear.Value = null;
			this.fieldControlQuarter.AllowNull = true;
			this.fieldControlQuarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQstCw0YDRgtCw0Ls=");
			this.fieldControlQuarter.IsFieldReadOnly = false;
			this.fieldControlQuarter.Location = new System.Drawing.Point(20, 320);
			this.fieldControlQuarter.Name = "fieldControlQuarter";
			this.fieldControlQuarter.Row = null;
			this.fieldControlQuarter.Size = new System.Drawing.Size(450, 50);
			this.fieldControlQuarter.TabIndex = 0;
			this.fieldControlQuarter.Value = null;
			this.fieldControlMonth.AllowNull = true;
			this.fieldControlMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGB0Y/Rhg==");
			this.fieldControlMonth.IsFieldReadOnly = false;
			this.fieldControlMonth.Location = new System.Drawing.Point(20, 370);
			this.fieldControlMonth.Name = "fieldControlMonth";
			this.fieldControlMonth.Row = null;
			this.fieldControlMonth.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMonth.TabIndex = 0;
			this.fieldControlMonth.Value = null;
			this.fieldControlIsSummary.AllowNull = true;
			this.fieldControlIsSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstC+0LTQvdGL0Lkg0L7RgtGH0ZHRgg==");
			this.fieldControlIsSummary.IsFieldReadOnly = false;
			this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 420);
			this.fieldControlIsSummary.Name = "fieldControlIsSummary";
			this.fieldControlIsSummary.Row = null;
			this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSummary.TabIndex = 0;
			this.fieldControlIsSummary.Value = null;
			this.fieldControlIsSigned.AllowNull = true;
			this.fieldControlIsSigned.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0LDQvQ==");
			this.fieldControlIsSigned.IsFieldReadOnly = false;
			this.fieldControlIsSigned.Location = new System.Drawing.Point(20, 470);
			this.fieldControlIsSigned.Name = "fieldControlIsSigned";
			this.fieldControlIsSigned.Row = null;
			this.fieldControlIsSigned.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSigned.TabIndex = 0;
			this.fieldControlIsSigned.Value = null;
			this.fieldControlReportType.AllowNull = true;
			this.fieldControlReportType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0LXRgNC40L7QtNCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			this.fieldControlReportType.IsFieldReadOnly = false;
			this.fieldControlReportType.Location = new System.Drawing.Point(490, 20);
			this.fieldControlReportType.Name = "fieldControlReportType";
			this.fieldControlReportType.Row = null;
			this.fieldControlReportType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportType.TabIndex = 0;
			this.fieldControlReportType.Value = null;
			this.fieldControlDateOn.AllowNull = true;
			this.fieldControlDateOn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			this.fieldControlDateOn.IsFieldReadOnly = false;
			this.fieldControlDateOn.Location = new System.Drawing.Point(490, 70);
			this.fieldControlDateOn.Name = "fieldControlDateOn";
			this.fieldControlDateOn.Row = null;
			this.fieldControlDateOn.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDateOn.TabIndex = 0;
			this.fieldControlDateOn.Value = null;
			this.fieldControlIsDelegated.AllowNull = true;
			this.fieldControlIsDelegated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC5INC+0YDQs9Cw0L3QuNC30LDRhtC40Lg=");
			this.fieldControlIsDelegated.IsFieldReadOnly = false;
			this.fieldControlIsDelegated.Location = new System.Drawing.Point(490, 120);
			this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
			this.fieldControlIsDelegated.Row = null;
			this.fieldControlIsDelegated.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDelegated.TabIndex = 0;
			this.fieldControlIsDelegated.Value = null;
			this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
			this.fieldControlDelegateApproverDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQsNGPINC+0YDQs9Cw0L3QuNC30LDRhtC40Y8=");
			this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
			this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(490, 170);
			this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
			this.fieldControlDelegateApproverDRAROLIO.Row = null;
			this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDelegateApproverDRAROLIO.TabIndex = 0;
			this.fieldControlDelegateApproverDRAROLIO.Value = null;
			this.fieldControlReportTypeRef.AllowNull = true;
			this.fieldControlReportTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
			this.fieldControlReportTypeRef.IsFieldReadOnly = false;
			this.fieldControlReportTypeRef.Location = new System.Drawing.Point(490, 220);
			this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
			this.fieldControlReportTypeRef.Row = null;
			this.fieldControlReportTypeRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportTypeRef.TabIndex = 0;
			this.fieldControlReportTypeRef.Value = null;
			this.fieldControlIsYearSummary.AllowNull = true;
			this.fieldControlIsYearSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
			this.fieldControlIsYearSummary.IsFieldReadOnly = false;
			this.fieldControlIsYearSummary.Location = new System.Drawing.Point(490, 270);
			this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
			this.fieldControlIsYearSummary.Row = null;
			this.fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsYearSummary.TabIndex = 0;
			this.fieldControlIsYearSummary.Value = null;
			this.fieldControlTagComment.AllowNull = true;
			this.fieldControlTagComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			this.fieldControlTagComment.IsFieldReadOnly = false;
			this.fieldControlTagComment.Location = new System.Drawing.Point(490, 320);
			this.fieldControlTagComment.Name = "fieldControlTagComment";
			this.fieldControlTagComment.Row = null;
			this.fieldControlTagComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTagComment.TabIndex = 0;
			this.fieldControlTagComment.Value = null;
			this.fieldControlIsSubSummary.AllowNull = true;
			this.fieldControlIsSubSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdCx0L7RgNC90YvQvCDRgSDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90YvRhQ==");
			this.fieldControlIsSubSummary.IsFieldReadOnly = false;
			this.fieldControlIsSubSummary.Location = new System.Drawing.Point(490, 370);
			this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
			this.fieldControlIsSubSummary.Row = null;
			this.fieldControlIsSubSummary.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsSubSummary.TabIndex = 0;
			this.fieldControlIsSubSummary.Value = null;
			this.fieldControlIsCalculated.AllowNull = true;
			this.fieldControlIsCalculated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
			this.fieldControlIsCalculated.IsFieldReadOnly = false;
			this.fieldControlIsCalculated.Location = new System.Drawing.Point(490, 420);
			this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
			this.fieldControlIsCalculated.Row = null;
			this.fieldControlIsCalculated.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsCalculated.TabIndex = 0;
			this.fieldControlIsCalculated.Value = null;
			this.fieldControlWeekNumber.AllowNull = true;
			this.fieldControlWeekNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QtdC00LXQu9GPIOKElg==");
			this.fieldControlWeekNumber.IsFieldReadOnly = false;
			this.fieldControlWeekNumber.Location = new System.Drawing.Point(490, 470);
			this.fieldControlWeekNumber.Name = "fieldControlWeekNumber";
			this.fieldControlWeekNumber.Row = null;
			this.fieldControlWeekNumber.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWeekNumber.TabIndex = 0;
			this.fieldControlWeekNumber.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_INFORowControl_FINISH";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
