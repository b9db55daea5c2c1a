/*
 * Defines the document type keyed "FIELDTYPE", which owns three row collections (FIELDTYPE,
 * ENUMITEM and FIELDTYPEKEY) and passes row, field and collection events both to a FIELDTYPEEvents
 * processor and to the document's own Rise_ methods. Construction initialises the event processor
 * first. It then registers a template collection and a template row for each part, and finally
 * creates and registers the working collections that PieceByKey, CreateRowContainer and
 * loadCollectionBack later resolve by key. ENUMITEM rows call SubScribe_Row back on their document
 * while they are built, so the processor must exist before any of them is created. CleanResources
 * disposes the processor and sets it to null, after which the UnSubScribe_ methods return at once.
 */
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	public class Document:BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber,BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects
	{
		/// <summary>
		/// Template collections and rows are built with the template flag set and registered
		/// through addRowCollectionTemplate and addRowTemplate; non-template ENUMITEM rows fetch
		/// theirs by part key through GetRowTemplate.
		/// </summary>
		public BELLERIA.BLL.Document.IRowCollection FIELDTYPECollectionTemplate = null;
		public BELLERIA.BLL.Document.IRow FIELDTYPETemplate = null;
		public BELLERIA.BLL.Document.IRowCollection ENUMITEMCollectionTemplate = null;
		public BELLERIA.BLL.Document.IRow ENUMITEMTemplate = null;
		public BELLERIA.BLL.Document.IRowCollection FIELDTYPEKEYCollectionTemplate = null;
		public BELLERIA.BLL.Document.IRow FIELDTYPEKEYTemplate = null;
		/// <summary>
		/// Each part has an exact-case key and a lower-case _Universal form. The exact-case key is
		/// used for registration and for GetDefaultRowViewColumns; the lower-case form is what
		/// PieceByKey and CreateRowContainer compare against after lowering the requested key.
		/// </summary>
		public const string FIELDTYPEKey = "FIELDTYPE";
		public const string FIELDTYPEKey_Universal = "fieldtype";
		public const string ENUMITEMKey = "ENUMITEM";
		public const string ENUMITEMKey_Universal = "enumitem";
		public const string FIELDTYPEKEYKey = "FIELDTYPEKEY";
		public const string FIELDTYPEKEYKey_Universal = "fieldtypekey";
		/// <summary>
		/// The caption is produced on every read by decoding a Base64 literal through SystemUtils;
		/// ENUMITEM rows decode the same literal as ENUMITEMCaption for their own caption.
		/// </summary>
		public string FIELDTYPECaption
		{
			get
			{
				return SystemUtils.StringFromBase64String("0KLQuNC/INC/0L7Qu9GP");
			}
		}
		/// <summary>
		/// Returns whatever instance the backing field currently holds; loadCollectionBack can
		/// replace that instance, so a reference taken earlier may no longer be the bound
		/// collection.
		/// </summary>
		public FIELDTYPECollection FIELDTYPECollection
		{
			get
			{
				return FIELDTYPECollection_;
			}
		}
		
		public string ENUMITEMCaption
		{
			get
			{
				return SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjw==");
			}
		}
		public ENUMITEMCollection ENUMITEMCollection
		{
			get
			{
				return ENUMITEMCollection_;
			}
		}
		
		public string FIELDTYPEKEYCaption
		{
			get
			{
				return SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LXQvdC40Y8=");
			}
		}
		public FIELDTYPEKEYCollection FIELDTYPEKEYCollection
		{
			get
			{
				return FIELDTYPEKEYCollection_;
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
	/// Public backing fields, first assigned in initDocument and reassigned in loadCollectionBack.
	/// </summary>
	public FIELDTYPECollection FIELDTYPECollection_ = null;
	public ENUMITEMCollection ENUMITEMCollection_ = null;
	public FIELDTYPEKEYCollection FIELDTYPEKEYCollection_ = null;

	/// <summary>
	/// Created with the instance and set to null by CleanResources; every UnSubScribe_ method
	/// checks for that null before using it.
	/// </summary>
	protected FIELDTYPEEvents event_processor = new FIELDTYPEEvents();
	    
	/// <summary>
	/// The base constructor runs before initDocument, so manager_ and the other base state are
	/// already set when the templates and collections are built.
	/// </summary>
	public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew):base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}
	private void initDocument()
	{
		// Init and the document subscription come first because the template rows built below call
		// SubScribe_Row on this document, and that method forwards to event_processor.
		event_processor.Init(manager_, this);
		event_processor.SubScribe_Document(this);
	
	
			// Templates are registered before the working collections, so rows created later can
			// already find their template through GetRowTemplate.
			this.FIELDTYPECollectionTemplate = new FIELDTYPECollection(FIELDTYPEKey, this, null, true);
			this.addRowCollectionTemplate(FIELDTYPECollectionTemplate);
			this.FIELDTYPETemplate = new FIELDTYPE(manager_, this, null, null, null, true, FIELDTYPEKey);
			this.addRowTemplate(FIELDTYPETemplate);
		
	
	
			this.ENUMITEMCollectionTemplate = new ENUMITEMCollection(ENUMITEMKey, this, null, true);
			this.addRowCollectionTemplate(ENUMITEMCollectionTemplate);
			this.ENUMITEMTemplate = new ENUMITEM(manager_, this, null, null, null, true, ENUMITEMKey);
			this.addRowTemplate(ENUMITEMTemplate);
		
	
	
			this.FIELDTYPEKEYCollectionTemplate = new FIELDTYPEKEYCollection(FIELDTYPEKEYKey, this, null, true);
			this.addRowCollectionTemplate(FIELDTYPEKEYCollectionTemplate);
			this.FIELDTYPEKEYTemplate = new FIELDTYPEKEY(manager_, this, null, null, null, true, FIELDTYPEKEYKey);
			this.addRowTemplate(FIELDTYPEKEYTemplate);

		//объявление экземпляров коллекций строк документа

			FIELDTYPECollection_ = new FIELDTYPECollection(FIELDTYPEKey, this, null);			
			// Each working collection is stored in the piece collection under its exact-case key;
			// loadCollectionBack reads it back by the same key, so the two lists must stay in
			// step.
			this.PieceCollectionAdd(FIELDTYPEKey, FIELDTYPECollection_);
		
			ENUMITEMCollection_ = new ENUMITEMCollection(ENUMITEMKey, this, null);			
			this.PieceCollectionAdd(ENUMITEMKey, ENUMITEMCollection_);
		
			FIELDTYPEKEYCollection_ = new FIELDTYPEKEYCollection(FIELDTYPEKEYKey, this, null);			
			this.PieceCollectionAdd(FIELDTYPEKEYKey, FIELDTYPEKEYCollection_);
		

	}
	/// <summary>
/// Возвращает словарь, в котором ключ - GUID статуса, а значение - название статуса на языке (от текущего {Thread.CulttureInfo})
/// </summary>
/// <param name="Manager">Менеджер документов</param>
/// <returns>Словарь</returns>
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
	{
		// No statuses are defined for this type, so both overloads return a new empty dictionary;
		// the explicit interface implementations below only forward to them.
		Dictionary<Guid, string> result = new Dictionary<Guid, string>();
		
		return result;
	}
/// <summary>
/// Возвращает словарь, в котором ключ - GUID статуса, а значение - название статуса на языке {Culture}
/// </summary>
/// <param name="Manager">Менеджер документов</param>
/// <param name="Culture">Строка с культурой</param>
/// <returns>Словарь</returns>
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
	{
		Dictionary<Guid, string> result = new Dictionary<Guid, string>();
		
		return result;
	}
	Dictionary<Guid,string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
	{
		return GetStatusesList(manager, Culture);
	}
	Dictionary<Guid,string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
	{
		return GetStatusesList(manager);
	}
	public override IRowCollection PieceByKey(string Key)
	{
		// Matching ignores case: "EnumItem" is lowered to "enumitem" and returns
		// ENUMITEMCollection_. Null, blank or unknown keys return null.
		if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower()){
				case FIELDTYPEKey_Universal: return FIELDTYPECollection_; 
				case ENUMITEMKey_Universal: return ENUMITEMCollection_; 
				case FIELDTYPEKEYKey_Universal: return FIELDTYPEKEYCollection_; 
			}
		return null;
	}
	public override System.Data.DataTable CreateRowContainer(string Key)
	{
		if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower()){
				// A new row is built on each call only to read its CreateContainer table, which
				// gives the DataTable layout for that part.
				case FIELDTYPEKey_Universal: return ((IRow)new FIELDTYPE(FIELDTYPECollection_, null)).CreateContainer; 
				case ENUMITEMKey_Universal: return ((IRow)new ENUMITEM(ENUMITEMCollection_, null)).CreateContainer; 
				case FIELDTYPEKEYKey_Universal: return ((IRow)new FIELDTYPEKEY(FIELDTYPEKEYCollection_, null)).CreateContainer; 
			}
		return null;
	}

	protected override bool LoadDocumentContent()
	{
		// If the status model defines initial statuses and the document has none yet (Guid.Empty),
		// it is moved to the first of them before base loading; GetFirstStatuses is called twice,
		// once for the count and once for the element.
		if ((DocumentStatus.GetFirstStatuses().Count>0)&&(DocumentStatus.StatusID == Guid.Empty))
		{
			DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
		}
		base.LoadDocumentContent();
		return true;
	}
	public override string TypeName
	{
		get { return FIELDTYPEKey; }
	}
	public override IDocument IDocument
	{
		get { return this;}
	}
	/// <summary>
     /////Возвращает шаблон документа
     /// </summary>
	public override IDocument Template
	{
		// Each read builds a new, writable document flagged as new, with the same manager and
		// session, and so runs initDocument again.
		get {return new Document(manager_, sessionKey_, TypeName, false, true);}
	}
	public override bool IsLoggable
	{
		   get { return false; }
	}
	protected override void loadCollectionBack()
	{
		
			// The typed fields are rebound to the instances stored under the keys used in
			// initDocument, and then the base runs; if a different type were stored under a key,
			// the cast would throw InvalidCastException.
			FIELDTYPECollection_ = (FIELDTYPECollection)PieceCollection_[FIELDTYPEKey];
			
			ENUMITEMCollection_ = (ENUMITEMCollection)PieceCollection_[ENUMITEMKey];
			
			FIELDTYPEKEYCollection_ = (FIELDTYPEKEYCollection)PieceCollection_[FIELDTYPEKEYKey];
		

		base.loadCollectionBack();
	}
	
		#region ObjectSubscriber
		
