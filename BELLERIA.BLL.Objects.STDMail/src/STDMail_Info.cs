/*
 * Defines a data row for a mail message: subject, body, sender name, sent and delete flags,
 * creation and send times, an HTML flag and a reference to an SMTP server document. Each
 * constructor runs the before-hook, sets the type names, calls initRow to build and register the
 * typed fields, then runs the after-hook. The typed properties read and write those fields through
 * private references. loadFieldsBack re-reads those references from the base field collection by
 * name. Save, Summary and Copy wrap the base behaviour, and template rows skip persistence. A
 * static constants class supplies field and filter names and builds the column lists for two
 * journal views.
 */
using System;
using System.Data;
using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
namespace BELLERIA.BLL.Objects.STDMail
{
	/// <summary>
	/// Each field appears as a name constant, a FIELD_ accessor returning the field object, a
	/// _Summary string built from its ViewValue and a typed value property. All four go through the
	/// private field references, which initRow and loadFieldsBack assign.
	/// </summary>
	public class STDMail_Info : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Filled by initRow from Document.GetRowTemplate("STDMail_Info"), but only when the row
		/// belongs to a document and is not itself a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate = null;
		public const string F_N_Subject = "Subject";
		public BELLERIA.BLL.Fields.FieldString FIELD_Subject
		{
			get
			{
				return Subject_;
			}
		}
		public string Subject_Summary
		{
			get
			{
				// A null ViewValue becomes string.Empty, so this property never returns null.
				// Summary depends on that when it measures the length of Subject_Summary.
				return (FIELD_Subject.ViewValue == null ? string.Empty : FIELD_Subject.ViewValue.ToString());
			}
		}
		public string Subject
		{
			get
			{
				return Subject_.Value;
			}
			set
			{
				//Назначение значения поля
				if (string.IsNullOrWhiteSpace(value))
				{
					// Null, empty or whitespace-only values are stored unchanged, with no
					// truncation.
					Subject_.Value = value;
				}
				else
				{
					//проверяем длину значения
					Subject_.Value = (value.Length > 255) ? value.Substring(0, 255) : value;
				}
			}
		}
		/// <summary>
		/// TheBody has no length cap: its setter writes the value straight through, unlike Subject
		/// and TheFromName.
		/// </summary>
		public const string F_N_TheBody = "TheBody";
		public BELLERIA.BLL.Fields.FieldMemo FIELD_TheBody
		{
			get
			{
				return TheBody_;
			}
		}
		public string TheBody_Summary
		{
			get
			{
				return (FIELD_TheBody.ViewValue == null ? string.Empty : FIELD_TheBody.ViewValue.ToString());
			}
		}
		public string TheBody
		{
			get
			{
				// TheBody_ is declared as FieldMemo and is read here through FieldString's Value,
				// so the getter and setter work on the same stored string.
				return (TheBody_ as BELLERIA.BLL.Fields.FieldString).Value;
			}
			set
			{
				//Назначение значения поля
				(TheBody_ as BELLERIA.BLL.Fields.FieldString).Value = value;
			}
		}
		public const string F_N_TheFromName = "TheFromName";
		public BELLERIA.BLL.Fields.FieldString FIELD_TheFromName
		{
			get
			{
				return TheFromName_;
			}
		}
		public string TheFromName_Summary
		{
			get
			{
				return (FIELD_TheFromName.ViewValue == null ? string.Empty : FIELD_TheFromName.ViewValue.ToString());
			}
		}
		public string TheFromName
		{
			get
			{
				return TheFromName_.Value;
			}
			set
			{
				//Назначение значения поля
				if (string.IsNullOrWhiteSpace(value))
				{
					// Blank values pass through as they are; only non-blank values longer than 255
					// characters are cut. For example, a 300-character name keeps characters 0 to
					// 254, which matches MaxLength set in initRow.
					TheFromName_.Value = value;
				}
				else
				{
					//проверяем длину значения
					TheFromName_.Value = (value.Length > 255) ? value.Substring(0, 255) : value;
				}
			}
		}
		public const string F_N_Sended = "Sended";
		public BELLERIA.BLL.Fields.FieldEnum FIELD_Sended
		{
			get
			{
				return Sended_;
			}
		}
		public string Sended_Summary
		{
			get
			{
				return (FIELD_Sended.ViewValue == null ? string.Empty : FIELD_Sended.ViewValue.ToString());
			}
		}
		public enumBoolean Sended
		{
			get
			{
				// The enum field holds an int, and it is cast to enumBoolean on the way out. The
				// setter below casts back to int, so the field only ever stores the enum's
				// underlying number.
				return (enumBoolean)Sended_.Value;
			}
			set
			{
				Sended_.Value = (int)value;
			}
		}
		public const string F_N_IsDelete = "IsDelete";
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsDelete
		{
			get
			{
				return IsDelete_;
			}
		}
		public string IsDelete_Summary
		{
			get
			{
				return (FIELD_IsDelete.ViewValue == null ? string.Empty : FIELD_IsDelete.ViewValue.ToString());
			}
		}
		public enumBoolean IsDelete
		{
			get
			{
				return (enumBoolean)IsDelete_.Value;
			}
			set
			{
				IsDelete_.Value = (int)value;
			}
		}
		public const string F_N_CreatedDT = "CreatedDT";
		public BELLERIA.BLL.Fields.FieldDateTime FIELD_CreatedDT
		{
			get
			{
				return CreatedDT_;
			}
		}
		public string CreatedDT_Summary
		{
			get
			{
				return (FIELD_CreatedDT.ViewValue == null ? string.Empty : FIELD_CreatedDT.ViewValue.ToString());
			}
		}
		public DateTime CreatedDT
		{
			get
			{
				// Unless it is changed, this is the DateTime.Now that initRow assigned when the
				// row was built.
				return CreatedDT_.Value;
			}
			set
			{
				//Назначение значения поля
				CreatedDT_.Value = value;
			}
		}
		public const string F_N_SentDT = "SentDT";
		public BELLERIA.BLL.Fields.FieldDateTime FIELD_SentDT
		{
			get
			{
				return SentDT_;
			}
		}
		public string SentDT_Summary
		{
			get
			{
				return (FIELD_SentDT.ViewValue == null ? string.Empty : FIELD_SentDT.ViewValue.ToString());
			}
		}
		public DateTime SentDT
		{
			get
			{
				// No value is assigned in initRow, so a row that has not been sent keeps the
				// DateTime.MinValue the field was created with, unless another value is loaded or
				// set.
				return SentDT_.Value;
			}
			set
			{
				//Назначение значения поля
				SentDT_.Value = value;
			}
		}
		public const string F_N_IsHTML = "IsHTML";
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsHTML
		{
			get
			{
				return IsHTML_;
			}
		}
		public string IsHTML_Summary
		{
			get
			{
				return (FIELD_IsHTML.ViewValue == null ? string.Empty : FIELD_IsHTML.ViewValue.ToString());
			}
		}
		public enumBoolean IsHTML
		{
			get
			{
				return (enumBoolean)IsHTML_.Value;
			}
			set
			{
				IsHTML_.Value = (int)value;
			}
		}
		public const string F_N_SMTPServer = "SMTPServer";
		public BELLERIA.BLL.Fields.GalbeTec FIELD_SMTPServer
		{
			get
			{
				return SMTPServer_;
			}
		}
		public string SMTPServer_Summary
		{
			get
			{
				return (FIELD_SMTPServer.ViewValue == null ? string.Empty : FIELD_SMTPServer.ViewValue.ToString());
			}
		}
		public IDocument SMTPServer
		{
			get
			{
				// The stored value is cast to IDocument. If a value of a different type is stored,
				// this cast throws.
				return (IDocument)SMTPServer_.Value;
			}
			set
			{
				SMTPServer_.Value = value;
			}
		}
		/// <summary>
		/// Subject (Тема)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Subject_ = null;
		/// <summary>
		/// TheBody (Сообщение)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldMemo TheBody_ = null;
		/// <summary>
		/// TheFromName (От имени)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString TheFromName_ = null;
		/// <summary>
		/// Sended (Отослано)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum Sended_ = null;
		/// <summary>
		/// IsDelete (Удалить после отправки)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum IsDelete_ = null;
		/// <summary>
		/// CreatedDT (Создано)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldDateTime CreatedDT_ = null;
		/// <summary>
		/// SentDT (Отправлено)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldDateTime SentDT_ = null;
		/// <summary>
		/// IsHTML (Являтся HTML)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum IsHTML_ = null;
		/// <summary>
		/// SMTPServer (SMTP Server)
		/// </summary>
		private BELLERIA.BLL.Fields.GalbeTec SMTPServer_ = null;
		/// <summary>
		/// Конструктор
		/// </summary>
		public STDMail_Info(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			// These names are set before initRow runs, so anything initRow does that depends on
			// the type name already sees "STDMail_Info".
			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";
			// Only this constructor marks the row as new and assigns an ID. The other constructors
			// leave both to the base class or to later loading.
			isNew = true;

			initRow(parent, parentRow);
			// onload is raised again around the ID write because initRow clears it on exit.
			// Writing the ID while onload is true lets it be treated as loaded data rather than an
			// edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// </summary>
		public STDMail_Info(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			// No ID is assigned here. The row's identity comes from the base constructor or from
			// data loaded afterwards.
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// для строкиотношения многие ко многим
		/// </summary>
		public STDMail_Info(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			// The tree-parent row is passed only to the base constructor. initRow later copies its
			// ID into ParentTreeRowID when that field exists.
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// Шаблоноотношения многие ко многим
		/// </summary>
		public STDMail_Info(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			// With template true, the base sets isTemplate_. initRow then skips fetching
			// rowtemplate, and Save and PieceByKey do nothing.
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// Для шаблонаобычного отношения
		/// </summary>
		public STDMail_Info(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			// This is the same as the previous constructor but without a tree parent, so in
			// initRow ParentTreeRowID, if present, gets Guid.Empty.
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// Для serverside
		/// </summary>
		public STDMail_Info(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
		IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			// typeName is handed to the base constructor, but the fixed "STDMail_Info" is written
			// here afterwards and overrides whatever the base stored in typeName_. Copy calls this
			// constructor.
			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			//Инициализация строки коллекции
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор
		/// Для serverside, без строки дерева
		/// </summary>
		public STDMail_Info(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
		bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			//Действия перед инициализацией колонок
			BeforeConstructor_ManualCode();

			// This is the server-side constructor without a tree parent. Like the others, it
			// always ends with the fixed type names and a full initRow.
			typeName_ = "STDMail_Info";
			documentTypeName_ = "STDMail";

			//Инициализация строки коллекции
			initRow(parent, parentRow);

			//Действия после инициализацией колонок
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Инициализация строки коллекции
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Builds the field set in a fixed order. Each field is created with its default,
			// configured and given this row as ParentRow, and only then added. Any value
			// assignment comes after fieldAdd, so the field is already attached to the row when
			// AssignValue runs.
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");

			// Template rows skip fetching rowtemplate, so they never look up a template of their
			// own type.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDMail_Info");

			//удаляем колонку, деление частей которой не предусмотрено
			fieldRemove("ParentRowID");
			//колонка не загружена из базы
			onload = true;
			//имя установилось по-умолчанию
			isdefault_objectname = true;

			//Шаблон для вывода краткого содержания строки
			summary_template_ = "";

			/// Subject (Тема)
			Subject_ = new BELLERIA.BLL.Fields.FieldString(F_N_Subject, new object[] { string.Empty });
			// This matches the 255-character truncation done by the Subject setter, so values
			// written through the property never exceed the field limit.
			Subject_.MaxLength = 255;
			Subject_.CodeName = "String";
			// Subject is the only text field marked non-nullable. The body and sender name allow
			// DB nulls.
			Subject_.AllowDBNull = false;
			Subject_.Caption = SystemUtils.StringFromBase64String("0KLQtdC80LA=");
			Subject_.ParentRow = this;
			fieldAdd(F_N_Subject, Subject_);

			/// TheBody (Сообщение)
			TheBody_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_TheBody, new object[] { string.Empty });
			TheBody_.CodeName = "Memo";
			TheBody_.AllowDBNull = true;
			TheBody_.Caption = SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
			TheBody_.ParentRow = this;
			fieldAdd(F_N_TheBody, TheBody_);

			/// TheFromName (От имени)
			TheFromName_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheFromName, new object[] { string.Empty });
			TheFromName_.MaxLength = 255;
			TheFromName_.CodeName = "String";
			TheFromName_.AllowDBNull = true;
			TheFromName_.Caption = SystemUtils.StringFromBase64String("0J7RgiDQuNC80LXQvdC4");
			TheFromName_.ParentRow = this;
			fieldAdd(F_N_TheFromName, TheFromName_);

			/// Sended (Отослано)
			Sended_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_Sended, new object[] { -1 });
			// The Boolean lookup table is attached only when a manager is available. Without one,
			// the enum field has no DataTable for its display values.
			if (Manager != null) Sended_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			Sended_.CodeName = "Boolean";
			Sended_.AllowDBNull = false;
			Sended_.Caption = SystemUtils.StringFromBase64String("0J7RgtC+0YHQu9Cw0L3Qvg==");
			Sended_.ParentRow = this;
			fieldAdd(F_N_Sended, Sended_);
			// Sended starts at 0 rather than the -1 passed to the constructor. This assignment
			// happens while onload is true.
			Sended_.AssignValue(0);

			/// IsDelete (Удалить после отправки)
			IsDelete_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsDelete, new object[] { -1 });
			if (Manager != null) IsDelete_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			IsDelete_.CodeName = "Boolean";
			IsDelete_.AllowDBNull = false;
			IsDelete_.Caption = SystemUtils.StringFromBase64String("0KPQtNCw0LvQuNGC0Ywg0L/QvtGB0LvQtSDQvtGC0L/RgNCw0LLQutC4");
			IsDelete_.ParentRow = this;
			// Unlike Sended and IsHTML, IsDelete gets no AssignValue here, so it keeps whatever
			// default its constructor produced from the -1 argument.
			fieldAdd(F_N_IsDelete, IsDelete_);

			/// CreatedDT (Создано)
			CreatedDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_CreatedDT, new object[] { System.DateTime.MinValue });
			CreatedDT_.CodeName = "DateTime";
			CreatedDT_.AllowDBNull = false;
			CreatedDT_.Caption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC90L4=");
			CreatedDT_.ParentRow = this;
			fieldAdd(F_N_CreatedDT, CreatedDT_);
			// The creation time is taken when the row object is built, while onload is still true.
			// Loading stored data afterwards can replace it.
			CreatedDT_.AssignValue(System.DateTime.Now);

			/// SentDT (Отправлено)
			SentDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_SentDT, new object[] { System.DateTime.MinValue });
			SentDT_.CodeName = "DateTime";
			SentDT_.AllowDBNull = true;
			SentDT_.Caption = SystemUtils.StringFromBase64String("0J7RgtC/0YDQsNCy0LvQtdC90L4=");
			SentDT_.ParentRow = this;
			fieldAdd(F_N_SentDT, SentDT_);

			/// IsHTML (Являтся HTML)
			IsHTML_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsHTML, new object[] { -1 });
			if (Manager != null) IsHTML_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			IsHTML_.CodeName = "Boolean";
			IsHTML_.AllowDBNull = false;
			IsHTML_.Caption = SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyBIVE1M");
			IsHTML_.ParentRow = this;
			fieldAdd(F_N_IsHTML, IsHTML_);
			// IsHTML starts at 0, the same way as Sended.
			IsHTML_.AssignValue(0);

