/*
 * Defines one document type that holds a tree collection and registers row and collection
 * templates for three parts: tree, code and code comment. It also re-raises row, field and
 * collection events at document level through a shared event processor. The constructor runs
 * initDocument. That initialises the processor, builds each template with the template flag set,
 * and creates and registers the live tree collection under FDCodeSampleTreeKey, the key that
 * loadCollectionBack later reads. CleanResources disposes the processor and sets it to null, after
 * which every UnSubScribe_* call returns early. Document_Constants repeats the part, view and
 * caption lookups as static methods, returning null where the instance falls back to the base
 * class.
 */
#pragma warning disable CS0108, CS1591


using System;
using System.Text;
using System.Data;
using System.Collections.Generic;

using System.Globalization;
using System.Data.SqlTypes;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Document;

// Entities
namespace BELLERIA.BLL.Objects.FDCodeSample
{
	/// <summary>
	/// Код образцы
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, BELLERIA.BLL.IEventable, BELLERIA.IFDCustomObjects
	{
		/// <summary>
		/// Mixed-case key, used when registering the collection and in the case-sensitive switches
		/// of GetDefaultRowViewColumns and GetPartView.
		/// </summary>
		public const string FDCodeSampleTreeKey = "FDCodeSampleTree";
		/// <summary>
		/// Lowercase twin of the key, matched after Key.ToLower(), so "FDCODESAMPLETREE" and
		/// "FDCodeSampleTree" both reduce to this value.
		/// </summary>
		public const string FDCodeSampleTreeKey_Universal = "fdcodesampletree";
		/// <summary>
		/// Each read decodes the Base64 literal again through SystemUtils; nothing is cached.
		/// </summary>
		public string FDCodeSampleTreeCaption { get { return SystemUtils.StringFromBase64String("0JjQtdGA0LDRgNGF0LjRjyDQv9GA0LjQvNC10YDQvtCy"); } }
        /// <summary>
        /// Live tree collection, first assigned in initDocument and reassigned from
        /// PieceCollection_ in loadCollectionBack.
        /// </summary>
        public FDCodeSampleTreeCollection FDCodeSampleTreeCollection_ = null;
		public FDCodeSampleTreeCollection FDCodeSampleTreeCollection { get { return FDCodeSampleTreeCollection_; } }
        /// <summary>
        /// The template fields below are built with the template flag true and handed to the base
        /// class; FDCodeSampleCode.initRow fetches its row template back with
        /// GetRowTemplate("FDCodeSampleCode").
        /// </summary>
        public BELLERIA.BLL.Document.IRowCollection FDCodeSampleTreeCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FDCodeSampleTreeTemplate;
        
        public BELLERIA.BLL.Document.IRowCollection FDCodeSampleCodeCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FDCodeSampleCodeTemplate;
        
        public BELLERIA.BLL.Document.IRowCollection FDCodeSampleCodeCommentCollectionTemplate;
        public BELLERIA.BLL.Document.IRow FDCodeSampleCodeCommentTemplate;
        

		public override int Version { get { return 1; } }

		/// <summary>
		/// Created by the field initializer, so it exists before the constructor body calls
		/// initDocument.
		/// </summary>
		protected FDCodeSampleEvents event_processor = new FDCodeSampleEvents();

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) :
            base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		private void initDocument()
		{
			// Init and the document subscription must come before the templates are built, because
			// each row constructor ends in SubScribe_Row, which forwards straight to
			// event_processor.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
			
            
            // The collection keys here are the same strings that GetDefaultRowViewColumns and
            // GetPartView switch on.
            FDCodeSampleTreeCollectionTemplate = new FDCodeSampleTreeCollection(FDCodeSampleTreeKey, this, null, true);
			base.addRowCollectionTemplate(FDCodeSampleTreeCollectionTemplate);
			FDCodeSampleTreeTemplate = new FDCodeSampleTree(manager_, this, null, null, null, true, FDCodeSampleTreeKey);
			base.addRowTemplate(FDCodeSampleTreeTemplate);			
            FDCodeSampleCodeCollectionTemplate = new FDCodeSampleCodeCollection("FDCodeSampleCode", this, null, true);
			base.addRowCollectionTemplate(FDCodeSampleCodeCollectionTemplate);
			FDCodeSampleCodeTemplate = new FDCodeSampleCode(manager_, this, null, null, null, true, "FDCodeSampleCode");
			base.addRowTemplate(FDCodeSampleCodeTemplate);			
            FDCodeSampleCodeCommentCollectionTemplate = new FDCodeSampleCodeCommentCollection("FDCodeSampleCodeComment", this, null, true);
			base.addRowCollectionTemplate(FDCodeSampleCodeCommentCollectionTemplate);
			FDCodeSampleCodeCommentTemplate = new FDCodeSampleCodeComment(manager_, this, null, null, null, true, "FDCodeSampleCodeComment");
			base.addRowTemplate(FDCodeSampleCodeCommentTemplate);			
	
			//колекции в документе создаются всегда (даже если документ новый)
			
			FDCodeSampleTreeCollection_ = new FDCodeSampleTreeCollection(FDCodeSampleTreeKey, this, null);
			// Registering under FDCodeSampleTreeKey is what lets loadCollectionBack find the
			// collection again by the same key.
			PieceCollectionAdd(FDCodeSampleTreeKey, FDCodeSampleTreeCollection_);

		}

