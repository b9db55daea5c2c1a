/*
 * Defines one row type of the BRIVEVEL document, its typed collection, and the journal columns
 * used to list it. QUAVEVIA_RPTCHECK_Constants builds column descriptors from localized resource
 * strings. QUAVEVIA_RPTCHECK keeps eight typed field objects and one child piece collection, all
 * created in initRow, which every constructor calls after fixing the type and document names.
 * QUAVEVIA_RPTCHECKCollection creates rows only through NewRow(Guid), which checks template,
 * virtual, document and read-only state before building a row and raising events. The private
 * field references stay valid only because loadFieldsBack and loadCollectionBack refill them from
 * the base collections by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// Names, caption and default journal columns of the QUAVEVIA_RPTCHECK part.
	/// </summary>
	public static class QUAVEVIA_RPTCHECK_Constants
	{
		public const string QUAVEVIA_RPTCHECK_TypeName = "QUAVEVIA_RPTCHECK";

		public static string QUAVEVIA_RPTCHECK_Caption(CultureInfo Culture)
		{
			// Looks the caption up per culture under the key Caption. ResourceManager falls back
			// to the neutral resources when the culture has no entry, and returns null if the key
			// is missing everywhere.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// Starts from the shared system columns, with both flags false, and appends the part's
			// eight columns in field order, so the journal always lists system columns first.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// Reference columns carry the target document type as a custom attribute, here
			// QUAVEVIA, so a viewer can resolve the stored value to a document. culture?.Name
			// passes a null name when no culture is given instead of throwing.
			col = new FDJournalParameterColumn("DRAROLIORef", rm.GetString("DRAROLIORef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			col.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			result.Add(col);
			col = new FDJournalParameterColumn("ReportRef", rm.GetString("ReportRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			result.Add(col);
			col = new FDJournalParameterColumn("Code", rm.GetString("Code", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			// Year is the only column sorted as a number, so 9 sorts before 10, where text sorting
			// would put 10 first. Its DbType is Int64 although the field holds an int.
			col = new FDJournalParameterColumn("Year", rm.GetString("Year", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			// Enum columns sort as text and name their enumerator through EnumName, matching the
			// CodeName given to each field in initRow: Quarter, Months and Boolean.
			col = new FDJournalParameterColumn("Quarter", rm.GetString("Quarter", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Quarter");
			result.Add(col);
			col = new FDJournalParameterColumn("Month", rm.GetString("Month", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Months");
			result.Add(col);
			col = new FDJournalParameterColumn("IsSummary", rm.GetString("IsSummary", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			// A row reference needs both the document type and the row type to find the account
			// row, the same pair passed to the FieldRow built in initRow.
			col = new FDJournalParameterColumn("CreatedBy", rm.GetString("CreatedBy", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "STDAccount");
			col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(col);
			return result;
		}

		/// <summary>
		/// Columns of the view "viewQUAVEVIA_RPTCHECK": the fields of the part, as in GetDefaultViewColumns.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewQUAVEVIA_RPTCHECK(CultureInfo culture)
		{
			return GetDefaultViewColumns(culture);
		}
	}

	/// <summary>
	/// The check data of one report of a medical organisation: the organisation, the report template,
	/// its code and period; the checked pieces, tables and cells sit in QUAVEVIA_RPTC_PIECECollection.
	/// </summary>
	public class QUAVEVIA_RPTCHECK : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Each field follows one pattern: a name constant, a private field object filled by
		/// initRow, an accessor for that object, a Summary string that is empty when ViewValue is
		/// null, and a typed Value property.
		/// </summary>
		public const string F_N_DRAROLIORef = "DRAROLIORef";
		private GalbeTec DRAROLIORef_ = null;
		public GalbeTec FIELD_DRAROLIORef { get { return DRAROLIORef_; } }
		public string DRAROLIORef_Summary { get { return DRAROLIORef_.ViewValue == null ? string.Empty : DRAROLIORef_.ViewValue.ToString(); } }
		public IDocument DRAROLIORef { get { return DRAROLIORef_.Value; } set { DRAROLIORef_.Value = value; } }

		public const string F_N_ReportRef = "ReportRef";
		private GalbeTec ReportRef_ = null;
		public GalbeTec FIELD_ReportRef { get { return ReportRef_; } }
		public string ReportRef_Summary { get { return ReportRef_.ViewValue == null ? string.Empty : ReportRef_.ViewValue.ToString(); } }
		public IDocument ReportRef { get { return ReportRef_.Value; } set { ReportRef_.Value = value; } }

		public const string F_N_Code = "Code";
		private FieldString Code_ = null;
		public FieldString FIELD_Code { get { return Code_; } }
		public string Code_Summary { get { return Code_.ViewValue == null ? string.Empty : Code_.ViewValue.ToString(); } }
		/// <summary>
		/// Example: a 300-character code is stored as its first 255 characters, a 255-character
		/// code is kept whole, and null passes through unchanged.
		/// </summary>
		public string Code
		{
			get { return Code_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { Code_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string F_N_Year = "Year";
		private FieldInt Year_ = null;
		public FieldInt FIELD_Year { get { return Year_; } }
		public string Year_Summary { get { return Year_.ViewValue == null ? string.Empty : Year_.ViewValue.ToString(); } }
		public int Year { get { return Year_.Value; } set { Year_.Value = value; } }

		public const string F_N_Quarter = "Quarter";
		private FieldEnum Quarter_ = null;
		public FieldEnum FIELD_Quarter { get { return Quarter_; } }
		public string Quarter_Summary { get { return Quarter_.ViewValue == null ? string.Empty : Quarter_.ViewValue.ToString(); } }
		/// <summary>
		/// Quarter, Month and IsSummary expose the enum's integer value. Until something is
		/// assigned, Quarter and Month read -1, the default given in initRow.
		/// </summary>
		public int Quarter { get { return Quarter_.Value; } set { Quarter_.Value = value; } }

		public const string F_N_Month = "Month";
		private FieldEnum Month_ = null;
		public FieldEnum FIELD_Month { get { return Month_; } }
		public string Month_Summary { get { return Month_.ViewValue == null ? string.Empty : Month_.ViewValue.ToString(); } }
		public int Month { get { return Month_.Value; } set { Month_.Value = value; } }

		public const string F_N_IsSummary = "IsSummary";
		private FieldEnum IsSummary_ = null;
		public FieldEnum FIELD_IsSummary { get { return IsSummary_; } }
		public string IsSummary_Summary { get { return IsSummary_.ViewValue == null ? string.Empty : IsSummary_.ViewValue.ToString(); } }
		public int IsSummary { get { return IsSummary_.Value; } set { IsSummary_.Value = value; } }

		public const string F_N_CreatedBy = "CreatedBy";
		private FieldRow CreatedBy_ = null;
		public FieldRow FIELD_CreatedBy { get { return CreatedBy_; } }
		public string CreatedBy_Summary { get { return CreatedBy_.ViewValue == null ? string.Empty : CreatedBy_.ViewValue.ToString(); } }
		public IRow CreatedBy { get { return CreatedBy_.Value; } set { CreatedBy_.Value = value; } }

		/// <summary>
		/// Key under which the child piece collection is registered in initRow and looked up again
		/// in PieceByKey and loadCollectionBack.
		/// </summary>
		public const string QUAVEVIA_RPTC_PIECEKey = "QUAVEVIA_RPTC_PIECE";
		private QUAVEVIA_RPTC_PIECECollection QUAVEVIA_RPTC_PIECECollection_ = null;
		public QUAVEVIA_RPTC_PIECECollection QUAVEVIA_RPTC_PIECECollection { get { return QUAVEVIA_RPTC_PIECECollection_; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public QUAVEVIA_RPTCHECK(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			isNew = true;
			initRow(parent, parentRow);
			// initRow ends with onload false, so it is switched back on here, and the new ID is
			// written as loaded state rather than as an edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public QUAVEVIA_RPTCHECK(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The collection's getTemplateRow builds rows with this constructor, so those rows get no
		/// new ID.
		/// </summary>
		public QUAVEVIA_RPTCHECK(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTCHECK(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTCHECK(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Copy uses this overload, passing the source row's manager, document, parent and tree
		/// parent with template false.
		/// </summary>
		public QUAVEVIA_RPTCHECK(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			// typeName_ is set after the base call, so the fixed name replaces whatever typeName
			// the caller passed.
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_RPTCHECK(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "QUAVEVIA_RPTCHECK";
			documentTypeName_ = "BRIVEVEL";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0L7Rh9C90YvQtSDQtNCw0L3QvdGL0LUg0L7RgtGH0ZHRgtCw");
			// Templates and rows without a document get no rowtemplate, so any code that reads it
			// must accept null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("QUAVEVIA_RPTCHECK");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Both document references start at Guid.Empty and accept DB null. The second
			// constructor argument is the document type the reference points to.
			DRAROLIORef_ = new GalbeTec(F_N_DRAROLIORef, "QUAVEVIA", this, Guid.Empty);
			DRAROLIORef_.CodeName = "DocumentReference";
			DRAROLIORef_.AllowDBNull = true;
			DRAROLIORef_.Caption = "DRAROLIORef";
			DRAROLIORef_.ParentRow = this;
			fieldAdd(F_N_DRAROLIORef, DRAROLIORef_);

			ReportRef_ = new GalbeTec(F_N_ReportRef, "PRIVONEX", this, Guid.Empty);
			ReportRef_.CodeName = "DocumentReference";
			ReportRef_.AllowDBNull = true;
			ReportRef_.Caption = "ReportRef";
			ReportRef_.ParentRow = this;
			fieldAdd(F_N_ReportRef, ReportRef_);

			// Code starts as an empty string, not null. MaxLength 255 is the same limit the Code
			// setter cuts to.
			Code_ = new FieldString(F_N_Code, string.Empty);
			Code_.MaxLength = 255;
			Code_.CodeName = "String";
			Code_.AllowDBNull = true;
			Code_.Caption = "Code";
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);

			// Year defaults to 0, so an unset year reads as 0 through the int property, not as
			// null.
			Year_ = new FieldInt(F_N_Year, 0);
			Year_.CodeName = "Int";
			Year_.AllowDBNull = true;
			Year_.Caption = "Year";
			Year_.ParentRow = this;
			fieldAdd(F_N_Year, Year_);

			// The enum's value table is loaded only when a manager exists. Without one, the field
			// has no lookup table.
			Quarter_ = new FieldEnum(F_N_Quarter, -1);
			if (Manager != null) Quarter_.DataTable = Manager.EnumeratorToDataTable("Quarter", true);
			Quarter_.CodeName = "Quarter";
			Quarter_.AllowDBNull = true;
			Quarter_.Caption = "Quarter";
			Quarter_.ParentRow = this;
			fieldAdd(F_N_Quarter, Quarter_);

			Month_ = new FieldEnum(F_N_Month, -1);
			if (Manager != null) Month_.DataTable = Manager.EnumeratorToDataTable("Months", true);
			Month_.CodeName = "Months";
			Month_.AllowDBNull = true;
			Month_.Caption = "Month";
			Month_.ParentRow = this;
			fieldAdd(F_N_Month, Month_);

			IsSummary_ = new FieldEnum(F_N_IsSummary, -1);
			// Boolean is loaded with false as the second argument, unlike Quarter and Month, and
			// IsSummary is the only field here that disallows DB null.
			if (Manager != null) IsSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsSummary_.CodeName = "Boolean";
			IsSummary_.AllowDBNull = false;
			IsSummary_.Caption = "IsSummary";
			IsSummary_.ParentRow = this;
			fieldAdd(F_N_IsSummary, IsSummary_);
			// Because IsSummary may not be null, it gets 0 here instead of keeping the -1 default.
			// This runs while onload is true.
			IsSummary_.AssignValue(0);

			CreatedBy_ = new FieldRow(F_N_CreatedBy, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			CreatedBy_.CodeName = "RowReference";
			CreatedBy_.AllowDBNull = true;
			CreatedBy_.Caption = "CreatedBy";
			CreatedBy_.ParentRow = this;
			// The CreatedBy assignment that follows runs on every construction while onload is
			// still true. With no manager, it assigns null.
			fieldAdd(F_N_CreatedBy, CreatedBy_);
			// A new check is stamped with the logged-in account.
			CreatedBy_.AssignValue(Manager == null ? null : Manager.CurrentLoggedAccount);

			// Child collections exist only for a real row inside a collection.
			if (parent != null && !isTemplate_)
			{
				// The collection takes the parent's document cast to Document, and this throws if
				// that document is of another type. It is then registered under the key so
				// PieceByKey and loadCollectionBack can find it.
				QUAVEVIA_RPTC_PIECECollection_ = new QUAVEVIA_RPTC_PIECECollection(QUAVEVIA_RPTC_PIECEKey, (Document)parent.Document, this);
				PieceCollectionAdd(QUAVEVIA_RPTC_PIECEKey, QUAVEVIA_RPTC_PIECECollection_);
			}

			// A row with no tree parent stores Guid.Empty, never null. The null check skips rows
			// whose base defines no ParentTreeRowID field.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Only documents that implement IObjectSubscriber are told about the row; other
			// documents are passed over without error.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// Templates and blank keys get null, and so does any key other than
			// QUAVEVIA_RPTC_PIECE. A row built without a parent also returns null for that key,
			// because its collection was never created.
			if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case QUAVEVIA_RPTC_PIECEKey: return QUAVEVIA_RPTC_PIECECollection_;
			}
			return null;
		}

		/// <summary>
		/// The summary template first, then the non-empty Code, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Templates show their type name instead of field data.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				// initRow sets summary_template_ to empty, so this branch is used only once the
				// template has been given text.
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Example: Code " A-12 " gives "A-12". A Code of only spaces trims to empty and
				// falls through to base.Summary.
				result = ((FIELD_Code.IsEmpty ? string.Empty : Code_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// Because template is false and the parent is passed, the copy's own initRow builds a
			// fresh piece collection before CopyTo runs.
			IRow result = new QUAVEVIA_RPTCHECK(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((QUAVEVIA_RPTCHECK)result).isCopy_ = true;
			// isCopy_ is set before CopyTo, so the copying logic already sees the target marked as
			// a copy.
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each cast expects the field type created in initRow; a field of another type under
			// the same name raises InvalidCastException. The typed references are restored before
			// the base reload runs.
			DRAROLIORef_ = (GalbeTec)fieldcollection[F_N_DRAROLIORef];
			ReportRef_ = (GalbeTec)fieldcollection[F_N_ReportRef];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			Year_ = (FieldInt)fieldcollection[F_N_Year];
			Quarter_ = (FieldEnum)fieldcollection[F_N_Quarter];
			Month_ = (FieldEnum)fieldcollection[F_N_Month];
			IsSummary_ = (FieldEnum)fieldcollection[F_N_IsSummary];
			CreatedBy_ = (FieldRow)fieldcollection[F_N_CreatedBy];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Restores the typed reference to the child collection by its key before the base
			// reload runs.
			QUAVEVIA_RPTC_PIECECollection_ = (QUAVEVIA_RPTC_PIECECollection)PieceCollection_[QUAVEVIA_RPTC_PIECEKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// After this assignment, row_in and this row share one piece collection object, replacing
		/// the one the copy's initRow created. A row_in of another type makes the as-cast yield
		/// null and the assignment throw NullReferenceException.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as QUAVEVIA_RPTCHECK).QUAVEVIA_RPTC_PIECECollection_ = QUAVEVIA_RPTC_PIECECollection_;
			base.setCollectionInCopy(row_in);
		}
	}

	/// <summary>
	/// Collection of QUAVEVIA_RPTCHECK rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class QUAVEVIA_RPTCHECKCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first subscription attempt, even when the document is not a subscriber, so
		/// repeated initRowCollection calls do nothing.
		/// </summary>
		private bool registered = false;

		public QUAVEVIA_RPTCHECKCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTCHECKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0L7Rh9C90YvQtSDQtNCw0L3QvdGL0LUg0L7RgtGH0ZHRgtCw");
		}

		/// <summary>
		/// The explicit interface members forward to the typed overloads, so callers through
		/// IRowCollection go through the same checks.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public QUAVEVIA_RPTCHECK NewRow()
		{
			// Templates never create rows. Otherwise a fresh GUID is generated and all other
			// checks run in NewRow(Guid).
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public QUAVEVIA_RPTCHECK NewRow(Guid rowID)
		{
			// Returns null without raising any event for a template collection, a virtual
			// collection, a missing document, or a read-only document that is not loading.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The row is built before the cancel event so handlers can inspect it. If a handler
			// cancels, the reason is sent as a warning and the row is disposed without ever being
			// added.
			QUAVEVIA_RPTCHECK row = new QUAVEVIA_RPTCHECK(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// IsNew is set again and the row is added before the new-row events, so handlers
			// already find it inside the collection.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// The collection's event fires first, then the row's own event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Every read builds a new template row through the tree-parent constructor, which assigns
		/// no ID.
		/// </summary>
		public override IRow getTemplateRow { get { return new QUAVEVIA_RPTCHECK(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Every typed indexer returns null on a template collection and otherwise casts the base
		/// result. A row of another type throws InvalidCastException, while a null base result
		/// stays null.
		/// </summary>
		public new QUAVEVIA_RPTCHECK this[Guid id] { get { return isTemplate_ ? null : (QUAVEVIA_RPTCHECK)base[id]; } }
		public new QUAVEVIA_RPTCHECK this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_RPTCHECK)base[id, unfiltered]; } }
		public new QUAVEVIA_RPTCHECK this[int index] { get { return isTemplate_ ? null : (QUAVEVIA_RPTCHECK)base[index]; } }
		public new QUAVEVIA_RPTCHECK this[int index, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_RPTCHECK)base[index, unfiltered]; } }
		public new QUAVEVIA_RPTCHECK this[string key] { get { return isTemplate_ ? null : (QUAVEVIA_RPTCHECK)base[key]; } }

		/// <summary>
		/// Multiple rows and child rows are both reported as not allowed for this part.
		/// </summary>
		public override bool AllowMultiRows { get { return false; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast is lazy, so a row of another type throws InvalidCastException only when the query
		/// is enumerated.
		/// </summary>
		public IQueryable<QUAVEVIA_RPTCHECK> RowsQueryable { get { return Rows.Cast<QUAVEVIA_RPTCHECK>().AsQueryable(); } }
	}
}
