/*
 * Row type for a filter group of the part journal. It carries an integer order, a logic operator
 * stored in an enum field, a memo comment and a child collection of filter items. Every
 * constructor sets the type names and calls initRow, which creates and registers the three fields,
 * attaches the item collection for non-template rows and subscribes the row to the document. Copy,
 * loadFieldsBack, loadCollectionBack and setCollectionInCopy keep the typed field and collection
 * references in step with the base row's dictionaries. Template rows skip saving, return null
 * pieces and use the type name as summary.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// Group of the journal's filter, holding its FDPJFilterItem rows.
	/// </summary>
	public class FDPJFilterGroup : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Filled only for non-template rows that have a document; holds the document's template
		/// for this row type.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_sequence = "sequence";
		private FieldInt sequence_ = null;
		public FieldInt FIELD_sequence { get { return sequence_; } }
		/// <summary>
		/// Each _Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null.
		/// </summary>
		public string sequence_Summary { get { return ((FieldBase)FIELD_sequence).ViewValue == null ? string.Empty : ((FieldBase)FIELD_sequence).ViewValue.ToString(); } }
		public int sequence { get { return sequence_.Value; } set { sequence_.Value = value; } }
		public const string F_N_GroupConcat = "GroupConcat";
		private FieldEnum GroupConcat_ = null;
		public FieldEnum FIELD_GroupConcat { get { return GroupConcat_; } }
		public string GroupConcat_Summary { get { return ((FieldBase)FIELD_GroupConcat).ViewValue == null ? string.Empty : ((FieldBase)FIELD_GroupConcat).ViewValue.ToString(); } }
		/// <summary>
		/// Converts between the stored int and enumFilterLogicOperator; the field's default of -1
		/// is cast as is.
		/// </summary>
		public enumFilterLogicOperator GroupConcat { get { return (enumFilterLogicOperator)GroupConcat_.Value; } set { GroupConcat_.Value = (int)value; } }
		public const string F_N_Comment = "Comment";
		private FieldMemo Comment_ = null;
		public FieldMemo FIELD_Comment { get { return Comment_; } }
		public string Comment_Summary { get { return ((FieldBase)FIELD_Comment).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Comment).ViewValue.ToString(); } }
		public string Comment { get { return Comment_.Value; } set { Comment_.Value = value; } }
		public const string FDPJFilterItemKey = "FDPJFilterItem";
		public string FDPJFilterItemCaption = SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
		private FDPJFilterItemCollection FDPJFilterItemCollection_ = null;
		public FDPJFilterItemCollection FDPJFilterItemCollection { get { return FDPJFilterItemCollection_; } }
		public FDPJFilterGroup(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			// Only this constructor sets isNew and writes the supplied ID. It does so after
			// initRow, with onload raised just as initRow raises it while building fields.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		public FDPJFilterGroup(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPJFilterGroup(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPJFilterGroup(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPJFilterGroup(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPJFilterGroup(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPJFilterGroup(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FDPJFilterGroup";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Every constructor reaches this after the base constructor and after setting the type
		/// names, so fields and pieces are created once per instance.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINGE0LjQu9GM0YLRgNCw");
			// Template rows and rows without a document do not look up a row template.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FDPJFilterGroup");
			onload = true;
			summary_template_ = "";
			// Defaults: sequence is 0 and does not allow null, GroupConcat is -1 and allows null,
			// and Comment is empty and allows null.
			sequence_ = new FieldInt(F_N_sequence, new object[] { 0 });
			sequence_.CodeName = "Int";
			sequence_.AllowDBNull = false;
			sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			sequence_.ParentRow = this;
			fieldAdd(F_N_sequence, sequence_);
			GroupConcat_ = new FieldEnum(F_N_GroupConcat, new object[] { -1 });
			// The enumerator lookup table is attached only when a manager is present; without one
			// the field has no DataTable.
			if (Manager != null) GroupConcat_.DataTable = Manager.EnumeratorToDataTable("FilterLogicOperator", true);
			GroupConcat_.CodeName = "FilterLogicOperator";
			GroupConcat_.AllowDBNull = true;
			GroupConcat_.Caption = SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LUg0LPRgNGD0L/Qv9GL");
			GroupConcat_.ParentRow = this;
			fieldAdd(F_N_GroupConcat, GroupConcat_);
			Comment_ = new FieldMemo(F_N_Comment, new object[] { string.Empty });
			Comment_.CodeName = "Memo";
			Comment_.AllowDBNull = true;
			Comment_.Caption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			Comment_.ParentRow = this;
			fieldAdd(F_N_Comment, Comment_);
			// Template rows and rows without a parent collection get no item collection, so
			// FDPJFilterItemCollection stays null for them.
			if (parent != null && !isTemplate_)
			{
				FDPJFilterItemCollection_ = new FDPJFilterItemCollection(FDPJFilterItemKey, (Document)parent.Document, this);
				PieceCollectionAdd(FDPJFilterItemKey, FDPJFilterItemCollection_);
			}
			// When the base row defines ParentTreeRowID, it receives the tree parent's ID, or
			// Guid.Empty for a group with no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Subscription comes last, after all fields and the child collection exist.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			// onload is cleared only here, so every assignment above happens while it is true.
			onload = false;
		}

		public override bool Save(bool recursive)
		{
			// Saving a template does nothing and reports success, in both overloads.
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		/// <summary>
		/// Only the FDPJFilterItem key resolves to a collection; templates, blank keys and unknown
		/// keys give null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			if (Key == FDPJFilterItemKey) return FDPJFilterItemCollection_;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		public override string Summary
		{
			get
			{
				// Template rows show the type name. Otherwise a non-blank result from the summary
				// template wins, else the operator's display text. With the empty template that
				// initRow sets, the result is GroupConcat_Summary.
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				return GroupConcat_Summary;
			}
		}

		public override IRow Copy()
		{
			// The copy is built through the manager constructor as a non-template row with the
			// same parents and type name. It is flagged as a copy before CopyTo fills it.
			IRow result = new FDPJFilterGroup(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDPJFilterGroup)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Re-reads the typed references from the field collection by name so they point at the
			// fields the base row now holds; each cast requires the named field to be of the
			// matching type.
			sequence_ = (FieldInt)fieldcollection[F_N_sequence];
			GroupConcat_ = (FieldEnum)fieldcollection[F_N_GroupConcat];
			Comment_ = (FieldMemo)fieldcollection[F_N_Comment];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Restores the typed collection reference from the piece dictionary under
			// FDPJFilterItemKey.
			FDPJFilterItemCollection_ = (FDPJFilterItemCollection)PieceCollection_[FDPJFilterItemKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as FDPJFilterGroup).FDPJFilterItemCollection_ = FDPJFilterItemCollection_;
			base.setCollectionInCopy(row_in);
		}
	}
}