		/// <summary>
		/// No statuses are defined; each call returns a new empty dictionary.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> res = new Dictionary<Guid, string>();
			return res;
		}

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> res = new Dictionary<Guid, string>();
			return res;
		}

		/// <summary>
		/// Explicit interface members delegate to the public overrides, so callers through
		/// IDocument get the same empty result.
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}
		//get все строки документа по текстовому ключу
		public override IRowCollection PieceByKey(string Key)
		{
			// A null, empty or whitespace key returns null before ToLower could be reached.
			if (String.IsNullOrWhiteSpace(Key)) return null;

			// Only the tree part is served here; any other key, including the code and comment
			// part keys, falls through to null.
			switch (Key.ToLower())
			{
				case FDCodeSampleTreeKey_Universal:
					return FDCodeSampleTreeCollection_;
			}
			return null;
		}

		public override DataTable CreateRowContainer(string Key)
		{
			// Same key rules as PieceByKey: blank or unknown keys give null.
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch(Key.ToLower())
			{
				
				
				
				case FDCodeSampleTreeKey_Universal:
                    // A throwaway tree row bound to the live collection is created only to read
                    // its CreateContainer table.
                    return ((IRow)new FDCodeSampleTree(FDCodeSampleTreeCollection_, null)).CreateContainer;								
				
			}
			return null;
		}

	
		

		protected override bool LoadDocumentContent()
		{

			// A document with StatusID Guid.Empty and at least one first status is moved to
			// element [0] of that list before base loading runs.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}



			// The method reports true whatever the base load does.
			base.LoadDocumentContent();


			return true;
		}

        public override string TypeName { get { return "FDCodeSample"; } }
        public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }
		/// <summary>
		/// Each read builds a new writable, new Document, which runs initDocument again with its
		/// own event processor.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }
		public override bool IsLoggable { get { return false; } }
   	    protected override void loadCollectionBack()
		{
			
			// Rebinds the typed reference from the key set in initDocument; the cast throws if a
			// different collection type is stored there.
			FDCodeSampleTreeCollection_ = (FDCodeSampleTreeCollection)PieceCollection_[FDCodeSampleTreeKey];

		    base.loadCollectionBack();

		}


		#region IObjectSubscriber Members

		/// <summary>
		/// The OnDispose hook makes disposal of the document call UnSubScribe_Document
		/// automatically.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
			((IFDDisposable)document).OnDispose += new EventHandler(Document_OnDispose);
		}

		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
			((IFDDisposable)field).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		/// <summary>
		/// The five row events are re-raised at document level; disposal is hooked on
		/// OnBeforeDispose, so unsubscription runs before the row is disposed.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);

			row.OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave += new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave += new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);
			((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

			// Fields are subscribed straight through the processor rather than through
			// SubScribe_Field, so they get no OnDispose handler from here.
			foreach (BELLERIA.BLL.Document.IField f in row.Fields)
			{
				event_processor.SubScribe_Field(row, f);
			}
		}

		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);

			((IRowCollectionEvents)rowCollection).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);

			((IFDDisposable)rowCollection).OnDispose += new EventHandler(Document_RowCollection_OnDispose);

		}

		#endregion

		#region event methods

		/// <summary>
		/// Each dispose handler checks the sender's type and ignores senders of any other type.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument)
			{
				UnSubScribe_Document((IDocument)sender);
			}
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
			{
				UnSubScribe_RowCollection((IRowCollection)sender);
			}
		}

		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow)
			{
				UnSubScribe_Row((IRow)sender);
			}
		}

		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
			{
				// The owning row is taken from the field's ParentRow, matching the (row, field)
				// pair used at subscription.
				UnSubScribe_Field(((IField)sender).ParentRow, (IField)sender);
			}
		}

		/// <summary>
		/// These handlers pass the row's event arguments on unchanged to the matching
		/// document-level Rise_ method.
		/// </summary>
		void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
		{
			Rise_OnSaveRow(e);
		}

		void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
		{
			Rise_OnBeforeSaveRow(e);
		}

		void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
		{
			Rise_OnDeleteRow(e);
		}

		void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
		{
			Rise_OnBeforeDeleteRow(e);
		}

		void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		#endregion

		#region IObjectSubscriber Members


		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			// The null guard covers dispose events that arrive after CleanResources has set the
			// processor to null.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}

		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}

		public void UnSubScribe_Row(IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);

			// Removing with a freshly created delegate works because delegates compare equal by
			// target and method.
			row.OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			row.OnBeforeDelete -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeDelete);
			row.OnDelete -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnDelete);
			row.OnBeforeSave -= new BELLERIA.BLL.Document.Events.RowCancelEvent(Document_Row_OnBeforeSave);
			row.OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(Document_Row_OnSave);

			// Guarded here, since a row being torn down may have no field collection.
			if (row.Fields != null)
			{
				foreach (BELLERIA.BLL.Document.IField f in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, f);
				}
			}
		}

		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);

			((IRowCollectionEvents)rowCollection).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
		}

		#endregion

        protected override void CleanResources(bool force)
        {
            // Base cleanup runs first, then the processor is disposed; setting it to null makes a
            // second call skip disposal.
            base.CleanResources(force);
            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }

        /// <summary>
        /// Case-sensitive match on part keys; unknown parts go to the base implementation.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
	        switch(part)
	        {
	            
				case FDCodeSampleTreeKey:
	                return FDCodeSampleTree_Constants.GetDefaultViewColumns(culture);
	                
	            case "FDCodeSampleCode":
	                return FDCodeSampleCode_Constants.GetDefaultViewColumns(culture);
	                
	            case "FDCodeSampleCodeComment":
	                return FDCodeSampleCodeComment_Constants.GetDefaultViewColumns(culture);
	                
	            default:
	            	return base.GetDefaultRowViewColumns(part, culture);
	        }
        }

        /// <summary>
        /// Only "viewFDCodeSampleCode" is known; any other name is delegated to the base class.
        /// </summary>
        public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
        	switch(view_name)
        	{
        			case "viewFDCodeSampleCode":
	                  return FDCodeSampleCode_Constants.GetViewColumns_viewFDCodeSampleCode(culture);
	                
	            default:
	            	return base.GetViewColumns(view_name, culture);
	        }
        }

        /// <summary>
        /// Only the code part has a view; tree and comment parts return null explicitly instead of
        /// asking the base class.
        /// </summary>
        public override string GetPartView(string part)
        {
	        switch(part)
	        {
	            
				case FDCodeSampleTreeKey:
	                return null;
	                
	            case "FDCodeSampleCode":
	                return "viewFDCodeSampleCode";
	                
	            case "FDCodeSampleCodeComment":
	                return null;
	                
	            default:
	            	return base.GetPartView(part);
	        }
        }

        public override string GetDocumentView()
        {
        	// The document-wide view is the same one the code part uses.
        	return "viewFDCodeSampleCode";
        }

	}


    
    
    // Code Constants Document 
    // ------------------------------
    public static class Document_Constants
    {
        /// <summary>
        /// Static counterpart of the instance lookups, usable without a Document; unknown parts
        /// give null.
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch(part)
	        {
				
				case "FDCodeSampleTree":
					return FDCodeSampleTree_Constants.FDCodeSampleTree_Caption(culture);
					
				case "FDCodeSampleCode":
					return FDCodeSampleCode_Constants.FDCodeSampleCode_Caption(culture);
					
				case "FDCodeSampleCodeComment":
					return FDCodeSampleCodeComment_Constants.FDCodeSampleCodeComment_Caption(culture);
					
	            default:
	            	return null;
	        }
        }
    	
    	public static string Caption(CultureInfo Culture)
    	{
    		System.Resources.ResourceManager _resourceManager = BELLERIA.BLL.Objects.FDCodeSample.Resources.Document.ResourceManager;
    		// Looks up the "Caption" resource for the given culture from the project's Document
    		// resources.
    		return _resourceManager.GetString("Caption", (CultureInfo)Culture);
    	}
    	
		/// <summary>
		/// Returns an empty dictionary, matching the instance GetStatusesList.
		/// </summary>
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			Dictionary<Guid, string> res = new Dictionary<Guid, string>();
			System.Resources.ResourceManager _resourceManager = BELLERIA.BLL.Objects.FDCodeSample.Resources.Document.ResourceManager;
			
		    

			return res;
		}
        /// <summary>
        /// Same mapping as the instance method, but an unknown part gives null instead of a base
        /// fallback.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
	        switch(part)
	        {
	            
				case "FDCodeSampleTree":
	                return FDCodeSampleTree_Constants.GetDefaultViewColumns(culture);
	                
	            case "FDCodeSampleCode":
	                return FDCodeSampleCode_Constants.GetDefaultViewColumns(culture);
	                
	            case "FDCodeSampleCodeComment":
	                return FDCodeSampleCodeComment_Constants.GetDefaultViewColumns(culture);
	                
	            default:
	            	return null;
	        }
        }

        /// <summary>
        /// Only one view name maps to columns; others give null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
	        switch(view_name)
	        {
	            
				case "viewFDCodeSampleCode":
	                return FDCodeSampleCode_Constants.GetViewColumns_viewFDCodeSampleCode(culture);
	                
	            default:
	            	return null;
	        }
        }

        /// <summary>
        /// Same part-to-view mapping as Document.GetPartView, with null in place of the base
        /// fallback.
        /// </summary>
        public static string GetPartView(string part)
        {
	        switch(part)
	        {
	            
				case "FDCodeSampleTree":
	                return null;
	                
	            case "FDCodeSampleCode":
	                return "viewFDCodeSampleCode";
	                
	            case "FDCodeSampleCodeComment":
	                return null;
	                
	            default:
	            	return null;
	        }
        }

        public static string GetDocumentView()
        {
        	return "viewFDCodeSampleCode";
        }
	}	
}
