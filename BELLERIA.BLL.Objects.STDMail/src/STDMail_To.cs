using System;
using System.Collections.Generic;
using System.Resources;
using System.Dynamic;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDMail.Resources;

namespace BELLERIA.BLL.Objects.STDMail
{	
	/// <summary>
	/// Строка объекта
	/// </summary>	
	public class STDMail_To: Row, IRow
	{
		/// <summary>
		/// Связанный шаблон
		/// </summary >
		protected IRow rowtemplate;

		/// <summary>
		/// Серверное имя колонки TheTo
		/// </summary>
		public const string F_N_TheTo = "TheTo";

		/// <summary>
		/// Поле TheTo (определён в STDMail_To_Constants)
		/// </summary>
		public FieldString FIELD_TheTo
		{
			get
			{
				return TheTo_;
			}
		}

		/// <summary>
		/// Адрес
		/// </summary>
		public string TheTo
		{
			get
			{
				return TheTo_.Value;
			}
			set
			{
				TheTo_.Value = value;
			}
		}

		/// <summary>
		/// Серверное имя колонки TheType
		/// </summary>
		public const string F_N_TheType = "TheType";

		/// <summary>
		/// Поле TheType (определён в STDMail_To_Constants)
		/// </summary>
		public FieldEnum FIELD_TheType
		{
			get
			{
				return TheType_;
			}
		}

		private FieldString TheTo_ = null;

		private FieldEnum TheType_ = null;

		#region Конструкторы и инициализация

		/// <summary>
		///  Конструктор строки объекта с новым клиентским IDENTITY
		/// </summary>	
		public STDMail_To(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			base.isNew = true;
			

			initRow(parent, parentRow);		

			base.onload = true;
			// onload is raised around the ID assignment so that setting the identity of a new row
			// is not counted as a user change.
			base.FieldByName("ID").FieldValue = IDnew;
			base.onload = false;

			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта
		/// </summary>		
		public STDMail_To(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);			
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с родительской TreeRow
		/// </summary>		
		public STDMail_To(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_To(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_To(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

        /// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_To(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_To(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_To";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		#region Инициализация

		/// <summary>
		///  Инициализация строки объекта
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{

			// Order matters here: fields are created while onload is true, and the document
			// subscribes to the row only after every field has been added, so each field is wired
			// to the events.
			rowDataType_ = RowDataType.Row;

			//Заголовок строки
			current_caption_ = (base.Document as Document)?.STDMail_ToCaption;

			//Если не строка-шаблон - Получить шаблон
			if (document_ != null && !isTemplate_)  rowtemplate = base.Document.GetRowTemplate(STDMail_To_Constants.STDMail_To_TypeName);


			//Убираем из стутуса поле ссылки на родителя
			base.fieldRemove("ParentRowID");


			//Это нужно для отсечения лишних "грязных" дейстий

			base.onload = true;

			//Создание шаблона строки

			summary_template_ = "";				


			// TheTo

			TheTo_ = new FieldString(F_N_TheTo, string.Empty);
			TheTo_.MaxLength = 255;
			TheTo_.CodeName = "String";
			TheTo_.AllowDBNull = false;
			TheTo_.Caption = F_N_TheTo;
			TheTo_.ParentRow = this;
			base.fieldAdd(F_N_TheTo, TheTo_);

			// TheType

			TheType_ = new FieldEnum(F_N_TheType, new object[] { 0 });
			if (Manager != null) TheType_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("MailToType", false);
			TheType_.CodeName = "MailToType";
			TheType_.AllowDBNull = false;
			TheType_.Caption = F_N_TheType;
			TheType_.ParentRow = this;
			base.fieldAdd(F_N_TheType, TheType_);

			//Добавляем связку
			if (base.FieldByName("ParentTreeRowID") != null)
			{
				// Rows with no parent tree row get Guid.Empty rather than null.
				base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
			}

			//Подписываем строки документов на события
			if (base.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)base.Document).SubScribe_Row(this);
			}

			// onload is cleared only at the end, so every value set during initialisation is
			// treated as loading rather than editing.
			base.onload = false;
			//Это нужно для отсечения лишних "грязных" дейстий

		}
		#endregion

			/// <summary>
		/// Сохранение события
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool Result = true;

			BeforeSave_ManualCode();
			
			// Template rows exist only as copy sources and are never written; Save still runs both
			// manual hooks and returns true for them.
			if (!isTemplate_)
			{
				Result = base.Save(recursive);
			}
			
			AfterSave_ManualCode(recursive);

			return Result;
		}

		/// <summary>
		/// Сохранение события
		/// </summary>
		public override bool Save()
		{
			bool Result = true;

			BeforeSave_ManualCode();
			
			if (!isTemplate_)
			{
				Result = base.Save();
			}
			
			// The parameterless overload reports a non-recursive save to the after-save hook.
			AfterSave_ManualCode(false);

			return Result;
		}

		#endregion

		#region Другие методы

		/// <summary>
		/// Получить вложенную коллекцию строк по индексу
		/// </summary>
		/// <param name="Key">Ключ коллекции</param>
		/// <returns></returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// This part has no nested collections, so every key, including null or blank, yields
			// null.
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				default:
					return null;
			}

		}

