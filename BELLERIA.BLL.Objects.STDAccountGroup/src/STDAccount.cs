/*
 * Defines the in-memory model for an account-group document: a collection that creates and indexes
 * STDAccountGroup rows, an item row type with three fields, and a collection that holds those item
 * rows. Both collections register themselves with the owning document when it implements
 * IObjectSubscriber, and both refuse to create rows for templates, virtual collections or
 * documents with no owner. New rows pass a cancellable before-new-row event, are added, and are
 * then announced, except while the document is loading. The two static constants classes supply
 * field names, filter column names, captions and default journal columns read from culture
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Objects.STDAccountGroup
{


    /// <summary>
    /// Field and filter names for account-group rows. Plain fields filter on their own name, while
    /// the reference field filters on its "_ID" column.
    /// </summary>
    public static class STDAccountGroup_Constants
    {
        public const string STDAccountGroup_TypeName = "STDAccountGroup";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string GroupCode = "GroupCode";
        public const string GroupCode_Filter = "GroupCode";
        public const string STDAccountRef = "STDAccountRef";
        public const string STDAccountRef_Filter = "STDAccountRef_ID";
        public const string Note = "Note";
        public const string Note_Filter = "Note";

        /// <summary>
        /// Looks up the "Caption" entry in the shared Document resource set for the given culture;
        /// ResourceManager.GetString returns null when the key is absent.
        /// </summary>
        public static string STDAccountGroup_Caption(System.Globalization.CultureInfo Culture) 
        {
            System.Resources.ResourceManager resMan = Resources.Document.ResourceManager;
            return resMan.GetString("Caption", Culture);
        }

		/// <summary>
		/// Starts from the system columns that RowViewHelper supplies, then appends one column per
		/// data field in a fixed order: Name, GroupCode, STDAccountRef, Note. Header text comes
		/// from the STDAccountGroup_DefView resources for the culture.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn col = null;
			String cad = null;
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false); 

			System.Resources.ResourceManager resMan = Resources.STDAccountGroup_DefView.ResourceManager;
			// A null culture yields a null culture name for every column, not an exception.
			String cultureName = culture != null ? culture.Name : null;



cad = resMan.GetString("Name", culture);
// The Name column is typed as a localized string field, while GroupCode below is a plain string
// field.
col = new FDJournalParameterColumn("Name", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldStringLocalized));
cols.Add(col);

cad = resMan.GetString("GroupCode", culture);
col = new FDJournalParameterColumn("GroupCode", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldString));
cols.Add(col);

cad = resMan.GetString("STDAccountRef", culture);
col = new FDJournalParameterColumn("STDAccountRef", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldRow));
// These attributes tell the reference column which document type and row type its values point to.
col.CustomAttributeSet("DocumentTypeName", "STDAccount");
col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
cols.Add(col);

cad = resMan.GetString("Note", culture);
col = new FDJournalParameterColumn("Note", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldMemoLocalized));
cols.Add(col);


			return cols;
		}
    }


    /// <summary>
    /// Row collection for STDAccountGroup rows. It adds subscription to the document, guarded
    /// creation and removal, and typed indexers on top of RowCollection.
    /// </summary>
    public class STDAccountGroupCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
        /// <summary>
        /// Ensures the collection subscribes to its document at most once per instance.
        /// </summary>
        private Boolean registered = false;
        /// <summary>
        /// Every constructor overload ends in initRowCollection, so subscription happens whichever
        /// overload is used.
        /// </summary>
        public STDAccountGroupCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
        public STDAccountGroupCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
        public STDAccountGroupCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
        public STDAccountGroupCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
        public STDAccountGroupCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
        public STDAccountGroupCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
        public STDAccountGroupCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
        public STDAccountGroupCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

        private void initRowCollection()
        {
            this.registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;

            // Documents that do not implement IObjectSubscriber are skipped, but the flag is still
            // set, so no later attempt is made.
            if (document is IObjectSubscriber)
            {
                (document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        public override Int32 Version { get { return 1; } }
        protected override String getTypeNameCaption()
        {
            // The caption is kept as a Base64 literal and decoded by SystemUtils on each call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9GLINGB0L7RgtGA0YPQtNC90LjQutC+0LI=");
        }

        /// <summary>
        /// Removal is refused with false for virtual collections, a missing document or a read-only
        /// document. Unlike NewRow, read-only blocks removal even during loading.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_)
            {
                return false;
            }

            if (document == null || document.ReadOnly)
            {
                return false;
            }

            if (row.IsNew)
            {
            }
            return base.Remove(row);
		}


		/// <summary>
		/// The explicit interface members let callers that only know IRowCollection reach the typed
		/// NewRow overloads.
		/// </summary>
		BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

        BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Template collections return null before any Guid is generated; otherwise a fresh Guid is
        /// passed to NewRow(Guid).
        /// </summary>
        public STDAccountGroup NewRow()
		{
            if (isTemplate_) return null;

			return this.NewRow(Guid.NewGuid());
		}


        /// <summary>
        /// Guards run in order: template, virtual, no document, then read-only outside loading.
        /// Each one returns null without creating a row.
        /// </summary>
        public STDAccountGroup NewRow(Guid rowID)
		{

            if (isTemplate_) return null;

            if (virtual_) return null;
            if (document == null) return null;

            // Creation is refused only when the document is read-only and also not in loading mode. A
            // read-only document still accepts new rows while it is being loaded.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) 
            {
				return null;
			}
            Boolean raise_event = true;
            // In loading mode no before-new-row or new-row events fire. Subscribers cannot cancel
            // rows added during loading and are not told about them.
            if (document.DocumentStateMode == DocumentStateModeResult.loading) 
            {
                raise_event = false;
			}
			
			STDAccountGroup row = new STDAccountGroup(this, ParentRow, rowID);
            if (raise_event) 
            {
				// The row is built before the cancellable event so handlers can inspect it. If
				// they cancel, the reason is reported as info, the row is disposed, never
				// added, and the method returns null.
				var e = new RowCancelArgs(row);
				this.Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					this.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.info));
					row.Dispose();
					row = null;
					return null;
				}
			}
			// IsNew is set only after the cancel check, and Add runs before the new-row events, so
			// handlers already find the row in the collection.
			row.IsNew = true;
			this.Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading) 
			{
			}

			if (raise_event) 
			{
				// The collection's event fires first, then the row's own new-row event, both with
				// the same row.
				this.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}



		/// <summary>
		/// Each read builds a new row with the constructor that assigns no ID. The row is not added
		/// to the collection and is not cached.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				 STDAccountGroup row = new STDAccountGroup(this, ParentRow, ParentTreeRow);
				return row;
			}
		}


		/// <summary>
		/// All typed indexers return null on template collections. Otherwise they cast the base
		/// lookup; a null result stays null, and a row of another type throws InvalidCastException.
		/// </summary>
		public new STDAccountGroup this[Guid id] { get { if (isTemplate_) return null; else return (STDAccountGroup)base[id]; } }

		public new STDAccountGroup this[Guid id, Boolean unfiltered] { get { if (isTemplate_) return null; else return (STDAccountGroup)base[id, unfiltered]; } }

		public new STDAccountGroup this[Int32 index] { get { if (isTemplate_) return null; else return (STDAccountGroup)base[index]; } }

		public new STDAccountGroup this[Int32 index, Boolean unfiltered] { get { if (isTemplate_) return null; else return (STDAccountGroup)base[index, unfiltered]; } }

		public new STDAccountGroup this[String key] { get { if (isTemplate_) return null; else return (STDAccountGroup)base[key]; } }


		/// <summary>
		/// The collection may hold many rows, but its rows may not have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }

		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Reports success for every row, new or not.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}
				#region ' Queryable '

		/// <summary>
		/// Получить все строки ввиде Linq Queryable.
		/// </summary>
		public IQueryable<STDAccountGroup> RowsQueryable
		{
			// Cast is lazy, so a row of another type only throws once the query is enumerated.
			// AsQueryable over the in-memory list runs as LINQ to Objects.
			get { return (Rows.Cast<STDAccountGroup>()).AsQueryable(); }
		}

		#endregion

	}




    /// <summary>
    /// An item row of the account group. It holds a required reference to an STDAcc_Account row of
    /// the STDAccount document, a required Boolean-enum flag and an optional localized note.
    /// </summary>
    public class STDAccountGroupItems : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, IRowEvents
    {
		/// <summary>
		/// Set in initRow only when the row has a document and is not itself a template; it stays
		/// null otherwise.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		#region ' Fields properties '

		/// <summary>
		/// STDAccountRef
		/// </summary>
		public const string F_N_STDAccountRef = "STDAccountRef";
		public BELLERIA.BLL.Fields.FieldRow FIELD_STDAccountRef { get { return this.STDAccountRef_; } }
		public string STDAccountRef_Summary
		{
			// A null ViewValue gives an empty string, so the summary properties never return null.
			get { return FIELD_STDAccountRef.ViewValue == null ? string.Empty : this.FIELD_STDAccountRef.ViewValue.ToString(); }
		}
		/// <summary>
		/// Reads and writes pass straight through to the reference field's Value.
		/// </summary>
		public BELLERIA.BLL.Document.IRow STDAccountRef { get { return this.STDAccountRef_.Value; } set { this.STDAccountRef_.Value = value; } }

		/// <summary>
		/// IsActive
		/// </summary>
		public const string F_N_IsActive = "IsActive";
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return this.IsActive_; } }
		public string IsActive_Summary
		{
			get { return FIELD_IsActive.ViewValue == null ? string.Empty : this.FIELD_IsActive.ViewValue.ToString(); }
		}
		/// <summary>
		/// The enum is stored as an int in the field and cast both ways. initRow starts it at -1,
		/// so a fresh row holds (enumBoolean)(-1) until it is set.
		/// </summary>
		public enumBoolean IsActive {

			get { return (enumBoolean)((BELLERIA.BLL.Fields.FieldEnum)this.IsActive_).Value; }
			set { ((BELLERIA.BLL.Fields.FieldEnum)this.IsActive_).Value = (int)value;; }
		}

		/// <summary>
		/// Note
		/// </summary>
		public const string F_N_Note = "Note";
		public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note { get { return this.Note_; } }
		public string Note_Summary
		{
			get { return FIELD_Note.ViewValue == null ? string.Empty : this.FIELD_Note.ViewValue.ToString(); }
		}
		/// <summary>
		/// The memo field is read and written through its FieldString view; the cast throws if
		/// FieldMemoLocalized does not derive from FieldString.
		/// </summary>
		public String Note { get { return ((BELLERIA.BLL.Fields.FieldString)this.Note_).Value; } set { ((BELLERIA.BLL.Fields.FieldString)this.Note_).Value = value; } }
		#endregion


		#region ' Fields '

		/// <summary>
		/// These stay null until initRow creates them; loadFieldsBack rebinds them from the field
		/// collection.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow STDAccountRef_ = null; 

		private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null; 

		private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null; 

		#endregion
		

        /// <summary>
        /// Used by NewRow(Guid). It marks the row new before the fields are built, then writes the
        /// given ID with onload raised, the same flag initRow uses while it builds the fields.
        /// </summary>
        public STDAccountGroupItems(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Unlike the ID overload, this neither sets isNew nor assigns an ID.
		/// </summary>
		public STDAccountGroupItems(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}


        public STDAccountGroupItems(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		/// <summary>
		/// The template overloads pass the template flag to the base. initRow then skips the
		/// row-template lookup for template rows.
		/// </summary>
		public STDAccountGroupItems(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		public STDAccountGroupItems(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		/// <summary>
		/// The typeName argument goes to the base, but typeName_ is overwritten with
		/// "STDAccountGroupItems" right after.
		/// </summary>
		public STDAccountGroupItems(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		public STDAccountGroupItems(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
		    typeName_ = "STDAccountGroupItems";
			documentTypeName_ = "STDAccountGroup";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		/// <summary>
		/// Builds the three fields in order with onload raised, sets the tree-parent ID, subscribes
		/// the row to a subscribing document, then lowers onload. Every constructor calls it once.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
			if (document_ != null && !isTemplate_) rowtemplate = this.Document.GetRowTemplate("STDAccountGroupItems");
			onload = true;
			// An empty summary template makes Summary skip CalculatedSummary and go straight to
			// the field-based text.
			summary_template_ = "";

			// Arguments: an empty Guid as the initial value, the manager, the target row type, the
			// target document type, and this row as owner.
			object[] STDAccountRef_args = {System.Guid.Empty, Manager,  "STDAcc_Account", "STDAccount", this};
          	STDAccountRef_ = new BLL.Fields.FieldRow(F_N_STDAccountRef, STDAccountRef_args);
			STDAccountRef_.CodeName = "RowReference";
			// The reference is required; NULL is not accepted for it.
			STDAccountRef_.AllowDBNull = false; 
			STDAccountRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			STDAccountRef_.ParentRow = this;
			this.fieldAdd(F_N_STDAccountRef, STDAccountRef_);

			// -1 is the initial enum value handed to the field constructor.
			object[] IsActive_args = {-1};
          	IsActive_ = new BLL.Fields.FieldEnum(F_N_IsActive, IsActive_args);
          	// The enum's lookup table is loaded only when a manager is available; without one the
          	// field has no DataTable.
          	if (Manager != null) IsActive_.DataTable = base.Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false; 
			IsActive_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
			IsActive_.ParentRow = this;
			this.fieldAdd(F_N_IsActive, IsActive_);
// -1 is assigned again once the field is in the row's collection.
IsActive_.AssignValue(-1);
			object[] Note_args = {String.Empty};
          	Note_ = new BLL.Fields.FieldMemoLocalized(F_N_Note, Note_args);
			Note_.CodeName = "MultiLanguageMemo";
			// The note is the only field here that allows NULL.
			Note_.AllowDBNull = true; 
			Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			Note_.ParentRow = this;
			this.fieldAdd(F_N_Note, Note_);


			if (parent != null && !isTemplate_) 
			{
			}

			// A row with no tree parent stores Guid.Empty in ParentTreeRowID when that field
			// exists.
			if (this.FieldByName("ParentTreeRowID") != null) 
			{
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
			} 
			// Registration happens after all fields are added, so the subscriber sees a fully
			// built row.
			if (this.Document is IObjectSubscriber) 
			{
				(this.Document as IObjectSubscriber).SubScribe_Row(this);
			}
			onload = false;
		}
		
		/// <summary>
		/// Both hooks run even for template rows, but a template never reaches base.Save and
		/// reports true.
		/// </summary>
		public override Boolean Save(Boolean recursive) 
		{
			Boolean result = true;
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
            Boolean result = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                result = base.Save();
            }
            // The parameterless save passes false to the after-save hook, which matches
            // Save(false).
            AfterSave_ManualCode(false);
            return result;
        }
		/// <summary>
		/// Template rows, blank keys and every other key all give null.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

        /// <summary>
        /// The explicit IRow member forwards to the override below, so both paths give the same
        /// text.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return this.Summary; }
        }

        /// <summary>
        /// A template row returns its type name. Otherwise a non-blank template-based summary is
        /// used if there is one. If not, the text is the reference summary plus a space, a Name
        /// field value, or the reference summary cut short, and it then goes through the manual
        /// hook.
        /// </summary>
        public override string Summary
		{
			get
			{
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
				// For a reference whose view value is "A-01" the result is "A-01 " with a trailing
				// space; an empty reference gives an empty string.
				result = string.Empty + (this.FIELD_STDAccountRef.IsEmpty ? string.Empty : this.STDAccountRef_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					if (this.FieldKeys.Count > 0)
					{
						var nameField = this.FieldByName("Name");
                        if (nameField != null && nameField.FieldValue != null)
                        {
                            result = nameField.FieldValue.ToString();
                        } else 		{
						// A reference summary of 600 characters is cut to its first 511; one of
						// 511 or fewer is kept whole.
						if (this.STDAccountRef_Summary != null) if (this.STDAccountRef_Summary.Length < 512) result = this.STDAccountRef_Summary; else result = this.STDAccountRef_Summary.Substring(0, 511);
                        }
					}
				}

				// The hook currently returns its input unchanged, so this is the final text.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// The copy is built with the non-ID constructor and the same manager, document, parents
		/// and type name. It is flagged as a copy before CopyTo fills it.
		/// </summary>
		public override IRow Copy() 
		{
			IRow result = new STDAccountGroupItems(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((STDAccountGroupItems)result).isCopy_ = true;
			this.CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row) 
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// After the field collection is reloaded, the private fields are rebound by name; each
		/// cast throws if a stored field has another type.
		/// </summary>
		protected override void loadFieldsBack() 
		{
			STDAccountRef_ = (BELLERIA.BLL.Fields.FieldRow)this.fieldcollection[F_N_STDAccountRef];
			IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_IsActive];
			Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)this.fieldcollection[F_N_Note];
			base.loadFieldsBack();
		}
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// True because the Note field is a localized memo.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return true; } }

        /// <summary>
        /// Rows of this type are never logged.
        /// </summary>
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

        #region '  Custom Methods  '

		#region '  ManualCode '
		/// <summary>
		/// These hooks are protected and non-virtual, so they can only be changed here, not
		/// overridden in a derived class.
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
		#endregion

		#endregion
	}


	/// <summary>
	/// Field and filter names for item rows; both the reference and the enum field filter on an
	/// "_ID" column.
	/// </summary>
	public static class STDAccountGroupItems_Constants
	{
        public const string STDAccountGroupItems_TypeName = "STDAccountGroupItems";
        public const string STDAccountRef = "STDAccountRef";
        public const string STDAccountRef_Filter = "STDAccountRef_ID";
        public const string IsActive = "IsActive";
        public const string IsActive_Filter = "IsActive_ID";
        public const string Note = "Note";
        public const string Note_Filter = "Note";


        /// <summary>
        /// Reads the same "Caption" key from the same Document resource set as
        /// STDAccountGroup_Caption.
        /// </summary>
        public static string STDAccountGroupItems_Caption(System.Globalization.CultureInfo Culture) 
        {
            System.Resources.ResourceManager resMan = Resources.Document.ResourceManager;
            return resMan.GetString("Caption", Culture);
        }

		/// <summary>
		/// Builds item columns the same way as the group columns, but asks RowViewHelper for system
		/// columns with the first flag set to true.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn col = null;
			String cad = null;
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false); 

			System.Resources.ResourceManager resMan = Resources.STDAccountGroupItems_DefView.ResourceManager;
			String cultureName = culture != null ? culture.Name : null;



cad = resMan.GetString("STDAccountRef", culture);
col = new FDJournalParameterColumn("STDAccountRef", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldRow));
// These values match the target row and document type passed to the reference field in initRow.
col.CustomAttributeSet("DocumentTypeName", "STDAccount");
col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
cols.Add(col);

cad = resMan.GetString("IsActive", culture);
col = new FDJournalParameterColumn("IsActive", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldEnum));
// The enum name matches the CodeName and the enumerator table the field uses in initRow.
col.CustomAttributeSet("EnumName", "Boolean");
cols.Add(col);

cad = resMan.GetString("Note", culture);
col = new FDJournalParameterColumn("Note", cad, ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BLL.Fields.FieldMemoLocalized));
cols.Add(col);


			return cols;
		}
    }

    /// <summary>
    /// Holds STDAccountGroupItems rows and follows the same registration, guard and event order as
    /// STDAccountGroupCollection.
    /// </summary>
    public class STDAccountGroupItemsCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
        private Boolean registered = false;
        public STDAccountGroupItemsCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
        public STDAccountGroupItemsCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

        private void initRowCollection()
        {
            this.registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;

            if (document is IObjectSubscriber)
            {
                (document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        public override Int32 Version { get { return 1; } }
        protected override String getTypeNameCaption()
        {
            // Same Base64 literal as the row caption that initRow gives each item row.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
        }

        /// <summary>
        /// Same refusal rules as the group collection: virtual, no document or read-only returns
        /// false.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_)
            {
                return false;
            }

            if (document == null || document.ReadOnly)
            {
                return false;
            }

            if (row.IsNew)
            {
            }
            return base.Remove(row);
		}


		BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

        BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Template collections return null before a Guid is generated.
        /// </summary>
        public STDAccountGroupItems NewRow()
		{
            if (isTemplate_) return null;

			return this.NewRow(Guid.NewGuid());
		}


        public STDAccountGroupItems NewRow(Guid rowID)
		{

            if (isTemplate_) return null;

            if (virtual_) return null;
            if (document == null) return null;

            // Creation is refused only when the document is read-only and also not in loading mode. A
            // read-only document still accepts new rows while it is being loaded.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) 
            {
				return null;
			}
            Boolean raise_event = true;
            // In loading mode no before-new-row or new-row events fire. Subscribers cannot cancel
            // rows added during loading and are not told about them.
            if (document.DocumentStateMode == DocumentStateModeResult.loading) 
            {
                raise_event = false;
			}
			
			// This constructor marks the row new and writes rowID into its ID field before any
			// event sees it.
			STDAccountGroupItems row = new STDAccountGroupItems(this, ParentRow, rowID);
            if (raise_event) 
            {
				// The row is built before the cancellable event so handlers can inspect it. If
				// they cancel, the reason is reported as info, the row is disposed, never
				// added, and the method returns null.
				var e = new RowCancelArgs(row);
				this.Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					this.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.info));
					row.Dispose();
					row = null;
					return null;
				}
			}
			// The row is flagged new and added before the new-row events, so handlers can already
			// find it in the collection.
			row.IsNew = true;
			this.Add(row);
			if (document.DocumentStateMode != DocumentStateModeResult.loading) 
			{
			}

			if (raise_event) 
			{
				this.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}



		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				 // The template row gets no ID, is not added and is rebuilt on every read.
				 STDAccountGroupItems row = new STDAccountGroupItems(this, ParentRow, ParentTreeRow);
				return row;
			}
		}


		/// <summary>
		/// Template collections give null; other lookups are cast, and a row of another type throws
		/// InvalidCastException.
		/// </summary>
		public new STDAccountGroupItems this[Guid id] { get { if (isTemplate_) return null; else return (STDAccountGroupItems)base[id]; } }

		public new STDAccountGroupItems this[Guid id, Boolean unfiltered] { get { if (isTemplate_) return null; else return (STDAccountGroupItems)base[id, unfiltered]; } }

		public new STDAccountGroupItems this[Int32 index] { get { if (isTemplate_) return null; else return (STDAccountGroupItems)base[index]; } }

		public new STDAccountGroupItems this[Int32 index, Boolean unfiltered] { get { if (isTemplate_) return null; else return (STDAccountGroupItems)base[index, unfiltered]; } }

		public new STDAccountGroupItems this[String key] { get { if (isTemplate_) return null; else return (STDAccountGroupItems)base[key]; } }


		/// <summary>
		/// Many item rows are allowed, but none may have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }

		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Reports success for every row.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}
				#region ' Queryable '

		/// <summary>
		/// Получить все строки ввиде Linq Queryable.
		/// </summary>
		public IQueryable<STDAccountGroupItems> RowsQueryable
		{
			// The cast is deferred until enumeration, so a foreign row type only throws when the
			// query runs.
			get { return (Rows.Cast<STDAccountGroupItems>()).AsQueryable(); }
		}

		#endregion

	}





}
