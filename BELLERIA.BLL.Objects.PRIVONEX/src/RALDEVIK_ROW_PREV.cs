/*
 * Defines a row that records a change to one report-table row, with a constants class that
 * supplies its caption and journal columns. The row holds references to the current and old table
 * rows, new and old codes and control codes, a flag for a deleted previous row, and who created
 * the entry and when. Every constructor sets the type names and calls initRow. initRow builds the
 * nine fields under onload and stamps the logged-in account and the current time as defaults.
 * Summary joins the two control codes, Copy builds a fresh instance before copying values into it,
 * and loadFieldsBack rebinds the typed fields by their F_N_ names.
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
	/// Names, caption and default journal columns of the RALDEVIK_ROW_PREV part.
	/// </summary>
	public static class RALDEVIK_ROW_PREV_Constants
	{
		public const string RALDEVIK_ROW_PREV_TypeName = "RALDEVIK_ROW_PREV";

		public static string RALDEVIK_ROW_PREV_Caption(CultureInfo Culture)
		{
			// The caption comes from this type's own resource set under the "Caption" key.
			// ResourceManager.GetString returns null when no entry is found.
			return Resources.RALDEVIK_ROW_PREV.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the shared system columns, called here with its first flag true, and appends
		/// the nine field columns in declaration order. CreatedDT is the only column sorted and
		/// typed as a date. The reference columns name their target document and row type through
		/// custom attributes, and IsPrevDeleted names the Boolean enumeration.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = Resources.RALDEVIK_ROW_PREV.ResourceManager;
			FDJournalParameterColumn col;
			col = new FDJournalParameterColumn("CreatedByRef", rm.GetString("CreatedByRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// CreatedByRef points to STDAcc_Account rows of STDAccount. CurrentRow and OldRow
			// point to LORRANIA_REPORT_TABLE_ROW rows of PRIVONEX.
			col.CustomAttributeSet("DocumentTypeName", "STDAccount");
			col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(col);
			col = new FDJournalParameterColumn("CreatedDT", rm.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			result.Add(col);
			col = new FDJournalParameterColumn("CurrentRow", rm.GetString("CurrentRow", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			col = new FDJournalParameterColumn("NewControleCode", rm.GetString("NewControleCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("OldControleCode", rm.GetString("OldControleCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("NewCode", rm.GetString("NewCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("OldCode", rm.GetString("OldCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("IsPrevDeleted", rm.GetString("IsPrevDeleted", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn("OldRow", rm.GetString("OldRow", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A change of one table row against the previous version of the template: the current and
	/// the old row with their codes.
	/// </summary>
	public class RALDEVIK_ROW_PREV : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_CreatedByRef = "CreatedByRef";
		private FieldRow CreatedByRef_ = null;
		public FieldRow FIELD_CreatedByRef { get { return CreatedByRef_; } }
		public string CreatedByRef_Summary { get { return CreatedByRef_.ViewValue == null ? string.Empty : CreatedByRef_.ViewValue.ToString(); } }
		/// <summary>
		/// Reads return the referenced row, which a new instance takes from
		/// Manager.CurrentLoggedAccount in initRow, or null when there is no Manager.
		/// </summary>
		public IRow CreatedByRef { get { return CreatedByRef_.Value; } set { CreatedByRef_.Value = value; } }

		public const string F_N_CreatedDT = "CreatedDT";
		private FieldDateTime CreatedDT_ = null;
		public FieldDateTime FIELD_CreatedDT { get { return CreatedDT_; } }
		public string CreatedDT_Summary { get { return CreatedDT_.ViewValue == null ? string.Empty : CreatedDT_.ViewValue.ToString(); } }
		/// <summary>
		/// A new instance holds its construction time, assigned in initRow, until another value is
		/// set.
		/// </summary>
		public DateTime CreatedDT { get { return CreatedDT_.Value; } set { CreatedDT_.Value = value; } }

		public const string F_N_CurrentRow = "CurrentRow";
		private FieldRow CurrentRow_ = null;
		public FieldRow FIELD_CurrentRow { get { return CurrentRow_; } }
		public string CurrentRow_Summary { get { return CurrentRow_.ViewValue == null ? string.Empty : CurrentRow_.ViewValue.ToString(); } }
		public IRow CurrentRow { get { return CurrentRow_.Value; } set { CurrentRow_.Value = value; } }

		public const string F_N_NewControleCode = "NewControleCode";
		private FieldString NewControleCode_ = null;
		public FieldString FIELD_NewControleCode { get { return NewControleCode_; } }
		public string NewControleCode_Summary { get { return NewControleCode_.ViewValue == null ? string.Empty : NewControleCode_.ViewValue.ToString(); } }
		/// <summary>
		/// NewControleCode allows 255 characters, while OldControleCode, NewCode and OldCode allow
		/// 250. Example: a 300-character value keeps its first 255 characters here and its first
		/// 250 in the other three. Null is stored as given in all four.
		/// </summary>
		public string NewControleCode
		{
			get { return NewControleCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { NewControleCode_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string F_N_OldControleCode = "OldControleCode";
		private FieldString OldControleCode_ = null;
		public FieldString FIELD_OldControleCode { get { return OldControleCode_; } }
		public string OldControleCode_Summary { get { return OldControleCode_.ViewValue == null ? string.Empty : OldControleCode_.ViewValue.ToString(); } }
		public string OldControleCode
		{
			get { return OldControleCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { OldControleCode_.Value = (value != null && value.Length > 250) ? value.Substring(0, 250) : value; }
		}

		public const string F_N_NewCode = "NewCode";
		private FieldString NewCode_ = null;
		public FieldString FIELD_NewCode { get { return NewCode_; } }
		public string NewCode_Summary { get { return NewCode_.ViewValue == null ? string.Empty : NewCode_.ViewValue.ToString(); } }
		public string NewCode
		{
			get { return NewCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { NewCode_.Value = (value != null && value.Length > 250) ? value.Substring(0, 250) : value; }
		}

		public const string F_N_OldCode = "OldCode";
		private FieldString OldCode_ = null;
		public FieldString FIELD_OldCode { get { return OldCode_; } }
		public string OldCode_Summary { get { return OldCode_.ViewValue == null ? string.Empty : OldCode_.ViewValue.ToString(); } }
		public string OldCode
		{
			get { return OldCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { OldCode_.Value = (value != null && value.Length > 250) ? value.Substring(0, 250) : value; }
		}

		public const string F_N_IsPrevDeleted = "IsPrevDeleted";
		private FieldEnum IsPrevDeleted_ = null;
		public FieldEnum FIELD_IsPrevDeleted { get { return IsPrevDeleted_; } }
		public string IsPrevDeleted_Summary { get { return IsPrevDeleted_.ViewValue == null ? string.Empty : IsPrevDeleted_.ViewValue.ToString(); } }
		/// <summary>
		/// Stored as an int and exposed as enumBoolean. initRow builds the field with -1 and then
		/// assigns 0.
		/// </summary>
		public enumBoolean IsPrevDeleted { get { return (enumBoolean)IsPrevDeleted_.Value; } set { IsPrevDeleted_.Value = (int)value; } }

		public const string F_N_OldRow = "OldRow";
		private FieldRow OldRow_ = null;
		public FieldRow FIELD_OldRow { get { return OldRow_; } }
		public string OldRow_Summary { get { return OldRow_.ViewValue == null ? string.Empty : OldRow_.ViewValue.ToString(); } }
		public IRow OldRow { get { return OldRow_.Value; } set { OldRow_.Value = value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public RALDEVIK_ROW_PREV(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			// isNew is set before initRow, so the flag is in place while the fields are stamped
			// and the row subscribes to the document.
			isNew = true;
			initRow(parent, parentRow);
			// initRow clears onload when it ends, so onload is raised again to make the ID
			// assignment count as loaded state rather than an edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Constructors without IDnew leave the ID and the new flag to the base class, but they
		/// still run initRow and so also receive the creation stamp.
		/// </summary>
		public RALDEVIK_ROW_PREV(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_ROW_PREV(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_ROW_PREV(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_ROW_PREV(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_ROW_PREV(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_ROW_PREV(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "RALDEVIK_ROW_PREV";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = "RALDEVIK_ROW_PREV";
			// The template lookup is skipped for template rows and for rows without a document,
			// leaving rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_ROW_PREV");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// The creator reference is the only row reference here that disallows DB null. Its
			// default is assigned after fieldAdd, while onload is raised.
			CreatedByRef_ = new FieldRow(F_N_CreatedByRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			CreatedByRef_.CodeName = "RowReference";
			CreatedByRef_.AllowDBNull = false;
			CreatedByRef_.Caption = "CreatedByRef";
			CreatedByRef_.ParentRow = this;
			fieldAdd(F_N_CreatedByRef, CreatedByRef_);
			// A new entry is stamped with the logged-in account.
			CreatedByRef_.AssignValue(Manager == null ? null : Manager.CurrentLoggedAccount);

			// The time stamp is local DateTime.Now, assigned after fieldAdd while onload is
			// raised. DateTime.MinValue is only the value before that assignment. Every
			// constructor runs initRow, so copies and template rows are stamped too.
			CreatedDT_ = new FieldDateTime(F_N_CreatedDT, DateTime.MinValue);
			CreatedDT_.CodeName = "DateTime";
			CreatedDT_.AllowDBNull = false;
			CreatedDT_.Caption = "CreatedDT";
			CreatedDT_.ParentRow = this;
			fieldAdd(F_N_CreatedDT, CreatedDT_);
			CreatedDT_.AssignValue(DateTime.Now);

			// CurrentRow and OldRow both reference LORRANIA_REPORT_TABLE_ROW rows and allow DB
			// nulls, so either side of a change can stay unset.
			CurrentRow_ = new FieldRow(F_N_CurrentRow, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			CurrentRow_.CodeName = "RowReference";
			CurrentRow_.AllowDBNull = true;
			CurrentRow_.Caption = "CurrentRow";
			CurrentRow_.ParentRow = this;
			fieldAdd(F_N_CurrentRow, CurrentRow_);

			NewControleCode_ = new FieldString(F_N_NewControleCode, string.Empty);
			// This limit matches the 255-character cut in the NewControleCode setter. The other
			// three string fields pair a MaxLength of 250 with a 250-character cut.
			NewControleCode_.MaxLength = 255;
			NewControleCode_.CodeName = "String";
			NewControleCode_.AllowDBNull = true;
			NewControleCode_.Caption = "NewControleCode";
			NewControleCode_.ParentRow = this;
			fieldAdd(F_N_NewControleCode, NewControleCode_);

			OldControleCode_ = new FieldString(F_N_OldControleCode, string.Empty);
			OldControleCode_.MaxLength = 250;
			OldControleCode_.CodeName = "String";
			OldControleCode_.AllowDBNull = true;
			OldControleCode_.Caption = "OldControleCode";
			OldControleCode_.ParentRow = this;
			fieldAdd(F_N_OldControleCode, OldControleCode_);

			NewCode_ = new FieldString(F_N_NewCode, string.Empty);
			NewCode_.MaxLength = 250;
			NewCode_.CodeName = "String";
			NewCode_.AllowDBNull = true;
			NewCode_.Caption = "NewCode";
			NewCode_.ParentRow = this;
			fieldAdd(F_N_NewCode, NewCode_);

			OldCode_ = new FieldString(F_N_OldCode, string.Empty);
			OldCode_.MaxLength = 250;
			OldCode_.CodeName = "String";
			OldCode_.AllowDBNull = true;
			OldCode_.Caption = "OldCode";
			OldCode_.ParentRow = this;
			fieldAdd(F_N_OldCode, OldCode_);

			// The enum field gets its Boolean choice table only when a Manager exists. Its 0
			// default is assigned after fieldAdd, and it disallows DB null.
			IsPrevDeleted_ = new FieldEnum(F_N_IsPrevDeleted, -1);
			if (Manager != null) IsPrevDeleted_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsPrevDeleted_.CodeName = "Boolean";
			IsPrevDeleted_.AllowDBNull = false;
			IsPrevDeleted_.Caption = "IsPrevDeleted";
			IsPrevDeleted_.ParentRow = this;
			fieldAdd(F_N_IsPrevDeleted, IsPrevDeleted_);
			IsPrevDeleted_.AssignValue(0);

			OldRow_ = new FieldRow(F_N_OldRow, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			OldRow_.CodeName = "RowReference";
			OldRow_.AllowDBNull = true;
			OldRow_.Caption = "OldRow";
			OldRow_.ParentRow = this;
			fieldAdd(F_N_OldRow, OldRow_);

			// ParentTreeRowID is written only if the base row defines it. With no parent tree row
			// it receives Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// The subscription runs on every construction path whenever the document implements
			// IObjectSubscriber; onload is cleared after it, so later assignments count as edits.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty NewControleCode, OldControleCode, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows always summarise as their type name. initRow leaves
				// summary_template_ empty, so the calculated step is skipped unless the template
				// is changed later.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// The two control codes are joined with one space and trimmed. Example: "A1" and
				// "B2" give "A1 B2", and "A1" with an empty old code gives "A1". Both empty give a
				// lone space that trims to empty, so base.Summary is used. NewCode and OldCode
				// never appear here.
				result = ((FIELD_NewControleCode.IsEmpty ? string.Empty : NewControleCode_Summary) + " " + (FIELD_OldControleCode.IsEmpty ? string.Empty : OldControleCode_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built with template false and the same parent collection, parent row and
			// tree row. Its own initRow therefore stamps the current account and time and
			// subscribes it before CopyTo runs. It is marked as a copy first, and this method adds
			// it to no collection.
			IRow result = new RALDEVIK_ROW_PREV(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_ROW_PREV)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each typed reference is re-read by its field name before base.loadFieldsBack runs. A
			// field of another type under one of these names makes its cast throw
			// InvalidCastException.
			CreatedByRef_ = (FieldRow)fieldcollection[F_N_CreatedByRef];
			CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
			CurrentRow_ = (FieldRow)fieldcollection[F_N_CurrentRow];
			NewControleCode_ = (FieldString)fieldcollection[F_N_NewControleCode];
			OldControleCode_ = (FieldString)fieldcollection[F_N_OldControleCode];
			NewCode_ = (FieldString)fieldcollection[F_N_NewCode];
			OldCode_ = (FieldString)fieldcollection[F_N_OldCode];
			IsPrevDeleted_ = (FieldEnum)fieldcollection[F_N_IsPrevDeleted];
			OldRow_ = (FieldRow)fieldcollection[F_N_OldRow];
			base.loadFieldsBack();
		}
	}
}
