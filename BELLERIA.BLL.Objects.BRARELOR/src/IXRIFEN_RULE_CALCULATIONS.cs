/*
 * Defines a typed row for a collection inside documents of type "BRARELOR". Each row holds an
 * active flag, a sequence number, a memo name, three row references into "PRIVONEX" document
 * types, a calculation-type enum, two document references and two code strings. Every constructor
 * runs the same sequence: before-hook, type names, initRow, after-hook. initRow creates each field
 * object, sets its metadata and registers it with fieldAdd, and the typed properties then read and
 * write through those objects. loadFieldsBack rebinds the private members from the base field
 * collection, Save skips persistence for templates, and Summary builds display text from whichever
 * fields are non-empty.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.XPath;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.BRARELOR
{
	/// <summary>
	/// Each field object is held twice: in a private member and in the base field collection under
	/// its F_N_ name. The typed properties only use the private member, so both must point at the
	/// same object; loadFieldsBack restores that link.
	/// </summary>
	public class IXRIFEN_RULE_CALCULATIONS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Filled in initRow only when the row has a document and is not a template, otherwise it
		/// stays null.
		/// </summary>
		protected IRow rowtemplate;
		
		/// <summary>
		/// The F_N_ constants are the keys used both by fieldAdd in initRow and by the lookups in
		/// loadFieldsBack. Renaming one without the other makes the loadFieldsBack cast fail or
		/// yield null.
		/// </summary>
		public const string F_N_IsActive = "IsActive";
		public FieldEnum FIELD_IsActive
		{
			get { return IsActive_; }
		}
		/// <summary>
		/// Each *_Summary property gives the field's ViewValue as text, or string.Empty when
		/// ViewValue is null. Summary concatenates these.
		/// </summary>
		public string IsActive_Summary
		{
			get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// The stored int is cast straight to enumBoolean. initRow seeds this field with -1, so a
		/// fresh row returns (enumBoolean)(-1) until a value is assigned.
		/// </summary>
		public enumBoolean IsActive
		{
			get { return (enumBoolean)IsActive_.Value; }
			set { IsActive_.Value = (int)value; }
		}
		
		public const string F_N_Sequence = "Sequence";
		public FieldInt FIELD_Sequence
		{
			get { return Sequence_; }
		}
		public string Sequence_Summary
		{
			get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Plain int pass-through to the field, which initRow seeds with 0.
		/// </summary>
		public int Sequence
		{
			get { return Sequence_.Value; }
			set { Sequence_.Value = value; }
		}
		
		public const string F_N_Name = "Name";
		public FieldMemo FIELD_Name
		{
			get { return Name_; }
		}
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		
		public string Name
		{
			get { return (Name_).Value; }
			set { (Name_).Value = value; }
		}
		
		public const string F_N_TableRef = "TableRef";
		public FieldRow FIELD_TableRef
		{
			get { return TableRef_; }
		}
		public string TableRef_Summary
		{
			get { return FIELD_TableRef.ViewValue == null ? string.Empty : FIELD_TableRef.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Gets and sets the referenced row object through the FieldRow. initRow points it at the
		/// "LORRANIA_REPORT_TABLE" type in "PRIVONEX".
		/// </summary>
		public IRow TableRef
		{
			get { return TableRef_.Value; }
			set { TableRef_.Value = value; }
		}
		
		public const string F_N_HeaderRef = "HeaderRef";
		public FieldRow FIELD_HeaderRef
		{
			get { return HeaderRef_; }
		}
		public string HeaderRef_Summary
		{
			get { return FIELD_HeaderRef.ViewValue == null ? string.Empty : FIELD_HeaderRef.ViewValue.ToString(); }
		}
		
		public IRow HeaderRef
		{
			get { return HeaderRef_.Value; }
			set { HeaderRef_.Value = value; }
		}
		
		public const string F_N_RowRef = "RowRef";
		public FieldRow FIELD_RowRef
		{
			get { return RowRef_; }
		}
		public string RowRef_Summary
		{
			get { return FIELD_RowRef.ViewValue == null ? string.Empty : FIELD_RowRef.ViewValue.ToString(); }
		}
		
		public IRow RowRef
		{
			get { return RowRef_.Value; }
			set { RowRef_.Value = value; }
		}
		
		public const string F_N_CalculateType = "CalculateType";
		public FieldEnum FIELD_CalculateType
		{
			get { return CalculateType_; }
		}
		public string CalculateType_Summary
		{
			get { return FIELD_CalculateType.ViewValue == null ? string.Empty : FIELD_CalculateType.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Same cast pattern as IsActive: the field starts at -1 and is cast to
		/// enumIXRIFEN_CALCULATE_TYPE on read.
		/// </summary>
		public enumIXRIFEN_CALCULATE_TYPE CalculateType
		{
			get { return (enumIXRIFEN_CALCULATE_TYPE)CalculateType_.Value; }
			set { CalculateType_.Value = (int)value; }
		}
		
		public const string F_N_DRAROLIORef = "DRAROLIORef";
		public GalbeTec FIELD_DRAROLIORef
		{
			get { return DRAROLIORef_; }
		}
		public string DRAROLIORef_Summary
		{
			get { return FIELD_DRAROLIORef.ViewValue == null ? string.Empty : FIELD_DRAROLIORef.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Document-valued reference whose GalbeTec field initRow builds with the "QUAVEVIA" type
		/// name. DRAROLIOSetRef below uses "SELTAREN" instead.
		/// </summary>
		public IDocument DRAROLIORef
		{
			get { return DRAROLIORef_.Value; }
			set { DRAROLIORef_.Value = value; }
		}
		
		public const string F_N_DRAROLIOSetRef = "DRAROLIOSetRef";
		public GalbeTec FIELD_DRAROLIOSetRef
		{
			get { return DRAROLIOSetRef_; }
		}
		public string DRAROLIOSetRef_Summary
		{
			get { return FIELD_DRAROLIOSetRef.ViewValue == null ? string.Empty : FIELD_DRAROLIOSetRef.ViewValue.ToString(); }
		}
		
		public IDocument DRAROLIOSetRef
		{
			get { return DRAROLIOSetRef_.Value; }
			set { DRAROLIOSetRef_.Value = value; }
		}
		
		public const string F_N_DRAROLIORefCodes = "DRAROLIORefCodes";
		public FieldString FIELD_DRAROLIORefCodes
		{
			get { return DRAROLIORefCodes_; }
		}
		public string DRAROLIORefCodes_Summary
		{
			get { return FIELD_DRAROLIORefCodes.ViewValue == null ? string.Empty : FIELD_DRAROLIORefCodes.ViewValue.ToString(); }
		}
		
		public string DRAROLIORefCodes
		{
			get { return DRAROLIORefCodes_.Value; }
			// Null, empty and whitespace-only values are stored as given, untrimmed. Anything else
			// is cut to 1024 characters: a 1500-character string stores its first 1024, and a
			// 1024-character string is stored whole.
			set
			{ if (String.IsNullOrWhiteSpace(value))
				{ DRAROLIORefCodes_.Value = value;
				}
				else
				{ DRAROLIORefCodes_.Value = value.Length > 1024 ? value.Substring(0,1024) : value;
				}
			}
		}
		
		public const string F_N_PresetCodes = "PresetCodes";
		public FieldString FIELD_PresetCodes
		{
			get { return PresetCodes_; }
		}
		public string PresetCodes_Summary
		{
			get { return FIELD_PresetCodes.ViewValue == null ? string.Empty : FIELD_PresetCodes.ViewValue.ToString(); }
		}
		
		public string PresetCodes
		{
			get { return PresetCodes_.Value; }
			// Same rule as DRAROLIORefCodes: blank values pass through, longer values keep their first
			// 1024 characters.
			set
			{ if (String.IsNullOrWhiteSpace(value))
				{ PresetCodes_.Value = value;
				}
				else
				{ PresetCodes_.Value = value.Length > 1024 ? value.Substring(0,1024) : value;
				}
			}
		}
		
		
		/// <summary>
		/// These members stay null until initRow assigns them, so a FIELD_ property read before
		/// then returns null.
		/// </summary>
		private FieldEnum IsActive_ = null;
		
		private FieldInt Sequence_ = null;
		
		private FieldMemo Name_ = null;
		
		private FieldRow TableRef_ = null;
		
		private FieldRow HeaderRef_ = null;
		
		private FieldRow RowRef_ = null;
		
		private FieldEnum CalculateType_ = null;
		
		private GalbeTec DRAROLIORef_ = null;
		
		private GalbeTec DRAROLIOSetRef_ = null;
		
		private FieldString DRAROLIORefCodes_ = null;
		
		private FieldString PresetCodes_ = null;
		
		
		/// <summary>
		/// Only this constructor sets isNew and an explicit ID. The ID write comes after initRow
		/// and, like initRow's own setup, is wrapped in onload true/false.
		/// </summary>
		public IXRIFEN_RULE_CALCULATIONS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Leaves isNew and the ID to the base constructor.
		/// </summary>
		public IXRIFEN_RULE_CALCULATIONS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		public IXRIFEN_RULE_CALCULATIONS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RULE_CALCULATIONS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RULE_CALCULATIONS(IDocument document, IRowCollection parent, IRow parentRow, Boolean template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Even when a typeName is passed on to the base, typeName_ is overwritten with the fixed
		/// name afterwards.
		/// </summary>
		public IXRIFEN_RULE_CALCULATIONS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RULE_CALCULATIONS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RULE_CALCULATIONS";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Every constructor calls this after setting the type names. It builds each field, then
		/// links the tree parent and subscribes the row, all while onload is true.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3Ri9C1INGE0L7RgNC80YPQu9GL");
			// The template row is looked up by this row's type name through the owning document.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_RULE_CALCULATIONS");
			// The base "ParentRowID" field is dropped before this type's own fields are added.
			fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = "";
			// The enum lookup table is attached only when a Manager exists. Without one the field
			// has no DataTable but still starts at -1 and rejects DB null.
			IsActive_ = new FieldEnum(F_N_IsActive, -1);
			if (Manager != null) IsActive_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
			FIELD_IsActive.CodeName = "Boolean";
			FIELD_IsActive.AllowDBNull = false;
			FIELD_IsActive.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
			FIELD_IsActive.ParentRow = this;
			fieldAdd(F_N_IsActive, FIELD_IsActive);
			// Sequence defaults to 0 and may not be DB null. Name below is nullable and starts
			// empty.
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			FIELD_Sequence.CodeName = "Int";
			FIELD_Sequence.AllowDBNull = false;
			FIELD_Sequence.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			FIELD_Sequence.ParentRow = this;
			fieldAdd(F_N_Sequence, FIELD_Sequence);
			Name_ = new FieldMemo(F_N_Name, string.Empty);
			FIELD_Name.CodeName = "Memo";
			FIELD_Name.AllowDBNull = true;
			FIELD_Name.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNC40LrQsA==");
			FIELD_Name.ParentRow = this;
			fieldAdd(F_N_Name, FIELD_Name);
			// The three row references start as Guid.Empty and point into the PRIVONEX
			// document by type name. AllowDBNull false means a saved rule must have table, header
			// and row set.
			TableRef_ = new FieldRow(F_N_TableRef, Guid.Empty, ((IRow)this).Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this);
			FIELD_TableRef.CodeName = "RowReference";
			FIELD_TableRef.AllowDBNull = false;
			FIELD_TableRef.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			FIELD_TableRef.ParentRow = this;
			fieldAdd(F_N_TableRef, FIELD_TableRef);
			HeaderRef_ = new FieldRow(F_N_HeaderRef, Guid.Empty, ((IRow)this).Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
			FIELD_HeaderRef.CodeName = "RowReference";
			FIELD_HeaderRef.AllowDBNull = false;
			FIELD_HeaderRef.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
			FIELD_HeaderRef.ParentRow = this;
			fieldAdd(F_N_HeaderRef, FIELD_HeaderRef);
			RowRef_ = new FieldRow(F_N_RowRef, Guid.Empty, ((IRow)this).Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			FIELD_RowRef.CodeName = "RowReference";
			FIELD_RowRef.AllowDBNull = false;
			FIELD_RowRef.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			FIELD_RowRef.ParentRow = this;
			fieldAdd(F_N_RowRef, FIELD_RowRef);
			// The lookup table comes from the manager's enumerator named "IXRIFEN_CALCULATE_TYPE",
			// matching the CodeName set next.
			CalculateType_ = new FieldEnum(F_N_CalculateType, -1);
			if (Manager != null) CalculateType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("IXRIFEN_CALCULATE_TYPE", false);
			FIELD_CalculateType.CodeName = "IXRIFEN_CALCULATE_TYPE";
			FIELD_CalculateType.AllowDBNull = false;
			FIELD_CalculateType.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0LLQvtC00LA=");
			FIELD_CalculateType.ParentRow = this;
			fieldAdd(F_N_CalculateType, FIELD_CalculateType);
			// Both document references start at Guid.Empty and allow DB null, unlike the three row
			// references above.
			DRAROLIORef_ = new GalbeTec(F_N_DRAROLIORef, "QUAVEVIA", this, Guid.Empty);
			FIELD_DRAROLIORef.CodeName = "DocumentReference";
			FIELD_DRAROLIORef.AllowDBNull = true;
			FIELD_DRAROLIORef.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRg9Cx0YrQtdC60YI=");
			FIELD_DRAROLIORef.ParentRow = this;
			fieldAdd(F_N_DRAROLIORef, FIELD_DRAROLIORef);
			DRAROLIOSetRef_ = new GalbeTec(F_N_DRAROLIOSetRef, "SELTAREN", this, Guid.Empty);
			FIELD_DRAROLIOSetRef.CodeName = "DocumentReference";
			FIELD_DRAROLIOSetRef.AllowDBNull = true;
			FIELD_DRAROLIOSetRef.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cx0L7RgNC60LA=");
			FIELD_DRAROLIOSetRef.ParentRow = this;
			fieldAdd(F_N_DRAROLIOSetRef, FIELD_DRAROLIOSetRef);
			DRAROLIORefCodes_ = new FieldString(F_N_DRAROLIORefCodes, string.Empty);
			// This MaxLength matches the 1024-character cut in the DRAROLIORefCodes and PresetCodes
			// setters. Change the two together.
			FIELD_DRAROLIORefCodes.MaxLength = 1024;
			FIELD_DRAROLIORefCodes.CodeName = "String";
			FIELD_DRAROLIORefCodes.AllowDBNull = true;
			FIELD_DRAROLIORefCodes.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRg9Cx0YzQtdC60YIgKNCa0L7QtNGLKQ==");
			FIELD_DRAROLIORefCodes.ParentRow = this;
			fieldAdd(F_N_DRAROLIORefCodes, FIELD_DRAROLIORefCodes);
			// PresetCodes mirrors DRAROLIORefCodes: the same 1024 MaxLength, String code name and
			// nullable flag.
			PresetCodes_ = new FieldString(F_N_PresetCodes, string.Empty);
			FIELD_PresetCodes.MaxLength = 1024;
			FIELD_PresetCodes.CodeName = "String";
			FIELD_PresetCodes.AllowDBNull = true;
			FIELD_PresetCodes.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cx0L7RgNC60LAgKNCa0L7QtNGLKQ==");
			FIELD_PresetCodes.ParentRow = this;
			fieldAdd(F_N_PresetCodes, FIELD_PresetCodes);
			if (parent != null && !isTemplate_)
			{
			}
			// Set only when the base row defines the field. It gets the tree parent's ID, or
			// Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscription comes after every field is added, so the document sees the complete
			// field set.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			// Cleared last, so all default values written above happen under onload true.
			onload = false;
		}
		
		/// <summary>
		/// A template skips base.Save and reports true. Both hooks still run either way, and the
		/// after-hook receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
		
		/// <summary>
		/// Same flow as Save(bool), with false handed to the after-hook.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

			string key = Key;
			//Начинается подбор куска для ключа 
			return null; //Кусок не найден
		}
		
		/// <summary>
		/// The explicit IRow member forwards to the override below, so both routes give the same
		/// text.
		/// </summary>
		string IRow.Summary
		{
			get { return Summary; }
		}
		
		/// <summary>
		/// The checks run in order: a template returns its TypeName; then a non-blank custom
		/// template result is used; then the field concatenation; then the fallbacks. initRow sets
		/// summary_template_ to "", so the custom branch is taken only if something later assigns
		/// it.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{ // получить определённый образом саммари
					result = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{ // Если не вычислимо, то попробовать стандартное (ниже по коду не мешать)
						return result;
					}
				}
				// Each non-empty field adds its text plus one space, so a non-empty result ends
				// with a trailing space. Name, DRAROLIORefCodes and PresetCodes are never part of it.
				result = string.Empty + (FIELD_IsActive.IsEmpty ? string.Empty : this.IsActive_Summary + " ") + (FIELD_Sequence.IsEmpty ? string.Empty : this.Sequence_Summary + " ") + (FIELD_TableRef.IsEmpty ? string.Empty : this.TableRef_Summary + " ") + (FIELD_HeaderRef.IsEmpty ? string.Empty : this.HeaderRef_Summary + " ") + (FIELD_RowRef.IsEmpty ? string.Empty : this.RowRef_Summary + " ") + (FIELD_CalculateType.IsEmpty ? string.Empty : this.CalculateType_Summary + " ") + (FIELD_DRAROLIORef.IsEmpty ? string.Empty : this.DRAROLIORef_Summary + " ") + (FIELD_DRAROLIOSetRef.IsEmpty ? string.Empty : this.DRAROLIOSetRef_Summary + " ") + string.Empty;
				// Reached only when every concatenated field is empty.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// Prefers the Name field's value text. If Name is missing or its value is
						// null, the IsActive summary is used instead: one shorter than 512
						// characters is kept whole, and a 600-character one becomes its first 511.
						IField f = FieldByName(F_N_Name);
						if (f != null && f.FieldValue != null)
						{
							result = f.FieldValue.ToString();
						}
						else
						{
						if (IsActive_Summary != null) if (IsActive_Summary.Length < 512) result = IsActive_Summary; else result = IsActive_Summary.Substring(0, 511);
						}
					}
				}
				// The hook sees the final result last and may replace it. Here it returns it
				// unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		
		/// <summary>
		/// The copy shares manager, document, parent and tree parent and is never a template.
		/// isCopy_ is set before CopyTo, so the flag is already in place while fields are copied.
		/// This constructor does not set isNew.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new IXRIFEN_RULE_CALCULATIONS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName); // В списке
			((IXRIFEN_RULE_CALCULATIONS)result).isCopy_ = true; //Признак того что это копия
			CopyTo(result); //Копируем поля
			return result; //Возвращаем копию на список
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
			//Копирование строки таблицы не включает копирование ее подчиненных коллекций, как бы внутренних таблиц.
		}
		
		/// <summary>
		/// Rebinds every typed member by name from fieldcollection. A field added to initRow and
		/// the private members needs a matching line here, or its property keeps using a stale
		/// object. Each cast throws InvalidCastException if the stored field has a different type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Name_ = (FieldMemo)fieldcollection[F_N_Name];
			TableRef_ = (FieldRow)fieldcollection[F_N_TableRef];
			HeaderRef_ = (FieldRow)fieldcollection[F_N_HeaderRef];
			RowRef_ = (FieldRow)fieldcollection[F_N_RowRef];
			CalculateType_ = (FieldEnum)fieldcollection[F_N_CalculateType];
			DRAROLIORef_ = (GalbeTec)fieldcollection[F_N_DRAROLIORef];
			DRAROLIOSetRef_ = (GalbeTec)fieldcollection[F_N_DRAROLIOSetRef];
			DRAROLIORefCodes_ = (FieldString)fieldcollection[F_N_DRAROLIORefCodes];
			PresetCodes_ = (FieldString)fieldcollection[F_N_PresetCodes];
			
			base.loadFieldsBack();
		}
		
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// This row type declares no multilanguage data and is not logged.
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
		/// Passes straight to the base with no extra collections.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy((Row)row_in);
		}
		#region Функции MANUAL_CODE

		/// <summary>
		/// The hooks are empty and run at fixed points: before and after every constructor body,
		/// around each Save, and at the end of Summary.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		protected void BeforeSave_ManualCode()
		{
		}
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion  //Функции MANUAL_CODE 
		
	}
}
