/*
 * Holds a person document's passport image rows as a typed row collection of
 * STDPersonPassportImage rows. Every constructor forwards to the base RowCollection and then
 * registers the collection once with the document, when the document is an IObjectSubscriber.
 * NewRow makes a row and, outside loading, raises a cancelable before-event. It then adds the row,
 * draws a sequence number from the document manager's numerator and raises the after-events.
 * Remove and FreeRowResources both hand a still-new row's sequence number back to that same
 * numerator.
 */
namespace BELLERIA.BLL.Objects.STDPerson {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.BLL.Fields;
	using BELLERIA.Common;
	using System.ComponentModel;
	using FDJournalParameterColumn = BELLERIA.BLL.Common.FDJournalParameterColumn;
	using BELLERIA.BLL.Common;
	using System.Linq;
	using System.Data;

	#region STDPersonPassportImageCollection*/

	public class STDPersonPassportImageCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {

		/// <summary>
		/// Guards registerRowCollection so the document is asked to subscribe this collection at
		/// most once.
		/// </summary>
		private bool registered = false;

		#region ++++ Constructor +++++++++++++++++++
		
		public STDPersonPassportImageCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, IRow row , IRow parentRow , IRow parentTreeRow)
			: base (name, row, parentRow, parentTreeRow) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template) {
			initRowCollection();
		}
		
		public STDPersonPassportImageCollection(string name, IRow row , IRow parentRow , IRow parentTreeRow, bool template)
			: base (name, row, parentRow, parentTreeRow, template) {
			initRowCollection();
		}		
		
		#endregion
		
		#region ++++ Helpers ++++++++++++++++++
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		/// <summary>
		/// Subscribes only when the document implements IObjectSubscriber, yet sets the flag either
		/// way. A document that is not a subscriber is therefore never checked again.
		/// </summary>
		private void registerRowCollection()
		{			
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		#endregion

		#region Version +++++++++++++++
		public override int Version { 
		get {
			return 1;
			} 
		}
		#endregion

		protected override string getTypeNameCaption() {
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtSAo0YHRgtGA0LDQvdC40YbRiyk=");
		}

		/// <summary>
		/// Returns false without calling the base for a virtual collection, a missing document or a
		/// read-only document. For a new row, the Sequence value is parsed as a long and released
		/// under the same numerator GUID that NewRow draws from. An empty or non-numeric value
		/// skips the release.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row) {
			// 1.Check IDvirtual
			if (this.virtual_) return false;

			// 2.Check Cancel
			if (document == null) return false;
			if (document.ReadOnly) return false;

			// 3.Record Remove
			if (row.IsNew) {
				long val;
				if (long.TryParse(((BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage)row)
					.FIELD_Sequence.FieldValue.ToString(), out val)) {
					Document.Manager.NumeratorReleaseNumber(row,
						new Guid("c572c1b9-fe56-4605-9a5a-3d0c4f55cef0"), val);
				}
			}

			return base.Remove(row);
		}

	
		#region IRowCollection Members

		IRow IRowCollection.NewRow() {
			return this.NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID) {
			return this.NewRow(rowID);
		}

		/// <summary>
		/// A template collection yields null; otherwise a fresh Guid becomes the row ID.
		/// </summary>
		public new STDPersonPassportImage NewRow() {
			// 1.Check
			if (isTemplate_) return null;

			return this.NewRow(Guid.NewGuid());
		}

		public new STDPersonPassportImage NewRow(Guid rowID) {
			// 1.IDvirtual check
			if (isTemplate_) return null;
			if (virtual_) return null;

			// 2.Cancel check
			if (document == null) return null;
			// While the document is loading, a read-only document still accepts rows. Outside
			// loading, read-only blocks creation.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) {
				return null;
			}

			// 3.Remote row creation
			bool notImport = true;
			// notImport is false only during loading. That suppresses both the cancelable
			// before-event and the after-events for rows built while loading.
			if (document.DocumentStateMode == DocumentStateModeResult.loading) {
				notImport = false;
			}

			// 4.New Row Create
			STDPersonPassportImage newRow = new STDPersonPassportImage(this, base.ParentRow, rowID);

			// 5.Create Events
			if (notImport) {
				// 5.1.Event BeforeNewRow
				RowCancelArgs eB = new RowCancelArgs(newRow);
				this.Rise_OnBeforeNewRow(this, eB);
				// A cancel reports the handler's Reason as an info event and disposes the row
				// before returning null. The row has not been added or numbered at that point.
				if (eB.Cancel) {
					this.Rise_OnInformation(this,
						new InfoEventArg(eB.Reason, InfoEventArg.InfoEventType.info));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}

			// 6.New Row Processing
			newRow.IsNew = true;
			Add(newRow);

			// 7.Remote numeration creation: 4.6
			if (document.DocumentStateMode != DocumentStateModeResult.loading) {
				// Numbering runs after Add and only outside loading, so a loaded row keeps
				// whatever Sequence loading gives it. The numerator result is cast to int for the
				// FieldInt Sequence.
				newRow.FIELD_Sequence.Value = (int)document.Manager
					.NumeratorGetNewNumber(newRow,
					new Guid("c572c1b9-fe56-4605-9a5a-3d0c4f55cef0"), "");
			}

			// 8.AfterNewRow Event Call
			if (notImport) {
				// The collection's OnNewRow fires before the row's own OnNewRow, both carrying the
				// new row.
				this.Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}

			// 9.Return
			return newRow;
		}
	
		#endregion

		/// <summary>
		/// Builds a new row from the parent and tree-parent rows on every read; nothing is cached.
		/// </summary>
		public override IRow getTemplateRow {
			get { 
				STDPersonPassportImage templateRow = 
					new STDPersonPassportImage(this, base.ParentRow, base.ParentTreeRow);
				return templateRow; 
			}
		}

		#region Implementation of ICollection

		/// <summary>
		/// Each typed indexer returns null on a template collection and otherwise casts the base
		/// lookup. A null base result stays null.
		/// </summary>
		public new STDPersonPassportImage this[Guid id] {
			get {
				if (isTemplate_) return null;
				return (STDPersonPassportImage)base[id];
			}
		}

		public new STDPersonPassportImage this[Guid id, bool unfiltered] {
			get {
				if (isTemplate_) return null;
				return (STDPersonPassportImage)base[id, unfiltered];
			}
		}

		public new STDPersonPassportImage this[int index] {
			get {
				if (isTemplate_) return null;
				return (STDPersonPassportImage)base[index];
			}
		}

		public new STDPersonPassportImage this[int index, bool unfiltered] {
			get {
				if (isTemplate_) return null;
				return (STDPersonPassportImage)base[index, unfiltered];
			}
		}

		public new STDPersonPassportImage this[string key] {
			get {
				if (isTemplate_) return null;
				return (STDPersonPassportImage)base[key];
			}
		}

		/// <summary>
		/// Any number of image rows may hang under one parent, but image rows take no child rows.
		/// </summary>
		public override bool AllowMultiRows {
			get {
				return true;
			}
		}

		public override bool AllowChildRows {
			get {
				return false;
			}
		}

		/// <summary>
		/// Same release as Remove for a new row's Sequence number; rows that are not new keep
		/// theirs, and the result is always true.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row) {
			// 1.Remote numerator number return
			if (row.IsNew) {
				long val;
				if (long.TryParse(((BELLERIA.BLL.Objects.STDPerson.STDPersonPassportImage)row).FIELD_Sequence.FieldValue.ToString(), out val)) {
					Document.Manager.NumeratorReleaseNumber(row,
						new Guid("c572c1b9-fe56-4605-9a5a-3d0c4f55cef0"), val);
				}
			}

			// 2.Result
			return true;
		}
	
		#endregion
	
	
		#region Implementation of IQuerryableCollection

		/// <summary>
		/// Cast is lazy, so nothing is checked until the query is enumerated; an element of another
		/// row type then throws InvalidCastException.
		/// </summary>
		public IQueryable<STDPersonPassportImage> RowsQueryable {
			get {
				var collection = Rows.Cast<STDPersonPassportImage>();
				return collection?.AsQueryable();
			}
		}

		#endregion
	}

	#endregion

}
