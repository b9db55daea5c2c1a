using System;
using System.Linq.Expressions;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.FDLocalization
{
	/// <summary>
	/// Класс описывает строку секции
	/// </summary> 
	public class FDLocalizationInfo : Row, IRow, IRowEvents
	{
		// Ссылка на шаблон строки
		protected IRow rowtemplate;

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="IDnew">ID строки</param>
		public FDLocalizationInfo(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			// Only this constructor marks the row new and sets its ID; onload is kept true around
			// the write, so the initial ID is probably not handled as a user edit.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		public FDLocalizationInfo(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка древовидной секции документа</param>
		public FDLocalizationInfo(IRowCollection parent, IRow parentRow, IRow parentTreeRow): base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="document">Ссылка на документ</param>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка древовидной секции документа</param>
		/// <param name="template">Строка является шаблонной</param>
		public FDLocalizationInfo(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="document">Ссылка на документ</param>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Строка является шаблонной</param>
		public FDLocalizationInfo(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="manager">Ссылка на менеджер документов</param>
		/// <param name="document">Ссылка на документ</param>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка древовидной секции документа</param>
		/// <param name="template">Строка является шаблонной</param>
		/// <param name="typeName">Название типа КФ</param>
		public FDLocalizationInfo(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки секции документа
		/// </summary>
		/// <param name="manager">Ссылка на менеджер документов</param>
		/// <param name="document">Ссылка на документ</param>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Строка является шаблонной</param>
		/// <param name="typeName">Название типа КФ</param>
		public FDLocalizationInfo(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDLocalizationInfo";
			documentTypeName_ = "FDLocalization";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		#region CommonFunctions
		/// <summary>
		/// Инициализация строки секции
		/// </summary>
		/// <param name="parent">Коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQu9C+0LrQsNC70LjQt9Cw0YbQuNC4");
			// Template rows, and rows with no document, get no template reference.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FDLocalizationInfo");

			// Section rows are not nested, so the parent-row ID field is removed.
			fieldRemove("ParentRowID");
			onload = true;
			isdefault_objectname = true;
			summary_template_ = "";

			// идентификатор ссылки на документ 
			object[] args_RowInfo_ApplicationRef = new object[] {
				// ссылка на документ который нужно создать по умолчанию 
				"FDApplication",
				// родительская строка
				this,
				// значение по умолчанию
				new Guid()};
			// The reference argument list is the target document type, the owning row, and
			// Guid.Empty as the default value.
			ApplicationRef_ = new GalbeTec(F_N_ApplicationRef, args_RowInfo_ApplicationRef);
			ApplicationRef_.CodeName = "DocumentReference";
			ApplicationRef_.AllowDBNull = true;
			ApplicationRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
			ApplicationRef_.ParentRow = this;
			fieldAdd(F_N_ApplicationRef, ApplicationRef_);

			object[] args_RowInfo_Name = new object[] {""};
			Name_ = new FieldString(F_N_Name, args_RowInfo_Name);
			Name_.MaxLength = 512;
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGP");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			object[] args_RowInfo_Code = new object[] {""};
			Code_ = new FieldString(F_N_Code, args_RowInfo_Code);
			Code_.MaxLength = 250;
			Code_.CodeName = "SystemCode";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGA0LXRgdGD0YDRgdC+0LI=");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			// The regex is set after the field is added, so it applies from the field's first
			// validated write.
			Code_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

			// The tree parent ID is set only when the field exists; a missing tree parent is
			// stored as Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null) FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			// Subscription happens while onload is still true, and runs once for every row built,
			// templates included.
			if (Document is IObjectSubscriber) (Document as IObjectSubscriber).SubScribe_Row(this);
			onload = false;
		}
		
		private GalbeTec ApplicationRef_ = null;
		/// <summary>
		/// Поле Ссылка
		/// </summary>
		public const string F_N_ApplicationRef = "ApplicationRef";
		/// <summary>
		/// Отображает поле :'Ссылка'
		/// </summary>
		public GalbeTec FIELD_ApplicationRef { get {return ApplicationRef_;} }
		/// <summary>
		/// Возвращает значение поля :'Ссылка'
		/// </summary>
		public string ApplicationRef_Summary { get { return ApplicationRef_.ViewValue == null ? string.Empty : ApplicationRef_.ViewValue.ToString(); } }
		/// <summary>
		/// Возвращает/устанавливает документ Ссылка
		/// </summary>
		public IDocument ApplicationRef { get { return ApplicationRef_.Value; } set { ApplicationRef_.Value = value; } }

		private FieldString Name_ = null;
		/// <summary>
		/// Поле Имя
		/// </summary>
		public const string F_N_Name = "Name";
		/// <summary>
		/// Отображает поле :'Имя'
		/// </summary>
		public Fields.FieldString FIELD_Name { get {return Name_;} }
		/// <summary>
		/// Возвращает значение поля :'Имя'
		/// </summary>
		public string Name_Summary { get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); } }
		/// <summary>
		/// Возвращает/устанавливает значение поля Имя
		/// </summary>
		public string Name { get { return Name_.Value; } set {if (value == null || string.IsNullOrWhiteSpace(value)) Name_.Value = value; else Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value;} }

		private FieldString Code_ = null;
		/// <summary>
		/// Поле Код рессурса
		/// </summary>
		public const string F_N_Code = "Code";
		/// <summary>
		/// Отображает поле :'Код рессурса'
		/// </summary>
		public Fields.FieldString FIELD_Code { get {return Code_;} }
		/// <summary>
		/// Возвращает значение поля :'Код рессурса'
		/// </summary>
		public string Code_Summary { get { return Code_.ViewValue == null ? string.Empty : Code_.ViewValue.ToString(); } }
		/// <summary>
		/// Возвращает/устанавливает значение поля Код рессурса
		/// </summary>
		public string Code { get { return Code_.Value; } set {if (value == null || string.IsNullOrWhiteSpace(value)) Code_.Value = value; else Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;} }

		#endregion

		#region Methods

		/// <summary>
		/// Создает новый объект.
		/// </summary>
		public override IRow Copy()
		{
			// The copy is a non-template row in the same collection with the same parents; isCopy_
			// is set before CopyTo so copying sees the flag.
			IRow row = new BELLERIA.BLL.Objects.FDLocalization.FDLocalizationInfo(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDLocalizationInfo)row).isCopy_ = true;
			CopyTo(row);
			return row;
		}
		/// <summary>
		/// Копирует значения свойств в заданный экземпляр
		/// </summary>
		/// <param name="row">Назначение копирования</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Доступ к коллекциям строк
		/// </summary>
		/// <returns>Ссылка на коллекцию строк</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// This row has no child sections, so every key resolves to null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		#region IRow Members

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		public override string Summary
		{
			get
			{
				// Templates report their type name instead of field values.
				if (isTemplate_) return TypeName;

				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Non-empty fields are joined in order, application, name, code, each followed by
				// a space, so "App" and "Key" give "App Key ".
				result = string.Empty 
					+ (FIELD_ApplicationRef.IsEmpty ? string.Empty : ApplicationRef_Summary + " ") 
					+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") 
					+ (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ") 
				+ string.Empty;
				
				if (string.IsNullOrWhiteSpace(result))
				{
					// Fallback when every field is empty: the raw Name value, else the application
					// summary cut to 511 characters when 512 or longer.
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName(F_N_Name);
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							if (ApplicationRef_Summary != null) if (ApplicationRef_Summary.Length < 512) result = ApplicationRef_Summary; else result = ApplicationRef_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		#endregion

		#region Impelement Entity methods

		/// <summary>
		/// Сохранить изменения
		/// </summary>
		/// <param name="recursive">Сохранять в базе данных</param>
		public override bool Save(bool recursive)
		{
			// Templates are never saved, yet the before and after hooks still run and the result
			// is true.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Сохранить изменения
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		#endregion

		#region Loading
		/// <summary>
		/// Присваивает ссылкам типизированные поля строки документа из ссылок на абстрактные сущности.
		/// </summary>
		/// <remarks>Обычно присваивает свойствам типизированных наследников сущностей документа значения свойств только
		/// что созданного документа (Field_)
		/// </remarks>
		protected override void loadFieldsBack()
		{
			ApplicationRef_ = (GalbeTec)fieldcollection[F_N_ApplicationRef];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Присваивает ссылкам типизированные коллекции строки документа из ссылок на абстрактные сущности.
		/// </summary>
		/// <remarks>>Обычно присваивает свойствам типизированных наследников сущностей документа значения свойств только
		/// что созданного документа (Collection_)
		/// </remarks>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		#endregion

		#region Инфраструктура строк
		/// <summary>
		/// Указывает на необходимость хранения мультиязычных данных
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }
		/// <summary>
		/// Указывает на необходимость журналирования объекта
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		#endregion

		#region Доступ к ресурсам типа
		#endregion

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#endregion
		#region partialMethods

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
		#endregion

	}
}
