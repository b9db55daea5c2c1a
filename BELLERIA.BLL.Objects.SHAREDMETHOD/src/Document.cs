/*
 * Defines the SHAREDMETHOD document type on top of the framework's base Document, with row parts
 * keyed "SCRIPT" and "PARAMETERS". Construction registers collection and row templates for both
 * parts, but it creates and adds a live piece only for SCRIPT, so key lookups resolve SCRIPT
 * alone. The Subscribe methods attach the document to row, field and row-collection events and
 * forward save, delete and information events to the base Rise_ methods. Dispose events lead to
 * the matching unsubscription. The static Document_Constants class answers captions and column
 * layouts by part name without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

using System.Data.SqlClient;
namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{ 
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
	{
		/// <summary>
		/// Templates describe the shape of each part to the base class. They are built with a
		/// trailing true argument, unlike the live SCRIPT collection created later in initDocument.
		/// </summary>
		public BELLERIA.BLL.Document.IRowCollection SCRIPTCollectionTemplate;
		public BELLERIA.BLL.Document.IRow SCRIPTTemplate;
		public BELLERIA.BLL.Document.IRowCollection PARAMETERSCollectionTemplate;
		public BELLERIA.BLL.Document.IRow PARAMETERSTemplate;
		/// <summary>
		/// Exact-case key used to register the SCRIPT piece and matched case-sensitively by the
		/// column and view switches below.
		/// </summary>
		public const string SCRIPTKey = "SCRIPT";
		/// <summary>
		/// Lower-case form matched after Key.ToLower(), so "Script" or "SCRIPT" both resolve in
		/// PieceByKey and CreateRowContainer.
		/// </summary>
		public const string SCRIPTKey_Universal = "script";
		/// <summary>
		/// The caption is decoded from a Base64 literal on every read, not cached.
		/// </summary>
		public string SCRIPTCaption { get {return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");}}
		public SCRIPTCollection SCRIPTCollection { get { return SCRIPTCollection_; }}
		public override int Version { get { return 1; } }
		/// <summary>
		/// Public backing field for SCRIPTCollection; loadCollectionBack reassigns it, so a
		/// reference captured earlier may go stale.
		/// </summary>
		public SCRIPTCollection SCRIPTCollection_ = null;
		/// <summary>
		/// Initialized at declaration so it already exists when the constructor calls initDocument;
		/// CleanResources disposes it and sets it to null.
		/// </summary>
		protected SHAREDMETHODEvents event_processor = new SHAREDMETHODEvents();		
		#region Техническое
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew): base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}
		private void initDocument()
		{
			// Init must run before SubScribe_Document so the processor knows the manager and
			// owning document when it subscribes.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
			// добавляем информацию о внутренних строках
			SCRIPTCollectionTemplate = new SCRIPTCollection(SCRIPTKey, this, null, true);
			addRowCollectionTemplate(SCRIPTCollectionTemplate);
			SCRIPTTemplate = new SCRIPT(manager_, this, null, null, null, true, SCRIPTKey);
			addRowTemplate(SCRIPTTemplate);
			// PARAMETERS gets only templates and no live piece, so PieceByKey("PARAMETERS") and
			// CreateRowContainer("PARAMETERS") both return null.
			PARAMETERSCollectionTemplate = new PARAMETERSCollection("PARAMETERS", this, null, true);
			addRowCollectionTemplate(PARAMETERSCollectionTemplate);
			PARAMETERSTemplate = new PARAMETERS(manager_, this, null, null, null, true, "PARAMETERS");
			addRowTemplate(PARAMETERSTemplate);
			// Добавляем инфы по внутренним строкам в документ
			SCRIPTCollection_ = new SCRIPTCollection(SCRIPTKey, this, null);
			PieceCollectionAdd(SCRIPTKey, SCRIPTCollection_);
		}
		/// <summary>
		/// This type defines no statuses; each call returns a new empty dictionary.
		/// </summary>
		public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<System.Guid,string> d = new Dictionary<System.Guid,string>();
			return d;
		}
		public override Dictionary<System.Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<System.Guid,string> d = new Dictionary<System.Guid,string>();
			return d;
		}
		/// <summary>
		/// Explicit interface implementations route interface callers to the public overrides
		/// above.
		/// </summary>
		Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
			return (GetStatusesList(manager, Culture));
		}
		Dictionary<System.Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
        {
			return (GetStatusesList(manager));
		}
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			// Returning early on null or blank keys keeps ToLower from being called on null.
			if(String.IsNullOrWhiteSpace(Key)) return null;
			switch(Key.ToLower())
			{
				case SCRIPTKey_Universal: {return SCRIPTCollection_;};
			}
			return null;
		}
		public override DataTable CreateRowContainer(string Key)
		{
			if(String.IsNullOrWhiteSpace(Key)) return null;
			switch(Key.ToLower())
			{
				// Builds a temporary SCRIPT row on the live collection just to read its
				// CreateContainer table; the row itself is discarded.
				case SCRIPTKey_Universal: {return new SCRIPT(SCRIPTCollection_, null).CreateContainer;}
			}
			return null;
		}
		protected override bool LoadDocumentContent()
		{
			// When the base reports initial statuses and none is set yet (Guid.Empty), the
			// document moves to the first one before its content loads. An already-set status is
			// left unchanged.
			if ((base.DocumentStatus.GetFirstStatuses().Count > 0) && (base.DocumentStatus.StatusID == System.Guid.Empty))
				base.DocumentStatus.ChangeStatus(base.DocumentStatus.GetFirstStatuses()[0].StatusID);
			base.LoadDocumentContent();
			return true;
		}
		#endregion Техническое
		public override string TypeName {get {return "SHAREDMETHOD";}}
		public override IDocument IDocument {get{return this;}}
		/// <summary>
		/// Every read creates a fresh writable document (readOnly false, isNew true) with the same
		/// manager and session.
		/// </summary>
		public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }
		public override bool IsLoggable { get { return false; } }
		protected override void loadCollectionBack()
		{
			// Re-points the typed field at the piece restored under SCRIPTKey before the base
			// continues, so PieceByKey then returns the restored instance.
			SCRIPTCollection_ = (SCRIPTCollection) PieceCollection_[SCRIPTKey];
			base.loadCollectionBack();
		}

		#region Subscribe
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			// Row events are relayed to the document's own Rise_ methods through the handlers
			// below, and row disposal triggers UnSubScribe_Row.
			event_processor.SubScribe_Row(row);
			(row as IRowEvents).OnInformation += new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete += new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave += new RowEvent(Document_Row_OnSave);
			(row as BELLERIA.IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			// Fields present when the row is subscribed are registered with the processor only;
			// these do not get the dispose handler that SubScribe_Field attaches.
			foreach(BELLERIA.BLL.Document.IField f in row.Fields)
			{
				event_processor.SubScribe_Field(row, f);
			}
		}
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}
		#endregion Subscribe
	
		#region Обработчики событий
        private void Document_OnDispose(object sender, EventArgs e)
        {
            // The type check makes a sender of an unexpected type a no-op rather than an
            // unsubscribe with null.
            if (sender is BELLERIA.BLL.Document.IDocument)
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
		private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IField)
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, (sender as BELLERIA.BLL.Document.IField));
        }
		/// <summary>
		/// This and the handlers below pass the framework's event arguments to the document-level
		/// events unchanged.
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
		#endregion Обработчики событий 
		#region UnSubscribe
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			// After CleanResources has cleared the processor, unsubscription requests become
			// no-ops.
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
			(row as IRowEvents).OnInformation -= new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete -= new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave -= new RowEvent(Document_Row_OnSave);
			// Guarded because a row being torn down may no longer expose its field list.
			if (row.Fields != null)
			foreach (BELLERIA.BLL.Document.IField f in row.Fields)
			{
				event_processor.UnSubScribe_Field(row, f);
			}
		}
		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
		}
		#endregion UnSubscribe
		protected override void CleanResources(bool force)
		{
			// Base resources are released first, then the processor is disposed and nulled, which
			// the UnSubScribe_ guards rely on.
			base.CleanResources(force);
      		if (event_processor != null)
      		{
        		event_processor.Dispose();
        		event_processor = null;
      		}
		}
		#region Методы интерфейса FDCustomObjects

    #region GetDefaultRowViewColumns
    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
    {
        // Part names match here case-sensitively, unlike PieceByKey; unknown parts fall through to
        // the base implementation.
        switch (part) {
            case SCRIPTKey: return BELLERIA.BLL.Objects.SHAREDMETHOD.SCRIPT_Constants.GetDefaultViewColumns(culture);
            case "PARAMETERS": return BELLERIA.BLL.Objects.SHAREDMETHOD.PARAMETERS_Constants.GetDefaultViewColumns(culture);
            default: return base.GetDefaultRowViewColumns(part, culture);
        }
    }
    #endregion GetDefaultRowViewColumns
    #region GetViewColumns
    public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
    {
        // No named views are defined, so every view name goes to the base.
        switch (view_name)
        {
            default: return base.GetViewColumns(view_name, culture);
        }
    }
    #endregion GetViewColumns

    public override string GetPartView(string part)
    {
        // Both known parts deliberately have no view name; other parts defer to the base.
        switch (part)
        {
            case SCRIPTKey: return null;
            case "PARAMETERS": return null;
            default: return base.GetPartView(part);
        }
    }
    #endregion
	}	
    /// <summary>
    /// Static counterpart of the instance overrides. Unknown parts and views return null here
    /// instead of falling back to a base class.
    /// </summary>
    public static class Document_Constants
    {
		#region CommonMethods		
        public static string PartCaption(string part, CultureInfo culture)
        {
        	switch (part)
        	{
                case "SCRIPT": return BELLERIA.BLL.Objects.SHAREDMETHOD.SCRIPT_Constants.SCRIPT_Caption(culture);
                case "PARAMETERS": return BELLERIA.BLL.Objects.SHAREDMETHOD.PARAMETERS_Constants.PARAMETERS_Caption(culture);
                default: return null;
        	}
        }
		public static string Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry from the generated resources; ResourceManager.GetString
			// returns null when the key is absent for the culture and its fallbacks.
			ResourceManager res = BELLERIA.BLL.Objects.SHAREDMETHOD.Resources.Document.ResourceManager;
			return res.GetString("Caption", Culture);
		}
		/// <summary>
		/// Mirrors the instance method: the result is always an empty dictionary.
		/// </summary>
		public static Dictionary<System.Guid, string> GetStatusesList(CultureInfo Culture)
		{
			System.Collections.Generic.Dictionary<System.Guid, string> d = new Dictionary<System.Guid,string>();
			ResourceManager res = BELLERIA.BLL.Objects.SHAREDMETHOD.Resources.Document.ResourceManager;
			return d;
		}
		#endregion CommonMethods
		#region GetDefaultViewColumns
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
                case "SCRIPT": return BELLERIA.BLL.Objects.SHAREDMETHOD.SCRIPT_Constants.GetDefaultViewColumns(culture);
                case "PARAMETERS": return BELLERIA.BLL.Objects.SHAREDMETHOD.PARAMETERS_Constants.GetDefaultViewColumns(culture);
                default: return null;
            }
		}
		#endregion GetDefaultViewColumns		
		#region GetViewColumns
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				default: return null;
			}
		}
		#endregion GetViewColumns
		#region GetPartView
		/// <summary>
		/// Every branch, including default, returns null.
		/// </summary>
		public static string GetPartView(string part)
		{
			switch (part)
			{
                case "SCRIPT": return null;
                case "PARAMETERS": return null;
                default: return null;
            }
		}
		#endregion GetPartView
	}
}
