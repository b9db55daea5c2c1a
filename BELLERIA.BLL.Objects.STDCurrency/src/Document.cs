/*
 * A currency document type with a single row part stored under the key "STDCurrencyMain", plus
 * static helpers that answer the same questions without a document instance. The constructor runs
 * initDocument. That method connects the event processor, registers a collection template and a
 * row template, then creates the live row collection and adds it to the piece collection under the
 * key. PieceByKey and CreateRowContainer lowercase the incoming key, while the view and caption
 * lookups need the exact mixed-case key. Each subscription feeds the shared event processor and
 * local handlers that re-raise row save, delete and information events on the document. After
 * CleanResources nulls the processor, every UnSubScribe method returns at once.
 */
namespace BELLERIA.BLL.Objects.STDCurrency
{
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Besides being a document, the class acts as its own subscriber: the SubScribe and
    /// UnSubScribe members are how rows, fields, collections and documents get attached to or
    /// detached from its event processor.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        #region Поля
        /// <summary>
        /// Filled once in initDocument and handed to addRowCollectionTemplate; it is kept apart
        /// from the live collection in STDCurrencyMainCollection_.
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection STDCurrencyMainCollectionTemplate;
        public BELLERIA.BLL.Document.IRow STDCurrencyMainTemplate;

        /// <summary>
        /// Exact-case key used to store and fetch the part in PieceCollection_ and to match parts
        /// in the view methods.
        /// </summary>
        public const string STDCurrencyMainKey = "STDCurrencyMain";
        /// <summary>
        /// Must stay the lowercase form of STDCurrencyMainKey, because PieceByKey and
        /// CreateRowContainer compare Key.ToLower() against it; for example "STDCURRENCYMAIN"
        /// becomes "stdcurrencymain" and matches.
        /// </summary>
        public const string STDCurrencyMainKey_Universal = "stdcurrencymain";

        /// <summary>
        /// Holds the live rows; initDocument sets it and loadCollectionBack replaces it with
        /// whatever PieceCollection_ holds under the key.
        /// </summary>
        public STDCurrencyMainCollection STDCurrencyMainCollection_ = null;
        /// <summary>
        /// Instance field initializers run before the base constructor, so the processor already
        /// exists when initDocument calls Init and SubScribe_Document.
        /// </summary>
        protected STDCurrencyEvents event_processor = new STDCurrencyEvents();
        #endregion

