//Сформировано автоматически, не рекомендуется вносить изменения!!!
//версия сборки для документа может быть изменена в любой момент.
//Если используется серверная сборка скриптов платформы - обновите документ через менеджер документов.
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
namespace BELLERIA.BLL.Objects.STDAccount
{

	/// <summary>
	/// Defines the account document type: it registers row and collection templates for two row
	/// types, owns one top-level piece collection stored under "STDAcc_Account", and maps part and
	/// view names to column sets from the per-row constants classes. The constructor runs
	/// initDocument, which prepares the event processor before building templates and then the live
	/// collection. As an object subscriber, the document relays save, delete and information events
	/// from subscribed rows and collections to the base document's Rise_ methods, and unsubscribes
	/// those objects when they are disposed. CleanResources disposes the event processor and sets
	/// it to null, after which every UnSubScribe_ method returns at once. Document_Constants
	/// repeats the part, view and caption lookups as static methods that need no document instance.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
		/// <summary>
		/// Key the account piece is stored under; the lower-case variant is what PieceByKey and
		/// CreateRowContainer compare against after calling ToLower on the requested key.
		/// </summary>
		public const string STDAcc_AccountKey = "STDAcc_Account";
		public const string STDAcc_AccountKey_Universal = "stdacc_account";

		public string STDAcc_AccountCaption
		{
			// Decoded from a Base64 string through SystemUtils on every read; no decoded value is
			// kept.
			get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6"); }
		}

		public STDAcc_AccountCollection STDAcc_AccountCollection
		{
			get
			{
				// Returns the backing field, which loadCollectionBack reassigns after a reload, so
				// a reference read earlier may point to the previous collection.
				return STDAcc_AccountCollection_;
			}
		}

		public override int Version
		{ get { return 1; } }


		/// <summary>
		/// Template objects built with the template flag set and handed to the base document;
		/// STDAccDeputy rows look their template up by the name "STDAccDeputy".
		/// </summary>
		public BELLERIA.BLL.Document.IRowCollection STDAcc_AccountCollectionTemplate;
		public BELLERIA.BLL.Document.IRow STDAcc_AccountTemplate;
		public BELLERIA.BLL.Document.IRowCollection STDAccDeputyCollectionTemplate;
		public BELLERIA.BLL.Document.IRow STDAccDeputyTemplate;

		/// <summary>
		/// Reassigned by loadCollectionBack from the entry stored under STDAcc_AccountKey in
		/// PieceCollection_.
		/// </summary>
		public STDAcc_AccountCollection STDAcc_AccountCollection_ = null;

		/// <summary>
		/// Created by the field initializer, before the constructor body, so initDocument can call
		/// Init on it; CleanResources disposes it and sets it to null.
		/// </summary>
		protected STDAccountEvents event_processor = new STDAccountEvents();

		public Document(IDocumentManager manager, string sessionKey, string typeName,
			bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		private void initDocument()
		{
			// Init and the document subscription come before any template or row is constructed,
			// so the processor is ready when STDAccDeputy rows call SubScribe_Row from their
			// initRow.
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);

			// Templates are registered before the live collection is created, so rows built for
			// that collection can already resolve their template through GetRowTemplate.
			STDAcc_AccountCollectionTemplate = new STDAcc_AccountCollection(STDAcc_AccountKey, this, null, true);
			base.addRowCollectionTemplate(STDAcc_AccountCollectionTemplate);
			STDAcc_AccountTemplate=new STDAcc_Account(manager_, this, null, null, null, true, STDAcc_AccountKey);
			base.addRowTemplate(STDAcc_AccountTemplate);
			STDAccDeputyCollectionTemplate = new STDAccDeputyCollection("STDAccDeputy", this, null, true);
			base.addRowCollectionTemplate(STDAccDeputyCollectionTemplate);
			STDAccDeputyTemplate=new STDAccDeputy(manager_, this, null, null, null, true, "STDAccDeputy");
			base.addRowTemplate(STDAccDeputyTemplate);
			// The only non-template piece; the cast to IRow picks the constructor overload taking
			// a parent row, null here because the collection sits at the document's top level.
			// PieceCollectionAdd stores it under the key loadCollectionBack reads back.
			STDAcc_AccountCollection_ = new STDAcc_AccountCollection(STDAcc_AccountKey, this, (IRow)null);
			PieceCollectionAdd(STDAcc_AccountKey, STDAcc_AccountCollection_);
		}

