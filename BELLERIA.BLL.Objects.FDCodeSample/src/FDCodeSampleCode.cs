/*
 * Implements the code row: an integer sequence, a localized name limited to 128 characters, a
 * localized memo holding the code, and a child collection of code comments. Every constructor sets
 * the type names and then calls initRow. initRow builds the three fields, creates the comment
 * collection only for non-template rows that have a parent collection, and subscribes the row to
 * its document's events. loadFieldsBack and loadCollectionBack rebind the typed references from
 * the base dictionaries, using the keys used at construction. Save skips persistence for template
 * rows, Summary composes display text from sequence and name, and the manual-code hooks are empty
 * pass-throughs.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDCodeSample
{
	/// <summary>
	/// Код
	/// </summary>
	public class FDCodeSampleCode : Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Set in initRow only for non-template rows that have a document.
		/// </summary>
		protected IRow rowtemplate;

		#region FIELDs
		#region Sequence
		//Имя поля в структуре документа (может отличаться от имени поля в таблице)
		public const string F_N_Sequence = "Sequence";
		
		/// <summary>
		/// Assigned in initRow and again in loadFieldsBack; typed accessors depend on one of them
		/// having run.
		/// </summary>
		private FieldInt Sequence_ = null;
		
		public FieldInt FIELD_Sequence 
		{
			get 
			{ 
				return Sequence_; 
			} 
		}
		
		/// <summary>
		/// An empty string when the field's ViewValue is null, otherwise its string form.
		/// </summary>
		public string Sequence_Summary 
		{
			get
			{ 
			   return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
			}
		}
		public int Sequence 
		{
			get 
			{ 
				return Sequence_.Value; 
			} 
			set 
			{ 
				Sequence_.Value = value; 
			}
		}
		
		#endregion
		#region Name
		//Имя поля в структуре документа (может отличаться от имени поля в таблице)
		public const string F_N_Name = "Name";
		
		private FieldStringLocalized Name_ = null;
		
		public FieldStringLocalized FIELD_Name 
		{
			get 
			{ 
				return Name_; 
			} 
		}
		
		public string Name_Summary 
		{
			get
			{ 
			   return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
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
			   // Null, empty and whitespace values are stored as given, without truncation.
			   if (String.IsNullOrWhiteSpace(value)) {
			       Name_.Value = value;
			   } else {
				   // Longer input is cut to match MaxLength 128; a 200-character name keeps its
				   // first 128 characters.
				   Name_.Value = value.Length > 128 ? value.Substring(0, 128) : value; 
			   }
			}
		}
		
		#endregion
		#region TheCode
		//Имя поля в структуре документа (может отличаться от имени поля в таблице)
		public const string F_N_TheCode = "TheCode";
		
		private FieldMemoLocalized TheCode_ = null;
		
		public FieldMemoLocalized FIELD_TheCode 
		{
			get 
			{ 
				return TheCode_; 
			} 
		}
		
		public string TheCode_Summary 
		{
			get
			{ 
			   return FIELD_TheCode.ViewValue == null ? string.Empty : FIELD_TheCode.ViewValue.ToString();
			}
		}
		public string TheCode 
		{
			get 
			{ 
				return TheCode_.Value; 
			} 
			set 
			{ 
				TheCode_.Value = value; 
			}
		}
		
		#endregion
		#endregion FIELDs

		#region PARTs
		
		/// <summary>
		/// The Base64 literal is decoded once, when the row object is initialised.
		/// </summary>
		public string FDCodeSampleCodeCommentCaption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
		
		/// <summary>
		/// The key must match the one used with PieceCollectionAdd, PieceByKey and
		/// loadCollectionBack.
		/// </summary>
		public const string FDCodeSampleCodeCommentKey = "FDCodeSampleCodeComment";
		private FDCodeSampleCodeCommentCollection FDCodeSampleCodeCommentCollection_ = null;
		public FDCodeSampleCodeCommentCollection FDCodeSampleCodeCommentCollection 
		{ 
		     get 
		     { 
		          return FDCodeSampleCodeCommentCollection_; 
		     } 
		}

		#endregion PARTs

		#region CONSTRUCTORs
		
		//Конструктор для создания из коллекции с генерированием нового идентификатора для строки
		public FDCodeSampleCode(IRowCollection parent, IRow parentRow, Guid IDnew)
			: 
				base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			// isNew is set before initRow so field setup sees the row as new.
			isNew = true;
			initRow(parent, parentRow);
			// The supplied ID is written with onload raised, as during field setup in initRow.
			onload = true;
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		
		//Конструктор для создания из коллекции с генерированием нового идентификатора для строки
		public FDCodeSampleCode(IRowCollection parent, IRow parentRow)
			: 
				base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		//Конструктор для создания из коллекции с генерированием нового идентификатора для строки с учетом дерева
		public FDCodeSampleCode(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: 
				base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		// Конструктор для создания строки, и включением или не включением в коллекцию документа 
		public FDCodeSampleCode(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: 
				base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";


			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		// Конструктор для создания строки, и включением или не включением в коллекцию документа 
		public FDCodeSampleCode(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: 
				base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		// Конструктор для cоздания строки дерева
		public FDCodeSampleCode(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: 
				base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		// Конструктор для cоздания строки дерева
		public FDCodeSampleCode(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: 
				base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDCodeSampleCode";
			documentTypeName_ = "FDCodeSample";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		
		//Задание значений по умолчанию и подготовка таблицы полей строки
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGA0Ysg0LrQvtC00LA=");
			// Only non-template rows attached to a document fetch the registered row template.
			if (document_ != null && ! isTemplate_) rowtemplate = Document.GetRowTemplate("FDCodeSampleCode");
			
			// onload stays raised for all field construction and is lowered at the end of initRow.
			onload = true;
			
			// An empty template makes Summary skip CalculatedSummary and build text from the
			// fields.
			summary_template_ = "";
			

			
			//Sequence
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			
			Sequence_.CodeName = "Int";
			
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			
			//Name
			Name_ = new FieldStringLocalized(F_N_Name, string.Empty);
			
			Name_.MaxLength = 128;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			
			//TheCode
			TheCode_ = new FieldMemoLocalized(F_N_TheCode, string.Empty);
			
			TheCode_.CodeName = "MultiLanguageMemo";
			TheCode_.AllowDBNull = false;
			TheCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			TheCode_.ParentRow = this;
			fieldAdd(F_N_TheCode, TheCode_);
			
	

			//collections
			if (parent != null && ! isTemplate_) 
			{
				// Template rows and rows without a parent collection get no comment collection, so
				// their accessor returns null; the cast throws if the parent's document is another
				// type.
				FDCodeSampleCodeCommentCollection_ = new FDCodeSampleCodeCommentCollection(FDCodeSampleCodeCommentKey, (Document)parent.Document, this);
				PieceCollectionAdd(FDCodeSampleCodeCommentKey, FDCodeSampleCodeCommentCollection_);
			}
			 
			//additional
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			}
			
			// This runs after every fieldAdd call, so the field loop in Document.SubScribe_Row
			// sees all three fields.
			if(Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			onload = false;
		}
		#endregion CONSTRUCTORs

		#region CRUD
		/// <summary>
		/// Перезапись данных в бинарном виде в БД
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool ret = true;
			BeforeSave_ManualCode();
			// Template rows skip the base save and report true; the hooks still run.
			if (! isTemplate_)
			{
				ret = base.Save(recursive);
			}
			// The hook receives the recursive flag, not ret.
			AfterSave_ManualCode(recursive);
			return ret;
		}
		
		/// <summary>
		/// Перезапись данных в бинарном виде в БД без рекурсии
		/// </summary>
		public override bool Save()
		{
			bool ret = true;
			BeforeSave_ManualCode();
			if (! isTemplate_)
			{
				ret = base.Save();
			}
			// The non-recursive overload passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return ret;
		}
		#endregion CRUD

		#region IMPLEMENTATION of IData

		public override IRowCollection PieceByKey(string Key)
		{
			// Templates expose no parts; the key match below is case-sensitive, unlike
			// Document.PieceByKey.
			if (isTemplate_) return null;

			if (String.IsNullOrWhiteSpace(Key)) return null;

			switch (Key)
			{
				case FDCodeSampleCodeCommentKey: //key Комментарий (таблица) 
					return FDCodeSampleCodeCommentCollection_;
				

			}
			return null;
		}
		
		/// <summary>
		/// Explicit interface member returning the same text as the public Summary.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get	{	return Summary;	}
		}

		public override string Summary
		{
			get
			{
				// Template rows show their type name instead of field values.
				if (isTemplate_) return TypeName;

				// template
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))

				{
					result = CalculatedSummary(summary_template_);
					if (!System.String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				// Non-empty parts are joined with trailing spaces; sequence 3 and name "Intro"
				// give "3 Intro ".
				result = string.Empty 
					+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
					+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
					+ (string.Empty);
				
				// Fallback used only when both parts were empty: the raw name value if present,
				// else the sequence text.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField name_field = FieldByName(F_N_Name);
						if (name_field != null && name_field.FieldValue != null)
						{
							result = name_field.FieldValue.ToString();
						}
						else
						{
							// Sequence text of 512 characters or more is cut to its first 511
							// characters.
							if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
						}
					}
				}

				// The hook currently returns its input, so result passes through unchanged.
				result = GetSummary_ManualCode(result);
					return result;
			}
		}
		
		/// <summary>
        /// Копирование строки
        /// </summary>
        public override IRow Copy()
        {
            // The copy shares manager, document, parent and parent rows but is never a template.
            IRow row = new FDCodeSampleCode(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDCodeSampleCode)row).isCopy_ = true;
            ((IRow)this).CopyTo(row);
            return row;
        }

        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }
		/// <summary>
		/// Rebinds the typed field references from the keys used in initRow; each cast throws if
		/// the stored field has another type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence]; 
			
			Name_ = (FieldStringLocalized)fieldcollection[F_N_Name]; 
			
			TheCode_ = (FieldMemoLocalized)fieldcollection[F_N_TheCode]; 
			
            base.loadFieldsBack();
		}
		
			
		protected override void loadCollectionBack()
		{
			// Rebinds the comment collection from the key used with PieceCollectionAdd.
			FDCodeSampleCodeCommentCollection_ = (FDCodeSampleCodeCommentCollection)PieceCollection_[FDCodeSampleCodeCommentKey];
			 
		    base.loadCollectionBack();
		}
		
		
		/// <summary>
		/// True because both Name and TheCode are localized fields.
		/// </summary>
		public override bool IsHaveMultilanguageData {get { return true; } }

		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// The copy receives the same comment collection object, not a new one; the as-cast yields
		/// null and the assignment throws if row_in is not an FDCodeSampleCode.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{

			(row_in as FDCodeSampleCode).FDCodeSampleCodeCommentCollection_ = FDCodeSampleCodeCommentCollection_;
			 
			base.setCollectionInCopy(row_in);
		}
		
		#endregion IMPLEMENTATION of IData

		#region MANUAL METHODs
		
	    /// <summary>
	    /// The hooks below are empty: constructors and Save call them with no effect, and
	    /// GetSummary_ManualCode returns its argument.
	    /// </summary>
	    protected void BeforeConstructor_ManualCode()
        {
        }
        
	    protected void AfterConstructor_ManualCode()
        {
        }
        

		protected string GetSummary_ManualCode(string result) { return result; }
		protected void BeforeSave_ManualCode() {}
		protected void AfterSave_ManualCode(bool result) {}
		#endregion MANUAL METHODs
	}
}
