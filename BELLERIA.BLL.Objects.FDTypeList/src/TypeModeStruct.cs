/*
 * Defines a row that restricts one part of a document type within a mode. It holds an order
 * number, a required reference to a PartList row of the same document, four Boolean-enum
 * permission flags, and two child collections for per-field and per-method rules. The constructors
 * set the type names and call initRow, which builds every field under onload, creates the child
 * collections for live rows and subscribes the row to the document. PieceByKey, loadCollectionBack
 * and setCollectionInCopy reach the collections through the two key constants, and loadFieldsBack
 * reaches the fields by name, so all of them must match initRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Restriction of a part in a mode (part "TypeModeStruct" of a TypeMode row): the order number,
	/// the part (Struct, a PartList row of the same document) and the read/add/edit/delete flags. Its
	/// own ModeStructField and ModeStructMethods collections narrow the fields and methods.
	/// </summary>
	public class TypeModeStruct : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Row template of this type, fetched only for non-template rows that have a document.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_Sequence = TypeModeStruct_Constants.Sequence;
		public const string F_N_Struct = TypeModeStruct_Constants.Struct;
		public const string F_N_AllowRead = TypeModeStruct_Constants.AllowRead;
		public const string F_N_AllowAdd = TypeModeStruct_Constants.AllowAdd;
		public const string F_N_AllowEdit = TypeModeStruct_Constants.AllowEdit;
		public const string F_N_AllowDelete = TypeModeStruct_Constants.AllowDelete;

		/// <summary>
		/// Keys under which the child collections are registered and looked up; initRow, PieceByKey
		/// and loadCollectionBack all depend on these exact strings.
		/// </summary>
		public const string ModeStructFieldKey = "ModeStructField";
		public const string ModeStructMethodsKey = "ModeStructMethods";

		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Each _Summary property gives the field's view text, or an empty string when the field
		/// has none.
		/// </summary>
		public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
		public int Sequence
		{
			get { return Sequence_.Value; }
			set { Sequence_.Value = value; }
		}

		private FieldRow Struct_ = null;
		public FieldRow FIELD_Struct { get { return Struct_; } }
		public string Struct_Summary { get { return FIELD_Struct.ViewValue == null ? string.Empty : FIELD_Struct.ViewValue.ToString(); } }
		public IRow Struct
		{
			get { return Struct_.Value; }
			set { Struct_.Value = value; }
		}

		private FieldEnum AllowRead_ = null;
		public FieldEnum FIELD_AllowRead { get { return AllowRead_; } }
		public string AllowRead_Summary { get { return FIELD_AllowRead.ViewValue == null ? string.Empty : FIELD_AllowRead.ViewValue.ToString(); } }
		public enumBoolean AllowRead
		{
			// The enum field holds an int. The getter casts it to enumBoolean and the setter casts
			// back, and a C# enum cast does not validate, so any stored int, including the initial
			// -1, passes through unchanged.
			get { return (enumBoolean)AllowRead_.Value; }
			set { AllowRead_.Value = (int)value; }
		}

		private FieldEnum AllowAdd_ = null;
		public FieldEnum FIELD_AllowAdd { get { return AllowAdd_; } }
		public string AllowAdd_Summary { get { return FIELD_AllowAdd.ViewValue == null ? string.Empty : FIELD_AllowAdd.ViewValue.ToString(); } }
		public enumBoolean AllowAdd
		{
			get { return (enumBoolean)AllowAdd_.Value; }
			set { AllowAdd_.Value = (int)value; }
		}

		private FieldEnum AllowEdit_ = null;
		public FieldEnum FIELD_AllowEdit { get { return AllowEdit_; } }
		public string AllowEdit_Summary { get { return FIELD_AllowEdit.ViewValue == null ? string.Empty : FIELD_AllowEdit.ViewValue.ToString(); } }
		public enumBoolean AllowEdit
		{
			get { return (enumBoolean)AllowEdit_.Value; }
			set { AllowEdit_.Value = (int)value; }
		}

		private FieldEnum AllowDelete_ = null;
		public FieldEnum FIELD_AllowDelete { get { return AllowDelete_; } }
		public string AllowDelete_Summary { get { return FIELD_AllowDelete.ViewValue == null ? string.Empty : FIELD_AllowDelete.ViewValue.ToString(); } }
		public enumBoolean AllowDelete
		{
			get { return (enumBoolean)AllowDelete_.Value; }
			set { AllowDelete_.Value = (int)value; }
		}

		private ModeStructFieldCollection ModeStructFieldCollection_ = null;
		/// <summary>
		/// Both collection properties are null for template rows and for rows built without a
		/// parent collection.
		/// </summary>
		public ModeStructFieldCollection ModeStructFieldCollection { get { return ModeStructFieldCollection_; } }

		private ModeStructMethodsCollection ModeStructMethodsCollection_ = null;
		public ModeStructMethodsCollection ModeStructMethodsCollection { get { return ModeStructMethodsCollection_; } }

		public TypeModeStruct(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = TypeModeStruct_Constants.TypeModeStruct_TypeName;
			documentTypeName_ = "FDTypeList";
			// The row is marked new before its fields exist. The ID is written last, under onload,
			// after initRow has built the fields and collections.
			isNew = true;
			initRow(parent, parentRow);

			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public TypeModeStruct(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = TypeModeStruct_Constants.TypeModeStruct_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		public TypeModeStruct(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = TypeModeStruct_Constants.TypeModeStruct_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		public TypeModeStruct(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = TypeModeStruct_Constants.TypeModeStruct_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Fields are created with onload set, so their defaults are not taken for user edits. The
		/// child collections exist only for non-template rows that have a parent collection.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQsA==");
			// The template is fetched only when a document exists and this row is not itself a
			// template.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate(TypeModeStruct_Constants.TypeModeStruct_TypeName);

			onload = true;
			summary_template_ = "";
			ResourceManager captions = Resources.TypeModeStruct_DefView.ResourceManager;

			// The order number starts at 0 and does not allow null.
			Sequence_ = new FieldInt(F_N_Sequence, new object[] { 0 });
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = captions.GetString(F_N_Sequence);
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// The part is chosen among the PartList rows of the same document.
			Struct_ = new FieldRow(F_N_Struct, new object[] { Guid.Empty, Manager, "PartList", "FDTypeList", this });
			// The AND default filter keeps only rows whose DocumentID equals this row's DocumentID
			// at the time initRow runs.
			Struct_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			Struct_.CodeName = "RowReference";
			Struct_.AllowDBNull = false;
			Struct_.Caption = captions.GetString(F_N_Struct);
			Struct_.ParentRow = this;
			fieldAdd(F_N_Struct, Struct_);

			// Each permission flag starts at -1 and, unlike Sequence and Struct, allows null.
			AllowRead_ = new FieldEnum(F_N_AllowRead, new object[] { -1 });
			// The Boolean lookup table is attached only when a manager exists; a row built without
			// one keeps the flag without a value list.
			if (Manager != null) AllowRead_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowRead_.CodeName = "Boolean";
			AllowRead_.AllowDBNull = true;
			AllowRead_.Caption = captions.GetString(F_N_AllowRead);
			AllowRead_.ParentRow = this;
			fieldAdd(F_N_AllowRead, AllowRead_);

			AllowAdd_ = new FieldEnum(F_N_AllowAdd, new object[] { -1 });
			if (Manager != null) AllowAdd_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowAdd_.CodeName = "Boolean";
			AllowAdd_.AllowDBNull = true;
			AllowAdd_.Caption = captions.GetString(F_N_AllowAdd);
			AllowAdd_.ParentRow = this;
			fieldAdd(F_N_AllowAdd, AllowAdd_);

			AllowEdit_ = new FieldEnum(F_N_AllowEdit, new object[] { -1 });
			if (Manager != null) AllowEdit_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowEdit_.CodeName = "Boolean";
			AllowEdit_.AllowDBNull = true;
			AllowEdit_.Caption = captions.GetString(F_N_AllowEdit);
			AllowEdit_.ParentRow = this;
			fieldAdd(F_N_AllowEdit, AllowEdit_);

			AllowDelete_ = new FieldEnum(F_N_AllowDelete, new object[] { -1 });
			if (Manager != null) AllowDelete_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowDelete_.CodeName = "Boolean";
			AllowDelete_.AllowDBNull = true;
			AllowDelete_.Caption = captions.GetString(F_N_AllowDelete);
			AllowDelete_.ParentRow = this;
			fieldAdd(F_N_AllowDelete, AllowDelete_);

			// Child collections are created only for live rows that have a parent collection, on
			// that collection's document; templates and parentless rows leave both properties
			// null.
			if (parent != null && !isTemplate_)
			{
				ModeStructFieldCollection_ = new ModeStructFieldCollection(ModeStructFieldKey, (Document)parent.Document, this);
				PieceCollectionAdd(ModeStructFieldKey, ModeStructFieldCollection_);
				ModeStructMethodsCollection_ = new ModeStructMethodsCollection(ModeStructMethodsKey, (Document)parent.Document, this);
				PieceCollectionAdd(ModeStructMethodsKey, ModeStructMethodsCollection_);
			}

			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// Subscribes only after all fields and collections exist, while onload is still set.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// Template rows are never saved.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template reports success by returning true, without calling the base save.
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
			// A template always gets null. A live row returns the collection for either known key,
			// which is still null if the row was built without a parent collection, and any other
			// key gives null.
			if (isTemplate_) return null;
			switch (Key)
			{
				case ModeStructFieldKey: return ModeStructFieldCollection_;
				case ModeStructMethodsKey: return ModeStructMethodsCollection_;
			}
			return null;
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// The order number and the part, each followed by a space; a template gives its type name.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				// Example: Sequence 3 and a part whose view text is "Lines" give "3 Lines "; an
				// empty Sequence leaves "Lines ", and two empty fields give an empty string.
				string result = (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") + (FIELD_Struct.IsEmpty ? string.Empty : Struct_Summary + " ");
				// The summary is capped at 511 characters, as in the other parts: anything of 512
				// characters or more is cut to its first 511.
				if (result.Length >= 512) result = result.Substring(0, 511);
				return result;
			}
		}

		public override IRow Copy()
		{
			// Builds a live row (template set to false) with the same manager, document,
			// collection and parents, flags it as a copy, then lets CopyTo move the values.
			IRow result = new TypeModeStruct(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((TypeModeStruct)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Each typed field is re-read from fieldcollection under the name it was added with.
			// The casts must match the field types created in initRow, and a field left out here
			// keeps its old reference.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Struct_ = (FieldRow)fieldcollection[F_N_Struct];
			AllowRead_ = (FieldEnum)fieldcollection[F_N_AllowRead];
			AllowAdd_ = (FieldEnum)fieldcollection[F_N_AllowAdd];
			AllowEdit_ = (FieldEnum)fieldcollection[F_N_AllowEdit];
			AllowDelete_ = (FieldEnum)fieldcollection[F_N_AllowDelete];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// The collections are re-read from PieceCollection_ by the same keys that initRow
			// registered them under.
			ModeStructFieldCollection_ = (ModeStructFieldCollection)PieceCollection_[ModeStructFieldKey];
			ModeStructMethodsCollection_ = (ModeStructMethodsCollection)PieceCollection_[ModeStructMethodsKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// The copy shares this row's child collections.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as TypeModeStruct).ModeStructFieldCollection_ = ModeStructFieldCollection_;
			(row_in as TypeModeStruct).ModeStructMethodsCollection_ = ModeStructMethodsCollection_;
			base.setCollectionInCopy(row_in);
		}
	}

	/// <summary>
	/// Names, caption and default journal columns of the TypeModeStruct part.
	/// </summary>
	public static class TypeModeStruct_Constants
	{
		/// <summary>
		/// Field names double as caption resource keys in TypeModeStruct_DefView and as journal
		/// column names.
		/// </summary>
		public const string TypeModeStruct_TypeName = "TypeModeStruct";
		public const string Sequence = "Sequence";
		/// <summary>
		/// Reference and enum fields filter by their name plus _ID, while Sequence filters by its
		/// own name.
		/// </summary>
		public const string Sequence_Filter = "Sequence";
		public const string Struct = "Struct";
		public const string Struct_Filter = "Struct_ID";
		public const string AllowRead = "AllowRead";
		public const string AllowRead_Filter = "AllowRead_ID";
		public const string AllowAdd = "AllowAdd";
		public const string AllowAdd_Filter = "AllowAdd_ID";
		public const string AllowEdit = "AllowEdit";
		public const string AllowEdit_Filter = "AllowEdit_ID";
		public const string AllowDelete = "AllowDelete";
		public const string AllowDelete_Filter = "AllowDelete_ID";

		public static string TypeModeStruct_Caption(CultureInfo Culture)
		{
			// Reads the "Caption" key from the Document resources; GetString gives null if that
			// key is absent.
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			string cultureName = culture != null ? culture.Name : null;
			// System columns come first, then the six fields in field order. A null culture gives
			// null culture names and makes GetString use the current UI culture.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = Resources.TypeModeStruct_DefView.ResourceManager;
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.AsNumeric, cultureName, false, true, DbType.Int64, typeof(FieldInt));
			columns.Add(column);
			// The Struct column carries the same document type and row type, FDTypeList and
			// PartList, as the Struct field's reference.
			column = new FDJournalParameterColumn(Struct, rm.GetString(Struct, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "FDTypeList");
			column.CustomAttributeSet("RowTypeName", "PartList");
			columns.Add(column);
			// The four flags are enum columns bound to the Boolean enumerator, matching the
			// Boolean CodeName set on the fields.
			column = new FDJournalParameterColumn(AllowRead, rm.GetString(AllowRead, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(AllowAdd, rm.GetString(AllowAdd, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(AllowEdit, rm.GetString(AllowEdit, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(AllowDelete, rm.GetString(AllowDelete, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			return columns;
		}
	}
}
