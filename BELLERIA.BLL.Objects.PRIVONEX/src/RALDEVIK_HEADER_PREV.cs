/*
 * Defines a row type that records one change to a LORRANIA_REPORT_TABLE_HEADER row. It holds who
 * made the change and when, the current and previous header rows, old and new codes and control
 * codes, and a yes/no flag. Every constructor follows the same sequence: the base constructor, the
 * before hook, setting the type and document type names, initRow to build and register the fields,
 * and the after hook. The typed properties read and write through field objects that initRow
 * creates and that loadFieldsBack binds again from the field collection. Summary, Save and Copy
 * override the base row and pass through empty manual-code hooks.
 */
using System;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public class RALDEVIK_HEADER_PREV : BELLERIA.BLL.Document.Row
                                    , BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Assigned in initRow only when a document is attached and this row is not itself a
        /// template; in every other case it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
		#region Свойства полей

		#region Поля
		/// <summary>
		/// Each F_N_ constant is the key under which initRow registers its field and under which
		/// loadFieldsBack finds it again, so both places depend on the same string.
		/// </summary>
		public const string F_N_CreatedByRef = "CreatedByRef";
		/// <summary>
		/// Backing fields stay null until initRow creates them, so any property that reaches them
		/// before that point dereferences null.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow CreatedByRef_ = null;
		public BELLERIA.BLL.Fields.FieldRow FIELD_CreatedByRef
		{
			get { return CreatedByRef_; }
		}
		/// <summary>
		/// Each _Summary property gives the field's display value as text, or an empty string when
		/// that value is null; Summary builds its text from these.
		/// </summary>
		public string CreatedByRef_Summary
		{
			get { return FIELD_CreatedByRef.ViewValue == null ? System.String.Empty : FIELD_CreatedByRef.ViewValue.ToString(); }
		}
		public BELLERIA.BLL.Document.IRow CreatedByRef
		{
			// The field object holds the value, so reading and writing here go straight through to
			// it with no checks.
			get { return CreatedByRef_.Value;

        }
			set { CreatedByRef_.Value = value; 
        }
		}
		public const string F_N_CreatedDT = "CreatedDT";
		private BELLERIA.BLL.Fields.FieldDateTime CreatedDT_ = null;
		public BELLERIA.BLL.Fields.FieldDateTime FIELD_CreatedDT
		{
			get { return CreatedDT_; }
		}
		public string CreatedDT_Summary
		{
			get { return FIELD_CreatedDT.ViewValue == null ? System.String.Empty : FIELD_CreatedDT.ViewValue.ToString(); }
		}
		public System.DateTime CreatedDT
		{
			get { return CreatedDT_.Value;

        }
			set { CreatedDT_.Value = value; 
        }
		}
		public const string F_N_CurrentHeader = "CurrentHeader";
		private BELLERIA.BLL.Fields.FieldRow CurrentHeader_ = null;
		public BELLERIA.BLL.Fields.FieldRow FIELD_CurrentHeader
		{
			get { return CurrentHeader_; }
		}
		public string CurrentHeader_Summary
		{
			get { return FIELD_CurrentHeader.ViewValue == null ? System.String.Empty : FIELD_CurrentHeader.ViewValue.ToString(); }
		}
		public BELLERIA.BLL.Document.IRow CurrentHeader
		{
			get { return CurrentHeader_.Value;

        }
			set { CurrentHeader_.Value = value; 
        }
		}
		public const string F_N_NewControleCode = "NewControleCode";
		private BELLERIA.BLL.Fields.FieldString NewControleCode_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_NewControleCode
		{
			get { return NewControleCode_; }
		}
		public string NewControleCode_Summary
		{
			get { return FIELD_NewControleCode.ViewValue == null ? System.String.Empty : FIELD_NewControleCode.ViewValue.ToString(); }
		}
		public string NewControleCode
		{
			get { return NewControleCode_.Value; 
        }
			set
			{ 
				// Null, empty and whitespace-only values are stored as given without trimming. Any
				// other value longer than 255 characters keeps only its first 255, which matches
				// the MaxLength set in initRow; a 300-character code is stored as its first 255
				// characters.
				if (string.IsNullOrWhiteSpace(value))
				{ 
					NewControleCode_.Value = value;
					return;
				}
				NewControleCode_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
		}
		public const string F_N_OldControleCode = "OldControleCode";
		private BELLERIA.BLL.Fields.FieldString OldControleCode_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_OldControleCode
		{
			get { return OldControleCode_; }
		}
		public string OldControleCode_Summary
		{
			get { return FIELD_OldControleCode.ViewValue == null ? System.String.Empty : FIELD_OldControleCode.ViewValue.ToString(); }
		}
		public string OldControleCode
		{
			get { return OldControleCode_.Value; 
        }
			set
			{ 
				// The limit here is 250, the same as this field's MaxLength, unlike the 255 used
				// for NewControleCode; blank values still bypass the cut.
				if (string.IsNullOrWhiteSpace(value))
				{ 
					OldControleCode_.Value = value;
					return;
				}
				OldControleCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
		}
		public const string F_N_NewCode = "NewCode";
		private BELLERIA.BLL.Fields.FieldString NewCode_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_NewCode
		{
			get { return NewCode_; }
		}
		public string NewCode_Summary
		{
			get { return FIELD_NewCode.ViewValue == null ? System.String.Empty : FIELD_NewCode.ViewValue.ToString(); }
		}
		public string NewCode
		{
			get { return NewCode_.Value; 
        }
			set
			{ 
				// Same rule as OldControleCode: blank values pass through, and longer ones are cut
				// to 250 characters.
				if (string.IsNullOrWhiteSpace(value))
				{ 
					NewCode_.Value = value;
					return;
				}
				NewCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
		}
		public const string F_N_OldCode = "OldCode";
		private BELLERIA.BLL.Fields.FieldString OldCode_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_OldCode
		{
			get { return OldCode_; }
		}
		public string OldCode_Summary
		{
			get { return FIELD_OldCode.ViewValue == null ? System.String.Empty : FIELD_OldCode.ViewValue.ToString(); }
		}
		public string OldCode
		{
			get { return OldCode_.Value; 
        }
			set
			{ 
				// Same rule again, with the 250-character limit that matches OldCode_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))
				{ 
					OldCode_.Value = value;
					return;
				}
				OldCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
		}
		public const string F_N_IsPrevDeleted = "IsPrevDeleted";
		private BELLERIA.BLL.Fields.FieldEnum IsPrevDeleted_ = null;
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsPrevDeleted
		{
			get { return IsPrevDeleted_; }
		}
		public string IsPrevDeleted_Summary
		{
			get { return FIELD_IsPrevDeleted.ViewValue == null ? System.String.Empty : FIELD_IsPrevDeleted.ViewValue.ToString(); }
		}
		public enumBoolean IsPrevDeleted
		{
			// The field stores an int and the property casts it in both directions, so any int
			// held in the field reads back as an enumBoolean even when no member has that value.
			get { return (enumBoolean)IsPrevDeleted_.Value;

        }
			set { IsPrevDeleted_.Value = (int)value; 
        }
		}
		public const string F_N_OldHeader = "OldHeader";
		private BELLERIA.BLL.Fields.FieldRow OldHeader_ = null;
		public BELLERIA.BLL.Fields.FieldRow FIELD_OldHeader
		{
			get { return OldHeader_; }
		}
		public string OldHeader_Summary
		{
			get { return FIELD_OldHeader.ViewValue == null ? System.String.Empty : FIELD_OldHeader.ViewValue.ToString(); }
		}
		public BELLERIA.BLL.Document.IRow OldHeader
		{
			get { return OldHeader_.Value;

        }
			set { OldHeader_.Value = value; 
        }
		}
		#endregion
		#endregion

		#region Конструкторы
        /// <summary>
        /// This is the only constructor that marks the row as new and gives it an ID. It writes the
        /// ID after initRow has built the fields, so FieldByName("ID") can find it.
        /// </summary>
        public RALDEVIK_HEADER_PREV(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			isNew = true;
			this.initRow(parent, parentRow);
			onload = true;
  			// The ID is written while onload is true, the same flag initRow raises while it fills
  			// in its fields.
  			FieldByName("ID").FieldValue = IDnew;
			onload = false;
            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// This constructor and the ones after it neither set isNew nor write an ID, so those
		/// values come from the base class or from whatever loads the row.
		/// </summary>
		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Passes the parent tree row to the base class; initRow later copies its ID into
		/// ParentTreeRowID if that field exists.
		/// </summary>
		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base class; initRow and Save read the resulting
		/// isTemplate_ to skip the template lookup and the database save.
		/// </summary>
		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}

		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The typeName argument is passed to the base class, but typeName_ is then set to
		/// "RALDEVIK_HEADER_PREV" whatever was passed in.
		/// </summary>
		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}

		public RALDEVIK_HEADER_PREV(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
            BeforeConstructor_ManualCode();
			this.typeName_ = "RALDEVIK_HEADER_PREV";
			this.documentTypeName_ = "PRIVONEX";
			this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Builds every field in a fixed order: create the field, set its code name, nullability,
		/// caption and parent row, register it with fieldAdd, and then give some fields their
		/// starting values. loadFieldsBack must map the same set of names.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			this.rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			this.current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0LfQsNCz0L7Qu9C+0LLQutC+0LI=");
			if (this.document_ != null && !isTemplate_)
				this.rowtemplate = this.Document.GetRowTemplate(this.typeName_);
			// onload stays true from here until the last step, so all field setup and default
			// assignment happens under that flag.
			onload = true;
			// With an empty template, Summary skips CalculatedSummary and always builds its text
			// from the fields.
			summary_template_ = "";

			
			// Refers to STDAcc_Account rows of the STDAccount document and does not allow DB null.
			CreatedByRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CreatedByRef, System.Guid.Empty, this.Manager, "STDAcc_Account", "STDAccount", this);
			CreatedByRef_.CodeName = "RowReference";
			CreatedByRef_.AllowDBNull =  false;
			CreatedByRef_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			CreatedByRef_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_CreatedByRef, CreatedByRef_);
		    // Runs on every construction path, including Copy, so the creator is whoever is logged
		    // in when this object is built.
		    this.CreatedByRef_.AssignValue(Manager.CurrentLoggedAccount);
			CreatedDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_CreatedDT, System.DateTime.MinValue);
			CreatedDT_.CodeName = "DateTime";
			CreatedDT_.AllowDBNull =  false;
			CreatedDT_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			CreatedDT_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_CreatedDT, CreatedDT_);
		    // Uses local time, not UTC, taken when the object is constructed.
		    this.CreatedDT_.AssignValue((System.DateTime)System.DateTime.Now);
			CurrentHeader_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CurrentHeader, System.Guid.Empty, this.Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
			CurrentHeader_.CodeName = "RowReference";
			CurrentHeader_.AllowDBNull =  true;
			CurrentHeader_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0LPRgNCw0YTQsA==");
			CurrentHeader_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_CurrentHeader, CurrentHeader_);
		    // Only CurrentHeader gets a selection filter; OldHeader points to the same row type
		    // but gets no handler.
		    CurrentHeader_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(CurrentHeader_OnFieldFilter);
			NewControleCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_NewControleCode, "");
			NewControleCode_.MaxLength = 255;
			NewControleCode_.CodeName = "String";
			NewControleCode_.AllowDBNull =  true;
			NewControleCode_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
			NewControleCode_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_NewControleCode, NewControleCode_);
			OldControleCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_OldControleCode, "");
			OldControleCode_.MaxLength = 250;
			OldControleCode_.CodeName = "String";
			OldControleCode_.AllowDBNull =  true;
			OldControleCode_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
			OldControleCode_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_OldControleCode, OldControleCode_);
			NewCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_NewCode, "");
			NewCode_.MaxLength = 250;
			NewCode_.CodeName = "String";
			NewCode_.AllowDBNull =  true;
			NewCode_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
			NewCode_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_NewCode, NewCode_);
			OldCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_OldCode, "");
			OldCode_.MaxLength = 250;
			OldCode_.CodeName = "String";
			OldCode_.AllowDBNull =  true;
			OldCode_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
			OldCode_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_OldCode, OldCode_);
			// Starts at -1. The Boolean lookup table is attached only when a Manager exists, so a
			// row built without one has no table behind this field.
			IsPrevDeleted_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsPrevDeleted, -1);
            if (Manager != null) IsPrevDeleted_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsPrevDeleted_.CodeName = "Boolean";
			IsPrevDeleted_.AllowDBNull =  false;
			IsPrevDeleted_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRg9C00LDQu9C10L3QsCDQv9C+0LvQvdC+0YHRgtGM0Y4=");
			IsPrevDeleted_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_IsPrevDeleted, IsPrevDeleted_);
			OldHeader_ = new BELLERIA.BLL.Fields.FieldRow(F_N_OldHeader, System.Guid.Empty, this.Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
			OldHeader_.CodeName = "RowReference";
			OldHeader_.AllowDBNull =  true;
			OldHeader_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0LPRgNCw0YTQsA==");
			OldHeader_.ParentRow = (BELLERIA.BLL.Document.IRow)this;

		    this.fieldAdd(F_N_OldHeader, OldHeader_);

			if (parent != null && !isTemplate_)
			{
			}

			// Set only when the base row exposes this field; with no parent tree row it becomes
			// Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID);
			}	
			// Registers the row with its document only when the document implements
			// IObjectSubscriber; with any other document this step is skipped.
			if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				(this.Document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_Row(this);
			}

			onload = false;
		}
		
		/// <summary>
		/// Offers only headers whose parent row ID matches the ID of this row's great-grandparent.
		/// The chain is this row, then RALDEVIK_TABLE_PREV, then LORRANIA_REPORT_TABLE, then its
		/// parent. The casts give null for any other parent type and then throw on the dereference,
		/// so the row must sit in exactly that hierarchy.
		/// </summary>
		private void CurrentHeader_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			var groupAnd = e.GetGroup("64296582946a4ec3b3b24fdc578a2332", FDFilterGroup_operand.AND, true);
			var group = groupAnd.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "391f33020a7541b1ae81ebdecfd1851e");
			var filter_value = ((this.ParentRow as RALDEVIK_TABLE_PREV).ParentRow as LORRANIA_REPORT_TABLE).ParentRow.ID;
			// Keeps only candidates whose Row_ParentRowID equals the ID found above, with AND
			// inside the group that was just added.
			group.AddFilter("Row_ParentRowID", FDFilter_operand.equal, filter_value);
		}
		#endregion
		#region Методы
        /// <summary>
        /// Сохранение строки
        /// </summary>
        /// <param name="recursive">Сохранение всех строк</param>
		public override bool Save(bool recursive)
        {
			// Both hooks run even for template rows. A template is never passed to base.Save and
			// reports true.
			bool ReturnValue = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
	        	ReturnValue = base.Save(recursive);
			}
            AfterSave_ManualCode(recursive);
			return ReturnValue;
        }

        /// <summary>
        /// Сохранение строки
        /// </summary>
        public override bool Save()
        {
			bool ReturnValue = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
	        	ReturnValue = base.Save();
			}
            // The parameterless overload passes false to the after hook, the same value a
            // non-recursive Save(false) would pass.
            AfterSave_ManualCode(false);
			return ReturnValue;
        }

        /// <summary>
		/// Возвращает строки в указанной таблице,
        /// используя ключ связи строк.
        /// </summary>
        /// <param name="Key">Ключ связи строк</param>
        /// <returns>Дочерние строки в указанной таблице</returns>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
			// Template rows and null or blank keys return null before the key is examined.
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key)
			{
            }

            return null;
        }
        /// <summary>
		/// Возвращает представление строки.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
		{
			// The explicit interface member forwards to the public override, so callers that use
			// IRow get the same text.
			get { return this.Summary; }
        }
        public override string Summary
        {
			get
			{
				// The order of precedence is: template rows give TypeName, then a non-blank
				// calculated template summary, then the two control codes, then the Name field,
				// then the creator's summary. GetSummary_ManualCode then gets the last word.
				if (isTemplate_)
					return TypeName;

				String ReturnValue = String.Empty;
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					ReturnValue = base.CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(ReturnValue))
					{
						return ReturnValue;
					}
				}
				// Each non-empty code is followed by one space, so control codes "A1" and "B2"
				// give "A1 B2 ", including the trailing space.
				ReturnValue =
							(FIELD_NewControleCode.IsEmpty ? System.String.Empty : NewControleCode_Summary + " ") + 
							(FIELD_OldControleCode.IsEmpty ? System.String.Empty : OldControleCode_Summary + " ") +
							String.Empty;
				if (String.IsNullOrWhiteSpace(ReturnValue))
                {
					// The fallback runs only when the row has at least one field key; otherwise
					// the blank text goes on to the hook.
					if (this.FieldKeys.Count > 0)
				    {
				        BELLERIA.BLL.Document.IField field_temp = FieldByName("Name");
				        if ((field_temp != null) && (field_temp.FieldValue != null))
				        {
				            ReturnValue = field_temp.FieldValue.ToString();
                        }
				        else
				        {
				            // Text of 512 characters or more is cut to its first 511; a
				            // 600-character account summary becomes 511 characters.
				            if (CreatedByRef_Summary != null)
				                if (CreatedByRef_Summary.Length < 512)
				                    ReturnValue = CreatedByRef_Summary;
                                else
				                    ReturnValue = CreatedByRef_Summary.Substring(0, 511);
				        }
				    }
                }
                ReturnValue = GetSummary_ManualCode(ReturnValue);
				return ReturnValue;
			}
        }

        /// <summary>
		/// Копирует строку.
        /// </summary>
        /// <returns>Копия строки</returns>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            // The copy shares this row's manager, document, collection, parent and tree parent and
            // is never a template. isCopy_ is set before CopyTo fills in the values.
            BELLERIA.BLL.Document.IRow row_new = new RALDEVIK_HEADER_PREV(manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			(row_new as RALDEVIK_HEADER_PREV).isCopy_ = true;
            this.CopyTo(row_new);
            return row_new;
        }

        /// <summary>
		/// Копирует значения строки в существующую строку.
        /// </summary>
        /// <param name="row">Существующая строка</param>
        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
            return;
        }
		/// <summary>
		/// Binds each typed backing field again to the object stored under its name in
		/// fieldcollection. A key that holds a field of another type makes the cast throw, and a
		/// field added in initRow but missing here would leave its property pointing at the old
		/// object.
		/// </summary>
		protected override void loadFieldsBack()
		{
			CreatedByRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_CreatedByRef];
			CreatedDT_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_CreatedDT];
			CurrentHeader_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_CurrentHeader];
			NewControleCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_NewControleCode];
			OldControleCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_OldControleCode];
			NewCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_NewCode];
			OldCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_OldCode];
			IsPrevDeleted_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsPrevDeleted];
			OldHeader_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_OldHeader];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
        {
			base.loadCollectionBack();
		}

        /// <summary>
        /// Запись содержит мультиязычные данные
        /// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false; }
        } 

        /// <summary>
        /// Запись протоколируема
        /// </summary>
		public override bool IsLoggable
		{
			get { return false; }
        } 

        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
			base.setCollectionInCopy(row_in);
        }

		#endregion
		#region Методы ручной вставки
        /// <summary>
        /// Добавочный код в начале конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Добавочный код в конце конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Добавочный код в GetSummary
        /// </summary>
        protected string GetSummary_ManualCode(String result)
        {
            // Returns its input unchanged, so Summary returns exactly the text it built.
            return result;
        }
        /// <summary>
        /// Добавочный код, вызывающийся перед сохранением
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
        }
        /// <summary>
        /// Добавочный код, вызывающийся после сохранения
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion
    }
}
