using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System.Collections.Generic;
using System.Resources;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Назначение участку
	/// </summary>
	
	public class IXRIFEN_THERAP_DISTRICT : Row, IRow, IRowEvents
	{
		public const string IXRIFEN_THERAP_DISTRICTKey = "IXRIFEN_THERAP_DISTRICT";
		/// <summary>
		/// Template row fetched from the document in initRow; it stays null for template rows and
		/// for rows built without a document.
		/// </summary>
		protected IRow rowtemplate;
		
		/// <summary>
		/// Свойство для доступа к полю "МКФ подразделения". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.ThDRAROLIO"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.ThDRAROLIO"/>
		public FieldRow FIELD_ThDRAROLIO { get { return ThDRAROLIO_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "МКФ подразделения" в виде текста
		/// </summary>
		public string ThDRAROLIO_Summary { get { return FIELD_ThDRAROLIO.ViewValue == null ? string.Empty: FIELD_ThDRAROLIO.ViewValue.ToString(); } }
		///<summary>
		///МКФ подразделения
		///</summary>
		public const string F_N_ThDRAROLIO = "ThDRAROLIO";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public IRow ThDRAROLIO { get { return ThDRAROLIO_.Value; } set { ThDRAROLIO_.Value = value;} }
		
		/// <summary>
		/// Свойство для доступа к полю "Тип терапии". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.THType"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.THType"/>
		public FieldRow FIELD_THType { get { return THType_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "Тип терапии" в виде текста
		/// </summary>
		public string THType_Summary { get { return FIELD_THType.ViewValue == null ? string.Empty: FIELD_THType.ViewValue.ToString(); } }
		///<summary>
		///Тип терапии
		///</summary>
		public const string F_N_THType = "THType";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public IRow THType { get { return THType_.Value; } set { THType_.Value = value;} }
		
		/// <summary>
		/// Свойство для доступа к полю "ФИО участкового врача". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.FIO"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.FIO"/>
		public FieldString FIELD_FIO { get { return FIO_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "ФИО участкового врача" в виде текста
		/// </summary>
		public string FIO_Summary { get { return FIELD_FIO.ViewValue == null ? string.Empty: FIELD_FIO.ViewValue.ToString(); } }
		///<summary>
		///ФИО участкового врача
		///</summary>
		public const string F_N_FIO = "FIO";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public string FIO { get { return FIO_.Value; } set { if (string.IsNullOrWhiteSpace(value)) {FIO_.Value = value;} else {FIO_.Value = value.Length > 256? value.Substring(0, 256): value;}} }
		
		/// <summary>
		/// Свойство для доступа к полю "Колличество пркрепленного населения". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.PCount"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.PCount"/>
		public FieldInt FIELD_PCount { get { return PCount_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "Колличество пркрепленного населения" в виде текста
		/// </summary>
		public string PCount_Summary { get { return FIELD_PCount.ViewValue == null ? string.Empty: FIELD_PCount.ViewValue.ToString(); } }
		///<summary>
		///Колличество пркрепленного населения
		///</summary>
		public const string F_N_PCount = "PCount";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public int PCount { get { return PCount_.Value; } set { PCount_.Value = value;} }
		
	    /// <summary>
		/// Свойство для доступа к полю "Район". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.District"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.District"/>
		public FieldRow FIELD_District { get { return District_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "Район" в виде текста
		/// </summary>
		public string District_Summary { get { return FIELD_District.ViewValue == null ? string.Empty: FIELD_District.ViewValue.ToString(); } }
		///<summary>
		///Район
		///</summary>
		public const string F_N_District = "District";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public IRow District { get { return District_.Value; } set { District_.Value = value;} }
		
	    /// <summary>
		/// Свойство для доступа к полю "Активен". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.IsActive"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.IsActive"/>
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "Активен" в виде текста
		/// </summary>
		public string IsActive_Summary { get { return FIELD_IsActive.ViewValue == null ? string.Empty: FIELD_IsActive.ViewValue.ToString(); } }
		///<summary>
		///Активен
		///</summary>
		public const string F_N_IsActive = "IsActive";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public enumBoolean IsActive { get { return (enumBoolean) IsActive_.Value; } set { IsActive_.Value = (int) value; } }
		
		/// <summary>
		/// Свойство для доступа к полю "Код". Для редактирования значений поля необходимо использовать свойство <see cref="IXRIFEN_THERAP_DISTRICT.Code"/>.
		/// </summary>
		/// <seealso cref="IXRIFEN_THERAP_DISTRICT.Code"/>
		public FieldString FIELD_Code { get { return Code_; } }
		/// <summary>
		/// Полиморфное свойство для получения значения поля "Код" в виде текста
		/// </summary>
		public string Code_Summary { get { return FIELD_Code.ViewValue == null ? string.Empty: FIELD_Code.ViewValue.ToString(); } }
		///<summary>
		///Код
		///</summary>
		public const string F_N_Code = "Code";
		/// <summary>
		/// Поле всегда создаётся
		/// </summary>
		public string Code { get { return Code_.Value; } set { if (string.IsNullOrWhiteSpace(value)) {Code_.Value = value;} else {Code_.Value = value.Length > 250? value.Substring(0, 250): value;}} }
		/// <summary>
		/// Backing fields are assigned in initRow and reassigned in loadFieldsBack; until then
		/// every property and its _Summary dereference null.
		/// </summary>
		FieldRow ThDRAROLIO_ = null;
		FieldRow THType_ = null;
		FieldString FIO_ = null;
		FieldInt PCount_ = null;
		FieldRow District_ = null;
		FieldEnum IsActive_ = null;
		FieldString Code_ = null;
		/// <summary>
		/// Конструктор создающий объект, как дочерний для parent, с заданным ID
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// Explicit-ID constructor: the row is marked new, and the ID is written with onload
			// raised so the assignment counts as loading rather than as an edit.
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// Must run after initRow, which ends by clearing onload, so onload is raised again
			// just around this write.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор создающий объект, как дочерний для parent, с новым уникальным ID
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Конструктор создающий объект, как дочерний для parent, с новым уникальным ID
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Конструктор создающий объект, как дочерний для parent, с новым уникальным ID
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Конструктор создающий объект, как дочерний для parent, с новым уникальным ID
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Used by Copy; the typeName passed to the base is overwritten by the fixed type name on
		/// the next lines.
		/// </summary>
		public IXRIFEN_THERAP_DISTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public IXRIFEN_THERAP_DISTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_THERAP_DISTRICT";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Builds every field of the row. All fields are added while onload is true so their
		/// defaults and caption setup are not treated as user edits; onload is cleared only at the
		/// end.
		/// </summary>
		void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String(@"0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC1INGD0YfQsNGB0YLQutC4");
			// Templates never look up a template of their own, which also keeps template
			// construction from recursing into itself.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_THERAP_DISTRICT");
			// This row type does not keep a ParentRowID field.
			fieldRemove("ParentRowID");
			onload = true;
			// An empty template makes Summary skip CalculatedSummary and go straight to the
			// field-based text.
			summary_template_ = "";
		
			ThDRAROLIO_ = new FieldRow(F_N_ThDRAROLIO, Guid.Empty, Manager, "QUAVEVIA_DEPARTMENTS", "QUAVEVIA", this);
			// Restricts department choices to rows whose DocumentID equals this row's DocumentID,
			// as it stands at construction time.
			ThDRAROLIO_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal,  base.DocumentID);
			ThDRAROLIO_.CodeName = "RowReference";
			// Department and therapy type are required (AllowDBNull false), while attached
			// population and district may be empty.
			ThDRAROLIO_.AllowDBNull = false;
			ThDRAROLIO_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1INCb0J/QoyAo0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LUp");
			ThDRAROLIO_.ParentRow = this;
			fieldAdd(F_N_ThDRAROLIO, ThDRAROLIO_);
		
			THType_ = new FieldRow(F_N_THType, Guid.Empty, Manager, "IXRIFEN_THERAPY_TYPE", "IXRIFEN_THERAPY_TYPE", this);
			THType_.CodeName = "RowReference";
			THType_.AllowDBNull = false;
			THType_.Caption = SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC5INGD0YfQsNGB0YLQvtC6");
			THType_.ParentRow = this;
			fieldAdd(F_N_THType, THType_);
		
			FIO_ = new FieldString( F_N_FIO, "");
			// MaxLength matches the 256-character cut in the FIO setter; change both together.
			FIO_.MaxLength = 256;
			FIO_.CodeName = "String";
			FIO_.AllowDBNull = false;
			FIO_.Caption = SystemUtils.StringFromBase64String("0KTQmNCeINGD0YfQsNGB0YLQutC+0LLQvtCz0L4g0LLRgNCw0YfQsA==");
			FIO_.ParentRow = this;
			fieldAdd(F_N_FIO, FIO_);
		
			PCount_ = new FieldInt( F_N_PCount, 0);
			PCount_.CodeName = "Int";
			PCount_.AllowDBNull = true;
			PCount_.Caption = SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0L/RgNC40LrRgNC10L/Qu9C10L3QvdC+0LPQviDQvdCw0YHQtdC70LXQvdC40Y8=");
			PCount_.ParentRow = this;
			fieldAdd(F_N_PCount, PCount_);
		
			District_ = new FieldRow(F_N_District, Guid.Empty, Manager, "IXRIFEN_DISTRICT_DICT", "IXRIFEN_DISTRICT_DICT", this);
			District_.CodeName = "RowReference";
			District_.AllowDBNull = true;
			District_.Caption = SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
			District_.ParentRow = this;
			fieldAdd(F_N_District, District_);
		
			// The initial value -1 is meant as "not set" and is assigned again after the field is
			// added.
			IsActive_ = new FieldEnum( F_N_IsActive, -1);
			if (Manager != null)
				{
					// The Boolean enumerator table is loaded only when a manager exists; without
					// one the field has no value list.
					IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false ); 
				}
			
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
			IsActive_.ParentRow = this;
			fieldAdd(F_N_IsActive, IsActive_);
			
		// Reassigns -1 after fieldAdd so the stored value is -1 even if adding the field altered
		// it.
		IsActive_.AssignValue(-1);
			Code_ = new FieldString( F_N_Code, "");
			// MaxLength matches the 250-character cut in the Code setter; change both together.
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			Code_.AllowDBNull = false;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
		
			if (parent != null && !isTemplate_)
			{
			}
			
			// Only rows that have a ParentTreeRowID field get it filled; a missing tree parent is
			// stored as Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue =  ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// Subscription happens after all fields exist, so the subscriber sees a fully built
			// row.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// <para>Записывает данные из полей объекта в документ.</para>
		/// <para>Если объект создан функцией AddRow и не помещён в коллекцию, то сначала присоединяет объект в конец соответствующей коллекции.</para>
		/// <para></para>
		/// </summary>
		/// <param name="recursive">Если true, то рекурсивно записываются все подчинённые объекты</param>
		/// <returns>Возвращает true; если запись прошла успешно, иначе false</returns>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows are never written; Save then returns true and the manual hooks still
			// run.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// <para>Записывает данные из полей объекта в документ.</para>
		/// <para>Если объект создан функцией AddRow и не помещён в коллекцию, то сначала присоединяет объект в конец соответствующей коллекции.</para>
		/// <para></para>
		/// </summary>
		/// <returns>Возвращает true; если запись прошла успешно, иначе false</returns>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			
			// The overload without a flag passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return result;
		}
		/// <summary>
		///  Функция получения зависимой коллекции по ключу (версия хранения 0)
		/// <para>Если работа идёт с коллекцией шаблона (<see cref="IXRIFEN_THERAP_DISTRICT.IsTemplate"/> = <see langword="true" />), то всегда возвращает <see langword="null" /></para>  
		/// </summary>
		/// <param name="Key">Ключ</param>
		/// <returns>Коллекция по ключу</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// Returns null for a template, for a blank key and for any other key; this row has no
			// dependent collections.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string Prefix;
			string K = Key;
			Prefix = K;
			return null;
		}
		/// <summary>
		//Полиморфное свойство, для получения краткого описания строки.
		/// </summary>
		string IRow.Summary { get { return this.Summary; } }
		public override string Summary
		{
			get
			{
				// A template row summarises as its type name.
				if (isTemplate_) return base.TypeName;
				string text = string.Empty;
				if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					text = this.CalculatedSummary(this.summary_template_);
					if (!string.IsNullOrWhiteSpace(text))
					{
						return text;
					}
				}
				// Joins department, therapy type and doctor name, each followed by a space,
				// skipping empty fields. Example: department "A", empty type, doctor "B" gives "A
				// B ".
				text = string.Empty+
					((FIELD_ThDRAROLIO.IsEmpty)?string.Empty:ThDRAROLIO_Summary+" ")+
					((FIELD_THType.IsEmpty)?string.Empty:THType_Summary+" ")+
					((FIELD_FIO.IsEmpty)?string.Empty:FIO_Summary+" ")+
				string.Empty;
				// Fallback when all three parts are empty: a "Name" field if one exists, otherwise
				// the department text limited to 511 characters.
				if (string.IsNullOrWhiteSpace(text))
				{
					if (this.FieldKeys.Count > 0)
					{
						IField @field = this.FieldByName("Name");
						if (@field != null && @field.FieldValue != null)
						{
							text = @field.FieldValue.ToString();
						}
						else
						{
							// Text shorter than 512 characters is used whole; longer text is cut
							// to its first 511 characters.
							if (ThDRAROLIO_Summary != null) if (ThDRAROLIO_Summary.Length<512) text = ThDRAROLIO_Summary; else text = ThDRAROLIO_Summary.Substring(0, 511);
						}
					}
				}
				text = GetSummary_ManualCode(text);
				return text;
			}
		}
		/// <summary>
		/// Функция создаёт копию объекта, со всеми свойствами. Если значение свойства PlacingInCopy = true, то формирует по ID оригинала код для создания ссылки в скопированной заявке
		/// </summary>
		public override IRow Copy()
		{
			IRow result;
			// The copy shares this row's manager, document, parent collection and parents, is
			// built as a non-template and is marked as a copy before its data is copied in.
			result = (IRow) new IXRIFEN_THERAP_DISTRICT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, base.TypeName);
			((IXRIFEN_THERAP_DISTRICT)result).isCopy_ = true;
			this.CopyTo(result);
			return result;
		}
		/// <summary>
		/// Копирует данные в другую строку того же класса
		/// </summary>
		/// <param name="row"></param>
		public override void  CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Rebinds the typed backing fields to the entries of the field collection after it is
		/// replaced, such as after loading. The names must match those used in initRow, or the
		/// casts fail.
		/// </summary>
		protected override void  loadFieldsBack()
		{
			ThDRAROLIO_ = (FieldRow)fieldcollection[F_N_ThDRAROLIO];
			THType_ = (FieldRow)fieldcollection[F_N_THType];
			FIO_ = (FieldString)fieldcollection[F_N_FIO];
			PCount_ = (FieldInt)fieldcollection[F_N_PCount];
			District_ = (FieldRow)fieldcollection[F_N_District];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			Code_ = (FieldString)fieldcollection[F_N_Code];;
			base.loadFieldsBack();
		}
		protected override void  loadCollectionBack()
		{
			
			base.loadCollectionBack();
		}
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Changes to this row type are not logged.
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}
		protected override void  setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		
		// BeforeConstructor
		protected void BeforeConstructor_ManualCode()
		{
		}
		
		// AfterConstructor
		protected void AfterConstructor_ManualCode()
		{
		}
		
		// GetSummary
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		
		// BeforeSave
		protected void BeforeSave_ManualCode()
		{
		}
		
		// AfterSave
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}
