/*
 * Defines a document row that holds one reference to an account row, a static helper with its
 * field names and default journal columns, and a typed collection that creates and indexes such
 * rows. Every row constructor runs initRow, which builds the reference field, fills
 * ParentTreeRowID when that field exists and subscribes the row to a document that implements
 * IObjectSubscriber. The collection's NewRow creates a row with a fresh Guid and lets
 * OnBeforeNewRow listeners cancel it. It then adds the row and raises OnNewRow on the collection
 * and then on the row, skipping both events while the document is loading. Template rows skip the
 * base save, and template collections return null from NewRow and the indexers.
 */
namespace BELLERIA.BLL.Objects.STDMessage
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Globalization;
	using System.Linq;
    using System.Runtime.InteropServices;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Constants;

    #region Class STDMessageAccRec

    /// <summary>
    /// Row type with one reference field; the _ManualCode hooks are empty, so constructors, Save
    /// and Summary add nothing beyond the steps shown here.
    /// </summary>
    public  class STDMessageAccRec : Row, IRow
    {

        /// <summary>
        /// Template row looked up from the document by type name in initRow; it stays null for
        /// template rows and for rows without a document.
        /// </summary>
        protected IRow rowtemplate;

        public const string F_N_AccountRecieverRef = "AccountRecieverRef";

        public FieldRow FIELD_AccountRecieverRef { get { return AccountRecieverRef_; } }

        /// <summary>
        /// Display text of the reference: the field's ViewValue as a string, or an empty string
        /// when ViewValue is null, so this never yields null.
        /// </summary>
        public string AccountRecieverRef_Summary { get { return AccountRecieverRef_.ViewValue == null ? string.Empty : AccountRecieverRef_.ViewValue.ToString(); } }

        public IRow AccountRecieverRef 
        {
            get { return AccountRecieverRef_.Value; } 
            set { AccountRecieverRef_.Value = value;  } 
        }

        /// <summary>
        /// Assigned in initRow and re-read from the field collection in loadFieldsBack; the
        /// accessors above dereference it, so they need initRow to have run.
        /// </summary>
        private FieldRow AccountRecieverRef_ = null;

        /// <summary>
        /// Overload used by the collection's NewRow: isNew is set before initRow, and IDnew is
        /// written to the ID field with onload raised around the assignment, the same way initRow
        /// wraps its own field setup.
        /// </summary>
        public STDMessageAccRec(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            this.isNew = true;
            initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The other overloads differ only in which base constructor receives the document,
        /// manager, tree parent and template flag; each one sets the same type names and runs
        /// initRow.
        /// </summary>
        public STDMessageAccRec(IRowCollection parent, IRow parentRow):base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageAccRec(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageAccRec(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageAccRec(IDocument document, IRowCollection parent, IRow parentRow, bool template):base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageAccRec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageAccRec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageAccRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        
        /// <summary>
        /// Order matters: ParentRowID is dropped from the base fields before the reference field is
        /// added, and the ParentTreeRowID fill and the document subscription come last, so a
        /// subscriber receives the row with its full field set. onload stays raised for the whole
        /// setup.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDRgdC+0YLRgNGD0LTQvdC40LrQuA==");
			// Templates and rows without a document skip the lookup, which leaves rowtemplate null
			// for them.
			if (this.document_ != null && !this.isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDMessageAccRec"); 

            base.fieldRemove("ParentRowID");
            
            this.onload = true;
			summary_template_ = "";
            // Reference to an STDAcc_Account row of document type STDAccount, starting at
            // Guid.Empty; AllowDBNull is false, so the field does not accept null.
            AccountRecieverRef_ = new FieldRow(F_N_AccountRecieverRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
            AccountRecieverRef_.CodeName = "RowReference";
            AccountRecieverRef_.AllowDBNull = false;
            AccountRecieverRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			AccountRecieverRef_.ParentRow = this;
            base.fieldAdd(F_N_AccountRecieverRef, AccountRecieverRef_);

            // ParentTreeRowID may be absent from the base field set; when present, it receives the
            // tree parent's ID, or Guid.Empty for a row with no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null) ? Guid.Empty : this.ParentTreeRow.ID;
            }
            // Each initRow call registers the row with a subscribing document, once per
            // constructed row.
            if (this.Document is IObjectSubscriber)
            {
			    ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
            this.onload = false;
        }
		
        /// <summary>
        /// The hooks run even for template rows; only the base save is skipped, so a template
        /// returns true. The recursive flag is passed on to AfterSave_ManualCode.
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
        /// Same as Save(bool) without recursion; AfterSave_ManualCode receives false.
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
        /// Every Key, including null or blank, yields null, so this row type exposes no keyed child
        /// collections.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			
			return null;
		}
		
		#region –°—Ç—Ä–æ–∫–æ–≤–æ–µ –ø—Ä–µ–¥—Å—Ç–∞–≤–ª–µ–Ω–∏–µ 

		string IRow.Summary { get { return Summary; } }
		
		/// <summary>
		/// The text is chosen in three steps: a non-blank result from summary_template_ (initRow
		/// sets it empty, which skips this step); otherwise the reference's display text;
		/// otherwise, if the row has fields, the Name field's value, else the reference text.
		/// Template rows return the type name.
		/// </summary>
		public override string Summary
		{ 
			get
			{
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				
				
                if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					result = CalculatedSummary(this.summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				// A set reference shown as "Main" gives "Main " with a trailing space. An empty
				// reference gives "", and a set reference with blank display text gives " ", which
				// still counts as blank below.
				result = String.Empty + ((AccountRecieverRef_.IsEmpty) ? string.Empty : AccountRecieverRef_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField fld = this.FieldByName("Name");
						if (fld != null && fld.FieldValue != null)
						{
							result = fld.FieldValue.ToString();
						}
						else
						{
							// Caps the text at 511 characters: a 600-character text becomes its
							// first 511 characters, while a 511-character text passes unchanged.
							if (AccountRecieverRef_Summary != null)
							    if (AccountRecieverRef_Summary.Length < 512) result = AccountRecieverRef_Summary; else result = AccountRecieverRef_Summary.Substring(0,511);
						}
					}
				}
                // The hook is a pass-through, so the computed text is returned as is.
                result = GetSummary_ManualCode(result);
                return result;
			}
		}

		#endregion

        /// <summary>
        /// Builds a non-template row of the same type under the same manager, document, parent
        /// collection and parents, and flags it as a copy before copying into it. CopyTo here
        /// defers entirely to the base.
        /// </summary>
        public override IRow Copy()
        {
            IRow result;
            result = new STDMessageAccRec(this.manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
            ((STDMessageAccRec)result).isCopy_ = true;
            ((IRow)this).CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

		protected override void loadFieldsBack()
        {
            // Re-binds the private field to the instance now held in fieldcollection before the
            // base reload, so FIELD_AccountRecieverRef, the Value accessor and Summary use the
            // stored field.
            AccountRecieverRef_ = (FieldRow)this.fieldcollection[F_N_AccountRecieverRef];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Rows of this type report no multilingual data and are not logged.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }
        public override bool IsLoggable { get { return false; } }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in); 
        }

        /// <summary>
        /// Empty hooks called from the constructors, Save and Summary; code placed in them runs on
        /// those paths.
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

    #endregion

    #region Class STDMessageAccRec_Constants

    /// <summary>
    /// Type and field names usable without a row instance; the filter name is the field name with
    /// an _ID suffix.
    /// </summary>
    public static class STDMessageAccRec_Constants
    {
        public const string STDMessageAccRec_TypeName = "STDMessageAccRec";
        public const string AccountRecieverRef = "AccountRecieverRef";
        public const string AccountRecieverRef_Filter = "AccountRecieverRef_ID";

		/// <summary>
		/// Reads the Caption resource for the given culture from the document-level resources; with
		/// a null culture, ResourceManager uses the current UI culture.
		/// </summary>
		public static string STDMessageAccRec_Caption(CultureInfo Culture)
		{
			global::System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDMessage.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		} 
		
		/// <summary>
		/// Starts from the system default columns and appends one string-sorted column for the
		/// reference. Its title comes from this row type's view resources, and it is tagged with
		/// the same document and row type names that initRow gives the field; a null culture passes
		/// a null culture name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
				
			global::System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDMessage.Resources.STDMessageAccRec_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn("AccountRecieverRef", rm.GetString("AccountRecieverRef", culture), ColumnSortType.AsString, culture != null? culture.Name: null, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "STDAccount");
			column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            result.Add(column);
			
            return result;
		} 
		
		
	}
    #endregion

    #region Class STDMessageAccRecCollection

    /// <summary>
    /// Typed collection of STDMessageAccRec rows; every constructor registers it with a subscribing
    /// document.
    /// </summary>
    public  class STDMessageAccRecCollection : RowCollection, IRowCollection
    {

		/// <summary>
		/// Guard that keeps registerRowCollection to one subscription per collection.
		/// </summary>
		private bool registered = false;

        public STDMessageAccRecCollection(string name, BELLERIA.BLL.Objects.STDMessage.Document document, IRow parentRow) :  base(name, (IDocument)document, parentRow)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, BELLERIA.BLL.Objects.STDMessage.Document document, IRow parentRow, IRow parentTreeRow) :  base(name, (IDocument)document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, IRow row, IRow parentRow) :  base(name, row, parentRow)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) :  base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, BELLERIA.BLL.Objects.STDMessage.Document document, IRow parentRow, bool template) :  base(name,(IDocument) document, parentRow, template)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, BELLERIA.BLL.Objects.STDMessage.Document document, IRow parentRow, IRow parentTreeRow, bool template) :  base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, IRow row, IRow parentRow, bool template) :  base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public STDMessageAccRecCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) :  base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
			if (registered) return;
            if (this.document is IObjectSubscriber)
            {
			    ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }
			this.registered = true;
        }
		
        public override int Version { get { return 1; } }

        /// <summary>
        /// Returns the same encoded caption string that initRow assigns to each row.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDRgdC+0YLRgNGD0LTQvdC40LrQuA==");
        }

        /// <summary>
        /// Returns false without calling the base for virtual collections and for missing or
        /// read-only documents.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (this.virtual_) return false;
            if (this.document == null || this.document.ReadOnly) return false;
			return base.Remove(row);
		}

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Draws a fresh Guid and delegates; a template collection returns null either way.
        /// </summary>
        public STDMessageAccRec NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(System.Guid.NewGuid());
        }
        /// <summary>
        /// Returns null for templates, virtual collections, a missing document, or a read-only
        /// document that is not loading. While the document is loading, read-only does not block
        /// creation.
        /// </summary>
        public STDMessageAccRec NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (this.virtual_) return null;
			if (this.document == null) return null; 
            if (this.document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
            {
                return null;
            }
            
            bool rse = true;

            // rse decides whether events are raised; it is false during loading, so the row is
            // only created and added.
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                /* –≠—Ç–æ –ø—Ä–∏ –≤—ã–ø–æ–ª–Ω–µ–Ω–∏–∏ –¥–æ–∫—É–º–µ–Ω—Ç–æ–≤. –ù–µ –Ω—É–∂–Ω—ã —Å–æ–±—ã—Ç–∏—è –∏ —Ç.–¥., —Ç–æ–ª—å–∫–æ –Ω–æ–≤–∞—è —Å—Ç—Ä–æ–∫–∞. */
                rse = false;
            }

            STDMessageAccRec row = new STDMessageAccRec(this, this.ParentRow, rowID);

            if (rse)
			{
                // Listeners cancel through RowCancelArgs; the reason is reported as a warning, and
                // the row, which has not been added yet, is disposed before null is returned.
                RowCancelArgs rca = new RowCancelArgs(row);

                Rise_OnBeforeNewRow(this, rca);

                if (rca.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(rca.Reason, InfoEventArg.InfoEventType.warning));

                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // The row is flagged new and added before any OnNewRow event, so handlers already find
            // it in the collection.
            row.IsNew = true;

            this.Add(row);

            if (rse)
            {
                // The collection's event fires first, then the row's own event, both carrying the
                // same row.
                this.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

		/// <summary>
		/// Each read builds a new row with no ID set, and this getter does not add it to the
		/// collection.
		/// </summary>
		public override IRow getTemplateRow
        {
            get
            {
                STDMessageAccRec row = new STDMessageAccRec(this, this.ParentRow, this.ParentTreeRow);
                return (IRow)row;
            }
        }
        /// <summary>
        /// Typed indexers cast the base lookup to this row type; template collections yield null.
        /// </summary>
        public new STDMessageAccRec this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (STDMessageAccRec)base[id];
            }
        }

        public new STDMessageAccRec this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (STDMessageAccRec)base[id, unfiltered];
            }
        }

        public new STDMessageAccRec this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (STDMessageAccRec)base[index];
            }
        }

        public new STDMessageAccRec this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (STDMessageAccRec)base[index, unfiltered];
            }
        }


        public new STDMessageAccRec this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (STDMessageAccRec)base[key];
            }
        }

        
        /// <summary>
        /// Several rows are allowed, but rows have no child rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// No extra cleanup; it reports success for every row.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }
		
		/// <summary>
		/// Casts the rows to this type and wraps them as an IQueryable over the in-memory sequence.
		/// </summary>
		public new IQueryable<STDMessageAccRec> RowsQueryable
		{
			get
			{
				IEnumerable<STDMessageAccRec> c = this.Rows.Cast<STDMessageAccRec>();
				return (c == null? null: c.AsQueryable<STDMessageAccRec>());
			}
		}	
		
    }

    #endregion
}
