/*
 * Defines a document row with two string fields on top of the shared Row base: a required Name
 * capped at 512 characters and an optional localized ApplicationCaption. Every constructor passes
 * its arguments to the base, sets the type and document type names, then calls initRow, which
 * builds and registers both fields. The constructor taking a Guid also marks the row new and
 * writes that Guid into ID while onload is true. The typed properties read and write through the
 * field objects in Name_ and ApplicationCaption_, and loadFieldsBack re-binds those references.
 * For template rows, Save skips the base save and Summary returns the type name.
 */
#pragma warning disable 108
#pragma warning disable 114

using System;
using System.Collections.Generic;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Linq.Expressions;

using BELLERIA.Constants;
using Objects_Document = BELLERIA.BLL.Document;


namespace BELLERIA.BLL.Objects.FDApplication
{
    public class FDApplication : Objects_Document.Row, IRow, IRowEvents
    {    
		/// <summary>
		/// Keys under which the two fields are added to the field collection and later looked up
		/// again in loadFieldsBack and Summary.
		/// </summary>
		public const string F_N_Name = "Name";
		public const string F_N_ApplicationCaption = "ApplicationCaption";

		/// <summary>
		/// Exposes the field object itself, so callers can reach its ViewValue, Caption and other
		/// settings rather than only the stored string.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Name
		{
			get { return Name_; }
		}

