/*
 * Sets up a document type whose only live part is one STDCryptoProvider row collection, and keeps
 * its event wiring in step as rows, fields and collections come and go. The constructor runs
 * initDocument, which registers a collection template, a row template and the live collection, in
 * that order. PieceByKey and CreateRowContainer resolve the part by key in any letter case. Each
 * SubScribe method also hooks the object's dispose event, and the handler for that event calls the
 * matching UnSubScribe. After CleanResources disposes the event processor and sets it to null,
 * every UnSubScribe method does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDCryptoProvider
{
/// <summary>
/// Document type STDCryptoProvider: one part keyed "STDCryptoProvider" (a single row); it forwards row,
/// field and collection events to STDCryptoProviderEvents and raises them again as document events.
/// </summary>
public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
{
	public const string STDCryptoProviderKey = "STDCryptoProvider";
	/// <summary>
	/// PieceByKey and CreateRowContainer lower-case the incoming key before the switch, so they
	/// compare against this form; "StdCryptoProvider" and "STDCRYPTOPROVIDER" both match.
	/// </summary>
	public const string STDCryptoProviderKey_Universal = "stdcryptoprovider";

	public STDCryptoProviderCollection STDCryptoProviderCollection { get { return STDCryptoProviderCollection_; } }
	public BELLERIA.BLL.Document.IRowCollection STDCryptoProviderCollectionTemplate;
	public BELLERIA.BLL.Document.IRow STDCryptoProviderTemplate;

	/// <summary>
	/// Typed handle to the live piece; loadCollectionBack sets it again from PieceCollection_ after
	/// a restore.
	/// </summary>
	public STDCryptoProviderCollection STDCryptoProviderCollection_ = null;

	public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
	{
		initDocument();
	}

	private void initDocument()
	{
		// The event processor must be initialised before any subscription.
		event_processor.Init(manager_, this);
		event_processor.SubScribe_Document(this);

		// The trailing true marks this collection as a template; templates are registered before
		// the live collection is built.
		STDCryptoProviderCollectionTemplate = new STDCryptoProviderCollection(STDCryptoProviderKey, this, null, true);
		base.addRowCollectionTemplate(STDCryptoProviderCollectionTemplate);

		STDCryptoProviderTemplate = new STDCryptoProvider(manager_, this, null, null, null, true, STDCryptoProviderKey);
		base.addRowTemplate(STDCryptoProviderTemplate);

		// This is the only non-template piece, stored under STDCryptoProviderKey, the same key
		// loadCollectionBack reads back.
		STDCryptoProviderCollection_ = new STDCryptoProviderCollection(STDCryptoProviderKey, this, null);
		PieceCollectionAdd(STDCryptoProviderKey, STDCryptoProviderCollection_);
	}

	/// <summary>
	/// This type has no statuses.
	/// </summary>
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
	{
		return new Dictionary<Guid, string>();
	}
	public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
	{
		return new Dictionary<Guid, string>();
	}

	public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
	{
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			case STDCryptoProviderKey_Universal: return STDCryptoProviderCollection_;
		}
		return null;
	}

	public override DataTable CreateRowContainer(string Key)
	{
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			case STDCryptoProviderKey_Universal:
				// A row is created against the live collection only to obtain its data container.
				return ((IRow)new STDCryptoProvider(STDCryptoProviderCollection_, null)).CreateContainer;
		}
		return null;
	}

	public override string TypeName
	{
		get { return "STDCryptoProvider"; }
	}
	public override IDocument IDocument
	{
		get { return this; }
	}
	public override IDocument Template
	{
		// Each read builds a new document that is writable (readOnly false) and in the new state
		// (isNew true).
		get { return new Document(manager_, sessionKey_, TypeName, false, true); }
	}
	public override int Version
	{
		get { return 1; }
	}

	protected override void loadCollectionBack()
	{
		// The typed reference is set again from the restored piece collection before the base
		// restore runs.
		STDCryptoProviderCollection_ = (STDCryptoProviderCollection)PieceCollection_[STDCryptoProviderKey];
		base.loadCollectionBack();
	}

	#region Object Model
	protected STDCryptoProviderEvents event_processor = new STDCryptoProviderEvents();

	public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		event_processor.SubScribe_Document(document);
		((document as BELLERIA.IFDDisposable)).OnDispose += Document_OnDispose;
	}

	public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
		event_processor.SubScribe_Field(row, field);
		((field as BELLERIA.IFDDisposable)).OnDispose += Document_Field_OnDispose;
	}

	public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		// The five row-event handlers attached next are removed again in UnSubScribe_Row, so both
		// lists must be kept in step.
		event_processor.SubScribe_Row(row);
		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation += Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete += Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete += Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave += Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave += Document_Row_OnSave;
		(row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
		// Fields are passed straight to the processor, not through SubScribe_Field, so no
		// per-field dispose handler is attached here.
		foreach (IField field in row.Fields)
		{
			event_processor.SubScribe_Field(row, field);
		}
	}

	public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		// Only the information handler added here is removed in UnSubScribe_RowCollection; the
		// OnDispose handler stays attached.
		event_processor.SubScribe_RowCollection(rowCollection);
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation += Document_OnInformationRowCollection;
		(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
	}

	private void Document_OnDispose(object sender, EventArgs e)
	{
		// A sender of any other type is ignored.
		if (sender is BELLERIA.BLL.Document.IDocument)
			UnSubScribe_Document((sender as BELLERIA.BLL.Document.IDocument));
	}
	private void Document_RowCollection_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IRowCollection)
			UnSubScribe_RowCollection((sender as BELLERIA.BLL.Document.IRowCollection));
	}
	private void Document_Row_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IRow)
			UnSubScribe_Row((sender as BELLERIA.BLL.Document.IRow));
	}
	private void Document_Field_OnDispose(object sender, EventArgs e)
	{
		// The field's ParentRow is passed as the row argument.
		if (sender is BELLERIA.BLL.Document.IField)
			UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, (sender as BELLERIA.BLL.Document.IField));
	}

	private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		// The same args object is passed on, so document-level listeners receive the row's own
		// event data.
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
	private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}

	public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
		// Once CleanResources has set event_processor to null, this returns at once, so a dispose
		// callback that arrives late does nothing.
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
		// The processor is unsubscribed first; only after that are the document's own row handlers
		// removed.
		event_processor.UnSubScribe_Row(row);
		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation -= Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete -= Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete -= Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave -= Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave -= Document_Row_OnSave;
		// Unlike SubScribe_Row, this method checks Fields for null before enumerating it.
		if (row.Fields != null)
		{
			foreach (IField field in row.Fields)
			{
				event_processor.UnSubScribe_Field(row, field);
			}
		}
	}

	public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		if (event_processor == null) return;
		event_processor.UnSubScribe_RowCollection(rowCollection);
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation -= Document_OnInformationRowCollection;
	}

	protected override void CleanResources(bool force)
	{
		// Base resources are released first; only then is the processor disposed and set to null,
		// which turns the UnSubScribe methods into no-ops.
		base.CleanResources(force);
		if (event_processor != null)
		{
			event_processor.Dispose();
			event_processor = null;
		}
	}
	#endregion Object Model
}
}
