/*
 * Holds the business-logic actions for this document type in four string-keyed dictionaries of
 * lists, and receives subscribe and unsubscribe calls for fields, rows, row collections and the
 * document. Init stores the manager and document and then runs the four Register methods, which
 * are meant to fill lists obtained through the Get*ActionList helpers. SubScribe_Field and
 * UnSubScribe_Field pick a handler by the row's type name, and that handler switches on the field
 * name. As written, the Register methods are empty and the row, collection, field and document
 * switches have no cases, so subscribing attaches nothing. Dispose releases disposable actions and
 * empties all four dictionaries.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    /// <summary>
    /// Holds the BLL actions for this document type, keyed by part and field name, and routes
    /// subscription calls to the handlers for each row type.
    /// </summary>
    public class STDNumeratorEvents: IObjectSubscriber, IDisposable
	{
		/// <summary>
		/// Public and assigned only by Init here; Dispose resets both to null.
		/// </summary>
		public IDocument Document = null;
		public IDocumentManager Manager = null;
		/// <summary>
		/// Keys are built by GetFieldActionList as part name, underscore, field name; each list
		/// keeps its actions in the order they were added.
		/// </summary>
		protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
		/// <summary>
		/// Keys have the form "part_Row", built by GetRowActionList.
		/// </summary>
		protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
		/// <summary>
		/// Keys have the form "part_RowCollection", built by GetRowCollectionActionList.
		/// </summary>
		protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
		/// <summary>
		/// Keyed by the document event name exactly as passed, with no suffix added.
		/// </summary>
		protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();
        #region Обработчики событий
        /// <summary>
        /// Disposes every action that implements IDisposable and then empties every list, so the
        /// instance should not be reused after this call.
        /// </summary>
        public void Dispose()
        {
			this.Document = null;
			this.Manager = null;
			if(actions_field != null)
			{
				foreach(KeyValuePair<string, List<IBLLFieldAction>> par in actions_field)
				{
					for(int i = 0; i < par.Value.Count; i++)
					{
						IBLLFieldAction action = par.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					par.Value.Clear();
				}
				// The dictionary is cleared only after the foreach over it has ended; clearing it
				// inside the loop would make the enumerator throw on its next step.
				actions_field.Clear();
			}
			if(actions_row != null)
			{
				foreach(KeyValuePair<string, List<IBLLRowAction>> par in actions_row)
				{
					for(int i = 0; i < par.Value.Count; i++)
					{
						IBLLRowAction action = par.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					par.Value.Clear();
				}
				actions_row.Clear();
			}
			if(actions_rowcollection != null)
			{
				foreach(KeyValuePair<string, List<IBLLRowCollectionAction>> par in actions_rowcollection)
				{
					for(int i = 0; i < par.Value.Count; i++)
					{
						IBLLRowCollectionAction action = par.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					par.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			if(actions_document != null)
			{
				foreach(KeyValuePair<string, List<IBLLDocumentAction>> par in actions_document)
				{
					for(int i = 0; i < par.Value.Count; i++)
					{
						IBLLDocumentAction action = par.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					par.Value.Clear();
				}
				actions_document.Clear();
			}
        }
		/// <summary>
		/// Manager and document are set before registration, so the Register methods can use them.
		/// </summary>
		public void Init(IDocumentManager manager, IDocument document)
		{
			this.Manager = manager;
			this.Document = document;
			// Registration runs in a fixed order: fields, rows, row collections, then the
			// document. All four methods are empty, so after Init every dictionary is still empty.
			this.RegisterFieldBLLActions();
			this.RegisterRowBLLActions();
			this.RegisterRowCollectionBLLActions();
			this.RegisterDocumentBLLActions();
		}

		/// <summary>
		/// Gets or creates the action list for the key "part_field". A part name with an underscore
		/// can map onto the same key as another pair, for example ("a_b","c") and ("a","b_c") both
		/// give "a_b_c".
		/// </summary>
		private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
		{
			// The key is built from the two names on each use, and the lookup is exact and
			// case-sensitive.
			if (actions_field.ContainsKey(partname + "_" + fieldname))
			{
				return actions_field[partname + "_" + fieldname];
			}
			else
			{
				// On a miss, a new empty list is stored under the key before it is returned, so
				// the caller can add to it and a later call with the same pair gets this same
				// list.
				List<IBLLFieldAction> actionlist = new List<IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, actionlist);
				return actionlist;
			}
		}
		/// <summary>
		/// Row actions use the key "part_Row", so this dictionary needs its own separate key space.
		/// </summary>
		private List<IBLLRowAction> GetRowActionList(string partname)
		{
			if (actions_row.ContainsKey(partname + "_Row"))
			{
				return actions_row[partname + "_Row"];
			}
			else
			{
				List<IBLLRowAction> actionlist = new List<IBLLRowAction>();
				actions_row.Add(partname + "_Row", actionlist);
				return actionlist;
			}
		}
		/// <summary>
		/// On first use of a part name, this creates and stores an empty list under
		/// "part_RowCollection".
		/// </summary>
		private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
		{
			if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
			{
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else
			{
				List<IBLLRowCollectionAction> actionlist = new List<IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", actionlist);
				return actionlist;
			}
		}
		/// <summary>
		/// The key is the event name itself, so two different event names never share a list
		/// through concatenation.
		/// </summary>
		private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
		{
			if (actions_document.ContainsKey(docevent))
			{
				return actions_document[docevent];
			}
			else
			{
				List<IBLLDocumentAction> actionlist = new List<IBLLDocumentAction>();
				actions_document.Add(docevent, actionlist);
				return actionlist;
			}
		}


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
		#endregion
		#region Код подписки (автогенерируемый код - не менять)
	    /// <summary>
	    /// Row types not listed here are ignored without error.
	    /// </summary>
	    public void SubScribe_Field(IRow row, IField field)
	    {
	        // The type name must match exactly, because a C# string switch is case-sensitive; for
	        // example, "Num_values" would not reach the Num_Values handler.
	        switch(row.TypeName)
	        {
	            case "Num_head":
	                SubScribe_Num_head_Field(row, field);
	                break;
	            case "Num_zones":
	                SubScribe_Num_zones_Field(row, field);
	                break;
	            case "Num_Values":
	                SubScribe_Num_Values_Field(row, field);
	                break;
	        }
	    }

	    /// <summary>
	    /// This mirrors SubScribe_Field, with the same three row types and the same silent skip for
	    /// any other type.
	    /// </summary>
	    public void UnSubScribe_Field(IRow row, IField field)
	    {
	        switch(row.TypeName)
	        {
	            case "Num_head":
	                UnSubScribe_Num_head_Field(row, field);
	                break;
	            case "Num_zones":
	                UnSubScribe_Num_zones_Field(row, field);
	                break;
	            case "Num_Values":
	                UnSubScribe_Num_Values_Field(row, field);
	                break;
	        }
	    }
	    /// <summary>
	    /// The switch has no cases, so every row passes through without change.
	    /// </summary>
	    public void SubScribe_Row(IRow row)
	    {
	        switch(row.TypeName)
	        {
	        }
	    }

	    public void UnSubScribe_Row(IRow row)
	    {
	        switch(row.TypeName)
	        {
	        }
	    }

	    /// <summary>
	    /// The switch has no cases, so no collection type gets handlers attached.
	    /// </summary>
	    public void SubScribe_RowCollection(IRowCollection rowCollection)
	    {
	        switch(rowCollection.TypeName)
	        {
	        }
	    }

	    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
	    {
	        switch(rowCollection.TypeName)
	        {
	        }
	    }

	    /// <summary>
	    /// The switch on field name has no cases, so no field of a Num_head row gets an action.
	    /// </summary>
	    private void SubScribe_Num_head_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }

	    private void UnSubScribe_Num_head_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }

	    private void SubScribe_Num_zones_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }

	    private void UnSubScribe_Num_zones_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }

	    private void SubScribe_Num_Values_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }

	    private void UnSubScribe_Num_Values_Field(IRow row, IField field)
	    {
	        switch(field.Name)
	        {
	        }
	    }
	    /// <summary>
	    /// The body is empty, so subscribing a document has no effect.
	    /// </summary>
	    public void SubScribe_Document(IDocument document)
	    {
	    }

	    public void UnSubScribe_Document(IDocument document)
	    {
	    }
		#endregion
	}
}
