/*
 * Defines one row type that links a document part to a journal and holds that link's settings. The
 * settings are three row references, one standard-view-field choice and ten Boolean-coded switches
 * such as add, delete, edit, run, filter, print, export, settings and search. Each constructor
 * sets the type names and then calls initRow. initRow builds every field, registers it by name
 * and, if the document accepts subscribers, subscribes the row. loadFieldsBack later points the
 * private references at the registered fields again. Template rows skip saving, report their type
 * name as summary and return no child collections.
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
	/// Link of a document part to a journal: which journal shows the part's rows and what it allows.
	/// </summary>
	public class FDPartJournal : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Row template fetched from the document by type name; initRow fills it only for a
		/// non-template row with a document, so otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// Each field follows one pattern: a name constant that keys the field collection, a
		/// private reference, a FIELD_ accessor, a _Summary string, and a typed property that reads
		/// or writes the field's Value.
		/// </summary>
		public const string F_N_Journal = "Journal";
		private GalbeTec Journal_ = null;
		public GalbeTec FIELD_Journal { get { return Journal_; } }
		/// <summary>
		/// Gives an empty string, not null, when the field has no view value, so callers can
		/// concatenate without a null check.
		/// </summary>
		public string Journal_Summary { get { return ((FieldBase)FIELD_Journal).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Journal).ViewValue.ToString(); } }
		/// <summary>
		/// Reads and writes the field's Value directly, so it throws if used before initRow has
		/// created Journal_.
		/// </summary>
		public IDocument Journal { get { return Journal_.Value; } set { Journal_.Value = value; } }
		public const string F_N_PART = "PART";
		private FieldRow PART_ = null;
		public FieldRow FIELD_PART { get { return PART_; } }
		public string PART_Summary { get { return ((FieldBase)FIELD_PART).ViewValue == null ? string.Empty : ((FieldBase)FIELD_PART).ViewValue.ToString(); } }
		/// <summary>
		/// The cast assumes the field's Value is an IRow or null; a value of any other type throws
		/// InvalidCastException.
		/// </summary>
		public IRow PART { get { return (IRow)PART_.Value; } set { PART_.Value = value; } }
		public const string F_N_LinkField = "LinkField";
		private FieldRow LinkField_ = null;
		public FieldRow FIELD_LinkField { get { return LinkField_; } }
		public string LinkField_Summary { get { return ((FieldBase)FIELD_LinkField).ViewValue == null ? string.Empty : ((FieldBase)FIELD_LinkField).ViewValue.ToString(); } }
		public IRow LinkField { get { return (IRow)LinkField_.Value; } set { LinkField_.Value = value; } }
		public const string F_N_LikedJounalColumn = "LikedJounalColumn";
		private FieldRow LikedJounalColumn_ = null;
		public FieldRow FIELD_LikedJounalColumn { get { return LikedJounalColumn_; } }
		public string LikedJounalColumn_Summary { get { return ((FieldBase)FIELD_LikedJounalColumn).ViewValue == null ? string.Empty : ((FieldBase)FIELD_LikedJounalColumn).ViewValue.ToString(); } }
		public IRow LikedJounalColumn { get { return (IRow)LikedJounalColumn_.Value; } set { LikedJounalColumn_.Value = value; } }
		public const string F_N_StdLinkFields = "StdLinkFields";
		private FieldEnum StdLinkFields_ = null;
		public FieldEnum FIELD_StdLinkFields { get { return StdLinkFields_; } }
		public string StdLinkFields_Summary { get { return ((FieldBase)FIELD_StdLinkFields).ViewValue == null ? string.Empty : ((FieldBase)FIELD_StdLinkFields).ViewValue.ToString(); } }
		/// <summary>
		/// The enum is stored as an int; the getter casts the stored int back, and the setter
		/// stores the enum's numeric value.
		/// </summary>
		public enumStandardViewFields StdLinkFields { get { return (enumStandardViewFields)StdLinkFields_.Value; } set { StdLinkFields_.Value = (int)value; } }
		public const string F_N_IsAutoAdd = "IsAutoAdd";
		private FieldEnum IsAutoAdd_ = null;
		public FieldEnum FIELD_IsAutoAdd { get { return IsAutoAdd_; } }
		public string IsAutoAdd_Summary { get { return ((FieldBase)FIELD_IsAutoAdd).ViewValue == null ? string.Empty : ((FieldBase)FIELD_IsAutoAdd).ViewValue.ToString(); } }
		/// <summary>
		/// Same int-backed pattern as StdLinkFields, using the Boolean enumerator.
		/// </summary>
		public enumBoolean IsAutoAdd { get { return (enumBoolean)IsAutoAdd_.Value; } set { IsAutoAdd_.Value = (int)value; } }
		public const string F_N_AllowAdd = "AllowAdd";
		private FieldEnum AllowAdd_ = null;
		public FieldEnum FIELD_AllowAdd { get { return AllowAdd_; } }
		public string AllowAdd_Summary { get { return ((FieldBase)FIELD_AllowAdd).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowAdd).ViewValue.ToString(); } }
		public enumBoolean AllowAdd { get { return (enumBoolean)AllowAdd_.Value; } set { AllowAdd_.Value = (int)value; } }
		public const string F_N_AllowDel = "AllowDel";
		private FieldEnum AllowDel_ = null;
		public FieldEnum FIELD_AllowDel { get { return AllowDel_; } }
		public string AllowDel_Summary { get { return ((FieldBase)FIELD_AllowDel).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowDel).ViewValue.ToString(); } }
		public enumBoolean AllowDel { get { return (enumBoolean)AllowDel_.Value; } set { AllowDel_.Value = (int)value; } }
		public const string F_N_AllowEdit = "AllowEdit";
		private FieldEnum AllowEdit_ = null;
		public FieldEnum FIELD_AllowEdit { get { return AllowEdit_; } }
		public string AllowEdit_Summary { get { return ((FieldBase)FIELD_AllowEdit).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowEdit).ViewValue.ToString(); } }
		public enumBoolean AllowEdit { get { return (enumBoolean)AllowEdit_.Value; } set { AllowEdit_.Value = (int)value; } }
		public const string F_N_AllowRun = "AllowRun";
		private FieldEnum AllowRun_ = null;
		public FieldEnum FIELD_AllowRun { get { return AllowRun_; } }
		public string AllowRun_Summary { get { return ((FieldBase)FIELD_AllowRun).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowRun).ViewValue.ToString(); } }
		public enumBoolean AllowRun { get { return (enumBoolean)AllowRun_.Value; } set { AllowRun_.Value = (int)value; } }
		public const string F_N_AllowFilter = "AllowFilter";
		private FieldEnum AllowFilter_ = null;
		public FieldEnum FIELD_AllowFilter { get { return AllowFilter_; } }
		public string AllowFilter_Summary { get { return ((FieldBase)FIELD_AllowFilter).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowFilter).ViewValue.ToString(); } }
		public enumBoolean AllowFilter { get { return (enumBoolean)AllowFilter_.Value; } set { AllowFilter_.Value = (int)value; } }
		public const string F_N_AllowPrint = "AllowPrint";
		private FieldEnum AllowPrint_ = null;
		public FieldEnum FIELD_AllowPrint { get { return AllowPrint_; } }
		public string AllowPrint_Summary { get { return ((FieldBase)FIELD_AllowPrint).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowPrint).ViewValue.ToString(); } }
		public enumBoolean AllowPrint { get { return (enumBoolean)AllowPrint_.Value; } set { AllowPrint_.Value = (int)value; } }
		public const string F_N_AllowExport = "AllowExport";
		private FieldEnum AllowExport_ = null;
		public FieldEnum FIELD_AllowExport { get { return AllowExport_; } }
		public string AllowExport_Summary { get { return ((FieldBase)FIELD_AllowExport).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowExport).ViewValue.ToString(); } }
		public enumBoolean AllowExport { get { return (enumBoolean)AllowExport_.Value; } set { AllowExport_.Value = (int)value; } }
		public const string F_N_AllowSettings = "AllowSettings";
		private FieldEnum AllowSettings_ = null;
		public FieldEnum FIELD_AllowSettings { get { return AllowSettings_; } }
		public string AllowSettings_Summary { get { return ((FieldBase)FIELD_AllowSettings).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowSettings).ViewValue.ToString(); } }
		public enumBoolean AllowSettings { get { return (enumBoolean)AllowSettings_.Value; } set { AllowSettings_.Value = (int)value; } }
		public const string F_N_AllowSearch = "AllowSearch";
		private FieldEnum AllowSearch_ = null;
		public FieldEnum FIELD_AllowSearch { get { return AllowSearch_; } }
		public string AllowSearch_Summary { get { return ((FieldBase)FIELD_AllowSearch).ViewValue == null ? string.Empty : ((FieldBase)FIELD_AllowSearch).ViewValue.ToString(); } }
		public enumBoolean AllowSearch { get { return (enumBoolean)AllowSearch_.Value; } set { AllowSearch_.Value = (int)value; } }
		/// <summary>
		/// Creates a brand-new row with a caller-chosen ID. isNew is set before initRow, and the ID
		/// is written only after all fields exist, because FieldByName("ID") must find a registered
		/// field.
		/// </summary>
		public FDPartJournal(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			isNew = true;
			initRow(parent, parentRow);
			// The ID is assigned with onload raised, the same way initRow populates its fields.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}
		/// <summary>
		/// Used for existing rows: isNew is not touched here, so the base constructor decides its
		/// value.
		/// </summary>
		public FDPartJournal(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPartJournal(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPartJournal(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPartJournal(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		/// <summary>
		/// The typeName argument is passed to the base constructor, but typeName_ is then
		/// overwritten with "FDPartJournal".
		/// </summary>
		public FDPartJournal(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}
		public FDPartJournal(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "FDPartJournal";
			documentTypeName_ = "FDPartJournal";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Sets up this row and must run once per instance, from every constructor. Every field is
		/// created, configured and added under its name constant, and loadFieldsBack later relies
		/// on those names and types. onload is held true for the whole setup and cleared only at
		/// the end.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is stored as a Base64 string and decoded here.
			current_caption_ = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("FDPartJournal");
			onload = true;
			summary_template_ = "";
			// The journal reference starts from Guid.Empty and is bound to this row as its owner.
			Journal_ = new GalbeTec(F_N_Journal, new object[] { "FDJournal", this, Guid.Empty });
			Journal_.CodeName = "DocumentReference";
			Journal_.AllowDBNull = true;
			Journal_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_Journal_Caption;
			Journal_.ParentRow = this;
			fieldAdd(F_N_Journal, Journal_);
			// PART and LinkField both take "OBJECTTYPE" as their fourth argument, while
			// LikedJounalColumn below uses "JournalColumn" with "FDJournal".
			PART_ = new FieldRow(F_N_PART, new object[] { Guid.Empty, Manager, "PART", "OBJECTTYPE", this });
			PART_.CodeName = "RowReference";
			PART_.AllowDBNull = true;
			PART_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_PART_Caption;
			PART_.ParentRow = this;
			fieldAdd(F_N_PART, PART_);
			LinkField_ = new FieldRow(F_N_LinkField, new object[] { Guid.Empty, Manager, "FIELD", "OBJECTTYPE", this });
			LinkField_.CodeName = "RowReference";
			LinkField_.AllowDBNull = true;
			LinkField_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_LinkField_Caption;
			LinkField_.ParentRow = this;
			fieldAdd(F_N_LinkField, LinkField_);
			LikedJounalColumn_ = new FieldRow(F_N_LikedJounalColumn, new object[] { Guid.Empty, Manager, "JournalColumn", "FDJournal", this });
			LikedJounalColumn_.CodeName = "RowReference";
			LikedJounalColumn_.AllowDBNull = true;
			LikedJounalColumn_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_LikedJounalColumn_Caption;
			LikedJounalColumn_.ParentRow = this;
			fieldAdd(F_N_LikedJounalColumn, LikedJounalColumn_);
			// Every enum field is built with -1 as its initial argument, and each allows DBNull.
			StdLinkFields_ = new FieldEnum(F_N_StdLinkFields, new object[] { -1 });
			// The list of allowed values is loaded only when a Manager is available; without one,
			// the field has no DataTable.
			if (Manager != null) StdLinkFields_.DataTable = Manager.EnumeratorToDataTable("StandardViewFields", true);
			StdLinkFields_.CodeName = "StandardViewFields";
			StdLinkFields_.AllowDBNull = true;
			StdLinkFields_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_StdLinkFields_Caption;
			StdLinkFields_.ParentRow = this;
			fieldAdd(F_N_StdLinkFields, StdLinkFields_);
			IsAutoAdd_ = new FieldEnum(F_N_IsAutoAdd, new object[] { -1 });
			if (Manager != null) IsAutoAdd_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsAutoAdd_.CodeName = "Boolean";
			IsAutoAdd_.AllowDBNull = true;
			IsAutoAdd_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_IsAutoAdd_Caption;
			IsAutoAdd_.ParentRow = this;
			fieldAdd(F_N_IsAutoAdd, IsAutoAdd_);
			AllowAdd_ = new FieldEnum(F_N_AllowAdd, new object[] { -1 });
			if (Manager != null) AllowAdd_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowAdd_.CodeName = "Boolean";
			AllowAdd_.AllowDBNull = true;
			AllowAdd_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowAdd_Caption;
			AllowAdd_.ParentRow = this;
			fieldAdd(F_N_AllowAdd, AllowAdd_);
			AllowDel_ = new FieldEnum(F_N_AllowDel, new object[] { -1 });
			if (Manager != null) AllowDel_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowDel_.CodeName = "Boolean";
			AllowDel_.AllowDBNull = true;
			AllowDel_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowDel_Caption;
			AllowDel_.ParentRow = this;
			fieldAdd(F_N_AllowDel, AllowDel_);
			AllowEdit_ = new FieldEnum(F_N_AllowEdit, new object[] { -1 });
			if (Manager != null) AllowEdit_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowEdit_.CodeName = "Boolean";
			AllowEdit_.AllowDBNull = true;
			AllowEdit_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowEdit_Caption;
			AllowEdit_.ParentRow = this;
			fieldAdd(F_N_AllowEdit, AllowEdit_);
			AllowRun_ = new FieldEnum(F_N_AllowRun, new object[] { -1 });
			if (Manager != null) AllowRun_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowRun_.CodeName = "Boolean";
			AllowRun_.AllowDBNull = true;
			AllowRun_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowRun_Caption;
			AllowRun_.ParentRow = this;
			fieldAdd(F_N_AllowRun, AllowRun_);
			AllowFilter_ = new FieldEnum(F_N_AllowFilter, new object[] { -1 });
			if (Manager != null) AllowFilter_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowFilter_.CodeName = "Boolean";
			AllowFilter_.AllowDBNull = true;
			AllowFilter_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowFilter_Caption;
			AllowFilter_.ParentRow = this;
			fieldAdd(F_N_AllowFilter, AllowFilter_);
			AllowPrint_ = new FieldEnum(F_N_AllowPrint, new object[] { -1 });
			if (Manager != null) AllowPrint_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowPrint_.CodeName = "Boolean";
			AllowPrint_.AllowDBNull = true;
			AllowPrint_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowPrint_Caption;
			AllowPrint_.ParentRow = this;
			fieldAdd(F_N_AllowPrint, AllowPrint_);
			AllowExport_ = new FieldEnum(F_N_AllowExport, new object[] { -1 });
			if (Manager != null) AllowExport_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowExport_.CodeName = "Boolean";
			AllowExport_.AllowDBNull = true;
			AllowExport_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowExport_Caption;
			AllowExport_.ParentRow = this;
			fieldAdd(F_N_AllowExport, AllowExport_);
			AllowSettings_ = new FieldEnum(F_N_AllowSettings, new object[] { -1 });
			if (Manager != null) AllowSettings_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowSettings_.CodeName = "Boolean";
			AllowSettings_.AllowDBNull = true;
			AllowSettings_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowSettings_Caption;
			AllowSettings_.ParentRow = this;
			fieldAdd(F_N_AllowSettings, AllowSettings_);
			AllowSearch_ = new FieldEnum(F_N_AllowSearch, new object[] { -1 });
			if (Manager != null) AllowSearch_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowSearch_.CodeName = "Boolean";
			AllowSearch_.AllowDBNull = true;
			AllowSearch_.Caption = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal.FIELD_AllowSearch_Caption;
			AllowSearch_.ParentRow = this;
			fieldAdd(F_N_AllowSearch, AllowSearch_);
			// The field is looked up twice and written only if the base row defines it. A row
			// without a parent tree row gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Subscription happens after all fields exist, so the document sees a fully built row.
			if (Document != null && Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Template rows report success without saving anything; other rows defer to the base save.
		/// </summary>
		public override bool Save(bool recursive)
		{
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		/// <summary>
		/// Same template shortcut as the recursive overload.
		/// </summary>
		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		/// <summary>
		/// Every branch returns null, so no key resolves to a child collection for this row type.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		/// <summary>
		/// The explicit interface member forwards to the override, so callers through IRow and
		/// through the class get the same text.
		/// </summary>
		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// Resolution order: a template row gives its type name. Otherwise a non-blank summary
		/// template is evaluated, and a blank result falls through. The last fallback is the
		/// journal's view text. For example, with summary_template_ left "" by initRow and no
		/// journal set, the result is string.Empty.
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
				return Journal_Summary;
			}
		}

		/// <summary>
		/// The copy gets the same manager, document, parent, parent row and parent tree row, and is
		/// never a template. It does not get a new ID through the IDnew constructor, so isNew stays
		/// as the base constructor leaves it.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new FDPartJournal(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDPartJournal)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Points each private field reference at the instance now held in fieldcollection under
		/// its name constant. Each cast must match the type created in initRow, or it throws. The
		/// base runs last, after the typed references are restored.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Journal_ = (GalbeTec)fieldcollection[F_N_Journal];
			PART_ = (FieldRow)fieldcollection[F_N_PART];
			LinkField_ = (FieldRow)fieldcollection[F_N_LinkField];
			LikedJounalColumn_ = (FieldRow)fieldcollection[F_N_LikedJounalColumn];
			StdLinkFields_ = (FieldEnum)fieldcollection[F_N_StdLinkFields];
			IsAutoAdd_ = (FieldEnum)fieldcollection[F_N_IsAutoAdd];
			AllowAdd_ = (FieldEnum)fieldcollection[F_N_AllowAdd];
			AllowDel_ = (FieldEnum)fieldcollection[F_N_AllowDel];
			AllowEdit_ = (FieldEnum)fieldcollection[F_N_AllowEdit];
			AllowRun_ = (FieldEnum)fieldcollection[F_N_AllowRun];
			AllowFilter_ = (FieldEnum)fieldcollection[F_N_AllowFilter];
			AllowPrint_ = (FieldEnum)fieldcollection[F_N_AllowPrint];
			AllowExport_ = (FieldEnum)fieldcollection[F_N_AllowExport];
			AllowSettings_ = (FieldEnum)fieldcollection[F_N_AllowSettings];
			AllowSearch_ = (FieldEnum)fieldcollection[F_N_AllowSearch];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// This row type declares that it has no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }

		/// <summary>
		/// This row type opts out of logging.
		/// </summary>
		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// Adds nothing to the base copy of collections.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}