			/// SMTPServer (SMTP Server)
			SMTPServer_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_SMTPServer, new object[] { "STDSMTPServer", this, Guid.Empty });
			SMTPServer_.CodeName = "DocumentReference";
			SMTPServer_.AllowDBNull = true;
			SMTPServer_.Caption = SystemUtils.StringFromBase64String("U01UUCBTZXJ2ZXI=");
			SMTPServer_.ParentRow = this;
			fieldAdd(F_N_SMTPServer, SMTPServer_);

			// ParentTreeRowID is only written when the base class created that field. With no tree
			// parent it gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscription runs after all fields are added, so the subscribing document receives a
			// fully built row.
			if(Document is IObjectSubscriber)//нужно чтобы документ реализовывал интефейс
			{
				//подписываем документ на события от строки
				(Document as IObjectSubscriber).SubScribe_Row(this);
			}

			//Колонка загружена из базы
			onload = false;
		}
		/// <summary>
		/// Сохранение объекта в базе
		/// Стандартный механизм
		/// </summary>
		/// <returns></returns>
		public override bool Save(bool recursive)
		{
			// The default true is returned for template rows, which skip base.Save entirely. Both
			// hooks still run for them.
			bool result = true;
			
			//Действия перед сохранением
			BeforeSave_ManualCode();

			if (!isTemplate_) 
			{
				// Only non-template rows are saved to storage. The base result is returned as it
				// is.
				result = base.Save(recursive);
			}

			//Действия после сохранения
			AfterSave_ManualCode(recursive);

			return result;
		}
		/// <summary>
		/// Сохранение объекта в базе
		/// Стандартный механизм
		/// </summary>
		/// <returns></returns>
		public override bool Save()
		{
			// This is the same flow as Save(bool), but the after-hook is always passed false.
			bool result = true;
			
			//Действия перед сохранением
			BeforeSave_ManualCode();

			if (!isTemplate_) 
			{
				result = base.Save();
			}

			//Действия после сохранения
			AfterSave_ManualCode(false);

			return result;
		}
		/// <summary>
		/// Получить часть коллекции по ключу строки
		/// </summary>
		/// <param name="Key">Ключ строки</param>
		/// <returns>Коллекция</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// Template rows and blank keys return null before the key is examined.
			if (isTemplate_)
				return null;

			if (string.IsNullOrWhiteSpace(Key)) //юзер не задал ключ для деления
				return null;

			// Every key, including non-blank ones, reaches the default branch and returns null, so
			// this row type offers no sub-collections by key.
			switch (Key)
			{
				default:
					{
						//для колонок без деления без подключей
						return null;
					}
			}
		}
		/// <summary>
		/// Получить строку, отображающую условное или уществнное содержание строки
		/// </summary>
		string IRow.Summary
		{
			get
			{
				// The explicit interface member forwards to the public override, so callers
				// through IRow get the same text.
				return Summary;
			}
		}
		/// <summary>
		/// Получить строку, отображающую условное или уществнное содержание строки
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row shows only its type name and never looks at its fields.
				if (isTemplate_)
					return this.TypeName;

				string result = string.Empty;

				//Формирование вывода ключевой информации в колонку, для тех строк, для которых не определен result
				//Формируется автоматически, если отработает ошибка - формируется по умолчанию

				#region Автоформирование
				//По шаблону
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// initRow sets summary_template_ to empty, so this branch only runs if
					// something else assigns a template. A blank calculated result falls through
					// to the field-based summary.
					result = CalculatedSummary(summary_template_);

					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// The summary is the subject's display value plus a trailing space, or empty when
				// the Subject field is empty. For example, subject "Invoice" gives "Invoice ".
				result = string.Empty +
					string.Empty +
					(FIELD_Subject.IsEmpty ? string.Empty : Subject_Summary + " ") +
					string.Empty;

				// Used only when the subject produced nothing. A field named "Name" wins if it
				// exists and has a value. Otherwise the subject summary is used, cut to 511
				// characters when it is 512 or longer.
				if (string.IsNullOrWhiteSpace(result))
				{
					//Если в документе есть колонка с названием - берем ее
					//Иначе отображаем общее представление по умолчанию

					if (FieldKeys.Count > 0)
					{
						IField f = FieldByName("Name");
						if (f != null && f.FieldValue != null)
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							if (Subject_Summary != null)
								result = Subject_Summary.Length < 512 ? Subject_Summary : Subject_Summary.Substring(0, 511);
						}
					}
				} 
				#endregion

				//Действия при получении кратного результата строки
				result = GetSummary_ManualCode(result);

				// Whatever the branch, the result passes through GetSummary_ManualCode, which
				// currently returns it unchanged.
				return result;
			}
		}
		/// <summary>
		/// Создание копии строки и всех ее колонок (для перемещения в другую строку)
		/// </summary>
		/// <returns></returns>
		public override IRow Copy()
		{
			// The copy is built with the server-side constructor and template false, under the
			// same manager, document, parent and tree parent as this row, so it gets a fresh field
			// set from initRow.
			IRow row = new STDMail_Info(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			(row as STDMail_Info).isCopy_ = true;
			// isCopy_ is set before the data is copied, so CopyTo already sees the target flagged
			// as a copy.
			CopyTo(row);
			return row;
		}
		/// <summary>
		/// Копирование содержимого строки в другую строку
		/// </summary>
		/// <returns></returns>
		public override void CopyTo(IRow row)
		{
			// Only the base copy is done: this row type adds no fields or collections beyond what
			// the base copies.
			base.CopyTo(row);
		}
		/// <summary>
		/// Загрузка в кэш всех колонок из всех частей
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The typed references are re-read from fieldcollection by name, so the properties
			// work on the field objects the collection now holds. A field of another type under
			// one of these names makes the cast throw.
			Subject_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Subject];
			TheBody_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_TheBody];
			TheFromName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_TheFromName];
			Sended_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_Sended];
			IsDelete_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsDelete];
			CreatedDT_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_CreatedDT];
			SentDT_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_SentDT];
			IsHTML_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsHTML];
			SMTPServer_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_SMTPServer];


			// The base runs after the typed references are rebound.
			base.loadFieldsBack();
		}
		/// <summary>
		/// Загрузка в кэш всех подчиненных коллекций
		/// </summary>
		protected override void loadCollectionBack()
		{
			
			// This row type has no child collections, so only the base loading runs.
			base.loadCollectionBack();
		}
		/// <summary>
		/// Есть ли в строке мультиязычные данные
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// The row never reports multilanguage data.
				return false;
			}
		}
		/// <summary>
		/// Флаг: изменения строки записываются в журнал аудита
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				// Changes to this row type are not recorded in the audit log.
				return false;
			}
		}
		/// <summary>
		/// Присвоить свежескопированной строке ссылки на подчиненные строки
		/// </summary>
		/// <param name="row_in">строка, в которую уже скопировали данные</param>
		protected override void setCollectionInCopy(Row row_in)
		{
			// There are no child collections to attach to the copy, so only the base handling
			// applies.
			base.setCollectionInCopy(row_in);
		}
		#region ручной код
		/// <summary>
		/// Действия перед инициализацией колонок
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Действия после инициализацией колонок
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Действия при получении кратного результата строки
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			// Returns the computed summary unchanged.
			return result;
		}
		/// <summary>
		/// Действия перед сохранением
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		/// Действия после сохранения
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion
	}
	//Коснтанти для строки
	public static class STDMail_Info_Constants
	{
		/// <summary>
		/// Each field has a column name and a filter name. Plain, text and date fields filter on
		/// their own name. The enum and document-reference fields filter on a name with an "_ID"
		/// suffix.
		/// </summary>
		public const string STDMail_Info_TypeName = "STDMail_Info";
		public const string Subject = "Subject";
		public const string Subject_Filter = "Subject";
		public const string TheBody = "TheBody";
		public const string TheBody_Filter = "TheBody";
		public const string TheFromName = "TheFromName";
		public const string TheFromName_Filter = "TheFromName";
		public const string Sended = "Sended";
		public const string Sended_Filter = "Sended_ID";
		public const string IsDelete = "IsDelete";
		public const string IsDelete_Filter = "IsDelete_ID";
		public const string CreatedDT = "CreatedDT";
		public const string CreatedDT_Filter = "CreatedDT";
		public const string SentDT = "SentDT";
		public const string SentDT_Filter = "SentDT";
		public const string IsHTML = "IsHTML";
		public const string IsHTML_Filter = "IsHTML_ID";
		public const string SMTPServer = "SMTPServer";
		public const string SMTPServer_Filter = "SMTPServer_ID";
		public static string STDMail_Info_Caption(System.Globalization.CultureInfo Culture)
		{
			var s = BELLERIA.BLL.Objects.STDMail.Resources.Document.ResourceManager;
			// The caption is looked up under the key "Caption" in the document resources for the
			// given culture.
			return s.GetString("Caption", Culture);
		}
		/// <summary>
		/// Получить описание состава колонок представления по-умолчанию
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// View columns start from the system columns and add this row's fields after them.
			var list = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
			var cacheResource = BELLERIA.BLL.Objects.STDMail.Resources.STDMail_Info_DefView.ResourceManager;
			// Every column gets the culture's name, or null when no culture is given. Text, enum
			// and reference columns sort as strings and use DbType.String. Date columns sort as
			// dates and use DbType.DateTime.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Subject", cacheResource.GetString("Subject", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheBody", cacheResource.GetString("TheBody", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldMemo));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheFromName", cacheResource.GetString("TheFromName", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Sended", cacheResource.GetString("Sended", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			// Each enum column is tagged with the "Boolean" enumerator name, the same one initRow
			// uses for the field's lookup table.
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("IsDelete", cacheResource.GetString("IsDelete", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("CreatedDT", cacheResource.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof (BELLERIA.BLL.Fields.FieldDateTime));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("SentDT", cacheResource.GetString("SentDT", culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof (BELLERIA.BLL.Fields.FieldDateTime));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("IsHTML", cacheResource.GetString("IsHTML", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("SMTPServer", cacheResource.GetString("SMTPServer", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.GalbeTec));
			// The reference column records the referenced document type, matching the
			// "STDSMTPServer" type given to the field in initRow.
			column.CustomAttributeSet("DocumentTypeName", "STDSMTPServer");
			list.Add(column);
			// The default view lists all nine fields in declaration order after the system
			// columns.
			return list;
		}
		/// <summary>
		/// Получить описание состава колонок представления viewSTDMail_Info
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewSTDMail_Info(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			var list = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
			// Captions come from this view's own resource set, not the default view's.
			var cacheResource = BELLERIA.BLL.Objects.STDMail.Resources.viewSTDMail_Info.ResourceManager;
			// This view starts with the creation time, then the sender name and subject. It leaves
			// out TheBody, so it has eight field columns.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("CreatedDT", cacheResource.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof (BELLERIA.BLL.Fields.FieldDateTime));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheFromName", cacheResource.GetString("TheFromName", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Subject", cacheResource.GetString("Subject", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldString));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Sended", cacheResource.GetString("Sended", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("IsDelete", cacheResource.GetString("IsDelete", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("SentDT", cacheResource.GetString("SentDT", culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof (BELLERIA.BLL.Fields.FieldDateTime));
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("IsHTML", cacheResource.GetString("IsHTML", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			list.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("SMTPServer", cacheResource.GetString("SMTPServer", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof (BELLERIA.BLL.Fields.GalbeTec));
			column.CustomAttributeSet("DocumentTypeName", "STDSMTPServer");
			list.Add(column);
			// Returns the system columns followed by the eight view columns.
			return list;
		}
	}
}
