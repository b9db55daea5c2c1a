/*
 * Holds the STDCountry document: one CountryCollection registered as a piece under the key
 * "Country", plus a template collection and a template Country row. As an IObjectSubscriber, it
 * receives subscriptions from its rows (Country.initRow) and collections
 * (CountryCollection.registerRowCollection) and forwards them to an STDCountryEvents processor. It
 * also relays each row's save, delete and information events to its own Rise_ methods. Dispose
 * handlers undo the subscriptions, and they do nothing once CleanResources has released the
 * processor. Piece lookup by key ignores case, while the view-column switches compare "Country"
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDCountry;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDCountry
{
    /// <summary>
    /// Перечень частей документа
    /// ! Записи разнесены в части по многоязычности.
    /// </summary>
    /// 

public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument
{

#region Принадлежности документа
    /// <summary>
    /// A template collection created with template=true, so its NewRow and indexers return null.
    /// </summary>
    public IRowCollection CountryCollectionTemplate;
    /// <summary>
    /// Used for registering and restoring the piece and for the case-sensitive view switches.
    /// </summary>
    public const string CountryKey = "Country";
    /// <summary>
    /// The lowercase form matched after Key.ToLower, so "COUNTRY" and "Country" both find the
    /// collection.
    /// </summary>
    public const string CountryKey_Universal = "country";
    public string CountryCaption
    {
        // The string is decoded on every get; it is the same encoded caption that Country and
        // CountryCollection use.
        get{return SystemUtils.StringFromBase64String("0KHRgtGA0LDQvdCw");}
    }

                /// <summary>
                /// Наименование части: CountryCollection
                /// Страна
                /// </summary>
                public CountryCollection CountryCollection
    {
        get
        {
                       return CountryCollection_;
        }
    }

    /// <summary>
    /// Because this row is created with template=true, its Save skips persistence and its Summary
    /// returns the type name.
    /// </summary>
    public IRow CountryTemplate;
    public override int Version {
        get => 1;

    }

/// <summary>
/// Assigned in initDocument and reassigned from PieceCollection_ by loadCollectionBack.
/// </summary>
public CountryCollection CountryCollection_ = null;
#endregion

#region Инициализация документа

    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
    {
        // event_processor already exists here, because its field initializer runs before the
        // constructor body.
        initDocument();
    }

    private void initDocument()
    {
        // The processor must be initialized before any collection is built, because
        // CountryCollection's constructor subscribes through this document into event_processor.
        event_processor.Init(manager_, this);
        // This calls the processor directly, so SubScribe_Document's OnDispose hook is not
        // attached for this document here.
        event_processor.SubScribe_Document(this);

        CountryCollectionTemplate = new CountryCollection(CountryKey, this, null, true);
        addRowCollectionTemplate(CountryCollectionTemplate);

        // The template row gets CountryKey as its typeName, which the Country constructor then
        // overrides with "Country".
        CountryTemplate = new Country(manager_, this, null, null, null, true, CountryKey);
        addRowTemplate(CountryTemplate);

        // The working collection has no parent row, and it is the piece that PieceByKey and
        // loadCollectionBack find by key.
        CountryCollection_ = new CountryCollection(CountryKey, this, null);
        PieceCollectionAdd(CountryKey, CountryCollection_);
    }

#endregion

 #region Подписки
//-------------------------- Обработка событий --------------------//
        protected STDCountryEvents event_processor = new STDCountryEvents();

        #region Реализация IObjectSubscriber

        /// <summary>
        /// Подписка на события.
        /// </summary>
        /// <param name="document"></param>
        public void SubScribe_Document(IDocument document)
        {
            // The document must implement IFDDisposable; otherwise the cast yields null and adding
            // the handler throws.
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }

       public void SubScribe_Field(IRow row, IField field)
       {
          // When the field is disposed, Document_Field_OnDispose removes its processor
          // subscription.
          event_processor.SubScribe_Field(row, field);
          (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }


        public void SubScribe_Row(IRow row)
        {
            // Called from Country.initRow once all fields exist. Besides the processor
            // subscription, the row's information, delete and save events are relayed to this
            // document.
            event_processor.SubScribe_Row(row);
 			
			//Информация
            row.OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			
			//Удаление
            row.OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
			
			//Созранение
            row.OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

            ((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            // Fields are handed to the processor directly, without the field dispose handler that
            // SubScribe_Field adds.
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

      public void SubScribe_RowCollection(IRowCollection rowCollection)
      {
          // CountryCollection's registered flag limits this to one call per collection.
          event_processor.SubScribe_RowCollection(rowCollection);
          ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
          (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);

      }
		#endregion


      #region Обработка событий

              private void Document_OnDispose(object sender, EventArgs e)
              {
                  // Each dispose handler checks the sender's type first, so a sender of another
                  // type is ignored.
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
                      // The field's ParentRow is passed so the processor can match the
                      // subscription it made for that row.
                      UnSubScribe_Field((sender as IField).ParentRow, (sender as IField));
                  }
              }


			  #region Обработка событий строк
			/// <summary>
			/// Before-events pass their cancel arguments through unchanged, so document handlers
			/// can set Cancel on the row's own args.
			/// </summary>
			void Document_Row_OnSave(object sender, RowArgs e) { Rise_OnSaveRow(e); }

			void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) { Rise_OnBeforeSaveRow(e); }

			void Document_Row_OnDelete(object sender, RowArgs e) { Rise_OnDeleteRow(e); }

			void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) { Rise_OnBeforeDeleteRow(e); }	
       		#endregion
			
            #region Обработка событий информации (в строке)
                      void Document_OnInformationRow(object sender, InfoEventArg e)
                      {
                          // Row messages and collection messages end up on the same document
                          // information event.
                          Rise_OnInformation(e);
                      }
            #endregion
        
	  		 #region Обработка событий информации (в коллекции строк)
                      void Document_OnInformationRowCollection(object sender, InfoEventArg e)
                      {
                          Rise_OnInformation(e);
                      }
	       #endregion
        #endregion        

    public void UnSubScribe_Document(IDocument document ) 
    {
        // After CleanResources sets the processor to null, every UnSubScribe method returns
        // immediately.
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
        if (event_processor == null) return;            
        event_processor.UnSubScribe_Row(row);
		//Информация
        row.OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
		
		//Удаление
        row.OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
        row.OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
		
		//Созранение
        row.OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
        row.OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
        
       // Fields may be null during teardown, so the field loop is guarded.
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
        ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);        
    }

 #endregion
#region Ресурсы документа  
    

        /// <summary>
        /// Освобождение ресурсов компонент
        /// </summary>
        /// <param name="force">Разрушение вызвать принудительно!</param>
        protected override void CleanResources(bool force)
        {
            // The base resources are cleaned first; the processor is then disposed and set to null
            // so later unsubscribe calls stop early.
            base.CleanResources(force);

            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }
#endregion

        #region Получение статусов документа
        
        /// <summary>
        /// Возвращает словарь статусов
        /// </summary>
        /// <returns>Словарь статусов</returns>
		public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager)
		{
			// The document has no statuses, so both overloads return a new empty dictionary.
			Dictionary<Guid, String> result = new Dictionary<Guid, String>();

			return result;
		}

        /// <summary>
        /// Возвращает словарь статусов
        /// </summary>
        /// <returns>Словарь статусов</returns>
		public override Dictionary<Guid, String> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, String> result = new Dictionary<Guid, String>();

			return result;
		}

		/// <summary>
		/// The explicit interface members forward to the overrides above.
		/// </summary>
		Dictionary<Guid, String> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, String> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}
        #endregion


		#region Поиск объектов в документе
               
		/// <summary>
		/// Извлекает коллекцию строк для частного объекта с заданным имененим Key
		/// </summary>
		/// <param name="Key">Ключ(Название объекта)</param>
		/// <returns></returns>
		public override IRowCollection PieceByKey(String Key)
		{
			// A null or whitespace key gives null; any other key is lowercased, so "Country" maps
			// to CountryCollection_ and unknown keys give null.
			if (String.IsNullOrWhiteSpace(Key)){return null;}
			
			switch (Key.ToLower())
			{
				case CountryKey_Universal:
      					return CountryCollection_;
			}
				
		  
			return null;
		}

        /// <summary>
        /// Создание контейнера строки по ключу
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public override DataTable CreateRowContainer(String Key)
        {
            if (String.IsNullOrWhiteSpace(Key)) { return null; }

			switch (Key.ToLower())
			{
				case CountryKey_Universal:
      					// Builds a throwaway Country in the working collection with no parent row
      					// and returns its container; this runs the full initRow.
      					return ((IRow)new Country(CountryCollection_,null)).CreateContainer;
			}

            return null;
        }


		#endregion


	#region LoadDocumentContent
        protected override bool  LoadDocumentContent()
        {
        	//Установка стутуса документа

			if (DocumentStatus.GetFirstStatuses().Count > 0)
			{
				// When first statuses exist and none is set, the document moves to the first one
				// before the base load; with no first statuses, nothing changes.
				if (DocumentStatus.StatusID == Guid.Empty)
				{
					DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
				}
			}
        	
			return base.LoadDocumentContent();
		}
		#endregion




		#region Первоначальная настройка

                public override string TypeName
                {
                    get
                    {
                       // Matches documentTypeName_ in Country.
                       return "STDCountry";
                    }
                }

        
                public override IDocument IDocument
                {
                    get
                    {
                        return this;
                    }
                }

                public override IDocument Template
                {
                    get
                    {
                        // Every get builds a new, writable, new-state Document with its own
                        // collections and templates.
                        return new Document(manager_, sessionKey_, TypeName, false, true);
                    }
                }

            /// <summary>
            /// Флаг логигирования
            /// </summary>
            public override bool IsLoggable {  get { return false; } }
		#endregion



		#region loadCollectionBack
            protected override void loadCollectionBack()
            {
                // The key must match the one used in PieceCollectionAdd, and the cast fails if the
                // piece is not a CountryCollection.
                CountryCollection_ = (CountryCollection)PieceCollection_[CountryKey];
                
            	base.loadCollectionBack();
            }
       #endregion



                #region Представления

       public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
       {
            // The match on "Country" is case-sensitive; any other part falls through to the base
            // class.
            switch (part)
            {
               case CountryKey: 
                        return Country_Constants.GetDefaultViewColumns(culture);
   
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
       }


       public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
       {
         // No named views are defined here, so every name goes to the base class.
         switch (view_name)
            {
                default:
                    return base.GetViewColumns(view_name, culture);
            }
      }

      public override string GetPartView(string part)
      {
            switch (part)
            {
                case CountryKey: 
                        // The Country part has no separate view, so null is returned instead of
                        // the base result.
                        return null;
  
                default:
                    return base.GetPartView(part);

            }
     }
#endregion               
          
}
}
