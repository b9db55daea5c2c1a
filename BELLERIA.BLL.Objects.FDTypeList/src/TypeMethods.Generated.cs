using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Resources;
using System.Linq.Expressions;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Методы
	/// </summary>
	public class TypeMethods : Row, IRow, IRowEvents
	{
		#region Поля

		protected IRow rowtemplate;
		
		/// <summary>
		/// Название
		/// </summary>
		public const string F_N_Caption = "Caption"; 
		/// <summary>
		/// Поле "Название"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption
		{
			get { return Caption_; }
		}

		/// <summary>
		/// Название
		/// </summary>
		public string Caption_Summary
		{
			// Null ViewValue maps to an empty string, so callers such as Summary can concatenate
			// without null checks.
			get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); }
		}

		/// <summary>
		/// Название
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
		/// Код
		/// </summary>
		public const string F_N_Code = "Code"; 
		/// <summary>
		/// Поле "Код"
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Code
		{
			get { return Code_; }
		}

		/// <summary>
		/// Код
		/// </summary>
		public string Code_Summary
		{
			get { return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString(); }
		}

		/// <summary>
		/// Код
		/// </summary>
		public string Code
		{
			get { return Code_.Value; }
			set 
			{
				// Blank input passes through unchanged; longer text is truncated to 250
				// characters, which matches Code_.MaxLength.
				if (string.IsNullOrWhiteSpace(value)) { Code_.Value = value; } 
				else { Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value; }
			}
		}

		private BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
		private BELLERIA.BLL.Fields.FieldString Code_ = null;

		#endregion

		#region Конструкторы
		
		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		/// <param name="parent">Сollection содержащий строку "Методы"</param>
		/// <param name="parentRow">Родительская строка для "Методы"</param>
		/// <param name="IDnew">Идентификатор новой строки документа, если он не содержит значения, будет присвоен автоматически</param>
		public TypeMethods(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			// Hook runs before typeName_ and fields exist, so code placed there must not touch
			// Caption_ or Code_.
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			// Only this overload marks the row as new and assigns its ID; the other constructors
			// leave both to the loader or the base class.
			isNew = true;
			
			initRow(parent, parentRow);
			// The ID is written with onload set so the assignment is treated as loading rather
			// than as a user change.
			onload = true;
			// FieldByName("ID") must resolve after initRow; the ID field is not created in this
			// class, so it must exist once the base constructor and initRow have run.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		/// <param name="parent">Сollection содержащий строку "Методы"</param>
		/// <param name="parentRow">Родительская строка для "Методы"</param>
		public TypeMethods(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		/// <param name="parent">Сollection содержащий строку "Методы"</param>
		/// <param name="parentRow">Родительская строка для "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка в дереве документа для "Методы"</param>
		public TypeMethods(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий строку "Методы"</param>
		/// <param name="parent">Сollection содержащий строку "Методы"</param>
		/// <param name="parentRow">Родительская строка для "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка в дереве документа для "Методы"</param>
		/// <param name="template">Признак, является ли создаваемая строка "Методы" шаблонной</param>
		public TypeMethods(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий строку "Методы"</param>
		/// <param name="parent">Сollection содержащий строку "Методы"</param>
		/// <param name="parentRow">Родительская строка для "Методы"</param>
		/// <param name="template">Признак, является ли создаваемая строка "Методы" шаблонной</param>
		public TypeMethods(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		public TypeMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор строки документа "Методы"
		/// </summary>
		public TypeMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "TypeMethods";
			documentTypeName_ = "FDTypeList";
			
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;

			// Readable caption of the row type; the same encoded string is returned by
			// TypeMethodsCollection.getTypeNameCaption, so keep the two equal.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");

			// Template rows never look up a template, which avoids a template asking the document
			// for itself.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("TypeMethods");

			// Everything up to the matching reset is initialisation, so field setup and
			// subscription are kept out of change tracking.
			onload = true;

            #region Инициализация полей

			// An empty template makes Summary skip CalculatedSummary and build the text from the
			// caption.
			summary_template_ = "";

			Caption_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Caption, string.Empty);
			// MaxLength 0 leaves the localized caption without a field-level limit.
			Caption_.MaxLength = 0;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = true;
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            Caption_.ParentRow = this;
			
			fieldAdd(F_N_Caption, Caption_);
			Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code, string.Empty);
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			// Code is required at the field level while Caption accepts DB null.
			Code_.AllowDBNull = false;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC00LU=");
            Code_.ParentRow = this;
			
			fieldAdd(F_N_Code, Code_);

            #endregion
            #region Инициализация других ссылок

			// The ParentTreeRowID field is optional; rows without a tree parent get Guid.Empty
			// rather than null.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscription happens last so the document sees a row with all fields registered.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
            #endregion

			onload = false;
		}

		#endregion

		#region Методы

        /// <summary>
        /// Сохранение строки документа "Методы"
        /// </summary>
		/// <param name="recursive">Признак, указывающий что строка document будет записана, если она изменена или нет.</param>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows are never persisted but still run both save hooks and report success.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

        /// <summary>
        /// Сохранение строки документа "Методы"
        /// </summary>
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

		public override IRowCollection PieceByKey(string Key)
		{
			// No string keys are defined for this row type, so every path returns null and
			// this[string] on the collection yields no piece.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}

		string IRow.Summary { get { return Summary; }}
		/// <summary>
		/// Формирование представления строк в журнале документов
		/// </summary>
		public override string Summary
		{
			get
			{
                // Template rows show the type name instead of field data.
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
				
				// Trailing space is kept when a caption exists, e.g. caption "Run" gives "Run ".
				result = string.Empty
                     			+ (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ")
                     			+ string.Empty;
                         
				if (string.IsNullOrWhiteSpace(result))
				{
					// Fallback order: a "Name" field if present, otherwise the caption cut to 511
					// characters when it is 512 or longer.
					if (FieldKeys.Count > 0)
					{
						IField ifield = FieldByName("Name");
						if (ifield != null && ifield.FieldValue != null)
						{
							result = ifield.FieldValue.ToString();
						}
						else
						{
							if (Caption_Summary != null) if (Caption_Summary.Length < 512) result = Caption_Summary; else result = Caption_Summary.Substring(0,511);
						}
					}
				}
				
				// The manual hook sees and may replace the final text, including an empty result.
				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}

		/// <summary>
		/// Создает копию строки
		/// </summary>
		/// <returns>Возвращает копию строки</returns>
		public override IRow Copy()
		{
			// The copy is built with template false even when the source is a template, and is
			// flagged isCopy_ before field values are copied in.
			IRow result = new TypeMethods(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((TypeMethods)result).isCopy_ = true;
			this.CopyTo(result);
			
            return result;
		}

		/// <summary>
		/// Перемещает данные данной строки документа "Методы" в заданную строку "Методы"
		/// </summary>
		/// <param name="row">Строка в которую необходимо переместить данные</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds the typed field references after the field collection is replaced, so Caption_
		/// and Code_ point at the live field objects; keep in step with fieldAdd in initRow.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Caption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Caption];
			Code_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];
			
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		
		
		#endregion

		#region Свойства

		/// <summary>
		/// Возвращает признак, имеет ли строка мультиязычные поля
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			// True because Caption is a FieldStringLocalized.
			get { return true; }
		}
		
		/// <summary>
		/// Loggable.
		/// </summary>
		public override bool IsLoggable
		{
			// Rows of this type are excluded from logging.
			get { return false; }
		}

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

		#endregion

        #region BeforeConstructor_ManualCode; AfterConstructor_ManualCode; GetSummary_ManualCode; BeforeSave_ManualCode; AfterSave_ManualCode;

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

        #endregion
    }
}
