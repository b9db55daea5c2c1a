/*
 * Keeps string-keyed lists of actions at four levels (field, row, row collection and document),
 * each in its own dictionary. Init stores the manager and document, then calls the four Register
 * methods in turn. The SubScribe and UnSubScribe entry points pick a per-type method by row type
 * name and then switch on field name, but every one of those switches has only a default branch,
 * so the calls return without effect. Dispose drops both references, disposes any action that
 * implements IDisposable and empties every collection.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDFilter
{
	/// <summary>
	/// Holds per-event action lists for this document type. All Register methods add nothing, so
	/// the lists stay empty unless actions are added elsewhere.
	/// </summary>
	public class FDFilterEvents : BELLERIA.BLL.Document.IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Set only by Init and reset to null by Dispose; nothing else in the class reads it.
		/// </summary>
		public BELLERIA.BLL.Document.IDocument Document = null;
		public IDocumentManager Manager = null;
		
		/// <summary>
		/// Keyed by part name plus "_" plus field name, with entries created on demand by
		/// GetFieldActionList.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLFieldAction>> actions_field = new Dictionary<string, List<BELLERIA.IBLLFieldAction>>();
		
		/// <summary>
		/// Keyed by part name plus "_Row", with entries created on demand by GetRowActionList.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowAction>> actions_row = new Dictionary<string, List<BELLERIA.IBLLRowAction>>();
		
		/// <summary>
		/// Keyed by part name plus "_RowCollection", with entries created on demand by
		/// GetRowCollectionActionList.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<BELLERIA.IBLLRowCollectionAction>>();
		
		/// <summary>
		/// Keyed by the bare document event name, with no suffix added.
		/// </summary>
		protected Dictionary<string, List<BELLERIA.IBLLDocumentAction>> actions_document = new Dictionary<string, List<BELLERIA.IBLLDocumentAction>>();
		
		public FDFilterEvents()
		{
		}
		
		/// <summary>
		/// Disposes every action that implements IDisposable, then empties each list and
		/// dictionary; the dictionaries stay usable afterwards. Calling it again is harmless.
		/// </summary>
		public void Dispose()
		{
			// The references are cleared first, so they are already null even if disposing an
			// action throws below.
			Document = null;
			Manager = null;
			
			if (actions_field != null)
			{
				// Only the inner lists are cleared while iterating, and the dictionary itself is
				// cleared after the loop, so the enumeration is not invalidated. If any action's
				// Dispose throws, the remaining actions are skipped and nothing after that point
				// is cleared.
				foreach (KeyValuePair<string, List<BELLERIA.IBLLFieldAction>> item in actions_field)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						BELLERIA.IBLLFieldAction action = item.Value[i] as BELLERIA.IBLLFieldAction;
						// A null entry fails the is test and is skipped, so null actions in a list
						// cause no exception.
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_field.Clear();
			}
			
			if (actions_row != null)
			{
				foreach (KeyValuePair<string, List<BELLERIA.IBLLRowAction>> item in actions_row)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						BELLERIA.IBLLRowAction action = item.Value[i] as BELLERIA.IBLLRowAction;
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_row.Clear();
			}
			
			if (actions_rowcollection != null)
			{
				foreach (KeyValuePair<string, List<BELLERIA.IBLLRowCollectionAction>> item in actions_rowcollection)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						BELLERIA.IBLLRowCollectionAction action = item.Value[i] as BELLERIA.IBLLRowCollectionAction;
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			
			if (actions_document != null)
			{
				foreach (KeyValuePair<string, List<BELLERIA.IBLLDocumentAction>> item in actions_document)
				{
					for (int i = 0; i < item.Value.Count; i++)
					{
						BELLERIA.IBLLDocumentAction action = item.Value[i] as BELLERIA.IBLLDocumentAction;
						if (action is IDisposable)
							(action as IDisposable).Dispose();
						action = null;
					}
					item.Value.Clear();
				}
				actions_document.Clear();
			}
		}
		
		/// <summary>
		/// Must run before any SubScribe call so that Manager and Document are set when actions are
		/// registered.
		/// </summary>
		public void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
		{
			Manager = manager;
			Document = document;
			
			// The four calls run in a fixed order: field, then row, then row collection, then
			// document.
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}

		#region Методы регистрации обработчиков полей
		/// <summary>
		/// Lazily creates the list under the key part + "_" + field, e.g. "Filters_Name". Different
		/// pairs can produce the same key when a name contains "_".
		/// </summary>
		private List<BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// For example, part "Filters" and field "Name" give "Filters_Name". The key is built
			// again on each use, and a repeated call returns the same list instance.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<BELLERIA.IBLLFieldAction> list = new List<BELLERIA.IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, list);
				return list;
			}
		}
		
		/// <summary>
		/// Key is part + "_Row", e.g. "Filters_Row".
		/// </summary>
		private List<BELLERIA.IBLLRowAction> GetRowActionList(string partname)
		{
			// For example, part "FilterField" maps to "FilterField_Row".
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<BELLERIA.IBLLRowAction> list = new List<BELLERIA.IBLLRowAction>();
				actions_row.Add(partname + "_Row", list);
				return list;
			}
		}
		
		/// <summary>
		/// Same lazy create-or-return pattern as the other helpers, with the suffix
		/// "_RowCollection". For example, "Filters" gives "Filters_RowCollection".
		/// </summary>
		private List<BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<BELLERIA.IBLLRowCollectionAction> list = new List<BELLERIA.IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", list);
				return list;
			}
		}
		
		/// <summary>
		/// The event name is used as the key unchanged. A null name would make ContainsKey throw
		/// ArgumentNullException.
		/// </summary>
		private List<BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<BELLERIA.IBLLDocumentAction> list = new List<BELLERIA.IBLLDocumentAction>();
				actions_document.Add(docevent, list);
				return list;
			}
		}

		/// <summary>
		/// Each method only declares a local that stays null, so Init leaves all four dictionaries
		/// as they were.
		/// </summary>
		private void RegisterFieldBLLActions()
		{
			BELLERIA.IBLLFieldAction action = null;
		}

		private void RegisterRowBLLActions()
		{
			BELLERIA.IBLLRowAction action = null;
		}
        
		private void RegisterRowCollectionBLLActions()
		{
			BELLERIA.IBLLRowCollectionAction action = null;
		}
        
		private void RegisterDocumentBLLActions()
		{
			BELLERIA.IBLLDocumentAction action = null;
		}
		#endregion

		#region Методы регистрации документа в интерфейсах
		/// <summary>
		/// Dispatches on the exact row type name; rows of any other type are ignored.
		/// </summary>
		public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			// The match is case-sensitive. A null row throws NullReferenceException, while a null
			// TypeName matches no case and does nothing.
			switch (row.TypeName)
			{
				case "Filters":
					SubScribe_Filters_Field(row, field);
					break;
				case "FilterFieldGroup":
					SubScribe_FilterFieldGroup_Field(row, field);
					break;
				case "FilterField":
					SubScribe_FilterField_Field(row, field);
					break;
			}
		}

		/// <summary>
		/// Mirrors SubScribe_Field, with the same three type names routed to the matching
		/// UnSubScribe methods.
		/// </summary>
		public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (row.TypeName)
			{
				case "Filters":
					UnSubScribe_Filters_Field(row, field);
					break;
				case "FilterFieldGroup":
					UnSubScribe_FilterFieldGroup_Field(row, field);
					break;
				case "FilterField":
					UnSubScribe_FilterField_Field(row, field);
					break;
			}
		}
		
		/// <summary>
		/// The only branch is default, so every row, whatever its type, is passed over.
		/// </summary>
		public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			switch (row.TypeName)
			{
				default:
					break;
			}
		}
		
		public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
		{
			switch (row.TypeName)
			{
				default:
					break;
			}
		}
        
		/// <summary>
		/// As with rows, no collection type has a case, so the call has no effect.
		/// </summary>
		public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
				default:
					break;
			}
		}
        
		public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
				default:
					break;
			}
		}
		#endregion

		#region Методы обработки событий полей документа
		/// <summary>
		/// Reached only for rows whose TypeName is "Filters". No field name has a case, so the call
		/// has no effect.
		/// </summary>
		private void SubScribe_Filters_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}
		
		private void UnSubScribe_Filters_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Reached only for rows of type "FilterFieldGroup". Like the other field handlers, it acts
		/// on no field.
		/// </summary>
		private void SubScribe_FilterFieldGroup_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}
		
		private void UnSubScribe_FilterFieldGroup_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}

		/// <summary>
		/// Reached only for rows of type "FilterField". A null field throws here, when field.Name
		/// is read, rather than in the dispatcher.
		/// </summary>
		private void SubScribe_FilterField_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}
		
		private void UnSubScribe_FilterField_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
		{
			switch (field.Name)
			{
				default:
					break;
			}
		}
		#endregion

		#region Методы регистрации документа в интерфейсах
		/// <summary>
		/// Document-level subscription does nothing here; the document wires its own row and field
		/// handlers.
		/// </summary>
		public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{}

		/// <summary>
		/// Empty body, paired with SubScribe_Document; neither one touches the action dictionaries.
		/// </summary>
		public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
		{}
		#endregion
	}
}