		/// <summary>
		/// Both overloads build a new, empty dictionary on each call, so this document type reports
		/// no statuses for any manager or culture.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();

			return result;
		}

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();

			return result;
		}

		/// <summary>
		/// Explicit interface implementations send calls made through IDocument to the public
		/// overrides, so both paths give the same result.
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// Matching is case-insensitive: "STDACC_ACCOUNT" lowers to "stdacc_account" and
			// returns the live collection. Blank keys and every other key, "STDAccDeputy"
			// included, give null.
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string _Key;
			_Key = Key.ToLower();
			switch (_Key)
			{
				case STDAcc_AccountKey_Universal:
					return STDAcc_AccountCollection_;
			}
			return null;
		}

		public override DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string _Key;
			_Key = Key.ToLower();
			switch (_Key)
			{
				case STDAcc_AccountKey_Universal:
					// Builds a short-lived account row over the live collection only to read its
					// CreateContainer table; key handling is the same as in PieceByKey.
					return ((IRow)new STDAcc_Account(STDAcc_AccountCollection_, null)).CreateContainer;
			}
			return null;
		}

		protected override bool LoadDocumentContent()
		{
			// When the status model offers at least one first status and the document has none yet
			// (StatusID is Guid.Empty), the document moves to the first of them before the base
			// load runs; a document with a status keeps it.
			if (base.DocumentStatus.GetFirstStatuses().Count > 0 && base.DocumentStatus.StatusID == Guid.Empty)
			{
				base.DocumentStatus.ChangeStatus(base.DocumentStatus.GetFirstStatuses()[0].StatusID);
			}

			base.LoadDocumentContent();
			// Returns true without looking at what the base load did.
			return true;
		}

		public override string TypeName
		{
			get
			{
				return "STDAccount";
			}
		}

		public override IDocument IDocument
		{
			get
			{
				return this;
			}
		}

		public override IDocument Template
		{
			get
			{
				// Each read builds a new, writable document marked as new, with the same manager
				// and session, so no two callers share a template.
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

		protected override void loadCollectionBack()
		{
			// The explicit cast throws InvalidCastException if the stored entry is another
			// collection type; the typed field is re-bound before the base class finishes its own
			// reload.
			STDAcc_AccountCollection_ = (STDAcc_AccountCollection)PieceCollection_[STDAcc_AccountKey];
			base.loadCollectionBack();

		}
		

		#region Добавлено вручную шаблонное поведение документа
		public void SubScribe_Document(IDocument document)
		{
			// Besides the processor subscription, OnDispose is hooked so Document_OnDispose
			// unsubscribes the document; the as-cast yields null for a document without
			// IFDDisposable, and the += then throws NullReferenceException.
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}
		
		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row,field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		/// <summary>
		/// Relays the row's information, delete and save events to the document, hooks
		/// OnBeforeDispose for automatic unsubscription, and subscribes each field straight through
		/// the processor rather than through SubScribe_Field, so those fields get no OnDispose
		/// handler.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);
			row.OnInformation += new InfoEvent(this.Document_OnInformationRow);
			row.OnBeforeDelete += new RowCancelEvent(this.Document_Row_OnBeforeDelete);
			row.OnDelete += new RowEvent(this.Document_Row_OnDelete);
			row.OnBeforeSave += new RowCancelEvent(this.Document_Row_OnBeforeSave);
			row.OnSave += new RowEvent(this.Document_Row_OnSave);
			(row as IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;

			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}


		}
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			// Only the information event of a collection is relayed; OnDispose leads to
			// UnSubScribe_RowCollection.
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(this.Document_OnInformationRowCollection);
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;

		}

		private void Document_OnDispose(object sender, EventArgs e)
		{
			// Each dispose handler type-checks the sender and ignores any object of another type.
			if (sender is IDocument)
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
			if(sender is IField)
			{
				// The dispose event carries only the field, so the row argument is taken from the
				// field's own ParentRow.
				UnSubScribe_Field((sender as IField).ParentRow ,sender as IField);
			}
		}
		private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
		{
			// Row events pass through unchanged; for the Before variants the same RowCancelArgs
			// instance reaches document subscribers, so whatever they set on it is seen by the row
			// that raised the event.
			base.Rise_OnSaveRow(e);
		}
		private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
		{
			base.Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
		{
			base.Rise_OnDeleteRow(e);
		}
		private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e)
		{
			base.Rise_OnBeforeDeleteRow(e);
		}
		private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
		{
			// Information from rows and from row collections both surface through the single
			// document-level Rise_OnInformation.
			base.Rise_OnInformation(e);
		}
		private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e)
		{
			base.Rise_OnInformation(e);
		}
		public void UnSubScribe_Document(IDocument document)
		{
			// Once CleanResources has nulled the processor, every UnSubScribe_ method returns
			// here, so dispose events arriving afterwards do not throw.
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Document(document);
		}
		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Field(row, field);
		}

		public void UnSubScribe_Row(IRow row)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_Row(row);
			// Removing with new delegate instances works because delegates compare equal when
			// target and method match.
			row.OnInformation -= new InfoEvent(this.Document_OnInformationRow);
			row.OnBeforeDelete -= new RowCancelEvent(this.Document_Row_OnBeforeDelete);
			row.OnDelete -= new RowEvent(this.Document_Row_OnDelete);
			row.OnBeforeSave -= new RowCancelEvent(this.Document_Row_OnBeforeSave);
			row.OnSave -= new RowEvent(this.Document_Row_OnSave);
			// The null check covers a row that has no field collection at dispose time.
			if (row.Fields != null)
			{
				foreach (IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
			}


		}
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null)
				return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(this.Document_OnInformationRowCollection);
		}

		protected override void CleanResources(bool force)
		{
			// Base cleanup runs first; setting the processor to null prevents a second Dispose and
			// turns the UnSubScribe_ methods into no-ops.
			base.CleanResources(force);
			if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
		}
		#endregion

		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			// Part names here are matched case-sensitively, unlike PieceByKey; unknown parts go to
			// the base implementation instead of returning null.
			switch (part)
			{
				case "STDAcc_Account":
					return STDAcc_Account_Constants.GetDefaultViewColumns(culture);
				case "STDAccDeputy":
					return STDAccDeputy_Constants.GetDefaultViewColumns(culture);
				default: return base.GetDefaultRowViewColumns(part, culture);
			}
		}

		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSTDAcc_Account":
					return STDAcc_Account_Constants.GetViewColumns_viewSTDAcc_Account(culture);
				default: return base.GetViewColumns(view_name, culture);
			}
		}

		public override string GetPartView(string part)
		{
			switch (part)
			{
				// The account part has the view that GetViewColumns resolves; the deputy part has
				// no view and gives null.
				case "STDAcc_Account": return "viewSTDAcc_Account";
				case "STDAccDeputy": return null;
				default: return base.GetPartView(part);
			}
		}
	}


	/// <summary>
	/// Static versions of the document's lookups for callers without a document instance; unlike
	/// the overrides, unknown names give null instead of reaching a base class.
	/// </summary>
	public static class Document_Constants
	{
		public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
				case "STDAcc_Account": return STDAcc_Account_Constants.STDAcc_Account_Caption(culture);
				case "STDAccDeputy": return STDAccDeputy_Constants.STDAccDeputy_Caption(culture);
			}
			return null;
		}

		public static string Caption(System.Globalization.CultureInfo Culture)
		{
			global::System.Resources.ResourceManager temp_manager = global::BELLERIA.BLL.Objects.STDAccount.Resources.Document.ResourceManager;
			// With a null culture, ResourceManager.GetString uses the current UI culture.
			return temp_manager.GetString("Caption", Culture);
		}

		public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
		{
			// Returns an empty dictionary, the same as the document's GetStatusesList overrides.
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();

			global::System.Resources.ResourceManager temp_manager = global::BELLERIA.BLL.Objects.STDAccount.Resources.Document.ResourceManager;
			return result;
		}

		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
				case "STDAcc_Account":
					return STDAcc_Account_Constants.GetDefaultViewColumns(culture);
				case "STDAccDeputy":
					return STDAccDeputy_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}

		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSTDAcc_Account":
					return STDAcc_Account_Constants.GetViewColumns_viewSTDAcc_Account(culture);
			}
			return null;
		}

		public static string GetPartView(string part)
		{
			switch (part)
			{
				case "STDAcc_Account": return "viewSTDAcc_Account";
				case "STDAccDeputy": return null;
			}
			return null;
		}
	} 
} 
