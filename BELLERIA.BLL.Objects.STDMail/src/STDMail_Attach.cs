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
	public class STDMail_Attach: Row, IRow
	{
		/// <summary>
		/// Связанный шаблон
		/// </summary >
		protected IRow rowtemplate;

		/// <summary>
		/// Серверное имя колонки TheName
		/// </summary>
		public const string F_N_TheName = "TheName";

		/// <summary>
		/// Поле TheName (определён в STDMail_Attach_Constants)
		/// </summary>
		public FieldString FIELD_TheName
		{
			get
			{
				return TheName_;
			}				
		}
					/// <summary>
			/// Представление колонки TheName_
			/// </summary>
			public string TheName_Summary
			{
				get
				{
					return TheName_.ViewValue == null ? String.Empty : TheName_.ViewValue.ToString();
				}
			}
		/// <summary>
		/// Название (определён в STDMail_Attach_Constants)
		/// </summary>
		public string TheName 
		{ 
			get 
			{
				return TheName_.Value;
			}
			set
			{
				if (String.IsNullOrWhiteSpace(value))
				{
					TheName_.Value = value;
				}
				else
				{
											// Values longer than 255 characters are cut to the
											// first 255 to match MaxLength on the field; null,
											// empty and whitespace values are stored as given.
											TheName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
									}
			}
		}

		/// <summary>
		/// Серверное имя колонки TheFile
		/// </summary>
		public const string F_N_TheFile = "TheFile";



		/// <summary>
		/// Поле TheFile (определён в STDMail_Attach_Constants)
		/// </summary>
		public FieldFile FIELD_TheFile
		{
			get
			{
				return TheFile_;
			}				
		}
					/// <summary>
			/// Представление колонки TheFile_
			/// </summary>
			public string TheFile_Summary
			{
				get
				{
					return TheFile_.ViewValue == null ? String.Empty : TheFile_.ViewValue.ToString();
				}
			}
		/// <summary>
		/// Файл (определён в STDMail_Attach_Constants)
		/// </summary>
		public byte[] TheFile 
		{ 
			get 
			{
				// The cast throws if the field holds a value that is not a byte array; a null
				// value passes through as null.
				return (byte[])TheFile_.Value;
			}
			set
			{
				TheFile_.Value = value;
			}
		}
	


		private FieldString TheName_ = null;

		private FieldFile TheFile_ = null;

		

		#region Конструкторы и инициализация

		/// <summary>
		///  Конструктор строки объекта с новым клиентским IDENTITY
		/// </summary>	
		public STDMail_Attach(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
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
		public STDMail_Attach(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);			
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с родительской TreeRow
		/// </summary>		
		public STDMail_Attach(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_Attach(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_Attach(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

        /// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_Attach(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
			base.documentTypeName_ = "STDMail";


			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки объекта с возможностью создания шаблонной строки
		/// </summary>		
		public STDMail_Attach(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			base.typeName_ = "STDMail_Attach";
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
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQu9C+0LbQtdC90LjRjw==");

			//Если не строка-шаблон - Получить шаблон
			if (document_ != null && !isTemplate_)  rowtemplate = base.Document.GetRowTemplate(STDMail_Attach_Constants.STDMail_Attach_TypeName);


			//Убираем из стутуса поле ссылки на родителя
			base.fieldRemove("ParentRowID");


			//Это нужно для отсечения лишних "грязных" дейстий

			base.onload = true;

			//Создание шаблона строки

			summary_template_ = "";				


			// TheName

			TheName_ = new FieldString(F_N_TheName, string.Empty);
			// Kept equal to the 255-character cut in the TheName setter; change both together.
			TheName_.MaxLength = 255;
			TheName_.CodeName = "String";
			TheName_.AllowDBNull = true;
			TheName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");

			TheName_.ParentRow = this;
			base.fieldAdd(F_N_TheName, TheName_);

						// TheFile

						TheFile_ = new FieldFile(F_N_TheFile,
																((IRow)this).TypeName, string.Empty, string.Empty, this
																															);
						TheFile_.CodeName = "File";
			// TheName may be null in the database but TheFile may not, so an attachment row is
			// expected to carry a file.
			TheFile_.AllowDBNull = false;
			TheFile_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Ls=");

			TheFile_.ParentRow = this;
			base.fieldAdd(F_N_TheFile, TheFile_);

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
												// Only TheName feeds the summary; an empty name
												// leaves a blank result and falls through to the
												// fallbacks below.
												Result = String.Empty 						
							+ ((FIELD_TheName.IsEmpty) ? string.Empty : TheName_Summary + " ")
							+ string.Empty;						
						if (String.IsNullOrWhiteSpace(Result))
						{
							if (FieldKeys.Count > 0)
							{								
								// The fallback looks for a field named "Name"; this row defines
								// only TheName and TheFile, so the lookup depends on fields added
								// by the base class.
								IField column = (IField)base.FieldByName("Name");
								if (column != null && column.FieldValue != null)
								{
									Result = column.FieldValue.ToString();
								}
								else
								{
																		// The summary is capped at 511 characters: a
																		// 600-character name yields its first 511
																		// characters.
																		if (TheName_Summary != null) if (TheName_Summary.Length < 512) Result = TheName_Summary; else Result = TheName_Summary.Substring(0, 511);
									
								}
							}
						}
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
			Row row = new STDMail_Attach(manager_, document_, parent_, ParentRow, ParentTreeRow, false, base.TypeName);
			((STDMail_Attach)row).isCopy_ = true;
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
			TheName_ = (FieldString)fieldcollection[F_N_TheName];
			// Field references are re-read from the field collection after a load, since the
			// collection may hold different field objects than those created in initRow.
			TheFile_ = (FieldFile)fieldcollection[F_N_TheFile];
		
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
