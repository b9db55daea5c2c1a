/*
 * Defines the FIELDRESTRICTION row type of OBJECTTYPE documents. It holds a sequence number, a
 * reference to a FIELD row of the same document, and AllowRead and AllowModify flags stored as
 * Boolean enum values. Every constructor sets the type names and then calls initRow. initRow
 * creates the four typed fields and registers them in the row's field collection under their F_N_
 * names. For non-template rows with a parent collection, it also attaches a FIELDMENURESTRICT
 * child collection. loadFieldsBack re-reads the typed field references from the field collection,
 * and template rows neither save nor expose a child collection.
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
	/// Restriction of a field in a mode (a row of STRUCTRESTRICTION).
	/// </summary>
	public class FIELDRESTRICTION : Row, IRow, IRowEvents
	{
		/// <summary>
		/// initRow sets this from the document's FIELDRESTRICTION template only when the row has a
		/// document and is not itself a template. Otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Each _Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null.
		/// </summary>
		public string Sequence_Summary { get { return ((FieldBase)FIELD_Sequence).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Sequence).ViewValue.ToString(); } }
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }
		public const string F_N_TheField = "TheField";
		private FieldRow TheField_ = null;
		public FieldRow FIELD_TheField { get { return TheField_; } }
		public string TheField_Summary { get { return ((FieldBase)FIELD_TheField).ViewValue == null ? string.Empty : ((FieldBase)FIELD_TheField).ViewValue.ToString(); } }
		/// <summary>
		/// The getter casts the FieldRow's Value to IRow. The setter stores the given row in the
		/// field.
		/// </summary>
		public IRow TheField { get { return (IRow)TheField_.Value; } set { TheField_.Value = value; } }
		public const string F_N_AllowRead = "AllowRead";
		private FieldEnum AllowRead_ = null;
		public FieldEnum FIELD_AllowRead { get { return AllowRead_; } }
		public string AllowRead_Summary { get { return ((FieldBase)FIELD_AllowRead).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowRead).ViewValue.ToString(); } }
		/// <summary>
		/// The Boolean enum is stored as an int: the getter casts FieldEnum.Value to enumBoolean
		/// and the setter casts back. A freshly built row holds -1 in both flags.
		/// </summary>
		public enumBoolean AllowRead { get { return (enumBoolean)AllowRead_.Value; } set { AllowRead_.Value = (int)value; } }
		public const string F_N_AllowModify = "AllowModify";
		private FieldEnum AllowModify_ = null;
		public FieldEnum FIELD_AllowModify { get { return AllowModify_; } }
		public string AllowModify_Summary { get { return ((FieldBase)FIELD_AllowModify).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowModify).ViewValue.ToString(); } }
		public enumBoolean AllowModify { get { return (enumBoolean)AllowModify_.Value; } set { AllowModify_.Value = (int)value; } }
		/// <summary>
		/// Constructor for a brand-new row. It marks the row new and builds the fields, then writes
		/// IDnew into the ID field. onload is set to true around that write, the same way initRow
		/// sets it while filling fields.
		/// </summary>
		public FIELDRESTRICTION(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		/// <summary>
		/// The remaining constructors differ only in which base constructor records the manager,
		/// document, parent tree row and template flag. Each one sets typeName_ and
		/// documentTypeName_ before calling initRow, and initRow relies on isTemplate_, document_
		/// and Manager being set by then.
		/// </summary>
		public FIELDRESTRICTION(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDRESTRICTION(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDRESTRICTION(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDRESTRICTION(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDRESTRICTION(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDRESTRICTION(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FIELDRESTRICTION";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection. PieceByKey
		/// then returns that null.
		/// </summary>
		private FIELDMENURESTRICTCollection FIELDMENURESTRICTCollection_ = null;
		public FIELDMENURESTRICTCollection FIELDMENURESTRICTCollection { get { return FIELDMENURESTRICTCollection_; } }

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The row caption and each field caption are produced at run time by
			// SystemUtils.StringFromBase64String.
			current_caption_ = SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvQtdC5");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FIELDRESTRICTION");
			onload = true;
			summary_template_ = "";
			Sequence_ = new FieldInt(F_N_Sequence, new object[] { 0 });
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			TheField_ = new FieldRow(F_N_TheField, new object[] { Guid.Empty, Manager, "FIELD", "OBJECTTYPE", this });
			// Adds a default AND filter group on DocumentID equal to this row's DocumentID. The
			// reference is thereby narrowed to FIELD rows of the same document.
			TheField_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			TheField_.CodeName = "RowReference";
			TheField_.AllowDBNull = true;
			TheField_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LUsINC90LAg0LrQvtGC0L7RgNC+0LUg0L3QsNC60LvQsNC00YvQstCw0LXRgtGB0Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjQtQ==");
			TheField_.ParentRow = this;
			fieldAdd(F_N_TheField, TheField_);
			AllowRead_ = new FieldEnum(F_N_AllowRead, new object[] { -1 });
			// The Boolean lookup table is loaded only when a manager is present. Without a
			// manager, the field keeps its -1 default and has no table.
			if (Manager != null) AllowRead_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowRead_.CodeName = "Boolean";
			AllowRead_.AllowDBNull = true;
			AllowRead_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
			AllowRead_.ParentRow = this;
			fieldAdd(F_N_AllowRead, AllowRead_);
			AllowModify_ = new FieldEnum(F_N_AllowModify, new object[] { -1 });
			if (Manager != null) AllowModify_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowModify_.CodeName = "Boolean";
			AllowModify_.AllowDBNull = true;
			AllowModify_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdCwINC80L7QtNC40YTQuNC60LDRhtC40Y8=");
			AllowModify_.ParentRow = this;
			fieldAdd(F_N_AllowModify, AllowModify_);
			// When the base row has a ParentTreeRowID field, it receives the parent tree row's ID,
			// or Guid.Empty if there is no parent tree row.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Documents that implement IObjectSubscriber are told about each row as it is
			// initialised.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
			// The child rows of the GUI object's tab; template rows and rows with no parent collection have none.
			if (parent != null && !isTemplate_)
			{
				FIELDMENURESTRICTCollection_ = new FIELDMENURESTRICTCollection("FIELDMENURESTRICT", (Document)parent.Document, this);
				PieceCollectionAdd("FIELDMENURESTRICT", FIELDMENURESTRICTCollection_);
			}
		}

		public override bool Save(bool recursive)
		{
			// Template rows report success without saving anything. Both Save overloads apply the
			// same rule.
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
			// Only the key FIELDMENURESTRICT maps to a collection. Template rows, blank keys and
			// any other key return null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			if (Key == "FIELDMENURESTRICT") return FIELDMENURESTRICTCollection_;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		public override string Summary
		{
			get
			{
				// Template rows return their type name. Otherwise a non-blank result from the
				// summary template wins. initRow leaves summary_template_ empty, so the usual
				// result is the view text of the TheField reference.
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				return TheField_Summary;
			}
		}

		public override IRow Copy()
		{
			// The copy is built through the seven-argument constructor with template false.
			// initRow therefore gives the copy its own fields, and its own child collection when
			// parent_ is set, before CopyTo fills in the values.
			IRow result = new FIELDRESTRICTION(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FIELDRESTRICTION)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Each cast expects the collection entry under that name to have the same field type.
			// An entry of another type throws InvalidCastException here.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			TheField_ = (FieldRow)fieldcollection[F_N_TheField];
			AllowRead_ = (FieldEnum)fieldcollection[F_N_AllowRead];
			AllowModify_ = (FieldEnum)fieldcollection[F_N_AllowModify];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// The row reports no multilanguage data and is not loggable.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// The override only delegates to the base class. Any handling of the FIELDMENURESTRICT
		/// collection during a copy is left to Row.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}
