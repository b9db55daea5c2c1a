/*
 * Defines a data-processing task document made of two row collections, a main part and a log part,
 * each stored in the base piece collection under its mixed-case key. The constructor calls
 * InitDocument, which connects the event processor, registers a template collection and template
 * row for each part, and then creates the live collections. Row and collection events are
 * re-raised as document-level events. Dispose events from rows, fields, collections and documents
 * trigger the matching UnSubScribe_ call. The remaining overrides map part names and view names to
 * journal column lists and view names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL;

namespace BELLERIA.BLL.Objects.STDAppSrvTask {
	#region Document
	/// <summary>
	/// Задание на обработку данных
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects {
		/// <summary>
		/// Template objects are assigned in InitDocument and registered through addRowTemplate and
		/// addRowCollectionTemplate. They are separate from the live collections returned by
		/// PieceByKey.
		/// </summary>
		public IRowCollection STDAppSrvTaskMainCollectionTemplate;
		public IRow STDAppSrvTaskMainTemplate;
		public IRowCollection STDAppSrvTaskLOGCollectionTemplate;
		public IRow STDAppSrvTaskLOGTemplate;
		
		#region Consts
			/// <summary>
			/// The mixed-case keys index PieceCollection_ and are compared exactly in the view
			/// lookups below. The lower-case forms are matched after Key.ToLower(), so
			/// PieceByKey("StdAppSrvTaskLog") finds the log part but
			/// GetPartView("StdAppSrvTaskLog") falls through to the base.
			/// </summary>
			public const string STDAppSrvTaskMainKey = "STDAppSrvTaskMain";
			public const string STDAppSrvTaskMainKey_Universal = "stdappsrvtaskmain";
			public const string STDAppSrvTaskLOGKey = "STDAppSrvTaskLOG";
			public const string STDAppSrvTaskLOGKey_Universal = "stdappsrvtasklog";
		#endregion
	
		#region Fields
		public string STDAppSrvTaskMainCaption
		{
			get { return  SystemUtils.StringFromBase64String("0JfQsNC00LDRh9Cw");}
		}
		/// <summary>
		/// Null until InitDocument runs, and reassigned from PieceCollection_ in
		/// loadCollectionBack, so it always reflects the most recent of those two steps.
		/// </summary>
		public STDAppSrvTaskMainCollection STDAppSrvTaskMainCollection_ = null;
		public STDAppSrvTaskMainCollection STDAppSrvTaskMainCollection
		{
			get {
				return STDAppSrvTaskMainCollection_;
			}
		}
		public string STDAppSrvTaskLOGCaption
		{
			get { return  SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC30LDQv9GD0YHQutC+0LI=");}
		}
		public STDAppSrvTaskLOGCollection STDAppSrvTaskLOGCollection_ = null;
		public STDAppSrvTaskLOGCollection STDAppSrvTaskLOGCollection
		{
			get {
				return STDAppSrvTaskLOGCollection_;
			}
		}
		#endregion
	
	#region Методы
		/// <summary>
		/// The base constructor runs first and InitDocument runs after it, so both live collections
		/// exist as soon as construction returns.
		/// </summary>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew) {
			InitDocument();
		}
		
		
		public override System.Collections.Generic.Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			
			return result;
		}
		public override System.Collections.Generic.Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			
			return result;
		}
		
		/// <summary>
		/// Explicit interface members forward to the public overrides, so calls made through
		/// IDocument get the same result as calls on the class.
		/// </summary>
		System.Collections.Generic.Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}
		System.Collections.Generic.Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}
		/// <summary>
		/// Returns null for a null, blank or unknown key. For a known key it returns the live
		/// collection, never the template.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case STDAppSrvTaskMainKey_Universal:
					return STDAppSrvTaskMainCollection;
				case STDAppSrvTaskLOGKey_Universal:
					return STDAppSrvTaskLOGCollection;
			}
			return null;
		}
		/// <summary>
		/// A row is built over the live collection only to read its CreateContainer table. Null,
		/// blank or unknown keys yield null.
		/// </summary>
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case STDAppSrvTaskMainKey_Universal:
					return new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMain(STDAppSrvTaskMainCollection, null).CreateContainer;
				case STDAppSrvTaskLOGKey_Universal:
					return new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskLOG(STDAppSrvTaskLOGCollection, null).CreateContainer;
			}
			return null;
		}
		protected override bool LoadDocumentContent()
		{
			// An unset status is replaced with the first of the first statuses before the base
			// loads content. For example, StatusID Guid.Empty with first statuses [A, B] becomes
			// A. A status that is already set is kept.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID==Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			return base.LoadDocumentContent();
		}
		
		#endregion
	
	#region Определения
		public override string TypeName { get { return "STDAppSrvTask"; } }
		public override BELLERIA.BLL.Document.IDocument IDocument {
			get {
				return this;
			}
		}
		/// <summary>
		/// Each read builds a new, writable, new-state document with the same manager and session
		/// key, so InitDocument runs again on every access.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Template {
			get {
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}
		public override bool IsLoggable {
			get {
				return false;
			}
		}
		public override int Version {
			get {
				return 1;
			}
		}
		#endregion
	
		/// <summary>
		/// Points the typed fields at whatever PieceCollection_ holds under the two keys before the
		/// base step runs. The direct cast fails if an entry has another type.
		/// </summary>
		protected override void loadCollectionBack() {
			STDAppSrvTaskMainCollection_ = (STDAppSrvTaskMainCollection) PieceCollection_[STDAppSrvTaskMainKey];
			STDAppSrvTaskLOGCollection_ = (STDAppSrvTaskLOGCollection) PieceCollection_[STDAppSrvTaskLOGKey];
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// The field initializer runs before the constructor body, so InitDocument can use the
		/// processor. CleanResources sets it to null, which turns every UnSubScribe_ method into a
		/// no-op.
		/// </summary>
		protected STDAppSrvTaskEvents event_processor = new STDAppSrvTaskEvents();
		private void InitDocument()
		{
			// Init must come first so the processor has the manager and document before any
			// subscription.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
			
	// Templates are created with a trailing true argument and registered before the live
	// collections exist.
	STDAppSrvTaskMainCollectionTemplate = new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMainCollection(STDAppSrvTaskMainKey, this, null, true);
	this.addRowCollectionTemplate(STDAppSrvTaskMainCollectionTemplate);
	STDAppSrvTaskMainTemplate = new STDAppSrvTaskMain(manager_, this, null, null, null, true, STDAppSrvTaskMainKey);
	this.addRowTemplate(STDAppSrvTaskMainTemplate);
			
	STDAppSrvTaskLOGCollectionTemplate = new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskLOGCollection(STDAppSrvTaskLOGKey, this, null, true);
	this.addRowCollectionTemplate(STDAppSrvTaskLOGCollectionTemplate);
	STDAppSrvTaskLOGTemplate = new STDAppSrvTaskLOG(manager_, this, null, null, null, true, STDAppSrvTaskLOGKey);
	this.addRowTemplate(STDAppSrvTaskLOGTemplate);
			
	// Live collections are created without that flag and registered under the mixed-case keys that
	// loadCollectionBack reads back.
	STDAppSrvTaskMainCollection_ = new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMainCollection(STDAppSrvTaskMainKey, this, null);
	this.PieceCollectionAdd(STDAppSrvTaskMainKey, STDAppSrvTaskMainCollection_);
	STDAppSrvTaskLOGCollection_ = new BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskLOGCollection(STDAppSrvTaskLOGKey, this, null);
	this.PieceCollectionAdd(STDAppSrvTaskLOGKey, STDAppSrvTaskLOGCollection_);
		}
		#region Реализация события IDocument
		
		/// <summary>
		/// Besides the processor subscription, this hooks OnDispose so that disposal unsubscribes
		/// the document. The document must implement IFDDisposable.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
		}
		/// <summary>
		/// Hooks five row events that relay to the document Rise_ methods, plus OnBeforeDispose,
		/// which triggers UnSubScribe_Row.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation += Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete += Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave += Document_Row_OnSave;
			((row as IFDDisposable)).OnBeforeDispose += Document_Row_OnDispose;
			// Fields are passed straight to the processor. Unlike SubScribe_Field, this does not
			// hook field disposal.
			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}
		
		/// <summary>
		/// Each dispose handler checks the sender's type, so senders of other types are ignored.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IDocument)
			{
				UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
			}
		}
		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRowCollection)
			{
				UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
			}
		}
		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRow)
			{
				UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
			}
		}
		/// <summary>
		/// The field's ParentRow is used as the row argument.
		/// </summary>
		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IField)
			{
				UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
			}
		}
		
		
		/// <summary>
		/// Each relay passes the same args object through to the document-level event.
		/// </summary>
		private void Document_Row_OnSave(object sender, RowArgs e) {
			Rise_OnSaveRow(e);
		}
		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) {
			Rise_OnBeforeSaveRow(e);
		}
		private void Document_Row_OnDelete(object sender, RowArgs e) {
			Rise_OnDeleteRow(e);
		}
		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) {
			Rise_OnBeforeDeleteRow(e);
		}
		private void Document_OnInformationRow(object sender, InfoEventArg e) {
			Rise_OnInformation(e);
		}
		private void Document_OnInformationRowCollection(object sender, InfoEventArg e) {
			Rise_OnInformation(e);
		}
		
		/// <summary>
		/// Returns early once CleanResources has nulled the processor, so dispose events arriving
		/// after cleanup do nothing.
		/// </summary>
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -= Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave -= Document_Row_OnSave;
			// Fields is checked for null before looping because this also runs from dispose
			// handlers.
			if (row.Fields!=null)
			{
				foreach (IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}
		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= Document_OnInformationRowCollection;
		}
		
		#endregion
		
	#region Дополнительные методы
		/// <summary>
		/// Base cleanup runs first, then the processor is disposed and set to null. The null check
		/// makes repeated calls harmless.
		/// </summary>
		protected override void CleanResources(bool force)
		{
			base.CleanResources(force);
			if (event_processor != null) {
				event_processor.Dispose();
				event_processor = null;
			}
		}

		
		/// <summary>
		/// Получение списка параметров колонок Journal для колонок по умолчанию для строки с заданным именем для указанного типа
		/// </summary>
		/// <param name="part"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			// Matching is exact on the mixed-case keys, and any other part is handled by the base.
			switch (part)
			{
				case STDAppSrvTaskMainKey:
					return STDAppSrvTaskMain_Constants.GetDefaultViewColumns(culture);
				case STDAppSrvTaskLOGKey:
					return STDAppSrvTaskLOG_Constants.GetDefaultViewColumns(culture);
			}
			return base.GetDefaultRowViewColumns(part, culture);
		}
		
		/// <summary>
		/// Получение списка параметров колонок Journal для заданного view
		/// </summary>
		/// <param name="view_name"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			// Only the main view name is handled here; other names go to the base.
			switch (view_name)
			{
				case "viewSTDAppSrvTaskMain":
					return STDAppSrvTaskMain_Constants.GetViewColumns_viewSTDAppSrvTaskMain(culture);
			}
			return base.GetViewColumns(view_name, culture);
		}
		
		/// <summary>
		/// Метод получения имени представления, описывающего колонки для part
		/// </summary>
		/// <param name="part"></param>
		/// <returns></returns>
		public override string GetPartView(string part)
		{
			// The main part uses the same view that GetDocumentView returns, and unknown parts go
			// to the base.
			switch (part)
			{
				case STDAppSrvTaskMainKey:
					return "viewSTDAppSrvTaskMain";
				case STDAppSrvTaskLOGKey:
					return null;//Не показывается в составе списка
			}
			return base.GetPartView(part);
			
		}
		
		/// <summary>
		/// Метод получения имени представления, описывающего заголовок документа
		/// </summary>
		/// <returns></returns>
		public override string GetDocumentView()
		{
			// The header view is the same view used for the main part's columns.
			return "viewSTDAppSrvTaskMain";
		}
		
		#endregion
	}
	#endregion
}
