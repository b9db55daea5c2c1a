/*
 * Defines the document object for the access journal, which owns two row collections, one for main
 * journal rows and one for access data rows, and routes their events through itself. Construction
 * builds row and collection templates, registers them with the base document, and creates the live
 * collections that PieceByKey and CreateRowContainer later return by key. Rows of this document
 * subscribe themselves through SubScribe_Row while they initialize. This class then forwards their
 * save, delete and information events to the document's own Rise_ methods, and dispose events undo
 * the subscriptions. One event processor serves all subscriptions until CleanResources disposes it
 * and sets it to null; after that, each UnSubScribe_ method returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;

using System.Globalization;
using System.Resources;

namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
	#region class Document
    /// <summary>
    /// Implements IObjectSubscriber as well as the base document contract. Rows created with this
    /// document therefore find it through their Document property and register with it for event
    /// forwarding.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
		#region Ключи доступа к коллекциям и строкам документа
        /// <summary>
        /// Ключ доступа к коллекции FDJournalAccessMainCollection
        /// </summary>
        public IRowCollection FDJournalAccessMainCollectionTemplate;
        /// <summary>
        /// Ключ доступа к строке FDJournalAccessMain
        /// </summary>
        public IRow FDJournalAccessMainTemplate;
        /// <summary>
        /// Ключ доступа к коллекции FDJournalAccessDataCollection
        /// </summary>
        public IRowCollection FDJournalAccessDataCollectionTemplate;
        /// <summary>
        /// Ключ доступа к строке FDJournalAccessData
        /// </summary>
        public IRow FDJournalAccessDataTemplate;
		#endregion
		
		#region Вспомогательные константы

        /// <summary>
        /// Keys for the two row collections. The exact-case forms are used by initDocument,
        /// loadCollectionBack and the view-column switches. The lower-case _Universal forms are
        /// what PieceByKey and CreateRowContainer compare against after lower-casing their
        /// argument.
        /// </summary>
        public const string FDJournalAccessMainKey = "FDJournalAccessMain";
        public const string FDJournalAccessMainKey_Universal = "fdjournalaccessmain";
        public const string FDJournalAccessDataKey = "FDJournalAccessData";
        public const string FDJournalAccessDataKey_Universal = "fdjournalaccessdata";
		#endregion

        #region Обёртки доступа к данным

        #region Коллекция строк журнала доступов
		/// <summary>
        /// Заголовок коллекции FDJournalAccessMain
        /// </summary>
	public string FDJournalAccessMainCaption { get { return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7"); } }
		/// <summary>
		/// Коллекция строк журнала доступов
		/// </summary>
		public FDJournalAccessMainCollection FDJournalAccessMainCollection { get { return FDJournalAccessMainCollection_; } }
		/// <summary>
        /// Заголовок коллекции FDJournalAccessData
        /// </summary>
	public string FDJournalAccessDataCaption { get { return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC00L7RgdGC0YPQv9Cw"); } }
		/// <summary>
		/// Коллекция строк FDJournalAccessDataCollection
		/// </summary>
		public FDJournalAccessDataCollection FDJournalAccessDataCollection { get { return FDJournalAccessDataCollection_; } }
		#endregion
		
        /// <summary>
        /// Возвращает версию генерации объекта кодогенератором. Версия используется при чтении данных для поддержки обратной совместимости
        /// </summary>
		public override int Version { get { return 1; } }
        #region Приватные поля для хранения коллекций документа
        /// <summary>
        /// Live collections returned by the typed properties above. initDocument fills them and
        /// loadCollectionBack reassigns them from PieceCollection_.
        /// </summary>
        public FDJournalAccessMainCollection FDJournalAccessMainCollection_ = null;
        public FDJournalAccessDataCollection FDJournalAccessDataCollection_ = null;
        #endregion

        #endregion

        /// <summary>
        /// Shared processor that receives every subscription made through this class. It is created
        /// with the object, and CleanResources disposes it and sets it to null.
        /// </summary>
        protected FDJournalsAccessEvents event_processor = new FDJournalsAccessEvents();

        /// <summary>
        /// Construction ends in initDocument, so templates and collections already exist by the
        /// time the constructor returns.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
		{
            this.initDocument();
		}

		#region Инициализация документа

        #region Инициализация объекта

        /// <summary>
        /// Инициализация объекта "FDJournalsAccess"
        /// </summary>
        private void initDocument()
        {
            // The processor is initialized before any row is created. Creating a row with this
            // document calls back into SubScribe_Row, which forwards to the processor.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            // Templates are built with the template flag set and registered with the base
            // document. FDJournalAccessData.initRow later asks the document for its row template
            // by the same type name.
            FDJournalAccessMainCollectionTemplate = new FDJournalAccessMainCollection(FDJournalAccessMainKey, this, null, true);
            base.addRowCollectionTemplate(FDJournalAccessMainCollectionTemplate);
            FDJournalAccessMainTemplate = new FDJournalAccessMain(manager_, this, null, null, null, true, FDJournalAccessMainKey);
            base.addRowTemplate(FDJournalAccessMainTemplate);
            FDJournalAccessDataCollectionTemplate = new FDJournalAccessDataCollection(FDJournalAccessDataKey, this, null, true);
            base.addRowCollectionTemplate(FDJournalAccessDataCollectionTemplate);
            FDJournalAccessDataTemplate = new FDJournalAccessData(manager_, this, null, null, null, true, FDJournalAccessDataKey);
            base.addRowTemplate(FDJournalAccessDataTemplate);
            // Live collections are created without the template flag and added to the piece
            // collection under the exact-case keys. loadCollectionBack reads them back from there
            // under those same keys.
            FDJournalAccessMainCollection_ = new FDJournalAccessMainCollection(FDJournalAccessMainKey, this, null);
            this.PieceCollectionAdd(FDJournalAccessMainKey, FDJournalAccessMainCollection_);
            FDJournalAccessDataCollection_ = new FDJournalAccessDataCollection(FDJournalAccessDataKey, this, null);
            this.PieceCollectionAdd(FDJournalAccessDataKey, FDJournalAccessDataCollection_);
        }

        #endregion

        #endregion

        #region Реализация конечных состояний

        /// <summary>
        /// Builds a new empty dictionary on every call, so this document type reports no final
        /// statuses through either overload.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }

        #endregion

        /// <summary>
        /// Explicit interface implementations send IDocument callers to the public overrides, so
        /// both call paths give the same empty result.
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
        /// Null, empty or whitespace keys return null before any lower-casing is attempted.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
		{
            if (string.IsNullOrWhiteSpace(Key))
			    return null;
			
			// Matching ignores case because the key is lower-cased first. For example,
			// "FDJournalAccessData" becomes "fdjournalaccessdata" and returns the data collection.
			// Any key not listed returns null.
			switch (Key.ToLower())
			{
                case FDJournalAccessMainKey_Universal: return FDJournalAccessMainCollection_;
                case FDJournalAccessDataKey_Universal: return FDJournalAccessDataCollection_;
			}
			
		    return null;
		}
		
		/// <summary>
		/// Возвращает контейнер-таблицу соответствующую коллекции строк с именем Key
		/// </summary>
		public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            
            switch (Key.ToLower())
			{
                // Builds a temporary row bound to the live collection only to read its
                // CreateContainer table; this method does not store the row.
                case FDJournalAccessMainKey_Universal: return new FDJournalAccessMain(FDJournalAccessMainCollection_, null).CreateContainer;
                case FDJournalAccessDataKey_Universal: return new FDJournalAccessData(FDJournalAccessDataCollection_, null).CreateContainer;
			}
			
		    return null;
        }

        protected override bool LoadDocumentContent()
        {
            // When the first-statuses list is non-empty and the current status is still the
            // default Guid, the status is moved to the first entry of that list. This happens
            // before base.LoadDocumentContent runs.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == new Guid())
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();

            // Reports true whatever the base load produced.
            return true;
        }

        #region Разное

        public override string TypeName { get { return "FDJournalsAccess"; } }
		/// <summary>
		/// The document exposes itself as its own IDocument.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }
		/// <summary>
		/// Each read constructs a new, writable document of the same type that is flagged as new
		/// and uses the current manager and session key.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Template { get { return new BELLERIA.BLL.Objects.FDJournalsAccess.Document(manager_, sessionKey_, TypeName, false, true); } }
        public override bool IsLoggable { get { return false; } }
		
		#endregion

        /// <summary>
        /// Re-points the typed fields at the collections that PieceCollection_ holds under the
        /// exact-case keys, then lets the base rebind. A cast throws if a stored entry has another
        /// type.
        /// </summary>
        protected override void loadCollectionBack()
        {
            FDJournalAccessMainCollection_ = (FDJournalAccessMainCollection)PieceCollection_[FDJournalAccessMainKey];
            FDJournalAccessDataCollection_ = (FDJournalAccessDataCollection)PieceCollection_[FDJournalAccessDataKey];
            base.loadCollectionBack();
        }
		#region события для документа

        #region class Document
        /// <summary>
        /// Registers the document with the processor and hooks its dispose event so that disposal
        /// unsubscribes it again. The argument must implement IFDDisposable; otherwise the as-cast
        /// gives null and the event access throws.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// A field's dispose event leads to Document_Field_OnDispose, which unsubscribes the field
        /// through its ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);

        }

        /// <summary>
        /// Forwards the row's information, before-delete, delete, before-save and save events to
        /// this document and hooks its before-dispose event to undo the subscription. The row must
        /// implement both IRowEvents and IFDDisposable.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);

            (row as IRowEvents).OnInformation += new InfoEvent(Document_OnInformationRow);
            (row as IRowEvents).OnBeforeDelete += new RowCancelEvent(this.Document_Row_OnBeforeDelete);
            (row as IRowEvents).OnDelete += new RowEvent(this.Document_Row_OnDelete);
            (row as IRowEvents).OnBeforeSave += new RowCancelEvent(this.Document_Row_OnBeforeSave);
            (row as IRowEvents).OnSave += new RowEvent(this.Document_Row_OnSave);

            (row as IFDDisposable).OnBeforeDispose += new System.EventHandler(this.Document_Row_OnDispose);

            // Fields are registered only with the processor here, without the field dispose
            // handler that SubScribe_Field adds, so row fields must already exist when this is
            // called.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// A collection forwards only information events to the document, and its dispose event
        /// unsubscribes it.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new System.EventHandler(this.Document_RowCollection_OnDispose);
        }
		/// <summary>
		/// Each dispose handler checks the sender's type before unsubscribing, so a sender of any
		/// other type is ignored.
		/// </summary>
		void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is IDocument)
            {
                UnSubScribe_Document(sender as IDocument);
            }
        }

        void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
            {
                UnSubScribe_RowCollection(sender as IRowCollection);
            }
        }

        void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
            {
                UnSubScribe_Row(sender as IRow);
            }
        }

        void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                // The field is unsubscribed together with the row it reports as its parent.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// Save and delete handlers pass the row's argument object unchanged to the matching Rise_
        /// method, so document listeners see the same object the row raised.
        /// </summary>
        void Document_Row_OnSave(object sender, RowArgs e)
        {
            Rise_OnSaveRow(e);
        }

        void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        void Document_Row_OnDelete(object sender, RowArgs e)
        {
            Rise_OnDeleteRow(e);
        }

        void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeDeleteRow(e);
        }

        /// <summary>
        /// Information from rows and from collections both reaches Rise_OnInformation. The sender
        /// is dropped, so listeners see only the argument.
        /// </summary>
        void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        #endregion

        #region class Document
        /// <summary>
        /// Each unsubscribe method returns at once if CleanResources has already set the processor
        /// to null, so dispose events arriving after cleanup do nothing.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            if (this.event_processor == null)
                return;
            event_processor.UnSubScribe_Document(document);
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (this.event_processor == null)
                return;
            event_processor.UnSubScribe_Field(row, field);
        }

        public void UnSubScribe_Row(IRow row)
        {
             if (this.event_processor == null)
                return;

            // Removing handlers with new delegate instances works because C# delegate equality
            // compares target and method, so each -= detaches the handler added in SubScribe_Row.
            event_processor.UnSubScribe_Row(row);
            (row as IRowEvents).OnInformation -= new InfoEvent(Document_OnInformationRow);
            (row as IRowEvents).OnBeforeDelete -= new RowCancelEvent(this.Document_Row_OnBeforeDelete);
            (row as IRowEvents).OnDelete -= new RowEvent(this.Document_Row_OnDelete);
            (row as IRowEvents).OnBeforeSave -= new RowCancelEvent(this.Document_Row_OnBeforeSave);
            (row as IRowEvents).OnSave -= new RowEvent(this.Document_Row_OnSave);
            // The field collection is checked for null before the loop, unlike SubScribe_Row,
            // which iterates it directly.
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (this.event_processor == null)
                return;

            // The processor is told first, then the information handler added in
            // SubScribe_RowCollection is detached.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }

		#endregion

		#endregion

        /// <summary>
        /// Base cleanup runs first, then the processor is disposed and nulled. The null check means
        /// a second call does not dispose it again.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            if (this.event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }
		
		#region Колонки отображения

        /// <summary>
        /// Возвращает колонки отображения для указанной part и культуры
        /// </summary>
        /// <param name="part">Часть документа</param>
        /// <param name="culture">Культура для которой нужны колонки отображения</param>
        /// <returns></returns>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // Part keys are matched exactly and case-sensitively, so a differently cased key falls
            // through to the base implementation.
            switch (part)
            {
                case FDJournalAccessMainKey: return FDJournalAccessMain_Constants.GetDefaultViewColumns(culture);
                case FDJournalAccessDataKey: return FDJournalAccessData_Constants.GetDefaultViewColumns(culture);
                default: return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>
        /// Возвращает колонки отображения для указанного представления и указанной культуры
        /// </summary>
        /// <param name="view_name">Название представления</param>
        /// <param name="culture">Культура для которой нужны колонки отображения</param>
        /// <returns></returns>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Only the main rows' view name is handled here; any other name goes to the base.
            switch (view_name)
            {
                case "viewFDJournalAccessMain": return FDJournalAccessMain_Constants.GetViewColumns_viewFDJournalAccessMain(culture);
                default: return base.GetViewColumns(view_name, culture);
            }
        }

        /// <summary>
        /// Возвращает представление из комментариев к part (часстям документа). Part - название коллекции строк в документе
        /// </summary>
        /// <param name="part">Часть документа</param>
        /// <returns></returns>
        public override string GetPartView(string part)
        {
            // The main part maps to the view that GetViewColumns recognises, the data part has no
            // view and returns null, and unknown parts go to the base.
            switch (part)
            {
                case FDJournalAccessMainKey: return "viewFDJournalAccessMain";
                case FDJournalAccessDataKey: return null;
                default: return base.GetPartView(part);
            }
        }

        /// <summary>
        /// Возвращает представление из комментариев к классу сгенерированному для документа (как в GetViewColumns)
        /// </summary>
        /// <returns></returns>
        public override string GetDocumentView()
        {
            // The document-level view is the same view as the main part's.
            return "viewFDJournalAccessMain";
        }
		#endregion
    }
	#endregion
}
