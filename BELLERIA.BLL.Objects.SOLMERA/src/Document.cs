/*
 * Builds a document that holds one row collection under the "SOLMERA" key, and registers a
 * collection template and a row template with the base before adding the live collection as a
 * piece. Key lookups (PieceByKey, CreateRowContainer) resolve only that key, ignoring case, while
 * the view methods map exact names to "viewSOLMERA" and send every other name to the base. As the
 * object subscriber for its rows, it re-raises their save, delete and information events through
 * the base Rise_* methods, and it unsubscribes objects when they are disposed. The event processor
 * is created with the field, set up in initDocument, then disposed and nulled in CleanResources,
 * after which every UnSubScribe_* call returns at once.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.SOLMERA;
using static BELLERIA.Common.SystemUtils;
using BELLERIA.BLL.Document.Events;

#endregion
namespace BELLERIA.BLL.Objects.SOLMERA
{
  /// <summary>
  /// Document type for the SOLMERA reference data. It owns one row collection under SOLMERAKey and
  /// relays row and collection events to the document's own Rise_* events.
  /// </summary>
  public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        #region Properties
        /// <summary>
        /// Collection template registered through addRowCollectionTemplate. It is separate from the
        /// live SOLMERACollection_.
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection SOLMERACollectionTemplate;
        /// <summary>
        /// Row template registered through addRowTemplate. Non-template SOLMERA rows fetch it by
        /// the type name "SOLMERA".
        /// </summary>
        public BELLERIA.BLL.Document.IRow SOLMERATemplate;
        #endregion
        
        #region Parts

        /// <summary>
        /// The same string serves as the piece key, the TypeName value and the part name that the
        /// view methods match exactly.
        /// </summary>
        public const string SOLMERAKey = "SOLMERA";
        /// <summary>
        /// PieceByKey and CreateRowContainer lower-case the incoming key before comparing, so they
        /// need the all-lowercase form of SOLMERAKey. Keep the two constants in step.
        /// </summary>
        public const string SOLMERAKey_Universal = "solmera";
        /// <summary>
        /// Decoded from Base64 on every read. The result is not cached.
        /// </summary>
        public string SOLMERACaption
        {
            get
            {
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQniDQv9C+INC/0L7QtNGH0LjQvdC10L3QvdC+0YHRgtC4");
            }
        }
        /// <summary>
        /// Backing field for SOLMERACollection. It is assigned in initDocument and replaced in
        /// loadCollectionBack.
        /// </summary>
        public SOLMERACollection SOLMERACollection_ = null;
        public SOLMERACollection SOLMERACollection
        {
            get
            {
                return SOLMERACollection_;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Non-null until CleanResources disposes it and sets it to null. The UnSubScribe_* methods
        /// check for that null.
        /// </summary>
        protected SOLMERAEvents event_processor = new SOLMERAEvents();
        #endregion
        
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        #region Constructors

        /// <summary>
        /// The base constructor runs first, so manager_ is set before initDocument uses it.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
          initDocument();
        }

        /// <summary>
        /// The order matters here. The event processor has to be initialised and subscribed before
        /// any row is built, because each SOLMERA constructor calls SubScribe_Row on this document.
        /// </summary>
        private   void initDocument()
        {
            // The processor gets the manager and this document before anything is subscribed to
            // it.
            event_processor.Init(manager_,this);
            // Goes straight to the processor rather than through this.SubScribe_Document, so no
            // OnDispose handler is attached to the document itself.
            event_processor.SubScribe_Document(this);
            // Templates are registered before the live collection, so the SOLMERA template
            // constructed below can be found by key.
            SOLMERACollectionTemplate = new SOLMERACollection(SOLMERAKey, this, null, true);
            addRowCollectionTemplate(SOLMERACollectionTemplate);

            SOLMERATemplate = new SOLMERA(manager_, this, null, null, null, true, SOLMERAKey);
            addRowTemplate(SOLMERATemplate);
                // This is the live collection. It is registered as a piece under SOLMERAKey, and
                // loadCollectionBack later reads it back from PieceCollection_ through that key.
                SOLMERACollection_ = new SOLMERACollection(SOLMERAKey, this, null);
            PieceCollectionAdd(SOLMERAKey, SOLMERACollection_);
        }
        
        /// <summary>
        /// No statuses are defined. Each call returns a new, empty dictionary.
        /// </summary>
        public override  Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> statuses_list = new Dictionary<Guid, string>();
            return statuses_list;
        }
        public override  Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> statuses_list = new Dictionary<Guid, string>();
            return statuses_list;
        }


        /// <summary>
        /// Explicit interface forms route to the public overrides, so callers through IDocument get
        /// the same empty result.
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
        /// The key is matched case-insensitively. A null or blank key returns null, and so does any
        /// key other than "solmera".
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // The blank check runs before ToLower so that a null key never reaches the call. For
            // example, "SOLMERA" and "Solmera" both lower to "solmera" and return the live
            // collection.
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
                    {                            
            case SOLMERAKey_Universal:
                        return SOLMERACollection_;
                    default:
                        return null;
                }

        }


        /// <summary>
        /// Same key rules as PieceByKey: a blank or unknown key returns null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
                    {                            
            case SOLMERAKey_Universal:
                        // A full SOLMERA row is built against the live collection only to read its
                        // CreateContainer. Every call therefore runs the row's initialisation,
                        // including its Name and Code fields.
                        return ((IRow)new SOLMERA(SOLMERACollection_, null)).CreateContainer;
                    default:
                        return null;
                }
        }

        protected override bool LoadDocumentContent()
        {
            
            // A document with no status yet (StatusID is Guid.Empty) is moved to the first entry
            // of GetFirstStatuses before the base load. This happens only when that list is not
            // empty.
            if (DocumentStatus.GetFirstStatuses().Count>0&&DocumentStatus.StatusID==Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }   
            base.LoadDocumentContent();

            return true;
        }

      

        /// <summary>
        /// Always "SOLMERA", whatever typeName was passed to the constructor.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return SOLMERAKey;
            }
        }

        public override IDocument IDocument
        {
            get { return this; }
        }

        public override IDocument Template
        {
            // Each read builds a new, writable document marked new. That reruns initDocument and
            // creates fresh templates and a fresh collection.
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }

        public override bool IsLoggable
        {
            get
                {
                    return false;
                }
        }



        /// <summary>
        /// The base may rebuild PieceCollection_, for example when loading or copying. The typed
        /// field is re-read from it first, so that SOLMERACollection never points at a stale
        /// collection.
        /// </summary>
        protected override void loadCollectionBack()
        {

            // The direct cast throws if the piece stored under SOLMERAKey is not a
            // SOLMERACollection. The field is updated before the base runs.
            SOLMERACollection_ = (SOLMERACollection)PieceCollection_[SOLMERAKey];
            base.loadCollectionBack();
        }
        #endregion
        #region Document Events

        /// <summary>
        /// Besides the processor subscription, disposing the document calls back into
        /// UnSubScribe_Document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {

            event_processor.SubScribe_Document(document);
            ((IFDDisposable)document).OnDispose += Document_OnDispose;
        }
        /// <summary>
        /// Disposing the field later unsubscribes it through Document_Field_OnDispose.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {

            event_processor.SubScribe_Field(row, field);
            ((IFDDisposable)field).OnDispose += Document_Field_OnDispose;
        }
        /// <summary>
        /// Wires five row events to the relay handlers, and OnBeforeDispose to the unsubscribe
        /// handler.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation += Document_OnInformationRow;
            ((IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
            ((IRowEvents)row).OnDelete +=Document_Row_OnDelete;
            ((IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
            ((IRowEvents)row).OnSave += Document_Row_OnSave;
            ((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
            // Only the fields present now are subscribed. The calls go directly to the processor,
            // so these fields get no OnDispose handler from this document.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }

        }
        /// <summary>
        /// The collection's information events are relayed, and disposing the collection
        /// unsubscribes it.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
            ((IFDDisposable)rowCollection).OnDispose += Document_RowCollection_OnDispose;
        }
        /// <summary>
        /// Senders of any other type are ignored. The same pattern holds in the three dispose
        /// handlers that follow.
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
                // The field's ParentRow is used as the row for the processor call.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }
        /// <summary>
        /// The relay handlers pass the row arguments unchanged to the matching base Rise_* method.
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
        /// <summary>
        /// Information from collections and from rows both end in the same Rise_OnInformation.
        /// </summary>
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        public void UnSubScribe_Document(IDocument document)
        {
            // Returns early once CleanResources has nulled the processor, for example when a
            // dispose event arrives afterwards.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);

        }
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);

        }
        /// <summary>
        /// Removes the five event relays added in SubScribe_Row, then unsubscribes each current
        /// field from the processor.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation -= Document_OnInformationRow;
            ((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
            ((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
            ((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
            ((IRowEvents)row).OnSave -= Document_Row_OnSave;
            // Fields may be null here, so it is checked before iterating.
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


            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;

        }


        /// <summary>
        /// The base cleans up first. The processor is then disposed and nulled, so later
        /// unsubscribe calls do nothing.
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
        /// <summary>
        /// The part is matched exactly, so "solmera" falls through to the base here. Compare
        /// PieceByKey, which ignores case.
        /// </summary>
        public override List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultRowViewColumns(string part,CultureInfo culture)
        {
            switch (part)
            {
                case SOLMERAKey:
                    return SOLMERA_Constants.GetDefaultViewColumns(culture);

                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        /// <summary>
        /// Matches view names exactly. "viewSOLMERA" gets its own columns, and every other name is
        /// passed to the base.
        /// </summary>
        public override List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewSOLMERA":
                    return SOLMERA_Constants.GetViewColumns_viewSOLMERA(culture);
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }
        /// <summary>
        /// Only the exact part "SOLMERA" maps to "viewSOLMERA". Other part names, including other
        /// casings, go to the base.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case SOLMERAKey:
                    return "viewSOLMERA";
                default:
                    return base.GetPartView(part);
            }
        }
        /// <summary>
        /// The document view and the only part view share the name "viewSOLMERA". GetViewColumns
        /// must recognise this same string.
        /// </summary>
        public override string GetDocumentView()
        {
            return "viewSOLMERA";
        }

    }
}
