/*
 * Builds and maintains one comment row of a RALDEVIK document, keeping every value in a typed
 * field object that is also registered in the row's field collection. Each constructor runs
 * BeforeConstructor_ManualCode, sets the type names and calls initRow, then runs
 * AfterConstructor_ManualCode last. initRow removes ParentRowID, creates and registers the fields,
 * stamps the row with the current time and the logged-in account, and subscribes it to the
 * document. Typed properties read and write through those field objects, and loadFieldsBack
 * re-links them to the collection by field name. Save, Summary, PieceByKey and Copy wrap the base
 * Row with template checks and manual-code hooks.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
#pragma warning disable CA1707 // Удалите символы подчеркивания из имен элементов
    /// <summary>
    /// One comment entry of a RALDEVIK document. It holds a sequence number, creation time and
    /// author, the comment text, section, table, header and row codes, and an additional note.
    /// </summary>
    public class RALDEVIK_COMMENTS :
        Row, IRow, IRowEvents
    {
        /// <summary>
        /// Row template fetched from the document in initRow, only for non-template rows that have
        /// a document; it stays null otherwise.
        /// </summary>
        protected IRow rowtemplate;
        private FieldInt Sequence_ = null;
        public const string F_N_Sequence = "Sequence";
        public FieldInt FIELD_Sequence
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.Sequence_; }
        }
        /// <summary>
        /// Each _Summary property returns the field's ViewValue as text, or an empty string when
        /// ViewValue is null; Summary combines the first three of them.
        /// </summary>
        public string Sequence_Summary { get { return ((this.FIELD_Sequence.ViewValue) == null ? string.Empty : this.FIELD_Sequence.ViewValue.ToString()); } }

        /// <summary>
        /// The typed properties dereference their backing field members, which are null until
        /// initRow creates them, so using them earlier, for example inside
        /// BeforeConstructor_ManualCode, throws NullReferenceException.
        /// </summary>
        public Int32 Sequence { [System.Diagnostics.DebuggerStepThrough]  get { return this.Sequence_.Value; } [System.Diagnostics.DebuggerStepThrough]  set { this.Sequence_.Value = value; } }
        private FieldDateTime CreatedDT_ = null;
        public const string F_N_CreatedDT = "CreatedDT";
        public FieldDateTime FIELD_CreatedDT
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.CreatedDT_; }
        }
        public string CreatedDT_Summary { get { return ((this.FIELD_CreatedDT.ViewValue) == null ? string.Empty : this.FIELD_CreatedDT.ViewValue.ToString()); } }

        public DateTime CreatedDT { [System.Diagnostics.DebuggerStepThrough]  get { return this.CreatedDT_.Value; } [System.Diagnostics.DebuggerStepThrough]  set { this.CreatedDT_.Value = value; } }
        private FieldRow CreatedBY_ = null;
        public const string F_N_CreatedBY = "CreatedBY";
        public FieldRow FIELD_CreatedBY
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.CreatedBY_; }
        }
        public string CreatedBY_Summary { get { return ((this.FIELD_CreatedBY.ViewValue) == null ? string.Empty : this.FIELD_CreatedBY.ViewValue.ToString()); } }
        public IRow CreatedBY { [System.Diagnostics.DebuggerStepThrough]  get { return this.CreatedBY_.Value; } [System.Diagnostics.DebuggerStepThrough]  set { this.CreatedBY_.Value = value; } }
        private FieldMemo TheComment_ = null;
        public const string F_N_TheComment = "TheComment";
        public FieldMemo FIELD_TheComment
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.TheComment_; }
        }
        public string TheComment_Summary { get { return ((this.FIELD_TheComment.ViewValue) == null ? string.Empty : this.FIELD_TheComment.ViewValue.ToString()); } }

        public String TheComment { [System.Diagnostics.DebuggerStepThrough]  get { return this.TheComment_.Value; } [System.Diagnostics.DebuggerStepThrough]  set { this.TheComment_.Value = value; } }
        private FieldString PieceCode_ = null;
        public const string F_N_PieceCode = "PieceCode";
        public FieldString FIELD_PieceCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.PieceCode_; }
        }
        public string PieceCode_Summary { get { return ((this.FIELD_PieceCode.ViewValue) == null ? string.Empty : this.FIELD_PieceCode.ViewValue.ToString()); } }

        public String PieceCode { [System.Diagnostics.DebuggerStepThrough]  get { return this.PieceCode_.Value; }
        // Null, empty or whitespace values are stored unchanged; anything else is cut to 250
        // characters, matching MaxLength, so a 300-character code keeps its first 250. TableCode,
        // HeaderCode and RowCode follow the same rule.
        [System.Diagnostics.DebuggerStepThrough]  set { if( string.IsNullOrWhiteSpace(value) ) { this.PieceCode_.Value = value; } else { this.PieceCode_.Value = (value.Length > 250) ? value.Substring(0,250) : value; } } }
        private FieldString TableCode_ = null;
        public const string F_N_TableCode = "TableCode";
        public FieldString FIELD_TableCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.TableCode_; }
        }
        public string TableCode_Summary { get { return ((this.FIELD_TableCode.ViewValue) == null ? string.Empty : this.FIELD_TableCode.ViewValue.ToString()); } }

        public String TableCode { [System.Diagnostics.DebuggerStepThrough]  get { return this.TableCode_.Value; }
        [System.Diagnostics.DebuggerStepThrough]  set { if( string.IsNullOrWhiteSpace(value) ) { this.TableCode_.Value = value; } else { this.TableCode_.Value = (value.Length > 250) ? value.Substring(0,250) : value; } } }
        private FieldString HeaderCode_ = null;
        public const string F_N_HeaderCode = "HeaderCode";
        public FieldString FIELD_HeaderCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.HeaderCode_; }
        }
        public string HeaderCode_Summary { get { return ((this.FIELD_HeaderCode.ViewValue) == null ? string.Empty : this.FIELD_HeaderCode.ViewValue.ToString()); } }

        public String HeaderCode { [System.Diagnostics.DebuggerStepThrough]  get { return this.HeaderCode_.Value; }
        [System.Diagnostics.DebuggerStepThrough]  set { if( string.IsNullOrWhiteSpace(value) ) { this.HeaderCode_.Value = value; } else { this.HeaderCode_.Value = (value.Length > 250) ? value.Substring(0,250) : value; } } }
        private FieldString RowCode_ = null;
        public const string F_N_RowCode = "RowCode";
        public FieldString FIELD_RowCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.RowCode_; }
        }
        public string RowCode_Summary { get { return ((this.FIELD_RowCode.ViewValue) == null ? string.Empty : this.FIELD_RowCode.ViewValue.ToString()); } }

        public String RowCode { [System.Diagnostics.DebuggerStepThrough]  get { return this.RowCode_.Value; }
        [System.Diagnostics.DebuggerStepThrough]  set { if( string.IsNullOrWhiteSpace(value) ) { this.RowCode_.Value = value; } else { this.RowCode_.Value = (value.Length > 250) ? value.Substring(0,250) : value; } } }
        private FieldMemo AditionalNote_ = null;
        public const string F_N_AditionalNote = "AditionalNote";
        public FieldMemo FIELD_AditionalNote
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { return this.AditionalNote_; }
        }
        public string AditionalNote_Summary { get { return ((this.FIELD_AditionalNote.ViewValue) == null ? string.Empty : this.FIELD_AditionalNote.ViewValue.ToString()); } }

        public String AditionalNote { [System.Diagnostics.DebuggerStepThrough]  get { return this.AditionalNote_.Value; } [System.Diagnostics.DebuggerStepThrough]  set { this.AditionalNote_.Value = value; } }

		/// <summary>
		/// Constructor for a row with a known ID. It is the only one that marks the row new and
		/// writes IDnew into the ID field, with onload set around that write; the others leave
		/// isNew and the ID to the base.
		/// </summary>
		public RALDEVIK_COMMENTS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_COMMENTS(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_COMMENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow,parentTreeRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base. With it set, initRow skips fetching rowtemplate, and
		/// Save, Summary and PieceByKey take their template paths.
		/// </summary>
		public RALDEVIK_COMMENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow,parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_COMMENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Used by Copy. The typeName argument reaches the base constructor, but typeName_ is then
		/// set to RALDEVIK_COMMENTS here regardless of it.
		/// </summary>
		public RALDEVIK_COMMENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow,parentTreeRow , template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public RALDEVIK_COMMENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = @"RALDEVIK_COMMENTS";
			documentTypeName_ = @"RALDEVIK";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks the row as a collection row and sets its caption from a Base64 string decoded
			// by SystemUtils.
			this.rowDataType_ = RowDataType.Collection;
 			current_caption_ = SystemUtils.StringFromBase64String(@"0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA=");
            // The template is looked up under this row's type name only when a document is present
            // and the row is not itself a template.
            if (this.document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_COMMENTS");
			// ParentRowID is removed before the typed fields are added, so rows of this type do
			// not carry that field.
			fieldRemove("ParentRowID");
			// onload stays true from here to the end of initRow, covering field creation, default
			// assignment, the ParentTreeRowID write and document subscription.
			this.onload = true;
			summary_template_ = "";
			// Every field follows the same steps: create it with its default, set CodeName,
			// nullability and caption, point ParentRow at this row, then register it with fieldAdd
			// under its F_N_ constant. That name is what loadFieldsBack later looks up.
			Sequence_ = new FieldInt(F_N_Sequence, new object[] { 0 });
			Sequence_.CodeName = "Int";
			// Only Sequence, CreatedDT, CreatedBY and HeaderCode are marked non-nullable; the
			// comment, the note and the piece, table and row codes allow DB nulls.
			Sequence_.AllowDBNull = false;
            Sequence_.Caption = SystemUtils.StringFromBase64String(@"4oSWINC/LtC/Lg==");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			CreatedDT_ = new FieldDateTime(F_N_CreatedDT, new object[] { DateTime.MinValue });
			CreatedDT_.CodeName = "DateTime";
			CreatedDT_.AllowDBNull = false;
            CreatedDT_.Caption = SystemUtils.StringFromBase64String(@"0KHQvtC30LTQsNC9");
			CreatedDT_.ParentRow = this;
			fieldAdd(F_N_CreatedDT, CreatedDT_);
			// CreatedDT starts at DateTime.MinValue and is immediately overwritten with the local
			// DateTime.Now. Every constructed instance, copies and templates included, therefore
			// carries its construction time until another value is assigned.
			CreatedDT_.AssignValue(DateTime.Now);
			// A row reference with an empty Guid default and the account type names passed to
			// FieldRow. It is then set to Manager.CurrentLoggedAccount, so Manager must already be
			// set by the base constructor or this dereference throws.
			CreatedBY_ = new FieldRow(F_N_CreatedBY, new object[] { Guid.Empty, this.Manager, "STDAcc_Account", "STDAccount", this});
			CreatedBY_.CodeName = "RowReference";
			CreatedBY_.AllowDBNull = false;
            CreatedBY_.Caption = SystemUtils.StringFromBase64String(@"0KHQvtC30LTQsNC7");
			CreatedBY_.ParentRow = this;
            fieldAdd(F_N_CreatedBY, CreatedBY_);
			CreatedBY_.AssignValue(this.Manager.CurrentLoggedAccount);
			TheComment_ = new FieldMemo(F_N_TheComment, new object[] { string.Empty });
			TheComment_.CodeName = "Memo";
			TheComment_.AllowDBNull = true;
            TheComment_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC80LXQvdGC0LDRgNC40Lk=");
			TheComment_.ParentRow = this;
			fieldAdd(F_N_TheComment, TheComment_);
			PieceCode_ = new FieldString(F_N_PieceCode, new object[] { string.Empty });
			// This MaxLength of 250 is the same limit that the property setters enforce by
			// truncation.
			PieceCode_.MaxLength = 250;
			PieceCode_.CodeName = "String";
			PieceCode_.AllowDBNull = true;
            PieceCode_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0INGA0LDQt9C00LXQu9Cw");
			PieceCode_.ParentRow = this;
			fieldAdd(F_N_PieceCode, PieceCode_);
			TableCode_ = new FieldString(F_N_TableCode, new object[] { string.Empty });
			TableCode_.MaxLength = 250;
			TableCode_.CodeName = "String";
			TableCode_.AllowDBNull = true;
            TableCode_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0INGC0LDQsdC70LjRhtGL");
			TableCode_.ParentRow = this;
			fieldAdd(F_N_TableCode, TableCode_);
			HeaderCode_ = new FieldString(F_N_HeaderCode, new object[] { string.Empty });
			HeaderCode_.MaxLength = 250;
			HeaderCode_.CodeName = "String";
			HeaderCode_.AllowDBNull = false;
            HeaderCode_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0INC30LDQs9C+0LvQvtCy0LrQsA==");
			HeaderCode_.ParentRow = this;
			fieldAdd(F_N_HeaderCode, HeaderCode_);
			RowCode_ = new FieldString(F_N_RowCode, new object[] { string.Empty });
			RowCode_.MaxLength = 250;
			RowCode_.CodeName = "String";
			RowCode_.AllowDBNull = true;
            RowCode_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0INGB0YLRgNC+0LrQuA==");
			RowCode_.ParentRow = this;
			fieldAdd(F_N_RowCode, RowCode_);
			AditionalNote_ = new FieldMemo(F_N_AditionalNote, new object[] { string.Empty });
			AditionalNote_.CodeName = "Memo";
			AditionalNote_.AllowDBNull = true;
            AditionalNote_.Caption = SystemUtils.StringFromBase64String(@"0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90LDRjyDQuNC90YTQvtGA0LzQsNGG0LjRjyAo0Y/Rh9C10LnQutCwKQ==");
			AditionalNote_.ParentRow = this;
			fieldAdd(F_N_AditionalNote, AditionalNote_);
			//ManualCode RALDEVIK_COMMENTS
			if (parent != null && !isTemplate_)
			{ }
			// When the base defines a ParentTreeRowID field, it is filled from ParentTreeRow, or
			// with Guid.Empty when there is no tree parent.
			if (this.FieldByName("ParentTreeRowID") != null)
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null? Guid.Empty : this.ParentTreeRow.ID;
			// The row is subscribed only when the document implements IObjectSubscriber; otherwise
			// it is left unsubscribed.
			if (this.Document is IObjectSubscriber)
				((IObjectSubscriber)this.Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Both Save overloads call the before and after hooks even for templates, but only
		/// non-template rows reach base Save. A template therefore returns true without saving
		/// anything.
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

		/// <summary>
		/// This row type exposes no keyed sub-collections: every key, null and whitespace included,
		/// yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string key = Key;
			switch (key)
			{
				default:
					break;
			}
			return null;
		}

		string IRow.Summary { get => this.Summary; }

        /// <summary>
        /// Preference order: the calculated template summary when summary_template_ is set and
        /// yields text, then the joined field summaries, then a Name field, then Sequence_Summary.
        /// initRow sets summary_template_ to empty, so the first branch is skipped unless it is
        /// changed later.
        /// </summary>
        public override string Summary { get 
			{
				// Template rows summarise as their type name and skip the manual-code hook.
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					result = this.CalculatedSummary(this.summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Each non-empty field contributes its summary followed by a space. With Sequence
				// 3 and a set creation time and author, the result is "3 <time> <author> " with a
				// trailing space; with only Sequence set it is "3 ".
				result = string.Empty + 
                 ((this.FIELD_Sequence.IsEmpty) ? string.Empty : this.Sequence_Summary + " ") + 
                 ((this.FIELD_CreatedDT.IsEmpty) ? string.Empty : this.CreatedDT_Summary + " ") + 
                 ((this.FIELD_CreatedBY.IsEmpty) ? string.Empty : this.CreatedBY_Summary + " ") + 
                 string.Empty;
				// When all three parts are empty and the row has fields, the value of a non-null
				// Name field is used. Failing that, Sequence_Summary is used, cut to its first 511
				// characters when it is 512 or longer.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (this.FieldKeys.Count > 0)
					{
                        IField nameField = FieldByName("Name");
                        if (nameField != null && nameField.FieldValue != null)
                        {
                            result = nameField.FieldValue.ToString();
                        }
                        else 
						{
                            if (Sequence_Summary is not null)
                            {
                                if (Sequence_Summary.Length < 512) result = Sequence_Summary; 
                                else result = Sequence_Summary.Substring(0, 511);
                            }
                        }
					}
				}
				// Every non-template path ends in GetSummary_ManualCode, which currently returns
				// its input unchanged.
				result = GetSummary_ManualCode(result);
				return result;
		}}

        public override IRow Copy()
        {
            // The copy is built through the manager-aware constructor with template false and this
            // row's type name. It therefore runs initRow again, with a fresh time stamp, the
            // current account and document subscription, before CopyTo is applied.
            IRow result =  new RALDEVIK_COMMENTS(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false,this.TypeName);
            ((RALDEVIK_COMMENTS)result).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Re-reads each typed member from fieldcollection by its F_N_ name, so the typed
            // properties point at the same field objects the collection now holds. A field of a
            // different type under that name makes the cast throw InvalidCastException.
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
            CreatedBY_ = (FieldRow)fieldcollection[F_N_CreatedBY];
            TheComment_ = (FieldMemo)fieldcollection[F_N_TheComment];
            PieceCode_ = (FieldString)fieldcollection[F_N_PieceCode];
            TableCode_ = (FieldString)fieldcollection[F_N_TableCode];
            HeaderCode_ = (FieldString)fieldcollection[F_N_HeaderCode];
            RowCode_ = (FieldString)fieldcollection[F_N_RowCode];
            AditionalNote_ = (FieldMemo)fieldcollection[F_N_AditionalNote];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        /// <summary>
        /// Rows of this type report no multilanguage data, and IsLoggable below excludes them from
        /// logging.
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
            get { return false; }
        }
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }


        #region ManualCodeRegion

//------------------------------------------------------------------------------
// Begin - Manual Code Region
//------------------------------------------------------------------------------
#pragma warning disable CA1822 // Пометить члены как static
#pragma warning disable IDE0060 // Удалите неиспользуемый параметр
#pragma warning disable S1186 // Методы не должны быть пустыми
#pragma warning disable S4136
        protected void BeforeConstructor_ManualCode() { }
        /// <summary>
        /// Both constructor hooks are empty. BeforeConstructor_ManualCode runs before typeName_ and
        /// the fields are set, while this one runs after initRow has built and subscribed the row.
        /// </summary>
        protected void AfterConstructor_ManualCode() { }



//------------------------------------------------------------------------------
// End - Manual Code Region
//------------------------------------------------------------------------------



        protected string GetSummary_ManualCode(string result)
        {
//------------------------------------------------------------------------------
// Get_Summary_ManualCode - Begin
//------------------------------------------------------------------------------

            return result;

//------------------------------------------------------------------------------
// Get_Summary_ManualCode - End
//------------------------------------------------------------------------------

        }

        /// <summary>
        /// Runs before the template check, so it is called for template rows too.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
//------------------------------------------------------------------------------
// BeforeSave_ManualCode - Begin
//------------------------------------------------------------------------------


//------------------------------------------------------------------------------
// BeforeSave_ManualCode - End
//------------------------------------------------------------------------------
        }

        /// <summary>
        /// Its parameter receives the recursive flag given to Save, and false from the
        /// parameterless overload, not the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
//------------------------------------------------------------------------------
// AfterSave_ManualCode - Begin
//------------------------------------------------------------------------------

//------------------------------------------------------------------------------
// AfterSave_ManualCode - End
//------------------------------------------------------------------------------
        }

#pragma warning restore S4136
#pragma warning restore S1186 // Методы не должны быть пустыми
#pragma warning restore IDE0060 // Удалите неиспользуемый параметр
#pragma warning restore CA1822 // Пометить члены как static

        #endregion
    }
}
