/*
 * Defines one row of a collection-type document table with five fields: an integer sequence
 * number, a key string capped at 255 characters, a localized memo value, a localized image and a
 * localized memo comment. Every constructor follows the same order: the before hook, setting the
 * type and document type names, initRow, then the after hook. initRow builds each field object,
 * registers it with fieldAdd under its name constant, and keeps it in a private field that the
 * typed properties read and write. loadFieldsBack rebinds those references from the field
 * collection, and Save, Summary and Copy add template handling and empty manual-code hooks to the
 * base Row behaviour.
 */
using System;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    public class WP2_2ImplementationValues : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Filled in initRow from the document's template for this type name, but only when a
        /// document exists and this row is not itself a template; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        public const string F_N_Sequence = "Sequence";

		public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
		{
		  get
          {
            return Sequence_;
          }
		}
		/// <summary>
		/// Text form of the field's view value, or an empty string when that value is null; Summary
		/// joins this with the key's summary.
		/// </summary>
		public string Sequence_Summary
{
  get
  {
    return this.FIELD_Sequence.ViewValue == null ? "" : this.FIELD_Sequence.ViewValue.ToString();
  }
}
/// <summary>
/// The typed accessors go straight through the private field objects, so they depend on initRow
/// having created those fields first, because the references start as null.
/// </summary>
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
public const string F_N_TheKey = "TheKey";

		public BELLERIA.BLL.Fields.FieldString FIELD_TheKey
		{
		  get
          {
            return TheKey_;
          }
		}
		public string TheKey_Summary
{
  get
  {
    return this.FIELD_TheKey.ViewValue == null ? "" : this.FIELD_TheKey.ViewValue.ToString();
  }
}
public string TheKey
{
  get
  {
    return TheKey_.Value;
  }
  set
  {
    // Null or whitespace values are stored as given. Anything else is cut to its first 255
    // characters to match the MaxLength set in initRow, so a 300-character key keeps characters 0
    // to 254.
    if (string.IsNullOrWhiteSpace(value))
    {
      TheKey_.Value = value;
    }
    else
    {
      TheKey_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
    }
  }
}
public const string F_N_TheValue = "TheValue";

		public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_TheValue
		{
		  get
          {
            return TheValue_;
          }
		}
		public string TheValue_Summary
{
  get
  {
    return this.FIELD_TheValue.ViewValue == null ? "" : this.FIELD_TheValue.ViewValue.ToString();
  }
}
public string TheValue
{
  get
  {
    return TheValue_.Value;
  }
  set
  {
    TheValue_.Value = value;
  }
}
public const string F_N_TheImage = "TheImage";

		public BELLERIA.BLL.Fields.FieldImageLocalized FIELD_TheImage
		{
		  get
          {
            return TheImage_;
          }
		}
		public string TheImage_Summary
{
  get
  {
    return this.FIELD_TheImage.ViewValue == null ? "" : this.FIELD_TheImage.ViewValue.ToString();
  }
}
public byte[] TheImage
{
  get
  {
    return (byte[])TheImage_.Value;
  }
  set
  {
    TheImage_.Value = value;
  }
}
public const string F_N_TheComment = "TheComment";

		public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_TheComment
		{
		  get
          {
            return TheComment_;
          }
		}
		public string TheComment_Summary
{
  get
  {
    return this.FIELD_TheComment.ViewValue == null ? "" : this.FIELD_TheComment.ViewValue.ToString();
  }
}
public string TheComment
{
  get
  {
    return TheComment_.Value;
  }
  set
  {
    TheComment_.Value = value;
  }
}
		/// <summary>
		/// Field objects behind the typed properties: null until initRow creates them, and replaced
		/// by loadFieldsBack with the instances held in the field collection.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
		
		private BELLERIA.BLL.Fields.FieldString TheKey_ = null;
		
		private BELLERIA.BLL.Fields.FieldMemoLocalized TheValue_ = null;
		
		private BELLERIA.BLL.Fields.FieldImageLocalized TheImage_ = null;
		
		private BELLERIA.BLL.Fields.FieldMemoLocalized TheComment_ = null;
		
		/// <summary>
		/// Creates a brand-new row with a caller-chosen ID. isNew is set before initRow, and
		/// because initRow ends by clearing onload, the flag is raised again only around the ID
		/// assignment.
		/// </summary>
		public WP2_2ImplementationValues(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
      :base(parent, parentRow)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		isNew = true;
		initRow(parent, parentRow);
		onload = true;
		this.FieldByName(@"ID").FieldValue = IDnew;
		onload = false;
        AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Constructors without an ID leave isNew unset and otherwise run the same hook, names,
        /// initRow, hook sequence.
        /// </summary>
        public WP2_2ImplementationValues(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
      :base(parent, parentRow)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        
        public WP2_2ImplementationValues(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
      :base(parent, parentRow, parentTreeRow)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        
        public WP2_2ImplementationValues(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
      :base(document, parent, parentRow, parentTreeRow, template)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        
        public WP2_2ImplementationValues(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
      :base(document, parent, parentRow, template)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Copy uses this variant. The typeName argument goes to the base constructor, but
        /// typeName_ is still set to the fixed name right after.
        /// </summary>
        public WP2_2ImplementationValues(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
      :base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        
        public WP2_2ImplementationValues(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
      :base(manager, document, parent, parentRow, template, typeName)
        {
        BeforeConstructor_ManualCode();
		typeName_ = @"WP2_2ImplementationValues";
		documentTypeName_ = @"FDWorkPlace";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Builds the row's field set. The row data type is Collection, the caption is decoded from
        /// a Base64 string, and onload stays true for the whole field construction until it is
        /// cleared at the end.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
		this.rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
		current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INC30L3QsNGH0LXQvdC40Lk=");
	          if(document_ != null && !isTemplate_)
		rowtemplate = Document.GetRowTemplate("WP2_2ImplementationValues");
		onload = true;
		
		summary_template_ = @"";
		// Each field follows one pattern: construct it with its name constant and default, set the
		// code name, nullability and caption, point ParentRow at this row, then register it with
		// fieldAdd under the same name that loadFieldsBack later looks up.
		Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence,0);
		Sequence_.CodeName = "Int";
		Sequence_.AllowDBNull = false;
		Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
		Sequence_.ParentRow = this;
		fieldAdd(F_N_Sequence, Sequence_);
		
		TheKey_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheKey,string.Empty);
		TheKey_.MaxLength = 255;
		TheKey_.CodeName = "String";
		TheKey_.AllowDBNull = false;
		TheKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9GO0Yc=");
		TheKey_.ParentRow = this;
		fieldAdd(F_N_TheKey, TheKey_);
		
		TheValue_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_TheValue,string.Empty);
		TheValue_.CodeName = "MultiLanguageMemo";
		TheValue_.AllowDBNull = false;
		TheValue_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
		TheValue_.ParentRow = this;
		fieldAdd(F_N_TheValue, TheValue_);
		
		// Unlike the other fields, the image field starts with null as its default and also
		// receives the row's TypeName and the row itself.
		TheImage_ = new BELLERIA.BLL.Fields.FieldImageLocalized(F_N_TheImage,null, this.TypeName, this);
		TheImage_.CodeName = "MultiLanguageImage";
		TheImage_.AllowDBNull = true;
		TheImage_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
		TheImage_.ParentRow = this;
		fieldAdd(F_N_TheImage, TheImage_);
		
		TheComment_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_TheComment,string.Empty);
		TheComment_.CodeName = "MultiLanguageMemo";
		TheComment_.AllowDBNull = true;
		TheComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuA==");
		TheComment_.ParentRow = this;
		fieldAdd(F_N_TheComment, TheComment_);
		if(parent != null && !isTemplate_)
		{
			
		}
		// The ParentTreeRowID field is filled only if the field set contains it: with the parent
		// tree row's ID, or with Guid.Empty when there is no tree parent.
		if(this.FieldByName(@"ParentTreeRowID") != null)
		{
			this.FieldByName(@"ParentTreeRowID").FieldValue = (this.ParentTreeRow == null? System.Guid.Empty: this.ParentTreeRow.ID);
		}
		// If the document implements IObjectSubscriber, this row is registered with it; other
		// documents are not touched.
		if(Document is BELLERIA.BLL.Document.IObjectSubscriber)
		{
		((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
		}
		onload = false;
        }
        
        /// <summary>
        /// A template row skips the base save and reports true. The before and after hooks run in
        /// both cases, and the after hook receives the recursive flag.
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
        /// Works like Save(bool), except that the after hook is always passed false.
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
        /// Returns the child row collection for a key. This row type defines none, so every call
        /// returns null, including calls on template rows and calls with blank keys.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if(isTemplate_)
			return null;
            if(string.IsNullOrWhiteSpace(Key))
            return null;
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
/// A template row's summary is its type name. Otherwise a non-blank result from the summary
/// template wins; initRow sets that template to an empty string, so this path is skipped.
/// </summary>
public override string Summary
  {
    get
    {
      if(isTemplate_)
        return TypeName;
      string result = string.Empty;
      if (!string.IsNullOrWhiteSpace(summary_template_))
      {
       result = CalculatedSummary(summary_template_);
       if (!string.IsNullOrWhiteSpace(result))
       {
        return result;
       }
      }
      // The default summary joins the Sequence and TheKey summaries, skipping an empty field and
      // following each one with a space: summaries "7" and "abc" give "7 abc ".
      result = string.Empty + 
      (FIELD_Sequence.IsEmpty ? string.Empty : (Sequence_Summary + " ")) + 
      (FIELD_TheKey.IsEmpty ? string.Empty : (TheKey_Summary + " ")) + 
      string.Empty;
      if (string.IsNullOrWhiteSpace(result))
      {
      // If both are empty and the row has any field keys, the value of a Name field is used when
      // one exists. Otherwise the Sequence summary is used, cut to its first 511 characters once
      // it reaches 512, so a 600-character summary keeps 511.
      if (FieldKeys.Count > 0)
      {
       IField field = FieldByName("Name");
       if (field != null && field.FieldValue != null)
       {
        result = field.FieldValue.ToString ();
       }
       else
       {
        if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
       }
      }
      }
      // The manual hook gets the final word; as written it returns its input unchanged.
      result = GetSummary_ManualCode(result);
      return result;
     }
  }
/// <summary>
/// Builds a non-template row with the same manager, document, parent collection and parent rows,
/// flags it as a copy, and then lets CopyTo transfer this row's data into it.
/// </summary>
public override IRow Copy()
{
 IRow result = new WP2_2ImplementationValues(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
 (result as WP2_2ImplementationValues).isCopy_ = true;
 CopyTo(result);
 return result;
}
public override void CopyTo(IRow row)
{
 base.CopyTo(row);
}
/// <summary>
/// Points the private references at the fields actually stored in fieldcollection, looked up by
/// name. Each cast assumes the name still maps to the field type that initRow created.
/// </summary>
protected override void loadFieldsBack()
{
Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
TheKey_ = (FieldString)fieldcollection[F_N_TheKey];
TheValue_ = (FieldMemoLocalized)fieldcollection[F_N_TheValue];
TheImage_ = (FieldImageLocalized)fieldcollection[F_N_TheImage];
TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
base.loadFieldsBack();
}
protected override void loadCollectionBack()
{
base.loadCollectionBack();
}
/// <summary>
/// Always true; TheValue, TheImage and TheComment are localized field types.
/// </summary>
public override bool IsHaveMultilanguageData
{
 get
 {
  return true;
 }
}
public override bool IsLoggable 
 {
  get
  {
   return false;
  }
}


                protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
                {
                    base.setCollectionInCopy(row_in);
                }
        /// <summary>
        /// Empty extension points. The constructors, Summary and Save call them at fixed points, so
        /// code added here runs at those points.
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
