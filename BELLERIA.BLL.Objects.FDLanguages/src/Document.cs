/*
 * Defines the document type for language records: one row collection stored under the key
 * "FDLanguage", plus a template collection and a template row, all created in initDocument when
 * the document is constructed. Rows and collections subscribe to the document through the
 * IObjectSubscriber methods. Their save, delete and information events are re-raised as document
 * events, and their dispose events trigger the matching UnSubScribe call. The event processor
 * lives as long as the document and is released in CleanResources; after that, every UnSubScribe
 * call returns at once. View lookups map the part key to the single view "viewFDLanguage", and
 * Document_Constants offers the same mappings without an instance.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;



namespace BELLERIA.BLL.Objects.FDLanguages
{ 

    public class Document : BLL.Document.Document, BLL.Document.IDocument, BLL.Document.IObjectSubscriber
    {
        /// <summary>
        /// Exact-case key under which the live collection is stored in the piece collection and
        /// matched by the view lookups; the template row also receives it as its type name.
        /// </summary>
        public const string FDLanguageKey = "FDLanguage";
        /// <summary>
        /// Lower-case form of the key, compared by PieceByKey and CreateRowContainer after they
        /// lower the incoming key, so "FDLanguage", "fdlanguage" and "FDLANGUAGE" all resolve.
        /// </summary>
        public const string FDLanguageKey_Universal = "fdlanguage";
        /// <summary>
        /// Built from an encoded constant on every read rather than stored.
        /// </summary>
        public string FDLanguageCaption { get { return SystemUtils.StringFromBase64String("TGFuZ3VhZ2Vz"); } }
        /// <summary>
        /// Live collection of language rows; loadCollectionBack reassigns it, so it must stay the
        /// same instance as the PieceCollection_ entry under FDLanguageKey.
        /// </summary>
        public FDLanguageCollection FDLanguageCollection_ = null;
        /// <summary>
        /// Forwards subscriptions for documents, rows, fields and collections; CleanResources
        /// disposes it and sets it to null.
        /// </summary>
        protected FDLanguages.FDLanguagesEvents event_processor = new FDLanguages.FDLanguagesEvents();

        /// <summary>
        /// Template collection registered in initDocument, separate from the live
        /// FDLanguageCollection_.
        /// </summary>
        public IRowCollection FDLanguageCollectionTemplate;
        
        
        /// <summary>
        /// Template row built with the template flag and registered so that non-template rows can
        /// fetch it by the name "FDLanguage" in their initRow.
        /// </summary>
        public IRow FDLanguageTemplate;
        
        
        public FDLanguageCollection FDLanguageCollection { get { return this.FDLanguageCollection_; } }

        public override int Version { get { return 1; } }

        public Document(IDocumentManager manager, String sessionKey, string typeName, Boolean readOnly, Boolean isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
            
            
        }
    
        private void initDocument()
        {
            // Init and the document subscription come first: rows built below run initRow, which
            // calls back into SubScribe_Row on this document, and that forwards to
            // event_processor.
            this.event_processor.Init(this.manager_, this);
            this.event_processor.SubScribe_Document(this);
            
            
            this.FDLanguageCollectionTemplate = new FDLanguages.FDLanguageCollection(FDLanguageKey, this, null, true);
            this.addRowCollectionTemplate(this.FDLanguageCollectionTemplate);
            
            
            
            
            this.FDLanguageTemplate = new FDLanguages.FDLanguage(this.manager_, this, null, null, null, true, FDLanguageKey);
            this.addRowTemplate(this.FDLanguageTemplate);
            
            
            // The live collection is created last and stored under the same key that
            // loadCollectionBack reads it back from.
            this.FDLanguageCollection_ = new FDLanguages.FDLanguageCollection(FDLanguageKey, this, null);
            this.PieceCollectionAdd(FDLanguageKey, this.FDLanguageCollection_);
            
        }

        
        /// <summary>
        /// Both overloads build and return a new empty dictionary on each call, whatever manager or
        /// culture is passed.
        /// </summary>
        public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, String> result = new Dictionary<Guid, String>();
            
            return result;
        }
        
        public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager, String Culture)
        {
            Dictionary<Guid, String> result = new Dictionary<Guid, String>();
            
            return result;
        }
        
        /// <summary>
        /// Explicit interface implementations forward to the public overrides, so calls through
        /// IDocument and through the class give the same result.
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
        /// Matching is case-insensitive through ToLower; a null, empty or whitespace key, and any
        /// other key, gives null.
        /// </summary>
        public override BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)){ return null; }
            switch(Key.ToLower()){
            
            case FDLanguageKey_Universal:
                return this.FDLanguageCollection_;
            default:
                break;
            }
            return null;
        }
        
        /// <summary>
        /// Builds a throwaway FDLanguage over the live collection only to read its CreateContainer
        /// table; constructing it runs its full initRow, including the subscription step.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)){ return null; }
            switch(Key.ToLower()){
            
            case FDLanguageKey_Universal:
                return ((BLL.Document.IRow)new FDLanguages.FDLanguage(this.FDLanguageCollection_, null)).CreateContainer;
            default:
                break;
            }
            return null;
        }

        
        /// <summary>
        /// If starting statuses exist and none is set yet (StatusID is Guid.Empty), the first one
        /// is applied before the base load; a document that already has a status keeps it.
        /// </summary>
        protected override Boolean LoadDocumentContent()
        {
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            
            return base.LoadDocumentContent();
        }
        
        /// <summary>
        /// Type name is the last segment of the namespace, e.g. "FDLanguages" for
        /// BELLERIA.BLL.Objects.FDLanguages.
        /// </summary>
        public override string TypeName { get { return this.GetType().Namespace.Substring(this.GetType().Namespace.LastIndexOf('.') + 1); } }
        
        public override BLL.Document.IDocument IDocument { get { return this; } }
        
        
        /// <summary>
        /// Each read builds a new writable document of the same type, with the same manager and
        /// session, flagged as new.
        /// </summary>
        public override BLL.Document.IDocument Template { get { return new FDLanguages.Document(this.manager_, this.sessionKey_, this.TypeName, false, true); } }
        
        public override bool IsLoggable { get { return false; } }

        /// <summary>
        /// Rebinds the typed field to the collection held in PieceCollection_, so PieceByKey and
        /// FDLanguageCollection return the same instance the base class works with.
        /// </summary>
        protected override void loadCollectionBack()
        {
            this.FDLanguageCollection_ = (FDLanguageCollection)PieceCollection_[FDLanguageKey];
            
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// Each subscription also hooks the target's dispose event, so the matching UnSubScribe
        /// runs when the target is disposed.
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
        /// Row events are re-raised as document events, rows hook OnBeforeDispose rather than
        /// OnDispose, and the row's fields are then subscribed one by one through the processor.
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
        /// The dispose handlers check the sender's type before unsubscribing; a sender of another
        /// type is ignored.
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
                // A field is unsubscribed against its own ParentRow, because the row is not part
                // of the event arguments.
                this.UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// These handlers pass the row's arguments object on unchanged, so document subscribers see
        /// the same RowArgs or RowCancelArgs instance the row raised.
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
        
        /// <summary>
        /// All four UnSubScribe methods return at once after CleanResources has nulled the
        /// processor, so dispose events that arrive after cleanup do nothing.
        /// </summary>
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
        
        public void UnSubScribe_Row(IRow row)
        {
            if (this.event_processor == null) return;
            // Removes the row event handlers added in SubScribe_Row; fields are unsubscribed only
            // while the row still has a Fields collection.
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
        /// The base cleanup runs first, while the processor still exists; the processor is then
        /// disposed once and set to null, which the UnSubScribe guards check.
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
        /// Unlike PieceByKey, the part key here must match FDLanguageKey exactly, with case; other
        /// parts fall back to the base class.
        /// </summary>
        public override System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case FDLanguageKey:
                return FDLanguages.FDLanguage_Constants.GetDefaultViewColumns(culture);
            default : return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        
        public override System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name) {
            case "viewFDLanguage":
                return FDLanguages.FDLanguage_Constants.GetViewColumns_viewFDLanguage(culture);
            default : return base.GetViewColumns(view_name, culture);
            }
        }
        
        /// <summary>
        /// Maps the row part to the same view name that GetViewColumns and GetDocumentView use; the
        /// three strings must stay equal.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part) {
            case FDLanguageKey:
                return "viewFDLanguage";
            }
            return base.GetPartView(part);
        }
        
        public override string GetDocumentView()
        {
            return "viewFDLanguage";
        }
        
    }
    
    /// <summary>
    /// Static counterparts of the document's view lookups for use without an instance; unknown keys
    /// give null instead of a base-class fallback.
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Takes the caption from the "Caption" entry of the Document resources through
        /// FDLanguage_Caption, the same entry Caption reads.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case FDLanguages.Document.FDLanguageKey:
                return FDLanguages.FDLanguage_Constants.FDLanguage_Caption(culture);
            }
            return null;
        }
        
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLanguages.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }
        
        /// <summary>
        /// Returns a new empty dictionary, matching the instance GetStatusesList.
        /// </summary>
        public static Dictionary<Guid, String> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            Dictionary<Guid, String> result = new Dictionary<Guid, String>();
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLanguages.Resources.Document.ResourceManager;
            
            return result;
        }

        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part) {
            case "FDLanguage":
                return FDLanguages.FDLanguage_Constants.GetDefaultViewColumns(culture);
            }
            return null;
        }
        
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name) {
            case "viewFDLanguage":
                return FDLanguages.FDLanguage_Constants.GetViewColumns_viewFDLanguage(culture);
            }
            return null;
        }

        public static string GetPartView(string part)
        {
            switch (part) {
            case "FDLanguage":
                return "viewFDLanguage";
            }
            return null;
        }
        
        public static string GetDocumentView()
        {
            return "viewFDLanguage";
        }

    }
}
