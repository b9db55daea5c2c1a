/*
 * Defines a document type whose only live row collection is the SELROTRO section. A second part,
 * SELROTRO_PERIOD, has templates and journal columns only. Construction registers collection and
 * row templates for both parts and creates the live SELROTRO collection under its key. After a
 * load, loadCollectionBack re-reads that collection from the piece dictionary. The document wires
 * row, collection and field events to a SELROTROEvents processor and re-raises row events as its
 * own. CleanResources disposes that processor and sets it to null, which turns later unsubscribe
 * calls into no-ops. Document_Constants repeats the per-part captions and journal columns as
 * static lookups that need no document instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Objects.SELROTRO.Resources;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects
{
    namespace SELROTRO
    {
        #region Объявление типа [Document]

        /// <summary>
        /// Document type for SELROTRO that acts as its own event subscriber, and exposes itself
        /// through IDocument.
        /// </summary>
        public class Document : BELLERIA.BLL.Document.Document,
             BELLERIA.BLL.Document.IObjectSubscriber,
             BELLERIA.BLL.Document.IDocument
        {
            #region Коллекции строк

            /// <summary>
            /// Collection template for the SELROTRO part, set up once in initDocument and
            /// registered with addRowCollectionTemplate.
            /// </summary>
            public IRowCollection SELROTROCollectionTemplate;

            /// <summary>
            /// Collection template for the SELROTRO_PERIOD part; no live collection is created for
            /// this part.
            /// </summary>
            public IRowCollection SELROTRO_PERIODCollectionTemplate;


            #endregion

            #region Описание строк типа и его шаблонов

            /// <summary>
            /// Row template for SELROTRO, built with the template flag set and no parent
            /// collection.
            /// </summary>
            public IRow SELROTROTemplate;

            public IRow SELROTRO_PERIODTemplate;


            #endregion

            #region Ключи секционных таблиц

            /// <summary>
            /// Exact-case part key, used for piece registration and for the case-sensitive journal
            /// switches.
            /// </summary>
            public const string SELROTROKey = "SELROTRO";
            /// <summary>
            /// Lower-case form of the key; PieceByKey and CreateRowContainer lower their input and
            /// compare against this, so "SELROTRO" and "Selrotro" both match.
            /// </summary>
            public const string SELROTROKey_Universal = "selrotro";


            #endregion

            /// <summary>
            /// Built on every read from a fixed Base64 literal through SystemUtils, with no culture
            /// involved, unlike Document_Constants.Caption.
            /// </summary>
            public string SELROTROCaption { get { return SystemUtils.StringFromBase64String("0J/QvtC60LDQt9Cw0YLQtdC70Lg="); } }

            public SELROTROCollection SELROTROCollection { get { return SELROTROCollection_; } }

            public override int Version { get { return 1; } }

            #region Описание параметров класса

            /// <summary>
            /// Backing field for SELROTROCollection; initDocument sets it, and loadCollectionBack
            /// replaces it with the instance held in PieceCollection_.
            /// </summary>
            public SELROTROCollection SELROTROCollection_ = null;

            /// <summary>
            /// Set to null by CleanResources; each UnSubScribe_ method checks for null first.
            /// </summary>
            protected SELROTROEvents event_processor = new SELROTROEvents();

            #endregion

            #region Конструкторы и деинициализация

            /// <summary>
            /// The base constructor runs before initDocument, so manager_ and the template
            /// registration methods are available to it.
            /// </summary>
            public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
                : base(manager, sessionKey, typeName, readOnly, isNew)
            {
                initDocument();
            }

            private void initDocument()
            {
                // Init must precede SubScribe_Document so the processor knows the manager and
                // owner before it subscribes this document.
                this.event_processor.Init(this.manager_, this);
                this.event_processor.SubScribe_Document(this);

                #region Инициалазация коллекции [SELROTRO]

                // The trailing true builds a template collection rather than the live one created
                // below.
                SELROTROCollectionTemplate = new SELROTROCollection(SELROTROKey, this, null, true);
                this.addRowCollectionTemplate(SELROTROCollectionTemplate);

                SELROTROTemplate = new SELROTRO(this.manager_, this, null, null, null, true, SELROTROKey);
                this.addRowTemplate(SELROTROTemplate);
                #endregion

                #region Инициалазация коллекции [SELROTRO_PERIOD]

                // Only this part uses a string literal key instead of a constant, so these
                // spellings must stay in step with the switch cases below.
                SELROTRO_PERIODCollectionTemplate = new SELROTRO_PERIODCollection("SELROTRO_PERIOD", this, null, true);
                this.addRowCollectionTemplate(SELROTRO_PERIODCollectionTemplate);

                SELROTRO_PERIODTemplate = new SELROTRO_PERIOD(this.manager_, this, null, null, null, true, "SELROTRO_PERIOD");
                this.addRowTemplate(SELROTRO_PERIODTemplate);
                #endregion

                #region Создание объектов коллекций

                #region Создание объекта 'Коллекция строк секционной таблицы [Коллекция строк секционной таблицы]'
                // The live collection, unlike the template above; it has no template flag and is
                // the one that PieceByKey returns.
                SELROTROCollection_ = new SELROTROCollection(SELROTROKey, this, null);

                // Registers under SELROTROKey; loadCollectionBack looks the collection up by this
                // same key.
                this.PieceCollectionAdd(SELROTROKey, SELROTROCollection_);
                #endregion
                #endregion
            }

            #endregion

            #region Методы

            #region Статусы

            /// <summary>
            /// Both overloads build a new, empty dictionary on each call, so this type reports no
            /// statuses whatever the manager or culture.
            /// </summary>
            public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
            {
                Dictionary<Guid, string> StatusList = new Dictionary<Guid, string>();

                return StatusList;
            }

            public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
            {
                Dictionary<Guid, string> StatusList = new Dictionary<Guid, string>();

                return StatusList;
            }

            /// <summary>
            /// Explicit interface members forward to the public overrides, so callers through
            /// IDocument get the same empty result.
            /// </summary>
            Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
            {
                return GetStatusesList(manager, Culture);
            }

            Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
            {
                return GetStatusesList(manager);
            }
            #endregion

            public override IRowCollection PieceByKey(string Key)
            {
                // Keys match case-insensitively: the key is lowered and compared with the
                // lower-case universal key, so "SELROTRO" and "selrotro" both resolve.
                // Null, empty or blank keys and any other key return null.
                if (String.IsNullOrWhiteSpace(Key))
                    return null;
                else switch (Key.ToLower())
                    {
                        case SELROTROKey_Universal: return SELROTROCollection_;
                    }

                return null;
            }

            /// <summary>
            /// For the SELROTRO key, returns the CreateContainer table of a fresh SELROTRO row
            /// bound to the live collection. Keys match as in PieceByKey; other keys give null.
            /// </summary>
            public override DataTable CreateRowContainer(string Key)
            {
                if (String.IsNullOrWhiteSpace(Key))
                    return null;
                else switch (Key.ToLower())
                    {
                        case SELROTROKey_Universal: return ((IRow)new SELROTRO(SELROTROCollection_, null)).CreateContainer;
                    }

                return null;
            }

            protected override bool LoadDocumentContent()
            {
                // A document whose status is Guid.Empty moves to the first of the first statuses
                // before content loads. If GetFirstStatuses is empty, the status stays unset.
                if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
                {
                    DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
                }

                // The base result is not used; this method reports true after the base call
                // returns.
                base.LoadDocumentContent();

                return true;
            }


            public override string TypeName { get { return SELROTROKey; } }


            #region Методы интерфейса [IDocument]

            public override IDocument IDocument { get { return this; } }

            /// <summary>
            /// Each read constructs a new, writable document marked as new, which runs initDocument
            /// again; callers get a separate instance every time.
            /// </summary>
            public override IDocument Template
            {
                get
                {
                    return new Document(manager_, sessionKey_, TypeName, false, true);
                }
            }

            #endregion


            public override bool IsLoggable { get { return false; } }

            #region Загрузка документа

            protected override void loadCollectionBack()
            {
                #region Загрузка коллекции строк секционной таблицы

                // The direct cast throws InvalidCastException if the entry under SELROTROKey is
                // not a SELROTROCollection. It runs before the base call.
                SELROTROCollection_ = (SELROTROCollection)this.PieceCollection_[SELROTROKey];
                #endregion

                base.loadCollectionBack();
            }

            #endregion

            #region Подписка объектов и полей документа на события подсистемы [DataAccesMessageService]

            /// <summary>
            /// The document must implement IFDDisposable; otherwise the as-cast yields null and the
            /// += throws. Disposal then routes to UnSubScribe_Document.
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
            /// Passes the row to the processor, then attaches handlers that re-raise the row's
            /// information, delete and save events as document events.
            /// </summary>
            public void SubScribe_Row(IRow row)
            {
                event_processor.SubScribe_Row(row);

                row.OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
                row.OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
                row.OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
                row.OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
                row.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

                (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

                // Fields are subscribed only through the processor here; this class attaches no
                // dispose handler to them.
                foreach (IField field in row.Fields) event_processor.SubScribe_Field(row, field);
            }

            /// <summary>
            /// The collection must implement both IRowCollectionEvents and IFDDisposable, or an
            /// as-cast yields null and the += throws.
            /// </summary>
            public void SubScribe_RowCollection(IRowCollection rowCollection)
            {
                event_processor.SubScribe_RowCollection(rowCollection);

                (rowCollection as IRowCollectionEvents).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
                (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
            }

            /// <summary>
            /// Each dispose handler type-checks the sender and ignores anything else, so a
            /// mismatched sender is a no-op.
            /// </summary>
            private void Document_OnDispose(object sender, EventArgs e)
            {
                if (sender is IDocument) UnSubScribe_Document(sender as IDocument);
            }


            private void Document_RowCollection_OnDispose(object sender, EventArgs e)
            {
                if (sender is IRowCollection) UnSubScribe_RowCollection(sender as IRowCollection);
            }

            private void Document_Row_OnDispose(object sender, EventArgs e)
            {
                if (sender is IRow) UnSubScribe_Row(sender as IRow);
            }

            private void Document_Field_OnDispose(object sender, EventArgs e)
            {
                // The field's ParentRow is passed as the row, since the dispose event carries only
                // the field.
                if (sender is IField) UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }

            /// <summary>
            /// These handlers forward the event arguments unchanged to the document's Rise_
            /// methods. A cancel set by a subscriber of the document-level before-save or
            /// before-delete event ends up on the same argument object the row raised.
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


            public void UnSubScribe_Document(IDocument document)
            {
                // After CleanResources the processor is null, so late dispose notifications return
                // here instead of throwing.
                if (event_processor == null) return;
                event_processor.UnSubScribe_Document(document);
            }

            public void UnSubScribe_Field(IRow row, IField field)
            {
                if (event_processor == null) return;
                event_processor.UnSubScribe_Field(row, field);
            }

            public void UnSubScribe_Row(IRow row)
            {
                // The early return also skips the handler removal below, so after cleanup the row
                // keeps this document's handlers.
                if (event_processor == null) return;
                event_processor.UnSubScribe_Row(row);

                // The -= removes the handlers that SubScribe_Row added, because delegates to the
                // same method on the same instance compare equal.
                row.OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
                row.OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
                row.OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
                row.OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
                row.OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

                // Fields may already be gone when the row is torn down during disposal, hence the
                // null check before iterating.
                if (row.Fields != null) foreach (IField field in row.Fields) event_processor.UnSubScribe_Field(row, field);
            }

            public void UnSubScribe_RowCollection(IRowCollection rowCollection)
            {
                if (event_processor == null) return;
                event_processor.UnSubScribe_RowCollection(rowCollection);

                (rowCollection as IRowCollectionEvents).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
            }




            #endregion

            #region Освобождение ресурсов документа

            /// <summary>
            /// The base cleanup runs first, while the processor is still live. The processor is
            /// then disposed once, and setting it to null keeps a second cleanup from disposing it
            /// again.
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
            #endregion
            #endregion


            #region - Виды журналов -

            /// <summary>
            /// Matching is case-sensitive on the exact part keys; any other part falls back to the
            /// base implementation.
            /// </summary>
            public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
            {
                switch (part)
                {
                    case SELROTROKey: return SELROTRO_Constants.GetDefaultViewColumns(culture);
                    case "SELROTRO_PERIOD": return SELROTRO_PERIOD_Constants.GetDefaultViewColumns(culture);
                    default: return base.GetDefaultRowViewColumns(part, culture);
                }
            }

            /// <summary>
            /// The switch has no cases, so every view name goes to the base.
            /// </summary>
            public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
            {
                switch (view_name)
                {
                }

                return base.GetViewColumns(view_name, culture);
            }

            /// <summary>
            /// Both known parts have no part view and return null; other parts defer to the base.
            /// </summary>
            public override string GetPartView(string part)
            {
                switch (part)
                {
                    case SELROTROKey: return null;
                    case "SELROTRO_PERIOD": return null;
                    default: return base.GetPartView(part);
                }
            }

            #endregion

        }
        #endregion

        #region - Константы -
        /// <summary>
        /// Static forms of the per-part lookups, so captions and columns can be read without
        /// constructing a document.
        /// </summary>
        public static class Document_Constants
        {
            /// <summary>
            /// Exact-case match on part names; an unknown part gives null rather than a default
            /// caption.
            /// </summary>
            public static String PartCaption(String part, CultureInfo culture)
            {
                switch (part)
                {
                    case "SELROTRO": return SELROTRO_Constants.SELROTRO_Caption(culture);
                    case "SELROTRO_PERIOD": return SELROTRO_PERIOD_Constants.SELROTRO_PERIOD_Caption(culture);
                    default: return null;
                }
            }

            /// <summary>
            /// Reads the "Caption" resource for the given culture through the standard
            /// ResourceManager fallback, which returns null if no resource set has the key.
            /// </summary>
            public static string Caption(System.Globalization.CultureInfo Culture)
            {
                ResourceManager resources = BELLERIA.BLL.Objects.SELROTRO.Resources.Document.ResourceManager;

                return resources.GetString("Caption", Culture);
            }

            /// <summary>
            /// Returns a new, empty dictionary on every call, matching the instance
            /// GetStatusesList.
            /// </summary>
            public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
            {
                Dictionary<Guid, string> StatusList = new Dictionary<Guid, string>();
                ResourceManager resources = BELLERIA.BLL.Objects.SELROTRO.Resources.Document.ResourceManager;

                return StatusList;
            }


            #region - Виды журналов -

            /// <summary>
            /// Same mapping as the instance override, but an unknown part returns null instead of a
            /// base default.
            /// </summary>
            public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
            {
                switch (part)
                {
                    case "SELROTRO": return SELROTRO_Constants.GetDefaultViewColumns(culture);
                    case "SELROTRO_PERIOD": return SELROTRO_PERIOD_Constants.GetDefaultViewColumns(culture);
                }

                return null;
            }

            /// <summary>
            /// No view names are handled, so the result is always null.
            /// </summary>
            public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
            {
                switch (view_name)
                {
                }

                return null;
            }

            /// <summary>
            /// Every branch returns null, including unknown parts.
            /// </summary>
            public static string GetPartView(string part)
            {
                switch (part)
                {
                    case "SELROTRO": return null;
                    case "SELROTRO_PERIOD": return null;
                    default: return null;
                }
            }

            #endregion
        }
        #endregion
    }
}
