using System;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using System.Data;
using System.Globalization;

using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Класс описывает документ типов.
    /// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
        #region document initialzation block
        /// <summary>
        /// Контейнер для типов полей
        /// </summary>
		public IRowCollection TypeListCollectionTemplate = null;
		
		/// <summary>
		/// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeList"/>
		/// </summary>
		public IRow TypeListTemplate = null;

		/// <summary>
		/// Контейнер для Описания частей
		/// </summary>
        public IRowCollection PartListCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.PartList"/>
        /// </summary>
        public IRow PartListTemplate = null;

		/// <summary>
		/// Контейнер поля части
		/// </summary>
        public IRowCollection PartListFieldCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.PartListField"/>
        /// </summary>
        public IRow PartListFieldTemplate = null;

		/// <summary>
		/// Контейнер методов поля
		/// </summary>
        public IRowCollection FieldMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.FieldMethods"/>
        /// </summary>
        public IRow FieldMethodsTemplate = null;

		/// <summary>
		/// Контейнер методов части
		/// </summary>
        public IRowCollection PartMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.PartMethods"/>
        /// </summary>
        public IRow PartMethodsTemplate = null;

		/// <summary>
		/// Контейнер возможных статусов планового документа
		/// </summary>
        public IRowCollection TypeStatusesCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeStatuses"/>
        /// </summary>
        public IRow TypeStatusesTemplate = null;

        /// <summary>
		/// Контейнер структуры режимов
        /// </summary>
        public IRowCollection TypeModeCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeMode"/>
        /// </summary>
        public IRow TypeModeTemplate = null;

        /// <summary>
		/// Контейнер структуры
        /// </summary>
        public IRowCollection TypeModeStructCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct"/>
        /// </summary>
        public IRow TypeModeStructTemplate = null;

        /// <summary>
		/// Контейнер поля структуры
        /// </summary>
        public IRowCollection ModeStructFieldCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.ModeStructField"/>
        /// </summary>
        public IRow ModeStructFieldTemplate = null;

        /// <summary>
		/// Контейнер методов поля структуры
        /// </summary>
        public IRowCollection StructFieldMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.StructFieldMethods"/>
        /// </summary>
        public IRow StructFieldMethodsTemplate = null;

        /// <summary>
		/// Контейнер методов структуры
        /// </summary>
        public IRowCollection ModeStructMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.ModeStructMethods"/>
        /// </summary>
        public IRow ModeStructMethodsTemplate = null;

        /// <summary>
		/// Контейнер методов режима
        /// </summary>
        public IRowCollection TypeModeMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeModeMethods"/>
        /// </summary>
        public IRow TypeModeMethodsTemplate = null;

		/// <summary>
		/// Контейнер методов документа
		/// </summary>
        public IRowCollection TypeMethodsCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.TypeMethods"/>
        /// </summary>
        public IRow TypeMethodsTemplate = null;

        /// <summary>
		/// Контейнер журнала, описывающий, как документы должны отображаться в журнале
        /// </summary>
        public IRowCollection JournalListCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.JournalList"/>
        /// </summary>
        public IRow JournalListTemplate = null;

        /// <summary>
        /// Контейнер для хранения зарегистрированных процедур
        /// </summary>
        public IRowCollection RegisteredProceduresListCollectionTemplate = null;

        /// <summary>
        /// Шаблон строки <see cref="BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList"/>
        /// </summary>
        public IRow RegisteredProceduresListTemplate = null;

		#endregion

        #region constants
        /// <summary>
        /// Имя контейнера для типов полей
        /// </summary>
        public const string TypeListKey = "TypeList";
		/// <summary>
        /// Имя УНИВЕРСАЛЬНОГО контейнера для типов полей
        /// </summary>
        public const string TypeListKey_Universal = "typelist";
		/// <summary>
        /// Название контейнера для типов полей
        /// </summary>
        public string TypeListCaption
        {
            get 
            {
                return SystemUtils.StringFromBase64String("VHlwZUxpc3Q=");
            } 
        } 
		/// <summary>
        /// Объект контейнера для типов полей
        /// </summary>
        public TypeListCollection TypeListCollection
        { 
            get 
            {
                return TypeListCollection_;
            } 
        }
		/// <summary>
        /// Объект контейнера для типов полей
        /// </summary>
        /// <remarks>
        /// <para>Для кеширования выбранного контейнера для работы в памяти</para>
        /// </remarks>
		public TypeListCollection TypeListCollection_ = null;
        /// <summary>
        /// Имя контейнера журнала, описывающего, как документы должны отображаться в журнале
        /// </summary>
        public const string JournalListKey = "JournalList";
		/// <summary>
        /// Имя УНИВЕРСАЛЬНОГО контейнера журнала, описывающего, как документы должны отображаться в журнале
        /// </summary>
        public const string JournalListKey_Universal = "journallist";
		/// <summary>
        /// Название контейнера журнала, описывающего, как документы должны отображаться в журнале
        /// </summary>
        public string JournalListCaption
        {
            get 
            {
                return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC70Ys=");
            } 
        } 
		/// <summary>
        /// Объект контейнера журнала, описывающего, как документы должны отображаться в журнале
        /// </summary>
        public JournalListCollection JournalListCollection
        { 
            get 
            {
                return JournalListCollection_;
            } 
        }
		/// <summary>
        /// Объект контейнера журнала, описывающего, как документы должны отображаться в журнале
        /// </summary>
        /// <remarks>
        /// <para>Для кеширования выбранного контейнера для работы в памяти</para>
        /// </remarks>
		public JournalListCollection JournalListCollection_ = null;
        /// <summary>
        /// Имя контейнера для хранения зарегистрированных процедур
        /// </summary>
        public const string RegisteredProceduresListKey = "RegisteredProceduresList";
		/// <summary>
        /// Имя УНИВЕРСАЛЬНОГО контейнера для хранения зарегистрированных процедур
        /// </summary>
        public const string RegisteredProceduresListKey_Universal = "registeredprocedureslist";
		/// <summary>
        /// Название контейнера для хранения зарегистрированных процедур
        /// </summary>
        public string RegisteredProceduresListCaption
        {
            get 
            {
                return SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw==");
            } 
        } 
		/// <summary>
        /// Объект контейнера для хранения зарегистрированных процедур
        /// </summary>
        public RegisteredProceduresListCollection RegisteredProceduresListCollection
        { 
            get 
            {
                return RegisteredProceduresListCollection_;
            } 
        }
		/// <summary>
        /// Объект контейнера для хранения зарегистрированных процедур
        /// </summary>
        /// <remarks>
        /// <para>Для кеширования выбранного контейнера для работы в памяти</para>
        /// </remarks>
		public RegisteredProceduresListCollection RegisteredProceduresListCollection_ = null;

        /// <summary>
        /// Версия текущего документа
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        #endregion

        /// <summary>
        /// Событие для работы с поведением документа
        /// </summary>
        protected FDTypeListEvents event_processor = new FDTypeListEvents();

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="manager">Работа с базой</param>
        /// <param name="sessionKey">Ключ сессии</param>
        /// <param name="typeName">Имя типа объекта</param>
        /// <param name="readOnly">Режим доступа</param>
        /// <param name="isNew">новый</param>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        { 
            // The constructor finishes all template and part registration before returning, so any
            // code that runs after construction can rely on every template field and the three
            // cached part collections being non-null.
            initDocument();
        }
		#region document initializer block
		/// <summary>
		/// Добавление всех частей в документ.
		/// </summary>
        private void initDocument()
        {
			// The event processor is initialised and subscribed to this document before any
			// template or row collection is created, so the rows built below can attach to an
			// already prepared processor.
			event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
			// Each part registers its collection template and then its row template in pairs. The
			// key passed to each pair must match the string used in GetDefaultRowViewColumns and
			// GetPartView, because those switches compare it case-sensitively.
			TypeListCollectionTemplate = new TypeListCollection(TypeListKey, this, null, true);
			base.addRowCollectionTemplate(TypeListCollectionTemplate);
            TypeListTemplate = new TypeList(manager_, this, null, null, null, true, TypeListKey);
            base.addRowTemplate(TypeListTemplate);
			PartListCollectionTemplate = new PartListCollection("PartList", this, null, true);
			base.addRowCollectionTemplate(PartListCollectionTemplate);
            PartListTemplate = new PartList(manager_, this, null, null, null, true, "PartList");
            base.addRowTemplate(PartListTemplate);
			PartListFieldCollectionTemplate = new PartListFieldCollection("PartListField", this, null, true);
			base.addRowCollectionTemplate(PartListFieldCollectionTemplate);
            PartListFieldTemplate = new PartListField(manager_, this, null, null, null, true, "PartListField");
            base.addRowTemplate(PartListFieldTemplate);
			FieldMethodsCollectionTemplate = new FieldMethodsCollection("FieldMethods", this, null, true);
			base.addRowCollectionTemplate(FieldMethodsCollectionTemplate);
            FieldMethodsTemplate = new FieldMethods(manager_, this, null, null, null, true, "FieldMethods");
            base.addRowTemplate(FieldMethodsTemplate);
			PartMethodsCollectionTemplate = new PartMethodsCollection("PartMethods", this, null, true);
			base.addRowCollectionTemplate(PartMethodsCollectionTemplate);
            PartMethodsTemplate = new PartMethods(manager_, this, null, null, null, true, "PartMethods");
            base.addRowTemplate(PartMethodsTemplate);
			TypeStatusesCollectionTemplate = new TypeStatusesCollection("TypeStatuses", this, null, true);
			base.addRowCollectionTemplate(TypeStatusesCollectionTemplate);
            TypeStatusesTemplate = new TypeStatuses(manager_, this, null, null, null, true, "TypeStatuses");
            base.addRowTemplate(TypeStatusesTemplate);
			TypeModeCollectionTemplate = new TypeModeCollection("TypeMode", this, null, true);
			base.addRowCollectionTemplate(TypeModeCollectionTemplate);
            TypeModeTemplate = new TypeMode(manager_, this, null, null, null, true, "TypeMode");
            base.addRowTemplate(TypeModeTemplate);
			TypeModeStructCollectionTemplate = new TypeModeStructCollection("TypeModeStruct", this, null, true);
			base.addRowCollectionTemplate(TypeModeStructCollectionTemplate);
            TypeModeStructTemplate = new TypeModeStruct(manager_, this, null, null, null, true, "TypeModeStruct");
            base.addRowTemplate(TypeModeStructTemplate);
			ModeStructFieldCollectionTemplate = new ModeStructFieldCollection("ModeStructField", this, null, true);
			base.addRowCollectionTemplate(ModeStructFieldCollectionTemplate);
            ModeStructFieldTemplate = new ModeStructField(manager_, this, null, null, null, true, "ModeStructField");
            base.addRowTemplate(ModeStructFieldTemplate);
			StructFieldMethodsCollectionTemplate = new StructFieldMethodsCollection("StructFieldMethods", this, null, true);
			base.addRowCollectionTemplate(StructFieldMethodsCollectionTemplate);
            StructFieldMethodsTemplate = new StructFieldMethods(manager_, this, null, null, null, true, "StructFieldMethods");
            base.addRowTemplate(StructFieldMethodsTemplate);
			ModeStructMethodsCollectionTemplate = new ModeStructMethodsCollection("ModeStructMethods", this, null, true);
			base.addRowCollectionTemplate(ModeStructMethodsCollectionTemplate);
            ModeStructMethodsTemplate = new ModeStructMethods(manager_, this, null, null, null, true, "ModeStructMethods");
            base.addRowTemplate(ModeStructMethodsTemplate);
			TypeModeMethodsCollectionTemplate = new TypeModeMethodsCollection("TypeModeMethods", this, null, true);
			base.addRowCollectionTemplate(TypeModeMethodsCollectionTemplate);
            TypeModeMethodsTemplate = new TypeModeMethods(manager_, this, null, null, null, true, "TypeModeMethods");
            base.addRowTemplate(TypeModeMethodsTemplate);
			TypeMethodsCollectionTemplate = new TypeMethodsCollection("TypeMethods", this, null, true);
			base.addRowCollectionTemplate(TypeMethodsCollectionTemplate);
            TypeMethodsTemplate = new TypeMethods(manager_, this, null, null, null, true, "TypeMethods");
            base.addRowTemplate(TypeMethodsTemplate);
			JournalListCollectionTemplate = new JournalListCollection(JournalListKey, this, null, true);
			base.addRowCollectionTemplate(JournalListCollectionTemplate);
            JournalListTemplate = new JournalList(manager_, this, null, null, null, true, JournalListKey);
            base.addRowTemplate(JournalListTemplate);
			RegisteredProceduresListCollectionTemplate = new RegisteredProceduresListCollection(RegisteredProceduresListKey, this, null, true);
			base.addRowCollectionTemplate(RegisteredProceduresListCollectionTemplate);
            RegisteredProceduresListTemplate = new RegisteredProceduresList(manager_, this, null, null, null, true, RegisteredProceduresListKey);
            base.addRowTemplate(RegisteredProceduresListTemplate);
            // Only the three top-level parts get a live collection in the piece collection. The
            // other twelve parts exist here only as templates.
            TypeListCollection_ = new TypeListCollection(TypeListKey, this, null);
            // The key given to PieceCollectionAdd is the same exact-case key that
            // loadCollectionBack later uses to read the collection back. Changing one without the
            // other makes that cast read a missing entry.
            PieceCollectionAdd(TypeListKey, TypeListCollection_);
            JournalListCollection_ = new JournalListCollection(JournalListKey, this, null);
            PieceCollectionAdd(JournalListKey, JournalListCollection_);
            RegisteredProceduresListCollection_ = new RegisteredProceduresListCollection(RegisteredProceduresListKey, this, null);
            PieceCollectionAdd(RegisteredProceduresListKey, RegisteredProceduresListCollection_);
		}
		
		#endregion

        /// <summary>
        /// Возвращает список статусов документа
        /// </summary>
        /// <param name="manager">Информация о системе</param>
        /// <returns>Список статусов документа</returns>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            // A new empty dictionary is returned on every call, so callers may change it without
            // affecting the document. This type defines no statuses of its own.
            Dictionary<Guid, string> lst = new Dictionary<Guid, string>();
            return lst;
        }

        /// <summary>
        /// Возвращает список статусов документа с учетом культуры
        /// </summary>
        /// <param name="Culture">Культура для отображения</param>
        /// <returns>Список статусов документа</returns>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> lst = new Dictionary<Guid, string>();
            return lst;
        }

        /// <summary>
        /// The explicit interface members forward to the public overrides, so callers that hold an
        /// IDocument get the same result as callers that hold the concrete type.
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
        /// Возвращает объект контейнера <see cref="BELLERIA.BLL.Document.IRowCollection"/> по имени
        /// </summary>
        /// <param name="Key">Имя контейнера из <see cref="PieceCollectionAdd(string,object)"/></param>
        /// <returns>Объект контейнера</returns>
        /// <remarks>
        /// <para>Метод используется для реализации обратной совместимости. В реальном документе он перегружен и должен возвращать объект в соответствии с переданным именем</para>
        /// </remarks>
        public override IRowCollection PieceByKey(string Key)
        {
            // A null, empty or whitespace key returns null before ToLower is called, which avoids
            // a null dereference.
            if (String.IsNullOrWhiteSpace(Key)) return null;
            // The key is lowercased and compared against the lowercase Universal constants, so
            // "TypeList", "typelist" and "TYPELIST" all resolve to the same collection. ToLower
            // uses the current culture.
            switch (Key.ToLower())
            {
                case TypeListKey_Universal:
                    return TypeListCollection_;
                case JournalListKey_Universal:
                    return JournalListCollection_;
                case RegisteredProceduresListKey_Universal:
                    return RegisteredProceduresListCollection_;
                // Only the three top-level parts can be reached by key. Any nested part name, such
                // as "PartList", returns null here.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Создает таблицу данных по ключу
        /// </summary>
        /// <param name="Key">Ключ таблицы данных</param>
        /// <returns>Таблицу данных</returns>
        public override DataTable CreateRowContainer(string Key)
        {
            // The same empty-key guard and case-insensitive lookup as PieceByKey apply here, so
            // both methods accept the same set of keys.
            if (String.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case TypeListKey_Universal:
                    // A throwaway row with no data is built against the cached collection only to
                    // obtain its table layout from CreateContainer. The row itself is discarded.
                    return ((IRow)new TypeList(TypeListCollection_, null)).CreateContainer;
                case JournalListKey_Universal:
                    return ((IRow)new JournalList(JournalListCollection_, null)).CreateContainer;
                case RegisteredProceduresListKey_Universal:
                    return ((IRow)new RegisteredProceduresList(RegisteredProceduresListCollection_, null)).CreateContainer;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Получить данные документа из БД
        /// </summary>
        /// <returns>true - загрузка прошла успешно</returns>
        protected override bool LoadDocumentContent()
        {
            // A document whose status is still Guid.Empty is moved to the first of the configured
            // initial statuses before the base load runs. A document that already has a status, or
            // one with no initial statuses configured, is left unchanged.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                // GetFirstStatuses is called a second time here. Index 0 is valid only because the
                // count was checked to be above zero in the condition above.
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }

            // The result of the base load is returned to the caller.
            return base.LoadDocumentContent();
        }

        /// <summary>
        /// Имя типа объекта
        /// </summary>
        public override string TypeName
        {
            // This name is also passed as the typeName argument when Template creates a new
            // document.
            get { return "FDTypeList"; }
        }

        /// <summary>
        /// Добавляем ссылку на документ и возвращаем его.
        /// </summary>
        public override IDocument IDocument
        {
            get { return this; }
        }

        /// <summary>
        /// Создает копию документа
        /// </summary>
        public override IDocument Template
        {
            get
            {
                // Every read creates a new, empty, writable document for the same manager and
                // session. Nothing is copied from this instance.
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        /// <summary>
        /// Может ли документ сохранять измения в журнал
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                // Changes to this document type are never written to the change journal.
                return false;
            }
        }

        /// <summary>
        /// Загрузка данных в кеш
        /// </summary>
        protected override void loadCollectionBack()
        {
            // The cached fields are re-bound from the piece collection using the exact-case keys
            // used in initDocument, then the base load runs. The casts throw if an entry under one
            // of these keys has a different type.
            TypeListCollection_ = (FDTypeList.TypeListCollection)PieceCollection_[TypeListKey];
            JournalListCollection_ = (FDTypeList.JournalListCollection)PieceCollection_[JournalListKey];
            RegisteredProceduresListCollection_ = (FDTypeList.RegisteredProceduresListCollection)PieceCollection_[RegisteredProceduresListKey];
            base.loadCollectionBack();
        }

        #region events block
        /// <summary>
        /// Добавление обработчиков событий для документа
        /// </summary>
        /// <param name="document">Документ</param>
        public void SubScribe_Document(IDocument document)
        {
            // Besides forwarding to the event processor, the document listens for its own dispose
            // event so that it unsubscribes itself when it is disposed.
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

        /// <summary>
        /// Добавление обработчиков событий для поля
        /// </summary>
        /// <param name="row">Строка</param>
        /// <param name="field">Поле</param>
        public void SubScribe_Field(IRow row, IField field)
        {
            // The field's dispose event triggers Document_Field_OnDispose, which unsubscribes the
            // field through its ParentRow.
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Добавление обработчиков событий для строки
        /// </summary>
        /// <param name="row">Строка</param>
        public void SubScribe_Row(IRow row)
        {
            // Row events are re-raised as document-level events through the Rise_ methods, so
            // subscribers to the document see save and delete events from every row.
            event_processor.SubScribe_Row(row);

            ((IRowEvents)row).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
            // Fields of the row are subscribed only through the event processor here. Fields
            // subscribed this way do not get their own dispose handler, unlike fields passed to
            // SubScribe_Field.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// Добавление обработчиков событий для коллекции строк
        /// </summary>
        /// <param name="rowCollection">Коллекцию строк</param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // Information messages from the collection are relayed to the document, and disposing
            // the collection unsubscribes it.
            event_processor.SubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }

        /// <summary>
        /// Документ запущен на удаление
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            // The type check ignores senders of any other type, so a mismatched sender never
            // reaches the unsubscribe call.
            if (sender is BELLERIA.BLL.Document.IDocument)
            {
                UnSubScribe_Document(sender as IDocument);
            }
        }

        /// <summary>
        /// Коллекция строк запущена на удаление
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
            {
                UnSubScribe_RowCollection(sender as IRowCollection);
            }
        }

        /// <summary>
        /// Строка запущена на удаление
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
            {
                UnSubScribe_Row(sender as IRow);
            }
        }

        /// <summary>
        /// Поле строки запущено на удаление
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is IField)
            {
                // The owning row is taken from the field itself, because the dispose event carries
                // only the field as sender.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// Событие, которое вызывается после сохранения строки.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            // Each row handler below only relays the event to document subscribers. For the cancel
            // events, whatever the document subscribers set on the args flows back to the row that
            // raised the event.
            Rise_OnSaveRow(e);
        }

        /// <summary>
        /// Событие, которое вызывается перед сохранением строки.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        /// <summary>
        /// Событие, вызывается при удалении строки в коллекции
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            Rise_OnDeleteRow(e);
        }

        /// <summary>
        /// Событие, вызывается перед удалением строки в коллекции
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
        {
            Rise_OnBeforeDeleteRow(e);
        }

        /// <summary>
        /// Прокидываем событие информирования строки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            // Information from rows and from row collections goes to the same document-level
            // event, so the two sources cannot be told apart there.
            Rise_OnInformation(e);
        }

        /// <summary>
        /// Прокидываем событие информирования коллекции строк
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        /// <summary>
        /// Удаление обработчиков событий для документа
        /// </summary>
        /// <param name="document">Документ</param>
        public void UnSubScribe_Document(IDocument document)
        {
            // The event processor is set to null in CleanResources. Dispose events that arrive
            // after cleanup would otherwise dereference null, so all four unsubscribe methods
            // return early at that point.
            if (event_processor == null) return;

            event_processor.UnSubScribe_Document(document);
        }

        /// <summary>
        /// Удаление обработчиков событий для поля
        /// </summary>
        /// <param name="row">Строка</param>
        /// <param name="field">Поле</param>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null) return;

            event_processor.UnSubScribe_Field(row, field);
        }

        /// <summary>
        /// Удаление обработчиков событий для строки
        /// </summary>
        /// <param name="row">Строка</param>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;

            // Each handler is removed with a new delegate built over the same method and target.
            // Delegates compare equal by target and method, so each one removes the handler that
            // SubScribe_Row added.
            event_processor.UnSubScribe_Row(row);

            ((IRowEvents)row).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

            // Fields may already be gone while a row is being disposed, so a null field list is
            // skipped.
            if (row.Fields != null)
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
        }

        /// <summary>
        /// Удаление обработчиков событий для коллекции строк
        /// </summary>
        /// <param name="rowCollection">Коллекцию строк</param>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            // Only the information handler is removed here. The dispose handler stays attached.
            event_processor.UnSubScribe_RowCollection(rowCollection);
            (rowCollection as IRowCollectionEvents).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
        }
        #endregion

        /// <summary>
        /// Очищает ресурсы
        /// </summary>
        /// <param name="force">Принудительно очищать все ресурсы</param>
        protected override void CleanResources(bool force)
        {
            // Base resources are released first and the event processor second, after which every
            // unsubscribe call becomes a no-op.
            base.CleanResources(force);

            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }

        /// <summary>
        /// Возвращает список колонок описанных по представлению по умолчанию для части
        /// </summary>
        /// <param name="part">Идентификатор части</param>
        /// <param name="culture">Текуща культура</param>
        /// <returns>Коллекция параметров журнала по умолчанию для части документа</returns>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // Part names are matched case-sensitively here, unlike PieceByKey. Unknown parts fall
            // through to the base implementation.
            switch (part)
            {
                case TypeListKey:
                    return TypeList_Constants.GetDefaultViewColumns(culture);
                case "PartList":
                    return PartList_Constants.GetDefaultViewColumns(culture);
                case "PartListField":
                    return PartListField_Constants.GetDefaultViewColumns(culture);
                case "FieldMethods":
                    return FieldMethods_Constants.GetDefaultViewColumns(culture);
                case "PartMethods":
                    return PartMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeStatuses":
                    return TypeStatuses_Constants.GetDefaultViewColumns(culture);
                case "TypeMode":
                    return TypeMode_Constants.GetDefaultViewColumns(culture);
                case "TypeModeStruct":
                    return TypeModeStruct_Constants.GetDefaultViewColumns(culture);
                case "ModeStructField":
                    return ModeStructField_Constants.GetDefaultViewColumns(culture);
                case "StructFieldMethods":
                    return StructFieldMethods_Constants.GetDefaultViewColumns(culture);
                case "ModeStructMethods":
                    return ModeStructMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeModeMethods":
                    return TypeModeMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeMethods":
                    return TypeMethods_Constants.GetDefaultViewColumns(culture);
                case JournalListKey:
                    return JournalList_Constants.GetDefaultViewColumns(culture);
                case RegisteredProceduresListKey:
                    return RegisteredProceduresList_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>
        /// Возвращает запрашиваемое представление документа или его части
        /// </summary>
        /// <param name="view_name">Имя представления</param>
        /// <param name="culture">Культура</param>
        /// <returns>Колекция полей для представления</returns>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // No document-specific views exist, so every request goes to the base implementation.
            return base.GetViewColumns(view_name, culture);
        }

        /// <summary>
        /// Возвращает имя представления для части по умолчанию
        /// </summary>
        /// <param name="part">Часть</param>
        /// <returns>Имя представления</returns>
        public override string GetPartView(string part)
        {
            // None of the fifteen parts has a named default view. Only unknown part names reach
            // the base implementation.
            switch (part)
            {
                case TypeListKey:
                    return null;
                case "PartList":
                    return null;
                case "PartListField":
                    return null;
                case "FieldMethods":
                    return null;
                case "PartMethods":
                    return null;
                case "TypeStatuses":
                    return null;
                case "TypeMode":
                    return null;
                case "TypeModeStruct":
                    return null;
                case "ModeStructField":
                    return null;
                case "StructFieldMethods":
                    return null;
                case "ModeStructMethods":
                    return null;
                case "TypeModeMethods":
                    return null;
                case "TypeMethods":
                    return null;
                case JournalListKey:
                    return null;
                case RegisteredProceduresListKey:
                    return null;
                default:
                    return base.GetPartView(part);
            }
        }
	}

    /// <summary>
    /// Класс описывает константы для работы с объектом
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Возвращает заголовок части
        /// </summary>
        /// <param name="part">Идентификатор части</param>
        /// <param name="culture">Текущая культура</param>
        /// <returns>Заголовок части</returns>
        public static string PartCaption(string part, CultureInfo culture)
        {
            // This switch uses literal strings that must stay equal to the keys used in
            // initDocument. An unknown part returns null rather than throwing.
            switch (part)
            {
                case "TypeList":
                    return TypeList_Constants.TypeList_Caption(culture);
                case "PartList":
                    return PartList_Constants.PartList_Caption(culture);
                case "PartListField":
                    return PartListField_Constants.PartListField_Caption(culture);
                case "FieldMethods":
                    return FieldMethods_Constants.FieldMethods_Caption(culture);
                case "PartMethods":
                    return PartMethods_Constants.PartMethods_Caption(culture);
                case "TypeStatuses":
                    return TypeStatuses_Constants.TypeStatuses_Caption(culture);
                case "TypeMode":
                    return TypeMode_Constants.TypeMode_Caption(culture);
                case "TypeModeStruct":
                    return TypeModeStruct_Constants.TypeModeStruct_Caption(culture);
                case "ModeStructField":
                    return ModeStructField_Constants.ModeStructField_Caption(culture);
                case "StructFieldMethods":
                    return StructFieldMethods_Constants.StructFieldMethods_Caption(culture);
                case "ModeStructMethods":
                    return ModeStructMethods_Constants.ModeStructMethods_Caption(culture);
                case "TypeModeMethods":
                    return TypeModeMethods_Constants.TypeModeMethods_Caption(culture);
                case "TypeMethods":
                    return TypeMethods_Constants.TypeMethods_Caption(culture);
                case "JournalList":
                    return JournalList_Constants.JournalList_Caption(culture);
                case "RegisteredProceduresList":
                    return RegisteredProceduresList_Constants.RegisteredProceduresList_Caption(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Возвращает заголовок документа в соответствии с культурой
        /// </summary>
        /// <param name="Culture">Культура</param>
        /// <returns>Заголовок документа</returns>
        public static string Caption(CultureInfo Culture)
        {
            // The lookup uses the given culture, and the resource manager falls back through
            // parent cultures to the neutral resources.
            System.Resources.ResourceManager rm =BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Возвращает перечень статусов согласования в соответствии с культурой
        /// </summary>
        /// <param name="Culture">Культура</param>
        /// <returns>Перечень статусов согласования</returns>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            // The result is always an empty dictionary, and the resource manager that is fetched
            // is never read.
            Dictionary<Guid, string> lst = new Dictionary<Guid, string>();
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return lst;
        }

        /// <summary>
        /// Возвращает список колонок описанных по представлению по умолчанию для части
        /// </summary>
        /// <param name="part">Идентификатор части</param>
        /// <param name="culture">Текуща культура</param>
        /// <returns>Коллекция параметров журнала по умолчанию для части документа</returns>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // This is the static counterpart of the instance override, but an unknown part returns
            // null here instead of reaching a base implementation.
            switch (part)
            {
                case "TypeList":
                    return TypeList_Constants.GetDefaultViewColumns(culture);
                case "PartList":
                    return PartList_Constants.GetDefaultViewColumns(culture);
                case "PartListField":
                    return PartListField_Constants.GetDefaultViewColumns(culture);
                case "FieldMethods":
                    return FieldMethods_Constants.GetDefaultViewColumns(culture);
                case "PartMethods":
                    return PartMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeStatuses":
                    return TypeStatuses_Constants.GetDefaultViewColumns(culture);
                case "TypeMode":
                    return TypeMode_Constants.GetDefaultViewColumns(culture);
                case "TypeModeStruct":
                    return TypeModeStruct_Constants.GetDefaultViewColumns(culture);
                case "ModeStructField":
                    return ModeStructField_Constants.GetDefaultViewColumns(culture);
                case "StructFieldMethods":
                    return StructFieldMethods_Constants.GetDefaultViewColumns(culture);
                case "ModeStructMethods":
                    return ModeStructMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeModeMethods":
                    return TypeModeMethods_Constants.GetDefaultViewColumns(culture);
                case "TypeMethods":
                    return TypeMethods_Constants.GetDefaultViewColumns(culture);
                case "JournalList":
                    return JournalList_Constants.GetDefaultViewColumns(culture);
                case "RegisteredProceduresList":
                    return RegisteredProceduresList_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Возвращает запрашиваемое представление документа или его части
        /// </summary>
        /// <param name="view_name">Имя представления</param>
        /// <param name="culture">Культура</param>
        /// <returns>Колекция полей для представления</returns>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Always returns null, so no named views are defined for this type.
            return null;
        }

        /// <summary>
        /// Возвращает имя представления для части по умолчанию
        /// </summary>
        /// <param name="part">часть</param>
        /// <returns>Имя представления</returns>
        public static string GetPartView(string part)
        {
            // Every branch returns null, including the default branch, so the result never depends
            // on the part name.
            switch (part)
            {
                case "TypeList":
                    return null;
                case "PartList":
                    return null;
                case "PartListField":
                    return null;
                case "FieldMethods":
                    return null;
                case "PartMethods":
                    return null;
                case "TypeStatuses":
                    return null;
                case "TypeMode":
                    return null;
                case "TypeModeStruct":
                    return null;
                case "ModeStructField":
                    return null;
                case "StructFieldMethods":
                    return null;
                case "ModeStructMethods":
                    return null;
                case "TypeModeMethods":
                    return null;
                case "TypeMethods":
                    return null;
                case "JournalList":
                    return null;
                case "RegisteredProceduresList":
                    return null;
                default:
                    return null;
            }
        }
    }
}
