using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.SELTAREN
{
	/// <summary>
	/// Document "SELTAREN": a named selection of medical organisations. Its parts are the main row
	/// (SELTAREN) and the list of the selected organisations (SELTAREN_LIST). The type has no
	/// statuses. Row, field and collection events are relayed to the document's own events.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
		public const string SELTARENKey = "SELTAREN";
		public const string SELTARENKey_Universal = "seltaren";
		public const string SELTAREN_LISTKey = SELTAREN_LIST_Constants.SELTAREN_LIST_TypeName;
		public const string SELTAREN_LISTKey_Universal = "seltaren_list";

		public IRowCollection SELTARENCollectionTemplate;
		public IRow SELTARENTemplate;
		public IRowCollection SELTAREN_LISTCollectionTemplate;
		public IRow SELTAREN_LISTTemplate;

		public SELTARENCollection SELTARENCollection_ = null;
		public SELTAREN_LISTCollection SELTAREN_LISTCollection_ = null;

		public string SELTARENCaption => SystemUtils.StringFromBase64String("0JLRi9Cx0L7RgNC60LAg0LzQtdC00LjRhtC40L3RgdC60LjRhSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC5");
		public SELTARENCollection SELTARENCollection => SELTARENCollection_;
		public string SELTAREN_LISTCaption => SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INCc0J4=");
		public SELTAREN_LISTCollection SELTAREN_LISTCollection => SELTAREN_LISTCollection_;

		public override int Version => 1;

		/// <summary>
		/// Created with the instance so that initDocument can wire it before any template or
		/// collection exists; released in CleanResources.
		/// </summary>
		protected SELTARENEvents event_processor = new SELTARENEvents();

		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		private void initDocument()
		{
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);

			SELTARENCollectionTemplate = new SELTARENCollection(SELTARENKey, this, null, true);
			addRowCollectionTemplate(SELTARENCollectionTemplate);
			SELTARENTemplate = new SELTAREN(manager_, this, null, null, null, true, SELTARENKey);
			addRowTemplate(SELTARENTemplate);
			SELTAREN_LISTCollectionTemplate = new SELTAREN_LISTCollection(SELTAREN_LISTKey, this, null, true);
			addRowCollectionTemplate(SELTAREN_LISTCollectionTemplate);
			SELTAREN_LISTTemplate = new SELTAREN_LIST(manager_, this, null, null, null, true, SELTAREN_LISTKey);
			addRowTemplate(SELTAREN_LISTTemplate);

			SELTARENCollection_ = new SELTARENCollection(SELTARENKey, this, null);
			PieceCollectionAdd(SELTARENKey, SELTARENCollection_);
			SELTAREN_LISTCollection_ = new SELTAREN_LISTCollection(SELTAREN_LISTKey, this, null);
			PieceCollectionAdd(SELTAREN_LISTKey, SELTAREN_LISTCollection_);
		}

		/// <summary>
		/// The type defines no statuses, so both overloads return a new empty dictionary.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			return new Dictionary<Guid, string>();
		}

		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			return new Dictionary<Guid, string>();
		}

		/// <summary>
		/// Case-insensitive lookup of the two parts; unknown or blank keys give null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case SELTARENKey_Universal: return SELTARENCollection_;
				case SELTAREN_LISTKey_Universal: return SELTAREN_LISTCollection_;
			}
			return null;
		}

		/// <summary>
		/// An empty table shaped like the rows of the part; keys as in PieceByKey.
		/// </summary>
		public override DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case SELTARENKey_Universal: return new SELTAREN(SELTARENCollection_, null).CreateContainer;
				case SELTAREN_LISTKey_Universal: return new SELTAREN_LIST(SELTAREN_LISTCollection_, null).CreateContainer;
			}
			return null;
		}

		public override string TypeName => SELTARENKey;
		public override IDocument IDocument => this;
		/// <summary>
		/// Each read builds a fresh, writable document flagged as new.
		/// </summary>
		public override IDocument Template => new Document(manager_, sessionKey_, TypeName, false, true);
		public override bool IsLoggable => false;

		/// <summary>
		/// Reassigns the typed collection fields from the base piece map after it is replaced.
		/// </summary>
		protected override void loadCollectionBack()
		{
			SELTARENCollection_ = (SELTARENCollection)PieceCollection_[SELTARENKey];
			SELTAREN_LISTCollection_ = (SELTAREN_LISTCollection)PieceCollection_[SELTAREN_LISTKey];
			base.loadCollectionBack();
		}

		#region IObjectSubscriber
		public void SubScribe_Document(IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}

		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}

		/// <summary>
		/// The row's information, delete and save events are re-raised by this document, and its
		/// fields are subscribed with the event processor.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);
			row.OnInformation += Document_OnInformationRow;
			row.OnBeforeDelete += Document_Row_OnBeforeDelete;
			row.OnDelete += Document_Row_OnDelete;
			row.OnBeforeSave += Document_Row_OnBeforeSave;
			row.OnSave += Document_Row_OnSave;
			(row as IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
			foreach (IField f in row.Fields)
				event_processor.SubScribe_Field(row, f);
		}

		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}

		public void UnSubScribe_Document(IDocument document)
		{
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
			row.OnInformation -= Document_OnInformationRow;
			row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
			row.OnDelete -= Document_Row_OnDelete;
			row.OnBeforeSave -= Document_Row_OnBeforeSave;
			row.OnSave -= Document_Row_OnSave;
			if (row.Fields != null)
				foreach (IField f in row.Fields)
					event_processor.UnSubScribe_Field(row, f);
		}

		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}
		#endregion

		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument) UnSubScribe_Document(sender as IDocument);
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection) UnSubScribe_RowCollection(sender as IRowCollection);
		}

		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow) UnSubScribe_Row(sender as IRow);
		}

		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField) UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
		}

		private void Document_Row_OnSave(object sender, RowArgs e) { Rise_OnSaveRow(e); }
		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) { Rise_OnBeforeSaveRow(e); }
		private void Document_Row_OnDelete(object sender, RowArgs e) { Rise_OnDeleteRow(e); }
		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) { Rise_OnBeforeDeleteRow(e); }
		private void Document_OnInformationRow(object sender, InfoEventArg e) { Rise_OnInformation(e); }
		private void Document_OnInformationRowCollection(object sender, InfoEventArg e) { Rise_OnInformation(e); }

		/// <summary>
		/// Base resources are released first, then the event processor; later unsubscribe calls
		/// become no-ops.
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

		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case SELTARENKey: return SELTAREN_Constants.GetDefaultViewColumns(culture);
				case SELTAREN_LISTKey: return SELTAREN_LIST_Constants.GetDefaultViewColumns(culture);
			}
			return base.GetDefaultRowViewColumns(part, culture);
		}

		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSELTAREN": return SELTAREN_Constants.GetViewColumns_viewSELTAREN(culture);
			}
			return base.GetViewColumns(view_name, culture);
		}

		/// <summary>
		/// Only the main part has a view; the list has none.
		/// </summary>
		public override string GetPartView(string part)
		{
			switch (part)
			{
				case SELTARENKey: return "viewSELTAREN";
				case SELTAREN_LISTKey: return null;
			}
			return base.GetPartView(part);
		}

		public override string GetDocumentView()
		{
			return "viewSELTAREN";
		}
	}
}
