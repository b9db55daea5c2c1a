/*
 * Holds the per-document business-rule action lists and routes subscription calls by row and field
 * type name. Init stores the manager and document, then runs the four Register methods, which
 * register nothing, so every dictionary starts empty. The Get...ActionList helpers create a list
 * under a composite key on first request and return that same list afterward. Subscription calls
 * switch on TypeName and field name, and only "Users" rows reach a further method. Dispose drops
 * the references, disposes each stored action that implements IDisposable and empties every list
 * and dictionary.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDUsers
{
	//Класс событий документа
	public class FDUsersEvents : IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Actions are released in the order field, row, row collection, document; the dictionaries
		/// are cleared rather than set to null, so the lookup helpers still work after Dispose.
		/// </summary>
		public void Dispose()
		{
			this.Document = null;
			Manager = null;
			
			if (actions_field != null)
			{
				foreach (KeyValuePair<string, List<IBLLFieldAction>> ei in actions_field)
				{
					for (int i = 0; i < ei.Value.Count; i++)
					{
						IBLLFieldAction dError = ei.Value[i];
						if (dError is IDisposable)
							(dError as IDisposable).Dispose();
						dError = null;
					}
					// Clearing a list changes only the value object, not the dictionary, so the
					// enclosing foreach over the dictionary stays valid.
					ei.Value.Clear();
				}
				actions_field.Clear();
			}
			
			if (actions_row != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowAction>> ei in actions_row)
				{
					for (int i = 0; i < ei.Value.Count; i++)
					{
						IBLLRowAction dError = ei.Value[i];
						if (dError is IDisposable)
							(dError as IDisposable).Dispose();
						dError = null;
					}
					ei.Value.Clear();
				}
				actions_row.Clear();
			}
			
			if (actions_rowcollection != null)
			{
				foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> ei in actions_rowcollection)
				{
					for (int i = 0; i < ei.Value.Count; i++)
					{
						IBLLRowCollectionAction dError = ei.Value[i];
						if (dError is IDisposable)
							(dError as IDisposable).Dispose();
						dError = null;
					}
					ei.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			
			if (actions_document != null)
			{
				foreach (KeyValuePair<string, List<IBLLDocumentAction>> ei in actions_document)
				{
					for (int i = 0; i < ei.Value.Count; i++)
					{
						IBLLDocumentAction dError = ei.Value[i];
						if (dError is IDisposable)
							(dError as IDisposable).Dispose();
						dError = null;
					}
					ei.Value.Clear();
				}
				actions_document.Clear();
			}
		}
		
		/// <summary>
		/// Set by Init and reset to null by Dispose.
		/// </summary>
		public IDocument Document = null;
		public IDocumentManager Manager = null;

		/// <summary>
		/// Keys are partname_fieldname for fields, partname_Row for rows, partname_RowCollection
		/// for collections and the plain event name for documents; part "Users" with field "Name"
		/// gives "Users_Name".
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

		/// <summary>
		/// Must run before any subscription; Manager and Document are set first so the Register
		/// methods can use both.
		/// </summary>
		public void Init(IDocumentManager manager, IDocument document)
		{
			Manager = manager;
			this.Document = document;
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}

		/// <summary>
		/// Lookup and insert in one step, so actions added to the returned list persist; different
		/// pairs can share a key, as ("A_B","C") and ("A","B_C") both give "A_B_C".
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				List<IBLLFieldAction> l = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, l);
				return l;
			}
		}
		
		/// <summary>
		/// Part "Users" maps to the key "Users_Row".
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IBLLRowAction> l = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", l);
				return l;
			}
		}
			
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> l = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", l);
				return l;
			}
		}

		/// <summary>
		/// Document lists use the event name as given, with no suffix added.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> l = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, l);
				return l;
			}
		}



		/// <summary>
		/// None of the four Register methods adds an action, so every action dictionary stays empty
		/// after Init.
		/// </summary>
		private void RegisterFieldBLLActions()
		{			
		}
		
		private void RegisterRowBLLActions()
		{			
		}
		
		private void RegisterRowCollectionBLLActions()
		{
		}

		private void RegisterDocumentBLLActions()
		{			
		}

		#region subscribe catalog and partitions


		public void SubScribe_Field(IRow row, IField field)
		{
			// Only rows whose TypeName is exactly "Users" are passed on; rows of other types are
			// ignored.
			switch (row.TypeName)
			{
				case "Users": SubScribe_Users_Field(row, field); break;
			}
		}
		
		public void UnSubScribe_Field(IRow row, IField field)
		{
			switch (row.TypeName)
			{
				case "Users": UnSubScribe_Users_Field(row, field); break;
			}
		}

		/// <summary>
		/// The switch has no cases, so rows and collections of any type are accepted and nothing is
		/// done for them.
		/// </summary>
		public void SubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			}
		}
		
		public void UnSubScribe_Row(IRow row)
		{
			switch (row.TypeName)
			{
			}
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			switch (rowCollection.TypeName)
			{
			}
		}
		
		#region subscribe actions
		

		/// <summary>
		/// No field name is matched, so no field of a Users row receives an action here.
		/// </summary>
		private void SubScribe_Users_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		

		private void UnSubScribe_Users_Field(IRow row, IField field)
		{
			switch (field.Name)
			{
			}
		}
		

		/// <summary>
		/// Adds nothing; Document.SubScribe_Document attaches its own dispose handler after calling
		/// this.
		/// </summary>
		public void SubScribe_Document(IDocument document)
		{
		}
		
		public void UnSubScribe_Document(IDocument document)
		{
		}
		#endregion subscribe actions
		#endregion subscribe catalog and partitions
	}
}
