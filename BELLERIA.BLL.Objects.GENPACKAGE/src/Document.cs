/*
 * Defines the document type for GENPACKAGE, which has five data blocks: GENERATOR_TARGET,
 * GENREFERENCE, GENCONTROLS, GENMANUALCODE and GENPACKAGE. The constructor calls initDocument,
 * which subscribes the document to its event processor and registers a collection template and a
 * row template for every block. It then creates and registers working collections for only
 * GENERATOR_TARGET and GENPACKAGE. PieceByKey and CreateRowContainer resolve block keys to those
 * two collections, and loadCollectionBack re-reads them from PieceCollection_ after a server load.
 * The SubScribe_* methods pass row, field and collection events through event_processor and
 * re-raise them as document events. CleanResources disposes event_processor and sets it to null,
 * after which every UnSubScribe_* call returns at once.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SystemUtils = BELLERIA.Common.SystemUtils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Resources;
using System.Globalization;


namespace BELLERIA.BLL.Objects.GENPACKAGE
{
    /// <summary>
    /// The document acts as its own subscriber through IObjectSubscriber: the SubScribe_* and
    /// UnSubScribe_* methods below hook its handlers onto rows, fields and collections.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
    {
        //Шаблоны коллекций и строк документа
        public IRowCollection GENERATOR_TARGETCollectionTemplate;
        /// <summary>
        /// Each template pair below is filled once by initDocument and then handed to
        /// addRowCollectionTemplate or addRowTemplate. These fields keep references to the same
        /// instances that were registered.
        /// </summary>
        public IRow GENERATOR_TARGETTemplate;
        public IRowCollection GENREFERENCECollectionTemplate;
        public IRow GENREFERENCETemplate;
        public IRowCollection GENCONTROLSCollectionTemplate;
        public IRow GENCONTROLSTemplate;
        public IRowCollection GENMANUALCODECollectionTemplate;
        public IRow GENMANUALCODETemplate;
        public IRowCollection GENPACKAGECollectionTemplate;
        public IRow GENPACKAGETemplate;

        //Константы наименований блоков документа
        public const string GENERATOR_TARGETKey = @"GENERATOR_TARGET";
        /// <summary>
        /// The lowercase forms exist because PieceByKey and CreateRowContainer lowercase their
        /// input before the switch. For example, "Generator_Target" becomes "generator_target" and
        /// matches this constant. Each _Universal value must stay equal to its key lowercased, or
        /// lookups by that key return null.
        /// </summary>
        public const string GENERATOR_TARGETKey_Universal = @"generator_target";
    

        /// <summary>
        /// Besides naming the block, this key is also what TypeName returns and the key under which
        /// the GENPACKAGE working collection is registered.
        /// </summary>
        public const string GENPACKAGEKey = @"GENPACKAGE";
        public const string GENPACKAGEKey_Universal = @"genpackage";



        /// <summary>
        /// Decodes a fixed Base64 literal through SystemUtils.StringFromBase64String on every read.
        /// Nothing is cached.
        /// </summary>
        public string GENERATOR_TARGETCaption
        {
            get
            {
                return SystemUtils.StringFromBase64String(@"0JPQtdC90LXRgNCw0YLQvtGA0Ys=");
            }
        }
        //Ссылка на коллекцию  GENERATOR_TARGETCollection
        public GENERATOR_TARGETCollection GENERATOR_TARGETCollection_ = null;
        /// <summary>
        /// Holds null until initDocument runs. After a server load, loadCollectionBack replaces it
        /// with the instance held in PieceCollection_.
        /// </summary>
        public GENERATOR_TARGETCollection GENERATOR_TARGETCollection
        {
            get
            {
                return GENERATOR_TARGETCollection_;
            }
        }

    

        public string GENPACKAGECaption
        {
            get
            {
                return SystemUtils.StringFromBase64String(@"0J/QsNC60LXRgiDQs9C10L3QtdGA0LDRhtC40Lg=");
            }
        }
        //Ссылка на коллекцию  GENPACKAGECollection
        public GENPACKAGECollection GENPACKAGECollection_ = null;
        /// <summary>
        /// Same lifecycle as GENERATOR_TARGETCollection: set in initDocument and reassigned in
        /// loadCollectionBack.
        /// </summary>
        public GENPACKAGECollection GENPACKAGECollection
        {
            get
            {
                return GENPACKAGECollection_;
            }
        }



    

        /// <summary>
        /// Fixed at 1 for every instance.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }
        //объект для обработки событий
        protected GENPACKAGEEvents event_processor = new GENPACKAGEEvents();

     
        #region конструктор
        /// <summary>
        /// The base constructor runs before initDocument, so manager_, which initDocument reads, is
        /// already available by then.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }

        /// <summary>
        /// The order here is: subscribe to events, then register the templates for all five blocks,
        /// then create working collections for only two blocks.
        /// </summary>
        private void initDocument()
        {
            //подписка на события
            event_processor.Init(manager_, this);
            // The document subscribes itself, which is how its own dispose gets hooked to
            // UnSubScribe_Document.
            event_processor.SubScribe_Document(this);
            //инициализация коллекций-шаблонов
    
            //GENERATOR_TARGETCollection Template
            GENERATOR_TARGETCollectionTemplate = new GENERATOR_TARGETCollection(GENERATOR_TARGETKey, this, null, true);
            // Each block gets a collection template and a row template. Both are built with the
            // trailing true argument, unlike the working collections.
            addRowCollectionTemplate(GENERATOR_TARGETCollectionTemplate);
            //GENERATOR_TARGET Template
            GENERATOR_TARGETTemplate = new GENERATOR_TARGET(manager_, this, null, null, null, true, GENERATOR_TARGETKey);
            addRowTemplate(GENERATOR_TARGETTemplate);

    
            //GENREFERENCECollection Template
            GENREFERENCECollectionTemplate = new GENREFERENCECollection(@"GENREFERENCE", this, null, true);
            // GENREFERENCE, GENCONTROLS and GENMANUALCODE use literal keys and receive only
            // templates. No working collection is created for them, so PieceByKey and
            // CreateRowContainer return null for these keys.
            addRowCollectionTemplate(GENREFERENCECollectionTemplate);
            //GENREFERENCE Template
            GENREFERENCETemplate = new GENREFERENCE(manager_, this, null, null, null, true, @"GENREFERENCE");
            addRowTemplate(GENREFERENCETemplate);

            //GENCONTROLSCollection Template
            GENCONTROLSCollectionTemplate = new GENCONTROLSCollection(@"GENCONTROLS", this, null, true);
            addRowCollectionTemplate(GENCONTROLSCollectionTemplate);
            //GENCONTROLS Template
            GENCONTROLSTemplate = new GENCONTROLS(manager_, this, null, null, null, true, @"GENCONTROLS");
            addRowTemplate(GENCONTROLSTemplate);

            //GENMANUALCODECollection Template
            GENMANUALCODECollectionTemplate = new GENMANUALCODECollection(@"GENMANUALCODE", this, null, true);
            addRowCollectionTemplate(GENMANUALCODECollectionTemplate);
            //GENMANUALCODE Template
            GENMANUALCODETemplate = new GENMANUALCODE(manager_, this, null, null, null, true, @"GENMANUALCODE");
            addRowTemplate(GENMANUALCODETemplate);

            //GENPACKAGECollection Template
            GENPACKAGECollectionTemplate = new GENPACKAGECollection(GENPACKAGEKey, this, null, true);
            addRowCollectionTemplate(GENPACKAGECollectionTemplate);
            //GENPACKAGE Template
            GENPACKAGETemplate = new GENPACKAGE(manager_, this, null, null, null, true, GENPACKAGEKey);
            addRowTemplate(GENPACKAGETemplate);

        
            //инициализация рабочих копий коллекций документа
            //GENERATOR_TARGETCollection_
            GENERATOR_TARGETCollection_ = new GENERATOR_TARGETCollection(GENERATOR_TARGETKey,this,null);
            // The uppercase key used here is the one loadCollectionBack later indexes
            // PieceCollection_ with. The two places must use the same key.
            PieceCollectionAdd(GENERATOR_TARGETKey, GENERATOR_TARGETCollection_);
        
        
    

        
            //GENPACKAGECollection_
            GENPACKAGECollection_ = new GENPACKAGECollection(GENPACKAGEKey,this,null);
            // Registered under GENPACKAGEKey, which matches the lookup in loadCollectionBack.
            PieceCollectionAdd(GENPACKAGEKey, GENPACKAGECollection_);
        
        
    
	    }
        #endregion

	    #region override methods
        /// <summary>
        /// The manager is ignored and a new empty dictionary is returned, so the document exposes
        /// no statuses through this method.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> stat_list = new Dictionary<Guid, string>();

            return stat_list;
        }

        /// <summary>
        /// Ignores both arguments and returns an empty dictionary, the same as the overload without
        /// a culture.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> stat_list = new Dictionary<Guid, string>();

            return stat_list;
        }

        /// <summary>
        /// The explicit interface implementations forward to the public overrides, so callers using
        /// IDocument get the same empty results.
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
        /// Null, empty or whitespace keys return null. Matching ignores case, so "GenPackage"
        /// returns GENPACKAGECollection_. Template-only keys such as "GENREFERENCE" fall to the
        /// default branch and return null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {

                case GENERATOR_TARGETKey_Universal:  //РАБОЧАЯ КОПИЯ ДОКУМЕНТА
                    return GENERATOR_TARGETCollection_;
        
                case GENPACKAGEKey_Universal:  //РАБОЧАЯ КОПИЯ ДОКУМЕНТА
                    return GENPACKAGECollection_;
        

                default: return null;
            }
        }

        /// <summary>
        /// Builds a throwaway row bound to the matching working collection, with null as its second
        /// argument, and returns that row's CreateContainer table. A new row is made on every call.
        /// Blank or unmatched keys return null.
        /// </summary>
        public override DataTable CreateRowContainer(String Key)
        {
            if (String.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower())
            {

                case GENERATOR_TARGETKey_Universal:  //РАБОЧАЯ КОПИЯ ДОКУМЕНТА
                    return (new GENERATOR_TARGET(GENERATOR_TARGETCollection_, null)).CreateContainer;
        
                case GENPACKAGEKey_Universal:  //РАБОЧАЯ КОПИЯ ДОКУМЕНТА
                    return (new GENPACKAGE(GENPACKAGECollection_, null)).CreateContainer;
        

                default: return null;
            }
        }

        /// <summary>
        /// обязательным шагом после загрузки должна быть установка статуса документа
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            // If the status model defines at least one first status and none is set yet, the
            // document is moved to the first one before the base load runs. A document that
            // already has a status keeps it.
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }

            base.LoadDocumentContent();

            return true;
        }

        #endregion

        #region свойства документа

        /// <summary>
        /// Тип документа
        /// </summary>
        public override string TypeName
        {
            // Always returns GENPACKAGEKey, whatever typeName was passed to the constructor.
            get
            {
                //Идентификатор типа документа
                return GENPACKAGEKey;
            }
        }

        /// <summary>
        /// Рабочая копия документа
        /// </summary>
        public override IDocument IDocument
        {
            get
            {
                // The document is its own working copy.
                return this;
            }
        }

        /// <summary>
        /// Пустой шаблон для создания нового документа.
        /// </summary>
        public override IDocument Template
        {
            get
            {
                // Each read builds a fresh editable, new document on the same manager and session.
                // That new instance runs its own initDocument and subscriptions.
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        /// <summary>
        /// Признак, что документ регистрируется в журнале
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                // Fixed false, so this document type reports itself as not logged.
                return false;
            }
        }

        #endregion

        #region события, публикуемые документом

        #region загрузка / инициализация
        /// <summary>
        /// загрузка ссылок на коллекции не загружаемых на рабочей копии 
        /// /вызывается в конце загрузки с сервера
        /// </summary>
        protected override void loadCollectionBack()
        {
        
            // The cast throws InvalidCastException if the entry under this key is of another type.
            // Reassigning the field makes the property return what PieceCollection_ now holds
            // instead of the instance created in initDocument.
            GENERATOR_TARGETCollection_ = (GENERATOR_TARGETCollection)PieceCollection_[GENERATOR_TARGETKey];

        
    

            // Same reassignment for the GENPACKAGE working collection.
            GENPACKAGECollection_ = (GENPACKAGECollection)PieceCollection_[GENPACKAGEKey];

        
    
            //вызов базового класса загрузки
            base.loadCollectionBack();
        }

        #endregion

        #region подписка / отписка от событий
        /// <summary>
        /// The direct cast requires the document to implement IFDDisposable. Otherwise `as` yields
        /// null and the += throws NullReferenceException. Its OnDispose leads to
        /// UnSubScribe_Document.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as IFDDisposable).OnDispose += Document_OnDispose;
        }

        /// <summary>
        /// The field must implement IFDDisposable for the same reason as above. Disposing the field
        /// unsubscribes it, using the field's ParentRow.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
            event_processor.SubScribe_Field(row, field);
            (field as IFDDisposable).OnDispose += Document_Field_OnDispose;
        }

        /// <summary>
        /// Row save, delete and information events are hooked so they are re-raised at document
        /// level. Rows use OnBeforeDispose where the others use OnDispose. The hard cast throws
        /// InvalidCastException for a row that is not IFDDisposable. Fields of the row are
        /// subscribed only through event_processor and get no dispose hook here.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            row.OnInformation += Document_OnInformationRow;
            row.OnBeforeDelete += Document_Row_OnBeforeDelete;
            row.OnDelete += Document_Row_OnDelete;
            row.OnBeforeSave += Document_Row_OnBeforeSave;
            row.OnSave += Document_Row_OnSave;
            ((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
            //подписываем на события связанные в строкой
            foreach (IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        /// <summary>
        /// The hard cast to IRowCollectionEvents throws for a collection that does not implement
        /// it. The dispose hook uses `as`, so a non-disposable collection gives
        /// NullReferenceException instead.
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
            (rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
        }

        /// <summary>
        /// The sender is type-checked before unsubscribing, so an event raised with some other
        /// sender is ignored.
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
                // The owning row is taken from the field's ParentRow, because UnSubScribe_Field
                // needs both the row and the field.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }
        /// <summary>
        /// The four row handlers pass the same args object straight to the matching Rise_ method,
        /// with no filtering.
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
        /// Information events from rows and from collections both feed the single
        /// Rise_OnInformation, so document listeners cannot tell the two sources apart by the
        /// event.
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
        /// After CleanResources, event_processor is null, so this and the other UnSubScribe_* calls
        /// do nothing.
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
        /// Removes the five handlers added in SubScribe_Row and unsubscribes each field through
        /// event_processor. A row whose Fields is null skips the field loop.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            row.OnInformation -= Document_OnInformationRow;
            row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
            row.OnDelete -= Document_Row_OnDelete;
            row.OnBeforeSave -= Document_Row_OnBeforeSave;
            row.OnSave -= Document_Row_OnSave;
            if (row.Fields != null)
            {
                foreach (IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }

        }

        /// <summary>
        /// Detaches the information handler added in SubScribe_RowCollection. If event_processor is
        /// null, the method returns before that.
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
        }
        #endregion

        #region dispose
        /// <summary>
        /// Base cleanup runs first, then the event processor is disposed and cleared. Because of
        /// the null check, a second call skips the dispose.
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
    #endregion

        #region колонки и представления

        /// <summary>
        /// Unlike PieceByKey, matching here is exact and case-sensitive against the uppercase keys.
        /// For example, "GENPACKAGE" goes to GENPACKAGE_Constants, while "genpackage" falls through
        /// to the base implementation. All five blocks are covered, not only the two with working
        /// collections.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case GENERATOR_TARGETKey:
				    //Блок колонок по умолчанию для Таблицы коллекции "GENERATOR_TARGET"

                    return GENERATOR_TARGET_Constants.GetDefaultViewColumns(culture);
			  
                case @"GENREFERENCE":
				    //Блок колонок по умолчанию для Таблицы коллекции "GENREFERENCE"

                    return GENREFERENCE_Constants.GetDefaultViewColumns(culture);
			  
                case @"GENCONTROLS":
				    //Блок колонок по умолчанию для Таблицы коллекции "GENCONTROLS"

                    return GENCONTROLS_Constants.GetDefaultViewColumns(culture);
			  
                case @"GENMANUALCODE":
				    //Блок колонок по умолчанию для Таблицы коллекции "GENMANUALCODE"

                    return GENMANUALCODE_Constants.GetDefaultViewColumns(culture);
			  
                case GENPACKAGEKey:
				    //Блок колонок по умолчанию для Таблицы коллекции "GENPACKAGE"

                    return GENPACKAGE_Constants.GetDefaultViewColumns(culture);
			  

                default: return base.GetDefaultRowViewColumns(part, culture);
            }
        }
		/// <summary>
		/// Adds nothing; named views are resolved entirely by the base class.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            return base.GetViewColumns(view_name, culture);
        }
        /// <summary>
        /// Each of the five known parts returns null, meaning no configured view. Any other part is
        /// resolved by the base class.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {

                case GENERATOR_TARGETKey:
				    //Настроенное представление по умолчанию для "GENERATOR_TARGET"

                    return null;
			  
                case @"GENREFERENCE":
				    //Настроенное представление по умолчанию для "GENREFERENCE"

                    return null;
			  
                case @"GENCONTROLS":
				    //Настроенное представление по умолчанию для "GENCONTROLS"

                    return null;
			  
                case @"GENMANUALCODE":
				    //Настроенное представление по умолчанию для "GENMANUALCODE"

                    return null;
			  
                case GENPACKAGEKey:
				    //Настроенное представление по умолчанию для "GENPACKAGE"

                    return null;
			  
                default: return base.GetPartView(part);
        	}
    	}
        #endregion
	}
}
