/*
 * Defines the document type for the "FDApplication" key, with four parts: FDApplication,
 * FDApplicationVersion, FDApplicationObjectTypes and FDApplicationWorkplaces. The constructor
 * registers a row template and a row-collection template for each part with the base class, then
 * registers one live collection per part. Key lookups and view lookups map part names to those
 * collections and to per-part column definitions. The SubScribe_ methods pass documents, rows,
 * fields and collections to event_processor and relay row save, delete and information events up
 * through the base Rise_ methods. Dispose handlers undo the subscriptions, and after
 * CleanResources nulls event_processor the UnSubScribe_ methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Resources;
using System.Globalization;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document.Events;




namespace BELLERIA.BLL.Objects.FDApplication
{
    public  class Document : BELLERIA.BLL.Document.Document, 
                                BELLERIA.BLL.Document.IObjectSubscriber, 
                                BELLERIA.BLL.Document.IDocument,IEventable , BELLERIA.IFDCustomObjects
    {
       /// <summary>
       /// Template fields are set once in initDocument and handed to the base template lists; the
       /// trailing true argument separates them from the live collections built afterwards.
       /// </summary>
       public BELLERIA.BLL.Document.IRowCollection FDApplicationCollectionTemplate; 
         public BELLERIA.BLL.Document.IRow FDApplicationTemplate; 
          public BELLERIA.BLL.Document.IRowCollection FDApplicationVersionCollectionTemplate; 
         public BELLERIA.BLL.Document.IRow FDApplicationVersionTemplate; 
          public BELLERIA.BLL.Document.IRowCollection FDApplicationObjectTypesCollectionTemplate; 
         public BELLERIA.BLL.Document.IRow FDApplicationObjectTypesTemplate; 
          public BELLERIA.BLL.Document.IRowCollection FDApplicationWorkplacesCollectionTemplate; 
         public BELLERIA.BLL.Document.IRow FDApplicationWorkplacesTemplate; 
        /// <summary>
        /// The mixed-case keys are matched exactly in GetDefaultRowViewColumns and GetPartView,
        /// while the _Universal forms are matched against Key.ToLower() in PieceByKey and
        /// CreateRowContainer, so a new part needs both constants kept in step.
        /// </summary>
        public const  string FDApplicationKey = "FDApplication";
		public const  string FDApplicationKey_Universal = "fdapplication";
		
		/// <summary>
		/// Decoded from Base64 through SystemUtils on every read; nothing is cached.
		/// </summary>
		public string FDApplicationCaption {
		get{
		return SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
		}
		}
		
		public const  string FDApplicationVersionKey = "FDApplicationVersion";
		public const  string FDApplicationVersionKey_Universal = "fdapplicationversion";
		
		public string FDApplicationVersionCaption {
		get{
		return SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNC4");
		}
		}
		
		public const  string FDApplicationObjectTypesKey = "FDApplicationObjectTypes";
		public const  string FDApplicationObjectTypesKey_Universal = "fdapplicationobjecttypes";
		
		public string FDApplicationObjectTypesCaption {
		get{
		return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INGC0LjQv9C+0LIg0L7QsdGK0LXQutGC0L7Qsg==");
		}
		}
		
		public const  string FDApplicationWorkplacesKey = "FDApplicationWorkplaces";
		public const  string FDApplicationWorkplacesKey_Universal = "fdapplicationworkplaces";
		
		public string FDApplicationWorkplacesCaption {
		get{
		return SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC/0YDQuNC70L7QttC10L3QuNC5");
		}
		}
		
		public FDApplicationCollection  FDApplicationCollection
		{
			 get { return FDApplicationCollection_; }
		}
		/// <summary>
		/// Public backing field, null until initDocument runs; loadCollectionBack can replace it
		/// with the instance held in PieceCollection_.
		/// </summary>
		public FDApplicationCollection FDApplicationCollection_=null; 
		public FDApplicationVersionCollection  FDApplicationVersionCollection
		{
			 get { return FDApplicationVersionCollection_; }
		}
		public FDApplicationVersionCollection FDApplicationVersionCollection_=null; 
		public FDApplicationObjectTypesCollection  FDApplicationObjectTypesCollection
		{
			 get { return FDApplicationObjectTypesCollection_; }
		}
		public FDApplicationObjectTypesCollection FDApplicationObjectTypesCollection_=null; 
		public FDApplicationWorkplacesCollection  FDApplicationWorkplacesCollection
		{
			 get { return FDApplicationWorkplacesCollection_; }
		}
		public FDApplicationWorkplacesCollection FDApplicationWorkplacesCollection_=null; 
		
		
		public override int Version 
		{
		get 
		{
		return 1;
		}
		}
		/// <summary>
		/// Field initializers run before the base constructor, so this is already non-null when
		/// initDocument uses it; only CleanResources sets it to null.
		/// </summary>
		protected FDApplicationEvents event_processor = new FDApplicationEvents();

		/// <summary>
		/// The base constructor finishes before initDocument, so templates and part collections do
		/// not exist yet while base construction runs.
		/// </summary>
		public  Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
		: base(manager, sessionKey, typeName, readOnly, isNew)
		      {
		      initDocument();
		      }
		 private void initDocument()
		 {
					// Init must come first so the processor knows the manager and this document
					// before the document subscribes itself.
					event_processor.Init(manager_, this);
					event_processor.SubScribe_Document(this);

				
			// For each part the collection template is registered before its row template, and
			// every template is built with a null parent.
			FDApplicationCollectionTemplate =new FDApplicationCollection(FDApplicationKey, this, null, true);
			base.addRowCollectionTemplate(FDApplicationCollectionTemplate);

			FDApplicationTemplate = new FDApplication(manager_, this, null, null, null, true, FDApplicationKey);
			base.addRowTemplate(FDApplicationTemplate);


			FDApplicationVersionCollectionTemplate =new FDApplicationVersionCollection(FDApplicationVersionKey, this, null, true);
			base.addRowCollectionTemplate(FDApplicationVersionCollectionTemplate);

			FDApplicationVersionTemplate = new FDApplicationVersion(manager_, this, null, null, null, true, FDApplicationVersionKey);
			base.addRowTemplate(FDApplicationVersionTemplate);


			FDApplicationObjectTypesCollectionTemplate =new FDApplicationObjectTypesCollection(FDApplicationObjectTypesKey, this, null, true);
			base.addRowCollectionTemplate(FDApplicationObjectTypesCollectionTemplate);

			FDApplicationObjectTypesTemplate = new FDApplicationObjectTypes(manager_, this, null, null, null, true, FDApplicationObjectTypesKey);
			base.addRowTemplate(FDApplicationObjectTypesTemplate);


			FDApplicationWorkplacesCollectionTemplate =new FDApplicationWorkplacesCollection(FDApplicationWorkplacesKey, this, null, true);
			base.addRowCollectionTemplate(FDApplicationWorkplacesCollectionTemplate);

			FDApplicationWorkplacesTemplate = new FDApplicationWorkplaces(manager_, this, null, null, null, true, FDApplicationWorkplacesKey);
			base.addRowTemplate(FDApplicationWorkplacesTemplate);


				// The live collections are stored under the exact mixed-case keys, and
				// loadCollectionBack reads them back with the same keys.
				FDApplicationCollection_ = new FDApplicationCollection(FDApplicationKey, this, null);
				base.PieceCollectionAdd(FDApplicationKey, FDApplicationCollection_);

				FDApplicationVersionCollection_ = new FDApplicationVersionCollection(FDApplicationVersionKey, this, null);
				base.PieceCollectionAdd(FDApplicationVersionKey, FDApplicationVersionCollection_);

				FDApplicationObjectTypesCollection_ = new FDApplicationObjectTypesCollection(FDApplicationObjectTypesKey, this, null);
				base.PieceCollectionAdd(FDApplicationObjectTypesKey, FDApplicationObjectTypesCollection_);

				FDApplicationWorkplacesCollection_ = new FDApplicationWorkplacesCollection(FDApplicationWorkplacesKey, this, null);
				base.PieceCollectionAdd(FDApplicationWorkplacesKey, FDApplicationWorkplacesCollection_);
		 }
            
            
		    /// <summary>
		    /// Both overloads build a new empty dictionary on each call, so this document type
		    /// exposes no statuses whatever the culture.
		    /// </summary>
		    public override System.Collections.Generic.Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
	        {
		    System.Collections.Generic.Dictionary<Guid, string> resultStatusList = new System.Collections.Generic.Dictionary<Guid, string>();
		    return resultStatusList;
	        }
	        
	        public override System.Collections.Generic.Dictionary<Guid, string> GetStatusesList(IDocumentManager manager,string Culture)
	        {
		    System.Collections.Generic.Dictionary<Guid, string> resultStatusList = new System.Collections.Generic.Dictionary<Guid, string>();
		    return resultStatusList;
	        }

            /// <summary>
            /// The explicit interface members forward to the overrides, so callers going through
            /// IDocument get the same results as callers using the class.
            /// </summary>
            System.Collections.Generic.Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
            {
                return GetStatusesList(manager, Culture);
            }
            System.Collections.Generic.Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
            {
                return GetStatusesList(manager);
            }
		  

			/// <summary>
			/// Null or whitespace keys give null, and other keys are lower-cased first, so
			/// "FdApplicationVersion" becomes "fdapplicationversion" and returns
			/// FDApplicationVersionCollection_. Unknown keys give null without asking the base
			/// class.
			/// </summary>
			public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
			{
				if (string.IsNullOrWhiteSpace(Key)) return null;
				switch (Key.ToLower())
				{
					case FDApplicationKey_Universal: return FDApplicationCollection_;
					case FDApplicationVersionKey_Universal: return FDApplicationVersionCollection_;
					case FDApplicationObjectTypesKey_Universal: return FDApplicationObjectTypesCollection_;
					case FDApplicationWorkplacesKey_Universal: return FDApplicationWorkplacesCollection_; 
					default: return null;
				}
			}

			/// <summary>
			/// Builds a throwaway row bound to the matching live collection and returns that row's
			/// CreateContainer table. Key handling matches PieceByKey.
			/// </summary>
			public override DataTable CreateRowContainer(string Key)
			{
				if (string.IsNullOrWhiteSpace(Key)) return null;
				switch (Key.ToLower())
				{
					case FDApplicationKey_Universal: return new FDApplication(FDApplicationCollection_, null).CreateContainer;
					case FDApplicationVersionKey_Universal: return new FDApplicationVersion(FDApplicationVersionCollection_, null).CreateContainer;
					case FDApplicationObjectTypesKey_Universal: return new FDApplicationObjectTypes(FDApplicationObjectTypesCollection_, null).CreateContainer;
					case FDApplicationWorkplacesKey_Universal: return new FDApplicationWorkplaces(FDApplicationWorkplacesCollection_, null).CreateContainer; 
					default: return null;
				}
			}

			/// <summary>
			/// When the status workflow defines initial statuses and none is set yet (StatusID is
			/// Guid.Empty), the first initial status is applied before the base load. The base
			/// result is not used, and this method always returns true.
			/// </summary>
			protected override bool LoadDocumentContent()
			{
				if (DocumentStatus.GetFirstStatuses().Count>0&&DocumentStatus.StatusID==Guid.Empty)
				{
					DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
				}
				base.LoadDocumentContent();
				return true;
				
			}

			public override string TypeName { get { return FDApplicationKey; } }

			public override BELLERIA.BLL.Document.IDocument IDocument
			{
				get
				{
					return this as BELLERIA.BLL.Document.IDocument;
				}
			}

			/// <summary>
			/// Each read builds a new, writable, new-state Document with this document's manager
			/// and session; nothing is cached.
			/// </summary>
			public override BELLERIA.BLL.Document.IDocument Template
			{
				get
				{
					Document newDocument = new Document(manager_, sessionKey_, TypeName, false, true);
					return newDocument;
				}
			}

			public override bool IsLoggable { get { return false; } }

			/// <summary>
			/// Rebinds the typed fields to whatever PieceCollection_ now holds, before the base
			/// runs its own reload. An entry of a different type makes the cast throw
			/// InvalidCastException.
			/// </summary>
			protected override void loadCollectionBack()
			{
				FDApplicationCollection_ = (FDApplicationCollection)PieceCollection_[FDApplicationKey];
				FDApplicationVersionCollection_ = (FDApplicationVersionCollection)PieceCollection_[FDApplicationVersionKey];
				FDApplicationObjectTypesCollection_ = (FDApplicationObjectTypesCollection)PieceCollection_[FDApplicationObjectTypesKey];
				FDApplicationWorkplacesCollection_ = (FDApplicationWorkplacesCollection)PieceCollection_[FDApplicationWorkplacesKey]; 
				base.loadCollectionBack();
			}
			
		
	/// <summary>
	/// After registering with the processor, hooks OnDispose so disposal calls
	/// UnSubScribe_Document. The document must implement IFDDisposable, or the null result of the
	/// as cast throws.
	/// </summary>
	public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		event_processor.SubScribe_Document(document);
		
		
		(document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
		
	}
	/// <summary>
	/// The field must implement IFDDisposable for the dispose hook; disposal later unsubscribes it
	/// through its ParentRow.
	/// </summary>
	public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		event_processor.SubScribe_Field(row, field);
		
	    (field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
	}

	/// <summary>
	/// Relays the row's information, save and delete events to the document and hooks
	/// OnBeforeDispose, so unsubscription runs before the row is torn down. Fields are registered
	/// with event_processor directly, so no field dispose handler is attached here. Subscribing the
	/// same row twice attaches every handler twice, and each event is then relayed twice.
	/// </summary>
	public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		event_processor.SubScribe_Row(row);
		
		row.OnInformation += Document_OnInformationRow;
		{
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
		}
		(row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;

		        foreach (BELLERIA.BLL.Document.IField field in row.Fields)
        {
            event_processor.SubScribe_Field(row, field);
        }

	}

	/// <summary>
	/// The cast to IRowCollectionEvents throws InvalidCastException if the collection lacks that
	/// interface, and the as cast for the dispose hook needs IFDDisposable.
	/// </summary>
	public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		event_processor.SubScribe_RowCollection(rowCollection);
		
		((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
		{
		
			(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}
	}

	  
	    /// <summary>
	    /// Senders of any other type are ignored.
	    /// </summary>
	    private void Document_OnDispose(object sender, EventArgs e)
		{
		  if(sender is BELLERIA.BLL.Document.IDocument)
		  UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
		  
		}
		
	    private void Document_RowCollection_OnDispose(object sender, EventArgs e)  
        {  
			if (sender is BELLERIA.BLL.Document.IRowCollection)
			UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection); 
        }
		
		private void Document_Row_OnDispose(object sender, EventArgs e)  
        {  
			if (sender is BELLERIA.BLL.Document.IRow)
			UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow); 
        }
        /// <summary>
        /// The parent row is read from the field itself because the event carries only the sender.
        /// </summary>
        private void Document_Field_OnDispose(object sender, EventArgs e)  
        {  
		
			if (sender is BELLERIA.BLL.Document.IField)
			UnSubScribe_Field( (sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
        }

        
		
		/// <summary>
		/// Each relay passes the same args object on, so anything document-level handlers change on
		/// it is visible to the code that raised the row event.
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

		private void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}
		private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}
		/// <summary>
		/// Each UnSubScribe_ method returns early once CleanResources has nulled event_processor,
		/// so dispose events that arrive after cleanup do nothing.
		/// </summary>
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			if (event_processor == null)
				return;

			event_processor.UnSubScribe_Document(document);

		}

		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Field(row, field);
		}

		/// <summary>
		/// Removes the four relay handlers and the information handler, then unsubscribes each
		/// field from the processor; a null Fields collection is skipped.
		/// </summary>
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Row(row);
			row.OnInformation -= Document_OnInformationRow;

			
				row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
				row.OnDelete -= Document_Row_OnDelete;
				row.OnBeforeSave -= Document_Row_OnBeforeSave;
				row.OnSave -= Document_Row_OnSave;

			if (row.Fields != null)
				foreach (BELLERIA.BLL.Document.IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
		}

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			

			((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
			
		}
		/// <summary>
		/// The base cleanup runs first, then the processor is disposed and nulled. From then on the
		/// UnSubScribe_ methods are no-ops, and the SubScribe_ methods must not be called.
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
		
       
	    /// <summary>
	    /// Part names are matched exactly, so "fdapplication" falls through to the base class
	    /// rather than to FDApplication_Constants.
	    /// </summary>
	    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                
				case FDApplicationKey: return FDApplication_Constants.GetDefaultViewColumns(culture);
				case FDApplicationVersionKey: return FDApplicationVersion_Constants.GetDefaultViewColumns(culture);
				case FDApplicationObjectTypesKey: return FDApplicationObjectTypes_Constants.GetDefaultViewColumns(culture);
				case FDApplicationWorkplacesKey: return FDApplicationWorkplaces_Constants.GetDefaultViewColumns(culture);
                default: return base.GetDefaultRowViewColumns(part, culture);
            }
        }
        /// <summary>
        /// Only the "viewFDApplication" view is defined here; any other name is resolved by the
        /// base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                
				case "viewFDApplication": return FDApplication_Constants.GetViewColumns_viewFDApplication(culture);
				default: return base.GetViewColumns(view_name, culture);
            }
        }

        /// <summary>
        /// Only the main part has a view. The other three parts return null explicitly instead of
        /// reaching the base class.
        /// </summary>
        public override string GetPartView(string part)
        {
            switch (part)
            {
                
				case FDApplicationKey: return "viewFDApplication";
				case FDApplicationVersionKey: return null;
				case FDApplicationObjectTypesKey: return null;
				case FDApplicationWorkplacesKey: return null;
                default: return base.GetPartView(part);
            }
        }
        /// <summary>
        /// Uses the same view name that GetPartView returns for the main part.
        /// </summary>
        public override string GetDocumentView()
        {
            return "viewFDApplication";
        }


    }

}
