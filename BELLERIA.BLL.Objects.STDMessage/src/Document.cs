/*
 * Defines the message document type: it registers a two-status workflow, builds a template and a
 * live row collection for each of five parts, and maps part keys to those collections, their row
 * containers and their journal views. The constructor runs initDocument, which wires the
 * STDMessageEvents processor to this document and then fills the templates and the base
 * PieceCollection. loadCollectionBack later re-reads the typed part fields from PieceCollection_,
 * so the fields and the base dictionary point at the same instances. Row, field, collection and
 * document events are re-raised through the base Rise_ methods, and each dispose event triggers
 * the matching UnSubscribe call. CleanResources disposes the event processor and nulls it, and
 * every UnSubScribe_ method checks for that null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.STDMessage.Resources;
namespace BELLERIA.BLL.Objects.STDMessage
{
    /// <summary>
    /// Besides being a document, this class acts as an IObjectSubscriber: each SubScribe_ call
    /// registers the object with event_processor and, for documents, rows, fields and collections,
    /// also hooks one or more of the object's events to handlers on this class.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, IFDCustomObjects
    {
        /// <summary>
        /// Шаблон для части Собщение.
        /// </summary>
        public  IRowCollection STDMessageMainCollectionTemplate;

        /// <summary>
        /// Шаблон для строки части Собщение.
        /// </summary>
        public  IRow STDMessageMainTemplate;

        /// <summary>
        /// Шаблон для части Документы (подпонительно).
        /// </summary>
        public  IRowCollection STDMessageDocsCollectionTemplate;

        /// <summary>
        /// Шаблон для строки части Документы (подпонительно).
        /// </summary>
        public  IRow STDMessageDocsTemplate;

        /// <summary>
        /// Шаблон для части Файлы.
        /// </summary>
        public  IRowCollection STDMessageFilesCollectionTemplate;

        /// <summary>
        /// Шаблон для строки части Файлы.
        /// </summary>
        public  IRow STDMessageFilesTemplate;

        /// <summary>
        /// Шаблон для части Получатели - сотрудники.
        /// </summary>
        public  IRowCollection STDMessageAccRecCollectionTemplate;

        /// <summary>
        /// Шаблон для строки части Получатели - сотрудники.
        /// </summary>
        public  IRow STDMessageAccRecTemplate;

        /// <summary>
        /// Шаблон для части Получатели - подразделения.
        /// </summary>
        public  IRowCollection STDMessageDivisionRecCollectionTemplate;

        /// <summary>
        /// Шаблон для строки части Получатели - подразделения.
        /// </summary>
        public  IRow STDMessageDivisionRecTemplate;

        /// <summary>
        /// Each part has a mixed-case key and a lower-case _Universal twin. The mixed-case key is
        /// used for PieceCollectionAdd, for PieceCollection_ lookups and in the view switches,
        /// which compare case-sensitively. The _Universal key is compared after Key.ToLower() in
        /// PieceByKey and CreateRowContainer, so "STDMESSAGEDOCS" becomes "stdmessagedocs" there
        /// and finds the Docs part.
        /// </summary>
        public const string STDMessageMainKey = "STDMessageMain";
        public const string STDMessageMainKey_Universal = "stdmessagemain";
        public const string STDMessageDocsKey = "STDMessageDocs";
        public const string STDMessageDocsKey_Universal = "stdmessagedocs";
        public const string STDMessageFilesKey = "STDMessageFiles";
        public const string STDMessageFilesKey_Universal = "stdmessagefiles";
        public const string STDMessageAccRecKey = "STDMessageAccRec";
        public const string STDMessageAccRecKey_Universal = "stdmessageaccrec";
        public const string STDMessageDivisionRecKey = "STDMessageDivisionRec";
        public const string STDMessageDivisionRecKey_Universal = "stdmessagedivisionrec";

        /// <summary>
        /// Each caption property decodes a fixed Base64 literal through
        /// SystemUtils.StringFromBase64String on every get and takes no culture; the
        /// culture-specific captions are in Document_Constants.PartCaption.
        /// </summary>
        public string STDMessageMainCaption
        {
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1"); }
        }
        /// <summary>
        /// Часть Собщение.
        /// </summary>
        public STDMessageMainCollection STDMessageMainCollection { get { return STDMessageMainCollection_; } }
        public string STDMessageDocsCaption
        {
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLICjQtNC+0L/QvtC70L3QuNGC0LXQu9GM0L3Qvik="); }
        }
        /// <summary>
        /// Часть Документы (подпонительно).
        /// </summary>
        public STDMessageDocsCollection STDMessageDocsCollection { get { return STDMessageDocsCollection_; } }
        public string STDMessageFilesCaption
        {
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiw=="); }
        }
        /// <summary>
        /// Часть Файлы.
        /// </summary>
        public STDMessageFilesCollection STDMessageFilesCollection { get { return STDMessageFilesCollection_; } }
        public string STDMessageAccRecCaption
        {
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDRgdC+0YLRgNGD0LTQvdC40LrQuA=="); }
        }
        /// <summary>
        /// Часть Получатели - сотрудники.
        /// </summary>
        public STDMessageAccRecCollection STDMessageAccRecCollection { get { return STDMessageAccRecCollection_; } }
        public string STDMessageDivisionRecCaption
        {
            get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjw=="); }
        }
        /// <summary>
        /// Часть Получатели - подразделения.
        /// </summary>
        public STDMessageDivisionRecCollection STDMessageDivisionRecCollection { get { return STDMessageDivisionRecCollection_; } }

        public override int Version	{ get { return 1; } }

        /// <summary>
        /// Live part collections, null until initDocument assigns them. loadCollectionBack
        /// reassigns them from PieceCollection_ by key. The read-only properties above return these
        /// same fields.
        /// </summary>
        public  STDMessage.STDMessageMainCollection STDMessageMainCollection_ = null;
        public  STDMessage.STDMessageDocsCollection STDMessageDocsCollection_ = null;
        public  STDMessage.STDMessageFilesCollection STDMessageFilesCollection_ = null;
        public  STDMessage.STDMessageAccRecCollection STDMessageAccRecCollection_ = null;
        public  STDMessage.STDMessageDivisionRecCollection STDMessageDivisionRecCollection_ = null;

        /// <summary>
        /// A field initializer runs before the base constructor and before initDocument, so the
        /// processor exists when initDocument calls Init. CleanResources sets it to null, after
        /// which every UnSubScribe_ method returns at once.
        /// </summary>
        protected STDMessageEvents event_processor = new STDMessageEvents();

        /// <summary>
        /// initDocument runs only after the base constructor has returned, so the part fields and
        /// templates stay null until then.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew )
            : base(manager, sessionKey, typeName, readOnly, isNew )
        {
            initDocument();
        }
 
        private void initDocument()
        {
		    // The processor is initialised with the manager and subscribed to this document before
		    // any status, template or collection is created.
		    event_processor.Init(manager_, this);
		    event_processor.SubScribe_Document(this);

			// DRAFT has Start true and Final false. Its only next status is PUBLISHED's StatusID,
			// so the workflow allows the single step DRAFT to PUBLISHED. Both statuses carry the
			// same StatusDocumentID.
			BELLERIA.BLL.Document.StatusItem DRAFT_status = new BELLERIA.BLL.Document.StatusItem();
			DRAFT_status.Name = "Черновик";
			DRAFT_status.Code = "DRAFT";
			DRAFT_status.Final = false;
			DRAFT_status.Start = true;
			DRAFT_status.StatusID = new Guid("9ccd6b9b-519a-4152-b4c4-cc5f54e20bf4");
			DRAFT_status.StatusDocumentID = new Guid("ccb53909-b273-4405-bb60-503f8a704205");

			DRAFT_status.NextStatusesID.Add(new Guid("bf2bb4a2-2a86-4a3b-ad43-2a243a9b0dfe"));

			// The second argument is true for DRAFT and false for PUBLISHED, which matches each
			// status's Start flag.
			DocumentStatus.AddStatus(DRAFT_status, true);

			BELLERIA.BLL.Document.StatusItem PUBLISHED_status = new BELLERIA.BLL.Document.StatusItem();
			PUBLISHED_status.Name = "Опубликовано";
			PUBLISHED_status.Code = "PUBLISHED";
			// PUBLISHED is Final and has no next statuses added, so the workflow ends here.
			PUBLISHED_status.Final = true;
			PUBLISHED_status.Start = false;
			PUBLISHED_status.StatusID = new Guid("bf2bb4a2-2a86-4a3b-ad43-2a243a9b0dfe");
			PUBLISHED_status.StatusDocumentID = new Guid("ccb53909-b273-4405-bb60-503f8a704205");

			DocumentStatus.AddStatus(PUBLISHED_status, false);


			// Шаблоны коллекций строк
			STDMessageMainCollectionTemplate = new STDMessageMainCollection(STDMessageMainKey, this, null, true);
            // Each part in turn gets a collection template, created with a trailing true argument
            // and no parent data, and a row template, created with null data and true. Both are
            // registered with the base before any live collection exists. The same two steps
            // repeat for Docs, Files, AccRec and DivisionRec.
            addRowCollectionTemplate(STDMessageMainCollectionTemplate);
			//Шаблон строки			
			STDMessageMainTemplate = new STDMessageMain(manager_, this, null, null, null, true, STDMessageMainKey);
			addRowTemplate(STDMessageMainTemplate);
			// Шаблоны коллекций строк
			STDMessageDocsCollectionTemplate = new STDMessageDocsCollection(STDMessageDocsKey, this, null, true);
            addRowCollectionTemplate(STDMessageDocsCollectionTemplate);
			//Шаблон строки			
			STDMessageDocsTemplate = new STDMessageDocs(manager_, this, null, null, null, true, STDMessageDocsKey);
			addRowTemplate(STDMessageDocsTemplate);
			// Шаблоны коллекций строк
			STDMessageFilesCollectionTemplate = new STDMessageFilesCollection(STDMessageFilesKey, this, null, true);
            addRowCollectionTemplate(STDMessageFilesCollectionTemplate);
			//Шаблон строки			
			STDMessageFilesTemplate = new STDMessageFiles(manager_, this, null, null, null, true, STDMessageFilesKey);
			addRowTemplate(STDMessageFilesTemplate);
			// Шаблоны коллекций строк
			STDMessageAccRecCollectionTemplate = new STDMessageAccRecCollection(STDMessageAccRecKey, this, null, true);
            addRowCollectionTemplate(STDMessageAccRecCollectionTemplate);
			//Шаблон строки			
			STDMessageAccRecTemplate = new STDMessageAccRec(manager_, this, null, null, null, true, STDMessageAccRecKey);
			addRowTemplate(STDMessageAccRecTemplate);
			// Шаблоны коллекций строк
			STDMessageDivisionRecCollectionTemplate = new STDMessageDivisionRecCollection(STDMessageDivisionRecKey, this, null, true);
            addRowCollectionTemplate(STDMessageDivisionRecCollectionTemplate);
			//Шаблон строки			
			STDMessageDivisionRecTemplate = new STDMessageDivisionRec(manager_, this, null, null, null, true, STDMessageDivisionRecKey);
			addRowTemplate(STDMessageDivisionRecTemplate);

            // Live collections are built without the trailing flag and stored under the mixed-case
            // key. loadCollectionBack reads them back with the same constants, so the keys used in
            // both places must stay the same.
            STDMessageMainCollection_ = new STDMessageMainCollection(STDMessageMainKey, this, null);
            PieceCollectionAdd(STDMessageMainKey, STDMessageMainCollection_);

            STDMessageDocsCollection_ = new STDMessageDocsCollection(STDMessageDocsKey, this, null);
            PieceCollectionAdd(STDMessageDocsKey, STDMessageDocsCollection_);

            STDMessageFilesCollection_ = new STDMessageFilesCollection(STDMessageFilesKey, this, null);
            PieceCollectionAdd(STDMessageFilesKey, STDMessageFilesCollection_);

            STDMessageAccRecCollection_ = new STDMessageAccRecCollection(STDMessageAccRecKey, this, null);
            PieceCollectionAdd(STDMessageAccRecKey, STDMessageAccRecCollection_);

            STDMessageDivisionRecCollection_ = new STDMessageDivisionRecCollection(STDMessageDivisionRecKey, this, null);
            PieceCollectionAdd(STDMessageDivisionRecKey, STDMessageDivisionRecCollection_);

        }

        /// <summary>
        /// Builds a new dictionary on each call. It holds the same two StatusIDs and names that
        /// initDocument gives DRAFT and PUBLISHED.
        /// </summary>
        public override Dictionary<Guid,string> GetStatusesList(IDocumentManager manager)
        {
            var statuses_ = new Dictionary<Guid,string>();
			statuses_.Add(new Guid("9ccd6b9b-519a-4152-b4c4-cc5f54e20bf4"), "Черновик");
			statuses_.Add(new Guid("bf2bb4a2-2a86-4a3b-ad43-2a243a9b0dfe"), "Опубликовано");

		    return statuses_;
        }
       
        /// <summary>
        /// Builds the same two entries as the overload above. The names come from literals here,
        /// not from the resource lookup in Document_Constants.GetStatusesList.
        /// </summary>
        public override Dictionary<Guid,string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            var statuses_ = new Dictionary<Guid,string>();
			statuses_.Add(new Guid("9ccd6b9b-519a-4152-b4c4-cc5f54e20bf4"), "Черновик");
			statuses_.Add(new Guid("bf2bb4a2-2a86-4a3b-ad43-2a243a9b0dfe"), "Опубликовано");

    	    return statuses_;
        }


        /// <summary>
        /// The explicit IDocument implementations forward to the public overrides, so a call
        /// through the interface and a call through the class build identical contents.
        /// </summary>
        Dictionary<Guid,string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }
        Dictionary<Guid,string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }
       
        /// <summary>
        /// A null, empty or whitespace key returns null, and so does any key that matches no part.
        /// Otherwise the key is lower-cased and compared with the _Universal keys; for example,
        /// "StdMessageFiles" becomes "stdmessagefiles" and returns STDMessageFilesCollection_.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case STDMessageMainKey_Universal:
                    return STDMessageMainCollection_;
                case STDMessageDocsKey_Universal:
                    return STDMessageDocsCollection_;
                case STDMessageFilesKey_Universal:
                    return STDMessageFilesCollection_;
                case STDMessageAccRecKey_Universal:
                    return STDMessageAccRecCollection_;
                case STDMessageDivisionRecKey_Universal:
                    return STDMessageDivisionRecCollection_;
            }
            return null;
        }

            
        /// <summary>
        /// Builds a temporary row bound to the live collection, with null data, and returns that
        /// row's CreateContainer table. Key rules are the same as in PieceByKey, so a blank or
        /// unknown key gives null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                case STDMessageMainKey_Universal:
                    return ((IRow)new STDMessageMain(STDMessageMainCollection_, null)).CreateContainer;
                case STDMessageDocsKey_Universal:
                    return ((IRow)new STDMessageDocs(STDMessageDocsCollection_, null)).CreateContainer;
                case STDMessageFilesKey_Universal:
                    return ((IRow)new STDMessageFiles(STDMessageFilesCollection_, null)).CreateContainer;
                case STDMessageAccRecKey_Universal:
                    return ((IRow)new STDMessageAccRec(STDMessageAccRecCollection_, null)).CreateContainer;
                case STDMessageDivisionRecKey_Universal:
                    return ((IRow)new STDMessageDivisionRec(STDMessageDivisionRecCollection_, null)).CreateContainer;
            }
            return null;
        }
        protected override bool LoadDocumentContent()
        {
		    // When GetFirstStatuses is not empty and the document has no status yet (StatusID is
		    // Guid.Empty), the first entry of GetFirstStatuses is applied before the base load
		    // runs. The method returns true whatever the base call does.
		    if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
		    {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
 
            base.LoadDocumentContent();
            return true;
        }

        #region IDocument Members

        public override string TypeName
        {
            // Template passes this value to the constructor as the type name.
            get { return "STDMessage"; }
        }

        public override IDocument IDocument
        {
            get { return this; }
        }

        public override IDocument Template
        {
            get
            {
                // Each get constructs a new Document on the same manager and session, writable
                // (readOnly false) and new (isNew true). The constructor runs initDocument again,
                // so every access does the full setup of statuses, templates and collections.
                return (IDocument)new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        /// <summary>
        /// ! Подлежит ли логированию документ
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

        #endregion

        protected override void loadCollectionBack()
        {
            // Re-reads the five typed fields from PieceCollection_ using the mixed-case keys, then
            // calls the base. The direct casts throw InvalidCastException if an entry holds a
            // different collection type.
            STDMessageMainCollection_ = (STDMessageMainCollection)PieceCollection_[STDMessageMainKey];
            STDMessageDocsCollection_ = (STDMessageDocsCollection)PieceCollection_[STDMessageDocsKey];
            STDMessageFilesCollection_ = (STDMessageFilesCollection)PieceCollection_[STDMessageFilesKey];
            STDMessageAccRecCollection_ = (STDMessageAccRecCollection)PieceCollection_[STDMessageAccRecKey];
            STDMessageDivisionRecCollection_ = (STDMessageDivisionRecCollection)PieceCollection_[STDMessageDivisionRecKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Проверяет создан ли такой обработчик событий, если нет - создает.
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {
		    // Also watches the document's OnDispose, so that disposal reaches UnSubScribe_Document
		    // through Document_OnDispose.
		    event_processor.SubScribe_Document(document);
			((IFDDisposable)document).OnDispose += Document_OnDispose;
		}

        /// <summary>
        /// Проверяет создан ли такой обработчик событий, если нет - создает.
        /// </summary>
        public void SubScribe_Field(IRow row, IField field)
        {
		    // On field disposal, Document_Field_OnDispose unsubscribes the field, using the
		    // field's ParentRow as the row.
		    event_processor.SubScribe_Field(row, field);
			((IFDDisposable)field).OnDispose += Document_Field_OnDispose;
	    }

        /// <summary>
        /// Проверяет создан ли такой обработчик событий, если нет - создает.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            // Connects the row's information, before-delete, delete, before-save and save events
            // to handlers that re-raise them on this document. The unsubscribe is attached to
            // OnBeforeDispose rather than OnDispose. Each field is then registered only with the
            // processor, without the OnDispose hook that SubScribe_Field adds.
            event_processor.SubScribe_Row(row);
			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
			
			((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
			
			foreach (IField field in row.Fields)
				event_processor.SubScribe_Field(row, field);
		}

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
		    // Forwards the collection's OnInformation to this document and unsubscribes the
		    // collection when it raises OnDispose.
		    event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			
			((IFDDisposable)rowCollection).OnDispose += Document_RowCollection_OnDispose;
		
		}

        private void Document_OnDispose(object sender, EventArgs e)
        {
  			// Each dispose handler checks the sender's type and does nothing for a sender of any
  			// other type.
  			if (sender is IDocument)
				UnSubScribe_Document(sender as IDocument);
		}
		
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
  			if (sender is IRowCollection)
				UnSubScribe_RowCollection(sender as IRowCollection);
		
	    }


        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
  			if (sender is IRow)
				UnSubScribe_Row(sender as IRow);		
		}
		
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
  			if (sender is IField)
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
		}

        private void Document_Row_OnSave(object sender, RowArgs e)
		{
			// The save and delete handlers pass the same args object on to the base Rise_ methods.
			// A cancel value set on a RowCancelArgs by a document-level subscriber is therefore
			// visible on the object the row passed in.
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
			// Information from rows and information from collections both end in the same
			// Rise_OnInformation call.
			Rise_OnInformation(e);		
		}
		
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
	    }


        /// <summary>
        /// Останавливает работы обработчика событий.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            // Returns without doing anything once CleanResources has nulled event_processor, so
            // dispose events that arrive after cleanup are ignored.
            if (event_processor == null)
                return;
		    event_processor.UnSubScribe_Document(document);
		}

        /// <summary>
        /// Останавливает работы обработчика событий.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            if (event_processor == null)
                return;
		    event_processor.UnSubScribe_Field(row, field);
	    }

        /// <summary>
        /// Останавливает работы обработчика событий.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null)
                return;
		    // Removes the same five row handlers that SubScribe_Row added. Fields is checked for
		    // null before each field is unregistered from the processor.
		    event_processor.UnSubScribe_Row(row);
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;
			if (row.Fields != null)
				foreach (IField field in row.Fields)
					event_processor.UnSubScribe_Field(row, field);			
		}

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null)
                return;
		    // Detaches the OnInformation handler that SubScribe_RowCollection attached.
		    event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		
		}

        protected override void CleanResources(bool force)
        {
            // Base cleanup runs first. The processor is then disposed once and nulled, so a
            // repeated call skips it.
            base.CleanResources(force);

            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }

        }

        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            // Part names are compared case-sensitively with the mixed-case keys, unlike
            // PieceByKey. Any other name goes to the base implementation.
            switch (part)
            {
                case STDMessageMainKey:
                    return STDMessageMain_Constants.GetDefaultViewColumns(culture);
                case STDMessageDocsKey:
                    return STDMessageDocs_Constants.GetDefaultViewColumns(culture);
                case STDMessageFilesKey:
                    return STDMessageFiles_Constants.GetDefaultViewColumns(culture);
                case STDMessageAccRecKey:
                    return STDMessageAccRec_Constants.GetDefaultViewColumns(culture);
                case STDMessageDivisionRecKey:
                    return STDMessageDivisionRec_Constants.GetDefaultViewColumns(culture);
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            // Only "viewSTDMessageMain" is resolved here; any other view name is passed to the
            // base.
            switch (view_name)
            {
                case "viewSTDMessageMain":
                    return STDMessageMain_Constants.GetViewColumns_viewSTDMessageMain(culture);
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }

        public override string GetPartView(string part)
        {
            // Only the Main part has a named view. The other four known parts return null
            // explicitly and do not reach the base; unrecognised parts still do.
            switch (part)
            {
                case STDMessageMainKey:
                    return "viewSTDMessageMain";
                case STDMessageDocsKey:
                    return null;
                case STDMessageFilesKey:
                    return null;
                case STDMessageAccRecKey:
                    return null;
                case STDMessageDivisionRecKey:
                    return null;
                default:
                    return base.GetPartView(part);
            }
        }

        public override string GetDocumentView()
        {
            // The document view is the same view returned for the Main part.
            return "viewSTDMessageMain";
        }

    }
}
