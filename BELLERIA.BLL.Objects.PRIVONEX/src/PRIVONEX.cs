/*
 * Defines a document row type with about forty typed fields, plus a collection that creates and
 * looks up those rows. Every row constructor runs initRow, which builds each field object,
 * registers it under its F_N_ key and sets defaults while onload is raised, so the defaults are
 * not treated as edits. The typed properties and _Summary texts read and write through those field
 * objects. loadFieldsBack re-reads the same keys whenever the field collection is replaced.
 * PRIVONEXCollection.NewRow is the event-raising way to add a row. It checks the template,
 * virtual, document and read-only state first, and raises cancelable events only when the document
 * is not loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Main row of the report template (form) document: its name, owner, reporting period, Excel
	/// placement, prepared JSON and validity dates.
	/// </summary>
	public class PRIVONEX : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Each F_N_ constant is the key used both by fieldAdd in initRow and by the lookup in
		/// loadFieldsBack. Renaming one on only one side leaves that typed reference pointing at
		/// the wrong field or failing its cast.
		/// </summary>
		public const string F_N_Name = "Name";
		private FieldString Name_ = null;
		public FieldString FIELD_Name { get { return Name_; } }
		/// <summary>
		/// Every _Summary property turns a null ViewValue into an empty string, so callers never
		/// get null. Summary relies on this when it trims the Name text.
		/// </summary>
		public string Name_Summary { get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); } }
		/// <summary>
		/// The cut matches the MaxLength of 255 set in initRow. For example, a 300-character value
		/// is stored as its first 255 characters, and null passes through unchanged.
		/// </summary>
		public string Name
		{
			// The getter returns whatever the field holds, including values loaded from storage
			// that never went through the setter.
			get { return Name_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { Name_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		/// <summary>
		/// Note is a memo field with no MaxLength set in initRow, so its setter passes text through
		/// without cutting it.
		/// </summary>
		public const string F_N_Note = "Note";
		private FieldMemo Note_ = null;
		public FieldMemo FIELD_Note { get { return Note_; } }
		public string Note_Summary { get { return Note_.ViewValue == null ? string.Empty : Note_.ViewValue.ToString(); } }
		/// <summary>
		/// Assignments here go straight to the field. Whether an assignment counts as an edit
		/// depends on the row's onload flag at that moment.
		/// </summary>
		public string Note { get { return Note_.Value; } set { Note_.Value = value; } }

		/// <summary>
		/// IsActive is stored as an int inside a FieldEnum. It is created with -1 and then given 0
		/// by AssignValue in initRow.
		/// </summary>
		public const string F_N_IsActive = "IsActive";
		private FieldEnum IsActive_ = null;
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
		public string IsActive_Summary { get { return IsActive_.ViewValue == null ? string.Empty : IsActive_.ViewValue.ToString(); } }
		/// <summary>
		/// The enum is cast to and from the field's int value. The cast does not check the number,
		/// so a stored value outside enumBoolean still comes back as that raw number.
		/// </summary>
		public enumBoolean IsActive { get { return (enumBoolean)IsActive_.Value; } set { IsActive_.Value = (int)value; } }

		/// <summary>
		/// ObjectTypeName allows DB null, unlike Name, but it uses the same 255-character cut in
		/// its setter.
		/// </summary>
		public const string F_N_ObjectTypeName = "ObjectTypeName";
		private FieldString ObjectTypeName_ = null;
		public FieldString FIELD_ObjectTypeName { get { return ObjectTypeName_; } }
		public string ObjectTypeName_Summary { get { return ObjectTypeName_.ViewValue == null ? string.Empty : ObjectTypeName_.ViewValue.ToString(); } }
		public string ObjectTypeName
		{
			get { return ObjectTypeName_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { ObjectTypeName_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		/// <summary>
		/// STDAccOwner is a row reference. initRow creates it with Guid.Empty, so a new row starts
		/// with no owner until one is assigned or loaded.
		/// </summary>
		public const string F_N_STDAccOwner = "STDAccOwner";
		private FieldRow STDAccOwner_ = null;
		public FieldRow FIELD_STDAccOwner { get { return STDAccOwner_; } }
		public string STDAccOwner_Summary { get { return STDAccOwner_.ViewValue == null ? string.Empty : STDAccOwner_.ViewValue.ToString(); } }
		/// <summary>
		/// The reference is read and written as an IRow through FieldRow.Value. The field itself
		/// keeps the Guid it was created with, plus the lookup names given in initRow.
		/// </summary>
		public IRow STDAccOwner { get { return STDAccOwner_.Value; } set { STDAccOwner_.Value = value; } }

		/// <summary>
		/// TheIntervalStyle may not be null. initRow gives it a starting value right after
		/// registering it.
		/// </summary>
		public const string F_N_TheIntervalStyle = "TheIntervalStyle";
		private FieldEnum TheIntervalStyle_ = null;
		public FieldEnum FIELD_TheIntervalStyle { get { return TheIntervalStyle_; } }
		public string TheIntervalStyle_Summary { get { return TheIntervalStyle_.ViewValue == null ? string.Empty : TheIntervalStyle_.ViewValue.ToString(); } }
		/// <summary>
		/// The property casts the stored int to enumRaldeVikInterval. If the field still holds -1,
		/// that number is what the cast returns.
		/// </summary>
		public enumRaldeVikInterval TheIntervalStyle { get { return (enumRaldeVikInterval)TheIntervalStyle_.Value; } set { TheIntervalStyle_.Value = (int)value; } }

		/// <summary>
		/// DayOfWeek is a FieldEnum, but its property is a plain int with no enum cast.
		/// </summary>
		public const string F_N_DayOfWeek = "DayOfWeek";
		private FieldEnum DayOfWeek_ = null;
		public FieldEnum FIELD_DayOfWeek { get { return DayOfWeek_; } }
		public string DayOfWeek_Summary { get { return DayOfWeek_.ViewValue == null ? string.Empty : DayOfWeek_.ViewValue.ToString(); } }
		/// <summary>
		/// initRow creates this field with -1 and, unlike the boolean enums, makes no AssignValue
		/// call for it. A fresh row keeps the constructor value until it is set or loaded.
		/// </summary>
		public int DayOfWeek { get { return DayOfWeek_.Value; } set { DayOfWeek_.Value = value; } }

		/// <summary>
		/// AutoCreate follows the same pattern as IsActive: it may not be null, is created with -1,
		/// and is then assigned 0.
		/// </summary>
		public const string F_N_AutoCreate = "AutoCreate";
		private FieldEnum AutoCreate_ = null;
		public FieldEnum FIELD_AutoCreate { get { return AutoCreate_; } }
		public string AutoCreate_Summary { get { return AutoCreate_.ViewValue == null ? string.Empty : AutoCreate_.ViewValue.ToString(); } }
		public enumBoolean AutoCreate { get { return (enumBoolean)AutoCreate_.Value; } set { AutoCreate_.Value = (int)value; } }

		/// <summary>
		/// ReportTypeRef is a second row reference. It starts at Guid.Empty and is set up with its
		/// own lookup names in initRow.
		/// </summary>
		public const string F_N_ReportTypeRef = "ReportTypeRef";
		private FieldRow ReportTypeRef_ = null;
		public FieldRow FIELD_ReportTypeRef { get { return ReportTypeRef_; } }
		public string ReportTypeRef_Summary { get { return ReportTypeRef_.ViewValue == null ? string.Empty : ReportTypeRef_.ViewValue.ToString(); } }
		public IRow ReportTypeRef { get { return ReportTypeRef_.Value; } set { ReportTypeRef_.Value = value; } }

		/// <summary>
		/// IsYearSummary, IsAllowSubReports and IsForceSubReports all start at 0 through
		/// AssignValue. Nothing in this type links their values to one another.
		/// </summary>
		public const string F_N_IsYearSummary = "IsYearSummary";
		private FieldEnum IsYearSummary_ = null;
		public FieldEnum FIELD_IsYearSummary { get { return IsYearSummary_; } }
		public string IsYearSummary_Summary { get { return IsYearSummary_.ViewValue == null ? string.Empty : IsYearSummary_.ViewValue.ToString(); } }
		public enumBoolean IsYearSummary { get { return (enumBoolean)IsYearSummary_.Value; } set { IsYearSummary_.Value = (int)value; } }

		public const string F_N_IsAllowSubReports = "IsAllowSubReports";
		private FieldEnum IsAllowSubReports_ = null;
		public FieldEnum FIELD_IsAllowSubReports { get { return IsAllowSubReports_; } }
		public string IsAllowSubReports_Summary { get { return IsAllowSubReports_.ViewValue == null ? string.Empty : IsAllowSubReports_.ViewValue.ToString(); } }
		public enumBoolean IsAllowSubReports { get { return (enumBoolean)IsAllowSubReports_.Value; } set { IsAllowSubReports_.Value = (int)value; } }

		/// <summary>
		/// IsForceSubReports is stored on its own. No code here checks it against
		/// IsAllowSubReports.
		/// </summary>
		public const string F_N_IsForceSubReports = "IsForceSubReports";
		private FieldEnum IsForceSubReports_ = null;
		public FieldEnum FIELD_IsForceSubReports { get { return IsForceSubReports_; } }
		public string IsForceSubReports_Summary { get { return IsForceSubReports_.ViewValue == null ? string.Empty : IsForceSubReports_.ViewValue.ToString(); } }
		public enumBoolean IsForceSubReports { get { return (enumBoolean)IsForceSubReports_.Value; } set { IsForceSubReports_.Value = (int)value; } }

		/// <summary>
		/// ExcelPage, ExcelCol and ExcelRow are the first of five page/column/row triples. The
		/// others carry the Year, Qarter/Quarter, Month and Date suffixes. Every triple starts at 0
		/// and allows DB null.
		/// </summary>
		public const string F_N_ExcelPage = "ExcelPage";
		private FieldInt ExcelPage_ = null;
		public FieldInt FIELD_ExcelPage { get { return ExcelPage_; } }
		public string ExcelPage_Summary { get { return ExcelPage_.ViewValue == null ? string.Empty : ExcelPage_.ViewValue.ToString(); } }
		public int ExcelPage { get { return ExcelPage_.Value; } set { ExcelPage_.Value = value; } }

		public const string F_N_ExcelCol = "ExcelCol";
		private FieldInt ExcelCol_ = null;
		public FieldInt FIELD_ExcelCol { get { return ExcelCol_; } }
		public string ExcelCol_Summary { get { return ExcelCol_.ViewValue == null ? string.Empty : ExcelCol_.ViewValue.ToString(); } }
		public int ExcelCol { get { return ExcelCol_.Value; } set { ExcelCol_.Value = value; } }

		public const string F_N_ExcelRow = "ExcelRow";
		private FieldInt ExcelRow_ = null;
		public FieldInt FIELD_ExcelRow { get { return ExcelRow_; } }
		public string ExcelRow_Summary { get { return ExcelRow_.ViewValue == null ? string.Empty : ExcelRow_.ViewValue.ToString(); } }
		public int ExcelRow { get { return ExcelRow_.Value; } set { ExcelRow_.Value = value; } }

		/// <summary>
		/// ExcelFile is a FieldFile exposed as a plain object. initRow builds it from an array
		/// holding the row's TypeName, two empty strings and the row itself.
		/// </summary>
		public const string F_N_ExcelFile = "ExcelFile";
		private FieldFile ExcelFile_ = null;
		public FieldFile FIELD_ExcelFile { get { return ExcelFile_; } }
		public string ExcelFile_Summary { get { return ExcelFile_.ViewValue == null ? string.Empty : ExcelFile_.ViewValue.ToString(); } }
		/// <summary>
		/// Values go to FieldFile.Value as they are, with no type check in this property.
		/// </summary>
		public object ExcelFile { get { return ExcelFile_.Value; } set { ExcelFile_.Value = value; } }

		/// <summary>
		/// The PreparedJSONReport and PreparedJSONStruct memos and the PreparedDT timestamp are
		/// separate fields. Nothing here keeps them in step with each other.
		/// </summary>
		public const string F_N_PreparedJSONReport = "PreparedJSONReport";
		private FieldMemo PreparedJSONReport_ = null;
		public FieldMemo FIELD_PreparedJSONReport { get { return PreparedJSONReport_; } }
		public string PreparedJSONReport_Summary { get { return PreparedJSONReport_.ViewValue == null ? string.Empty : PreparedJSONReport_.ViewValue.ToString(); } }
		public string PreparedJSONReport { get { return PreparedJSONReport_.Value; } set { PreparedJSONReport_.Value = value; } }

		public const string F_N_PreparedDT = "PreparedDT";
		private FieldDateTime PreparedDT_ = null;
		public FieldDateTime FIELD_PreparedDT { get { return PreparedDT_; } }
		public string PreparedDT_Summary { get { return PreparedDT_.ViewValue == null ? string.Empty : PreparedDT_.ViewValue.ToString(); } }
		/// <summary>
		/// PreparedDT starts at DateTime.MinValue. Code reading it cannot tell an empty stamp apart
		/// from a real one except by that value.
		/// </summary>
		public DateTime PreparedDT { get { return PreparedDT_.Value; } set { PreparedDT_.Value = value; } }

		public const string F_N_PreparedJSONStruct = "PreparedJSONStruct";
		private FieldMemo PreparedJSONStruct_ = null;
		public FieldMemo FIELD_PreparedJSONStruct { get { return PreparedJSONStruct_; } }
		public string PreparedJSONStruct_Summary { get { return PreparedJSONStruct_.ViewValue == null ? string.Empty : PreparedJSONStruct_.ViewValue.ToString(); } }
		public string PreparedJSONStruct { get { return PreparedJSONStruct_.Value; } set { PreparedJSONStruct_.Value = value; } }

		/// <summary>
		/// The Year triple works like the base Excel triple, and each of its fields starts at 0.
		/// </summary>
		public const string F_N_ExcelPageYear = "ExcelPageYear";
		private FieldInt ExcelPageYear_ = null;
		public FieldInt FIELD_ExcelPageYear { get { return ExcelPageYear_; } }
		public string ExcelPageYear_Summary { get { return ExcelPageYear_.ViewValue == null ? string.Empty : ExcelPageYear_.ViewValue.ToString(); } }
		public int ExcelPageYear { get { return ExcelPageYear_.Value; } set { ExcelPageYear_.Value = value; } }

		public const string F_N_ExcelColYear = "ExcelColYear";
		private FieldInt ExcelColYear_ = null;
		public FieldInt FIELD_ExcelColYear { get { return ExcelColYear_; } }
		public string ExcelColYear_Summary { get { return ExcelColYear_.ViewValue == null ? string.Empty : ExcelColYear_.ViewValue.ToString(); } }
		public int ExcelColYear { get { return ExcelColYear_.Value; } set { ExcelColYear_.Value = value; } }

		public const string F_N_ExcelRowYear = "ExcelRowYear";
		private FieldInt ExcelRowYear_ = null;
		public FieldInt FIELD_ExcelRowYear { get { return ExcelRowYear_; } }
		public string ExcelRowYear_Summary { get { return ExcelRowYear_.ViewValue == null ? string.Empty : ExcelRowYear_.ViewValue.ToString(); } }
		public int ExcelRowYear { get { return ExcelRowYear_.Value; } set { ExcelRowYear_.Value = value; } }

		/// <summary>
		/// The constant strings must keep their exact spelling, Qarter for page and column but
		/// Quarter for row. initRow and loadFieldsBack both look the fields up by these strings.
		/// </summary>
		public const string F_N_ExcelPageQarter = "ExcelPageQarter";
		private FieldInt ExcelPageQarter_ = null;
		public FieldInt FIELD_ExcelPageQarter { get { return ExcelPageQarter_; } }
		public string ExcelPageQarter_Summary { get { return ExcelPageQarter_.ViewValue == null ? string.Empty : ExcelPageQarter_.ViewValue.ToString(); } }
		public int ExcelPageQarter { get { return ExcelPageQarter_.Value; } set { ExcelPageQarter_.Value = value; } }

		public const string F_N_ExcelColQarter = "ExcelColQarter";
		private FieldInt ExcelColQarter_ = null;
		public FieldInt FIELD_ExcelColQarter { get { return ExcelColQarter_; } }
		public string ExcelColQarter_Summary { get { return ExcelColQarter_.ViewValue == null ? string.Empty : ExcelColQarter_.ViewValue.ToString(); } }
		public int ExcelColQarter { get { return ExcelColQarter_.Value; } set { ExcelColQarter_.Value = value; } }

		public const string F_N_ExcelRowQuarter = "ExcelRowQuarter";
		private FieldInt ExcelRowQuarter_ = null;
		public FieldInt FIELD_ExcelRowQuarter { get { return ExcelRowQuarter_; } }
		public string ExcelRowQuarter_Summary { get { return ExcelRowQuarter_.ViewValue == null ? string.Empty : ExcelRowQuarter_.ViewValue.ToString(); } }
		public int ExcelRowQuarter { get { return ExcelRowQuarter_.Value; } set { ExcelRowQuarter_.Value = value; } }

		/// <summary>
		/// The Month triple is registered and restored in the same order as the other triples.
		/// </summary>
		public const string F_N_ExcelPageMonth = "ExcelPageMonth";
		private FieldInt ExcelPageMonth_ = null;
		public FieldInt FIELD_ExcelPageMonth { get { return ExcelPageMonth_; } }
		public string ExcelPageMonth_Summary { get { return ExcelPageMonth_.ViewValue == null ? string.Empty : ExcelPageMonth_.ViewValue.ToString(); } }
		public int ExcelPageMonth { get { return ExcelPageMonth_.Value; } set { ExcelPageMonth_.Value = value; } }

		public const string F_N_ExcelColMonth = "ExcelColMonth";
		private FieldInt ExcelColMonth_ = null;
		public FieldInt FIELD_ExcelColMonth { get { return ExcelColMonth_; } }
		public string ExcelColMonth_Summary { get { return ExcelColMonth_.ViewValue == null ? string.Empty : ExcelColMonth_.ViewValue.ToString(); } }
		public int ExcelColMonth { get { return ExcelColMonth_.Value; } set { ExcelColMonth_.Value = value; } }

		public const string F_N_ExcelRowMonth = "ExcelRowMonth";
		private FieldInt ExcelRowMonth_ = null;
		public FieldInt FIELD_ExcelRowMonth { get { return ExcelRowMonth_; } }
		public string ExcelRowMonth_Summary { get { return ExcelRowMonth_.ViewValue == null ? string.Empty : ExcelRowMonth_.ViewValue.ToString(); } }
		public int ExcelRowMonth { get { return ExcelRowMonth_.Value; } set { ExcelRowMonth_.Value = value; } }

		/// <summary>
		/// The Date triple is the last set of Excel coordinates, and each of its fields also starts
		/// at 0.
		/// </summary>
		public const string F_N_ExcelPageDate = "ExcelPageDate";
		private FieldInt ExcelPageDate_ = null;
		public FieldInt FIELD_ExcelPageDate { get { return ExcelPageDate_; } }
		public string ExcelPageDate_Summary { get { return ExcelPageDate_.ViewValue == null ? string.Empty : ExcelPageDate_.ViewValue.ToString(); } }
		public int ExcelPageDate { get { return ExcelPageDate_.Value; } set { ExcelPageDate_.Value = value; } }

		public const string F_N_ExcelColDate = "ExcelColDate";
		private FieldInt ExcelColDate_ = null;
		public FieldInt FIELD_ExcelColDate { get { return ExcelColDate_; } }
		public string ExcelColDate_Summary { get { return ExcelColDate_.ViewValue == null ? string.Empty : ExcelColDate_.ViewValue.ToString(); } }
		public int ExcelColDate { get { return ExcelColDate_.Value; } set { ExcelColDate_.Value = value; } }

		public const string F_N_ExcelRowDate = "ExcelRowDate";
		private FieldInt ExcelRowDate_ = null;
		public FieldInt FIELD_ExcelRowDate { get { return ExcelRowDate_; } }
		public string ExcelRowDate_Summary { get { return ExcelRowDate_.ViewValue == null ? string.Empty : ExcelRowDate_.ViewValue.ToString(); } }
		public int ExcelRowDate { get { return ExcelRowDate_.Value; } set { ExcelRowDate_.Value = value; } }

		/// <summary>
		/// IsCalculated is another boolean enum that may not be null and starts at 0 after
		/// registration.
		/// </summary>
		public const string F_N_IsCalculated = "IsCalculated";
		private FieldEnum IsCalculated_ = null;
		public FieldEnum FIELD_IsCalculated { get { return IsCalculated_; } }
		public string IsCalculated_Summary { get { return IsCalculated_.ViewValue == null ? string.Empty : IsCalculated_.ViewValue.ToString(); } }
		public enumBoolean IsCalculated { get { return (enumBoolean)IsCalculated_.Value; } set { IsCalculated_.Value = (int)value; } }

		/// <summary>
		/// DateProceedFrom and LastParsed are FieldDateTime fields. Both start at DateTime.MinValue
		/// and allow DB null.
		/// </summary>
		public const string F_N_DateProceedFrom = "DateProceedFrom";
		private FieldDateTime DateProceedFrom_ = null;
		public FieldDateTime FIELD_DateProceedFrom { get { return DateProceedFrom_; } }
		public string DateProceedFrom_Summary { get { return DateProceedFrom_.ViewValue == null ? string.Empty : DateProceedFrom_.ViewValue.ToString(); } }
		public DateTime DateProceedFrom { get { return DateProceedFrom_.Value; } set { DateProceedFrom_.Value = value; } }

		public const string F_N_LastParsed = "LastParsed";
		private FieldDateTime LastParsed_ = null;
		public FieldDateTime FIELD_LastParsed { get { return LastParsed_; } }
		public string LastParsed_Summary { get { return LastParsed_.ViewValue == null ? string.Empty : LastParsed_.ViewValue.ToString(); } }
		public DateTime LastParsed { get { return LastParsed_.Value; } set { LastParsed_.Value = value; } }

		/// <summary>
		/// ControlCode gets the same 255-character cut in its setter as Name and ObjectTypeName.
		/// </summary>
		public const string F_N_ControlCode = "ControlCode";
		private FieldString ControlCode_ = null;
		public FieldString FIELD_ControlCode { get { return ControlCode_; } }
		public string ControlCode_Summary { get { return ControlCode_.ViewValue == null ? string.Empty : ControlCode_.ViewValue.ToString(); } }
		public string ControlCode
		{
			get { return ControlCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { ControlCode_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		/// <summary>
		/// JSystemSettings is a memo field with no length limit and an empty-string initial value.
		/// </summary>
		public const string F_N_JSystemSettings = "JSystemSettings";
		private FieldMemo JSystemSettings_ = null;
		public FieldMemo FIELD_JSystemSettings { get { return JSystemSettings_; } }
		public string JSystemSettings_Summary { get { return JSystemSettings_.ViewValue == null ? string.Empty : JSystemSettings_.ViewValue.ToString(); } }
		public string JSystemSettings { get { return JSystemSettings_.Value; } set { JSystemSettings_.Value = value; } }

		/// <summary>
		/// ActiveFrom and ActiveTo are FieldDate fields, not FieldDateTime. Both start at
		/// DateTime.MinValue, and no code here checks that ActiveFrom comes before ActiveTo.
		/// </summary>
		public const string F_N_ActiveFrom = "ActiveFrom";
		private FieldDate ActiveFrom_ = null;
		public FieldDate FIELD_ActiveFrom { get { return ActiveFrom_; } }
		public string ActiveFrom_Summary { get { return ActiveFrom_.ViewValue == null ? string.Empty : ActiveFrom_.ViewValue.ToString(); } }
		public DateTime ActiveFrom { get { return ActiveFrom_.Value; } set { ActiveFrom_.Value = value; } }

		public const string F_N_ActiveTo = "ActiveTo";
		private FieldDate ActiveTo_ = null;
		public FieldDate FIELD_ActiveTo { get { return ActiveTo_; } }
		public string ActiveTo_Summary { get { return ActiveTo_.ViewValue == null ? string.Empty : ActiveTo_.ViewValue.ToString(); } }
		public DateTime ActiveTo { get { return ActiveTo_.Value; } set { ActiveTo_.Value = value; } }

		/// <summary>
		/// PreviouseStatReport and NextStatReport are GalbeTec fields created with the type name
		/// PRIVONEX and Guid.Empty. They link this row to other documents of the same type.
		/// </summary>
		public const string F_N_PreviouseStatReport = "PreviouseStatReport";
		private GalbeTec PreviouseStatReport_ = null;
		public GalbeTec FIELD_PreviouseStatReport { get { return PreviouseStatReport_; } }
		public string PreviouseStatReport_Summary { get { return PreviouseStatReport_.ViewValue == null ? string.Empty : PreviouseStatReport_.ViewValue.ToString(); } }
		/// <summary>
		/// The value is exposed as an IDocument through the GalbeTec field. Assigning null or
		/// another document goes straight to that field.
		/// </summary>
		public IDocument PreviouseStatReport { get { return PreviouseStatReport_.Value; } set { PreviouseStatReport_.Value = value; } }

		public const string F_N_NextStatReport = "NextStatReport";
		private GalbeTec NextStatReport_ = null;
		public GalbeTec FIELD_NextStatReport { get { return NextStatReport_; } }
		public string NextStatReport_Summary { get { return NextStatReport_.ViewValue == null ? string.Empty : NextStatReport_.ViewValue.ToString(); } }
		public IDocument NextStatReport { get { return NextStatReport_.Value; } set { NextStatReport_.Value = value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public PRIVONEX(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// typeName_ and documentTypeName_ must be set before initRow runs. initRow uses
			// TypeName when it builds the ExcelFile field.
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			isNew = true;
			initRow(parent, parentRow);
			// The ID assignment is wrapped in onload so that setting the new identity counts as
			// loaded state. The ID field itself comes from the base row, not from initRow.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// This constructor leaves isNew untouched and assigns no ID, so identity has to come from
		/// a later load.
		/// </summary>
		public PRIVONEX(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// This constructor also passes a parent tree row to the base, and initRow later copies
		/// that row's ID into ParentTreeRowID.
		/// </summary>
		public PRIVONEX(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// These constructors pass the document and template flag to the base. initRow then checks
		/// isTemplate_ to decide whether to fetch rowtemplate.
		/// </summary>
		public PRIVONEX(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Copy uses this manager-aware constructor with template set to false.
		/// </summary>
		public PRIVONEX(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PRIVONEX";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// The caption is decoded from a Base64 string, and the collection's getTypeNameCaption
			// decodes the same string.
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			// rowtemplate is fetched only for non-template rows that have a document. In every
			// other case it stays null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			// With an empty summary_template_, Summary skips CalculatedSummary and goes straight
			// to the Name text.
			summary_template_ = "";

			// Each field follows the same order: construct, set properties, set ParentRow, then
			// fieldAdd. Defaults given by AssignValue come after fieldAdd, so the field is already
			// registered when it receives its value.
			Name_ = new FieldString(F_N_Name, string.Empty);
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.Caption = "Name";
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			Note_ = new FieldMemo(F_N_Note, string.Empty);
			Note_.CodeName = "Memo";
			Note_.AllowDBNull = true;
			Note_.Caption = "Note";
			Note_.ParentRow = this;
			fieldAdd(F_N_Note, Note_);

			IsActive_ = new FieldEnum(F_N_IsActive, -1);
			// The enum lookup table is attached only when Manager is non-null. Without a manager
			// the field still exists but has no DataTable.
			if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = "IsActive";
			IsActive_.ParentRow = this;
			fieldAdd(F_N_IsActive, IsActive_);
			IsActive_.AssignValue(0);

			ObjectTypeName_ = new FieldString(F_N_ObjectTypeName, string.Empty);
			ObjectTypeName_.MaxLength = 255;
			ObjectTypeName_.CodeName = "String";
			ObjectTypeName_.AllowDBNull = true;
			ObjectTypeName_.Caption = "ObjectTypeName";
			ObjectTypeName_.ParentRow = this;
			fieldAdd(F_N_ObjectTypeName, ObjectTypeName_);

			// The two names after Manager tell the reference which kind of row it points to.
			// Guid.Empty leaves the reference unset.
			STDAccOwner_ = new FieldRow(F_N_STDAccOwner, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			STDAccOwner_.CodeName = "RowReference";
			STDAccOwner_.AllowDBNull = true;
			STDAccOwner_.Caption = "STDAccOwner";
			STDAccOwner_.ParentRow = this;
			fieldAdd(F_N_STDAccOwner, STDAccOwner_);

			TheIntervalStyle_ = new FieldEnum(F_N_TheIntervalStyle, -1);
			if (Manager != null) TheIntervalStyle_.DataTable = Manager.EnumeratorToDataTable("RaldeVikInterval", false);
			TheIntervalStyle_.CodeName = "RaldeVikInterval";
			TheIntervalStyle_.AllowDBNull = false;
			TheIntervalStyle_.Caption = "TheIntervalStyle";
			TheIntervalStyle_.ParentRow = this;
			fieldAdd(F_N_TheIntervalStyle, TheIntervalStyle_);
			// A new template reports monthly (enumRaldeVikInterval.Month).
			TheIntervalStyle_.AssignValue(3);

			DayOfWeek_ = new FieldEnum(F_N_DayOfWeek, -1);
			if (Manager != null) DayOfWeek_.DataTable = Manager.EnumeratorToDataTable("DayInWeek", true);
			DayOfWeek_.CodeName = "DayInWeek";
			DayOfWeek_.AllowDBNull = true;
			DayOfWeek_.Caption = "DayOfWeek";
			DayOfWeek_.ParentRow = this;
			fieldAdd(F_N_DayOfWeek, DayOfWeek_);

			AutoCreate_ = new FieldEnum(F_N_AutoCreate, -1);
			if (Manager != null) AutoCreate_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			AutoCreate_.CodeName = "Boolean";
			AutoCreate_.AllowDBNull = false;
			AutoCreate_.Caption = "AutoCreate";
			AutoCreate_.ParentRow = this;
			fieldAdd(F_N_AutoCreate, AutoCreate_);
			AutoCreate_.AssignValue(0);

			ReportTypeRef_ = new FieldRow(F_N_ReportTypeRef, Guid.Empty, Manager, "SELTARA", "SELTARA", this);
			ReportTypeRef_.CodeName = "RowReference";
			ReportTypeRef_.AllowDBNull = true;
			ReportTypeRef_.Caption = "ReportTypeRef";
			ReportTypeRef_.ParentRow = this;
			fieldAdd(F_N_ReportTypeRef, ReportTypeRef_);

			IsYearSummary_ = new FieldEnum(F_N_IsYearSummary, -1);
			if (Manager != null) IsYearSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsYearSummary_.CodeName = "Boolean";
			IsYearSummary_.AllowDBNull = false;
			IsYearSummary_.Caption = "IsYearSummary";
			IsYearSummary_.ParentRow = this;
			fieldAdd(F_N_IsYearSummary, IsYearSummary_);
			IsYearSummary_.AssignValue(0);

			IsAllowSubReports_ = new FieldEnum(F_N_IsAllowSubReports, -1);
			if (Manager != null) IsAllowSubReports_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsAllowSubReports_.CodeName = "Boolean";
			IsAllowSubReports_.AllowDBNull = false;
			IsAllowSubReports_.Caption = "IsAllowSubReports";
			IsAllowSubReports_.ParentRow = this;
			fieldAdd(F_N_IsAllowSubReports, IsAllowSubReports_);
			IsAllowSubReports_.AssignValue(0);

			IsForceSubReports_ = new FieldEnum(F_N_IsForceSubReports, -1);
			if (Manager != null) IsForceSubReports_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsForceSubReports_.CodeName = "Boolean";
			IsForceSubReports_.AllowDBNull = false;
			IsForceSubReports_.Caption = "IsForceSubReports";
			IsForceSubReports_.ParentRow = this;
			fieldAdd(F_N_IsForceSubReports, IsForceSubReports_);
			IsForceSubReports_.AssignValue(0);

			ExcelPage_ = new FieldInt(F_N_ExcelPage, 0);
			ExcelPage_.CodeName = "Int";
			ExcelPage_.AllowDBNull = true;
			ExcelPage_.Caption = "ExcelPage";
			ExcelPage_.ParentRow = this;
			fieldAdd(F_N_ExcelPage, ExcelPage_);

			ExcelCol_ = new FieldInt(F_N_ExcelCol, 0);
			ExcelCol_.CodeName = "Int";
			ExcelCol_.AllowDBNull = true;
			ExcelCol_.Caption = "ExcelCol";
			ExcelCol_.ParentRow = this;
			fieldAdd(F_N_ExcelCol, ExcelCol_);

			ExcelRow_ = new FieldInt(F_N_ExcelRow, 0);
			ExcelRow_.CodeName = "Int";
			ExcelRow_.AllowDBNull = true;
			ExcelRow_.Caption = "ExcelRow";
			ExcelRow_.ParentRow = this;
			fieldAdd(F_N_ExcelRow, ExcelRow_);

			// The array passes TypeName, which the constructor set before calling initRow,
			// together with the row itself as the file's owner.
			ExcelFile_ = new FieldFile(F_N_ExcelFile, new object[] { TypeName, string.Empty, string.Empty, this });
			ExcelFile_.CodeName = "File";
			ExcelFile_.AllowDBNull = true;
			ExcelFile_.Caption = "ExcelFile";
			ExcelFile_.ParentRow = this;
			fieldAdd(F_N_ExcelFile, ExcelFile_);

			PreparedJSONReport_ = new FieldMemo(F_N_PreparedJSONReport, string.Empty);
			PreparedJSONReport_.CodeName = "Memo";
			PreparedJSONReport_.AllowDBNull = true;
			PreparedJSONReport_.Caption = "PreparedJSONReport";
			PreparedJSONReport_.ParentRow = this;
			fieldAdd(F_N_PreparedJSONReport, PreparedJSONReport_);

			PreparedDT_ = new FieldDateTime(F_N_PreparedDT, DateTime.MinValue);
			PreparedDT_.CodeName = "DateTime";
			PreparedDT_.AllowDBNull = true;
			PreparedDT_.Caption = "PreparedDT";
			PreparedDT_.ParentRow = this;
			fieldAdd(F_N_PreparedDT, PreparedDT_);

			PreparedJSONStruct_ = new FieldMemo(F_N_PreparedJSONStruct, string.Empty);
			PreparedJSONStruct_.CodeName = "Memo";
			PreparedJSONStruct_.AllowDBNull = true;
			PreparedJSONStruct_.Caption = "PreparedJSONStruct";
			PreparedJSONStruct_.ParentRow = this;
			fieldAdd(F_N_PreparedJSONStruct, PreparedJSONStruct_);

			ExcelPageYear_ = new FieldInt(F_N_ExcelPageYear, 0);
			ExcelPageYear_.CodeName = "Int";
			ExcelPageYear_.AllowDBNull = true;
			ExcelPageYear_.Caption = "ExcelPageYear";
			ExcelPageYear_.ParentRow = this;
			fieldAdd(F_N_ExcelPageYear, ExcelPageYear_);

			ExcelColYear_ = new FieldInt(F_N_ExcelColYear, 0);
			ExcelColYear_.CodeName = "Int";
			ExcelColYear_.AllowDBNull = true;
			ExcelColYear_.Caption = "ExcelColYear";
			ExcelColYear_.ParentRow = this;
			fieldAdd(F_N_ExcelColYear, ExcelColYear_);

			ExcelRowYear_ = new FieldInt(F_N_ExcelRowYear, 0);
			ExcelRowYear_.CodeName = "Int";
			ExcelRowYear_.AllowDBNull = true;
			ExcelRowYear_.Caption = "ExcelRowYear";
			ExcelRowYear_.ParentRow = this;
			fieldAdd(F_N_ExcelRowYear, ExcelRowYear_);

			ExcelPageQarter_ = new FieldInt(F_N_ExcelPageQarter, 0);
			ExcelPageQarter_.CodeName = "Int";
			ExcelPageQarter_.AllowDBNull = true;
			ExcelPageQarter_.Caption = "ExcelPageQarter";
			ExcelPageQarter_.ParentRow = this;
			fieldAdd(F_N_ExcelPageQarter, ExcelPageQarter_);

			ExcelColQarter_ = new FieldInt(F_N_ExcelColQarter, 0);
			ExcelColQarter_.CodeName = "Int";
			ExcelColQarter_.AllowDBNull = true;
			ExcelColQarter_.Caption = "ExcelColQarter";
			ExcelColQarter_.ParentRow = this;
			fieldAdd(F_N_ExcelColQarter, ExcelColQarter_);

			ExcelRowQuarter_ = new FieldInt(F_N_ExcelRowQuarter, 0);
			ExcelRowQuarter_.CodeName = "Int";
			ExcelRowQuarter_.AllowDBNull = true;
			ExcelRowQuarter_.Caption = "ExcelRowQuarter";
			ExcelRowQuarter_.ParentRow = this;
			fieldAdd(F_N_ExcelRowQuarter, ExcelRowQuarter_);

			ExcelPageMonth_ = new FieldInt(F_N_ExcelPageMonth, 0);
			ExcelPageMonth_.CodeName = "Int";
			ExcelPageMonth_.AllowDBNull = true;
			ExcelPageMonth_.Caption = "ExcelPageMonth";
			ExcelPageMonth_.ParentRow = this;
			fieldAdd(F_N_ExcelPageMonth, ExcelPageMonth_);

			ExcelColMonth_ = new FieldInt(F_N_ExcelColMonth, 0);
			ExcelColMonth_.CodeName = "Int";
			ExcelColMonth_.AllowDBNull = true;
			ExcelColMonth_.Caption = "ExcelColMonth";
			ExcelColMonth_.ParentRow = this;
			fieldAdd(F_N_ExcelColMonth, ExcelColMonth_);

			ExcelRowMonth_ = new FieldInt(F_N_ExcelRowMonth, 0);
			ExcelRowMonth_.CodeName = "Int";
			ExcelRowMonth_.AllowDBNull = true;
			ExcelRowMonth_.Caption = "ExcelRowMonth";
			ExcelRowMonth_.ParentRow = this;
			fieldAdd(F_N_ExcelRowMonth, ExcelRowMonth_);

			ExcelPageDate_ = new FieldInt(F_N_ExcelPageDate, 0);
			ExcelPageDate_.CodeName = "Int";
			ExcelPageDate_.AllowDBNull = true;
			ExcelPageDate_.Caption = "ExcelPageDate";
			ExcelPageDate_.ParentRow = this;
			fieldAdd(F_N_ExcelPageDate, ExcelPageDate_);

			ExcelColDate_ = new FieldInt(F_N_ExcelColDate, 0);
			ExcelColDate_.CodeName = "Int";
			ExcelColDate_.AllowDBNull = true;
			ExcelColDate_.Caption = "ExcelColDate";
			ExcelColDate_.ParentRow = this;
			fieldAdd(F_N_ExcelColDate, ExcelColDate_);

			ExcelRowDate_ = new FieldInt(F_N_ExcelRowDate, 0);
			ExcelRowDate_.CodeName = "Int";
			ExcelRowDate_.AllowDBNull = true;
			ExcelRowDate_.Caption = "ExcelRowDate";
			ExcelRowDate_.ParentRow = this;
			fieldAdd(F_N_ExcelRowDate, ExcelRowDate_);

			IsCalculated_ = new FieldEnum(F_N_IsCalculated, -1);
			if (Manager != null) IsCalculated_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsCalculated_.CodeName = "Boolean";
			IsCalculated_.AllowDBNull = false;
			IsCalculated_.Caption = "IsCalculated";
			IsCalculated_.ParentRow = this;
			fieldAdd(F_N_IsCalculated, IsCalculated_);
			IsCalculated_.AssignValue(0);

			DateProceedFrom_ = new FieldDateTime(F_N_DateProceedFrom, DateTime.MinValue);
			DateProceedFrom_.CodeName = "DateTime";
			DateProceedFrom_.AllowDBNull = true;
			DateProceedFrom_.Caption = "DateProceedFrom";
			DateProceedFrom_.ParentRow = this;
			fieldAdd(F_N_DateProceedFrom, DateProceedFrom_);

			LastParsed_ = new FieldDateTime(F_N_LastParsed, DateTime.MinValue);
			LastParsed_.CodeName = "DateTime";
			LastParsed_.AllowDBNull = true;
			LastParsed_.Caption = "LastParsed";
			LastParsed_.ParentRow = this;
			fieldAdd(F_N_LastParsed, LastParsed_);

			ControlCode_ = new FieldString(F_N_ControlCode, string.Empty);
			ControlCode_.MaxLength = 255;
			ControlCode_.CodeName = "String";
			ControlCode_.AllowDBNull = true;
			ControlCode_.Caption = "ControlCode";
			ControlCode_.ParentRow = this;
			fieldAdd(F_N_ControlCode, ControlCode_);

			JSystemSettings_ = new FieldMemo(F_N_JSystemSettings, string.Empty);
			JSystemSettings_.CodeName = "Memo";
			JSystemSettings_.AllowDBNull = true;
			JSystemSettings_.Caption = "JSystemSettings";
			JSystemSettings_.ParentRow = this;
			fieldAdd(F_N_JSystemSettings, JSystemSettings_);

			ActiveFrom_ = new FieldDate(F_N_ActiveFrom, DateTime.MinValue);
			ActiveFrom_.CodeName = "Date";
			ActiveFrom_.AllowDBNull = true;
			ActiveFrom_.Caption = "ActiveFrom";
			ActiveFrom_.ParentRow = this;
			fieldAdd(F_N_ActiveFrom, ActiveFrom_);

			ActiveTo_ = new FieldDate(F_N_ActiveTo, DateTime.MinValue);
			ActiveTo_.CodeName = "Date";
			ActiveTo_.AllowDBNull = true;
			ActiveTo_.Caption = "ActiveTo";
			ActiveTo_.ParentRow = this;
			fieldAdd(F_N_ActiveTo, ActiveTo_);

			// Both document references are built with this row and the type name PRIVONEX,
			// starting from Guid.Empty.
			PreviouseStatReport_ = new GalbeTec(F_N_PreviouseStatReport, "PRIVONEX", this, Guid.Empty);
			PreviouseStatReport_.CodeName = "DocumentReference";
			PreviouseStatReport_.AllowDBNull = true;
			PreviouseStatReport_.Caption = "PreviouseStatReport";
			PreviouseStatReport_.ParentRow = this;
			fieldAdd(F_N_PreviouseStatReport, PreviouseStatReport_);

			NextStatReport_ = new GalbeTec(F_N_NextStatReport, "PRIVONEX", this, Guid.Empty);
			NextStatReport_.CodeName = "DocumentReference";
			NextStatReport_.AllowDBNull = true;
			NextStatReport_.Caption = "NextStatReport";
			NextStatReport_.ParentRow = this;
			fieldAdd(F_N_NextStatReport, NextStatReport_);

			// ParentTreeRowID exists only when the base row defines it. A row with no parent tree
			// row gets Guid.Empty instead of a null ID.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription happens while onload is still true, so any handler that runs during
			// subscription sees the row as loading.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			// Lowering onload here ends the loading window. Field changes made after this point
			// are ordinary edits.
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty Name, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row always summarises as its TypeName and never reads its fields.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				// A non-empty template wins. For example, if CalculatedSummary returns a non-blank
				// text, that text is returned and Name is ignored.
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// An empty Name field gives an empty string. Otherwise the ViewValue text is
				// trimmed, so "  Report " becomes "Report".
				result = ((FIELD_Name.IsEmpty ? string.Empty : Name_Summary)).Trim();
				// If Name is blank after trimming, the base Summary is used, so a row with no
				// template and no Name still shows the base text.
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built directly with template set to false and the same manager,
			// document, parents and TypeName. Because it skips NewRow, no new-row events are
			// raised and it is not added to the collection here.
			IRow result = new PRIVONEX(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PRIVONEX)result).isCopy_ = true;
			// isCopy_ is set before CopyTo, so anything CopyTo does already sees the row marked as
			// a copy.
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Every cast must match the field type that initRow registered under the same key, or
			// it throws InvalidCastException.
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Note_ = (FieldMemo)fieldcollection[F_N_Note];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			ObjectTypeName_ = (FieldString)fieldcollection[F_N_ObjectTypeName];
			STDAccOwner_ = (FieldRow)fieldcollection[F_N_STDAccOwner];
			TheIntervalStyle_ = (FieldEnum)fieldcollection[F_N_TheIntervalStyle];
			DayOfWeek_ = (FieldEnum)fieldcollection[F_N_DayOfWeek];
			AutoCreate_ = (FieldEnum)fieldcollection[F_N_AutoCreate];
			ReportTypeRef_ = (FieldRow)fieldcollection[F_N_ReportTypeRef];
			IsYearSummary_ = (FieldEnum)fieldcollection[F_N_IsYearSummary];
			IsAllowSubReports_ = (FieldEnum)fieldcollection[F_N_IsAllowSubReports];
			IsForceSubReports_ = (FieldEnum)fieldcollection[F_N_IsForceSubReports];
			ExcelPage_ = (FieldInt)fieldcollection[F_N_ExcelPage];
			ExcelCol_ = (FieldInt)fieldcollection[F_N_ExcelCol];
			ExcelRow_ = (FieldInt)fieldcollection[F_N_ExcelRow];
			ExcelFile_ = (FieldFile)fieldcollection[F_N_ExcelFile];
			PreparedJSONReport_ = (FieldMemo)fieldcollection[F_N_PreparedJSONReport];
			PreparedDT_ = (FieldDateTime)fieldcollection[F_N_PreparedDT];
			PreparedJSONStruct_ = (FieldMemo)fieldcollection[F_N_PreparedJSONStruct];
			ExcelPageYear_ = (FieldInt)fieldcollection[F_N_ExcelPageYear];
			ExcelColYear_ = (FieldInt)fieldcollection[F_N_ExcelColYear];
			ExcelRowYear_ = (FieldInt)fieldcollection[F_N_ExcelRowYear];
			ExcelPageQarter_ = (FieldInt)fieldcollection[F_N_ExcelPageQarter];
			ExcelColQarter_ = (FieldInt)fieldcollection[F_N_ExcelColQarter];
			ExcelRowQuarter_ = (FieldInt)fieldcollection[F_N_ExcelRowQuarter];
			ExcelPageMonth_ = (FieldInt)fieldcollection[F_N_ExcelPageMonth];
			ExcelColMonth_ = (FieldInt)fieldcollection[F_N_ExcelColMonth];
			ExcelRowMonth_ = (FieldInt)fieldcollection[F_N_ExcelRowMonth];
			ExcelPageDate_ = (FieldInt)fieldcollection[F_N_ExcelPageDate];
			ExcelColDate_ = (FieldInt)fieldcollection[F_N_ExcelColDate];
			ExcelRowDate_ = (FieldInt)fieldcollection[F_N_ExcelRowDate];
			IsCalculated_ = (FieldEnum)fieldcollection[F_N_IsCalculated];
			DateProceedFrom_ = (FieldDateTime)fieldcollection[F_N_DateProceedFrom];
			LastParsed_ = (FieldDateTime)fieldcollection[F_N_LastParsed];
			ControlCode_ = (FieldString)fieldcollection[F_N_ControlCode];
			JSystemSettings_ = (FieldMemo)fieldcollection[F_N_JSystemSettings];
			ActiveFrom_ = (FieldDate)fieldcollection[F_N_ActiveFrom];
			ActiveTo_ = (FieldDate)fieldcollection[F_N_ActiveTo];
			PreviouseStatReport_ = (GalbeTec)fieldcollection[F_N_PreviouseStatReport];
			NextStatReport_ = (GalbeTec)fieldcollection[F_N_NextStatReport];
			// The base method runs last, after all typed references point at the new collection's
			// fields.
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of PRIVONEX rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class PRIVONEXCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// The flag stops initRowCollection from subscribing the collection to its document a
		/// second time.
		/// </summary>
		private bool registered = false;

		public PRIVONEXCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public PRIVONEXCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEXCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public PRIVONEXCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEXCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public PRIVONEXCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public PRIVONEXCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public PRIVONEXCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			// If the method is called again, it returns before subscribing, so the document holds
			// one subscription per collection.
			if (registered) return;
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			// The flag is set even when the document does not implement IObjectSubscriber, so a
			// later call does not retry.
			registered = true;
		}

		/// <summary>
		/// The collection always reports version 1.
		/// </summary>
		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// This Base64 string is the same one initRow decodes for the row caption.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRhNC+0YDQvNGLINC+0YLRh9GR0YLQvdC+0YHRgtC4");
		}

		/// <summary>
		/// The explicit interface members forward to the typed NewRow overloads, so callers through
		/// IRowCollection get the same checks and events.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public PRIVONEX NewRow()
		{
			// A template collection never creates rows. Other collections get a fresh Guid and go
			// through the checked overload.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public PRIVONEX NewRow(Guid rowID)
		{
			// The checks run in order: template, virtual, no document, then read-only. Any one
			// that fails returns null with no event raised.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Read-only blocks new rows only outside loading, so a read-only document can still be
			// filled while it loads.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			// During loading, both the cancelable before-event and the new-row notifications are
			// skipped.
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The IDnew constructor marks the row as new and sets its ID before any handler sees
			// it.
			PRIVONEX row = new PRIVONEX(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// If a handler cancels, its Reason is reported as a warning, the half-built row is
				// disposed, and the caller gets null without anything being added.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// IsNew is set again before Add, so the row is already flagged when the collection
			// takes it in.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// The collection's event fires before the row's own event, and both fire only
				// after the row is in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each read builds a new template row with the three-argument constructor. The row is not
		/// added to the collection.
		/// </summary>
		public override IRow getTemplateRow { get { return new PRIVONEX(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Template collections return null from every indexer. Other collections cast the base
		/// lookup to PRIVONEX, and a null lookup stays null.
		/// </summary>
		public new PRIVONEX this[Guid id] { get { return isTemplate_ ? null : (PRIVONEX)base[id]; } }
		public new PRIVONEX this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX)base[id, unfiltered]; } }
		public new PRIVONEX this[int index] { get { return isTemplate_ ? null : (PRIVONEX)base[index]; } }
		public new PRIVONEX this[int index, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX)base[index, unfiltered]; } }
		public new PRIVONEX this[string key] { get { return isTemplate_ ? null : (PRIVONEX)base[key]; } }

		/// <summary>
		/// The collection reports that it allows neither multiple rows nor child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return false; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// This is an in-memory queryable over the cast Rows, not a database query. Cast throws if
		/// any row is not a PRIVONEX.
		/// </summary>
		public IQueryable<PRIVONEX> RowsQueryable { get { return Rows.Cast<PRIVONEX>().AsQueryable(); } }
	}
}
