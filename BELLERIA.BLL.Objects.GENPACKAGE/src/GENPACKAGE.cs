/*
 * Defines a document row type that carries only the base row's fields. Every constructor runs the
 * same steps: the opening manual-code hook, the type names, initRow, and then the closing hook.
 * The Guid constructor also marks the row new and writes its ID under onload. initRow removes
 * ParentRowID, fills ParentTreeRowID from the tree parent, and subscribes the row to a subscribing
 * document. Template rows skip saving and report the type name as their summary.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	/// <summary>
	/// Row GENPACKAGE, Schema GENPACKAGE: the header row of a generation package. Its callers read
	/// none of its own fields, so it carries only the fields of the base row.
	/// </summary>
	public class GENPACKAGE : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Fetched from the document only for non-template rows that have a document; otherwise it
		/// stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Constructor for a brand-new row. The given ID is written while onload is true, so the
		/// assignment is treated as loading rather than as a user edit.
		/// </summary>
		public GENPACKAGE(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			// isNew is set before initRow, so it is already true while initRow builds and
			// subscribes the row.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// initRow ends by clearing onload, so onload must be raised again around this write
			// for the ID to count as loaded data.
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENPACKAGE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENPACKAGE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNC60LXRgiDQs9C10L3QtdGA0LDRhtC40Lg=");
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("GENPACKAGE");
			// ParentRowID is taken out of this row's field set; ParentTreeRowID is kept and filled
			// below when the base row has it.
			base.fieldRemove("ParentRowID");
			// Raised so that the field write and the subscription below happen in loading mode; it
			// is cleared at the end.
			onload = true;
			summary_template_ = "";
			if (base.FieldByName("ParentTreeRowID") != null)
			{
				// Written as an empty Guid when the row has no tree parent, otherwise as that
				// parent's ID.
				base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
			}
			if (base.Document is IObjectSubscriber subscriber)
			{
				subscriber.SubScribe_Row(this);
			}
			onload = false;
		}

		public override bool Save(bool recursive)
		{
			// Template rows report success without calling the base save.
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		public override string Summary
		{
			get
			{
				if (isTemplate_) return base.TypeName;
				// initRow sets the summary template to an empty string, so a non-template row
				// returns an empty string unless the template is set elsewhere.
				if (!string.IsNullOrWhiteSpace(summary_template_)) return CalculatedSummary(summary_template_);
				return string.Empty;
			}
		}

		public override IRow Copy()
		{
			// The copy is built through the manager constructor as a non-template row with the
			// same manager, document, parents and type name. isCopy_ is set before CopyTo, so the
			// flag is already in place while values are copied.
			GENPACKAGE copy = new GENPACKAGE(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			copy.isCopy_ = true;
			((IRow)this).CopyTo(copy);
			return copy;
		}

		/// <summary>
		/// The row declares no multilingual data and is not logged.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false; }
		}

		public override bool IsLoggable
		{
			get { return false; }
		}

		/// <summary>
		/// Empty hooks called at the very start and end of every constructor; anything placed here
		/// runs before the type names are set or after initRow.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}
	}
}
