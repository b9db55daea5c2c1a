/*
 * Defines the PRIVONEX_REF row type. Its rows hold two GalbeTec references to PRIVONEX documents,
 * a date range, an applied-at time, a copy date and a set of flags stored as Boolean-enumeration
 * fields. The constructors set the type names and call initRow. initRow creates each field with
 * its default, binds the enumeration fields to the manager's Boolean table when a manager exists,
 * and registers everything while onload is true so the defaults count as loaded state. Summary,
 * Copy and loadFieldsBack all work on these same fields. Adding or renaming a field therefore
 * means changing its declaration, initRow and loadFieldsBack together.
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
	/// A report template this template depends on, with the flags that say what depends on it
	/// and whether its changes were applied.
	/// </summary>
	public class PRIVONEX_REF : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Field names double as the keys in the field collection that loadFieldsBack reads back.
		/// </summary>
		public const string F_N_StatReportRef = "StatReportRef";
		/// <summary>
		/// Stays null until initRow creates it, and is replaced by loadFieldsBack.
		/// </summary>
		private GalbeTec StatReportRef_ = null;
		public GalbeTec FIELD_StatReportRef { get { return StatReportRef_; } }
		/// <summary>
		/// An empty string replaces a missing view value.
		/// </summary>
		public string StatReportRef_Summary { get { return StatReportRef_.ViewValue == null ? string.Empty : StatReportRef_.ViewValue.ToString(); } }
		/// <summary>
		/// Reads and writes the referenced PRIVONEX document through the GalbeTec field's Value.
		/// </summary>
		public IDocument StatReportRef { get { return StatReportRef_.Value; } set { StatReportRef_.Value = value; } }

		public const string F_N_IsHavePrev = "IsHavePrev";
		/// <summary>
		/// Starts null until initRow builds it as a FieldEnum.
		/// </summary>
		private FieldEnum IsHavePrev_ = null;
		public FieldEnum FIELD_IsHavePrev { get { return IsHavePrev_; } }
		public string IsHavePrev_Summary { get { return IsHavePrev_.ViewValue == null ? string.Empty : IsHavePrev_.ViewValue.ToString(); } }
		/// <summary>
		/// The field stores an int. The property casts it to and from enumBoolean, and a C# enum
		/// cast does not check the value, so any stored int, including the constructor's -1, comes
		/// back as an enumBoolean.
		/// </summary>
		public enumBoolean IsHavePrev { get { return (enumBoolean)IsHavePrev_.Value; } set { IsHavePrev_.Value = (int)value; } }

		/// <summary>
		/// ActiveFrom and ActiveTo are date-only fields and are nullable in storage.
		/// </summary>
		public const string F_N_ActiveFrom = "ActiveFrom";
		private FieldDate ActiveFrom_ = null;
		public FieldDate FIELD_ActiveFrom { get { return ActiveFrom_; } }
		public string ActiveFrom_Summary { get { return ActiveFrom_.ViewValue == null ? string.Empty : ActiveFrom_.ViewValue.ToString(); } }
		/// <summary>
		/// Reads and writes the date through the field's Value, which starts at DateTime.MinValue.
		/// </summary>
		public DateTime ActiveFrom { get { return ActiveFrom_.Value; } set { ActiveFrom_.Value = value; } }

		public const string F_N_ActiveTo = "ActiveTo";
		private FieldDate ActiveTo_ = null;
		public FieldDate FIELD_ActiveTo { get { return ActiveTo_; } }
		public string ActiveTo_Summary { get { return ActiveTo_.ViewValue == null ? string.Empty : ActiveTo_.ViewValue.ToString(); } }
		public DateTime ActiveTo { get { return ActiveTo_.Value; } set { ActiveTo_.Value = value; } }

		public const string F_N_IsChangesApplied = "IsChangesApplied";
		private FieldEnum IsChangesApplied_ = null;
		public FieldEnum FIELD_IsChangesApplied { get { return IsChangesApplied_; } }
		public string IsChangesApplied_Summary { get { return IsChangesApplied_.ViewValue == null ? string.Empty : IsChangesApplied_.ViewValue.ToString(); } }
		/// <summary>
		/// Stored as an int and cast to enumBoolean in both directions, like the other flags.
		/// </summary>
		public enumBoolean IsChangesApplied { get { return (enumBoolean)IsChangesApplied_.Value; } set { IsChangesApplied_.Value = (int)value; } }

		public const string F_N_ApplaiedAt = "ApplaiedAt";
		/// <summary>
		/// ApplaiedAt is the only full date-time field in this row. The other dates are FieldDate.
		/// </summary>
		private FieldDateTime ApplaiedAt_ = null;
		public FieldDateTime FIELD_ApplaiedAt { get { return ApplaiedAt_; } }
		public string ApplaiedAt_Summary { get { return ApplaiedAt_.ViewValue == null ? string.Empty : ApplaiedAt_.ViewValue.ToString(); } }
		/// <summary>
		/// Starts at DateTime.MinValue, since initRow assigns it no other default.
		/// </summary>
		public DateTime ApplaiedAt { get { return ApplaiedAt_.Value; } set { ApplaiedAt_.Value = value; } }

		public const string F_N_IsHaveToChange = "IsHaveToChange";
		private FieldEnum IsHaveToChange_ = null;
		public FieldEnum FIELD_IsHaveToChange { get { return IsHaveToChange_; } }
		public string IsHaveToChange_Summary { get { return IsHaveToChange_.ViewValue == null ? string.Empty : IsHaveToChange_.ViewValue.ToString(); } }
		/// <summary>
		/// Same int-to-enumBoolean cast as the other flags.
		/// </summary>
		public enumBoolean IsHaveToChange { get { return (enumBoolean)IsHaveToChange_.Value; } set { IsHaveToChange_.Value = (int)value; } }

		public const string F_N_IsFormulaDepends = "IsFormulaDepends";
		private FieldEnum IsFormulaDepends_ = null;
		public FieldEnum FIELD_IsFormulaDepends { get { return IsFormulaDepends_; } }
		public string IsFormulaDepends_Summary { get { return IsFormulaDepends_.ViewValue == null ? string.Empty : IsFormulaDepends_.ViewValue.ToString(); } }
		/// <summary>
		/// The three Depends flags share one pattern: FieldEnum, Boolean table and default 0.
		/// </summary>
		public enumBoolean IsFormulaDepends { get { return (enumBoolean)IsFormulaDepends_.Value; } set { IsFormulaDepends_.Value = (int)value; } }

		public const string F_N_IsControleDepends = "IsControleDepends";
		private FieldEnum IsControleDepends_ = null;
		public FieldEnum FIELD_IsControleDepends { get { return IsControleDepends_; } }
		public string IsControleDepends_Summary { get { return IsControleDepends_.ViewValue == null ? string.Empty : IsControleDepends_.ViewValue.ToString(); } }
		public enumBoolean IsControleDepends { get { return (enumBoolean)IsControleDepends_.Value; } set { IsControleDepends_.Value = (int)value; } }

		public const string F_N_IsMethodicDepends = "IsMethodicDepends";
		private FieldEnum IsMethodicDepends_ = null;
		public FieldEnum FIELD_IsMethodicDepends { get { return IsMethodicDepends_; } }
		public string IsMethodicDepends_Summary { get { return IsMethodicDepends_.ViewValue == null ? string.Empty : IsMethodicDepends_.ViewValue.ToString(); } }
		/// <summary>
		/// Cast through int in both directions, with no range check.
		/// </summary>
		public enumBoolean IsMethodicDepends { get { return (enumBoolean)IsMethodicDepends_.Value; } set { IsMethodicDepends_.Value = (int)value; } }

		public const string F_N_IsCopyPrepared = "IsCopyPrepared";
		private FieldEnum IsCopyPrepared_ = null;
		public FieldEnum FIELD_IsCopyPrepared { get { return IsCopyPrepared_; } }
		public string IsCopyPrepared_Summary { get { return IsCopyPrepared_.ViewValue == null ? string.Empty : IsCopyPrepared_.ViewValue.ToString(); } }
		/// <summary>
		/// Starts at 0 like every other flag.
		/// </summary>
		public enumBoolean IsCopyPrepared { get { return (enumBoolean)IsCopyPrepared_.Value; } set { IsCopyPrepared_.Value = (int)value; } }

		public const string F_N_NewStatReportRef = "NewStatReportRef";
		/// <summary>
		/// A second GalbeTec reference to a PRIVONEX document, built the same way as StatReportRef.
		/// </summary>
		private GalbeTec NewStatReportRef_ = null;
		public GalbeTec FIELD_NewStatReportRef { get { return NewStatReportRef_; } }
		public string NewStatReportRef_Summary { get { return NewStatReportRef_.ViewValue == null ? string.Empty : NewStatReportRef_.ViewValue.ToString(); } }
		/// <summary>
		/// Reads and writes the document through the field's Value.
		/// </summary>
		public IDocument NewStatReportRef { get { return NewStatReportRef_.Value; } set { NewStatReportRef_.Value = value; } }

		public const string F_N_CopyStatReportDate = "CopyStatReportDate";
		/// <summary>
		/// A date-only field that allows null.
		/// </summary>
		private FieldDate CopyStatReportDate_ = null;
		public FieldDate FIELD_CopyStatReportDate { get { return CopyStatReportDate_; } }
		public string CopyStatReportDate_Summary { get { return CopyStatReportDate_.ViewValue == null ? string.Empty : CopyStatReportDate_.ViewValue.ToString(); } }
		/// <summary>
		/// Starts at DateTime.MinValue.
		/// </summary>
		public DateTime CopyStatReportDate { get { return CopyStatReportDate_.Value; } set { CopyStatReportDate_.Value = value; } }

		public const string F_N_IsForceCreateCopy = "IsForceCreateCopy";
		private FieldEnum IsForceCreateCopy_ = null;
		public FieldEnum FIELD_IsForceCreateCopy { get { return IsForceCreateCopy_; } }
		public string IsForceCreateCopy_Summary { get { return IsForceCreateCopy_.ViewValue == null ? string.Empty : IsForceCreateCopy_.ViewValue.ToString(); } }
		/// <summary>
		/// Same cast pattern and default 0 as the other flags.
		/// </summary>
		public enumBoolean IsForceCreateCopy { get { return (enumBoolean)IsForceCreateCopy_.Value; } set { IsForceCreateCopy_.Value = (int)value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public PRIVONEX_REF(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// Type names are set before initRow, as in every constructor.
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			// Only this constructor marks the row new.
			isNew = true;
			initRow(parent, parentRow);
			// The ID is assigned while onload is true, so it counts as loaded state.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// This constructor leaves isNew unset.
		/// </summary>
		public PRIVONEX_REF(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_REF(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_REF(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_REF(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The base constructor receives typeName, but the field assignment below replaces it with
		/// PRIVONEX_REF.
		/// </summary>
		public PRIVONEX_REF(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_REF(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PRIVONEX_REF";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is decoded from an embedded Base64 string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
			// rowtemplate stays null for template rows and for rows without a document.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX_REF");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// References the PRIVONEX document type, the same type this row belongs to, and starts
			// at Guid.Empty.
			StatReportRef_ = new GalbeTec(F_N_StatReportRef, "PRIVONEX", this, Guid.Empty);
			StatReportRef_.CodeName = "DocumentReference";
			StatReportRef_.AllowDBNull = true;
			StatReportRef_.Caption = "StatReportRef";
			StatReportRef_.ParentRow = this;
			fieldAdd(F_N_StatReportRef, StatReportRef_);

			// The enumeration is created with -1 and set to 0 after registration.
			IsHavePrev_ = new FieldEnum(F_N_IsHavePrev, -1);
			// Without a manager the field gets no value table, so its view value comes only from
			// whatever FieldEnum does without one.
			if (Manager != null) IsHavePrev_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsHavePrev_.CodeName = "Boolean";
			// AllowDBNull false, combined with the default of 0, means a newly built flag is never
			// left without a value.
			IsHavePrev_.AllowDBNull = false;
			IsHavePrev_.Caption = "IsHavePrev";
			IsHavePrev_.ParentRow = this;
			fieldAdd(F_N_IsHavePrev, IsHavePrev_);
			// AssignValue runs after fieldAdd and while onload is true, so the 0 default is loaded
			// state rather than a change.
			IsHavePrev_.AssignValue(0);

			// Both dates start at DateTime.MinValue and allow null in storage.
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

			// Built the same way as IsHavePrev: -1 at construction, the Boolean table when a
			// manager exists, then 0.
			IsChangesApplied_ = new FieldEnum(F_N_IsChangesApplied, -1);
			if (Manager != null) IsChangesApplied_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsChangesApplied_.CodeName = "Boolean";
			IsChangesApplied_.AllowDBNull = false;
			IsChangesApplied_.Caption = "IsChangesApplied";
			IsChangesApplied_.ParentRow = this;
			fieldAdd(F_N_IsChangesApplied, IsChangesApplied_);
			IsChangesApplied_.AssignValue(0);

			// The applied-at time starts at DateTime.MinValue and is nullable. It gets no
			// current-time stamp.
			ApplaiedAt_ = new FieldDateTime(F_N_ApplaiedAt, DateTime.MinValue);
			ApplaiedAt_.CodeName = "DateTime";
			ApplaiedAt_.AllowDBNull = true;
			ApplaiedAt_.Caption = "ApplaiedAt";
			ApplaiedAt_.ParentRow = this;
			fieldAdd(F_N_ApplaiedAt, ApplaiedAt_);

			// Every flag below repeats the create, bind, register and assign-0 order. fieldAdd
			// must come before AssignValue in each one.
			IsHaveToChange_ = new FieldEnum(F_N_IsHaveToChange, -1);
			if (Manager != null) IsHaveToChange_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsHaveToChange_.CodeName = "Boolean";
			IsHaveToChange_.AllowDBNull = false;
			IsHaveToChange_.Caption = "IsHaveToChange";
			IsHaveToChange_.ParentRow = this;
			fieldAdd(F_N_IsHaveToChange, IsHaveToChange_);
			IsHaveToChange_.AssignValue(0);

			IsFormulaDepends_ = new FieldEnum(F_N_IsFormulaDepends, -1);
			if (Manager != null) IsFormulaDepends_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsFormulaDepends_.CodeName = "Boolean";
			IsFormulaDepends_.AllowDBNull = false;
			IsFormulaDepends_.Caption = "IsFormulaDepends";
			IsFormulaDepends_.ParentRow = this;
			fieldAdd(F_N_IsFormulaDepends, IsFormulaDepends_);
			IsFormulaDepends_.AssignValue(0);

			IsControleDepends_ = new FieldEnum(F_N_IsControleDepends, -1);
			if (Manager != null) IsControleDepends_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsControleDepends_.CodeName = "Boolean";
			IsControleDepends_.AllowDBNull = false;
			IsControleDepends_.Caption = "IsControleDepends";
			IsControleDepends_.ParentRow = this;
			fieldAdd(F_N_IsControleDepends, IsControleDepends_);
			IsControleDepends_.AssignValue(0);

			IsMethodicDepends_ = new FieldEnum(F_N_IsMethodicDepends, -1);
			if (Manager != null) IsMethodicDepends_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsMethodicDepends_.CodeName = "Boolean";
			IsMethodicDepends_.AllowDBNull = false;
			IsMethodicDepends_.Caption = "IsMethodicDepends";
			IsMethodicDepends_.ParentRow = this;
			fieldAdd(F_N_IsMethodicDepends, IsMethodicDepends_);
			IsMethodicDepends_.AssignValue(0);

			// The copy-related flag also defaults to 0.
			IsCopyPrepared_ = new FieldEnum(F_N_IsCopyPrepared, -1);
			if (Manager != null) IsCopyPrepared_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsCopyPrepared_.CodeName = "Boolean";
			IsCopyPrepared_.AllowDBNull = false;
			IsCopyPrepared_.Caption = "IsCopyPrepared";
			IsCopyPrepared_.ParentRow = this;
			fieldAdd(F_N_IsCopyPrepared, IsCopyPrepared_);
			IsCopyPrepared_.AssignValue(0);

			// The target reference for a copy points at PRIVONEX documents, like StatReportRef.
			NewStatReportRef_ = new GalbeTec(F_N_NewStatReportRef, "PRIVONEX", this, Guid.Empty);
			NewStatReportRef_.CodeName = "DocumentReference";
			NewStatReportRef_.AllowDBNull = true;
			NewStatReportRef_.Caption = "NewStatReportRef";
			NewStatReportRef_.ParentRow = this;
			fieldAdd(F_N_NewStatReportRef, NewStatReportRef_);

			// The copy date starts at DateTime.MinValue.
			CopyStatReportDate_ = new FieldDate(F_N_CopyStatReportDate, DateTime.MinValue);
			CopyStatReportDate_.CodeName = "Date";
			CopyStatReportDate_.AllowDBNull = true;
			CopyStatReportDate_.Caption = "CopyStatReportDate";
			CopyStatReportDate_.ParentRow = this;
			fieldAdd(F_N_CopyStatReportDate, CopyStatReportDate_);

			// The last flag, with the same -1 construction and 0 default.
			IsForceCreateCopy_ = new FieldEnum(F_N_IsForceCreateCopy, -1);
			if (Manager != null) IsForceCreateCopy_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsForceCreateCopy_.CodeName = "Boolean";
			IsForceCreateCopy_.AllowDBNull = false;
			IsForceCreateCopy_.Caption = "IsForceCreateCopy";
			IsForceCreateCopy_.ParentRow = this;
			fieldAdd(F_N_IsForceCreateCopy, IsForceCreateCopy_);
			IsForceCreateCopy_.AssignValue(0);

			// Only written when the base row defines ParentTreeRowID, with Guid.Empty when there
			// is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// The row subscribes only after all fourteen fields exist.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			// Clearing onload here ends the window in which the assignments above count as loaded
			// state.
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty StatReportRef, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows return their type name without reading fields.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Only StatReportRef feeds the fallback. Example: a reference whose view value is
				// "Report 5" gives "Report 5", while an empty reference falls through to
				// base.Summary.
				result = ((FIELD_StatReportRef.IsEmpty ? string.Empty : StatReportRef_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// Copies are built with template false and then filled by CopyTo. initRow runs first
			// and gives the copy default flag values before they are overwritten.
			IRow result = new PRIVONEX_REF(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PRIVONEX_REF)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The fourteen casts must match the types created in initRow. A mismatch throws
			// InvalidCastException.
			StatReportRef_ = (GalbeTec)fieldcollection[F_N_StatReportRef];
			IsHavePrev_ = (FieldEnum)fieldcollection[F_N_IsHavePrev];
			ActiveFrom_ = (FieldDate)fieldcollection[F_N_ActiveFrom];
			ActiveTo_ = (FieldDate)fieldcollection[F_N_ActiveTo];
			IsChangesApplied_ = (FieldEnum)fieldcollection[F_N_IsChangesApplied];
			ApplaiedAt_ = (FieldDateTime)fieldcollection[F_N_ApplaiedAt];
			IsHaveToChange_ = (FieldEnum)fieldcollection[F_N_IsHaveToChange];
			IsFormulaDepends_ = (FieldEnum)fieldcollection[F_N_IsFormulaDepends];
			IsControleDepends_ = (FieldEnum)fieldcollection[F_N_IsControleDepends];
			IsMethodicDepends_ = (FieldEnum)fieldcollection[F_N_IsMethodicDepends];
			IsCopyPrepared_ = (FieldEnum)fieldcollection[F_N_IsCopyPrepared];
			NewStatReportRef_ = (GalbeTec)fieldcollection[F_N_NewStatReportRef];
			CopyStatReportDate_ = (FieldDate)fieldcollection[F_N_CopyStatReportDate];
			IsForceCreateCopy_ = (FieldEnum)fieldcollection[F_N_IsForceCreateCopy];
			// The base re-binding runs only after all typed references are restored.
			base.loadFieldsBack();
		}
	}
}
