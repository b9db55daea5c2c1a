/*
 * Defines RALDEVIK_TABLE_PREV, a PRIVONEX row type that records who created it and when, an
 * optional reference to a LORRANIA_REPORT_TABLE row, several old/new code strings and a memo
 * comment, and owns three child piece collections. Every constructor passes through initRow, which
 * builds each typed field, gives it a caption decoded from Base64, registers it with fieldAdd and
 * seeds creator and timestamp, then creates the piece collections when the row has a parent and is
 * not a template. The typed properties read and write through the private field objects, and
 * loadFieldsBack and loadCollectionBack re-point those references by the F_N_ names and piece
 * keys. Save, Summary and the constructors call empty manual-code hooks around their work.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.PRIVONEX;
namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public class RALDEVIK_TABLE_PREV: Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only in initRow, and only when the row has a document and is not a template; in
		/// every other case it stays null.
		/// </summary>
		protected IRow rowtemplate;
		
		/// <summary>
		/// CreatedByRef
		/// </summary>
		public const string F_N_CreatedByRef = "CreatedByRef";
		
		/// <summary>
		/// CreatedDT
		/// </summary>
		public const string F_N_CreatedDT = "CreatedDT";
		
		/// <summary>
		/// PreviouseTable
		/// </summary>
		public const string F_N_PreviouseTable = "PreviouseTable";
		
		/// <summary>
		/// NewControleCode
		/// </summary>
		public const string F_N_NewControleCode = "NewControleCode";
		
		/// <summary>
		/// OldControleCode
		/// </summary>
		public const string F_N_OldControleCode = "OldControleCode";
		
		/// <summary>
		/// NewPieceCode
		/// </summary>
		public const string F_N_NewPieceCode = "NewPieceCode";
		
		/// <summary>
		/// OldPieceCode
		/// </summary>
		public const string F_N_OldPieceCode = "OldPieceCode";
		
		/// <summary>
		/// TheComment
		/// </summary>
		public const string F_N_TheComment = "TheComment";
		
		/// <summary>
		/// NewCodeTable
		/// </summary>
		public const string F_N_NewCodeTable = "NewCodeTable";
		
		/// <summary>
		/// OldTableCode
		/// </summary>
		public const string F_N_OldTableCode = "OldTableCode";
		

	    
        #region Fields
        /// <summary>
        /// Typed handles to the field objects that initRow registers with fieldAdd under the
        /// matching F_N_ name. The properties below go through these handles, so each must point at
        /// the instance held in the base field collection; loadFieldsBack restores them by name.
        /// </summary>
        private FieldRow CreatedByRef_ = null;
		private FieldDateTime CreatedDT_ = null;
		private FieldRow PreviouseTable_ = null;
		private FieldString NewControleCode_ = null;
		private FieldString OldControleCode_ = null;
		private FieldString NewPieceCode_ = null;
		private FieldString OldPieceCode_ = null;
		private FieldMemo TheComment_ = null;
		private FieldString NewCodeTable_ = null;
		private FieldString OldTableCode_ = null;
        #endregion
        #region Пиечи и поля что бы не было путаницы создаем сразу два поля ссылки И документ С и документ критериев
        /// <summary>
        /// Each caption is decoded from Base64 once per instance. Each Key constant is both the
        /// registration key passed to PieceCollectionAdd and the lookup key used by PieceByKey and
        /// loadCollectionBack, so the three uses must stay identical.
        /// </summary>
        public string RALDEVIK_ROW_PREVCaption = SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YHRgtGA0L7Qug==");
        public const string RALDEVIK_ROW_PREVKey = "RALDEVIK_ROW_PREV";
        private RALDEVIK_ROW_PREVCollection RALDEVIK_ROW_PREVCollection_ = null;
        public string RALDEVIK_HEADER_PREVCaption = SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0LfQsNCz0L7Qu9C+0LLQutC+0LI=");
        public const string RALDEVIK_HEADER_PREVKey = "RALDEVIK_HEADER_PREV";
        private RALDEVIK_HEADER_PREVCollection RALDEVIK_HEADER_PREVCollection_ = null;
        public string RALDEVIK_TABLE_DEPENDEDCaption = SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
        public const string RALDEVIK_TABLE_DEPENDEDKey = "RALDEVIK_TABLE_DEPENDED";
        private RALDEVIK_TABLE_DEPENDEDCollection RALDEVIK_TABLE_DEPENDEDCollection_ = null;
        #endregion
        /// <summary>
        /// Gives direct access to the field object (caption, ViewValue, events) rather than to its
        /// value.
        /// </summary>
        public Fields.FieldRow FIELD_CreatedByRef
        {
            get { return this.CreatedByRef_; }
        }

        /// <summary>
        /// Returns string.Empty when the field has no view value, so callers such as Summary can
        /// test Length without a null check.
        /// </summary>
        public string CreatedByRef_Summary
        {
            get { return FIELD_CreatedByRef.ViewValue == null ? string.Empty : FIELD_CreatedByRef.ViewValue.ToString(); }
        }
        /// <summary>
        /// Holds the creating account's row; initRow fills it from Manager.CurrentLoggedAccount,
        /// and the field does not allow DB null.
        /// </summary>
        public IRow CreatedByRef 
		{
			get { return this.CreatedByRef_.Value; }
			set { this.CreatedByRef_.Value = value; }
		}

        public Fields.FieldDateTime FIELD_CreatedDT
        {
            get { return this.CreatedDT_; }
        }

        public string CreatedDT_Summary
        {
            get { return FIELD_CreatedDT.ViewValue == null ? string.Empty : FIELD_CreatedDT.ViewValue.ToString(); }
        }
        /// <summary>
        /// Starts at DateTime.MinValue in the field constructor and is then overwritten with
        /// DateTime.Now (local time) in initRow, so a new row carries its construction time.
        /// </summary>
        public System.DateTime CreatedDT 
		{
			get { return this.CreatedDT_.Value; }
			set { this.CreatedDT_.Value = value; }
		}

        public Fields.FieldRow FIELD_PreviouseTable
        {
            get { return this.PreviouseTable_; }
        }

        public string PreviouseTable_Summary
        {
            get { return FIELD_PreviouseTable.ViewValue == null ? string.Empty : FIELD_PreviouseTable.ViewValue.ToString(); }
        }
        /// <summary>
        /// The candidate rows offered for this reference are narrowed by
        /// PreviouseTable_OnFieldFilter, which initRow subscribes to the field's OnFieldFilter
        /// event.
        /// </summary>
        public IRow PreviouseTable 
		{
			get { return this.PreviouseTable_.Value; }
			set { this.PreviouseTable_.Value = value; }
		}

        public Fields.FieldString FIELD_NewControleCode
        {
            get { return this.NewControleCode_; }
        }

        public string NewControleCode_Summary
        {
            get { return FIELD_NewControleCode.ViewValue == null ? string.Empty : FIELD_NewControleCode.ViewValue.ToString(); }
        }
        /// <summary>
        /// Null, empty or whitespace-only values are stored unchanged. Any other value is cut to
        /// its first 255 characters, the same limit as MaxLength set in initRow; for example a
        /// 300-character code is stored as its first 255 characters.
        /// </summary>
        public string NewControleCode 
		{
			get { return this.NewControleCode_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.NewControleCode_.Value = value;
				}
				else
				{
						this.NewControleCode_.Value = (value.Length > 255 ? value.Substring(0,255) : value);
				}
			}
		}

        public Fields.FieldString FIELD_OldControleCode
        {
            get { return this.OldControleCode_; }
        }

        public string OldControleCode_Summary
        {
            get { return FIELD_OldControleCode.ViewValue == null ? string.Empty : FIELD_OldControleCode.ViewValue.ToString(); }
        }
        /// <summary>
        /// Same rule as NewControleCode, but with a 250-character limit matching this field's
        /// MaxLength. For example a 260-character value keeps characters 0 to 249, while "   " is
        /// stored as-is without trimming.
        /// </summary>
        public string OldControleCode 
		{
			get { return this.OldControleCode_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.OldControleCode_.Value = value;
				}
				else
				{
						this.OldControleCode_.Value = (value.Length > 250 ? value.Substring(0,250) : value);
				}
			}
		}

        public Fields.FieldString FIELD_NewPieceCode
        {
            get { return this.NewPieceCode_; }
        }

        public string NewPieceCode_Summary
        {
            get { return FIELD_NewPieceCode.ViewValue == null ? string.Empty : FIELD_NewPieceCode.ViewValue.ToString(); }
        }
        /// <summary>
        /// Truncates to 250 characters unless the value is null or whitespace, which is stored
        /// untouched.
        /// </summary>
        public string NewPieceCode 
		{
			get { return this.NewPieceCode_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.NewPieceCode_.Value = value;
				}
				else
				{
						this.NewPieceCode_.Value = (value.Length > 250 ? value.Substring(0,250) : value);
				}
			}
		}

        public Fields.FieldString FIELD_OldPieceCode
        {
            get { return this.OldPieceCode_; }
        }

        public string OldPieceCode_Summary
        {
            get { return FIELD_OldPieceCode.ViewValue == null ? string.Empty : FIELD_OldPieceCode.ViewValue.ToString(); }
        }
        /// <summary>
        /// Truncates to 250 characters unless the value is null or whitespace, which is stored
        /// untouched.
        /// </summary>
        public string OldPieceCode 
		{
			get { return this.OldPieceCode_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.OldPieceCode_.Value = value;
				}
				else
				{
						this.OldPieceCode_.Value = (value.Length > 250 ? value.Substring(0,250) : value);
				}
			}
		}

        public Fields.FieldMemo FIELD_TheComment
        {
            get { return this.TheComment_; }
        }

        public string TheComment_Summary
        {
            get { return FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString(); }
        }
        /// <summary>
        /// Memo field: no length cap is applied here, unlike the string code properties.
        /// </summary>
        public string TheComment 
		{
			get { return this.TheComment_.Value; } 
			set { 
				this.TheComment_.Value = value;
			}
		}

        public Fields.FieldString FIELD_NewCodeTable
        {
            get { return this.NewCodeTable_; }
        }

        public string NewCodeTable_Summary
        {
            get { return FIELD_NewCodeTable.ViewValue == null ? string.Empty : FIELD_NewCodeTable.ViewValue.ToString(); }
        }
        /// <summary>
        /// Truncates to 250 characters unless the value is null or whitespace, which is stored
        /// untouched.
        /// </summary>
        public string NewCodeTable 
		{
			get { return this.NewCodeTable_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.NewCodeTable_.Value = value;
				}
				else
				{
						this.NewCodeTable_.Value = (value.Length > 250 ? value.Substring(0,250) : value);
				}
			}
		}

        public Fields.FieldString FIELD_OldTableCode
        {
            get { return this.OldTableCode_; }
        }

        public string OldTableCode_Summary
        {
            get { return FIELD_OldTableCode.ViewValue == null ? string.Empty : FIELD_OldTableCode.ViewValue.ToString(); }
        }
        /// <summary>
        /// Truncates to 250 characters unless the value is null or whitespace, which is stored
        /// untouched.
        /// </summary>
        public string OldTableCode 
		{
			get { return this.OldTableCode_.Value; } 
			set { 
				if (string.IsNullOrWhiteSpace(value))
				{
					this.OldTableCode_.Value = value;
				}
				else
				{
						this.OldTableCode_.Value = (value.Length > 250 ? value.Substring(0,250) : value);
				}
			}
		}

        /// <summary>
        /// Null when the row was built without a parent collection or as a template, because
        /// initRow then skips creating the pieces.
        /// </summary>
        public RALDEVIK_ROW_PREVCollection RALDEVIK_ROW_PREVCollection
        {
            get { return this.RALDEVIK_ROW_PREVCollection_; }
        }

        public RALDEVIK_HEADER_PREVCollection RALDEVIK_HEADER_PREVCollection
        {
            get { return this.RALDEVIK_HEADER_PREVCollection_; }
        }

        public RALDEVIK_TABLE_DEPENDEDCollection RALDEVIK_TABLE_DEPENDEDCollection
        {
            get { return this.RALDEVIK_TABLE_DEPENDEDCollection_; }
        }

        #region constructors
        /// <summary>
		/// Subscriber constructor
		/// </summary>
		/// <param name="parentFieldCollection">RowCollection, where row is created</param>
		/// <param name="parentRow">Parent row</param>
		/// <param name="IDnew">Row ID</param>
        public RALDEVIK_TABLE_PREV(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
			FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Most common row constructor
        /// </summary>
        /// <param name="parentFieldCollection">RowCollection, where row is created</param>
        /// <param name="parentRow">Parent row</param>
        /// <remarks>If it is document group row, DB record is created</remarks>
        public RALDEVIK_TABLE_PREV(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Row constructor
        /// </summary>
        /// <param name="parentFieldCollection">Parent RowCollection</param>
        /// <param name="parentRow">Parent row</param>
        /// <param name="parentTreeRow">Parent tree row</param>
        /// <remarks>Not used yet</remarks>
        public RALDEVIK_TABLE_PREV(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

		/// <summary>
		/// Row constructor
		/// </summary>
		/// <param name="document">Parent document interface</param>
		/// <param name="parentFieldCollection">Parent RowCollection</param>
		/// <param name="parentRow">Parent row</param>
		/// <param name="parentTreeRow">Parent tree row</param>
		/// <param name="template">If template mode is true</param>
		public RALDEVIK_TABLE_PREV(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Row constructor
		/// </summary>
        /// <param name="document">Parent document interface</param>
        /// <param name="parentFieldCollection">Parent RowCollection</param>
        /// <param name="parentRow">Parent row</param>
		/// <param name="template">If template mode is true</param>
		public RALDEVIK_TABLE_PREV(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this constructor, passing its own manager, document, parent, parent rows and
        /// TypeName with template set to false. typeName_ is still forced to "RALDEVIK_TABLE_PREV"
        /// after the base call, whatever typeName was passed.
        /// </summary>
        public RALDEVIK_TABLE_PREV(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RALDEVIK_TABLE_PREV(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TABLE_PREV";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        #endregion constructors

        /// <summary>
        /// Init()</summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
			
            // Runs after the base constructor, so manager_, document_ and isTemplate_ are already
            // set when the template lookup and field creation below read them.
            rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YLQsNCx0LvQuNGG0Ys=");
			
			// The row template is fetched by the literal type name, so renaming the type requires
			// changing this string too.
			if (document_ != null && isTemplate_ == false) rowtemplate = Document.GetRowTemplate(@"RALDEVIK_TABLE_PREV");
			// onload stays true from here until the end of initRow, so the default values assigned
			// below are written while the row is marked as loading.
			onload = true;
			summary_template_ = "";
            // The reference starts at Guid.Empty and points at STDAcc_Account rows of STDAccount.
            // It is then assigned the currently logged-in account, so every new row starts owned
            // by the current user.
            CreatedByRef_ = new FieldRow(F_N_CreatedByRef, System.Guid.Empty, ((IRow)this).Manager, @"STDAcc_Account", @"STDAccount", this);
			CreatedByRef_.CodeName = @"RowReference";
			CreatedByRef_.AllowDBNull = false;
			CreatedByRef_.Caption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			CreatedByRef_.ParentRow = this;
			fieldAdd(F_N_CreatedByRef, CreatedByRef_);
			// Reads Manager through the IRow interface cast, the same way as the FieldRow
			// constructor above.
			CreatedByRef_.AssignValue(((IRow)this).Manager.CurrentLoggedAccount);

            CreatedDT_ = new FieldDateTime(F_N_CreatedDT, System.DateTime.MinValue);
			CreatedDT_.CodeName = @"DateTime";
			CreatedDT_.AllowDBNull = false;
			CreatedDT_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			CreatedDT_.ParentRow = this;
			fieldAdd(F_N_CreatedDT, CreatedDT_);
			CreatedDT_.AssignValue(System.DateTime.Now);

            // Optional reference (AllowDBNull true) to a LORRANIA_REPORT_TABLE row within
            // PRIVONEX.
            PreviouseTable_ = new FieldRow(F_N_PreviouseTable, System.Guid.Empty, ((IRow)this).Manager, @"LORRANIA_REPORT_TABLE", @"PRIVONEX", this);
			PreviouseTable_.CodeName = @"RowReference";
			PreviouseTable_.AllowDBNull = true;
			PreviouseTable_.Caption = SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
			PreviouseTable_.ParentRow = this;
			fieldAdd(F_N_PreviouseTable, PreviouseTable_);
			// Attaching the handler here, after fieldAdd, means every field instance built by
			// initRow carries the document-scoped filter.
			PreviouseTable_.OnFieldFilter += new FieldFilterEvent(PreviouseTable_OnFieldFilter);

            NewControleCode_ = new FieldString(F_N_NewControleCode, "");
			// MaxLength 255 here is the one place where this row's code fields differ from the 250
			// used by the other string fields; the NewControleCode setter truncates to the same
			// 255.
			NewControleCode_.MaxLength = 255;
			NewControleCode_.CodeName = @"String";
			NewControleCode_.AllowDBNull = true;
			NewControleCode_.Caption = SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
			NewControleCode_.ParentRow = this;
			fieldAdd(F_N_NewControleCode, NewControleCode_);
			
            OldControleCode_ = new FieldString(F_N_OldControleCode, "");
			OldControleCode_.MaxLength = 250;
			OldControleCode_.CodeName = @"String";
			OldControleCode_.AllowDBNull = true;
			OldControleCode_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
			OldControleCode_.ParentRow = this;
			fieldAdd(F_N_OldControleCode, OldControleCode_);

            NewPieceCode_ = new FieldString(F_N_NewPieceCode, "");
			NewPieceCode_.MaxLength = 250;
			NewPieceCode_.CodeName = @"String";
			NewPieceCode_.AllowDBNull = true;
			NewPieceCode_.Caption = SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YfQsNGB0YLQuA==");
			NewPieceCode_.ParentRow = this;
			fieldAdd(F_N_NewPieceCode, NewPieceCode_);
			
            OldPieceCode_ = new FieldString(F_N_OldPieceCode, "");
			OldPieceCode_.MaxLength = 250;
			OldPieceCode_.CodeName = @"String";
			OldPieceCode_.AllowDBNull = true;
			OldPieceCode_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
			OldPieceCode_.ParentRow = this;
			fieldAdd(F_N_OldPieceCode, OldPieceCode_);

            TheComment_ = new FieldMemo(F_N_TheComment, "");
			TheComment_.CodeName = @"Memo";
			TheComment_.AllowDBNull = true;
			TheComment_.Caption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			TheComment_.ParentRow = this;
			fieldAdd(F_N_TheComment, TheComment_);
			
            NewCodeTable_ = new FieldString(F_N_NewCodeTable, "");
			NewCodeTable_.MaxLength = 250;
			NewCodeTable_.CodeName = @"String";
			NewCodeTable_.AllowDBNull = true;
			NewCodeTable_.Caption = SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YLQsNCx0LvQuNGG0Ys=");
			NewCodeTable_.ParentRow = this;
			fieldAdd(F_N_NewCodeTable, NewCodeTable_);
			
            OldTableCode_ = new FieldString(F_N_OldTableCode, "");
			OldTableCode_.MaxLength = 250;
			OldTableCode_.CodeName = @"String";
			OldTableCode_.AllowDBNull = true;
			OldTableCode_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRgtCw0LHQu9C40YbRiw==");
			OldTableCode_.ParentRow = this;
			fieldAdd(F_N_OldTableCode, OldTableCode_);
            #region Инициализация Пичей
            // Pieces need the parent's Document, which is cast to the concrete Document type;
            // template rows and rows without a parent get no piece collections, and their
            // collection fields stay null.
            if (parent != null && isTemplate_ == false)
            {
                // Each collection is created with this row as owner and then registered under its
                // key so that loadCollectionBack can later read it back from PieceCollection_.
                RALDEVIK_ROW_PREVCollection_ = new RALDEVIK_ROW_PREVCollection(RALDEVIK_ROW_PREVKey, (Document)parent.Document, this);
                PieceCollectionAdd(RALDEVIK_ROW_PREVKey, RALDEVIK_ROW_PREVCollection_);
                RALDEVIK_HEADER_PREVCollection_ = new RALDEVIK_HEADER_PREVCollection(RALDEVIK_HEADER_PREVKey, (Document)parent.Document, this);
                PieceCollectionAdd(RALDEVIK_HEADER_PREVKey, RALDEVIK_HEADER_PREVCollection_);
                RALDEVIK_TABLE_DEPENDEDCollection_ = new RALDEVIK_TABLE_DEPENDEDCollection(RALDEVIK_TABLE_DEPENDEDKey, (Document)parent.Document, this);
                PieceCollectionAdd(RALDEVIK_TABLE_DEPENDEDKey, RALDEVIK_TABLE_DEPENDEDCollection_);
            }
            #endregion

			// Only rows whose field set includes ParentTreeRowID get it filled: the parent tree
			// row's ID, or Guid.Empty when there is none.
			if (FieldByName("ParentTreeRowID") != null) 
			{ FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;}

			// The row is registered with its document only when the document implements
			// IObjectSubscriber; other documents are left unaware of it.
			if (Document is IObjectSubscriber) { ((IObjectSubscriber)Document).SubScribe_Row(this); }
            onload = false;
            
        }
            #region фильтры для полей ссылок
            void PreviouseTable_OnFieldFilter(object sender, FieldFilterArgs e)
            {
            // Only rows whose DocumentID equals the DocumentID of the first PRIVONEX row's
            // PreviouseStatReport reference can be picked here. The lookup runs every time the
            // filter is raised, so it needs the owning document to be a Document with a non-empty
            // PRIVONEXCollection.
            e.GetGroup("7b08cd6efa614db09117c850019a76f8", FDFilterGroup_operand.AND, true).AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "2ebb73fc0775435baa90ec351cdc1852").AddFilter("DocumentID", FDFilter_operand.equal, ((Document as Document).PRIVONEXCollection[0,true].FIELD_PreviouseStatReport.DocumentID));

        }
        #endregion


        /// <summary>
        /// Save()</summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
			BeforeSave_ManualCode();
         
			// Template rows skip the base save and report true, but both manual hooks still run.
			if (!isTemplate_)
            	{result = base.Save(recursive);}
			// AfterSave_ManualCode receives the recursive flag, not the save result, despite its
			// parameter name.
			AfterSave_ManualCode(recursive);
            return result;
        }
		/// <summary>
		/// Save()</summary>
		public override bool Save()
        {
            bool result = true;
			BeforeSave_ManualCode();
			// Same as the recursive overload, except the after-save hook is always passed false.
			if (!isTemplate_)
				{result = base.Save();}
			AfterSave_ManualCode(false);
            return result;
        }

		/// <summary>
		/// Finds the Piece in the row with the particular key</summary>		
		/// <remarks>Returns null when not found, if the Pieces exist (deprecated)</remarks>
		public override IRowCollection PieceByKey(string Key)
        {         
            // Templates never own pieces, so lookups on them always return null before the key is
            // examined.
            if (isTemplate_) return null;
			// Null, empty or whitespace-only keys return null without reaching the switch.
			if (Key == null || Key.Trim().Length == 0) return null;

            // Matching is exact and case-sensitive against the three Key constants; any other key
            // falls through to null.
            switch (Key)
            {
                case RALDEVIK_ROW_PREVKey:
                    return RALDEVIK_ROW_PREVCollection_;
                case RALDEVIK_HEADER_PREVKey:
                    return RALDEVIK_HEADER_PREVCollection_;
                case RALDEVIK_TABLE_DEPENDEDKey:
                    return RALDEVIK_TABLE_DEPENDEDCollection_;
            }
            return null;
		}

        #region System methods
        /// <summary>
        /// Explicit interface implementation, so callers holding an IRow get the same text as the
        /// overridden Summary below.
        /// </summary>
        string IRow.Summary {
			get { return Summary;}
		}

		/// <summary>
		/// Summary string for the documents tree
		/// </summary>
		public override string Summary {
			get 
			{
                // Templates show only their type name.
                if (isTemplate_) return TypeName;
                
				string result = string.Empty;
				
				#region SummaryCalculate
				// summry_template_ can be overriden in loading time
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// A non-blank template result wins outright and bypasses
					// GetSummary_ManualCode; a blank result falls through to the field-based
					// summary.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) { 
						return result;
					};
				} 
				
				#endregion SummaryCalculate
		
					// Joins the non-empty control-code summaries, each followed by a space. For
					// example NewControleCode "A1" and an empty OldControleCode give "A1 ", with a
					// trailing space.
					result = string.Empty 
					+ (NewControleCode_.IsEmpty ? string.Empty : (NewControleCode_Summary + " "))
					+ (OldControleCode_.IsEmpty ? string.Empty : (OldControleCode_Summary + " "))
					+ string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					// Fallback when both codes are empty: prefer a field named "Name" if one
					// exists and has a value, otherwise use the creator reference's summary.
					if (FieldKeys.Count > 0)
					{
						IField f = FieldByName(@"Name");
						if (f != null && f.FieldValue != null)
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							// Keeps the creator summary only when it is shorter than 512
							// characters; longer text is cut to 511 characters, so a 600-character
							// summary yields its first 511 characters.
							if(CreatedByRef_Summary != null) if (CreatedByRef_Summary.Length < 512) result = CreatedByRef_Summary; else result = CreatedByRef_Summary.Substring(0, 511);
						}
					}
				}
				// The manual hook sees every non-template result except one already returned from
				// summary_template_.
				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}
		#endregion
		/// <summary>
		/// Copy()</summary>
        public override IRow Copy()
        {
            // isCopy_ is set before CopyTo, so the copy is flagged as such while values are
            // transferred into it.
            IRow copied = new RALDEVIK_TABLE_PREV(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_TABLE_PREV)copied).isCopy_ = true;
			CopyTo(copied);
            return copied;
        }
        /// <summary>
		/// CopyTo()</summary>
		/// <param name="row">Row to copy values in</param>
        public override void CopyTo(IRow row)
        {
            // No fields of this type are handled separately; all value copying happens in the base
            // class.
            base.CopyTo(row);
        }

		#region SystemFunctions
		/// <summary>
		/// loadFieldsBack()</summary>
		protected override void loadFieldsBack()
        {
			
            // Re-reads each typed handle from the base field collection by its F_N_ name. Each
            // cast assumes the stored field keeps its type: a field under one of these names of
            // another type throws InvalidCastException, and a missing one leaves the handle null
            // for the property accessors.
            CreatedByRef_ = (Fields.FieldRow)fieldcollection[F_N_CreatedByRef];
            CreatedDT_ = (Fields.FieldDateTime)fieldcollection[F_N_CreatedDT];
            PreviouseTable_ = (Fields.FieldRow)fieldcollection[F_N_PreviouseTable];
            NewControleCode_ = (Fields.FieldString)fieldcollection[F_N_NewControleCode];
            OldControleCode_ = (Fields.FieldString)fieldcollection[F_N_OldControleCode];
            NewPieceCode_ = (Fields.FieldString)fieldcollection[F_N_NewPieceCode];
            OldPieceCode_ = (Fields.FieldString)fieldcollection[F_N_OldPieceCode];
            TheComment_ = (Fields.FieldMemo)fieldcollection[F_N_TheComment];
            NewCodeTable_ = (Fields.FieldString)fieldcollection[F_N_NewCodeTable];
            OldTableCode_ = (Fields.FieldString)fieldcollection[F_N_OldTableCode];
			// The typed handles are restored before the base call, so they are current by the time
			// the base logic runs.
			base.loadFieldsBack();
		}
		/// <summary>
		/// loadCollectionBack()</summary>
		protected override void loadCollectionBack()
		{
			// return from subroutine : get real collections from FieldCollection
            #region инициализация Пичей в LoadCollectionBack
            // attach row collection that was already created in virtual constructor (otherwise, can cause exception in IContainer.Dispose() when closing Browse/Dlg/etc.)
            // важно что здесь вызывается метод внутри по ключю, а не сам метод в классе Row , например здесь вызываем метод PieceCollection_[key]
            // не просто PieceCollection_ потомучто внутри метода полу4ается либо отфильтрованые одним фильтром , либо сам объ4ект , в простом случае это
            // не важно, но в сложном, например ссложный фильтр , или если там получаются поля , а не пичи ,он должен быть именно что IRowCollection
            RALDEVIK_ROW_PREVCollection_ = (RALDEVIK_ROW_PREVCollection)PieceCollection_[RALDEVIK_ROW_PREVKey];
            // Same indexer lookup as the line above for the second piece; a missing key leaves the
            // field null.
            RALDEVIK_HEADER_PREVCollection_ = (RALDEVIK_HEADER_PREVCollection)PieceCollection_[RALDEVIK_HEADER_PREVKey];
            RALDEVIK_TABLE_DEPENDEDCollection_ = (RALDEVIK_TABLE_DEPENDEDCollection)PieceCollection_[RALDEVIK_TABLE_DEPENDEDKey];
            #endregion
            // The piece fields are restored before the base call, matching the order used in
            // loadFieldsBack.
            base.loadCollectionBack();
		}
        

		/// <summary>
		/// The row reports no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { 
			return false; 
			} 
		}


		/// <summary>
		/// The row reports itself as not loggable.
		/// </summary>
		public override bool IsLoggable { get { 
			return false; 
			} 
		}

		#endregion

		/// <summary>
		/// The copy receives the same piece collection instances as this row by reference
		/// assignment, not new collections, so changes through either row's collection properties
		/// reach the same objects.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			((RALDEVIK_TABLE_PREV)row_in).RALDEVIK_ROW_PREVCollection_ = RALDEVIK_ROW_PREVCollection_;
			((RALDEVIK_TABLE_PREV)row_in).RALDEVIK_HEADER_PREVCollection_ = RALDEVIK_HEADER_PREVCollection_;
			((RALDEVIK_TABLE_PREV)row_in).RALDEVIK_TABLE_DEPENDEDCollection_ = RALDEVIK_TABLE_DEPENDEDCollection_;
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Empty hook called first in every constructor, before typeName_ and the fields are set.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Empty hook called last in every constructor, after initRow has built the fields and
		/// pieces.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Returns its input unchanged, so Summary's computed text passes through as-is.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// Empty hook called by both Save overloads before the template check.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Empty hook called by both Save overloads after saving, for template rows too.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		
	}
}