				/// <summary>
				/// Резюме (интерфейс)
				/// </summary>
				string IRow.Summary
				{
					get
					{
						return Summary;
					}
				}
				
				/// <summary>
				/// Резюме
				/// </summary>
				public override string Summary
				{
					get
					{
						// A template row is summarised by its type name only.
						if (isTemplate_) return base.TypeName;
						string Result = string.Empty;
						if (!String.IsNullOrWhiteSpace(summary_template_))
						{
							Result = CalculatedSummary(summary_template_);
							if (!String.IsNullOrWhiteSpace(Result))
							{
								return Result;
							}
						}
						// The address is the summary.
						Result = TheTo_.ViewValue == null ? String.Empty : TheTo_.ViewValue.ToString();
						Result = GetSummary_ManualCode(Result);
						return Result;
					}
				}



		/// <summary>
		/// Создать копию строки
		/// </summary>			
		public override IRow Copy()
		{
			// The copy is built as a non-template row in the same document, collection and
			// parents, then marked as a copy before values are transferred.
			Row row = new STDMail_To(manager_, document_, parent_, ParentRow, ParentTreeRow, false, base.TypeName);
			((STDMail_To)row).isCopy_ = true;
			((IRow)this).CopyTo((IRow)row);

			return row;
		}

		/// <summary>
		/// Копировать значения в строку
		/// </summary>
		public override void CopyTo(IRow row)
		{
			//Установка для копирования, то что разрешено на сервере
			base.CopyTo(row);
		}

		/// <summary>
		///  Прочитать данные из коллекции колонок строки
		/// </summary>		
		protected override void loadFieldsBack()
		{
			//Связывание с колонками строки
			TheTo_ = (FieldString)fieldcollection[F_N_TheTo];
			// Field references are re-read from the field collection after a load, since the
			// collection may hold different field objects than those created in initRow.
			TheType_ = (FieldEnum)fieldcollection[F_N_TheType];
		
			base.loadFieldsBack();
		}

		/// <summary>
		/// Прочитать данные из коллекции коллекций строк
		/// </summary>
		protected override void loadCollectionBack()
		{			
			base.loadCollectionBack();
		}
		#endregion

		#region Базовые переопределения

		/// <summary>
		/// Есть многоязычные данные internal
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Признак логируемости
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Копирование коллекции в копию строки
		/// </summary>		
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#endregion

		#region Ручной код

				/// <summary>
		/// Ручной код перед конструкторами
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
			
		}

		/// <summary>
		/// Ручной код после конструкторов
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
			
		}

		/// <summary>
		/// Ручное формирование резюме строки
		/// </summary>		
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// Ручной код перед сохранением
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		

		}
	

		/// <summary>
		/// Ручной код после сохранения
		/// </summary>
		/// <param name="result">Признак рекурсивности</param>
		protected void AfterSave_ManualCode(bool result)
		{
			
		}

		#endregion


	}
}
