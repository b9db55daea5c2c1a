/*
 * Defines a document row with four typed fields (a creation timestamp, a reference to the creating
 * account, an image byte array and a memo note) and a static helper that holds column names and
 * journal column definitions. Every constructor sets the type names and calls initRow. initRow
 * builds and registers the fields, fills in the current time and logged-in account, and subscribes
 * the row to its document when the document supports that. The private field references back the
 * typed properties and are rebound from the field collection in loadFieldsBack. Summary, Save and
 * Copy follow the base Row flow, with template rows short-circuited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
	/// <summary>
	/// Строка доков
	/// </summary>
	public class RALDEVIK_SCAN : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Backing reference for the creation timestamp. It is created in initRow and rebound in
		/// loadFieldsBack, and the typed properties below read through it.
		/// </summary>
		private FieldDateTime CreatedDT_ = null;
		
		/// <summary>
		/// Field key used both to register the field in initRow and to look it up again in
		/// loadFieldsBack.
		/// </summary>
		public const string F_N_CreatedDT = @"CreatedDT";
		
		/// <summary>
		/// [DateTime] Дата и время создания
		/// </summary>
		public FieldDateTime FIELD_CreatedDT
		{
			get { return CreatedDT_; }
		}
		/// <summary>
		/// [DateTime] Дата и время создания (getter/setter)
		/// </summary>
		public System.DateTime CreatedDT
		{
			// Reads and writes go through the field object, so they throw NullReferenceException
			// if the field has not been built yet.
			get { return CreatedDT_.Value; }
			set { CreatedDT_.Value = value; }
		}
		/// <summary>
		/// [DateTime] Дата и время создания (сводка)
		/// </summary>
		public string CreatedDT_Summary
		{
			get
			{
				// Uses the field's display value rather than the raw DateTime and yields an empty
				// string when that value is null. Summary concatenates this text.
				return FIELD_CreatedDT.ViewValue == null ? string.Empty : FIELD_CreatedDT.ViewValue.ToString();
			}
		}
		
		private FieldRow CreatedBy_ = null;
		
		public const string F_N_CreatedBy = @"CreatedBy";
		
		/// <summary>
		/// [Кросс-ссылка Аккаунт] Создал
		/// </summary>
		public FieldRow FIELD_CreatedBy
		{
			get { return CreatedBy_; }
		}
		/// <summary>
		/// [Кросс-ссылка Аккаунт] Создал (getter/setter)
		/// </summary>
		public BELLERIA.BLL.Document.IRow CreatedBy
		{
			// The value is the referenced account row as an IRow, not its ID.
			get { return CreatedBy_.Value; }
			set { CreatedBy_.Value = value; }
		}
		/// <summary>
		/// [Кросс-ссылка Аккаунт] Создал (сводка)
		/// </summary>
		public string CreatedBy_Summary
		{
			get
			{
				return FIELD_CreatedBy.ViewValue == null ? string.Empty : FIELD_CreatedBy.ViewValue.ToString();
			}
		}
		
		private FieldImage TheImage_ = null;
		
		public const string F_N_TheImage = @"TheImage";
		
		/// <summary>
		/// [Image] Скан
		/// </summary>
		public FieldImage FIELD_TheImage
		{
			get { return TheImage_; }
		}
		/// <summary>
		/// [Image] Скан (getter/setter)
		/// </summary>
		public byte[] TheImage
		{
			// The stored value is cast to byte[]. A null value passes through the cast as null,
			// while any other non-byte[] value throws InvalidCastException.
			get { return (byte[])TheImage_.Value; }
			set { TheImage_.Value = value; }
		}
		/// <summary>
		/// [Image] Скан (сводка)
		/// </summary>
		public string TheImage_Summary
		{
			get
			{
				return FIELD_TheImage.ViewValue == null ? string.Empty : FIELD_TheImage.ViewValue.ToString();
			}
		}
		
		private FieldMemo TheNote_ = null;
		
		public const string F_N_TheNote = @"TheNote";
		
		/// <summary>
		/// [Memo] Комментарии
		/// </summary>
		public FieldMemo FIELD_TheNote
		{
			get { return TheNote_; }
		}
		/// <summary>
		/// [Memo] Комментарии (getter/setter)
		/// </summary>
		public string TheNote
		{
			// The memo field is reached through a cast to FieldString to get and set its string
			// Value.
			get { return ((FieldString)TheNote_).Value; }
			set { ((FieldString)TheNote_).Value = value; }
		}
		/// <summary>
		/// [Memo] Комментарии (сводка)
		/// </summary>
		public string TheNote_Summary
		{
			get
			{
				return FIELD_TheNote.ViewValue == null ? string.Empty : FIELD_TheNote.ViewValue.ToString();
			}
		}
		
		/// <summary>
		/// Template row fetched from the document in initRow. It stays null for template rows and
		/// for rows without a document.
		/// </summary>
		protected IRow rowtemplate = null;
		
		/// <summary>
		/// Constructor for a brand-new row with a given ID, used by the collection's NewRow. isNew
		/// is set before initRow, and the ID is written while onload is raised, the same flag
		/// initRow raises while it builds and defaults the fields.
		/// </summary>
		public RALDEVIK_SCAN(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base (parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The remaining constructors differ only in which base constructor they reach. None of
		/// them sets isNew or writes the ID.
		/// </summary>
		public RALDEVIK_SCAN(IRowCollection parent, IRow parentRow) : base (parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public RALDEVIK_SCAN(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base (parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public RALDEVIK_SCAN(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base (document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_SCAN(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base (document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_SCAN(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_SCAN(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_SCAN";
			
			documentTypeName_ = "RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The row caption is kept as a Base64 literal and turned into text by
			// SystemUtils.StringFromBase64String. The field captions below are handled the same
			// way.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg==");
			
			// Template rows and rows without a document skip the template lookup, which leaves
			// rowtemplate null.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("RALDEVIK_SCAN");
			
			fieldRemove("ParentRowID");
			// onload stays true until the end of initRow, so it covers every default assignment
			// below.
			onload = true;
			
			// With an empty template, Summary skips CalculatedSummary and builds its text from the
			// fields.
			summary_template_ = "";
			
			// DateTime.MinValue is only the construction parameter. AssignValue replaces it with
			// the current local time a few steps later.
			object[] CreatedDT_params = new object[]{
					DateTime.MinValue};
			
			CreatedDT_ = new FieldDateTime(F_N_CreatedDT, CreatedDT_params);
			CreatedDT_.CodeName = @"DateTime";
			
			// CreatedDT is the only one of the four fields that rejects DB nulls.
			CreatedDT_.AllowDBNull = false;		
			
			CreatedDT_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			
			CreatedDT_.ParentRow = this;
			
			fieldAdd(F_N_CreatedDT, CreatedDT_);
			
			
			// AssignValue runs after fieldAdd, so the field is already registered when it receives
			// the current time.
			CreatedDT_.AssignValue(System.DateTime.Now);
			
			// The reference starts at an empty Guid and receives the manager, the same two type
			// names that GetDefaultViewColumns puts on its CreatedBy column, and this row.
			object[] CreatedBy_params = new object[]{
					System.Guid.Empty,
                    Manager,
                    "STDAcc_Account",
                    "STDAccount",
					this};
			
			CreatedBy_ = new FieldRow(F_N_CreatedBy, CreatedBy_params);
			CreatedBy_.CodeName = @"RowReference";
			
			CreatedBy_.AllowDBNull = true;		
			
			CreatedBy_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQvtC30LTQsNC7");
			
			CreatedBy_.ParentRow = this;
			
			fieldAdd(F_N_CreatedBy, CreatedBy_);
			
			
			// Defaults the creator to Manager.CurrentLoggedAccount, so Manager has to be non-null
			// when initRow runs.
			CreatedBy_.AssignValue(Manager.CurrentLoggedAccount);
			
			// The image starts as null and also receives the row's TypeName and this row as
			// parameters.
			object[] TheImage_params = new object[]{
					null,
					TypeName,
					this};
			
			TheImage_ = new FieldImage(F_N_TheImage, TheImage_params);
			TheImage_.CodeName = @"Image";
			
			TheImage_.AllowDBNull = true;		
			
			TheImage_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQutCw0L0=");
			
			TheImage_.ParentRow = this;
			
			fieldAdd(F_N_TheImage, TheImage_);
			
			object[] TheNote_params = new object[]{
					string.Empty};
			
			TheNote_ = new FieldMemo(F_N_TheNote, TheNote_params);
			TheNote_.CodeName = @"Memo";
			
			TheNote_.AllowDBNull = true;		
			
			TheNote_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			
			TheNote_.ParentRow = this;
			
			fieldAdd(F_N_TheNote, TheNote_);
			
			// Applies only when the base row defines ParentTreeRowID. It gets the tree parent's
			// ID, or Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			
			// Documents implementing IObjectSubscriber are told about each row as it is
			// initialised. Other documents are not.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			onload = false;
		}

		/// <summary>
		/// Template rows are never written: base.Save is skipped and true is returned, while both
		/// manual-code hooks still run. Save() below does the same and passes false to the
		/// after-hook.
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
			if (isTemplate_)
				return null;
			
			if (String.IsNullOrWhiteSpace(Key))
				return null;
			
			return null;
		}

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Resolution order: template rows return TypeName; otherwise a non-blank calculated
		/// summary; then the creation time and creator texts; then a Name field value or the
		/// creation time text. The result finally passes through GetSummary_ManualCode.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_)
					return TypeName;
				
				string result = string.Empty;
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				// Each non-empty field adds its text and one space. For example, a set time and an
				// empty creator give the time text plus a trailing space, which is not blank, so
				// the fallbacks below are skipped.
				result = string.Empty
				+ (FIELD_CreatedDT.IsEmpty ? string.Empty : CreatedDT_Summary + " ")
				+ (FIELD_CreatedBy.IsEmpty ? string.Empty : CreatedBy_Summary + " ")
				+ string.Empty
				;
				
				// The fallbacks apply only when both fields contributed nothing and the row has at
				// least one field key.
				if (String.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField @field = FieldByName("Name");
						
						if (@field != null && @field.FieldValue != null)
						{
							result = @field.FieldValue.ToString();
						}
						else
						{
							// The creation text is capped. A 600-character value becomes its first
							// 511 characters, while a 511-character value is kept whole.
							if (CreatedDT_Summary != null)
								if (CreatedDT_Summary.Length < 512)
									result = CreatedDT_Summary;
								else
									result = CreatedDT_Summary.Substring(0, 511);
						}
					}
				}
				
				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}

		/// <summary>
		/// The copy is built as a non-template row with the same manager, document, collection and
		/// parents, and it is flagged isCopy_ before CopyTo fills it.
		/// </summary>
		public override IRow Copy()
		{
			IRow rr = new RALDEVIK_SCAN(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_SCAN)rr).isCopy_ = true;
			this.CopyTo(rr);
			return rr;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// Rebinds the typed references to the field objects now held in fieldcollection, using
			// the same keys as initRow, so the properties read the collection's fields. Each cast
			// throws if its entry has another field type.
			CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
			CreatedBy_ = (FieldRow)fieldcollection[F_N_CreatedBy];
			TheImage_ = (FieldImage)fieldcollection[F_N_TheImage];
			TheNote_ = (FieldMemo)fieldcollection[F_N_TheNote];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

    /// <summary>
    /// Rows of this type report no multilanguage data, and IsLoggable below reports false as well.
    /// </summary>
    public override bool IsHaveMultilanguageData 
    {
      get
      {
        return false;
      }
    }

    public override bool IsLoggable
    {
      get
      {
        return false;
      }
    }    
    
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Empty hooks called at fixed points in the constructors, Save and Summary.
		/// GetSummary_ManualCode returns its input unchanged.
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

	/// <summary>
	/// Name constants for table columns and filters. The filter name differs from the column name
	/// only for CreatedBy, which filters on CreatedBy_ID.
	/// </summary>
	public static class RALDEVIK_SCAN_Constants
	{
		public const string RALDEVIK_SCAN_TypeName = @"RALDEVIK_SCAN";

    	/// <summary>
    	/// Дата и время создания (Запись в таблице)
    	/// </summary>
		public const string CreatedDT = @"CreatedDT";
    	/// <summary>
    	/// Дата и время создания (Фильтр)
    	/// </summary>
		public const string CreatedDT_Filter = @"CreatedDT";
    	/// <summary>
    	/// Создал (Запись в таблице)
    	/// </summary>
		public const string CreatedBy = @"CreatedBy";
    	/// <summary>
    	/// Создал (Фильтр)
    	/// </summary>
		public const string CreatedBy_Filter = @"CreatedBy_ID";
    	/// <summary>
    	/// Скан (Запись в таблице)
    	/// </summary>
		public const string TheImage = @"TheImage";
    	/// <summary>
    	/// Скан (Фильтр)
    	/// </summary>
		public const string TheImage_Filter = @"TheImage";
    	/// <summary>
    	/// Комментарии (Запись в таблице)
    	/// </summary>
		public const string TheNote = @"TheNote";
    	/// <summary>
    	/// Комментарии (Фильтр)
    	/// </summary>
		public const string TheNote_Filter = @"TheNote";

        /// <summary>
        /// Reads the Caption entry from the Document resources for the given culture, not from the
        /// RALDEVIK_SCAN resources that GetDefaultViewColumns uses.
        /// </summary>
        public static string RALDEVIK_SCAN_Caption(CultureInfo Culture)
        {
            ResourceManager RM = Resources.Document.ResourceManager;
            

			return RM.GetString("Caption", Culture);
		}
		
      	/// <summary>
      	/// Starts from the system default columns and appends one column per field in declaration
      	/// order, each with its field class and DbType. The image column uses DbType.Byte with
      	/// string sorting.
      	/// </summary>
      	public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager RM = Resources.RALDEVIK_SCAN.ResourceManager;

    		// Column headers are looked up in the RALDEVIK_SCAN resources using the field names as
    		// keys. When culture is null, the column's culture name is null too.
    		column = new FDJournalParameterColumn(CreatedDT, RM.GetString(CreatedDT, culture),
    		                                      ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof(FieldDateTime));
    		columns.Add(column);

    		// The reference column carries the document and row
    		// type names of its target so the journal can resolve it.
    		column = new FDJournalParameterColumn(CreatedBy, RM.GetString(CreatedBy, culture),
    		                                      ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
    		column.CustomAttributeSet("DocumentTypeName", "STDAccount");
    		column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
    		columns.Add(column);

    		column = new FDJournalParameterColumn(TheImage, RM.GetString(TheImage, culture),
    		                                      ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.Byte, typeof(FieldImage));
    		columns.Add(column);

    		column = new FDJournalParameterColumn(TheNote, RM.GetString(TheNote, culture),
    		                                      ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
    		columns.Add(column);

		  return columns;
	  }
	}
}
