/*
 * Defines the IXRIFEN_EXPORT_SET row, its journal column constants, and the typed collection that
 * holds such rows. A set row carries one Name field and owns an
 * IXRIFEN_EXPORT_SET_REPORTSCollection, both built in initRow after each constructor sets the type
 * and document names. IXRIFEN_EXPORT_SETCollection creates rows through NewRow(Guid), which uses
 * the IDnew constructor and then adds the row and raises events. The row's private field and
 * collection members must be refreshed by loadFieldsBack and loadCollectionBack whenever the base
 * collections are replaced, and template rows or collections answer lookups with null.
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

namespace BELLERIA.BLL.Objects.GALNEVO
{
	/// <summary>
	/// Names, caption and default journal columns of the IXRIFEN_EXPORT_SET part.
	/// </summary>
	public static class IXRIFEN_EXPORT_SET_Constants
	{
		public const string IXRIFEN_EXPORT_SET_TypeName = "IXRIFEN_EXPORT_SET";

		public static string IXRIFEN_EXPORT_SET_Caption(CultureInfo Culture)
		{
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// System columns first, then the Name column, captioned from the document resources for
		/// the given culture.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			col = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A named set of export reports; its members sit in IXRIFEN_EXPORT_SET_REPORTSCollection.
	/// </summary>
	public class IXRIFEN_EXPORT_SET : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_Name = "Name";
		private FieldString Name_ = null;
		public FieldString FIELD_Name { get { return Name_; } }
		/// <summary>
		/// An empty string stands in for a missing view value.
		/// </summary>
		public string Name_Summary { get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); } }
		public string Name
		{
			get { return Name_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { Name_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public const string IXRIFEN_EXPORT_SET_REPORTSKey = "IXRIFEN_EXPORT_SET_REPORTS";
		/// <summary>
		/// Null unless the row was created inside a parent collection and is not a template.
		/// </summary>
		private IXRIFEN_EXPORT_SET_REPORTSCollection IXRIFEN_EXPORT_SET_REPORTSCollection_ = null;
		public IXRIFEN_EXPORT_SET_REPORTSCollection IXRIFEN_EXPORT_SET_REPORTSCollection { get { return IXRIFEN_EXPORT_SET_REPORTSCollection_; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public IXRIFEN_EXPORT_SET(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			isNew = true;
			initRow(parent, parentRow);
			// Raising onload around the ID assignment keeps it from counting as an edit, like the
			// field defaults set in initRow.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Leaves isNew and the ID to the base constructor; only the IDnew constructor marks the
		/// row new.
		/// </summary>
		public IXRIFEN_EXPORT_SET(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_SET(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_SET(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_SET(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_SET(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		public IXRIFEN_EXPORT_SET(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "IXRIFEN_EXPORT_SET";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LHQvtGA0LrQsCDQvtGC0YfRkdGC0L7QsiDQstGL0LPRgNGD0LfQutC4");
			// Template rows and rows without a document keep rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_EXPORT_SET");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			Name_ = new FieldString(F_N_Name, string.Empty);
			// Kept equal to the 255-character cut in the Name setter.
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = "Name";
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			// Child collections exist only for a real row inside a collection.
			if (parent != null && !isTemplate_)
			{
				// The parent's document must be the concrete Document class for this cast to
				// succeed.
				IXRIFEN_EXPORT_SET_REPORTSCollection_ = new IXRIFEN_EXPORT_SET_REPORTSCollection(IXRIFEN_EXPORT_SET_REPORTSKey, (Document)parent.Document, this);
				PieceCollectionAdd(IXRIFEN_EXPORT_SET_REPORTSKey, IXRIFEN_EXPORT_SET_REPORTSCollection_);
			}

			// Only when the base row has ParentTreeRowID: the tree parent's ID, or Guid.Empty when
			// there is none.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription comes after every field and collection exists and while onload is still
			// raised.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// Only the exact IXRIFEN_EXPORT_SET_REPORTS key returns the collection; anything else, a
		/// blank key or a template row gives null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case IXRIFEN_EXPORT_SET_REPORTSKey: return IXRIFEN_EXPORT_SET_REPORTSCollection_;
			}
			return null;
		}

		public override IRow Copy()
		{
			// The copy is a non-template row sharing this row's manager, document, parents and
			// type name; CopyTo fills in the values.
			IRow result = new IXRIFEN_EXPORT_SET(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((IXRIFEN_EXPORT_SET)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// The cast throws if the replaced collection holds a different field type under the
			// Name key.
			Name_ = (FieldString)fieldcollection[F_N_Name];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Takes the collection back from PieceCollection_ under the same key initRow
			// registered it with.
			IXRIFEN_EXPORT_SET_REPORTSCollection_ = (IXRIFEN_EXPORT_SET_REPORTSCollection)PieceCollection_[IXRIFEN_EXPORT_SET_REPORTSKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// Makes the copy point at this row's reports collection object, replacing any collection
		/// its own initRow created.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as IXRIFEN_EXPORT_SET).IXRIFEN_EXPORT_SET_REPORTSCollection_ = IXRIFEN_EXPORT_SET_REPORTSCollection_;
			base.setCollectionInCopy(row_in);
		}
	}

	/// <summary>
	/// Collection of IXRIFEN_EXPORT_SET rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class IXRIFEN_EXPORT_SETCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Prevents a second document subscription if initRowCollection runs again on the same
		/// instance.
		/// </summary>
		private bool registered = false;

		public IXRIFEN_EXPORT_SETCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_SETCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LHQvtGA0LrQsCDQvtGC0YfRkdGC0L7QsiDQstGL0LPRgNGD0LfQutC4");
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		/// <summary>
		/// Explicit interface members forward to the typed NewRow overloads, so IRowCollection
		/// callers also get the checks below.
		/// </summary>
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public IXRIFEN_EXPORT_SET NewRow()
		{
			if (isTemplate_) return null;
			// A fresh Guid per row; template collections return null.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public IXRIFEN_EXPORT_SET NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Outside loading a read-only document blocks new rows; during loading ReadOnly is
			// ignored and no events are raised.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// Built first so OnBeforeNewRow listeners see the row; a cancelled row is disposed
			// after the warning and never added.
			IXRIFEN_EXPORT_SET row = new IXRIFEN_EXPORT_SET(this, ParentRow, rowID);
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
			row.IsNew = true;
			// Added before OnNewRow is raised on the collection and then on the row itself.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// A new template row per call, created without an ID and not marked new.
		/// </summary>
		public override IRow getTemplateRow { get { return new IXRIFEN_EXPORT_SET(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// All indexers return null on a template collection; otherwise the base result is cast to
		/// IXRIFEN_EXPORT_SET.
		/// </summary>
		public new IXRIFEN_EXPORT_SET this[Guid id] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_SET)base[id]; } }
		public new IXRIFEN_EXPORT_SET this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_SET)base[id, unfiltered]; } }
		public new IXRIFEN_EXPORT_SET this[int index] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_SET)base[index]; } }
		public new IXRIFEN_EXPORT_SET this[int index, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_SET)base[index, unfiltered]; } }
		public new IXRIFEN_EXPORT_SET this[string key] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_SET)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast is deferred, so a row of another type in Rows fails only when the query is
		/// enumerated.
		/// </summary>
		public IQueryable<IXRIFEN_EXPORT_SET> RowsQueryable { get { return Rows.Cast<IXRIFEN_EXPORT_SET>().AsQueryable(); } }
	}
}
