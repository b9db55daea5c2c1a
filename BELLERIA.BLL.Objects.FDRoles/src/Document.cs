/*
 * Defines the role document type and the static lookup helpers that go with it. The constructor
 * builds a template and a live collection for each part and registers them with the base document.
 * It then routes events from subscribed rows and collections through the document's own Rise_
 * methods. Parts are looked up by key in two ways: PieceByKey and CreateRowContainer lower-case
 * the key, while the view methods need the exact key. A shared event_processor handles every
 * subscription until CleanResources disposes it and sets it to null, after which all unsubscribe
 * calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Linq.Expressions;
using System.Windows;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.FDRoles.Resources;
using BELLERIA;

namespace BELLERIA.BLL.Objects.FDRoles
{		
	/// <summary>
	/// The document holds five live part collections, reachable by key through PieceByKey. Two
	/// further parts, FDRolesDocumentState and FDRolesWorkPlaceActivity, get only templates and
	/// view metadata here.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects
	{
		/// <summary>
		/// Each part has two keys. The exact-case key is used to register the collection, by
		/// loadCollectionBack and by the view switches. The _Universal lowercase form is matched
		/// against Key.ToLower() in PieceByKey and CreateRowContainer. For example,
		/// "FDROLESACTIVITY" finds the collection through PieceByKey but falls to the default
		/// branch in GetPartView.
		/// </summary>
		public const string FDRolesActivityKey = "FDRolesActivity";
		public const string FDRolesActivityKey_Universal = "fdrolesactivity";
		/// <summary>
		/// Set in initDocument and set again from PieceCollection_ in loadCollectionBack. It is
		/// read through the FDRolesActivityCollection property.
		/// </summary>
		public FDRolesActivityCollection FDRolesActivityCollection_ = null;
	    /// <summary>
	    /// Decodes a fixed Base64 string each time it is read. The text is not cached and does not
	    /// depend on culture, unlike Document_Constants.PartCaption.
	    /// </summary>
	    public string FDRolesActivityCaption { get { return SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvdC90YvQtSDQtNC10LnRgdGC0LLQuNGP"); } }
		/// <summary>
		/// Template instances are built with the template flag set to true and registered through
		/// addRowCollectionTemplate and addRowTemplate. They are separate from the live collection
		/// above.
		/// </summary>
		public IRowCollection FDRolesActivityCollectionTemplate;
		public IRow FDRolesActivityTemplate;
		public const string FDRoleMembersKey = "FDRoleMembers";
		public const string FDRoleMembersKey_Universal = "fdrolemembers";
		public FDRoleMembersCollection FDRoleMembersCollection_ = null;
	    public string FDRoleMembersCaption { get { return SystemUtils.StringFromBase64String("0KPRh9Cw0YHRgtC90LjQutC4"); } }
		public IRowCollection FDRoleMembersCollectionTemplate;
		public IRow FDRoleMembersTemplate;
		public const string FDRoleDocumentsKey = "FDRoleDocuments";
		public const string FDRoleDocumentsKey_Universal = "fdroledocuments";
		public FDRoleDocumentsCollection FDRoleDocumentsCollection_ = null;
	    public string FDRoleDocumentsCaption { get { return SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC00L7QutGD0LzQtdC90YLRiw=="); } }
		public IRowCollection FDRoleDocumentsCollectionTemplate;
		public IRow FDRoleDocumentsTemplate;
		
		/// <summary>
		/// This part and FDRolesWorkPlaceActivity have no key constant or live collection in this
		/// class. Their string names appear as literals in initDocument and in the view switches.
		/// </summary>
		public IRowCollection FDRolesDocumentStateCollectionTemplate;
		public IRow FDRolesDocumentStateTemplate;
		
		public const string FDRolesWorkPlaceKey = "FDRolesWorkPlace";
		public const string FDRolesWorkPlaceKey_Universal = "fdrolesworkplace";
		public FDRolesWorkPlaceCollection FDRolesWorkPlaceCollection_ = null;
	    public string FDRolesWorkPlaceCaption { get { return SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP"); } }
		public IRowCollection FDRolesWorkPlaceCollectionTemplate;
		public IRow FDRolesWorkPlaceTemplate;
		
		public IRowCollection FDRolesWorkPlaceActivityCollectionTemplate;
		public IRow FDRolesWorkPlaceActivityTemplate;
		
		public const string FDRoleJournalsKey = "FDRoleJournals";
		public const string FDRoleJournalsKey_Universal = "fdrolejournals";
		public FDRoleJournalsCollection FDRoleJournalsCollection_ = null;
	    public string FDRoleJournalsCaption { get { return SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC20YPRgNC90LDQu9GL"); } }
		public IRowCollection FDRoleJournalsCollectionTemplate;
		public IRow FDRoleJournalsTemplate;
		
		public override int Version { get { return 1; } } 
		public FDRolesActivityCollection FDRolesActivityCollection { get { return FDRolesActivityCollection_; } }
		public FDRoleMembersCollection FDRoleMembersCollection { get { return FDRoleMembersCollection_; } }
		public FDRoleDocumentsCollection FDRoleDocumentsCollection { get { return FDRoleDocumentsCollection_; } }
		public FDRolesWorkPlaceCollection FDRolesWorkPlaceCollection { get { return FDRolesWorkPlaceCollection_; } }
		public FDRoleJournalsCollection FDRoleJournalsCollection { get { return FDRoleJournalsCollection_; } }
		/// <summary>
		/// A field initializer, so the processor exists before the base constructor body runs. It
		/// becomes null only after CleanResources.
		/// </summary>
		protected FDRolesEvents event_processor = new FDRolesEvents();
		
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}
		
		/// <summary>
		/// The event processor is initialised and subscribed to this document first. Then a
		/// template collection and a template row are created and registered for all seven parts.
		/// Finally the five live collections are created without the template flag and added under
		/// their exact-case keys. loadCollectionBack reads back under those same keys, so the
		/// strings must match.
		/// </summary>
		private void initDocument()
		{
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);

			FDRolesActivityCollectionTemplate = new FDRolesActivityCollection(FDRolesActivityKey, this, null, true);
			addRowCollectionTemplate(FDRolesActivityCollectionTemplate);
			FDRolesActivityTemplate = new FDRolesActivity(manager_, this, null, null, null, true, FDRolesActivityKey);
			addRowTemplate(FDRolesActivityTemplate);
			
			FDRoleMembersCollectionTemplate = new FDRoleMembersCollection(FDRoleMembersKey, this, null, true);
			addRowCollectionTemplate(FDRoleMembersCollectionTemplate);
			FDRoleMembersTemplate = new FDRoleMembers(manager_, this, null, null, null, true, FDRoleMembersKey);
			addRowTemplate(FDRoleMembersTemplate);
			
			FDRoleDocumentsCollectionTemplate = new FDRoleDocumentsCollection(FDRoleDocumentsKey, this, null, true);
			addRowCollectionTemplate(FDRoleDocumentsCollectionTemplate);
			FDRoleDocumentsTemplate = new FDRoleDocuments(manager_, this, null, null, null, true, FDRoleDocumentsKey);
			addRowTemplate(FDRoleDocumentsTemplate);
			
			FDRolesDocumentStateCollectionTemplate = new FDRolesDocumentStateCollection("FDRolesDocumentState", this, null, true);
			addRowCollectionTemplate(FDRolesDocumentStateCollectionTemplate);
			FDRolesDocumentStateTemplate = new FDRolesDocumentState(manager_, this, null, null, null, true, "FDRolesDocumentState");
			addRowTemplate(FDRolesDocumentStateTemplate);
			
			FDRolesWorkPlaceCollectionTemplate = new FDRolesWorkPlaceCollection(FDRolesWorkPlaceKey, this, null, true);
			addRowCollectionTemplate(FDRolesWorkPlaceCollectionTemplate);
			FDRolesWorkPlaceTemplate = new FDRolesWorkPlace(manager_, this, null, null, null, true, FDRolesWorkPlaceKey);
			addRowTemplate(FDRolesWorkPlaceTemplate);
			
			FDRolesWorkPlaceActivityCollectionTemplate = new FDRolesWorkPlaceActivityCollection("FDRolesWorkPlaceActivity", this, null, true);
			addRowCollectionTemplate(FDRolesWorkPlaceActivityCollectionTemplate);
			FDRolesWorkPlaceActivityTemplate = new FDRolesWorkPlaceActivity(manager_, this, null, null, null, true, "FDRolesWorkPlaceActivity");
			addRowTemplate(FDRolesWorkPlaceActivityTemplate);
			
			FDRoleJournalsCollectionTemplate = new FDRoleJournalsCollection(FDRoleJournalsKey, this, null, true);
			addRowCollectionTemplate(FDRoleJournalsCollectionTemplate);
			FDRoleJournalsTemplate = new FDRoleJournals(manager_, this, null, null, null, true, FDRoleJournalsKey);
			addRowTemplate(FDRoleJournalsTemplate);

			// Live collections are added under the same strings as the Key constants. This lets
			// loadCollectionBack cast PieceCollection_[Key] back to the typed field.
			FDRolesActivityCollection_ = new FDRolesActivityCollection(FDRolesActivityKey, this, null);
			PieceCollectionAdd("FDRolesActivity", FDRolesActivityCollection_);
			FDRoleMembersCollection_ = new FDRoleMembersCollection(FDRoleMembersKey, this, null);
			PieceCollectionAdd("FDRoleMembers", FDRoleMembersCollection_);
			FDRoleDocumentsCollection_ = new FDRoleDocumentsCollection(FDRoleDocumentsKey, this, null);
			PieceCollectionAdd("FDRoleDocuments", FDRoleDocumentsCollection_);
			FDRolesWorkPlaceCollection_ = new FDRolesWorkPlaceCollection(FDRolesWorkPlaceKey, this, null);
			PieceCollectionAdd("FDRolesWorkPlace", FDRolesWorkPlaceCollection_);
			FDRoleJournalsCollection_ = new FDRoleJournalsCollection(FDRoleJournalsKey, this, null);
			PieceCollectionAdd("FDRoleJournals", FDRoleJournalsCollection_);
		}
		
		/// <summary>
		/// Returns a new empty dictionary on every call, whatever manager is passed.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
			
			return retVal;
		}
		
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
			
			return retVal;
		}

		/// <summary>
		/// The explicit interface implementations forward to the public overrides. Callers holding
		/// the IDocument interface therefore get the same empty result.
		/// </summary>
		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		/// <summary>
		/// Returns null for a null, empty or whitespace key, and for any key that is not one of the
		/// five live parts. The match ignores case because the key is lowered first. For example,
		/// "FdRoleJournals" becomes "fdrolejournals" and returns FDRoleJournalsCollection_.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{

				case FDRolesActivityKey_Universal: { return FDRolesActivityCollection_; }
				case FDRoleMembersKey_Universal: { return FDRoleMembersCollection_; }
				case FDRoleDocumentsKey_Universal: { return FDRoleDocumentsCollection_; }
				case FDRolesWorkPlaceKey_Universal: { return FDRolesWorkPlaceCollection_; }
				case FDRoleJournalsKey_Universal: { return FDRoleJournalsCollection_; }
			}

			return null;
		}

		/// <summary>
		/// Builds a throwaway row attached to the matching live collection and returns its
		/// CreateContainer table. The row itself is not kept. Key matching and null results work as
		/// in PieceByKey.
		/// </summary>
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{

				case FDRolesActivityKey_Universal: { return new FDRolesActivity(FDRolesActivityCollection_, null).CreateContainer; }
				case FDRoleMembersKey_Universal: { return new FDRoleMembers(FDRoleMembersCollection_, null).CreateContainer; }
				case FDRoleDocumentsKey_Universal: { return new FDRoleDocuments(FDRoleDocumentsCollection_, null).CreateContainer; }
				case FDRolesWorkPlaceKey_Universal: { return new FDRolesWorkPlace(FDRolesWorkPlaceCollection_, null).CreateContainer; }
				case FDRoleJournalsKey_Universal: { return new FDRoleJournals(FDRoleJournalsCollection_, null).CreateContainer; }
			}

			return null;
		}

		/// <summary>
		/// A document whose StatusID is still Guid.Empty is moved to the first of its first
		/// statuses before the base content loads. Nothing changes when there are no first statuses
		/// or a status is already set. The method returns true whatever the base call returns.
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			//load status
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty) {
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();
			return true;
		}

		public override string TypeName
		{
			get
			{
				return "FDRoles";
			}
		}
		
		public override BELLERIA.BLL.Document.IDocument IDocument
		{
			get
			{
				return this;
			}
		}
		
		/// <summary>
		/// Each read builds a new, writable Document flagged as new, sharing the current manager
		/// and session key. Its constructor runs initDocument again, so every access creates a
		/// fresh set of templates and collections.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Template
		{
			get
			{
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}

		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// Typed fields are set again from PieceCollection_ under the exact-case keys before the
		/// base runs. An entry of another type under one of these keys makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override void loadCollectionBack()
		{
			FDRolesActivityCollection_ = (FDRolesActivityCollection)PieceCollection_[FDRolesActivityKey];
			FDRoleMembersCollection_ = (FDRoleMembersCollection)PieceCollection_[FDRoleMembersKey];
			FDRoleDocumentsCollection_ = (FDRoleDocumentsCollection)PieceCollection_[FDRoleDocumentsKey];
			FDRolesWorkPlaceCollection_ = (FDRolesWorkPlaceCollection)PieceCollection_[FDRolesWorkPlaceKey];
			FDRoleJournalsCollection_ = (FDRoleJournalsCollection)PieceCollection_[FDRoleJournalsKey];
			base.loadCollectionBack();
		}

		#region Подписка
		/// <summary>
		/// The document must implement IFDDisposable, because the result of the as-cast is used
		/// directly. When it is disposed, Document_OnDispose removes it from the processor.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document) {
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

		/// <summary>
		/// The field must implement IFDDisposable. When it is disposed, its ParentRow is used to
		/// unsubscribe it.
		/// </summary>
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		/// <summary>
		/// Hooks the row's information, before-delete, delete, before-save and save events, so they
		/// are raised again as this document's own events. The row must implement both IRowEvents
		/// and IFDDisposable. Its fields are registered only with event_processor, not with the
		/// field dispose handler used by SubScribe_Field.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row) {
			event_processor.SubScribe_Row(row);
			(row as IRowEvents).OnInformation += new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete += new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave += new RowEvent(Document_Row_OnSave);
			(row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			// A row with a null Fields collection throws here. The matching unsubscribe loop
			// checks for null first.
			foreach (BELLERIA.BLL.Document.IField field in row.Fields) {
				event_processor.SubScribe_Field(row, field);
			}

		}

		/// <summary>
		/// The collection must implement IRowCollectionEvents and IFDDisposable. Its information
		/// events are forwarded through Rise_OnInformation.
		/// </summary>
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}
		/// <summary>
		/// All dispose handlers test the sender's type first. A sender of another type is ignored
		/// instead of being passed on as null.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e) {
			if (sender is BELLERIA.BLL.Document.IDocument) {
				UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
			}
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e) {
			if (sender is BELLERIA.BLL.Document.IRowCollection) {
				UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
			}
		}

		private void Document_Row_OnDispose(object sender, EventArgs e) {
			if (sender is BELLERIA.BLL.Document.IRow) {
				UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
			}
		}

		/// <summary>
		/// The row is taken from the field's ParentRow, so the processor gets the same row/field
		/// pair it was subscribed with.
		/// </summary>
		private void Document_Field_OnDispose(object sender, EventArgs e) {
			if (sender is BELLERIA.BLL.Document.IField) {
				UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
			}
		}

		private void Document_Row_OnSave(object sender, RowArgs e) {
			Rise_OnSaveRow(e);
		}

		/// <summary>
		/// Passes the cancel arguments through unchanged, so a document-level handler can cancel
		/// the row's save.
		/// </summary>
		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) {
			Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, RowArgs e) {
			Rise_OnDeleteRow(e);
		}

		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) {
			Rise_OnBeforeDeleteRow(e);
		}

		/// <summary>
		/// Row and collection information events both end in Rise_OnInformation, so listeners on
		/// the document cannot tell them apart by event.
		/// </summary>
		private void Document_OnInformationRow(object sender, InfoEventArg e) {
			Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e) {
			Rise_OnInformation(e);
		}
		#endregion
		#region Отписка
		/// <summary>
		/// The null check makes this a no-op after CleanResources. Dispose handlers that fire after
		/// the document is cleaned up therefore do not throw.
		/// </summary>
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document) {
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) {
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}

		/// <summary>
		/// Removing a handler with a new delegate still works. Delegates compare equal when their
		/// target and method match, so each -= detaches the handler that SubScribe_Row added.
		/// </summary>
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row) {
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			(row as IRowEvents).OnInformation -= new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete -= new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave -= new RowEvent(Document_Row_OnSave);
			// Fields may already be null when a row is being torn down, so the loop is skipped in
			// that case.
			if (row.Fields != null) {
				foreach (BELLERIA.BLL.Document.IField field in row.Fields) {
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
	}

	#endregion
		/// <summary>
		/// The base cleanup runs first, then the processor is disposed and set to null. Setting it
		/// to null makes a second call skip the Dispose. It also turns the UnSubScribe_ methods
		/// into no-ops.
		/// </summary>
		protected override void CleanResources(bool force) {
			base.CleanResources(force);
			if (event_processor != null) {
				event_processor.Dispose();
				event_processor = null;
			}
		}
		#region Представление
		/// <summary>
		/// Matches the part name exactly and case-sensitively, covering all seven parts. Any other
		/// name goes to the base implementation, not null.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture) {
			switch (part) {
				case FDRolesActivityKey: { return FDRolesActivity_Constants.GetDefaultViewColumns(culture); }
				case FDRoleMembersKey: { return FDRoleMembers_Constants.GetDefaultViewColumns(culture); }
				case FDRoleDocumentsKey: { return FDRoleDocuments_Constants.GetDefaultViewColumns(culture); }
				case "FDRolesDocumentState": { return FDRolesDocumentState_Constants.GetDefaultViewColumns(culture); }
				case FDRolesWorkPlaceKey: { return FDRolesWorkPlace_Constants.GetDefaultViewColumns(culture); }
				case "FDRolesWorkPlaceActivity": { return FDRolesWorkPlaceActivity_Constants.GetDefaultViewColumns(culture); }
				case FDRoleJournalsKey: { return FDRoleJournals_Constants.GetDefaultViewColumns(culture); }
				default: { return base.GetDefaultRowViewColumns(part, culture); }
			}
		}

		/// <summary>
		/// Only "viewFDRolesActivity" is resolved here. Any other view name goes to the base.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture) {
			switch (view_name) {
				case "viewFDRolesActivity": { return FDRolesActivity_Constants.GetViewColumns_viewFDRolesActivity(culture); }
				default: { return base.GetViewColumns(view_name, culture); }
			}
		}
		
		/// <summary>
		/// Only the FDRolesActivity part has a named view. The other six known parts return null
		/// explicitly, without consulting the base. Unknown parts do go to the base.
		/// </summary>
		public override string GetPartView(string part) {
			switch (part) {
				case FDRolesActivityKey: { return "viewFDRolesActivity"; }
				case FDRoleMembersKey: { return null; }
				case FDRoleDocumentsKey: { return null; }
				case "FDRolesDocumentState": { return null; }
				case FDRolesWorkPlaceKey: { return null; }
				case "FDRolesWorkPlaceActivity": { return null; }
				case FDRoleJournalsKey: { return null; }
				default: return base.GetPartView(part);
			}
		}
		
		/// <summary>
		/// Matches the view returned for the FDRolesActivity part, so the document-level view and
		/// that part's view show the same columns.
		/// </summary>
		public override string GetDocumentView() { return "viewFDRolesActivity"; }
		#endregion
	}
	
	#region Вспомогательные классы
	/// <summary>
	/// A static version of the document's view lookups that needs no Document instance. It uses
	/// string literals equal to the Key constants. Unknown names return null here, whereas the
	/// instance methods fall back to the base class.
	/// </summary>
	public static class Document_Constants {
		/// <summary>
		/// Returns a culture-dependent caption from each part's constants class. This differs from
		/// the Base64 caption properties on Document, which ignore culture. Any name that does not
		/// match exactly gives null.
		/// </summary>
		public static string PartCaption(string part, CultureInfo culture) {
			switch (part)
			{

				case "FDRolesActivity": { return FDRolesActivity_Constants.FDRolesActivity_Caption(culture); }
				case "FDRoleMembers": { return FDRoleMembers_Constants.FDRoleMembers_Caption(culture); }
				case "FDRoleDocuments": { return FDRoleDocuments_Constants.FDRoleDocuments_Caption(culture); }
				case "FDRolesDocumentState": { return FDRolesDocumentState_Constants.FDRolesDocumentState_Caption(culture); }
				case "FDRolesWorkPlace": { return FDRolesWorkPlace_Constants.FDRolesWorkPlace_Caption(culture); }
				case "FDRolesWorkPlaceActivity": { return FDRolesWorkPlaceActivity_Constants.FDRolesWorkPlaceActivity_Caption(culture); }
				case "FDRoleJournals": { return FDRoleJournals_Constants.FDRoleJournals_Caption(culture); }
				default: { return null; }
			}
		}

		/// <summary>
		/// Looks up the "Caption" entry in the document's resource set. ResourceManager falls back
		/// through parent cultures and returns null if no culture has the entry.
		/// </summary>
		public static string Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.FDRoles.Resources.Document.ResourceManager;
			return manager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Always returns a new empty dictionary.
		/// </summary>
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
			System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.FDRoles.Resources.Document.ResourceManager;

			return retVal;
		}
	
		/// <summary>
		/// Same part-to-columns mapping as Document.GetDefaultRowViewColumns, but returns null for
		/// unmatched names.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture) {
			switch (part) {
				case "FDRolesActivity": { return FDRolesActivity_Constants.GetDefaultViewColumns(culture); }
				case "FDRoleMembers": { return FDRoleMembers_Constants.GetDefaultViewColumns(culture); }
				case "FDRoleDocuments": { return FDRoleDocuments_Constants.GetDefaultViewColumns(culture); }
				case "FDRolesDocumentState": { return FDRolesDocumentState_Constants.GetDefaultViewColumns(culture); }
				case "FDRolesWorkPlace": { return FDRolesWorkPlace_Constants.GetDefaultViewColumns(culture); }
				case "FDRolesWorkPlaceActivity": { return FDRolesWorkPlaceActivity_Constants.GetDefaultViewColumns(culture); }
				case "FDRoleJournals": { return FDRoleJournals_Constants.GetDefaultViewColumns(culture); }
				default: { return null; }
			}
		}
		
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture) {
			switch (view_name) {
				case "viewFDRolesActivity": { return FDRolesActivity_Constants.GetViewColumns_viewFDRolesActivity(culture); }
				default: { return null; }
			}
		}
		/// <summary>
		/// Every listed part except FDRolesActivity maps to null, and so does the default.
		/// FDRolesActivity therefore gives the only non-null result.
		/// </summary>
		public static string GetPartView(string part) {
			switch (part) {
				case "FDRolesActivity": { return "viewFDRolesActivity"; }
				case "FDRoleMembers": { return null; }
				case "FDRoleDocuments": { return null; }
				case "FDRolesDocumentState": { return null; }
				case "FDRolesWorkPlace": { return null; }
				case "FDRolesWorkPlaceActivity": { return null; }
				case "FDRoleJournals": { return null; }
				default: return null;
			}
		}
		
		/// <summary>
		/// Returns the same view name as the instance GetDocumentView.
		/// </summary>
		public static string GetDocumentView() { return "viewFDRolesActivity"; }
	}
	#endregion
}