        #region Конструктор
        public Document(
            IDocumentManager manager,
            string sessionKey,
            string typeName,
            bool readOnly,
            bool isNew) :
            base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // Runs after the base constructor has finished, so the base members it uses, such as
            // manager_, have had their chance to be set.
            this.initDocument();
        }

        private void initDocument()
        {
            //подпиcка на событие объекта
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            //STDCurrencyMain
            STDCurrencyMainCollectionTemplate = new STDCurrencyMainCollection(STDCurrencyMainKey, this, null, true);
            // The two templates are built with a trailing true argument and the live collection
            // without it; they are registered separately from the live part.
            this.addRowCollectionTemplate(STDCurrencyMainCollectionTemplate);

            STDCurrencyMainTemplate = new STDCurrencyMain(manager_, this, null, null, null, true, STDCurrencyMainKey);
            this.addRowTemplate(STDCurrencyMainTemplate);

            //STDCurrencyMain
            this.STDCurrencyMainCollection_ = new STDCurrencyMainCollection(STDCurrencyMainKey, this, null);
            // Registering under the exact-case key is what lets loadCollectionBack find the same
            // entry later.
            this.PieceCollectionAdd(STDCurrencyMainKey, this.STDCurrencyMainCollection_);
        }
        #endregion

        #region override публичные свойства части
        //GetSTDCurrencyMainCaption
        //функция получения STDCurrencyMainCaption
        public string STDCurrencyMainCaption
        {
            get
            {
                // Returns a fixed caption decoded by the SystemUtils helper on every read; unlike
                // Document_Constants.PartCaption, it takes no culture.
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9GA0LDQstC+0YfQvdC40Log0LLQsNC70Y7Rgg==");
            }
        }

        public STDCurrencyMainCollection STDCurrencyMainCollection
        {
            get
            {
                return STDCurrencyMainCollection_;
            }
        }

        /// <summary>
        /// The document format version reported to the base class is fixed at 1.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        #endregion

        #region Перегрузка объектных методов, наследуемых от документа
        /// <summary>
        /// No statuses are defined: both overloads build and return a new empty dictionary on each
        /// call, and the culture argument is ignored.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(BELLERIA.BLL.IDocumentManager manager)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            
            return list;
        }

        public override Dictionary<Guid, string> GetStatusesList(BELLERIA.BLL.IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            
            return list;
        }

        /// <summary>
        /// These explicit interface members only forward to the public overrides, so calls made
        /// through IDocument end up in the same code as direct calls.
        /// </summary>
        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(BELLERIA.BLL.IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }
        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(BELLERIA.BLL.IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }
        #endregion

        #region Перегрузка объектных методов, наследуемых от документа
        /// <summary>
        /// Null, empty or whitespace keys return null. Matching ignores case through ToLower, and
        /// any other key returns null here rather than falling back to the base class.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {
                case STDCurrencyMainKey_Universal: return this.STDCurrencyMainCollection_;
                default: return null;
            }
        }

        /// <summary>
        /// For the main part, this builds a throwaway STDCurrencyMain bound to the live collection
        /// and returns the DataTable from its CreateContainer. Unknown or blank keys give null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {
                case STDCurrencyMainKey_Universal: return new STDCurrencyMain(this.STDCurrencyMainCollection_, null).CreateContainer;
                default: return null;
            }
        }

        /// <summary>
        /// A document whose status is still Guid.Empty moves to the first entry of GetFirstStatuses
        /// before the base load runs. The method returns true in every case, whatever the base call
        /// returns.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            var statuses = this.DocumentStatus.GetFirstStatuses();
            if (statuses.Count > 0 && this.DocumentStatus.StatusID == Guid.Empty)
            {
                this.DocumentStatus.ChangeStatus(statuses[0].StatusID);
            }

            base.LoadDocumentContent();
            return true;
        }

        //TypeName
        /// <summary>
        /// Возвращает имя типа документа
        /// </summary>
        public override string TypeName
        {
            get
            {
                // Must match the type name this document is registered under, since Template
                // passes it back into the constructor.
                return "STDCurrency";
            }
        }

        //IDocument
        /// <summary>
        /// Возвращает ссылку на самого себя в виде интерфейса
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument IDocument
        {
            get
            {
                return this;
            }
        }

        //Template
        /// <summary>
        /// Возвращает экземпляр неинициализированного документа указанного типа
        /// (Template - можно менять поля возвращаемых объектов)
        /// </summary>
        public override IDocument Template
        {
            get
            {
                // Each read builds a new, writable (readOnly false), new (isNew true) document on
                // the same manager and session. Its constructor runs initDocument again, with its
                // own templates and its own event processor.
                return new Objects.STDCurrency.Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        //IsLoggable
        /// <summary>
        /// Функция возвращает True, если возможна работа с журналом.
        /// Если функция возвращает False, то функции, производящие действия с журналом не будут выполняться
        /// </summary>
        public override bool IsLoggable { get { return false; } }
        #endregion

        #region Обратная связь с объектами
        /// <summary>
        /// The cast throws InvalidCastException if another object type was stored under the key.
        /// The field is refreshed before the base call so that base logic sees the current
        /// collection.
        /// </summary>
        protected override void loadCollectionBack()
        {
            //обрабатываем коллекцию строк
            STDCurrencyMainCollection_ = (STDCurrencyMainCollection)this.PieceCollection_[STDCurrencyMainKey];
            base.loadCollectionBack();
        }
        #endregion

        #region Обработка событий по объектам документа
        /// <summary>
        /// Besides passing the document to the processor, this attaches a dispose handler so that
        /// disposing the document unsubscribes it.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.SubScribe_Document(document as BELLERIA.BLL.Document.IDocument);
            (document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(this.Document_OnDispose);
        }
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row, field as BELLERIA.BLL.Document.IField);
            (field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(this.Document_Field_OnDispose);
        }
        /// <summary>
        /// The five row events are re-raised on this document, and OnBeforeDispose triggers
        /// UnSubScribe_Row. Each field is then subscribed through the processor only, without the
        /// per-field dispose handler that SubScribe_Field attaches.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            event_processor.SubScribe_Row(row as BELLERIA.BLL.Document.IRow);
            row.OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(this.Document_OnInformationRow);
            row.OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(this.Document_Row_OnBeforeDelete);
            row.OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(this.Document_Row_OnDelete);
            row.OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(this.Document_Row_OnBeforeSave);
            row.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(this.Document_Row_OnSave);
            (row as BELLERIA.IFDDisposable).OnBeforeDispose += new EventHandler(this.Document_Row_OnDispose);
            //пробежка по полям
            if (row != null)
                foreach (IField field in row.Fields)
                    event_processor.SubScribe_Field(row, field as BELLERIA.BLL.Document.IField);
        }
        /// <summary>
        /// Information events from the collection reach document listeners, and its disposal
        /// triggers UnSubScribe_RowCollection.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection as BELLERIA.BLL.Document.IRowCollection);
            (rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(this.Document_OnInformationRowCollection);
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(this.Document_RowCollection_OnDispose);
        }
        //
        private void Document_OnDispose(object sender, EventArgs e)
        {
            // The type check keeps a sender of another kind from being passed on as null.
            if (sender is IDocument)
                UnSubScribe_Document(sender as IDocument);
        }
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
                UnSubScribe_RowCollection(sender as IRowCollection);
        }
        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
                this.UnSubScribe_Row(sender as IRow);
        }
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            // A field is unsubscribed against its own ParentRow, matching the row it was
            // subscribed with.
            if (sender is IField)
                this.UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
        }

        /// <summary>
        /// These handlers pass the same args object straight to the document's Rise methods, so the
        /// document's listeners receive the row's event data.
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
        private void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        /// <summary>
        /// The null check turns dispose notifications that arrive after CleanResources into no-ops.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document as BELLERIA.BLL.Document.IDocument);
        }
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field as BELLERIA.BLL.Document.IField);
        }
        /// <summary>
        /// The -= lines work because a new delegate for the same method on the same target compares
        /// equal to the one added in SubScribe_Row. Fields are unsubscribed only when Fields is not
        /// null.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row as BELLERIA.BLL.Document.IRow);
            row.OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(this.Document_OnInformationRow);
            row.OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(this.Document_Row_OnBeforeDelete);
            row.OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(this.Document_Row_OnDelete);
            row.OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(this.Document_Row_OnBeforeSave);
            row.OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(this.Document_Row_OnSave);
            if (row.Fields != null)
                foreach (IField field in row.Fields)
                    event_processor.UnSubScribe_Field(row, field as BELLERIA.BLL.Document.IField);
        }
        /// <summary>
        /// Removes the information handler added in SubScribe_RowCollection after the processor
        /// lets go of the collection.
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection as BELLERIA.BLL.Document.IRowCollection);
            (rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(this.Document_OnInformationRowCollection);
        }
        #endregion
        #region CleanResources
        /// <summary>
        /// Base cleanup runs first. Then the processor is disposed once and set to null, which the
        /// null checks in the UnSubScribe methods depend on.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            if (event_processor != null)
            {
                //тут отписываем все по документу
                event_processor.Dispose();
                event_processor = null;
            }
        }
        #endregion

        #region Представления (полей шапки, табличных частей)
        /// <summary>
        /// The part name must match "STDCurrencyMain" exactly, including case; any other part falls
        /// through to the base columns.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case STDCurrencyMainKey: return Constants.STDCurrencyMain_Constants.GetDefaultViewColumns(culture);
                default: return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        /// <summary>
        /// The document defines no named views of its own, so every view name goes to the base
        /// class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                default: return base.GetViewColumns(view_name, culture);
            }
        }
        /// <param name="part"></param>
        /// <returns>имя класса для редактирования каждой части документа</returns>
        public override string GetPartView(string part)
        {
            // The main part names no editing class and returns null; other parts are answered by
            // the base class.
            switch (part)
            {
                case STDCurrencyMainKey: return null;
                default: return base.GetPartView(part);
            }
        }
        #endregion
    }
    #region Document - mandatory functions
    /// <summary>
    /// These static counterparts work without a document instance. Unknown parts give null here
    /// instead of falling back to base behaviour.
    /// </summary>
    public static class Document_Constants
    {
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                // Unlike STDCurrencyMainCaption on the document, this caption depends on the
                // culture passed in.
                case "STDCurrencyMain": return BELLERIA.BLL.Objects.STDCurrency.Constants.STDCurrencyMain_Constants.STDCurrencyMain_Caption(culture);
                default: return null;
            }
        }

        /// <summary>
        /// Reads the "Caption" entry from the document resources for the given culture.
        /// </summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {var rm = BELLERIA.BLL.Objects.STDCurrency.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Like the instance overloads, this returns a new empty dictionary, so the type has no
        /// statuses.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();var rm = BELLERIA.BLL.Objects.STDCurrency.Resources.Document.ResourceManager;
            return list;
        }

        /// <summary>
        /// Same lookup as the instance override, but a part other than "STDCurrencyMain" gives
        /// null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case "STDCurrencyMain": return BELLERIA.BLL.Objects.STDCurrency.Constants.STDCurrencyMain_Constants.GetDefaultViewColumns(culture);
                default: return null;
            }
        }

        /// <summary>
        /// No views are defined, so every name yields null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                default: return null;
            }
        }

        /// <summary>
        /// Both branches return null, so no part has an editing class.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case "STDCurrencyMain": return null;
                default: return null;
            }
        }

    }
    #endregion
}
