/*
 * Represents one record of a single row type as an object with typed fields, created and
 * configured in code. Every constructor sets the type names and calls initRow. initRow builds each
 * field object, sets its length limit, null rule, caption and lookup data, registers it with
 * fieldAdd and assigns any default. The public properties read and write through the private field
 * references, and loadFieldsBack re-points those references at the collection's field objects
 * after a load. Save, Summary and the constructors call the empty ManualCode hooks at fixed
 * points.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Объект типа "Медицинская организация" документа "МО, РГ"
	/// </summary>
	public class QUAVEVIA: Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only in initRow, and only when the row belongs to a document and is not itself a
		/// template; in every other case it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		/// <summary>
		/// Holds the same text that the constructors write into typeName_ and documentTypeName_ and
		/// that initRow passes to GetRowTemplate.
		/// </summary>
		public const string QUAVEVIAKey = "QUAVEVIA";

		/// <summary>
		/// Each name below is the key used in three places: fieldAdd in initRow, the
		/// fieldcollection lookups in loadFieldsBack, and FieldByName in Summary. Changing one
		/// constant changes the key in all three places together.
		/// </summary>
		public const string F_N_Code = "Code";
		public const string F_N_Name = "Name";
		public const string F_N_SydeVo = "SydeVo";
		public const string F_N_QUAVEVIA_SE = "QUAVEVIA_SE";
		public const string F_N_DRAVOBEXRef = "DRAVOBEXRef";
		public const string F_N_CitySelo = "CitySelo";
		public const string F_N_StdName = "StdName";
		public const string F_N_FullName = "FullName";
		public const string F_N_Phones = "Phones";
		public const string F_N_PostAddress = "PostAddress";
		public const string F_N_Note = "Note";
		public const string F_N_email = "email";
		public const string F_N_DefaultDistrict = "DefaultDistrict";
		public const string F_N_MainDRAROLIO = "MainDRAROLIO";
		public const string F_N_ParentDRAROLIO = "ParentDRAROLIO";
		public const string F_N_IsMainReporter = "IsMainReporter";
		public const string F_N_IsParentReporter = "IsParentReporter";
		public const string F_N_OrgForm = "OrgForm";
		public const string F_N_OwnForm = "OwnForm";
		public const string F_N_OrgLeveling = "OrgLeveling";
		public const string F_N_OrgOwning = "OrgOwning";
		public const string F_N_INN = "INN";

		/// <summary>
		/// Exposes the field object itself, so callers can reach ViewValue, IsEmpty and the other
		/// field settings that the plain Code property hides.
		/// </summary>
		public FieldString FIELD_Code
		{
			get { return Code_; }
		}

		public string Code_Summary
		{
			// Returns the field's display value as text, or an empty string when ViewValue is
			// null, so callers such as Summary never receive null.
			get { return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString(); }
		}

		public string Code
		{
			get { return Code_.Value; }
			set
			{
				// Null, empty or whitespace-only input is stored unchanged, with no trimming. Any
				// other value is cut to 255 characters, the same limit initRow sets in
				// Code_.MaxLength. For example, a 300-character string is stored as its first 255
				// characters.
				if (string.IsNullOrWhiteSpace(value))
					Code_.Value = value;
				else
					Code_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
			}
		}

		public FieldString FIELD_Name
		{
			get { return Name_; }
		}

		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}

		public string Name
		{
			get { return Name_.Value; }
			set
			{
				// Same rule as Code, with a 512-character limit that matches Name_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))
					Name_.Value = value;
				else
					Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
			}
		}

		public FieldRow FIELD_SydeVo
		{
			get { return SydeVo_; }
		}

		public string SydeVo_Summary
		{
			get { return FIELD_SydeVo.ViewValue == null ? string.Empty : FIELD_SydeVo.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow SydeVo
		{
			// Returns whatever row the reference field currently holds. For a new row, that is the
			// default RowInfo that initRow assigns.
			get { return SydeVo_.Value; }
			set { SydeVo_.Value = value; }
		}

		public FieldEnum FIELD_QUAVEVIA_SE
		{
			get { return QUAVEVIA_SE_; }
		}

		public string QUAVEVIA_SE_Summary
		{
			get { return FIELD_QUAVEVIA_SE.ViewValue == null ? string.Empty : FIELD_QUAVEVIA_SE.ViewValue.ToString(); }
		}

		public enumQUAVEVIA_SE QUAVEVIA_SE
		{
			// The stored int is cast straight to the enum with no range check, so any integer the
			// field holds comes back as an enum value. initRow assigns 0 as the default.
			get { return (enumQUAVEVIA_SE)QUAVEVIA_SE_.Value; }
			set { QUAVEVIA_SE_.Value = (int)value; }
		}

		public FieldRow FIELD_DRAVOBEXRef
		{
			get { return DRAVOBEXRef_; }
		}

		public string DRAVOBEXRef_Summary
		{
			get { return FIELD_DRAVOBEXRef.ViewValue == null ? string.Empty : FIELD_DRAVOBEXRef.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow DRAVOBEXRef
		{
			get { return DRAVOBEXRef_.Value; }
			set { DRAVOBEXRef_.Value = value; }
		}

		public FieldEnum FIELD_CitySelo
		{
			get { return CitySelo_; }
		}

		public string CitySelo_Summary
		{
			get { return FIELD_CitySelo.ViewValue == null ? string.Empty : FIELD_CitySelo.ViewValue.ToString(); }
		}

		public enumIXRIFEN_CITYTYPE CitySelo
		{
			// Unlike QUAVEVIA_SE, this enum field gets no AssignValue default in initRow, and
			// AllowDBNull is true for it.
			get { return (enumIXRIFEN_CITYTYPE)CitySelo_.Value; }
			set { CitySelo_.Value = (int)value; }
		}

		public FieldString FIELD_StdName
		{
			get { return StdName_; }
		}

		public string StdName_Summary
		{
			get { return FIELD_StdName.ViewValue == null ? string.Empty : FIELD_StdName.ViewValue.ToString(); }
		}

		public string StdName
		{
			get { return StdName_.Value; }
			set
			{
				// Same truncation rule as Code, with a limit of 2048 characters that matches
				// StdName_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))
					StdName_.Value = value;
				else
					StdName_.Value = value.Length > 2048 ? value.Substring(0, 2048) : value;
			}
		}

		public FieldMemo FIELD_FullName
		{
			get { return FullName_; }
		}

		public string FullName_Summary
		{
			get { return FIELD_FullName.ViewValue == null ? string.Empty : FIELD_FullName.ViewValue.ToString(); }
		}

		public string FullName
		{
			get { return FullName_.Value; }
			// Memo fields have no MaxLength set in initRow, so the setter passes the value through
			// without truncation.
			set { FullName_.Value = value; }
		}

		public FieldString FIELD_Phones
		{
			get { return Phones_; }
		}

		public string Phones_Summary
		{
			get { return FIELD_Phones.ViewValue == null ? string.Empty : FIELD_Phones.ViewValue.ToString(); }
		}

		public string Phones
		{
			get { return Phones_.Value; }
			set
			{
				// Same truncation rule, with a limit of 512 characters that matches
				// Phones_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))
					Phones_.Value = value;
				else
					Phones_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
			}
		}

		public FieldMemo FIELD_PostAddress
		{
			get { return PostAddress_; }
		}

		public string PostAddress_Summary
		{
			get { return FIELD_PostAddress.ViewValue == null ? string.Empty : FIELD_PostAddress.ViewValue.ToString(); }
		}

		public string PostAddress
		{
			get { return PostAddress_.Value; }
			// Memo field, so no truncation is applied, as with FullName.
			set { PostAddress_.Value = value; }
		}

		public FieldMemo FIELD_Note
		{
			get { return Note_; }
		}

		public string Note_Summary
		{
			get { return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); }
		}

		public string Note
		{
			get { return Note_.Value; }
			set { Note_.Value = value; }
		}

		public FieldString FIELD_email
		{
			get { return email_; }
		}

		public string email_Summary
		{
			get { return FIELD_email.ViewValue == null ? string.Empty : FIELD_email.ViewValue.ToString(); }
		}

		public string email
		{
			get { return email_.Value; }
			set
			{
				// The setter only truncates to 512 characters. The pattern in
				// email_.ValidateRegexp is applied, if at all, by the field object and not here.
				if (string.IsNullOrWhiteSpace(value))
					email_.Value = value;
				else
					email_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
			}
		}

		public FieldRow FIELD_DefaultDistrict
		{
			get { return DefaultDistrict_; }
		}

		public string DefaultDistrict_Summary
		{
			get { return FIELD_DefaultDistrict.ViewValue == null ? string.Empty : FIELD_DefaultDistrict.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow DefaultDistrict
		{
			get { return DefaultDistrict_.Value; }
			set { DefaultDistrict_.Value = value; }
		}

		public GalbeTec FIELD_MainDRAROLIO
		{
			get { return MainDRAROLIO_; }
		}

		public string MainDRAROLIO_Summary
		{
			get { return FIELD_MainDRAROLIO.ViewValue == null ? string.Empty : FIELD_MainDRAROLIO.ViewValue.ToString(); }
		}

		/// <summary>
		/// Typed as IDocument rather than IRow, because this field is a document reference
		/// (GalbeTec) and not a row reference.
		/// </summary>
		public BELLERIA.BLL.Document.IDocument MainDRAROLIO
		{
			get { return MainDRAROLIO_.Value; }
			set { MainDRAROLIO_.Value = value; }
		}

		public GalbeTec FIELD_ParentDRAROLIO
		{
			get { return ParentDRAROLIO_; }
		}

		public string ParentDRAROLIO_Summary
		{
			get { return FIELD_ParentDRAROLIO.ViewValue == null ? string.Empty : FIELD_ParentDRAROLIO.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IDocument ParentDRAROLIO
		{
			get { return ParentDRAROLIO_.Value; }
			set { ParentDRAROLIO_.Value = value; }
		}

		public FieldEnum FIELD_IsMainReporter
		{
			get { return IsMainReporter_; }
		}

		public string IsMainReporter_Summary
		{
			get { return FIELD_IsMainReporter.ViewValue == null ? string.Empty : FIELD_IsMainReporter.ViewValue.ToString(); }
		}

		public enumBoolean IsMainReporter
		{
			// initRow assigns -1 to this flag as its default, while the sibling IsParentReporter
			// gets 0.
			get { return (enumBoolean)IsMainReporter_.Value; }
			set { IsMainReporter_.Value = (int)value; }
		}

		public FieldEnum FIELD_IsParentReporter
		{
			get { return IsParentReporter_; }
		}

		public string IsParentReporter_Summary
		{
			get { return FIELD_IsParentReporter.ViewValue == null ? string.Empty : FIELD_IsParentReporter.ViewValue.ToString(); }
		}

		public enumBoolean IsParentReporter
		{
			// The default value assigned in initRow is 0.
			get { return (enumBoolean)IsParentReporter_.Value; }
			set { IsParentReporter_.Value = (int)value; }
		}

		public FieldRow FIELD_OrgForm
		{
			get { return OrgForm_; }
		}

		public string OrgForm_Summary
		{
			get { return FIELD_OrgForm.ViewValue == null ? string.Empty : FIELD_OrgForm.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow OrgForm
		{
			get { return OrgForm_.Value; }
			set { OrgForm_.Value = value; }
		}

		public FieldRow FIELD_OwnForm
		{
			get { return OwnForm_; }
		}

		public string OwnForm_Summary
		{
			get { return FIELD_OwnForm.ViewValue == null ? string.Empty : FIELD_OwnForm.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow OwnForm
		{
			get { return OwnForm_.Value; }
			set { OwnForm_.Value = value; }
		}

		public FieldRow FIELD_OrgLeveling
		{
			get { return OrgLeveling_; }
		}

		public string OrgLeveling_Summary
		{
			get { return FIELD_OrgLeveling.ViewValue == null ? string.Empty : FIELD_OrgLeveling.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow OrgLeveling
		{
			get { return OrgLeveling_.Value; }
			set { OrgLeveling_.Value = value; }
		}

		public FieldRow FIELD_OrgOwning
		{
			get { return OrgOwning_; }
		}

		public string OrgOwning_Summary
		{
			get { return FIELD_OrgOwning.ViewValue == null ? string.Empty : FIELD_OrgOwning.ViewValue.ToString(); }
		}

		public BELLERIA.BLL.Document.IRow OrgOwning
		{
			get { return OrgOwning_.Value; }
			set { OrgOwning_.Value = value; }
		}

		public FieldString FIELD_INN
		{
			get { return INN_; }
		}

		public string INN_Summary
		{
			get { return FIELD_INN.ViewValue == null ? string.Empty : FIELD_INN.ViewValue.ToString(); }
		}

		public string INN
		{
			get { return INN_.Value; }
			set
			{
				// Same truncation rule, with a limit of 250 characters that matches
				// INN_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))
					INN_.Value = value;
				else
					INN_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}

		/// <summary>
		/// All field references start as null and are created in initRow, which every constructor
		/// calls, so the properties above can be used only after construction finishes.
		/// </summary>
		private FieldString Code_ = null;
		private FieldString Name_ = null;
		private FieldRow SydeVo_ = null;
		private FieldEnum QUAVEVIA_SE_ = null;
		private FieldRow DRAVOBEXRef_ = null;
		private FieldEnum CitySelo_ = null;
		private FieldString StdName_ = null;
		private FieldMemo FullName_ = null;
		private FieldString Phones_ = null;
		private FieldMemo PostAddress_ = null;
		private FieldMemo Note_ = null;
		private FieldString email_ = null;
		private FieldRow DefaultDistrict_ = null;
		private GalbeTec MainDRAROLIO_ = null;
		private GalbeTec ParentDRAROLIO_ = null;
		private FieldEnum IsMainReporter_ = null;
		private FieldEnum IsParentReporter_ = null;
		private FieldRow OrgForm_ = null;
		private FieldRow OwnForm_ = null;
		private FieldRow OrgLeveling_ = null;
		private FieldRow OrgOwning_ = null;
		private FieldString INN_ = null;

		//*********************************** public functions *********************************
		
		
		/// <summary>
		/// Создать новый объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			:
			base(parent,  parentRow)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// Both type names are set before initRow, so any base-class logic reached from initRow
			// already sees this row as QUAVEVIA.
			typeName_ = "QUAVEVIA";
			
			// typeName_ and documentTypeName_ always get the same literal, in every constructor.
			documentTypeName_ = "QUAVEVIA";
			
			// Only this constructor, the one that takes a new ID, marks the row as new. The other
			// constructors leave isNew to the base class.
			isNew = true;
				
			initRow(parent, parentRow);
			// initRow has already cleared onload at its end, so it is raised again just for the ID
			// write and lowered again right after it.
			onload = true;
			
			// Writes the caller's Guid into the base ID field. This runs after initRow, so the
			// row's own fields already exist.
			base.FieldByName("ID").FieldValue = IDnew;
			
			onload = false;
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			:
			base(parent,  parentRow)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// This constructor opens an existing row. Apart from what it passes to base, it
			// differs from the new-row constructor only in not setting isNew or ID.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";

			initRow(parent, parentRow);
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  BELLERIA.BLL.Document.IRow parentTreeRow)
			:
			base(parent,  parentRow,  parentTreeRow)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// Adds a tree parent for the base class. initRow later copies that parent's ID into
			// ParentTreeRowID when the field exists.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";
			
			initRow(parent, parentRow);
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			:
			base(document,  parent,  parentRow,  parentTreeRow, template)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// The template flag goes to base, and initRow reads isTemplate_ to skip the
			// row-template lookup. Save and Summary also read it to skip saving and to return the
			// type name instead.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";
			
			initRow(parent, parentRow);
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			:
			base(document,  parent,  parentRow, template)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// Same as the previous constructor, without a tree parent.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";
			
			initRow(parent, parentRow);

			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			:
			base(manager,  document,  parent,  parentRow,  parentTreeRow, template, typeName)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// The typeName argument is passed to base, but typeName_ is then overwritten with the
			// fixed literal. Copy uses this constructor.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";
			
			initRow(parent, parentRow);
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		/// <summary>
		/// Открыть существующий объект типа "Медицинская организация"
		/// </summary>
		public QUAVEVIA(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			:
			base(manager,  document,  parent,  parentRow, template, typeName)
		{
			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			
			//// Do some initialize before constructor
			BeforeConstructor_ManualCode();
			
			// Same as the previous constructor, without a tree parent.
			typeName_ = "QUAVEVIA";
			
			documentTypeName_ = "QUAVEVIA";
			
			initRow(parent, parentRow);
			
			//// Do some initialize after constructor
			AfterConstructor_ManualCode();
			
		}
		
		/// <summary>
		/// Builds every field in a fixed sequence: create the object, set MaxLength, CodeName,
		/// AllowDBNull, Caption and ParentRow, call fieldAdd, then assign a default where there is
		/// one. Fields therefore enter the collection in the order they are written here.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			
			// Marks this object as a plain row for the base class, before any field is added.
			rowDataType_ = RowDataType.Row;
			// The caption, like every field caption below, is stored as Base64 text and decoded at
			// run time by SystemUtils.StringFromBase64String.
			current_caption_ = SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
			// The template is fetched by type name from the owning document. Template rows skip
			// this, so a template never looks itself up.
			if ((this.document_ != null) && (!isTemplate_))
						this.rowtemplate = Document.GetRowTemplate("QUAVEVIA");

			// Drops the base field ParentRowID before this type's own fields are added, so this
			// row does not carry it.
			fieldRemove("ParentRowID");

			//  Поля документа и их свойства пересоздаются для того что бы
			//  сохранить порядок описания элементов данных
			//  в случае обновления картотек
			
			onload = true;
			// isdefault_objectname is set here, but nothing in this class reads it.
			isdefault_objectname = true;
			// With an empty template, Summary skips CalculatedSummary and builds its text from
			// Code and Name.
			summary_template_ = "";
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			Code_ = new FieldString(F_N_Code, new object[] {string.Empty});
			
			// Keeps the field's own limit equal to the 255-character cut in the Code setter.
			Code_.MaxLength = 255;
			Code_.CodeName = @"String";
			// Code, Name, SydeVo, QUAVEVIA_SE and the two reporter flags are the only fields
			// that disallow DB null. All other fields accept null.
			Code_.AllowDBNull = false;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			
			fieldAdd(F_N_Code, Code_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			Name_ = new FieldString(F_N_Name, new object[] {string.Empty});
			
			Name_.MaxLength = 512;
			Name_.CodeName = @"String";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0JrRgNCw0YLQutC+0LUg0L3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = this;
			
			fieldAdd(F_N_Name, Name_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			SydeVo_ = new FieldRow(F_N_SydeVo, new object[] {Guid.Empty, (this as IRow).Manager, @"SydeVo", "SydeVo", this});
				
			// Each reference field is built from Guid.Empty, the manager, the target type name
			// twice and this row, and is then tagged RowReference.
			SydeVo_.CodeName = @"RowReference";
			SydeVo_.AllowDBNull = false;
			SydeVo_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/");
			SydeVo_.ParentRow = this;
			
			// The field is registered before its default RowInfo is assigned, so the default goes
			// into an object already in the collection.
			fieldAdd(F_N_SydeVo, SydeVo_);
			
			// Значение по умолчанию
			SydeVo_.AssignValue(new RowInfo("{TUVJX01DRl9UeXBl}{eGTWMEr230qO2PHetZ/w4Q==}{0J/RgNC+0YfQuNC1IA==}{TUVJX01DRl9UeXBl}{OwE/1Bn6o0KPdZauyvo0Ig==}{0KHQv9GA0LDQstC+0YfQvdC40Log0YLQuNC/0LAg0LzQtdC00LjRhtC40L3RgdC60L7Qs9C+INGD0YfRgNC10LbQtNC10L3QuNGP}"));

			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldEnum
			QUAVEVIA_SE_ = new FieldEnum(F_N_QUAVEVIA_SE, new object[] {-1});
			// The enum's lookup table is loaded only when a manager is available. Without one, the
			// field has no DataTable of allowed values.
			if (Manager != null)
				QUAVEVIA_SE_.DataTable = (this as IRow).Manager.EnumeratorToDataTable(F_N_QUAVEVIA_SE, false);
			// The field's CodeName is the enumerator name itself, and the same constant serves as
			// the field key.
			QUAVEVIA_SE_.CodeName = F_N_QUAVEVIA_SE;
			QUAVEVIA_SE_.AllowDBNull = false;
			QUAVEVIA_SE_.Caption = SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90LDRjyDQtdC00LjQvdC40YbQsA==");
			QUAVEVIA_SE_.ParentRow = this;
			
			// Registered first, then given 0 as its default value.
			fieldAdd(F_N_QUAVEVIA_SE, QUAVEVIA_SE_);
			// Значение по умолчанию
			QUAVEVIA_SE_.AssignValue(0);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			DRAVOBEXRef_ = new FieldRow(F_N_DRAVOBEXRef, new object[] {Guid.Empty, (this as IRow).Manager, @"DRAVOBEX", "DRAVOBEX", this});
				
			DRAVOBEXRef_.CodeName = @"RowReference";
			DRAVOBEXRef_.AllowDBNull = true;
			// This reference field accepts DB null and gets no default, so a new row starts with
			// it empty.
			DRAVOBEXRef_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNGD0LrRgtGD0YDQvdC+0LPQviDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjyDQnNCe");
			DRAVOBEXRef_.ParentRow = this;
			
			fieldAdd(F_N_DRAVOBEXRef, DRAVOBEXRef_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldEnum
			CitySelo_ = new FieldEnum(F_N_CitySelo, new object[] {-1});
			// Same manager guard as the other enum fields. This one passes true as the second
			// argument of EnumeratorToDataTable, while the others pass false.
			if (Manager != null)
				CitySelo_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("IXRIFEN_CITYTYPE", true);
			// CodeName names the enumerator, not the field, so it differs from F_N_CitySelo.
			CitySelo_.CodeName = "IXRIFEN_CITYTYPE";
			CitySelo_.AllowDBNull = true;
			CitySelo_.Caption = SystemUtils.StringFromBase64String("0JPQvtGA0L7QtC/QodC10LvQvg==");
			CitySelo_.ParentRow = this;
			
			fieldAdd(F_N_CitySelo, CitySelo_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			StdName_ = new FieldString(F_N_StdName, new object[] {string.Empty});
			
			// Matches the 2048-character cut in the StdName setter.
			StdName_.MaxLength = 2048;
			StdName_.CodeName = @"String";
			StdName_.AllowDBNull = true;
			StdName_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			StdName_.ParentRow = this;
			
			fieldAdd(F_N_StdName, StdName_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldMemo
			FullName_ = new FieldMemo(F_N_FullName, new object[] {string.Empty});
			// Memo fields get no MaxLength, which is consistent with their setters not truncating.
			FullName_.CodeName = @"Memo";
			FullName_.AllowDBNull = true;
			FullName_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00YDQvtCx0L3QvtC1INC90LDQuNC80LXQvdC+0LLQsNC90LjQtQ==");
			FullName_.ParentRow = this;
			
			fieldAdd(F_N_FullName, FullName_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			Phones_ = new FieldString(F_N_Phones, new object[] {string.Empty});
			
			// Matches the 512-character cut in the Phones setter.
			Phones_.MaxLength = 512;
			Phones_.CodeName = @"String";
			Phones_.AllowDBNull = true;
			Phones_.Caption = SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0o0Ysp");
			Phones_.ParentRow = this;
			
			fieldAdd(F_N_Phones, Phones_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldMemo
			PostAddress_ = new FieldMemo(F_N_PostAddress, new object[] {string.Empty});
			// Memo field, configured like FullName.
			PostAddress_.CodeName = @"Memo";
			PostAddress_.AllowDBNull = true;
			PostAddress_.Caption = SystemUtils.StringFromBase64String("0J/QvtGH0YLQvtCy0YvQuSDQsNC00YDQtdGB");
			PostAddress_.ParentRow = this;
			
			fieldAdd(F_N_PostAddress, PostAddress_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldMemo
			Note_ = new FieldMemo(F_N_Note, new object[] {string.Empty});
			// Memo field, configured like FullName.
			Note_.CodeName = @"Memo";
			Note_.AllowDBNull = true;
			Note_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			Note_.ParentRow = this;
			
			fieldAdd(F_N_Note, Note_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			email_ = new FieldString(F_N_email, new object[] {string.Empty});
			
			// Matches the 512-character cut in the email setter. CodeName EMAIL sets this field
			// apart from the plain String fields.
			email_.MaxLength = 512;
			email_.CodeName = @"EMAIL";
			email_.AllowDBNull = true;
			email_.Caption = SystemUtils.StringFromBase64String("RS1NYWls");
			email_.ParentRow = this;
			
			fieldAdd(F_N_email, email_);
			
			// The validation pattern is set after fieldAdd and is stored as Base64, decoded at run
			// time like the captions.
			email_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVowLTkuXyUrLV0rQFthLXpBLVowLTkuLV0rXC5bYS16QS1aXXsyLDZ9JA==");
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			DefaultDistrict_ = new FieldRow(F_N_DefaultDistrict, new object[] {Guid.Empty, (this as IRow).Manager, @"IXRIFEN_DISTRICT_DICT", "IXRIFEN_DISTRICT_DICT", this});
				
			// Reference field that accepts DB null and gets no default.
			DefaultDistrict_.CodeName = @"RowReference";
			DefaultDistrict_.AllowDBNull = true;
			DefaultDistrict_.Caption = SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDRgNCw0LnQvtC9");
			DefaultDistrict_.ParentRow = this;
			
			fieldAdd(F_N_DefaultDistrict, DefaultDistrict_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.GalbeTec
			MainDRAROLIO_ = new GalbeTec(F_N_MainDRAROLIO, new object[] {@"QUAVEVIA", this, Guid.Empty});
			// Document-reference fields are built from the type name, this row and Guid.Empty,
			// unlike the FieldRow constructor arguments.
			MainDRAROLIO_.CodeName = @"DocumentReference";
			MainDRAROLIO_.AllowDBNull = true;
			MainDRAROLIO_.Caption = SystemUtils.StringFromBase64String("0JPQvtC70L7QstC90LDRjyDQnNCe");
			MainDRAROLIO_.ParentRow = this;
			
			fieldAdd(F_N_MainDRAROLIO, MainDRAROLIO_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.GalbeTec
			ParentDRAROLIO_ = new GalbeTec(F_N_ParentDRAROLIO, new object[] {@"QUAVEVIA", this, Guid.Empty});
			// Configured exactly like MainDRAROLIO, but under its own key and caption.
			ParentDRAROLIO_.CodeName = @"DocumentReference";
			ParentDRAROLIO_.AllowDBNull = true;
			ParentDRAROLIO_.Caption = SystemUtils.StringFromBase64String("0KDQvtC00LjRgtC10LvRjNGB0LrQvtC1INCc0J4=");
			ParentDRAROLIO_.ParentRow = this;
			
			fieldAdd(F_N_ParentDRAROLIO, ParentDRAROLIO_);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldEnum
			IsMainReporter_ = new FieldEnum(F_N_IsMainReporter, new object[] {-1});
			// Both reporter flags use the Boolean enumerator and load its table only when a
			// manager is present.
			if (Manager != null)
				IsMainReporter_.DataTable = (this as IRow).Manager.EnumeratorToDataTable(@"Boolean", false);
			IsMainReporter_.CodeName = @"Boolean";
			// Does not accept DB null; its default of -1 is assigned after registration.
			IsMainReporter_.AllowDBNull = false;
			IsMainReporter_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0LjRgtGL0LLQsNC10YLRgdGPINC30LAg0LTQvtGH0LXRgNC90LjQtSDQnNCe");
			IsMainReporter_.ParentRow = this;
			
			fieldAdd(F_N_IsMainReporter, IsMainReporter_);
			// Значение по умолчанию
			IsMainReporter_.AssignValue(-1);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldEnum
			IsParentReporter_ = new FieldEnum(F_N_IsParentReporter, new object[] {-1});
			if (Manager != null)
				IsParentReporter_.DataTable = (this as IRow).Manager.EnumeratorToDataTable(@"Boolean", false);
			IsParentReporter_.CodeName = @"Boolean";
			// Does not accept DB null; its default of 0 is assigned after registration.
			IsParentReporter_.AllowDBNull = false;
			IsParentReporter_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0LjRgtGL0LLQsNC10YLRgdGPINC30LAg0YDQvtC00LjRgtC10LvRjNGB0LrRg9GOINCc0J4=");
			IsParentReporter_.ParentRow = this;
			
			fieldAdd(F_N_IsParentReporter, IsParentReporter_);
			// Значение по умолчанию
			IsParentReporter_.AssignValue(0);

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			OrgForm_ = new FieldRow(F_N_OrgForm, new object[] {Guid.Empty, (this as IRow).Manager, @"BRIVETRO", "BRIVETRO", this});
				
			// Reference field that accepts DB null and gets no default.
			OrgForm_.CodeName = @"RowReference";
			OrgForm_.AllowDBNull = true;
			OrgForm_.Caption = SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40LfQsNGG0LjQvtC90L3QviDQv9GA0LDQstC+0LLQsNGPINGE0L7RgNC80LA=");
			OrgForm_.ParentRow = this;
			
			fieldAdd(F_N_OrgForm, OrgForm_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			OwnForm_ = new FieldRow(F_N_OwnForm, new object[] {Guid.Empty, (this as IRow).Manager, @"IXRIFEN_OWNING_FORM", "IXRIFEN_OWNING_FORM", this});
				
			// Reference field that accepts DB null and gets no default.
			OwnForm_.CodeName = @"RowReference";
			OwnForm_.AllowDBNull = true;
			OwnForm_.Caption = SystemUtils.StringFromBase64String("0KTQvtGA0LzQsCDRgdC+0LHRgdGC0LLQtdC90L3QvtGB0YLQuA==");
			OwnForm_.ParentRow = this;
			
			fieldAdd(F_N_OwnForm, OwnForm_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			OrgLeveling_ = new FieldRow(F_N_OrgLeveling, new object[] {Guid.Empty, (this as IRow).Manager, @"GALSANIA", "GALSANIA", this});
				
			// Reference field that accepts DB null and gets no default.
			OrgLeveling_.CodeName = @"RowReference";
			OrgLeveling_.AllowDBNull = true;
			OrgLeveling_.Caption = SystemUtils.StringFromBase64String("0KPRgNC+0LLQtdC90Ywg0JzQniDQv9C+INC+0LrQsNC30LDQvdC40Y4g0LzQtdC00LjRhtC40L3RgdC60L7QuSDQv9C+0LzQvtGJ0Lg=");
			OrgLeveling_.ParentRow = this;
			
			fieldAdd(F_N_OrgLeveling, OrgLeveling_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldRow
			OrgOwning_ = new FieldRow(F_N_OrgOwning, new object[] {Guid.Empty, (this as IRow).Manager, @"SOLMERA", "SOLMERA", this});
				
			// Reference field that accepts DB null and gets no default.
			OrgOwning_.CodeName = @"RowReference";
			OrgOwning_.AllowDBNull = true;
			OrgOwning_.Caption = SystemUtils.StringFromBase64String("0J/QviDQv9C+0LTRh9C40L3QtdC90L3QvtGB0YLQuA==");
			OrgOwning_.ParentRow = this;
			
			fieldAdd(F_N_OrgOwning, OrgOwning_);
			

			//// Создание объектов полей типа BELLERIA.BLL.Fields.FieldString
			INN_ = new FieldString(F_N_INN, new object[] {string.Empty});
			
			// Matches the 250-character cut in the INN setter.
			INN_.MaxLength = 250;
			INN_.CodeName = @"String";
			INN_.AllowDBNull = true;
			INN_.Caption = SystemUtils.StringFromBase64String("0JjQndCd");
			INN_.ParentRow = this;
			
			fieldAdd(F_N_INN, INN_);
			

			// ParentTreeRowID exists only if the base class created it. It receives the tree
			// parent's ID, or Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ( ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			}

			// The row subscribes to its document only after every field exists, and only when the
			// document implements IObjectSubscriber.
			if ((this.Document != null) && this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber) this.Document).SubScribe_Row(this);
			}

			
			// Lowers the onload flag, which was raised before the first field was built.
			onload = false;
		}
		
		/// <summary>
		///  Сохранение объекта в базе данных
		/// </summary>
		public override bool Save(bool recursive)
		{
		    // Starts as true, so a template row reports success even though base.Save is never
		    // called.
		    bool result = true;
		    
		    // The before-save hook runs even for template rows.
		    BeforeSave_ManualCode();
		    
		    if (!isTemplate_)
		    {
		        // Only non-template rows reach the base save, which receives the caller's
		        // recursive flag.
		        result = base.Save(recursive);
		    }
		    
		    // The after-save hook receives the recursive flag, not the save result, and runs
		    // whether or not base.Save ran.
		    AfterSave_ManualCode(recursive);
		    
		    return result;
		}

		/// <summary>
		/// Сохранение объекта в базе данных
		/// </summary>
		public override bool Save()
		{
		    // Same flow as Save(bool), without a recursive flag.
		    bool result = true;
		    
		    BeforeSave_ManualCode();
		    
		    if (!isTemplate_)
		    {
		        result = base.Save();
		    }
		    
		    // Passes false as the flag to the after-save hook, matching a non-recursive save.
		    AfterSave_ManualCode(false);
		    
		    return result;
		}

		/// <summary>
		/// Возвращает коллекцию ссылающихся документов
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			// Every branch of this method returns null. The template and blank-key checks only end
			// the call early, and no key maps to a collection for this type.
			if (isTemplate_)
				return null;

		if (string.IsNullOrWhiteSpace(Key))
			return null;
		
		return null;	
		}

		/// <summary>
		/// The explicit interface member forwards to the overridden Summary, so access through IRow
		/// gives the same text.
		/// </summary>
		string IRow.Summary
		{
	get
	{
		return Summary;
	}
		}

		/// <summary>
		/// Краткое описание объекта
		/// </summary>
		public override string Summary
		{
		    get
		    {
				// Template rows show only their type name.
				if (isTemplate_) return base.TypeName;
				
				string result = string.Empty;
				
				// initRow sets summary_template_ to an empty string, so this branch runs only if
				// something else sets a template. A blank calculated result falls through to the
				// Code and Name text.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Joins the non-empty Code and Name display texts, each followed by a space. For
				// example, Code "12" and Name "Clinic" give "12 Clinic ", and the trailing space
				// is kept.
				result = string.Empty
		                + (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ")
		                + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
		                + string.Empty
		                ;
		                
				// Reached when both Code and Name are empty, or whitespace only.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// Prefers the raw Name value over Code. This includes an empty string,
						// since FieldValue is checked only for null.
						IField summaryField = FieldByName(F_N_Name);
						if (summaryField != null && summaryField.FieldValue != null)
						{
							result = summaryField.FieldValue.ToString();
						}
						else
						{	
							// Code_Summary never returns null, so this check always passes. A
							// value of 512 characters or more is cut to its first 511 characters;
							// for example, 600 characters become 511.
							if (Code_Summary != null)
								if (Code_Summary.Length < 512 )
									result = Code_Summary;
								else
									result = Code_Summary.Substring(0,511);
						}
						

					}
				}
				
				// The hook receives the final text and may replace it.
				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}

		/// <summary>
		/// Возвращает копию объекта
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			QUAVEVIA result;

			// Builds a non-template instance that shares this row's manager, document, parent,
			// parent row, tree parent and type name.
			result = (QUAVEVIA) new QUAVEVIA(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
		    ((QUAVEVIA)result).isCopy_ = true;

			((IRow) this).CopyTo((IRow) result);
			// isCopy_ is set before CopyTo fills in the values, so the new instance is already
			// marked as a copy while the data is copied.
			return result;
		}

		/// <summary>
		/// Заполняет все свойства и коллекции объекта в соответствии с источником
		/// </summary>
		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			// Тут происходит копирование данных
			base.CopyTo(row);
		}


		
		/// <summary>
		/// Загрузка значений полей объекта из базы данных
		/// </summary>
		protected override void loadFieldsBack()
		{
		
			// After a load, the collection can hold field objects other than those initRow
			// created, so each private reference is pointed at the stored object again. A field of
			// another type stored under one of these names makes its cast throw.
			Code_ = (FieldString)fieldcollection[F_N_Code];

			Name_ = (FieldString)fieldcollection[F_N_Name];

			SydeVo_ = (FieldRow)fieldcollection[F_N_SydeVo];

			QUAVEVIA_SE_ = (FieldEnum)fieldcollection[F_N_QUAVEVIA_SE];

			DRAVOBEXRef_ = (FieldRow)fieldcollection[F_N_DRAVOBEXRef];

			CitySelo_ = (FieldEnum)fieldcollection[F_N_CitySelo];

			StdName_ = (FieldString)fieldcollection[F_N_StdName];

			FullName_ = (FieldMemo)fieldcollection[F_N_FullName];

			Phones_ = (FieldString)fieldcollection[F_N_Phones];

			PostAddress_ = (FieldMemo)fieldcollection[F_N_PostAddress];

			Note_ = (FieldMemo)fieldcollection[F_N_Note];

			email_ = (FieldString)fieldcollection[F_N_email];

			DefaultDistrict_ = (FieldRow)fieldcollection[F_N_DefaultDistrict];

			MainDRAROLIO_ = (GalbeTec)fieldcollection[F_N_MainDRAROLIO];

			ParentDRAROLIO_ = (GalbeTec)fieldcollection[F_N_ParentDRAROLIO];

			IsMainReporter_ = (FieldEnum)fieldcollection[F_N_IsMainReporter];

			IsParentReporter_ = (FieldEnum)fieldcollection[F_N_IsParentReporter];

			OrgForm_ = (FieldRow)fieldcollection[F_N_OrgForm];

			OwnForm_ = (FieldRow)fieldcollection[F_N_OwnForm];

			OrgLeveling_ = (FieldRow)fieldcollection[F_N_OrgLeveling];

			OrgOwning_ = (FieldRow)fieldcollection[F_N_OrgOwning];

			INN_ = (FieldString)fieldcollection[F_N_INN];

		
			// The base load runs only after every private reference has been rebound.
			base.loadFieldsBack();
		}

		/// <summary>
		/// Загрузка коллекций объекта из базы данных
		/// </summary>
		protected override void loadCollectionBack()
		{
			// This type adds no collections of its own, so loading is left to the base class.
			base.loadCollectionBack();
		}


		/// <summary>
		///  Признак, характеризующий, хранится ли объект типа "Медицинская организация" в базе данных с использованием многоязыкового ввода
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }
		
		/// <summary>
		///  Признак, характеризующий, является ли объект типа "Медицинская организация" элементом, данные изменения которого подлежат логированию
		/// </summary>
		public override bool IsLoggable {get {return true; } }
		
		/// <summary>
		/// Создает копию коллекции и отдает ее для присоеденения в колекцию вновь созданной копии
		/// строки
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			// No collections of its own to copy, so the base class handles copying.
			base.setCollectionInCopy(row_in);
		}
	
	#region "ManualCode" 
		
		/// <summary>
		/// Тело функции вызывается перед вызовом всех конструкторов объекта
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
	            // ----- Тело процедуры --------
			
		}
		
		/// <summary>
		/// Тело функции вызывается после вызова всех конструкторов объекта
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
	            // ----- Тело процедуры --------
			
		}
		
		/// <summary>
		/// Расчет краткого названия строки объекта
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
	            // ----- Тело процедуры --------
			
			return result;
		}
		
		/// <summary>
		/// Тело метода вызывается из метода Save() до начала сохранения объекта
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
	            // ----- Тело процедуры --------
			
		}
		
		/// <summary>
		/// Тело метода вызывается из метода Save() после завершения сохранения объекта
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
	            // ----- Тело процедуры --------
			
		}
	#endregion
	}
}
