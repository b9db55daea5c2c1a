using System;
using System.Data;
using System.Data.SqlTypes;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Описывает документ по его составу и действиям с ним 
	/// </summary>
	public class LORRANIA_REPORT_TABLE : BELLERIA.BLL.Document.Row, IRow, IRowEvents
	{

	#region Документ PRIVONEX
		protected IRow rowtemplate;
		protected void BeforeConstructor_ManualCode()
		{

		}

		protected void AfterConstructor_ManualCode()
		{

		}

	#region Реквизиты документа
		public const string F_N_Sequence = "Sequence";
		public const string F_N_Name = "Name";
		public const string F_N_Note = "Note";
		public const string F_N_IsActive = "IsActive";
		public const string F_N_DBCode = "DBCode";
		public const string F_N_HeaderExcel = "HeaderExcel";
		public const string F_N_RowExcel = "RowExcel";
		public const string F_N_HeaderLastExcel = "HeaderLastExcel";
		public const string F_N_RowLastExcel = "RowLastExcel";
		public const string F_N_IsAutoNIT = "IsAutoNIT";
		public const string F_N_ControlCode = "ControlCode";
		public const string F_N_IsUseDataGraphOnly = "IsUseDataGraphOnly";
		public const string F_N_NextTablePart = "NextTablePart";
		public const string F_N_NITTableFor = "NITTableFor";
		public const string F_N_JSystemSettings = "JSystemSettings";

		/// <summary>
		/// Определитель последовательности
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;

		public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
				/// <summary>
		/// Представление поля Sequence для групповых операций (устаревшее)
		/// </summary>
		public string Sequence_Summary { get { return FIELD_Sequence.ViewValue ==null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }

		/// <summary>
		/// Reads and writes go straight to the Sequence field, with no range check.
		/// </summary>
		public int Sequence {	
		get 
		{
			return Sequence_.Value;
		}
		set 
		{

			Sequence_.Value = value;
		}
		}

		#region Расшифровки поля Sequence
		#endregion
		/// <summary>
		/// Наименование
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Name_ = null;

		public BELLERIA.BLL.Fields.FieldString FIELD_Name { get { return Name_; } }
				/// <summary>
		/// Представление поля Name для групповых операций (устаревшее)
		/// </summary>
		public string Name_Summary { get { return FIELD_Name.ViewValue ==null ? string.Empty : FIELD_Name.ViewValue.ToString(); } }

		public string Name {	
		get 
		{
			return Name_.Value;
		}
		set 
		{
										// Null, empty or whitespace-only names are stored
										// unchanged. Any other name is cut to MaxLength; for
										// example, a 1500-character name keeps its first 1024
										// characters.
										if (string.IsNullOrWhiteSpace(value))
			{
				Name_.Value = value;
			}
			else
			{
				Name_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
			}
		}
		}

		#region Расшифровки поля Name
		#endregion
		/// <summary>
		/// Описание печатной формы
		/// </summary>
		private BELLERIA.BLL.Fields.FieldMemo Note_ = null;

		public BELLERIA.BLL.Fields.FieldMemo FIELD_Note { get { return Note_; } }
				/// <summary>
		/// Представление поля Note для групповых операций (устаревшее)
		/// </summary>
		public string Note_Summary { get { return FIELD_Note.ViewValue ==null ? string.Empty : FIELD_Note.ViewValue.ToString(); } }

		public string Note {	
		get 
		{
			return Note_.Value;
		}
		set 
		{

			Note_.Value = value;
		}
		}

		#region Расшифровки поля Note
		#endregion
		/// <summary>
		/// Активность
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;

		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return IsActive_; } }
				/// <summary>
		/// Представление поля IsActive для групповых операций (устаревшее)
		/// </summary>
		public string IsActive_Summary { get { return FIELD_IsActive.ViewValue ==null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); } }

		/// <summary>
		/// The stored integer is cast to enumBoolean. Its initial constructor value is -1, and this
		/// field does not allow DB null.
		/// </summary>
		public enumBoolean IsActive {	
		get 
		{
			return (enumBoolean) IsActive_.Value;
		}
		set 
		{

			IsActive_.Value = (int) value;
		}
		}

		#region Расшифровки поля IsActive
		#endregion
		/// <summary>
		/// Код таблицы в БД
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString DBCode_ = null;

		public BELLERIA.BLL.Fields.FieldString FIELD_DBCode { get { return DBCode_; } }
				/// <summary>
		/// Представление поля DBCode для групповых операций (устаревшее)
		/// </summary>
		public string DBCode_Summary { get { return FIELD_DBCode.ViewValue ==null ? string.Empty : FIELD_DBCode.ViewValue.ToString(); } }

		public string DBCode {	
		get 
		{
			return DBCode_.Value;
		}
		set 
		{
										// The same truncation rule applies here with a limit of
										// 250, matching DBCode_.MaxLength. Blank values are not
										// trimmed.
										if (string.IsNullOrWhiteSpace(value))
			{
				DBCode_.Value = value;
			}
			else
			{
				DBCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}
		}

		#region Расшифровки поля DBCode
		#endregion
		private BELLERIA.BLL.Fields.FieldInt HeaderExcel_ = null;

		public BELLERIA.BLL.Fields.FieldInt FIELD_HeaderExcel { get { return HeaderExcel_; } }
				/// <summary>
		/// Представление поля HeaderExcel для групповых операций (устаревшее)
		/// </summary>
		public string HeaderExcel_Summary { get { return FIELD_HeaderExcel.ViewValue ==null ? string.Empty : FIELD_HeaderExcel.ViewValue.ToString(); } }

		public int HeaderExcel {	
		get 
		{
			return HeaderExcel_.Value;
		}
		set 
		{

			HeaderExcel_.Value = value;
		}
		}

		#region Расшифровки поля HeaderExcel
		#endregion
		private BELLERIA.BLL.Fields.FieldInt RowExcel_ = null;

		public BELLERIA.BLL.Fields.FieldInt FIELD_RowExcel { get { return RowExcel_; } }
				/// <summary>
		/// Представление поля RowExcel для групповых операций (устаревшее)
		/// </summary>
		public string RowExcel_Summary { get { return FIELD_RowExcel.ViewValue ==null ? string.Empty : FIELD_RowExcel.ViewValue.ToString(); } }

		public int RowExcel {	
		get 
		{
			return RowExcel_.Value;
		}
		set 
		{

			RowExcel_.Value = value;
		}
		}

		#region Расшифровки поля RowExcel
		#endregion
		private BELLERIA.BLL.Fields.FieldInt HeaderLastExcel_ = null;

		public BELLERIA.BLL.Fields.FieldInt FIELD_HeaderLastExcel { get { return HeaderLastExcel_; } }
				/// <summary>
		/// Представление поля HeaderLastExcel для групповых операций (устаревшее)
		/// </summary>
		public string HeaderLastExcel_Summary { get { return FIELD_HeaderLastExcel.ViewValue ==null ? string.Empty : FIELD_HeaderLastExcel.ViewValue.ToString(); } }

		public int HeaderLastExcel {	
		get 
		{
			return HeaderLastExcel_.Value;
		}
		set 
		{

			HeaderLastExcel_.Value = value;
		}
		}

		#region Расшифровки поля HeaderLastExcel
		#endregion
		private BELLERIA.BLL.Fields.FieldInt RowLastExcel_ = null;

		public BELLERIA.BLL.Fields.FieldInt FIELD_RowLastExcel { get { return RowLastExcel_; } }
				/// <summary>
		/// Представление поля RowLastExcel для групповых операций (устаревшее)
		/// </summary>
		public string RowLastExcel_Summary { get { return FIELD_RowLastExcel.ViewValue ==null ? string.Empty : FIELD_RowLastExcel.ViewValue.ToString(); } }

		public int RowLastExcel {	
		get 
		{
			return RowLastExcel_.Value;
		}
		set 
		{

			RowLastExcel_.Value = value;
		}
		}

		#region Расшифровки поля RowLastExcel
		#endregion
		private BELLERIA.BLL.Fields.FieldEnum IsAutoNIT_ = null;

		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsAutoNIT { get { return IsAutoNIT_; } }
				/// <summary>
		/// Представление поля IsAutoNIT для групповых операций (устаревшее)
		/// </summary>
		public string IsAutoNIT_Summary { get { return FIELD_IsAutoNIT.ViewValue ==null ? string.Empty : FIELD_IsAutoNIT.ViewValue.ToString(); } }

		/// <summary>
		/// This uses the same enumBoolean cast as IsActive. The initial value is 0, assigned in
		/// initRow.
		/// </summary>
		public enumBoolean IsAutoNIT {	
		get 
		{
			return (enumBoolean) IsAutoNIT_.Value;
		}
		set 
		{

			IsAutoNIT_.Value = (int) value;
		}
		}

		#region Расшифровки поля IsAutoNIT
		#endregion
		private BELLERIA.BLL.Fields.FieldString ControlCode_ = null;

		public BELLERIA.BLL.Fields.FieldString FIELD_ControlCode { get { return ControlCode_; } }
				/// <summary>
		/// Представление поля ControlCode для групповых операций (устаревшее)
		/// </summary>
		public string ControlCode_Summary { get { return FIELD_ControlCode.ViewValue ==null ? string.Empty : FIELD_ControlCode.ViewValue.ToString(); } }

		public string ControlCode {	
		get 
		{
			return ControlCode_.Value;
		}
		set 
		{
										// ControlCode is truncated to 250 characters, matching its
										// MaxLength. Null and whitespace pass through, and this
										// field allows DB null.
										if (string.IsNullOrWhiteSpace(value))
			{
				ControlCode_.Value = value;
			}
			else
			{
				ControlCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}
		}

		#region Расшифровки поля ControlCode
		#endregion
		private BELLERIA.BLL.Fields.FieldEnum IsUseDataGraphOnly_ = null;

		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsUseDataGraphOnly { get { return IsUseDataGraphOnly_; } }
				/// <summary>
		/// Представление поля IsUseDataGraphOnly для групповых операций (устаревшее)
		/// </summary>
		public string IsUseDataGraphOnly_Summary { get { return FIELD_IsUseDataGraphOnly.ViewValue ==null ? string.Empty : FIELD_IsUseDataGraphOnly.ViewValue.ToString(); } }

		public enumBoolean IsUseDataGraphOnly {	
		get 
		{
			return (enumBoolean) IsUseDataGraphOnly_.Value;
		}
		set 
		{

			IsUseDataGraphOnly_.Value = (int) value;
		}
		}

		#region Расшифровки поля IsUseDataGraphOnly
		#endregion
		private BELLERIA.BLL.Fields.FieldRow NextTablePart_ = null;

		public BELLERIA.BLL.Fields.FieldRow FIELD_NextTablePart { get { return NextTablePart_; } }
				/// <summary>
		/// Представление поля NextTablePart для групповых операций (устаревшее)
		/// </summary>
		public string NextTablePart_Summary { get { return FIELD_NextTablePart.ViewValue ==null ? string.Empty : FIELD_NextTablePart.ViewValue.ToString(); } }

		/// <summary>
		/// This links to another row of type LORRANIA_REPORT_TABLE in this document, chosen by the
		/// DocumentID filter set in initRow.
		/// </summary>
		public IRow NextTablePart {	
		get 
		{
			return NextTablePart_.Value;
		}
		set 
		{

			NextTablePart_.Value = value;
		}
		}

		#region Расшифровки поля NextTablePart
		#endregion
		private BELLERIA.BLL.Fields.FieldRow NITTableFor_ = null;

		public BELLERIA.BLL.Fields.FieldRow FIELD_NITTableFor { get { return NITTableFor_; } }
				/// <summary>
		/// Представление поля NITTableFor для групповых операций (устаревшее)
		/// </summary>
		public string NITTableFor_Summary { get { return FIELD_NITTableFor.ViewValue ==null ? string.Empty : FIELD_NITTableFor.ViewValue.ToString(); } }

		/// <summary>
		/// This links to a row of the same type in this document.
		/// </summary>
		public IRow NITTableFor {	
		get 
		{
			return NITTableFor_.Value;
		}
		set 
		{

			NITTableFor_.Value = value;
		}
		}

		#region Расшифровки поля NITTableFor
		#endregion
		private BELLERIA.BLL.Fields.FieldMemo JSystemSettings_ = null;

		public BELLERIA.BLL.Fields.FieldMemo FIELD_JSystemSettings { get { return JSystemSettings_; } }
				/// <summary>
		/// Представление поля JSystemSettings для групповых операций (устаревшее)
		/// </summary>
		public string JSystemSettings_Summary { get { return FIELD_JSystemSettings.ViewValue ==null ? string.Empty : FIELD_JSystemSettings.ViewValue.ToString(); } }

		/// <summary>
		/// Free text stored in a memo field whose CodeName is JSON. The setter does not check that
		/// the text is valid.
		/// </summary>
		public string JSystemSettings {	
		get 
		{
			return JSystemSettings_.Value;
		}
		set 
		{

			JSystemSettings_.Value = value;
		}
		}

		#region Расшифровки поля JSystemSettings
		#endregion
		#endregion

		#region Представления секций для документа


		/// <summary>
		/// Наименование представления секции: 
		/// LORRANIA_REPORT_TABLE_HEADER
		/// </summary>
		public string LORRANIA_REPORT_TABLE_HEADERCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRgtCw0LHQu9C40YbRiw==");

		#region Секция Хелпер НИТ шапка
		public const string LORRANIA_REPORT_TABLE_HEADERKey = "LORRANIA_REPORT_TABLE_HEADER";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private LORRANIA_REPORT_TABLE_HEADERCollection LORRANIA_REPORT_TABLE_HEADERCollection_ = null;

		public LORRANIA_REPORT_TABLE_HEADERCollection LORRANIA_REPORT_TABLE_HEADERCollection { get { return LORRANIA_REPORT_TABLE_HEADERCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// LORRANIA_REPORT_TABLE_ROW
		/// </summary>
		public string LORRANIA_REPORT_TABLE_ROWCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGC0LDQsdC70LjRhtGL");

		#region Секция  НИТ строк
		public const string LORRANIA_REPORT_TABLE_ROWKey = "LORRANIA_REPORT_TABLE_ROW";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private LORRANIA_REPORT_TABLE_ROWCollection LORRANIA_REPORT_TABLE_ROWCollection_ = null;

		public LORRANIA_REPORT_TABLE_ROWCollection LORRANIA_REPORT_TABLE_ROWCollection { get { return LORRANIA_REPORT_TABLE_ROWCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// IXRIFEN_RPORT_EXTRA_CELLS
		/// </summary>
		public string IXRIFEN_RPORT_EXTRA_CELLSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QtdGB0YLQsNC90LTQsNGA0YLQvdGL0LUg0Y/Rh9C10LnQutC4");

		#region Секция Нестандартные ячейки
		public const string IXRIFEN_RPORT_EXTRA_CELLSKey = "IXRIFEN_RPORT_EXTRA_CELLS";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private IXRIFEN_RPORT_EXTRA_CELLSCollection IXRIFEN_RPORT_EXTRA_CELLSCollection_ = null;

		public IXRIFEN_RPORT_EXTRA_CELLSCollection IXRIFEN_RPORT_EXTRA_CELLSCollection { get { return IXRIFEN_RPORT_EXTRA_CELLSCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// RALDEVIK_CELL_COMMENT
		/// </summary>
		public string RALDEVIK_CELL_COMMENTCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lgg0Y/Rh9C10LnQutC4");

		#region Секция Комментарии ячейки
		public const string RALDEVIK_CELL_COMMENTKey = "RALDEVIK_CELL_COMMENT";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private RALDEVIK_CELL_COMMENTCollection RALDEVIK_CELL_COMMENTCollection_ = null;

		public RALDEVIK_CELL_COMMENTCollection RALDEVIK_CELL_COMMENTCollection { get { return RALDEVIK_CELL_COMMENTCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// RALDEVIK_TREEHEADER
		/// </summary>
		public string RALDEVIK_TREEHEADERCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INCz0YDQsNGE");

		#region Секция Хелпер НИТ шапка
		public const string RALDEVIK_TREEHEADERKey = "RALDEVIK_TREEHEADER";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private RALDEVIK_TREEHEADERCollection RALDEVIK_TREEHEADERCollection_ = null;

		public RALDEVIK_TREEHEADERCollection RALDEVIK_TREEHEADERCollection { get { return RALDEVIK_TREEHEADERCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// RALDEVIK_TREEROWS
		/// </summary>
		public string RALDEVIK_TREEROWSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INGB0YLRgNC+0Lo=");

		#region Секция Хелпер НИТ строки
		public const string RALDEVIK_TREEROWSKey = "RALDEVIK_TREEROWS";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private RALDEVIK_TREEROWSCollection RALDEVIK_TREEROWSCollection_ = null;

		public RALDEVIK_TREEROWSCollection RALDEVIK_TREEROWSCollection { get { return RALDEVIK_TREEROWSCollection_; } }
		#endregion

		/// <summary>
		/// Наименование представления секции: 
		/// RALDEVIK_TABLE_PREV
		/// </summary>
		public string RALDEVIK_TABLE_PREVCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YLQsNCx0LvQuNGG0Ys=");

		#region Секция Таблица, шаблон печатной формы
		public const string RALDEVIK_TABLE_PREVKey = "RALDEVIK_TABLE_PREV";
		/// <summary>
		/// Коллекция строк секции
		/// </summary>
		private RALDEVIK_TABLE_PREVCollection RALDEVIK_TABLE_PREVCollection_ = null;

		public RALDEVIK_TABLE_PREVCollection RALDEVIK_TABLE_PREVCollection { get { return RALDEVIK_TABLE_PREVCollection_; } }
		#endregion

		#endregion

	 
   /// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка создается для шаблона документа.</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка создается для шаблона документа.</param>
		/// <param name="IDnew">Определитель новой строки</param>
		public LORRANIA_REPORT_TABLE(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			// Every constructor sets the same type and document names before initRow, whatever
			// typeName a caller passes.
			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			// Only this constructor marks the row as new and assigns it a given ID.
			isNew = true;
			initRow(parent, parentRow);

			// The onload flag is raised only around the ID assignment, so setting the identifier
			// of a new row is treated as loading rather than as a user edit.
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
			}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка создается для шаблона документа.</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка создается для шаблона документа.</param>
		public LORRANIA_REPORT_TABLE(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка создается для шаблона документа.</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка создается для шаблона документа.</param>
		/// <param name="parentTreeRow">Родительская строка документа в древовидном списке. Если parentTreeRow = null, значит строка создается для шаблона документа.</param>
		public LORRANIA_REPORT_TABLE(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="document">Документ для которого создается шаблон секции шапки (только редактор шаблонов)</param>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentTreeRow">Родительская строка документа в древовидном списке. Если parentTreeRow = null, значит строка секции создается для шаблона документа  (только редактор шаблонов).</param>
		/// <param name="template">Шаблон</param>
		public LORRANIA_REPORT_TABLE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) :
		 base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="document">Документ для которого создается шаблон секции шапки (только редактор шаблонов)</param>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="template">Шаблон</param>
		public LORRANIA_REPORT_TABLE(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Класс, отвечающий за выполнение операций над выпиской</param>
		/// <param name="document">Документ для которого создается шаблон секции шапки (только редактор шаблонов)</param>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentTreeRow">Родительская строка документа в древовидном списке. Если parentTreeRow = null, значит строка секции создается для шаблона документа  (только редактор шаблонов).</param>
		/// <param name="template">Шаблон</param>
		/// <param name="typeName">Тип строки</param>
		public LORRANIA_REPORT_TABLE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
				: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="manager">Класс, отвечающий за выполнение операций над выпиской</param>
		/// <param name="document">Документ для которого создается шаблон секции шапки (только редактор шаблонов)</param>
		/// <param name="parent">Родительская коллекция строк документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="parentRow">Родительская строка документа. Если parent = null, значит строка секции создается для шаблона документа (только редактор шаблонов).</param>
		/// <param name="template">Шаблон</param>
		/// <param name="typeName">Тип строки</param>
		public LORRANIA_REPORT_TABLE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "LORRANIA_REPORT_TABLE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
			}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks this row as a structure row of its document.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			// Only a real row inside a document fetches the shared row template; template rows and
			// rows without a document leave rowtemplate null.
			if ((document_ != null) && (!isTemplate_))
							rowtemplate = Document.GetRowTemplate("LORRANIA_REPORT_TABLE");
			// onload stays raised for the whole field and section setup and is cleared only at the
			// very end, so default values assigned here are treated as loading rather than as
			// edits.
			onload = true;
			this.summary_template_ = @"";
			// Определитель последовательности
			Sequence_ = new FieldInt(F_N_Sequence, new Object[] { 0 });
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = true;
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// Наименование
			Name_ = new FieldString(F_N_Name, new Object[] { @"" });
			Name_.MaxLength = 1024;
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			// Описание печатной формы
			Note_ = new FieldMemo(F_N_Note, new Object[] { @"" });
			Note_.CodeName = "Memo";
			Note_.AllowDBNull = true;
			Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
			Note_.ParentRow = this;
			fieldAdd(F_N_Note, Note_);

			// Активность
			IsActive_ = new FieldEnum(F_N_IsActive, new Object[] { -1 });
			if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
			IsActive_.ParentRow = this;
			fieldAdd(F_N_IsActive, IsActive_);

			// Код таблицы в БД
			DBCode_ = new FieldString(F_N_DBCode, new Object[] { @"" });
			DBCode_.MaxLength = 250;
			DBCode_.CodeName = "String";
			DBCode_.AllowDBNull = false;
			DBCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGLINCyINCh0KPQkdCU");
			DBCode_.ParentRow = this;
			fieldAdd(F_N_DBCode, DBCode_);

			HeaderExcel_ = new FieldInt(F_N_HeaderExcel, new Object[] { 0 });
			HeaderExcel_.CodeName = "Int";
			HeaderExcel_.AllowDBNull = true;
			HeaderExcel_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQutC+0LvQvdC60LggRXhjZWw=");
			HeaderExcel_.ParentRow = this;
			fieldAdd(F_N_HeaderExcel, HeaderExcel_);

			RowExcel_ = new FieldInt(F_N_RowExcel, new Object[] { 0 });
			RowExcel_.CodeName = "Int";
			RowExcel_.AllowDBNull = true;
			RowExcel_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQvtC60LggRXhjZWw=");
			RowExcel_.ParentRow = this;
			fieldAdd(F_N_RowExcel, RowExcel_);

			HeaderLastExcel_ = new FieldInt(F_N_HeaderLastExcel, new Object[] { 0 });
			HeaderLastExcel_.CodeName = "Int";
			HeaderLastExcel_.AllowDBNull = true;
			HeaderLastExcel_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0LrQvtC70L3QutC4IEV4Y2Vs");
			HeaderLastExcel_.ParentRow = this;
			fieldAdd(F_N_HeaderLastExcel, HeaderLastExcel_);

			RowLastExcel_ = new FieldInt(F_N_RowLastExcel, new Object[] { 0 });
			RowLastExcel_.CodeName = "Int";
			RowLastExcel_.AllowDBNull = true;
			RowLastExcel_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0YHRgtGA0L7QutC4IEV4Y2Vs");
			RowLastExcel_.ParentRow = this;
			fieldAdd(F_N_RowLastExcel, RowLastExcel_);

			IsAutoNIT_ = new FieldEnum(F_N_IsAutoNIT, new Object[] { -1 });
			if (Manager != null) IsAutoNIT_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsAutoNIT_.CodeName = "Boolean";
			IsAutoNIT_.AllowDBNull = false;
			IsAutoNIT_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60LjQuSDQvdCw0YDQsNGB0YLQsNGO0YnQuNC5INC40YLQvtCz");
			IsAutoNIT_.ParentRow = this;
			fieldAdd(F_N_IsAutoNIT, IsAutoNIT_);
			// IsAutoNIT starts with -1 in its constructor arguments and is then assigned 0 here,
			// after it has been added to the row.
			IsAutoNIT_.AssignValue(0);
			ControlCode_ = new FieldString(F_N_ControlCode, new Object[] { @"" });
			ControlCode_.MaxLength = 250;
			ControlCode_.CodeName = "String";
			ControlCode_.AllowDBNull = true;
			ControlCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
			ControlCode_.ParentRow = this;
			fieldAdd(F_N_ControlCode, ControlCode_);

			IsUseDataGraphOnly_ = new FieldEnum(F_N_IsUseDataGraphOnly, new Object[] { -1 });
			if (Manager != null) IsUseDataGraphOnly_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsUseDataGraphOnly_.CodeName = "Boolean";
			IsUseDataGraphOnly_.AllowDBNull = true;
			IsUseDataGraphOnly_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQtNC70Y8g0L7RgtGB0YfRkdGC0LAg0LrQvtC90YLRgNC+0LvQtdC5IC0g0YLQvtC70YzQutC+INGBINC00LDQvdC90YvQvNC4");
			IsUseDataGraphOnly_.ParentRow = this;
			fieldAdd(F_N_IsUseDataGraphOnly, IsUseDataGraphOnly_);
			// IsUseDataGraphOnly is set to 0 in the same way. Its enumeration table is built with
			// true, unlike IsActive and IsAutoNIT, and it also allows DB null.
			IsUseDataGraphOnly_.AssignValue(0);
			NextTablePart_ = new FieldRow(F_N_NextTablePart, new Object[] { Guid.Empty, Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this });
			// The lookup for the continuation table is limited by default to rows with the same
			// DocumentID. DocumentID is read once at construction, so a row moved to another
			// document keeps the old filter.
			NextTablePart_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			NextTablePart_.CodeName = "RowReference";
			NextTablePart_.AllowDBNull = true;
			NextTablePart_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQsNGPINGH0LDRgdGC0Ywg0YLQsNCx0LvQuNGG0Ys=");
			NextTablePart_.ParentRow = this;
			fieldAdd(F_N_NextTablePart, NextTablePart_);

			NITTableFor_ = new FieldRow(F_N_NITTableFor, new Object[] { Guid.Empty, Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this });
			// The running-total table link uses the same single-document filter as NextTablePart.
			NITTableFor_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			NITTableFor_.CodeName = "RowReference";
			NITTableFor_.AllowDBNull = true;
			NITTableFor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGA0LDRgdGC0LDRjtGJ0LDRjyDRgtCw0LHQu9C40YbQsCDQtNC70Y8=");
			NITTableFor_.ParentRow = this;
			fieldAdd(F_N_NITTableFor, NITTableFor_);

			JSystemSettings_ = new FieldMemo(F_N_JSystemSettings, new Object[] { @"" });
			JSystemSettings_.CodeName = "JSON";
			JSystemSettings_.AllowDBNull = true;
			JSystemSettings_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
			JSystemSettings_.ParentRow = this;
			fieldAdd(F_N_JSystemSettings, JSystemSettings_);

			// Section collections exist only for rows that have a parent collection and are not
			// templates. Otherwise all seven collection fields stay null, and PieceByKey and the
			// collection properties return null.
			if(parent != null && !isTemplate_)
			{
				// Each collection is registered under its key constant. loadCollectionBack and
				// PieceByKey look the collections up by the same keys, so a key must never change
				// in only one place.
				LORRANIA_REPORT_TABLE_HEADERCollection_ = new LORRANIA_REPORT_TABLE_HEADERCollection(LORRANIA_REPORT_TABLE_HEADERKey, (Document)parent.Document, this);
				PieceCollectionAdd(LORRANIA_REPORT_TABLE_HEADERKey, LORRANIA_REPORT_TABLE_HEADERCollection_);
				LORRANIA_REPORT_TABLE_ROWCollection_ = new LORRANIA_REPORT_TABLE_ROWCollection(LORRANIA_REPORT_TABLE_ROWKey, (Document)parent.Document, this);
				PieceCollectionAdd(LORRANIA_REPORT_TABLE_ROWKey, LORRANIA_REPORT_TABLE_ROWCollection_);
				IXRIFEN_RPORT_EXTRA_CELLSCollection_ = new IXRIFEN_RPORT_EXTRA_CELLSCollection(IXRIFEN_RPORT_EXTRA_CELLSKey, (Document)parent.Document, this);
				PieceCollectionAdd(IXRIFEN_RPORT_EXTRA_CELLSKey, IXRIFEN_RPORT_EXTRA_CELLSCollection_);
				RALDEVIK_CELL_COMMENTCollection_ = new RALDEVIK_CELL_COMMENTCollection(RALDEVIK_CELL_COMMENTKey, (Document)parent.Document, this);
				PieceCollectionAdd(RALDEVIK_CELL_COMMENTKey, RALDEVIK_CELL_COMMENTCollection_);
				RALDEVIK_TREEHEADERCollection_ = new RALDEVIK_TREEHEADERCollection(RALDEVIK_TREEHEADERKey, (Document)parent.Document, this);
				PieceCollectionAdd(RALDEVIK_TREEHEADERKey, RALDEVIK_TREEHEADERCollection_);
				RALDEVIK_TREEROWSCollection_ = new RALDEVIK_TREEROWSCollection(RALDEVIK_TREEROWSKey, (Document)parent.Document, this);
				PieceCollectionAdd(RALDEVIK_TREEROWSKey, RALDEVIK_TREEROWSCollection_);
				RALDEVIK_TABLE_PREVCollection_ = new RALDEVIK_TABLE_PREVCollection(RALDEVIK_TABLE_PREVKey, (Document)parent.Document, this);
				PieceCollectionAdd(RALDEVIK_TABLE_PREVKey, RALDEVIK_TABLE_PREVCollection_);
			}
				// The tree parent link is written only if the base row defines a ParentTreeRowID
				// field. A row with no tree parent gets Guid.Empty.
				if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			}
				// Documents that track their rows are told about this row once, after all fields
				// and sections exist.
				if (Document is IObjectSubscriber)
			{
				(Document as IObjectSubscriber).SubScribe_Row(this);
			}
				// onload is cleared last, so the ParentTreeRowID assignment above also counts as
				// loading.
				onload = false;
		}

		/// <summary>
		/// Сохранение строки в БД
		/// </summary>
		/// <param name="recursive">Флажок проверки параметров строки при ее сохранении. Если recursive = false параметры меняются напрямую. Если recursive = true , то на всех родительских строках вызывается onChangeParameters</param>
		/// <returns>Успех/неуспех выполнения метода</returns>
		public override bool Save(bool recursive)
		{
			bool result = true;

			BeforeSave_ManualCode();

			// A template row is never written to the database and always reports success. The
			// manual-code hooks still run around the save.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

			return result;
		}

		/// <summary>
		/// Сохранение строки в БД
		/// </summary>
		/// <returns>Успех/неуспех выполнения метода</returns>
		public override bool Save()
		{
			bool result = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save();
			}

			// The parameterless save passes false to the after-save hook, just as a non-recursive
			// save does.
			AfterSave_ManualCode(false);

			return result;
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// Template rows have no sections, so every key gives null. Blank or unknown keys also
			// give null rather than throwing.
			if (isTemplate_ == true) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case LORRANIA_REPORT_TABLE_HEADERKey:
						return LORRANIA_REPORT_TABLE_HEADERCollection_;
				case LORRANIA_REPORT_TABLE_ROWKey:
						return LORRANIA_REPORT_TABLE_ROWCollection_;
				case IXRIFEN_RPORT_EXTRA_CELLSKey:
						return IXRIFEN_RPORT_EXTRA_CELLSCollection_;
				case RALDEVIK_CELL_COMMENTKey:
						return RALDEVIK_CELL_COMMENTCollection_;
				case RALDEVIK_TREEHEADERKey:
						return RALDEVIK_TREEHEADERCollection_;
				case RALDEVIK_TREEROWSKey:
						return RALDEVIK_TREEROWSCollection_;
				case RALDEVIK_TABLE_PREVKey:
						return RALDEVIK_TABLE_PREVCollection_;
			}

			return null;
		}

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
				// A template row is summarised by its type name alone.
				if (isTemplate_ == true) return TypeName;
				string result = String.Empty;
				// A non-empty calculated summary from summary_template_ takes priority.
				// summary_template_ is set to an empty string in initRow, so for this type the
				// field-based summary below is used.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// The summary joins the view values of Sequence, Name and IsActive, each followed
				// by a space, skipping empty fields. For example, Sequence 3 and Name "Main" give
				// "3 Main " plus the IsActive text.
				result = @"" +
				(FIELD_Sequence.IsEmpty?string.Empty:Sequence_Summary + " ") +
				(FIELD_Name.IsEmpty?string.Empty:Name_Summary + " ") +
				(FIELD_IsActive.IsEmpty?string.Empty:IsActive_Summary + " ") +
				string.Empty;
				// This fallback is used only when all three parts are empty. It prefers the raw
				// Name value; if there is none, it uses the Sequence text, cut to its first 511
				// characters once it reaches 512 characters.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						BELLERIA.BLL.Document.IField _nameFiled = FieldByName(F_N_Name);
						if (_nameFiled != null && _nameFiled.FieldValue != null)
						{
							result = _nameFiled.FieldValue.ToString();
						}
						else
						{
							if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
		}
		}
		}
				// Every non-template result passes through this hook, including the fallback
				// result.
				result = GetSummary_ManualCode(result);
				return result;
		}
		}

		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		public override IRow Copy()
		{
			// A copy is built with the full manager constructor, so it gets fresh fields and, when
			// it has a parent, fresh section collections. The fields are then filled by CopyTo.
			IRow newrow = new LORRANIA_REPORT_TABLE(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((LORRANIA_REPORT_TABLE)newrow).isCopy_ = true;
			CopyTo(newrow);
			return newrow;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Перезагружает поля из полей коллекции
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Note_ = (FieldMemo)fieldcollection[F_N_Note];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			DBCode_ = (FieldString)fieldcollection[F_N_DBCode];
			HeaderExcel_ = (FieldInt)fieldcollection[F_N_HeaderExcel];
			RowExcel_ = (FieldInt)fieldcollection[F_N_RowExcel];
			HeaderLastExcel_ = (FieldInt)fieldcollection[F_N_HeaderLastExcel];
			RowLastExcel_ = (FieldInt)fieldcollection[F_N_RowLastExcel];
			IsAutoNIT_ = (FieldEnum)fieldcollection[F_N_IsAutoNIT];
			ControlCode_ = (FieldString)fieldcollection[F_N_ControlCode];
			IsUseDataGraphOnly_ = (FieldEnum)fieldcollection[F_N_IsUseDataGraphOnly];
			NextTablePart_ = (FieldRow)fieldcollection[F_N_NextTablePart];
			NITTableFor_ = (FieldRow)fieldcollection[F_N_NITTableFor];
			JSystemSettings_ = (FieldMemo)fieldcollection[F_N_JSystemSettings];
			// After a reload, the typed field references must point at the instances now held in
			// fieldcollection, or the properties would read stale fields. The cast types must
			// match those created in initRow.
			base.loadFieldsBack();
		}

		/// <summary>
		/// Перезагружает секции из коллекции
		/// </summary>
		protected override void loadCollectionBack()
		{
			// This restores the typed section references from PieceCollection_ by the same keys
			// used in initRow. A missing key yields null for that section.
			LORRANIA_REPORT_TABLE_HEADERCollection_ = (LORRANIA_REPORT_TABLE_HEADERCollection)PieceCollection_[LORRANIA_REPORT_TABLE_HEADERKey];
			LORRANIA_REPORT_TABLE_ROWCollection_ = (LORRANIA_REPORT_TABLE_ROWCollection)PieceCollection_[LORRANIA_REPORT_TABLE_ROWKey];
			IXRIFEN_RPORT_EXTRA_CELLSCollection_ = (IXRIFEN_RPORT_EXTRA_CELLSCollection)PieceCollection_[IXRIFEN_RPORT_EXTRA_CELLSKey];
			RALDEVIK_CELL_COMMENTCollection_ = (RALDEVIK_CELL_COMMENTCollection)PieceCollection_[RALDEVIK_CELL_COMMENTKey];
			RALDEVIK_TREEHEADERCollection_ = (RALDEVIK_TREEHEADERCollection)PieceCollection_[RALDEVIK_TREEHEADERKey];
			RALDEVIK_TREEROWSCollection_ = (RALDEVIK_TREEROWSCollection)PieceCollection_[RALDEVIK_TREEROWSKey];
			RALDEVIK_TABLE_PREVCollection_ = (RALDEVIK_TABLE_PREVCollection)PieceCollection_[RALDEVIK_TABLE_PREVKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get
		{
				return false;
		}
		}

		public override bool IsLoggable
		{
			get
		{
				return true;
		}
		}

		/// <summary>
		/// Устанавливает коллекцию секций для копируемой строки.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as LORRANIA_REPORT_TABLE).LORRANIA_REPORT_TABLE_HEADERCollection_ = LORRANIA_REPORT_TABLE_HEADERCollection_;
			(row_in as LORRANIA_REPORT_TABLE).LORRANIA_REPORT_TABLE_ROWCollection_ = LORRANIA_REPORT_TABLE_ROWCollection_;
			(row_in as LORRANIA_REPORT_TABLE).IXRIFEN_RPORT_EXTRA_CELLSCollection_ = IXRIFEN_RPORT_EXTRA_CELLSCollection_;
			(row_in as LORRANIA_REPORT_TABLE).RALDEVIK_CELL_COMMENTCollection_ = RALDEVIK_CELL_COMMENTCollection_;
			(row_in as LORRANIA_REPORT_TABLE).RALDEVIK_TREEHEADERCollection_ = RALDEVIK_TREEHEADERCollection_;
			(row_in as LORRANIA_REPORT_TABLE).RALDEVIK_TREEROWSCollection_ = RALDEVIK_TREEROWSCollection_;
			(row_in as LORRANIA_REPORT_TABLE).RALDEVIK_TABLE_PREVCollection_ = RALDEVIK_TABLE_PREVCollection_;
			// The copy is given this row's own collection instances, not duplicates, so both rows
			// share the same section data.
			base.setCollectionInCopy(row_in);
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
