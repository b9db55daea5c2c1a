/*
 * Defines the field and filter names of the RALDEVIK_TABLE_PREV row type, builds its default
 * journal view columns from resource captions, and supplies the collection that holds these rows
 * inside a document. The constants feed the column builder and any code that looks fields up by
 * name. Every collection constructor registers the collection with its document once, if the
 * document accepts subscriptions. NewRow checks the template, virtual, missing-document and
 * read-only states, raises events outside loading, and adds the row. The typed indexers and
 * RowsQueryable cast stored rows back to RALDEVIK_TABLE_PREV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Globalization;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Field names come in pairs: the plain name is the field and column key, and the _Filter name
	/// is used for filtering. The reference fields CreatedByRef and PreviouseTable filter on an _ID
	/// column, while plain-value fields filter on the same name.
	/// </summary>
	public static class RALDEVIK_TABLE_PREV_Constants 
	{
		public const string RALDEVIK_TABLE_PREV_TypeName = "RALDEVIK_TABLE_PREV";
		public const string CreatedByRef = "CreatedByRef";
		public const string CreatedByRef_Filter = "CreatedByRef_ID";
		public const string CreatedDT = "CreatedDT";
		public const string CreatedDT_Filter = "CreatedDT";
		public const string PreviouseTable = "PreviouseTable";
		public const string PreviouseTable_Filter = "PreviouseTable_ID";
		public const string NewControleCode = "NewControleCode";
		public const string NewControleCode_Filter = "NewControleCode";
		public const string OldControleCode = "OldControleCode";
		public const string OldControleCode_Filter = "OldControleCode";
		public const string NewPieceCode = "NewPieceCode";
		public const string NewPieceCode_Filter = "NewPieceCode";
		public const string OldPieceCode = "OldPieceCode";
		public const string OldPieceCode_Filter = "OldPieceCode";
		public const string TheComment = "TheComment";
		public const string TheComment_Filter = "TheComment";
		public const string NewCodeTable = "NewCodeTable";
		public const string NewCodeTable_Filter = "NewCodeTable";
		public const string OldTableCode = "OldTableCode";
		public const string OldTableCode_Filter = "OldTableCode";
		/// <summary>
		/// Reads the "Caption" entry from the Document resource class. A null Culture makes
		/// ResourceManager fall back to the current UI culture, and a missing entry yields null.
		/// </summary>
		public static string RALDEVIK_TABLE_PREV_Caption(CultureInfo Culture)
		{ 
			ResourceManager rm = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager; //из шаблона менять только имя класса !!!
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system default row view columns and appends ten field columns in
		/// declaration order. Each caption is looked up under the field's constant name, so
		/// renaming a constant without renaming its resource entry gives a null caption. A null
		/// culture passes null as the culture name to every column.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			// Column captions come from this resource class, not from the Document resources used
			// for the type caption.
			System.Resources.ResourceManager mgr = BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_PREV.ResourceManager;
			
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(CreatedByRef,
																mgr.GetString(CreatedByRef,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldRow));
			// FieldRow columns refer to another row type, and these attributes name the document
			// type and row type the referenced value belongs to, here STDAccount and
			// STDAcc_Account.
			column.CustomAttributeSet("DocumentTypeName", (object)"STDAccount");
			column.CustomAttributeSet("RowTypeName", (object)"STDAcc_Account");
			columns.Add(column);

            // This is the only column that sorts as a date and uses DbType.DateTime; the others
            // sort as strings.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(CreatedDT,
																mgr.GetString(CreatedDT,culture),
																ColumnSortType.AsDate,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.DateTime,
																typeof(FieldDateTime));
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(PreviouseTable,
																mgr.GetString(PreviouseTable,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldRow));
			// This is the second reference column, and its target lies in the PRIVONEX document
			// type rather than STDAccount.
			column.CustomAttributeSet("DocumentTypeName", (object)"PRIVONEX");
			column.CustomAttributeSet("RowTypeName", (object)"LORRANIA_REPORT_TABLE");
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(NewControleCode,
																mgr.GetString(NewControleCode,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(OldControleCode,
																mgr.GetString(OldControleCode,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(NewPieceCode,
																mgr.GetString(NewPieceCode,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(OldPieceCode,
																mgr.GetString(OldPieceCode,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);

            // TheComment is a memo field but still sorts and is stored as a string.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TheComment,
																mgr.GetString(TheComment,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldMemo));
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(NewCodeTable,
																mgr.GetString(NewCodeTable,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(OldTableCode,
																mgr.GetString(OldTableCode,culture),
																ColumnSortType.AsString,								
																culture != null ? culture.Name : null,
																false,
																true,
																System.Data.DbType.String,
																typeof(FieldString));
			columns.Add(column);



			return columns;
		}
		
	}

	/// <summary>
	/// Typed row collection for RALDEVIK_TABLE_PREV rows. It is flat, since AllowChildRows is
	/// false, and it may hold many rows.
	/// </summary>
	public class RALDEVIK_TABLE_PREVCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so that a collection subscribes to its document at most
		/// once.
		/// </summary>
		private bool registered = false;
		/// <summary>
		/// The eight constructors cover document-based or row-based parents, with or without a tree
		/// parent and a template flag. Every one ends in initRowCollection, so a new constructor
		/// must call it too, or the document is never subscribed to the collection.
		/// </summary>
		public RALDEVIK_TABLE_PREVCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow) : base(name,document,parentRow)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow,parentTreeRow)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow,bool template) : base(name,document,parentRow,template)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public RALDEVIK_TABLE_PREVCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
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
			// A document that does not implement IObjectSubscriber, or a null document, is skipped
			// without error. The flag is set afterwards in either case.
			if (document is IObjectSubscriber) ((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}


		public override int Version
		{
			get
			{
				return 1; // версия ведется с 1 с каждой бд объекта
			}
		} 

		/// <summary>
		/// Returns a fixed caption decoded from Base64 that does not depend on culture, unlike
		/// RALDEVIK_TABLE_PREV_Caption.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YLQsNCx0LvQuNGG0Ys=");
		}


		/// <summary>
		/// Refuses removal from a virtual collection, or from one whose document is missing or
		/// read-only, by returning false instead of throwing. Otherwise the base collection does
		/// the removal.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

			if (row.IsNew)
			{
			}

			return base.Remove(row);
		}

		/// <summary>
		/// The explicit interface members send IRowCollection callers to the typed NewRow overloads
		/// below, so the same checks and events apply to them.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// A template collection never creates rows. Otherwise a fresh Guid is generated and the
		/// Guid overload does the work.
		/// </summary>
		public new RALDEVIK_TABLE_PREV NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null rather than throwing when the collection is a template or virtual, or has
		/// no document.
		/// </summary>
		public new RALDEVIK_TABLE_PREV NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (this.document == null) return null;
			// A read-only document still accepts new rows while it is loading; only outside
			// loading does ReadOnly block creation.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
			{
				return null;
			}
			
			// Loading suppresses both the cancellable before-event and the after-events, so rows
			// added while loading are never vetoed by subscribers. Outside loading a read-only
			// document has already returned null above, so events fire only for writable
			// documents.
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			
			// The row is built before the veto so that subscribers can inspect it, but it is not
			// yet in the collection.
			RALDEVIK_TABLE_PREV newRow = new RALDEVIK_TABLE_PREV(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(newRow);

				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// On a veto, the subscriber's Reason is reported as a warning and the unadded
					// row is disposed, so a cancelled creation leaves the collection unchanged.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));

					newRow.Dispose();
					newRow = null;

					return null;
				}
			}

			// IsNew is set before Add, so the row is already marked new when it enters the
			// collection and when the after-events fire.
			newRow.IsNew = true;
			Add(newRow);

			if (raiseEvents)
			{
				// Collection-level handlers run before the row's own OnNewRow handlers.
				Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}
			return newRow;
		}

		/// <summary>
		/// Builds a new row on each access and does not add it to the collection, so callers get a
		/// distinct instance every time. It passes ParentTreeRow in the position where NewRow
		/// passes a row ID.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				RALDEVIK_TABLE_PREV newRow = new RALDEVIK_TABLE_PREV(this, ParentRow,ParentTreeRow);
				return newRow;
			}
		}

		public new RALDEVIK_TABLE_PREV this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				// The cast assumes the base collection holds only RALDEVIK_TABLE_PREV rows,
				// which holds for rows created through NewRow.
				return (RALDEVIK_TABLE_PREV)base[id];
			}
		}

		/// <summary>
		/// The unfiltered flag is passed to the base lookup unchanged. Like the other typed
		/// indexers, this one returns null on a template collection.
		/// </summary>
		public new RALDEVIK_TABLE_PREV this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (RALDEVIK_TABLE_PREV)base[id,unfiltered];
			}
		}

		public new RALDEVIK_TABLE_PREV this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (RALDEVIK_TABLE_PREV)base[index];
			}
		}

		public new RALDEVIK_TABLE_PREV this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (RALDEVIK_TABLE_PREV)base[index,unfiltered];
			}
		}

		public new RALDEVIK_TABLE_PREV this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (RALDEVIK_TABLE_PREV)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get { return true; }
		}

		public override bool AllowChildRows
		{
			get { return false; }
		}

		/// <summary>
		/// Always reports success, and no per-row resources are released here.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
				
			}

			return true;
		}

		/// <summary>
		/// Wraps the current Rows in an in-memory queryable. The cast runs lazily on enumeration,
		/// so a stored row of another type throws InvalidCastException only at that point.
		/// </summary>
		public IQueryable<RALDEVIK_TABLE_PREV> RowsQueryable
		{
			get { return this.Rows.Cast<RALDEVIK_TABLE_PREV>().AsQueryable(); }
		}
	}
}
