using System;
using System.Resources;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Common;

using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
	/// <summary>
	/// Класс, описывающий строку таблицы RALDEVIK_DATA
	/// </summary>
	public class RALDEVIK_DATA : Row, IRow, IRowEvents
    {
		/// <summary>
		/// Поле "ReportJSONData"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_ReportJSONData 
		{
			get { return ReportJSONData_; }
		}
		public string ReportJSONData_Summary 
		{
			get {
				// A null display value gives an empty string, never null, and the other Summary
				// properties do the same.
				if(FIELD_ReportJSONData.ViewValue == null)
					return string.Empty;
				return FIELD_ReportJSONData.ViewValue.ToString();
			}
		}
        public const string F_N_ReportJSONData = "ReportJSONData";
		public string ReportJSONData 
		{
			get { return ReportJSONData_.Value; }
			set { ReportJSONData_.Value = value; }
		}
		/// <summary>
		/// Поле "JSONRules"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_JSONRules 
		{
			get { return JSONRules_; }
		}
		public string JSONRules_Summary 
		{
			get {
				if(FIELD_JSONRules.ViewValue == null)
					return string.Empty;
				return FIELD_JSONRules.ViewValue.ToString();
			}
		}
        public const string F_N_JSONRules = "JSONRules";
		public string JSONRules 
		{
			get { return JSONRules_.Value; }
			set { JSONRules_.Value = value; }
		}
		/// <summary>
		/// Поле "JSONStruct"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_JSONStruct 
		{
			get { return JSONStruct_; }
		}
		public string JSONStruct_Summary 
		{
			get {
				if(FIELD_JSONStruct.ViewValue == null)
					return string.Empty;
				return FIELD_JSONStruct.ViewValue.ToString();
			}
		}
        public const string F_N_JSONStruct = "JSONStruct";
		public string JSONStruct 
		{
			get { return JSONStruct_.Value; }
			set { JSONStruct_.Value = value; }
		}
		/// <summary>
		/// Поле "JSONControles"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_JSONControles 
		{
			get { return JSONControles_; }
		}
		public string JSONControles_Summary 
		{
			get {
				if(FIELD_JSONControles.ViewValue == null)
					return string.Empty;
				return FIELD_JSONControles.ViewValue.ToString();
			}
		}
        public const string F_N_JSONControles = "JSONControles";
		public string JSONControles 
		{
			get { return JSONControles_.Value; }
			set { JSONControles_.Value = value; }
		}
		/// <summary>
		/// Поле "Дата и время компилянции структуры"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldDateTime FIELD_DTJSONPrepared 
		{
			get { return DTJSONPrepared_; }
		}
		public string DTJSONPrepared_Summary 
		{
			get {
				if(FIELD_DTJSONPrepared.ViewValue == null)
					return string.Empty;
				return FIELD_DTJSONPrepared.ViewValue.ToString();
			}
		}
        public const string F_N_DTJSONPrepared = "DTJSONPrepared";
		public DateTime DTJSONPrepared 
		{
			get { return DTJSONPrepared_.Value; }
			set { DTJSONPrepared_.Value = value; }
		}
		/// <summary>
		/// Поле "JSONMethodics"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_JSONMethodics 
		{
			get { return JSONMethodics_; }
		}
		public string JSONMethodics_Summary 
		{
			get {
				if(FIELD_JSONMethodics.ViewValue == null)
					return string.Empty;
				return FIELD_JSONMethodics.ViewValue.ToString();
			}
		}
        public const string F_N_JSONMethodics = "JSONMethodics";
		public string JSONMethodics 
		{
			get { return JSONMethodics_.Value; }
			set { JSONMethodics_.Value = value; }
		}

		protected BELLERIA.BLL.Document.IRow rowtemplate;
		private BELLERIA.BLL.Fields.FieldMemo ReportJSONData_;
		private BELLERIA.BLL.Fields.FieldMemo JSONRules_;
		private BELLERIA.BLL.Fields.FieldMemo JSONStruct_;
		private BELLERIA.BLL.Fields.FieldMemo JSONControles_;
		private BELLERIA.BLL.Fields.FieldDateTime DTJSONPrepared_;
		private BELLERIA.BLL.Fields.FieldMemo JSONMethodics_;

		/// <summary>
		/// Функция, создающая строку RALDEVIK_DATA
		/// </summary>
        /// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		public RALDEVIK_DATA(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            // Only this constructor marks the row new, because it is the one given a fresh ID.
            isNew = true;

            // onload stays true while ID is set, so the assignment is treated as loading rather
            // than a user edit. initRow already cleared the flag, so it is set again here.
            initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;

            AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Функция, создающая строку RALDEVIK_DATA
        /// </summary>
        /// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
        public RALDEVIK_DATA(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

        /// <summary>
        /// Функция, создающая строку RALDEVIK_DATA
        /// </summary>
        /// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		/// <param name="parentTreeRow">Строка-владелец данной строки в иерархии, для быстрого отображения и исключения повторных поисков-парсингов по ParentRowID</param>
        public RALDEVIK_DATA(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
		
		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_DATA
		/// Функция, создающая строку RALDEVIK_DATA
		/// </summary>
        /// <param name="document">Документ, владеющий данной строкой</param>
		/// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		/// <param name="parentTreeRow">Строка-владелец данной строки в иерархии, для быстрого отображения и исключения повторных поисков-парсингов по ParentRowID</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
        public RALDEVIK_DATA(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_DATARow
		/// Функция, создающая строку RALDEVIK_DATARow
		/// </summary>
        /// <param name="document">Документ, владеющий данной строкой</param>
		/// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
        public RALDEVIK_DATA(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_DATA
		/// Функция, создающая строку RALDEVIK_DATA
		/// </summary>
        /// <param name="manager">Менеджер документа, владеющий данной строкой</param>
        /// <param name="document">Документ, владеющий данной строкой</param>
		/// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		/// <param name="parentRow">Строка-владелец данной строки</param>
		/// <param name="parentTreeRow">Строка-владелец данной строки в иерархии, для быстрого отображения и исключения повторных поисков-парсингов по ParentRowID</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		/// <param name="typeName">Кодовое имя класса (строки)</param>
        public RALDEVIK_DATA(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_DATARow
		/// Функция, создающая строку RALDEVIK_DATARow
		/// </summary>
        /// <param name="manager">Менеджер документа, владеющий данной строкой</param>
        /// <param name="document">Документ, владеющий данной строкой</param>
		/// <param name="parent">Коллекция строк, которая будет содержать данную строку</param>
		/// <param name="parentRow">Строка-владелец данной строки</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		/// <param name="typeName">Кодовое имя класса (строки)</param>
        public RALDEVIK_DATA(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "RALDEVIK_DATA";
			documentTypeName_ = "RALDEVIK";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}
		

		/// <summary>
		/// Функция инициализации строки
		/// </summary>
        /// <param name="parent">Коллекция строки, которое содержит данную строку</param>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			//Получение шаблона текущей строчки для отката назад на "предыдущий раз"
			if (document_ != null && !isTemplate_) 
				rowtemplate = Document.GetRowTemplate("RALDEVIK_DATA");
			// ParentRowID is removed from this row type, so code must not expect that field here.
			this.fieldRemove("ParentRowID");
			// onload is true while fields are built and defaults set, and it is cleared at the end
			// of initRow.
			onload = true;	
			summary_template_ = "";
			object[] F_DV_ReportJSONData = new object[1]{string.Empty};
			ReportJSONData_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_ReportJSONData, F_DV_ReportJSONData);
			ReportJSONData_.CodeName = "JSON";
			ReportJSONData_.AllowDBNull = true;
			ReportJSONData_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			ReportJSONData_.ParentRow = this;
			
			this.fieldAdd(F_N_ReportJSONData, ReportJSONData_);
			object[] F_DV_JSONRules = new object[1]{string.Empty};
			JSONRules_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_JSONRules, F_DV_JSONRules);
			JSONRules_.CodeName = "JSON";
			JSONRules_.AllowDBNull = true;
			JSONRules_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
			JSONRules_.ParentRow = this;
			
			this.fieldAdd(F_N_JSONRules, JSONRules_);
			object[] F_DV_JSONStruct = new object[1]{string.Empty};
			JSONStruct_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_JSONStruct, F_DV_JSONStruct);
			JSONStruct_.CodeName = "JSON";
			JSONStruct_.AllowDBNull = true;
			JSONStruct_.Caption = SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
			JSONStruct_.ParentRow = this;
			
			this.fieldAdd(F_N_JSONStruct, JSONStruct_);
			object[] F_DV_JSONControles = new object[1]{string.Empty};
			JSONControles_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_JSONControles, F_DV_JSONControles);
			JSONControles_.CodeName = "JSON";
			JSONControles_.AllowDBNull = true;
			JSONControles_.Caption = SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INC60L7QvdGC0YDQvtC70LXQuSAo0J7Qv9C40YHQsNC90LjQtSk=");
			JSONControles_.ParentRow = this;
			
			this.fieldAdd(F_N_JSONControles, JSONControles_);
			// DateTime.MinValue is the default and stands for never prepared. Summary uses IsEmpty
			// to decide whether to show it.
			object[] F_DV_DTJSONPrepared = new object[1]{DateTime.MinValue};
			DTJSONPrepared_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_DTJSONPrepared, F_DV_DTJSONPrepared);
			DTJSONPrepared_.CodeName = "DateTime";
			DTJSONPrepared_.AllowDBNull = true;
			DTJSONPrepared_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
			DTJSONPrepared_.ParentRow = this;
			
			this.fieldAdd(F_N_DTJSONPrepared, DTJSONPrepared_);
			object[] F_DV_JSONMethodics = new object[1]{string.Empty};
			JSONMethodics_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_JSONMethodics, F_DV_JSONMethodics);
			JSONMethodics_.CodeName = "JSON";
			JSONMethodics_.AllowDBNull = true;
			JSONMethodics_.Caption = SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INC80LXRgtC+0LTQuNC6INGA0LDRgdGH0ZHRgtCw");
			JSONMethodics_.ParentRow = this;
			
			this.fieldAdd(F_N_JSONMethodics, JSONMethodics_);
			
			// ParentTreeRowID exists only when the base row defines it. Without a tree parent it
			// is set to Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
			}
			// The row subscribes to the document only when the document implements
			// IObjectSubscriber.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// Функция сохраняет изменения в таблице БД
		/// </summary>
		/// <returns>Результат сохранения изменений (true или false)</returns>
		public override bool Save(bool recursive)
		{
			bool ret = true;
            BeforeSave_ManualCode();
			// For template rows nothing is saved and true is returned, yet both manual hooks still
			// run.
			if(!isTemplate_)
			{
				ret = base.Save(recursive);
			}
            // The flag passed to AfterSave_ManualCode is the recursive flag, not the save result.
            AfterSave_ManualCode(recursive);
			return ret;
		}
		/// <summary>
		/// Функция сохраняет изменения в таблице БД
		/// </summary>
		/// <returns>Результат сохранения изменений (true или false)</returns>
		public override bool Save()
		{
			bool ret = true;
            BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				ret = base.Save();
			}
            // The overload without arguments passes false to the after-save hook.
            AfterSave_ManualCode(false);
			return ret;
		}


		/// <summary>
		/// Every path returns null because this row type has no child tables.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			return null;
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// Функция  предназначена для формирования строкового представления (summary)
		/// </summary>
		/// <returns></returns>
		public override string Summary
		{
			get
			{
				// Templates show the type name only.
				if(isTemplate_)
					return base.TypeName;
				string result = string.Empty;
				// A nonblank result from the summary template wins. Since initRow sets the
				// template to empty, the fallback below runs.
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// A nonempty DTJSONPrepared gives its display text plus a trailing space.
				result += (FIELD_DTJSONPrepared.IsEmpty ? string.Empty : DTJSONPrepared_Summary + " ") + string.Empty;
				if(string.IsNullOrWhiteSpace(result))
				{
					if(FieldKeys.Count > 0)
					{
						// When there is no date, the row falls back to a Name field if it has one,
						// or else to the report JSON.
						IField f = FieldByName("Name");
						if (f != null && f.FieldValue != null)
							result = f.FieldValue.ToString();
						else
						{
							if (ReportJSONData_Summary != null)
								if (ReportJSONData_Summary.Length < 512)
									result = ReportJSONData_Summary;
								else
									result = ReportJSONData_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// Функция, создающая новую строку таблицы, идентичную данной.
		/// </summary>
		/// <returns>Новая строка</returns>
		public override IRow Copy()
		{
			// The copy is built with this row's manager, document, parents and type name, then
			// marked as a copy before the values are copied.
			IRow ret = new RALDEVIK_DATA(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((RALDEVIK_DATA)ret).isCopy_ = true;
			this.CopyTo(ret);
			return ret;
		}

		/// <summary>
		/// Функция, копирующая строку таблицы.
		/// </summary>
		/// <param name="row" >Строка таблицы</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Функция, обновления внутренних переменных коллекций экземпляра файла-строки для работы st_DocumentState
		/// </summary>
		protected override void loadFieldsBack()
		{
			
			// After a state rollback the typed fields are taken again from the field collection by
			// name, so these names must match the names given in initRow.
			ReportJSONData_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_ReportJSONData];
			
			
			
			JSONRules_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSONRules];
			
			
			
			JSONStruct_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSONStruct];
			
			
			
			JSONControles_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSONControles];
			
			
			
			DTJSONPrepared_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_DTJSONPrepared];
			
			
			
			JSONMethodics_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSONMethodics];
			
			
			
			// The base class reloads the fields after the typed references are set.
			base.loadFieldsBack();
		}

		/// <summary>
		/// Функция, обновления внутренних переменных коллекций экземпляра файла-строки для работы st_DocumentState
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// The row keeps no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false; }
		}

		/// <summary>
		/// Changes to this row are not logged.
		/// </summary>
		public override bool IsLoggable
		{
			get { return false; }
		}

		/// <summary>
		/// Функция, устанавливающая в копии строки таблицы  значения колекций распологаемых в любых <see cref="Table.Row"/><see cref="Table.Field"/>
		/// </summary>
		/// <param name="row_in">Измесененная копия </param>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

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
