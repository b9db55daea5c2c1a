/*
 * Defines a row type of the OBJECTTYPE document with three fields: a reference to a DOCSTATUS row,
 * a GalbeTec field tied to FDSTATUS, and a Boolean enum. Each constructor sets the type names and
 * calls initRow, which builds and registers the fields under onload, fills ParentTreeRowID, and
 * subscribes the row to the document. loadFieldsBack rebinds the typed field references by name
 * from the field collection, so the F_N_ constants must match the names given to fieldAdd. Summary
 * falls back to the StatusToRef display text.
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
	/// Transition out of a document status (a row of DOCSTATUS).
	/// </summary>
	public class DSSTEPOUT : Row, IRow, IRowEvents
	{
		protected IRow rowtemplate;
		/// <summary>
		/// Each name constant is both the key passed to fieldAdd and the key loadFieldsBack uses to
		/// find the field again.
		/// </summary>
		public const string F_N_InStatus = "InStatus";
		private FieldRow InStatus_ = null;
		public FieldRow FIELD_InStatus { get { return InStatus_; } }
		/// <summary>
		/// Each _Summary property returns an empty string when the field's ViewValue is null,
		/// otherwise the ViewValue as text.
		/// </summary>
		public string InStatus_Summary { get { return ((FieldBase)FIELD_InStatus).ViewValue == null ? string.Empty : ((FieldBase)FIELD_InStatus).ViewValue.ToString(); } }
		public IRow InStatus { get { return (IRow)InStatus_.Value; } set { InStatus_.Value = value; } }
		public const string F_N_StatusToRef = "StatusToRef";
		private GalbeTec StatusToRef_ = null;
		public GalbeTec FIELD_StatusToRef { get { return StatusToRef_; } }
		public string StatusToRef_Summary { get { return ((FieldBase)FIELD_StatusToRef).ViewValue == null ? string.Empty : ((FieldBase)FIELD_StatusToRef).ViewValue.ToString(); } }
		public IDocument StatusToRef { get { return StatusToRef_.Value; } set { StatusToRef_.Value = value; } }
		public const string F_N_IsOnlyIt = "IsOnlyIt";
		private FieldEnum IsOnlyIt_ = null;
		public FieldEnum FIELD_IsOnlyIt { get { return IsOnlyIt_; } }
		public string IsOnlyIt_Summary { get { return ((FieldBase)FIELD_IsOnlyIt).ViewValue == null ? string.Empty : ((FieldBase)FIELD_IsOnlyIt).ViewValue.ToString(); } }
		/// <summary>
		/// Stored in the field as an int and cast back to enumBoolean on read, so the getter
		/// returns whatever int is stored, cast to enumBoolean.
		/// </summary>
		public enumBoolean IsOnlyIt { get { return (enumBoolean)IsOnlyIt_.Value; } set { IsOnlyIt_.Value = (int)value; } }
		public DSSTEPOUT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			// isNew is set before initRow; the ID is written afterwards under a fresh onload,
			// because initRow leaves onload false.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		public DSSTEPOUT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public DSSTEPOUT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public DSSTEPOUT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public DSSTEPOUT(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public DSSTEPOUT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public DSSTEPOUT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "DSSTEPOUT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marked as a collection row, unlike the header-style rows that use RowDataType.Row.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw==");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("DSSTEPOUT");
			onload = true;
			summary_template_ = "";
			// Built with an empty Guid, the manager, the target row type DOCSTATUS, the document
			// type OBJECTTYPE, and this row as the last argument.
			InStatus_ = new FieldRow(F_N_InStatus, new object[] { Guid.Empty, Manager, "DOCSTATUS", "OBJECTTYPE", this });
			// Adds an AND filter group requiring DocumentID to equal this row's DocumentID. The
			// value is read once here, at construction.
			InStatus_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			InStatus_.CodeName = "RowReference";
			InStatus_.AllowDBNull = true;
			InStatus_.Caption = SystemUtils.StringFromBase64String("0JIg0YHQvtGB0YLQvtGP0L3QuNC4");
			InStatus_.ParentRow = this;
			fieldAdd(F_N_InStatus, InStatus_);
			// The GalbeTec field gets FDSTATUS, this row and an empty Guid; its value is exposed
			// as an IDocument through StatusToRef.
			StatusToRef_ = new GalbeTec(F_N_StatusToRef, new object[] { "FDSTATUS", this, Guid.Empty });
			StatusToRef_.CodeName = "DocumentReference";
			StatusToRef_.AllowDBNull = true;
			StatusToRef_.Caption = SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LQ=");
			StatusToRef_.ParentRow = this;
			fieldAdd(F_N_StatusToRef, StatusToRef_);
			IsOnlyIt_ = new FieldEnum(F_N_IsOnlyIt, new object[] { -1 });
			// The enum's value table comes from the manager's Boolean enumerator; with no manager
			// the field has no table.
			if (Manager != null) IsOnlyIt_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsOnlyIt_.CodeName = "Boolean";
			IsOnlyIt_.AllowDBNull = true;
			IsOnlyIt_.Caption = SystemUtils.StringFromBase64String("0JjRgdC60LvRjtGH0LjRgtC10LvRjNC90YvQuSDQv9C10YDQtdGF0L7QtA==");
			IsOnlyIt_.ParentRow = this;
			fieldAdd(F_N_IsOnlyIt, IsOnlyIt_);
			// Filled only when the base row defines ParentTreeRowID; the value is an empty Guid
			// when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Subscription happens while onload is still true, before the flag is cleared below.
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

		/// <summary>
		/// Always returns null: this row owns no piece collections, so after the template and
		/// blank-key checks every key yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// The order of choice: a template row returns its type name, then a non-blank result from
		/// the summary template, otherwise StatusToRef_Summary. Because initRow leaves the template
		/// empty, a row with nothing in StatusToRef returns an empty summary.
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
				return StatusToRef_Summary;
			}
		}

		public override IRow Copy()
		{
			// The copy comes from the manager constructor as a non-template row with the same
			// parents and type name, and it is flagged as a copy before CopyTo fills it.
			IRow result = new DSSTEPOUT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((DSSTEPOUT)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Runs when fields are restored into fieldcollection; the typed references are rebound
			// before the base runs. A field of another type stored under one of these names makes
			// the cast throw InvalidCastException.
			InStatus_ = (FieldRow)fieldcollection[F_N_InStatus];
			StatusToRef_ = (GalbeTec)fieldcollection[F_N_StatusToRef];
			IsOnlyIt_ = (FieldEnum)fieldcollection[F_N_IsOnlyIt];
			base.loadFieldsBack();
		}

		/// <summary>
		/// With no piece collections of its own, collection reload and copy only defer to the base
		/// row.
		/// </summary>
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
