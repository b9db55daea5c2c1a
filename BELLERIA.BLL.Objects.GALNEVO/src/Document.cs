/*
 * Wires up a document with six row parts, of which three top-level parts (GALNEVO,
 * IXRIFEN_EXPORT_REPORTS, IXRIFEN_EXPORT_SET) hold live row collections. The constructor registers
 * a row template and a collection template for every part, then creates and registers the three
 * live collections under their upper-case keys. Lookups by key go through PieceByKey and
 * CreateRowContainer, which ignore case, while the view and column methods match exact upper-case
 * part names. Row, field, collection and document events are routed through a shared GALNEVOEvents
 * processor and re-raised on the document. CleanResources disposes that processor, after which
 * every UnSubScribe_ call returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.GALNEVO.Resources;
using System.Globalization;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.GALNEVO
{
    /// <summary>
    /// Document type with three top-level parts: GALNEVO, IXRIFEN_EXPORT_REPORTS and
    /// IXRIFEN_EXPORT_SET. The nested parts (IXRIFEN_EXPORT_TABLES, IXRIFEN_EXPORT_ROWS,
    /// IXRIFEN_EXPORT_SET_REPORTS) get row and collection templates, view columns and captions, but
    /// no collection of their own on the document.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        #region Properties

        /// <summary>
        /// Caption text is stored as a Base64 string and decoded on every read; the same holds for
        /// the other two part captions.
        /// </summary>
        public string GALNEVOCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0K3QutGB0L/QvtGA0YIg0LIg0JzQtdC00KHRgtCw0YIgLSDQntCx0YnQtdC1"); } }

        /// <summary>
        /// Returns the live collection that initDocument creates and loadCollectionBack refreshes;
        /// it is null only before initDocument has run.
        /// </summary>
        public GALNEVOCollection GALNEVOCollection
        {
            get { return GALNEVOCollection_; }
        }


        public string IXRIFEN_EXPORT_REPORTSCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgtGLINC00LvRjyDQstGL0LPRgNGD0LfQutC4ICjQktGB0LUp"); } }

        public IXRIFEN_EXPORT_REPORTSCollection IXRIFEN_EXPORT_REPORTSCollection
        {
            get { return IXRIFEN_EXPORT_REPORTSCollection_; }
        }


        public string IXRIFEN_EXPORT_SETCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LHQvtGA0LrQsCDQvtGC0YfRkdGC0L7QsiDQstGL0LPRgNGD0LfQutC4"); } }

        public IXRIFEN_EXPORT_SETCollection IXRIFEN_EXPORT_SETCollection
        {
            get { return IXRIFEN_EXPORT_SETCollection_; }
        }

        /// <summary>
        /// Fixed at 1 for this document type.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }

        #endregion

        #region DocumentTemplates
        /// <summary>
        /// Template instances, built once per document in initDocument and passed to
        /// addRowTemplate/addRowCollectionTemplate; they are the only objects made for the three
        /// nested parts, which have no live collection.
        /// </summary>
        public IRowCollection GALNEVOCollectionTemplate;
        public IRow GALNEVOTemplate;
        public IRowCollection IXRIFEN_EXPORT_REPORTSCollectionTemplate;
        public IRow IXRIFEN_EXPORT_REPORTSTemplate;
        public IRowCollection IXRIFEN_EXPORT_TABLESCollectionTemplate;
        public IRow IXRIFEN_EXPORT_TABLESTemplate;
        public IRowCollection IXRIFEN_EXPORT_ROWSCollectionTemplate;
        public IRow IXRIFEN_EXPORT_ROWSTemplate;
        public IRowCollection IXRIFEN_EXPORT_SETCollectionTemplate;
        public IRow IXRIFEN_EXPORT_SETTemplate;
        public IRowCollection IXRIFEN_EXPORT_SET_REPORTSCollectionTemplate;
        public IRow IXRIFEN_EXPORT_SET_REPORTSTemplate;

        /// <summary>
        /// Upper-case keys are the ones used for PieceCollectionAdd, loadCollectionBack and the
        /// exact-match switches in the view and column methods.
        /// </summary>
        public const string GALNEVOKey = "GALNEVO";
        public const string IXRIFEN_EXPORT_REPORTSKey = "IXRIFEN_EXPORT_REPORTS";
        public const string IXRIFEN_EXPORT_SETKey = "IXRIFEN_EXPORT_SET";

        /// <summary>
        /// Lower-case forms are compared against Key.ToLower() in PieceByKey and
        /// CreateRowContainer, which is what makes those two lookups ignore case.
        /// </summary>
        public const string GALNEVOKey_Universal = "galnevo";
        public const string IXRIFEN_EXPORT_REPORTSKey_Universal = "ixrifen_export_reports";
        public const string IXRIFEN_EXPORT_SETKey_Universal = "ixrifen_export_set";
        #endregion
        #region Пространства имён

        /// <summary>
        /// Public backing fields for the collection properties above; loadCollectionBack overwrites
        /// them from PieceCollection_, so a reference held from before a reload may no longer be
        /// the one the document uses.
        /// </summary>
        public GALNEVOCollection GALNEVOCollection_ = null;
        public IXRIFEN_EXPORT_REPORTSCollection IXRIFEN_EXPORT_REPORTSCollection_ = null;
        public IXRIFEN_EXPORT_SETCollection IXRIFEN_EXPORT_SETCollection_ = null;

        #endregion

        /// <summary>
        /// Created with the field declaration, so it already exists when the constructor body calls
        /// initDocument; CleanResources sets it to null.
        /// </summary>
        protected GALNEVOEvents event_processor = new GALNEVOEvents();



        #region Конструкторы

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        /// <summary>
        /// The order is fixed: the processor is initialised first, then all templates, then the
        /// live collections, so that each object is created after the document is subscribed.
        /// </summary>
        private void initDocument()
        {
            // Subscribes through the processor directly rather than through
            // this.SubScribe_Document, so no OnDispose handler is attached to the document itself.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            // The trailing true builds the template variant of the collection; the live
            // collections created further down omit it.
            GALNEVOCollectionTemplate = new GALNEVOCollection(GALNEVOKey, this, null, true);
            addRowCollectionTemplate(GALNEVOCollectionTemplate);
            GALNEVOTemplate = new GALNEVO(manager_, this, null, null, null, true, GALNEVOKey);
            addRowTemplate(GALNEVOTemplate);
            IXRIFEN_EXPORT_REPORTSCollectionTemplate = new IXRIFEN_EXPORT_REPORTSCollection(IXRIFEN_EXPORT_REPORTSKey, this, null, true);
            addRowCollectionTemplate(IXRIFEN_EXPORT_REPORTSCollectionTemplate);
            IXRIFEN_EXPORT_REPORTSTemplate = new IXRIFEN_EXPORT_REPORTS(manager_, this, null, null, null, true, IXRIFEN_EXPORT_REPORTSKey);
            addRowTemplate(IXRIFEN_EXPORT_REPORTSTemplate);
            // The nested parts use string literals instead of key constants because they have no
            // live collection, PieceByKey entry or container factory here.
            IXRIFEN_EXPORT_TABLESCollectionTemplate = new IXRIFEN_EXPORT_TABLESCollection("IXRIFEN_EXPORT_TABLES", this, null, true);
            addRowCollectionTemplate(IXRIFEN_EXPORT_TABLESCollectionTemplate);
            IXRIFEN_EXPORT_TABLESTemplate = new IXRIFEN_EXPORT_TABLES(manager_, this, null, null, null, true, "IXRIFEN_EXPORT_TABLES");
            addRowTemplate(IXRIFEN_EXPORT_TABLESTemplate);
            IXRIFEN_EXPORT_ROWSCollectionTemplate = new IXRIFEN_EXPORT_ROWSCollection("IXRIFEN_EXPORT_ROWS", this, null, true);
            addRowCollectionTemplate(IXRIFEN_EXPORT_ROWSCollectionTemplate);
            IXRIFEN_EXPORT_ROWSTemplate = new IXRIFEN_EXPORT_ROWS(manager_, this, null, null, null, true, "IXRIFEN_EXPORT_ROWS");
            addRowTemplate(IXRIFEN_EXPORT_ROWSTemplate);
            IXRIFEN_EXPORT_SETCollectionTemplate = new IXRIFEN_EXPORT_SETCollection(IXRIFEN_EXPORT_SETKey, this, null, true);
            addRowCollectionTemplate(IXRIFEN_EXPORT_SETCollectionTemplate);
            IXRIFEN_EXPORT_SETTemplate = new IXRIFEN_EXPORT_SET(manager_, this, null, null, null, true, IXRIFEN_EXPORT_SETKey);
            addRowTemplate(IXRIFEN_EXPORT_SETTemplate);
            IXRIFEN_EXPORT_SET_REPORTSCollectionTemplate = new IXRIFEN_EXPORT_SET_REPORTSCollection("IXRIFEN_EXPORT_SET_REPORTS", this, null, true);
            addRowCollectionTemplate(IXRIFEN_EXPORT_SET_REPORTSCollectionTemplate);
            IXRIFEN_EXPORT_SET_REPORTSTemplate = new IXRIFEN_EXPORT_SET_REPORTS(manager_, this, null, null, null, true, "IXRIFEN_EXPORT_SET_REPORTS");
            addRowTemplate(IXRIFEN_EXPORT_SET_REPORTSTemplate);


            // Only the three top-level parts are registered as pieces, under their upper-case
            // keys, which loadCollectionBack later reads back.
            GALNEVOCollection_ = new GALNEVOCollection(GALNEVOKey, this, null);
            PieceCollectionAdd(GALNEVOKey, GALNEVOCollection_);
            IXRIFEN_EXPORT_REPORTSCollection_ = new IXRIFEN_EXPORT_REPORTSCollection(IXRIFEN_EXPORT_REPORTSKey, this, null);
            PieceCollectionAdd(IXRIFEN_EXPORT_REPORTSKey, IXRIFEN_EXPORT_REPORTSCollection_);
            IXRIFEN_EXPORT_SETCollection_ = new IXRIFEN_EXPORT_SETCollection(IXRIFEN_EXPORT_SETKey, this, null);
            PieceCollectionAdd(IXRIFEN_EXPORT_SETKey, IXRIFEN_EXPORT_SETCollection_);
        }


        #endregion

        #region Переопределенные методы

        /// <summary>
        /// This type defines no statuses, so both overloads return a fresh empty dictionary on each
        /// call.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> d = new Dictionary<Guid, string>();

            return d;
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> d = new Dictionary<Guid, string>();
            
          return d;
        }
        /// <summary>
        /// The explicit IDocument implementations only forward to the public overloads, so callers
        /// holding either the interface or the class get the same result.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager,string Culture)
        {
            return GetStatusesList(manager,Culture);
        }

        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }

        /// <summary>
        /// Only the three top-level parts can be found here, and the match ignores case ("Galnevo"
        /// finds GALNEVO). Null, blank, nested or unknown keys all return null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case GALNEVOKey_Universal:
                return GALNEVOCollection_;
                case IXRIFEN_EXPORT_REPORTSKey_Universal:
                return IXRIFEN_EXPORT_REPORTSCollection_;
                case IXRIFEN_EXPORT_SETKey_Universal:
                return IXRIFEN_EXPORT_SETCollection_;

                default:
                    return null;
            }
        }
        /// <summary>
        /// Builds a throwaway row bound to the live collection and returns its CreateContainer
        /// table. For example, "Ixrifen_Export_Set" lowercases to "ixrifen_export_set" and yields
        /// the IXRIFEN_EXPORT_SET container, while "IXRIFEN_EXPORT_ROWS" or a blank key returns
        /// null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {
                case GALNEVOKey_Universal:
                    return ((IRow)new GALNEVO(GALNEVOCollection_, null)).CreateContainer;
                case IXRIFEN_EXPORT_REPORTSKey_Universal:
                    return ((IRow)new IXRIFEN_EXPORT_REPORTS(IXRIFEN_EXPORT_REPORTSCollection_, null)).CreateContainer;
                case IXRIFEN_EXPORT_SETKey_Universal:
                    return ((IRow)new IXRIFEN_EXPORT_SET(IXRIFEN_EXPORT_SETCollection_, null)).CreateContainer;

                default:
                    return null;
            }
        }
        /// <summary>
        /// Returns true on every path, whatever the base load does short of throwing.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            // Gives a document that has no status yet (an empty Guid) the first of the configured
            // starting statuses before its content loads; a document that already has a status, or
            // a configuration with no starting statuses, is left as it is.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            return true;
        }
        #endregion

        #region Переопределенные свойства

        /// <summary>
        /// Always the GALNEVO part key, whatever typeName was passed to the constructor.
        /// </summary>
        public override string TypeName
        {
            get { return Document.GALNEVOKey; }
        }

        public override BELLERIA.BLL.Document.IDocument IDocument
        {
            get { return this; }
        }
        /// <summary>
        /// Each read builds a brand-new, writable, new-state document on the same manager and
        /// session, so callers should keep the result rather than read the property repeatedly.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Template
        {
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }
        /// <summary>
        /// Documents of this type are excluded from logging.
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

        #endregion

        #region Методы
        /// <summary>
        /// Re-reads the typed fields from PieceCollection_ by upper-case key so that they point at
        /// the same collections the base class holds; the casts assume each entry is still of its
        /// part's collection type. The base call runs after the fields are set.
        /// </summary>
        protected override void loadCollectionBack()
        {
            GALNEVOCollection_ = (GALNEVOCollection)PieceCollection_[GALNEVOKey];
            IXRIFEN_EXPORT_REPORTSCollection_ = (IXRIFEN_EXPORT_REPORTSCollection)PieceCollection_[IXRIFEN_EXPORT_REPORTSKey];
            IXRIFEN_EXPORT_SETCollection_ = (IXRIFEN_EXPORT_SETCollection)PieceCollection_[IXRIFEN_EXPORT_SETKey];

            base.loadCollectionBack();
        }
        #endregion
        #region Обработчики событий

        /// <summary>
        /// Besides forwarding to the processor, attaches Document_OnDispose so that the document is
        /// unsubscribed when it is disposed.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// Field subscription attaches a dispose handler that unsubscribes the field through its
        /// ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Row events are hooked to handlers that re-raise them as document-level events, so a
        /// subscriber to the document sees saves, deletes and information from every row.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            row.OnInformation += new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete += new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave += new RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            // Fields are passed straight to the processor, bypassing SubScribe_Field, so these
            // fields get no per-field dispose handler from this method.
            foreach (IField f in row.Fields)
            {
                event_processor.SubScribe_Field(row, f);
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }


        /// <summary>
        /// The dispose handlers only act when the sender has the expected interface type; any other
        /// sender is ignored.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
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
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// Each of these handlers passes its argument unchanged to the matching Rise_ method, so
        /// cancel flags set by document subscribers travel back to the row's Before events.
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

        void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        /// <summary>
        /// The null check covers calls that arrive after CleanResources has disposed the processor,
        /// for example from dispose handlers that fire during cleanup.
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
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, which matches the instances added in SubScribe_Row.
            row.OnInformation -= new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete -= new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave -= new RowEvent(Document_Row_OnSave);
            // Unlike SubScribe_Row, this tolerates a row whose Fields is null.
            if (row.Fields != null)
            {
                foreach (IField f in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, f);
                }
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;


            // Only the information handler is removed here.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }
        #endregion
        /// <summary>
        /// The base cleanup runs first, while the processor still exists; the processor is disposed
        /// and set to null afterwards, which turns later UnSubScribe_ calls into no-ops.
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

        /// <summary>
        /// The match is exact and case-sensitive: "GALNEVO" gets this part's columns, while
        /// "galnevo" falls through to the base implementation. All six parts, nested ones included,
        /// are covered.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case GALNEVOKey:
                    return GALNEVO_Constants.GetDefaultViewColumns(culture);
                case IXRIFEN_EXPORT_REPORTSKey:
                    return IXRIFEN_EXPORT_REPORTS_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_TABLES":
                    return IXRIFEN_EXPORT_TABLES_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_ROWS":
                    return IXRIFEN_EXPORT_ROWS_Constants.GetDefaultViewColumns(culture);
                case IXRIFEN_EXPORT_SETKey:
                    return IXRIFEN_EXPORT_SET_Constants.GetDefaultViewColumns(culture);
                case "IXRIFEN_EXPORT_SET_REPORTS":
                    return IXRIFEN_EXPORT_SET_REPORTS_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }


        }


        /// <summary>
        /// No named views are defined for this type, so every name goes to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                default:
                    return base.GetViewColumns(view_name, culture);
            }


        }

        /// <summary>
        /// The six known parts deliberately return null (no dedicated view); only names outside
        /// this document fall back to the base implementation.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case GALNEVOKey:
                    return null;
                case IXRIFEN_EXPORT_REPORTSKey:
                    return null;
                case "IXRIFEN_EXPORT_TABLES":
                    return null;
                case "IXRIFEN_EXPORT_ROWS":
                    return null;
                case IXRIFEN_EXPORT_SETKey:
                    return null;
                case "IXRIFEN_EXPORT_SET_REPORTS":
                    return null;
                default:
                    return base.GetPartView(part);
            }


        }



    }
}
