/*
 * Defines the FIELDUIEVENTS row type of OBJECTTYPE documents. It holds an event from the
 * GUIFieldControlEvents enumeration and a reference to a GENERATOR_TARGET row of a GENPACKAGE
 * document. It also holds a code memo, an assembly name, a class name and a class configuration
 * memo. Constructors set the type names and call initRow, which creates these six fields and
 * registers them in the row's field collection. No child collection is attached, so PieceByKey
 * always returns null. Copy and loadFieldsBack rebuild and re-read the same six fields, and
 * template rows skip saving.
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
	/// UI event of a field (a row of FIELD).
	/// </summary>
	public class FIELDUIEVENTS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// initRow sets this from the document's FIELDUIEVENTS template only when the row has a
		/// document and is not a template. Otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_UIEvent = "UIEvent";
		private FieldEnum UIEvent_ = null;
		public FieldEnum FIELD_UIEvent { get { return UIEvent_; } }
		/// <summary>
		/// Each _Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null.
		/// </summary>
		public string UIEvent_Summary { get { return ((FieldBase)FIELD_UIEvent).ViewValue == null ? string.Empty : ((FieldBase)FIELD_UIEvent).ViewValue.ToString(); } }
		/// <summary>
		/// UIEvent is exposed as a plain int, not as an enum type. A freshly built row holds -1.
		/// </summary>
		public int UIEvent { get { return UIEvent_.Value; } set { UIEvent_.Value = value; } }
		public const string F_N_Target = "Target";
		private FieldRow Target_ = null;
		public FieldRow FIELD_Target { get { return Target_; } }
		public string Target_Summary { get { return ((FieldBase)FIELD_Target).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Target).ViewValue.ToString(); } }
		/// <summary>
		/// The getter casts the FieldRow's Value to IRow. The setter stores the given row in the
		/// field.
		/// </summary>
		public IRow Target { get { return (IRow)Target_.Value; } set { Target_.Value = value; } }
		public const string F_N_EventCode = "EventCode";
		private FieldMemo EventCode_ = null;
		public FieldMemo FIELD_EventCode { get { return EventCode_; } }
		public string EventCode_Summary { get { return ((FieldBase)FIELD_EventCode).ViewValue == null ? string.Empty : ((FieldBase)FIELD_EventCode).ViewValue.ToString(); } }
		/// <summary>
		/// EventCode and ClassConfig are memo fields, while AssemblyName and ClassName are plain
		/// strings. All four start as string.Empty and allow DB nulls.
		/// </summary>
		public string EventCode { get { return EventCode_.Value; } set { EventCode_.Value = value; } }
		public const string F_N_AssemblyName = "AssemblyName";
		private FieldString AssemblyName_ = null;
		public FieldString FIELD_AssemblyName { get { return AssemblyName_; } }
		public string AssemblyName_Summary { get { return ((FieldBase)FIELD_AssemblyName).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AssemblyName).ViewValue.ToString(); } }
		public string AssemblyName { get { return AssemblyName_.Value; } set { AssemblyName_.Value = value; } }
		public const string F_N_ClassName = "ClassName";
		private FieldString ClassName_ = null;
		public FieldString FIELD_ClassName { get { return ClassName_; } }
		public string ClassName_Summary { get { return ((FieldBase)FIELD_ClassName).ViewValue == null ? string.Empty : ((FieldBase)FIELD_ClassName).ViewValue.ToString(); } }
		public string ClassName { get { return ClassName_.Value; } set { ClassName_.Value = value; } }
		public const string F_N_ClassConfig = "ClassConfig";
		private FieldMemo ClassConfig_ = null;
		public FieldMemo FIELD_ClassConfig { get { return ClassConfig_; } }
		public string ClassConfig_Summary { get { return ((FieldBase)FIELD_ClassConfig).ViewValue == null ? string.Empty : ((FieldBase)FIELD_ClassConfig).ViewValue.ToString(); } }
		public string ClassConfig { get { return ClassConfig_.Value; } set { ClassConfig_.Value = value; } }
		/// <summary>
		/// Constructor for a brand-new row. It marks the row new and builds the fields, then writes
		/// IDnew into the ID field with onload set to true around the write.
		/// </summary>
		public FIELDUIEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		/// <summary>
		/// The remaining constructors differ only in which base constructor records the manager,
		/// document, parent tree row and template flag. All of them set the type names before
		/// initRow reads isTemplate_, document_ and Manager.
		/// </summary>
		public FIELDUIEVENTS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDUIEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public FIELDUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FIELDUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// The row caption and each field caption are produced at run time by
			// SystemUtils.StringFromBase64String.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUk=");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FIELDUIEVENTS");
			onload = true;
			summary_template_ = "";
			UIEvent_ = new FieldEnum(F_N_UIEvent, new object[] { -1 });
			// The event lookup table is loaded only when a manager is present. Without a manager,
			// UIEvent keeps its -1 default and has no table.
			if (Manager != null) UIEvent_.DataTable = Manager.EnumeratorToDataTable("GUIFieldControlEvents", true);
			UIEvent_.CodeName = "GUIFieldControlEvents";
			UIEvent_.AllowDBNull = true;
			UIEvent_.Caption = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			UIEvent_.ParentRow = this;
			fieldAdd(F_N_UIEvent, UIEvent_);
			// No default filter group is added to Target. The reference is therefore not narrowed
			// by this row's DocumentID.
			Target_ = new FieldRow(F_N_Target, new object[] { Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = true;
			Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
			EventCode_ = new FieldMemo(F_N_EventCode, new object[] { string.Empty });
			EventCode_.CodeName = "Memo";
			EventCode_.AllowDBNull = true;
			EventCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			EventCode_.ParentRow = this;
			fieldAdd(F_N_EventCode, EventCode_);
			AssemblyName_ = new FieldString(F_N_AssemblyName, new object[] { string.Empty });
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			ClassName_ = new FieldString(F_N_ClassName, new object[] { string.Empty });
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
			ClassConfig_ = new FieldMemo(F_N_ClassConfig, new object[] { string.Empty });
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			// When the base row has a ParentTreeRowID field, it receives the parent tree row's ID,
			// or Guid.Empty if there is none.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Documents that implement IObjectSubscriber are told about each row as it is
			// initialised.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			// onload returns to false only after every field is added and the subscription is
			// done. No child collection is created for this row type.
			onload = false;
		}

		public override bool Save(bool recursive)
		{
			// Template rows report success without saving. Both Save overloads apply the same
			// rule.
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
			// No key maps to a collection here: template rows, blank keys and every other key all
			// return null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		public override string Summary
		{
			get
			{
				// Template rows return their type name. Otherwise a non-blank result from the
				// summary template wins. Because initRow leaves summary_template_ empty, the usual
				// result is the view text of the selected UI event.
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				return UIEvent_Summary;
			}
		}

		public override IRow Copy()
		{
			// The copy is built with template false, so initRow gives it its own six fields before
			// CopyTo fills in the values.
			IRow result = new FIELDUIEVENTS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FIELDUIEVENTS)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Each cast expects the collection entry under that name to have the same field type.
			// An entry of another type throws InvalidCastException here.
			UIEvent_ = (FieldEnum)fieldcollection[F_N_UIEvent];
			Target_ = (FieldRow)fieldcollection[F_N_Target];
			EventCode_ = (FieldMemo)fieldcollection[F_N_EventCode];
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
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
		/// Both collection overrides only delegate to the base class, since this row type owns no
		/// child collections.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}
