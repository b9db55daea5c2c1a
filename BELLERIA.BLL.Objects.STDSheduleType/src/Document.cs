/*
 * Defines the document type for schedule types, which has a single part: a collection of
 * STDScheduleTypeMain rows stored under the key "STDScheduleTypeMain". The constructor runs
 * initDocument, which wires an STDSheduleTypeEvents processor, registers a template collection and
 * a template row, and then creates the live collection and adds it as a piece. loadCollectionBack
 * later rebinds the live-collection field from PieceCollection_. The document also serves as the
 * rows' IObjectSubscriber: SubScribe_Row hooks the save, delete and information events and
 * re-raises them as document events, and dispose events lead to the matching UnSubScribe_* calls.
 * Document_Constants repeats the view and caption lookups as static methods that need no document
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDSheduleType
{
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        #region Parts
        /// <summary>
        /// The live row collection. loadCollectionBack reassigns it from PieceCollection_, so this
        /// field and the piece registered under STDScheduleTypeMainKey are expected to be the same
        /// object.
        /// </summary>
        public STDScheduleTypeMainCollection STDScheduleTypeMainCollection_ = default;
        public IRowCollection STDScheduleTypeMainCollectionTemplate;	 
        public IRow STDScheduleTypeMainTemplate;	 
        /// <summary>
        /// The mixed-case key is matched exactly by GetDefaultRowViewColumns and GetPartView.
        /// PieceByKey and CreateRowContainer lower-case the incoming key and compare it with the
        /// lower-case constant below, so those two accept any casing.
        /// </summary>
        public const string STDScheduleTypeMainKey = "STDScheduleTypeMain";
        public const string STDScheduleTypeMainKey_Universal = "stdscheduletypemain";
        
        /// <summary>
        /// Decoded from the Base64 literal on every get. initRow in STDScheduleTypeMain decodes the
        /// same literal as the row caption.
        /// </summary>
        public string STDScheduleTypeMainCaption {
            get {
				return SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDRgtC40L8=");
            }
        }

        public STDScheduleTypeMainCollection STDScheduleTypeMainCollection {
            get {
                return STDScheduleTypeMainCollection_;
            }
        }

        #endregion

        #region Properties
        public override int Version {
            get { return 1; }
        }

        #endregion

        #region Operation 
        /// <summary>
        /// A field initializer, so it runs before the base constructor and is non-null when
        /// initDocument uses it. CleanResources disposes it and sets it to null.
        /// </summary>
        protected STDSheduleTypeEvents event_processor = new STDSheduleTypeEvents();
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            // Everything initDocument registers must exist before the document is used. Rows
            // created afterwards look up their template by name in initRow.
            initDocument();
        }

        private void initDocument()
        {
            // Init must run before the processor subscribes to this document. The document's own
            // SubScribe_Document is not used here, so no OnDispose handler is attached for the
            // document itself.
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
			
			// The row template is registered before the live collection is created. Non-template
			// rows call Document.GetRowTemplate("STDScheduleTypeMain") in initRow, so the template
			// is already in place when such rows are built.
			STDScheduleTypeMainCollectionTemplate = new STDScheduleTypeMainCollection(STDScheduleTypeMainKey, this, null, true);
            addRowCollectionTemplate(STDScheduleTypeMainCollectionTemplate);
			STDScheduleTypeMainTemplate = new STDScheduleTypeMain(manager_, this, null, null, null, true, STDScheduleTypeMainKey);
			addRowTemplate(STDScheduleTypeMainTemplate);
			STDScheduleTypeMainCollection_ = new STDScheduleTypeMainCollection(STDScheduleTypeMainKey, this, (IRow)null);
			PieceCollectionAdd(STDScheduleTypeMainKey, STDScheduleTypeMainCollection_);

        }

        /// <summary>
        /// No statuses are defined for this type. Each call returns a new empty dictionary, so a
        /// caller that modifies it changes nothing shared.
        /// </summary>
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> statusesList = new Dictionary<Guid, string>();
            return statusesList;
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> statusesList = new Dictionary<Guid, string>();

            return statusesList;
        }

		/// <summary>
		/// The explicit IDocument implementations forward to the overrides, so calls made through
		/// the interface get the same empty results.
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
        /// Null or whitespace returns null. Any casing of the part key, such as
        /// "STDSCHEDULETYPEMAIN", returns the live collection. Any other key returns null.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower()) {
            	case STDScheduleTypeMainKey_Universal :
					return STDScheduleTypeMainCollection_;
            }
            return null;
        }

        /// <summary>
        /// Builds a temporary row bound to the live collection with no parent row and returns its
        /// CreateContainer table. Constructing that row runs initRow, including its subscription
        /// step.
        /// </summary>
        public override DataTable CreateRowContainer(string Key)
        {
            if (String.IsNullOrWhiteSpace(Key)) return null;

            switch (Key.ToLower()) {
            
            	case STDScheduleTypeMainKey_Universal :
					return ((IRow)new STDScheduleTypeMain(STDScheduleTypeMainCollection_, null)).CreateContainer;
            }
            return null;
        }

        /// <summary>
        /// If the status is still Guid.Empty and the status model offers at least one first status,
        /// the document moves to the first one before the base load runs. With no first statuses,
        /// the status is left untouched.
        /// </summary>
        protected override bool LoadDocumentContent()
        {
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            
            return true;
        }

        /// <summary>
        /// Spelled "STDSheduleType", the same value the rows set as documentTypeName_. The two must
        /// stay identical.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "STDSheduleType";
            }
        }

        public override BELLERIA.BLL.Document.IDocument IDocument
        {
            get
            {
                return this as BELLERIA.BLL.Document.IDocument;
            }
        }

        /// <summary>
        /// Each access builds a new, writable, new-state document with its own initDocument run.
        /// Nothing is cached.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Template
        {
            get
            {
                return new Document(manager_, sessionKey_, TypeName, false, true);
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Rebinds the typed field from the piece stored under the exact key. If that piece is of
        /// another type, the cast throws InvalidCastException.
        /// </summary>
        protected override void loadCollectionBack()
        {
            
			STDScheduleTypeMainCollection_ = (BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMainCollection) PieceCollection_[STDScheduleTypeMainKey];
			base.loadCollectionBack();
        }



        #endregion

        #region event handling
        /// <summary>
        /// Besides the processor's subscription, this hooks OnDispose so that disposal triggers
        /// UnSubScribe_Document. The document must implement IFDDisposable; otherwise the as-cast
        /// yields null and the += throws.
        /// </summary>
        public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document) 
		{
            event_processor.SubScribe_Document(document);
            (document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

        /// <summary>
        /// The field must implement IFDDisposable for the dispose hook. Its disposal later
        /// unsubscribes it through its ParentRow.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field) 
		{
            event_processor.SubScribe_Field(row, field);
            (field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

        /// <summary>
        /// Row events reach document-level handlers through the Document_Row_* forwarders below.
        /// The dispose hook is attached to OnBeforeDispose, so unsubscription runs at that earlier
        /// event rather than at OnDispose.
        /// </summary>
        public void SubScribe_Row(BELLERIA.BLL.Document.IRow row) 
		{
            event_processor.SubScribe_Row(row);

            row.OnInformation += new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete += new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave += new RowEvent(Document_Row_OnSave);
			(row as BELLERIA.IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            // Fields are subscribed only through the processor, not through SubScribe_Field, so no
            // per-field dispose hook is attached on this path.
            foreach (IField iterfield in row.Fields 
            	
            )
            {
                event_processor.SubScribe_Field(row, iterfield);
            }
		}
        /// <summary>
        /// Forwards the collection's information events to the document and unsubscribes the
        /// collection when it is disposed.
        /// </summary>
        public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) 
		{
            event_processor.SubScribe_RowCollection(rowCollection);

            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}


        /// <summary>
        /// Each dispose handler checks the sender's type first, so an event from an unexpected
        /// sender type is ignored.
        /// </summary>
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IDocument)
            {
                UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
            }
        }

        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRowCollection)
            {
                UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
            }
        }

        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IRow)
            {
                UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
            }
        }

        /// <summary>
        /// A field is unsubscribed together with its ParentRow, matching the (row, field) pair that
        /// was used when it was subscribed.
        /// </summary>
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IField)
            {
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
            }
        }

        /// <summary>
        /// These forwarders pass the row's args object on unchanged. A document-level handler
        /// therefore sees and can modify the same RowArgs or RowCancelArgs instance that the row
        /// raised.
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
        /// The processor is null after CleanResources, so a dispose event arriving after cleanup
        /// does nothing here.
        /// </summary>
        public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
        {
            if (event_processor==null) return;
            event_processor.UnSubScribe_Document(document);
        }

        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
        {
            if (event_processor==null) return;
            event_processor.UnSubScribe_Field(row, field);
        }

        /// <summary>
        /// Delegate removal matches on target and method, so the new delegate instances remove the
        /// handlers added in SubScribe_Row. Field unsubscription is skipped when Fields is null.
        /// </summary>
        public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
        {
            if (event_processor==null) return;
            event_processor.UnSubScribe_Row(row);

            row.OnInformation -= new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete -= new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave -= new RowEvent(Document_Row_OnSave);

            if (row.Fields != null) {
                foreach (IField iterfield in row.Fields) {
                    event_processor.UnSubScribe_Field(row, iterfield);
                }
			}
        }

        public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);

            ((BELLERIA.BLL.Document.IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }

        /// <summary>
        /// The base cleanup runs first, then the processor is disposed. Setting it to null turns
        /// the UnSubScribe_* methods into no-ops from then on.
        /// </summary>
        protected override void CleanResources(bool force) 
		{
			base.CleanResources(force);
            if (event_processor != null){
                event_processor.Dispose(); 
                event_processor = null;
            }
        }
        #endregion

		#region Documents & Parts Metadata
		/// <summary>
		/// The part name is matched exactly and case-sensitively. Any other part, including a
		/// differently cased key, falls through to the base implementation.
		/// </summary>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part) {
				case STDScheduleTypeMainKey: 
					return STDScheduleTypeMain_Constants.GetDefaultViewColumns(culture);
				default : 
					return base.GetDefaultRowViewColumns(part, culture);
			}
		}

		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name) {
				
				case "viewSTDScheduleTypeMain":
				    return STDScheduleTypeMain_Constants.GetViewColumns_viewSTDScheduleTypeMain(culture);
				default:
					return base.GetViewColumns(view_name, culture);
			}
		}

		/// <summary>
		/// The part view and the document view are the same view, "viewSTDScheduleTypeMain".
		/// GetViewColumns resolves that name to its column list.
		/// </summary>
		public override string GetPartView(string part)
		{
			switch (part) {
				
				case STDScheduleTypeMainKey: 
					return "viewSTDScheduleTypeMain";
				default:
					return base.GetPartView(part);
			}
		}

		public override string GetDocumentView()
		{
			return "viewSTDScheduleTypeMain";
		}

		#endregion

    }

	/// <summary>
	/// Static versions of the document's lookups. Unlike the instance overrides, unknown inputs
	/// return null here instead of falling back to a base class.
	/// </summary>
	public static class Document_Constants
	{
		public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
            switch (part) {
				case "STDScheduleTypeMain":
					return STDScheduleTypeMain_Constants.STDScheduleTypeMain_Caption(culture);
				default:
					return null;
			}
    	}
        /// <summary>
        /// Reads the "Caption" key from the Document resource set.
        /// STDScheduleTypeMain_Constants.STDScheduleTypeMain_Caption reads the same key from the
        /// same resource set, so the part caption equals the document caption.
        /// </summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resource_manager = BELLERIA.BLL.Objects.STDSheduleType.Resources.Document.ResourceManager;
					return resource_manager.GetString("Caption", Culture);
        }

		/// <summary>
		/// Matches the instance GetStatusesList and always returns a new empty dictionary.
		/// </summary>
		public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            Dictionary<Guid, string> statusesList = new Dictionary<Guid, string>();
#pragma warning disable 219
            System.Resources.ResourceManager resource_manager = BELLERIA.BLL.Objects.STDSheduleType.Resources.Document.ResourceManager;
#pragma warning restore 219
			return statusesList;
        }

		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part) {
				case "STDScheduleTypeMain":
						return STDScheduleTypeMain_Constants.GetDefaultViewColumns(culture);
				default :
					return null;
			}
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name) {
				
				case "viewSTDScheduleTypeMain":
				    return STDScheduleTypeMain_Constants.GetViewColumns_viewSTDScheduleTypeMain(culture);
				default:
					return null;
			}
		}

		public static string GetPartView(string part)
		{
			switch (part) {
				
				case "STDScheduleTypeMain":
					return "viewSTDScheduleTypeMain";
				default:
					return null;
			}
		}

		public static string GetDocumentView()
		{
			return "viewSTDScheduleTypeMain";
		}

	}
}
