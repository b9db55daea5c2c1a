/*
 * Defines one document type that, on construction, registers a template collection and a template
 * row for seven row parts and creates six live collections stored in the base document's piece
 * dictionary under their uppercase keys. PieceByKey and CreateRowContainer find parts by
 * lowercased key, while the view methods match the exact uppercase keys or view names. Document,
 * row, row collection and field subscriptions all pass through one BRARELOREvents processor, and
 * row save, delete and information events are raised again as document events. A dispose event
 * from a subscribed object triggers the matching unsubscribe, and CleanResources disposes the
 * processor and sets it to null, after which every unsubscribe method returns at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.BRARELOR
{
	public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
	{
		/// <summary>
		/// Template objects built once in initDocument and handed to addRowCollectionTemplate and
		/// addRowTemplate; the live data sits in the fields ending in an underscore.
		/// </summary>
		public BELLERIA.BLL.Document.IRowCollection BRARELORCollectionTemplate;
		public BELLERIA.BLL.Document.IRow BRARELORTemplate;
		public BELLERIA.BLL.Document.IRowCollection BRARELOR_ITEMCollectionTemplate;
		public BELLERIA.BLL.Document.IRow BRARELOR_ITEMTemplate;
		public BELLERIA.BLL.Document.IRowCollection BRARELOR_NORMCollectionTemplate;
		public BELLERIA.BLL.Document.IRow BRARELOR_NORMTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_BLOCKCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_BLOCKTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_CONTROLSCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_CONTROLSTemplate;
		public BELLERIA.BLL.Document.IRowCollection RALDEVIK_CONTROLS_LNKCollectionTemplate;
		public BELLERIA.BLL.Document.IRow RALDEVIK_CONTROLS_LNKTemplate;
		public BELLERIA.BLL.Document.IRowCollection IXRIFEN_RULE_CALCULATIONSCollectionTemplate;
		public BELLERIA.BLL.Document.IRow IXRIFEN_RULE_CALCULATIONSTemplate;
		/// <summary>
		/// Each part has an uppercase key, used to register and read back collections and to match
		/// view lookups, and a lowercase _Universal twin, used only by the lowercased switches in
		/// PieceByKey and CreateRowContainer.
		/// </summary>
		public const string BRARELORKey = "BRARELOR";
		public const string BRARELORKey_Universal = "brarelor";
		public const string BRARELOR_ITEMKey = "BRARELOR_ITEM";
		public const string BRARELOR_ITEMKey_Universal = "brarelor_item";
		public const string BRARELOR_NORMKey = "BRARELOR_NORM";
		public const string BRARELOR_NORMKey_Universal = "brarelor_norm";
		public const string RALDEVIK_BLOCKKey = "RALDEVIK_BLOCK";
		public const string RALDEVIK_BLOCKKey_Universal = "raldevik_block";
		public const string RALDEVIK_CONTROLSKey = "RALDEVIK_CONTROLS";
		public const string RALDEVIK_CONTROLSKey_Universal = "raldevik_controls";
		public const string IXRIFEN_RULE_CALCULATIONSKey = "IXRIFEN_RULE_CALCULATIONS";
		public const string IXRIFEN_RULE_CALCULATIONSKey_Universal = "ixrifen_rule_calculations";
        
		
        /// <summary>
        /// Each caption getter decodes its stored string through SystemUtils on every read, with no
        /// caching.
        /// </summary>
        public string BRARELORCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQv9GA0LDQstC40Lsg0L7RgtGH0ZHRgtCw"); }
		}
		public BRARELORCollection BRARELORCollection {
		    get { return BRARELORCollection_; }
		}
        
		public string BRARELOR_ITEMCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdGL0LUg0L/RgNCw0LLQuNC70LA="); }
		}
		public BRARELOR_ITEMCollection BRARELOR_ITEMCollection {
		    get { return BRARELOR_ITEMCollection_; }
		}
        
		public string BRARELOR_NORMCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtGA0LzQsNGC0LjQstC90YvQtSDQv9C+0LrQsNC30LDRgtC10LvQuA=="); }
		}
		public BRARELOR_NORMCollection BRARELOR_NORMCollection {
		    get { return BRARELOR_NORMCollection_; }
		}
        
		public string RALDEVIK_BLOCKCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCx0LvQvtC60LjRgNC+0LLQsNC90L3Ri9C1INGP0YfQtdC50LrQuA=="); }
		}
		public RALDEVIK_BLOCKCollection RALDEVIK_BLOCKCollection {
		    get { return RALDEVIK_BLOCKCollection_; }
		}
        
		public string RALDEVIK_CONTROLSCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvQuA=="); }
		}
		public RALDEVIK_CONTROLSCollection RALDEVIK_CONTROLSCollection {
		    get { return RALDEVIK_CONTROLSCollection_; }
		}
		
		public string IXRIFEN_RULE_CALCULATIONSCaption {
		    get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3Ri9C1INGE0L7RgNC80YPQu9GL"); }
		}
		public IXRIFEN_RULE_CALCULATIONSCollection IXRIFEN_RULE_CALCULATIONSCollection {
		    get { return IXRIFEN_RULE_CALCULATIONSCollection_; }
		}		
		/// <summary>
		/// Fixed at 1 for every instance of this type.
		/// </summary>
		public override int Version {get{return 1;}}    
		
		/// <summary>
		/// Live collections, filled by initDocument and refreshed by loadCollectionBack; the public
		/// getters above simply return these fields.
		/// </summary>
		public BRARELORCollection BRARELORCollection_ = null;        
		public BRARELOR_ITEMCollection BRARELOR_ITEMCollection_ = null;        
		public BRARELOR_NORMCollection BRARELOR_NORMCollection_ = null;        
		public RALDEVIK_BLOCKCollection RALDEVIK_BLOCKCollection_ = null;        
		public RALDEVIK_CONTROLSCollection RALDEVIK_CONTROLSCollection_ = null;		
		public IXRIFEN_RULE_CALCULATIONSCollection IXRIFEN_RULE_CALCULATIONSCollection_ = null;
		
		
		/// <summary>
		/// The field initializer runs before the base constructor, so the processor already exists
		/// when initDocument calls Init; CleanResources later disposes it and sets it to null.
		/// </summary>
		protected BRARELOREvents event_processor=new BRARELOREvents();
        /// <summary>
        /// The base constructor runs first, so manager_ is set before initDocument passes it to the
        /// event processor and the template rows.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) :
            base(manager, sessionKey, typeName, readOnly, isNew)
        {
            initDocument();
        }
        
        private void initDocument()
		{
			// Init receives the manager and this document before the document subscribes itself,
			// so the processor is ready when the subscription arrives.
			event_processor.Init(manager_,this);
			event_processor.SubScribe_Document(this);

            // Templates pass a trailing true that the live collections created below do not pass;
            // each template collection is registered before its matching template row.
            BRARELORCollectionTemplate = new BRARELORCollection(BRARELORKey, this, null, true);
            addRowCollectionTemplate(BRARELORCollectionTemplate);

            BRARELORTemplate = new BRARELOR(manager_, this, null, null, null, true, BRARELORKey);
            addRowTemplate(BRARELORTemplate);

            BRARELOR_ITEMCollectionTemplate = new BRARELOR_ITEMCollection(BRARELOR_ITEMKey, this, null, true);
            addRowCollectionTemplate(BRARELOR_ITEMCollectionTemplate);

            BRARELOR_ITEMTemplate = new BRARELOR_ITEM(manager_, this, null, null, null, true, BRARELOR_ITEMKey);
            addRowTemplate(BRARELOR_ITEMTemplate);

            BRARELOR_NORMCollectionTemplate = new BRARELOR_NORMCollection(BRARELOR_NORMKey, this, null, true);
            addRowCollectionTemplate(BRARELOR_NORMCollectionTemplate);

            BRARELOR_NORMTemplate = new BRARELOR_NORM(manager_, this, null, null, null, true, BRARELOR_NORMKey);
            addRowTemplate(BRARELOR_NORMTemplate);

            RALDEVIK_BLOCKCollectionTemplate = new RALDEVIK_BLOCKCollection(RALDEVIK_BLOCKKey, this, null, true);
            addRowCollectionTemplate(RALDEVIK_BLOCKCollectionTemplate);

            RALDEVIK_BLOCKTemplate = new RALDEVIK_BLOCK(manager_, this, null, null, null, true, RALDEVIK_BLOCKKey);
            addRowTemplate(RALDEVIK_BLOCKTemplate);

            RALDEVIK_CONTROLSCollectionTemplate = new RALDEVIK_CONTROLSCollection(RALDEVIK_CONTROLSKey, this, null, true);
            addRowCollectionTemplate(RALDEVIK_CONTROLSCollectionTemplate);

            RALDEVIK_CONTROLSTemplate = new RALDEVIK_CONTROLS(manager_, this, null, null, null, true, RALDEVIK_CONTROLSKey);
            addRowTemplate(RALDEVIK_CONTROLSTemplate);
            
            // The link part has no Key constant, so its literal name is used here, and it gets
            // templates but no live collection, which is why PieceByKey and CreateRowContainer
            // return null for it.
            RALDEVIK_CONTROLS_LNKCollectionTemplate = new RALDEVIK_CONTROLS_LNKCollection("RALDEVIK_CONTROLS_LNK", this, null, true);
            addRowCollectionTemplate(RALDEVIK_CONTROLS_LNKCollectionTemplate);

            RALDEVIK_CONTROLS_LNKTemplate = new RALDEVIK_CONTROLS_LNK(manager_, this, null, null, null, true, "RALDEVIK_CONTROLS_LNK");
            addRowTemplate(RALDEVIK_CONTROLS_LNKTemplate);

            IXRIFEN_RULE_CALCULATIONSCollectionTemplate = new IXRIFEN_RULE_CALCULATIONSCollection(IXRIFEN_RULE_CALCULATIONSKey, this, null, true);
            addRowCollectionTemplate(IXRIFEN_RULE_CALCULATIONSCollectionTemplate);

            IXRIFEN_RULE_CALCULATIONSTemplate = new IXRIFEN_RULE_CALCULATIONS(manager_, this, null, null, null, true, IXRIFEN_RULE_CALCULATIONSKey);
            addRowTemplate(IXRIFEN_RULE_CALCULATIONSTemplate);                        

			// Each live collection is registered with PieceCollectionAdd under the same uppercase
			// key that loadCollectionBack uses to read it back, so the two must stay in step.
			BRARELORCollection_ = new BRARELORCollection(BRARELORKey, this, null);
            PieceCollectionAdd(BRARELORKey, BRARELORCollection_);


			BRARELOR_ITEMCollection_ = new BRARELOR_ITEMCollection(BRARELOR_ITEMKey, this, null);
            PieceCollectionAdd(BRARELOR_ITEMKey, BRARELOR_ITEMCollection_);


			BRARELOR_NORMCollection_ = new BRARELOR_NORMCollection(BRARELOR_NORMKey, this, null);
            PieceCollectionAdd(BRARELOR_NORMKey, BRARELOR_NORMCollection_);


			RALDEVIK_BLOCKCollection_ = new RALDEVIK_BLOCKCollection(RALDEVIK_BLOCKKey, this, null);
            PieceCollectionAdd(RALDEVIK_BLOCKKey, RALDEVIK_BLOCKCollection_);


			RALDEVIK_CONTROLSCollection_ = new RALDEVIK_CONTROLSCollection(RALDEVIK_CONTROLSKey, this, null);
            PieceCollectionAdd(RALDEVIK_CONTROLSKey, RALDEVIK_CONTROLSCollection_);


			IXRIFEN_RULE_CALCULATIONSCollection_ = new IXRIFEN_RULE_CALCULATIONSCollection(IXRIFEN_RULE_CALCULATIONSKey, this, null);
			PieceCollectionAdd(IXRIFEN_RULE_CALCULATIONSKey, IXRIFEN_RULE_CALCULATIONSCollection_);
						

		}

        /// <summary>
        /// Returns a new, empty dictionary on every call; the manager argument is not read.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> res = new Dictionary<Guid, string>();
       		return res; 
        }
        
        /// <summary>
        /// Same as the overload above: the culture is ignored and the result is always empty.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> res = new Dictionary<Guid, string>(); 
                   return res;  
        }

        /// <summary>
        /// The explicit interface members forward to the overrides, so a call made through
        /// IDocument lands on the same code as a direct call.
        /// </summary>
        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager,Culture);
        }

        Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
      		}
        
        /// <summary>
        /// Matches keys case-insensitively by lowering the input and comparing it with the
        /// lowercase _Universal constants. For example, "BRARELOR_Norm" and "brarelor_norm" both
        /// return BRARELOR_NORMCollection_. A null, empty or whitespace key, or any key not listed,
        /// returns null.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {    
            if (string.IsNullOrWhiteSpace(Key)) return null;
            
            switch (Key.ToLower())
            {
                
                case BRARELORKey_Universal: return BRARELORCollection_;    
                
                case BRARELOR_ITEMKey_Universal: return BRARELOR_ITEMCollection_;    
                
                case BRARELOR_NORMKey_Universal: return BRARELOR_NORMCollection_;    
                
                case RALDEVIK_BLOCKKey_Universal: return RALDEVIK_BLOCKCollection_;    
                
                case RALDEVIK_CONTROLSKey_Universal: return RALDEVIK_CONTROLSCollection_;    
                				
                case IXRIFEN_RULE_CALCULATIONSKey_Universal: return IXRIFEN_RULE_CALCULATIONSCollection_;    
        		}
            return null;
        }
        
        /// <summary>
        /// Uses the same lowercased, case-insensitive match as PieceByKey: a null, blank or
        /// unlisted key, the link part among them, returns null.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {    
            if (string.IsNullOrWhiteSpace(Key)) return null;
            
            switch (Key.ToLower())
            {
                
                // A throwaway row is bound to the live collection only to read its CreateContainer
                // table; the row is not added anywhere by this code.
                case BRARELORKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BRARELOR(this.BRARELORCollection_, null)).CreateContainer;    
                
                case BRARELOR_ITEMKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BRARELOR_ITEM(this.BRARELOR_ITEMCollection_, null)).CreateContainer;    
                
                case BRARELOR_NORMKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BRARELOR_NORM(this.BRARELOR_NORMCollection_, null)).CreateContainer;    
                
                case RALDEVIK_BLOCKKey_Universal: return ((BELLERIA.BLL.Document.IRow)new RALDEVIK_BLOCK(this.RALDEVIK_BLOCKCollection_, null)).CreateContainer;    
                
                case RALDEVIK_CONTROLSKey_Universal: return ((BELLERIA.BLL.Document.IRow)new RALDEVIK_CONTROLS(this.RALDEVIK_CONTROLSCollection_, null)).CreateContainer;    
                		
                    
                case IXRIFEN_RULE_CALCULATIONSKey_Universal: return ((BELLERIA.BLL.Document.IRow)new IXRIFEN_RULE_CALCULATIONS(this.IXRIFEN_RULE_CALCULATIONSCollection_, null)).CreateContainer;    
        		}
            return null;
        }
        
        protected override bool LoadDocumentContent()
        {
			// Устанавливаем документу состояние при первом создании
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				// When several first statuses exist, the one at index 0 is applied; a document
				// that already has a non-empty StatusID keeps it.
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			
            // Status setup runs before the base load, and this method returns true whatever the
            // base call returns.
            base.LoadDocumentContent();
            return true;
        }

        /// <summary>
        /// Always "BRARELOR", whatever typeName was passed to the constructor.
        /// </summary>
        public override string TypeName { get { return BRARELORKey; } }

        public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }

        /// <summary>
        /// Each read builds a new writable, new-state Document on the same manager and session,
        /// which runs initDocument again, so callers should keep the result instead of reading the
        /// property repeatedly.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Template
        {
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }
        
        /// <summary>
        /// False, so documents of this type report that they are not logged.
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }
        
        /// <summary>
        /// Re-reads every typed field from PieceCollection_ by its uppercase key, so the fields
        /// point at whatever the dictionary now holds; a stored piece of the wrong type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected override void loadCollectionBack()
        {
			
            BRARELORCollection_ = (BRARELORCollection)PieceCollection_[BRARELORKey];

            BRARELOR_ITEMCollection_ = (BRARELOR_ITEMCollection)PieceCollection_[BRARELOR_ITEMKey];

            BRARELOR_NORMCollection_ = (BRARELOR_NORMCollection)PieceCollection_[BRARELOR_NORMKey];

            RALDEVIK_BLOCKCollection_ = (RALDEVIK_BLOCKCollection)PieceCollection_[RALDEVIK_BLOCKKey];

            RALDEVIK_CONTROLSCollection_ = (RALDEVIK_CONTROLSCollection)PieceCollection_[RALDEVIK_CONTROLSKey];
			
            IXRIFEN_RULE_CALCULATIONSCollection_ = (IXRIFEN_RULE_CALCULATIONSCollection)PieceCollection_[IXRIFEN_RULE_CALCULATIONSKey];

            base.loadCollectionBack();
        }
       	/// <summary>
       	/// The document must implement IFDDisposable, because the as-cast yields null otherwise and
       	/// the += then throws NullReferenceException.
       	/// </summary>
       	public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
        	(document as BELLERIA.IFDDisposable).OnDispose+=new EventHandler(Document_OnDispose);
		}
		/// <summary>
		/// Attaches a dispose handler that later unsubscribes the field, using the field's
		/// ParentRow as the row argument.
		/// </summary>
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, field);
        	(field as BELLERIA.IFDDisposable).OnDispose+=new EventHandler(Document_Field_OnDispose);
		}
		/// <summary>
		/// Row events are wired to handlers that raise them again on the document; the dispose hook
		/// uses OnBeforeDispose, so unsubscribing happens while the row and its fields can still be
		/// reached.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			event_processor.SubScribe_Row(row);
			row.OnInformation+= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete+=new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete+=new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave+=new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave+=new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
        	(row as BELLERIA.IFDDisposable).OnBeforeDispose+=new EventHandler(Document_Row_OnDispose);
        	// Fields are subscribed straight on the processor, so unlike SubScribe_Field no
        	// dispose handler is attached to them; UnSubScribe_Row releases them instead.
        	foreach (BELLERIA.BLL.Document.IField field in row.Fields) event_processor.SubScribe_Field(row, field);
		}
		/// <summary>
		/// The collection must implement both IRowCollectionEvents and IFDDisposable, or an as-cast
		/// yields null and the += throws.
		/// </summary>
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation+= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
        	(rowCollection as BELLERIA.IFDDisposable).OnDispose+=new EventHandler(Document_RowCollection_OnDispose);
		}
       	/// <summary>
       	/// Each dispose handler checks the sender's type first, so a sender of any other type is
       	/// ignored without error.
       	/// </summary>
       	private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IDocument) UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
		}
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRowCollection) UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
		}
        private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is BELLERIA.BLL.Document.IRow) UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
		}
        private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			// The row passed on is taken from the field's ParentRow at dispose time.
			if (sender is BELLERIA.BLL.Document.IField) UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
		}
		/// <summary>
		/// These forwarders hand the row's event arguments unchanged to the document-level Rise_
		/// methods, so cancel flags set by document listeners reach the same RowCancelArgs the row
		/// raised.
		/// </summary>
		private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e) { Rise_OnSaveRow(e); }
		private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e) { Rise_OnBeforeSaveRow(e); }
		private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e) { Rise_OnDeleteRow(e); }
		private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e) { Rise_OnBeforeDeleteRow(e); }

        /// <summary>
        /// Information from rows and from row collections goes out through the same document-level
        /// Rise_OnInformation.
        /// </summary>
        private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e) { Rise_OnInformation(e); }
        private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e) { Rise_OnInformation(e); }
       	public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			// After CleanResources has set the processor to null, late dispose events end up here
			// and return without doing anything.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			// Removing with new delegate instances works because delegates compare equal when
			// their target and method match, so the handlers added in SubScribe_Row are removed.
			row.OnInformation-= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete-=new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete-=new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave-=new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave-=new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
			// Unlike SubScribe_Row, this skips fields when Fields is null, which can happen during
			// teardown.
			if (row.Fields != null) foreach (BELLERIA.BLL.Document.IField field in row.Fields) event_processor.UnSubScribe_Field(row, field);
		}
		/// <summary>
		/// Only the information handler is removed here; the dispose handler attached in
		/// SubScribe_RowCollection stays attached.
		/// </summary>
		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation-= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
		}
    /// <summary>
    /// The base cleanup runs first, while the processor still exists, so any unsubscribe calls it
    /// triggers still reach the processor.
    /// </summary>
    protected override void CleanResources(bool force)
		{
			base.CleanResources(force);
			// The null check plus the reset to null make a second call skip the disposal.
			if (event_processor!=null) 
		{
				event_processor.Dispose();
				event_processor = null;
		}
		}
		
		/// <summary>
		/// Unlike PieceByKey, these keys are compared case-sensitively against the uppercase
		/// constants. So "brarelor_item" falls through to the base implementation. The link part is
		/// matched by its literal name because it has no Key constant.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
						case BRARELOR_ITEMKey: return BRARELOR_ITEM_Constants.GetDefaultViewColumns(culture);
						case BRARELOR_NORMKey: return BRARELOR_NORM_Constants.GetDefaultViewColumns(culture);
						
						case BRARELORKey: return BRARELOR_Constants.GetDefaultViewColumns(culture);
						case RALDEVIK_CONTROLSKey: return RALDEVIK_CONTROLS_Constants.GetDefaultViewColumns(culture);
						// This is the only view-column case for the link part; it has its own
						// constants class here, unlike in GetViewColumns below.
						case "RALDEVIK_CONTROLS_LNK": return RALDEVIK_CONTROLS_LNK_Constants.GetDefaultViewColumns(culture);
						
						case RALDEVIK_BLOCKKey: return RALDEVIK_BLOCK_Constants.GetDefaultViewColumns(culture);
						
						case IXRIFEN_RULE_CALCULATIONSKey: return IXRIFEN_RULE_CALCULATIONS_Constants.GetDefaultViewColumns(culture);

			}
			return base.GetDefaultRowViewColumns(part, culture);
		}
		
		/// <summary>
		/// Only these two view names are resolved here, and everything else goes to the base. The
		/// link view's columns come from the RALDEVIK_CONTROLS constants, not from a separate
		/// link constants class.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
						// "viewBRARELOR" is the name returned by GetPartView for BRARELOR and by
						// GetDocumentView, so both resolve to columns here.
						case "viewBRARELOR": return BRARELOR_Constants.GetViewColumns_viewBRARELOR(culture);
						case "viewRALDEVIK_CONTROLS_LNK": return RALDEVIK_CONTROLS_Constants.GetViewColumns_viewRALDEVIK_CONTROLS_LNK(culture);
			}			
			return base.GetViewColumns(view_name, culture);
		}
		
		/// <summary>
		/// Only the BRARELOR part has its own view. The other listed parts explicitly return null
		/// rather than deferring to the base, and unlisted parts go to the base.
		/// </summary>
		public override string GetPartView(string part)
		{
			switch (part)
			{
						 case BRARELOR_ITEMKey: return null;
						 case BRARELOR_NORMKey: return null;
						
						 // For example, GetPartView("BRARELOR") gives "viewBRARELOR", and
						 // GetViewColumns resolves that name to BRARELOR_Constants columns;
						 // GetPartView("brarelor") misses every case and goes to the base.
						 case BRARELORKey: return "viewBRARELOR";
						 case RALDEVIK_CONTROLSKey: return null;
						 case "RALDEVIK_CONTROLS_LNK": return null;
						
						 case RALDEVIK_BLOCKKey: return null;
						
						 case IXRIFEN_RULE_CALCULATIONSKey: return null;
												
			}
			return base.GetPartView(part);
		}
		
		/// <summary>
		/// The same view name as the BRARELOR part, so the document view and that part's view share
		/// one column set.
		/// </summary>
		public override string GetDocumentView()
		{
			return "viewBRARELOR";
		}		
        
    }
}
