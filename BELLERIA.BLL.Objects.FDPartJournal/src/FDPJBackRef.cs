/*
 * Defines one journal row type holding two text fields, Part and Field, each capped at 250
 * characters, with the base Row handling storage, identity and events. Every constructor sets the
 * type and document names and then calls initRow, which builds the two FieldString objects,
 * registers them under the names in F_N_Part and F_N_Field, fills ParentTreeRowID and subscribes
 * the row to its document, all while onload is raised. Save skips the base save for template rows,
 * and Summary builds a display string from the two fields. loadFieldsBack rebinds the private
 * field references after a load so the typed properties read the loaded values. The ManualCode
 * hooks are called around construction, saving and summary building.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// класс строки журнала обратных ссылок системы
	/// спецификации вычисляемых выражений
	/// </summary>
	public class FDPJBackRef : Row, IRow, IRowEvents
	{
		
		#region Поля
		
		/// <summary>
		/// Set in initRow only when the row has a document and is not a template; otherwise it
		/// stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// These names are the keys used both by fieldAdd in initRow and by the fieldcollection
		/// lookups in loadFieldsBack, so the two must stay equal.
		/// </summary>
		public const string F_N_Part = "Part";
		public const string F_N_Field = "Field";
		#endregion /Поля

		#region Описание свойств в контейнере
		

		/// <summary>
		/// Свойство Part
		/// </summary>
		public FieldString FIELD_Part
		{ 
			get { return Part_; } 
		}

		/// <summary>
		/// Свойство Part
		/// </summary>
		public string Part_Summary
		{
			// Gives the field's ViewValue as text, or an empty string when ViewValue is null;
			// Summary uses it as a building block.
			get { return FIELD_Part.ViewValue == null ? string.Empty : FIELD_Part.ViewValue.ToString(); }
		}

		/// <summary>
		/// Свойство Part
		/// </summary>
		public string Part 
		{ 
			get
			{
				return Part_.Value;
			} 
			set
			{
                // Null or whitespace values are stored as given; any other value is cut to 250
                // characters to match Part_.MaxLength, so a 300-character string keeps only its
                // first 250.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Part_.Value = value;
                }
                else
                {
                    Part_.Value = (value.Length > 250 ? value.Substring(0, 250) : value);
                }
			}
		}

		/// <summary>
		/// Null until initRow runs, so Part and FIELD_Part read or write through null before then.
		/// </summary>
		private FieldString Part_ = null;
		/// <summary>
		/// Свойство Field
		/// </summary>
		public FieldString FIELD_Field
		{ 
			get { return Field_; } 
		}

		/// <summary>
		/// Свойство Field
		/// </summary>
		public string Field_Summary
		{
			get { return FIELD_Field.ViewValue == null ? string.Empty : FIELD_Field.ViewValue.ToString(); }
		}

		/// <summary>
		/// Свойство Field
		/// </summary>
		public string Field 
		{ 
			get
			{
				return Field_.Value;
			} 
			set
			{
                // Same rule as Part: blank values are stored unchanged, longer ones are cut to the
                // 250 set as Field_.MaxLength.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Field_.Value = value;
                }
                else
                {
                    Field_.Value = (value.Length > 250 ? value.Substring(0, 250) : value);
                }
			}
		}

		private FieldString Field_ = null;
		#endregion /Описание свойств в контейнере
		/// <summary>
		/// Конструктор для новой строки
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="IDnew">Присвоить новый идентификатор</param>
		public FDPJBackRef(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			// isNew is set before initRow, so the fields are built on a row already marked as new.
			isNew = true;
            initRow(parent, parentRow);
			// initRow clears onload on exit, so it is raised again here around the ID assignment
			// and cleared right after.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для существующей строки
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		public FDPJBackRef(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			// Unlike the new-row constructor, this one neither marks the row new nor assigns an
			// ID; those come from the base constructor or later loading.
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для существующей строки из XML
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка дерева</param>
		public FDPJBackRef(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для существующей строки из XML
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка дерева</param>
		public FDPJBackRef(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для существующей строки из XML
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		public FDPJBackRef(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для производных типов
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка дерева</param>
		public FDPJBackRef(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор для производных типов
		/// </summary>
		/// <param name="parent">коллекция</param>
		/// <param name="parentRow">Родительская строка</param>
		public FDPJBackRef(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJBackRef";
			documentTypeName_ = "FDPartJournal";
			
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			
			// Marks this row as a member of a collection and takes its caption from
			// SystemUtils.StringFromBase64String.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA=");
			// Template rows and rows without a document skip the template lookup.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FDPJBackRef");
			// The base ParentRowID field is removed, so FieldByName("ParentRowID") no longer finds
			// it on this row type.
			fieldRemove("ParentRowID");
			
			
			// onload stays raised while fields are created and filled, and is cleared at the end
			// of this method.
			onload = true;
			
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// fields.
			summary_template_ = "";
			
			Part_ = new FieldString(F_N_Part, string.Empty);
			
			// Fixed at 250, the same limit the Part setter enforces by truncation.
			Part_.MaxLength = 250;
			Part_.CodeName = "SystemCode";
			Part_.AllowDBNull = false;
			Part_.Caption = SystemUtils.StringFromBase64String("0KfQsNGB0YLRjCAo0YHRgtGA0L7QutCwKQ==");
			Part_.ParentRow = this;
			fieldAdd(F_N_Part, Part_);
			
			
			// Part and Field get the same validation pattern string.
			Part_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
			
			Field_ = new FieldString(F_N_Field, string.Empty);
			
			Field_.MaxLength = 250;
			Field_.CodeName = "SystemCode";
			Field_.AllowDBNull = false;
			Field_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			Field_.ParentRow = this;
			fieldAdd(F_N_Field, Field_);
			
			
			Field_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
			// ParentTreeRowID may not exist on the row, hence the null check; with no tree parent
			// it is set to Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			
			
			// The row is subscribed only when its document implements IObjectSubscriber; otherwise
			// no subscription is made.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			
			onload = false;
		}
		/// <summary>
		/// Сохранить
		/// </summary>
		public override bool Save(bool recursive)
		{
			// Starts as true, so a template row, which never reaches base.Save, still reports
			// success; both hooks run either way.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Сохранить
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			// The parameterless save passes false to AfterSave_ManualCode, as if saved
			// non-recursively.
			AfterSave_ManualCode(false);
			return result;
		}
		/// <summary>
		/// Получить коллекцию дочерних элементов
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			// Every path returns null: the switch holds only a default case, so this row has no
			// child collections to look up.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

			switch (Key)
			{
    			default:
    				return null;
			}
		}
		
		/// <summary>
		/// The explicit interface member forwards to the overriding Summary, so calls through IRow
		/// and through the class give the same text.
		/// </summary>
		string IRow.Summary
		{
			get 
			{ 
				return this.Summary; 
			}
			
		}
		
		/// <summary>
		/// Наименование строки для представления себя в интерфейсе
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row shows its base type name instead of field values.
				if (isTemplate_) return base.TypeName;
				// With the empty template set in initRow this branch is skipped; a non-empty
				// template is used only if CalculatedSummary returns non-blank text.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
				    string result = CalculatedSummary(summary_template_);
				    if (!string.IsNullOrWhiteSpace(result))
				    {
				        return result;
				    }
				}
				string summary = string.Empty;
					// Each non-empty field adds its text and a space, so Part "a" and Field "b"
					// give "a b " with a trailing space.
					summary += (FIELD_Part.IsEmpty ? string.Empty : Part_Summary + " ");
					summary += (FIELD_Field.IsEmpty ? string.Empty : Field_Summary + " ");
					summary += (string.Empty);
				// Fallback when both fields gave nothing: the Name field's value if that field
				// exists and is non-null, otherwise Part_Summary cut to 511 characters when it is
				// 512 or longer.
				if (string.IsNullOrWhiteSpace(summary))
				{
					if (FieldKeys.Count > 0)
					{
                        IField name_field = this.FieldByName("Name");
                        if (name_field != null && name_field.FieldValue != null)
                        {
                            summary = name_field.FieldValue.ToString();
                        }
                        else
                        {
							if (Part_Summary != null) if (Part_Summary.Length < 512) summary = Part_Summary; else summary = Part_Summary.Substring(0, 511);
						}
					}
				}
				// The hook receives the finished text and returns what Summary gives; at present
				// it returns its input unchanged.
				summary = GetSummary_ManualCode(summary);
				return summary;
			}
		}
		/// <summary>
		/// Копирует строку
		/// </summary>
		public override IRow Copy()
		{
			// The copy is built through the derived-type constructor with template set to false,
			// marked as a copy, and then filled by CopyTo.
			IRow result = new FDPJBackRef(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDPJBackRef)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		/// <summary>
		/// данные строки копируются во входящую
		/// </summary>
		public override void CopyTo(IRow row)
		{
			
			base.CopyTo(row);
			
			
		}
		/// <summary>
		/// грузит обратный массив ссылок строки из БД
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The casts rebind Part_ and Field_ to the field objects in fieldcollection before the
			// base load runs, so the typed properties read the loaded objects.
			Part_ = (FieldString)fieldcollection[F_N_Part];
			Field_ = (FieldString)fieldcollection[F_N_Field];
			
			base.loadFieldsBack();
		}

		/// <summary>
		/// грузит обратный массив всех дочерних строк из БД
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
			
		}
		
		/// <summary>
		/// HasMultilanguageData
		/// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
				
				// This row type reports no multilingual data.
				return false;
            }
        }
		/// <summary>
		/// HasLogger
		/// </summary>
        public override bool IsLoggable
        {
            get
            {
				
				// This row type reports itself as not loggable.
				return false;
            }
        }
		
		/// <summary>
		/// Копировать ссылка на колекцию в новой строке
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			
			base.setCollectionInCopy(row_in);
			
		}		
		
		#region ManualCode
		/// <summary>
		/// The hooks are empty; the constructors call BeforeConstructor first and AfterConstructor
		/// last, and Save calls BeforeSave and AfterSave around the base save.
		/// </summary>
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
		/// Despite its name, the parameter receives the recursive flag passed to Save, not the save
		/// result.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}

		#endregion /ManualCode

	}
}
