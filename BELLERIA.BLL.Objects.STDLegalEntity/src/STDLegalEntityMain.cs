using BELLERIA.BLL.Fields;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
#region ManualUsings





#endregion
using BELLERIA.Constants;
#region ManualNamespaces


#endregion

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
	public partial class STDLegalEntityMain : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only when the row has a document and is not a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate = null;//для быстрого доступа к полям

		#region ExportFieldsConstantsByName
		public const string F_N_EntityFullName = "EntityFullName";
		public const string F_N_EntityShortName = "EntityShortName";
		public const string F_N_EntityOfficialAddress = "EntityOfficialAddress";
		public const string F_N_EntityAddress = "EntityAddress";
		public const string F_N_EntityINN = "EntityINN";
		public const string F_N_EntityKPP = "EntityKPP";
		public const string F_N_EntityOKPO = "EntityOKPO";
		public const string F_N_EntityOKOGU = "EntityOKOGU";
		public const string F_N_EntityOKATO = "EntityOKATO";
		public const string F_N_EntityChief = "EntityChief";
		public const string F_N_EntityAccount = "EntityAccount";
		public const string F_N_EntityDivision = "EntityDivision";

		#endregion//ExportFieldsConstantsByName

		#region ExportFieldsPropertyCode
		#region ExportFieldsPropertyCode_EntityFullName
		private FieldStringLocalized EntityFullName_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldStringLocalized FIELD_EntityFullName { get { return EntityFullName_; } }
		/// <summary>
		/// Имя поля в таблице EntityFullName. 
		/// Краткий комментарий к полю EntityFullName (Полное наименование).
		/// Полный комментарий к полю EntityFullName (Полное наименование).
		/// </summary>
		public string EntityFullName_Summary { get { return FIELD_EntityFullName.ViewValue == null ? string.Empty : FIELD_EntityFullName.ViewValue.ToString(); } }
		/// <summary>
		/// Setters clip to the field's MaxLength, so a 130-character name is stored as its first
		/// 128 characters; null or whitespace is stored unchanged.
		/// </summary>
		public string EntityFullName
		{
			get { return EntityFullName_.Value; }
			// This limit must match MaxLength set in initRow, or the setter and the field
			// disagree.
			set { if (string.IsNullOrWhiteSpace(value)) { EntityFullName_.Value = value; } else { EntityFullName_.Value = value.Length > 128 ? value.Substring(0, 128) : value; } }
		}//EntityFullName

		#endregion//ExportFieldsPropertyCode_EntityFullName

		#region ExportFieldsPropertyCode_EntityShortName
		private FieldStringLocalized EntityShortName_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldStringLocalized FIELD_EntityShortName { get { return EntityShortName_; } }
		/// <summary>
		/// Имя поля в таблице EntityShortName. 
		/// Краткий комментарий к полю EntityShortName (Сокращённое наименование).
		/// Полный комментарий к полю EntityShortName (Сокращённое наименование).
		/// </summary>
		public string EntityShortName_Summary { get { return FIELD_EntityShortName.ViewValue == null ? string.Empty : FIELD_EntityShortName.ViewValue.ToString(); } }
		public string EntityShortName
		{
			get { return EntityShortName_.Value; }
			set { if (string.IsNullOrWhiteSpace(value)) { EntityShortName_.Value = value; } else { EntityShortName_.Value = value.Length > 128 ? value.Substring(0, 128) : value; } }
		}//EntityShortName

		#endregion//ExportFieldsPropertyCode_EntityShortName

		#region ExportFieldsPropertyCode_EntityOfficialAddress
		private FieldMemoLocalized EntityOfficialAddress_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldMemoLocalized FIELD_EntityOfficialAddress { get { return EntityOfficialAddress_; } }
		/// <summary>
		/// Имя поля в таблице EntityOfficialAddress. 
		/// Краткий комментарий к полю EntityOfficialAddress (Юридический адрес).
		/// Полный комментарий к полю EntityOfficialAddress (Юридический адрес).
		/// </summary>
		public string EntityOfficialAddress_Summary { get { return FIELD_EntityOfficialAddress.ViewValue == null ? string.Empty : FIELD_EntityOfficialAddress.ViewValue.ToString(); } }
		public string EntityOfficialAddress
		{
			get { return EntityOfficialAddress_.Value; }
			// Memo fields have no MaxLength here, so the setter passes the value through without
			// clipping.
			set { EntityOfficialAddress_.Value = value; }
		}//EntityOfficialAddress

		#endregion//ExportFieldsPropertyCode_EntityOfficialAddress

		#region ExportFieldsPropertyCode_EntityAddress
		private FieldMemoLocalized EntityAddress_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldMemoLocalized FIELD_EntityAddress { get { return EntityAddress_; } }
		/// <summary>
		/// Имя поля в таблице EntityAddress. 
		/// Краткий комментарий к полю EntityAddress (Адрес).
		/// Полный комментарий к полю EntityAddress (Адрес).
		/// </summary>
		public string EntityAddress_Summary { get { return FIELD_EntityAddress.ViewValue == null ? string.Empty : FIELD_EntityAddress.ViewValue.ToString(); } }
		public string EntityAddress
		{
			get { return EntityAddress_.Value; }
			set { EntityAddress_.Value = value; }
		}//EntityAddress

		#endregion//ExportFieldsPropertyCode_EntityAddress

		#region ExportFieldsPropertyCode_EntityINN
		private FieldString EntityINN_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldString FIELD_EntityINN { get { return EntityINN_; } }
		/// <summary>
		/// Имя поля в таблице EntityINN. 
		/// Краткий комментарий к полю EntityINN (ИНН).
		/// Полный комментарий к полю EntityINN (ИНН).
		/// </summary>
		public string EntityINN_Summary { get { return FIELD_EntityINN.ViewValue == null ? string.Empty : FIELD_EntityINN.ViewValue.ToString(); } }
		public string EntityINN
		{
			get { return EntityINN_.Value; }
			// INN is clipped to 12 characters, matching MaxLength 12 below.
			set { if (string.IsNullOrWhiteSpace(value)) { EntityINN_.Value = value; } else { EntityINN_.Value = value.Length > 12 ? value.Substring(0, 12) : value; } }
		}//EntityINN

		#endregion//ExportFieldsPropertyCode_EntityINN

		#region ExportFieldsPropertyCode_EntityKPP
		private FieldString EntityKPP_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldString FIELD_EntityKPP { get { return EntityKPP_; } }
		/// <summary>
		/// Имя поля в таблице EntityKPP. 
		/// Краткий комментарий к полю EntityKPP (КПП).
		/// Полный комментарий к полю EntityKPP (КПП).
		/// </summary>
		public string EntityKPP_Summary { get { return FIELD_EntityKPP.ViewValue == null ? string.Empty : FIELD_EntityKPP.ViewValue.ToString(); } }
		public string EntityKPP
		{
			get { return EntityKPP_.Value; }
			set { if (string.IsNullOrWhiteSpace(value)) { EntityKPP_.Value = value; } else { EntityKPP_.Value = value.Length > 32 ? value.Substring(0, 32) : value; } }
		}//EntityKPP

		#endregion//ExportFieldsPropertyCode_EntityKPP

		#region ExportFieldsPropertyCode_EntityOKPO
		private FieldString EntityOKPO_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldString FIELD_EntityOKPO { get { return EntityOKPO_; } }
		/// <summary>
		/// Имя поля в таблице EntityOKPO. 
		/// Краткий комментарий к полю EntityOKPO (ОКПО).
		/// Полный комментарий к полю EntityOKPO (ОКПО).
		/// </summary>
		public string EntityOKPO_Summary { get { return FIELD_EntityOKPO.ViewValue == null ? string.Empty : FIELD_EntityOKPO.ViewValue.ToString(); } }
		public string EntityOKPO
		{
			get { return EntityOKPO_.Value; }
			set { if (string.IsNullOrWhiteSpace(value)) { EntityOKPO_.Value = value; } else { EntityOKPO_.Value = value.Length > 32 ? value.Substring(0, 32) : value; } }
		}//EntityOKPO

		#endregion//ExportFieldsPropertyCode_EntityOKPO

		#region ExportFieldsPropertyCode_EntityOKOGU
		private FieldString EntityOKOGU_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldString FIELD_EntityOKOGU { get { return EntityOKOGU_; } }
		/// <summary>
		/// Имя поля в таблице EntityOKOGU. 
		/// Краткий комментарий к полю EntityOKOGU (ОКОГУ).
		/// Полный комментарий к полю EntityOKOGU (ОКОГУ).
		/// </summary>
		public string EntityOKOGU_Summary { get { return FIELD_EntityOKOGU.ViewValue == null ? string.Empty : FIELD_EntityOKOGU.ViewValue.ToString(); } }
		public string EntityOKOGU
		{
			get { return EntityOKOGU_.Value; }
			set { if (string.IsNullOrWhiteSpace(value)) { EntityOKOGU_.Value = value; } else { EntityOKOGU_.Value = value.Length > 32 ? value.Substring(0, 32) : value; } }
		}//EntityOKOGU

		#endregion//ExportFieldsPropertyCode_EntityOKOGU

		#region ExportFieldsPropertyCode_EntityOKATO
		private FieldString EntityOKATO_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldString FIELD_EntityOKATO { get { return EntityOKATO_; } }
		/// <summary>
		/// Имя поля в таблице EntityOKATO. 
		/// Краткий комментарий к полю EntityOKATO (ОКАТО).
		/// Полный комментарий к полю EntityOKATO (ОКАТО).
		/// </summary>
		public string EntityOKATO_Summary { get { return FIELD_EntityOKATO.ViewValue == null ? string.Empty : FIELD_EntityOKATO.ViewValue.ToString(); } }
		public string EntityOKATO
		{
			get { return EntityOKATO_.Value; }
			set { if (string.IsNullOrWhiteSpace(value)) { EntityOKATO_.Value = value; } else { EntityOKATO_.Value = value.Length > 32 ? value.Substring(0, 32) : value; } }
		}//EntityOKATO

		#endregion//ExportFieldsPropertyCode_EntityOKATO

		#region ExportFieldsPropertyCode_EntityChief
		private FieldMemoLocalized EntityChief_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldMemoLocalized FIELD_EntityChief { get { return EntityChief_; } }
		/// <summary>
		/// Имя поля в таблице EntityChief. 
		/// Краткий комментарий к полю EntityChief (Генеральный директор).
		/// Полный комментарий к полю EntityChief (Генеральный директор).
		/// </summary>
		public string EntityChief_Summary { get { return FIELD_EntityChief.ViewValue == null ? string.Empty : FIELD_EntityChief.ViewValue.ToString(); } }
		public string EntityChief
		{
			get { return EntityChief_.Value; }
			set { EntityChief_.Value = value; }
		}//EntityChief

		#endregion//ExportFieldsPropertyCode_EntityChief

		#region ExportFieldsPropertyCode_EntityAccount
		private FieldMemoLocalized EntityAccount_ = null;
		/// <summary>
		/// Поле строка
		/// </summary>
		public FieldMemoLocalized FIELD_EntityAccount { get { return EntityAccount_; } }
		/// <summary>
		/// Имя поля в таблице EntityAccount. 
		/// Краткий комментарий к полю EntityAccount (Главный бухгалтер).
		/// Полный комментарий к полю EntityAccount (Главный бухгалтер).
		/// </summary>
		public string EntityAccount_Summary { get { return FIELD_EntityAccount.ViewValue == null ? string.Empty : FIELD_EntityAccount.ViewValue.ToString(); } }
		public string EntityAccount
		{
			get { return EntityAccount_.Value; }
			set { EntityAccount_.Value = value; }
		}//EntityAccount

		#endregion//ExportFieldsPropertyCode_EntityAccount

		#region ExportFieldsPropertyCode_EntityDivision
		private GalbeTec EntityDivision_ = null;
		/// <summary>
		/// Поле ссылка
		/// </summary>
		public GalbeTec FIELD_EntityDivision { get { return EntityDivision_; } }
		/// <summary>
		/// Имя поля в таблице EntityDivision. 
		/// Краткий комментарий к полю EntityDivision (Структурные подразделения (штатное расписание)).
		/// Полный комментарий к полю EntityDivision (Структурные подразделения (штатное расписание)).
		/// </summary>
		public string EntityDivision_Summary { get { return FIELD_EntityDivision.ViewValue == null ? string.Empty : FIELD_EntityDivision.ViewValue.ToString(); } }
		/// <summary>
		/// Структурные подразделения (штатное расписание)
		/// </summary>
		public IDocument EntityDivision
		{
			get { return EntityDivision_.Value; }
			set { EntityDivision_.Value = value; }
		}//EntityDivision

		#endregion//ExportFieldsPropertyCode_EntityDivision


		#endregion//ExportFieldsPropertyCode

		#region ExportProperties


		#endregion//ExportProperties

		#region ExportRowSpecificationMethods

		#endregion//ExportRowSpecificationMethods




		/// <summary>
		/// Конструктор создания нового пустого экземпляра. Не комментировать.
		/// </summary>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="IDnew">Гуид</param>
		public STDLegalEntityMain(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			// Only this constructor marks the row new and assigns the ID; the others leave ID for
			// loading.
			isNew = true;
			initRow(parent, parentRow);
			// onload is raised around the ID write, as in initRow, so the assignment is treated as
			// loading rather than an edit.
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		public STDLegalEntityMain(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="parentTreeRow">Ссылка на верхнюю родительскую строку</param>
		public STDLegalEntityMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="document">Ссылка на документ, в котором будут работать строки</param>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="parentTreeRow">Ссылка на верхнюю родительскую строку</param>
		/// <param name="template">Только код - для родительской коллекции, в конструкторе обычных документов родительской коллекции быть не может, metod IsTemplate не вызывать</param>
		public STDLegalEntityMain(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="document">Ссылка на документ, в котором будут работать строки</param>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="template">Только код - для родительской коллекции, в конструкторе обычных документов родительской коллекции быть не может, metod IsTemplate не вызывать</param>
		public STDLegalEntityMain(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="manager">Менеджер документа</param>
		/// <param name="document">Ссылка на документ, в котором будут работать строки</param>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="parentTreeRow">Ссылка на верхнюю родительскую строку</param>
		/// <param name="template">Только код - для родительской коллекции, в конструкторе обычных документов родительской коллекции быть не может, metod IsTemplate не вызывать</param>
		/// <param name="typeName">Имя типа строки данных</param>
		public STDLegalEntityMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор обычного экземпляра. Не комментировать.
		/// </summary>
		/// <param name="manager">Менеджер документа</param>
		/// <param name="document">Ссылка на документ, в котором будут работать строки</param>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>
		/// <param name="template">Только код - для родительской коллекции, в конструкторе обычных документов родительской коллекции быть не может, metod IsTemplate не вызывать</param>
		/// <param name="typeName">Имя типа строки данных</param>
		public STDLegalEntityMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityMain";
			documentTypeName_ = "STDLegalEntity";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Инициализация. Не комментировать.
		/// </summary>
		/// <param name="parent">Ссылка на родительскую коллекцию верхней строки дерева</param>
		/// <param name="parentRow">Ссылка на родительскую строку, если она не верхняя</param>

		#region ExportInitRow
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Fields are created afresh on each call; typed references are rebound after
			// deserialisation in loadFieldsBack instead.
			rowDataType_ = RowDataType.Row;  
			current_caption_ = SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU=");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDLegalEntityMain");
			// Removing ParentRowID marks this as a header row with no parent row link.
			fieldRemove("ParentRowID");
			// onload stays true while the fields are added and is cleared at the end of initRow.
			onload = true;
			// An empty summary template makes Summary fall through to the field-based text.
			this.summary_template_ = @"";
/* Fields */
			EntityFullName_ = new FieldStringLocalized(F_N_EntityFullName, string.Empty);
			EntityFullName_.MaxLength = 128;
			EntityFullName_.CodeName = @"MultiLanguageString";
			// AllowDBNull false on full name, short name, official address, chief and accountant
			// marks them as required; the codes, actual address and division allow null.
			EntityFullName_.AllowDBNull = false;
			EntityFullName_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC90LDQt9Cy0LDQvdC40LU=");
			EntityFullName_.ParentRow = this;
			fieldAdd(F_N_EntityFullName, EntityFullName_);
			EntityShortName_ = new FieldStringLocalized(F_N_EntityShortName, string.Empty);
			EntityShortName_.MaxLength = 128;
			EntityShortName_.CodeName = @"MultiLanguageString";
			EntityShortName_.AllowDBNull = false;
			EntityShortName_.Caption = SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQvdCw0LjQvNC10L3QvtCy0LDQvdC40LU=");
			EntityShortName_.ParentRow = this;
			fieldAdd(F_N_EntityShortName, EntityShortName_);
			EntityOfficialAddress_ = new FieldMemoLocalized(F_N_EntityOfficialAddress, string.Empty);
			EntityOfficialAddress_.CodeName = @"ChildField";
			EntityOfficialAddress_.AllowDBNull = false;
			EntityOfficialAddress_.Caption = SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB");
			EntityOfficialAddress_.ParentRow = this;
			fieldAdd(F_N_EntityOfficialAddress, EntityOfficialAddress_);
			EntityAddress_ = new FieldMemoLocalized(F_N_EntityAddress, string.Empty);
			EntityAddress_.CodeName = @"ChildField";
			EntityAddress_.AllowDBNull = true;
			EntityAddress_.Caption = SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
			EntityAddress_.ParentRow = this;
			fieldAdd(F_N_EntityAddress, EntityAddress_);
			EntityINN_ = new FieldString(F_N_EntityINN, string.Empty);
			EntityINN_.MaxLength = 12;
			EntityINN_.CodeName = @"String";
			EntityINN_.AllowDBNull = true;
			EntityINN_.Caption = SystemUtils.StringFromBase64String("0JjQndCd");
			EntityINN_.ParentRow = this;
			fieldAdd(F_N_EntityINN, EntityINN_);
			EntityKPP_ = new FieldString(F_N_EntityKPP, string.Empty);
			EntityKPP_.MaxLength = 32;
			EntityKPP_.CodeName = @"String";
			EntityKPP_.AllowDBNull = true;
			EntityKPP_.Caption = SystemUtils.StringFromBase64String("0JrQn9Cf");
			EntityKPP_.ParentRow = this;
			fieldAdd(F_N_EntityKPP, EntityKPP_);
			EntityOKPO_ = new FieldString(F_N_EntityOKPO, string.Empty);
			EntityOKPO_.MaxLength = 32;
			EntityOKPO_.CodeName = @"String";
			EntityOKPO_.AllowDBNull = true;
			EntityOKPO_.Caption = SystemUtils.StringFromBase64String("0J7QmtCf0J4=");
			EntityOKPO_.ParentRow = this;
			fieldAdd(F_N_EntityOKPO, EntityOKPO_);
			EntityOKOGU_ = new FieldString(F_N_EntityOKOGU, string.Empty);
			EntityOKOGU_.MaxLength = 32;
			EntityOKOGU_.CodeName = @"String";
			EntityOKOGU_.AllowDBNull = true;
			EntityOKOGU_.Caption = SystemUtils.StringFromBase64String("0J7QmtCe0JPQow==");
			EntityOKOGU_.ParentRow = this;
			fieldAdd(F_N_EntityOKOGU, EntityOKOGU_);
			EntityOKATO_ = new FieldString(F_N_EntityOKATO, string.Empty);
			EntityOKATO_.MaxLength = 32;
			EntityOKATO_.CodeName = @"String";
			EntityOKATO_.AllowDBNull = true;
			EntityOKATO_.Caption = SystemUtils.StringFromBase64String("0J7QmtCQ0KLQng==");
			EntityOKATO_.ParentRow = this;
			fieldAdd(F_N_EntityOKATO, EntityOKATO_);
			EntityChief_ = new FieldMemoLocalized(F_N_EntityChief, string.Empty);
			EntityChief_.CodeName = @"ChildField";
			EntityChief_.AllowDBNull = false;
			EntityChief_.Caption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
			EntityChief_.ParentRow = this;
			fieldAdd(F_N_EntityChief, EntityChief_);
			EntityAccount_ = new FieldMemoLocalized(F_N_EntityAccount, string.Empty);
			EntityAccount_.CodeName = @"ChildField";
			EntityAccount_.AllowDBNull = false;
			EntityAccount_.Caption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
			EntityAccount_.ParentRow = this;
			fieldAdd(F_N_EntityAccount, EntityAccount_);
			// The reference targets documents of type STDDivisions and starts empty with
			// Guid.Empty.
			EntityDivision_ = new GalbeTec(F_N_EntityDivision, "STDDivisions", this, Guid.Empty);
			EntityDivision_.CodeName = @"DocumentReference";
			EntityDivision_.AllowDBNull = true;
			EntityDivision_.Caption = SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90YvQtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjyAo0YjRgtCw0YLQvdC+0LUg0YDQsNGB0L/QuNGB0LDQvdC40LUp");
			EntityDivision_.ParentRow = this;
			fieldAdd(F_N_EntityDivision, EntityDivision_);

			if (parent != null && !isTemplate_)
			{
			}
			// ParentTreeRowID is optional in the field set; when present it gets Guid.Empty for a
			// top-level row.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
			}
			// Documents that implement IObjectSubscriber are told about every row built, including
			// copies.
			if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row((IRow)this);
			}

			onload = false;
		}
		#endregion//ExportInitRow

		/// <summary>
		/// Сохраняет строки коллекции
		/// </summary>
		/// <param name="recursive">Если значение равно true, то сохраняет не только строки, но и дочерние документы и строки дочерних документов.</param>
		/// <returns>Возвращает признак успешного сохранения.</returns>
		#region ExportSaveRecursive
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();

			// Template rows are never persisted; Save then returns true without calling the base.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
		#endregion//ExportSaveRecursive

		/// <summary>
		/// Сохраняет строки коллекции
		/// </summary>
		/// <returns>Возвращает признак успешного сохранения.</returns>
		#region ExportSave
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
		#endregion//ExportSave

		/// <summary>
		/// Возвращает дочернюю коллекцию по ключу
		/// </summary>
		/// <param name="Key">Ключ коллекции</param>
		#region ExportPieceByKey
		public override IRowCollection PieceByKey(string Key)
		{
			// Templates and blank keys give null; this row has no child collections, so every key
			// gives null.
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			string key;
			switch (key = Key.Trim())
			{
				default: return null;
			}
		}
		#endregion//ExportPieceByKey

		string IRow.Summary { get { return Summary; } }
		#region ExportSummary
		public override string Summary //Получить представление
		{
			get
			{
				// A template row's summary is its type name, not field data.
				if (isTemplate_)
					return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Joins short name, actual address, INN and chief, skipping empty fields; each
				// kept part is followed by a space, so a non-empty result ends with a trailing
				// space.
				result =  string.Empty  
				+ (FIELD_EntityShortName.IsEmpty? string.Empty : EntityShortName_Summary + " ")
				+ (FIELD_EntityAddress.IsEmpty? string.Empty : EntityAddress_Summary + " ")
				+ (FIELD_EntityINN.IsEmpty? string.Empty : EntityINN_Summary + " ")
				+ (FIELD_EntityChief.IsEmpty? string.Empty : EntityChief_Summary + " ")
				+ string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					// The fallback applies only when fields are loaded; otherwise the result stays
					// empty.
					if (FieldKeys.Count > 0)//поля загружены
					{
						// A field named Name is preferred if the base row has one; it is not
						// declared here.
						IField field = FieldByName("Name");
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// Full name is capped to 511 characters when 512 or longer; e.g. 600
							// characters give the first 511.
							if (EntityFullName_Summary != null)
								if (EntityFullName_Summary.Length < 512)
									result = EntityFullName_Summary;
								else
									result = EntityFullName_Summary.Substring(0, 511);
						}
					}
				}
				// The manual hook always has the last word, including on the empty-result path.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		#endregion//ExportSummary

		/// <summary>
		/// Создаёт и возвращает универсальную ссылку на экземпляр объекта (IRow)
		/// </summary>
		#region ExportCopy
		public override IRow Copy()
		{
			// The copy is built with the same manager, document, parents and type name; isCopy_ is
			// set before CopyTo so field copying sees the row as a copy.
			IRow row = new STDLegalEntityMain(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((STDLegalEntityMain)row).isCopy_ = true;

			CopyTo(row);
			return row;
		}
		#endregion//ExportCopy

		/// <summary>
		/// Копирует значения в одну строку из другой
		/// </summary>
		/// <param name="row">Ссылка на строку для сохранения параметров из текущей строки</param>
		#region ExportCopyTo
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		#endregion//ExportCopyTo

		/// <summary>
		/// Программист добавляет пользовательские поля, описания коллекций  при необходимости
		/// </summary>
		#region ExportLoadFieldsBack
		protected override void loadFieldsBack()
		{/*Add user fields here*/
			// After fields are restored into fieldcollection, the typed references must be rebound
			// or the properties would still point at the old field objects; casts fail if a stored
			// field has another type.
			EntityFullName_ = (FieldStringLocalized)fieldcollection[F_N_EntityFullName];
			EntityShortName_ = (FieldStringLocalized)fieldcollection[F_N_EntityShortName];
			EntityOfficialAddress_ = (FieldMemoLocalized)fieldcollection[F_N_EntityOfficialAddress];
			EntityAddress_ = (FieldMemoLocalized)fieldcollection[F_N_EntityAddress];
			EntityINN_ = (FieldString)fieldcollection[F_N_EntityINN];
			EntityKPP_ = (FieldString)fieldcollection[F_N_EntityKPP];
			EntityOKPO_ = (FieldString)fieldcollection[F_N_EntityOKPO];
			EntityOKOGU_ = (FieldString)fieldcollection[F_N_EntityOKOGU];
			EntityOKATO_ = (FieldString)fieldcollection[F_N_EntityOKATO];
			EntityChief_ = (FieldMemoLocalized)fieldcollection[F_N_EntityChief];
			EntityAccount_ = (FieldMemoLocalized)fieldcollection[F_N_EntityAccount];
			EntityDivision_ = (GalbeTec)fieldcollection[F_N_EntityDivision];

			// Base reload runs after the rebinding, keeping the order of the generated pattern.
			base.loadFieldsBack();
		}
		#endregion//ExportLoadFieldsBack

		/// <summary>
		/// Программист добавляет пользовательские поля, описания коллекций  при необходимости
		/// </summary>
		#region ExportLoadCollectionsBack
		protected override void loadCollectionBack()
		{/*Add user fields and collections  here*/

			base.loadCollectionBack();
		}
		#endregion//ExportLoadCollectionsBack

		#region ExportManualMethodPartial1

		/// <summary>
		/// строка является многоязычной
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// Always true because the names, addresses, chief and accountant are localized
				// fields.
				return true;
			}
		}
		#endregion//ExportManualMethodPartial1

		#region ExportManualMethodPartial2

		/// <summary>
		/// функция добавляет этот тип документа в список типов документов, журнал изменения которых можно просмотреть
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				// False keeps this document type out of the list of types whose change log can be
				// viewed.
				return false;
			}
		}
		#endregion//ExportManualMethodPartial2

		#region ExportSetCollectionInCopy
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion //ExportSetCollectionInCopy

	}
}
