/*
 * Defines the STDPerson document type on top of the framework's base document. It builds metadata
 * templates for eleven parts and live row collections for five top-level parts, and relays events
 * from rows, fields and collections back through the base document. The constructor runs
 * initDocument, which attaches the event processor first, then registers a collection template and
 * a row template per part, and finally creates the five live collections and adds them to the
 * piece collection under their keys. PieceByKey, CreateRowContainer and loadCollectionBack work
 * only with those five collections. View and column lookups delegate to per-part constants classes
 * and fall back to the base class for unknown parts.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq.Expressions;
using System.Resources;

namespace BELLERIA.BLL.Objects.STDPerson
{
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {
        #region Коллекции
        /// <summary>
        /// Live collection for the main part; null until initDocument creates it, and replaced by
        /// loadCollectionBack with whatever the piece collection holds under STDPersonMainKey.
        /// </summary>
        public STDPersonMainCollection STDPersonMainCollection_ = null;
        public STDPersonMainCollection STDPersonMainCollection { get { return STDPersonMainCollection_; } }
        public IRowCollection STDPersonMainCollectionTemplate; // Шаблон коллекции для добавления строк 
        /// <summary>
        /// The caption is decoded from a Base64 string on every get; nothing is cached.
        /// </summary>
        public string STDPersonMainCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU="); } }
        public IRow STDPersonMainTemplate; // Шаблон строки для доступа к метаданным части документа
        /// <summary>
        /// The mixed-case key is used to register the part, to index PieceCollection_ and in the
        /// case-sensitive switches of GetDefaultRowViewColumns and GetPartView. The lowercase
        /// _Universal form serves PieceByKey and CreateRowContainer, which lowercase their input
        /// first, so "STDPERSONMAIN" and "StdPersonMain" both match there but not in the view
        /// lookups.
        /// </summary>
        public const string STDPersonMainKey = "STDPersonMain";
        public const string STDPersonMainKey_Universal = "stdpersonmain";
        public STDPersonPassportCollection STDPersonPassportCollection_ = null;
        public STDPersonPassportCollection STDPersonPassportCollection { get { return STDPersonPassportCollection_; } }
        public IRowCollection STDPersonPassportCollectionTemplate; // Шаблон коллекции для добавления строк 
        public string STDPersonPassportCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGB0L/QvtGA0YI="); } }
        public IRow STDPersonPassportTemplate; // Шаблон строки для доступа к метаданным части документа
        public const string STDPersonPassportKey = "STDPersonPassport";
        public const string STDPersonPassportKey_Universal = "stdpersonpassport";
        /// <summary>
        /// The nested passport and document-image parts have only templates here, with no live
        /// collection, key constant or caption. Their keys are repeated as string literals in
        /// initDocument, GetDefaultRowViewColumns, GetPartView and Document_Constants, so a rename
        /// must change every copy.
        /// </summary>
        public IRowCollection STDPersonPassportRegistrationCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonPassportRegistrationTemplate; // Шаблон строки для доступа к метаданным части документа
        public IRowCollection STDPersonPassportMeritalStatusCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonPassportMeritalStatusTemplate; // Шаблон строки для доступа к метаданным части документа
        public IRowCollection STDPersonPassportPassportChildrenCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonPassportPassportChildrenTemplate; // Шаблон строки для доступа к метаданным части документа
        public IRowCollection STDPersonPassportOthersCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonPassportOthersTemplate; // Шаблон строки для доступа к метаданным части документа
        public IRowCollection STDPersonPassportImageCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonPassportImageTemplate; // Шаблон строки для доступа к метаданным части документа
        public STDPersonPhonesCollection STDPersonPhonesCollection_ = null;
        public STDPersonPhonesCollection STDPersonPhonesCollection { get { return STDPersonPhonesCollection_; } }
        public IRowCollection STDPersonPhonesCollectionTemplate; // Шаблон коллекции для добавления строк 
        public string STDPersonPhonesCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L3Riw=="); } }
        public IRow STDPersonPhonesTemplate; // Шаблон строки для доступа к метаданным части документа
        public const string STDPersonPhonesKey = "STDPersonPhones";
        public const string STDPersonPhonesKey_Universal = "stdpersonphones";
        public STDPersonEMailsCollection STDPersonEMailsCollection_ = null;
        public STDPersonEMailsCollection STDPersonEMailsCollection { get { return STDPersonEMailsCollection_; } }
        public IRowCollection STDPersonEMailsCollectionTemplate; // Шаблон коллекции для добавления строк 
        public string STDPersonEMailsCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("RS1NYWls"); } }
        public IRow STDPersonEMailsTemplate; // Шаблон строки для доступа к метаданным части документа
        public const string STDPersonEMailsKey = "STDPersonEMails";
        public const string STDPersonEMailsKey_Universal = "stdpersonemails";
        public STDPersonDocumentsCollection STDPersonDocumentsCollection_ = null;
        public STDPersonDocumentsCollection STDPersonDocumentsCollection { get { return STDPersonDocumentsCollection_; } }
        public IRowCollection STDPersonDocumentsCollectionTemplate; // Шаблон коллекции для добавления строк 
        public string STDPersonDocumentsCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGL"); } }
        public IRow STDPersonDocumentsTemplate; // Шаблон строки для доступа к метаданным части документа
        public const string STDPersonDocumentsKey = "STDPersonDocuments";
        public const string STDPersonDocumentsKey_Universal = "stdpersondocuments";
        public IRowCollection STDPersonDocumentImagesCollectionTemplate; // Шаблон коллекции для добавления строк 
        public IRow STDPersonDocumentImagesTemplate; // Шаблон строки для доступа к метаданным части документа
        #endregion
        /// <summary>
        /// Fixed version number of this document type.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor body calls
        /// initDocument. CleanResources sets it to null, which is why every UnSubScribe method
        /// checks it first.
        /// </summary>
        protected STDPersonEvents event_processor = new STDPersonEvents();
        /// <summary>
        /// The base constructor runs first with all arguments; only then are templates and
        /// collections built. The Template property creates new instances through this constructor.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }
        private void initDocument()
        {
            // Init gives the processor the manager and this document before any subscription call
            // reaches it.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            // Each part gets a collection template and a row template, both built with a null
            // parent and the trailing true flag and registered with the base class. The key passed
            // to each constructor is the part key used in the lookup methods.
            STDPersonMainCollectionTemplate = new STDPersonMainCollection(STDPersonMainKey, this, null, true);
            base.addRowCollectionTemplate(this.STDPersonMainCollectionTemplate);
            STDPersonMainTemplate = new STDPersonMain(manager_, this, null, null, null, true, STDPersonMainKey);
            base.addRowTemplate(this.STDPersonMainTemplate);
            STDPersonPassportCollectionTemplate = new STDPersonPassportCollection(STDPersonPassportKey, this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportCollectionTemplate);
            STDPersonPassportTemplate = new STDPersonPassport(manager_, this, null, null, null, true, STDPersonPassportKey);
            base.addRowTemplate(this.STDPersonPassportTemplate);
            STDPersonPassportRegistrationCollectionTemplate = new STDPersonPassportRegistrationCollection("STDPersonPassportRegistration", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportRegistrationCollectionTemplate);
            STDPersonPassportRegistrationTemplate = new STDPersonPassportRegistration(manager_, this, null, null, null, true, "STDPersonPassportRegistration");
            base.addRowTemplate(this.STDPersonPassportRegistrationTemplate);
            STDPersonPassportMeritalStatusCollectionTemplate = new STDPersonPassportMeritalStatusCollection("STDPersonPassportMeritalStatus", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportMeritalStatusCollectionTemplate);
            STDPersonPassportMeritalStatusTemplate = new STDPersonPassportMeritalStatus(manager_, this, null, null, null, true, "STDPersonPassportMeritalStatus");
            base.addRowTemplate(this.STDPersonPassportMeritalStatusTemplate);
            STDPersonPassportPassportChildrenCollectionTemplate = new STDPersonPassportPassportChildrenCollection("STDPersonPassportPassportChildren", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportPassportChildrenCollectionTemplate);
            STDPersonPassportPassportChildrenTemplate = new STDPersonPassportPassportChildren(manager_, this, null, null, null, true, "STDPersonPassportPassportChildren");
            base.addRowTemplate(this.STDPersonPassportPassportChildrenTemplate);
            STDPersonPassportOthersCollectionTemplate = new STDPersonPassportOthersCollection("STDPersonPassportOthers", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportOthersCollectionTemplate);
            STDPersonPassportOthersTemplate = new STDPersonPassportOthers(manager_, this, null, null, null, true, "STDPersonPassportOthers");
            base.addRowTemplate(this.STDPersonPassportOthersTemplate);
            STDPersonPassportImageCollectionTemplate = new STDPersonPassportImageCollection("STDPersonPassportImage", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPassportImageCollectionTemplate);
            STDPersonPassportImageTemplate = new STDPersonPassportImage(manager_, this, null, null, null, true, "STDPersonPassportImage");
            base.addRowTemplate(this.STDPersonPassportImageTemplate);
            STDPersonPhonesCollectionTemplate = new STDPersonPhonesCollection(STDPersonPhonesKey, this, null, true);
            base.addRowCollectionTemplate(this.STDPersonPhonesCollectionTemplate);
            STDPersonPhonesTemplate = new STDPersonPhones(manager_, this, null, null, null, true, STDPersonPhonesKey);
            base.addRowTemplate(this.STDPersonPhonesTemplate);
            STDPersonEMailsCollectionTemplate = new STDPersonEMailsCollection(STDPersonEMailsKey, this, null, true);
            base.addRowCollectionTemplate(this.STDPersonEMailsCollectionTemplate);
            STDPersonEMailsTemplate = new STDPersonEMails(manager_, this, null, null, null, true, STDPersonEMailsKey);
            base.addRowTemplate(this.STDPersonEMailsTemplate);
            STDPersonDocumentsCollectionTemplate = new STDPersonDocumentsCollection(STDPersonDocumentsKey, this, null, true);
            base.addRowCollectionTemplate(this.STDPersonDocumentsCollectionTemplate);
            STDPersonDocumentsTemplate = new STDPersonDocuments(manager_, this, null, null, null, true, STDPersonDocumentsKey);
            base.addRowTemplate(this.STDPersonDocumentsTemplate);
            STDPersonDocumentImagesCollectionTemplate = new STDPersonDocumentImagesCollection("STDPersonDocumentImages", this, null, true);
            base.addRowCollectionTemplate(this.STDPersonDocumentImagesCollectionTemplate);
            STDPersonDocumentImagesTemplate = new STDPersonDocumentImages(manager_, this, null, null, null, true, "STDPersonDocumentImages");
            base.addRowTemplate(this.STDPersonDocumentImagesTemplate);
            // Only the five top-level parts get live collections. They are built without the
            // template flag and stored under their mixed-case keys, which are the keys
            // loadCollectionBack reads back.
            STDPersonMainCollection_ = new STDPersonMainCollection(STDPersonMainKey, this, null);
            this.PieceCollectionAdd(STDPersonMainKey, STDPersonMainCollection_);
            STDPersonPassportCollection_ = new STDPersonPassportCollection(STDPersonPassportKey, this, null);
            this.PieceCollectionAdd(STDPersonPassportKey, STDPersonPassportCollection_);
            STDPersonPhonesCollection_ = new STDPersonPhonesCollection(STDPersonPhonesKey, this, null);
            this.PieceCollectionAdd(STDPersonPhonesKey, STDPersonPhonesCollection_);
            STDPersonEMailsCollection_ = new STDPersonEMailsCollection(STDPersonEMailsKey, this, null);
            this.PieceCollectionAdd(STDPersonEMailsKey, STDPersonEMailsCollection_);
            STDPersonDocumentsCollection_ = new STDPersonDocumentsCollection(STDPersonDocumentsKey, this, null);
            this.PieceCollectionAdd(STDPersonDocumentsKey, STDPersonDocumentsCollection_);
        }
        /// <summary>
        /// Both overloads return a new empty dictionary on every call, so this type reports no
        /// statuses. A caller can change the returned dictionary without affecting later calls.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
            return retVal;
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
            return retVal;
        }
        /// <summary>
        /// The explicit interface implementations forward to the public overrides, so calls made
        /// through IDocument give the same result as direct calls.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return this.GetStatusesList(manager, Culture);
        }
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return this.GetStatusesList(manager);
        }
        /// <summary>
        /// Returns null for a null, empty or whitespace key. Otherwise the key is lowercased and
        /// matched against the five top-level parts. For example, "StdPersonPhones" becomes
        /// "stdpersonphones" and returns the phones collection, while a nested part such as
        /// "STDPersonPassportImage" returns null because it has no live collection.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case STDPersonMainKey_Universal:
                    return STDPersonMainCollection_;
                case STDPersonPassportKey_Universal:
                    return STDPersonPassportCollection_;
                case STDPersonPhonesKey_Universal:
                    return STDPersonPhonesCollection_;
                case STDPersonEMailsKey_Universal:
                    return STDPersonEMailsCollection_;
                case STDPersonDocumentsKey_Universal:
                    return STDPersonDocumentsCollection_;
            }
            return null;
        }
        /// <summary>
        /// Builds a temporary row bound to the matching live collection and returns the DataTable
        /// that its CreateContainer produces. The key rules are the same as in PieceByKey, and
        /// nested or unknown parts give null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case STDPersonMainKey_Universal:
                    return new STDPersonMain(STDPersonMainCollection_, null).CreateContainer;
                case STDPersonPassportKey_Universal:
                    return new STDPersonPassport(STDPersonPassportCollection_, null).CreateContainer;
                case STDPersonPhonesKey_Universal:
                    return new STDPersonPhones(STDPersonPhonesCollection_, null).CreateContainer;
                case STDPersonEMailsKey_Universal:
                    return new STDPersonEMails(STDPersonEMailsCollection_, null).CreateContainer;
                case STDPersonDocumentsKey_Universal:
                    return new STDPersonDocuments(STDPersonDocumentsCollection_, null).CreateContainer;
            }
            return null;
        }

        /// <summary>
        /// If the document has no status yet (StatusID is Guid.Empty) and the status list offers
        /// initial statuses, it is moved to the first of them before the base content load. The
        /// method then returns true.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                this.DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            return true;
        }

        /// <summary>
        /// Always "STDPerson", whatever typeName was passed to the constructor; Template passes
        /// this value on.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "STDPerson";
            }
        }
        public override IDocument IDocument
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// Each get builds a new editable, new Document with the same manager and session, running
        /// initDocument again. Two reads therefore return two distinct instances, each with its own
        /// templates, collections and event processor.
        /// </summary>
        public override IDocument Template
        {
            get
            {
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        /// <summary>
        /// Documents of this type are not logged.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Re-reads the five typed fields from PieceCollection_ by their mixed-case keys, so the
        /// properties and PieceByKey return the collections stored there. A stored entry of another
        /// type makes its cast throw InvalidCastException. The base implementation runs after the
        /// fields are set.
        /// </summary>
        protected override void loadCollectionBack()
        {
            STDPersonMainCollection_ = (STDPersonMainCollection)this.PieceCollection_[STDPersonMainKey];
            STDPersonPassportCollection_ = (STDPersonPassportCollection)this.PieceCollection_[STDPersonPassportKey];
            STDPersonPhonesCollection_ = (STDPersonPhonesCollection)this.PieceCollection_[STDPersonPhonesKey];
            STDPersonEMailsCollection_ = (STDPersonEMailsCollection)this.PieceCollection_[STDPersonEMailsKey];
            STDPersonDocumentsCollection_ = (STDPersonDocumentsCollection)this.PieceCollection_[STDPersonDocumentsKey];
            base.loadCollectionBack();
        }
        #region EventManagement
        /// <summary>
        /// Registers the document with the event processor and hooks its OnDispose, so disposal
        /// calls UnSubscribe_Document. The document must implement IFDDisposable, because otherwise
        /// the as-cast yields null and the += throws NullReferenceException.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }
        /// <summary>
        /// Same pattern for a field: the processor subscribes it, and the field's own OnDispose
        /// later triggers UnSubScribe_Field with its parent row.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }
        /// <summary>
        /// Relays the row's information, delete and save events, including the before-events, to
        /// the base document's Rise_ methods. Unsubscription is hooked to OnBeforeDispose, so it
        /// runs before the row is torn down. The row's fields are subscribed only with the
        /// processor, not with Document_Field_OnDispose. Calling this twice for one row attaches
        /// every handler twice, and each event is then raised twice.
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
            foreach (IField f in row.Fields)
            {
                event_processor.SubScribe_Field(row, f);
            }
        }
        /// <summary>
        /// The collection must implement IRowCollectionEvents, or the direct cast throws
        /// InvalidCastException. It must also implement IFDDisposable, or the dispose hook throws
        /// NullReferenceException.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }
        /// <summary>
        /// The dispose handlers check the sender's type and ignore any sender of another type.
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
        /// <summary>
        /// The parent row is read from the field itself because the dispose event carries only the
        /// sender.
        /// </summary>
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }
        /// <summary>
        /// The row-level handlers pass their event arguments unchanged to the base document's Rise_
        /// methods, so subscribers on the document see every event of every subscribed row.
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
        /// Information from rows and from row collections goes to the same Rise_OnInformation call.
        /// Listeners can tell the source apart only from the event arguments.
        /// </summary>
        private void Document_OnInformationRow(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
        /// <summary>
        /// After CleanResources has set the processor to null, every UnSubScribe call returns at
        /// once, so dispose events that arrive after cleanup do nothing.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);
        }
        /// <summary>
        /// Removes the five row handlers that SubScribe_Row added. Removal works with a newly built
        /// delegate because delegates compare equal when method and target match. The field loop is
        /// skipped when the row has no field list. If the processor is already null, the method
        /// returns early and the handlers stay attached.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            row.OnInformation -= new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete -= new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave -= new RowEvent(Document_Row_OnSave);
            if (row.Fields != null)
            {
                foreach (IField f in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, f);
                }
            }
        }
        /// <summary>
        /// Removes the collection from the processor and detaches the information relay added by
        /// SubScribe_RowCollection.
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }
        /// <summary>
        /// The base cleanup runs first, then the processor is disposed and set to null. The null
        /// check makes a second call harmless.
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
        /// Exact, case-sensitive match on the mixed-case part keys, unlike PieceByKey. It covers
        /// all eleven parts, nested ones included, and hands any other name to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case STDPersonMainKey:
                    return STDPersonMain_Constants.GetDefaultViewColumns(culture);
                case STDPersonPassportKey:
                    return STDPersonPassport_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportRegistration":
                    return STDPersonPassportRegistration_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportMeritalStatus":
                    return STDPersonPassportMeritalStatus_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportPassportChildren":
                    return STDPersonPassportPassportChildren_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportOthers":
                    return STDPersonPassportOthers_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportImage":
                    return STDPersonPassportImage_Constants.GetDefaultViewColumns(culture);
                case STDPersonPhonesKey:
                    return STDPersonPhones_Constants.GetDefaultViewColumns(culture);
                case STDPersonEMailsKey:
                    return STDPersonEMails_Constants.GetDefaultViewColumns(culture);
                case STDPersonDocumentsKey:
                    return STDPersonDocuments_Constants.GetDefaultViewColumns(culture);
                case "STDPersonDocumentImages":
                    return STDPersonDocumentImages_Constants.GetDefaultViewColumns(culture);
            }
            return base.GetDefaultRowViewColumns(part, culture);
        }

        /// <summary>
        /// Only the view name "viewSTDPersonMain" is known here; other names go to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewSTDPersonMain":
                    return STDPersonMain_Constants.GetViewColumns_viewSTDPersonMain(culture);
            }
            return base.GetViewColumns(view_name, culture);
        }

        /// <summary>
        /// Only the main part has a view. The other ten parts are listed explicitly and return
        /// null, so the base class is never asked for them. Unlisted names still go to the base
        /// class.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                case STDPersonMainKey:
                    return "viewSTDPersonMain";
                case STDPersonPassportKey:
                case "STDPersonPassportRegistration":
                case "STDPersonPassportMeritalStatus":
                case "STDPersonPassportPassportChildren":
                case "STDPersonPassportOthers":
                case "STDPersonPassportImage":
                case STDPersonPhonesKey:
                case STDPersonEMailsKey:
                case STDPersonDocumentsKey:
                case "STDPersonDocumentImages":
                    return null;
            }
            return base.GetPartView(part);
        }

        /// <summary>
        /// The whole document uses the same view as its main part.
        /// </summary>
        public override string GetDocumentView()
        {
            return "viewSTDPersonMain";
        }
    }
}
