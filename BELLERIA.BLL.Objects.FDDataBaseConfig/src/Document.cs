/*
 * Builds a configuration document from keyed row collections and relays its rows' events as
 * document events. Construction registers template collections and template rows for three row
 * kinds (FDDataBaseConfig, FDDBCWorkPlaces, FDDBCHostedTypes), then creates live collections for
 * the first two. PieceByKey and CreateRowContainer lowercase the key and compare it with the
 * _Universal constants, while the journal-column and view lookups compare exact-case keys. Each
 * row calls SubScribe_Row on its document, which hooks the row's save, delete and information
 * events and re-raises them through the document's Rise_* methods; dispose handlers undo the
 * subscriptions. Document_Constants offers the per-part caption and column lookups without needing
 * a document instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    /// <summary>
    /// Документ конфигурации базы данных
    /// </summary>
    public class Document : BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {
        /// <summary>
        /// Created with the document and initialised first in initDocument. CleanResources disposes
        /// it and sets it to null, after which every UnSubScribe_* method returns without doing
        /// anything.
        /// </summary>
        protected FDDataBaseConfigEvents event_processor = new FDDataBaseConfigEvents();
        /// <summary>
        /// структура строки FDDataBaseConfig
        /// </summary>
        public IRowCollection FDDataBaseConfigCollectionTemplate;
        /// <summary>
        /// Шаблон строки таблицы FDDataBaseConfig
        /// </summary>
        public IRow FDDataBaseConfigTemplate;
        /// <summary>
        /// структура строки FDDBCWorkPlaces
        /// </summary>
        public IRowCollection FDDBCWorkPlacesCollectionTemplate;
        /// <summary>
        /// Шаблон строки таблицы FDDBCWorkPlaces
        /// </summary>
        public IRow FDDBCWorkPlacesTemplate;
        /// <summary>
        /// структура строки FDDBCHostedTypes
        /// </summary>
        public IRowCollection FDDBCHostedTypesCollectionTemplate;
        /// <summary>
        /// Шаблон строки таблицы FDDBCHostedTypes
        /// </summary>
        public IRow FDDBCHostedTypesTemplate;
        /// <summary>
        /// ключ коллекции FDDataBaseConfig
        /// </summary>
        public const string FDDataBaseConfigKey = "FDDataBaseConfig";
        /// <summary>
        /// Lowercase twin of FDDataBaseConfigKey. PieceByKey and CreateRowContainer lowercase the
        /// incoming key before matching, so both "FDDATABASECONFIG" and "FDDataBaseConfig" reach
        /// this case.
        /// </summary>
        public const string FDDataBaseConfigKey_Universal = "fddatabaseconfig";
        /// <summary>
        /// ключ коллекции FDDBCWorkPlaces
        /// </summary>
        public const string FDDBCWorkPlacesKey = "FDDBCWorkPlaces";
        /// <summary>
        /// Lowercase twin used the same way for FDDBCWorkPlaces lookups, so matching ignores the
        /// case of the caller's key.
        /// </summary>
        public const string FDDBCWorkPlacesKey_Universal = "fddbcworkplaces";
        /// <summary>
        /// Caption FDDataBaseConfig
        /// </summary>
        public string FDDataBaseConfigCaption { get { return SystemUtils.StringFromBase64String("RkREYXRhQmFzZUNvbmZpZw=="); } }
        /// <summary>
        /// коллекция строк FDDataBaseConfig
        /// </summary>
        public FDDataBaseConfigCollection FDDataBaseConfigCollection { get { return FDDataBaseConfigCollection_; } }
        /// <summary>
        /// Caption FDDBCWorkPlaces
        /// </summary>
        public string FDDBCWorkPlacesCaption { get { return SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQu9C10L3QvdGL0LUg0L/RgNC40LvQvtC20LXQvdC40Y8="); } }
        /// <summary>
        /// коллекция строк FDDBCWorkPlaces
        /// </summary>
        public FDDBCWorkPlacesCollection FDDBCWorkPlacesCollection { get { return FDDBCWorkPlacesCollection_; } }
        /// <summary>
        /// коллекция строк FDDataBaseConfig
        /// </summary>
        public FDDataBaseConfigCollection FDDataBaseConfigCollection_ = null;
        /// <summary>
        /// коллекция строк FDDBCWorkPlaces
        /// </summary>
        public FDDBCWorkPlacesCollection FDDBCWorkPlacesCollection_ = null;

        /// <summary>
        /// Версия документа
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The base constructor runs first with the session, type name and flags; only then does
        /// initDocument create the templates and collections, so the collection properties are null
        /// until this constructor finishes.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        /// <summary>
        /// Инициализация документа
        /// </summary>
        private void initDocument()
        {
            // The event processor receives manager_, which the base constructor has already set,
            // and is then attached to this document before any row or collection exists.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            // Template collections and template rows are registered before the live collections
            // are created. A non-template FDDataBaseConfig row asks its document for
            // GetRowTemplate by type name during initRow, so the template is already present when
            // the first live row appears.
            FDDataBaseConfigCollectionTemplate = new FDDataBaseConfigCollection(FDDataBaseConfigKey, this, null, true);
            addRowCollectionTemplate(FDDataBaseConfigCollectionTemplate);
            FDDataBaseConfigTemplate = new FDDataBaseConfig(manager_, this, null, null, null, true, FDDataBaseConfigKey);
            addRowTemplate(FDDataBaseConfigTemplate);

            FDDBCWorkPlacesCollectionTemplate = new FDDBCWorkPlacesCollection(FDDBCWorkPlacesKey, this, null, true);
            addRowCollectionTemplate(FDDBCWorkPlacesCollectionTemplate);
            FDDBCWorkPlacesTemplate = new FDDBCWorkPlaces(manager_, this, null, null, null, true, FDDBCWorkPlacesKey);
            addRowTemplate(FDDBCWorkPlacesTemplate);

            // FDDBCHostedTypes uses literal keys and gets only a template collection and template
            // row, with no live collection. As a result, PieceByKey and CreateRowContainer fall
            // through to null for it.
            FDDBCHostedTypesCollectionTemplate = new FDDBCHostedTypesCollection("FDDBCHostedTypes", this, null, true);
            addRowCollectionTemplate(FDDBCHostedTypesCollectionTemplate);
            FDDBCHostedTypesTemplate = new FDDBCHostedTypes(manager_, this, null, null, null, true, "FDDBCHostedTypes");
            addRowTemplate(FDDBCHostedTypesTemplate);

            //// Создание коллекций строк документа
            FDDataBaseConfigCollection_ = new FDDataBaseConfigCollection(FDDataBaseConfigKey, this, null);
            // The live collection is stored under the exact-case key; loadCollectionBack later
            // reads it back from PieceCollection_ with the same key and casts it, so the key and
            // the stored type must stay in step.
            PieceCollectionAdd(FDDataBaseConfigKey, FDDataBaseConfigCollection_);

            FDDBCWorkPlacesCollection_ = new FDDBCWorkPlacesCollection(FDDBCWorkPlacesKey, this, null);
            PieceCollectionAdd(FDDBCWorkPlacesKey, FDDBCWorkPlacesCollection_);
        }


        /// <summary>
        /// Выдать список статусов документа
        /// </summary>
        public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager)
        {
            // No statuses are defined for this document, so the list is always empty; the culture
            // overload below behaves the same way.
            Dictionary<System.Guid, string> result = new Dictionary<System.Guid, string>();

            return result;
        }

        /// <summary>
        /// Выдать список статусов документа для культуры
        /// </summary>
        public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<System.Guid, string> result = new Dictionary<System.Guid, string>();

            return result;
        }

        /// <summary>
        /// The explicit IDocument implementations forward to the public overrides, so callers
        /// holding the interface get the same empty dictionaries.
        /// </summary>
        Dictionary<System.Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }

        Dictionary<System.Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }

        /// <summary>
        /// Выдает коллекцию строк документа по ключу
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // Null or blank keys return null before ToLower is called, since ToLower on a null key
            // would throw.
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                // Only the two live collections are reachable; any other key, including
                // "FDDBCHostedTypes", returns null.
                case FDDataBaseConfigKey_Universal:                   
                    return FDDataBaseConfigCollection_;

                case FDDBCWorkPlacesKey_Universal:                   
                    return FDDBCWorkPlacesCollection_;

                default: return null;
            }
        }
        /// <summary>
        /// Выдает объект DataTable, являющийся целевым местом для последующей загрузки в него данных из БД
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            // Same key rule as PieceByKey: blank gives null, and otherwise the lowercased key is
            // matched against the _Universal constants.
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case FDDataBaseConfigKey_Universal:
                    // A temporary row is built in the live collection with no parent row, and its
                    // CreateContainer supplies the DataTable shape. With two arguments, C#
                    // overload resolution picks the two-parameter constructor, so the row is not
                    // marked new and gets no ID.
                    return new FDDataBaseConfig(FDDataBaseConfigCollection_, null).CreateContainer;

                case FDDBCWorkPlacesKey_Universal:
                    return new FDDBCWorkPlaces(FDDBCWorkPlacesCollection_, null).CreateContainer;


                default: return null;
            }
        }


        /// <summary>
        /// Переопределяется в конкретном документе для загрузки документа
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            // Set document's start status
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                // The status is set only when first statuses exist and no status has been assigned
                // yet (StatusID is Guid.Empty). In that case the first entry of GetFirstStatuses
                // becomes the start status; an already loaded status is left unchanged.
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            // The base load runs after the start status is chosen, and the method returns true
            // whatever the base call yields.
            base.LoadDocumentContent();
            return true;
        }

        /// <summary>
        /// Типовое имя документа
        /// </summary>
        public override string TypeName
        {
            // The constant key is returned regardless of the typeName passed to the constructor.
            get { return FDDataBaseConfigKey; }
        }

        public override IDocument IDocument { get { return this; } }

        /// <summary>
        /// Шаблон документа
        /// </summary>
        public override IDocument Template
        {
            // Each access builds a fresh document (not read-only, new), running initDocument and
            // its event subscription again; the result is not cached.
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }

        /// <summary>
        /// Возвращает true , если объект документа подлежит журированию
        /// </summary>
        public override bool IsLoggable { get { return false; } }

        /// <summary>
        /// Подгрузка связбанных строк и коллекций
        /// </summary>
        protected override void loadCollectionBack()
        {
            // Получение ссылок на объекты строк и колекций строк документа
            FDDataBaseConfigCollection_ = (FDDataBaseConfigCollection)this.PieceCollection_[FDDataBaseConfigKey];
            // Together with the line above, this points the typed fields at the collections stored
            // in PieceCollection_ under the same keys, before the base class continues loading.
            FDDBCWorkPlacesCollection_ = (FDDBCWorkPlacesCollection)this.PieceCollection_[FDDBCWorkPlacesKey];
            base.loadCollectionBack();
        }

        // Контроль удаления документа
        public void SubScribe_Document(IDocument document)
        {
            // Besides registering with the event processor, the document's OnDispose is hooked so
            // that disposal calls UnSubScribe_Document for it.
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        // Контроль удаления поля
        public void SubScribe_Field(IRow row, IField field)
        {
            // The field is registered with the processor, and its OnDispose is routed to
            // Document_Field_OnDispose, which unsubscribes the field through its ParentRow.
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        // Контроль удаления строки документа
        public void SubScribe_Row(IRow row)
        {
            // Five row events are relayed to the document's Rise_* methods, and the row's
            // OnBeforeDispose triggers UnSubScribe_Row. The loop below registers each field with
            // the event processor directly, so those fields get no Document_Field_OnDispose hook.
            // It iterates the fields that exist at call time; FDDataBaseConfig calls this after
            // adding Name and Naote.
            event_processor.SubScribe_Row(row);
            ((IRowEvents)row).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }
        // Контроль удаления коллекции
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // The collection's information messages go to the same Rise_OnInformation as row
            // messages, and its disposal triggers UnSubScribe_RowCollection.
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }



        private void Document_OnDispose(object sender, EventArgs e)
        {
            // Each dispose handler checks the sender's interface and ignores senders of any other
            // type.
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
                // The field's ParentRow is used as the row argument, so a field whose ParentRow
                // was never set is unsubscribed with a null row.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            // The save, before-save, delete and before-delete handlers pass the row's event
            // arguments unchanged to the matching document-level Rise_* method.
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
        /// <summary>
        /// Получено информационное сообщение
        /// </summary>
        private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            // Row and collection information events both end in this single Rise_OnInformation
            // call.
            Rise_OnInformation(e);
        }
        /// <summary>
        ///  хранилище получено сообщение
        /// </summary>
        private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            Rise_OnInformation(e);
        }


        // прекращение контроля удаления документа
        public void UnSubScribe_Document(IDocument document)
        {
            // This guard turns dispose notifications that arrive after CleanResources into no-ops.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }

        // прекращение контроля удаления поля
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);
        }
        // прекращение контроля удаления строки
        public void UnSubScribe_Row(IRow row) {
            // This mirrors SubScribe_Row. Removing with a newly created delegate works because C#
            // delegates compare equal when they have the same target and method.
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            ((IRowEvents)row).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

            // Field unsubscription is skipped when the row has no field collection.
            if (row.Fields != null)
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
        }

        // прекращение контроля удаления коллекции строк
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            // The processor entry and the information handler are removed; the OnDispose hook
            // added in SubScribe_RowCollection is not touched here.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
        }

        /// <summary>
        /// Очистка ресурсов а так же связанных с объектом классов.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            // Base cleanup runs first; then the processor is disposed and set to null, which makes
            // the later UnSubScribe_* calls return early.
            base.CleanResources(force);
            if (this.event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }

        #region методы IFDCustomObjects

        /// <summary>  
        /// Выдать список колонок по умолчанию для конкретного бизнес-объекта. Колонки должны возвращаться со своими названиями в культуре, переданное в объекте culture  
        /// </summary>  
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            // Unlike PieceByKey, this matches exact-case part names, so "fddbcworkplaces" falls to
            // the base implementation. Each known part delegates to its row type's constants
            // class.
            switch (part)
            {
                case FDDataBaseConfigKey:
                    return FDDataBaseConfig_Constants.GetDefaultViewColumns(culture);
                case FDDBCWorkPlacesKey:
                    return FDDBCWorkPlaces_Constants.GetDefaultViewColumns(culture);
                case "FDDBCHostedTypes":
                    return FDDBCHostedTypes_Constants.GetDefaultViewColumns(culture);

                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>  
        /// Выдать список колонок по списку идентификаторов бизнес-объекта с view  
        /// </summary>  
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            // No document-specific views exist, so the call passes straight to the base.
            return base.GetViewColumns(view_name, culture);
        }

        /// <summary>  
        /// Выдает обращение к объекту view по имени   
        /// </summary>  
        public override string GetPartView(string part)
        {
            // All three known parts map to a null view name; other names are resolved by the base.
            switch (part)
            {
                case FDDataBaseConfigKey:
                    return null;
                case FDDBCWorkPlacesKey:
                    return null;
                case "FDDBCHostedTypes":
                    return null;

                default:
                    return base.GetPartView(part);
            }
        }
        #endregion методы IFDCustomObjects
    }
    /// <summary>
    /// Static counterparts of the document's per-part lookups that need no document instance.
    /// Unknown parts return null here instead of deferring to a base class.
    /// FDDataBaseConfig_TypeName has the same value as Document.FDDataBaseConfigKey, so both
    /// switches accept the same part names.
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Maps a part name to its row type's localized caption. For FDDataBaseConfig this reads
        /// the Document resource key "Caption", the same entry that Caption below returns.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName:
                    return FDDataBaseConfig_Constants.FDDataBaseConfig_Caption(culture);
                case "FDDBCWorkPlaces":
                    return FDDBCWorkPlaces_Constants.FDDBCWorkPlaces_Caption(culture);
                case "FDDBCHostedTypes":
                    return FDDBCHostedTypes_Constants.FDDBCHostedTypes_Caption(culture);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Заголовок типового документа
        /// </summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            // ResourceManager.GetString returns null when the key is missing and uses the current
            // UI culture when Culture is null.
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Dictionary со списком статусов для использования в ComboBox и подобных элементах
        /// </summary>
        public static Dictionary<System.Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            // No statuses are defined, so an empty dictionary is returned.
            Dictionary<System.Guid, string> result = new Dictionary<System.Guid, string>();
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.Document.ResourceManager;
            return result;
        }

        /// <summary>  
        /// Выдать список колонок по умолчанию для конкретного бизнес-объекта. Колонки должны возвращаться со своими названиями в культуре, переданное в объекте culture  
        /// </summary>  
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            // Same mapping as Document.GetDefaultRowViewColumns, except that unknown parts yield
            // null.
            switch (part)
            {
                case FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName:
                    return FDDataBaseConfig_Constants.GetDefaultViewColumns(culture);
                case "FDDBCWorkPlaces":
                    return FDDBCWorkPlaces_Constants.GetDefaultViewColumns(culture);
                case "FDDBCHostedTypes":
                    return FDDBCHostedTypes_Constants.GetDefaultViewColumns(culture);

                default:
                    return null;
            }
        }

        /// <summary>  
        /// Выдать список колонок по списку идентификаторов бизнес-объекта с view  
        /// </summary>  
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            // Always returns null.
            return null;
        }

        /// <summary>  
        /// Выдает обращение к объекту view по имени   
        /// </summary>  
        public static string GetPartView(string part)
        {
            // Every branch, known or unknown, returns null.
            switch (part)
            {
                case FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName:
                    return null;
                case "FDDBCWorkPlaces":
                    return null;
                case "FDDBCHostedTypes":
                    return null;

                default:
                    return null;
            }
        }
    }
}
