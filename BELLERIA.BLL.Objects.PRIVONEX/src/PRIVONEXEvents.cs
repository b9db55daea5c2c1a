/*
 * Runs row-level business actions for a PRIVONEX document. Init stores the manager and the
 * document, then fills string-keyed action lists; only the row lists get entries, loaded through
 * SystemUtils.GetAssembly. The SubScribe_ and UnSubScribe_ methods dispatch on a part's TypeName,
 * and only four row types attach a handler, to their OnNewRow event. When a new row arrives and
 * the document is not in loading_xml mode, that handler binds each action to the manager and the
 * new row and runs it. The dictionaries are state shared between Init, the handlers and Dispose,
 * so Init must come before rows raise OnNewRow, and rows should be unsubscribed before Dispose
 * sets Document to null.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0105
#pragma warning disable CS0109
#pragma warning disable CS0108
namespace BELLERIA.BLL.Objects.PRIVONEX
{
	using System;
	using System.Linq.Expressions;
	using System.Collections.Generic;
	
	using BELLERIA.Common;
	using BELLERIA.Constants;
	
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
	
	
	using BELLERIA.BLL.Fields;
	// Класс для работы с событиями объекта типа PRIVONEX
	public class PRIVONEXEvents :  IObjectSubscriber, IDisposable
	{

		#region Члены
		/// <summary>
		/// Every OnNewRow handler reads DocumentStateMode from this. It is null before Init and
		/// after Dispose, so a handler that fires outside that window throws
		/// NullReferenceException.
		/// </summary>
		public IDocument Document = null;
		/// <summary>
		/// Passed to each row action's Init before its RunAction call; nothing else in this class
		/// uses it.
		/// </summary>
		public IDocumentManager Manager = null;
		/// <summary>
		/// Field actions keyed by GetFieldActionList as part name, underscore, field name, so part
		/// A and field B give "A_B". Init leaves this empty because RegisterFieldBLLActions adds
		/// nothing.
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Row actions are keyed as the event name plus "_Row", for example
		/// "LORRANIA_REPORT_TABLEOnNewRow_Row".
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Keys are a part name plus "_RowCollection"; no registration step adds to it.
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Keys are document event names used as given, with no suffix added; no registration step
		/// adds to it.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

		#endregion
		
		#region IObjectSubscriber's methods
		/// <summary>
		/// Drops Document and Manager first, then handles each of the four dictionaries the same
		/// way: disposes every action that implements IDisposable, empties each list, and finally
		/// empties the dictionary. A later Init would register new actions into the emptied
		/// dictionaries.
		/// </summary>
		public void Dispose()
		{
			Document = null;
			Manager = null;
			if ( actions_field != null )
			{
				foreach ( KeyValuePair<string, List<IBLLFieldAction>> entry in actions_field )
				{
					for (int i=0;i<entry.Value.Count;i++)
					{
						var action = entry.Value[i];
						// Actions that do not implement IDisposable are only removed from their
						// list when it is cleared.
						if  (action is IDisposable) (action as IDisposable).Dispose(); 
						action = null;
					}
					// Clearing a list does not change the dictionary, so it is allowed while the
					// dictionary is being enumerated.
					entry.Value.Clear();
				}
				// The dictionary is cleared only after the foreach ends, because changing a
				// Dictionary during enumeration throws InvalidOperationException.
				actions_field.Clear();
			}
			if ( actions_row != null )
			{
				foreach ( KeyValuePair<string, List<IBLLRowAction>> entry in actions_row )
				{
					for (int i=0;i<entry.Value.Count;i++)
					{
						var action = entry.Value[i];
						if  (action is IDisposable) (action as IDisposable).Dispose(); 
						action = null;
					}
					entry.Value.Clear();
				}
				actions_row.Clear();
			}
			if ( actions_rowcollection != null )
			{
				foreach ( KeyValuePair<string, List<IBLLRowCollectionAction>> entry in actions_rowcollection )
				{
					for (int i=0;i<entry.Value.Count;i++)
					{
						var action = entry.Value[i];
						if  (action is IDisposable) (action as IDisposable).Dispose(); 
						action = null;
					}
					entry.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			if ( actions_document != null )
			{
				foreach ( KeyValuePair<string, List<IBLLDocumentAction>> entry in actions_document )
				{
					for (int i=0;i<entry.Value.Count;i++)
					{
						var action = entry.Value[i];
						if  (action is IDisposable) (action as IDisposable).Dispose(); 
						action = null;
					}
					entry.Value.Clear();
				}
				actions_document.Clear();
			}
		}
		
		/// <summary>
		/// Only RegisterRowBLLActions adds entries; the other three register methods leave their
		/// dictionaries empty. Calling Init twice without Dispose appends a second copy of each
		/// loaded action to the same keys, because the Get*ActionList helpers reuse an existing
		/// list, and each new row then runs both copies.
		/// </summary>
		public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			Document = document;
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}

		/// <summary>
		/// Get-or-create: it returns the stored list for the "part_field" key, or adds an empty one
		/// and returns it. The caller's Add therefore goes straight into actions_field.
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// On a miss the key is created with an empty list, so a later ContainsKey check finds
			// it and runs zero actions.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				var actionlist = new List<IBLLFieldAction>() ;
				actions_field.Add(partname + "_" + fieldname, actionlist);
				return actionlist;
			}
		}

		/// <summary>
		/// Same get-or-create pattern with the "_Row" suffix. It returns the live list so that
		/// RegisterRowBLLActions can append to it in place.
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname+"_Row"))
			{
				return actions_row[partname+"_Row"];
			}
			else
			{
				var actionlist = new List<IBLLRowAction>() ;
				actions_row.Add(partname+"_Row", actionlist);
				return actionlist;
			}
		}

		/// <summary>
		/// Same pattern with the "_RowCollection" suffix; nothing in this class calls it.
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname+"_RowCollection"))
			{
				return actions_rowcollection[partname+"_RowCollection"];
			}
			else
			{
				var actionlist = new List<IBLLRowCollectionAction>() ;
				actions_rowcollection.Add(partname+"_RowCollection", actionlist);
				return actionlist;
			}
		}

		/// <summary>
		/// Uses the event name itself as the key; nothing in this class calls it.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				var actionlist = new List<IBLLDocumentAction>() ;
				actions_document.Add(docevent, actionlist);
				return actionlist;
			}
		}

		private void RegisterFieldBLLActions()
		{
			IBLLFieldAction action = null;
		}

		/// <summary>
		/// Repeats one pattern four times: it asks SystemUtils.GetAssembly for an object using the
		/// same two strings, then appends a non-null result under the event name of one row type.
		/// If one call yields null, only that row type's key is never created, and its handler
		/// finds no entry and does nothing.
		/// </summary>
		private void RegisterRowBLLActions()
		{
			IBLLRowAction action = null;
			action = null;
			// Добавление акшина в событие строки RALDEVIK_PIECEOnNewRow для строки RALDEVIK_PIECE из сборки [TI_SReportNewAct]
			action = null;
			// A direct cast: a null result stays null, but a non-null object that does not
			// implement IBLLRowAction throws InvalidCastException, which stops Init before the
			// remaining row types are registered.
			action = (IBLLRowAction)SystemUtils.GetAssembly("IXRIFEN.BLL.SReportNewAct", "NewTHRProcessor");
			if (action != null)
			{
				GetRowActionList("RALDEVIK_PIECEOnNewRow").Add(action);
			}
			// Добавление акшина в событие строки LORRANIA_REPORT_TABLEOnNewRow для строки LORRANIA_REPORT_TABLE из сборки [TI_SReportNewAct]
			action = null;
			// This is a separate loader call, so each row type's key holds whatever this call
			// returned, independent of the RALDEVIK_PIECE entry above.
			action = (IBLLRowAction)SystemUtils.GetAssembly("IXRIFEN.BLL.SReportNewAct", "NewTHRProcessor");
			if (action != null)
			{
				// This registers under "LORRANIA_REPORT_TABLEOnNewRow_Row", the key read by
				// LORRANIA_REPORT_TABLE_Row_OnNewRow.
				GetRowActionList("LORRANIA_REPORT_TABLEOnNewRow").Add(action);
			}
			// Добавление акшина в событие строки LORRANIA_REPORT_TABLE_HEADEROnNewRow для строки LORRANIA_REPORT_TABLE_HEADER из сборки [TI_SReportNewAct]
			action = null;
			action = (IBLLRowAction)SystemUtils.GetAssembly("IXRIFEN.BLL.SReportNewAct", "NewTHRProcessor");
			if (action != null)
			{
				// This registers under "LORRANIA_REPORT_TABLE_HEADEROnNewRow_Row", the key read by
				// the header handler.
				GetRowActionList("LORRANIA_REPORT_TABLE_HEADEROnNewRow").Add(action);
			}
			// Добавление акшина в событие строки LORRANIA_REPORT_TABLE_ROWOnNewRow для строки LORRANIA_REPORT_TABLE_ROW из сборки [TI_SReportNewAct]
			action = null;
			action = (IBLLRowAction)SystemUtils.GetAssembly("IXRIFEN.BLL.SReportNewAct", "NewTHRProcessor");
			if (action != null)
			{
				// This registers under "LORRANIA_REPORT_TABLE_ROWOnNewRow_Row", the key read by
				// the table row handler.
				GetRowActionList("LORRANIA_REPORT_TABLE_ROWOnNewRow").Add(action);
			}
		}

		private void RegisterRowCollectionBLLActions()
		{
			IBLLRowCollectionAction action = null;
		}

		private void RegisterDocumentBLLActions()
		{
			IBLLDocumentAction action = null;
		}


		/// <summary>
		/// Unknown or null TypeName values match no case and do nothing; a null row throws
		/// NullReferenceException when TypeName is read. Each per-type method switches on
		/// field.Name with no cases, so no field gains a handler here for any type.
		/// </summary>
		public void SubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "PRIVONEX": SubScribe_PRIVONEX_Field(row, field); break;
				case "RALDEVIK_PIECE":  SubScribe_RALDEVIK_PIECE_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE":  SubScribe_LORRANIA_REPORT_TABLE_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE_HEADER":  SubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE_ROW":  SubScribe_LORRANIA_REPORT_TABLE_ROW_Field(row, field); break;
				case "IXRIFEN_RPORT_EXTRA_CELLS":  SubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(row, field); break;
				case "RALDEVIK_CELL_COMMENT":  SubScribe_RALDEVIK_CELL_COMMENT_Field(row, field); break;
				case "RALDEVIK_TREEHEADER":  SubScribe_RALDEVIK_TREEHEADER_Field(row, field); break;
				case "RALDEVIK_TREEROWS":  SubScribe_RALDEVIK_TREEROWS_Field(row, field); break;
				case "RALDEVIK_TABLE_PREV":  SubScribe_RALDEVIK_TABLE_PREV_Field(row, field); break;
				case "RALDEVIK_ROW_PREV":  SubScribe_RALDEVIK_ROW_PREV_Field(row, field); break;
				case "RALDEVIK_HEADER_PREV":  SubScribe_RALDEVIK_HEADER_PREV_Field(row, field); break;
				case "RALDEVIK_TABLE_DEPENDED":  SubScribe_RALDEVIK_TABLE_DEPENDED_Field(row, field); break;
				case "PRIVONEX_APPROVER":  SubScribe_PRIVONEX_APPROVER_Field(row, field); break;
				case "PRIVONEX_DRAROLIO":  SubScribe_PRIVONEX_DRAROLIO_Field(row, field); break;
				case "IXRIFEN_STATREPORT_MASK":  SubScribe_IXRIFEN_STATREPORT_MASK_Field(row, field); break;
				case "PRIVONEX_MLOG":  SubScribe_PRIVONEX_MLOG_Field(row, field); break;
				case "PRIVONEX_JRNL":  SubScribe_PRIVONEX_JRNL_Field(row, field); break;
				case "PRIVONEX_HISTORY":  SubScribe_PRIVONEX_HISTORY_Field(row, field); break;
				case "PRIVONEX_REF":  SubScribe_PRIVONEX_REF_Field(row, field); break;
				case "PRIVONEX_DTABLES":  SubScribe_PRIVONEX_DTABLES_Field(row, field); break;
			}
		}

		/// <summary>
		/// Keep these cases matching SubScribe_Field so that every part type which attaches field
		/// handlers also detaches them.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "PRIVONEX": UnSubScribe_PRIVONEX_Field(row, field); break;
				case "RALDEVIK_PIECE":  UnSubScribe_RALDEVIK_PIECE_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE":  UnSubScribe_LORRANIA_REPORT_TABLE_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE_HEADER":  UnSubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(row, field); break;
				case "LORRANIA_REPORT_TABLE_ROW":  UnSubScribe_LORRANIA_REPORT_TABLE_ROW_Field(row, field); break;
				case "IXRIFEN_RPORT_EXTRA_CELLS":  UnSubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(row, field); break;
				case "RALDEVIK_CELL_COMMENT":  UnSubScribe_RALDEVIK_CELL_COMMENT_Field(row, field); break;
				case "RALDEVIK_TREEHEADER":  UnSubScribe_RALDEVIK_TREEHEADER_Field(row, field); break;
				case "RALDEVIK_TREEROWS":  UnSubScribe_RALDEVIK_TREEROWS_Field(row, field); break;
				case "RALDEVIK_TABLE_PREV":  UnSubScribe_RALDEVIK_TABLE_PREV_Field(row, field); break;
				case "RALDEVIK_ROW_PREV":  UnSubScribe_RALDEVIK_ROW_PREV_Field(row, field); break;
				case "RALDEVIK_HEADER_PREV":  UnSubScribe_RALDEVIK_HEADER_PREV_Field(row, field); break;
				case "RALDEVIK_TABLE_DEPENDED":  UnSubScribe_RALDEVIK_TABLE_DEPENDED_Field(row, field); break;
				case "PRIVONEX_APPROVER":  UnSubScribe_PRIVONEX_APPROVER_Field(row, field); break;
				case "PRIVONEX_DRAROLIO":  UnSubScribe_PRIVONEX_DRAROLIO_Field(row, field); break;
				case "IXRIFEN_STATREPORT_MASK":  UnSubScribe_IXRIFEN_STATREPORT_MASK_Field(row, field); break;
				case "PRIVONEX_MLOG":  UnSubScribe_PRIVONEX_MLOG_Field(row, field); break;
				case "PRIVONEX_JRNL":  UnSubScribe_PRIVONEX_JRNL_Field(row, field); break;
				case "PRIVONEX_HISTORY":  UnSubScribe_PRIVONEX_HISTORY_Field(row, field); break;
				case "PRIVONEX_REF":  UnSubScribe_PRIVONEX_REF_Field(row, field); break;
				case "PRIVONEX_DTABLES":  UnSubScribe_PRIVONEX_DTABLES_Field(row, field); break;
			}
		}

		/// <summary>
		/// Only these four types get an OnNewRow handler; every other TypeName is ignored. The cast
		/// throws InvalidCastException if such a row does not implement IRowEvents. Subscribing the
		/// same row twice attaches the handler twice, so its actions run twice per new row.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			// Each case binds the handler whose lookup key is built from this type's name plus
			// "OnNewRow", matching what RegisterRowBLLActions stored.
			case "RALDEVIK_PIECE":
				((IRowEvents)row).OnNewRow += new RowEvent(RALDEVIK_PIECE_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE":
				((IRowEvents)row).OnNewRow += new RowEvent(LORRANIA_REPORT_TABLE_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE_HEADER":
				((IRowEvents)row).OnNewRow += new RowEvent(LORRANIA_REPORT_TABLE_HEADER_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE_ROW":
				((IRowEvents)row).OnNewRow += new RowEvent(LORRANIA_REPORT_TABLE_ROW_Row_OnNewRow);
				break;

			}
		}

		/// <summary>
		/// Delegates compare equal by target and method, so a fresh RowEvent for the same method on
		/// this instance removes the one that SubScribe_Row added. One call removes one attachment,
		/// so a row subscribed twice must be unsubscribed twice.
		/// </summary>
		public void UnSubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			// The type names must match SubScribe_Row exactly, or a handler would stay attached
			// and later read a nulled Document after Dispose.
			case "RALDEVIK_PIECE":
				((IRowEvents)row).OnNewRow -= new RowEvent(RALDEVIK_PIECE_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE":
				((IRowEvents)row).OnNewRow -= new RowEvent(LORRANIA_REPORT_TABLE_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE_HEADER":
				((IRowEvents)row).OnNewRow -= new RowEvent(LORRANIA_REPORT_TABLE_HEADER_Row_OnNewRow);
				break;

			case "LORRANIA_REPORT_TABLE_ROW":
				((IRowEvents)row).OnNewRow -= new RowEvent(LORRANIA_REPORT_TABLE_ROW_Row_OnNewRow);
				break;

			}
		}

		/// <summary>
		/// There are no cases, so no row collection type is subscribed. This matches
		/// RegisterRowCollectionBLLActions, which registers nothing.
		/// </summary>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}

		/// <summary>
		/// Mirrors SubScribe_RowCollection, which has no cases to undo.
		/// </summary>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}


		
		
		// Подписка на изменение поля PRIVONEX/
		private void SubScribe_PRIVONEX_Field(IRow row, IField field)
		{
			// field.Name is read even though no case exists, so a null field throws
			// NullReferenceException here; a null Name matches nothing.
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/
		private void UnSubScribe_PRIVONEX_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/RALDEVIK_PIECE/
		private void SubScribe_RALDEVIK_PIECE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/RALDEVIK_PIECE/
		private void UnSubScribe_RALDEVIK_PIECE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		/// <summary>
		/// The actions receive e.Row, not sender, as the row they work on.
		/// </summary>
		private void RALDEVIK_PIECE_Row_OnNewRow(object sender, RowArgs e) 
		{ 
			// New rows that appear while the document is filled from XML (a copy of another
			// document) get no actions, so copied parts keep the values they had in the source.
			if (Document.DocumentStateMode == DocumentStateModeResult.loading_xml) return;
			// The key is the event name plus the "_Row" suffix that GetRowActionList appends when
			// actions are registered. For example, "RALDEVIK_PIECEOnNewRow" is stored as
			// "RALDEVIK_PIECEOnNewRow_Row". If the loader returned nothing, the key is absent
			// and the new row is left as it is.
			if (actions_row.ContainsKey("RALDEVIK_PIECEOnNewRow" + "_Row"))
			{
				var actionlist = actions_row["RALDEVIK_PIECEOnNewRow" + "_Row"];
				foreach (var action in actionlist)
				{
					// The same stored action object serves every new row of this type, so Init
					// binds it to this row right before RunAction. Actions run in list order, and
					// an exception from one skips the remaining ones and propagates to the code
					// that raised OnNewRow.
					action.Init(this.Manager, e.Row);
					action.RunAction();
				}
			}
		}
	
		// Подписка на изменение поля PRIVONEX/LORRANIA_REPORT_TABLE/
		private void SubScribe_LORRANIA_REPORT_TABLE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/LORRANIA_REPORT_TABLE/
		private void UnSubScribe_LORRANIA_REPORT_TABLE_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		/// <summary>
		/// Handler attached by SubScribe_Row for LORRANIA_REPORT_TABLE rows. It works the same way
		/// as the RALDEVIK_PIECE handler but reads its own key.
		/// </summary>
		private void LORRANIA_REPORT_TABLE_Row_OnNewRow(object sender, RowArgs e) 
		{ 
			// Returns before any lookup while DocumentStateMode is loading_xml, so no action runs
			// for rows added in that mode.
			if (Document.DocumentStateMode == DocumentStateModeResult.loading_xml) return;
			// A missing key means the loader returned null for this row type during Init; the new
			// row is then left untouched.
			if (actions_row.ContainsKey("LORRANIA_REPORT_TABLEOnNewRow" + "_Row"))
			{
				var actionlist = actions_row["LORRANIA_REPORT_TABLEOnNewRow" + "_Row"];
				foreach (var action in actionlist)
				{
					// Binds the reused action to the row carried in the event arguments, then runs
					// it in registration order.
					action.Init(this.Manager, e.Row);
					action.RunAction();
				}
			}
		}
	
		// Подписка на изменение поля PRIVONEX/LORRANIA_REPORT_TABLE_HEADER/
		private void SubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/LORRANIA_REPORT_TABLE_HEADER/
		private void UnSubScribe_LORRANIA_REPORT_TABLE_HEADER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		/// <summary>
		/// Handler attached by SubScribe_Row for LORRANIA_REPORT_TABLE_HEADER rows; it depends on
		/// Document being set, as the other handlers do.
		/// </summary>
		private void LORRANIA_REPORT_TABLE_HEADER_Row_OnNewRow(object sender, RowArgs e) 
		{ 
			if (Document.DocumentStateMode == DocumentStateModeResult.loading_xml) return;
			// The lookup key is "LORRANIA_REPORT_TABLE_HEADEROnNewRow_Row", built the same way as
			// at registration.
			if (actions_row.ContainsKey("LORRANIA_REPORT_TABLE_HEADEROnNewRow" + "_Row"))
			{
				var actionlist = actions_row["LORRANIA_REPORT_TABLE_HEADEROnNewRow" + "_Row"];
				foreach (var action in actionlist)
				{
					// Init must come before RunAction, so the action acts on this header row and
					// not on the last row it was bound to.
					action.Init(this.Manager, e.Row);
					action.RunAction();
				}
			}
		}
	
		// Подписка на изменение поля PRIVONEX/LORRANIA_REPORT_TABLE_ROW/
		private void SubScribe_LORRANIA_REPORT_TABLE_ROW_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/LORRANIA_REPORT_TABLE_ROW/
		private void UnSubScribe_LORRANIA_REPORT_TABLE_ROW_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		/// <summary>
		/// Handler attached by SubScribe_Row for LORRANIA_REPORT_TABLE_ROW rows; it shares the
		/// loading_xml skip and the per-row Init with the other three handlers.
		/// </summary>
		private void LORRANIA_REPORT_TABLE_ROW_Row_OnNewRow(object sender, RowArgs e) 
		{ 
			if (Document.DocumentStateMode == DocumentStateModeResult.loading_xml) return;
			// The lookup key is "LORRANIA_REPORT_TABLE_ROWOnNewRow_Row", built the same way as at
			// registration.
			if (actions_row.ContainsKey("LORRANIA_REPORT_TABLE_ROWOnNewRow" + "_Row"))
			{
				var actionlist = actions_row["LORRANIA_REPORT_TABLE_ROWOnNewRow" + "_Row"];
				foreach (var action in actionlist)
				{
					// If one action throws, the rest of this list does not run for this row.
					action.Init(this.Manager, e.Row);
					action.RunAction();
				}
			}
		}
	
		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/IXRIFEN_RPORT_EXTRA_CELLS/
		private void SubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(IRow row, IField field)
		{
			// With no cases, a call for any field of this part only reads field.Name.
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/IXRIFEN_RPORT_EXTRA_CELLS/
		private void UnSubScribe_IXRIFEN_RPORT_EXTRA_CELLS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_CELL_COMMENT/
		private void SubScribe_RALDEVIK_CELL_COMMENT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_CELL_COMMENT/
		private void UnSubScribe_RALDEVIK_CELL_COMMENT_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_TREEHEADER/
		private void SubScribe_RALDEVIK_TREEHEADER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_TREEHEADER/
		private void UnSubScribe_RALDEVIK_TREEHEADER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_TREEROWS/
		private void SubScribe_RALDEVIK_TREEROWS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_HEADER/RALDEVIK_TREEROWS/
		private void UnSubScribe_RALDEVIK_TREEROWS_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_TABLE_PREV/
		private void SubScribe_RALDEVIK_TABLE_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_TABLE_PREV/
		private void UnSubScribe_RALDEVIK_TABLE_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_ROW_PREV/
		private void SubScribe_RALDEVIK_ROW_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_ROW_PREV/
		private void UnSubScribe_RALDEVIK_ROW_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_HEADER_PREV/
		private void SubScribe_RALDEVIK_HEADER_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_HEADER_PREV/
		private void UnSubScribe_RALDEVIK_HEADER_PREV_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_TABLE_DEPENDED/
		private void SubScribe_RALDEVIK_TABLE_DEPENDED_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля LORRANIA_REPORT_TABLE/LORRANIA_REPORT_TABLE_ROW/RALDEVIK_TABLE_DEPENDED/
		private void UnSubScribe_RALDEVIK_TABLE_DEPENDED_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_APPROVER/
		private void SubScribe_PRIVONEX_APPROVER_Field(IRow row, IField field)
		{
			// As with the other parts, changes to any field here attach nothing; a field case
			// would go inside this switch, with a matching case in the UnSubScribe_ method.
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_APPROVER/
		private void UnSubScribe_PRIVONEX_APPROVER_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_DRAROLIO/
		private void SubScribe_PRIVONEX_DRAROLIO_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_DRAROLIO/
		private void UnSubScribe_PRIVONEX_DRAROLIO_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/IXRIFEN_STATREPORT_MASK/
		private void SubScribe_IXRIFEN_STATREPORT_MASK_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/IXRIFEN_STATREPORT_MASK/
		private void UnSubScribe_IXRIFEN_STATREPORT_MASK_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_MLOG/
		private void SubScribe_PRIVONEX_MLOG_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_MLOG/
		private void UnSubScribe_PRIVONEX_MLOG_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_JRNL/
		private void SubScribe_PRIVONEX_JRNL_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_JRNL/
		private void UnSubScribe_PRIVONEX_JRNL_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_HISTORY/
		private void SubScribe_PRIVONEX_HISTORY_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_HISTORY/
		private void UnSubScribe_PRIVONEX_HISTORY_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_REF/
		private void SubScribe_PRIVONEX_REF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_REF/
		private void UnSubScribe_PRIVONEX_REF_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}

		// Подписка на изменение поля PRIVONEX/PRIVONEX_DTABLES/
		private void SubScribe_PRIVONEX_DTABLES_Field(IRow row, IField field)
		{
			// field.Name is still dereferenced, so a null field throws NullReferenceException even
			// though no case matches.
			switch (field.Name)
			{
			}
		}

		// Отписка от изменения поля PRIVONEX/PRIVONEX_DTABLES/
		private void UnSubScribe_PRIVONEX_DTABLES_Field(IRow row, IField field)
		{
			// Mirrors SubScribe_PRIVONEX_DTABLES_Field; any case added there needs a matching
			// detach here.
			switch (field.Name)
			{
			}
		}



        // Подписки всей карточки
        public void SubScribe_Document(IDocument document)
        {

        }

        // Отписка от документа
        public void UnSubScribe_Document(IDocument document)
        {
        }

		#endregion
	}

	
}	
#pragma warning restore CS1591
#pragma warning restore CS1573
#pragma warning restore CS0105
#pragma warning restore CS0109
#pragma warning restore CS0108
