/*
 * Defines one node type of a row tree inside a PRIVONEX document, along with its default journal
 * columns and the collection that holds its child nodes. A collection's NewRow builds a node
 * through an ID-taking constructor. Every constructor runs initRow, which creates the seven typed
 * fields under onload, gives the node its own child collection and subscribes it to the document.
 * The collection subscribes itself to the document only once, creates rows only outside template,
 * virtual and read-only states, and may let an event handler veto a new row. Copy, loadFieldsBack
 * and loadCollectionBack keep the typed field and collection references pointing at the entries
 * the base class stores by name.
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
	/// Names, caption and default journal columns of the RALDEVIK_TREEROWS part.
	/// </summary>
	public static class RALDEVIK_TREEROWS_Constants
	{
		public const string RALDEVIK_TREEROWS_TypeName = "RALDEVIK_TREEROWS";

		public static string RALDEVIK_TREEROWS_Caption(CultureInfo Culture)
		{
			// ResourceManager.GetString returns null when the key is missing, and a null culture
			// means the current UI culture.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// The system columns come first, then one column per field, in the order initRow adds
			// them; each column name equals its F_N_ constant, so a journal column maps straight
			// to a row field. With culture null, culture?.Name passes a null culture name instead
			// of throwing.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, true);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			col = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("RowRef", rm.GetString("RowRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// These two attributes name the same document and row type that initRow gives the
			// RowRef FieldRow, so the column resolves references the way the field does.
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			col = new FDJournalParameterColumn("LowLevelCount", rm.GetString("LowLevelCount", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("MaxLevels", rm.GetString("MaxLevels", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("Caption", rm.GetString("Caption", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("VMerge", rm.GetString("VMerge", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("RMerge", rm.GetString("RMerge", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A node of the row tree of a report table: a caption over a group of table rows; child nodes
	/// sit in RALDEVIK_TREEROWSCollection.
	/// </summary>
	public class RALDEVIK_TREEROWS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Each _Summary property returns an empty string instead of throwing when the field has no
		/// view value; the same pattern repeats for every field below.
		/// </summary>
		public string Sequence_Summary { get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); } }
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }

		public const string F_N_RowRef = "RowRef";
		private FieldRow RowRef_ = null;
		public FieldRow FIELD_RowRef { get { return RowRef_; } }
		public string RowRef_Summary { get { return RowRef_.ViewValue == null ? string.Empty : RowRef_.ViewValue.ToString(); } }
		public IRow RowRef { get { return RowRef_.Value; } set { RowRef_.Value = value; } }

		public const string F_N_LowLevelCount = "LowLevelCount";
		private FieldInt LowLevelCount_ = null;
		public FieldInt FIELD_LowLevelCount { get { return LowLevelCount_; } }
		public string LowLevelCount_Summary { get { return LowLevelCount_.ViewValue == null ? string.Empty : LowLevelCount_.ViewValue.ToString(); } }
		public int LowLevelCount { get { return LowLevelCount_.Value; } set { LowLevelCount_.Value = value; } }

		public const string F_N_MaxLevels = "MaxLevels";
		private FieldInt MaxLevels_ = null;
		public FieldInt FIELD_MaxLevels { get { return MaxLevels_; } }
		public string MaxLevels_Summary { get { return MaxLevels_.ViewValue == null ? string.Empty : MaxLevels_.ViewValue.ToString(); } }
		public int MaxLevels { get { return MaxLevels_.Value; } set { MaxLevels_.Value = value; } }

		public const string F_N_Caption = "Caption";
		private FieldString Caption_ = null;
		public FieldString FIELD_Caption { get { return Caption_; } }
		public string Caption_Summary { get { return Caption_.ViewValue == null ? string.Empty : Caption_.ViewValue.ToString(); } }
		public string Caption
		{
			get { return Caption_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { Caption_.Value = (value != null && value.Length > 1024) ? value.Substring(0, 1024) : value; }
		}

		public const string F_N_VMerge = "VMerge";
		private FieldInt VMerge_ = null;
		public FieldInt FIELD_VMerge { get { return VMerge_; } }
		public string VMerge_Summary { get { return VMerge_.ViewValue == null ? string.Empty : VMerge_.ViewValue.ToString(); } }
		public int VMerge { get { return VMerge_.Value; } set { VMerge_.Value = value; } }

		public const string F_N_RMerge = "RMerge";
		private FieldInt RMerge_ = null;
		public FieldInt FIELD_RMerge { get { return RMerge_; } }
		public string RMerge_Summary { get { return RMerge_.ViewValue == null ? string.Empty : RMerge_.ViewValue.ToString(); } }
		public int RMerge { get { return RMerge_.Value; } set { RMerge_.Value = value; } }

		public const string RALDEVIK_TREEROWSKey = "RALDEVIK_TREEROWS";
		/// <summary>
		/// This stays null for template rows and for rows built without a parent collection, so
		/// PieceByKey and callers may get null.
		/// </summary>
		private RALDEVIK_TREEROWSCollection RALDEVIK_TREEROWSCollection_ = null;
		public RALDEVIK_TREEROWSCollection RALDEVIK_TREEROWSCollection { get { return RALDEVIK_TREEROWSCollection_; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public RALDEVIK_TREEROWS(IRowCollection parent, IRow parentRow, IRow parentTreeRow, Guid IDnew) : base(parent, parentRow, parentTreeRow)
		{
			// All constructors set the same type and document names and then call initRow; only
			// the two that take IDnew also mark the row as new and write its ID.
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			isNew = true;
			initRow(parent, parentRow);
			// initRow has already reset onload to false, so it is raised again just around the ID
			// assignment, which keeps the new ID from counting as an edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public RALDEVIK_TREEROWS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Without IDnew, isNew and the ID field keep whatever the base constructor gave them.
		/// </summary>
		public RALDEVIK_TREEROWS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_TREEROWS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_TREEROWS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_TREEROWS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// The typeName argument goes only to the base constructor; typeName_ is overwritten right
		/// after, so it always ends up as RALDEVIK_TREEROWS.
		/// </summary>
		public RALDEVIK_TREEROWS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_TREEROWS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "RALDEVIK_TREEROWS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks the row's data as tree-shaped, which matches the ParentTreeRowID handling at
			// the end of this method.
			rowDataType_ = RowDataType.Tree;
			current_caption_ = "RALDEVIK_TREEROWS";
			// A template is looked up only when a document exists and this row is not itself a
			// template, so rowtemplate stays null otherwise.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_TREEROWS");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Each field is created with its default, described, tied to this row and registered
			// under its name constant; loadFieldsBack later looks fields up by those same keys.
			// Sequence, LowLevelCount, MaxLevels and Caption disallow DB nulls, while RowRef,
			// VMerge and RMerge allow them.
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = "Sequence";
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// Guid.Empty is the starting value, so a fresh node refers to no table row until
			// RowRef is set.
			RowRef_ = new FieldRow(F_N_RowRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			RowRef_.CodeName = "RowReference";
			RowRef_.AllowDBNull = true;
			RowRef_.Caption = "RowRef";
			RowRef_.ParentRow = this;
			fieldAdd(F_N_RowRef, RowRef_);

			LowLevelCount_ = new FieldInt(F_N_LowLevelCount, 0);
			LowLevelCount_.CodeName = "Int";
			LowLevelCount_.AllowDBNull = false;
			LowLevelCount_.Caption = "LowLevelCount";
			LowLevelCount_.ParentRow = this;
			fieldAdd(F_N_LowLevelCount, LowLevelCount_);

			MaxLevels_ = new FieldInt(F_N_MaxLevels, 0);
			MaxLevels_.CodeName = "Int";
			MaxLevels_.AllowDBNull = false;
			MaxLevels_.Caption = "MaxLevels";
			MaxLevels_.ParentRow = this;
			fieldAdd(F_N_MaxLevels, MaxLevels_);

			Caption_ = new FieldString(F_N_Caption, string.Empty);
			// The Caption setter cuts text to the same 1024 characters, so this limit and the
			// setter must change together.
			Caption_.MaxLength = 1024;
			Caption_.CodeName = "String";
			Caption_.AllowDBNull = false;
			Caption_.Caption = "Caption";
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);

			VMerge_ = new FieldInt(F_N_VMerge, 0);
			VMerge_.CodeName = "Int";
			VMerge_.AllowDBNull = true;
			VMerge_.Caption = "VMerge";
			VMerge_.ParentRow = this;
			fieldAdd(F_N_VMerge, VMerge_);

			RMerge_ = new FieldInt(F_N_RMerge, 0);
			RMerge_.CodeName = "Int";
			RMerge_.AllowDBNull = true;
			RMerge_.Caption = "RMerge";
			RMerge_.ParentRow = this;
			fieldAdd(F_N_RMerge, RMerge_);

			// Child collections exist only for a real row inside a collection.
			if (parent != null && !isTemplate_)
			{
				// The child collection keeps this row's ParentRow and takes this row as its tree
				// parent, so children made through it share the ParentRow and get this node as
				// ParentTreeRow. Each child again builds its own collection, so nesting has no
				// fixed depth.
				RALDEVIK_TREEROWSCollection_ = new RALDEVIK_TREEROWSCollection(RALDEVIK_TREEROWSKey, (Document)parent.Document, ParentRow, this);
				// Registering under RALDEVIK_TREEROWSKey lets loadCollectionBack find the
				// collection again by that key.
				PieceCollectionAdd(RALDEVIK_TREEROWSKey, RALDEVIK_TREEROWSCollection_);
			}

			// The ParentTreeRowID field is filled only when the base row defines it; a top-level
			// node gets Guid.Empty, and a child of a node whose ID is X gets X.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription happens while onload is still true, before the row counts as loaded.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// Only the one child collection key is known; any other key, a blank key or a template
			// row yields null.
			if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case RALDEVIK_TREEROWSKey: return RALDEVIK_TREEROWSCollection_;
			}
			return null;
		}

		/// <summary>
		/// The summary template first, then the non-empty Caption, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// For example, a template returns its TypeName, and a Caption of "  Total " gives
				// "Total". A blank Caption falls back to base.Summary. initRow sets
				// summary_template_ to "", so the template branch runs only after something sets a
				// non-blank template.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				result = ((FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built as a non-template row in the same manager, document and
			// collections, so initRow gives it fresh fields. isCopy_ is set before CopyTo
			// transfers the values into those fields.
			IRow result = new RALDEVIK_TREEROWS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_TREEROWS)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each cast must match the field type created in initRow; a field of another type
			// under one of these names makes the cast throw.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			RowRef_ = (FieldRow)fieldcollection[F_N_RowRef];
			LowLevelCount_ = (FieldInt)fieldcollection[F_N_LowLevelCount];
			MaxLevels_ = (FieldInt)fieldcollection[F_N_MaxLevels];
			Caption_ = (FieldString)fieldcollection[F_N_Caption];
			VMerge_ = (FieldInt)fieldcollection[F_N_VMerge];
			RMerge_ = (FieldInt)fieldcollection[F_N_RMerge];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// The entry under RALDEVIK_TREEROWSKey must be a RALDEVIK_TREEROWSCollection, as
			// initRow registers it.
			RALDEVIK_TREEROWSCollection_ = (RALDEVIK_TREEROWSCollection)PieceCollection_[RALDEVIK_TREEROWSKey];
			base.loadCollectionBack();
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as RALDEVIK_TREEROWS).RALDEVIK_TREEROWSCollection_ = RALDEVIK_TREEROWSCollection_;
			// After this assignment the other row points to this row's child collection instance,
			// not to a new one.
			base.setCollectionInCopy(row_in);
		}
	}

	/// <summary>
	/// Collection of RALDEVIK_TREEROWS rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class RALDEVIK_TREEROWSCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the same collection to the document more than once.
		/// </summary>
		private bool registered = false;

		public RALDEVIK_TREEROWSCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TREEROWSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			return "RALDEVIK_TREEROWS";
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public RALDEVIK_TREEROWS NewRow()
		{
			// Each call gets a fresh Guid, so every new row has a distinct ID; a template
			// collection yields null.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public RALDEVIK_TREEROWS NewRow(Guid rowID)
		{
			// Null is returned without creating a row for a template, a virtual collection, a
			// missing document, or a read-only document outside loading. During loading, read-only
			// is ignored.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			// While the document is loading, the before-new veto and the new-row events are
			// skipped entirely.
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The row is built with this collection as its parent, so its initRow also gives it
			// its own child collection.
			RALDEVIK_TREEROWS row = new RALDEVIK_TREEROWS(this, ParentRow, ParentTreeRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// A handler can veto the row: its Reason is raised as a warning, and the row is
				// disposed before it is ever added, so the collection is unchanged.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// IsNew is set again here because the row is marked new for every path, vetoed rows
			// aside.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// The collection event fires before the row's own event, and both fire after Add,
				// so handlers already find the row in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each read builds a new row without an ID that is never added to the collection.
		/// </summary>
		public override IRow getTemplateRow { get { return new RALDEVIK_TREEROWS(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// On a template collection every indexer returns null; otherwise the base result is cast,
		/// which throws if a stored row has another type.
		/// </summary>
		public new RALDEVIK_TREEROWS this[Guid id] { get { return isTemplate_ ? null : (RALDEVIK_TREEROWS)base[id]; } }
		public new RALDEVIK_TREEROWS this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TREEROWS)base[id, unfiltered]; } }
		public new RALDEVIK_TREEROWS this[int index] { get { return isTemplate_ ? null : (RALDEVIK_TREEROWS)base[index]; } }
		public new RALDEVIK_TREEROWS this[int index, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TREEROWS)base[index, unfiltered]; } }
		public new RALDEVIK_TREEROWS this[string key] { get { return isTemplate_ ? null : (RALDEVIK_TREEROWS)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return true; } }

		/// <summary>
		/// This is in-memory LINQ over Rows; Cast throws during enumeration if any row is not a
		/// RALDEVIK_TREEROWS.
		/// </summary>
		public IQueryable<RALDEVIK_TREEROWS> RowsQueryable { get { return Rows.Cast<RALDEVIK_TREEROWS>().AsQueryable(); } }
	}
}
