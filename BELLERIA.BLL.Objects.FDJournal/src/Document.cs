/*
 * Defines the journal document type on top of the shared document base. It builds read-only
 * template collections and rows for four parts, creates live collections for three of them, and
 * registers all of these with the base. PieceByKey and CreateRowContainer lowercase the keys they
 * receive and compare them with the *_Universal constants. Subscription calls forward to an
 * FDJournalEvents instance and also hook row, collection and dispose events, re-raising row save,
 * delete and information events as document events. Dispose events from documents, collections,
 * rows and fields lead back to the matching unsubscribe method, and CleanResources disposes the
 * event processor and sets it to null, after which unsubscribe calls return early.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDJournal
{
	/// <summary>
	/// Сведения по журналу
	/// </summary>
	public class Document:BELLERIA.BLL.Document.Document , IObjectSubscriber, IDocument, IEventable, IFDCustomObjects 
	{

		#region Fields

		public override int Version{ get { return 1; } }

		/// <summary>
		/// Computed through SystemUtils from a stored string on every read; nothing is cached.
		/// </summary>
		public string JournalCaption{ get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7"); }}
		public JournalCollection JournalCollection { get { return JournalCollection_ ; } }
		/// <summary>
		/// Template collection and row are built read-only in initDocument; the live collection is
		/// held separately in JournalCollection_.
		/// </summary>
		public IRowCollection JournalCollectionTemplate;
		public IRow JournalTemplate;
		/// <summary>
		/// JournalKey names the part when collections are registered and in loadCollectionBack. The
		/// lowercase _Universal form is what PieceByKey and CreateRowContainer compare against
		/// after lowering the caller's key.
		/// </summary>
		public const string JournalKey = "Journal";
		public const string JournalKey_Universal = "journal";
		public JournalCollection JournalCollection_=null;

		public string JournalSrcCaption{ get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw"); }}
		public JournalSrcCollection JournalSrcCollection { get { return JournalSrcCollection_ ; } }
		public IRowCollection JournalSrcCollectionTemplate;
		public IRow JournalSrcTemplate;
		public const string JournalSrcKey = "JournalSrc";
		public const string JournalSrcKey_Universal = "journalsrc";
		public JournalSrcCollection JournalSrcCollection_=null;

		public string JournalColumnCaption{ get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA="); }}
		public JournalColumnCollection JournalColumnCollection { get { return JournalColumnCollection_ ; } }
		public IRowCollection JournalColumnCollectionTemplate;
		public IRow JournalColumnTemplate;
		public const string JournalColumnKey = "JournalColumn";
		public const string JournalColumnKey_Universal = "journalcolumn";
		public JournalColumnCollection JournalColumnCollection_=null;

		/// <summary>
		/// JColumnSource has only templates: no live collection is created for it, so PieceByKey
		/// and CreateRowContainer return null for its key.
		/// </summary>
		public IRowCollection JColumnSourceCollectionTemplate;
		public IRow JColumnSourceTemplate;

		/// <summary>
		/// Created by a field initializer, which runs before the base constructor, so it already
		/// exists when initDocument calls Init; CleanResources sets it to null.
		/// </summary>
		protected FDJournalEvents event_processor = new FDJournalEvents();
	
		#endregion
		

		#region Constructor 

		/// <summary>
		/// The base constructor runs first and supplies manager_, which initDocument then passes to
		/// the event processor.
		/// </summary>
		public Document(IDocumentManager manager, String sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument(); 
		}

		#endregion

		#region Document

		/// <summary>
		/// Calls the processor's SubScribe_Document directly rather than this.SubScribe_Document,
		/// so no OnDispose handler is attached to the document at this point.
		/// </summary>
		private void initDocument()
		{
			// Проинициализировать обработчики событий документа
			this.event_processor.Init(manager_, this);
			// Подписаться на события документа
			this.event_processor.SubScribe_Document(this);


			// Each of the four parts gets a read-only template collection and a template row keyed
			// by the part name, and both are registered with the base before any live collection
			// is created.
			JournalCollectionTemplate = new JournalCollection(JournalKey, this, null, true); 
			this.addRowCollectionTemplate(JournalCollectionTemplate);
			JournalTemplate = new Journal(
				manager_, 
				/* parentDocument          : */ this,
				/* parentRowCollection     : */ null,
				/* ownerRow                : */ null,
				/* ownlerField             : */ null,  
				/* readOnly                : */ true,
				/* rowKey					*/ JournalKey );
			this.addRowTemplate(JournalTemplate);

			JournalSrcCollectionTemplate = new JournalSrcCollection(JournalSrcKey, this, null, true); 
			this.addRowCollectionTemplate(JournalSrcCollectionTemplate);
			JournalSrcTemplate = new JournalSrc(
				manager_, 
				/* parentDocument          : */ this,
				/* parentRowCollection     : */ null,
				/* ownerRow                : */ null,
				/* ownlerField             : */ null,  
				/* readOnly                : */ true,
				/* rowKey					*/ JournalSrcKey );
			this.addRowTemplate(JournalSrcTemplate);

			JournalColumnCollectionTemplate = new JournalColumnCollection(JournalColumnKey, this, null, true); 
			this.addRowCollectionTemplate(JournalColumnCollectionTemplate);
			JournalColumnTemplate = new JournalColumn(
				manager_, 
				/* parentDocument          : */ this,
				/* parentRowCollection     : */ null,
				/* ownerRow                : */ null,
				/* ownlerField             : */ null,  
				/* readOnly                : */ true,
				/* rowKey					*/ JournalColumnKey );
			this.addRowTemplate(JournalColumnTemplate);

			JColumnSourceCollectionTemplate = new JColumnSourceCollection("JColumnSource", this, null, true); 
			this.addRowCollectionTemplate(JColumnSourceCollectionTemplate);
			JColumnSourceTemplate = new JColumnSource(
				manager_, 
				/* parentDocument          : */ this,
				/* parentRowCollection     : */ null,
				/* ownerRow                : */ null,
				/* ownlerField             : */ null,  
				/* readOnly                : */ true,
				/* rowKey					*/ "JColumnSource" );
			this.addRowTemplate(JColumnSourceTemplate);
	
			// Live collections are created for Journal, JournalSrc and JournalColumn only. Each is
			// stored both in its field and in the base piece collection under the same key, and
			// loadCollectionBack later reads it back by that key.
			JournalCollection_ = new JournalCollection(JournalKey, this, null );
			PieceCollectionAdd(JournalKey, JournalCollection_);
			JournalSrcCollection_ = new JournalSrcCollection(JournalSrcKey, this, null );
			PieceCollectionAdd(JournalSrcKey, JournalSrcCollection_);
			JournalColumnCollection_ = new JournalColumnCollection(JournalColumnKey, this, null );
			PieceCollectionAdd(JournalColumnKey, JournalColumnCollection_);
		}

		#region Статусы документа

		/// <summary>
		/// Возвращает список статусов документа.
		/// При необходимости переопределяется в объектном классе документа.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			// Returns a new empty dictionary on every call, so this document type reports no
			// statuses.
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			return statuses;
		}

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			return statuses;
		}

		/// <summary>
		/// These explicit interface implementations forward to the public overrides, so a call
		/// through IDocument gets the same result as a direct call.
		/// </summary>
		System.Collections.Generic.Dictionary<System.Guid,string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		System.Collections.Generic.Dictionary<System.Guid,string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		#endregion

		//==========================================================================================
		#region Пул расположений данных (частей) в документе

		/// <summary>
		/// Возвращает коллекцию строк документа по ключу.
		/// У объектного документа может быть ноль или более параллельных коллекций однотипных строк. 
		/// Ключ определяет, какая из коллекций документа должна быть возвращена методом.
		/// </summary>
		/// <param name="Key">Ключ, однозначно определяющий коллекцию строк в документе, которую требуется вернуть.</param>
		/// <returns>Коллекция строк</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// Null, empty or whitespace keys return null before lowering. Other keys are lowered,
			// so "JournalSrc" and "JOURNALSRC" both return JournalSrcCollection_, while a key with
			// no match, including "jcolumnsource", returns null.
			if (string.IsNullOrWhiteSpace(Key)) return null;
		
			switch(Key.ToLower())	
			{ 
				case JournalKey_Universal:	return this.JournalCollection_;
				case JournalSrcKey_Universal:	return this.JournalSrcCollection_;
				case JournalColumnKey_Universal:	return this.JournalColumnCollection_;							
			}
			return null;
		}

		/// <summary>
		/// Возвращает пустой ADO.NET контейнер, совместимый с содержимым строк части документа с заданным ключем.
		/// </summary>
		/// <param name="Key">Ключ, однозначно определяющий коллекцию строк в документе, содержимое которой будет отображаться в возвращаемом контейнере данных.</param>
		/// <returns>Пустой контейнер данных (ADO.NET DataTable совместимый с содержимым строк части документа)</returns>
		public override DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
		
			switch(Key.ToLower())	
			{ 
				// Builds a temporary row bound to the part's live collection and returns the empty
				// container it produces; the row itself is not kept.
				case JournalKey_Universal:	return	new BELLERIA.BLL.Objects.FDJournal.Journal(this.JournalCollection_, null).CreateContainer;
				case JournalSrcKey_Universal:	return	new BELLERIA.BLL.Objects.FDJournal.JournalSrc(this.JournalSrcCollection_, null).CreateContainer;
				case JournalColumnKey_Universal:	return	new BELLERIA.BLL.Objects.FDJournal.JournalColumn(this.JournalColumnCollection_, null).CreateContainer;							
			}
			return null;
		}

		#endregion
		//==========================================================================================


		#region IDocument Members
		
		protected override bool LoadDocumentContent()
		{
			// When the status is still Guid.Empty and the status list offers first statuses, the
			// document moves to the first of them before the base load runs. A document that
			// already has a status keeps it.
			if(this.DocumentStatus.GetFirstStatuses().Count > 0 && this.DocumentStatus.StatusID == Guid.Empty )
			{
                this.DocumentStatus.ChangeStatus(this.DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();

			// Returns true whenever the base load returns without throwing.
			return true;
		}
		
		
		// Имя типа объектного документа
		public override string TypeName { get { return "FDJournal";}}

		// Получить объектный документ (интерфейс IDocument) 
		public override IDocument IDocument { get { return this; } }

		// Получить чистый объектный документ (интерфейс IDocument) (Как template для сохранения например)
		public override IDocument Template { get { return new Document(manager_, sessionKey_, this.TypeName, false, true); } }

		public override bool IsLoggable { get { return false; } }

		#endregion

		//==========================================================================================

		/// <summary>
		/// Загружает специфические (объектные) коллекции строк документа из сервиса в объект документа.
		/// </summary>
		protected override void loadCollectionBack()
		{
			// Re-reads the typed collection fields from the base piece collection by their exact
			// part keys, then lets the base finish. A stored collection of another type makes the
			// cast throw InvalidCastException.
			this.JournalCollection_ =  (JournalCollection)PieceCollection_["Journal"];
			this.JournalSrcCollection_ =  (JournalSrcCollection)PieceCollection_["JournalSrc"];
			this.JournalColumnCollection_ =  (JournalColumnCollection)PieceCollection_["JournalColumn"];
			base.loadCollectionBack();
		}

		#endregion

		//==========================================================================================
		#region Подписка на события объектов документа

		public void SubScribe_Document(IDocument document)
		{
			// Forwards to the processor, then hooks the document's OnDispose so that disposal
			// calls UnSubScribe_Document. The document must implement IFDDisposable, because
			// otherwise the as-cast yields null and the += throws.
			this.event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}

		public void SubScribe_Field(IRow row, IField field)
		{
			// Same pattern for a field: its OnDispose leads to UnSubScribe_Field, called with the
			// field's ParentRow.
			this.event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		public void SubScribe_Row(IRow row)
		{
			// Hooks five row events plus OnBeforeDispose, then subscribes each field through the
			// processor only, so fields reached this way get no OnDispose handler from this class.
			this.event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation += Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete += Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave += Document_Row_OnSave;
			((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
			foreach (IField field in row.Fields)
			{
				this.event_processor.SubScribe_Field(row, field);
			}
		}

		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			// Hooks the collection's information event and its OnDispose; disposal then leads to
			// UnSubScribe_RowCollection.
			this.event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}

		private void Document_OnDispose(object sender, EventArgs e)
		{
			// The type test means only a document sender reaches UnSubScribe_Document; any other
			// sender is ignored.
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
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}

		private void Document_Row_OnSave(object sender, RowArgs e)
		{
			// Row events are re-raised as document events with the same argument instance, so
			// document listeners receive exactly the object the row sent.
			this.Rise_OnSaveRow(e);
		}

		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
		{
			this.Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, RowArgs e)
		{
			this.Rise_OnDeleteRow(e);
		}

		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
		{
			this.Rise_OnBeforeDeleteRow(e);
		}

		private void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			this.Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			this.Rise_OnInformation(e);
		}

		public void UnSubScribe_Document(IDocument document)
		{
			// event_processor is null after CleanResources, so dispose events that arrive later
			// return here without touching the processor or any handlers.
			if (this.event_processor == null) return;
			this.event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (this.event_processor == null) return;
			this.event_processor.UnSubScribe_Field(row, field);
		}

		public void UnSubScribe_Row(IRow row)
		{
			if (this.event_processor == null) return;
			this.event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -= Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave -= Document_Row_OnSave;
			// Fields are null-checked here before the per-field unsubscribe loop.
			if (row.Fields != null)
			{
				foreach (IField field in row.Fields)
				{
					this.event_processor.UnSubScribe_Field(row, field);
				}
			}
		}

		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (this.event_processor == null) return;
			this.event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}

		protected override void CleanResources(bool force)
		{
			// The base cleanup runs first, while event_processor is still set, so any unsubscribe
			// calls it triggers still reach the processor. Only after that is the processor
			// disposed and set to null.
			base.CleanResources(force);
			if (this.event_processor != null)
			{
				this.event_processor.Dispose();
				this.event_processor = null;
			}
		}

		#endregion

		//==========================================================================================
		#region Представления

		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch(part)
			{
				// Same mapping as Document_Constants.GetDefaultRowViewColumns, except that unknown
				// parts go to the base implementation instead of returning null.
				case JournalKey : return Journal_Constants.GetDefaultViewColumns(culture);
				case JournalSrcKey : return JournalSrc_Constants.GetDefaultViewColumns(culture);
				case JournalColumnKey : return JournalColumn_Constants.GetDefaultViewColumns(culture);
				case "JColumnSource" : return JColumnSource_Constants.GetDefaultViewColumns(culture);
				default: return base.GetDefaultRowViewColumns(part, culture);
			}
		}

		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch(view_name)
			{
				// Only "viewJournal" is handled here; any other name falls through to the base.
				case "viewJournal" : 
					return Journal_Constants.GetViewColumns_viewJournal(culture);
				default: return base.GetViewColumns(view_name, culture);
			}
		}

		public override string GetPartView(string part)
		{
			// Journal is the only part with its own view; the other known parts return null
			// without consulting the base, and only unknown parts reach the base.
			switch(part)
			{
				case JournalKey : 
					return "viewJournal";
				case JournalSrcKey : 
					return null;
				case JournalColumnKey : 
					return null;
				case "JColumnSource" : 
					return null;
				default: return base.GetPartView(part);
			}
		}

		public override string GetDocumentView()
		{
			// Returns the same value as Document_Constants.GetDocumentView.
			return "viewJournal";
		}

		#endregion

	}
}
