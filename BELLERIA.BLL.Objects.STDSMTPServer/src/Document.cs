/*
 * Represents the SMTP server settings document, built on the shared document base with a single
 * part keyed STD_SMTPServerMain. The constructor runs initDocument, which initialises the event
 * processor and registers a template collection and a template row with the base. It then creates
 * the live collection and stores it in the piece collection under the mixed-case key, where
 * loadCollectionBack later reads it back. Rows, collections and fields are hooked so that their
 * save, delete and information events are re-raised on the document, and their dispose events
 * unsubscribe them. CleanResources disposes the event processor and sets it to null, which is why
 * every UnSubScribe method checks it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Document;

using System.Resources;
using System.Globalization;
namespace BELLERIA.BLL.Objects.STDSMTPServer
{
public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects

{
	/// <summary>
	/// Mixed-case key used for the piece collection and for the case-sensitive part switches in the
	/// view methods. The lowercase twin below matches keys after ToLower in PieceByKey and
	/// CreateRowContainer, e.g. "STD_SMTPServerMain".ToLower() gives "std_smtpservermain".
	/// </summary>
	public const string STD_SMTPServerMainKey = "STD_SMTPServerMain";
	public const string STD_SMTPServerMainKey_Universal = "std_smtpservermain";
	# region IDs
	/// <summary>
	/// The collection property returns the backing field, which loadCollectionBack may replace with
	/// the instance held in the piece collection.
	/// </summary>
	public string STD_SMTPServerMainCaption { get { return @"SMTP "; } }public STD_SMTPServerMainCollection STD_SMTPServerMainCollection { get { return STD_SMTPServerMainCollection_; } }
	public BELLERIA.BLL.Document.IRowCollection STD_SMTPServerMainCollectionTemplate;
	public BELLERIA.BLL.Document.IRow STD_SMTPServerMainTemplate;
	# endregion Ids
	//
	// Collections
	//
	public STD_SMTPServerMainCollection STD_SMTPServerMainCollection_ = null;
	# region Template Init
	public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
	{
		 initDocument();
	}
	private void initDocument()
	{
	// The field initializer for event_processor has already run, so it is non-null here. Init
	// stores the manager and document before any subscription runs.
	event_processor.Init(manager_, this);
		#region Коллекции
		// Goes straight to the processor rather than to this class's SubScribe_Document, so no
		// OnDispose handler is attached to the document here.
		event_processor.SubScribe_Document(this);
		
		// The trailing true builds a template instance; the live collection is created separately
		// below with the same key.
		STD_SMTPServerMainCollectionTemplate = new STD_SMTPServerMainCollection(STD_SMTPServerMainKey, this, null, true);
		base.addRowCollectionTemplate(STD_SMTPServerMainCollectionTemplate);
		#endregion Коллекции
		#region Строки
		
        


		STD_SMTPServerMainTemplate = new STD_SMTPServerMain(manager_, this, null, null, null, true, STD_SMTPServerMainKey);
		base.addRowTemplate(STD_SMTPServerMainTemplate);
		#endregion Строки
		#region Parts
		STD_SMTPServerMainCollection_ = new STD_SMTPServerMainCollection(STD_SMTPServerMainKey, this, null);
		// Stored under the mixed-case key, which loadCollectionBack uses to read it back.
		PieceCollectionAdd(STD_SMTPServerMainKey, STD_SMTPServerMainCollection_);
		#endregion Parts
	}
	# endregion Template Init
	/// <summary>
	/// Returns a new empty dictionary on each call, so this document exposes no statuses.
	/// </summary>
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
	{
		Dictionary<Guid, string> res=new Dictionary<Guid,string>();
		return res;
	}
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
	{
		Dictionary<Guid, string> res=new Dictionary<Guid,string>();
		return res;
	}
	/// <summary>
	/// These explicit interface members forward to the overrides, so calls made through IDocument
	/// reach the same code.
	/// </summary>
	Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
	{
		return GetStatusesList(manager, Culture);
	}
	Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
	{
		return GetStatusesList(manager);
	}
	#region Virtual
	public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
	{
		// Null or whitespace keys return null. Other keys match case-insensitively after ToLower,
		// and unknown keys also return null.
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			case STD_SMTPServerMainKey_Universal: return STD_SMTPServerMainCollection_;
		}
		return null;
	}
	public override DataTable CreateRowContainer(string Key)
	{
		if(string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			
			case STD_SMTPServerMainKey_Universal :
				// Builds a throwaway row tied to the live collection only to obtain its container
				// through the IRow interface.
				return ((IRow)new STD_SMTPServerMain(STD_SMTPServerMainCollection_, null)).CreateContainer;

		}
		return null;
	}

	# endregion Virtual Items
	# region Startups
	protected override bool LoadDocumentContent()
	{
		// When the status workflow has starting statuses and the document has none yet
		// (Guid.Empty), the first starting status is applied before the base load. A document that
		// already has a status keeps it.
		if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
		{
			DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
		}
		base.LoadDocumentContent();
		return true;
	}
	# endregion Startups
	# region Overrided Identifiers
	public override string TypeName
    {
        get { return "STDSMTPServer"; }
    }
	public override IDocument IDocument
	{
        get { return this; }
	}
	public override IDocument Template
	{
		// Each read builds a new, writable document of the same type in the new state; nothing is
		// cached.
		get { return new Document( manager_, sessionKey_, TypeName, false, true); }
	}
	public override bool IsLoggable
	{
		get { return false; }
	}
	# endregion Overrided Identifiers
#region Versioning
    public override int Version
    {
        get { return 1; }
    }
#endregion Versioning
	#region Bundles
	#endregion Bundles
	#region Loadings
	# region Loadbacks
	protected override void loadCollectionBack()
	{
		#region Parts
		// Rebinds the field to the collection now held in the piece collection, before the base
		// finishes its own load-back. The cast requires that entry to be a
		// STD_SMTPServerMainCollection.
		STD_SMTPServerMainCollection_=(STD_SMTPServerMainCollection)PieceCollection_[STD_SMTPServerMainKey];
		#endregion Parts
		base.loadCollectionBack();
	}
	# endregion Loadbacks
	# endregion Loadings
    #region Object Model
	/// <summary>
	/// Created with the object and set to null by CleanResources.
	/// </summary>
	protected STDSMTPServerEvents event_processor=new STDSMTPServerEvents();
	// document
	public  void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		// The document must implement IFDDisposable; otherwise the as-cast yields null and the +=
		// on the next line throws NullReferenceException. Its OnDispose later calls
		// UnSubScribe_Document.
		event_processor.SubScribe_Document(document);
		 ((document as BELLERIA.IFDDisposable)).OnDispose += Document_OnDispose;
	}
	
	// row field
	public  void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		event_processor.SubScribe_Field(row, field);
		 ((field as BELLERIA.IFDDisposable)).OnDispose += Document_Field_OnDispose;
	}

	// row
	public  void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		// Each row event is forwarded to the document's Rise_ methods. The dispose hook uses
		// OnBeforeDispose rather than OnDispose.
		event_processor.SubScribe_Row(row);
		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation += Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete += Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete += Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave += Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave += Document_Row_OnSave;
		(row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
		// Fields are passed to the processor directly, so they get no dispose handler here, unlike
		// in SubScribe_Field.
		foreach (IField field in row.Fields)
		{
			event_processor.SubScribe_Field(row, field);
		}
	}
	// collection
	public  void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		event_processor.SubScribe_RowCollection(rowCollection);
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation+= Document_OnInformationRowCollection;
		(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
	}
	// dispose handlers
	private void Document_OnDispose(object sender, EventArgs e)
	{
		// The type check ignores senders of any other kind; the row, collection and field handlers
		// below work the same way.
		if (sender is BELLERIA.BLL.Document.IDocument)
		{
			UnSubScribe_Document((sender as BELLERIA.BLL.Document.IDocument));
		}
	}
	private void Document_RowCollection_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IRowCollection)
		{
			UnSubScribe_RowCollection((sender as BELLERIA.BLL.Document.IRowCollection));
		}
	}
	
	private void Document_Row_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IRow)
		{
			UnSubScribe_Row((sender as BELLERIA.BLL.Document.IRow));
		}
	}

	private void Document_Field_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IField)
		{
			// The owning row comes from the field's ParentRow, since the dispose event carries
			// only the field.
			UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, (sender as BELLERIA.BLL.Document.IField));
		}
	}

	// row handlers
	private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		// Each row event is re-raised on the document with the same argument object. Changes that
		// document-level handlers make to it, including to the RowCancelArgs of the Before events,
		// are therefore visible to the row that raised it.
		Rise_OnSaveRow(e);
	}

	private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
	{
		Rise_OnBeforeSaveRow(e);
	}
	private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		Rise_OnDeleteRow(e);
	}

	private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
	{
		Rise_OnBeforeDeleteRow(e);
	}

	private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}

	/// <summary>
	/// Collection information events go to the same Rise_OnInformation as row information events.
	/// </summary>
	private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}


	// UnSubScribe
	// document
	public  void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		// Returns quietly once CleanResources has nulled the processor, e.g. for dispose events
		// that arrive after cleanup.
		if (event_processor == null) return;
		event_processor.UnSubScribe_Document(document);
	}
	
	// row field
	public  void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_Field(row, field);
	}

	// row
	public  void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_Row(row);

		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation -= Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete -= Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete -= Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave -= Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave -= Document_Row_OnSave;
		// Fields are checked for null before each one is unsubscribed from the processor.
		if (row.Fields != null)
		{
			foreach (IField field in row.Fields)
			{
				event_processor.UnSubScribe_Field(row, field);
			}
		}
	}

	// collection
	public  void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_RowCollection(rowCollection);
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation -= Document_OnInformationRowCollection;
	}

		protected override void CleanResources(bool force)
		{
			// Base cleanup runs first; then the processor's action lists are disposed and the
			// field is nulled, which turns later UnSubScribe calls into no-ops.
			base.CleanResources(force);
			if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
		}
	#endregion Object Model
	# region QP
	public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
	{
		// Matches part names case-sensitively against the mixed-case key, so "std_smtpservermain"
		// falls through to the base, unlike in PieceByKey.
		switch(part)
		{
			case STD_SMTPServerMainKey: return STD_SMTPServerMain_Constants.GetDefaultViewColumns(culture);
			default: return base.GetDefaultRowViewColumns(part, culture);
		}
	}


	public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
	{
		switch(view_name)
		{
			case "viewSTD_SMTPServerMain": return STD_SMTPServerMain_Constants.GetViewColumns_viewSTD_SMTPServerMain(culture);
			default: return base.GetViewColumns(view_name, culture);
		}
	}

	public override string GetPartView(string part)
	{
		switch(part)
		{
			case STD_SMTPServerMainKey: return "viewSTD_SMTPServerMain";
			default: return base.GetPartView(part);
		}
	}
	public override string GetDocumentView()
	{
		// The document view is the same view name that GetPartView returns for the only part.
		return "viewSTD_SMTPServerMain";
	}
	# endregion QP
}
}
