/*
 * Defines the document type for the message-type dictionary, which has a single part. The
 * constructor builds a template collection, a template row and the live collection, and registers
 * the live collection under the part key. Lookups by key ignore case by lowering the key against
 * the lower-case constant. Rows and collections that subscribe have their information, save and
 * delete events raised again as document events. Their dispose events lead back to the matching
 * unsubscribe methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDMessageDict
{
/// <summary>
/// Document type STDMessageDict: the dictionary of message types, one part keyed "STDMessageDictType";
/// it raises the events of its rows and collection again as document events.
/// </summary>
public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
{
	/// <summary>
	/// The exact-case key used to register and read back the part collection.
	/// </summary>
	public const string STDMessageDictTypeKey = "STDMessageDictType";
	/// <summary>
	/// The lower-case form of the key, matched after a key has been lowered, so
	/// "STDMessageDictType" and "stdmessagedicttype" find the same part.
	/// </summary>
	public const string STDMessageDictTypeKey_Universal = "stdmessagedicttype";

	public STDMessageDictTypeCollection STDMessageDictTypeCollection { get { return STDMessageDictTypeCollection_; } }
	public BELLERIA.BLL.Document.IRowCollection STDMessageDictTypeCollectionTemplate;
	public BELLERIA.BLL.Document.IRow STDMessageDictTypeTemplate;

	/// <summary>
	/// The live part collection; loadCollectionBack reassigns it from the base piece dictionary.
	/// </summary>
	public STDMessageDictTypeCollection STDMessageDictTypeCollection_ = null;

	public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
	{
		initDocument();
	}

	private void initDocument()
	{
		// The template collection and template row are registered with the base before the live
		// collection is created.
		STDMessageDictTypeCollectionTemplate = new STDMessageDictTypeCollection(STDMessageDictTypeKey, this, null, true);
		base.addRowCollectionTemplate(STDMessageDictTypeCollectionTemplate);

		STDMessageDictTypeTemplate = new STDMessageDictType(manager_, this, null, null, null, true, STDMessageDictTypeKey);
		base.addRowTemplate(STDMessageDictTypeTemplate);

		STDMessageDictTypeCollection_ = new STDMessageDictTypeCollection(STDMessageDictTypeKey, this, null);
		// The live collection is stored under the exact-case key, which loadCollectionBack uses to
		// fetch it back.
		PieceCollectionAdd(STDMessageDictTypeKey, STDMessageDictTypeCollection_);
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
		// A null, empty or whitespace key returns null before ToLower, which would throw on null.
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			case STDMessageDictTypeKey_Universal: return STDMessageDictTypeCollection_;
		}
		return null;
	}

	public override DataTable CreateRowContainer(string Key)
	{
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key.ToLower())
		{
			case STDMessageDictTypeKey_Universal:
				// A throwaway row, never added to the collection, is built only to get an empty
				// table shaped like the part's fields.
				return ((IRow)new STDMessageDictType(STDMessageDictTypeCollection_, null)).CreateContainer;
		}
		return null;
	}

	public override string TypeName
	{
		get { return "STDMessageDict"; }
	}
	public override IDocument IDocument
	{
		get { return this; }
	}
	public override IDocument Template
	{
		// Each read builds a new editable, new document, so two reads never return the same
		// instance.
		get { return new Document(manager_, sessionKey_, TypeName, false, true); }
	}
	public override int Version
	{
		get { return 1; }
	}

	protected override void loadCollectionBack()
	{
		// The cast throws if a collection of another type is stored under the key.
		STDMessageDictTypeCollection_ = (STDMessageDictTypeCollection)PieceCollection_[STDMessageDictTypeKey];
		base.loadCollectionBack();
	}

	#region Object Model
	public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
	}

	public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
	}

	/// <summary>
	/// The row must implement both IRowEvents and IFDDisposable, because the as-casts yield null
	/// otherwise and the subscriptions throw.
	/// </summary>
	public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation += Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete += Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete += Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave += Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave += Document_Row_OnSave;
		(row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
	}

	public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation += Document_OnInformationRowCollection;
		(rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
	}

	private void Document_RowCollection_OnDispose(object sender, EventArgs e)
	{
		// Only senders that are row collections are unsubscribed; any other sender is ignored.
		if (sender is BELLERIA.BLL.Document.IRowCollection)
			UnSubScribe_RowCollection((sender as BELLERIA.BLL.Document.IRowCollection));
	}
	private void Document_Row_OnDispose(object sender, EventArgs e)
	{
		if (sender is BELLERIA.BLL.Document.IRow)
			UnSubScribe_Row((sender as BELLERIA.BLL.Document.IRow));
	}

	private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
	{
		Rise_OnSaveRow(e);
	}
	/// <summary>
	/// The same RowCancelArgs object is handed on, so a document handler sees the very instance the
	/// row raised.
	/// </summary>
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
	/// <summary>
	/// Information from rows and from collections ends up in the same document event.
	/// </summary>
	private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}
	private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
	{
		Rise_OnInformation(e);
	}

	/// <summary>
	/// Document and field subscriptions do nothing here, so their unsubscribe counterparts are
	/// empty too.
	/// </summary>
	public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
	{
	}

	public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
	{
	}

	/// <summary>
	/// Removes the five row event handlers added in SubScribe_Row.
	/// </summary>
	public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
	{
		(row as BELLERIA.BLL.Document.IRowEvents).OnInformation -= Document_OnInformationRow;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeDelete -= Document_Row_OnBeforeDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnDelete -= Document_Row_OnDelete;
		(row as BELLERIA.BLL.Document.IRowEvents).OnBeforeSave -= Document_Row_OnBeforeSave;
		(row as BELLERIA.BLL.Document.IRowEvents).OnSave -= Document_Row_OnSave;
	}

	public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
	{
		(rowCollection as BELLERIA.BLL.Document.IRowCollectionEvents).OnInformation -= Document_OnInformationRowCollection;
	}
	#endregion Object Model
}
}
