using System;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects.STDAppSrvRef;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	/// <summary>
	/// Строка коллекции LIB – тип
	/// </summary>
	public class STDAppSrvLIBType : BELLERIA.BLL.Document.Row, IRow
	{
		/// <summary>
		/// Шаблон строки
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// Код
		/// </summary>
		public const string F_N_Code = "Code";
		/// <summary>
		/// Наименование
		/// </summary>
		public const string F_N_Name = "Name";

		/// <summary>
		/// Поле Code
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Code { get { return Code_; }}

		/// <summary>
		/// Прдготовленная стока Code
		/// </summary>
		public string Code_Summary
		 {
			 // A null view value becomes an empty string, so the Summary concatenation never meets
			 // null.
			 get { return FIELD_Code.ViewValue == null?string.Empty:FIELD_Code.ViewValue.ToString();}
		 }

		/// <summary>
		/// Свойство Code
		/// </summary>
		public string Code
		{
			get { return Code_.Value; }
			set
			{
				// Null or whitespace is stored unchanged and not trimmed. For example, "  " is
				// kept as two spaces.
				if (string.IsNullOrWhiteSpace(value))
				{
					Code_.Value = value;
				}
				else
				{
					// The value is cut to 250 characters to match Code_.MaxLength. For example, a
					// 300-character value keeps its first 250 characters.
					Code_.Value = (value.Length > 250) ? value.Substring(0, 250) : value;
				}
			}
		}
		/// <summary>
		/// Поле Name
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name { get { return Name_; }}

		/// <summary>
		/// Прдготовленная стока Name
		/// </summary>
		public string Name_Summary
		 {
			 get { return FIELD_Name.ViewValue == null?string.Empty:FIELD_Name.ViewValue.ToString();}
		 }

		/// <summary>
		/// Свойство Name
		/// </summary>
		public string Name
		{
			get { return Name_.Value; }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					// Name is cut to 250 characters here, even though its field declares MaxLength
					// 0.
					Name_.Value = (value.Length > 250) ? value.Substring(0, 250) : value;
				}
			}
		}

		
		private BELLERIA.BLL.Fields.FieldString Code_=null;
		private BELLERIA.BLL.Fields.FieldStringLocalized Name_=null;

		#region Конструкторы
		/// <summary>
		/// Конструктор экземпляра класса для строки коллекции LIB – тип
		/// </summary>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="IDnew">Идентификатор строки</param>
		public STDAppSrvLIBType(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent,parentRow)
		{
			// The hook runs before typeName_ and the fields exist, so it cannot rely on them.
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			// Only this constructor marks the row as new and sets its ID.
			isNew = true;
			initRow(parent,parentRow);
			// onload is set around the ID assignment, so the write is handled as loading rather
			// than as a user edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор LIB – тип
		/// </summary>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		public STDAppSrvLIBType(IRowCollection parent, IRow parentRow)
			: base(parent,parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор LIB – тип
		/// </summary>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка в дереве</param>
		public STDAppSrvLIBType(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent,parentRow,parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

        /// <summary>
        /// Конструктор LIB – тип
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="parent">Родительская коллекция</param>
        /// <param name="parentRow">Родительская строка</param>
        /// <param name="parentTreeRow">Родительская строка в дереве</param>
        /// <param name="template">Является ли экземпляр шаблоном</param>
        public STDAppSrvLIBType(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }

		/// <summary>
		/// Конструктор LIB – тип
		/// </summary>
		/// <param name="document">Документ</param>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
        /// <param name="template">Является ли экземпляр шаблоном</param>
        public STDAppSrvLIBType(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document,parent,parentRow,template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор LIB – тип
		/// </summary>
        /// <param name="manager">Менеджер документов</param>
        /// <param name="document">Документ</param>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка в дерве</param>
        /// <param name="template">Является ли экземпляр шаблоном</param>
		/// <param name="typeName">Тип документа</param>
        public STDAppSrvLIBType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор LIB – тип
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <param name="document">Документ</param>
		/// <param name="parent">Родительская коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Является ли экземпляр шаблоном</param>
		/// <param name="typeName">Тип документа</param>
        public STDAppSrvLIBType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAppSrvLIBType";
			documentTypeName_ = "STDAppSrvRef";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion

		/// <summary>
		/// Инициализаиция экземпляра LIB – тип
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC90LDQt9C90LDRh9C10L3QuNGPINCx0LjQsdC70LjQvtGC0LXQutC4");
			// Templates do not look up a template. Other rows need the document's template
			// registered under "STDAppSrvLIBType".
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDAppSrvLIBType");
			// Удаление не нужных полей
			fieldRemove("ParentRowID");
			// Констрктор полей
			onload = true;
			// With an empty summary template, Summary builds its text from Code and Name.
			summary_template_ = "";
			Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code, string.Empty);
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			// Code may not be null in the database. Empty fields start as string.Empty.
			Code_.AllowDBNull = false;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, string.Empty);
			// A MaxLength of 0 is left for the localized Name. The setter limits it to 250
			// characters.
			Name_.MaxLength = 0;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			// Инициализация ссылок на параент
			if (parent != null && !isTemplate_)
			{
			}
			// Инициализация полей ссылающихся на родительские строки.
			if (FieldByName("ParentTreeRowID") != null) FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Рекурсивная подписка=)
			if (Document is IObjectSubscriber) ((IObjectSubscriber)Document).SubScribe_Row(this);
			// onload is reset only after all fields exist and the row has been subscribed.
			onload = false;
		}
        
		// Сохранение	
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// A template never reaches base.Save. The hooks still run, and the result stays true.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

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
            
		// Возвращает коллекцию по ключу
		public override IRowCollection PieceByKey(string Key)
		{
			// Templates give no child collections.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key.ToLower())
			{
				default:
					return null;
			}
		}

		string IRow.Summary 
		{
			get
			{ return this.Summary; }
		}

		/// <summary>
		/// Строка,описывающая строку при отображении.
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template's summary is just its type name.
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Non-empty parts each get a trailing space. For example, Code "A1" and Name
				// "Books" give "A1 Books ".
				result = string.Empty + (FIELD_Code.IsEmpty?string.Empty:Code_Summary+" ") + (FIELD_Name.IsEmpty?string.Empty:Name_Summary+" ") + (string.Empty);
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName(F_N_Name);
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// The fallback is capped at 511 characters. For example, a
							// 600-character code gives its first 511.
							if(Code_Summary != null) if (Code_Summary.Length < 512) result = Code_Summary; else result = Code_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		//
        // Создает копию обьекта со всеми дочерними обьектами.
		public override IRow Copy()
		{
			// The copy is built as a row that is not a template, under the same parents, and
			// flagged as a copy before the data is copied.
			IRow result = new STDAppSrvLIBType(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			(result as STDAppSrvLIBType).isCopy_ = true;
			this.CopyTo(result);
			return result;
		}

		/// <summary>
		/// Создает копию обьекта со всеми дочерними обьектами.
		/// </summary>
		/// <param name="row">Строка в которую требуется скопировать данные</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		// Заполняет свойства обьекта ссылками на поля конкретного типа.
		protected override void loadFieldsBack()
		{
			// The typed fields are bound again to the loaded field objects. A field of another
			// type under the name throws InvalidCastException.
			Code_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];
			Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
			base.loadFieldsBack();
		}

		// Заполняет свойства обьекта ссылками на дочерние коллекции конкретного типа.
		// В строке коллекция ничего не делает.
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Признак наличия мультиязычных данных
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return true; } }
		/// <summary>
		/// Признак того, что для типа документа ведется журнал изменений.
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		/// <summary>
		/// Устанавливает коллекцию в переопределяемой строке копии.
		/// </summary>
		/// <param name="row_in">Строка копия</param>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#region Manual part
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
        /// <summary>
        /// The parameter named result receives the recursive flag. The parameterless Save passes
        /// false.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {

        }
		#endregion
	}
}
