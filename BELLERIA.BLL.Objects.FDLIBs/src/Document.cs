/*
 * Defines the libraries document on top of the base document type, with a root piece of library
 * rows and a platforms part addressed through FDLIBs.FDLIBs_PlatformsKey. The constructor runs
 * initDocument, which connects the event processor, registers empty templates for both levels and
 * then creates the live root collection. Key lookups such as PieceByKey, CreateRowContainer and
 * GetDefaultRowViewColumns route a piece key either to the typed collection or to the per-part
 * constants. The SubScribe_ and UnSubScribe_ methods share event_processor and hook dispose
 * events, so that disposing a document, row, collection or field leads to its unsubscription.
 * Document_Constants gives the same captions and default columns without needing a document
 * instance.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;



namespace BELLERIA.BLL.Objects.FDLIBs
{ 

    /// <summary>
    /// Document of the libraries: the piece FDLIBs keyed by FDLIBsKey, each library row holding its
    /// platforms (FDLIBs_Platforms); it relays row, field and collection events of its rows to its own listeners.
    /// </summary>
    public class Document : BLL.Document.Document, BLL.Document.IDocument, BLL.Document.IObjectSubscriber
    {
        /// <summary>
        /// Piece key of the root collection. The same string selects the piece in PieceCollection_,
        /// the default view columns and the part caption, so renaming it changes all of these
        /// lookups together.
        /// </summary>
        public const string FDLIBsKey = "FDLIBs";
        /// <summary>
        /// Lower-case form of FDLIBsKey; PieceByKey and CreateRowContainer lower-case the
        /// incoming key before matching, so both keys must stay equal ignoring case.
        /// </summary>
        public const string FDLIBsKey_Universal = "fdlibs";
        /// <summary>
        /// The caption comes from SystemUtils.StringFromBase64String on every get, because no field
        /// caches the result.
        /// </summary>
        public string FDLIBsCaption { get { return SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg="); } }
        /// <summary>
        /// Live root collection, also exposed through the read-only FDLIBsCollection property.
        /// loadCollectionBack replaces it, so anyone still holding an earlier reference keeps the
        /// previous object.
        /// </summary>
        public FDLIBsCollection FDLIBsCollection_ = null;
        /// <summary>
        /// Created at construction, then disposed and set to null in CleanResources. After that,
        /// every UnSubScribe_ method returns at once because of its null check.
        /// </summary>
        protected FDLIBsEvents event_processor = new FDLIBsEvents();

        /// <summary>
        /// The template objects, built with the trailing true flag, are only handed to
        /// addRowCollectionTemplate and addRowTemplate. They are separate from the live collection
        /// held in FDLIBsCollection_.
        /// </summary>
        public IRowCollection FDLIBsCollectionTemplate;
        
        
        public IRow FDLIBsTemplate;
        public IRowCollection FDLIBs_PlatformsCollectionTemplate;
        public IRow FDLIBs_PlatformsTemplate;
        
        
        public FDLIBsCollection FDLIBsCollection { get { return this.FDLIBsCollection_; } }

        public override int Version { get { return 1; } }

        public Document(IDocumentManager manager, String sessionKey, string typeName, Boolean readOnly, Boolean isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
            
            
        }
    
        private void initDocument()
        {
            // The processor is initialised with the manager before anything is subscribed. Then
            // the document subscribes itself, so its own events also pass through the processor.
            this.event_processor.Init(this.manager_, this);
            this.event_processor.SubScribe_Document(this);
            
            
            // Root-level templates: the collection is given a null parent and the row is built
            // with null row arguments.
            this.FDLIBsCollectionTemplate = new FDLIBsCollection(FDLIBsKey, this, null, true);
            this.addRowCollectionTemplate(this.FDLIBsCollectionTemplate);
            
            
            
            
            this.FDLIBsTemplate = new FDLIBs(this.manager_, this, null, null, null, true, FDLIBsKey);
            this.addRowTemplate(this.FDLIBsTemplate);
            // The (IRow) cast picks the constructor overload that takes a parent row, which is
            // null here for a template.
            this.FDLIBs_PlatformsCollectionTemplate = new FDLIBs_PlatformsCollection(FDLIBs.FDLIBs_PlatformsKey, this, (IRow)null, true);
            this.addRowCollectionTemplate(this.FDLIBs_PlatformsCollectionTemplate);
            this.FDLIBs_PlatformsTemplate = new FDLIBs_Platforms(this.manager_, this, null, null, true, FDLIBs.FDLIBs_PlatformsKey);
            this.addRowTemplate(this.FDLIBs_PlatformsTemplate);
            
            
            // The live collection is created only after all four templates are registered.
            this.FDLIBsCollection_ = new FDLIBsCollection(FDLIBsKey, this, null);
            // The live collection is registered under FDLIBsKey; loadCollectionBack reads it
            // back by the same key, so both must stay in step.
            this.PieceCollectionAdd(FDLIBsKey, this.FDLIBsCollection_);
            
        }

        
        /// <summary>
        /// This document type defines no statuses. Each overload returns a new empty dictionary, so
        /// a caller can change the result without affecting other callers.
        /// </summary>
        public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager)
        {
            return new Dictionary<Guid, String>();
        }
        
        public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager, String Culture)
        {
            return new Dictionary<Guid, String>();
        }
        
        /// <summary>
        /// These explicit interface implementations forward to the public overrides, so calls made
        /// through IDocument reach the same code.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Guid, string> BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }
        
        System.Collections.Generic.Dictionary<System.Guid, string> BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }
        
        /// <summary>
        /// Matching is case-insensitive: "FDLIBs" and "FDLIBS" both return the root collection.
        /// Null, empty, whitespace-only or unknown keys give null, and the platforms key is not
        /// routed here.
        /// </summary>
        public override BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)){ return null; }
            switch(Key.ToLower()){
            
            case FDLIBsKey_Universal:
                return this.FDLIBsCollection_;
            default:
                break;
            }
            return null;
        }
        
        /// <summary>
        /// For the root key, this builds a new library row bound to the live collection and returns
        /// that row's CreateContainer table. Other keys are handled as in PieceByKey.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)){ return null; }
            switch(Key.ToLower()){
            
            case FDLIBsKey_Universal:
                return ((BLL.Document.IRow)new FDLIBs(this.FDLIBsCollection_, null)).CreateContainer;
            default:
                break;
            }
            return null;
        }

        
        protected override Boolean LoadDocumentContent()
        {
            // If the status model defines first statuses and the document has no status yet
            // (StatusID is Guid.Empty), the document moves to the first of them before the base
            // load. A document that already has a status keeps it.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            
            base.LoadDocumentContent();
            // Returns true whatever the base load returns.
            return true;
        }
        
        /// <summary>
        /// Type name is the last segment of the namespace, "FDLIBs" for
        /// BELLERIA.BLL.Objects.FDLIBs.
        /// </summary>
        public override string TypeName { get { return this.GetType().Namespace.Substring(this.GetType().Namespace.LastIndexOf('.') + 1); } }
        
        public override BLL.Document.IDocument IDocument { get { return this; } }
        
        
        /// <summary>
        /// Each read builds a new writable document in the new state, with this manager, session
        /// and type name. Repeated reads therefore give separate instances.
        /// </summary>
        public override BLL.Document.IDocument Template { get { return new Document(this.manager_, this.sessionKey_, this.TypeName, false, true); } }
        
        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
        {
            // After restoring the piece collection, the typed reference must be re-read from it by
            // key, or FDLIBsCollection would point at the old object.
            this.FDLIBsCollection_ = (FDLIBsCollection)PieceCollection_[FDLIBsKey];
            
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// Besides routing through the processor, this hooks the document's OnDispose, so disposing
        /// the document leads to UnSubScribe_Document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            this.event_processor.SubScribe_Document(document);
            (document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
        }
        
        public void SubScribe_Field(IRow row, IField field)
        {
            this.event_processor.SubScribe_Field(row, field);
            (field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
        }
        
        /// <summary>
        /// Attaches this document's relays for information, delete and save events, and hooks
        /// OnBeforeDispose for unsubscription. Every field present at call time is subscribed to
        /// the processor; fields added to the row later are not covered by this call.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            this.event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation += Document_OnInformationRow;
            ((IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
            ((IRowEvents)row).OnDelete += Document_Row_OnDelete;
            ((IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
            ((IRowEvents)row).OnSave += Document_Row_OnSave;
            ((BELLERIA.IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
            foreach (IField field in row.Fields) {
                this.event_processor.SubScribe_Field(row, field);
            }
        }
        
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            this.event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
        }

        
        /// <summary>
        /// Each dispose handler checks the sender's type before unsubscribing, so a sender of any
        /// other type is ignored.
        /// </summary>
        void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is IDocument)
            {
                this.UnSubScribe_Document(sender as IDocument);
            }
        }

        void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
            {
                this.UnSubScribe_RowCollection(sender as IRowCollection);
            }
        }

        void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
            {
                this.UnSubScribe_Row(sender as IRow);
            }
        }
        
        void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                // The field's ParentRow supplies the row argument that UnSubScribe_Field requires.
                this.UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// The relay handlers pass the row's event argument object on unchanged, so listeners on
        /// this document receive the same args instance as the row's own listeners.
        /// </summary>
        void Document_Row_OnSave(object sender, RowArgs e)
        {
            this.Rise_OnSaveRow(e);
        }

        void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
        {
            this.Rise_OnBeforeSaveRow(e);
        }

        void Document_Row_OnDelete(object sender, RowArgs e)
        {
            this.Rise_OnDeleteRow(e);
        }

        void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
        {
            this.Rise_OnBeforeDeleteRow(e);
        }

        void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            this.Rise_OnInformation(e);
        }
        
        void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            this.Rise_OnInformation(e);
        }
        
        public void UnSubScribe_Document(IDocument document)
        {
            if (this.event_processor == null) return;
            this.event_processor.UnSubScribe_Document(document);
        }
        
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (this.event_processor == null) return;
            this.event_processor.UnSubScribe_Field(row, field);
        }
        
        /// <summary>
        /// Mirrors SubScribe_Row: it removes the five row relays and unsubscribes each field from
        /// the processor. The check on Fields lets a row without a field list still be
        /// unsubscribed.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (this.event_processor == null) return;
            this.event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation -= Document_OnInformationRow;
            ((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
            ((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
            ((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
            ((IRowEvents)row).OnSave -= Document_Row_OnSave;
            if (row.Fields != null) {
            foreach (IField field in row.Fields) {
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
        
        /// <summary>
        /// Base cleanup runs first and the processor is disposed after it. Setting the field to
        /// null makes a repeated call skip the dispose.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            if (this.event_processor != null) {
                this.event_processor.Dispose();
                this.event_processor = null;
            }
        }
        
        /// <summary>
        /// Matches the part key exactly and case-sensitively, unlike PieceByKey. Parts other than
        /// the two keys fall back to the base implementation.
        /// </summary>
        public override System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case FDLIBsKey:
                return FDLIBs_Constants.GetDefaultViewColumns(culture);
            case FDLIBs.FDLIBs_PlatformsKey:
                return FDLIBs_Platforms_Constants.GetDefaultViewColumns(culture);
            default : return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        
    }
    
    public static class Document_Constants
    {
        /// <summary>
        /// Maps a part key to its localized caption through the per-part constants. Unknown parts
        /// return null.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case Document.FDLIBsKey:
                return FDLIBs_Constants.FDLIBs_Caption(culture);
            case FDLIBs.FDLIBs_PlatformsKey:
                return FDLIBs_Platforms_Constants.FDLIBs_Platforms_Caption(culture);
            }
            return null;
        }
        
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the "Caption" resource for the given culture. If Culture is null,
            // ResourceManager uses the current UI culture.
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLIBs.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }
        
        public static Dictionary<Guid, String> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            return new Dictionary<Guid, String>();
        }

        /// <summary>
        /// The literals equal FDLIBsKey and FDLIBs_PlatformsKey. Unlike the document's override
        /// there is no base fallback, so unknown parts return null.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case "FDLIBs":
                return FDLIBs_Constants.GetDefaultViewColumns(culture);
            case "FDLIBs_Platforms":
                return FDLIBs_Platforms_Constants.GetDefaultViewColumns(culture);
            }
            return null;
        }
    }
}
