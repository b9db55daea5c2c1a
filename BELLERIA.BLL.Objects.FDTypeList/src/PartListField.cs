using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Класс для строки типа PartListField.
	/// </summary>
	public class PartListField : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Класс шаблона строки.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		/// <summary>
		/// Имя поля Caption для доступа через индексатор строки вида row["Caption"];
		/// </summary>
		public const string F_N_Caption = "Caption";
		/// <summary>
		/// Поле Caption строки.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption
		{
			get { return Caption_; }
		}
		/// <summary>
		/// Строковое представление значение поля Caption строки ("итоговое" значение, представление).
		/// </summary>
		public string Caption_Summary
		{
			// Returns an empty string instead of null when the field has no view value, so callers
			// can concatenate without checks.
			get { return FIELD_Caption.ViewValue == null ? String.Empty : FIELD_Caption.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля Caption строки.
		/// </summary>
		public string Caption
		{
			get { return Caption_.Value; }
			set
			{
				// Values are stored whole, because the localized field has no length limit.
				Caption_.Value = value;
			}
		}
		/// <summary>
		/// Имя поля Name для доступа через индексатор строки вида row["Name"];
		/// </summary>
		public const string F_N_Name = "Name";
		/// <summary>
		/// Поле Name строки.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Name
		{
			get { return Name_; }
		}
		/// <summary>
		/// Строковое представление значение поля Name строки ("итоговое" значение, представление).
		/// </summary>
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля Name строки.
		/// </summary>
		public string Name
		{
			get { return Name_.Value; }
			set
			{
				// Blank values are stored as given; others are cut to 255 characters. A 256-character
				// name loses its last character, and a value of "   " is stored as is.
				if (String.IsNullOrWhiteSpace(value))
					Name_.Value = value;
				else
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
			}
		}
		/// <summary>
		/// Поле Caption строки.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
		/// <summary>
		/// Поле Name строки.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		/// <summary>
		/// Заголовок коллекции FieldMethods.
		/// </summary>
		public string FieldMethodsCaption = SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
		/// <summary>
		/// Ключ коллекции в получении через метод PieceByKey(...).
		/// </summary>
		public const string FieldMethodsKey = "FieldMethods";
		/// <summary>
		/// Коллекция строк FieldMethods.
		/// </summary>
		public FieldMethodsCollection FieldMethodsCollection
		{
			get { return FieldMethodsCollection_; }
		}
		private FieldMethodsCollection FieldMethodsCollection_ = null;

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="IDnew">ID строки.</param>
		public PartListField(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
		 : base(parent, parentRow)
		{
			// Every constructor calls the hook first and then sets the type names. Code added to
			// BeforeConstructor_ManualCode therefore still sees the base values of typeName_ and
			// documentTypeName_.
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			// Only this constructor marks the row as new. The other constructors leave isNew at
			// the base default, because they serve loading, templates and copies.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// onload is raised only around the ID assignment so that setting the identifier of a
			// new row is treated as loading, not as a user edit, and it is lowered again before
			// the manual hook runs.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		public PartListField(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		 : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		public PartListField(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
		 : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListField(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
		 : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListField(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
		 : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="manager">Менеджер документов. Предоставляет доступ к объектам подсистемы документов (получение типизированных таблиц, параметров, хранимых процедур).</param>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		/// <param name="typeName">Наименование типа-наследника FD.BLL.Document.Row.</param>
		public PartListField(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
		 : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="manager">Менеджер документов. Предоставляет доступ к объектам подсистемы документов (получение типизированных таблиц, параметров, хранимых процедур).</param>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		/// <param name="typeName">Наименование типа-наследника FD.BLL.Document.Row.</param>
		public PartListField(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
		 : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartListField";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Shared body of all constructors. It builds the Caption and Name fields, creates the
		/// nested FieldMethods collection and subscribes the row to document events, all while
		/// onload is true so that field setup is not seen as edits.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{

			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J/QvtC70Y8=");
			// Template rows and rows without a document never look up a row template, so
			// rowtemplate stays null for them.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PartListField");
			// onload stays true from here until the end of the method. Each early step, such as
			// setting ParentTreeRowID, runs in load mode.
			onload = true;
			summary_template_ = "";
			Caption_ = new FieldStringLocalized(F_N_Caption, String.Empty);
			// MaxLength 0 on the localized caption is left to the field type to interpret.
			Caption_.MaxLength = 0;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = true;
			Caption_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			Name_ = new FieldString(F_N_Name, String.Empty);
			// This 255 matches the cut in the Name setter, so a value that passes the setter is
			// never longer than the field allows.
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			// Name is required in storage, unlike Caption, which accepts DB null.
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			// The nested collection exists only for real rows that have a parent collection. For
			// templates, or when parent is null, FieldMethodsCollection stays null and PieceByKey
			// returns null.
			if (parent != null && !isTemplate_)
			{
				// The cast needs parent.Document to be a concrete Document. Any other IDocument
				// implementation throws InvalidCastException here.
				FieldMethodsCollection_ = new FieldMethodsCollection(FieldMethodsKey, (Document)parent.Document, this);
				// Registering under FieldMethodsKey is what lets PieceByKey and loadCollectionBack
				// find this collection by key again.
				PieceCollectionAdd(FieldMethodsKey, FieldMethodsCollection_);
			}
			// ParentTreeRowID is filled only when the base row defines it. Without a tree row it
			// gets Guid.Empty rather than null.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// подписка на события объекта
			if  (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// Сохраняет логику строки в БД.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template row is never written to the database. Save then reports true, and both
			// manual hooks still run.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			// The hook receives the recursive flag, not the save result, even though its parameter
			// is named result.
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Сохраняет логику строки в БД.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				// The parameterless overload passes false to the after-save hook, just as
				// Save(false) would.
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		/// <summary>
		/// Получить внутреннюю коллекцию строк по ключу.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			// Template rows expose no nested collections. Blank keys and any key other than
			// FieldMethodsKey also return null.
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
			case FieldMethodsKey:
				return FieldMethodsCollection_;

			}
			return null;
		}
		#region Методы
		/// <summary>
		/// "Итоговое" строковое представление значение поля Row.
		/// </summary>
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
				// A template's summary is its type name, "PartListField", and is never computed
				// from fields.
				if (isTemplate_) return TypeName;
				string result=string.Empty;
				// A non-blank summary template takes priority. If the calculated result is blank,
				// the method falls back to the field-based summary below.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// A non-empty caption gives the caption plus a trailing space. For example, a
				// caption "Total" yields "Total ", which passes the blank check and is returned
				// through the manual hook with the space kept.
				result = (Caption_.IsEmpty ? string.Empty : Caption_Summary + " ") +  String.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					// With an empty caption the Name value is used whenever it is non-null, even
					// if it is an empty string.
					if (FieldKeys.Count > 0)
					{//Собираем итоговое значение из поля Name.
						BELLERIA.BLL.Document.IField _field = FieldByName(F_N_Name);
						if (_field != null && _field.FieldValue!=null)
						{
							result=_field.FieldValue.ToString();
						}
						else
						{
							// This branch is reached only when Name is missing or null, and the
							// caption is already known to be empty here. The 511-character cut
							// keeps at most characters 0 to 510.
							if (Caption_Summary != null)
								if (Caption_Summary.Length < 512)
									result = Caption_Summary;
								else
									result = Caption_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		/// <summary>
		/// Копирует строку.
		/// </summary>
		/// <returns>Скопированная строка.</returns>
		public override IRow Copy()
		{
			// The copy is built as a non-template row with the same manager, document, parent
			// collection and parents. That runs initRow, so the copy gets its own fresh nested
			// collection before CopyTo fills its fields.
			IRow result = new PartListField(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PartListField)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		/// <summary>
		/// Копирует содержимое строки в строку приемник.
		/// </summary>
		/// <param name="row">Строка получатель.</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Находит поля созданные автоматически и присоединяет их к соответствующим пользовательским полям.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// After the base class recreates fields, the typed references must be rebound.
			// Otherwise Caption_ and Name_ would point at the old field objects. The casts throw
			// if a field of another type is stored under these names.
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			base.loadFieldsBack();
		}
		/// <summary>
		/// Находит вложенные коллекции, созданные автоматически и присоединяет их к ссылкам в строке, если они там указаны, как коллекции, которые нужно создать.
		/// </summary>
		protected override void loadCollectionBack()
		{
			// Rebinds the typed reference to the collection found under FieldMethodsKey. If that
			// key is absent, the indexer's behaviour decides what happens.
			FieldMethodsCollection_ = (FieldMethodsCollection)PieceCollection_[FieldMethodsKey];
			base.loadCollectionBack();
		}
		/// <summary>
		/// Содержит ли строка данные на разных языках (признак, что строка имеет локализуемые поля).
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// Always true, because the Caption field is a FieldStringLocalized.
				return true;
			}
		}
		#region логирование
		/// <summary>
		/// Признак модели журналирования/аудита. Поддерживает ли строка журналирование.
		/// </summary>
		public override bool IsLoggable
		{
			// Rows of this type never take part in journaling or audit.
			get { return false; }
		}
		#endregion
		protected override void setCollectionInCopy(Row row_in)
		{
            (row_in as PartListField).FieldMethodsCollection_ = FieldMethodsCollection_;
			base.setCollectionInCopy(row_in);
		}
		#endregion
		#region ManualCode
		/// <summary>
		/// Вставляет код, срабатывающий в начале конструктора.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Вставляет код, срабатывающий в конце конструктора.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Возвращает "итоговое" строковое представление значение поля Row.
		/// </summary>
		/// <param name="result">результат, в который внесены автоматические изменения.</param>
		protected string GetSummary_ManualCode(string result)
		{
			// Hook point for customising the summary. It currently returns the computed value
			// unchanged.
			return result;
		}
		/// <summary>
		///  Вставляет код, срабатывающий перед сохранением в БД.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		///  Вставляет код, срабатывающий после сохранением в БД.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion
	}

	/// <summary>
	/// Тип-шаблон для фильтров
	/// </summary>
	public static class PartListField_Constants
	{
		/// <summary>
		/// Класс-константа для строки типа PartListField.
		/// </summary>
		public const string PartListField_TypeName = "PartListField";
		/// <summary>
		/// Наименование свойства, содержащего имя поля контрола.
		/// </summary>
		public const string Caption = "Caption";
		/// <summary>
		/// Имя поля контрола для передачи в представление журнала
		/// </summary>
		public const string Caption_Filter = "Caption";
		/// <summary>
		/// Наименование свойства, содержащего имя поля контрола.
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Имя поля контрола для передачи в представление журнала
		/// </summary>
		public const string Name_Filter = "Name";
		/// <summary>
		/// Локализованный заголовок из ресурсов документа.
		/// </summary>
		/// <param name="Culture">Локаль</param>
		/// <returns>Заголовок</returns>
		public static string PartListField_Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager loc_ResourceManager = FDTypeList.Resources.Document.ResourceManager;
			// Reads the "Caption" entry from the document's resources for the given culture. A
			// null culture means the current UI culture, and a missing entry yields null.
			return loc_ResourceManager.GetString("Caption", Culture);
		}
		/// <summary>
		/// Список колонок журнала с учетом локализации и настроек системы
		/// </summary>
		/// <param name="culture">Локаль</param>
		/// <returns>Список колонок</returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The system columns come first, and the two field columns are appended after them in
			// the order Caption, then Name.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.FDTypeList.Resources.PartListField_DefView.ResourceManager;
			{
			// The culture name is passed on for the localized caption column, or null when no
			// culture is given. The column type FieldStringLocalized tells the journal that the
			// values are per language.
			column = new FDJournalParameterColumn(PartListField_Constants.Caption_Filter, manager.GetString("Caption", culture), ColumnSortType.AsString, (culture != null) ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
				columns.Add(column);
			}
			{
			// The Name column uses the same culture argument, with FieldString as its type.
			column = new FDJournalParameterColumn(PartListField_Constants.Name_Filter, manager.GetString("Name", culture), ColumnSortType.AsString, (culture != null) ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
				columns.Add(column);
			}
			return columns;
		}

	}

	/// <summary>
	/// Класс-коллекция строк типа PartListField.
	/// </summary>
	/// <remarks>
	/// Унаследован от класса FD.BLL.Document.RowCollection для доступа к методам и свойствам базового класса.
	/// </remarks>
	public class PartListFieldCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Признак, означает, что элемент зарегистрирован внутри объекта.
		/// </summary>
		private bool registered = false;

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="document">Документ в котором находится коллекция строк.</param>
		/// <param name="parentRow">родительская строка</param>
		public PartListFieldCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="document">Документ в котором находится коллекция строк.</param>
		/// <param name="parentRow">родительская строка</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		public PartListFieldCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="row">Строка внутри которой находится данная коллекция строк.</param>
		public PartListFieldCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="row">Строка внутри которой находится данная коллекция строк.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		public PartListFieldCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="document">Документ в котором находится коллекция строк.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListFieldCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="document">Документ в котором находится коллекция строк.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListFieldCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="row">Строка внутри которой находится данная коллекция строк.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListFieldCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="name">Название коллекции.</param>
		/// <param name="row">Строка внутри которой находится данная коллекция строк.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartListFieldCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Инициализирование объекта строки.
		/// </summary>
		private void initRowCollection()
		{
			registerRowCollection();
		}
		/// <summary>
		/// Регистрирование объекта во внутренней структуре. 
		/// </summary>
		private void registerRowCollection()
		{
			// The flag makes registration idempotent, so the document subscribes this collection
			// at most once even if the method is called again.
			if (registered)  return;
			// подписка на события объекта
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			// The flag is set even when the document is not an IObjectSubscriber, so no later
			// attempt is made.
			registered = true;
		}
		/// <summary>
		/// Версия класса.
		/// </summary>
		public override int Version { get { return 1; } }
		/// <summary>
		/// Заголовок логического объекта
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J/QvtC70Y8=");
		}
		/// <summary>
		/// Удаляет строку из коллекции.
		/// </summary>
		/// <param name="row">
		/// Иденификатор строки коллекции.
		/// </param>
		/// <returns>
		/// true - если удаление строки прошло успешно.
		/// </returns>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			// Virtual collections and collections without a document, or with a read-only
			// document, refuse removal and return false rather than throwing.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			return base.Remove(row);
		}
		/// <summary>
		/// Создает новую строку коллекции.
		/// </summary>
		/// <returns>Новая строка.</returns>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		/// <summary>
		/// Создает новую строку коллекции с указанным идентификатором.
		/// </summary>
		/// <param name="rowID">Идентификатор создаваемой строки.</param>
		/// <returns>Новая строка.</returns>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		/// <summary>
		/// Создает новую строку коллекции.
		/// </summary>
		/// <returns>Новая строка.</returns>
		public new PartListField NewRow()
		{
			// Templates never create rows. The same null result also comes from the checks in
			// NewRow(Guid).
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		/// <summary>
		/// Создает новую строку коллекции с указанным идентификатором.
		/// </summary>
		/// <param name="rowID">Идентификатор создаваемой строки.</param>
		/// <returns>Новая строка.</returns>
		public new PartListField NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// A read-only document blocks new rows except while loading, when rows are still
			// created.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			bool rise_event = true;
			// While loading rows are added silently. No before-new-row event can cancel them
			// and no new-row events are raised.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				rise_event = false;
			}
			// The row is built before the before-new-row event, so handlers can inspect it. It is
			// not yet in the collection at that point.
			PartListField row = new PartListField(this, ParentRow, rowID);
			if (rise_event)
			{
				RowCancelArgs args = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, args);
				// A cancelled row is disposed and never added. The reason from the event arguments
				// is reported as a warning, and the caller gets null.
				if (args.Cancel)
				{
					Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(((FDCancelEvetnArgs)args).Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
            // Set explicitly, even though the Guid constructor already marks the row as new.
            row.IsNew = true;
			// The row is added before the new-row events fire, so handlers already find it in the
			// collection. Both the collection and the row itself raise the event.
			Add(row);
			if (rise_event)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}
		/// <summary>
		/// Возвращает строку-шаблон коллекции.
		/// </summary>
		/// <returns>Строка-шаблон.</returns>
		public override IRow getTemplateRow
		{
			get
			{
				// Builds a new non-template row on every access, which runs initRow and creates
				// its nested collection. It is not cached.
				PartListField result = new PartListField(this, ParentRow, ParentTreeRow);
				return result;
			}
		}
		/// <summary>
		/// Получает строку коллекции по идентификатору.
		/// </summary>
		/// <param name="id">Идентификатор.</param>
		/// <returns>Строка.</returns>
		/// <remarks>
		/// Список фильтров отбрасывается и выбирается первый элемент с нужным ключем.
		/// </remarks>
		public new PartListField this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				// The cast throws if the base indexer returns a row of another type. A null result
				// from the base passes through as null.
				return (PartListField)base[id];
			}
		}
		/// <summary>
		/// Получает строку коллекции по идентификатору.
		/// </summary>
		/// <param name="id">Идентификатор.</param>
		/// <param name="unfiltered">true - не учитывать список фильтров</param>
		/// <returns>Строка.</returns>
		/// <remarks>
		/// Список фильтров принимается в расчет
		/// </remarks>
		public new PartListField this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PartListField)base[id, unfiltered];
			}
		}
		/// <summary>
		/// Получает строку коллекции по индексу.
		/// </summary>
		/// <param name="index">Индекс.</param>
		/// <returns>Строка.</returns>
		public new PartListField this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (PartListField)base[index];
			}
		}
		/// <summary>
		/// Получает строку коллекции по индексу.
		/// </summary>
		/// <param name="index">Индекс.</param>
		/// <param name="unfiltered">true - не учитывать список фильтров</param>
		/// <returns>Строка.</returns>
		public new PartListField this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PartListField)base[index, unfiltered];
			}
		}
		/// <summary>
		/// Получает строку коллекции по ключу.
		/// </summary>
		/// <param name="key">Ключ.</param>
		/// <returns>Строка.</returns>
		/// <remarks>
		/// Список фильтров отбрасывается и выбирается первый элемент с нужным ключем.
		/// </remarks>
		public new PartListField this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (PartListField)base[key];
			}
		}
		/// <summary>
		/// Признак возможности непосредственного создания, а затем и сохранения строк в коллекции. Если false, то строки можно добавлять только в процессе сохранения, как дочернии строки других родительских строк.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				// Rows can be created directly in this collection, not only as children created
				// during a save.
				return true;
			}
		}
		/// <summary>
		/// Признак возможности создания к строкам, принадлежащим данной коллекции, дочерних строк. Используется только для древовидных коллекций строк. При этом дочерние строки тоже могут иметь деток, как этого требует структура дерева. Если же в той или иной родительской строке детей создавать запрещено, поставьте false.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				// The collection is flat, so rows cannot have child rows.
				return false;
			}
		}
		
		/// <summary>
		/// Освобождение ресурсов группы строк із коллекции.
		/// </summary>
		/// <param name="row">Cтрока</param>
		/// <returns>Положительный результат</returns>
		protected override bool FreeRowResources(IRow row)
		{
			// Nothing extra is freed for these rows, and the method always reports success.
			return true;
		}
		/// <summary>
		/// Возвращает ссылку на объект IQueryable в LINQ для текущей коллекции.
		/// </summary>
		public IQueryable<BELLERIA.BLL.Objects.FDTypeList.PartListField> RowsQueryable
		{
			get
			{
				// Cast is lazy, so a non-PartListField element throws only when the query is
				// enumerated. Because Cast never returns null, the null check only guards against
				// a null result from the base.
				IEnumerable<BELLERIA.BLL.Objects.FDTypeList.PartListField> rows = Rows.Cast<BELLERIA.BLL.Objects.FDTypeList.PartListField>();
				return rows == null ? null : rows.AsQueryable<BELLERIA.BLL.Objects.FDTypeList.PartListField>();
			}
		}
	}
}
