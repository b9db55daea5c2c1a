/*
 * Defines the FIELDTYPEKEY row of the FIELDTYPE document, a row with no fields or part collections
 * of its own. Each constructor sets the type names and runs initRow, which sets the row kind and
 * caption, fetches the row template for non-template rows, fills ParentTreeRowID and subscribes
 * the row to its document. Saving, copying and the load-back hooks defer to the base. The
 * exceptions are that template rows skip saving, and that PieceByKey and Summary return results
 * fixed by this class.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	/// <summary>
	/// Additional row of a field type document (part FIELDTYPEKEY).
	/// </summary>
	public class FIELDTYPEKEY : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set by initRow only for non-template rows that have a document; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// Creates a new row: isNew is set before initRow, and the ID is written after it while
		/// onload is true.
		/// </summary>
		public FIELDTYPEKEY(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		public FIELDTYPEKEY(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}
		public FIELDTYPEKEY(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}
		public FIELDTYPEKEY(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}
		public FIELDTYPEKEY(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}
		public FIELDTYPEKEY(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}
		public FIELDTYPEKEY(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FIELDTYPEKEY";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Adds no fields of its own; onload is true only around the summary template,
		/// ParentTreeRowID and subscription steps.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LXQvdC40Y8=");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FIELDTYPEKEY");
			onload = true;
			summary_template_ = "";
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Template rows report success without saving; other rows save through the base.
		/// </summary>
		public override bool Save(bool recursive)
		{
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		/// <summary>
		/// Every path returns null, because this row registers no part collections.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// Template rows show their TypeName. For other rows, a non-blank summary_template_ is run
		/// through CalculatedSummary and that result is returned as is; a blank template yields
		/// string.Empty.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				return result;
			}
		}

		/// <summary>
		/// The copy is a fresh non-template row sharing the manager, document, parent, parent row
		/// and tree row; isCopy_ is set before CopyTo fills it.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new FIELDTYPEKEY(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FIELDTYPEKEY)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// This row caches no field references, so this hook only defers to the base, as do
		/// loadCollectionBack and setCollectionInCopy below.
		/// </summary>
		protected override void loadFieldsBack()
		{
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}
