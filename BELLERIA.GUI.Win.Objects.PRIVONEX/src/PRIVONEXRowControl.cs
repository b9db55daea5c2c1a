/*
 * Provides the editing control for a single PRIVONEX row, where each field of the row has its own
 * field control. The constructor builds the designer components and localizes them only when a
 * manager is supplied. Init must run before anything reads the properties file names, because both
 * getters read the layout helper that Init creates. When values are pushed,
 * ControlCollectionSetValues copies each FIELD_ value into its control, together with the
 * control's document mode and struct name, and then hands the row to the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX;

	#region PRIVONEXRowControl

	/// <summary>
	/// Summary description for PRIVONEX_RowControl.
	/// </summary>
	public partial class PRIVONEXRowControl
		: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

		/// <summary>
		/// One control per PRIVONEX field, public so layout and calling code can reach them
		/// directly. Each is filled in ControlCollectionSetValues.
		/// </summary>
		public FieldControlString fieldControlName;
		public FieldControlMemo fieldControlNote;
		public FieldControlEnum fieldControlIsActive;
		public FieldControlString fieldControlObjectTypeName;
		/// <summary>
		/// FieldControlRow is used for the two reference fields, STDAccOwner and ReportTypeRef, so
		/// these controls take a row-typed value instead of a scalar.
		/// </summary>
		public FieldControlRow fieldControlSTDAccOwner;
		public FieldControlEnum fieldControlTheIntervalStyle;
		public FieldControlEnum fieldControlDayOfWeek;
		public FieldControlEnum fieldControlAutoCreate;
		public FieldControlRow fieldControlReportTypeRef;
		public FieldControlEnum fieldControlIsYearSummary;
		public FieldControlEnum fieldControlIsAllowSubReports;
		public FieldControlEnum fieldControlIsForceSubReports;
		/// <summary>
		/// The Excel controls come in page, column and row triples: a plain triple, then Year,
		/// Qarter/Quarter, Month and Date groups. The spellings ExcelPageQarter, ExcelColQarter and
		/// ExcelRowQuarter are kept exactly as the FIELD_ properties they mirror, so search for
		/// both spellings when renaming.
		/// </summary>
		public FieldControlInt fieldControlExcelPage;
		public FieldControlInt fieldControlExcelCol;
		public FieldControlInt fieldControlExcelRow;
		public FieldControlFile fieldControlExcelFile;
		public FieldControlInt fieldControlExcelPageYear;
		public FieldControlInt fieldControlExcelColYear;
		public FieldControlInt fieldControlExcelRowYear;
		public FieldControlInt fieldControlExcelPageQarter;
		public FieldControlInt fieldControlExcelColQarter;
		public FieldControlInt fieldControlExcelRowQuarter;
		public FieldControlInt fieldControlExcelPageMonth;
		public FieldControlInt fieldControlExcelColMonth;
		public FieldControlInt fieldControlExcelRowMonth;
		public FieldControlInt fieldControlExcelPageDate;
		public FieldControlInt fieldControlExcelColDate;
		public FieldControlInt fieldControlExcelRowDate;
		public FieldControlEnum fieldControlIsCalculated;
		public FieldControlDateTime fieldControlDateProceedFrom;
		public FieldControlDateTime fieldControlLastParsed;
		public FieldControlString fieldControlControlCode;
		public FieldControlDateTime fieldControlActiveFrom;
		public FieldControlDateTime fieldControlActiveTo;
		/// <summary>
		/// The previous and next stat report links use FieldControlDocument. They are filled last
		/// in ControlCollectionSetValues, in the same order they are declared here.
		/// </summary>
		public FieldControlDocument fieldControlPreviouseStatReport;
		public FieldControlDocument fieldControlNextStatReport;

		#region Конструкторы
		/// <summary>
		/// Windows Forms designer only
		/// </summary>
		public PRIVONEXRowControl() : this(null)
		{
		}

		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix. It is protected, so derived
		/// controls can read whatever prefix a caller has set.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Order matters here: base(manager) runs first, then InitializeComponent creates the child
		/// controls, and only after that can Localize reach them. Passing null, as the
		/// parameterless designer constructor does, still builds the components but leaves them
		/// unlocalized.
		/// </summary>
		public PRIVONEXRowControl(IGUIObjectManager manager) : base(manager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The manager null check is what skips localization on the designer path. A null
			// manager from the parameterless constructor fails here even when DesignMode reads
			// false during construction.
			if (!DesignMode && manager != null)
			{
				// The culture is taken once, from Application.CurrentCulture at construction. If
				// the culture changes later, this control is not relocalized here.
				Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region IRowControl

		/// <summary>
		/// Builds layoutHelper_ for the "PRIVONEX" row-control layout before calling the base Init.
		/// Language and layouts path come from the edited row when there is one, otherwise from the
		/// parent collection's document.
		/// </summary>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means no existing row is supplied, so parentRowCollection must then
			// be non-null with a Document and Manager. Otherwise the Language or SessionInfo
			// access throws NullReferenceException. When rowToEdit is given, parentRowCollection
			// is not touched here.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
				  "PRIVONEX", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
				  "PRIVONEX", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned before this call, so any read of propertiesFileName or
			// propertiesFullFileName during or after base.Init finds it set. Moving this call
			// above the if would let such reads hit a null helper.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Stores the prefix as given, with no check, so null or empty is accepted. It only changes
		/// prop_extra_prefix and does not rebuild layoutHelper_.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
				 // Delegates to the layout helper. Reading this before Init has run throws
				 // NullReferenceException, because layoutHelper_ is still unassigned.
				 return layoutHelper_.GetSettingsFileName();
			}
		}
		
		protected override string propertiesFullFileName
		{
			get
			{
				// Returns the helper's FileName directly. Like propertiesFileName, it depends on
				// Init having created layoutHelper_ first.
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Precondition: Row must be a PRIVONEX. Each line uses an "as" cast, so any other row type
		/// gives null and the first FIELD_ access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Every one of the 36 controls gets the same three steps: its value from the matching
			// FIELD_ property, then the control's DocumentTypeMode and DocumentStructName. For
			// example, fieldControlName receives Row's FIELD_Name, then this control's own
			// DocumentTypeMode and DocumentStructName. A field added to PRIVONEX needs a new
			// control field and a new three-line block here.
			fieldControlName.FieldValue = (Row as PRIVONEX).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			fieldControlNote.FieldValue = (Row as PRIVONEX).FIELD_Note;
			fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlNote.DocumentStructName = DocumentStructName;
			fieldControlIsActive.FieldValue = (Row as PRIVONEX).FIELD_IsActive;
			fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsActive.DocumentStructName = DocumentStructName;
			fieldControlObjectTypeName.FieldValue = (Row as PRIVONEX).FIELD_ObjectTypeName;
			fieldControlObjectTypeName.DocumentTypeMode = DocumentTypeMode;
			fieldControlObjectTypeName.DocumentStructName = DocumentStructName;
			fieldControlSTDAccOwner.FieldValue = (Row as PRIVONEX).FIELD_STDAccOwner;
			fieldControlSTDAccOwner.DocumentTypeMode = DocumentTypeMode;
			fieldControlSTDAccOwner.DocumentStructName = DocumentStructName;
			fieldControlTheIntervalStyle.FieldValue = (Row as PRIVONEX).FIELD_TheIntervalStyle;
			fieldControlTheIntervalStyle.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheIntervalStyle.DocumentStructName = DocumentStructName;
			fieldControlDayOfWeek.FieldValue = (Row as PRIVONEX).FIELD_DayOfWeek;
			fieldControlDayOfWeek.DocumentTypeMode = DocumentTypeMode;
			fieldControlDayOfWeek.DocumentStructName = DocumentStructName;
			fieldControlAutoCreate.FieldValue = (Row as PRIVONEX).FIELD_AutoCreate;
			fieldControlAutoCreate.DocumentTypeMode = DocumentTypeMode;
			fieldControlAutoCreate.DocumentStructName = DocumentStructName;
			fieldControlReportTypeRef.FieldValue = (Row as PRIVONEX).FIELD_ReportTypeRef;
			fieldControlReportTypeRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportTypeRef.DocumentStructName = DocumentStructName;
			fieldControlIsYearSummary.FieldValue = (Row as PRIVONEX).FIELD_IsYearSummary;
			fieldControlIsYearSummary.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsYearSummary.DocumentStructName = DocumentStructName;
			fieldControlIsAllowSubReports.FieldValue = (Row as PRIVONEX).FIELD_IsAllowSubReports;
			fieldControlIsAllowSubReports.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsAllowSubReports.DocumentStructName = DocumentStructName;
			fieldControlIsForceSubReports.FieldValue = (Row as PRIVONEX).FIELD_IsForceSubReports;
			fieldControlIsForceSubReports.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsForceSubReports.DocumentStructName = DocumentStructName;
			fieldControlExcelPage.FieldValue = (Row as PRIVONEX).FIELD_ExcelPage;
			fieldControlExcelPage.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelPage.DocumentStructName = DocumentStructName;
			fieldControlExcelCol.FieldValue = (Row as PRIVONEX).FIELD_ExcelCol;
			fieldControlExcelCol.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelCol.DocumentStructName = DocumentStructName;
			fieldControlExcelRow.FieldValue = (Row as PRIVONEX).FIELD_ExcelRow;
			fieldControlExcelRow.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelRow.DocumentStructName = DocumentStructName;
			// The Excel file value goes into a FieldControlFile, the only file-typed control here.
			// The neighbouring Excel page, column and row values use FieldControlInt.
			fieldControlExcelFile.FieldValue = (Row as PRIVONEX).FIELD_ExcelFile;
			fieldControlExcelFile.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelFile.DocumentStructName = DocumentStructName;
			fieldControlExcelPageYear.FieldValue = (Row as PRIVONEX).FIELD_ExcelPageYear;
			fieldControlExcelPageYear.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelPageYear.DocumentStructName = DocumentStructName;
			fieldControlExcelColYear.FieldValue = (Row as PRIVONEX).FIELD_ExcelColYear;
			fieldControlExcelColYear.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelColYear.DocumentStructName = DocumentStructName;
			fieldControlExcelRowYear.FieldValue = (Row as PRIVONEX).FIELD_ExcelRowYear;
			fieldControlExcelRowYear.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelRowYear.DocumentStructName = DocumentStructName;
			fieldControlExcelPageQarter.FieldValue = (Row as PRIVONEX).FIELD_ExcelPageQarter;
			fieldControlExcelPageQarter.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelPageQarter.DocumentStructName = DocumentStructName;
			fieldControlExcelColQarter.FieldValue = (Row as PRIVONEX).FIELD_ExcelColQarter;
			fieldControlExcelColQarter.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelColQarter.DocumentStructName = DocumentStructName;
			fieldControlExcelRowQuarter.FieldValue = (Row as PRIVONEX).FIELD_ExcelRowQuarter;
			fieldControlExcelRowQuarter.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelRowQuarter.DocumentStructName = DocumentStructName;
			fieldControlExcelPageMonth.FieldValue = (Row as PRIVONEX).FIELD_ExcelPageMonth;
			fieldControlExcelPageMonth.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelPageMonth.DocumentStructName = DocumentStructName;
			fieldControlExcelColMonth.FieldValue = (Row as PRIVONEX).FIELD_ExcelColMonth;
			fieldControlExcelColMonth.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelColMonth.DocumentStructName = DocumentStructName;
			fieldControlExcelRowMonth.FieldValue = (Row as PRIVONEX).FIELD_ExcelRowMonth;
			fieldControlExcelRowMonth.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelRowMonth.DocumentStructName = DocumentStructName;
			fieldControlExcelPageDate.FieldValue = (Row as PRIVONEX).FIELD_ExcelPageDate;
			fieldControlExcelPageDate.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelPageDate.DocumentStructName = DocumentStructName;
			fieldControlExcelColDate.FieldValue = (Row as PRIVONEX).FIELD_ExcelColDate;
			fieldControlExcelColDate.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelColDate.DocumentStructName = DocumentStructName;
			fieldControlExcelRowDate.FieldValue = (Row as PRIVONEX).FIELD_ExcelRowDate;
			fieldControlExcelRowDate.DocumentTypeMode = DocumentTypeMode;
			fieldControlExcelRowDate.DocumentStructName = DocumentStructName;
			fieldControlIsCalculated.FieldValue = (Row as PRIVONEX).FIELD_IsCalculated;
			fieldControlIsCalculated.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsCalculated.DocumentStructName = DocumentStructName;
			// The four date fields DateProceedFrom, LastParsed, ActiveFrom and ActiveTo all use
			// FieldControlDateTime. ControlCode, between them, is a plain string control.
			fieldControlDateProceedFrom.FieldValue = (Row as PRIVONEX).FIELD_DateProceedFrom;
			fieldControlDateProceedFrom.DocumentTypeMode = DocumentTypeMode;
			fieldControlDateProceedFrom.DocumentStructName = DocumentStructName;
			fieldControlLastParsed.FieldValue = (Row as PRIVONEX).FIELD_LastParsed;
			fieldControlLastParsed.DocumentTypeMode = DocumentTypeMode;
			fieldControlLastParsed.DocumentStructName = DocumentStructName;
			fieldControlControlCode.FieldValue = (Row as PRIVONEX).FIELD_ControlCode;
			fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlControlCode.DocumentStructName = DocumentStructName;
			fieldControlActiveFrom.FieldValue = (Row as PRIVONEX).FIELD_ActiveFrom;
			fieldControlActiveFrom.DocumentTypeMode = DocumentTypeMode;
			fieldControlActiveFrom.DocumentStructName = DocumentStructName;
			fieldControlActiveTo.FieldValue = (Row as PRIVONEX).FIELD_ActiveTo;
			fieldControlActiveTo.DocumentTypeMode = DocumentTypeMode;
			fieldControlActiveTo.DocumentStructName = DocumentStructName;
			fieldControlPreviouseStatReport.FieldValue = (Row as PRIVONEX).FIELD_PreviouseStatReport;
			fieldControlPreviouseStatReport.DocumentTypeMode = DocumentTypeMode;
			fieldControlPreviouseStatReport.DocumentStructName = DocumentStructName;
			fieldControlNextStatReport.FieldValue = (Row as PRIVONEX).FIELD_NextStatReport;
			fieldControlNextStatReport.DocumentTypeMode = DocumentTypeMode;
			fieldControlNextStatReport.DocumentStructName = DocumentStructName;
			// The base method runs only after all 36 controls hold the row's values, so any
			// base-class handling of Row sees the controls already filled.
			base.ControlCollectionSetValues(Row);
		}

		#endregion
	}

	#endregion
}
