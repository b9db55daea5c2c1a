/*
 * Keeps lists of GUI actions for FDJournal documents and runs them when document events fire. Init
 * stores the managers and the document control, then fills the four action dictionaries through
 * the Register methods. Only the document register adds anything: one action under the key
 * "documentOnOpen". SubScribe_Document hooks OnOpen, and its handler gives each registered action
 * the managers, the opened document and the read-only flag before running it. Field subscriptions
 * are routed by row type and then by field name, but no field, row or collection handler is
 * attached for any type.
 */
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	public class FDJournalUIEvents : IObjectUISubscriber
	{
		/// <summary>
		/// Set only by Init, and passed on to every document action when a document opens.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		/// <summary>
		/// Read by the OnOpen handler for both the control and its ReadOnly flag, so Init must run
		/// before any subscribed control raises OnOpen.
		/// </summary>
		public IDocumentControl document_control = null;

		/// <summary>
		/// Field lists are keyed "part_field": part "Journal" and field "Name" give "Journal_Name".
		/// Row lists use "part_Row", collection lists use "part_RowCollection", and document lists
		/// use the bare event name.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

		/// <summary>
		/// The fields are assigned before registering. Registration appends to lists that already
		/// exist, so calling Init twice registers the open action twice, and it then runs twice per
		/// open.
		/// </summary>
		public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;
			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			// The handler is an instance method, so the delegate is bound to this subscriber
			// object.
			documentControl.OnOpen += new BELLERIA.BLL.Document.Events.DocumentEvent(documentControl_OnOpen);
		}

		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			// A new delegate over the same target and method compares equal to the one added, so
			// -= removes the handler that SubScribe_Document attached.
			documentControl.OnOpen -= new BELLERIA.BLL.Document.Events.DocumentEvent(documentControl_OnOpen);
		}

		public void SubScribe_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{

			// Only these four row type names are routed; a row of any other TypeName is ignored.
			switch (Row.TypeName)
			{
				case "Journal":
					SubScribe_Journal_Field(Row, FieldControl, Field);
					break;
				case "JournalSrc":
					SubScribe_JournalSrc_Field(Row, FieldControl, Field);
					break;
				case "JournalColumn":
					SubScribe_JournalColumn_Field(Row, FieldControl, Field);
					break;
				case "JColumnSource":
					SubScribe_JColumnSource_Field(Row, FieldControl, Field);
					break;
			}
		}

		public void UnSubScribe_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			// Mirrors SubScribe_Field with the same four row types, so every subscribe has a
			// matching unsubscribe path.
			switch (Row.TypeName)
			{
				case "Journal":
					UnSubScribe_Journal_Field(Row, FieldControl, Field);
					break;
				case "JournalSrc":
					UnSubScribe_JournalSrc_Field(Row, FieldControl, Field);
					break;
				case "JournalColumn":
					UnSubScribe_JournalColumn_Field(Row, FieldControl, Field);
					break;
				case "JColumnSource":
					UnSubScribe_JColumnSource_Field(Row, FieldControl, Field);
					break;
			}
		}

		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			// The switch has no cases, so row controls of every type get no handlers.
			switch (Row.TypeName)
			{
			}
		}

		public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
			switch (Row.TypeName)
			{
			}
		}

		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			// Also empty, so no collection control of any type is subscribed.
			switch (rowCollection.TypeName)
			{
			}
		}

		public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// Get-or-create. The first request for a key adds an empty list and returns it, and
			// later requests return that same list, so callers add actions to it in place.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			List<IGUIFieldAction> res = new List<IGUIFieldAction>();
			actions_field.Add(partname + "_" + fieldname, res);
			return res;
		}

		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			List<IGUIRowAction> res = new List<IGUIRowAction>();
			actions_row.Add(partname + "_Row", res);
			return res;
		}

		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			List<IGUIRowCollectionAction> res = new List<IGUIRowCollectionAction>();
			actions_rowcollection.Add(partname + "_RowCollection", res);
			return res;
		}

		/// <summary>
		/// The key is the event name as given, with no suffix, so it must match the string that
		/// documentControl_OnOpen looks up.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			List<IGUIDocumentAction> res = new List<IGUIDocumentAction>();
			actions_document.Add(docevent, res);
			return res;
		}

		private void RegisterFieldGUIActions()
		{
			IGUIFieldAction fieldaction = null;

		}

		private void RegisterRowGUIActions()
		{
			IGUIRowAction rowaction = null;
		}

		private void RegisterRowCollectionGUIActions()
		{
			IGUIRowCollectionAction rcaction = null;
		}

		private void RegisterDocumentGUIActions()
		{
			IGUIDocumentAction docaction = null;

			docaction = null;
			// A non-null result must implement IGUIDocumentAction or the cast throws. A null
			// result registers nothing, and opening a document then runs no actions.
			docaction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.FDJournalOpenNew", "FDJournalOpenNew");
			if (docaction != null) GetDocumentActionList("documentOnOpen").Add(docaction);
		}

		private void SubScribe_Journal_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			// No cases for any field name, so no Journal field gets a handler; the other per-type
			// pairs below are alike.
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_Journal_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_JournalSrc_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_JournalSrc_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_JournalColumn_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_JournalColumn_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_JColumnSource_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_JColumnSource_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void documentControl_OnOpen(object sender, DocumentArgs e)
		{
			// If nothing is registered under "documentOnOpen", opening does nothing. Otherwise
			// actions run in registration order, and each stored instance is re-initialised with
			// the newly opened document before RunAction.
			if (actions_document.ContainsKey("documentOnOpen"))
			{
				List<IGUIDocumentAction> idacts = actions_document["documentOnOpen"];
				foreach (IGUIDocumentAction act in idacts)
				{
					act.Init(this.GUIManager, this.Manager, e.Document, document_control, document_control.ReadOnly);
					act.RunAction();
				}
			}
		}
	}
}