		/// <summary>
		///  Для использования как значения в ячейке журнала
		/// </summary>
		public string Name_Summary
		{
			// Yields an empty string, not null, when the field has no view value.
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		
		public string Name
		{
		   get { return Name_.Value; }
		   set 
		   { 
			   // Null, empty and whitespace-only values are stored as given; only non-blank text
			   // is cut. For example, a 600-character name is stored as its first 512 characters,
			   // the same limit initRow sets as the field's MaxLength.
			   if (String.IsNullOrWhiteSpace(value))
			   {
				   Name_.Value = value; 
			   }
			   else
			   {
				   Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value; 
			   }
		   }
		}
		
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_ApplicationCaption
		{
			get { return ApplicationCaption_; }
		}

		/// <summary>
		///  Для использования как значения в ячейке журнала
		/// </summary>
		public string ApplicationCaption_Summary
		{
			// Same null-to-empty rule as Name_Summary, applied to the localized caption's view
			// value.
			get { return FIELD_ApplicationCaption.ViewValue == null ? string.Empty : FIELD_ApplicationCaption.ViewValue.ToString(); }
		}
		
		public string ApplicationCaption
		{
		   get { return ApplicationCaption_.Value; }
		   set 
		   { 
			   // Same rule as Name with a 250-character cap. For example, 300 characters become
			   // the first 250. The cap is applied in this setter, while initRow sets the field's
			   // MaxLength to 0.
			   if (String.IsNullOrWhiteSpace(value))
			   {
				   ApplicationCaption_.Value = value; 
			   }
			   else
			   {
				   ApplicationCaption_.Value = value.Length > 250 ? value.Substring(0, 250) : value; 
			   }
		   }
		}
		
		/// <summary>
		/// Backing field objects: null until initRow creates them, and re-read from fieldcollection
		/// by loadFieldsBack.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		private BELLERIA.BLL.Fields.FieldStringLocalized ApplicationCaption_ = null;
			     
		/// <summary>
		/// Set by initRow to the document's registered template for this type, only when a document
		/// exists and this row is not itself a template.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

        /// <summary>
        /// New-row constructor: after initRow has built the fields, the given Guid is written into
        /// ID with onload set to true around the write, then reset to false.
        /// </summary>
        public FDApplication(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
          : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
            isNew = true;

            initRow(parent, parentRow);

			onload = true;

			FieldByName("ID").FieldValue = IDnew;
			
			onload = false;
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The remaining constructors differ only in the base overload they call; none of them sets
		/// isNew or assigns an ID.
		/// </summary>
		public FDApplication(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
		
		public FDApplication(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

		public FDApplication(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public FDApplication(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Copy uses this overload. The typeName argument reaches the base, but typeName_ is
        /// overwritten with this class's name right after.
        /// </summary>
        public FDApplication(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
        public FDApplication(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplication";
            documentTypeName_ = "FDApplication";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Called from every constructor after the type names are set. ParentRowID is removed and
		/// both fields are added before ParentTreeRowID is filled and the row subscribes to its
		/// document.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
            // The caption text is decoded from a Base64 literal.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");

            
            
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDApplication");


			// Removes ParentRowID from this row's field collection before the row's own fields are
			// added.
			fieldRemove("ParentRowID");


            onload = true;
			this.isdefault_objectname = true;
			// With an empty summary template, Summary skips CalculatedSummary and builds its text
			// from Name.
			this.summary_template_ = "";
			// поля

			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, string.Empty);
			Name_.MaxLength =  512;
			Name_.CodeName = "String";
			// Name is required, with no database null allowed, and is limited to 512 characters,
			// the same cap the Name setter applies.
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			
			ApplicationCaption_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_ApplicationCaption, string.Empty);
			ApplicationCaption_.MaxLength =  0;
			ApplicationCaption_.CodeName = "MultiLanguageString";
			ApplicationCaption_.AllowDBNull = true;
			ApplicationCaption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			ApplicationCaption_.ParentRow = this;
			fieldAdd(F_N_ApplicationCaption, ApplicationCaption_);
			
            // Filled only if the base created a ParentTreeRowID field: it takes the parent tree
            // row's ID, or Guid.Empty when there is no parent tree row.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // The row subscribes itself only when the owning document implements
            // IObjectSubscriber.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
		}

		
		/// <summary>
		/// Template rows are never saved through the base and report true, but the before and after
		/// hooks run in every case.
		/// </summary>
		public override bool Save(bool recursive)
        {
			bool rowResult = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				rowResult = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return rowResult; 
		}

		/// <summary>
		/// Same flow as Save(bool); the after hook is told the save was not recursive.
		/// </summary>
		public override bool Save()
        {
			bool rowResult = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				rowResult = base.Save();
			}
			AfterSave_ManualCode(false);
			return rowResult; 
		}
				
		/// <summary>
		/// This row type has no child collections, so every key, blank or not, yields null.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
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
        ///  для отображения строки в иерархии 
        ///  !! requery при работе по ссылке и при работе только со след.уровнем в кэше
        /// </summary>
        public override string Summary
        {
            // Sources are tried in order: the type name for templates, then non-blank calculated
            // template text, then Name's view value plus a space, then the raw Name value. The
            // result then passes through GetSummary_ManualCode. For example, Name "Sales" gives
            // "Sales " with the trailing space.
            get
            {
                if (isTemplate_)
                    return this.TypeName;

                
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
                {
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
                    {
						return result;
					}
                } 
				
                // AKA default
				result = string.Empty + 
					((Name_.IsEmpty) ? string.Empty : Name_Summary + " ") +
					string.Empty;
				
                if (string.IsNullOrWhiteSpace(result)) // все пусто
                {
                    // Reached only when Name's view value is blank. It falls back to the stored
                    // value, or else to Name_Summary, which is cut to 511 characters when it is
                    // 512 or longer.
                    if (FieldKeys.Count > 0)
                    {

                        IField fv = FieldByName(F_N_Name);
                        if (fv != null && fv.FieldValue != null)
                        {
                            result = fv.FieldValue.ToString();
                        }
                        else
						{
							
							if (Name_Summary != null)
                                if (Name_Summary.Length < 512)
                                    result = Name_Summary;
                                else
                                    result = Name_Summary.Substring(0, 511);
							
                        }
                    }
                }
				
				result = GetSummary_ManualCode(result);
				
				return result;
			}
        }
		
		/// <summary>
		/// Builds a non-template instance with the same manager, document and parents and flags it
		/// as a copy; CopyTo then fills in the values.
		/// </summary>
		public override IRow Copy()
        {
			// создаем
			IRow copy = new BELLERIA.BLL.Objects.FDApplication.FDApplication(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((BELLERIA.BLL.Objects.FDApplication.FDApplication)copy).isCopy_ = true;
            // пробегаем по полям
            // копируем

            ((IRow)this).CopyTo(copy);

			return copy;
		}
		
        
        /// <summary>
        ///  копируем значения, для рекурсивного вызова создание непосредственно в конечных классах,
        ///  для правильного скопа дочерних табличек и полей
        /// </summary>
        /// <param name="row"></param>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
		
		
		protected override void loadFieldsBack()
        {
			// Refreshes the backing references from fieldcollection before the base runs. The
			// casts throw if a field of another class is stored under these keys.
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			ApplicationCaption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_ApplicationCaption];
			base.loadFieldsBack();
        }

       protected override void loadCollectionBack()
        {
			
			base.loadCollectionBack();
		}

        /// <summary>
        /// Записи журнала наследуемые от этого класса будут уметь грузиться из документа
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            // Reports multilanguage data for this type, unlike FDApplicationObjectTypes.
            get { return true; }
        }

        /// <summary>
        /// Показывает, сможем ли мы включить логирование на этом классе
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
		
		 /// <summary>
		 /// Empty hooks around construction, summary and save; GetSummary_ManualCode returns its
		 /// input unchanged.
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

        protected void AfterSave_ManualCode(bool result)
        {
         }
		
    }
}
