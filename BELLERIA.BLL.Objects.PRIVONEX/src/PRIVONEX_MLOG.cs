/*
 * Defines the PRIVONEX_MLOG row type, a log entry with a creation time, a reference to the
 * creating account row and a text of up to 2048 characters, together with its typed collection and
 * default journal columns. The constructors set the type names and call initRow. initRow creates
 * the three fields while onload is true and stamps the current time and the manager's logged-in
 * account as defaults, so these do not count as edits. New entries are added through
 * PRIVONEX_MLOGCollection.NewRow, which applies the template, virtual, document and read-only
 * checks and lets handlers cancel before the row is added and announced. Summary joins time and
 * account, and loadFieldsBack re-binds the typed fields after the field collection is replaced.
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

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Names, caption and default journal columns of the PRIVONEX_MLOG part.
	/// </summary>
	public static class PRIVONEX_MLOG_Constants
	{
		/// <summary>
		/// The literal is repeated in the constructors and in the GetRowTemplate lookup, so all of
		/// them must change together.
		/// </summary>
		public const string PRIVONEX_MLOG_TypeName = "PRIVONEX_MLOG";

		public static string PRIVONEX_MLOG_Caption(CultureInfo Culture)
		{
			// Uses the same "Caption" key of the shared Document resources as the other parts. A
			// null culture falls back to the current UI culture.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// System columns come first, then creation time, account and log text, in that order.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// The creation time column sorts as a date and maps to DbType.DateTime.
			col = new FDJournalParameterColumn("FLDCreatedDT", rm.GetString("FLDCreatedDT", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			result.Add(col);
			col = new FDJournalParameterColumn("CreatedByRefAcc", rm.GetString("CreatedByRefAcc", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// These two attributes name the account document type and row type, the same
			// "STDAccount" and "STDAcc_Account" that initRow passes to the FieldRow, so both
			// places must agree.
			col.CustomAttributeSet("DocumentTypeName", "STDAccount");
			col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(col);
			// The log text column is a plain string column with string sorting.
			col = new FDJournalParameterColumn("Log", rm.GetString("Log", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A processing log entry of the template: when, by whom and what.
	/// </summary>
	public class PRIVONEX_MLOG : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_FLDCreatedDT = "FLDCreatedDT";
		/// <summary>
		/// Stays null until initRow runs, and is replaced by loadFieldsBack.
		/// </summary>
		private FieldDateTime FLDCreatedDT_ = null;
		public FieldDateTime FIELD_FLDCreatedDT { get { return FLDCreatedDT_; } }
		/// <summary>
		/// A missing view value gives an empty string rather than null.
		/// </summary>
		public string FLDCreatedDT_Summary { get { return FLDCreatedDT_.ViewValue == null ? string.Empty : FLDCreatedDT_.ViewValue.ToString(); } }
		public DateTime FLDCreatedDT { get { return FLDCreatedDT_.Value; } set { FLDCreatedDT_.Value = value; } }

		public const string F_N_CreatedByRefAcc = "CreatedByRefAcc";
		private FieldRow CreatedByRefAcc_ = null;
		public FieldRow FIELD_CreatedByRefAcc { get { return CreatedByRefAcc_; } }
		public string CreatedByRefAcc_Summary { get { return CreatedByRefAcc_.ViewValue == null ? string.Empty : CreatedByRefAcc_.ViewValue.ToString(); } }
		/// <summary>
		/// The account is exposed as an IRow, the row that the FieldRow points at.
		/// </summary>
		public IRow CreatedByRefAcc { get { return CreatedByRefAcc_.Value; } set { CreatedByRefAcc_.Value = value; } }

		public const string F_N_Log = "Log";
		private FieldString Log_ = null;
		public FieldString FIELD_Log { get { return Log_; } }
		public string Log_Summary { get { return Log_.ViewValue == null ? string.Empty : Log_.ViewValue.ToString(); } }
		public string Log
		{
			// Returns the stored text unchanged. Only the setter shortens values.
			get { return Log_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { Log_.Value = (value != null && value.Length > 2048) ? value.Substring(0, 2048) : value; }
		}

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public PRIVONEX_MLOG(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// Type names are set before initRow so the field setup runs on a row that already
			// knows its type.
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			// Only this constructor marks the row new. Loaded and template rows come through the
			// other constructors.
			isNew = true;
			initRow(parent, parentRow);
			// The ID is written under onload, so the new ID counts as loaded state.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public PRIVONEX_MLOG(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_MLOG(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_MLOG(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_MLOG(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The typeName argument reaches the base constructor, but the assignment here replaces it
		/// with PRIVONEX_MLOG.
		/// </summary>
		public PRIVONEX_MLOG(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_MLOG(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PRIVONEX_MLOG";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is a Base64-encoded string decoded at run time. getTypeNameCaption in
			// the collection decodes the same string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
			// Only a non-template row with a document looks up its row template.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX_MLOG");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Created with DateTime.MinValue and then immediately reassigned below.
			FLDCreatedDT_ = new FieldDateTime(F_N_FLDCreatedDT, DateTime.MinValue);
			FLDCreatedDT_.CodeName = "DateTime";
			FLDCreatedDT_.AllowDBNull = false;
			FLDCreatedDT_.Caption = "FLDCreatedDT";
			FLDCreatedDT_.ParentRow = this;
			fieldAdd(F_N_FLDCreatedDT, FLDCreatedDT_);
			// Every construction, including loads and copies, first stamps the local current time.
			// Because onload is true this is not an edit, and values assigned later replace it.
			FLDCreatedDT_.AssignValue(DateTime.Now);

			// The FieldRow is bound to the manager and targets rows of type STDAcc_Account in
			// STDAccount documents, starting at Guid.Empty.
			CreatedByRefAcc_ = new FieldRow(F_N_CreatedByRefAcc, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			CreatedByRefAcc_.CodeName = "RowReference";
			CreatedByRefAcc_.AllowDBNull = true;
			CreatedByRefAcc_.Caption = "CreatedByRefAcc";
			CreatedByRefAcc_.ParentRow = this;
			fieldAdd(F_N_CreatedByRefAcc, CreatedByRefAcc_);
			// A new entry is stamped with the logged-in account.
			CreatedByRefAcc_.AssignValue(Manager == null ? null : Manager.CurrentLoggedAccount);

			Log_ = new FieldString(F_N_Log, string.Empty);
			// MaxLength 2048 matches the cut applied in the Log setter, so the two limits must
			// change together.
			Log_.MaxLength = 2048;
			Log_.CodeName = "String";
			Log_.AllowDBNull = true;
			Log_.Caption = "Log";
			Log_.ParentRow = this;
			fieldAdd(F_N_Log, Log_);

			// Only set when the base row defines ParentTreeRowID. A row with no tree parent gets
			// Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription happens last, once all three fields are in place.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty FLDCreatedDT, CreatedByRefAcc, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row summarises as its type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Example: with time "01.02.2020 10:00" and no account, the text becomes
				// "01.02.2020 10:00 " and trims to the time alone. With both empty it trims to ""
				// and base.Summary is returned.
				result = ((FIELD_FLDCreatedDT.IsEmpty ? string.Empty : FLDCreatedDT_Summary) + " " + (FIELD_CreatedByRefAcc.IsEmpty ? string.Empty : CreatedByRefAcc_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is rebuilt through initRow, so it briefly holds a fresh time and account
			// before CopyTo overwrites the field values.
			IRow result = new PRIVONEX_MLOG(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PRIVONEX_MLOG)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The casts must match the types created in initRow, or InvalidCastException is
			// thrown.
			FLDCreatedDT_ = (FieldDateTime)fieldcollection[F_N_FLDCreatedDT];
			CreatedByRefAcc_ = (FieldRow)fieldcollection[F_N_CreatedByRefAcc];
			Log_ = (FieldString)fieldcollection[F_N_Log];
			// The base version runs after the typed references are restored.
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of PRIVONEX_MLOG rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class PRIVONEX_MLOGCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Stops a second initRowCollection call from subscribing again.
		/// </summary>
		private bool registered = false;

		public PRIVONEX_MLOGCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public PRIVONEX_MLOGCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			// Documents that do not implement IObjectSubscriber are skipped, but the flag is still
			// set.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		/// <summary>
		/// Version is constant at 1.
		/// </summary>
		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// Returns the same Base64-decoded caption that initRow gives each row.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
		}

		/// <summary>
		/// Interface calls are forwarded to the typed overloads and share their checks.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public PRIVONEX_MLOG NewRow()
		{
			// Template collections return null. Otherwise a fresh random Guid is used.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public PRIVONEX_MLOG NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Returns null instead of throwing when the document is read-only and not loading.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The constructor stamps time and account defaults and sets rowID as the ID.
			PRIVONEX_MLOG row = new PRIVONEX_MLOG(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				// Handlers can veto the new entry through Cancel.
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// A veto is reported as a warning carrying the handler's reason, and the
					// unadded row is disposed.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// The new flag is set again through the property before the row joins the collection.
			row.IsNew = true;
			// The row is added before the events, so handlers see it as a member.
			Add(row);
			if (raiseEvents)
			{
				// The collection event fires first, then the row's own event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Builds a fresh, unattached row on each read, not marked new and without an assigned ID.
		/// </summary>
		public override IRow getTemplateRow { get { return new PRIVONEX_MLOG(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Template collections answer null. Otherwise the base row is cast to PRIVONEX_MLOG.
		/// </summary>
		public new PRIVONEX_MLOG this[Guid id] { get { return isTemplate_ ? null : (PRIVONEX_MLOG)base[id]; } }
		public new PRIVONEX_MLOG this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_MLOG)base[id, unfiltered]; } }
		public new PRIVONEX_MLOG this[int index] { get { return isTemplate_ ? null : (PRIVONEX_MLOG)base[index]; } }
		public new PRIVONEX_MLOG this[int index, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_MLOG)base[index, unfiltered]; } }
		public new PRIVONEX_MLOG this[string key] { get { return isTemplate_ ? null : (PRIVONEX_MLOG)base[key]; } }

		/// <summary>
		/// Multiple rows are allowed, child rows are not.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// The cast is evaluated lazily, so a wrong element type fails only during enumeration.
		/// </summary>
		public IQueryable<PRIVONEX_MLOG> RowsQueryable { get { return Rows.Cast<PRIVONEX_MLOG>().AsQueryable(); } }
	}
}
