/*
 * Connects document field controls to pluggable GUI actions. Init stores the document manager, GUI
 * manager and document control, then fills per-key action lists, and the subscribe and unsubscribe
 * methods attach or detach event handlers as controls are bound to rows. Field subscription
 * dispatches first on the row's TypeName and then on the field's Name. Of all the type handlers,
 * only the LORRANIA_REPORT_TABLE one reacts, hooking OnDataChanged of its NITTableFor field. When
 * that event fires, the handler finds the action list Init built and runs each action against the
 * current active row control and read-only flag. Until Init has run the dictionaries are empty, so
 * a data change runs nothing.
 */
using System.Collections.Generic;
using System.Windows;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// A single instance serves every row and field handed to it, so the action lists below are
	/// shared by all controls it subscribes, not kept per control.
	/// </summary>
	public class PRIVONEXUIEvents:IObjectUISubscriber
	{

		/// <summary>
		/// This and the two fields below stay null until Init assigns them. They are read only when
		/// an action runs, and each action gets them again through its own Init call.
		/// </summary>
		public IDocumentManager Manager = null;
		public IGUIManager GUIManager = null;
		/// <summary>
		/// Read at event time, not at subscribe time, so ActiveRowControl and ReadOnly reflect
		/// whichever row is active when the change happens.
		/// </summary>
		public IDocumentControl document_control = null;

		/// <summary>
		/// Calling Init twice keeps the existing dictionary entries and appends a second action to
		/// the same list, so each NITTableFor change would then run two actions.
		/// </summary>
		public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
		{
			Manager = manager;
			GUIManager = guimanager;
			document_control = documentControl;
			// Only the field registration adds anything; the row, row collection and document
			// registrations leave their dictionaries empty.
			RegisterFieldGUIActions();
			RegisterRowGUIActions();
			RegisterRowCollectionGUIActions();
			RegisterDocumentGUIActions();
		}

		#region Document

		/// <summary>
		/// Has no body, so document subscription and unsubscription have no effect here.
		/// </summary>
		public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}

		public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{

		}

		#endregion

		#region Field

		/// <summary>
		/// TypeName and Name are compared exactly and case-sensitively by the string switch. A type
		/// name with no case, or a null one, falls through and subscribes nothing. A null Row or
		/// Field throws on the property read.
		/// </summary>
		public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "PRIVONEX":
					SubScribe_PRIVONEX_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_PIECE":
					SubScribe_RALDEVIK_PIECE_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE":
					SubScribe_LORRANIA_REPORT_TABLE_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE_HEADER":
					SubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE_ROW":
					SubScribe_LORRANIA_REPORT_TABLE_ROW_Field(Row, FieldControl, Field);
					break;
				case "IXRIFEN_RPORT_EXTRA_CELLS":
					SubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_CELL_COMMENT":
					SubScribe_RALDEVIK_CELL_COMMENT_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TREEHEADER":
					SubScribe_RALDEVIK_TREEHEADER_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TREEROWS":
					SubScribe_RALDEVIK_TREEROWS_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TABLE_PREV":
					SubScribe_RALDEVIK_TABLE_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_ROW_PREV":
					SubScribe_RALDEVIK_ROW_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_HEADER_PREV":
					SubScribe_RALDEVIK_HEADER_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TABLE_DEPENDED":
					SubScribe_RALDEVIK_TABLE_DEPENDED_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_APPROVER":
					SubScribe_PRIVONEX_APPROVER_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_DRAROLIO":
					SubScribe_PRIVONEX_DRAROLIO_Field(Row, FieldControl, Field);
					break;
				case "IXRIFEN_STATREPORT_MASK":
					SubScribe_IXRIFEN_STATREPORT_MASK_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_MLOG":
					SubScribe_PRIVONEX_MLOG_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_JRNL":
					SubScribe_PRIVONEX_JRNL_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_HISTORY":
					SubScribe_PRIVONEX_HISTORY_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_REF":
					SubScribe_PRIVONEX_REF_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_DTABLES":
					SubScribe_PRIVONEX_DTABLES_Field(Row, FieldControl, Field);
					break;
			}
		}

		/// <summary>
		/// Mirrors SubScribe_Field case for case, so a control subscribed under a type name is
		/// unsubscribed through the same per-type method. Any case added to one switch needs a
		/// matching case in the other, or handlers stay attached.
		/// </summary>
		public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
		{
			switch (Row.TypeName)
			{
				case "PRIVONEX":
					UnSubScribe_PRIVONEX_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_PIECE":
					UnSubScribe_RALDEVIK_PIECE_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE":
					UnSubScribe_LORRANIA_REPORT_TABLE_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE_HEADER":
					UnSubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(Row, FieldControl, Field);
					break;
				case "LORRANIA_REPORT_TABLE_ROW":
					UnSubScribe_LORRANIA_REPORT_TABLE_ROW_Field(Row, FieldControl, Field);
					break;
				case "IXRIFEN_RPORT_EXTRA_CELLS":
					UnSubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_CELL_COMMENT":
					UnSubScribe_RALDEVIK_CELL_COMMENT_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TREEHEADER":
					UnSubScribe_RALDEVIK_TREEHEADER_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TREEROWS":
					UnSubScribe_RALDEVIK_TREEROWS_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TABLE_PREV":
					UnSubScribe_RALDEVIK_TABLE_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_ROW_PREV":
					UnSubScribe_RALDEVIK_ROW_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_HEADER_PREV":
					UnSubScribe_RALDEVIK_HEADER_PREV_Field(Row, FieldControl, Field);
					break;
				case "RALDEVIK_TABLE_DEPENDED":
					UnSubScribe_RALDEVIK_TABLE_DEPENDED_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_APPROVER":
					UnSubScribe_PRIVONEX_APPROVER_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_DRAROLIO":
					UnSubScribe_PRIVONEX_DRAROLIO_Field(Row, FieldControl, Field);
					break;
				case "IXRIFEN_STATREPORT_MASK":
					UnSubScribe_IXRIFEN_STATREPORT_MASK_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_MLOG":
					UnSubScribe_PRIVONEX_MLOG_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_JRNL":
					UnSubScribe_PRIVONEX_JRNL_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_HISTORY":
					UnSubScribe_PRIVONEX_HISTORY_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_REF":
					UnSubScribe_PRIVONEX_REF_Field(Row, FieldControl, Field);
					break;
				case "PRIVONEX_DTABLES":
					UnSubScribe_PRIVONEX_DTABLES_Field(Row, FieldControl, Field);
					break;
			}
		}

		#endregion

		#region Row

		/// <summary>
		/// The switch has no cases, so no row control gets a handler for any type name, and the
		/// matching unsubscribe likewise does nothing.
		/// </summary>
		public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
		{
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

		#endregion

		#region RowCollection

		/// <summary>
		/// As with rows, an empty switch: no row collection control is subscribed or unsubscribed
		/// for any type name.
		/// </summary>
		public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
		{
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

		#endregion

		#region GUIActions

		/// <summary>
		/// Keys are built by the Get...ActionList helpers below, for example
		/// "LORRANIA_REPORT_TABLE" plus "_" plus "NITTableForOnDataChanged". The event handler must
		/// look up that exact string.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		/// <summary>
		/// Row keys end in "_Row" and row collection keys end in "_RowCollection", so "PRIVONEX"
		/// becomes "PRIVONEX_Row" or "PRIVONEX_RowCollection". Document keys are the event name as
		/// given.
		/// </summary>
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

		/// <summary>
		/// Get-or-create: returns the list already stored under the key, or stores a new empty one
		/// first. Callers add to the returned list, and because the dictionary holds that same
		/// list, the added actions are kept.
		/// </summary>
		private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// The key is only part and field name joined by an underscore, so pairs such as "A_B"
			// with "C" and "A" with "B_C" both give "A_B_C" and share one list.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
				return actions_field[partname + "_" + fieldname];
			else
			{
				// Created on first request even if nothing is later added, so a key can exist with
				// an empty list; the event handler then loops zero times.
				var alist = new List<IGUIFieldAction>();
				actions_field.Add(partname + "_" + fieldname, alist);
				return alist;
			}
		}

		/// <summary>
		/// Same get-or-create pattern as the field version, keyed by part name plus "_Row", in a
		/// separate dictionary so it never collides with a field key.
		/// </summary>
		private List<IGUIRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
				return actions_row[partname + "_Row"];
			else
			{
				var alist = new List<IGUIRowAction>();
				actions_row.Add(partname + "_Row", alist);
				return alist;
			}
		}

		/// <summary>
		/// Same pattern again, keyed by part name plus "_RowCollection".
		/// </summary>
		private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				return actions_rowcollection[partname + "_RowCollection"];
			else
			{
				var alist = new List<IGUIRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", alist);
				return alist;
			}
		}

		/// <summary>
		/// Unlike the other helpers, the document event name is used as the key unchanged.
		/// </summary>
		private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
				return actions_document[docevent];
			else
			{
				var alist = new List<IGUIDocumentAction>();
				actions_document.Add(docevent, alist);
				return alist;
			}
		}

		/// <summary>
		/// Loads one field action by the two names passed to SystemUtils.GetAssembly and files it
		/// under the NITTableFor data-change key.
		/// </summary>
		private void RegisterFieldGUIActions()
		{

			IGUIFieldAction action = null;

			action = null;
			// The explicit cast lets a null result through to the check below. A non-null object
			// that does not implement IGUIFieldAction makes the cast throw InvalidCastException,
			// which escapes Init.
			action = (IGUIFieldAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_NITChanged");
			// When the load yields null, nothing is added, no key is created, and NITTableFor
			// changes run no action. The part name and the "NITTableForOnDataChanged" suffix
			// together must equal the literal the handler looks up.
			if (action != null)
				GetFieldActionList("LORRANIA_REPORT_TABLE", "NITTableForOnDataChanged").Add(action);
		}

		/// <summary>
		/// Registers no row action, so actions_row stays empty after Init.
		/// </summary>
		private void RegisterRowGUIActions()
		{

			IGUIRowAction action = null;
		}

		/// <summary>
		/// Registers no row collection action, so actions_rowcollection stays empty after Init.
		/// </summary>
		private void RegisterRowCollectionGUIActions()
		{

			IGUIRowCollectionAction action = null;
		}

		/// <summary>
		/// Registers no document action, so actions_document stays empty after Init.
		/// </summary>
		private void RegisterDocumentGUIActions()
		{

			IGUIDocumentAction action = null;
		}

		#endregion

		#region SubScribe_Field
		/// <summary>
		/// This and the other empty per-type methods switch on Field.Name with no cases. Fields of
		/// these row types get no handlers, and their unsubscribe counterparts remove none.
		/// </summary>
		private void SubScribe_PRIVONEX_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_PIECE_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_PIECE_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		/// <summary>
		/// The one per-type subscription with a case: a NITTableFor field of a
		/// LORRANIA_REPORT_TABLE row gets the data-change handler. Other field names in that row
		/// type get nothing.
		/// </summary>
		private void SubScribe_LORRANIA_REPORT_TABLE_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
				case "NITTableFor":
					// Each call attaches one more handler. Subscribing the same control twice
					// makes every change run the action list twice, until it is unsubscribed
					// twice.
					FieldControl.OnDataChanged += new FieldEventHandler(LORRANIA_REPORT_TABLE_NITTableFor_OnDataChanged);
					break;
			}
		}

		private void UnSubScribe_LORRANIA_REPORT_TABLE_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
				case "NITTableFor":
					// A fresh delegate works for removal because delegates compare equal when
					// target and method match. This removes one earlier subscription from this
					// instance; if none was attached, the removal has no effect.
					FieldControl.OnDataChanged -= new FieldEventHandler(LORRANIA_REPORT_TABLE_NITTableFor_OnDataChanged);
					break;
			}
		}

		/// <summary>
		/// Runs every action registered under the key "LORRANIA_REPORT_TABLE" + "_" +
		/// "NITTableForOnDataChanged", which is the key that RegisterFieldGUIActions builds. If
		/// that key is never registered, a data change does nothing. Actions run one after another
		/// in the order they were added.
		/// </summary>
		private void LORRANIA_REPORT_TABLE_NITTableFor_OnDataChanged(object sender, BELLERIA.GUI.GUIEvents.FieldEventArgument e)
		{
			// Only Init, through RegisterFieldGUIActions, can create this key within this class.
			// The reads of document_control below therefore happen only after Init has set it, as
			// long as Init got a non-null control.
			if (actions_field.ContainsKey("LORRANIA_REPORT_TABLE_NITTableForOnDataChanged"))
			{
				var actionlist = actions_field["LORRANIA_REPORT_TABLE_NITTableForOnDataChanged"];
				foreach (IGUIFieldAction action in actionlist)
				{
					// Init is called on every run because the same action object is shared by all
					// subscribed controls. Each run overwrites the field, row control and
					// read-only state the action saw last time, so it must come right before
					// RunAction.
					action.Init(GUIManager, Manager, e.Field, document_control.ActiveRowControl, document_control.ReadOnly);
					// Runs one at a time on the event's thread. An exception here stops the rest
					// of the list and propagates to whatever raised OnDataChanged.
					action.RunAction();
				}
			}
		}

		/// <summary>
		/// Header rows of the report table match a separate type name, so NITTableFor handling
		/// above does not apply to them; this switch has no cases.
		/// </summary>
		private void SubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		/// <summary>
		/// Report table rows likewise get no field handlers; only fields whose row TypeName is
		/// exactly LORRANIA_REPORT_TABLE reach the NITTableFor case.
		/// </summary>
		private void SubScribe_LORRANIA_REPORT_TABLE_ROW_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_LORRANIA_REPORT_TABLE_ROW_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_CELL_COMMENT_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_CELL_COMMENT_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_TREEHEADER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_TREEHEADER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_TREEROWS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_TREEROWS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_TABLE_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_TABLE_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_ROW_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_ROW_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_HEADER_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_HEADER_PREV_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_RALDEVIK_TABLE_DEPENDED_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_RALDEVIK_TABLE_DEPENDED_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_APPROVER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_APPROVER_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_DRAROLIO_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_DRAROLIO_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_IXRIFEN_STATREPORT_MASK_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_IXRIFEN_STATREPORT_MASK_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_MLOG_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_MLOG_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_JRNL_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_JRNL_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_HISTORY_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_HISTORY_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void SubScribe_PRIVONEX_REF_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		private void UnSubScribe_PRIVONEX_REF_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		/// <summary>
		/// Last of the per-type pairs. Adding a field case here would need a matching removal in
		/// the method below, keyed on the same Field.Name.
		/// </summary>
		private void SubScribe_PRIVONEX_DTABLES_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}

		/// <summary>
		/// With no cases, unsubscribing any PRIVONEX_DTABLES field detaches nothing, matching the
		/// subscribe method above, which attaches nothing.
		/// </summary>
		private void UnSubScribe_PRIVONEX_DTABLES_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
		{
			switch (Field.Name)
			{
			}
		}
		#endregion

	}

}
