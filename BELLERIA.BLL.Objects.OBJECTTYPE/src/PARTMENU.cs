/*
 * Defines a row type of the OBJECTTYPE document that holds eleven typed fields: a Target
 * reference, the text fields Name, Caption, ToolTip, HotKey, AssemblyName and ClassName, two
 * Boolean enum flags, and the memo fields ClassConfig and Code. Every constructor sets the type
 * names and then calls initRow. initRow creates each field, registers it under its name constant,
 * subscribes the row to its document and, for non-template rows with a parent collection, attaches
 * a PARTPARAMMAP child collection. The public properties read and write through those field
 * objects, and loadFieldsBack re-binds them by the same constants. Template rows skip saving,
 * expose no child collections and are summarised by their type name.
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
	/// Method of a part's row (a row of PART).
	/// </summary>
	public class PARTMENU : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Cached template of this row type, fetched from the document in initRow only when a
		/// document is present and the row is not a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_Target = "Target";
		private FieldRow Target_ = null;
		public FieldRow FIELD_Target { get { return Target_; } }
		/// <summary>
		/// Each *_Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null, so callers never get null.
		/// </summary>
		public string Target_Summary { get { return ((FieldBase)FIELD_Target).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Target).ViewValue.ToString(); } }
		/// <summary>
		/// The getter casts the stored field value to IRow; a null value comes back as null, and a
		/// value of another type throws.
		/// </summary>
		public IRow Target { get { return (IRow)Target_.Value; } set { Target_.Value = value; } }
		public const string F_N_Name = "Name";
		private FieldString Name_ = null;
		public FieldString FIELD_Name { get { return Name_; } }
		public string Name_Summary { get { return ((FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Name).ViewValue.ToString(); } }
		public string Name { get { return Name_.Value; } set { Name_.Value = value; } }
		public const string F_N_Caption = "Caption";
		private FieldStringLocalized Caption_ = null;
		public FieldStringLocalized FIELD_Caption { get { return Caption_; } }
		public string Caption_Summary { get { return ((FieldBase)FIELD_Caption).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Caption).ViewValue.ToString(); } }
		public string Caption { get { return Caption_.Value; } set { Caption_.Value = value; } }
		public const string F_N_ToolTip = "ToolTip";
		private FieldStringLocalized ToolTip_ = null;
		public FieldStringLocalized FIELD_ToolTip { get { return ToolTip_; } }
		public string ToolTip_Summary { get { return ((FieldBase)FIELD_ToolTip).ViewValue == null ? string.Empty : ((FieldBase)FIELD_ToolTip).ViewValue.ToString(); } }
		public string ToolTip { get { return ToolTip_.Value; } set { ToolTip_.Value = value; } }
		public const string F_N_IsMenuItem = "IsMenuItem";
		private FieldEnum IsMenuItem_ = null;
		public FieldEnum FIELD_IsMenuItem { get { return IsMenuItem_; } }
		public string IsMenuItem_Summary { get { return ((FieldBase)FIELD_IsMenuItem).ViewValue == null ? string.Empty : ((FieldBase)FIELD_IsMenuItem).ViewValue.ToString(); } }
		/// <summary>
		/// The enum is stored as an int. initRow gives this field a default of -1, so the cast can
		/// yield an enumBoolean value that is not a named member.
		/// </summary>
		public enumBoolean IsMenuItem { get { return (enumBoolean)IsMenuItem_.Value; } set { IsMenuItem_.Value = (int)value; } }
		public const string F_N_IsToolBarButton = "IsToolBarButton";
		private FieldEnum IsToolBarButton_ = null;
		public FieldEnum FIELD_IsToolBarButton { get { return IsToolBarButton_; } }
		public string IsToolBarButton_Summary { get { return ((FieldBase)FIELD_IsToolBarButton).ViewValue == null ? string.Empty : ((FieldBase)FIELD_IsToolBarButton).ViewValue.ToString(); } }
		public enumBoolean IsToolBarButton { get { return (enumBoolean)IsToolBarButton_.Value; } set { IsToolBarButton_.Value = (int)value; } }
		public const string F_N_HotKey = "HotKey";
		private FieldString HotKey_ = null;
		public FieldString FIELD_HotKey { get { return HotKey_; } }
		public string HotKey_Summary { get { return ((FieldBase)FIELD_HotKey).ViewValue == null ? string.Empty : ((FieldBase)FIELD_HotKey).ViewValue.ToString(); } }
		public string HotKey { get { return HotKey_.Value; } set { HotKey_.Value = value; } }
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
		public const string F_N_Code = "Code";
		private FieldMemo Code_ = null;
		public FieldMemo FIELD_Code { get { return Code_; } }
		public string Code_Summary { get { return ((FieldBase)FIELD_Code).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Code).ViewValue.ToString(); } }
		public string Code { get { return Code_.Value; } set { Code_.Value = value; } }
		/// <summary>
		/// Only this constructor marks the row as new and assigns an ID. The ID is written after
		/// initRow, with onload raised, so the assignment counts as loading rather than as an edit.
		/// </summary>
		public PARTMENU(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		/// <summary>
		/// This constructor neither marks the row as new nor sets its ID.
		/// </summary>
		public PARTMENU(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PARTMENU(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		/// <summary>
		/// The template flag goes to the base constructor, so initRow skips both the row template
		/// lookup and the child collection for template rows.
		/// </summary>
		public PARTMENU(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PARTMENU(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		/// <summary>
		/// The typeName argument goes to the base constructor, and typeName_ is then set to
		/// PARTMENU whatever was passed. Copy uses this constructor.
		/// </summary>
		public PARTMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}
		public PARTMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PARTMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection, so callers
		/// must allow for null.
		/// </summary>
		private PARTPARAMMAPCollection PARTPARAMMAPCollection_ = null;
		public PARTPARAMMAPCollection PARTPARAMMAPCollection { get { return PARTPARAMMAPCollection_; } }

		/// <summary>
		/// The steps run in a fixed order: row metadata, then the fields, then ParentTreeRowID,
		/// then document subscription, then the child collection. loadFieldsBack and the properties
		/// depend on every field existing under its constant.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The row caption is decoded from a Base64 string at runtime.
			current_caption_ = SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGB0YLRgNC+0LrQuCDRgNCw0LfQtNC10LvQsA==");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("PARTMENU");
			// onload stays true until field creation and the ParentTreeRowID assignment finish, so
			// none of them registers as a user change.
			onload = true;
			// With an empty summary template, Summary falls straight through to Name_Summary.
			summary_template_ = "";
			// The reference parameters are an empty Guid as default, the manager, the target row
			// type GENERATOR_TARGET in document type GENPACKAGE, and this row as owner.
			Target_ = new FieldRow(F_N_Target, new object[] { Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = true;
			Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
			Name_ = new FieldString(F_N_Name, new object[] { string.Empty });
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			Caption_ = new FieldStringLocalized(F_N_Caption, new object[] { string.Empty });
			Caption_.CodeName = "StringLocalized";
			Caption_.AllowDBNull = true;
			Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			ToolTip_ = new FieldStringLocalized(F_N_ToolTip, new object[] { string.Empty });
			ToolTip_.CodeName = "StringLocalized";
			ToolTip_.AllowDBNull = true;
			ToolTip_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
			ToolTip_.ParentRow = this;
			fieldAdd(F_N_ToolTip, ToolTip_);
			// The default of -1 sits outside the assigned values, and the Boolean lookup table is
			// attached only when a Manager exists, so a row without a manager has no display
			// values for this field. IsToolBarButton follows the same rule.
			IsMenuItem_ = new FieldEnum(F_N_IsMenuItem, new object[] { -1 });
			if (Manager != null) IsMenuItem_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsMenuItem_.CodeName = "Boolean";
			IsMenuItem_.AllowDBNull = true;
			IsMenuItem_.Caption = SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
			IsMenuItem_.ParentRow = this;
			fieldAdd(F_N_IsMenuItem, IsMenuItem_);
			IsToolBarButton_ = new FieldEnum(F_N_IsToolBarButton, new object[] { -1 });
			if (Manager != null) IsToolBarButton_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsToolBarButton_.CodeName = "Boolean";
			IsToolBarButton_.AllowDBNull = true;
			IsToolBarButton_.Caption = SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
			IsToolBarButton_.ParentRow = this;
			fieldAdd(F_N_IsToolBarButton, IsToolBarButton_);
			HotKey_ = new FieldString(F_N_HotKey, new object[] { string.Empty });
			HotKey_.CodeName = "String";
			HotKey_.AllowDBNull = true;
			HotKey_.Caption = SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
			HotKey_.ParentRow = this;
			fieldAdd(F_N_HotKey, HotKey_);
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
			// ClassConfig and Code are memo fields with an empty-string default, like the plain
			// string fields.
			ClassConfig_ = new FieldMemo(F_N_ClassConfig, new object[] { string.Empty });
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCz0YPRgNCw0YbQuNGPINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			Code_ = new FieldMemo(F_N_Code, new object[] { string.Empty });
			Code_.CodeName = "Memo";
			Code_.AllowDBNull = true;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			// When there is no tree parent, the field is set to Guid.Empty, and only if the base
			// row defines ParentTreeRowID.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Subscription happens after every field exists, and only when the document implements
			// IObjectSubscriber.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
			// The child rows of the GUI object's tab; template rows and rows with no parent collection have none.
			if (parent != null && !isTemplate_)
			{
				// The collection takes parent.Document cast to Document and this row as owner. It
				// is registered under the key PARTPARAMMAP, which PieceByKey matches exactly.
				PARTPARAMMAPCollection_ = new PARTPARAMMAPCollection("PARTPARAMMAP", (Document)parent.Document, this);
				PieceCollectionAdd("PARTPARAMMAP", PARTPARAMMAPCollection_);
			}
		}

		/// <summary>
		/// Template rows report success without being written. Real rows pass the recursive flag on
		/// to the base save.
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
		/// Only the exact, case-sensitive key PARTPARAMMAP returns a collection. A null, blank or
		/// any other key gives null, as does any key on a template row.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			if (Key == "PARTPARAMMAP") return PARTPARAMMAPCollection_;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// Summary resolves in this order: the type name for templates, then a non-blank result
		/// from the summary template, then Name_Summary. For example, with an empty template and
		/// Name "Save", the summary is "Save".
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
				return Name_Summary;
			}
		}

		/// <summary>
		/// The copy is built as a non-template row with the same manager, document, parent and
		/// parent rows, so it gets its own new PARTPARAMMAP collection. isCopy_ is set before
		/// CopyTo fills in the field values.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new PARTMENU(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PARTMENU)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Field references are re-read from fieldcollection by the same constants used in initRow.
		/// The casts throw if a stored field has a different type from the one initRow created.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (FieldRow)fieldcollection[F_N_Target];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			ToolTip_ = (FieldStringLocalized)fieldcollection[F_N_ToolTip];
			IsMenuItem_ = (FieldEnum)fieldcollection[F_N_IsMenuItem];
			IsToolBarButton_ = (FieldEnum)fieldcollection[F_N_IsToolBarButton];
			HotKey_ = (FieldString)fieldcollection[F_N_HotKey];
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
			Code_ = (FieldMemo)fieldcollection[F_N_Code];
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
