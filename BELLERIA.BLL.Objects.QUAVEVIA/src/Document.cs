/*
 * Defines a document type with six row sections, each of which has a template collection, a
 * template row and a live collection registered with the base document under a mixed-case key. The
 * constructor runs initDocument. It first attaches the event processor, then registers the
 * templates, then creates and registers the live collections; loadCollectionBack later re-reads
 * the typed fields from the base PieceCollection_ store. PieceByKey and CreateRowContainer match
 * section names after lower-casing them, while the view methods match the exact key and fall back
 * to the base class. Row and information events are re-raised through the base Rise_ methods, and
 * CleanResources disposes and nulls the event processor, which every UnSubScribe method checks
 * first.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Serves as both the document and the subscriber whose SubScribe_ and UnSubScribe_ methods
	/// attach and detach handlers on the rows, fields, collections and documents passed in. The
	/// typed collection fields stay null until initDocument runs from the constructor.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects//base object
	{
		/// <summary>
		/// Each template field is assigned once in initDocument and handed to
		/// addRowCollectionTemplate or addRowTemplate. Templates differ from the live collections
		/// only by the trailing true argument passed to their constructors.
		/// </summary>
		public IRowCollection QUAVEVIACollectionTemplate;
		public IRow QUAVEVIATemplate;
		public IRowCollection QUAVEVIA_AccountsCollectionTemplate;
		public IRow QUAVEVIA_AccountsTemplate;
		public IRowCollection QUAVEVIA_DEPARTMENTSCollectionTemplate;
		public IRow QUAVEVIA_DEPARTMENTSTemplate;
		public IRowCollection IXRIFEN_THERAP_DISTRICTCollectionTemplate;
		public IRow IXRIFEN_THERAP_DISTRICTTemplate;
		public IRowCollection IXRIFEN_WORK_DISTRICTCollectionTemplate;
		public IRow IXRIFEN_WORK_DISTRICTTemplate;
		public IRowCollection QUAVEVIA_TREECollectionTemplate;
		public IRow QUAVEVIA_TREETemplate;

		/// <summary>
		/// Every section has two keys. The mixed-case key registers collections and matches view
		/// names, and the lowercase key is the switch label used after Key.ToLower(). The lowercase
		/// form must equal the mixed key lowercased, e.g. "QUAVEVIA_Accounts" gives
		/// "quavevia_accounts", or PieceByKey and CreateRowContainer stop finding that section.
		/// </summary>
		public const string QUAVEVIAKey = "QUAVEVIA";
		public const string QUAVEVIAKey_Universal = "quavevia";
		public const string QUAVEVIA_AccountsKey = "QUAVEVIA_Accounts";
		public const string QUAVEVIA_AccountsKey_Universal = "quavevia_accounts";
		public const string QUAVEVIA_DEPARTMENTSKey = "QUAVEVIA_DEPARTMENTS";
		public const string QUAVEVIA_DEPARTMENTSKey_Universal = "quavevia_departments";
		public const string IXRIFEN_THERAP_DISTRICTKey = "IXRIFEN_THERAP_DISTRICT";
		public const string IXRIFEN_THERAP_DISTRICTKey_Universal = "ixrifen_therap_district";
		public const string IXRIFEN_WORK_DISTRICTKey = "IXRIFEN_WORK_DISTRICT";
		public const string IXRIFEN_WORK_DISTRICTKey_Universal = "ixrifen_work_district";
		public const string QUAVEVIA_TREEKey = "QUAVEVIA_TREE";
		public const string QUAVEVIA_TREEKey_Universal = "quavevia_tree";

		/// <summary>
		/// Each caption is decoded from Base64 on every read, so each call builds a new string.
		/// These captions do not use a culture, unlike the resource-based captions in
		/// Document_Constants.
		/// </summary>
		public string QUAVEVIACaption { get { return SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP"); } }
		public QUAVEVIACollection QUAVEVIACollection { get { return QUAVEVIACollection_; } }
		public string QUAVEVIA_AccountsCaption { get { return SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg="); } }
		public QUAVEVIA_AccountsCollection QUAVEVIA_AccountsCollection { get { return QUAVEVIA_AccountsCollection_; } }
		public string QUAVEVIA_DEPARTMENTSCaption { get { return SystemUtils.StringFromBase64String("0J/QvtC00YDQsNC30LTQtdC70LXQvdC40Y8="); } }
		public QUAVEVIA_DEPARTMENTSCollection QUAVEVIA_DEPARTMENTSCollection { get { return QUAVEVIA_DEPARTMENTSCollection_; } }
		public string IXRIFEN_THERAP_DISTRICTCaption { get { return SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC1INGD0YfQsNGB0YLQutC4"); } }
		public IXRIFEN_THERAP_DISTRICTCollection IXRIFEN_THERAP_DISTRICTCollection { get { return IXRIFEN_THERAP_DISTRICTCollection_; } }
		public string IXRIFEN_WORK_DISTRICTCaption { get { return SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YDQsNC50L7QvdGL"); } }
		public IXRIFEN_WORK_DISTRICTCollection IXRIFEN_WORK_DISTRICTCollection { get { return IXRIFEN_WORK_DISTRICTCollection_; } }
		public string QUAVEVIA_TREECaption { get { return SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNCwINC80LXQtNC40YbQuNC90YHQutC40YUg0L7RgNCz0LDQvdC40LfQsNGG0LjQuQ=="); } }
		public QUAVEVIA_TREECollection QUAVEVIA_TREECollection { get { return QUAVEVIA_TREECollection_; } }
		/// <summary>
		/// Fixed at 1 for this document type.
		/// </summary>
		public override int Version { get { return 1; } }
		/// <summary>
		/// The live collections are public and writable. initDocument sets them and
		/// loadCollectionBack replaces them from PieceCollection_. The read-only properties above
		/// return whatever these fields hold at the moment of the call.
		/// </summary>
		public QUAVEVIACollection QUAVEVIACollection_ = null;
		public QUAVEVIA_AccountsCollection QUAVEVIA_AccountsCollection_ = null;
		public QUAVEVIA_DEPARTMENTSCollection QUAVEVIA_DEPARTMENTSCollection_ = null;
		public IXRIFEN_THERAP_DISTRICTCollection IXRIFEN_THERAP_DISTRICTCollection_ = null;
		public IXRIFEN_WORK_DISTRICTCollection IXRIFEN_WORK_DISTRICTCollection_ = null;
		public QUAVEVIA_TREECollection QUAVEVIA_TREECollection_ = null;
		/// <summary>
		/// A field initializer runs before the base constructor, so the processor already exists
		/// while the base is being built. CleanResources sets it to null, after which every
		/// UnSubScribe method returns at once.
		/// </summary>
		protected QUAVEVIAEvents event_processor = new QUAVEVIAEvents();
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Создание объекта документа
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <param name="sessionKey">Ключ данных</param>
		/// <param name="typeName">Название типа</param>
		/// <param name="readOnly">Признак открытия на чтение</param>
		/// <param name="isNew">Признак создания нового документа</param>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			// Runs only after the base constructor has finished. Any virtual member that the base
			// constructor calls will still see the template and collection fields as null.
			initDocument();
		}
		//--------------------------------------------------------------------------------------
		private void initDocument()
		{
			// Init and the document subscription come first, so the processor is attached to this
			// document before any template or collection below is constructed.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
			// The template pairs are created collection first, then row, and each is registered
			// right after it is built. The trailing true argument is the only difference from the
			// live collection created later for the same key.
			QUAVEVIACollectionTemplate = new QUAVEVIACollection(QUAVEVIAKey, this, null, true);
			addRowCollectionTemplate(QUAVEVIACollectionTemplate);
			// A row template receives the manager, this document, three nulls, true and its
			// section key.
			QUAVEVIATemplate = new QUAVEVIA(manager_, this, null, null, null, true, QUAVEVIAKey);
			addRowTemplate(QUAVEVIATemplate);
			QUAVEVIA_AccountsCollectionTemplate = new QUAVEVIA_AccountsCollection(QUAVEVIA_AccountsKey, this, null, true);
			addRowCollectionTemplate(QUAVEVIA_AccountsCollectionTemplate);
			QUAVEVIA_AccountsTemplate = new QUAVEVIA_Accounts(manager_, this, null, null, null, true, QUAVEVIA_AccountsKey);
			addRowTemplate(QUAVEVIA_AccountsTemplate);
			QUAVEVIA_DEPARTMENTSCollectionTemplate = new QUAVEVIA_DEPARTMENTSCollection(QUAVEVIA_DEPARTMENTSKey, this, null, true);
			addRowCollectionTemplate(QUAVEVIA_DEPARTMENTSCollectionTemplate);
			QUAVEVIA_DEPARTMENTSTemplate = new QUAVEVIA_DEPARTMENTS(manager_, this, null, null, null, true, QUAVEVIA_DEPARTMENTSKey);
			addRowTemplate(QUAVEVIA_DEPARTMENTSTemplate);
			IXRIFEN_THERAP_DISTRICTCollectionTemplate = new IXRIFEN_THERAP_DISTRICTCollection(IXRIFEN_THERAP_DISTRICTKey, this, null, true);
			addRowCollectionTemplate(IXRIFEN_THERAP_DISTRICTCollectionTemplate);
			IXRIFEN_THERAP_DISTRICTTemplate = new IXRIFEN_THERAP_DISTRICT(manager_, this, null, null, null, true, IXRIFEN_THERAP_DISTRICTKey);
			addRowTemplate(IXRIFEN_THERAP_DISTRICTTemplate);
			IXRIFEN_WORK_DISTRICTCollectionTemplate = new IXRIFEN_WORK_DISTRICTCollection(IXRIFEN_WORK_DISTRICTKey, this, null, true);
			addRowCollectionTemplate(IXRIFEN_WORK_DISTRICTCollectionTemplate);
			IXRIFEN_WORK_DISTRICTTemplate = new IXRIFEN_WORK_DISTRICT(manager_, this, null, null, null, true, IXRIFEN_WORK_DISTRICTKey);
			addRowTemplate(IXRIFEN_WORK_DISTRICTTemplate);
			QUAVEVIA_TREECollectionTemplate = new QUAVEVIA_TREECollection(QUAVEVIA_TREEKey, this, null, true);
			addRowCollectionTemplate(QUAVEVIA_TREECollectionTemplate);
			QUAVEVIA_TREETemplate = new QUAVEVIA_TREE(manager_, this, null, null, null, true, QUAVEVIA_TREEKey);
			addRowTemplate(QUAVEVIA_TREETemplate);

			// Live collections omit the template flag and are registered under the mixed-case key.
			// loadCollectionBack reads them back by those same keys, so the key passed here and
			// the key read there must stay identical.
			QUAVEVIACollection_ = new QUAVEVIACollection(QUAVEVIAKey, this, null);
			PieceCollectionAdd(QUAVEVIAKey, QUAVEVIACollection_);
			QUAVEVIA_AccountsCollection_ = new QUAVEVIA_AccountsCollection(QUAVEVIA_AccountsKey, this, null);
			PieceCollectionAdd(QUAVEVIA_AccountsKey, QUAVEVIA_AccountsCollection_);
			QUAVEVIA_DEPARTMENTSCollection_ = new QUAVEVIA_DEPARTMENTSCollection(QUAVEVIA_DEPARTMENTSKey, this, null);
			PieceCollectionAdd(QUAVEVIA_DEPARTMENTSKey, QUAVEVIA_DEPARTMENTSCollection_);
			IXRIFEN_THERAP_DISTRICTCollection_ = new IXRIFEN_THERAP_DISTRICTCollection(IXRIFEN_THERAP_DISTRICTKey, this, null);
			PieceCollectionAdd(IXRIFEN_THERAP_DISTRICTKey, IXRIFEN_THERAP_DISTRICTCollection_);
			IXRIFEN_WORK_DISTRICTCollection_ = new IXRIFEN_WORK_DISTRICTCollection(IXRIFEN_WORK_DISTRICTKey, this, null);
			PieceCollectionAdd(IXRIFEN_WORK_DISTRICTKey, IXRIFEN_WORK_DISTRICTCollection_);
			QUAVEVIA_TREECollection_ = new QUAVEVIA_TREECollection(QUAVEVIA_TREEKey, this, null);
			PieceCollectionAdd(QUAVEVIA_TREEKey, QUAVEVIA_TREECollection_);
		}
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Получение перечня статусов документа
		/// </summary>
		/// <param name="manager">менеджер документов</param>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			// No statuses are defined, so each call returns a new empty dictionary that the caller
			// may change freely.
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			return result;
		}
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Получение перечня статусов документа
		/// </summary>
		/// <param name="manager">менеджер документов</param>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			var result = new Dictionary<Guid, string>();
			return result;
		}
		/// <summary>
		/// These explicit interface members forward to the overrides, so calls made through
		/// IDocument get the same empty results.
		/// </summary>
		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture) { return GetStatusesList(manager, Culture); }
		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager) { return GetStatusesList(manager); }
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Коллекция строк (конструкция документа) по её названию
		/// </summary>
		/// <param name="Key">название коллекции в конструкции документа</param>
		/// <returns>Коллекция строк</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// A null, empty or whitespace key returns null before Key.ToLower() is reached, since
			// ToLower on null would throw.
			if (string.IsNullOrWhiteSpace(Key)) return null;
			// The match ignores case. For example, "QUAVEVIA_Tree" and "quavevia_tree" both resolve
			// to the tree collection. Unknown keys fall through to null.
			switch (Key.ToLower())
			{
				case QUAVEVIAKey_Universal: return QUAVEVIACollection_;
				case QUAVEVIA_AccountsKey_Universal: return QUAVEVIA_AccountsCollection_;
				case QUAVEVIA_DEPARTMENTSKey_Universal: return QUAVEVIA_DEPARTMENTSCollection_;
				case IXRIFEN_THERAP_DISTRICTKey_Universal: return IXRIFEN_THERAP_DISTRICTCollection_;
				case IXRIFEN_WORK_DISTRICTKey_Universal: return IXRIFEN_WORK_DISTRICTCollection_;
				case QUAVEVIA_TREEKey_Universal: return QUAVEVIA_TREECollection_;
			}
			return null;
		}
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Создание таблицы-контейнера строки документа
		/// </summary>
		/// <param name="Key">название коллекции в конструкции документа</param>
		/// <returns>DataTable для строки документа</returns>
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			// Uses the same guard as PieceByKey: a null or blank key yields null and no container.
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				// A temporary row is built over the live collection, with null as the second
				// argument, only to read its CreateContainer property. The row itself is not kept,
				// and unknown keys fall through to null below.
				case QUAVEVIAKey_Universal: return (new QUAVEVIA(QUAVEVIACollection_, null)).CreateContainer;
				case QUAVEVIA_AccountsKey_Universal: return (new QUAVEVIA_Accounts(QUAVEVIA_AccountsCollection_, null)).CreateContainer;
				case QUAVEVIA_DEPARTMENTSKey_Universal: return (new QUAVEVIA_DEPARTMENTS(QUAVEVIA_DEPARTMENTSCollection_, null)).CreateContainer;
				case IXRIFEN_THERAP_DISTRICTKey_Universal: return (new IXRIFEN_THERAP_DISTRICT(IXRIFEN_THERAP_DISTRICTCollection_, null)).CreateContainer;
				case IXRIFEN_WORK_DISTRICTKey_Universal: return (new IXRIFEN_WORK_DISTRICT(IXRIFEN_WORK_DISTRICTCollection_, null)).CreateContainer;
				case QUAVEVIA_TREEKey_Universal: return (new QUAVEVIA_TREE(QUAVEVIA_TREECollection_, null)).CreateContainer;
			}
			return null;
		}
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Заполняет документ данными
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			// The document is moved to a first status only when the status model offers at least
			// one and none is set yet. For example, if StatusID is Guid.Empty and GetFirstStatuses
			// returns two entries, index 0 is chosen. An existing non-empty status is left as it
			// is.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			// The base result is ignored, so this method reports true whenever the base call
			// returns without throwing.
			base.LoadDocumentContent();
			return (true);
		}
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Получение названия 
		/// </summary>
		public override string TypeName { get { return QUAVEVIAKey; } }
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Конструкция документа в виде BELLERIA.BLL.Document.IDocument
		/// </summary>
		public override IDocument IDocument { get { return this as IDocument; } }
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Получение шаблона для создания нового документа
		/// </summary>
		public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }
		//--------------------------------------------------------------------------------------
		/// <summary>
		/// Является ли конструкция документа отдающей журнал изменений
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		#region RowCollection
		//--------------------------------------------------------------------------------------
		protected override void loadCollectionBack()
		{
			// Restores the typed fields from the base store by their mixed-case keys before
			// calling the base. A stored object of a different type makes the cast throw
			// InvalidCastException.
			QUAVEVIACollection_ = (QUAVEVIACollection)PieceCollection_[QUAVEVIAKey];
			QUAVEVIA_AccountsCollection_ = (QUAVEVIA_AccountsCollection)PieceCollection_[QUAVEVIA_AccountsKey];
			QUAVEVIA_DEPARTMENTSCollection_ = (QUAVEVIA_DEPARTMENTSCollection)PieceCollection_[QUAVEVIA_DEPARTMENTSKey];
			IXRIFEN_THERAP_DISTRICTCollection_ = (IXRIFEN_THERAP_DISTRICTCollection)PieceCollection_[IXRIFEN_THERAP_DISTRICTKey];
			IXRIFEN_WORK_DISTRICTCollection_ = (IXRIFEN_WORK_DISTRICTCollection)PieceCollection_[IXRIFEN_WORK_DISTRICTKey];
			QUAVEVIA_TREECollection_ = (QUAVEVIA_TREECollection)PieceCollection_[QUAVEVIA_TREEKey];
			base.loadCollectionBack();
		}
		//--------------------------------------------------------------------------------------
		#endregion //RowCollection

		/// <summary>
		/// Подписаться на события от объектов класса
		/// </summary>
		/// <param name="document">объект класса Document</param>
		public void SubScribe_Document(IDocument document)
		{
			// The document must implement IFDDisposable, because the as-cast result is used
			// directly. Its OnDispose event then routes to Document_OnDispose, which unsubscribes
			// it again.
			event_processor.SubScribe_Document(document);

			(document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
		}
		/// <summary>
		/// Подписаться на события от объектов класса
		/// </summary>
		/// <param name="row">объект класса Row</param>
		/// <param name="field">объект класса Field</param>
		public void SubScribe_Field(IRow row, IField field)
		{
			// The field must implement IFDDisposable. When it is disposed,
			// Document_Field_OnDispose unsubscribes it through the field's ParentRow.
			event_processor.SubScribe_Field(row, field);

			(field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		/// <summary>
		/// Подписаться на события от объектов класса
		/// </summary>
		/// <param name="row">объект класса Row</param>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);

			// Five row events are forwarded to the base Rise_ methods. The dispose hook uses
			// OnBeforeDispose, so the unsubscription runs before the row is torn down.
			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
			(row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;

			// The row's fields are registered only with the event processor. Unlike
			// SubScribe_Field, no dispose handler is attached to each field here.
			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}

		/// <summary>
		/// Подписаться на события от объектов класса
		/// </summary>
		/// <param name="rowCollection">объект класса выборки RowCollection</param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			// The collection must be an IRowCollectionEvents, because the direct cast throws
			// InvalidCastException otherwise. It must also be an IFDDisposable for the OnDispose
			// hook.
			event_processor.SubScribe_RowCollection(rowCollection);

			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}

		/// <summary>
		/// Вызывается, если объект, подписанный на событие OnChange объекта Document, уничтожается
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			// A type check on the sender keeps an unrelated sender from reaching
			// UnSubScribe_Document. The same pattern is used in the other dispose handlers.
			if (sender is IDocument)
			{
				UnSubScribe_Document(sender as IDocument);
			}
		}

		/// <summary>
		/// Вызывается, если объект, подписанный на событие OnChange объекта Document и OnAddRow (для RowCollection), уничтожается
		/// </summary>
		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
			{
				UnSubScribe_RowCollection(sender as IRowCollection);
			}
		}

		/// <summary>
		/// Вызывается, если объект, подписанный на событие OnBeforeDelete, OnDelete, OnBeforeSave, OnSave, OnApply, OnInformation объекта Row, уничтожается
		/// </summary>
		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			// This handler is attached to OnBeforeDispose, so UnSubScribe_Row still reads
			// row.Fields while the row exists.
			if (sender is IRow)
			{
				UnSubScribe_Row(sender as IRow);
			}
		}

		/// <summary>
		/// Вызывается, если объект, подписанный на событие OnChange, OnChangeEnum, OnValidate объекта Field, уничтожается
		/// </summary>
		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
			{
				// The row passed to UnSubScribe_Field comes from the field's own ParentRow, not
				// from the sender.
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}

		/// <summary>
		/// The row's RowArgs instance is passed on unchanged.
		/// </summary>
		private void Document_Row_OnSave(object sender, RowArgs e) { Rise_OnSaveRow(e); }

		/// <summary>
		/// The row's RowCancelArgs instance is handed to Rise_OnBeforeSaveRow unchanged, so
		/// whatever document-level handlers set on it lands on the same object.
		/// </summary>
		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) { Rise_OnBeforeSaveRow(e); }

		private void Document_Row_OnDelete(object sender, RowArgs e) { Rise_OnDeleteRow(e); }

		/// <summary>
		/// The before-delete cancel arguments pass straight through, just as in the before-save
		/// handler.
		/// </summary>
		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) { Rise_OnBeforeDeleteRow(e); }

		/// <summary>
		/// Information events from rows and from collections both end up in the same
		/// Rise_OnInformation call.
		/// </summary>
		private void Document_OnInformationRow(object sender, InfoEventArg e) { Rise_OnInformation(e); }

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e) { Rise_OnInformation(e); }

		/// <summary>
		/// Отписаться от событий
		/// </summary>
		/// <param name="document">объект класса Document</param>
		public void UnSubScribe_Document(IDocument document)
		{
			// event_processor becomes null after CleanResources, and in that case unsubscribing
			// does nothing.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}
		/// <summary>
		/// Отписаться от событий
		/// </summary>
		/// <param name="row">объект класса Row</param>
		/// <param name="field">объект класса Field</param>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}
		/// <summary>
		/// Отписаться от событий
		/// </summary>
		/// <param name="row">объект класса Row</param>
		public void UnSubScribe_Row(IRow row)
		{
			// Returning here also skips removing this document's five row handlers, not only the
			// processor's own.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);

			// These removals mirror the five additions in SubScribe_Row.
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;

			// A null Fields list skips the per-field loop instead of throwing.
			if (row.Fields != null)
			{
				foreach (IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}
		/// <summary>
		/// Отписаться от событий
		/// </summary>
		/// <param name="rowCollection">объект класса выборки RowCollection</param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			// Returning here also skips removing the collection's OnInformation handler.
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);

			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}
		/// <summary>
		/// Очистка переменных объекта
		/// </summary>
		/// <param name="force">флаг принудительного выполнения операции</param>
		protected override void CleanResources(bool force)
		{
			// The base cleanup runs first. The processor is then disposed and set to null, so a
			// second call does nothing here and later UnSubScribe calls return early.
			base.CleanResources(force);

			if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
		}
		/// <summary>
		/// Список колонок для информационного представления
		/// </summary>
		/// <param name="part">Раздел</param>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			// Matching here uses the exact mixed-case key, unlike PieceByKey. For example,
			// "quavevia" falls through to the base.
			switch (part)
			{
				case QUAVEVIAKey: return QUAVEVIA_Constants.GetDefaultViewColumns(culture);
				case QUAVEVIA_AccountsKey: return QUAVEVIA_Accounts_Constants.GetDefaultViewColumns(culture);
				case QUAVEVIA_DEPARTMENTSKey: return QUAVEVIA_DEPARTMENTS_Constants.GetDefaultViewColumns(culture);
				case IXRIFEN_THERAP_DISTRICTKey: return IXRIFEN_THERAP_DISTRICT_Constants.GetDefaultViewColumns(culture);
				case IXRIFEN_WORK_DISTRICTKey: return IXRIFEN_WORK_DISTRICT_Constants.GetDefaultViewColumns(culture);
				case QUAVEVIA_TREEKey: return QUAVEVIA_TREE_Constants.GetDefaultViewColumns(culture);
				// Any part name that is not an exact mixed-case section key is answered by the
				// base class.
				default: return base.GetDefaultRowViewColumns(part, culture);
			}
		}
		/// <summary>
		/// Список колонок для информационного представления по порядку по представлению (document_view)
		/// </summary>
		/// <param name="view_name">Название представления</param>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			// Only these two view names have column lists here; every other name, compared with
			// exact case, goes to the base.
			switch (view_name)
			{
				case "viewQUAVEVIA": return QUAVEVIA_Constants.GetViewColumns_viewQUAVEVIA(culture);
				case "viewIXRIFEN_WORK_DISTRICT": return IXRIFEN_WORK_DISTRICT_Constants.GetViewColumns_viewIXRIFEN_WORK_DISTRICT(culture);
				default: return base.GetViewColumns(view_name, culture);
			}
		}
		/// <summary>
		/// Узнать Представление документа для раздела
		/// </summary>
		/// <param name="part">Раздел</param>
		public override string GetPartView(string part)
		{
			// Sections that have no view return null explicitly instead of falling back to the
			// base. For example, "QUAVEVIA_TREE" gives null, while an unknown part is answered by
			// base.GetPartView.
			switch (part)
			{
				// The view names returned here are the same two that GetViewColumns recognises.
				case QUAVEVIAKey: return "viewQUAVEVIA";
				case QUAVEVIA_AccountsKey: return null;
				case QUAVEVIA_DEPARTMENTSKey: return null;
				case IXRIFEN_THERAP_DISTRICTKey: return null;
				case IXRIFEN_WORK_DISTRICTKey: return "viewIXRIFEN_WORK_DISTRICT";
				case QUAVEVIA_TREEKey: return null;
				default: return base.GetPartView(part);
			}
		}
		/// <summary>
		/// Узнать Представление документа
		/// </summary>
		public override string GetDocumentView() { return "viewQUAVEVIA"; }
	}
}
