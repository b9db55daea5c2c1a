using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    		///<summary>
		/// Объект для работы со строками справочника Коды показателей в цвете (RALDEVIK_COLORS)
		///</summary>
    	public class RALDEVIK_COLORS: Row, IRow, IRowEvents
	{

		/// <summary>
		/// Document template for this row type; it stays null for template rows and for rows
		/// without a document.
		/// </summary>
		protected IRow rowtemplate;

		#region Объявление констант для полей
		
		/// <summary>
		/// Код раздела
		/// </summary>
		public const string F_N_PieceCode = "PieceCode";
		/// <summary>
		/// Код таблицы
		/// </summary>
		public const string F_N_TableCode = "TableCode";
		/// <summary>
		/// Код заголовка строки или колонки
		/// </summary>
		public const string F_N_HeaderCode = "HeaderCode";
		/// <summary>
		/// Код строки
		/// </summary>
		public const string F_N_RowCode = "RowCode";
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр)
		/// </summary>
		public const string F_N_ColorCode = "ColorCode";
		#endregion

		#region Fields

		/// <summary>
		/// Код раздела
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_PieceCode
		{
			get
			{ 
				return this.PieceCode_; 
			} 
		}
		/// <summary>
		/// Код раздела (Сводный текст)
		/// </summary>
		public string PieceCode_Summary
		{
			get
			{ 
				return FIELD_PieceCode.ViewValue == null ? String.Empty : FIELD_PieceCode.ViewValue.ToString(); 
			} 
		}
		/// <summary>
		/// Код раздела (Значение)
		/// </summary>
		public string PieceCode
		{
			get 
			{ 
				return (this.PieceCode_.Value); 
			}
			set
			{
				// Null or whitespace values are stored unchanged; any other value is cut to 250
				// characters to match MaxLength. For example, a 300-character code keeps its first
				// 250 characters.
				if(System.String.IsNullOrWhiteSpace(value))
				{
					this.PieceCode_.Value = value;
				}
				else
				{
					this.PieceCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		
		/// <summary>
		/// Код таблицы
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_TableCode
		{
			get
			{ 
				return this.TableCode_; 
			} 
		}
		/// <summary>
		/// Код таблицы (Сводный текст)
		/// </summary>
		public string TableCode_Summary
		{
			get
			{ 
				return FIELD_TableCode.ViewValue == null ? String.Empty : FIELD_TableCode.ViewValue.ToString(); 
			} 
		}
		/// <summary>
		/// Код таблицы (Значение)
		/// </summary>
		public string TableCode
		{
			get 
			{ 
				return (this.TableCode_.Value); 
			}
			set
			{
				if(System.String.IsNullOrWhiteSpace(value))
				{
					this.TableCode_.Value = value;
				}
				else
				{
					this.TableCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		
		/// <summary>
		/// Код заголовка строки или колонки
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_HeaderCode
		{
			get
			{ 
				return this.HeaderCode_; 
			} 
		}
		/// <summary>
		/// Код заголовка строки или колонки (Сводный текст)
		/// </summary>
		public string HeaderCode_Summary
		{
			get
			{ 
				return FIELD_HeaderCode.ViewValue == null ? String.Empty : FIELD_HeaderCode.ViewValue.ToString(); 
			} 
		}
		/// <summary>
		/// Код заголовка строки или колонки (Значение)
		/// </summary>
		public string HeaderCode
		{
			get 
			{ 
				return (this.HeaderCode_.Value); 
			}
			set
			{
				if(System.String.IsNullOrWhiteSpace(value))
				{
					this.HeaderCode_.Value = value;
				}
				else
				{
					this.HeaderCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		
		/// <summary>
		/// Код строки
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_RowCode
		{
			get
			{ 
				return this.RowCode_; 
			} 
		}
		/// <summary>
		/// Код строки (Сводный текст)
		/// </summary>
		public string RowCode_Summary
		{
			get
			{ 
				return FIELD_RowCode.ViewValue == null ? String.Empty : FIELD_RowCode.ViewValue.ToString(); 
			} 
		}
		/// <summary>
		/// Код строки (Значение)
		/// </summary>
		public string RowCode
		{
			get 
			{ 
				return (this.RowCode_.Value); 
			}
			set
			{
				if(System.String.IsNullOrWhiteSpace(value))
				{
					this.RowCode_.Value = value;
				}
				else
				{
					this.RowCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр)
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_ColorCode
		{
			get
			{ 
				return this.ColorCode_; 
			} 
		}
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр) (Сводный текст)
		/// </summary>
		public string ColorCode_Summary
		{
			get
			{ 
				return FIELD_ColorCode.ViewValue == null ? String.Empty : FIELD_ColorCode.ViewValue.ToString(); 
			} 
		}
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр) (Значение)
		/// </summary>
		public string ColorCode
		{
			get 
			{ 
				return (this.ColorCode_.Value); 
			}
			set
			{
				if(System.String.IsNullOrWhiteSpace(value))
				{
					this.ColorCode_.Value = value;
				}
				else
				{
					// The 250-character limit applies to the colour code as well, although the
					// described format is only seven characters.
					this.ColorCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		
		#endregion

		#region Поля
		/// <summary>
		/// Код раздела
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString PieceCode_;
		/// <summary>
		/// Код таблицы
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString TableCode_;
		/// <summary>
		/// Код заголовка строки или колонки
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString HeaderCode_;
		/// <summary>
		/// Код строки
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString RowCode_;
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр)
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString ColorCode_;
		#endregion

		#region Constructors

		/// <summary>
		/// Конструктор для создания новой строки в коллекции.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор, который вызывается из коллекции через метод NewRow() или из созданной строки (copy)
		/// </summary>
		/// <remarks>
		/// Устанавливает признак IsNew в true
		/// </remarks>
		public RALDEVIK_COLORS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// Sets IsNew and then writes the given ID with onload raised, so that the assignment
			// is treated as loading and not as a user edit.
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";

			this.isNew = true;
            initRow(parent, parentRow);
            // The ID is written after initRow because the fields are created there.
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }


		/// <summary>
		/// Конструктор для зачитки строк из БД при первоначальной инициализации коллекций с помощью Manager.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор, который системно используется классом Manager при зачитке.
		/// </summary>
		public RALDEVIK_COLORS(IRowCollection parent, IRow parentRow) : base(parent,parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для зачитки строк из древовидной коллекции.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор, который вызывается при первоначальной инициализации
		/// древовидной коллекции через метод TreeAdd (напрямую или через загрузчик XML)
		/// </summary>
		public RALDEVIK_COLORS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent,parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для создания строк шаблона документа.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор только для DOCUMENT.TEMPLATE объекта документа.
		/// </summary>
		public RALDEVIK_COLORS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для создания строк шаблона документа.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор только для DOCUMENT.TEMPLATE объекта документа.
		/// </summary>
		public RALDEVIK_COLORS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для создания строк шаблона документа.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор только для DOCUMENT.TEMPLATE объекта документа.
		/// </summary>
		/// <remarks>
		/// Должен вызываться так RALDEVIK_COLORS row = new RALDEVIK_COLORS(Manager, Document, Parent, ParentRow, TreeParentRow, true, TypeName);
		/// с обязательным указанием типа строки как в параметре TypeName в Manager.GetRowTemplate(TypeName) определенном ЗНАЧЕНИИ в скобках.
		/// </remarks>
		public RALDEVIK_COLORS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для создания строк шаблона документа.
		/// ВСЕГДА ОБЯЗАТЕЛЬНЫЙ конструктор только для DOCUMENT.TEMPLATE объекта документа.
		/// </summary>
		/// <remarks>
		/// Должен вызываться так RALDEVIK_COLORS row = new RALDEVIK_COLORS(Manager, Document, Parent, ParentRow, TemplateValue, TypeName);
		/// с обязательным указанием типа строки как в параметре TypeName в Manager.GetRowTemplate(TypeName) определенном ЗНАЧЕНИИ в скобках.
		/// </remarks>
		public RALDEVIK_COLORS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent,parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_COLORS";
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Инициализация переменных для работы со строкой коллекции этого типа
		/// Вызывается из каждого конструктора строки RALDEVIK_COLORS
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Every constructor calls this once, before AfterConstructor_ManualCode, so that all
			// five fields exist before custom code runs.
			rowDataType_ = RowDataType.Collection;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQstC10YLQutCw");
            // Template rows and rows without a document never fetch the row template.
            if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("RALDEVIK_COLORS");

			// This row type has no ParentRowID field.
			fieldRemove("ParentRowID");

			// onload stays set while the fields are created and the tree parent is assigned, and
			// is cleared only at the end.
			onload = true;
            
				summary_template_ = "";
					PieceCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_PieceCode, new object[]{string.Empty});
					PieceCode_.MaxLength = 250; 
					PieceCode_.CodeName = ("String") as string;
					// Every code field starts as an empty string and rejects DB nulls.
					PieceCode_.AllowDBNull = false;
					PieceCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGA0LDQt9C00LXQu9Cw");
					PieceCode_.ParentRow = this;
					fieldAdd(F_N_PieceCode, PieceCode_);

				
					TableCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_TableCode, new object[]{string.Empty});
					TableCode_.MaxLength = 250; 
					TableCode_.CodeName = ("String") as string;
					TableCode_.AllowDBNull = false;
					TableCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGL");
					TableCode_.ParentRow = this;
					fieldAdd(F_N_TableCode, TableCode_);

				
					HeaderCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_HeaderCode, new object[]{string.Empty});
					HeaderCode_.MaxLength = 250; 
					HeaderCode_.CodeName = ("String") as string;
					HeaderCode_.AllowDBNull = false;
					HeaderCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC30LDQs9C+0LvQvtCy0LrQsA==");
					HeaderCode_.ParentRow = this;
					fieldAdd(F_N_HeaderCode, HeaderCode_);

				
					RowCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_RowCode, new object[]{string.Empty});
					RowCode_.MaxLength = 250; 
					RowCode_.CodeName = ("String") as string;
					RowCode_.AllowDBNull = false;
					RowCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuA==");
					RowCode_.ParentRow = this;
					fieldAdd(F_N_RowCode, RowCode_);

				
					ColorCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_ColorCode, new object[]{string.Empty});
					ColorCode_.MaxLength = 250; 
					ColorCode_.CodeName = ("String") as string;
					ColorCode_.AllowDBNull = false;
					ColorCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGG0LLQtdGC0LA=");
					ColorCode_.ParentRow = this;
					fieldAdd(F_N_ColorCode, ColorCode_);

			// The tree parent ID is written only when the base row defines that field; a missing
			// parent gives Guid.Empty.
			if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

            // The row subscribes to the document while onload is still set.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
		}


		#endregion

		#region Save

		/// <summary>
		/// Сохранить объект в БД 
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows never reach the base save, but both manual hooks still run and true is
			// returned.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Сохранить объект в БД 
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			// The parameterless save passes false to the after-save hook, the same as a
			// non-recursive save.
			AfterSave_ManualCode(false);
			return result;
		}

		#endregion	

		#region Code
		#region Строки

		/// <summary>
		/// Вернуть коллекцию строк по ключу
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)
                return null;
		
			if(String.IsNullOrWhiteSpace(Key))
				return null;
				
			// This row type owns no nested collections, so every key gives null.
			return null;
		}
		#endregion

		#region Summary
		/// <summary>
		/// Вернуть краткую строку для представления строки в кратком виде в коллекции, в публикациях и т.п.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return this.Summary;
			}
		}

		/// <summary>
		/// Вернуть краткую строку для представления строки в кратком виде в коллекции, в публикациях и т.п.
		/// </summary>
		public override string Summary
        {
			get
			{
				// A template row is summarised by its type name alone.
				if(isTemplate_)
                    return TypeName;

				string result = String.Empty;
				// A non-blank result from the summary template takes priority over the field
				// concatenation.
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Non-empty fields are joined in a fixed order, each followed by a space. For
				// example, PieceCode "A" and ColorCode "#FF0000" give "A #FF0000 ".
				result = String.Empty
					+ (FIELD_PieceCode.IsEmpty ? string.Empty : this.PieceCode_Summary + " ")
					+ (FIELD_TableCode.IsEmpty ? string.Empty : this.TableCode_Summary + " ")
					+ (FIELD_HeaderCode.IsEmpty ? string.Empty : this.HeaderCode_Summary + " ")
					+ (FIELD_RowCode.IsEmpty ? string.Empty : this.RowCode_Summary + " ")
					+ (FIELD_ColorCode.IsEmpty ? string.Empty : this.ColorCode_Summary + " ")
					+ String.Empty;

				// The fallback is used only when key fields exist; it prefers a "Name" field and
				// otherwise uses PieceCode_Summary cut to 511 characters.
				if (String.IsNullOrWhiteSpace(result))
				{
					if (this.FieldKeys.Count > 0)
					{
						IField keyField = FieldByName("Name");
						if (keyField != null && keyField.FieldValue != null)
						{
							result = keyField.FieldValue.ToString();
						}
						else
						{
							if (this.PieceCode_Summary != null) if (this.PieceCode_Summary.Length < 512) result = this.PieceCode_Summary; else result = this.PieceCode_Summary.Substring(0, 511);
						}
					}
				}

				// The manual hook always receives the result last, including an empty one.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		#endregion

		#region Copy

		/// <summary>
		/// Сделать копию строки
		/// </summary>
		public override IRow Copy()
		{
			// The copy goes through the manager constructor with template false, so the copy is
			// never a template, even when copied from one.
			IRow row_in = new RALDEVIK_COLORS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_COLORS)row_in).isCopy_ = true;
			this.CopyTo(row_in);


			return row_in;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		#endregion	

		#region Copy row data block fields and row data block rows

		/// <summary>
		/// Для зачитывания объекта по ссылкам
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Field references are re-bound from the field collection by name, so the typed
			// accessors point at the loaded field objects and not at the ones created in initRow.
			PieceCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PieceCode];
			TableCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_TableCode];
			HeaderCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_HeaderCode];
			RowCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_RowCode];
			ColorCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ColorCode];
			
			
			base.loadFieldsBack();
		}

		/// <summary>
		/// Для зачитывания объекта по ссылкам
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		#endregion

		#region Settings



		/// <summary>
		/// Определяет коллекция по умолчанию многоязычного представления строк справочника:
		///   true - на сервере (для многих программ редактирующих документ)
		///   false - в строке (для одной программы редактирующей свои строки справочника)
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get {
				// The multilingual representation is kept in the row, not on the server.
				return 
				
				false
				;}
		}

		/// <summary>
		/// Строки документа ведут журнал изменений: да(true)/нет(false)
		/// </summary>
		public override bool IsLoggable
		{
			get { return false; }
		}

		#endregion	

		#region Copy Collection

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#endregion	

		#region ManualCode

		protected void BeforeConstructor_ManualCode() 
		{
		}
		protected void AfterConstructor_ManualCode() 
		{ 
		}
		#region GetSummary
		protected string GetSummary_ManualCode(string result) 
		{ 
			return result; 
		}

		/// <summary>
		/// Перед Save объекта в БД 
		/// </summary>
		protected void BeforeSave_ManualCode() 
		{

		}
		/// <summary>
		/// После Save объекта в БД 
		/// </summary>
		protected void AfterSave_ManualCode(bool result) 
		{

		}
		#endregion
		#endregion

		#endregion
	}
}
