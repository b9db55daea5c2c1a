/*
 * Defines the ENUMITEM row of the FIELDTYPE document: a flat collection row with a localized Name,
 * an integer NameValue and an optional NameInCode. Every constructor runs the before hook, sets
 * the type names, calls initRow to build and register the fields and subscribe the row with its
 * document, then runs the after hook. Typed properties read and write through the private field
 * objects, and the string setters cut input to the field's MaxLength. Save, Summary and Copy add
 * template handling and manual-code hooks around the base Row behaviour, and loadFieldsBack
 * rebinds the field references from the field collection.
 */
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	public class ENUMITEM:BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow,BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Set in initRow only for non-template rows that have a document; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate = null;
		public const string F_N_Name = "Name";
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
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
				// Gives the field's ViewValue as text, or an empty string when there is none;
				// Summary builds its text from these.
				return (Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString() );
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
				// Null, empty or whitespace-only input is stored as given. Other text is cut to
				// 255 characters, the field's MaxLength, so a 300-character name keeps only its
				// first 255.
				if (string.IsNullOrWhiteSpace(value))
				{
                    Name_.Value = value;
				}
				else
				{
                    Name_.Value = (value.Length > 255 ? value.Substring(0, 255) : value);
				}
			}	
		}

		public const string F_N_NameValue = "NameValue";
		public BELLERIA.BLL.Fields.FieldInt FIELD_NameValue
		{
			get
			{
				return NameValue_;
			}
		}
		public string NameValue_Summary
		{
			get
			{
				return (NameValue_.ViewValue == null ? string.Empty : NameValue_.ViewValue.ToString() );
			}
		}
		public int NameValue
		{
			get
			{
                return NameValue_.Value;
			}
			set
			{ 
                NameValue_.Value = value;
			}	
		}

		public const string F_N_NameInCode = "NameInCode";
		public BELLERIA.BLL.Fields.FieldString FIELD_NameInCode
		{
			get
			{
				return NameInCode_;
			}
		}
		public string NameInCode_Summary
		{
			get
			{
				return (NameInCode_.ViewValue == null ? string.Empty : NameInCode_.ViewValue.ToString() );
			}
		}
		public string NameInCode
		{
			get
			{
				return NameInCode_.Value;
			}
			set
			{
				// Same rule as Name, with a limit of 100 characters to match NameInCode's
				// MaxLength.
				if (string.IsNullOrWhiteSpace(value))
				{
                    NameInCode_.Value = value;
				}
				else
				{
                    NameInCode_.Value = (value.Length > 100 ? value.Substring(0, 100) : value);
				}
			}	
		}


		private BELLERIA.BLL.Fields.FieldStringLocalized Name_=null;


		private BELLERIA.BLL.Fields.FieldInt NameValue_=null;


		private BELLERIA.BLL.Fields.FieldString NameInCode_=null;


		/// <summary>
		/// Creates a new row with the given ID. initRow must run first so that the ID field exists.
		/// initRow resets onload to false when it finishes, so onload is set again around the ID
		/// write.
		/// </summary>
		public ENUMITEM(IRowCollection parent, IRow parentRow, System.Guid IDnew)
			:base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		public ENUMITEM(IRowCollection parent, IRow parentRow)
			:base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public ENUMITEM(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			:base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public ENUMITEM(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			:base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public ENUMITEM(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			:base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public ENUMITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			:base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}


		public ENUMITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			:base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ENUMITEM";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks the row as a collection row, sets its caption and, for a non-template row on a
			// document, fetches the shared ENUMITEM template.
			this.rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjw==");
			if (document_ != null && !isTemplate_)
				rowtemplate = this.Document.GetRowTemplate("ENUMITEM");
		// The inherited ParentRowID field is removed. onload stays true while the fields are added
		// and is reset at the end.
		this.fieldRemove("ParentRowID");
		onload = true;
		// An empty summary template makes Summary skip CalculatedSummary.
		this.summary_template_ = "";

			// Name is localized and required (AllowDBNull false); NameValue is a required int that
			// defaults to 0; NameInCode may be null.
			Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, string.Empty);
			Name_.MaxLength = 255;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			this.fieldAdd(F_N_Name, Name_);

			NameValue_ = new BELLERIA.BLL.Fields.FieldInt(F_N_NameValue, 0);
			NameValue_.CodeName = "Int";
			NameValue_.AllowDBNull = false;
			NameValue_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			NameValue_.ParentRow = this;
			this.fieldAdd(F_N_NameValue, NameValue_);

			NameInCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_NameInCode, string.Empty);
			NameInCode_.MaxLength = 100;
			NameInCode_.CodeName = "String";
			NameInCode_.AllowDBNull = true;
			NameInCode_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtSDQsiDQutC+0LTQtQ==");
			NameInCode_.ParentRow = this;
			this.fieldAdd(F_N_NameInCode, NameInCode_);

		// ParentTreeRowID, when the base row defines it, gets the tree parent's ID, or Guid.Empty
		// for a row with no tree parent.
		if (this.FieldByName("ParentTreeRowID") != null)
		{
			this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
		}
		// Subscribing hands the row's events to the document (see Document.SubScribe_Row);
		// template rows are subscribed as well.
		if (this.Document is IObjectSubscriber)
		{
			((IObjectSubscriber)this.Document).SubScribe_Row(this);
		}
		onload = false;
		}


		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows are never written through the base: the hooks still run and true is
			// returned. The overload without arguments passes false to the after hook.
			if (!isTemplate_)
			{
            	result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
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
			// ENUMITEM has no child parts, so every key returns null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
		switch(Key)
		{

		
		}
			return null;
		}
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get { return this.Summary; }
		}
		public override string Summary
		{
			get 
			{
				// A template row reports its type name; otherwise a non-blank CalculatedSummary
				// result wins when a summary template is set.
				if (isTemplate_) return base.TypeName;

				string result = string.Empty;
			if (!string.IsNullOrWhiteSpace(summary_template_))
			{
				result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) {
					return result;
				}
			}
				// Each non-empty view text is followed by a space, so view values "Red" and "2"
				// give "Red 2 "; NameInCode is not used.
				result = string.Empty +
				(Name_.IsEmpty ? string.Empty : Name_Summary + " ") +
				(NameValue_.IsEmpty ? string.Empty : NameValue_Summary + " ") +
				string.Empty
				;
				
					// If the summary is still blank, it falls back to the raw Name field value or,
					// failing that, to Name_Summary, cut to 511 characters when it is 512 or
					// longer.
					if (string.IsNullOrWhiteSpace(result))
					{
						if (this.FieldKeys.Count > 0)
						{
							var f = this.FieldByName(F_N_Name);
							if (f != null && f.FieldValue != null)
							{
								result = f.FieldValue.ToString() ;
							}
							else 
							{
                                if (Name_Summary!=null)
                                if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511) ;
							}
						}
					}
				// The manual hook gets the last word on the summary.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		public override IRow Copy()
		{
			// The copy shares the manager, document, parent collection and parent rows, is not a
			// template, and is flagged as a copy before CopyTo fills its values.
			IRow result = new ENUMITEM(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((ENUMITEM)result).isCopy_= true;
			this.CopyTo(result);
			return result;
		}
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
	protected override void loadFieldsBack()
	{
		// Rebinds the three typed field references to the entries stored under their field names,
		// then lets the base finish.
		Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];		NameValue_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_NameValue];		NameInCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_NameInCode];		base.loadFieldsBack();
	}
	protected override void loadCollectionBack()
	{
		base.loadCollectionBack();
	}
	public override bool IsHaveMultilanguageData
	{
		   // True because Name is a localized field.
		   get { return true; }
	}
	public override bool IsLoggable
	{
		   get { return false; }
	}
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}



#region ManualCode
		/// <summary>
		/// The manual-code hooks are empty; the constructors, Save and Summary call them at fixed
		/// points.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		// Здесь может быть произвольный код.
		}
		protected void AfterConstructor_ManualCode()
		{
		// Здесь может быть произвольный код.
		}
		protected string GetSummary_ManualCode(string result)
		{
			// Здесь может быть произвольный код.
			return result;
		}
		protected void BeforeSave_ManualCode()
		{
		// Здесь может быть произвольный код.
		}
		protected void AfterSave_ManualCode(bool result)
		{
		// Здесь может быть произвольный код.
		}
#endregion
	}
}
