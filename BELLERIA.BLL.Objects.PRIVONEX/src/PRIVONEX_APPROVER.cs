/*
 * Defines a typed row of the PRIVONEX document and the journal columns used to list such rows.
 * Each row holds a sequence number, a reference to an STDAcc_Account row of STDAccount, and two
 * Boolean-enum flags. Every constructor sets the type and document names and then calls initRow.
 * initRow builds the four typed fields, registers them by name, sets their defaults while onload
 * is true and subscribes the row to its document. The typed properties read and write through
 * private field references, so loadFieldsBack must rebind those references whenever the field
 * collection is replaced.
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
	/// Names, caption and default journal columns of the PRIVONEX_APPROVER part.
	/// </summary>
	public static class PRIVONEX_APPROVER_Constants
	{
		public const string PRIVONEX_APPROVER_TypeName = "PRIVONEX_APPROVER";

		/// <summary>
		/// Looks up the Caption resource for the given culture; ResourceManager falls back to the
		/// neutral resources when the culture has no entry of its own.
		/// </summary>
		public static string PRIVONEX_APPROVER_Caption(CultureInfo Culture)
		{
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// Starts from the shared system columns and appends one column per field; the column
			// names equal the F_N_ field names of PRIVONEX_APPROVER.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes null instead of throwing when no culture is given.
			col = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("ApproverRef", rm.GetString("ApproverRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// These attributes name the row type and document type that the reference points to,
			// the same pair passed to the FieldRow in initRow.
			col.CustomAttributeSet("DocumentTypeName", "STDAccount");
			col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(col);
			col = new FDJournalParameterColumn("IsResetApprover", rm.GetString("IsResetApprover", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			// Both flag columns are typed as strings in the journal but are bound to the Boolean
			// enumeration through EnumName.
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn("IsBackDRAROLIO", rm.GetString("IsBackDRAROLIO", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// An approver of the reports made from this template, in approval order (Sequence).
	/// </summary>
	public class PRIVONEX_APPROVER : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		public string Sequence_Summary { get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); } }
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }

		public const string F_N_ApproverRef = "ApproverRef";
		private FieldRow ApproverRef_ = null;
		public FieldRow FIELD_ApproverRef { get { return ApproverRef_; } }
		public string ApproverRef_Summary { get { return ApproverRef_.ViewValue == null ? string.Empty : ApproverRef_.ViewValue.ToString(); } }
		/// <summary>
		/// The field starts at Guid.Empty and, unlike the other three fields, accepts DB null.
		/// </summary>
		public IRow ApproverRef { get { return ApproverRef_.Value; } set { ApproverRef_.Value = value; } }

		public const string F_N_IsResetApprover = "IsResetApprover";
		private FieldEnum IsResetApprover_ = null;
		public FieldEnum FIELD_IsResetApprover { get { return IsResetApprover_; } }
		public string IsResetApprover_Summary { get { return IsResetApprover_.ViewValue == null ? string.Empty : IsResetApprover_.ViewValue.ToString(); } }
		/// <summary>
		/// The getter casts the stored int to enumBoolean without a range check; initRow replaces
		/// the constructor's -1 with 0 through AssignValue.
		/// </summary>
		public enumBoolean IsResetApprover { get { return (enumBoolean)IsResetApprover_.Value; } set { IsResetApprover_.Value = (int)value; } }

		public const string F_N_IsBackDRAROLIO = "IsBackDRAROLIO";
		private FieldEnum IsBackDRAROLIO_ = null;
		public FieldEnum FIELD_IsBackDRAROLIO { get { return IsBackDRAROLIO_; } }
		public string IsBackDRAROLIO_Summary { get { return IsBackDRAROLIO_.ViewValue == null ? string.Empty : IsBackDRAROLIO_.ViewValue.ToString(); } }
		public enumBoolean IsBackDRAROLIO { get { return (enumBoolean)IsBackDRAROLIO_.Value; } set { IsBackDRAROLIO_.Value = (int)value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public PRIVONEX_APPROVER(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			// The ID is written while onload is true so that, like the field defaults, it counts
			// as loaded state rather than as an edit.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Without IDnew, isNew keeps whatever the base sets and no ID is assigned here.
		/// </summary>
		public PRIVONEX_APPROVER(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_APPROVER(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_APPROVER(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_APPROVER(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Copy uses this overload, passing the current type name and template false.
		/// </summary>
		public PRIVONEX_APPROVER(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_APPROVER(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PRIVONEX_APPROVER";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4");
			// A template row or a row without a document leaves rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX_APPROVER");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			// An empty summary template makes Summary fall back to the field-based text.
			summary_template_ = "";

			// Each field is created, configured, linked to this row through ParentRow and only
			// then added; fieldAdd registers it under its F_N_ name, which loadFieldsBack later
			// uses to find it again.
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = "Sequence";
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// The FieldRow gets the Manager, the target row and document type names, and this row
			// as its owner.
			ApproverRef_ = new FieldRow(F_N_ApproverRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			ApproverRef_.CodeName = "RowReference";
			ApproverRef_.AllowDBNull = true;
			ApproverRef_.Caption = "ApproverRef";
			ApproverRef_.ParentRow = this;
			fieldAdd(F_N_ApproverRef, ApproverRef_);

			IsResetApprover_ = new FieldEnum(F_N_IsResetApprover, -1);
			// Without a Manager the enum field gets no value table.
			if (Manager != null) IsResetApprover_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsResetApprover_.CodeName = "Boolean";
			IsResetApprover_.AllowDBNull = false;
			IsResetApprover_.Caption = "IsResetApprover";
			IsResetApprover_.ParentRow = this;
			fieldAdd(F_N_IsResetApprover, IsResetApprover_);
			// AssignValue(0) runs while onload is true, so the 0 default counts as loaded and not
			// as a change.
			IsResetApprover_.AssignValue(0);

			IsBackDRAROLIO_ = new FieldEnum(F_N_IsBackDRAROLIO, -1);
			if (Manager != null) IsBackDRAROLIO_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsBackDRAROLIO_.CodeName = "Boolean";
			IsBackDRAROLIO_.AllowDBNull = false;
			IsBackDRAROLIO_.Caption = "IsBackDRAROLIO";
			IsBackDRAROLIO_.ParentRow = this;
			fieldAdd(F_N_IsBackDRAROLIO, IsBackDRAROLIO_);
			IsBackDRAROLIO_.AssignValue(0);

			// The null check skips rows whose field set has no ParentTreeRowID; rows without a
			// tree parent get Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription comes after all fields exist and still inside the onload window.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty Sequence, ApproverRef, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows show only their type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Example: Sequence 3 with an empty ApproverRef gives "3" after Trim; with both
				// fields empty the text is blank and base.Summary is used.
				result = ((FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary) + " " + (FIELD_ApproverRef.IsEmpty ? string.Empty : ApproverRef_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is a non-template row that shares this row's manager, document, collection
			// and parents; isCopy_ is set before CopyTo runs.
			IRow result = new PRIVONEX_APPROVER(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PRIVONEX_APPROVER)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The casts throw if a field is missing or has another type, so the names and field
			// types here must match initRow.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			ApproverRef_ = (FieldRow)fieldcollection[F_N_ApproverRef];
			IsResetApprover_ = (FieldEnum)fieldcollection[F_N_IsResetApprover];
			IsBackDRAROLIO_ = (FieldEnum)fieldcollection[F_N_IsBackDRAROLIO];
			base.loadFieldsBack();
		}
	}
}
