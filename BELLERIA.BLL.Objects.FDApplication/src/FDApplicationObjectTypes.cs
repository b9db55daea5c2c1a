/*
 * Defines a second row type, FDApplicationObjectTypes, that belongs to the FDApplication document
 * type but adds no fields beyond those the Row base supplies. Its constructors mirror
 * FDApplication's: each passes arguments to the base, sets typeName_ to its own name and
 * documentTypeName_ to FDApplication, then calls initRow. initRow sets the caption, removes
 * ParentRowID, fills ParentTreeRowID and subscribes the row to its document. Save skips the base
 * save for templates, Summary falls back to any field named Name, and Copy builds a new instance
 * and lets the base copy values.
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
    public class FDApplicationObjectTypes : Objects_Document.Row, IRow, IRowEvents
    {    
		/// <summary>
		/// Template row for this type, looked up only when a document exists and this row is not a
		/// template.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

        /// <summary>
        /// New-row constructor: after initRow, it writes the given Guid into ID with onload held
        /// true.
        /// </summary>
        public FDApplicationObjectTypes(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
          : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            // The document type is FDApplication, not this class's own name, so these rows belong
            // to the FDApplication document.
            documentTypeName_ = "FDApplication";
            isNew = true;

            initRow(parent, parentRow);

			onload = true;

			FieldByName("ID").FieldValue = IDnew;
			
			onload = false;
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The other constructors only choose a base overload; none of them marks the row new or
		/// sets an ID.
		/// </summary>
		public FDApplicationObjectTypes(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
		
		public FDApplicationObjectTypes(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

		public FDApplicationObjectTypes(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public FDApplicationObjectTypes(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Copy uses this overload. The passed typeName reaches the base, but typeName_ is
        /// overwritten right after.
        /// </summary>
        public FDApplicationObjectTypes(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
        public FDApplicationObjectTypes(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationObjectTypes";
            documentTypeName_ = "FDApplication";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Runs from every constructor. Unlike FDApplication's version, it adds no fields and
		/// leaves isdefault_objectname untouched.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
            // The caption text is decoded from a Base64 literal.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INGC0LjQv9C+0LIg0L7QsdGK0LXQutGC0L7Qsg==");

            
            
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDApplicationObjectTypes");


			// Removes ParentRowID from the fields this row keeps.
			fieldRemove("ParentRowID");


            onload = true;
			// With an empty template, Summary goes straight to the Name fallback.
			this.summary_template_ = "";
			
            // Filled only when the base created a ParentTreeRowID field: it takes the parent tree
            // row's ID, or Guid.Empty when there is no parent tree row.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens only for documents that implement IObjectSubscriber.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
		}

		
		/// <summary>
		/// Template rows skip base.Save and report true; the hooks run in every case.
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
		/// Non-recursive variant; the after hook receives false.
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
		/// No child collections exist here, so every key yields null.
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
            // template text, then the value of a field named Name when the row has fields and one
            // exists. Failing all of these, the empty string goes through GetSummary_ManualCode.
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
				
				// This type defines no summary fields, so this part is always empty and the
				// fallback below always runs.
				result = string.Empty + string.Empty;
				
                if (string.IsNullOrWhiteSpace(result)) // все пусто
                {
                    if (FieldKeys.Count > 0)
                    {
                        // Looked up by name because this class keeps no Name field of its own; the
                        // result is null-checked before use.
                        IField fv = FieldByName("Name");
                        if (fv != null && fv.FieldValue != null)
                        {
                            result = fv.FieldValue.ToString();
                        }
                    }
                }
				
				result = GetSummary_ManualCode(result);
				
				return result;
			}
        }
		
		/// <summary>
		/// The copy is a non-template row with the same manager, document, parents and type name,
		/// flagged isCopy_ and then filled by CopyTo.
		/// </summary>
		public override IRow Copy()
        {
			// создаем
			IRow copy = new BELLERIA.BLL.Objects.FDApplication.FDApplicationObjectTypes(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((BELLERIA.BLL.Objects.FDApplication.FDApplicationObjectTypes)copy).isCopy_ = true;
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
		
		
		/// <summary>
		/// There are no typed field references to restore, so only the base runs.
		/// </summary>
		protected override void loadFieldsBack()
        {
			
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
            // Unlike FDApplication, this type reports no multilanguage data.
            get { return false; }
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
		 /// Empty hooks; GetSummary_ManualCode passes the summary through unchanged.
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
