/*
 * Defines a document type with three live row collections, keyed FDPartJournal, FDPJFilterGroup
 * and FDPJBackRef, plus templates for those and for FDPJFilterItem. Row and collection events are
 * routed through an event processor back to the base document's Rise_ methods. The constructor
 * runs initDocument, which first initialises and subscribes the event processor, then registers
 * the templates, then creates the live collections and adds them to the piece collection under
 * their keys. Part lookups use lowercase switches in PieceByKey and CreateRowContainer, and
 * exact-case switches in the view and column methods. Dispose events drive the UnSubScribe
 * methods, which stop acting once CleanResources has disposed and cleared the event processor.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDPartJournal.Resources;

namespace BELLERIA.BLL.Objects.FDPartJournal {
		public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, BELLERIA.IFDCustomObjects {

	public IRowCollection FDPartJournalCollectionTemplate;
	public const string FDPartJournalKey = "FDPartJournal";
	/// <summary>
	/// Lowercase forms of the keys: PieceByKey and CreateRowContainer lowercase their argument
	/// before matching, so they compare against these values rather than the mixed-case keys.
	/// </summary>
	public const string FDPartJournalKey_Universal = "fdpartjournal";
	/// <summary>
	/// The caption is decoded from a Base64 literal on every read; nothing is cached.
	/// </summary>
	public string FDPartJournalCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ=="); } }
	public FDPartJournalCollection FDPartJournalCollection { get { return FDPartJournalCollection_; } }
	public IRow FDPartJournalTemplate;

	public IRowCollection FDPJFilterGroupCollectionTemplate;
	public const string FDPJFilterGroupKey = "FDPJFilterGroup";
	public const string FDPJFilterGroupKey_Universal = "fdpjfiltergroup";
	public string FDPJFilterGroupCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINGE0LjQu9GM0YLRgNCw"); } }
	public FDPJFilterGroupCollection FDPJFilterGroupCollection { get { return FDPJFilterGroupCollection_; } }
	public IRow FDPJFilterGroupTemplate;

	/// <summary>
	/// FDPJFilterItem has only templates here: no key constant, caption or live collection, so
	/// PieceByKey and CreateRowContainer return null for it.
	/// </summary>
	public IRowCollection FDPJFilterItemCollectionTemplate;
	public IRow FDPJFilterItemTemplate;

	public IRowCollection FDPJBackRefCollectionTemplate;
	public const string FDPJBackRefKey = "FDPJBackRef";
	public const string FDPJBackRefKey_Universal = "fdpjbackref";
	public string FDPJBackRefCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA="); } }
	public FDPJBackRefCollection FDPJBackRefCollection { get { return FDPJBackRefCollection_; } }
	public IRow FDPJBackRefTemplate;


		public override int Version {
			get { return 1; }
		}

		/// <summary>
		/// Backing fields for the read-only collection properties; null until initDocument runs,
		/// and reassigned from PieceCollection_ by loadCollectionBack.
		/// </summary>
		public FDPartJournalCollection FDPartJournalCollection_ = null;
		public FDPJFilterGroupCollection FDPJFilterGroupCollection_ = null;
		public FDPJBackRefCollection FDPJBackRefCollection_ = null;

		/// <summary>
		/// Created with the instance, disposed and set to null by CleanResources; the UnSubScribe
		/// methods test for that null.
		/// </summary>
		protected FDPartJournalEvents event_processor = new FDPartJournalEvents();
		
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) :
			base(manager, sessionKey, typeName, readOnly, isNew) {
			initDocument();
		} //Document constructor

		private void initDocument() {
			// Init receives the manager and this document before any subscription; the document
			// then subscribes itself, so document events are routed from construction onward.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);

				// Templates get a null parent and a trailing true argument, and are registered
				// through addRowCollectionTemplate/addRowTemplate, apart from the live collections
				// created below.
				FDPartJournalCollectionTemplate = new FDPartJournalCollection(FDPartJournalKey, this, null, true);
				addRowCollectionTemplate(FDPartJournalCollectionTemplate);
				FDPartJournalTemplate = new FDPartJournal(manager_, this, null, null, null, true, FDPartJournalKey);
				addRowTemplate(FDPartJournalTemplate);

				FDPJFilterGroupCollectionTemplate = new FDPJFilterGroupCollection(FDPJFilterGroupKey, this, null, true);
				addRowCollectionTemplate(FDPJFilterGroupCollectionTemplate);
				FDPJFilterGroupTemplate = new FDPJFilterGroup(manager_, this, null, null, null, true, FDPJFilterGroupKey);
				addRowTemplate(FDPJFilterGroupTemplate);

				FDPJFilterItemCollectionTemplate = new FDPJFilterItemCollection("FDPJFilterItem", this, null, true);
				addRowCollectionTemplate(FDPJFilterItemCollectionTemplate);
				FDPJFilterItemTemplate = new FDPJFilterItem(manager_, this, null, null, null, true, "FDPJFilterItem");
				addRowTemplate(FDPJFilterItemTemplate);

				FDPJBackRefCollectionTemplate = new FDPJBackRefCollection(FDPJBackRefKey, this, null, true);
				addRowCollectionTemplate(FDPJBackRefCollectionTemplate);
				FDPJBackRefTemplate = new FDPJBackRef(manager_, this, null, null, null, true, FDPJBackRefKey);
				addRowTemplate(FDPJBackRefTemplate);

				// Each live collection is stored both in its field and in the piece collection
				// under the mixed-case key; loadCollectionBack later reads them back by the same
				// keys.
				FDPartJournalCollection_ = new FDPartJournalCollection(FDPartJournalKey, this, null);
				PieceCollectionAdd(FDPartJournalKey, FDPartJournalCollection_);
				FDPJFilterGroupCollection_ = new FDPJFilterGroupCollection(FDPJFilterGroupKey, this, null);
				PieceCollectionAdd(FDPJFilterGroupKey, FDPJFilterGroupCollection_);
				FDPJBackRefCollection_ = new FDPJBackRefCollection(FDPJBackRefKey, this, null);
				PieceCollectionAdd(FDPJBackRefKey, FDPJBackRefCollection_);
		} //initDocument

		/// <summary>
		/// Получение списка статусов для данного документа, без перевода
		/// </summary>
		/// <returns>Возвращает список статусов для данного документа</returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager) {
			// No statuses are defined for this document, so both overloads return a new empty
			// dictionary.
			Dictionary<Guid, string> result_ = new Dictionary<Guid, string>();
			return result_;

		} //GetStatusesList

		/// <summary>
		/// Получение списка статусов для данного документа c переводом
		/// </summary>
		/// <returns>Возвращает список статусов для данного документа</returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture) {
			Dictionary<Guid, string> result_ = new Dictionary<Guid, string>();
			return result_;

		} //GetStatusesList

		/// <summary>
		/// Explicit interface implementations forward to the public overrides, so callers holding
		/// IDocument get the same result.
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture) { return GetStatusesList(manager, Culture); }

		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager) { return GetStatusesList(manager); }

		public override IRowCollection PieceByKey(string Key) {
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			// Matching ignores case: for example "FdPjBackRef" lowers to "fdpjbackref" and returns
			// FDPJBackRefCollection_. Null or whitespace keys, unknown keys and FDPJFilterItem all
			// return null.
			switch (Key.ToLower()) {
				case FDPartJournalKey_Universal: return FDPartJournalCollection_;
				case FDPJFilterGroupKey_Universal: return FDPJFilterGroupCollection_;
				case FDPJBackRefKey_Universal: return FDPJBackRefCollection_;
			}
			return null;
		}//PieceByKey

		public override DataTable CreateRowContainer(string Key) {
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key.ToLower()) {
				// A temporary row bound to the live collection is built only to obtain its
				// CreateContainer table; the row itself is not kept.
				case FDPartJournalKey_Universal: return new FDPartJournal(FDPartJournalCollection_, null).CreateContainer;
				case FDPJFilterGroupKey_Universal: return new FDPJFilterGroup(FDPJFilterGroupCollection_, null).CreateContainer;
				case FDPJBackRefKey_Universal: return new FDPJBackRef(FDPJBackRefCollection_, null).CreateContainer;
			}
			return null;
		}//CreateRowContainer

		protected override bool LoadDocumentContent() {
			// If the status model offers first statuses and none is set yet (Guid.Empty), the
			// document moves to the first of them before the base load runs; the method then
			// returns true whatever the base call returns.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty) {
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();
			return true;
		}

		/// <summary>
		/// Always the part key, regardless of the typeName passed to the constructor.
		/// </summary>
		public override string TypeName { get { return FDPartJournalKey; } }
		public override IDocument IDocument { get { return this; } }
		/// <summary>
		/// Each read builds a new writable document in the new state, with the same manager and
		/// session.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }
		public override bool IsLoggable { get { return false; } }

		protected override void loadCollectionBack() {
			// Refreshes the cached fields from the piece collection by key; an entry of another
			// type makes the cast throw InvalidCastException.
			FDPartJournalCollection_ = (FDPartJournalCollection)PieceCollection_[FDPartJournalKey];
			FDPJFilterGroupCollection_ = (FDPJFilterGroupCollection)PieceCollection_[FDPJFilterGroupKey];
			FDPJBackRefCollection_ = (FDPJBackRefCollection)PieceCollection_[FDPJBackRefKey];

			base.loadCollectionBack();
		}

		public void SubScribe_Document(IDocument document) {
			// The document must implement IFDDisposable, or the as-cast gives null and the +=
			// throws; its dispose then triggers UnSubScribe_Document.
			event_processor.SubScribe_Document(document);
			(document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

		public void SubScribe_Field(IRow row, IField field) {
			event_processor.SubScribe_Field(row, field);
			(field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		public void SubScribe_Row(IRow row) {
			// Row save, delete and information events are relayed to the base Rise_ methods, so
			// listeners on this document see events from every subscribed row. Fields go to the
			// event processor directly, without the field dispose handler that SubScribe_Field
			// adds.
			event_processor.SubScribe_Row(row);
			row.OnInformation += new InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete += new RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave += new RowEvent(Document_Row_OnSave);
			(row as BELLERIA.IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			foreach (IField field in row.Fields) {
				event_processor.SubScribe_Field(row, field);
			}
		}

		public void SubScribe_RowCollection(IRowCollection rowCollection) {
			// The collection must implement both IRowCollectionEvents and IFDDisposable, or the
			// as-casts give null and the += throws.
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}

		private void Document_OnDispose(object sender, System.EventArgs e) {
			// A sender of any other type is ignored; the same check guards each dispose handler
			// below.
			if (sender as IDocument != null) {
				UnSubScribe_Document(sender as IDocument);
			}
		}

		private void Document_RowCollection_OnDispose(object sender, System.EventArgs e) {
			if (sender as IRowCollection != null) {
				UnSubScribe_RowCollection(sender as IRowCollection);
			}
		}

		private void Document_Row_OnDispose(object sender, System.EventArgs e) {
			if (sender as IRow != null) {
				UnSubScribe_Row(sender as IRow);
			}
		}

		private void Document_Field_OnDispose(object sender, System.EventArgs e) {
			if (sender as IField != null) {
				// The field's ParentRow is passed as the row argument.
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}

		private void Document_Row_OnSave(object sender, RowArgs e) {
			base.Rise_OnSaveRow(e);
		}

		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) {
			base.Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, RowArgs e) {
			base.Rise_OnDeleteRow(e);
		}

		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) {
			base.Rise_OnBeforeDeleteRow(e);
		}

		private void Document_OnInformationRow(object sender, InfoEventArg e) {
			base.Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e) {
			base.Rise_OnInformation(e);
		}

		public void UnSubScribe_Document(IDocument document) {
			// After CleanResources the processor is null, so late dispose notifications return
			// here without doing anything.
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(IRow row, IField field) {
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Field(row, field);
		}

		public void UnSubScribe_Row(IRow row) {
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Row(row);
			// Removing a new delegate with the same target and method detaches the one added in
			// SubScribe_Row, because delegates compare by target and method.
			row.OnInformation -= new InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete -= new RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave -= new RowEvent(Document_Row_OnSave);
			// Fields may be null by the time a row is unsubscribed, so the loop is guarded.
			if (row.Fields != null) {
				foreach (IField field in row.Fields) {
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}

		public void UnSubScribe_RowCollection(IRowCollection rowCollection) {
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
		}

		protected override void CleanResources(bool force) {
			// Base cleanup runs first; the processor is then disposed once and cleared, so a
			// second call skips it.
			base.CleanResources(force);
			if (event_processor != null) {
				event_processor.Dispose();
				event_processor = null;
			}
		} //CleanResources

		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture) {


			// Exact, case-sensitive match on the part name, unlike PieceByKey; FDPJFilterItem is
			// handled here by its literal name. Unknown parts fall through to the base.
			switch (part) {
				case FDPartJournalKey: return FDPartJournal_Constants.GetDefaultViewColumns(culture);
				case FDPJFilterGroupKey: return FDPJFilterGroup_Constants.GetDefaultViewColumns(culture);
				case "FDPJFilterItem": return FDPJFilterItem_Constants.GetDefaultViewColumns(culture);
				case FDPJBackRefKey: return FDPJBackRef_Constants.GetDefaultViewColumns(culture);
				default: return base.GetDefaultRowViewColumns(part, culture);
			}
		}

		
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture) {
			// Only the journal view is known here; other names go to the base.
			switch (view_name) {
				case "viewFDPartJournal": return FDPartJournal_Constants.GetViewColumns_viewFDPartJournal(culture);
				default: return base.GetViewColumns(view_name, culture);
			}
		}
		
		public override string GetPartView(string part) {
			// Only the FDPartJournal part has a view; the other known parts return null without
			// consulting the base, and unknown parts go to the base.
			switch (part) {
				case FDPartJournalKey: return "viewFDPartJournal";
				case FDPJFilterGroupKey: return null;
				case "FDPJFilterItem": return null;
				case FDPJBackRefKey: return null;
				default: return base.GetPartView(part);
			}
		}

		public override string GetDocumentView() {
			// The same view name that GetPartView returns for the FDPartJournal part.
			return "viewFDPartJournal";
		}
		
	} // Document

} // BELLERIA.BLL.Objects.FDPartJournal
