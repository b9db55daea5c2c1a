/*
 * Defines the STDNumerator document. On construction it registers row and collection templates for
 * three parts (Num_head, Num_zones, Num_Values) and creates live piece collections for the first
 * two only. It also acts as an object subscriber: rows and collections call SubScribe_Row or
 * SubScribe_RowCollection, which hook the shared STDNumeratorEvents processor and re-raise row
 * save, delete and information events through the document's own Rise_ methods. Dispose events
 * trigger the matching UnSubScribe_ call. CleanResources disposes and nulls the processor, and
 * after that every UnSubScribe_ method returns early. Part lookups match lower-case "universal"
 * keys, while view and column lookups match exact keys and fall back to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Data.Common;
using System.Resources;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects
    {
        /// <summary>
        /// Live collection of Num_head rows, registered in PieceCollection_ by initDocument;
        /// loadCollectionBack reassigns it from PieceCollection_, so it may point to a different
        /// instance after a reload.
        /// </summary>
        public Num_headCollection Num_headCollection_ = null;
        public Num_zonesCollection Num_zonesCollection_ = null;
        /// <summary>
        /// Обработчики событий документа
        /// </summary>
        protected STDNumeratorEvents event_processor = new STDNumeratorEvents();
        #region Конструкторы. Инициализация
        /// <summary>
        /// Arguments go to the base constructor first, then initDocument runs, so templates,
        /// collections and event hooks all exist before the constructor returns.
        /// </summary>
        public Document
            (
              IDocumentManager manager
            , string sessionKey
            , string typeName
            , bool readOnly
            , bool isNew
            )
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // initDocument uses manager_ from the base class, so it has to run after the base
            // constructor.
            initDocument();
        }
        #endregion Конструкторы 

        #region Коллекции
        /// <summary>
        /// Инициализация
        /// </summary>
        private void initDocument()
        {
            // Обработчики событий
            event_processor.Init(manager_, this);
            // Called on the processor directly rather than through this.SubScribe_Document, so no
            // OnDispose handler is attached for the document itself here.
            event_processor.SubScribe_Document(this);
            // Коллекции частей
            Num_headCollectionTemplate = new Num_headCollection(Num_headKey, this, null, true);
            // Each part gets a collection template and a row template, both built with the
            // template flag set to true.
            base.addRowCollectionTemplate(Num_headCollectionTemplate);
            // The row template is built with null parent and tree rows and the part key as its
            // type name.
            Num_headTemplate = new Num_head(manager_, (IDocument)this, null, null, null, true, Num_headKey);
            base.addRowTemplate(Num_headTemplate);
            // Коллекции частей
            Num_zonesCollectionTemplate = new Num_zonesCollection(Num_zonesKey, this, null, true);
            base.addRowCollectionTemplate(Num_zonesCollectionTemplate);
            Num_zonesTemplate = new Num_zones(manager_, (IDocument)this, null, null, null, true, Num_zonesKey);
            base.addRowTemplate(Num_zonesTemplate);
            // Коллекции частей
            Num_ValuesCollectionTemplate = new Num_ValuesCollection("Num_Values", this, null, true);
            base.addRowCollectionTemplate(Num_ValuesCollectionTemplate);
            Num_ValuesTemplate = new Num_Values(manager_, (IDocument)this, null, null, null, true, "Num_Values");
            base.addRowTemplate(Num_ValuesTemplate);
            // Коллекции частей
            Num_headCollection_ = new Num_headCollection(Num_headKey, this, null);
            base.PieceCollectionAdd(Num_headKey, Num_headCollection_);
            Num_zonesCollection_ = new Num_zonesCollection(Num_zonesKey, this, null);
            base.PieceCollectionAdd(Num_zonesKey, Num_zonesCollection_);
        }
        /// <summary>
        /// Returns a new empty dictionary on every call, so this document type exposes no statuses.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }
        public override System.Collections.Generic.Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager, String Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }
        /// <summary>
        /// The explicit interface members forward to the public overrides, so callers through
        /// IDocument get the same empty result.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }
        /// <summary>
        /// Lower-cases the key before matching, so "Num_head" and "NUM_HEAD" both return
        /// Num_headCollection_. A blank key, Num_Values or any other key gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key.ToLower())
            {
                case Num_headKey_Universal:
                    return Num_headCollection_;
                case Num_zonesKey_Universal:
                    return Num_zonesCollection_;
            }
            return null;
        }
        /// <summary>
        /// Each call builds a throwaway row bound to the live collection and returns that row's
        /// CreateContainer table. The same lower-case matching as PieceByKey applies.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key.ToLower())
            {
                case Num_headKey_Universal:
                    return (new Num_head(Num_headCollection_, null)).CreateContainer;
                case Num_zonesKey_Universal:
                    return (new Num_zones(Num_zonesCollection_, null)).CreateContainer;
            }
            return null;
        }
        #endregion Коллекции
        /// <summary>
        /// If the status model offers first statuses and none is set yet (StatusID is Guid.Empty),
        /// it switches to the first one before the base load. It always returns true and ignores
        /// the base result.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            return true;
        }
        #region Свойства

        /// <summary>
        /// Matches the documentTypeName_ that Num_head rows assign to themselves.
        /// </summary>
        public override string TypeName
        {
            get { return "STDNumerator"; }
        }
        public override IDocument IDocument
        {
            get { return this; }
        }
        /// <summary>
        /// Each read builds a new writable, new Document. That runs initDocument again, with fresh
        /// templates, collections and event subscriptions.
        /// </summary>
        public override IDocument Template
        {
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }
        public override bool IsLoggable
        {
            get { return false; }
        }
        #endregion Свойства

        #region Обратное Связь
        /// <summary>
        /// Rebinds the typed fields to whatever instances PieceCollection_ now holds under their
        /// keys. A wrong type under a key throws InvalidCastException from the cast.
        /// </summary>
        protected override void loadCollectionBack()
        {
            Num_headCollection_ = (Num_headCollection)PieceCollection_[Num_headKey];
            Num_zonesCollection_ = (Num_zonesCollection)PieceCollection_[Num_zonesKey];
            base.loadCollectionBack();
        }
        #endregion Обратное Связь

        #region IObjectSibscriber members

        /// <summary>
        /// Besides the processor hook, attaches OnDispose so that disposing the document
        /// unsubscribes it. The document must implement IFDDisposable, or the as-cast gives null
        /// and the += throws.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// The field must implement IFDDisposable for the same reason. Its dispose event later
        /// unsubscribes it using the field's ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Forwards the row's five info, save and delete events to document-level handlers.
        /// OnBeforeDispose, rather than OnDispose, triggers UnSubscribe_Row, so the fields can
        /// still be walked during the unsubscribe.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
            // Fields are hooked only through the processor here, not through SubScribe_Field, so
            // no per-field dispose handler is attached by this loop.
            foreach (BELLERIA.BLL.Document.IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// Collection information events are re-raised through Rise_OnInformation, and the
        /// collection's dispose event unsubscribes it.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }

        #endregion IObjectSibscriber members

        #region Обработчики событий

        /// <summary>
        /// Each dispose handler checks the sender's type first, so a sender of another type is
        /// ignored.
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
            if (sender is BELLERIA.BLL.Document.IField)
            {
                // The row passed to the processor is the field's own ParentRow, not a row captured
                // when the field was subscribed.
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
            }
        }

        /// <summary>
        /// Each row event handler passes the same argument object straight to the matching Rise_
        /// method on the document.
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

        /// <summary>
        /// Row and collection information both end up in the single Rise_OnInformation channel.
        /// </summary>
        private void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        #endregion Обработчики событий

        /// <summary>
        /// Returns silently once CleanResources has nulled the processor. It does not detach the
        /// OnDispose handler added by SubScribe_Document.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Document(document);
        }
        public void UnSubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Field(row, field);
        }
        /// <summary>
        /// Removing with a new delegate works because C# delegate equality compares target and
        /// method, so these lines detach the handlers added in SubScribe_Row.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation -= new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);
            // Fields are null-checked here but not in SubScribe_Row, since a row being disposed
            // may already have lost its field set.
            if (row.Fields != null)
            {
                foreach (BELLERIA.BLL.Document.IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }

        #region Disposable
        /// <summary>
        /// The base cleanup runs first. Nulling the processor afterward makes every later
        /// UnSubScribe_ call return early instead of using a disposed object.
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
        #endregion Disposable

        #region Constants

        /// <summary>
        /// Matches part names exactly and case-sensitively, unlike PieceByKey. Unknown parts are
        /// delegated to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case Num_headKey: return Num_head_Constants.GetDefaultViewColumns(culture);
                case Num_zonesKey: return Num_zones_Constants.GetDefaultViewColumns(culture);
                case "Num_Values": return Num_Values_Constants.GetDefaultViewColumns(culture);
                default: return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>
        /// Only "viewNum_head" is known here; any other view name goes to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewNum_head": return Num_head_Constants.GetViewColumns_viewNum_head(culture);
                default: return base.GetViewColumns(view_name, culture);
            }
        }
        /// <summary>
        /// Only the Num_head part has a named view; Num_zones and Num_Values explicitly have none.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case Num_headKey: return "viewNum_head";
                case Num_zonesKey: return null;
                case "Num_Values": return null;
                default: return base.GetPartView(part);
            }
        }
        public override string GetDocumentView()
        {
            return "viewNum_head";
        }
        #endregion Constants
        /// <summary>
        /// Коллекция частей документа
        /// </summary>
        public IRowCollection Num_headCollectionTemplate;
        /// <summary>
        /// Row template registered in initDocument with the template flag set.
        /// </summary>
        public IRow Num_headTemplate;
        /// <summary>
        /// Коллекция частей документа
        /// </summary>
        public IRowCollection Num_zonesCollectionTemplate;
        public IRow Num_zonesTemplate;
        /// <summary>
        /// Коллекция частей документа
        /// </summary>
        public IRowCollection Num_ValuesCollectionTemplate;
        public IRow Num_ValuesTemplate;
        /// <summary>
        /// Each Universal constant must equal its Key lower-cased, or PieceByKey and
        /// CreateRowContainer will never match.
        /// </summary>
        public const string Num_headKey = "Num_head";
        public const string Num_headKey_Universal = "num_head";
        /// <summary>
        /// Decodes a fixed Base64 string on every read; nothing is cached.
        /// </summary>
        public string Num_headCaption { get { return SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ=="); } }
        public Num_headCollection Num_headCollection { get { return Num_headCollection_; } }

        public const string Num_zonesKey = "Num_zones";
        public const string Num_zonesKey_Universal = "num_zones";
        public string Num_zonesCaption { get { return SystemUtils.StringFromBase64String("0JfQvtC90Ys="); } }
        public Num_zonesCollection Num_zonesCollection { get { return Num_zonesCollection_; } }
        /// <summary>
        /// Fixed version number 1 reported to the base document.
        /// </summary>
        public override int Version { get { return 1; } }
    }
}
