/*
 * Defines a report-table cell row with two references to rows of another document type, two codes
 * of up to 255 characters, a decimal value and an enum choice. Every constructor sets the fixed
 * type and document names and then calls initRow, which builds each typed field, registers it in
 * the row's field collection and subscribes the row to a subscribing document. The typed
 * properties read and write through those private field objects, so loadFieldsBack must reassign
 * them whenever the field collection is replaced. Summary and Copy both work from the same fields.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// A checked cell of a report table: its column and row (with their codes), the approved value
	/// and how exactly a reported value must match it.
	/// </summary>
	public class QUAVEVIA_RPTC_CELL : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Each field below follows one pattern: a name constant used as the collection key, a
		/// private field object assigned in initRow, a FIELD_ accessor, a Summary string that is
		/// empty when ViewValue is null, and a typed property.
		/// </summary>
		public const string F_N_HeaderRef = "HeaderRef";
		private FieldRow HeaderRef_ = null;
		public FieldRow FIELD_HeaderRef { get { return HeaderRef_; } }
		public string HeaderRef_Summary { get { return HeaderRef_.ViewValue == null ? string.Empty : HeaderRef_.ViewValue.ToString(); } }
		public IRow HeaderRef { get { return HeaderRef_.Value; } set { HeaderRef_.Value = value; } }

		public const string F_N_RowRef = "RowRef";
		private FieldRow RowRef_ = null;
		public FieldRow FIELD_RowRef { get { return RowRef_; } }
		public string RowRef_Summary { get { return RowRef_.ViewValue == null ? string.Empty : RowRef_.ViewValue.ToString(); } }
		public IRow RowRef { get { return RowRef_.Value; } set { RowRef_.Value = value; } }

		public const string F_N_HeaderCode = "HeaderCode";
		private FieldString HeaderCode_ = null;
		public FieldString FIELD_HeaderCode { get { return HeaderCode_; } }
		public string HeaderCode_Summary { get { return HeaderCode_.ViewValue == null ? string.Empty : HeaderCode_.ViewValue.ToString(); } }
		public string HeaderCode
		{
			get { return HeaderCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { HeaderCode_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string F_N_RowCode = "RowCode";
		private FieldString RowCode_ = null;
		public FieldString FIELD_RowCode { get { return RowCode_; } }
		public string RowCode_Summary { get { return RowCode_.ViewValue == null ? string.Empty : RowCode_.ViewValue.ToString(); } }
		public string RowCode
		{
			get { return RowCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { RowCode_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string F_N_ControlData = "ControlData";
		private FieldDecimal ControlData_ = null;
		public FieldDecimal FIELD_ControlData { get { return ControlData_; } }
		public string ControlData_Summary { get { return ControlData_.ViewValue == null ? string.Empty : ControlData_.ViewValue.ToString(); } }
		public decimal ControlData { get { return ControlData_.Value; } set { ControlData_.Value = value; } }

		public const string F_N_IXRIFENRound = "IXRIFENRound";
		private FieldEnum IXRIFENRound_ = null;
		public FieldEnum FIELD_IXRIFENRound { get { return IXRIFENRound_; } }
		public string IXRIFENRound_Summary { get { return IXRIFENRound_.ViewValue == null ? string.Empty : IXRIFENRound_.ViewValue.ToString(); } }
		/// <summary>
		/// The enum is stored as an int; the field is created with -1, and the cast accepts any
		/// int, so a new row can read back an enumIXRIFEN_ROUND_TYPE value of -1 until a choice is
		/// set.
		/// </summary>
		public enumIXRIFEN_ROUND_TYPE IXRIFENRound { get { return (enumIXRIFEN_ROUND_TYPE)IXRIFENRound_.Value; } set { IXRIFENRound_.Value = (int)value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public QUAVEVIA_RPTC_CELL(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			isNew = true;
			initRow(parent, parentRow);
			// initRow has already set onload back to false, so it is raised again so that writing
			// the ID counts as loaded state rather than a user edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// No ID or isNew is set here, so the base constructor decides both.
		/// </summary>
		public QUAVEVIA_RPTC_CELL(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The collection's getTemplateRow builds its template rows with this form.
		/// </summary>
		public QUAVEVIA_RPTC_CELL(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTC_CELL(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTC_CELL(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The typeName argument goes to the base constructor, but typeName_ is then overwritten
		/// with the fixed name.
		/// </summary>
		public QUAVEVIA_RPTC_CELL(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTC_CELL(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "QUAVEVIA_RPTC_CELL";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is decoded from Base64 at runtime; the collection's getTypeNameCaption
			// decodes the same string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/Rh9C10LnQutCwINC+0YLRh9GR0YLQsA==");
			// With no document, or on a template row, rowtemplate stays null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("QUAVEVIA_RPTC_CELL");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			// An empty template makes Summary fall through to the code fields.
			summary_template_ = "";

			// The two type names give the row type and document type this reference may point to;
			// the same pair is set on the HeaderRef journal column in the constants file.
			HeaderRef_ = new FieldRow(F_N_HeaderRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
			HeaderRef_.CodeName = "RowReference";
			HeaderRef_.AllowDBNull = true;
			HeaderRef_.Caption = "HeaderRef";
			HeaderRef_.ParentRow = this;
			fieldAdd(F_N_HeaderRef, HeaderRef_);

			RowRef_ = new FieldRow(F_N_RowRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			RowRef_.CodeName = "RowReference";
			RowRef_.AllowDBNull = true;
			RowRef_.Caption = "RowRef";
			RowRef_.ParentRow = this;
			fieldAdd(F_N_RowRef, RowRef_);

			HeaderCode_ = new FieldString(F_N_HeaderCode, string.Empty);
			// This limit matches the 255-character cut in the HeaderCode and RowCode setters, so
			// changing one means changing the other.
			HeaderCode_.MaxLength = 255;
			HeaderCode_.CodeName = "String";
			HeaderCode_.AllowDBNull = true;
			HeaderCode_.Caption = "HeaderCode";
			HeaderCode_.ParentRow = this;
			fieldAdd(F_N_HeaderCode, HeaderCode_);

			RowCode_ = new FieldString(F_N_RowCode, string.Empty);
			RowCode_.MaxLength = 255;
			RowCode_.CodeName = "String";
			RowCode_.AllowDBNull = true;
			RowCode_.Caption = "RowCode";
			RowCode_.ParentRow = this;
			fieldAdd(F_N_RowCode, RowCode_);

			ControlData_ = new FieldDecimal(F_N_ControlData, new object[] { 0m });
			ControlData_.CodeName = "Decimal";
			ControlData_.AllowDBNull = true;
			ControlData_.Caption = "ControlData";
			ControlData_.ParentRow = this;
			fieldAdd(F_N_ControlData, ControlData_);

			IXRIFENRound_ = new FieldEnum(F_N_IXRIFENRound, -1);
			// Without a Manager the enum field gets no DataTable of choices.
			if (Manager != null) IXRIFENRound_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_ROUND_TYPE", true);
			IXRIFENRound_.CodeName = "IXRIFEN_ROUND_TYPE";
			IXRIFENRound_.AllowDBNull = true;
			IXRIFENRound_.Caption = "IXRIFENRound";
			IXRIFENRound_.ParentRow = this;
			fieldAdd(F_N_IXRIFENRound, IXRIFENRound_);

			// ParentTreeRowID is looked up first because not every row has it; it is filled from
			// the parent tree row's ID.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription comes after every field is registered, so a subscriber sees the full
			// set of fields.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty HeaderCode, RowCode, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows always summarize as their type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// For example, HeaderCode "H1" with an empty RowCode gives "H1 ", trimmed to "H1";
				// if both are empty the result is "" and base.Summary is used.
				result = ((FIELD_HeaderCode.IsEmpty ? string.Empty : HeaderCode_Summary) + " " + (FIELD_RowCode.IsEmpty ? string.Empty : RowCode_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// This constructor does not set isNew, so the copy is not marked new; it shares the
			// source's manager, document, collection and parents.
			IRow result = new QUAVEVIA_RPTC_CELL(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((QUAVEVIA_RPTC_CELL)result).isCopy_ = true;
			// CopyTo fills the copy's fields after the isCopy_ flag is set.
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// These are hard casts, so the replacement collection must hold fields of exactly
			// these types under these names or an InvalidCastException is thrown; the base call
			// runs afterwards.
			HeaderRef_ = (FieldRow)fieldcollection[F_N_HeaderRef];
			RowRef_ = (FieldRow)fieldcollection[F_N_RowRef];
			HeaderCode_ = (FieldString)fieldcollection[F_N_HeaderCode];
			RowCode_ = (FieldString)fieldcollection[F_N_RowCode];
			ControlData_ = (FieldDecimal)fieldcollection[F_N_ControlData];
			IXRIFENRound_ = (FieldEnum)fieldcollection[F_N_IXRIFENRound];
			base.loadFieldsBack();
		}
	}
}