/// <summary>
/// Подписка на события документа
/// </summary>
/// <param name="document">Документ</param>
	public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		// The processor subscribes first; the document then listens for disposal, so that
		// Document_OnDispose can unsubscribe the document.
		event_processor.SubScribe_Document(document);
		(document as IFDDisposable).OnDispose += Document_OnDispose;
	}
/// <summary>
/// Подписка на события поля
/// </summary>
/// <param name="row">Строка документа</param>
/// <param name="field">Поле документа</param>
	public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		event_processor.SubScribe_Field(row, field);
		(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
	}
/// <summary>
/// Подписка на события строки документа
/// </summary>
/// <param name="row">Строка документа</param>
	public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		// Row information, save and delete events are raised again on this document through the
		// Rise_ methods, and every field the row holds at this moment is also subscribed with the
		// processor.
		event_processor.SubScribe_Row(row);
		row.OnInformation += Document_OnInformationRow;
		row.OnBeforeDelete += Document_Row_OnBeforeDelete;
		row.OnDelete += Document_Row_OnDelete;
		row.OnBeforeSave += Document_Row_OnBeforeSave;
		row.OnSave += Document_Row_OnSave;
		((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
		foreach (IField f in row.Fields)
		{
			event_processor.SubScribe_Field(row, f);
		}
	}
/// <summary>
/// Подписка на события коллекции строк
/// </summary>
/// <param name="rowCollection">Коллекция строк документа</param>
	public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		event_processor.SubScribe_RowCollection(rowCollection);
		((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
		(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
	}
	/// <summary>
	/// Each dispose handler checks the sender's type before unsubscribing, so a sender of any other
	/// kind is ignored.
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
	private void Document_Field_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IField)
		{
			UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
		}
	}
	/// <summary>
	/// Row events are forwarded unchanged; for the cancel variants, the same args object reaches
	/// the document's subscribers.
	/// </summary>
	private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		Rise_OnSaveRow(e);
	}
	private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
	{
		Rise_OnBeforeSaveRow(e);
	}
	private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		Rise_OnDeleteRow(e);
	}
	private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
	{
		Rise_OnBeforeDeleteRow(e);
	}
	private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}
	private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}
	/// Отписка от событий документа
	/// <param name="document">Документ</param>
	public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		// After CleanResources the processor is null, so a late unsubscribe does nothing.
		if (event_processor == null) return;
		event_processor.UnSubScribe_Document(document);
	}
	/// Отписка от событий поля
	/// <param name="row">Строка документа</param>
	/// <param name="field">Поле документа</param>
	public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_Field(row, field);
	}
	/// Отписка от событий строки документа
	/// <param name="row">Строка документа</param>
	public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_Row(row);
		row.OnInformation -= Document_OnInformationRow;
		row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
		row.OnDelete -= Document_Row_OnDelete;
		row.OnBeforeSave -= Document_Row_OnBeforeSave;
		row.OnSave -= Document_Row_OnSave;
		// Fields may be null at this point, so the loop is guarded.
		if (row.Fields != null)
			foreach (IField f in row.Fields)
			{
				event_processor.UnSubScribe_Field(row, f);
			}
	}
	/// Отписка от событий коллекции строк
	/// <param name="rowCollection">Коллекция строк документа</param>
	public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_RowCollection(rowCollection);
		((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
	}
	#endregion //ObjectSubscriber
	/// <summary>
	/// Base cleanup runs first; the processor is then disposed and set to null, so later
	/// UnSubScribe_ calls return early.
	/// </summary>
	protected override void CleanResources(bool force)
	{
		base.CleanResources(force);
		if (event_processor != null)
		{
			event_processor.Dispose();
			event_processor = null;
		}
	}

public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
{
	// Part names are matched case-sensitively here, unlike in PieceByKey; any other part,
	// including a lower-case key, falls through to the base.
	switch(part)
	{
		case FIELDTYPEKey:
			return FIELDTYPE_Constants.GetDefaultViewColumns(culture);
		case ENUMITEMKey:
			return ENUMITEM_Constants.GetDefaultViewColumns(culture);
		case FIELDTYPEKEYKey:
			return FIELDTYPEKEY_Constants.GetDefaultViewColumns(culture);
	}
	return base.GetDefaultRowViewColumns(part, culture);
}
	public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
	{
		// Only the two named views are handled here; FIELDTYPEKEY has none.
		switch(view_name)
		{
			case "viewFIELDTYPE":
			        return FIELDTYPE_Constants.GetViewColumns_viewFIELDTYPE(culture);
			case "viewENUMITEM":
			        return ENUMITEM_Constants.GetViewColumns_viewENUMITEM(culture);
		}
		return base.GetViewColumns(view_name, culture);
	}
	public override string GetPartView(string part)
	{
		switch (part)
		{
		case "FIELDTYPE": return "viewFIELDTYPE";
		case "ENUMITEM": return "viewENUMITEM";
		// FIELDTYPEKEY has no view, so null is returned instead of the base result.
		case "FIELDTYPEKEY": return null;
		default: return base.GetPartView(part);
		}
	}
	public override string GetDocumentView()
	{
		// The document as a whole is shown through the FIELDTYPE part's view.
		return "viewFIELDTYPE";
	}
	}
}
