/*
 * Defines a filter-group row of the OBJECTTYPE document with an ordering number, a logic-operator
 * enum and a memo comment. It also owns two child collections: the filter items and the nested
 * groups. initRow builds the fields under onload and, for non-template rows with a parent
 * collection, creates both collections from the parent's document and registers them as pieces, so
 * PieceByKey finds them by key. Summary shows the operator's display text unless a summary
 * template yields text, and the copy receives the item collection reference in
 * setCollectionInCopy.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Group of a field's dynamic filter (a row of FIELD), holding its FIELDFILTERITEM rows.
	/// </summary>
	public class FIELDFILTERGROUP : Row, IRow, IRowEvents
	{
		protected IRow rowtemplate;
		public const string F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		public string Sequence_Summary { get { return ((FieldBase)FIELD_Sequence).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Sequence).ViewValue.ToString(); } }
		/// <summary>
		/// Sequence is an int field that starts at 0 and does not allow DB null, so it always holds
		/// a number.
		/// </summary>
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }
		public const string F_N_GroupConcat = "GroupConcat";
		private FieldEnum GroupConcat_ = null;
		public FieldEnum FIELD_GroupConcat { get { return GroupConcat_; } }
		public string GroupConcat_Summary { get { return ((FieldBase)FIELD_GroupConcat).ViewValue == null ? string.Empty : ((FieldBase)FIELD_GroupConcat).ViewValue.ToString(); } }
		/// <summary>
		/// Exposed as a plain int; the allowed values come from the FilterLogicOperator enum table
		/// loaded in initRow.
		/// </summary>
		public int GroupConcat { get { return GroupConcat_.Value; } set { GroupConcat_.Value = value; } }
		public const string F_N_Comment = "Comment";
		private FieldMemo Comment_ = null;
		public FieldMemo FIELD_Comment { get { return Comment_; } }
		public string Comment_Summary { get { return ((FieldBase)FIELD_Comment).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Comment).ViewValue.ToString(); } }
		public string Comment { get { return Comment_.Value; } set { Comment_.Value = value; } }
		public const string FIELDFILTERITEMKey = "FIELDFILTERITEM";
		/// <summary>
		/// An instance field initializer, so the caption text is decoded again for every row
		/// constructed.
		/// </summary>
		public string FIELDFILTERITEMCaption = SystemUtils.StringFromBase64String("0K3Qu9C10LzQtdC90YIg0YTQuNC70YzRgtGA0LA=");
		private FIELDFILTERITEMCollection FIELDFILTERITEMCollection_ = null;
		/// <summary>
		/// Has no public accessor; it is reachable only through PieceByKey with the key
		/// FIELDFILTERGROUP.
		/// </summary>
		private FIELDFILTERGROUPCollection FIELDFILTERGROUPCollection_ = null;
		public FIELDFILTERITEMCollection FIELDFILTERITEMCollection { get { return FIELDFILTERITEMCollection_; } }
		public FIELDFILTERGROUP(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		public FIELDFILTERGROUP(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDFILTERGROUP(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDFILTERGROUP(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDFILTERGROUP(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDFILTERGROUP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDFILTERGROUP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FIELDFILTERGROUP";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC00LjQvdCw0LzQuNGH0LXRgdC60L7Qs9C+INGE0LjQu9GM0YLRgNCw");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FIELDFILTERGROUP");
			onload = true;
			summary_template_ = "";
			Sequence_ = new FieldInt(F_N_Sequence, new object[] { 0 });
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			GroupConcat_ = new FieldEnum(F_N_GroupConcat, new object[] { -1 });
			// The value table is loaded only when a manager is present; otherwise the field has no
			// table.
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
			// Template rows and rows without a parent collection get no child collections, so both
			// references stay null and PieceByKey returns null for either key.
			if (parent != null && !isTemplate_)
			{
				// The item collection uses the parent collection's document and takes this group
				// as its parent row.
				FIELDFILTERITEMCollection_ = new FIELDFILTERITEMCollection(FIELDFILTERITEMKey, (Document)parent.Document, this);
				PieceCollectionAdd(FIELDFILTERITEMKey, FIELDFILTERITEMCollection_);
				// The nested groups of the tree, under the same owner row, as PART holds its sub-sections.
				FIELDFILTERGROUPCollection_ = new FIELDFILTERGROUPCollection("FIELDFILTERGROUP", (Document)parent.Document, ParentRow, this);
				PieceCollectionAdd("FIELDFILTERGROUP", FIELDFILTERGROUPCollection_);
			}
			// Filled only when the base row defines ParentTreeRowID, with an empty Guid when there
			// is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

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

		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			// Keys are compared with ordinal, case-sensitive equality, so for example
			// fieldfilteritem in lower case returns null.
			if (Key == FIELDFILTERITEMKey) return FIELDFILTERITEMCollection_;
			if (Key == "FIELDFILTERGROUP") return FIELDFILTERGROUPCollection_;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// A template row returns its type name; otherwise a non-blank template result wins, and
		/// failing that the GroupConcat display text is shown, which is empty when ViewValue is
		/// null.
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
				return GroupConcat_Summary;
			}
		}

		public override IRow Copy()
		{
			// The copy is built through the manager constructor as a non-template row with the
			// same parents and type name, and it is flagged as a copy before CopyTo.
			IRow result = new FIELDFILTERGROUP(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FIELDFILTERGROUP)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Rebinds the typed field references by their names after a reload and before the base
			// runs; a field of another type under one of these names makes the cast throw.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			GroupConcat_ = (FieldEnum)fieldcollection[F_N_GroupConcat];
			Comment_ = (FieldMemo)fieldcollection[F_N_Comment];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Re-reads the item collection from PieceCollection_ under the same key that initRow
			// used to register it.
			FIELDFILTERITEMCollection_ = (FIELDFILTERITEMCollection)PieceCollection_[FIELDFILTERITEMKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// row_in must be a FIELDFILTERGROUP, since the as-cast yields null otherwise and the
		/// assignment then throws. The copy is handed this row's own item collection instance.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as FIELDFILTERGROUP).FIELDFILTERITEMCollection_ = FIELDFILTERITEMCollection_;
			base.setCollectionInCopy(row_in);
		}
	}
}
