/*
 * Defines the document type for a single piece keyed "Users" on top of the shared base Document
 * class, plus a static helper class that answers the same caption and view questions without an
 * instance. The constructor calls initDocument, which first hands the manager and this document to
 * an FDUsersEvents processor, then registers the templates and the live UsersCollection_ under
 * UsersKey. Subscriptions for rows, collections, fields and documents pass through to the
 * processor; rows and collections also get handlers that re-raise their save, delete and
 * information events through the base Rise_ methods. Dispose notifications drive the matching
 * UnSubScribe_ calls, and after CleanResources nulls the processor every UnSubScribe_ method
 * returns at once.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Common;
using System.Globalization;

namespace BELLERIA.BLL.Objects.FDUsers
{
	/// <summary>
	/// Implements IObjectSubscriber itself so it can pass each subscription on to event_processor
	/// while adding its own row and collection handlers.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
		/// <summary>
		/// Template collection and row handed to the base class in initDocument; both are built
		/// with the template flag true and are separate objects from the live UsersCollection_.
		/// </summary>
		public IRowCollection UsersCollectionTemplate;
		public IRow UsersTemplate;
		/// <summary>
		/// UsersKey is the exact key used with PieceCollectionAdd and PieceCollection_;
		/// UsersKey_Universal is the lowercase form compared with Key.ToLower(), so "Users" and
		/// "USERS" both match it.
		/// </summary>
		public const string UsersKey = "Users";
		public const string UsersKey_Universal = "users";
		

        public string UsersCaption
        {
			get
            {
				// Decodes a fixed Base64 literal through SystemUtils on every read, so the text is
				// the same for every culture, unlike Document_Constants.PartCaption.
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQvdGL");
			}
		}

		public UsersCollection UsersCollection
        { 
			get
            {
				return UsersCollection_;
			} 
		}

		public override int Version
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Live collection of user rows; set in initDocument and reassigned in loadCollectionBack
		/// from the entry stored under UsersKey.
		/// </summary>
		public UsersCollection UsersCollection_ = null;
		
		/// <summary>
		/// Built by the field initializer, so it exists before initDocument calls Init on it;
		/// CleanResources disposes it and sets it to null.
		/// </summary>
		protected FDUsersEvents event_processor = new FDUsersEvents();
		
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) 
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}
		
		private void initDocument() 
		{
			// Init fills the processor's manager, document and action lists before any
			// subscription reaches it.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
				
			//Initialize Collection Templates

				UsersCollectionTemplate = new UsersCollection("Users", this, null, true);
				addRowCollectionTemplate(UsersCollectionTemplate);
			//Initialize Row Templates

				UsersTemplate = new Users(manager_, this, null, null, null, true, "Users");
				addRowTemplate(UsersTemplate);
				
			// The live collection has no parent row (the cast selects the IRow overload) and is
			// registered under UsersKey, the same key loadCollectionBack later reads from
			// PieceCollection_.
			UsersCollection_ = new UsersCollection("Users", this, (IRow)null);
			PieceCollectionAdd(UsersKey, UsersCollection_);
		}
		
		/// <summary>
		/// No statuses exist for this type, so both overloads return a new empty dictionary on each
		/// call; the explicit IDocument members below only forward to them.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> list = new Dictionary<Guid, string>();
			
			return list;
		}
		

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{

			Dictionary<Guid, string> list = new Dictionary<Guid, string>();
			return list;
		}	
		
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}
		
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		/// <summary>
		/// Null, empty or whitespace keys and any key other than "users" in any letter case give
		/// null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key.ToLower())
			{
				case UsersKey_Universal:
					return UsersCollection_;
			}
			return null;
		}
		/// <summary>
		/// Builds a throwaway Users row on UsersCollection_ only to read its CreateContainer table;
		/// blank or unknown keys give null, as in PieceByKey.
		/// </summary>
		public override DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key.ToLower())
			{
				case UsersKey_Universal:
					return new Users(UsersCollection_, null).CreateContainer; 
			}
			return null;
		}
		
		//Загрузка содержимого документа
		protected override bool LoadDocumentContent()
		{
			//Если есть статусы и статус документа не определен - определяем в первый статус
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				// Example: with two first statuses and StatusID equal to Guid.Empty, the document
				// moves to the first entry's StatusID before loading; a status already set is
				// kept.
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			
			// The base result is not used; this override returns true whatever the base load
			// returns.
			base.LoadDocumentContent();
			
			return true;
		}
		
		//Название типа документа
		public override string TypeName { get { return "FDUsers"; } }
		
		//Интерфейс документа
		public override IDocument IDocument { get { return this; } }
		
		//Шаблон документа для вставки
		public override IDocument Template
		{
			get
			{
				// Each read builds a new editable document flagged as new, with the same manager
				// and session, which runs initDocument again with its own event processor.
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}
		

		public override bool IsLoggable { get { return false; } }

		protected override void loadCollectionBack()
		{
			// Rebinds the typed field before the base step; the cast throws InvalidCastException
			// if the stored entry is some other collection type.
			UsersCollection_ = (UsersCollection)PieceCollection_[UsersKey];
			
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// After forwarding, hooks the document's dispose event so Document_OnDispose later
		/// unsubscribes it.
		/// </summary>
		public void SubScribe_Document(IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}
	
		/// <summary>
		/// Attaches this document's information, delete, save and before-dispose handlers to the
		/// row, then subscribes every field of the row with the processor.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation +=new InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
			((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			
			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation +=new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}
		
		/// <summary>
		/// Each dispose handler checks the sender's type and routes to the matching UnSubScribe_
		/// method; senders of any other type are ignored.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument)
			{
				UnSubScribe_Document(sender as IDocument);
			}
		}
		
		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
			{
				UnSubScribe_RowCollection(sender as IRowCollection);
			}
		}
		
		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow)
			{
				UnSubScribe_Row(sender as IRow);
			}
		}
		
		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
			{
				// The dispose event carries only the field, so its ParentRow supplies the row
				// argument.
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}		
		
		
		
		
		/// <summary>
		/// Row and collection events are re-raised as this document's own events with the same args
		/// object, so a cancel flag set by a document listener lands on the object the row passed
		/// in.
		/// </summary>
		private void Document_Row_OnSave(object sender, RowArgs e)
		{
			Rise_OnSaveRow(e);
		}

		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
		{
			Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, RowArgs e)
		{
			Rise_OnDeleteRow(e);
		}

		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
		{
			Rise_OnBeforeDeleteRow(e);
		}
		
		private void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}
		
		private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		/// <summary>
		/// Returns at once after CleanResources has cleared event_processor, so dispose events
		/// arriving after cleanup do nothing.
		/// </summary>
		public void UnSubScribe_Document(IDocument document)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Field(row, field);
		}
	
		public void UnSubScribe_Row(IRow row)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -=new InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);
			
			// A row whose Fields is null skips the field loop.
			if (row.Fields != null)
			foreach (IField field in row.Fields)
			{
				event_processor.UnSubScribe_Field(row, field);
			}
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -=new InfoEvent(Document_OnInformationRowCollection);
		}

		

		//Event Processor Cleaning
		protected override void CleanResources(bool force)
		{	
			// The base cleanup runs while the processor still exists; the null check makes a
			// repeated call skip disposal.
			base.CleanResources(force);
			if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
		}
		
		//Получение колонок представления журнала документов по умолчанию
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			// Only the exact, case-sensitive name "Users" is handled; any other part falls back to
			// the base class.
			switch (part)
			{
				case "Users" : return Objects.FDUsers.Users_Constants.GetDefaultViewColumns(culture);
				
				default : return base.GetDefaultRowViewColumns(part, culture);
			}
		}

		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewUsers": return Objects.FDUsers.Users_Constants.GetViewColumns_viewUsers(culture);

				default: return base.GetViewColumns(view_name, culture);
			}
		}

		//Получение названия вида строк по умолчанию
		public override string GetPartView(string part)
		{
			switch(part)
			{
				// The Users part has no default row view, so null is returned for it.
				case "Users" : return null;
				
				default : return base.GetPartView(part);
			}
		}
	}

	/// <summary>
	/// Static counterparts of the caption and view lookups that need no document instance; unknown
	/// names give null rather than a base-class result.
	/// </summary>
	public static class Document_Constants
	{
		public static string PartCaption(string part, CultureInfo culture)
		{
			switch (part)
			{

				case "Users": return Objects.FDUsers.Users_Constants.Users_Caption(culture);
				
				default : return null;
			}
		}

		public static string Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry for the given culture from this assembly's Document
			// resources; ResourceManager falls back to the neutral resources when the culture has
			// no entry.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDUsers.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		
		//Получение списка статусов документа
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			// Returns an empty dictionary for every culture.
			Dictionary<Guid, string> list = new Dictionary<Guid, string>();
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDUsers.Resources.Document.ResourceManager;
			
			return list;
		}
		
		//Получение колонок представления журнала документов по умолчанию
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case "Users" : return Objects.FDUsers.Users_Constants.GetDefaultViewColumns(culture);

				
				default : return null;
			}
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewUsers": return Objects.FDUsers.Users_Constants.GetViewColumns_viewUsers(culture);

				default: return null;
			}
		}

		//Получение названия вида строк по умолчанию
		public static string GetPartView(string part)
		{
			switch(part)
			{
				case "Users" : return null;
				
				default : return null;
			}
		}
	}
}
