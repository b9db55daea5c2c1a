/*
 * Implements the document that owns the top-level FDSTATUS row collection. The constructor calls
 * initDocument, which connects the event processor, registers collection and row templates for
 * FDSTATUS and FDSTATUS_STEP, and then creates the live collection. As an IObjectSubscriber, the
 * document receives each new row through SubScribe_Row. It relays that row's save, delete and
 * information events to its own Rise_ methods and unsubscribes on dispose. CleanResources disposes
 * the event processor and sets it to null, after which every UnSubScribe method returns
 * immediately. Document_Constants repeats the caption and view lookups as static methods that need
 * no document instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Globalization;
using BELLERIA.BLL.Objects.FDSTATUS.Resources;
using System.Data.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
	public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
	{
		public const string FDSTATUSKey = "FDSTATUS";
		
		/// <summary>
		/// The lowercase form is compared against Key.ToLower() in PieceByKey and
		/// CreateRowContainer.
		/// </summary>
		public const string FDSTATUSKey_Universal = "fdstatus";
		
		/// <summary>
		/// These fields are filled by initDocument and point at the template objects registered
		/// with the base document.
		/// </summary>
		public IRowCollection FDSTATUSCollectionTemplate;
		public IRow FDSTATUSTemplate;
		public IRowCollection FDSTATUS_STEPCollectionTemplate;
		public IRow FDSTATUS_STEPTemplate;

		
		public string FDSTATUSCaption
		{
			get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1INC00L7QutGD0LzQtdC90YLQsA=="); }
		}
		
		public FDSTATUSCollection FDSTATUSCollection_ = null;
		
		public FDSTATUSCollection FDSTATUSCollection
		{
			get { return FDSTATUSCollection_; }
		}
		
		public override int Version
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Created when the field is initialized, so it already exists when initDocument runs from
		/// the constructor; CleanResources sets it to null.
		/// </summary>
		protected FDSTATUSEvents event_processor = new FDSTATUSEvents();
		
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}

		/// <summary>
		/// The template registrations come before the live collection. Non-template FDSTATUS rows
		/// call Document.GetRowTemplate("FDSTATUS") in their initRow, so the template must already
		/// be registered when those rows are created.
		/// </summary>
		private void initDocument()
		{
			event_processor.Init(manager_, this);
			event_processor.SubScribe_Document(this);
			
			FDSTATUSCollectionTemplate = new FDSTATUSCollection("FDSTATUS", this, null, true);
			addRowCollectionTemplate(FDSTATUSCollectionTemplate);
			
			// Built with template=true, so its own initRow skips the template lookup and creates
			// no child collection.
			FDSTATUSTemplate = new FDSTATUS(manager_, this, null, null, null, true, "FDSTATUS");
			addRowTemplate(FDSTATUSTemplate);
			
			FDSTATUS_STEPCollectionTemplate = new FDSTATUS_STEPCollection("FDSTATUS_STEP", this, null, true);
			addRowCollectionTemplate(FDSTATUS_STEPCollectionTemplate);
			
			FDSTATUS_STEPTemplate = new FDSTATUS_STEP(manager_, this, null, null, null, true, "FDSTATUS_STEP");
			addRowTemplate(FDSTATUS_STEPTemplate);
			
			FDSTATUSCollection_ = new FDSTATUSCollection("FDSTATUS", this, null);
			PieceCollectionAdd("FDSTATUS", FDSTATUSCollection_);
		}
		
		/// <summary>
		/// Both overloads ignore their arguments and return a new empty dictionary on each call.
		/// </summary>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			return statuses;
		}
		
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			return statuses;
		}
		
		/// <summary>
		/// The explicit interface members forward to the public overrides, so calls through
		/// IDocument reach the same code.
		/// </summary>
		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}
		
		Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}
		
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			// The key is lowercased first, so "FDSTATUS", "FdStatus" and "fdstatus" all return the
			// live collection; any other key, or a blank one, returns null.
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case FDSTATUSKey_Universal:
					return FDSTATUSCollection_;
			}
			return null;
		}
		
		public override DataTable CreateRowContainer(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case FDSTATUSKey_Universal:
					// Builds a temporary FDSTATUS row on the live collection, with no parent row,
					// only to obtain its CreateContainer table.
					return new FDSTATUS(FDSTATUSCollection_, null).CreateContainer;
			}
			return null;
		}
		
		protected override bool LoadDocumentContent()
		{
				// If first statuses exist and none has been set yet, the first one is applied
				// before the base content load; the method then returns true whatever the base
				// call did.
				if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == System.Guid.Empty)
				{
					DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
				}			base.LoadDocumentContent();
return true;
		}
		
		public override string TypeName
		{
			get { return "FDSTATUS"; }
		}
		
		public override IDocument IDocument
		{
			get { return this; }
		}
		
		/// <summary>
		/// Each read builds a new document marked as new and not read-only, with the same manager
		/// and session key.
		/// </summary>
		public override IDocument Template
		{
			get {
				return new BELLERIA.BLL.Objects.FDSTATUS.Document(manager_, sessionKey_ , TypeName, false, true);}
		}
		
		public override bool IsLoggable
		{
			get { return false;}
		}
		
		/// <summary>
		/// Rebinds the typed collection reference from the piece collection after the base reloads
		/// it, in the same way the row's loadCollectionBack does.
		/// </summary>
		protected override void loadCollectionBack()
		{
			FDSTATUSCollection_ = (FDSTATUSCollection)PieceCollection_["FDSTATUS"];
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// Besides forwarding to the event processor, the method hooks the document's OnDispose so
		/// that disposal removes the subscription again.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(document);
			((document as IFDDisposable)).OnDispose += new EventHandler(Document_OnDispose);
		}
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, field);
			((field as IFDDisposable)).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		/// <summary>
		/// Called from FDSTATUS.initRow after all fields exist. It forwards the row to the event
		/// processor, connects five row events to the relay handlers below and makes disposal
		/// unsubscribe the row.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
			((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			// Fields are subscribed only through the event processor here; SubScribe_Field, which
			// also hooks field disposal, is not used in this loop.
			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			((rowCollection as IRowCollectionEvents)).OnInformation += new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
			((rowCollection as IFDDisposable)).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}
		/// <summary>
		/// The dispose handlers check the sender's type before unsubscribing, so any other sender
		/// is ignored.
		/// </summary>
		private void Document_OnDispose(object sender, EventArgs e)
		{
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
				UnSubScribe_Field(((IField)sender).ParentRow,(sender as BELLERIA.BLL.Document.IField));
			}
		}		
		
		/// <summary>
		/// The relay handlers pass the row's event arguments unchanged to the document-level Rise_
		/// methods; the sender is dropped.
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
		
		private void Document_OnInformationRow(object sender, InfoEventArg e){
			Rise_OnInformation(e);
		}
		
		private void Document_OnInformationRowCollection(object sender, InfoEventArg e){
			Rise_OnInformation(e);
		}
		
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{
			// Once CleanResources has nulled the processor, unsubscribing becomes a no-op.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}
		/// <summary>
		/// The handlers are removed with newly built delegates, which equal the ones added earlier
		/// because they have the same target and method. The field loop is skipped when Fields is
		/// null.
		/// </summary>
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);
			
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
			((rowCollection as IRowCollectionEvents)).OnInformation -= new BELLERIA.BLL.Document.Events.InfoEvent(Document_OnInformationRowCollection);
		}
		
		/// <summary>
		/// The base cleanup runs first, then the processor is disposed and nulled, which turns the
		/// UnSubScribe methods into no-ops.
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
			// Maps each part name to the column set of its own type; unknown parts fall back to
			// the base document.
			switch (part)
			{
				case "FDSTATUS":
					return FDSTATUS_Constants.GetDefaultViewColumns(culture);
				case "FDSTATUS_STEP":
					return FDSTATUS_STEP_Constants.GetDefaultViewColumns(culture);
					default:
					return base.GetDefaultRowViewColumns(part, culture);
			}
		}
		
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewFDSTATUS":
					return FDSTATUS_Constants.GetViewColumns_viewFDSTATUS(culture);
				default:
					return base.GetViewColumns(view_name, culture);
			}
		}
		
		/// <summary>
		/// Only FDSTATUS has a view; FDSTATUS_STEP explicitly has none and returns null.
		/// </summary>
		public override string GetPartView(string part)
		{
			switch (part)
			{
				case "FDSTATUS":
					return "viewFDSTATUS";
				case "FDSTATUS_STEP":
					return null;
				default:
					return base.GetPartView(part);
			}
		}
		
		public override string GetDocumentView()
		{
			return "viewFDSTATUS";
		}
	}
    /// <summary>
    /// Static versions of the Document lookups for use without an instance; unknown parts and views
    /// return null here instead of falling back to a base implementation.
    /// </summary>
    public static class Document_Constants
	{
		public static string PartCaption(string part, CultureInfo culture)
		{
			switch(part)
			{
				case "FDSTATUS":
					return FDSTATUS_Constants.FDSTATUS_Caption(culture);
				case "FDSTATUS_STEP":
					return FDSTATUS_STEP_Constants.FDSTATUS_STEP_Caption(culture);
			}
			return null;
		}
		
		/// <summary>
		/// Reads "Caption" through ResourceManager.GetString, which applies the usual culture
		/// fallback and returns null when no resource matches.
		/// </summary>
		public static string Caption(CultureInfo Culture)
		{
			ResourceManager rm = BELLERIA.BLL.Objects.FDSTATUS.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			Dictionary<Guid, string> statuses = new Dictionary<Guid, string>();
			ResourceManager rm = BELLERIA.BLL.Objects.FDSTATUS.Resources.Document.ResourceManager;
			return statuses;
		}
		
		
		/// <summary>
		/// Same part-to-columns mapping as Document.GetDefaultRowViewColumns, but without a base
		/// fallback.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case "FDSTATUS":
					return FDSTATUS_Constants.GetDefaultViewColumns(culture);
				case "FDSTATUS_STEP":
					return FDSTATUS_STEP_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}
		
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewFDSTATUS":
					return FDSTATUS_Constants.GetViewColumns_viewFDSTATUS(culture);
			}
			return null;
		}
		
		public static string GetPartView(string part)
		{
			switch (part)
			{
				case "FDSTATUS":
					return "viewFDSTATUS";
				case "FDSTATUS_STEP":
					return null;
			}
			return null;
		}
		
		/// <summary>
		/// Matches Document.GetDocumentView, so both paths name the same view.
		/// </summary>
		public static string GetDocumentView()
		{
			return "viewFDSTATUS";
		}
	
	}
}
