/*
 * Defines a document type that holds one row collection of GALSANIA rows under the key "GALSANIA",
 * and routes row, field and collection events up to document level. The constructor runs
 * initDocument, which starts the event processor, registers a collection template and a row
 * template, and then creates and registers the live collection. Rows call back into SubScribe_Row
 * as they initialise; their save, delete and information events are re-raised through the
 * document's Rise_ methods. Dispose events trigger the matching UnSubScribe_ method. After
 * CleanResources nulls the event processor, every UnSubScribe_ call returns at once.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.Data;
using System.Globalization;
namespace BELLERIA.BLL.Objects.GALSANIA
{
	#region Document

	/// <summary>
	/// GALSANIA: Упрощенный классификатор подчиненностей
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument
	{
		/// <summary>
		/// The live collection, the row templates and the field subscriptions are all registered
		/// under this exact-case key. PieceByKey instead lowercases its input and matches
		/// GALSANIAKey_Universal, so it resolves "GALSANIA" in any letter case.
		/// </summary>
		public const string GALSANIAKey = "GALSANIA";
		/// <summary>
		/// Lowercase twin of GALSANIAKey: PieceByKey and CreateRowContainer switch on key.ToLower()
		/// and compare against this value, so "Galsania" and "GALSANIA" both resolve.
		/// </summary>
		public const string GALSANIAKey_Universal = "galsania";
		/// <summary>
		/// Decodes its base64 literal through SystemUtils.StringFromBase64String on every get;
		/// nothing is cached.
		/// </summary>
		public string GALSANIACaption {
			get {
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgNC+0LLQtdC90Ywg0JzQniDQv9C+INC+0LrQsNC30LDQvdC40Y4g0LzQtdC00LjRhtC40L3RgdC60L7QuSDQv9C+0LzQvtGJ0Lg=");
			}
		}
		/// <summary>
		/// Set once in initDocument and passed to base.addRowCollectionTemplate; the live rows sit
		/// in GALSANIACollection_, not here.
		/// </summary>
		public IRowCollection GALSANIACollectionTemplate;
		/// <summary>
		/// Public and writable, but loadCollectionBack re-points it at the entry stored in
		/// PieceCollection_ under GALSANIAKey, so the two must refer to the same collection.
		/// </summary>
		public  GALSANIACollection GALSANIACollection_ = null;		
		/// <summary>
		/// Built with template = true, so its own initRow skips the row-template lookup that
		/// ordinary rows perform.
		/// </summary>
		public IRow GALSANIATemplate;
		public GALSANIACollection GALSANIACollection { 
			 get {
				return GALSANIACollection_;
			}
		}
		public override int Version { get { return 1; } }
		/// <summary>
		/// Created by a field initialiser, so it already exists when the constructor body calls
		/// initDocument. CleanResources disposes it and sets it to null.
		/// </summary>
		protected GALSANIAEvents event_processor = new GALSANIAEvents();

		/// <param name="manager">Менеджер документов</param>
		/// <param name="sessionKey">Ключ сессии</param>
		/// <param name="typeName">Тип документа</param>
		/// <param name="readOnly">Открыть документ в режиме только чтение</param>
		/// <param name="isNew">Новый документ</param>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}
		private void initDocument()
		{
			// Init must run before SubScribe_Document so that the processor is bound to the
			// manager and this document before any subscription is made.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);


			// Templates are registered before the live collection is created. Non-template rows
			// look up Document.GetRowTemplate("GALSANIA") in initRow, so the template has to exist
			// first.
			GALSANIACollectionTemplate = new GALSANIACollection(GALSANIAKey, this, null, true);
			base.addRowCollectionTemplate(GALSANIACollectionTemplate);
			GALSANIATemplate = new GALSANIA(manager_, this, null, null, null, true, GALSANIAKey);
			base.addRowTemplate(GALSANIATemplate);
			GALSANIACollection_ = new GALSANIACollection(GALSANIAKey, this, null);
			// The key given here is the one loadCollectionBack later uses to index
			// PieceCollection_; a different key would make that cast lookup fail.
			PieceCollectionAdd(GALSANIAKey, GALSANIACollection_);
		}

		/// <summary>
		/// Returns a new, empty dictionary on every call, so no status names are offered for this
		/// document type.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> ret = new Dictionary<Guid, string>();

			return ret;
		}
		
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> ret = new Dictionary<Guid, string>();

			return ret;
		}
		
		/// <summary>
		/// Explicit IDocument implementations that only forward to the public overrides, so calls
		/// made through the interface reach the same code.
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
		/// Example: "Galsania" lowercases to "galsania" and returns the live collection;
		/// "GALSANIA_X" returns null, and so do null and whitespace.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			string key = Key;
			switch (key.ToLower())
			{
			case GALSANIAKey_Universal:
				return GALSANIACollection_;
			
			}
			return null;
		}
		public override DataTable CreateRowContainer(string Key)
		{
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            string key = Key;
            switch (key.ToLower())
            {
            case GALSANIAKey_Universal:
                // Builds a throwaway row bound to the live collection only to read its
                // CreateContainer DataTable. Building it runs initRow, which also calls
                // SubScribe_Row on this document.
                return (new GALSANIA(GALSANIACollection_, null)).CreateContainer;

            }
            return null;
		}

		/// <summary>
		/// Метод устанавливает начальный статус документа
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			// Assigns a starting status only when the status model defines first statuses and none
			// has been set yet. Example: a loaded document with a non-empty StatusID keeps its
			// status.
			if ((DocumentStatus.GetFirstStatuses().Count > 0) && (DocumentStatus.StatusID == Guid.Empty))
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}	
					
			// The status change comes before the base load. The method reports true whatever the
			// base call returns.
			base.LoadDocumentContent();
			return true;
		}
        public override string TypeName { get { return "GALSANIA"; } }

        public override IDocument IDocument { get { return this; } }

        /// <summary>
        /// Each get builds a new Document with readOnly false and isNew true, which runs
        /// initDocument again and creates fresh templates and a fresh collection.
        /// </summary>
        public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }

        /// <summary>
        /// Документ можно сохранять "в журнал изменений"
        /// </summary>
        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
		{
			// The caller has already restored PieceCollection_, so the typed reference is re-pointed
			// at the restored entry. Without this, GALSANIACollection would keep the old collection.
			GALSANIACollection_ = (GALSANIACollection)PieceCollection_[GALSANIAKey];
			base.loadCollectionBack();
		}

		public void SubScribe_Document(IDocument document)
		{
			event_processor.SubScribe_Document(document);
		    (document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
		}

		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
		    (field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
		}
		public void SubScribe_Row(IRow row)
		{
			// The row's events are re-raised by this document, and each of its fields is also
			// subscribed to the event processor.
			event_processor.SubScribe_Row(row);

			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
		    ((BELLERIA.IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;

		    foreach (IField fl in row.Fields)
			{
				event_processor.SubScribe_Field(row, fl);
			}
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
		    (rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
        }

        /// <summary>
        /// The dispose handlers check the sender's type first; a sender of any other type is
        /// ignored.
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
                // The field's ParentRow is passed as the row argument, so the field is
                // unsubscribed against the row that owns it.
                UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
            }
        }

        /// <summary>
        /// These handlers pass the same args object on to the document-level event. A document
        /// subscriber that sets a cancel flag on a RowCancelArgs therefore changes the object the
        /// row raised.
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

		private void Document_OnInformationRow(object sender,InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender,InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		public void UnSubScribe_Document(IDocument document)
		{
			// This guard lets dispose handlers that fire after CleanResources pass through without
			// touching a null processor.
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
			
			// Removes exactly the handlers that SubScribe_Row added, using the same method groups,
			// so the row stops forwarding its events.
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;

            if(row.Fields != null)
            {
                foreach (IField fl in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, fl);
                }
            }
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}

	    protected override void CleanResources(bool force)
	    {
	        // The base resources are released first; the processor is then disposed and nulled,
	        // which turns later UnSubScribe_ calls into no-ops.
	        base.CleanResources(force);
            if (event_processor != null)
            {
               event_processor.Dispose();
               event_processor = null;
            }
        }

        /// <summary>
        /// This match is case-sensitive against GALSANIAKey, unlike PieceByKey. Any other part falls
        /// through to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // The match is exact: "GALSANIA" returns this row type's default columns (system
            // columns, then Name, then Code), while "galsania" goes to the base class.
            switch (part)
            {
            
                case GALSANIAKey:
                    return GALSANIA_Constants.GetDefaultViewColumns(culture);
            
                default:
                    return base.GetDefaultRowViewColumns(part, culture);
            }
        }

        /// <summary>
        /// Only "viewGALSANIA" is answered here. Other view names are left to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
            
                case "viewGALSANIA":
                    return GALSANIA_Constants.GetViewColumns_viewGALSANIA(culture);
            
                default:
                    return base.GetViewColumns(view_name, culture);
            }
        }

        /// <summary>
        /// Maps the part key to its view name. Example: "GALSANIA" gives "viewGALSANIA", and any
        /// other string is passed to the base class.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
            
                case GALSANIAKey:
                    return "viewGALSANIA";
            
                default:
                    return base.GetPartView(part);
            }
        }

        /// <summary>
        /// Uses the same view name as the GALSANIA part, so GetViewColumns on this name returns
        /// system columns, then Code, then Name.
        /// </summary>
        public override string GetDocumentView()
        {
            return "viewGALSANIA";
        }

    }
	#endregion
}
