using System;
using System.Resources;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Класс строки для таблицы Список журналов
	/// </summary>
	public class JournalList:Row, IRow, IRowEvents
	{
		//шаблонная строка для последующего клонирования
		protected IRow rowtemplate=null;
		
		#region Имена полей
		
		public const string F_N_Name="Name";

		public const string F_N_Code="Code";
	
		#endregion

		/// <summary>
		/// Название поля объекта для формирования текста запроса
		/// </summary>
		public FieldString FIELD_Name 
		{ 
			get { return this.Name_; } 
		}
		public string Name_Summary		
		{
			get
			{
				return this.FIELD_Name.ViewValue == null ? string.Empty : this.FIELD_Name.ViewValue.ToString();
			}			
		}

		public string Name
		{
			get
			{
				return Name_.Value;
			}
			set
			{
				// Null, empty and whitespace-only values are stored unchanged. Longer text is cut,
				// not rejected: 300 characters are stored as the first 255.
				if (String.IsNullOrWhiteSpace(value)) 
				{
					Name_.Value=value;
				} 
				else 
				{
					Name_.Value=(value.Length<=255 ? value : value.Substring(0, 255));
				}
			}			
		}
		
		/// <summary>
		/// Название поля объекта для формирования текста запроса
		/// </summary>
		public FieldString FIELD_Code 
		{ 
			get { return this.Code_; } 
		}
		public string Code_Summary		
		{
			get
			{
				return this.FIELD_Code.ViewValue == null ? string.Empty : this.FIELD_Code.ViewValue.ToString();
			}			
		}

		public string Code
		{
			get
			{
				return Code_.Value;
			}
			set
			{
				// Same rule as Name with a 512 limit: 600 characters are stored as the first 512.
				if (String.IsNullOrWhiteSpace(value)) 
				{
					Code_.Value=value;
				} 
				else 
				{
					Code_.Value=(value.Length<=512 ? value : value.Substring(0, 512));
				}
			}			
		}
		

		#region Ссылки на поля в схеме данных

		/// <summary>
		/// Value for field Name.
		/// </summary>
		private FieldString Name_=null;


		/// <summary>
		/// Value for field Code.
		/// </summary>
		private FieldString Code_=null;

		#endregion
	

		#region Конструкторы
		
		/// <summary>
		/// Создание объекта "<see cref="JournalList"/>" из коллекции
		/// </summary>
		/// <param name="parent">Коллекция в которой должен находиться объект</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="IDnew">ID объекта</param>
		public JournalList(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
		{
			// The ID is written with onload set, so assigning it counts as loading data rather
			// than as a user edit.
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			this.isNew=true;
			initRow(parent, parentRow);//Инициализация полей
			this.onload=true;
			FieldByName("ID").FieldValue=IDnew;
			this.onload=false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создание объекта "<see cref="JournalList"/>" c документом
		/// </summary>
		/// <param name="parent">Коллекция в которой должен находиться объект</param>
		/// <param name="parentRow">Родительская строка</param>
		public JournalList(IRowCollection parent, IRow parentRow):base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}

		public JournalList(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}

		public JournalList(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}
		
		public JournalList(IDocument document, IRowCollection parent, IRow parentRow, bool template):base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}

		public JournalList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}

		public JournalList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			this.typeName_="JournalList";
			this.documentTypeName_="FDTypeList";
			initRow(parent, parentRow);//инициализация полей
			AfterConstructor_ManualCode();
		}

		#endregion

		#region Инициализация и регистрация полей
		
		/// <summary>
		/// Добавление полей объекта в коллекцию
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			this.rowDataType_=RowDataType.Row;
			this.current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC70Ys=");

			// Only rows that belong to a document and are not templates fetch a template row,
			// which keeps template construction from building another template.
			if (document_!=null && !isTemplate_) this.rowtemplate=base.Document.GetRowTemplate("JournalList");

			// This row type keeps no ParentRowID field.
			fieldRemove("ParentRowID");

			// While onload is true, field setup and default values are treated as loading.
			onload=true;
            summary_template_ = "";
			object[] defaultValue_Name=new object[1]{string.Empty};
			this.Name_=new FieldString(F_N_Name, defaultValue_Name);
			// MaxLength matches the 255-character cut in the Name setter; changing one without the
			// other lets the two limits disagree.
			this.Name_.MaxLength=255;
			this.Name_.CodeName="String";
			this.Name_.AllowDBNull=false;
			this.Name_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.Name_.ParentRow=this;
			fieldAdd(F_N_Name, this.Name_);

			object[] defaultValue_Code=new object[1]{string.Empty};
			this.Code_=new FieldString(F_N_Code, defaultValue_Code);
			// MaxLength matches the 512-character cut in the Code setter.
			this.Code_.MaxLength=512;
			this.Code_.CodeName="String";
			this.Code_.AllowDBNull=false;
			this.Code_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.Code_.ParentRow=this;
			fieldAdd(F_N_Code, this.Code_);
			
			// A top-level row gets Guid.Empty as its tree parent instead of null.
			if (FieldByName("ParentTreeRowID")!=null)
			{
				FieldByName("ParentTreeRowID").FieldValue=(base.ParentTreeRow==null ? System.Guid.Empty : base.ParentTreeRow.ID);
			}

			// регистрация обработчиков событий
			if (this.Document is IObjectSubscriber) 
			{
				((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			
			onload=false;
		}
		
		public override bool Save(bool recursive)
		{
			bool retVal = true;
			BeforeSave_ManualCode();
			// A template row skips the base save and returns true, but the before and after hooks
			// still run.
			if (!isTemplate_)
			{
				retVal = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return retVal;
		}
		
		public override bool Save()
		{
			bool retVal = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				retVal = base.Save();
			}
			// The after hook receives false here, because this overload never saves recursively.
			AfterSave_ManualCode(false);
			return retVal;
		}
		
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
			{
				return null;
			}
			if (String.IsNullOrWhiteSpace(Key))
			{
				return null;
			}

			return null;
			
		}

		#endregion
		
		#region Обеспечение интерфейсов
		
		string IRow.Summary		
		{
			get
			{
				return this.Summary;
			}			
		}
		
		public override string Summary		
		{
			get			
			{
				// A template row shows only its type name, and the manual hook is skipped.
				if (isTemplate_)
                {
                    return TypeName;
                }

				string tmpSummary=String.Empty;
                // A summary template wins only if it yields text that is not blank; otherwise the
                // summary is built from the fields.
                if (!String.IsNullOrWhiteSpace(summary_template_)) {
                    tmpSummary = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(tmpSummary)) {
                        return tmpSummary;
                    }
                }
				// Each value that is not empty is followed by a space. For Name "A" and Code "B"
				// the result is "A B ", with a trailing space.
				tmpSummary=String.Empty + (FIELD_Name.IsEmpty ? String.Empty: this.Name_Summary + " ") + (FIELD_Code.IsEmpty ? String.Empty: this.Code_Summary + " ") + string.Empty;
                
				if (String.IsNullOrWhiteSpace(tmpSummary)) 
				{
					if (FieldKeys.Count>0) 
					{
						IField KeyField=FieldByName(F_N_Name);
						if (KeyField!=null && KeyField.FieldValue!=null) {
							tmpSummary=KeyField.FieldValue.ToString();
						} else {
							// Only reached when the Name field or its value is null; text of 512
							// or more characters is cut to 511.
							if (Name_Summary!=null)
								if (Name_Summary.Length<512) 
									tmpSummary=Name_Summary;
								else 
									tmpSummary=Name_Summary.Substring(0,511);
						} 

					}

				}
				
				tmpSummary=GetSummary_ManualCode(tmpSummary);
				return tmpSummary;
			}
		}		
	 
		
		public override IRow Copy()
		{
			//создаем документ нужного типа, оно создает пустые коллекции
			IRow retRow = new JournalList(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);

			//этот объект фактически из функции копии, он всё загружает для создания копии
			((JournalList)retRow).isCopy_ = true; 
			
			// помним, что в CopyTo вызывается инициализация (при построении на документах очищается fieldcollection)
			((IRow)this).CopyTo(retRow);

			
			return retRow;
		}

		/// <summary>
		/// Копировать данные из текущей строки в строку переданную в параметре
		/// </summary>
		/// <param name="row">строка, в которую надо скопировать данные</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// Заполняем ссылками на исходные данные
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The typed field references are taken again from fieldcollection because that
			// collection can be rebuilt, for example during CopyTo, which would leave the old
			// references pointing at stale fields.
			Name_=(FieldString)fieldcollection[F_N_Name];
			Code_=(FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}
		
		/// <summary>
		/// Заполняем ссылками на исходные данные коллекции
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Поддержка мультиязычности
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get{return false;}
		}

		/// <summary>
		/// Обеспечиваем поддержку журналируемости
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
			
				return false;				
			}
		}
		
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);	
		}
		#endregion
	

		#region Manual code block

		//вызывается из конструктора объекта до тела конструктора
		//Обычно требуется для инициализации переменных 
		//(которые кода пойдет инициализация полей уже нужны), но в книге порядок другой)
		protected void BeforeConstructor_ManualCode()
		{

		}

		//вызывается из конструктора объекта после выполнения тела конструктора
		//Обычно требуется для наложения дополнительных построений (добавление полей, заполнение полей)
		protected void AfterConstructor_ManualCode()
		{

		}

		//вызывается перед выполнением Summary. В этой функции нельзя менять поля - 
		//очень вероятен бесконечный цикл, так как функция может вызываться при 
		//обновлении таблицы с элементами формы
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		
		//можно выкидывать exception - сохранение внутри транзакции и все всё поймает
		//трюк в том, что т.к. объект лежит в коллекции, то после выброса объекта
		//останется несохраненный объект и его попытается перехватить деструктор 
		protected void BeforeSave_ManualCode()
		{
			
		}

		//вызывается после выполнения Save
		protected void AfterSave_ManualCode(bool result)
		{
			
		}

		#endregion Manual code block

	}    
}
