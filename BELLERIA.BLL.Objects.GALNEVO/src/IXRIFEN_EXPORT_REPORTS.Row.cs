/*
 * Defines the IXRIFEN_EXPORT_REPORTS row of a GALNEVO document and its journal column constants.
 * Every constructor sets the type and document names and then runs initRow, which builds the MCode
 * text field and the ReportRef document reference, creates the IXRIFEN_EXPORT_TABLES child
 * collection for real rows, and subscribes the row to its document. The private field and
 * collection members must stay in step with the base class's field and piece collections;
 * loadFieldsBack, loadCollectionBack and setCollectionInCopy restore that link after replacement
 * or copying.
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

namespace BELLERIA.BLL.Objects.GALNEVO
{
	/// <summary>
	/// Names, caption and default journal columns of the IXRIFEN_EXPORT_REPORTS part.
	/// </summary>
	public static class IXRIFEN_EXPORT_REPORTS_Constants
	{
		public const string IXRIFEN_EXPORT_REPORTS_TypeName = "IXRIFEN_EXPORT_REPORTS";

		public static string IXRIFEN_EXPORT_REPORTS_Caption(CultureInfo Culture)
		{
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// System columns from RowViewHelper come first, then MCode and ReportRef, each captioned
		/// from the document resources in the given culture; a null culture passes a null culture
		/// name to the column.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			col = new FDJournalParameterColumn("MCode", rm.GetString("MCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("ReportRef", rm.GetString("ReportRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			// Ties the journal column to PRIVONEX documents, the same type the ReportRef field is
			// built with in initRow.
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A report template (PRIVONEX document) taken into the export, with its export code; the
	/// exported tables sit in IXRIFEN_EXPORT_TABLESCollection.
	/// </summary>
	public class IXRIFEN_EXPORT_REPORTS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_MCode = "MCode";
		private FieldString MCode_ = null;
		public FieldString FIELD_MCode { get { return MCode_; } }
		/// <summary>
		/// Gives an empty string instead of null when the field has no view value, so Summary can
		/// join the parts without null checks.
		/// </summary>
		public string MCode_Summary { get { return MCode_.ViewValue == null ? string.Empty : MCode_.ViewValue.ToString(); } }
		public string MCode
		{
			get { return MCode_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { MCode_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string F_N_ReportRef = "ReportRef";
		private GalbeTec ReportRef_ = null;
		public GalbeTec FIELD_ReportRef { get { return ReportRef_; } }
		public string ReportRef_Summary { get { return ReportRef_.ViewValue == null ? string.Empty : ReportRef_.ViewValue.ToString(); } }
		public IDocument ReportRef { get { return ReportRef_.Value; } set { ReportRef_.Value = value; } }

		public const string IXRIFEN_EXPORT_TABLESKey = "IXRIFEN_EXPORT_TABLES";
		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection, because
		/// initRow creates it only for real rows.
		/// </summary>
		private IXRIFEN_EXPORT_TABLESCollection IXRIFEN_EXPORT_TABLESCollection_ = null;
		public IXRIFEN_EXPORT_TABLESCollection IXRIFEN_EXPORT_TABLESCollection { get { return IXRIFEN_EXPORT_TABLESCollection_; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public IXRIFEN_EXPORT_REPORTS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			isNew = true;
			initRow(parent, parentRow);
			// The ID is written while onload is raised, so assigning it is handled like a field
			// default rather than as an edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public IXRIFEN_EXPORT_REPORTS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_REPORTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_REPORTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_REPORTS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_REPORTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_REPORTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "IXRIFEN_EXPORT_REPORTS";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Order matters: onload is raised before the fields are created and lowered only after the
		/// document subscription, and each field is registered under its F_N_ name, which
		/// loadFieldsBack later uses to find it again.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgtGLINC00LvRjyDQstGL0LPRgNGD0LfQutC4ICjQktGB0LUp");
			// Skipped for template rows and rows without a document, so rowtemplate stays null
			// there.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_EXPORT_REPORTS");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			MCode_ = new FieldString(F_N_MCode, string.Empty);
			// Must match the 255-character cut in the MCode setter; changing one without the other
			// lets the two limits disagree.
			MCode_.MaxLength = 255;
			MCode_.CodeName = "String";
			MCode_.AllowDBNull = true;
			MCode_.Caption = "MCode";
			MCode_.ParentRow = this;
			fieldAdd(F_N_MCode, MCode_);

			// The reference is built for PRIVONEX documents, owned by this row, and starts from
			// Guid.Empty.
			ReportRef_ = new GalbeTec(F_N_ReportRef, "PRIVONEX", this, Guid.Empty);
			ReportRef_.CodeName = "DocumentReference";
			ReportRef_.AllowDBNull = true;
			ReportRef_.Caption = "ReportRef";
			ReportRef_.ParentRow = this;
			fieldAdd(F_N_ReportRef, ReportRef_);

			// Child collections exist only for a real row inside a collection.
			if (parent != null && !isTemplate_)
			{
				// parent.Document is cast to the concrete Document class, so the parent's document
				// must be one.
				IXRIFEN_EXPORT_TABLESCollection_ = new IXRIFEN_EXPORT_TABLESCollection(IXRIFEN_EXPORT_TABLESKey, (Document)parent.Document, this);
				PieceCollectionAdd(IXRIFEN_EXPORT_TABLESKey, IXRIFEN_EXPORT_TABLESCollection_);
			}

			// Runs only when the base row defines ParentTreeRowID: it stores the tree parent's ID,
			// or Guid.Empty for a row with no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Key matching is exact and case-sensitive; templates, blank keys and any other key all
		/// get null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case IXRIFEN_EXPORT_TABLESKey: return IXRIFEN_EXPORT_TABLESCollection_;
			}
			return null;
		}

		/// <summary>
		/// The summary template first, then the non-empty MCode, ReportRef, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row is summarised only by its type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Example: MCode "R1" with an empty ReportRef gives "R1 ", trimmed to "R1"; with
				// both empty the result is "" and base.Summary is used instead.
				result = ((FIELD_MCode.IsEmpty ? string.Empty : MCode_Summary) + " " + (FIELD_ReportRef.IsEmpty ? string.Empty : ReportRef_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is a non-template row with the same manager, document, parents and type
			// name; CopyTo then fills it from this row.
			IRow result = new IXRIFEN_EXPORT_REPORTS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((IXRIFEN_EXPORT_REPORTS)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The casts throw if the new field collection holds other field types under these
			// names.
			MCode_ = (FieldString)fieldcollection[F_N_MCode];
			ReportRef_ = (GalbeTec)fieldcollection[F_N_ReportRef];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			IXRIFEN_EXPORT_TABLESCollection_ = (IXRIFEN_EXPORT_TABLESCollection)PieceCollection_[IXRIFEN_EXPORT_TABLESKey];
			base.loadCollectionBack();
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as IXRIFEN_EXPORT_REPORTS).IXRIFEN_EXPORT_TABLESCollection_ = IXRIFEN_EXPORT_TABLESCollection_;
			base.setCollectionInCopy(row_in);
		}
	}
}
