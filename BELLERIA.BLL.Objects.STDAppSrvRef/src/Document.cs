using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
    /// <summary>
	/// Документ Задачи и уведомления
	/// </summary>
    public class Document:
        BELLERIA.BLL.Document.Document,
        BELLERIA.BLL.Document.IObjectSubscriber,
        BELLERIA.BLL.Document.IDocument
    {
    
    
        #region Commoty kinds

        #region Branch

        #region Commoty kind Задача – тип

		/// <summary>
		/// Шаблон коллекции строк Задача – тип
		/// </summary>
		public IRowCollection STDAppSrvTaskTypeCollectionTemplate;

		/// <summary>
		/// This is the row template for the kind. It is assigned in initDocument and kept apart
		/// from the collection template.
		/// </summary>
		public IRow STDAppSrvTaskTypeTemplate;
		

        /// <summary>
        /// Ключ STDAppSrvTaskType
        /// </summary>
        public const string STDAppSrvTaskTypeKey = "STDAppSrvTaskType";

        /// <summary>
        /// Ключ STDAppSrvTaskType
        /// </summary>
        public const string STDAppSrvTaskTypeKey_Universal = "stdappsrvtasktype";
        
		/// <summary>
		/// Заголовок STDAppSrvTaskType
		/// </summary>
		
        public string STDAppSrvTaskTypeCaption
        {
            get
            {
                // The caption is stored as Base64 text and decoded on every read. It does not
                // depend on culture, unlike Document_Constants.PartCaption.
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQtNCw0YfQuA==");
            }
        }

        /// <summary>
        /// This is a public backing field. loadCollectionBack replaces it after a load, so a
        /// reference taken before the load may point to a collection that is no longer in use.
        /// </summary>
        public STDAppSrvTaskTypeCollection STDAppSrvTaskTypeCollection_ = null;
		
		/// <summary>
		/// Коллекция строк Задача – тип
		/// </summary>
		public STDAppSrvTaskTypeCollection STDAppSrvTaskTypeCollection 
		{ 
			get
			{
				return STDAppSrvTaskTypeCollection_;
			} 
		}

        #endregion

        #region Commoty kind Записи лога – тип

		/// <summary>
		/// Шаблон коллекции строк Записи лога – тип
		/// </summary>
		public IRowCollection STDAppSrvTaskLOGTypeCollectionTemplate;

		public IRow STDAppSrvTaskLOGTypeTemplate;
		

        /// <summary>
        /// Ключ STDAppSrvTaskLOGType
        /// </summary>
        public const string STDAppSrvTaskLOGTypeKey = "STDAppSrvTaskLOGType";

        /// <summary>
        /// Ключ STDAppSrvTaskLOGType
        /// </summary>
        public const string STDAppSrvTaskLOGTypeKey_Universal = "stdappsrvtasklogtype";
        
		/// <summary>
		/// Заголовок STDAppSrvTaskLOGType
		/// </summary>
		
        public string STDAppSrvTaskLOGTypeCaption
        {
            get
            {
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0L7QsdGL0YLQuNGPINGB0LXRgNCy0LXRgNC90L7QuSDQt9Cw0LTQsNGH0Lg=");
            }
        }

        public STDAppSrvTaskLOGTypeCollection STDAppSrvTaskLOGTypeCollection_ = null;
		
		/// <summary>
		/// Коллекция строк Записи лога – тип
		/// </summary>
		public STDAppSrvTaskLOGTypeCollection STDAppSrvTaskLOGTypeCollection 
		{ 
			get
			{
				return STDAppSrvTaskLOGTypeCollection_;
			} 
		}

        #endregion

        #region Commoty kind LIB – тип

		/// <summary>
		/// Шаблон коллекции строк LIB – тип
		/// </summary>
		public IRowCollection STDAppSrvLIBTypeCollectionTemplate;

		public IRow STDAppSrvLIBTypeTemplate;
		

        /// <summary>
        /// Ключ STDAppSrvLIBType
        /// </summary>
        public const string STDAppSrvLIBTypeKey = "STDAppSrvLIBType";

        /// <summary>
        /// Ключ STDAppSrvLIBType
        /// </summary>
        public const string STDAppSrvLIBTypeKey_Universal = "stdappsrvlibtype";
        
		/// <summary>
		/// Заголовок STDAppSrvLIBType
		/// </summary>
		
        public string STDAppSrvLIBTypeCaption
        {
            get
            {
                return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC90LDQt9C90LDRh9C10L3QuNGPINCx0LjQsdC70LjQvtGC0LXQutC4");
            }
        }

        public STDAppSrvLIBTypeCollection STDAppSrvLIBTypeCollection_ = null;
		
		/// <summary>
		/// Коллекция строк LIB – тип
		/// </summary>
		public STDAppSrvLIBTypeCollection STDAppSrvLIBTypeCollection 
		{ 
			get
			{
				return STDAppSrvLIBTypeCollection_;
			} 
		}

        #endregion


        

        #endregion

        #endregion

        /// <summary>
        /// Created when the field is initialised, before the constructor body runs. CleanResources
        /// sets it to null, which is why every UnSubScribe_* method checks it for null first.
        /// </summary>
        protected STDAppSrvRefEvents event_processor = new STDAppSrvRefEvents();
    
		/// <summary>
		/// Документ Задачи и уведомления
		/// </summary>
		/// <param name="manager">Хранит ссылки на все менеджеры в текущей сессии. В том числе и ссылку на текущий менеджер документов.</param>
		/// <param name="sessionKey">Идентификатор сессии</param>
		/// <param name="typeName">Тип документа</param>
		/// <param name="readOnly">Только для чтения</param>
		/// <param name="isNew">Новый</param>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) :
        base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }
    
        /// <summary>
        /// Инициализация документа.
        /// </summary>
        private void initDocument()
        {
            // Init has to come before SubScribe_Document, so the processor already holds the
            // manager and this document when the subscription happens.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);

            #region Templates for Commoty kinds

            #region Document template branches.

            #region Commoty kind Задача – тип

			// Template collections (last argument true) are registered apart from the working
			// collections made further down, so each key has both a template and a working
			// collection.
			STDAppSrvTaskTypeCollectionTemplate = new STDAppSrvTaskTypeCollection(STDAppSrvTaskTypeKey, this, null, true);
			this.addRowCollectionTemplate(STDAppSrvTaskTypeCollectionTemplate);

			// The row template is built with template = true. Rows that are not templates look it
			// up by the name "STDAppSrvTaskType", which equals this key, so templates have to be
			// registered before such rows are built.
			STDAppSrvTaskTypeTemplate = new STDAppSrvTaskType(manager_, this, null, null, null, true, STDAppSrvTaskTypeKey);
			this.addRowTemplate(STDAppSrvTaskTypeTemplate);
			
            #endregion

            #region Commoty kind Записи лога – тип

			STDAppSrvTaskLOGTypeCollectionTemplate = new STDAppSrvTaskLOGTypeCollection(STDAppSrvTaskLOGTypeKey, this, null, true);
			this.addRowCollectionTemplate(STDAppSrvTaskLOGTypeCollectionTemplate);

			STDAppSrvTaskLOGTypeTemplate = new STDAppSrvTaskLOGType(manager_, this, null, null, null, true, STDAppSrvTaskLOGTypeKey);
			this.addRowTemplate(STDAppSrvTaskLOGTypeTemplate);
			
            #endregion

            #region Commoty kind LIB – тип

			STDAppSrvLIBTypeCollectionTemplate = new STDAppSrvLIBTypeCollection(STDAppSrvLIBTypeKey, this, null, true);
			this.addRowCollectionTemplate(STDAppSrvLIBTypeCollectionTemplate);

			STDAppSrvLIBTypeTemplate = new STDAppSrvLIBType(manager_, this, null, null, null, true, STDAppSrvLIBTypeKey);
			this.addRowTemplate(STDAppSrvLIBTypeTemplate);
			
            #endregion



            #endregion

            #region Branches for Commoty kinds

            #region Commoty kind Задача – тип

			// The working collection is registered under the same key that loadCollectionBack
			// reads back. The key here and the key there have to match.
			STDAppSrvTaskTypeCollection_ = new STDAppSrvTaskTypeCollection(STDAppSrvTaskTypeKey, this, null);
			PieceCollectionAdd(STDAppSrvTaskTypeKey, STDAppSrvTaskTypeCollection_);
			
            #endregion

            #region Commoty kind Записи лога – тип

			STDAppSrvTaskLOGTypeCollection_ = new STDAppSrvTaskLOGTypeCollection(STDAppSrvTaskLOGTypeKey, this, null);
			PieceCollectionAdd(STDAppSrvTaskLOGTypeKey, STDAppSrvTaskLOGTypeCollection_);
			
            #endregion

            #region Commoty kind LIB – тип

			STDAppSrvLIBTypeCollection_ = new STDAppSrvLIBTypeCollection(STDAppSrvLIBTypeKey, this, null);
			PieceCollectionAdd(STDAppSrvLIBTypeKey, STDAppSrvLIBTypeCollection_);
			
            #endregion


            #endregion

            #endregion
        }

		/// <summary>
		/// Получение списка статусов биб документа документа.  Получить объекты IStatusInfo с идентификаторами и описанием для текущего типа документа.
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <returns>
		/// id - Ключем выступает идентификатор каждого статуса. 
		/// </returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			// This document type has no statuses. The result is always an empty dictionary and
			// never null.
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			return result;
		}

		/// <summary>
		/// Получение списка статусов. Получить объекты IStatusInfo с идентификаторами и описанием для текущего типа документа.
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <param name="Culture">Код языка на котором требуется получить описания статусов</param>
		/// <returns>
		/// id - Ключем выступает идентификатор каждого статуса. 
		/// </returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			return result;
		}


        /// <summary>
        /// The explicit interface members pass the call on to the overrides, so callers that go
        /// through IDocument get any override made in a derived class.
        /// </summary>
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager,string Culture)
        {
            return GetStatusesList(manager,Culture);
        }
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

    // Возвращает коллекцию по ключу.
        public override IRowCollection PieceByKey(string Key)
        {
            // A null, empty or whitespace key gives null, the same result as an unknown key.
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            // The key is lowercased so that any casing matches the *_Universal constants. Those
            // constants have to stay all lowercase.
            switch (Key.ToLower())
            {

                case STDAppSrvTaskTypeKey_Universal:
                    return STDAppSrvTaskTypeCollection_;

                case STDAppSrvTaskLOGTypeKey_Universal:
                    return STDAppSrvTaskLOGTypeCollection_;

                case STDAppSrvLIBTypeKey_Universal:
                    return STDAppSrvLIBTypeCollection_;

                     default:
                     return null;
            }
        }
 
        
        // Возвращает шаблон данных для заполнения таблиц базы данных по ключу.
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key.ToLower())
            {

                case STDAppSrvTaskTypeKey_Universal:
                    // This temporary row exists only to supply the table layout through
                    // CreateContainer. It is built with no parent row.
                    return ((IRow)(new STDAppSrvTaskType(STDAppSrvTaskTypeCollection_, null))).CreateContainer;

                case STDAppSrvTaskLOGTypeKey_Universal:
                    return ((IRow)(new STDAppSrvTaskLOGType(STDAppSrvTaskLOGTypeCollection_, null))).CreateContainer;

                case STDAppSrvLIBTypeKey_Universal:
                    return ((IRow)(new STDAppSrvLIBType(STDAppSrvLIBTypeCollection_, null))).CreateContainer;

                     default:
                    return null;
            }
        }

       	/// <summary>
		/// Загрузка содержимого документа.
		/// </summary>
		/// <returns></returns>
		protected override bool LoadDocumentContent()
		{
   
			// The first status is assigned only when the type defines statuses and none is set
			// yet. With no statuses defined, nothing changes.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{		
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}

            // The result of the base call is ignored. This method always returns true.
            base.LoadDocumentContent();
            
			
           
			return true;
        }

		#region Свойства класса

        /// <summary>
        /// Текстовые параметры объекта.
        /// </summary>
        public override string TypeName
        {
            get { return "STDAppSrvRef"; }
        }

        /// <summary>
        /// Версия документа.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Текущий экземпляр.
        /// </summary>
        public override IDocument IDocument
        {
            get { return (IDocument)this; }
        }

        /// <summary>
        /// Шаблон данного дока.
        /// </summary>
        public override IDocument Template
        {
            // Every read builds a new, writable, new Document, which runs initDocument again with
            // all its templates and subscriptions.
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }

        
		/// <summary>
		/// Признак того, что для типа документа ведется журнал изменений.
		/// </summary>
		public override bool IsLoggable { get { return false; } }


		#endregion


		#region Работа с коллекциями

        /// <summary>
        /// Вызывается после загрузки КАЖДОЙ коллекции объекта.
        /// Обращается к загруженным коллекциям по ключам.
        /// </summary>
        protected override void loadCollectionBack()
        {

            #region Branch piece
            #region Commoty kinds

            #region Commoty kind Задача – тип
			// This binds the typed field again to the collection the base loaded under the key. If
			// the stored object is of another type, the cast throws InvalidCastException.
			STDAppSrvTaskTypeCollection_ = (STDAppSrvTaskTypeCollection)PieceCollection_[STDAppSrvTaskTypeKey];
			
            #endregion

            #region Commoty kind Записи лога – тип
			STDAppSrvTaskLOGTypeCollection_ = (STDAppSrvTaskLOGTypeCollection)PieceCollection_[STDAppSrvTaskLOGTypeKey];
			
            #endregion

            #region Commoty kind LIB – тип
			STDAppSrvLIBTypeCollection_ = (STDAppSrvLIBTypeCollection)PieceCollection_[STDAppSrvLIBTypeKey];
			
            #endregion


            #endregion
            #endregion

            // The base is called only after the typed fields have been bound again, so code in the
            // base already sees the loaded collections.
            base.loadCollectionBack();
        }

		#endregion



		#region События

		#region Подписка

        /// <summary>
        /// Подписка на события документа.
        /// </summary>
        /// <param name="document"></param>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);

            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }


        /// <summary>
        /// Подписка на события в поле.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);

            (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }

        /// <summary>
        /// Подписка на события строки.
        /// </summary>
        /// <param name="row"></param>
        public void SubScribe_Row(IRow row)
        {
            // The processor is subscribed first, then this document's own row handlers, then each
            // field of the row.
            event_processor.SubScribe_Row(row);
                   
            ((IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
            (row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
           
             // Подписка на поля строки
            foreach (IField f in row.Fields)
            {
                // Fields are subscribed on the processor directly rather than through
                // SubScribe_Field, so no dispose handler is attached to them here.
                event_processor.SubScribe_Field(row, f);
            }
               
        }

        /// <summary>
        /// Подписка на события коллекции строк.
        /// </summary>
        /// <param name="rows"></param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
                  
            ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);           
        }

        /// <summary>
        /// The type check ignores senders of any other type, so the handler can be shared without a
        /// cast exception.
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
                // The parent row is taken from the field itself, because the event carries only
                // the sender.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        #region Row

        // Строка.
        private void Document_Row_OnSave(object sender, RowArgs e)
        {
            // The row event is forwarded as a document-level event, so subscribers to the document
            // see saves on every row.
            Rise_OnSaveRow(e);
        }
        /// <summary>
        /// The cancel arguments are forwarded as they are, so a document-level handler can cancel
        /// the save of the row.
        /// </summary>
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

        #endregion 

        #region RowCollection

        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }
      
        #endregion
		
		#endregion


        #region Отписка
      

      
        /// <summary>
        /// Отписка от событий от документа.
        /// </summary>
        /// <param name="document"></param>
        public void UnSubScribe_Document(IDocument document)
        {
            // After CleanResources the processor is null, and any later unsubscribe, for example
            // from a dispose handler, becomes a no-op.
            if (event_processor == null) 
                return;
            
            event_processor.UnSubScribe_Document(document);
        }


        /// <summary>
        /// Отписка от событий в поле.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null)
                return;

            event_processor.UnSubScribe_Field(row, field);
        }


        /// <summary>
        /// Отписка от событий строки.
        /// </summary>
        /// <param name="row"></param>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null)
                return;

            // The row handlers are removed by passing new delegates. C# matches them by target and
            // method, so the handlers added in SubScribe_Row are the ones removed.
            event_processor.UnSubScribe_Row(row);          

            ((IRowEvents)row).OnInformation -= new InfoEvent(Document_OnInformationRow);
            ((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            ((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
            ((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            ((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);

            // Отпиcка от полей строки
            if (row.Fields != null)
            {
                foreach (IField f in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, f);
                }
            }
              
        }

        /// <summary>
        /// Отписка от событий коллекции строк.
        /// </summary>
        /// <param name="rows"></param>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;

            event_processor.UnSubScribe_RowCollection(rowCollection);
          
            ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);         
        }

		#endregion

        #endregion


        #region Методы документа

        /// <summary>
        /// Освободить неуправляемые ресурсы.
        /// </summary>
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);

            // The base is cleaned first, then the processor is disposed. Setting it to null makes
            // later unsubscribe calls return early.
            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }
        #endregion


        #region Колонки журнала и представления

        /// <summary>
        /// Получить список колонок журнала по умолчанию.
        /// </summary>
        /// <param name="part">Ключ секции данных</param>
        /// <param name="culture">Язык локализации</param>
        /// <returns>Список полей журнала</returns>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {


            #region Branch piece

            #region Commoty kinds

            #region Commoty kind Задача – тип
            // The comparison here is exact and case-sensitive, unlike PieceByKey, so only the key
            // constants themselves match.
            if ( part == STDAppSrvTaskTypeKey)
                return STDAppSrvTaskType_Constants.GetDefaultViewColumns(culture);

            #endregion

            #region Commoty kind Записи лога – тип
            if ( part == STDAppSrvTaskLOGTypeKey)
                return STDAppSrvTaskLOGType_Constants.GetDefaultViewColumns(culture);

            #endregion

            #region Commoty kind LIB – тип
            if ( part == STDAppSrvLIBTypeKey)
                return STDAppSrvLIBType_Constants.GetDefaultViewColumns(culture);

            #endregion


            #endregion

            #endregion

            // Parts this document does not know are left to the base.
            return base.GetDefaultRowViewColumns(part, culture);
        }

        
        /// <summary>
        /// Получить список колонок журнала по имени представления.
        /// </summary>
        /// <param name="view_name">Наименование представления</param>
        /// <param name="culture">Язык локализации</param>
        /// <returns>Список колонок журнала</returns>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            // This type defines no named views, so every name falls through to the base.
            switch (view_name)
            {

        
		   			
				default:
					return base.GetViewColumns(view_name, culture);
			}
        }

		/// <summary>
		/// Возвращает на основании отправленного ключа части(STDAppSrvTaskTypeKey,STDAppSrvTaskLOGTypeKey,STDAppSrvLIBTypeKey), имя представления
		/// которое, будет использоваться для компоновки запроса к БД
		/// </summary>
		/// <param name="part">ключ части</param>
		/// <returns>представление (для STDAppSrvTaskTypeKey, STDAppSrvTaskLOGTypeKey, STDAppSrvLIBTypeKey = null)</returns>
		public override string GetPartView(string part)
		{


            #region Branch piece

            #region Commoty kinds

            #region Commoty kind Задача – тип
            // Null is returned explicitly for the known parts, so the base is never asked about
            // them.
            if ( part == STDAppSrvTaskTypeKey)
                return null;

            #endregion

            #region Commoty kind Записи лога – тип
            if ( part == STDAppSrvTaskLOGTypeKey)
                return null;

            #endregion

            #region Commoty kind LIB – тип
            if ( part == STDAppSrvLIBTypeKey)
                return null;

            #endregion


            #endregion

            #endregion

            return base.GetPartView(part);
        }

        #endregion
    }

	/// <summary>
	/// Константы документа.
	/// </summary>
	public static class Document_Constants
	{
    

		#region Branch piece

		/// <summary>
		/// Заголовок для секции документа.
		/// </summary>
		/// <param name="part">Идентификатор части ( нижче зазначено STDAppSrvTaskTypeKey,STDAppSrvTaskLOGTypeKey,STDAppSrvLIBTypeKey)</param>
		/// <param name="culture">Код языка</param>
		/// <returns>STDAppSrvTaskType = Задача – тип,STDAppSrvTaskLOGType = Записи лога – тип,STDAppSrvLIBType = LIB – тип</returns>
		public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
            #region Branch piece
            #region Commoty kinds

            #region Commoty kind Задача – тип
            // The comparison is case-sensitive. An unknown part reaches the final return null.
            if (part == Document.STDAppSrvTaskTypeKey)
                return STDAppSrvTaskType_Constants.STDAppSrvTaskType_Caption(culture);

            #endregion

            #region Commoty kind Записи лога – тип
            if (part == Document.STDAppSrvTaskLOGTypeKey)
                return STDAppSrvTaskLOGType_Constants.STDAppSrvTaskLOGType_Caption(culture);

            #endregion

            #region Commoty kind LIB – тип
            if (part == Document.STDAppSrvLIBTypeKey)
                return STDAppSrvLIBType_Constants.STDAppSrvLIBType_Caption(culture);

            #endregion


            #endregion
            #endregion

			return null;
		}

            
		/// <summary>
		/// Получить заголовок документа
		/// </summary>
		/// <param name="Culture">Язык на котором требуется получить заголовок</param>
		public static string Caption(System.Globalization.CultureInfo Culture)
		{
			// When Culture is null, ResourceManager uses the current UI culture.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDAppSrvRef.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Получение списка статусов.
		/// Возвращает Dictionary состоящий из значения идентификатора статуса и его описания.
		/// </summary>
		/// <param name="Culture">Код языка на котором требуется получить описания статусов</param>
		/// id - Ключем выступает идентификатор каждого статуса. 
		public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDAppSrvRef.Resources.Document.ResourceManager;
			return result;
		}
    

		#endregion
		

		#region Описания журнала и представлений

        /// <summary>
        /// Возвращает список колонок журнала по умолчанию.
        /// </summary>
        /// <param name="part">Ключ секции данных</param>
        /// <param name="culture">Язык локализации</param>
        /// <returns>Список полей журнала</returns>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {


            #region Branch piece
            #region Commoty kinds

            #region Commoty kind Задача – тип
            if (part == Document.STDAppSrvTaskTypeKey)
                return STDAppSrvTaskType_Constants.GetDefaultViewColumns(culture);

            #endregion

            #region Commoty kind Записи лога – тип
            if (part == Document.STDAppSrvTaskLOGTypeKey)
                return STDAppSrvTaskLOGType_Constants.GetDefaultViewColumns(culture);

            #endregion

            #region Commoty kind LIB – тип
            if (part == Document.STDAppSrvLIBTypeKey)
                return STDAppSrvLIBType_Constants.GetDefaultViewColumns(culture);

            #endregion


            #endregion
            #endregion

            // Unknown parts give null here, whereas Document's instance method asks its base
            // instead.
            return null;
        }

        
        /// <summary>
        /// Возвращает список колонок журнала по имени представления.
        /// </summary>
        /// <param name="view_name">Наименование представления</param>
        /// <param name="culture">Язык локализации</param>
        /// <returns>Список колонок журнала</returns>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {

        
	        
		   			
				default:
					// No named views exist, so every name gives null.
					return null;
			}
        }

		/// <summary>
		/// Возвращает на основании отправленного ключа части(STDAppSrvTaskTypeKey,STDAppSrvTaskLOGTypeKey,STDAppSrvLIBTypeKey), имя представления
		/// которое, будет использоваться для компоновки запроса к БД
		/// </summary>
		/// <param name="part">ключ части</param>
		/// <returns>представление (для STDAppSrvTaskTypeKey, STDAppSrvTaskLOGTypeKey, STDAppSrvLIBTypeKey = null)</returns>
		public static string GetPartView(string part)
		{


            #region Branch piece
            #region Commoty kinds

            #region Commoty kind Задача – тип
            if (part == Document.STDAppSrvTaskTypeKey)
                return null;

            #endregion

            #region Commoty kind Записи лога – тип
            if (part == Document.STDAppSrvTaskLOGTypeKey)
                return null;

            #endregion

            #region Commoty kind LIB – тип
            if (part == Document.STDAppSrvLIBTypeKey)
                return null;

            #endregion


            #endregion
            #endregion

			// The result is null for every part, known or unknown.
			return null;
		}

		#endregion
		}
}
