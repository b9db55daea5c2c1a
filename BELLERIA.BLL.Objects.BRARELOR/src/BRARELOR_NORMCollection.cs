/*
 * Supplies the type name, the caption lookup and the default journal columns for BRARELOR_NORM
 * rows, and the collection that creates, indexes and queries them. The column list starts from the
 * system columns, then appends Sequence, the reference columns and IsActive. Reference columns
 * carry the document and row type of their target, and the enum column carries its enum name.
 * NewRow(Guid) is the single creation path: it rejects templates, virtual collections, missing
 * documents and read-only documents, and can be cancelled by a before-new-row handler before the
 * row is added.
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

namespace BELLERIA.BLL.Objects.BRARELOR
{
	/// <summary>
	/// Names, caption and default journal columns of the BRARELOR_NORM part.
	/// </summary>
	public static class BRARELOR_NORM_Constants
	{
		public const string BRARELOR_NORM_TypeName = "BRARELOR_NORM";

		public static string BRARELOR_NORM_Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry of this namespace's document resources for the given
			// culture.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// The two false arguments are passed through as given; the part's own columns are
			// appended after the system ones.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes null when no culture is given; the same culture selects each
			// column's resource caption.
			col = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("TheNormaRef", rm.GetString("TheNormaRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			// A reference column names the document type and row type of the rows it points to,
			// here SELROTRO in both.
			col.CustomAttributeSet("DocumentTypeName", "SELROTRO");
			col.CustomAttributeSet("RowTypeName", "SELROTRO");
			result.Add(col);
			col = new FDJournalParameterColumn("TableRef", rm.GetString("TableRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE");
			result.Add(col);
			col = new FDJournalParameterColumn("HeaderRef", rm.GetString("HeaderRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
			result.Add(col);
			col = new FDJournalParameterColumn("RowRef", rm.GetString("RowRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			// IsActive is sorted and typed as a string but rendered through the Boolean enum named
			// below.
			col = new FDJournalParameterColumn("IsActive", rm.GetString("IsActive", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// Collection of BRARELOR_NORM rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class BRARELOR_NORMCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Keeps initRowCollection from subscribing this collection to the document twice.
		/// </summary>
		private bool registered = false;

		public BRARELOR_NORMCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public BRARELOR_NORMCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			// Collections whose document is not a subscriber are still marked as registered.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		/// <summary>
		/// This collection type reports version 1.
		/// </summary>
		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// The caption is decoded from a Base64 literal on every call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtGA0LzQsNGC0LjQstC90YvQtSDQv9C+0LrQsNC30LDRgtC10LvQuA==");
		}

		/// <summary>
		/// The interface members forward to the typed overloads below, so both creation paths
		/// behave the same.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public BRARELOR_NORM NewRow()
		{
			if (isTemplate_) return null;
			// Each call creates a new Guid, so rows made this way never share an ID.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public BRARELOR_NORM NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			// A document that is loading passes the read-only check on the next lines.
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The row is built before the before-new-row event so that handlers can inspect it.
			BRARELOR_NORM row = new BRARELOR_NORM(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled row is disposed without being added, and the handler's reason is
				// sent out as a warning.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// The collection event fires before the row's own new-row event, and both fire only
			// after the row is in the collection.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Builds a new template row on every read, using the constructor that sets no ID.
		/// </summary>
		public override IRow getTemplateRow { get { return new BRARELOR_NORM(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Every indexer returns null on a template collection; otherwise it casts whatever the
		/// base lookup returns.
		/// </summary>
		public new BRARELOR_NORM this[Guid id] { get { return isTemplate_ ? null : (BRARELOR_NORM)base[id]; } }
		public new BRARELOR_NORM this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (BRARELOR_NORM)base[id, unfiltered]; } }
		public new BRARELOR_NORM this[int index] { get { return isTemplate_ ? null : (BRARELOR_NORM)base[index]; } }
		public new BRARELOR_NORM this[int index, bool unfiltered] { get { return isTemplate_ ? null : (BRARELOR_NORM)base[index, unfiltered]; } }
		public new BRARELOR_NORM this[string key] { get { return isTemplate_ ? null : (BRARELOR_NORM)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// Rows in this collection may be many but have no child rows.
		/// </summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast and AsQueryable are deferred, so each query sees the rows present when it runs.
		/// </summary>
		public IQueryable<BRARELOR_NORM> RowsQueryable { get { return Rows.Cast<BRARELOR_NORM>().AsQueryable(); } }
	}
}
