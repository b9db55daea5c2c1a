using System;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

#nullable disable

namespace BELLERIA.BLL.Objects.STDAccount
{
  /// <summary>
  /// 05/05/2021 Модель для представления одной записи таблицы "Учетные записи".
  /// </summary>
  public class STDAcc_Account : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
  {
    protected BELLERIA.BLL.Document.IRow rowtemplate;

    public const String F_N_IsActive = "IsActive";
    public const String F_N_PersonRef = "PersonRef";
    public const String F_N_PersonSurname = "PersonSurname";
    public const String F_N_PersonName = "PersonName";
    public const String F_N_PersonMiddleName = "PersonMiddleName";
    public const String F_N_PersonEMail = "PersonEMail";
    public const String F_N_BirthDate = "BirthDate";
    public const String F_N_PersonGender = "PersonGender";
    public const String F_N_PersonPhoneNumber = "PersonPhoneNumber";
    public const String F_N_Login = "Login";
    public const String F_N_Note = "Note";
    public const String STDAccDeputyKey = "STDAccDeputy";


    /// <summary>
    /// 05/05/2021 Объект поля "Активный" (IsActive) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldEnum FIELD_IsActive
    {      
      get { return IsActive_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Активный": "IsActive".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string IsActive_Summary
    {
      get { return FIELD_IsActive.ViewValue==null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Перечислимое поле "Активный" (IsActive) документа "Учетная запись" (STDAccount).
    /// </summary>
    public enumBoolean IsActive
    {
      // The cast assumes the stored integer is a valid enumBoolean value. The default of -1 is
      // stored and returned as is, even if it is not a defined member.
      get { return (enumBoolean) IsActive_.Value; }
      set { IsActive_.Value = (Int32) value; }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Физическое лицо для истории" (PersonRef) документа "Учетная запись" (STDAccount).
    /// </summary>
    public GalbeTec FIELD_PersonRef
    {      
      get { return PersonRef_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Физическое лицо для истории": "PersonRef".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonRef_Summary
    {
      get { return FIELD_PersonRef.ViewValue==null ? string.Empty : FIELD_PersonRef.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Документное поле "Физическое лицо для истории" (PersonRef) документа "Учетная запись" (STDAccount).
    /// </summary>
    public BELLERIA.BLL.Document.IDocument PersonRef
    {
      get { return PersonRef_.Value; }  
      set { PersonRef_.Value = value; } 
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Фамилия" (PersonSurname) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldString FIELD_PersonSurname
    {      
      get { return PersonSurname_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Фамилия": "PersonSurname".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonSurname_Summary
    {
      get { return FIELD_PersonSurname.ViewValue==null ? string.Empty : FIELD_PersonSurname.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Строковое поле "Фамилия" (PersonSurname) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String PersonSurname 
    {
      get { return PersonSurname_.Value; }
      set 
      {
        // Null, empty and whitespace-only values are stored as given. Everything else is cut to
        // 1024 characters to match MaxLength; for example, 1500 characters become the first 1024.
        if(String.IsNullOrWhiteSpace(value))
          PersonSurname_.Value = value;
        else
          PersonSurname_.Value = value.Length > (1024) ? value.Substring(0,1024): value;
      }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Имя" (PersonName) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldString FIELD_PersonName
    {      
      get { return PersonName_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Имя": "PersonName".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonName_Summary
    {
      get { return FIELD_PersonName.ViewValue==null ? string.Empty : FIELD_PersonName.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Строковое поле "Имя" (PersonName) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String PersonName 
    {
      get { return PersonName_.Value; }
      set 
      {
        if(String.IsNullOrWhiteSpace(value))
          PersonName_.Value = value;
        else
          PersonName_.Value = value.Length > (1024) ? value.Substring(0,1024): value;
      }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Отчество" (PersonMiddleName) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldString FIELD_PersonMiddleName
    {      
      get { return PersonMiddleName_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Отчество": "PersonMiddleName".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonMiddleName_Summary
    {
      get { return FIELD_PersonMiddleName.ViewValue==null ? string.Empty : FIELD_PersonMiddleName.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Строковое поле "Отчество" (PersonMiddleName) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String PersonMiddleName 
    {
      get { return PersonMiddleName_.Value; }
      set 
      {
        if(String.IsNullOrWhiteSpace(value))
          PersonMiddleName_.Value = value;
        else
          PersonMiddleName_.Value = value.Length > (1024) ? value.Substring(0,1024): value;
      }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Email" (PersonEMail) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldString FIELD_PersonEMail
    {      
      get { return PersonEMail_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Email": "PersonEMail".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonEMail_Summary
    {
      get { return FIELD_PersonEMail.ViewValue==null ? string.Empty : FIELD_PersonEMail.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Строковое поле "Email" (PersonEMail) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String PersonEMail 
    {
      get { return PersonEMail_.Value; }
      set 
      {
        if(String.IsNullOrWhiteSpace(value))
          PersonEMail_.Value = value;
        else
          PersonEMail_.Value = value.Length > (1024) ? value.Substring(0,1024): value;
      }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Дата рождения" (BirthDate) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldDate FIELD_BirthDate
    {      
      get { return BirthDate_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Дата рождения": "BirthDate".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string BirthDate_Summary
    {
      get { return FIELD_BirthDate.ViewValue==null ? string.Empty : FIELD_BirthDate.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Поле типа дата "Дата рождения" (BirthDate) документа "Учетная запись" (STDAccount).
    /// </summary>
    public System.DateTime BirthDate
    {
      // The getter casts the FieldDate to FieldDateTime. If the concrete field type does not
      // support that cast, an exception is thrown here.
      get { return ((FieldDateTime)BirthDate_).Value; }
      // Only the date part is kept, so 14:30 on a given day is stored as midnight of that day. The
      // Kind of the incoming value is not carried over.
      set { ((FieldDateTime)BirthDate_).Value = new System.DateTime(value.Year, value.Month, value.Day); }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Пол" (PersonGender) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldEnum FIELD_PersonGender
    {      
      get { return PersonGender_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Пол": "PersonGender".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonGender_Summary
    {
      get { return FIELD_PersonGender.ViewValue==null ? string.Empty : FIELD_PersonGender.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Перечислимое поле "Пол" (PersonGender) документа "Учетная запись" (STDAccount).
    /// </summary>
    public enumGender PersonGender
    {
      // The default -1 comes straight through as an enumGender value; no check against defined
      // members is made.
      get { return (enumGender) PersonGender_.Value; }
      set { PersonGender_.Value = (Int32) value; }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Телефон" (PersonPhoneNumber) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldString FIELD_PersonPhoneNumber
    {      
      get { return PersonPhoneNumber_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Телефон": "PersonPhoneNumber".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string PersonPhoneNumber_Summary
    {
      get { return FIELD_PersonPhoneNumber.ViewValue==null ? string.Empty : FIELD_PersonPhoneNumber.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Строковое поле "Телефон" (PersonPhoneNumber) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String PersonPhoneNumber 
    {
      get { return PersonPhoneNumber_.Value; }
      set 
      {
        if(String.IsNullOrWhiteSpace(value))
          PersonPhoneNumber_.Value = value;
        else
          PersonPhoneNumber_.Value = value.Length > (1024) ? value.Substring(0,1024): value;
      }
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Логин" (Login) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldRow FIELD_Login
    {      
      get { return Login_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Логин": "Login".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string Login_Summary
    {
      get { return FIELD_Login.ViewValue==null ? string.Empty : FIELD_Login.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Поле-ссылка "Логин" (Login) документа "Учетная запись" (STDAccount).
    /// </summary>
    public BELLERIA.BLL.Document.IRow Login
    {
      get { return Login_.Value; }  
      set { Login_.Value = value; } 
    }


    /// <summary>
    /// 05/05/2021 Объект поля "Примечание" (Note) документа "Учетная запись" (STDAccount).
    /// </summary>
    public FieldMemoLocalized FIELD_Note
    {      
      get { return Note_; }      
    }


    /// <summary>
    /// 05/05/2021 Краткое текстовое представление поля "Примечание": "Note".Метод служит для использования в местах, где требуется
    /// только вывод значения без возможноси модификации данных.
    /// </summary>
    public string Note_Summary
    {
      get { return FIELD_Note.ViewValue==null ? string.Empty : FIELD_Note.ViewValue.ToString(); }
    }


    /// <summary>
    /// 05/05/2021 Мультиязыковое поле для ввода больших текстов "Примечание" (Note) документа "Учетная запись" (STDAccount).
    /// </summary>
    public String Note 
    {
      get { return ((FieldString)Note_).Value; }
      set 
      {
        ((FieldString)Note_).Value = value; 
      }
    }


    /// <summary>
    /// Null for template rows and for rows built without a parent collection.
    /// </summary>
    public STDAccDeputyCollection STDAccDeputyCollection
    {
      get { return STDAccDeputyCollection_; }      
    }

    private FieldEnum IsActive_ = null;
    private GalbeTec PersonRef_ = null;
    private FieldString PersonSurname_ = null;
    private FieldString PersonName_ = null;
    private FieldString PersonMiddleName_ = null;
    private FieldString PersonEMail_ = null;
    private FieldDate BirthDate_ = null;
    private FieldEnum PersonGender_ = null;
    private FieldString PersonPhoneNumber_ = null;
    private FieldRow Login_ = null;
    private FieldMemoLocalized Note_ = null;

    /// <summary>
    /// The caption for the deputy collection is decoded once, when each row is created.
    /// </summary>
    public String STDAccDeputyCaption = SystemUtils.StringFromBase64String("0JfQsNC80LXRgdGC0LjRgtC10LvQuA==");
    private STDAccDeputyCollection STDAccDeputyCollection_ = null;


    #region Constructors

    /// <summary>
    /// Конструктор для создания новой строки с указанным идентификатором ID
    /// </summary>
    /// <param name="parent">Родительская коллекция строк</param>
    /// <param name="parentRow">Родительская строка</param>
    /// <param name="IDnew">новый идентификатор ID</param>
    public STDAcc_Account(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();      
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      // Only this constructor marks the row as new and forces its ID. onload is set around the
      // assignment so that writing the ID is not treated as a change.
      this.isNew = true;

      initRow(parent, parentRow);
      this.onload = true;
      // The ID is written after initRow, because the field collection it goes into is only
      // complete by then.
      this.FieldByName("ID").FieldValue = IDnew;
      this.onload = false;

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Конструктор для создания строки с автоматически созданным идентификатором ID
    /// </summary>
    /// <param name="parent">Родительская коллекция строк</param>
    /// <param name="parentRow">Родительская строка</param>
    public STDAcc_Account(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Конструктор для создания строки с наследованием структуры родительского дерева строк
    /// </summary>
    /// <param name="parent">Родительская коллекция строк</param>
    /// <param name="parentRow">Родительская строка</param>
    /// <param name="parentTreeRow">Родительская строка дерева</param>
    public STDAcc_Account(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    public STDAcc_Account(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template) : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    public STDAcc_Account(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Boolean template) : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    public STDAcc_Account(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, 
		  BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template, String typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    public STDAcc_Account(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Boolean template, String typeName) : 
		  base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      
      typeName_ = "STDAcc_Account";
      documentTypeName_ = "STDAccount";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    #endregion Constructors


    #region Methods

    /// <summary>
    /// Заполнение полей строки
    /// </summary>
    /// <param name="parent">Родительская коллекция строк</param>
    /// <param name="parentRow">Родительская строка</param>
    private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    {
      // Runs from every constructor before AfterConstructor_ManualCode. The fields are created
      // here and registered with fieldAdd, and the typed private fields are set. Any property
      // accessor that is called before this finishes will hit a null field.
      this.rowDataType_ = RowDataType.Row;
      this.current_caption_ = SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");

      // Templates never fetch a row template of their own. The lookup only happens when the row
      // belongs to a document.
      if (this.document_ != null && !isTemplate_)
        rowtemplate = Document.GetRowTemplate("STDAcc_Account");

      // This row type drops ParentRowID from the inherited field set. Code that reads ParentRowID
      // by name on this row can therefore get nothing back.
      this.fieldRemove("ParentRowID");
      // onload stays true while the fields are built and given their defaults. It is cleared only
      // at the very end, so defaults assigned here are treated as loading and not as user edits.
      this.onload = true;
      summary_template_ = "";
      // IsActive - 23/03/2013 Признак того, что данная учетная запись действительна
      Object[] IsActive_obj = {
		-1
	  };
      IsActive_ = new FieldEnum(F_N_IsActive, IsActive_obj);
      // The enumeration table is attached only when a Manager is present. A row built without a
      // manager still has the field, but it has no list of allowed values.
      if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
      IsActive_.CodeName = "Boolean";
      IsActive_.AllowDBNull = false;
      IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
      IsActive_.ParentRow = this;
      fieldAdd(F_N_IsActive, IsActive_);
      // AssignValue(-1) sets the initial value even though -1 was also passed to the constructor.
      // IsActive is the only field with AllowDBNull false, so it must never be left without a
      // value.
      IsActive_.AssignValue(-1);

      // PersonRef - 05/05/2021 Ссылка на физическое  лицо для истории
      Object[] PersonRef_obj = {
		"STDPerson", this, Guid.Empty
	  };
      PersonRef_ = new GalbeTec(F_N_PersonRef, PersonRef_obj);
      PersonRef_.CodeName = "DocumentReference";
      PersonRef_.AllowDBNull = true;
      PersonRef_.Caption = SystemUtils.StringFromBase64String("0KTQuNC30LjRh9C10YHQutC+0LUg0LvQuNGG0L4=");
      PersonRef_.ParentRow = this;
      fieldAdd(F_N_PersonRef, PersonRef_);

      // PersonSurname - 06/05/2021 Фамилия
      Object[] PersonSurname_obj = {
		String.Empty
	  };
      PersonSurname_ = new FieldString(F_N_PersonSurname, PersonSurname_obj);
      PersonSurname_.MaxLength = 1024;
      PersonSurname_.CodeName = "ChildField";
      PersonSurname_.AllowDBNull = true;
      PersonSurname_.Caption = SystemUtils.StringFromBase64String("0KTQsNC80LjQu9C40Y8=");
      PersonSurname_.ParentRow = this;
      fieldAdd(F_N_PersonSurname, PersonSurname_);

      // PersonName - 06/05/2021 Имя
      Object[] PersonName_obj = {
		String.Empty
	  };
      PersonName_ = new FieldString(F_N_PersonName, PersonName_obj);
      PersonName_.MaxLength = 1024;
      PersonName_.CodeName = "ChildField";
      PersonName_.AllowDBNull = true;
      PersonName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGP");
      PersonName_.ParentRow = this;
      fieldAdd(F_N_PersonName, PersonName_);

      // PersonMiddleName - 06/05/2021 Отчество
      Object[] PersonMiddleName_obj = {
		String.Empty
	  };
      PersonMiddleName_ = new FieldString(F_N_PersonMiddleName, PersonMiddleName_obj);
      PersonMiddleName_.MaxLength = 1024;
      PersonMiddleName_.CodeName = "ChildField";
      PersonMiddleName_.AllowDBNull = true;
      PersonMiddleName_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0LXRgdGC0LLQvg==");
      PersonMiddleName_.ParentRow = this;
      fieldAdd(F_N_PersonMiddleName, PersonMiddleName_);

      // PersonEMail - EMail физического лица
      Object[] PersonEMail_obj = {
		String.Empty
	  };
      PersonEMail_ = new FieldString(F_N_PersonEMail, PersonEMail_obj);
      PersonEMail_.MaxLength = 1024;
      PersonEMail_.CodeName = "ChildField";
      PersonEMail_.AllowDBNull = true;
      PersonEMail_.Caption = SystemUtils.StringFromBase64String("RW1haWw=");
      PersonEMail_.ParentRow = this;
      fieldAdd(F_N_PersonEMail, PersonEMail_);
      // The pattern applies only to PersonEMail. The property setter does not check it; it only
      // trims the value to 1024 characters.
      PersonEMail_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVowLTkuXyUrLV0rQFthLXpBLVowLTkuLV0rXC5bYS16QS1aXXsyLDZ9JA==");

      // BirthDate - 06/05/2021 Дата рождения
      Object[] BirthDate_obj = {
		null
	  };
      BirthDate_ = new FieldDate(F_N_BirthDate, BirthDate_obj);
      BirthDate_.CodeName = "ChildField";
      BirthDate_.AllowDBNull = true;
      BirthDate_.Caption = SystemUtils.StringFromBase64String("0JTQtdC90Ywg0YDQvtC20LTQtdC90LjRjw==");
      BirthDate_.ParentRow = this;
      fieldAdd(F_N_BirthDate, BirthDate_);

      // PersonGender - 06/05/2021 Пол
      Object[] PersonGender_obj = {
		-1
	  };
      PersonGender_ = new FieldEnum(F_N_PersonGender, PersonGender_obj);
      // The second argument is true here and false for Boolean above. The two enumerations are
      // built with different options, and this must be preserved if either one is regenerated.
      if (Manager != null) PersonGender_.DataTable = Manager.EnumeratorToDataTable("Gender", true);
      PersonGender_.CodeName = "ChildField";
      PersonGender_.AllowDBNull = true;
      PersonGender_.Caption = SystemUtils.StringFromBase64String("0J/QvtC7");
      PersonGender_.ParentRow = this;
      fieldAdd(F_N_PersonGender, PersonGender_);

      // PersonPhoneNumber - 07/05/2021 Телефон
      Object[] PersonPhoneNumber_obj = {
		String.Empty
	  };
      PersonPhoneNumber_ = new FieldString(F_N_PersonPhoneNumber, PersonPhoneNumber_obj);
      PersonPhoneNumber_.MaxLength = 1024;
      PersonPhoneNumber_.CodeName = "ChildField";
      PersonPhoneNumber_.AllowDBNull = true;
      PersonPhoneNumber_.Caption = SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
      PersonPhoneNumber_.ParentRow = this;
      fieldAdd(F_N_PersonPhoneNumber, PersonPhoneNumber_);

      // Login - 06/05/2021 Логин
      Object[] Login_obj = {
		Guid.Empty, this.Manager, "Users", "FDUsers", this
	  };
      Login_ = new FieldRow(F_N_Login, Login_obj);
      Login_.CodeName = "RowReference";
      Login_.AllowDBNull = true;
      Login_.Caption = SystemUtils.StringFromBase64String("0JvQvtCz0LjQvQ==");
      Login_.ParentRow = this;
      fieldAdd(F_N_Login, Login_);

      // Note - 06/05/2021 Примечание
      Object[] Note_obj = {
		String.Empty
	  };
      Note_ = new FieldMemoLocalized(F_N_Note, Note_obj);
      Note_.CodeName = "MultiLanguageMemo";
      Note_.AllowDBNull = true;
      Note_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
      Note_.ParentRow = this;
      fieldAdd(F_N_Note, Note_);

      // The deputy collection exists only for non-template rows that have a parent. Otherwise
      // STDAccDeputyCollection stays null, and both PieceByKey and loadCollectionBack must cope
      // with that.
      if(parent != null && !isTemplate_)
      {
        // STDAccDeputyCollection - 16/05/2021 Коллекция представителей учетной записи
        STDAccDeputyCollection_ = new STDAccDeputyCollection(STDAccDeputyKey, (BELLERIA.BLL.Document.Document) parent.Document, this);
        PieceCollectionAdd(STDAccDeputyKey, STDAccDeputyCollection_);
      }

      if ((FieldByName("ParentTreeRowID") != null))
      {
        // If there is no tree parent, Guid.Empty is stored instead of null. The field only exists
        // when the base row supplied it.
        this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow==null ? Guid.Empty : ParentTreeRow.ID;
      
      }

      // Subscription happens after every field exists, so a subscriber that reads fields at that
      // moment sees a fully built row.
      if(Document is BELLERIA.BLL.Document.IObjectSubscriber)
      {
        ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
      }

      this.onload = false;
    }

    /// <summary>
    /// Manual hooks run even for templates, which are never written to the database. A template
    /// always reports true.
    /// </summary>
    public override bool Save(Boolean recursive)
    {
      Boolean ret = true;
      BeforeSave_ManualCode();

      // Выполним запись в базу данных только если объект не является шаблоном
      if (!isTemplate_)
      {
        ret = base.Save(recursive);
      }

      // Passes the recursive flag into a parameter named result. The hook receives no information
      // about whether the save succeeded.
      AfterSave_ManualCode(recursive);

      return ret;
    }

    public override bool Save()
    {
      Boolean ret = true;
      BeforeSave_ManualCode();

      // Выполним запись в базу данных только если объект не является шаблоном
      if (!isTemplate_)
      {
        ret = base.Save();
      }

      // The non-recursive save reports false to the after hook.
      AfterSave_ManualCode(false);

      return ret;
    }

    /// <summary>
    /// Templates and blank keys give null. STDAccDeputyKey is the only key this type answers; any
    /// other key also gives null here and does not fall through to the base class.
    /// </summary>
    public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
    {
      if(isTemplate_)
        return null;
      
      if(String.IsNullOrWhiteSpace(Key))
        return null;

      switch(Key)
      {
        case STDAccDeputyKey:
          return STDAccDeputyCollection_;
      }

      return null;
    }

    string BELLERIA.BLL.Document.IRow.Summary
    {
      get { return Summary; }
    }

    /// <summary>
    /// Order of precedence: a template returns its type name; then a non-blank computed template;
    /// then surname, name and middle name; then a Name field; then IsActive text.
    /// </summary>
    public override string Summary
    {
      get
      {
        if(isTemplate_)
          return TypeName;  
        
        string result = string.Empty;

        if (!String.IsNullOrWhiteSpace(summary_template_))
        {
          result = CalculatedSummary(summary_template_);
          if (!String.IsNullOrWhiteSpace(result))
          {
            return result;                
          }
        }
         
        // Each part that is not empty adds its text and a trailing space. Surname Ivanov with name
        // Petr gives "Ivanov Petr " including the final space.
        result = string.Empty + (this.PersonSurname_.IsEmpty? string.Empty: this.PersonSurname_Summary + " ") + (this.PersonName_.IsEmpty? string.Empty: this.PersonName_Summary + " ") + (this.PersonMiddleName_.IsEmpty? string.Empty: this.PersonMiddleName_Summary + " ") + string.Empty;

        if (String.IsNullOrWhiteSpace(result))
        {
          if (this.FieldKeys.Count > 0)
          {
            IField F = FieldByName("Name");
            if ((F!=null) && (F.FieldValue!=null))
            {
              result = F.FieldValue.ToString();
            }
            else {if (this.IsActive_Summary!=null) if (this.IsActive_Summary.Length<512) result = this.IsActive_Summary; else result = this.IsActive_Summary.Substring(0, 511);}
          
          }
        }

        // The manual hook always gets the last word, including on the fallback result.
        result = GetSummary_ManualCode(result);

        return result;
      }
    }

    public override IRow Copy()
    {
      // The copy is built with the template flag false, so copying a template produces an ordinary
      // row. isCopy_ is set before CopyTo runs.
      IRow row_in = new STDAcc_Account(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      (row_in as STDAcc_Account).isCopy_ = true;
      this.CopyTo(row_in);
      return row_in;
    }

    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }

    /// <summary>
    /// After the base restores the field collection, each typed field is re-pointed at its entry. A
    /// field missing from the collection or of another type causes an invalid-cast error or leaves
    /// a null.
    /// </summary>
    protected override void loadFieldsBack()
    {
      IsActive_ = (FieldEnum) fieldcollection[F_N_IsActive];
      PersonRef_ = (GalbeTec) fieldcollection[F_N_PersonRef];
      PersonSurname_ = (FieldString) fieldcollection[F_N_PersonSurname];
      PersonName_ = (FieldString) fieldcollection[F_N_PersonName];
      PersonMiddleName_ = (FieldString) fieldcollection[F_N_PersonMiddleName];
      PersonEMail_ = (FieldString) fieldcollection[F_N_PersonEMail];
      BirthDate_ = (FieldDate) fieldcollection[F_N_BirthDate];
      PersonGender_ = (FieldEnum) fieldcollection[F_N_PersonGender];
      PersonPhoneNumber_ = (FieldString) fieldcollection[F_N_PersonPhoneNumber];
      Login_ = (FieldRow) fieldcollection[F_N_Login];
      Note_ = (FieldMemoLocalized) fieldcollection[F_N_Note];
      base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {
      // The indexer is expected to find the deputy key. Template rows never add it.
      STDAccDeputyCollection_ = (STDAccDeputyCollection) PieceCollection_[STDAccDeputyKey];

      base.loadCollectionBack();
    }


    #endregion Methods


    #region Properties

    public override Boolean IsHaveMultilanguageData
    {
      // Always true because Note is a multilingual memo field.
      get { return true; }
    }

    public override Boolean IsLoggable
    {
      // Rows of this type are excluded from logging.
      get { return false; }
    }

    /// <summary>
    /// The copy receives the same deputy collection instance as the source row. Changes made
    /// through either row reach the same collection.
    /// </summary>
    protected override void setCollectionInCopy(BLL.Document.Row row_in)
    {
      (row_in as STDAcc_Account).STDAccDeputyCollection_ = STDAccDeputyCollection_;

      base.setCollectionInCopy(row_in);
    }


    #endregion Properties

    #region ManualCode 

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

    #endregion ManualCode 

  }
}
