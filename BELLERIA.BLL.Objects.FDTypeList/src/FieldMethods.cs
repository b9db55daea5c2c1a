/*
 * Defines the FieldMethods row of the FDTypeList document, which carries a localized Caption and a
 * Code string limited to 250 characters. Every constructor sets the row and document type names
 * and then calls initRow. initRow builds and registers both fields with onload raised, then passes
 * the row to the document's SubScribe_Row when the document implements IObjectSubscriber. Save,
 * Summary and Copy wrap the base Row behaviour and skip persistence for template rows. The empty
 * *_ManualCode hooks mark fixed points around construction, saving and summary building.
 */
#pragma warning disable 1591

namespace  BELLERIA.BLL.Objects.FDTypeList
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Xml.Serialization;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Objects;
	using BELLERIA.BLL.Fields;
	

	public partial class FieldMethods : Row, IRow, IRowEvents
	{
		/// <summary>
		/// initRow fills this from the document's "FieldMethods" template, but only for a
		/// non-template row that has a document; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

        public FieldStringLocalized FIELD_Caption
        {
            get
            {
                return Caption_;
            }
        }

        /// <summary>
        /// Gives an empty string when the caption's ViewValue is null, so Summary can concatenate
        /// it without a null check.
        /// </summary>
        public string Caption_Summary
        {
            get
            {
                return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString();
            }
        }
		
        /// <summary>
        /// Stored whole, as given: the localized field has no length limit.
        /// </summary>
        public string Caption
        {
            get
            {
					return Caption_.Value;
            }
             set
            {
				Caption_.Value = value;
            }
        }
		
        public FieldString FIELD_Code
        {
            get
            {
                return Code_;
            }
        }

        /// <summary>
        /// Applies the same null-to-empty rule as Caption_Summary, for Code.
        /// </summary>
        public string Code_Summary
        {
            get
            {
                return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString();
            }
        }
		
        /// <summary>
        /// Text longer than 250 characters is cut to its first 250, which matches Code_.MaxLength.
        /// Blank input is stored as is, even though Code_ disallows DB null.
        /// </summary>
        public string Code
        {
            get
            {
					return Code_.Value;
            }
             set
            {
				if (string.IsNullOrWhiteSpace(value))
				{
					Code_.Value = value;
				}
				else
				{
					Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
            }
        }
		
		/// <summary>
		/// These names double as the keys in fieldcollection; initRow and loadFieldsBack both
		/// depend on them matching.
		/// </summary>
		public const string F_N_Caption = "Caption";
		private FieldStringLocalized Caption_ = null;
		public const string F_N_Code = "Code";
		private FieldString Code_ = null;


		/// <summary>
		/// Constructor for a brand-new row: isNew is set before initRow. The given ID is written
		/// through FieldByName("ID") with onload raised, because initRow adds only Caption and Code
		/// and the ID field comes from the base row.
		/// </summary>
		public FieldMethods(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			// The type names are assigned before initRow, so they are already set when initRow
			// passes the row to the document's SubScribe_Row.
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			isNew=true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		public FieldMethods(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public FieldMethods(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public FieldMethods(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FieldMethods(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow,  template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// typeName goes to the base constructor, but typeName_ is then set to "FieldMethods"
		/// whatever was passed; Copy uses this overload.
		/// </summary>
		public FieldMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FieldMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		private void initRow(IRowCollection parent, IRow parentRow)
		{
				rowDataType_ = RowDataType.Row;
				// The row caption and both field captions are stored Base64-encoded and decoded at
				// run time.
				current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");

			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FieldMethods");
			
			// onload stays true through field creation and the subscription call, and is reset at
			// the end of initRow.
			onload=true;
				// An empty template makes Summary skip CalculatedSummary and build its text from
				// Caption.
				summary_template_ = "";

			#region Caption_ init
			{
			object[] constructorParams = {String.Empty};
			Caption_ = new FieldStringLocalized(F_N_Caption,  constructorParams);
			// MaxLength 0 leaves the localized caption without a field-level limit.
			Caption_.MaxLength = 0;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull =  true;
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			}
			#endregion

			#region Code_ init
			{
			object[] constructorParams = {String.Empty};
			Code_ = new FieldString(F_N_Code,  constructorParams);
			// 250 matches the truncation in the Code setter.
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			// Code disallows DB null, while Caption allows it.
			Code_.AllowDBNull =  false;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC00LU=");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			}
			#endregion




			if (parent != null  && !isTemplate_)
			{
			}
			// ParentTreeRowID is written only if the base row defines that field; a row with no
			// tree parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				 FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID); 
			}
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
				onload=false;
		}



		/// <summary>
		/// Template rows skip base.Save but still return true and run both hooks. The hook
		/// parameter named result actually receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive)
		{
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
		/// Non-recursive form; it passes false to AfterSave_ManualCode.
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

		/// <summary>
		/// This row exposes no child collections: templates, blank keys and every other key all
		/// return null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

			switch(Key)
			{
				default: 
				    return null;
			}
		}

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		
        /// <summary>
        /// A template row returns its TypeName. Otherwise the order is: the calculated template,
        /// then Caption, then a Name field or the raw caption, and finally the hook.
        /// </summary>
        public override string Summary
        {
			get
			{
				if (isTemplate_)
					return TypeName;
				
				string summary = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					summary = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(summary)) 
					{
						return summary;
					}
				}
				
                // A Caption of "Open" gives "Open " with a trailing space, and that string is
                // returned as is.
                summary = string.Empty
                    + (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ")
                    + string.Empty;
				
				if (string.IsNullOrWhiteSpace(summary))
				{
					// Reached only when the text built from Caption is blank. A "Name" field comes
					// from the base row, because initRow adds none.
					if (FieldKeys.Count > 0)
					{
						var NameField = FieldByName("Name");
						if (NameField != null && NameField.FieldValue != null)
						{
							summary = NameField.FieldValue.ToString();
						}
						else
						{
							// A Caption_Summary of 600 characters is cut to its first 511; one of
							// 511 characters or fewer is kept whole.
							if (Caption_Summary != null)
								if (Caption_Summary.Length < 512)
									summary = Caption_Summary;
								else
									summary = Caption_Summary.Substring(0,511);
						}
					}
				}
				summary = GetSummary_ManualCode(summary);
				return summary;
            }
        }
		
		/// <summary>
		/// Builds a non-template row with the same manager, document, parent and tree parent,
		/// passing this row's TypeName. isCopy_ is set before CopyTo fills in the values. The new
		/// row also goes through initRow, so it gets its own fields and is passed to the document's
		/// SubScribe_Row.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new FieldMethods(manager_, document_,  parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FieldMethods)result).isCopy_ = true;
			CopyTo(result);
			return result;
		
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		protected override void loadFieldsBack()
		{
			// Rebinds the typed references to the instances now held in fieldcollection; an entry
			// of another type makes the cast throw InvalidCastException.
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}
		
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		
		/// <summary>
		/// True because Caption is a FieldStringLocalized.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get {return true;}
		}
		
		public override bool IsLoggable
		{
		    get {return false;}
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		
		protected void BeforeConstructor_ManualCode()
		{
		}
		
		protected void AfterConstructor_ManualCode()
		{
		}
		
		/// <summary>
		/// Last step of Summary; it returns its input unchanged.
		/// </summary>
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
