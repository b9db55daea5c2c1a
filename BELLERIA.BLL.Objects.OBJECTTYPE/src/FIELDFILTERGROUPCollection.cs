/*
 * Keeps the typed list of FIELDFILTERGROUP rows under a parent row and controls how rows enter and
 * leave it. Every constructor hands its arguments to RowCollection and then registers the
 * collection with the document when the document is an IObjectSubscriber. NewRow builds a row,
 * lets before-new handlers cancel it outside loading, marks it new, adds it and raises the new-row
 * events. Remove and the indexers run their own checks and then defer to the base, and on a
 * template collection NewRow and every indexer return null.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
	/// <summary>
	/// Typed collection of FIELDFILTERGROUP rows; it subscribes itself to the document once.
	/// </summary>
	public class FIELDFILTERGROUPCollection : RowCollection, IRowCollection {
		
		/// <summary>
		/// Set after the first registration attempt, whether or not the document subscribed, so any
		/// later call to registerRowCollection returns at once and the collection is never
		/// subscribed twice.
		/// </summary>
		private bool registered = false;
		
		public FIELDFILTERGROUPCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow) {
			this.initRowCollection();
		}
		
		public FIELDFILTERGROUPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow) {
			this.initRowCollection();
		}

		public FIELDFILTERGROUPCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow) {
			this.initRowCollection();
		}

		public FIELDFILTERGROUPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow) {
			this.initRowCollection();
		}

		public FIELDFILTERGROUPCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template) {
			this.initRowCollection();
		}
		
		public FIELDFILTERGROUPCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template) {
			this.initRowCollection();
		}
		
		public FIELDFILTERGROUPCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template) {
			this.initRowCollection();
		}

		public FIELDFILTERGROUPCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template) {
			this.initRowCollection();
		}

		private void initRowCollection() {
			registerRowCollection();
		}

		private void registerRowCollection() {
			if(this.registered) return;
			// Reads the document field as the base constructor left it; with no document, or one
			// that is not an IObjectSubscriber, nothing is subscribed, but the flag below is still
			// set.
			if(this.document != null && this.document is IObjectSubscriber) {
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}
			this.registered = true;
		}


		public override int Version {
			get { return 1; }
		}

		protected override string getTypeNameCaption() {
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC00LjQvdCw0LzQuNGH0LXRgdC60L7Qs9C+INGE0LjQu9GM0YLRgNCw");
		}
		
		/// <summary>
		/// Returns false without touching the rows for a virtual collection, a missing document or
		/// a read-only document; unlike NewRow, there is no exception while loading.
		/// </summary>
		public override bool Remove(IRow row) {
			if(this.virtual_) return false;
			if(this.document == null || this.document.ReadOnly) return false;
			if(row.IsNew) {
			}
			return base.Remove(row);
		}
		
		IRow IRowCollection.NewRow() {
			return this.NewRow();
		}
		
		IRow IRowCollection.NewRow(System.Guid rowID){
			return this.NewRow(rowID);
			
		}
		
		public FIELDFILTERGROUP NewRow() { // Add a new row for design
			if (this.isTemplate_) return null;
			return this.NewRow(System.Guid.NewGuid());
		}
		
		public FIELDFILTERGROUP NewRow(System.Guid rowID) { // Add a new row with specified ID
			if (this.isTemplate_) return null;
			if (this.virtual_) return null;
			if (this.document == null) return null;
			// Read-only blocks only outside loading, so stored rows can still be read into a
			// read-only document: loading with ReadOnly true goes on, while any other mode with
			// ReadOnly true returns null.
			if (this.document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) {
				return null;
			}
			// Diagnostic - проверяем можно ли это делать
			bool isManuals = true;
			// While loading, isManuals stays false, so rows being read in skip both the
			// cancellable before-new check and the new-row events.
			if(this.document.DocumentStateMode == DocumentStateModeResult.loading) {
				isManuals = false;
			}
			FIELDFILTERGROUP row;
			row = new FIELDFILTERGROUP(this, this.ParentRow, rowID);
			if(isManuals) {
				RowCancelArgs rba = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, rba);
				// A before-new handler may set Cancel; the row is then disposed, its Reason is
				// raised as a warning, and the caller gets null with nothing added.
				if (rba.Cancel) {
					Rise_OnInformation(this, new InfoEventArg(rba.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
			// IsNew is set before Add, so the base collection and any later handler already see
			// the row as new.
			row.IsNew = true;
			this.Add(row);
			if (!(this.document.DocumentStateMode == DocumentStateModeResult.loading)) {
			}
			// The events fire only after Add, first on the collection and then on the row itself,
			// so handlers can find the row in the collection.
			if (isManuals) {
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Builds a fresh row on every read, tied to ParentTreeRow as well as ParentRow; this
		/// getter never calls Add.
		/// </summary>
		public override IRow getTemplateRow {
			get { 
				return new FIELDFILTERGROUP(this, this.ParentRow, this.ParentTreeRow);
			}
		}

		/// <summary>
		/// All five indexers return null on a template collection and otherwise cast what the base
		/// lookup returns; the unfiltered overloads pass their flag on to the base.
		/// </summary>
		public FIELDFILTERGROUP this[System.Guid id]  {
			get { if (this.isTemplate_) return null; return (FIELDFILTERGROUP)base[id]; }
		}

		public FIELDFILTERGROUP this[System.Guid id, bool unfiltered]  {
			get { if (this.isTemplate_) return null; return (FIELDFILTERGROUP)base[id, unfiltered]; }
		}

		public FIELDFILTERGROUP this[int index]  {
			get { if (this.isTemplate_) return null; return (FIELDFILTERGROUP)base[index]; }
		}

		public FIELDFILTERGROUP this[int index, bool unfiltered]  {
			get { if (this.isTemplate_) return null; return (FIELDFILTERGROUP)base[index, unfiltered]; }
		}

		public FIELDFILTERGROUP this[string key]  {
			get { if (this.isTemplate_) return null; return (FIELDFILTERGROUP)base[key]; }
		}

		public override bool AllowMultiRows {
			get { return true; }
		}

		public override bool AllowChildRows {
			get { return false; }
		}

		/// <summary>
		/// Reports success for every row, new or not.
		/// </summary>
		protected override bool FreeRowResources(IRow row) {
			if(row.IsNew) {
			}
			return true;
		}

		/// <summary>
		/// Wraps Rows in an in-memory IQueryable; the cast is lazy, so each element is converted
		/// only when the query is enumerated.
		/// </summary>
		public IQueryable<FIELDFILTERGROUP> RowsQueryable {
			get { return this.Rows.Cast<FIELDFILTERGROUP>()?.AsQueryable<FIELDFILTERGROUP>(); }
		}

	}

}
