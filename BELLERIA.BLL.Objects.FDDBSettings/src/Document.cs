/*
 * Implements the FDDBSettings business document, which holds one row-collection part keyed
 * "DBSettings". A static helper class serves the same part's captions and columns without needing
 * an instance. The constructor sets up an event processor, registers row and collection templates,
 * and adds the live collection to the base piece dictionary. After a load, loadCollectionBack
 * re-reads that collection so the typed field follows it. Row and collection events are re-raised
 * through the document's Rise_ methods, and each subscribe call is also passed to the processor.
 * CleanResources disposes and nulls the processor, after which every UnSubScribe_ call returns
 * early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDDBSettings.Resources;
using System.Globalization;
using System.Resources;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDDBSettings
{
    /// <summary>
    /// Implements IObjectSubscriber itself, so subscribe calls for its own rows, fields and
    /// collections go through this class before reaching the processor.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        /// <summary>
        /// Decodes a fixed Base64 constant on every read instead of reading the localized resource
        /// caption, so the text does not change with culture.
        /// </summary>
        public string DBSettingsCaption { get => SystemUtils.StringFromBase64String("REIgU2V0dGluZ3M="); }
        /// <summary>
        /// Returns whatever DBSettingsCollection_ currently holds; loadCollectionBack replaces that
        /// object after a load.
        /// </summary>
        public DBSettingsCollection DBSettingsCollection { get => DBSettingsCollection_; }

        public override int Version
        {
            get => 1;
        }
        
        /// <summary>
        /// Template collection and row, built in initDocument with a trailing true argument that
        /// the live collection is built without, and registered through addRowCollectionTemplate
        /// and addRowTemplate.
        /// </summary>
        public IRowCollection DBSettingsCollectionTemplate;
        public IRow DBSettingsTemplate;
        
        /// <summary>
        /// Exact-case key used for the piece dictionary, the templates and the case-sensitive
        /// switches in GetDefaultRowViewColumns and GetPartView.
        /// </summary>
        public const string DBSettingsKey = "DBSettings";
        /// <summary>
        /// Lowercase key matched after Key.ToLower() in PieceByKey and CreateRowContainer; it must
        /// stay the lowercase form of DBSettingsKey for both lookups to agree.
        /// </summary>
        public const string DBSettingsKey_Universal = "dbsettings";

        public DBSettingsCollection DBSettingsCollection_=null;

        /// <summary>
        /// Field initializers run before the base constructor, so the processor already exists when
        /// the constructor calls initDocument.
        /// </summary>
        protected FDDBSettingsEvents event_processor =  new FDDBSettingsEvents();

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        /// <summary>
        /// Init runs first so the processor has its manager and document before anything is
        /// subscribed; the templates are registered next, and the live collection is created last.
        /// </summary>
        void initDocument()
        {
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            DBSettingsCollectionTemplate = new DBSettingsCollection(DBSettingsKey, this, null,true);
            addRowCollectionTemplate(DBSettingsCollectionTemplate);
            DBSettingsTemplate = new DBSettings(manager_, this, null,null,null,true, DBSettingsKey);
            addRowTemplate(DBSettingsTemplate);
            DBSettingsCollection_ = new DBSettingsCollection(DBSettingsKey, this, null);
            // Storing the collection under DBSettingsKey is what lets loadCollectionBack find it
            // again through PieceCollection_[DBSettingsKey].
            base.PieceCollectionAdd(DBSettingsKey, DBSettingsCollection_);
        }

        /// <summary>
        /// This type defines no statuses, so both overloads return a new, empty dictionary on each
        /// call.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            return list;
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            return list;
        }

        /// <summary>
        /// Explicit interface members send IDocument callers to the public overrides, so both call
        /// paths give the same result.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }

        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }

        //Возвращает коллекцию строк по имени 
        public override IRowCollection PieceByKey(string Key)
        {
            // Null, empty or whitespace keys give null before ToLower is reached.
            if (string.IsNullOrWhiteSpace(Key)) return null;
            // Matching ignores case: "DBSettings", "DBSETTINGS" and "dbsettings" all lower to
            // "dbsettings" and return the live collection, while any other key gives null.
            switch (Key.ToLower())
            {
                case DBSettingsKey_Universal: return DBSettingsCollection_;
            }
            return null;
        }

        //Создает контейнер данных строки по имени 
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                // Builds a temporary DBSettings row over the live collection and returns only its
                // CreateContainer table; the row itself is not kept.
                case DBSettingsKey_Universal: return (new DBSettings(DBSettingsCollection_, null)).CreateContainer;
            }
            return null;
        }

        //Загружает все данные из БД
        protected override bool LoadDocumentContent()
        {
            // When the status model offers first statuses and the document has none yet (StatusID
            // is Guid.Empty), the first entry's ID is applied before the base load runs; a
            // document that already has a status keeps it.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();

            // Returns true once the base load has run without throwing.
            return true;
        }

        //Имя типа
        public override string TypeName { get => "FDDBSettings"; }

        //Интерфейс
        public override IDocument IDocument { get => this; }

        //Создает заготовку документа
        public override IDocument Template
        {
            get
            {
                
                // Each read creates a new document that is writable (readOnly false) and marked
                // new (isNew true), sharing this instance's manager and session key.
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }
        
        /// <summary>
        /// Documents of this type are not logged.
        /// </summary>
        public override bool IsLoggable { get => false; }

        //Добавиляет к локальным ссылкам ссылки из коллекции (AfterLoad)
        protected override void loadCollectionBack()
        {
            // The base load can replace the piece stored under DBSettingsKey, so the typed field
            // is pointed at it before the base step runs; the cast throws if that entry is not a
            // DBSettingsCollection.
            DBSettingsCollection_ = (DBSettingsCollection)PieceCollection_[DBSettingsKey];
            base.loadCollectionBack();
        }
        
        
        /// <summary>
        /// Besides forwarding to the processor, hooks OnDispose so that disposing the document
        /// calls UnSubScribe_Document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += Document_OnDispose;
        }
        
        /// <summary>
        /// Hooks the field's OnDispose so that disposal calls UnSubScribe_Field with the field's
        /// ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row,IField field)
        {
            event_processor.SubScribe_Field(row,field);
            (field as IFDDisposable).OnDispose += Document_Field_OnDispose;
        }
        
        /// <summary>
        /// Connects the row's information, delete and save events to the document's forwarders and
        /// hooks OnBeforeDispose for unsubscription, then subscribes each field of the row through
        /// the processor.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation+=new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete+=new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete+=new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave+=new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave+=new RowEvent(Document_Row_OnSave);
            ((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
            // Fields subscribed here go straight to the processor, so they do not get the
            // OnDispose hook that SubScribe_Field adds.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row,field);
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation+=new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
        }

        /// <summary>
        /// The type check on sender makes a sender of another type skip the unsubscribe call; the
        /// same pattern is used in the three handlers below.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if(sender is IDocument)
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
                // The field's ParentRow is passed as the row because the processor chooses its
                // branch from the row's TypeName.
                UnSubScribe_Field((sender as IField).ParentRow,sender as IField);
            }
        }

        /// <summary>
        /// Save and delete events, including the cancellable "before" variants, are re-raised as
        /// document events with the same argument object the row supplied.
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
        /// Information from rows and from collections both ends up in the one Rise_OnInformation.
        /// </summary>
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
            // Once CleanResources has nulled the processor, late calls such as dispose handlers
            // firing afterwards return without doing anything.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }


        public void UnSubScribe_Field(IRow row,IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row,field);
        }
        
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            // Removing with new delegate instances works because C# delegate removal matches on
            // target and method, not on the delegate object.
            event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation-=new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete-=new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete-=new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave-=new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave-=new RowEvent(Document_Row_OnSave);
            // Guards a row with no field collection before walking its fields for unsubscription.
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row,field);
                }
            }
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation-=new InfoEvent(Document_OnInformationRowCollection);
        }

        protected override void CleanResources(bool force)
        {
            // Base resources are cleaned first; the processor is then disposed and nulled, so
            // every later UnSubScribe_ call stops at its null guard.
            base.CleanResources(force);
            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
            
        }

        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                // Case-sensitive match on DBSettingsKey, so "dbsettings" falls through to the base
                // method here, unlike in PieceByKey.
                case DBSettingsKey: return DBSettings_Constants.GetDefaultViewColumns(culture);
            }
            return base.GetDefaultRowViewColumns(part, culture);
        }

        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Adds nothing of its own; every view name is handled by the base method.
            return base.GetViewColumns(view_name, culture);
        }

        public override string GetPartView(string part)
        {
            switch (part)
            {
                // The DBSettings part has no named view and returns null; other parts are handled
                // by the base method.
                case DBSettingsKey: return null;
            }
            return base.GetPartView(part);
        }
        
        
    }

    /// <summary>
    /// Static lookups for this type's captions, statuses and columns that need no Document
    /// instance; part names are matched case-sensitively.
    /// </summary>
    public static class Document_Constants
    {
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                // "DBSettings" gets its caption from DBSettings_Constants; any other part name
                // gives null.
                case "DBSettings": return DBSettings_Constants.DBSettings_Caption(culture);
                default: return null;
            }
        }

        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            // Looks up the "Caption" string for the given culture in the Document resource set.
            System.Resources.ResourceManager res = BELLERIA.BLL.Objects.FDDBSettings.Resources.Document.ResourceManager;
            return res.GetString("Caption", Culture);
        }

        /// <summary>
        /// Returns a new, empty dictionary, the same as the instance GetStatusesList.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            System.Resources.ResourceManager res = BELLERIA.BLL.Objects.FDDBSettings.Resources.Document.ResourceManager;
            return list;
        }

        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                // Mirrors the instance override for "DBSettings", but gives null instead of
                // calling a base method for other parts.
                case "DBSettings": return DBSettings_Constants.GetDefaultViewColumns(culture);
                default: return null;
            }
        }

        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Gives null for every view name.
            return null;
        }

        public static string GetPartView(string part)
        {
            // Every part name, including "DBSettings", gives null.
            switch (part)
            {
                case "DBSettings": return null;
                default: return null;
            }
        }
        
        
    }
}
